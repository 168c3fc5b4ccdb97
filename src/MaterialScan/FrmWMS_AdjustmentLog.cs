/*
 * Shows a read-only grid of storage-location adjustment records for a chosen warehouse and can
 * export it to Excel. The constructor lays out the controls, binds the warehouse, personnel and
 * adjustment-type lookups in InitControl, then creates the backend object that queries go through.
 * Refresh packs the filter controls into a ten-slot string array and sends it to the server
 * operation. When that operation returns one table, the grid shows it. Export writes the grid view
 * to .xls or .xlsx.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using FacPUB;
using FrmPUB;
using FacBillExpand;
namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_AdjustmentLog : FrmGeneralBase
    {
        /// <summary>
        /// Set in the constructor after InitControl. Seach calls through it, so it must exist
        /// before the first refresh.
        /// </summary>
        FacExpandBase objExpandBase;
        private DataTable dtMaster = null;
        private string moduleCode = "";
        /// <summary>
        /// Starts with a space because it is appended straight after "Where" in the stock query. It
        /// keeps only warehouses of the current company with AllowUsed = 1 and IsStorer = 1, and
        /// leaves out one fixed stock code.
        /// </summary>
        private string stockFilter = " CompanyID = '" + SysParam.Company + "' and StockCode <> 'OOSS' and AllowUsed = 1 and IsStorer = 1 ";
        public FrmWMS_AdjustmentLog()
        {
            InitializeComponent();
            InitControl();
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
        }
        /// <summary>
        /// 刷新方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <summary>
        /// 绑定仓库、职员、调整方式
        /// </summary>
        protected override void InitControl()
        {
            FrmWMSPublic.BindStock4Sql(plu_StockID, "Select StockID, StockCode, StockName From vwWMS_Stock Where" + stockFilter);
            CommonCls.HKControlBind.BindingPopupLookUpEdit(plu_Personnel, "PersonnelID", "PersonnelCode", "PersonnelName", "Personnel", "", "", "100;100", "PersonnelCode;PersonnelName",
                "", "", "", "", false, "0", null, null, false, plu_LookUpOpen, plu_LookUpRefresh, plu_LookUpOpenBase, true);
            CommonCls.HKControlBind.BindBC_EvaState(pluState, null, null, "StateFixFlag = 'WMS_StorerMoveType'", true, "0", plu_LookUpOpen, plu_LookUpRefresh, plu_LookUpOpenBase);
        }
        protected override void BtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The wait dialog is closed in finally, so it goes away even if Seach throws.
            DevExpress.Utils.WaitDialogForm dialog = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
            try
            {
                Seach();
            }
            finally
            {
                dialog.Close();
                dialog = null;
            }
        }
        /// <summary>
        /// 查询方法
        /// </summary>
        public void Seach()
        {
            // Slots are positional, so keep each index as it is. An empty string means that filter
            // is not used.
            string[] strWhere = new string[] { "", "", "", "", "", "", "", "", "", "" };
            // The lookup's visible text decides whether the filter applies, but its WhereValue is
            // what gets sent. Clearing the text drops the filter.
            if (pluState.IdTextEdit.Text.Trim() != string.Empty)
            {
                strWhere[0] = pluState.WhereValue;
            }
            if (dteDateS.Text.Trim() != string.Empty)
            {
                strWhere[1] = dteDateS.Text;
            }
            if (dteDateE.Text.Trim() != string.Empty)
            {
                // Appends the last second of the day, so records from the whole end date fall
                // inside the range.
                strWhere[2] = dteDateE.Text+ " 23:59:59";
            }
            if (txtoldStorerCode.Text.Trim() != string.Empty)
            {
                strWhere[3] = txtoldStorerCode.Text;
            }
            if (txtStorerCode.Text.Trim() != string.Empty)
            {
                strWhere[4] = txtStorerCode.Text;
            }
            if (plu_Personnel.IdTextEdit.Text.Trim() != string.Empty)
            {
                strWhere[5] = plu_Personnel.IDValue;
            }
            if (txtMaterialCode.Text.Trim() != string.Empty)
            {
                strWhere[6] = txtMaterialCode.Text;
            }
            if (txtSize.Text.Trim() != string.Empty)
            {
                strWhere[7] = txtSize.Text;
            }
            // Company and warehouse are always set, whatever the other filters hold.
            strWhere[8] = SysParam.Company;
            strWhere[9] = plu_StockID.IDValue;
            DataSet ds = objExpandBase.ExecEspecialOperate2("SearchWmsAdjustLog", strWhere);
            // Only a result with exactly one table replaces the grid. Any other result leaves the
            // previous rows on screen.
            if (ds != null && ds.Tables.Count == 1)
            {
                dtMaster = ds.Tables[0];
                gridControl1.DataSource = dtMaster.DefaultView;
                // Needed because ColumnAutoWidth is off in the designer, so columns keep their set
                // widths unless fitted here.
                grdLog.BestFitColumns();
            }
        }
        #region 导出重载
        protected override void BtnExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Excel();
        }
        /// <summary>
        /// EXCEL
        /// </summary>
        private void Excel()
        {
            // Parts are joined without zero padding, so month 3 and day 5 end in "35".
            string dateString = SysParam.StaticServerShortDate.Year.ToString() + SysParam.StaticServerShortDate.Month.ToString() + SysParam.StaticServerShortDate.Day.ToString();
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel 2003 files|*.xls|Excel 2007 files|*.xlsx|All files|*.*";
            saveFileDialog1.FileName = this.Text + dateString;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // FilterIndex counts from 1. Only the first filter writes .xls; both the .xlsx and
                // "All files" choices take the .xlsx path.
                if (saveFileDialog1.FilterIndex == 1)
                {
                    grdLog.ExportToXls(saveFileDialog1.FileName, false);
                }
                else
                {
                    DevExpress.XtraPrinting.XlsxExportOptions options = new DevExpress.XtraPrinting.XlsxExportOptions();
                    // Exports the text shown in each cell rather than the raw cell values.
                    options.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Text;
                    options.ExportMode = DevExpress.XtraPrinting.XlsxExportMode.SingleFile;
                    grdLog.ExportToXlsx(saveFileDialog1.FileName, options);
                }
                CommonCls.HKMessageBox.Show(FacPUB.Resource.GetInfo("BillInfo35") + saveFileDialog1.FileName);
            }
            saveFileDialog1 = null;
        }
        #endregion

        private void FrmWMS_AdjustmentLog_Load(object sender, EventArgs e)
        {
            // Shows the Export button on load and wires it to BtnExcel_ItemClick, which calls
            // Excel.
            BtnExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            BtnExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnExcel_ItemClick);

        }
    }
}
