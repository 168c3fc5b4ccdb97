// Stand-in for the ERP platform (CommonCls): general helpers (Common), string/object extensions (Extension)
// and grid column creation (DevColumn). Parameters come from Sys_ParameterDetail(CompanyID, SysParaCode, SysParaValue).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using SqlServer;

namespace CommonCls
{
    /// <summary>General helpers of the platform.</summary>
    public static class Common
    {
        /// <summary>Date-and-time format of the platform's date editors.</summary>
        public static string FullDateTimePattern { get { return "yyyy-MM-dd HH:mm:ss"; } }

        /// <summary>The value as a decimal; null, DBNull, blank or non-numeric text give 0.</summary>
        public static decimal ToDecimal(object value)
        {
            if (value == null || value == DBNull.Value) return 0m;
            if (value is IConvertible && !(value is string)) return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            decimal result;
            string text = value.ToString().Trim();
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out result)
                || decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out result) ? result : 0m;
        }

        /// <summary>The company's value of a system parameter (Sys_ParameterDetail), or "" where it is not set.</summary>
        public static string GetParameter(string parameterCode)
        {
            DataTable table = SqlDatabase.ExecuteBatch("Select SysParaValue From Sys_ParameterDetail Where CompanyID = @CompanyID And SysParaCode = @SysParaCode",
                new Dictionary<string, object> { { "@CompanyID", FacPUB.SysParam.Company ?? "" }, { "@SysParaCode", parameterCode } }).Tables[0];
            return table.Rows.Count == 0 ? "" : Convert.ToString(table.Rows[0][0]).Trim();
        }

        /// <summary>The <paramref name="nameField"/> of the record of data module <paramref name="tableName"/> whose
        /// <paramref name="idField"/> is <paramref name="idValue"/>; "" where there is none.</summary>
        public static object GetDataName(string moduleCode, string tableName, string idField, string idValue, string nameField)
        {
            DataRowView row = FacPUB.LookUpData.GetDataRecord(moduleCode, tableName, idField, idValue);
            return row == null || !row.Row.Table.Columns.Contains(nameField) ? "" : row[nameField];
        }

        /// <summary>"0" when a row of the table that the registry row <paramref name="infoTable"/> names (TableName)
        /// holds, for the company, the <paramref name="fieldName"/> value of <paramref name="currentRow"/> (ignoring case),
        /// else "1". A row already saved (<paramref name="tableState"/> not "1") is skipped by its original KeyFields values.</summary>
        public static string CheckBaseRepeatField(string companyID, DataTable infoTable, DataRow currentRow, string fieldName, string tableState, int flag)
        {
            DataRow info = infoTable.Rows[0];
            var ps = new Dictionary<string, object> { { "@c", companyID }, { "@v", Convert.ToString(currentRow[fieldName]).Trim() } };
            string sql = "Select Count(*) From [" + info["TableName"] + "] Where CompanyID = @c And [" + fieldName + "] = @v";
            if (tableState != "1" && currentRow.HasVersion(DataRowVersion.Original))
            {
                var same = new List<string>();
                foreach (string key in Convert.ToString(info["KeyFields"]).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    same.Add("[" + key.Trim() + "] = @k" + same.Count);
                    ps["@k" + (same.Count - 1)] = currentRow[key.Trim(), DataRowVersion.Original];
                }
                if (same.Count > 0) sql += " And Not (" + string.Join(" And ", same) + ")";
            }
            return Convert.ToInt32(SqlDatabase.ExecuteBatch(sql, ps).Tables[0].Rows[0][0]) > 0 ? "0" : "1";
        }

        /// <summary>Asks where to save and exports the grid's rows to an .xlsx file.</summary>
        public static void ExportGridViewDataToXls2(GridView view, string fileName)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel files|*.xlsx", FileName = fileName + ".xlsx" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    view.ExportToXlsx(dialog.FileName, new DevExpress.XtraPrinting.XlsxExportOptions());
            }
        }
    }

    /// <summary>Conversions used as extension methods.</summary>
    public static class Extension
    {
        public static bool IsNotEmpty(this string value) { return !string.IsNullOrEmpty(value); }

        public static bool IsNullOrEmpty(this string value) { return string.IsNullOrEmpty(value); }

        public static decimal ToDecimal(this string value) { return Common.ToDecimal(value); }

        public static double ToDouble(this object value) { return (double)Common.ToDecimal(value); }

        /// <summary>The value as an int (fractions cut off); null, blank or non-numeric text give 0.</summary>
        public static int ToInt(this object value) { return (int)Common.ToDecimal(value); }
    }

    /// <summary>Creates grid columns.</summary>
    public static class DevColumn
    {
        public static GridColumn CreateColumn(string columnType, string caption, string fieldName, int width, int visibleIndex, bool readOnly)
        {
            return CreateColumn(columnType, fieldName, caption, fieldName, "string", width, visibleIndex, 0, readOnly);
        }

        public static GridColumn CreateColumn(string columnType, string caption, string fieldName, int width, int visibleIndex, int maxLength, bool readOnly)
        {
            return CreateColumn(columnType, fieldName, caption, fieldName, "string", width, visibleIndex, maxLength, readOnly);
        }

        public static GridColumn CreateColumn(string columnType, string name, string caption, string fieldName, int width, int visibleIndex, int maxLength, bool readOnly)
        {
            return CreateColumn(columnType, name, caption, fieldName, "string", width, visibleIndex, maxLength, readOnly);
        }

        /// <summary>A visible column of <paramref name="fieldName"/> whose editor is of <paramref name="columnType"/>
        /// ("text", "int", "date", "check"); a width below 0 keeps the default width.</summary>
        public static GridColumn CreateColumn(string columnType, string name, string caption, string fieldName, string dataType, int width, int visibleIndex, int maxLength, bool readOnly)
        {
            GridColumn column = new GridColumn { Name = name, Caption = caption, FieldName = fieldName, Visible = true, VisibleIndex = visibleIndex };
            if (width >= 0) column.Width = width;
            switch ((columnType ?? "").ToLowerInvariant())
            {
                case "check": column.ColumnEdit = new RepositoryItemCheckEdit { ValueChecked = 1, ValueUnchecked = 0 }; break;
                case "date": column.ColumnEdit = new RepositoryItemDateEdit(); break;
                default:
                    RepositoryItemTextEdit edit = new RepositoryItemTextEdit { MaxLength = maxLength };
                    if (columnType == "int" || string.Equals(dataType, "int", StringComparison.OrdinalIgnoreCase))
                    {
                        edit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                        edit.Mask.EditMask = "n0";
                    }
                    column.ColumnEdit = edit;
                    break;
            }
            column.ColumnEdit.ReadOnly = readOnly;
            column.OptionsColumn.AllowEdit = !readOnly;
            column.OptionsColumn.ReadOnly = readOnly;
            return column;
        }
    }
}
