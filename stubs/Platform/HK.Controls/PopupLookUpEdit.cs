// Stand-in for the ERP platform (HK.Controls, HK.Controls.LookUpControl): the ID/Code/Name look-up editor.
// A code box, a name box and a "..." button; the ID sits in a hidden box. Enter in the code box picks the row
// of DataSource whose CodeField (or IDField) equals the typed code, or opens the list narrowed to it; "..."
// opens the list (a small dialog: search box, grid of ShowFieldList with ShowTitleList/ColumnWidthList,
// several rows where MoreSelect). Before a list opens, LookUpOpen lets the screen load DataSource; without a
// handler, the rows of DataModuleCode come from FacPUB.LookUpData.GetBaseData(FormModuleCode, DataModuleCode,
// DataFilter). FilterCondition narrows the rows on the client. Picking rows sets IDValue/CodeValue/NameValue
// (several joined by ","), writes them to the current row of SourceBindView (Bind*Field) and raises LookUpClose.
// An ID shown without its code and name (set in code, or of the bound row) gets them from DataSource or the data module.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HK.Controls.LookUpControl;

namespace HK.Controls.LookUpControl
{
    /// <summary>Base of the look-up controls; holds their event delegates.</summary>
    public class UCLookUpBase : UserControl
    {
        public delegate void LookUpClosed(object sender, LookUpEventArgs e);
        public delegate void LookUpOpenForm(object sender, EventArgs e);
        public delegate void LookUpRefreshData(object sender, EventArgs e);
        public delegate void LookUpOpenBaseData(object sender, EventArgs e);
    }
}

namespace HK.Controls
{
    /// <summary>Arguments of LookUpClose.</summary>
    public class LookUpEventArgs : EventArgs { }

    /// <summary>ID/Code/Name look-up editor.</summary>
    public class PopupLookUpEdit : UCLookUpBase
    {
        private readonly TextEdit idEdit = new TextEdit { Visible = false };
        private readonly TextEdit codeEdit = new TextEdit { Dock = DockStyle.Left, Width = 80 };
        private readonly TextEdit nameEdit = new TextEdit { Dock = DockStyle.Fill };
        private readonly Button button = new Button { Dock = DockStyle.Right, Width = 24, Text = "...", TabStop = false };
        private readonly Label captionLabel = new Label { Dock = DockStyle.Left, AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
        private BindingManagerBase sourceBindPoint;
        private bool readOnly, textReadOnly = true, textCodeReadOnly, showCodeField = true;
        private int codeFieldWidth;

        public event LookUpClosed LookUpClose;
        public event LookUpOpenForm LookUpOpen;
        public event LookUpRefreshData LookUpRefresh;
        public event LookUpOpenBaseData LookUpOpenBase;

        public PopupLookUpEdit()
        {
            Height = 21;
            Controls.AddRange(new Control[] { nameEdit, button, codeEdit, captionLabel, idEdit });
            codeEdit.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; PickByCode(codeEdit.Text.Trim()); } };
            codeEdit.Leave += (s, e) => { if (textCodeReadOnly && codeEdit.Text != shownCode) codeEdit.Text = shownCode; }; // typed, not picked
            button.Click += (s, e) => ShowList("");
            SplitSymbol = ";";
            Active();
        }

        #region Parts and values
        public TextEdit IdTextEdit { get { return idEdit; } }
        public TextEdit CodeTextEdit { get { return codeEdit; } }
        public TextEdit NameTextEdit { get { return nameEdit; } }

        /// <summary>The values; setting one (in code or by a pick) writes it to the bound row's Bind*Field.</summary>
        public string IDValue { get { return idEdit.Text; } set { idEdit.Text = value ?? ""; WriteBound(BindIDField, IDValue); } }
        public string CodeValue { get { return codeEdit.Text; } set { codeEdit.Text = shownCode = value ?? ""; WriteBound(BindCodeField, CodeValue); } }
        private string shownCode = "";

