// Stand-in for DevExpress: DevExpress.XtraGrid (GridControl, GridView, columns, summaries, format conditions,
// hit info, Excel export). The GridControl shows its MainView in an inner DataGridView bound to the view's
// rows: a DataTable is shown through its DefaultView, a DataView as it is. A row handle is the index of a row
// in that DataView as shown (sorted and filtered); sorting by a column header sorts that DataView.
// Grouping is kept as settings only: rows are sorted by the grouped columns and no group rows are shown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    public class ControlNavigator : Control { }

    /// <summary>The control that shows a view (MainView) of DataSource in an inner DataGridView, with a caption
    /// line above and a footer line of column summaries below.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersWidth = 24,
            BackgroundColor = SystemColors.Window, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2
        };
        internal readonly Label Caption = new Label { Dock = DockStyle.Top, Visible = false, TextAlign = ContentAlignment.MiddleCenter };
        internal readonly Panel Footer = new Panel { Dock = DockStyle.Bottom, Height = 20, Visible = false };
        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            Controls.Add(Grid);
            Controls.Add(Caption);
            Controls.Add(Footer);
            // A click focuses the grid, also where no control of the form has the focus (as after a dialog: Mono's grid
            // then only becomes its container's active control, and the keys typed next reach no cell).
            Grid.MouseDown += (s, e) => { if (!Grid.ContainsFocus) Grid.Focus(); OnMouseDown(e); };
            Grid.MouseUp += (s, e) => OnMouseUp(e);
            Grid.KeyDown += (s, e) => OnKeyDown(e);
            Grid.Click += (s, e) => OnClick(e);
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
        }

        public BarManager MenuManager { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public BaseView DefaultView { get { return MainView; } }
        public BaseView FocusedView { get { return MainView; } }
        public bool IsFocused { get { return ContainsFocus; } }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView?.Detach();
                mainView = value;
                if (value != null) { value.GridControl = this; if (!ViewCollection.Contains(value)) ViewCollection.Add(value); value.Attach(); }
            }
        }

        /// <summary>The same rows again (the same object, or a table's own DefaultView) change nothing: the view keeps its rows and
        /// focused row, as on DevExpress.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set { bool same = ListOf(value) == ListOf(dataSource); dataSource = value; if (!same) (mainView as ColumnView)?.OnDataSourceChanged(); }
        }

        static object ListOf(object source) { return source is DataTable t ? t.DefaultView : source; }

        public void RefreshDataSource() { (mainView as ColumnView)?.RefreshData(); }
        public void BeginInit() { }
        public void EndInit() { (mainView as ColumnView)?.LayoutChanged(); }
        protected override Size DefaultSize { get { return new Size(400, 200); } }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); (mainView as ColumnView)?.EnsureLayout(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Grid.Focus(); }
    }

    public class GridColumnSummaryItem
    {
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string DisplayFormat { get; set; } = "";
        public string FieldName { get; set; }
        /// <summary>The summary over the rows shown (set when computed).</summary>
        public object SummaryValue { get; internal set; }
    }

    public class GridGroupSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string DisplayFormat { get; set; } = "";
        public string FieldName { get; set; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : List<GridGroupSummaryItem> { }

    /// <summary>Colours given to the cells (or whole rows) whose column value meets a condition.</summary>
    public class StyleFormatCondition : ISupportInitialize
    {
        public StyleFormatCondition() { }
        public void BeginInit() { }
        public void EndInit() { }
        public StyleFormatCondition(FormatConditionEnum condition, object tag, AppearanceDefault appearanceDefault, object value1, object value2, GridColumn column, bool applyToRow)
        {
            Condition = condition; Tag = tag; Value1 = value1; Value2 = value2; Column = column; ApplyToRow = applyToRow;
            if (appearanceDefault != null)
            {
                if (appearanceDefault.ForeColor != Color.Empty) Appearance.ForeColor = appearanceDefault.ForeColor;
                if (appearanceDefault.BackColor != Color.Empty) Appearance.BackColor = appearanceDefault.BackColor;
                if (appearanceDefault.Font != null) Appearance.Font = appearanceDefault.Font;
            }
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public bool ApplyToRow { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public object Tag { get; set; }

        internal bool Matches(object value)
        {
            int c = Compare(value, Value1);
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return c == 0;
                case FormatConditionEnum.NotEqual: return c != 0;
                case FormatConditionEnum.Less: return c < 0;
                case FormatConditionEnum.Greater: return c > 0;
                case FormatConditionEnum.LessOrEqual: return c <= 0;
                case FormatConditionEnum.GreaterOrEqual: return c >= 0;
                case FormatConditionEnum.Between: return c >= 0 && Compare(value, Value2) <= 0;
                case FormatConditionEnum.NotBetween: return c < 0 || Compare(value, Value2) > 0;
                // Expression and None conditions never match in this stub, as it keeps no
                // expression to evaluate; on DevExpress an Expression condition is evaluated from
                // its Expression text.
                default: return false;
            }
        }

        internal static int Compare(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (a == null || b == null) return a == null && b == null ? 0 : a == null ? -1 : 1;
            if (decimal.TryParse(Convert.ToString(a), out decimal x) && decimal.TryParse(Convert.ToString(b), out decimal y)) return x.CompareTo(y);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.OrdinalIgnoreCase);
        }
    }

    public class StyleFormatConditionCollection : List<StyleFormatCondition>
    {
        public new void AddRange(IEnumerable<StyleFormatCondition> items) { base.AddRange(items); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
    }

    /// <summary>A column of a view: the field it shows, how, and where. Hidden (VisibleIndex -1) until made visible.</summary>
    public class GridColumn : Component
    {
        private string caption, fieldName = "";
        private bool visible;
        private int visibleIndex = -1, width = 75, groupIndex = -1;
        private RepositoryItem columnEdit;

        public GridColumn() { AppearanceHeader.Changed += (s, e) => Changed(); AppearanceCell.Changed += (s, e) => Changed(); }
        public ColumnView View { get; internal set; }
        public string Name { get; set; } = "";
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public ColumnSortMode SortMode { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public int MaxWidth { get; set; }
        public int MinWidth { get; set; } = 20;
        public string Caption { get { return string.IsNullOrEmpty(caption) ? fieldName : caption; } set { caption = value; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public int GroupIndex { get { return groupIndex; } set { groupIndex = value; View?.ApplySortAndGroups(); } }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                visibleIndex = value ? (View == null ? 0 : View.Columns.Where(c => c.visible && c != this).Select(c => c.visibleIndex + 1).DefaultIfEmpty(0).Max()) : -1;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value < 0 ? -1 : value; visible = value >= 0; Changed(); }
        }

        /// <summary>The footer text of the column's summary.</summary>
        public string SummaryText { get { return View is GridView v ? v.SummaryText(this) : ""; } }

        /// <summary>Column filters are not kept by the stand-in (no filter UI), so there is nothing to clear.</summary>
        public void ClearFilter() { }
        private void Changed() { View?.LayoutChanged(); }
        public override string ToString() { return Caption; }
    }

    /// <summary>The columns of a view; this[name] finds a column by FieldName (then by Name), or gives null.</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> list = new List<GridColumn>();
        private readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }
        public int Count { get { return list.Count; } }
        public GridColumn this[int index] { get { return list[index]; } }
        public GridColumn this[string fieldName]
        {
            get
            {
                return list.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
                    ?? list.FirstOrDefault(c => string.Equals(c.Name, fieldName, StringComparison.OrdinalIgnoreCase));
            }
        }
        public GridColumn ColumnByFieldName(string fieldName) { return this[fieldName]; }
        public void Add(GridColumn column) { column.View = view; list.Add(column); view.LayoutChanged(); }
        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = new GridColumn { FieldName = fieldName, Caption = caption }; Add(c); c.Visible = true; return c; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) { c.View = view; list.Add(c); } view.LayoutChanged(); }
        public void Remove(GridColumn column) { list.Remove(column); view.LayoutChanged(); }
        public void Clear() { list.Clear(); view.LayoutChanged(); }
        public bool Contains(GridColumn column) { return list.Contains(column); }
        public int IndexOf(GridColumn column) { return list.IndexOf(column); }
        public IEnumerator<GridColumn> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public class RowAllowEventArgs : EventArgs
    {
        public RowAllowEventArgs(int rowHandle, bool allow) { RowHandle = rowHandle; Allow = allow; }
        public int RowHandle { get; }
        public bool Allow { get; set; }
    }

    public class ViewRepositoryCollection : List<BaseView>
    {
        public new void AddRange(IEnumerable<BaseView> views) { base.AddRange(views); }
    }

    public class BaseView : Component, ISupportInitialize
    {
        protected int InitCount;
        public GridControl GridControl { get; set; }
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public void BeginInit() { InitCount++; }
        public void EndInit() { if (--InitCount <= 0) { InitCount = 0; LayoutChanged(); } }
        internal virtual void Attach() { }
        internal virtual void Detach() { }
        public virtual void LayoutChanged() { }
        public virtual GridHitInfo CalcHitInfo(Point pt) { return new GridHitInfo(); }
        public virtual GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }
    }

    /// <summary>A view of rows and columns over a data source (the rows as shown: DataView order and filter).</summary>
    public class ColumnView : BaseView
    {
        private object ownDataSource;
        private IList rows = new object[0];
        private int focused = GridControl.InvalidRowHandle;
        private object focusedRow;
        private bool layoutPending;

        public ColumnView() { Columns = new GridColumnCollection(this); }
        public GridColumnCollection Columns { get; }
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event RowAllowEventHandler BeforeLeaveRow;

        /// <summary>The rows as shown (a DataView for tables).</summary>
        internal IList Rows { get { return rows; } }
        internal DataView DataView { get { return rows as DataView; } }

        /// <summary>The data shown: for a table, the DataView of its rows (as DevExpress gives it).</summary>
        public object DataSource
        {
            get { return DataView ?? Source; }
            set { if (GridControl != null) GridControl.DataSource = value; else { ownDataSource = value; OnDataSourceChanged(); } }
        }
        private object Source { get { return GridControl != null ? GridControl.DataSource : ownDataSource; } }

        internal override void Attach() { OnDataSourceChanged(); }

        /// <summary>Takes the rows of the (new) data source; with no columns yet, one visible column per field.</summary>
        internal virtual void OnDataSourceChanged()
        {
            if (rows is IBindingList old) old.ListChanged -= RowsChanged;
            object ds = Source;
            rows = ds is DataTable t ? t.DefaultView : ds is DataSet set && set.Tables.Count > 0 ? set.Tables[0].DefaultView
                : ds is IListSource ls ? ls.GetList() : ds as IList ?? new object[0];
            if (rows is IBindingList bl) bl.ListChanged += RowsChanged;
            if (Columns.Count == 0 && DataView != null)
            {
                int i = 0;
                foreach (DataColumn c in DataView.Table.Columns) Columns.AddRange(new[] { new GridColumn { FieldName = c.ColumnName, Caption = c.Caption, Name = "col" + c.ColumnName, VisibleIndex = i++ } });
            }
            ApplySortAndGroups();
            int prev = focused;
            focused = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            focusedRow = GetDataRow(focused) ?? GetRow(focused);
            OnRowsReset();
            if (prev != GridControl.InvalidRowHandle || focused != GridControl.InvalidRowHandle)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focused));
        }

        /// <summary>Keeps the focused row inside the rows when rows come or go.</summary>
        private void RowsChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) { OnRowsChanged(); return; }
            int count = RowCount, kept = -1;
            if (focusedRow != null) for (int i = 0; i < count && kept < 0; i++) if (Equals(GetDataRow(i) ?? GetRow(i), focusedRow)) kept = i;
            int want = count == 0 ? GridControl.InvalidRowHandle : kept >= 0 ? kept : focused < 0 ? 0 : Math.Min(focused, count - 1);
            if (want != focused) SetFocused(want, false);
            OnRowsChanged();
        }

        public virtual void RefreshData() { }
        internal virtual void OnRowsReset() { }
        internal virtual void OnRowsChanged() { }

        /// <summary>Sorts the rows by the grouped columns (grouping shows no group rows here).</summary>
        internal void ApplySortAndGroups()
        {
            var dv = DataView;
            if (dv == null) return;
            string sort = string.Join(",", Columns.Where(c => c.GroupIndex >= 0 && dv.Table.Columns.Contains(c.FieldName)).OrderBy(c => c.GroupIndex).Select(c => "[" + c.FieldName + "]"));
            if (sort.Length > 0) dv.Sort = sort;
        }

        public int RowCount { get { return rows.Count; } }
        /// <summary>
        /// Same as RowCount, since this stub shows no group rows; on DevExpress RowCount also
        /// counts group rows once the view is grouped.
        /// </summary>
        public int DataRowCount { get { return rows.Count; } }
        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Count; }
        public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? rows[rowHandle] : null; }
        public DataRow GetDataRow(int rowHandle) { return (GetRow(rowHandle) as DataRowView)?.Row ?? GetRow(rowHandle) as DataRow; }
        public DataRow GetFocusedDataRow() { return GetDataRow(focused); }
        public object GetFocusedRow() { return GetRow(focused); }
        /// <summary>
        /// These three hand the row handle back unchanged. After a sort or filter of the DataView,
        /// that is the row's position among the rows shown, not in the table. On DevExpress, the
        /// data source index and the row handle differ once rows are sorted or filtered.
        /// </summary>
        public int GetFocusedDataSourceRowIndex() { return IsValidRowHandle(focused) ? focused : -1; }
        public int GetDataSourceRowIndex(int rowHandle) { return IsValidRowHandle(rowHandle) ? rowHandle : -1; }
        public int GetRowHandle(int dataSourceIndex) { return IsValidRowHandle(dataSourceIndex) ? dataSourceIndex : GridControl.InvalidRowHandle; }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null) return null;
            return RepositoryItemLookUpEditBase.Field(row, fieldName);
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return GetRowCellValue(rowHandle, column?.FieldName); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focused, fieldName); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focused, column); }

        /// <summary>The text a cell shows: the column's DisplayFormat where set (not over a list's text), else the column editor's text.</summary>
        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            GridColumn column = Columns[fieldName];
            object v = GetRowCellValue(rowHandle, fieldName);
            return column == null ? (v == null || v == DBNull.Value ? "" : Convert.ToString(v)) : DisplayText(column, v);
        }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) { return GetRowCellDisplayText(rowHandle, column?.FieldName); }

        internal static string DisplayText(GridColumn column, object v)
        {
            bool formatted = column.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(column.DisplayFormat.FormatString);
            if (column.ColumnEdit != null && !(column.ColumnEdit is RepositoryItemCheckEdit) && (!formatted || column.ColumnEdit is RepositoryItemLookUpEditBase || column.ColumnEdit is RepositoryItemComboBox))
                return column.ColumnEdit.GetDisplayText(v);
            return column.DisplayFormat.Format(v);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName }, value); }
        public virtual void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row is DataRowView v) { v[column.FieldName] = value ?? DBNull.Value; v.EndEdit(); }
            else if (row is DataRow r) r[column.FieldName] = value ?? DBNull.Value;
            else if (row != null) TypeDescriptor.GetProperties(row)[column.FieldName]?.SetValue(row, value);
            OnCellValueChanged(new CellValueChangedEventArgs(rowHandle, column, value));
        }
        internal virtual void OnCellValueChanged(CellValueChangedEventArgs e) { }

        public int FocusedRowHandle { get { return focused; } set { SetFocused(value, true); } }

        /// <summary>Moves the focus (asking BeforeLeaveRow when asked to) and raises FocusedRowChanged.</summary>
        internal bool SetFocused(int handle, bool ask)
        {
            if (handle != GridControl.InvalidRowHandle) handle = RowCount == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(handle, RowCount - 1));
            if (handle == focused) { focusedRow = GetDataRow(handle) ?? GetRow(handle); ShowFocus(); return true; }
            if (ask && IsValidRowHandle(focused) && BeforeLeaveRow != null)
            {
                var e = new RowAllowEventArgs(focused, true);
                BeforeLeaveRow(this, e);
                if (!e.Allow) { ShowFocus(); return false; }
            }
            int prev = focused;
            focused = handle;
            focusedRow = GetDataRow(handle) ?? GetRow(handle);
            ShowFocus();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
            return true;
        }
        internal virtual void ShowFocus() { }

        public virtual GridColumn FocusedColumn { get; set; }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = RowCount - 1; }
        public void MoveNext() { if (focused + 1 < RowCount) FocusedRowHandle = focused + 1; }
        public void MovePrev() { if (focused > 0) FocusedRowHandle = focused - 1; }
        public void MoveBy(int delta) { FocusedRowHandle = Math.Max(0, focused + delta); }

        /// <summary>
        /// The string is set as the DataView's RowFilter, so it must use ADO.NET's expression
        /// syntax, not DevExpress's criteria language. Over a source that is no DataView, a set is
        /// ignored and the get gives an empty string.
        /// </summary>
        public string ActiveFilterString
        {
            get { return DataView?.RowFilter ?? ""; }
            set { if (DataView != null) DataView.RowFilter = value ?? ""; }
        }
        public string RowFilter { get { return ActiveFilterString; } set { ActiveFilterString = value; } }
        public DevExpress.Data.Filtering.CriteriaOperator ActiveFilterCriteria
        {
            get { return ActiveFilterString == "" ? null : new DevExpress.Data.Filtering.CriteriaOperator { Text = ActiveFilterString }; }
        }
        public void ClearColumnsFilter() { ActiveFilterString = ""; }

        public override void LayoutChanged()
        {
            if (InitCount > 0 || GridControl == null || GridControl.MainView != this) return;
            layoutPending = true;
            if (GridControl.IsHandleCreated) GridControl.BeginInvoke((Action)EnsureLayout);
        }

        /// <summary>Builds the grid's columns if settings changed since they were last built.</summary>
        internal void EnsureLayout()
        {
            if (!layoutPending || GridControl == null || GridControl.MainView != this) return;
            layoutPending = false;
            BuildLayout();
        }
        internal virtual void BuildLayout() { }

        /// <summary>Visible columns in their order.</summary>
        public IEnumerable<GridColumn> VisibleColumns { get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex); } }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, RowIndicator, Column, ColumnButton, Footer, GroupPanel, EmptyRow }

    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow { get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }
    }

    public class GridGroupRowInfo
    {
        public GridColumn Column { get; set; }
        public int RowHandle { get; set; }
        public object EditValue { get; set; }
        public string GroupText { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        public RowObjectCustomDrawEventArgs(object info, int rowHandle) { Info = info; RowHandle = rowHandle; }
        public object Info { get; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }

    public class GridOptionsBehavior { public bool AutoExpandAllGroups { get; set; } public bool Editable { get; set; } = true; public bool ReadOnly { get; set; } }
    public class GridOptionsCustomization { public bool AllowColumnMoving { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowGroup { get; set; } = true; public bool AllowSort { get; set; } = true; }
    public class GridOptionsFilter { public bool AllowColumnMRUFilterList { get; set; } = true; public bool AllowFilterEditor { get; set; } = true; public bool AllowMRUFilterList { get; set; } = true; }
    public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; public bool EnableGroupPanelMenu { get; set; } = true; }
    public class GridOptionsNavigation { public bool EnterMoveNextColumn { get; set; } }
    public class GridOptionsPrint { public bool AutoWidth { get; set; } = true; }
    public class GridOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; public bool MultiSelect { get; set; } public GridMultiSelectMode MultiSelectMode { get; set; } }

    /// <summary>
    /// BuildLayout reads only ShowColumnHeaders, ShowIndicator, ColumnAutoWidth, ShowViewCaption
    /// and ShowFooter. The other settings are kept with no effect, whereas DevExpress shows an auto
    /// filter row, a group panel or merged cells for them.
    /// </summary>
    public class GridOptionsView
    {
        public bool AllowCellMerge { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public Base.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowViewCaption { get; set; }
        public bool ShowIndicator { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
    }

    /// <summary>The grid view: columns, options, the row API and the events of a grid, shown by its GridControl.</summary>
    public class GridView : ColumnView
    {
        private readonly HashSet<int> selected = new HashSet<int>();
        private bool syncing;
        private DataGridView wired; // the grid whose events are handled (a lookup's view is shown by a new grid at each popup)
        private GridColumn focusedColumn;

        public GridView() { }
        public GridView(GridControl grid) { grid.MainView = this; }

        /// <summary>
        /// These items are only kept. With no group rows or group footers in this stub, they are
        /// never computed or drawn, unlike DevExpress, which shows them in group rows or group
        /// footers.
        /// </summary>
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public StyleFormatConditionCollection FormatConditions { get; } = new StyleFormatConditionCollection();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public string GroupPanelText { get; set; }
        public string ViewCaption { get; set; }
        public int ViewCaptionHeight { get; set; }

        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CancelEventHandler ShowingEditor;
        /// <summary>
        /// Never raised in this stub, since no group rows are drawn; DevExpress raises it as each
        /// group row is painted.
        /// </summary>
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseDown;

        private DataGridView Grid { get { return GridControl?.MainView == this ? GridControl.Grid : null; } }

        #region rows and selection
        /// <summary>
        /// Group rows do not exist in this stub, so this is always false and the group calls below
        /// give no children, an empty summary and no expand or collapse. On DevExpress, a grouped
        /// view has group rows with negative handles, and these calls work on them.
        /// </summary>
        public bool IsGroupRow(int rowHandle) { return false; }
        public int GetChildRowCount(int rowHandle) { return 0; }
        public int GetChildRowHandle(int rowHandle, int childIndex) { return GridControl.InvalidRowHandle; }
        public string GetGroupSummaryText(int rowHandle) { return ""; }
        public void ClearGrouping() { foreach (GridColumn c in Columns) c.GroupIndex = -1; }
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }

        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect) return IsValidRowHandle(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
            return selected.Where(IsValidRowHandle).OrderBy(h => h).ToArray();
        }
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public bool IsRowSelected(int rowHandle) { return GetSelectedRows().Contains(rowHandle); }
        /// <summary>Without MultiSelect these do nothing, as on DevExpress: a single-select view's selection is its focused row.</summary>
        public void SelectRow(int rowHandle) { if (OptionsSelection.MultiSelect && IsValidRowHandle(rowHandle)) { selected.Add(rowHandle); ShowSelection(); } }
        public void UnselectRow(int rowHandle) { if (OptionsSelection.MultiSelect) { selected.Remove(rowHandle); ShowSelection(); } }
        public void SelectAll() { if (!OptionsSelection.MultiSelect) return; for (int i = 0; i < RowCount; i++) selected.Add(i); ShowSelection(); }
        public void ClearSelection() { selected.Clear(); ShowSelection(); }
        public void SelectCell(int rowHandle, GridColumn column) { FocusedColumn = column; FocusedRowHandle = rowHandle; SelectRow(rowHandle); }

        private void ShowSelection()
        {
            var g = Grid;
            if (g == null || syncing) return;
            syncing = true;
            for (int i = 0; i < g.Rows.Count; i++) g.Rows[i].Selected = selected.Contains(i) || (!OptionsSelection.MultiSelect && i == FocusedRowHandle);
            syncing = false;
        }

        internal override void OnRowsReset() { selected.Clear(); BuildLayout(); }
        internal override void OnRowsChanged() { GridControl?.Footer.Invalidate(); }

        public override void RefreshData() { if (DataView != null) GridControl?.Grid.Refresh(); GridControl?.Footer.Invalidate(); }
        public void RefreshRow(int rowHandle) { var g = Grid; if (g != null && rowHandle >= 0 && rowHandle < g.Rows.Count) g.InvalidateRow(rowHandle); GridControl?.Footer.Invalidate(); }

        /// <summary>Ends the cell edit and posts the row to its data source.</summary>
        public void UpdateCurrentRow() { PostEditor(); (GetFocusedRow() as DataRowView)?.EndEdit(); GridControl?.Footer.Invalidate(); }
        public void PostEditor() { var g = Grid; if (g != null && g.IsCurrentCellInEditMode) g.EndEdit(); }
        public void CloseEditor() { PostEditor(); }
        public void ShowEditor() { Grid?.BeginEdit(true); }
        /// <summary>Focuses the inner grid itself: focusing the control around it first made the grid leave and post its cell
        /// editor's text once more, over what a CellValueChanged handler had set (the size adjustment bill's cleared wrong material code).</summary>
        public void Focus() { GridControl?.Grid.Focus(); }

        public override void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            base.SetRowCellValue(rowHandle, column, value);
            RefreshRow(rowHandle);
        }
        internal override void OnCellValueChanged(CellValueChangedEventArgs e) { CellValueChanged?.Invoke(this, e); }

        public override GridColumn FocusedColumn
        {
            get { return focusedColumn ?? VisibleColumns.FirstOrDefault(); }
            set { focusedColumn = value; ShowFocus(); }
        }
        #endregion

        #region summaries
        /// <summary>The summary of a column over the rows shown.</summary>
        internal object SummaryValue(GridColumn c)
        {
            switch (c.SummaryItem.SummaryType)
            {
                case SummaryItemType.Count: return RowCount;
                case SummaryItemType.Sum:
                case SummaryItemType.Average:
                case SummaryItemType.Min:
                case SummaryItemType.Max:
                    var values = new List<decimal>();
                    string field = string.IsNullOrEmpty(c.SummaryItem.FieldName) ? c.FieldName : c.SummaryItem.FieldName;
                    for (int i = 0; i < RowCount; i++)
                    {
                        object v = GetRowCellValue(i, field);
                        if (v != null && v != DBNull.Value && decimal.TryParse(Convert.ToString(v), out decimal d)) values.Add(d);
                    }
                    if (c.SummaryItem.SummaryType == SummaryItemType.Sum) return values.Sum();
                    if (values.Count == 0) return null;
                    return c.SummaryItem.SummaryType == SummaryItemType.Average ? values.Average() : c.SummaryItem.SummaryType == SummaryItemType.Min ? values.Min() : values.Max();
                // Custom summaries give null here, and their footer shows the DisplayFormat text
                // as it stands. DevExpress computes them through a CustomSummaryCalculate event,
                // which this view lacks.
                default: return null;
            }
        }

        internal string SummaryText(GridColumn c)
        {
            if (c.SummaryItem.SummaryType == SummaryItemType.None) return "";
            object v = c.SummaryItem.SummaryValue = SummaryValue(c);
            string format = string.IsNullOrEmpty(c.SummaryItem.DisplayFormat) ? "{0}" : c.SummaryItem.DisplayFormat;
            return format.Contains("{") ? FormatInfo.Apply(format, v) : c.SummaryItem.SummaryType == SummaryItemType.Custom ? format : FormatInfo.Apply(format, v);
        }

        private void PaintFooter(object sender, PaintEventArgs e)
        {
            var g = Grid;
            if (g == null) return;
            foreach (DataGridViewColumn dc in g.Columns)
            {
                if (!(dc.Tag is GridColumn c) || !dc.Visible) continue;
                string text = SummaryText(c);
                if (text.Length == 0) continue;
                Rectangle r = g.GetColumnDisplayRectangle(dc.Index, false);
                if (r.Width > 0) TextRenderer.DrawText(e.Graphics, text, g.Font, new Rectangle(r.X, 2, r.Width, 16), SystemColors.ControlText, TextFormatFlags.Right | TextFormatFlags.EndEllipsis);
            }
        }
        #endregion

        #region layout of the DataGridView
        internal override void Attach()
        {
            var g = Grid;
            if (g != null && wired != g)
            {
                wired = g;
                g.CurrentCellChanged += Grid_CurrentCellChanged;
                g.SelectionChanged += (s, e) => { if (!syncing && g.MultiSelect) { selected.Clear(); foreach (DataGridViewRow r in g.SelectedRows) selected.Add(r.Index); } };
                g.CellBeginEdit += Grid_CellBeginEdit;
                g.CurrentCellDirtyStateChanged += Grid_DirtyStateChanged;
                g.CellContentClick += Grid_CellContentClick;
                g.CellValueChanged += Grid_CellValueChanged;
                g.EditingControlShowing += Grid_EditingControlShowing;
                g.CellFormatting += Grid_CellFormatting;
                g.CellDoubleClick += Grid_CellDoubleClick;
                g.DataError += (s, e) => e.ThrowException = false;
                g.DataBindingComplete += (s, e) => { ShowFocus(); ShowSelection(); };
                g.RowsRemoved += (s, e) => ShowFocus();
                g.ColumnWidthChanged += (s, e) => GridControl.Footer.Invalidate();
                g.Scroll += (s, e) => GridControl.Footer.Invalidate();
                g.Click += (s, e) => Click?.Invoke(this, e);
                g.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
                g.MouseUp += (s, e) => MouseUp?.Invoke(this, e);
                g.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
                g.MouseDown += Grid_MouseDown;
                g.KeyDown += Grid_KeyDown;
                g.KeyPress += Grid_KeyPress;
                GridControl.Footer.Paint += PaintFooter;
            }
            base.Attach();
        }

        /// <summary>Builds the DataGridView's columns and options from the view's.</summary>
        internal override void BuildLayout()
        {
            var g = Grid;
            if (g == null) return;
            syncing = true;
            try
            {
                var ds = DataView != null ? (object)DataView : Rows;
                // Back to the first column while the rows shown are still there: Mono's grid scrolls sideways only by its current
                // cell or its scroll bar, and keeps its first shown column while the columns are built again.
                if (g.CurrentCell != null) g.CurrentCell = g[0, g.CurrentCell.RowIndex];
                if (g.DataSource != ds) g.DataSource = ds;
                g.Columns.Clear();
                var table = DataView?.Table;
                foreach (GridColumn c in VisibleColumns)
                {
                    DataGridViewColumn dc = CreateGridColumn(c.ColumnEdit);
                    dc.Name = c.FieldName;
                    if (table == null || table.Columns.Contains(c.FieldName)) dc.DataPropertyName = c.FieldName;
                    dc.HeaderText = c.OptionsColumn.ShowCaption ? c.Caption : "";
                    dc.Width = Math.Max(c.Width, 5);
                    if (c.MinWidth > 2) dc.MinimumWidth = c.MinWidth;
                    dc.SortMode = OptionsCustomization.AllowSort && c.OptionsColumn.AllowSort != DefaultBoolean.False ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                    dc.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                    dc.Tag = c;
                    if (c.AppearanceHeader.HasFont) dc.HeaderCell.Style.Font = c.AppearanceHeader.Font;
                    if (c.AppearanceCell.BackColor != Color.Empty) dc.DefaultCellStyle.BackColor = c.AppearanceCell.BackColor;
                    if (c.AppearanceCell.ForeColor != Color.Empty) dc.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
                    HorzAlignment h = c.AppearanceCell.TextOptions.HAlignment;
                    if (h == HorzAlignment.Center) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g.Columns.Add(dc);
                }
                g.ReadOnly = false;
                g.MultiSelect = OptionsSelection.MultiSelect;
                g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
                g.RowHeadersVisible = OptionsView.ShowIndicator;
                g.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
                g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                if (Appearance.Row.HasFont) g.DefaultCellStyle.Font = Appearance.Row.Font;
                if (Appearance.Row.BackColor != Color.Empty) g.DefaultCellStyle.BackColor = Appearance.Row.BackColor;
                if (Appearance.Row.ForeColor != Color.Empty) g.DefaultCellStyle.ForeColor = Appearance.Row.ForeColor;
                if (Appearance.HeaderPanel.HasFont) g.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
                // Rows as high as their fonts' Chinese text, headers as their fonts (Mono draws no cell text that does not fit).
                g.RowTemplate.Height = Math.Max(22, TextRenderer.MeasureText("国A", g.DefaultCellStyle.Font ?? g.Font).Height + 4);
                foreach (DataGridViewRow r in g.Rows) r.Height = g.RowTemplate.Height;
                g.ColumnHeadersHeight = Math.Max(23, VisibleColumns.Where(c => c.AppearanceHeader.HasFont).Select(c => c.AppearanceHeader.Font)
                    .Concat(new[] { g.ColumnHeadersDefaultCellStyle.Font ?? g.Font }).Max(f => f.Height) + 8);
                GridControl.Caption.Visible = OptionsView.ShowViewCaption;
                GridControl.Caption.Text = ViewCaption;
                GridControl.Caption.Height = ViewCaptionHeight > 0 ? ViewCaptionHeight : 20;
                if (Appearance.ViewCaption.HasFont) GridControl.Caption.Font = Appearance.ViewCaption.Font;
                GridControl.Footer.Visible = OptionsView.ShowFooter;
                GridControl.Footer.Invalidate();
            }
            finally { syncing = false; }
            ShowFocus();
            ShowSelection();
            // The grid built again shows from its first column, also with no rows or with its focused cell further right (Mono's
            // grid reads its scroll bar back on a resize).
            if (g.HorizontalScrollingOffset > 0) { g.Controls.OfType<HScrollBar>().First().Value = 0; g.Width++; g.Width--; }
        }

        private static DataGridViewColumn CreateGridColumn(RepositoryItem edit)
        {
            switch (edit)
            {
                case RepositoryItemCheckEdit check:
                    return new DataGridViewCheckBoxColumn { CellTemplate = new CheckCell() };
                case RepositoryItemLookUpEditBase look:
                    var combo = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing, DataSource = look.Rows, ValueMember = look.ValueMember };
                    combo.DisplayMember = string.IsNullOrEmpty(look.DisplayMember) ? look.ValueMember : look.DisplayMember;
                    return combo;
                case RepositoryItemComboBox items:
                    var list = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
                    list.Items.AddRange(items.Items.ToArray());
                    return list;
                default:
                    var text = new DataGridViewTextBoxColumn();
                    if (edit is RepositoryItemTextEdit t && t.MaxLength > 0) text.MaxInputLength = t.MaxLength;
                    return text;
            }
        }

        /// <summary>A check box cell whose value is the bool of the column editor's ValueChecked/ValueUnchecked
        /// (Mono's check box cell ignores TrueValue/FalseValue and formatting); a click ticks it only where the edit
        /// begins (Mono's cell flips what it shows though the edit was refused).</summary>
        private sealed class CheckCell : DataGridViewCheckBoxCell
        {
            private RepositoryItemCheckEdit Edit { get { return (OwningColumn?.Tag as GridColumn)?.ColumnEdit as RepositoryItemCheckEdit; } }
            protected override object GetValue(int rowIndex) { object v = base.GetValue(rowIndex); return Edit == null || v is bool ? v : Edit.IsChecked(v); }
            protected override bool SetValue(int rowIndex, object value) { var e = Edit; return base.SetValue(rowIndex, e != null && value is bool b ? (b ? e.ValueChecked : e.ValueUnchecked) : value); }
            protected override void OnContentClick(DataGridViewCellEventArgs e) { if (IsInEditMode || DataGridView.BeginEdit(false)) base.OnContentClick(e); }
        }

        /// <summary>Shows the focused row in the DataGridView, once it has taken a change of the rows (it hears of the change
        /// after the view; moved before, Mono's grid loses the change or keeps a removed row as its current one), and again
        /// once it has removed rows (Mono's grid keeps a stale current cell then, so that a click on the row in its place
        /// does not move the focus). The grid's list position follows: Mono's grid, removing its current row, sets it one row
        /// past the row in its place, and the next change of the list moved the focus there.</summary>
        internal override void ShowFocus()
        {
            var g = Grid;
            if (g == null || syncing || !IsValidRowHandle(FocusedRowHandle) || g.Rows.Count != RowCount) return;
            DataGridViewColumn dc = g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == focusedColumn && x.Visible)
                ?? g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Visible);
            if (dc == null) return;
            syncing = true;
            try { g.CurrentCell = g.Rows[FocusedRowHandle].Cells[dc.Index]; g.BindingContext[g.DataSource, g.DataMember].Position = FocusedRowHandle; }
            catch (InvalidOperationException) { }
            finally { syncing = false; }
            ShowSelection();
        }
        #endregion

        #region events of the DataGridView
        private GridColumn ColumnAt(int index) { var g = Grid; return g != null && index >= 0 && index < g.Columns.Count ? g.Columns[index].Tag as GridColumn : null; }

        /// <summary>The user's move of the current cell moves the focus (not the grid's own, off a row it is removing).</summary>
        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            var g = Grid;
            if (syncing || g?.CurrentCell == null || g.Rows.Count != RowCount) return;
            focusedColumn = ColumnAt(g.CurrentCell.ColumnIndex);
            if (g.CurrentCell.RowIndex != FocusedRowHandle && !SetFocused(g.CurrentCell.RowIndex, true))
                g.BeginInvoke((Action)ShowFocus);
        }

        /// <summary>A click on a row's header focuses the row (Mono's grid only selects it, leaving its current cell).</summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            var g = Grid;
            if (g == null || g.Rows.Count != RowCount) return;
            DataGridView.HitTestInfo hit = g.HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.RowHeader || hit.RowIndex < 0) return;
            PostEditor(); // the open cell's value is posted (CellValueChanged) before the focus moves, as a click on a cell does
            SetFocused(hit.RowIndex, true);
        }

        /// <summary>Whether the cells of a column may be edited (view and column options, ShowingEditor).</summary>
        private bool CanEdit(GridColumn c)
        {
            if (c == null || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly) return false;
            if (c.ColumnEdit != null && c.ColumnEdit.ReadOnly) return false;
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (!CanEdit(c)) { e.Cancel = true; return; }
            if (c.ColumnEdit is RepositoryItemPopupContainerEdit) { e.Cancel = true; OpenCellPopup(c, e.RowIndex); }
        }

        /// <summary>Check boxes and lists post their value at once.</summary>
        private void Grid_DirtyStateChanged(object sender, EventArgs e)
        {
            var g = Grid;
            if (g.CurrentCell == null || !g.IsCurrentCellDirty) return;
            if (g.CurrentCell is DataGridViewCheckBoxCell || g.CurrentCell is DataGridViewComboBoxCell) PostCurrentCell();
        }

        /// <summary>A click on a check box ticks it in edit mode without marking the cell dirty (Mono): it is posted at once too.</summary>
        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var g = Grid;
            if (g.CurrentCell is DataGridViewCheckBoxCell && g.IsCurrentCellInEditMode && g.CurrentCell.RowIndex == e.RowIndex) PostCurrentCell();
        }

        /// <summary>Raises the column editor's EditValueChanging (may refuse) and CellValueChanging, then posts the cell's value (a check
        /// box's edit ends with it, as DevExpress's check editor closes: left open, Mono's grid fails when a filter removes its row).</summary>
        private void PostCurrentCell()
        {
            var g = Grid;
            GridColumn c = ColumnAt(g.CurrentCell.ColumnIndex);
            object value;
            if (g.CurrentCell is DataGridViewCheckBoxCell)
            {
                object shown = g.CurrentCell.EditedFormattedValue;
                bool on = shown is CheckState state ? state == CheckState.Checked : Convert.ToBoolean(shown);
                value = on ? ((RepositoryItemCheckEdit)c.ColumnEdit).ValueChecked : ((RepositoryItemCheckEdit)c.ColumnEdit).ValueUnchecked;
            }
            else value = g.EditingControl is ComboBox cb ? cb.SelectedValue ?? cb.SelectedItem : g.CurrentCell.Value;
            object old = GetRowCellValue(g.CurrentCell.RowIndex, c?.FieldName);
            if (c?.ColumnEdit != null && !c.ColumnEdit.RaiseChanging(this, old, ref value)) { g.CancelEdit(); return; }
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(g.CurrentCell.RowIndex, c, value));
            if (g.CurrentCell is DataGridViewCheckBoxCell) g.EndEdit(); else g.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (syncing || e.RowIndex < 0) return;
            GridColumn c = ColumnAt(e.ColumnIndex);
            (GetRow(e.RowIndex) as DataRowView)?.EndEdit();
            object value = GetRowCellValue(e.RowIndex, c?.FieldName);
            c?.ColumnEdit?.RaiseChanged(this);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, c, value));
            GridControl.Footer.Invalidate();
        }

        /// <summary>Typing in a cell raises the column editor's EditValueChanging (may refuse) and CellValueChanging; text that
        /// does not fit the editor's numeric mask is refused, and the number is handed on.</summary>
        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var g = Grid;
            // Mono's list editor keeps the choice of the cell edited before it: it opens on the cell's own value, or on none
            // (set twice, as its list's position puts a first -1 back to row 0).
            if (e.Control is ComboBox cb) cb.SelectedIndex = cb.SelectedIndex = cb.FindStringExact(Convert.ToString(g.CurrentCell?.FormattedValue));
            if (!(e.Control is TextBox box) || g.CurrentCell == null) return;
            GridColumn c = ColumnAt(g.CurrentCell.ColumnIndex);
            int row = g.CurrentCell.RowIndex;
            string last = box.Text;
            EventHandler changed = null, left = null;
            changed = (s, a) =>
            {
                object value = box.Text;
                if ((c?.ColumnEdit as RepositoryItemTextEdit)?.ParseText(box.Text, out value) == false || (c?.ColumnEdit != null && !c.ColumnEdit.RaiseChanging(this, last, ref value)))
                { box.Text = last; box.SelectionStart = last.Length; return; }
                last = box.Text;
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(row, c, value));
            };
            left = (s, a) => { box.TextChanged -= changed; box.Leave -= left; c?.ColumnEdit?.RaiseLeave(this); };
            box.TextChanged += changed;
            box.Leave += left;
            box.MaxLength = c?.ColumnEdit is RepositoryItemTextEdit t && t.MaxLength > 0 ? t.MaxLength : 32767;
            // The shown text is selected, so that the first key replaces it (as on DevExpress; Mono puts the caret after it).
            string shown = box.Text;
            g.BeginInvoke((Action)(() => { if (box.Text == shown) box.SelectAll(); }));
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (c == null || e.RowIndex < 0) return;
            if (!(c.ColumnEdit is RepositoryItemCheckEdit || c.ColumnEdit is RepositoryItemComboBox))
            {
                e.Value = DisplayText(c, e.Value);
                e.FormattingApplied = true;
            }
            foreach (StyleFormatCondition f in FormatConditions)
            {
                if (f.Column == null || (!f.ApplyToRow && f.Column != c) || !f.Matches(GetRowCellValue(e.RowIndex, f.Column.FieldName))) continue;
                if (f.Appearance.BackColor != Color.Empty) e.CellStyle.BackColor = f.Appearance.BackColor;
                if (f.Appearance.ForeColor != Color.Empty) e.CellStyle.ForeColor = f.Appearance.ForeColor;
                if (f.Appearance.HasFont) e.CellStyle.Font = f.Appearance.Font;
            }
        }

        /// <summary>A double click on a button or popup cell presses its button.</summary>
        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (e.RowIndex < 0 || c == null) return;
            if (c.ColumnEdit is RepositoryItemPopupContainerEdit) { if (CanEdit(c)) OpenCellPopup(c, e.RowIndex); }
            else if (c.ColumnEdit is RepositoryItemButtonEdit b && !(c.ColumnEdit is RepositoryItemPopupBase) && CanEdit(c))
                b.RaiseButtonClick(this, b.Buttons.FirstOrDefault() ?? new XtraEditors.Controls.EditorButton());
        }

        /// <summary>A character typed on a cell that is not being edited opens its editor with that character (Mono's grid
        /// leaves EditOnKeystroke out).</summary>
        private void Grid_KeyPress(object sender, KeyPressEventArgs e)
        {
            var g = Grid;
            if (e.Handled || char.IsControl(e.KeyChar) || !(g.CurrentCell is DataGridViewTextBoxCell) || g.IsCurrentCellInEditMode) return;
            if (!g.BeginEdit(true) || !(g.EditingControl is TextBox box)) return;
            box.SelectedText = e.KeyChar.ToString();
            e.Handled = true;
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            var g = Grid;
            KeyDown?.Invoke(this, e);
            if (e.Handled || g.CurrentCell == null) return;
            GridColumn c = ColumnAt(g.CurrentCell.ColumnIndex);
            if (e.KeyCode == Keys.F4 && c?.ColumnEdit != null) { e.Handled = true; Grid_CellDoubleClick(g, new DataGridViewCellEventArgs(g.CurrentCell.ColumnIndex, g.CurrentCell.RowIndex)); }
            else if (e.KeyCode == Keys.Enter && OptionsNavigation.EnterMoveNextColumn && g.CurrentCell.ColumnIndex + 1 < g.Columns.Count)
            {
                e.Handled = true;
                g.CurrentCell = g.Rows[g.CurrentCell.RowIndex].Cells[g.CurrentCell.ColumnIndex + 1];
            }
        }

        /// <summary>Opens the popup of a popup-container column over a cell (its PopupControl's OwnerEdit is an editor over that cell).</summary>
        private void OpenCellPopup(GridColumn c, int row)
        {
            var g = Grid;
            Rectangle r = g.GetCellDisplayRectangle(g.Columns[c.FieldName].Index, row, false);
            var edit = new PopupContainerEdit { Bounds = r };
            edit.SetItem(c.ColumnEdit);
            edit.EditValue = GetRowCellValue(row, c.FieldName);
            edit.Closed += (s, e) => { g.Controls.Remove(edit); g.BeginInvoke((Action)edit.Dispose); };
            g.Controls.Add(edit);
            edit.ShowPopup();
            if (!edit.IsPopupOpen) { g.Controls.Remove(edit); edit.Dispose(); }
        }
        #endregion

        #region other
        public void BestFitColumns()
        {
            var g = Grid;
            if (g == null || OptionsView.ColumnAutoWidth) return;
            EnsureLayout();
            g.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// Only cells, row headers and column headers are told apart. The footer is a separate
        /// panel outside the DataGridView, so it, the area below the last row and the rest all give
        /// None, where DevExpress reports Footer or EmptyRow.
        /// </summary>
        public override GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo();
            var g = Grid;
            if (g == null) return info;
            DataGridView.HitTestInfo hit = g.HitTest(pt.X, pt.Y);
            info.Column = ColumnAt(hit.ColumnIndex);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell: info.HitTest = GridHitTest.RowCell; info.RowHandle = hit.RowIndex; break;
                case DataGridViewHitTestType.RowHeader: info.HitTest = GridHitTest.RowIndicator; info.RowHandle = hit.RowIndex; break;
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; break;
                default: info.HitTest = GridHitTest.None; break;
            }
            return info;
        }

        /// <summary>Writes the rows shown, in the visible columns, to a workbook (values, or texts as shown).</summary>
        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            options = options ?? new XlsxExportOptions();
            var columns = VisibleColumns.ToList();
            using (var book = new ClosedXML.Excel.XLWorkbook())
            {
                var sheet = book.Worksheets.Add(string.IsNullOrEmpty(options.SheetName) ? "Sheet1" : options.SheetName);
                for (int j = 0; j < columns.Count; j++) { sheet.Cell(1, j + 1).Value = columns[j].Caption; sheet.Cell(1, j + 1).Style.Font.Bold = true; }
                for (int i = 0; i < RowCount; i++)
                    for (int j = 0; j < columns.Count; j++)
                    {
                        object v = GetRowCellValue(i, columns[j].FieldName);
                        var cell = sheet.Cell(i + 2, j + 1);
                        if (options.TextExportMode == TextExportMode.Text || columns[j].ColumnEdit is RepositoryItemLookUpEditBase) cell.Value = GetRowCellDisplayText(i, columns[j]);
                        else if (v is DateTime d) cell.Value = d;
                        else if (v is bool b) cell.Value = b;
                        else if (v != null && v != DBNull.Value && (v is decimal || v is double || v is float || v is int || v is long || v is short)) cell.Value = Convert.ToDouble(v);
                        else cell.Value = v == null || v == DBNull.Value ? "" : Convert.ToString(v);
                    }
                if (OptionsView.ShowFooter && columns.Any(c => c.SummaryItem.SummaryType != SummaryItemType.None))
                    for (int j = 0; j < columns.Count; j++) sheet.Cell(RowCount + 2, j + 1).Value = SummaryText(columns[j]);
                sheet.Columns().AdjustToContents();
                using (var file = System.IO.File.Create(filePath)) book.SaveAs(file); // under the name asked (ClosedXML refuses a .xls name)
            }
        }

        /// <summary>
        /// Writes the same xlsx workbook as ExportToXlsx under the name given and ignores
        /// useOldExport, whereas DevExpress writes the older binary XLS format here.
        /// </summary>
        public void ExportToXls(string filePath, bool useOldExport) { ExportToXlsx(filePath, new XlsxExportOptions(TextExportMode.Value, true)); }
        public void ExportToXls(string filePath) { ExportToXls(filePath, false); }
        public void ExportToXlsx(string filePath) { ExportToXlsx(filePath, null); }
        #endregion
    }
}
