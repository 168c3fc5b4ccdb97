// Stand-in for the ERP platform (FrmPUB): import of rows from an Excel file (.xlsx, first sheet, first row
// the headers) into a table with the columns of the given table; a header matches a column's caption or name.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace FrmPUB
{
    /// <summary>Import guide.</summary>
    public class FrmImportDataGuide : Form
    {
        private readonly DataTable fieldTable;
        private readonly CheckBox chkSum = new CheckBox { Text = "合计重复行", Dock = DockStyle.Top };

        /// <summary>The rows read (null when nothing was imported).</summary>
        public DataTable ReturnTable { get; private set; }
        /// <summary>Whether rows that repeat are summed (rather than overwritten).</summary>
        public bool OverOrSum { get { return chkSum.Checked; } set { chkSum.Checked = value; } }

        public FrmImportDataGuide(DataTable fieldTable, string moduleCode)
        {
            this.fieldTable = fieldTable;
            Text = "导入";
            Size = new System.Drawing.Size(420, 130);
            var button = new Button { Text = "选择文件…", Dock = DockStyle.Bottom };
            button.Click += (s, e) => Import();
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = string.Join(", ", fieldTable.Columns.Cast<DataColumn>().Select(c => c.Caption)) });
            Controls.Add(chkSum);
            Controls.Add(button);
        }

        void Import()
        {
            using (var dialog = new OpenFileDialog { Filter = "Excel (*.xlsx)|*.xlsx" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                DataTable table = fieldTable.Clone();
                using (var book = new ClosedXML.Excel.XLWorkbook(dialog.FileName))
                {
                    var sheet = book.Worksheet(1);
                    var used = sheet.RangeUsed();
                    if (used == null) return;
                    var map = used.FirstRow().Cells().Select(c => table.Columns.Cast<DataColumn>().FirstOrDefault(col =>
                        string.Equals(col.Caption, c.GetString().Trim(), StringComparison.OrdinalIgnoreCase) || string.Equals(col.ColumnName, c.GetString().Trim(), StringComparison.OrdinalIgnoreCase))).ToList();
                    foreach (var row in used.RowsUsed().Skip(1))
                    {
                        DataRow r = table.NewRow();
                        for (int i = 0; i < map.Count; i++)
                        {
                            string value = row.Cell(i + 1).GetString();
                            if (map[i] != null && value != "") r[map[i]] = Convert.ChangeType(value, map[i].DataType);
                        }
                        table.Rows.Add(r);
                    }
                }
                ReturnTable = table;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