        /// <summary>Focuses the code box (the "..." button when the code is not shown).</summary>
        public new bool Focus() { return codeEdit.Visible ? codeEdit.Focus() : button.Focus(); }
        public string NameValue { get { return nameEdit.Text; } set { nameEdit.Text = value ?? ""; WriteBound(BindNameField, NameValue); } }

        /// <summary>The chosen IDs as a quoted SQL list for an In (...) condition, e.g. 'A','B'; "" when none.</summary>
        public string WhereValue
        {
            get { return string.Join(",", IDValue.Split(',').Where(id => id.Trim() != "").Select(id => "'" + id.Trim().Replace("'", "''") + "'")); }
        }
        #endregion

        #region Settings
        public DataTable DataSource { get; set; }
        public string DataModuleCode { get; set; } = "";
        public string DataFilter { get; set; } = "";
        public string FilterCondition { get; set; } = "";
        public string FormModuleCode { get; set; } = "";
        public string IDField { get; set; } = "";
        public string CodeField { get; set; } = "";
        public string NameField { get; set; } = "";
        public string ShowFieldList { get; set; } = "";
        public string ShowTitleList { get; set; } = "";
        public string ColumnWidthList { get; set; } = "";
        public string SplitSymbol { get; set; }
        public string Caption { get { return captionLabel.Text; } set { captionLabel.Text = value ?? ""; } }
        public string FormTitle { get; set; } = "";
        public bool MoreSelect { get; set; }
        public bool IsOnlySearchWithStart { get; set; }
        public int MaxLength { get; set; }
        public string BindIDField { get; set; } = "";
        public string BindCodeField { get; set; } = "";
        public string BindNameField { get; set; } = "";
        public DataView SourceBindView { get; set; }

