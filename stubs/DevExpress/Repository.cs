// Stand-in for DevExpress: DevExpress.XtraEditors.Repository. A repository item holds the settings of an
// editor (its Properties) and, when set as a grid column's ColumnEdit, of the editor of that column. Settings
// that change behaviour raise Changed so that the editor or grid using the item applies them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        public RepositoryItem() { Appearance.Changed += (s, e) => OnChanged(); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;
        public event EventHandler Leave;
        /// <summary>Raised when a setting that changes the editor's behaviour or look changes.</summary>
        internal event EventHandler Changed;
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Raises EditValueChanging; false when a handler cancels. The handler may replace the new value.</summary>
        internal bool RaiseChanging(object sender, object oldValue, ref object newValue)
        {
            if (EditValueChanging == null) return true;
            var e = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging(sender, e);
            newValue = e.NewValue;
            return !e.Cancel;
        }
        internal void RaiseChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseLeave(object sender) { Leave?.Invoke(sender, EventArgs.Empty); }

        /// <summary>The text an editor of this kind shows for a value.</summary>
        public virtual string GetDisplayText(object value)
        {
            return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private string nullText = "";
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnChanged(); } }
        public string NullText { get { return nullText; } set { nullText = value ?? ""; OnChanged(); } }
        public char PasswordChar { get; set; }

        public override string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(DisplayFormat.FormatString)) return DisplayFormat.Format(value);
            if (Mask.UseMaskAsDisplayFormat && Mask.MaskType == MaskType.Numeric && !string.IsNullOrEmpty(Mask.EditMask)) return FormatInfo.Apply(Mask.NumericFormat, value);
            return Convert.ToString(value);
        }

        /// <summary>The value typed text gives: its number under a numeric mask (false where the text does not fit the mask), else the text.</summary>
        internal bool ParseText(string text, out object value)
        {
            value = text;
            return Mask.MaskType != MaskType.Numeric || Mask.TryNumber(text, out value);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => OnChanged(); }
        public event ButtonPressedEventHandler ButtonClick;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; FreeText = value == TextEditStyles.Standard; OnChanged(); } }
        /// <summary>Standard set by the screen: a lookup keeps typed text that is in no row as its value.</summary>
        internal bool FreeText { get; private set; }
        internal void RaiseButtonClick(object sender, EditorButton button) { ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button)); }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        /// <summary>Raised before the popup opens (in the editor or in a grid cell); Cancel keeps it closed.</summary>
        public event CancelEventHandler QueryPopUp;
        internal void RaiseQueryPopUp(object sender, CancelEventArgs e) { QueryPopUp?.Invoke(sender, e); }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public string AccessibleDescription { get; set; }

        public override string GetDisplayText(object value)
        {
            if (value is DateTime d && (DisplayFormat.FormatType == FormatType.None || string.IsNullOrEmpty(DisplayFormat.FormatString)))
                return d.ToShortDateString();
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public BorderStyles BorderStyle { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
    }

    /// <summary>Settings of a lookup: the rows of DataSource, the column that gives the value and the one that gives the text.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object dataSource;
        private string displayMember = "", valueMember = "";
        public object DataSource { get { return dataSource; } set { dataSource = value; OnDataSourceChanged(); OnChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnChanged(); } }
        protected virtual void OnDataSourceChanged() { }

        /// <summary>The rows of the data source in their order.</summary>
        internal IList Rows
        {
            get
            {
                if (dataSource is DataTable t) return t.DefaultView;
                if (dataSource is IListSource ls) return ls.GetList();
                return dataSource as IList ?? new object[0];
            }
        }

        internal static object Field(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            if (row is DataRowView v) return v.Row.Table.Columns.Contains(member) ? v[member] : null;
            if (row is DataRow r) return r.Table.Columns.Contains(member) ? r[member] : null;
            return TypeDescriptor.GetProperties(row)[member]?.GetValue(row);
        }

        /// <summary>Index in the data source of the row whose ValueMember equals the key, or -1.</summary>
        public int GetIndexByKeyValue(object keyValue)
        {
            if (keyValue == null || keyValue == DBNull.Value) return -1;
            IList rows = Rows;
            for (int i = 0; i < rows.Count; i++)
            {
                object v = Field(rows[i], ValueMember);
                if (Equals(v, keyValue) || (v != null && v != DBNull.Value && string.Equals(Convert.ToString(v), Convert.ToString(keyValue), StringComparison.OrdinalIgnoreCase)))
                    return i;
            }
            return -1;
        }

        /// <summary>The row of the data source whose ValueMember equals the key, or null.</summary>
        public object GetRowByKeyValue(object keyValue)
        {
            int i = GetIndexByKeyValue(keyValue);
            return i < 0 ? null : Rows[i];
        }

        public override string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return NullText;
            object row = GetRowByKeyValue(value);
            if (row == null) return FreeText && !string.IsNullOrWhiteSpace(Convert.ToString(value)) ? Convert.ToString(value) : ""; // a value in no row shows nothing (free text kept from typing shows itself, a blank one nothing)
            return Convert.ToString(Field(row, string.IsNullOrEmpty(DisplayMember) ? ValueMember : DisplayMember));
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public DefaultBoolean AllowNullInput { get; set; }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowFooter { get; set; } = true;
        public bool ShowHeader { get; set; } = true;
    }

    /// <summary>A lookup whose popup is a grid view over the data source.</summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        public GridView View { get; set; } = new GridView();
        public Size PopupFormMinSize { get; set; }
        public Size PopupFormSize { get; set; }
        protected override void OnDataSourceChanged() { View.DataSource = DataSource; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private object valueChecked = true, valueUnchecked = false;
        private string caption = "";
        public StyleIndeterminate NullStyle { get; set; }
        public object ValueChecked { get { return valueChecked; } set { valueChecked = value; OnChanged(); } }
        public object ValueUnchecked { get { return valueUnchecked; } set { valueUnchecked = value; OnChanged(); } }
        public string Caption { get { return caption; } set { caption = value ?? ""; OnChanged(); } }

        /// <summary>Whether a value counts as checked (equal to ValueChecked, also across number types).</summary>
        internal bool IsChecked(object value)
        {
            if (value == null || value == DBNull.Value) return false;
            if (Equals(value, valueChecked)) return true;
            if (decimal.TryParse(Convert.ToString(value), out decimal x) && decimal.TryParse(Convert.ToString(valueChecked), out decimal y)) return x == y;
            return string.Equals(Convert.ToString(value), Convert.ToString(valueChecked), StringComparison.OrdinalIgnoreCase)
                || (valueChecked is bool b && b && Convert.ToString(value) == "1");
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public new void AddRange(IEnumerable<RepositoryItem> items) { base.AddRange(items); }
    }
}
