// Stand-in for the ERP platform (FrmPUB): print of a grid. A renderer: the grid's rows go as text to a file
// in StandIn.StandInSettings.SpoolFolder; the window says where.
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmPUB
{
    /// <summary>Print preview of a grid.</summary>
    public class FrmDevPrint : Form
    {
        public FrmDevPrint(GridControl grid)
        {
            var view = (GridView)grid.MainView;
            var text = new StringBuilder();
            foreach (GridColumn c in view.Columns) if (c.Visible) text.Append(c.Caption).Append('\t');
            text.AppendLine();
            for (int i = 0; i < view.RowCount; i++)
            {
                foreach (GridColumn c in view.Columns) if (c.Visible) text.Append(view.GetRowCellDisplayText(i, c.FieldName)).Append('\t');
                text.AppendLine();
            }
            Directory.CreateDirectory(StandIn.StandInSettings.SpoolFolder);
            string file = Path.Combine(StandIn.StandInSettings.SpoolFolder, "FrmDevPrint_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt");
            File.WriteAllText(file, text.ToString(), Encoding.UTF8);
            Text = "Print";
            Size = new System.Drawing.Size(500, 120);
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = "Printed to " + file });
        }
    }
}
