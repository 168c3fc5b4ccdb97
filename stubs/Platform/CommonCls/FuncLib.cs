// Stand-in for the ERP platform (CommonCls): DataTable and grid helpers (FuncLib). GetAllRowSaveSql and
// GetAllRowUpdateSql turn a table's rows into T-SQL statements for the server's PostBillData: columns marked
// ExtendedProperties["ReadOnly"] are left out, columns marked ["PrimaryKey"] form the Where of an update.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace CommonCls
{
    /// <summary>DataTable and grid helpers.</summary>
    public static class FuncLib
    {
        /// <summary>Adds a column of the given type (where the table has none of that name).</summary>
        public static void CreateColumn(this DataTable table, string columnName, DbType dbType)
        {
            if (table.Columns.Contains(columnName)) return;
            table.Columns.Add(columnName, dbType == DbType.Int32 ? typeof(int) : dbType == DbType.DateTime ? typeof(DateTime) : dbType == DbType.Decimal ? typeof(decimal) : typeof(string));
        }

        /// <summary>Checks that <paramref name="begin"/> is not later than <paramref name="end"/>; otherwise shows the
        /// text of <paramref name="messageKey"/> and returns false.</summary>
        public static bool EqualsTwoDateTime(DateTime begin, DateTime end, string messageKey)
        {
            if (begin <= end) return true;
            HKMessageBox.Show(GetRes.GetInfo(messageKey), GetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

        /// <summary>Shows the grid's footer.</summary>
        public static void SetGridFoot(GridView view, string fieldName) { SetGridFoot(view, fieldName, 1, 0); }

        /// <summary>Shows the grid's footer with a summary of <paramref name="fieldName"/> (where the column exists):
        /// <paramref name="summaryType"/> 1 = sum, otherwise count; shown with <paramref name="decimals"/> places.</summary>
        public static void SetGridFoot(GridView view, string fieldName, int summaryType, int decimals)
        {
            view.OptionsView.ShowFooter = true;
            if (string.IsNullOrEmpty(fieldName) || view.Columns[fieldName] == null) return;
            view.Columns[fieldName].SummaryItem.SummaryType = summaryType == 1 ? DevExpress.Data.SummaryItemType.Sum : DevExpress.Data.SummaryItemType.Count;
            view.Columns[fieldName].SummaryItem.DisplayFormat = "{0:n" + decimals + "}";
        }

        /// <summary>An Insert Into <paramref name="tempTableName"/> statement for every row of <paramref name="table"/>.</summary>
        public static List<string> GetAllRowSaveSql(string tempTableName, DataTable table)
        {
            return Rows(table).Select(row => InsertSql(tempTableName, row)).ToList();
        }

        /// <summary>For every row of <paramref name="table"/>: an Insert Into <paramref name="tableName"/> for an added
        /// row, else an Update of its columns Where its PrimaryKey-marked columns hold the row's original values.</summary>
        public static List<string> GetAllRowUpdateSql(string tableName, DataTable table)
        {
            List<string> list = new List<string>();
            foreach (DataRow row in Rows(table))
            {
                if (row.RowState == DataRowState.Added) { list.Add(InsertSql(tableName, row)); continue; }
                DataRowVersion original = row.HasVersion(DataRowVersion.Original) ? DataRowVersion.Original : DataRowVersion.Current;
                List<DataColumn> keys = Columns(table).Where(c => c.ExtendedProperties.Contains("PrimaryKey")).ToList();
                list.Add("Update " + tableName + " Set " + string.Join(", ", Columns(table).Except(keys).Select(c => "[" + c.ColumnName + "] = " + Literal(row[c])))
                    + (keys.Count == 0 ? "" : " Where " + string.Join(" And ", keys.Select(c => "[" + c.ColumnName + "] = " + Literal(row[c, original])))));
            }
            return list;
        }

        private static IEnumerable<DataRow> Rows(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r.RowState != DataRowState.Detached);
        }

        private static IEnumerable<DataColumn> Columns(DataTable table)
        {
            return table.Columns.Cast<DataColumn>().Where(c => !c.ExtendedProperties.Contains("ReadOnly") && c.Expression == "");
        }

        private static string InsertSql(string tableName, DataRow row)
        {
            List<DataColumn> columns = Columns(row.Table).ToList();
            return "Insert Into " + tableName + " (" + string.Join(", ", columns.Select(c => "[" + c.ColumnName + "]"))
                + ") Values (" + string.Join(", ", columns.Select(c => Literal(row[c]))) + ")";
        }

        /// <summary>The value as a T-SQL literal.</summary>
        private static string Literal(object value)
        {
            if (value == null || value == DBNull.Value) return "Null";
            if (value is bool) return (bool)value ? "1" : "0";
            if (value is DateTime) return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            if (value is string || value is Guid || value is char) return "N'" + value.ToString().Replace("'", "''") + "'";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
