// Stand-in for the ERP platform (FrmPUB): FrmGeneralBase's ucTaskInfoExplorer, here only its export of a grid to Excel.
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmPUB
{
    /// <summary>Task information explorer of the general screens.</summary>
    public class TaskInfoExplorer
    {
        /// <summary>Asks for a file and writes the view's rows to it as .xlsx.</summary>
        public void Export2Excel(string title, GridView view, string sheetName)
        {
            if (view == null || view.RowCount == 0) { CommonCls.HKMessageBox.Show(FrmGetRes.GetInfo("NoDataForExport")); return; }
            using (var dialog = new SaveFileDialog { Filter = "(*.xlsx)|*.xlsx", FileName = title + ".xlsx" })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                view.ExportToXlsx(dialog.FileName, new DevExpress.XtraPrinting.XlsxExportOptions { SheetName = title });
            }
        }
    }
}
