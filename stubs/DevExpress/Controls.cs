// Stand-in for DevExpress: DevExpress.XtraEditors.Controls (editor buttons, lookup columns, radio items,
// the event arguments of the editors) and DevExpress.XtraEditors.Mask.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Ellipsis, Combo, Delete, Glyph, OK, Close, Plus, Minus }
    public enum StyleIndeterminate { Inactive, Checked, Unchecked, Grayed }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    /// <summary>The value an editor is about to take; Cancel keeps the old one.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    /// <summary>Closing of a popup: how it closed and the value it gives (a handler may change it or refuse it).</summary>
    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue, PopupCloseMode closeMode) { Value = value; AcceptValue = acceptValue; CloseMode = closeMode; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public PopupCloseMode CloseMode { get; }
    }

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>A button beside the text of a button editor.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public bool Visible { get; set; } = true;
        public string Caption { get; set; } = "";
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        public event EventHandler Changed;
        public new void AddRange(IEnumerable<EditorButton> buttons) { base.AddRange(buttons); Changed?.Invoke(this, EventArgs.Empty); }
        public new void Add(EditorButton button) { base.Add(button); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A column of a lookup's popup list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo> { }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : List<RadioGroupItem>
    {
        public event EventHandler Changed;
        public new void AddRange(IEnumerable<RadioGroupItem> items) { base.AddRange(items); OnChanged(); }
        public new void Add(RadioGroupItem item) { base.Add(item); OnChanged(); }
        public new void RemoveAt(int index) { base.RemoveAt(index); OnChanged(); }
        public new void Clear() { base.Clear(); OnChanged(); }
        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ComboBoxItemCollection : List<object>
    {
        public event EventHandler Changed;
        public new void Add(object item) { base.Add(item); OnChanged(); }
        public new void AddRange(IEnumerable<object> items) { base.AddRange(items); OnChanged(); }
        public new void Clear() { base.Clear(); OnChanged(); }
        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    /// <summary>An input mask. A numeric mask is a number format ("n0", "#,##0.00") for positive numbers, then
    /// optionally ";" and a part for negative ones; an empty negative part ("n0;") refuses negative numbers.</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }

        /// <summary>The number format of a numeric mask (its positive part).</summary>
        internal string NumericFormat { get { return (EditMask ?? "").Split(';')[0]; } }

        /// <summary>Whether typed text fits the numeric mask so far; value is its number (the text while empty or a lone sign).</summary>
        internal bool TryNumber(string text, out object value)
        {
            value = text;
            text = text.Trim();
            string[] parts = (EditMask ?? "").Split(';');
            bool negative = parts.Length == 1 || parts[1].Length > 0;
            if (text.Length == 0 || (text == "-" && negative)) return true;
            NumberFormatInfo n = NumberFormatInfo.CurrentInfo;
            if (!decimal.TryParse(text, NumberStyles.Number, n, out decimal d) || (d < 0 && !negative)) return false;
            int point = text.IndexOf(n.NumberDecimalSeparator, StringComparison.Ordinal);
            if (point >= 0 && text.Length - point - n.NumberDecimalSeparator.Length > Decimals(parts[0], n)) return false;
            value = d;
            return true;
        }

        /// <summary>The decimal places a number format allows: a standard format's precision ("n2"; "d" none), else the digits after its point.</summary>
        private static int Decimals(string format, NumberFormatInfo n)
        {
            if (format.Length == 0) return int.MaxValue;
            if (char.IsLetter(format[0]) && format.Skip(1).All(char.IsDigit))
                return char.ToLowerInvariant(format[0]) == 'd' ? 0 : format.Length > 1 ? int.Parse(format.Substring(1)) : n.NumberDecimalDigits;
            int point = format.IndexOf('.');
            return point < 0 ? 0 : format.Skip(point + 1).Count(ch => ch == '0' || ch == '#');
        }
    }
}
