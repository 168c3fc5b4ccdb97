// Stand-in for the ERP platform (HK.Controls.SizeControl): the size-quantity editor of a bill's detail row.
// One column per size of the material (InitSizeItem): the size code, a quantity box and a second caption
// (e.g. the stock on hand, Setlabel2Caption). Quantities live in SizeTable, rows keyed by the detail row's
// Sequence and SizeID; the bill page sets SizeTable and DetailRow (the current detail row).
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace HK.Controls.SizeControl
{
    /// <summary>Size-quantity editor.</summary>
    public class BaseSizeGroup : UserControl
    {
        public delegate void SizeGroupChangedEventHandler(object sender, EventArgs e);

        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, WrapContents = false };
        private DataTable sizes = new DataTable();

        /// <summary>Raised after a quantity was written to SizeTable.</summary>
        public event SizeGroupChangedEventHandler SizeGroupChanged;

        public BaseSizeGroup() { Controls.Add(panel); }

        /// <summary>The bill's size rows (CompanyID, BillNo, Sequence, MaterialID, SizeID, SizeCode, Qty).</summary>
        public DataTable SizeTable { get; set; } = new DataTable();

        /// <summary>The current detail row; its Sequence (and CompanyID, BillNo, MaterialID) key the size rows.</summary>
        public DataRowView DetailRow { get; set; }

        /// <summary>Whether negative quantities are accepted.</summary>
        public bool AllowNegative { get; set; }

        /// <summary>Builds a column per size of <paramref name="sizeTable"/> (SizeID, SizeCode), in its view's order.</summary>
        public void InitSizeItem(DataTable sizeTable)
        {
            sizes = sizeTable;
            panel.Controls.Clear();
            foreach (DataRowView size in sizeTable.DefaultView)
            {
                string sizeID = Convert.ToString(size["SizeID"]);
                TextBox box = new TextBox { Width = 56, Tag = sizeID, TextAlign = HorizontalAlignment.Right };
                box.Validating += (s, e) => e.Cancel = !Store(box);
                TableLayoutPanel column = new TableLayoutPanel { RowCount = 3, ColumnCount = 1, Width = 62, Height = 80, Tag = sizeID };
                column.Controls.Add(new Label { Text = Convert.ToString(size[sizeTable.Columns.Contains("SizeCode") ? "SizeCode" : "SizeID"]), AutoSize = true }, 0, 0);
                column.Controls.Add(box, 0, 1);
                column.Controls.Add(new Label { AutoSize = true, ForeColor = Color.Blue }, 0, 2);
                panel.Controls.Add(column);
            }
        }

        /// <summary>Empties the quantity boxes.</summary>
        public void ClearEdit() { foreach (Control column in panel.Controls) column.Controls[1].Text = ""; }

        /// <summary>Empties the second captions.</summary>
        public void ClearLabel2Caption() { foreach (Control column in panel.Controls) column.Controls[2].Text = ""; }

        /// <summary>Shows under each size the sum of <paramref name="valueField"/> of the rows of <paramref name="table"/> with that <paramref name="keyField"/>.</summary>
        public void Setlabel2Caption(DataTable table, string keyField, string valueField)
        {
            foreach (Control column in panel.Controls)
            {
                DataRow[] rows = table.Rows.Cast<DataRow>().Where(r => string.Equals(Convert.ToString(r[keyField]), (string)column.Tag, StringComparison.OrdinalIgnoreCase)).ToArray();
                column.Controls[2].Text = rows.Length == 0 ? "" : rows.Sum(r => CommonCls.Common.ToDecimal(r[valueField])).ToString("0.##", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Shows the quantities of the current detail row.</summary>
        public void SetSizeRun()
        {
            foreach (Control column in panel.Controls)
            {
                DataRow row = Find((string)column.Tag);
                column.Controls[1].Text = row == null || row["Qty"] == DBNull.Value ? "" : CommonCls.Common.ToDecimal(row["Qty"]).ToString("0.##", CultureInfo.InvariantCulture);
            }
        }

        private DataRow Find(string sizeID)
        {
            if (DetailRow == null || SizeTable == null || !SizeTable.Columns.Contains("Sequence")) return null;
            DataRowState state = DetailRow.Row.RowState;
            if (state == DataRowState.Deleted || state == DataRowState.Detached && !DetailRow.IsNew) return null; // a row gone with a reload
            string sequence = Convert.ToString(DetailRow["Sequence"]);
            return SizeTable.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted
                && Convert.ToString(r["Sequence"]) == sequence && string.Equals(Convert.ToString(r["SizeID"]), sizeID, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Writes a box's quantity to SizeTable; false when it is not a number or is negative where that is not allowed.</summary>
        private bool Store(TextBox box)
        {
            decimal qty = 0;
            string text = box.Text.Trim();
            if (text != "" && !decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out qty)) return false;
            if (qty < 0 && !AllowNegative) return false;
            if (DetailRow == null) return true;
            DataRow row = Find((string)box.Tag);
            if (row == null)
            {
                if (text == "") return true;
                row = SizeTable.NewRow();
                foreach (string field in new[] { "CompanyID", "BillNo", "Sequence", "MaterialID" })
                    if (SizeTable.Columns.Contains(field) && DetailRow.Row.Table.Columns.Contains(field)) row[field] = DetailRow[field];
                row["SizeID"] = box.Tag;
                DataRow size = sizes.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToString(r["SizeID"]) == (string)box.Tag);
                if (size != null && SizeTable.Columns.Contains("SizeCode") && sizes.Columns.Contains("SizeCode")) row["SizeCode"] = size["SizeCode"];
                SizeTable.Rows.Add(row);
            }
            else if ((row["Qty"] == DBNull.Value ? (decimal?)null : CommonCls.Common.ToDecimal(row["Qty"])) == (text == "" ? (decimal?)null : qty)) return true;
            if (text == "") row["Qty"] = DBNull.Value; else row["Qty"] = qty;
            if (SizeGroupChanged != null) SizeGroupChanged(this, EventArgs.Empty);
            return true;
        }
    }
}