        /// <summary>Position in SourceBindView of the row the values are bound to; moving it (or new rows) shows that row's values.</summary>
        public BindingManagerBase SourceBindPoint
        {
            get { return sourceBindPoint; }
            set
            {
                if (sourceBindPoint != null) sourceBindPoint.CurrentItemChanged -= SourcePositionChanged;
                sourceBindPoint = value;
                if (sourceBindPoint != null) sourceBindPoint.CurrentItemChanged += SourcePositionChanged;
                SourcePositionChanged(this, EventArgs.Empty);
            }
        }

        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Active(); } }
        public bool TextReadOnly { get { return textReadOnly; } set { textReadOnly = value; Active(); } }
        public bool TextCodeReadOnly { get { return textCodeReadOnly; } set { textCodeReadOnly = value; Active(); } }
        public bool ShowCodeField { get { return showCodeField; } set { showCodeField = value; Active(); } }
        public int CodeFieldWidth { get { return codeFieldWidth; } set { codeFieldWidth = value; Active(); } }
        public Font DisplayPanelFont { get { return nameEdit.Font; } set { codeEdit.Font = nameEdit.Font = value; } }

        // Settings of the tree and caption display of the original control, kept as given.
        public string ControlSelectType { get; set; } = "0";
        public bool IsAppendCaption { get; set; }
        public bool AllwaysCreateNode { get; set; }
        public bool IsExpandAll { get; set; }
        public bool IsOnlyDetail { get; set; }
        public string DetailField { get; set; } = "";
        public string SubRecordField { get; set; } = "";
        public string ParentID { get; set; } = "";
        public string RootCode { get; set; } = "";
        public string RootTitle { get; set; } = "";
        #endregion

        /// <summary>Applies the settings: shown parts, widths, read-only state; fills code and name of a set ID from DataSource.</summary>
        public void Active()
        {
            codeEdit.Visible = showCodeField;
            if (codeFieldWidth > 0) codeEdit.Width = codeFieldWidth;
            codeEdit.Properties.ReadOnly = readOnly; // with TextCodeReadOnly a code is typed only to pick it (Enter); other text goes on leaving
            codeEdit.Properties.MaxLength = MaxLength;
            nameEdit.Properties.ReadOnly = readOnly || textReadOnly;
            button.Enabled = !readOnly;
            captionLabel.Visible = Caption != "";
            ShowCodeAndName();
        }

        /// <summary>Shows code and name of a set ID that has none: from DataSource, or (without one) the data module's row.</summary>
        private void ShowCodeAndName()
        {
            if (IDValue.Trim() == "" || CodeValue != "" || NameValue != "") return;
            DataRow[] rows = new DataRow[0];
            if (DataSource != null && DataSource.Columns.Contains(IDField))
                rows = Rows().Where(r => IDValue.Split(',').Contains(Convert.ToString(r[IDField]), StringComparer.OrdinalIgnoreCase)).ToArray();
            else if (DataSource == null && DataModuleCode != "" && IDField != "")
            {
                DataRowView row = FacPUB.LookUpData.GetDataRecord(FormModuleCode, DataModuleCode, IDField, IDValue);
                if (row != null) rows = new[] { row.Row };
            }
            if (rows.Length > 0) ShowValues(rows);
        }

        #region Picking
        /// <summary>Loads the rows before a list opens: the screen's LookUpOpen handler, else the data module's rows.</summary>
        private void LoadRows()
        {
            if (LookUpOpen != null) LookUpOpen(this, EventArgs.Empty);
            else if (!string.IsNullOrEmpty(DataModuleCode)) DataSource = FacPUB.LookUpData.GetBaseData(FormModuleCode, DataModuleCode, DataFilter ?? "");
        }

        private void RefreshRows()
        {
            if (LookUpRefresh != null) LookUpRefresh(this, EventArgs.Empty);
            else
            {
                if (!string.IsNullOrEmpty(DataModuleCode)) FacPUB.BaseData.SetBaseData(DataModuleCode, null);
                LoadRows();
            }
        }

        /// <summary>The rows of DataSource that meet FilterCondition (none where the condition is not valid).</summary>
        private DataRow[] Rows()
        {
            if (DataSource == null) return new DataRow[0];
            try { return DataSource.Select(FilterCondition ?? ""); }
            catch (Exception e) when (e is SyntaxErrorException || e is EvaluateException) { return new DataRow[0]; }
        }

        private void PickByCode(string code)
        {
            if (readOnly) return;
            if (code == "") { Pick(new DataRow[0]); return; }
            if (DataSource == null || DataSource.Rows.Count == 0) LoadRows();
            DataRow[] rows = Rows();
            foreach (string field in new[] { CodeField, IDField })
            {
                DataRow row = rows.FirstOrDefault(r => r.Table.Columns.Contains(field) && string.Equals(Convert.ToString(r[field]).Trim(), code, StringComparison.OrdinalIgnoreCase));
                if (row != null) { Pick(new[] { row }); return; }
            }
            ShowList(code);
        }

        /// <summary>Takes the values of the picked rows (they go to the bound row) and raises LookUpClose.</summary>
        private void Pick(DataRow[] rows)
        {
            ShowValues(rows);
            OnLookUpClose(new LookUpEventArgs());
        }

        private void ShowValues(DataRow[] rows)
        {
            Func<string, string> join = field => string.Join(",", rows.Select(r => r.Table.Columns.Contains(field) ? Convert.ToString(r[field]) : ""));
            IDValue = join(IDField);
            CodeValue = join(CodeField);
            NameValue = join(NameField);
        }

        protected virtual void OnLookUpClose(LookUpEventArgs e)
        {
            if (LookUpClose != null) LookUpClose(this, e);
        }

        private DataRowView BoundRow()
        {
            return SourceBindView != null && sourceBindPoint != null && sourceBindPoint.Position >= 0 && sourceBindPoint.Position < SourceBindView.Count
                ? SourceBindView[sourceBindPoint.Position] : null;
        }

        private void WriteBound(string field, string value)
        {
            DataRowView row = BoundRow();
            if (row == null || string.IsNullOrEmpty(field) || !row.Row.Table.Columns.Contains(field) || Convert.ToString(row[field]) == value) return;
            try { row[field] = value; }
            catch (ArgumentException) { } // a value the column's type does not take (a code in a number column) stays out
        }

        private void SourcePositionChanged(object sender, EventArgs e)
        {
            DataRowView row = BoundRow();
            if (row == null) return;
            Func<string, string> value = field => !string.IsNullOrEmpty(field) && row.Row.Table.Columns.Contains(field) ? Convert.ToString(row[field]) : "";
            IDValue = value(BindIDField);
            CodeValue = value(BindCodeField);
            NameValue = value(BindNameField);
            ShowCodeAndName();
        }
        #endregion

        #region List
        /// <summary>Opens the list, narrowed to rows whose shown fields hold <paramref name="search"/>.</summary>
        private void ShowList(string search)
        {
            if (readOnly) return;
            LoadRows();
            string split = string.IsNullOrEmpty(SplitSymbol) ? ";" : SplitSymbol;
            string[] fields = (ShowFieldList ?? "").Split(new[] { split }, StringSplitOptions.RemoveEmptyEntries);
            if (fields.Length == 0) fields = new[] { CodeField, NameField }.Where(f => !string.IsNullOrEmpty(f)).Distinct().ToArray();
            string[] titles = (ShowTitleList ?? "").Split(new[] { split }, StringSplitOptions.None);
            string[] widths = (ColumnWidthList ?? "").Split(new[] { split }, StringSplitOptions.None);
            DataRow[] all = Rows();

            using (Form form = new Form { Text = FormTitle != "" ? FormTitle : Caption, Size = new Size(420, 320), StartPosition = FormStartPosition.Manual, KeyPreview = true, ShowInTaskbar = false, MinimizeBox = false, MaximizeBox = false })
            {
                TextBox searchBox = new TextBox { Dock = DockStyle.Top, Text = search };
                DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = MoreSelect, AutoGenerateColumns = false };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
                Button ok = new Button { Text = "OK" }, refresh = new Button { Text = "Refresh" }, openBase = new Button { Text = "Base data", Visible = LookUpOpenBase != null };
                buttons.Controls.AddRange(new Control[] { ok, refresh, openBase });
                form.Controls.AddRange(new Control[] { grid, searchBox, buttons });
                for (int i = 0; i < fields.Length; i++)
                {
                    int width;
                    grid.Columns.Add(new DataGridViewTextBoxColumn { Name = fields[i], HeaderText = i < titles.Length && titles[i] != "" ? titles[i] : fields[i], Width = i < widths.Length && int.TryParse(widths[i], out width) && width > 0 ? width : 100 });
                }

                Action fill = () =>
                {
                    string text = searchBox.Text.Trim();
                    grid.Rows.Clear();
                    foreach (DataRow row in all.Where(r => text == "" || fields.Any(f => r.Table.Columns.Contains(f) && Matches(Convert.ToString(r[f]), text))))
                        grid.Rows[grid.Rows.Add(fields.Select(f => row.Table.Columns.Contains(f) ? row[f] : null).ToArray())].Tag = row;
                };
                Action accept = () =>
                {
                    DataRow[] picked = grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => (DataRow)r.Tag).ToArray();
                    if (picked.Length == 0) return;
                    form.DialogResult = DialogResult.OK;
                    Pick(picked);
                };
                searchBox.TextChanged += (s, e) => fill();
                grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) accept(); };
                ok.Click += (s, e) => accept();
                refresh.Click += (s, e) => { RefreshRows(); all = Rows(); fill(); };
                openBase.Click += (s, e) => { if (LookUpOpenBase != null) LookUpOpenBase(this, EventArgs.Empty); };
                form.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter) { e.Handled = true; accept(); }
                    else if (e.KeyCode == Keys.Escape) form.Close();
                    else if (e.KeyCode == Keys.F5) { RefreshRows(); all = Rows(); fill(); }
                };
                fill();
                form.Location = PointToScreen(new Point(0, Height));
                form.ShowDialog(FindForm());
            }
        }

        private bool Matches(string value, string text)
        {
            return IsOnlySearchWithStart ? value.StartsWith(text, StringComparison.OrdinalIgnoreCase) : value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }
        #endregion
    }
}
