// Stand-in for the ERP platform (FrmPUB): picks rows: the rows of the source not yet chosen on the left, the
// chosen ones on the right (rows are told apart by the first field); a filter text asks refreshData for the source.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace FrmPUB
{
    /// <summary>Selection of rows.</summary>
    public class FrmPubSelectData : Form
    {
        private DataTable source;
        private readonly string key;
        private readonly DataGridView left = Grid(), right = Grid();

        /// <summary>The chosen rows.</summary>
        public DataTable DtSelected { get; private set; }

        public FrmPubSelectData(DataTable source, DataTable selected, string[] fields, string[] titles, Func<string, DataTable> refreshData)
        {
            this.source = source;
            key = fields[0];
            DtSelected = selected ?? source.Clone();
            Text = "选择";
            Size = new System.Drawing.Size(900, 500);
            var filter = new TextBox { Dock = DockStyle.Top };
            filter.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && refreshData != null) { this.source = refreshData(filter.Text.Trim()) ?? this.source; Show(fields, titles); } };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(Button("取消", (s, e) => DialogResult = DialogResult.Cancel));
            buttons.Controls.Add(Button("确定", (s, e) => DialogResult = DialogResult.OK));
            buttons.Controls.Add(Button("<<", (s, e) => Move(right, DtSelected, null, fields, titles)));
            buttons.Controls.Add(Button(">>", (s, e) => Move(left, this.source, DtSelected, fields, titles)));
            var split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 440 };
            split.Panel1.Controls.Add(left);
            split.Panel2.Controls.Add(right);
            Controls.Add(split);
            Controls.Add(filter);
            Controls.Add(buttons);
            Show(fields, titles);
        }

        static DataGridView Grid() { return new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect }; }

        static Button Button(string text, EventHandler click) { var b = new Button { Text = text }; b.Click += click; return b; }

        /// <summary>Moves the selected rows: to the chosen ones (<paramref name="to"/>), or out of them (to null).</summary>
        void Move(DataGridView grid, DataTable from, DataTable to, string[] fields, string[] titles)
        {
            foreach (DataGridViewRow r in grid.SelectedRows)
            {
                DataRow row = ((DataRowView)r.DataBoundItem).Row;
                if (to == null) row.Delete();
                else
                {
                    DataRow added = to.NewRow();
                    foreach (DataColumn c in to.Columns) if (row.Table.Columns.Contains(c.ColumnName)) added[c.ColumnName] = row[c.ColumnName];
                    to.Rows.Add(added);
                }
            }
            Show(fields, titles);
        }

        void Show(string[] fields, string[] titles)
        {
            var chosen = DtSelected.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => r[key].ToString()).ToList();
            var view = new DataView(source) { RowFilter = chosen.Count == 0 ? "" : key + " Not In (" + string.Join(",", chosen.Select(v => "'" + v.Replace("'", "''") + "'")) + ")" };
            left.DataSource = view;
            right.DataSource = new DataView(DtSelected);
            foreach (var grid in new[] { left, right })
                foreach (DataGridViewColumn c in grid.Columns)
                {
                    int i = Array.IndexOf(fields, c.DataPropertyName);
                    c.Visible = i >= 0;
                    if (i >= 0 && titles != null && i < titles.Length) c.HeaderText = titles[i];
                }
        }
    }
}
