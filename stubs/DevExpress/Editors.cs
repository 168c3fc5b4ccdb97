// Stand-in for DevExpress: DevExpress.XtraEditors editors and containers as plain WinForms controls. An editor
// keeps its EditValue and shows it in an inner WinForms control (TextBox, CheckBox, radio buttons); what the
// user types or picks becomes the EditValue and raises EditValueChanging (may cancel) and EditValueChanged.
// Popup editors (lookups, dates, combo boxes, popup containers) open a drop-down on their button, F4 or
// Alt+Down, and raise CloseUp (the handler may change or refuse the value) and Closed when it closes.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Editor settings and events live in the RepositoryItem each editor holds: BaseEdit passes
    /// EditValueChanging and EditValueChanged handlers straight to that item, so handlers stay on
    /// whichever item was current when they were added, and it re-applies appearance and value
    /// whenever the item reports a change. The text editors share one value path, and each subclass
    /// decides when typed text becomes the value by overriding OnBoxTextChanged, CommitText,
    /// EditText and ShowValue. PopupBaseEdit subclasses supply only the drop-down control and the
    /// value it yields, while the base handles opening, close modes and the CloseUp handshake.
    /// Everything is drawn by standard WinForms controls, so look and layout differ from
    /// DevExpress.
    /// </summary>
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum PopupCloseMode { Normal, Immediate, ButtonClick, CloseUpKey, Cancel }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    /// <summary>Base of the DevExpress controls: an Appearance whose colours and font go to the control.</summary>
    public class BaseControl : Control, ISupportInitialize
    {
        public BaseControl() { Appearance.Changed += (s, e) => ApplyAppearance(); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub (here and in the panels below), so each
        /// property set between them takes effect at once; in DevExpress they batch such
        /// initialization until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        protected virtual void ApplyAppearance() { Appearance.ApplyTo(this); Invalidate(); }

        /// <summary>Passes the keyboard and mouse events of an inner control on as this control's own.</summary>
        protected void Forward(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
        }
    }

    /// <summary>An editor: a value (EditValue) with the settings of its Properties.</summary>
    public class BaseEdit : BaseControl
    {
        private object editValue;
        private RepositoryItem item;

        protected BaseEdit(RepositoryItem properties) { SetItem(properties); }

        /// <summary>Replaces the settings (an in-place editor of a grid column takes the column's).</summary>
        internal void SetItem(RepositoryItem properties)
        {
            if (item != null) item.Changed -= ItemChanged;
            item = properties;
            item.Changed += ItemChanged;
            OnPropertiesChanged();
        }
        private void ItemChanged(object sender, EventArgs e) { OnPropertiesChanged(); }
        internal RepositoryItem Item { get { return item; } }

        /// <summary>
        /// Kept but never used in this stub; in DevExpress the editor's context menu is shown
        /// through this bar manager.
        /// </summary>
        public BarManager MenuManager { get; set; }
        public event ChangingEventHandler EditValueChanging { add { item.EditValueChanging += value; } remove { item.EditValueChanging -= value; } }
        public event EventHandler EditValueChanged { add { item.EditValueChanged += value; } remove { item.EditValueChanged -= value; } }

        public virtual object EditValue { get { return editValue; } set { SetEditValue(value); } }

        public override string Text { get { return item.GetDisplayText(editValue); } set { EditValue = value; } }

        /// <summary>Takes a new value after EditValueChanging; false when refused (the display then goes back).</summary>
        protected bool SetEditValue(object value)
        {
            if (Equals(value, editValue) && (value == null || value.GetType() == editValue.GetType())) { ShowValue(); return true; }
            if (!item.RaiseChanging(this, editValue, ref value)) { ShowValue(); return false; }
            editValue = value;
            ShowValue();
            item.RaiseChanged(this);
            OnTextChanged(EventArgs.Empty);
            return true;
        }

        /// <summary>Shows the value in the inner control.</summary>
        protected virtual void ShowValue() { Invalidate(); }
        protected virtual void OnPropertiesChanged() { ApplyAppearance(); ShowValue(); }
        protected override void ApplyAppearance() { Appearance.ApplyTo(this); item?.Appearance.ApplyTo(this); Invalidate(); }
        public virtual void SelectAll() { }
    }

    /// <summary>A text editor: an inner TextBox whose text is the EditValue.</summary>
    public class TextEdit : BaseEdit
    {
        internal readonly TextBox Box = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
        private bool showing;
        protected string typed = ""; // the text last shown or taken

        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        protected TextEdit(RepositoryItemTextEdit properties) : base(properties)
        {
            Controls.Add(Box);
            Forward(Box);
            Box.TextChanged += (s, e) => { if (!showing) OnBoxTextChanged(); };
            Box.Leave += (s, e) => { if (!Box.ReadOnly) CommitText(); ShowValue(); };
            Box.Enter += (s, e) => ShowValue();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)Item; } }
        protected override Size DefaultSize { get { return new Size(100, 20); } }
        public override string Text { get { return Box.Text; } set { EditValue = value; } }

        /// <summary>Typed text becomes the value at once, a number under a numeric mask; text that does not fit the mask
        /// is refused (editors whose value is not text take it on Enter or on leaving).</summary>
        protected virtual void OnBoxTextChanged()
        {
            if (Properties.ParseText(Box.Text, out object value)) { typed = Box.Text; SetEditValue(value); }
            else ShowText(typed);
        }
        protected virtual void CommitText() { }

        protected override void ShowValue()
        {
            string text = Box.Focused ? EditText() : Item.GetDisplayText(EditValue);
            if (Box.Text != text) ShowText(text);
            else typed = text;
        }

        private void ShowText(string text)
        {
            showing = true;
            int caret = Box.SelectionStart;
            Box.Text = typed = text;
            Box.SelectionStart = Math.Min(caret, text.Length);
            showing = false;
        }

        /// <summary>The text shown while the user edits (the typed text of the value, EditFormat, or the display text).</summary>
        protected virtual string EditText()
        {
            object v = EditValue;
            if (v is string s) return s;
            if (Properties.ParseText(Box.Text, out object shown) && Equals(shown, v)) return Box.Text;
            var f = Properties.EditFormat;
            return f.FormatType != FormatType.None && !string.IsNullOrEmpty(f.FormatString) ? f.Format(v) : Item.GetDisplayText(v);
        }

        protected override void OnPropertiesChanged()
        {
            Box.ReadOnly = Properties.ReadOnly;
            Box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            if (Properties.PasswordChar != '\0') Box.PasswordChar = Properties.PasswordChar;
            base.OnPropertiesChanged();
            Appearance.ApplyTo(Box);
            Properties.Appearance.ApplyTo(Box);
        }

        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); Box.BackColor = BackColor; }
        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); Box.ForeColor = ForeColor; }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Box.Focus(); }
        public override void SelectAll() { Box.SelectAll(); }
    }

    /// <summary>A text editor with buttons on its right (Properties.Buttons) that raise ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };

        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }
        protected ButtonEdit(RepositoryItemButtonEdit properties) : base(properties) { Controls.Add(buttonPanel); BuildButtons(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)Item; } }
        public event ButtonPressedEventHandler ButtonClick { add { Properties.ButtonClick += value; } remove { Properties.ButtonClick -= value; } }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties.TextEditStyle == TextEditStyles.HideTextEditor) Box.ReadOnly = true;
            BuildButtons();
        }

        /// <summary>Buttons shown when Properties.Buttons has none.</summary>
        protected virtual EditorButton[] DefaultButtons { get { return new[] { new EditorButton() }; } }

        private void BuildButtons()
        {
            if (buttonPanel == null) return;
            buttonPanel.Controls.Clear();
            var buttons = Properties.Buttons.Count > 0 ? Properties.Buttons.ToArray() : DefaultButtons;
            foreach (EditorButton b in buttons)
            {
                if (!b.Visible) continue;
                // Only Combo, Delete and Ellipsis get a symbol here; every other kind shows
                // Caption, empty by default, so SpinEdit's Plus and Minus buttons appear blank,
                // whereas DevExpress draws its own glyph for each predefined kind except Glyph.
                string caption = b.Kind == ButtonPredefines.Combo ? "▼" : b.Kind == ButtonPredefines.Delete ? "×" : b.Kind == ButtonPredefines.Ellipsis ? "…" : b.Caption;
                var button = new Button { Text = caption, Width = 20, Height = Height, Margin = Padding.Empty, FlatStyle = FlatStyle.Flat, TabStop = false };
                EditorButton eb = b;
                button.Click += (s, e) => { if (Enabled && !Properties.ReadOnly) OnButtonClick(eb); };
                buttonPanel.Controls.Add(button);
            }
        }

        protected virtual void OnButtonClick(EditorButton button) { Properties.RaiseButtonClick(this, button); }
    }

    /// <summary>An editor with a drop-down: the popup opens on the Combo button, F4 or Alt+Down and closes with a mode.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        private ToolStripDropDown dropDown;
        private PopupCloseMode closing;

        protected PopupBaseEdit(RepositoryItemPopupBase properties) : base(properties) { }
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        public event CancelEventHandler QueryPopUp { add { ((RepositoryItemPopupBase)Item).QueryPopUp += value; } remove { ((RepositoryItemPopupBase)Item).QueryPopUp -= value; } }
        public bool IsPopupOpen { get { return dropDown != null; } }
        protected override EditorButton[] DefaultButtons { get { return new[] { new EditorButton(ButtonPredefines.Combo) }; } }

        protected override void OnButtonClick(EditorButton button)
        {
            if (button.Kind != ButtonPredefines.Combo) { base.OnButtonClick(button); return; }
            if (IsPopupOpen) ClosePopup(PopupCloseMode.ButtonClick); else ShowPopup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) { if (IsPopupOpen) ClosePopup(PopupCloseMode.CloseUpKey); else ShowPopup(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape && IsPopupOpen) { ClosePopup(PopupCloseMode.Cancel); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter) CommitText();
        }

        /// <summary>The control shown in the drop-down (null: nothing to show).</summary>
        protected virtual Control CreatePopupControl() { return null; }
        /// <summary>The value the popup gives when it closes normally.</summary>
        protected virtual object PopupValue() { return EditValue; }

        public void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly || !Enabled) return;
            var e = new CancelEventArgs();
            ((RepositoryItemPopupBase)Item).RaiseQueryPopUp(this, e);
            if (e.Cancel) return;
            Control content = CreatePopupControl();
            if (content == null) return;
            closing = PopupCloseMode.Immediate;
            dropDown = new ToolStripDropDown { AutoSize = true, Padding = Padding.Empty };
            var host = new ToolStripControlHost(content) { AutoSize = false, Size = content.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown.Items.Add(host);
            dropDown.Closed += (s, a) => { if (dropDown != null) FinishPopup(closing, closing == PopupCloseMode.Normal ? PopupValue() : EditValue, closing == PopupCloseMode.Normal); };
            dropDown.Show(this, new Point(0, Height));
            content.Focus();
        }

        /// <summary>Closes the popup taking its value.</summary>
        public void ClosePopup() { ClosePopup(PopupCloseMode.Normal); }
        public void CancelPopup() { ClosePopup(PopupCloseMode.Cancel); }

        internal void ClosePopup(PopupCloseMode mode)
        {
            if (!IsPopupOpen) return;
            closing = mode;
            dropDown.Close();
        }

        private void FinishPopup(PopupCloseMode mode, object value, bool accept)
        {
            var d = dropDown;
            dropDown = null;
            d.Items.Clear();
            var e = new CloseUpEventArgs(value, accept, mode);
            CloseUp?.Invoke(this, e);
            if (e.AcceptValue) EditValue = e.Value;
            Closed?.Invoke(this, new ClosedEventArgs(mode));
            if (mode != PopupCloseMode.Immediate && CanFocus) Box.Focus();
        }
    }

    public class DateEdit : PopupBaseEdit
    {
        public DateEdit() : base(new RepositoryItemDateEdit()) { }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)Item; } }
        public DateTime DateTime { get { return EditValue is DateTime d ? d : DateTime.MinValue; } set { EditValue = value; } }
        private MonthCalendar calendar;

        protected override void OnBoxTextChanged() { }
        protected override void CommitText()
        {
            if (string.IsNullOrWhiteSpace(Box.Text)) EditValue = null;
            else if (DateTime.TryParse(Box.Text, out DateTime d)) EditValue = d.Date == d ? d : d;
            ShowValue();
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = value is string s && DateTime.TryParse(s, out DateTime d) ? d : value; }
        }

        protected override Control CreatePopupControl()
        {
            calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d) calendar.SetDate(d);
            calendar.DateSelected += (s, e) => ClosePopup(PopupCloseMode.Normal);
            calendar.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ClosePopup(PopupCloseMode.Normal); else if (e.KeyCode == Keys.Escape) ClosePopup(PopupCloseMode.Cancel); };
            return calendar;
        }

        protected override object PopupValue()
        {
            DateTime day = calendar.SelectionStart.Date;
            return EditValue is DateTime d ? day + d.TimeOfDay : day;
        }
    }

    /// <summary>A time editor: the value is a DateTime shown and typed as a time.</summary>
    public class TimeEdit : ButtonEdit
    {
        public TimeEdit() : base(new RepositoryItemTimeEdit()) { EditValue = DateTime.Today; }
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)Item; } }
        public DateTime Time { get { return EditValue is DateTime d ? d : DateTime.MinValue; } set { EditValue = value; } }
        protected override EditorButton[] DefaultButtons { get { return new EditorButton[0]; } }
        protected override void OnBoxTextChanged() { }
        protected override void CommitText()
        {
            if (DateTime.TryParse(Box.Text, out DateTime t)) EditValue = DateTime.Today + t.TimeOfDay;
            ShowValue();
        }
        protected override string EditText() { return EditValue is DateTime d ? d.ToString("HH:mm:ss") : ""; }
        protected override void ShowValue() { if (!Box.Focused) Box.Text = EditText(); }
        public override string Text { get { return EditText(); } set { Box.Text = value; CommitText(); } }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter) CommitText();
        }
    }

    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() : base(new RepositoryItemSpinEdit()) { EditValue = 0m; }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)Item; } }
        public decimal Value { get { return Convert.ToDecimal(EditValue ?? 0m); } set { EditValue = value; } }
        protected override EditorButton[] DefaultButtons { get { return new[] { new EditorButton(ButtonPredefines.Plus), new EditorButton(ButtonPredefines.Minus) }; } }
        protected override void OnBoxTextChanged() { }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                decimal d;
                if (value == null || value == DBNull.Value || !decimal.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), out d)) d = 0m;
                if (Properties.MaxValue > Properties.MinValue) d = Math.Max(Properties.MinValue, Math.Min(Properties.MaxValue, d));
                base.EditValue = d;
            }
        }

        protected override void CommitText() { EditValue = Box.Text; }
        /// <summary>
        /// The step is always 1 in this stub; DevExpress steps by the Increment setting of the spin
        /// editor's properties, which is 1 only by default.
        /// </summary>
        protected override void OnButtonClick(EditorButton button) { Value += button.Kind == ButtonPredefines.Minus ? -1 : button.Kind == ButtonPredefines.Plus ? 1 : 0; }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Up) Value += 1; else if (e.KeyCode == Keys.Down) Value -= 1;
        }
    }

    /// <summary>A text editor with a drop-down list of Properties.Items; the value is the text.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        private ListBox list;
        public ComboBoxEdit() : base(new RepositoryItemComboBox()) { }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)Item; } }

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }
        public object SelectedItem { get { return SelectedIndex < 0 ? null : EditValue; } set { EditValue = value; } }

        protected override Control CreatePopupControl()
        {
            list = new ListBox { Width = Math.Max(Width, 80), IntegralHeight = false };
            foreach (object o in Properties.Items) list.Items.Add(o);
            list.Height = Math.Min(200, Math.Max(1, list.Items.Count) * list.ItemHeight + 4);
            list.SelectedIndex = SelectedIndex;
            list.Click += (s, e) => ClosePopup(PopupCloseMode.Normal);
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ClosePopup(PopupCloseMode.Normal); else if (e.KeyCode == Keys.Escape) ClosePopup(PopupCloseMode.Cancel); };
            return list;
        }

        protected override object PopupValue() { return list.SelectedItem ?? EditValue; }
    }

    /// <summary>A lookup: the value is the ValueMember of a row of Properties.DataSource, the text its DisplayMember.
    /// Typed text is looked up (display or value, ignoring case) on Enter or on leaving; with TextEditStyle set to
    /// Standard, text in no row is kept as the value (free text). Until then Text is the typed text, the text in the box.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        protected GridControl PopupGrid;
        protected LookUpEditBase(RepositoryItemLookUpEditBase properties) : base(properties) { }
        internal RepositoryItemLookUpEditBase LookUpProperties { get { return (RepositoryItemLookUpEditBase)Item; } }

        protected override void OnBoxTextChanged() { }
        /// <summary>While the user edits, the box shows the display text of the value too, not the value (a code).</summary>
        protected override string EditText() { return Item.GetDisplayText(EditValue); }
        public override string Text { get { return Box.Text != typed ? Box.Text : Item.GetDisplayText(EditValue); } set { EditValue = FindValue(value) ?? (LookUpProperties.FreeText ? value : null); } }

        protected override void CommitText()
        {
            if (Box.ReadOnly || Box.Text == Item.GetDisplayText(EditValue)) return;
            object v = FindValue(Box.Text) ?? (LookUpProperties.FreeText ? Box.Text : null);
            if (v != null || Box.Text.Length == 0) EditValue = v;
            ShowValue();
        }

        /// <summary>The value of the row whose display or value text is the given text; null when none.</summary>
        private object FindValue(string text)
        {
            var p = LookUpProperties;
            foreach (object row in p.Rows)
                foreach (string m in new[] { p.DisplayMember, p.ValueMember })
                    if (string.Equals(Convert.ToString(RepositoryItemLookUpEditBase.Field(row, m)), text, StringComparison.OrdinalIgnoreCase))
                        return RepositoryItemLookUpEditBase.Field(row, p.ValueMember);
            return null;
        }

        /// <summary>The view that the popup grid shows.</summary>
        protected virtual GridView PopupView() { return null; }

        protected override Control CreatePopupControl()
        {
            GridView view = PopupView();
            // The drop-down is no form: the grid gets its own BindingContext, or it binds no rows.
            PopupGrid = new GridControl { MainView = view, Size = new Size(Math.Max(Width, 260), 220), BindingContext = new BindingContext() };
            view.DataSource = LookUpProperties.DataSource;
            int index = LookUpProperties.GetIndexByKeyValue(EditValue);
            view.FocusedRowHandle = view.GetRowHandle(index);
            PopupGrid.Grid.CellClick += (s, e) => { if (e.RowIndex >= 0) ClosePopup(PopupCloseMode.Normal); };
            PopupGrid.Grid.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { e.Handled = true; ClosePopup(PopupCloseMode.Normal); }
                else if (e.KeyCode == Keys.Escape) ClosePopup(PopupCloseMode.Cancel);
            };
            return PopupGrid;
        }

        protected override object PopupValue()
        {
            var view = (GridView)PopupGrid.MainView;
            object row = view.GetRow(view.FocusedRowHandle);
            return row == null ? EditValue : RepositoryItemLookUpEditBase.Field(row, LookUpProperties.ValueMember);
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public LookUpEdit() : base(new RepositoryItemLookUpEdit()) { }
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)Item; } }

        protected override GridView PopupView()
        {
            var view = new GridView();
            var p = Properties;
            if (p.Columns.Count > 0)
                foreach (LookUpColumnInfo c in p.Columns) view.Columns.Add(new GridColumn { FieldName = c.FieldName, Caption = c.Caption ?? c.FieldName, Visible = c.Visible });
            else
                view.Columns.Add(new GridColumn { FieldName = string.IsNullOrEmpty(p.DisplayMember) ? p.ValueMember : p.DisplayMember, Visible = true });
            view.OptionsView.ShowColumnHeaders = p.ShowHeader;
            view.OptionsBehavior.Editable = false;
            return view;
        }
    }

    /// <summary>A lookup whose popup shows Properties.View (its columns, focused row and selection are that view's).</summary>
    public class GridLookUpEdit : LookUpEditBase
    {
        public GridLookUpEdit() : base(new RepositoryItemGridLookUpEdit()) { }
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)Item; } }

        protected override GridView PopupView() { Properties.View.OptionsBehavior.Editable = false; return Properties.View; }

        protected override Control CreatePopupControl()
        {
            Control c = base.CreatePopupControl();
            Size size = Properties.PopupFormSize.IsEmpty ? Properties.PopupFormMinSize : Properties.PopupFormSize;
            if (!size.IsEmpty) c.Size = new Size(Math.Max(size.Width, Width), size.Height > 0 ? size.Height : c.Height);
            return c;
        }
    }

    /// <summary>An editor whose popup is Properties.PopupControl.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        public PopupContainerEdit() : base(new RepositoryItemPopupContainerEdit()) { }
        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)Item; } }

        protected override Control CreatePopupControl()
        {
            PopupContainerControl c = Properties.PopupControl;
            if (c == null) return null;
            c.OwnerEdit = this;
            c.Visible = true;
            return c;
        }
    }

    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit() : base(new RepositoryItemHyperLinkEdit())
        {
            Box.ReadOnly = true;
            Box.Cursor = Cursors.Hand;
            Box.ForeColor = Color.Blue;
            Box.Font = new Font(Box.Font, FontStyle.Underline);
            // This stub only raises OpenLink and never opens the link, whatever the handler sets
            // in Handled; DevExpress opens the link itself unless a handler sets Handled.
            Box.Click += (s, e) => { if (Enabled) OpenLink?.Invoke(this, new OpenLinkEventArgs(EditValue)); };
        }
        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)Item; } }
        public event OpenLinkEventHandler OpenLink;
        protected override EditorButton[] DefaultButtons { get { return new EditorButton[0]; } }
        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            Box.ReadOnly = true;
            Box.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
        }
    }

    /// <summary>A check box: EditValue is Properties.ValueChecked or ValueUnchecked.</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill };
        private bool showing;

        public CheckEdit() : base(new RepositoryItemCheckEdit())
        {
            Controls.Add(box);
            Forward(box);
            box.CheckedChanged += (s, e) => { if (!showing) Checked = box.Checked; };
            EditValue = Properties.ValueUnchecked;
        }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)Item; } }
        public event EventHandler CheckedChanged;
        public bool Checked { get { return Properties.IsChecked(EditValue); } set { EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked; } }
        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }
        protected override Size DefaultSize { get { return new Size(75, 19); } }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                bool was = Checked;
                if (value is bool b && !(Properties.ValueChecked is bool)) value = b ? Properties.ValueChecked : Properties.ValueUnchecked;
                base.EditValue = value;
                if (was != Checked) CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void ShowValue()
        {
            if (box == null) return;
            showing = true;
            box.Checked = Checked;
            box.Text = Properties.Caption;
            box.Enabled = !Properties.ReadOnly;
            showing = false;
        }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); box.Focus(); }
    }

    /// <summary>Radio buttons for Properties.Items; EditValue is the Value of the chosen item.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill };
        private bool showing;

        public RadioGroup() : base(new RepositoryItemRadioGroup()) { Controls.Add(panel); BuildButtons(); }
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)Item; } }
        public event EventHandler SelectedIndexChanged;

        private int selectedIndex = -1;

        /// <summary>The chosen item; kept by position, since several items may share one value (often null).</summary>
        public int SelectedIndex
        {
            get
            {
                if (selectedIndex >= 0 && selectedIndex < Properties.Items.Count && Equals(Properties.Items[selectedIndex].Value, EditValue)) return selectedIndex;
                return Properties.Items.FindIndex(i => Equals(i.Value, EditValue));
            }
            set { Select(value, value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null); }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set { Select(Properties.Items.FindIndex(i => Equals(i.Value, value)), value); }
        }

        private void Select(int index, object value)
        {
            int was = SelectedIndex;
            selectedIndex = index;
            base.EditValue = value;
            if (was != SelectedIndex) { ShowValue(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        }

        protected override void OnPropertiesChanged() { BuildButtons(); base.OnPropertiesChanged(); }

        private void BuildButtons()
        {
            if (panel == null || panel.Controls.Count == Properties.Items.Count && Properties.Items.TrueForAll(i => panel.Controls[Properties.Items.IndexOf(i)].Text == i.Description)) return;
            panel.Controls.Clear();
            panel.ColumnCount = Math.Max(1, Properties.Items.Count);
            panel.ColumnStyles.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / panel.ColumnCount));
                int index = i;
                var rb = new RadioButton { Text = Properties.Items[i].Description, AutoSize = true };
                rb.CheckedChanged += (s, e) => { if (!showing && rb.Checked) SelectedIndex = index; };
                Forward(rb);
                panel.Controls.Add(rb, i, 0);
            }
            ShowValue();
        }

        protected override void ShowValue()
        {
            if (panel == null) return;
            showing = true;
            int index = SelectedIndex;
            for (int i = 0; i < panel.Controls.Count; i++)
            {
                ((RadioButton)panel.Controls[i]).Checked = i == index;
                panel.Controls[i].Text = Properties.Items[i].Description;
                panel.Controls[i].Enabled = !Properties.ReadOnly;
            }
            showing = false;
        }
    }

    /// <summary>A label drawn with its Appearance; sizes itself to its text unless AutoSizeMode is None.</summary>
    public class LabelControl : BaseControl
    {
        private LabelAutoSizeMode autoSizeMode;
        public LabelControl() { SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); BackColor = Color.Transparent; TabStop = false; }
        public LabelAutoSizeMode AutoSizeMode { get { return autoSizeMode; } set { autoSizeMode = value; FitText(); } }
        protected override Size DefaultSize { get { return new Size(63, 14); } }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitText(); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitText(); }

        private void FitText()
        {
            if (autoSizeMode == LabelAutoSizeMode.None) return;
            Size s = TextRenderer.MeasureText(Text ?? "", Font);
            Size = autoSizeMode == LabelAutoSizeMode.Vertical ? new Size(Width, s.Height) : s;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var flags = TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter;
            HorzAlignment h = Appearance.TextOptions.HAlignment;
            flags |= h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : h == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }
    }

    /// <summary>A push button (an inner Button) showing ImageList[ImageIndex] at ImageLocation.</summary>
    public class SimpleButton : BaseControl, IButtonControl
    {
        private readonly Button button = new Button { Dock = DockStyle.Fill, UseVisualStyleBackColor = true };
        public SimpleButton() { Controls.Add(button); Forward(button); button.TextImageRelation = TextImageRelation.ImageBeforeText; }
        /// <summary>
        /// Stored but never read in this stub, so the button always has the standard border; in
        /// DevExpress this style sets how the button's border is painted.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
        public ImageList ImageList { get { return button.ImageList; } set { button.ImageList = value; } }
        public int ImageIndex { get { return button.ImageIndex; } set { button.ImageIndex = value; } }
        public Image Image { get { return button.Image; } set { button.Image = value; } }
        /// <summary>
        /// Stored but never read in this stub: the image always sits before the text
        /// (TextImageRelation.ImageBeforeText), while DevExpress places it where this setting says.
        /// </summary>
        public ImageLocation ImageLocation { get; set; }
        public DialogResult DialogResult { get; set; }
        public override string Text { get { return button.Text; } set { button.Text = value; base.Text = value; } }
        protected override Size DefaultSize { get { return new Size(75, 23); } }
        protected override void ApplyAppearance() { Appearance.ApplyTo(button); if (Appearance.BackColor != Color.Empty) button.UseVisualStyleBackColor = false; }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); button.Focus(); }
        public void NotifyDefault(bool value) { }
        public void PerformClick() { if (Enabled) OnClick(EventArgs.Empty); }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Form form = FindForm();
            if (form != null && DialogResult != DialogResult.None) form.DialogResult = DialogResult;
        }
    }

    /// <summary>A panel with an Appearance and a border style.</summary>
    public class PanelControl : ContainerControl, ISupportInitialize
    {
        private BorderStyles borderStyle;
        public PanelControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Invalidate(); } }
        public void BeginInit() { }
        public void EndInit() { }
        protected override Size DefaultSize { get { return new Size(200, 100); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Every style other than NoBorder draws the same thin solid line in this stub;
            // DevExpress paints each border style in its own way.
            if (borderStyle != BorderStyles.NoBorder) ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>A panel with a caption line.</summary>
    public class GroupControl : PanelControl
    {
        public GroupControl() { Padding = new Padding(2, 20, 2, 2); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 2, Width - 8, 16), ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>The panel that a PopupContainerEdit shows as its popup.</summary>
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl() { Visible = false; } // shown only as the popup of its editor
        public PopupBaseEdit OwnerEdit { get; internal set; }
    }

    public class SplitGroupPanel : PanelControl { }

    /// <summary>Two panels with a splitter (a SplitContainer inside).</summary>
    public class SplitContainerControl : ContainerControl, ISupportInitialize
    {
        private readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
        private SplitPanelVisibility panelVisibility;
        private int wantedPosition = -1;

        public SplitContainerControl()
        {
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill, BorderStyle = BorderStyles.NoBorder };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill, BorderStyle = BorderStyles.NoBorder };
            split.Panel1.Controls.Add(Panel1);
            split.Panel2.Controls.Add(Panel2);
            Controls.Add(split);
            split.SizeChanged += (s, e) => ApplyPosition();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }
        public bool Horizontal { get { return split.Orientation == Orientation.Vertical; } set { split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; } }

        /// <summary>A position that does not fit yet (the control is still small, e.g. on a hidden tab page) is kept
        /// and applied once the control is large enough.</summary>
        public int SplitterPosition
        {
            get { return wantedPosition >= 0 ? wantedPosition : split.SplitterDistance; }
            set { wantedPosition = value; ApplyPosition(); }
        }

        private void ApplyPosition()
        {
            int room = (Horizontal ? split.Width : split.Height) - split.Panel2MinSize - split.SplitterWidth;
            if (wantedPosition < 0 || wantedPosition < split.Panel1MinSize || wantedPosition > room) return;
            split.SplitterDistance = wantedPosition;
            wantedPosition = -1;
        }

        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set
            {
                panelVisibility = value;
                split.Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                split.Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitterControl : Splitter
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A scrolling panel (AutoScroll).</summary>
    public class XtraScrollableControl : ScrollableControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public XtraScrollableControl() { AutoScroll = true; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int ScrollBarSmallChange { get { return VerticalScroll.SmallChange; } set { VerticalScroll.SmallChange = value; HorizontalScroll.SmallChange = value; } }
    }
}
