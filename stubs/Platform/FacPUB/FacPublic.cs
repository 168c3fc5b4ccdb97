// Stand-in for the ERP platform's FacPUB helpers: FacPublic (text checks, row copy, Excel export),
// Resource (texts of Sys_LanguageRes) and ExportExcell (import templates). Excel files are real .xlsx
// written through ClosedXML into the spool folder (StandIn.StandInSettings.SpoolFolder).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ClosedXML.Excel;
using SqlServer;

namespace FacPUB
{
    /// <summary>
    /// Common helpers of the client.
    /// </summary>
    public static class FacPublic
    {
        /// <summary>True (after telling the user) when the value is longer than maxLength; 0 = no limit.</summary>
        public static bool StringLenCheck(string caption, string value, int maxLength)
        {
            if (maxLength <= 0 || (value ?? "").Length <= maxLength) return false;
            CommonCls.HKMessageBox.Show(caption.TrimEnd(':', '：') + ": " + Resource.GetInfo("StringTooLong") + " (" + maxLength + ")");
            return true;
        }

        /// <summary>Doubles single quotes, for a value put into SQL text.</summary>
        public static string ReplaceStr(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>Copies the values of the columns both rows have.</summary>
        public static void CopyDataRow(DataRow source, DataRow target)
        {
            foreach (DataColumn column in source.Table.Columns)
                if (target.Table.Columns.Contains(column.ColumnName))
                    target[column.ColumnName] = source[column];
        }

        /// <summary>Exports the table to "title.xlsx" in the spool folder.</summary>
        public static void DataTable2Excel(DataTable table, string title)
        {
            DataTable2Excel(table, title, false);
        }

        /// <summary>Exports the table to "title.xlsx" in the spool folder (the flag, a title row in the ERP, is not used).</summary>
        public static void DataTable2Excel(DataTable table, string title, bool withTitle)
        {
            ExportExcell.Write(table, null, title, false);
        }
    }

    /// <summary>
    /// Texts of the client's resources (Sys_LanguageRes in the session language; the key when there is none).
    /// </summary>
    public static class Resource
    {
        public static string GetInfo(string key)
        {
            DataTable dt = SqlDatabase.ExecuteBatch("Select ResText From Sys_LanguageRes Where ResID = @ResID And LanguageCode = @Lang",
                new Dictionary<string, object> { { "@ResID", key }, { "@Lang", SysParam.SystemLanguage } }).Tables[0];
            return dt.Rows.Count == 0 ? key : dt.Rows[0][0].ToString();
        }
    }

    /// <summary>
    /// Export of a table to an Excel sheet.
    /// </summary>
    public static class ExportExcell
    {
        /// <summary>Fill colour of the header row.</summary>
        public enum ColorEnum
        {
            Yellow = 1
        }

        /// <summary>
        /// Writes the table to "fileName&lt;date&gt;.xlsx" in the spool folder; titles replace the column
        /// captions in order; the header row is filled with the colour.
        /// </summary>
        public static void Export(DataTable table, string[] titles, string fileName, bool addDate, ColorEnum color)
        {
            Write(table, titles, addDate ? fileName + DateTime.Now.ToString("yyyyMMddHHmmss") : fileName, color == ColorEnum.Yellow);
        }

        internal static string Write(DataTable table, string[] titles, string name, bool yellowHeader)
        {
            foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            string file = Path.Combine(StandIn.StandInSettings.SpoolFolder, name + ".xlsx");
            using (XLWorkbook book = new XLWorkbook())
            {
                IXLWorksheet sheet = book.Worksheets.Add("Sheet1");
                int columns = Math.Max(table.Columns.Count, titles == null ? 0 : titles.Length);
                for (int c = 0; c < columns; c++)
                {
                    IXLCell cell = sheet.Cell(1, c + 1);
                    cell.Value = titles != null && c < titles.Length ? titles[c] : table.Columns[c].ColumnName;
                    if (yellowHeader) cell.Style.Fill.BackgroundColor = XLColor.Yellow;
                }
                for (int r = 0; r < table.Rows.Count; r++)
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        object value = table.Rows[r][c];
                        if (value != DBNull.Value) sheet.Cell(r + 2, c + 1).Value = value;
                    }
                book.SaveAs(file);
            }
            return file;
        }
    }
}
