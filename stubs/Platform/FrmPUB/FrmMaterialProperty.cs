// Stand-in for the ERP platform (FrmPUB): the properties of a material (its Material base-data row), read only.
using System.Data;
using System.Windows.Forms;

namespace FrmPUB
{
    /// <summary>Material properties.</summary>
    public class FrmMaterialProperty : Form
    {
        public FrmMaterialProperty(string materialID)
        {
            Text = "货品属性";
            Size = new System.Drawing.Size(420, 500);
            var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, ColumnCount = 2 };
            DataRowView row = FacPUB.LookUpData.GetDataRecord("", "Material", "MaterialID", materialID);
            if (row != null)
                foreach (DataColumn c in row.Row.Table.Columns) grid.Rows.Add(c.Caption, row[c.ColumnName].ToString());
            Controls.Add(grid);
        }
    }
}
