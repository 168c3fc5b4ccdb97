// Stand-in for the ERP platform (FrmPUB): builds a grid's columns from a field table (Sys_BillMasterField
// rows: FieldName, caption, Width, SortNo, visibility, summary).
using System;
using System.Data;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmPUB
{
    /// <summary>Grid columns of a bill's fields.</summary>
    public class SetBillGrid
    {
        /// <summary>One column per field of <paramref name="fieldInfoTable"/>, in SortNo order.</summary>
        public void CreateGrid(DataTable fieldInfoTable, GridView view, string moduleCode) { AddColumns(fieldInfoTable, view, null); }

        /// <summary>Sums in the footer for the columns whose field asks for one; the footer shows when there is any.</summary>
        public void SetFooterItem(GridView view)
        {
            foreach (GridColumn c in view.Columns)
                if (c.SummaryItem.SummaryType == SummaryItemType.Sum) view.OptionsView.ShowFooter = true;
        }

        /// <summary>
        /// Columns of the fields; without field rows, one column per column of <paramref name="data"/>.
        /// Field columns read: FieldName, FieldCaption (or Caption), Width, SortNo, IsVisible (or Visible), SummaryType ("Sum").
        /// </summary>
        internal static void AddColumns(DataTable fieldInfoTable, GridView view, DataTable data)
        {
            view.Columns.Clear();
            if (fieldInfoTable != null && fieldInfoTable.Rows.Count > 0)
            {
                DataView fields = new DataView(fieldInfoTable);
                if (fieldInfoTable.Columns.Contains("SortNo")) fields.Sort = "SortNo";
                foreach (DataRowView f in fields)
                {
                    string visible = FieldInfo.Get(f.Row, "IsVisible", "Visible", "IsShow");
                    int width;
                    var col = Column(view, FieldInfo.Get(f.Row, "FieldName"), FieldInfo.Caption(f.Row),
                        int.TryParse(FieldInfo.Get(f.Row, "Width", "FieldWidth"), out width) && width > 0 ? width : 90,
                        visible == "" || visible == "1" || visible.Equals("True", StringComparison.OrdinalIgnoreCase));
                    if (FieldInfo.Get(f.Row, "SummaryType").Equals("Sum", StringComparison.OrdinalIgnoreCase))
                    {
                        col.SummaryItem.SummaryType = SummaryItemType.Sum;
                        col.SummaryItem.DisplayFormat = "{0:n0}";
                    }
                }
            }
            else if (data != null)
                foreach (DataColumn c in data.Columns) Column(view, c.ColumnName, c.Caption, 90, c.ColumnName != "CompanyID");
        }

        static GridColumn Column(GridView view, string field, string caption, int width, bool visible)
        {
            var col = new GridColumn { FieldName = field, Caption = caption, Name = "gc" + field, Width = width };
            view.Columns.Add(col);
            col.Visible = visible;
            if (visible) col.VisibleIndex = view.Columns.Count;
            return col;
        }
    }
}
