/*
 * Lets a user query per-person warehouse task totals for a chosen year, month, warehouse, employee
 * and task type, show them in a grid, export the grid to Excel and upload the result back to the
 * server. Refresh runs the query through objExpandBase and keeps the returned DataSet in dsResult.
 * Its second table becomes dtMaster and feeds the grid, while its first table is what the print
 * button uploads through objExpandBaseWcf. The print button does nothing until a refresh has
 * filled dsResult with a non-empty first table. Closing the warehouse lookup narrows the employee
 * lookup, and the select links rewrite the Flag column of dtMaster.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Data;
using DevExpress.XtraTab;
using DevExpress.XtraReports.UI;
using FacPUB;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;
using DevExpress.XtraEditors.Repository;
using DevExpress.LookAndFeel;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// Builds on FrmGeneralBase, whose toolbar buttons, panels and lookup hooks this form overrides
    /// or fills in.
    /// </summary>
    public class FrmWMS_PersonTaskGroup : FrmPUB.FrmGeneralBase
    {
        /// <summary>
        /// Module key passed to both FacExpandBase instances and to every lookup data fetch on this
        /// form.
        /// </summary>
        string BillModuleCode;

        private FacBillExpand.FacExpandBase objExpandBase;//资料、帐表
        /// <summary>
        /// Built with the same module and class names as objExpandBase plus an extra argument of 1;
        /// only the upload goes through it, while the query uses objExpandBase.
        /// </summary>
        private FacBillExpand.FacExpandBase objExpandBaseWcf;
        /// <summary>
        /// Last query result; null until a query succeeds, and reset to null when a query returns
        /// fewer than two tables. Table 0 is what gets uploaded and table 1 is what the grid shows.
        /// </summary>
        private DataSet dsResult;
        /// <summary>
        /// Second table of dsResult, bound to the grid through its DefaultView; SelectData edits
        /// its Flag column in place.
        /// </summary>
        private DataTable dtMaster;


        /// <summary>
        /// Created in InitializeComponent with a caption and id only.
        /// </summary>
        DevExpress.XtraBars.BarLargeButtonItem BarPreview;
        DevExpress.XtraBars.BarLargeButtonItem BarPrint;

        public FrmWMS_PersonTaskGroup()
        {
            InitializeComponent();
            BillModuleCode = "WMS_PersonTaskGroup";
            objExpandBase = new FacBillExpand.FacExpandBase(BillModuleCode, "Wms_ScanPublic", "LgcWMS");
            objExpandBaseWcf = new FacBillExpand.FacExpandBase(BillModuleCode, "Wms_ScanPublic", "LgcWMS", 1);
            // The task time offers the last three years and the twelve months; the current ones are chosen.
            this.lueYear.Properties.DataSource = Enumerable.Range(SysParam.StaticServerShortDate.Year - 2, 3).ToList();
            this.lueMonth.Properties.DataSource = Enumerable.Range(1, 12).ToList();
            this.lueYear.EditValue = SysParam.StaticServerShortDate.Year;
            this.lueMonth.EditValue = SysParam.StaticServerShortDate.Month;
            // Re-filters the employee lookup each time the warehouse lookup closes.
            this.plu_StockID.LookUpClose += new LANDERA.Controls.LookUpControl.UCLookUpBase.LookUpClosed(this.plu_StockID_LookUpClose);
        }

        protected override void Form_Load(object sender, EventArgs e)
        {
            base.Form_Load(sender, e);

            // Shows the base form's Refresh, Print and Excel buttons; Print and Excel are wired
            // here to this form's overrides.
            this.BtnRefresh.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.BtnPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.BtnExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.BtnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnPrint_ItemClick);
            this.BtnExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnExcel_ItemClick);

        }

        private void plu_StockID_LookUpClose(object sender, LANDERA.Controls.LookUpEventArgs e)
        {
            string strWhere = this.plu_StockID.WhereValue;

            // The selected warehouse list is inserted directly into an IN clause, so the employee
            // lookup only lists staff in those warehouses. An empty selection leaves the employee
            // lookup unfiltered.
            if (string.IsNullOrWhiteSpace(strWhere)) this.plu_Personnel.FilterCondition = "";
            else this.plu_Personnel.FilterCondition = " StockID In (" + strWhere + " )";
        }

        /// <summary>
        /// Excel导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The date part of the file name joins year, month and day without zero padding, so
            // month 3 and day 5 give "35" after the year.
            string datatime = FacPUB.SysParam.StaticServerShortDate.Year.ToString() + FacPUB.SysParam.StaticServerShortDate.Month.ToString() + FacPUB.SysParam.StaticServerShortDate.Day.ToString();
            System.Windows.Forms.SaveFileDialog saveDialog = new System.Windows.Forms.SaveFileDialog();
            saveDialog.Filter = "Excel 2003 files|*.xls|Excel 2007 files|*.xlsx|All files|*.*";
            saveDialog.FileName = this.Text + datatime;
            if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // FilterIndex is 1-based, so 1 is the .xls entry; both the .xlsx entry and All
                // files go through the xlsx export.
                if (saveDialog.FilterIndex == 1)
                {
                    this.gvDetail.ExportToXls(saveDialog.FileName, false);
                }
                else
                {
                    DevExpress.XtraPrinting.XlsxExportOptions options = new DevExpress.XtraPrinting.XlsxExportOptions();
                    // Text mode writes each cell as its displayed text instead of as a typed
                    // value.
                    options.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Text;
                    options.ExportMode = DevExpress.XtraPrinting.XlsxExportMode.SingleFile;
                    this.gvDetail.ExportToXlsx(saveDialog.FileName, options);
                }
                // Shows a resource message followed by the saved path.
                CommonCls.HKMessageBox.Show(FacPUB.Resource.GetInfo("BillInfo35") + saveDialog.FileName);
            }
            saveDialog = null;
        }

        /// <summary>
        /// 上传WMS
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Uploading needs a prior refresh: with no result, no tables or an empty first table,
            // the button returns before any wait dialog is shown.
            if (FrmWMS_PersonTaskGroup.isNull(dsResult)) return;

            DevExpress.Utils.WaitDialogForm frmWait = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad3"));
            frmWait.Show();

            string yearValue = this.lueYear.EditValue.ToString();
            string monthValue = this.lueMonth.EditValue.ToString();
            // The upload sends the lookups' WhereValue, whereas the query sends their IDValue, and
            // the task type lookup is not sent here at all.
            string stockIDs = this.plu_StockID.WhereValue;
            string personnels = this.plu_Personnel.WhereValue;
            DataSet dsTemp = new DataSet();
            // A DataTable can belong to only one DataSet, so the first table is copied before it
            // is added to the outgoing DataSet, and dsResult itself stays unchanged.
            dsTemp.Tables.Add(dsResult.Tables[0].Copy());

            try
            {
                #region 上传服务器数据
                string strResult = objExpandBaseWcf.ExecEspecialOperate("WMS_PersonTaskGroup_Upload", new string[] { FacPUB.SysParam.Company, FacPUB.SysParam.UserID
                        ,yearValue,monthValue,stockIDs,personnels},dsTemp);
                // The operation reports success as the string "0"; any other string is treated as
                // error text and shown after the failure prefix.
                if (strResult == "0")
                {
                    // Each branch closes the dialog and nulls it before the modal message, so the
                    // wait dialog is gone when the message appears and the null check in finally
                    // skips a second close.
                    frmWait.Close();
                    frmWait = null;
                    CommonCls.HKMessageBox.Show("上传成功!");

                }
                else
                {
                    frmWait.Close(); frmWait = null;
                    CommonCls.HKMessageBox.Show("上传失败:" + strResult);
                }
                #endregion
            }
            catch (Exception eeerr)
            {
                throw eeerr;
            }
            finally
            {
                // Only reached with a live dialog when the call throws before either branch runs.
                if (frmWait != null)
                {
                    frmWait.Close();
                    frmWait = null;
                }
            }
        }

        protected override void BtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.Utils.WaitDialogForm frmWait = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad3"));
            frmWait.Show();
            try
            {
                string yearValue = this.lueYear.EditValue.ToString();
                string monthValue = this.lueMonth.EditValue.ToString();
                string stockID = this.plu_StockID.IDValue;
                string personnel = this.plu_Personnel.IDValue;
                string type = this.plu_Type.IDValue;
                // Seven parameters in fixed order: company, user, year, month, warehouse, employee
                // and task type; month 2 is sent as "2", with no padding.
                dsResult = objExpandBase.ExecEspecialOperate2("WMS_PersonTaskGroup_Query", new string[] { FacPUB.SysParam.Company, FacPUB.SysParam.UserID
                        ,yearValue,monthValue,stockID,personnel,type});
                // At least two tables are needed because the grid binds to the second; otherwise
                // dsResult is cleared so the print button stays inert.
                if (dsResult!=null&&dsResult.Tables.Count>1)
                {
                    dtMaster = dsResult.Tables[1];
                    // Binding the DefaultView lets SelectData apply the grid's filter to the same
                    // view that feeds the grid.
                    this.grdDetail.DataSource = dtMaster.DefaultView;
                }
                else
                {
                    dsResult = null;
                    CommonCls.HKMessageBox.Show("查询失败!");
                }
            }
            finally
            {
                // Runs even if the query throws, so the wait dialog never stays open.
                frmWait.Close();
                frmWait = null;
            }
        }

        protected override void plu_LookUpOpen(object sender, EventArgs e)
        {
            LANDERA.Controls.PopupLookUpEdit plu = (LANDERA.Controls.PopupLookUpEdit)sender;
            // Saves the current selection, trimmed, into the inherited PluOldValue before new data
            // is loaded.
            PluOldValue = plu.IDValue.Trim();
            // Loads the popup's rows each time it opens, using this form's module code and the
            // control's own module and filter.
            plu.DataSource = CommonCls.HKEMLookUpData.GetBaseData(this.BillModuleCode, plu.DataModuleCode, plu.DataFilter);
        }

        protected override void plu_LookUpRefresh(object sender, EventArgs e)
        {
            LANDERA.Controls.PopupLookUpEdit plu = (LANDERA.Controls.PopupLookUpEdit)sender;
            // Unlike opening, refresh first sets the stored base data for this module to null,
            // then loads it through the same call as plu_LookUpOpen.
            FacPUB.BaseData.SetBaseData(plu.DataModuleCode, (DataTable)null);
            plu.DataSource = CommonCls.HKEMLookUpData.GetBaseData(this.BillModuleCode, plu.DataModuleCode, plu.DataFilter);

        }

        protected override void plu_LookUpOpenBase(object sender, EventArgs e)
        {
            base.plu_LookUpOpenBase(sender, e);
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The three link handlers map to SelectData codes 1 for select all, 2 for invert and 0
            // for clear all.
            SelectData(1);
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklMSReSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(2);
        }

        /// <summary>
        /// 全取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklMSCancleAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(0);
        }

        /// <summary>
        /// 选择数据
        /// </summary>
        /// <param name="_type">0:全取消、1：全选、2：反选</param>
        private void SelectData(int _type)
        {
            // Nothing is done without loaded data or when the grid shows no rows.
            if (this.dtMaster != null && this.dtMaster.DefaultView.Count > 0 && this.gvDetail.RowCount > 0)
            {
                //先清空标志筛选条件，避免影响全部取消、取消选择操作
                if (this.gvDetail.Columns["Flag"] != null) this.gvDetail.Columns["Flag"].ClearFilter();

                // Copying the grid's row filter onto the DataView makes the loop touch only the
                // rows the grid currently shows; with 10 rows and a filter matching 4, only those
                // 4 change.
                string str_RowFilter = this.gvDetail.RowFilter;
                this.dtMaster.DefaultView.RowFilter = str_RowFilter;
                for (int i = 0; i < this.dtMaster.DefaultView.Count; i++)
                {
                    // For codes 0 and 1 the code itself is the new Flag value, and rows already
                    // holding it are left unedited.
                    if (_type != 2)  //不是反选
                    {
                        if (Convert.ToInt32(this.dtMaster.DefaultView[i]["Flag"].ToString()) != _type)
                        {
                            this.dtMaster.DefaultView[i]["Flag"] = _type;
                            this.dtMaster.DefaultView[i].EndEdit();
                        }
                    }
                    else   //反选
                    {
                        // Invert turns 0 into 1 and any other value into 0, and ends the edit on
                        // every row it visits.
                        if (Convert.ToInt32(this.dtMaster.DefaultView[i]["Flag"].ToString()) == 0)
                        {
                            this.dtMaster.DefaultView[i]["Flag"] = 1;
                        }
                        else
                        {
                            this.dtMaster.DefaultView[i]["Flag"] = 0;
                        }
                        this.dtMaster.DefaultView[i].EndEdit();
                    }
                }
                this.dtMaster.DefaultView.RowFilter = this.gvDetail.RowFilter;
            }
        }
        private string GetInfo(string resStr)
        {
            // Forwards to the WMS resource lookup.
            return FrmWMS_GetRes.GetInfo(resStr);
        }

        /// <summary>
        /// 判断是否有值
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool isNull(DataTable dt)
        {
            // Null and zero rows both count as empty.
            if (dt == null || dt.Rows.Count <= 0) return true;
            return false;
        }

        /// <summary>
        /// 判断是否有值
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool isNull(DataSet ds)
        {
            // Only the first table is checked, so a DataSet whose first table is empty counts as
            // empty even if later tables have rows.
            if (ds == null || ds.Tables == null || ds.Tables.Count <= 0 || isNull(ds.Tables[0])) return true;
            return false;
        }

        /// <summary> 
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on the managed path, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_PersonTaskGroup));
            this.lblStock = new DevExpress.XtraEditors.LabelControl();
            this.lblTaskType = new DevExpress.XtraEditors.LabelControl();
            this.plu_StockID = new LANDERA.Controls.PopupLookUpEdit();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcStockName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPrintCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcTaskTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPrintStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcKindName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblPersonnel = new DevExpress.XtraEditors.LabelControl();
            this.lblTime = new System.Windows.Forms.Label();
            this.BarPreview = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BarPrint = new DevExpress.XtraBars.BarLargeButtonItem();
            this.lueYear = new DevExpress.XtraEditors.LookUpEdit();
            this.lueMonth = new DevExpress.XtraEditors.LookUpEdit();
            this.plu_Personnel = new LANDERA.Controls.PopupLookUpEdit();
            this.plu_Type = new LANDERA.Controls.PopupLookUpEdit();
            this.gvcElement = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueMonth.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // HKToolImageList
            // 
            this.HKToolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("HKToolImageList.ImageStream")));
            this.HKToolImageList.Images.SetKeyName(0, "返回.png");
            this.HKToolImageList.Images.SetKeyName(1, "首笔.png");
            this.HKToolImageList.Images.SetKeyName(2, "上笔.png");
            this.HKToolImageList.Images.SetKeyName(3, "下笔.png");
            this.HKToolImageList.Images.SetKeyName(4, "末笔.png");
            this.HKToolImageList.Images.SetKeyName(5, "定位.png");
            this.HKToolImageList.Images.SetKeyName(6, "查询.png");
            this.HKToolImageList.Images.SetKeyName(7, "刷新.png");
            this.HKToolImageList.Images.SetKeyName(8, "打印.png");
            this.HKToolImageList.Images.SetKeyName(9, "导出.png");
            this.HKToolImageList.Images.SetKeyName(10, "新增.png");
            this.HKToolImageList.Images.SetKeyName(11, "修改.png");
            this.HKToolImageList.Images.SetKeyName(12, "复制.png");
            this.HKToolImageList.Images.SetKeyName(13, "删除.png");
            this.HKToolImageList.Images.SetKeyName(14, "保存到数据库.png");
            this.HKToolImageList.Images.SetKeyName(15, "取消.png");
            this.HKToolImageList.Images.SetKeyName(16, "审核.png");
            this.HKToolImageList.Images.SetKeyName(17, "帮助.png");
            this.HKToolImageList.Images.SetKeyName(18, "统一货币类.ico");
            this.HKToolImageList.Images.SetKeyName(19, "锁定.ico");
            this.HKToolImageList.Images.SetKeyName(20, "调入.png");
            this.HKToolImageList.Images.SetKeyName(21, "保存文件.png");
            this.HKToolImageList.Images.SetKeyName(22, "变更.png");
            this.HKToolImageList.Images.SetKeyName(23, "导入.jpg");
            this.HKToolImageList.Images.SetKeyName(24, "反审核.png");
            this.HKToolImageList.Images.SetKeyName(25, "分析.png");
            this.HKToolImageList.Images.SetKeyName(26, "设置.png");
            this.HKToolImageList.Images.SetKeyName(27, "属性.png");
            this.HKToolImageList.Images.SetKeyName(28, "是.png");
            this.HKToolImageList.Images.SetKeyName(29, "否.png");
            this.HKToolImageList.Images.SetKeyName(30, "作废.png");
            this.HKToolImageList.Images.SetKeyName(31, "终止.png");
            this.HKToolImageList.Images.SetKeyName(32, "预览.png");
            this.HKToolImageList.Images.SetKeyName(33, "变更.png");
            this.HKToolImageList.Images.SetKeyName(34, "续签.png");
            this.HKToolImageList.Images.SetKeyName(35, "签回.png");
            this.HKToolImageList.Images.SetKeyName(36, "分析.png");
            this.HKToolImageList.Images.SetKeyName(37, "文档.png");
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Location = new System.Drawing.Point(0, 132);
            this.pnlMaster.Size = new System.Drawing.Size(1013, 372);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lueMonth);
            this.pnlTop.Controls.Add(this.lueYear);
            this.pnlTop.Controls.Add(this.lblTime);
            this.pnlTop.Controls.Add(this.lblPersonnel);
            this.pnlTop.Controls.Add(this.plu_Type);
            this.pnlTop.Controls.Add(this.plu_Personnel);
            this.pnlTop.Controls.Add(this.plu_StockID);
            this.pnlTop.Controls.Add(this.lblTaskType);
            this.pnlTop.Controls.Add(this.lblStock);
            this.pnlTop.Size = new System.Drawing.Size(1013, 70);
            // 
            // lblStock
            // 
            this.lblStock.Location = new System.Drawing.Point(23, 14);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(24, 14);
            this.lblStock.TabIndex = 0;
            this.lblStock.Text = "仓库";
            // 
            // lblTaskType
            // 
            this.lblTaskType.Location = new System.Drawing.Point(283, 41);
            this.lblTaskType.Name = "lblTaskType";
            this.lblTaskType.Size = new System.Drawing.Size(48, 14);
            this.lblTaskType.TabIndex = 1;
            this.lblTaskType.Text = "任务类型";
            // 
            // plu_StockID
            // 
            this.plu_StockID.BindCodeField = "";
            this.plu_StockID.CodeFieldWidth = 0;
            this.plu_StockID.ControlSelectType = "0";
            this.plu_StockID.DataSource = null;
            this.plu_StockID.DetailField = "";
            this.plu_StockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_StockID.FilterCondition = "";
            this.plu_StockID.Location = new System.Drawing.Point(79, 11);
            this.plu_StockID.MoreSelect = false;
            this.plu_StockID.Name = "plu_StockID";
            this.plu_StockID.ReadOnly = false;
            this.plu_StockID.RootTitle = "tree_root";
            this.plu_StockID.ShowCodeField = false;
            this.plu_StockID.Size = new System.Drawing.Size(180, 21);
            this.plu_StockID.SubRecordField = "";
            this.plu_StockID.TabIndex = 9;
            this.plu_StockID.TextCodeReadOnly = true;
            this.plu_StockID.TextReadOnly = true;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.MenuManager = this.barManager1;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(1013, 372);
            this.grdDetail.TabIndex = 0;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcStockName,
            this.gvcPrintCount,
            this.gvcTaskTypeName,
            this.gvcBillTypeName,
            this.gvcPrintStatus,
            this.gvcKindName,
            this.MaterialCode,
            this.gvcElement,
            this.gvcQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcStockName
            // 
            this.gvcStockName.Caption = "仓库";
            this.gvcStockName.FieldName = "StockName";
            this.gvcStockName.Name = "gvcStockName";
            this.gvcStockName.Visible = true;
            this.gvcStockName.VisibleIndex = 0;
            this.gvcStockName.Width = 88;
            // 
            // gvcPrintCount
            // 
            this.gvcPrintCount.Caption = "职员";
            this.gvcPrintCount.FieldName = "PersonnelName";
            this.gvcPrintCount.Name = "gvcPrintCount";
            this.gvcPrintCount.Visible = true;
            this.gvcPrintCount.VisibleIndex = 1;
            this.gvcPrintCount.Width = 88;
            // 
            // gvcTaskTypeName
            // 
            this.gvcTaskTypeName.Caption = "类型";
            this.gvcTaskTypeName.FieldName = "TaskTypeName";
            this.gvcTaskTypeName.Name = "gvcTaskTypeName";
            this.gvcTaskTypeName.Visible = true;
            this.gvcTaskTypeName.VisibleIndex = 2;
            this.gvcTaskTypeName.Width = 88;
            // 
            // gvcPrintStatus
            // 
            this.gvcPrintStatus.Caption = "品牌";
            this.gvcPrintStatus.FieldName = "CardName";
            this.gvcPrintStatus.Name = "gvcPrintStatus";
            this.gvcPrintStatus.Visible = true;
            this.gvcPrintStatus.VisibleIndex = 3;
            this.gvcPrintStatus.Width = 88;
            // 
            // gvcKindName
            // 
            this.gvcKindName.Caption = "类别";
            this.gvcKindName.FieldName = "KindName";
            this.gvcKindName.Name = "gvcKindName";
            this.gvcKindName.Visible = true;
            this.gvcKindName.VisibleIndex = 4;
            this.gvcKindName.Width = 88;
            // 
            // MaterialCode
            // 
            this.MaterialCode.Caption = "货品代码";
            this.MaterialCode.FieldName = "MaterialCode";
            this.MaterialCode.Name = "MaterialCode";
            this.MaterialCode.Visible = true;
            this.MaterialCode.VisibleIndex = 5;
            this.MaterialCode.Width = 88;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 7;
            this.gvcQty.Width = 88;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "56-全消.ico");
            this.imageList1.Images.SetKeyName(1, "25-确定.ico");
            this.imageList1.Images.SetKeyName(2, "26-取消.ico");
            this.imageList1.Images.SetKeyName(3, "54-全选.ico");
            this.imageList1.Images.SetKeyName(4, "55-反选.ico");
            // 
            // lblPersonnel
            // 
            this.lblPersonnel.Location = new System.Drawing.Point(23, 41);
            this.lblPersonnel.Name = "lblPersonnel";
            this.lblPersonnel.Size = new System.Drawing.Size(24, 14);
            this.lblPersonnel.TabIndex = 482;
            this.lblPersonnel.Text = "职员";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.ForeColor = System.Drawing.Color.Black;
            this.lblTime.Location = new System.Drawing.Point(283, 15);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(53, 12);
            this.lblTime.TabIndex = 486;
            this.lblTime.Text = "任务时间";
            // 
            // BarPreview
            // 
            this.BarPreview.Caption = "预览";
            this.BarPreview.Id = 44;
            this.BarPreview.Name = "BarPreview";
            // 
            // BarPrint
            // 
            this.BarPrint.Caption = "打印";
            this.BarPrint.Id = 45;
            this.BarPrint.Name = "BarPrint";
            // 
            // lueYear
            // 
            this.lueYear.Location = new System.Drawing.Point(347, 12);
            this.lueYear.Name = "lueYear";
            this.lueYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueYear.Properties.NullText = "";
            this.lueYear.Size = new System.Drawing.Size(90, 21);
            this.lueYear.TabIndex = 487;
            // 
            // lueMonth
            // 
            this.lueMonth.Location = new System.Drawing.Point(443, 12);
            this.lueMonth.Name = "lueMonth";
            this.lueMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueMonth.Properties.NullText = "";
            this.lueMonth.Size = new System.Drawing.Size(83, 21);
            this.lueMonth.TabIndex = 487;
            // 
            // plu_Personnel
            // 
            this.plu_Personnel.BindCodeField = "";
            this.plu_Personnel.CodeFieldWidth = 0;
            this.plu_Personnel.ControlSelectType = "0";
            this.plu_Personnel.DataSource = null;
            this.plu_Personnel.DetailField = "";
            this.plu_Personnel.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_Personnel.FilterCondition = "";
            this.plu_Personnel.Location = new System.Drawing.Point(79, 39);
            this.plu_Personnel.MoreSelect = false;
            this.plu_Personnel.Name = "plu_Personnel";
            this.plu_Personnel.ReadOnly = false;
            this.plu_Personnel.RootTitle = "tree_root";
            this.plu_Personnel.ShowCodeField = false;
            this.plu_Personnel.Size = new System.Drawing.Size(180, 21);
            this.plu_Personnel.SubRecordField = "";
            this.plu_Personnel.TabIndex = 9;
            this.plu_Personnel.TextCodeReadOnly = true;
            this.plu_Personnel.TextReadOnly = true;
            // 
            // plu_Type
            // 
            this.plu_Type.BindCodeField = "";
            this.plu_Type.CodeFieldWidth = 0;
            this.plu_Type.ControlSelectType = "0";
            this.plu_Type.DataSource = null;
            this.plu_Type.DetailField = "";
            this.plu_Type.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_Type.FilterCondition = "";
            this.plu_Type.Location = new System.Drawing.Point(347, 39);
            this.plu_Type.MoreSelect = true;
            this.plu_Type.Name = "plu_Type";
            this.plu_Type.ReadOnly = false;
            this.plu_Type.RootTitle = "tree_root";
            this.plu_Type.Size = new System.Drawing.Size(179, 21);
            this.plu_Type.SubRecordField = "";
            this.plu_Type.TabIndex = 9;
            this.plu_Type.TextCodeReadOnly = true;
            this.plu_Type.TextReadOnly = true;
            // 
            // gvcElement
            // 
            this.gvcElement.Caption = "元素";
            this.gvcElement.FieldName = "Element";
            this.gvcElement.Name = "gvcElement";
            this.gvcElement.Visible = true;
            this.gvcElement.VisibleIndex = 6;
            this.gvcElement.Width = 88;
            // 
            // gvcBillTypeName
            // 
            this.gvcBillTypeName.Caption = "来源单类型";
            this.gvcBillTypeName.FieldName = "BillTypeName";
            this.gvcBillTypeName.Name = "gvcBillTypeName";
            this.gvcBillTypeName.Visible = true;
            this.gvcBillTypeName.VisibleIndex = 3;
            this.gvcBillTypeName.Width = 88;
            // 
            // FrmWMS_PersonTaskGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 504);
            this.Name = "FrmWMS_PersonTaskGroup";
            this.Text = "FrmWMS_PersonTaskGroup";
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueMonth.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion  
        private DevExpress.XtraEditors.LabelControl lblTaskType;
        private DevExpress.XtraEditors.LabelControl lblStock;
        private LANDERA.Controls.PopupLookUpEdit plu_StockID;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.LabelControl lblPersonnel;
        private DevExpress.XtraGrid.Columns.GridColumn gvcTaskTypeName;
        /// <summary>
        /// This column is bound to PersonnelName, and gvcPrintStatus below is bound to CardName, so
        /// their field names, not their member names, say what they show.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gvcPrintCount;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPrintStatus;
        private System.Windows.Forms.Label lblTime;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStockName;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LookUpEdit lueMonth;
        private DevExpress.XtraEditors.LookUpEdit lueYear;
        private LANDERA.Controls.PopupLookUpEdit plu_Personnel;
        private LANDERA.Controls.PopupLookUpEdit plu_Type;
        private DevExpress.XtraGrid.Columns.GridColumn gvcKindName;
        private DevExpress.XtraGrid.Columns.GridColumn MaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcElement;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillTypeName;

    }
}
