// Stand-in for DevExpress: DevExpress.Utils (appearance, formats, WaitDialogForm), DevExpress.Data
// (summary types) and the namespaces the module names only in using lines. Appearance objects are plain
// properties that raise Changed so that the owning control can repaint with the colours and font.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>Colours and font of a control or of a part of a grid.</summary>
    public class AppearanceObject
    {
        private Color backColor, foreColor;
        private Font font;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public static Font DefaultFont { get; set; } = Control.DefaultFont;
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; OnChanged(); } }
        public Font Font { get { return font ?? DefaultFont; } set { font = value; Options.UseFont = true; OnChanged(); } }
        internal bool HasFont { get { return font != null; } }
        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Copies the set colours and font of this appearance to a control.</summary>
        internal void ApplyTo(Control c)
        {
            if (backColor != Color.Empty) try { c.BackColor = backColor; } catch (ArgumentException) { } // a control without transparent backgrounds
            if (foreColor != Color.Empty) c.ForeColor = foreColor;
            if (font != null) c.Font = font;
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colours and font given at once (style format conditions).</summary>
    public class AppearanceDefault
    {
        public AppearanceDefault(Color foreColor, Color backColor, Font font) { ForeColor = foreColor; BackColor = backColor; Font = font; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
    }

    /// <summary>How a value is turned into text: FormatString is either a composite format ("{0:n2}") or a format ("n2").</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        /// <summary>The value as text in this format.</summary>
        public string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (string.IsNullOrEmpty(FormatString) || FormatType == FormatType.None) return Convert.ToString(value);
            return Apply(FormatString, value);
        }

        internal static string Apply(string format, object value)
        {
            try
            {
                if (format.Contains("{")) return string.Format(format, value);
                return value is IFormattable f ? f.ToString(format, null) : Convert.ToString(value);
            }
            catch (FormatException) { return Convert.ToString(value); }
        }
    }

    /// <summary>A small window that shows its caption until Close() (shown as it is created).</summary>
    public class WaitDialogForm : Form
    {
        private readonly Label label;

        public WaitDialogForm(string caption) : this(caption, "") { }

        public WaitDialogForm(string caption, string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(260, 80);
            label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = caption };
            Controls.Add(label);
            Show();
            Refresh();
        }

        /// <summary>The text shown in the window.</summary>
        public string Caption { get { return label.Text; } set { label.Text = value; Refresh(); } }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}

namespace DevExpress.Data.Filtering
{
    /// <summary>A grid's filter; the stand-in grid filters with DataView expressions, kept here as text.</summary>
    public class CriteriaOperator { internal string Text; }

    public static class CriteriaToWhereClauseHelper
    {
        /// <summary>The filter as a DataView RowFilter expression.</summary>
        public static string GetDataSetWhere(CriteriaOperator criteria) { return criteria == null ? "" : criteria.Text; }
    }
}

// Namespaces that the module only names in using lines; each needs one type to exist.
namespace DevExpress.LookAndFeel { public class UserLookAndFeel { public bool UseDefaultLookAndFeel { get; set; } = true; public string SkinName { get; set; } } }
namespace DevExpress.XtraBars.Docking { public class DockManager { } }
namespace DevExpress.XtraEditors.DXErrorProvider { public class DXErrorProvider { } }
namespace DevExpress.XtraEditors.Filtering { public class FilterControl { } }
namespace DevExpress.XtraEditors.ViewInfo { public class BaseEditViewInfo { } }
namespace DevExpress.XtraGrid.Blending { public class XtraGridBlending { } }
namespace DevExpress.XtraGrid.Views.Card { public class CardView { } }
namespace DevExpress.XtraGrid.Views.Layout { public class LayoutView { } }
