/*
 * Runs a desktop form for reprinting box labels. The user picks a wave bill and, in box-up mode,
 * one or more source bills. A refresh then loads a box list into the master grid and its item
 * lines into the detail grid. The user ticks boxes by their Flag column and prints or previews
 * labels, prints box detail, deletes a box, or edits a box's weight and size. Choosing a wave
 * resets the loaded data and, in box-up mode, switches billModuleCode, which changes the queries
 * and checks used afterwards. Every print or preview clears the loaded tables, so a new refresh is
 * needed before the next print.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrmPUB;
using CommonCls;
using LanguageResource;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// Overrides the three pluSourceBillNo lookup handlers of FrmWMS_Base, so opening the
    /// source-bill popup is served by this form's own query.
    /// </summary>
    public class FrmWMS_PrintLabel : FrmWMS_Base
    {
        #region 变量
        /// <summary>
        /// Currency manager over dtMaster.DefaultView, created on each refresh; its PositionChanged
        /// event drives MasterPositionChanged, which keeps the detail grid and the box info panel
        /// in step with the focused box.
        /// </summary>
        private System.Windows.Forms.BindingManagerBase MasterPoint;
        /// <summary>
        /// Row view at MasterPoint's current position, or null when the position is out of range;
        /// cell edits and the double-click or space toggle write Flag through it.
        /// </summary>
        private System.Data.DataRowView materialRow;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        public DevExpress.XtraEditors.SimpleButton BtnExit;
        public DevExpress.XtraEditors.SimpleButton BtnPrint;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.GridControl grdMaster;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMaster;
        private DevExpress.XtraEditors.TextEdit txtMaterail;
        private System.Windows.Forms.Label lblMaterialID;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit txtBoxCode;
        private System.Windows.Forms.Label lblBoxCode;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialID;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraGrid.Columns.GridColumn gvcFlag;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private System.Windows.Forms.Label lblProBillNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Splitter splitter1;
        private DevExpress.XtraEditors.GridLookUpEdit gluProBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        protected DevExpress.XtraEditors.HyperLinkEdit LinkCSelect;
        protected DevExpress.XtraEditors.HyperLinkEdit LinkUSelect;
        protected DevExpress.XtraEditors.HyperLinkEdit LinkASelect;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOperateName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcVendCustName;
        private System.Windows.Forms.Label lblSourceBill;
        private System.Windows.Forms.Label label2;
        public SimpleButton BtnPreview;
        private HK.Controls.PopupLookUpEdit pluSourceBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSourceBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcVendCustName2;
        public DevExpress.XtraEditors.SimpleButton BtnPrintBoxDetail;
        public DevExpress.XtraEditors.SimpleButton btnPreviewBoxDetail;
        private DevExpress.XtraEditors.TextEdit txtBoxSize;
        private DevExpress.XtraEditors.TextEdit txtBoxWeight;
        public SimpleButton btnEditBox;
        private DevExpress.XtraEditors.TextEdit txtBoxNo;
        private Label lbl_BoxSize;
        private Label lbl_BoxWeight;
        private Label lbl_BoxNo;
        private Panel panel5;
        public SimpleButton BtnDeleteBox;

        /// <summary>
        /// Box list from the first table of GetPrintBoxLabelData; rows with Flag = 1 are what Print
        /// and BtnDeleteBox_Click act on. Set to null by ClearData and SetProjectBillNo.
        /// </summary>
        private DataTable dtMaster = null;
        /// <summary>
        /// Item lines of all loaded boxes; MasterPositionChanged narrows its DefaultView to the
        /// focused BoxID instead of querying again.
        /// </summary>
        private DataTable dtDetail = null;
        /// <summary>
        /// BoxID, BoxCode, BoxWeight and BoxSize of every box of the current wave, reloaded on
        /// refresh and after saving an edit; ClearData leaves it in place.
        /// </summary>
        private DataTable dtBoxInfo = null;

        /// <summary>
        /// May be rewritten by SetProjectBillNo to "WMS_MaterialBoxUp" or "WMS_MaterialBoxUp_Cust",
        /// so later branches compare against the current value, not the constructor argument.
        /// </summary>
        private string billModuleCode = string.Empty;   //单据标识符 WMS_WaveTaskPick（拣货） WMS_WaveTaskPut（播种）
        /// <summary>
        /// Keeps the constructor's module code unchanged, so SetProjectBillNo can still tell box-up
        /// mode apart after billModuleCode has been switched.
        /// </summary>
        private string PrintModuleCode = string.Empty;   //打印单据标识符（区分波次还是订单出入库打印箱号标签）
        /// <summary>
        /// Wave number last applied through SetProjectBillNo; the Enter handler compares against it
        /// so that re-entering the same wave does not reset the loaded data, and the pick checks
        /// and source-bill lookup take it as the wave.
        /// </summary>
        private string ProBillNo = string.Empty;        //专项工作单号
        private string ProInRule = string.Empty;        //专项工作拣货规则
        /// <summary>
        /// Starting at "0" makes the first InitSourceBillNo call use the SourceBillNo column
        /// layout; it only changes when a wave row is applied in box-up mode.
        /// </summary>
        private string PickSowingStorerType = "0";      //拣货播种租户类型 0 多租户 1单租户
        private bool isPrintSplit = false;              //增加分播箱验货标签打印
        /// <summary>
        /// Two-state switch for btnEditBox: false shows stored box values read-only, true means
        /// weight and size are open for editing and the next click saves them.
        /// </summary>
        private bool isEditBoxInfo = false;//是否能修改信息
        /// <summary>
        /// BoxID of the focused master row, or empty when no row is focused; it filters the detail
        /// grid and selects the row that btnEditBox_Click updates.
        /// </summary>
        private string _boxID = "";//箱号ID

        IContainer components = null;
        #endregion

        #region 初始化
        /// <summary>
        /// Order matters here: InitializeComponent must create the controls before InitLanuage sets
        /// their text, and billModuleCode must be set before InitControl, which branches on it.
        /// </summary>
        public FrmWMS_PrintLabel(string ModuleCode)
        {
            InitializeComponent(); billModuleCode = ModuleCode; PrintModuleCode = ModuleCode;
            InitLanuage();
            InitControl();
            gvcVendCustName.Visible = true;
            gvcOperateName.Visible = true;
            pluSourceBillNo.Visible = false;
            pluSourceBillNo.TabStop = false;
            lblSourceBill.Visible = false;
            label2.Visible = false;
            // Module codes are compared case-insensitively by upper-casing both sides; only box-up
            // mode shows the source-bill selector and hides the detail columns for operation type
            // and sowing object.
            if (ModuleCode.ToUpper() == "WMS_MaterialBoxUp".ToUpper())
            {
                gvcVendCustName.Visible = false;
                gvcOperateName.Visible = false;
                pluSourceBillNo.Visible = true;
                lblSourceBill.Visible = true;
                label2.Visible = true;
                pluSourceBillNo.TabStop = true;
            }
        }

        /// <summary>
        /// 加载词汇
        /// </summary>
        private void InitLanuage()
        {
            // Captions come from resource keys; the "(F5)", "(Esc)" and similar suffixes match the
            // keys handled in Form_KeyDown. InitControl later overwrites the Print and Preview
            // captions in box-up mode.
            this.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec9");
            lblProBillNo.Text = FrmWMS_GetRes.GetInfo("TitleWaveNo");
            lblMaterialID.Text = FrmWMS_GetRes.GetInfo("PrintLabel1");
            lblBoxCode.Text = FrmWMS_GetRes.GetInfo("PrintLabel2");
            gvcFlag.Caption = FrmWMS_GetRes.GetInfo("PrintLabel3");
            gvcBoxCode.Caption = FrmWMS_GetRes.GetInfo("PrintLabel2");
            btnRefresh.Text = FrmWMS_GetRes.GetInfo("btnRefresh") + "(F5)";
            BtnExit.Text = FrmWMS_GetRes.GetInfo("btnExit") + "(Esc)";
            BtnPrint.Text = FrmWMS_GetRes.GetInfo("PrintLabel4") + "(F12)";
            BtnPreview.Text = FrmWMS_GetRes.GetInfo("PrintLabel5") + "(F11)";
            gvcMaterialID.Caption = FrmWMS_GetRes.GetInfo("MaterialID");
            gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            gvcQty.Caption = FrmWMS_GetRes.GetInfo("MaterialQty");
            gvcVendCustName.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialRec34");
            gvcOperateName.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialRec35");
            LinkASelect.Text = FrmGetRes.GetInfo("SelectCardASe1") + "(A)";
            LinkCSelect.Text = FrmGetRes.GetInfo("SelectCardCSe1") + "(C)";
            LinkUSelect.Text = FrmGetRes.GetInfo("SelectCardUSe1") + "(U)";
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            // The extra inspection label in Print is only produced when system parameter WM0013
            // equals "1".
            isPrintSplit = "1" == Common.GetParameter("WM0013");
            // Form-level KeyDown receives keys before the focused control because the designer
            // sets KeyPreview to true.
            this.KeyDown += new KeyEventHandler(Form_KeyDown);
            BtnPrint.Click += new EventHandler(BtnPrint_Click);
            BtnExit.Click += new EventHandler(BtnExit_Click);
            btnRefresh.Click += new EventHandler(btnRefresh_Click);
            gluProBillNo.KeyDown += new KeyEventHandler(gluProBillNo_KeyDown);

            // The check editor stores 0 and 1 rather than booleans, which the " Flag = 1 " filters
            // in Print and BtnDeleteBox_Click depend on.
            if (gvMaster.Columns["Flag"] != null)
            {
                DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                chkEdit.ValueUnchecked = 0;
                chkEdit.ValueChecked = 1;
                gvMaster.Columns["Flag"].ColumnEdit = chkEdit;
            }
            // Hooked so that ticking a Flag cell reaches dtMaster at once, before the grid commits
            // the edit.
            gvMaster.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gvMaster_CellValueChanging);

            {
                // Box-detail, delete-box and extra grid columns start hidden; only the box-up
                // branch below shows them, and Form_KeyDown checks Visible before firing F8, F9
                // and F10.
                gvcVendCustName2.Visible = false;
                gvcSourceBillNo.Visible = false;
                BtnPrintBoxDetail.Visible = false;
                btnPreviewBoxDetail.Visible = false;
                BtnDeleteBox.Visible = false;
                btnPreviewBoxDetail.Text = FrmWMS_GetRes.GetInfo("PrintLabel13") + "(F9)";
                BtnPrintBoxDetail.Text = FrmWMS_GetRes.GetInfo("PrintLabel14") + "(F10)";
                BtnDeleteBox.Text = FrmWMS_GetRes.GetInfo("DeleteBox") + "(F8)";

                DataTable dtProjectBill = null;
                if (billModuleCode.ToUpper() == "WMS_MaterialBoxUp".ToUpper())
                {
                    // In box-up mode the wave list is requested with "_P" appended to the module
                    // code, the same suffix plu_LookUpOpen uses for source bills.
                    dtProjectBill = WMS_ScanParam.GetProjectBill(billModuleCode + "_P", WMS_ScanParam.PersonnelID);
                    gvcVendCustName2.Visible = true;
                    gvcSourceBillNo.Visible = true;
                    BtnPrintBoxDetail.Visible = true;
                    btnPreviewBoxDetail.Visible = true;
                    BtnDeleteBox.Visible = true;
                    BtnPrint.Text = FrmWMS_GetRes.GetInfo("PrintLabel12") + "(F12)";
                    BtnPreview.Text = FrmWMS_GetRes.GetInfo("PrintLabel11") + "(F11)";
                }
                else
                {
                    dtProjectBill = WMS_ScanParam.GetProjectBill(billModuleCode, WMS_ScanParam.PersonnelID);
                }
                // Fills the wave lookup with BillNo as key, value and display field;
                // gluProBillNo_KeyDown later casts its DataSource to DataView to find a typed-in
                // wave.
                CommonCls.FrmPublic.SetLookUpEdit(dtProjectBill, "", gluProBillNo, "BillNo", "BillNo", "BillNo", false, lblProBillNo.Text, "100");
            }

            FrmWMS_Base.SetDefaultGridViewOption(gvDetail);
            // The master grid stays editable so the Flag check box can be ticked in place, while
            // sorting, filtering and column menus are turned off.
            gvMaster.OptionsView.ColumnAutoWidth = false;
            gvMaster.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvMaster.OptionsView.ShowGroupPanel = false;
            gvMaster.OptionsMenu.EnableColumnMenu = false;
            gvMaster.OptionsCustomization.AllowSort = false;
            gvMaster.OptionsView.ShowFooter = true;
            gvMaster.OptionsNavigation.EnterMoveNextColumn = true;
            gvMaster.OptionsCustomization.AllowFilter = false;
            gvMaster.OptionsBehavior.Editable = true;

            //设置footsumary
            if ((gvMaster.Columns["Flag"] != null) && (gvMaster.Columns["BoxCode"] != null))
            {
                // Flag gets a custom footer summary using the RowCount caption, and BoxCode shows
                // a plain count of the listed boxes.
                gvMaster.Columns["Flag"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                gvMaster.Columns["Flag"].SummaryItem.DisplayFormat = FrmGetRes.GetInfo("RowCount");
                gvMaster.Columns["BoxCode"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                gvMaster.Columns["BoxCode"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            gluProBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluProBillNo_CloseUp);
            gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcQty.DisplayFormat.FormatString = "{0:n0}";
            LinkASelect.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(LinkASelect_OpenLink);
            LinkUSelect.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(LinkUSelect_OpenLink);
            LinkCSelect.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(LinkCSelect_OpenLink);
            grdMaster.KeyDown += new KeyEventHandler(grdMaster_KeyDown);
            grdMaster.DoubleClick += new EventHandler(grdMaster_DoubleClick);

            // Opening the popup is handled by plu_LookUpOpen, which loads source bills for the
            // current wave every time.
            pluSourceBillNo.LookUpOpen += new HK.Controls.LookUpControl.UCLookUpBase.LookUpOpenForm(this.plu_LookUpOpen);
            pluSourceBillNo.LookUpRefresh += new HK.Controls.LookUpControl.UCLookUpBase.LookUpRefreshData(this.plu_LookUpRefresh);
            pluSourceBillNo.LookUpOpenBase += new HK.Controls.LookUpControl.UCLookUpBase.LookUpOpenBaseData(this.plu_LookUpOpenBase);
            #region 载入来源单号条件锁

            // At this point PickSowingStorerType is still "0", so the lookup starts in source-bill
            // layout.
            InitSourceBillNo();
            #endregion

            BtnPreview.Click += new EventHandler(BtnPreview_Click);
            // The detail footer sums Qty across the rows that pass the current box filter.
            if (gvDetail.Columns["Qty"] != null)
            {
                gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            BtnPrintBoxDetail.Click += new EventHandler(BtnPrintBoxDetail_Click);
            btnPreviewBoxDetail.Click += new EventHandler(btnPreviewBoxDetail_Click);
            BtnDeleteBox.Click += new EventHandler(BtnDeleteBox_Click);
        }

        /// <summary>
        /// 初始化来源单号条件锁
        /// </summary>
        private void InitSourceBillNo()
        {
            // Rebuilds the source-bill selector for the current PickSowingStorerType and is called
            // again from SetProjectBillNo after that type changes. For "1" the ID field is
            // SowingStorerID, so WhereValue later carries storer IDs. Otherwise it carries
            // SourceBillNo values. Both are matched with IN (...) in printBoxDetail. MoreSelect
            // allows several picks, split by ";". Active() applies the settings.
            pluSourceBillNo.DataModuleCode = "";
            pluSourceBillNo.DataFilter = "";
            pluSourceBillNo.Caption = "";
            pluSourceBillNo.SplitSymbol = ";";
            if (PickSowingStorerType == "1")
            {
                pluSourceBillNo.ColumnWidthList = "140;100";
                pluSourceBillNo.ShowFieldList = "VendCustName;SowingStorerCode";
                pluSourceBillNo.ShowTitleList = FrmWMS_GetRes.GetInfo("WMS_PrintLabel2");
                pluSourceBillNo.IDField = "SowingStorerID";
                pluSourceBillNo.CodeField = "SowingStorerID";
                pluSourceBillNo.NameField = "VendCustName";
            }
            else
            {
                pluSourceBillNo.ColumnWidthList = "140;100;100";
                pluSourceBillNo.ShowFieldList = "SourceBillNo;VendCustName;BillTypeName";
                pluSourceBillNo.ShowTitleList = FrmWMS_GetRes.GetInfo("WMS_MaterialPick16");
                pluSourceBillNo.IDField = "SourceBillNo";
                pluSourceBillNo.CodeField = "SourceBillNo";
                pluSourceBillNo.NameField = "SourceBillNo";
            }
            pluSourceBillNo.MoreSelect = true;
            pluSourceBillNo.ShowCodeField = true;
            pluSourceBillNo.ControlSelectType = "0";
            pluSourceBillNo.IsAppendCaption = false;
            pluSourceBillNo.Active();
        }

        /// <summary>
        /// 预览明细信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPreviewBoxDetail_Click(object sender, EventArgs e)
        {
            // Type 2 is passed through as the preview mode; ClearData runs even when
            // printBoxDetail stopped early on a failed check.
            printBoxDetail(2);
            ClearData();
        }

        /// <summary>
        /// 删除箱号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDeleteBox_Click(object sender, EventArgs e)
        {
            // Nothing can be deleted until a refresh has loaded the box list.
            if (FrmWMS_Base.isNull(dtMaster))
            {
                return;
            }

            // Exactly one ticked box is required; zero or two or more ticked rows give the same
            // prompt.
            DataRow[] selectedRowList = dtMaster.Select(" Flag = 1 ");
            if (selectedRowList.Length > 1 || selectedRowList.Length == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", "请选择一个箱号!");
                pluSourceBillNo.Focus();
                return;
            }
            string WaveBillNo = selectedRowList[0]["WaveBillNo"].ToString();
            string BoxID = selectedRowList[0]["BoxID"].ToString();
            string BoxCode = selectedRowList[0]["BoxCode"].ToString();

            // Yields 1 when the wave has a pick-task person row with TaskType '5' and TaskStatus
            // '2' whose SourceBillNo also appears in this box's detail; that case blocks deletion
            // with the message below.
            string sql = @"
SELECT TOP 1 1
FROM   Wms_PickTaskPerson a
       INNER JOIN Wms_MaterialBoxDetail b
         ON a.CompanyID = b.CompanyID
         AND a.BillNo = b.WaveBillNo
         AND b.BoxID = '{2}'
         AND a.SourceBillNo = b.SourceBillNo
WHERE  a.CompanyID = '{0}'
AND    a.BillNo = '{1}'
AND    a.TaskType = '5'
AND    a.TaskStatus = '2'
";
            int hasVoid = FacPUB.Wordbook.ExecuteScalar<int>(string.Format(sql, FacPUB.SysParam.Company, WMS_ScanParam.SF(WaveBillNo), WMS_ScanParam.SF(BoxID)));
            if (hasVoid == 1)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", "已经复核完成不能删除箱号!");
                return;
            }

            // The one-argument overload is used as a yes/no confirmation; declining does nothing.
            if (WMS_ScanParam.ShowAndPlayAsterisk("确定删除箱号[" + BoxCode + "]吗?"))
            {
                try
                {
                    // Deletion runs as a named server operation that receives company, stock,
                    // user, personnel, wave and box ID.
                    DataSet dstResultData = WMS_ScanParam.LgcScanPublic.ExecEspecialOperate2(
                        "WMS_DeleteMaterialBoxUpData"
                        , FacPUB.SysParam.Company
                        , FacPUB.SysParam.WmsStockID
                        , FacPUB.SysParam.UserID
                        , FacPUB.SysParam.PersonnelID
                        , WaveBillNo
                        , BoxID
                        );

                    // A non-empty result set is treated as failure; only an empty or null result
                    // counts as success.
                    if (!FrmWMS_Base.isNull(dstResultData))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", "删除失败!");
                        return;
                    }
                    WMS_ScanParam.ShowAndPlayAsterisk("9", "删除成功!");

                    // Reloading through the refresh handler re-checks that a wave and source bill
                    // are still filled in before querying.
                    this.btnRefresh_Click(null, null);
                }
                catch (Exception ex)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", "删除失败: " + ex.Message);
                }
            }

        }

        /// <summary>
        /// 打印明细信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPrintBoxDetail_Click(object sender, EventArgs e)
        {
            printBoxDetail(1);
            ClearData();
        }

        /// <summary>
        /// Both wave and source-bill fields must be filled. Each selected storer or source bill
        /// then passes a pick check, and the first failure shows its message and returns without
        /// printing. Type is 1 from the print button and 2 from preview.
        /// </summary>
        private void printBoxDetail(int type)
        {
            if (string.IsNullOrEmpty(this.gluProBillNo.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", lblProBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.FormNullField));
                gluProBillNo.Focus();
                return;
            }

            if (string.IsNullOrEmpty(this.pluSourceBillNo.IdTextEdit.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", lblSourceBill.Text + HKMsgInfo.GetResString(HKTipInfo.FormNullField));
                pluSourceBillNo.Focus();
                return;
            }


            StringBuilder strSql = new StringBuilder();
            strSql.Clear();
            string vendCustID = string.Empty;
            // In storer mode the selected SowingStorerIDs are joined to the wave's contained bills
            // to get each storer's VendCustID and exchange-object name for the check and the
            // message.
            if (billModuleCode.ToUpper() == "WMS_MaterialBoxUp_Cust".ToUpper())
            {
                strSql.Append(" Select distinct VendCustID,SowingStorerID,cb.ExchangeObject VendCustName ");
                strSql.Append(" From fnWMS_GetSowingStorerAndVendCust('" + FacPUB.SysParam.Company + "','" + WMS_ScanParam.SF(this.gluProBillNo.Text.Trim()) + "') b ");
                strSql.Append(" Inner Join Wms_PickTaskContainBillList cb On b.CompanyID = cb.CompanyID and b.BillNo = cb.BillNo ");
                strSql.Append(" and b.SourceBillNo = cb.SourceBillNo and b.SourceBillTypeID = cb.SourceBillTypeID \t\t ");
                if (!string.IsNullOrEmpty(this.pluSourceBillNo.IdTextEdit.Text.Trim()))
                {
                    strSql.Append(" and b.SowingStorerID in (" + this.pluSourceBillNo.WhereValue + ")");
                }
                DataTable dtDetailData = FacPUB.Wordbook.ExecutQuery(strSql.ToString());
                vendCustID = string.Empty;
                // vendCustID holds the previous row's key, so runs of equal keys are checked once;
                // rows S1, S1, S2 lead to two checks, while S1, S2, S1 lead to three.
                foreach (DataRow dr in dtDetailData.Rows)
                {
                    if (vendCustID != dr["SowingStorerID"].ToString())
                    {
                        // A true result from CheckProjectVendCustPick stops the detail print and
                        // names the storer in the WMS_PrintLabel4 message.
                        if (WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", ProBillNo, dr["VendCustID"].ToString(), dr["SowingStorerID"].ToString(), "2", "5", false))
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", string.Format(FrmWMS_GetRes.GetInfo("WMS_PrintLabel4"), dr["VendCustName"].ToString()));
                            return;
                        }
                    }
                    vendCustID = dr["SowingStorerID"].ToString();
                }
            }
            else
            {
                //查询出已打印的单据
                strSql.Append(" Select SourceBillNo,SourceBillTypeID From Wms_PickTaskContainBillList ");
                // Lists the wave's contained source bills with Direction '1', narrowed to the
                // bills chosen in pluSourceBillNo.
                strSql.Append(" Where CompanyID = '" + FacPUB.SysParam.Company + "' and BillNo = '" + WMS_ScanParam.SF(this.gluProBillNo.Text.Trim()) + "' and Direction = '1' ");
                if (!string.IsNullOrEmpty(this.pluSourceBillNo.IdTextEdit.Text.Trim()))
                {
                    strSql.Append(" and SourceBillNo in (" + pluSourceBillNo.WhereValue + ")");
                }
                DataTable dtDetailData = FacPUB.Wordbook.ExecutQuery(strSql.ToString());
                vendCustID = string.Empty;
                foreach (DataRow dr in dtDetailData.Rows)
                {
                    if (vendCustID != dr["SourceBillNo"].ToString())
                    {
                        // A result of 0 from CheckPickTaskIsFinished stops the detail print and
                        // names the source bill in the PrintLabel8 message.
                        if (WMS_ScanParam.CheckPickTaskIsFinished(ProBillNo, dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString(), "", "5", true, false) == 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", string.Format(FrmWMS_GetRes.GetInfo("PrintLabel8"), dr["SourceBillNo"].ToString()));
                            return;
                        }
                    }
                    vendCustID = dr["SourceBillNo"].ToString();
                }
            }
            // The wave number and the raw WhereValue of the source-bill selector are handed to
            // WMS_PrintData under the box-up detail report key, with type passed through.
            WMS_PrintData pd = new WMS_PrintData(
                "WMS_MaterialBoxUpDetailPrint"
                , type
                , new string[] { this.gluProBillNo.Text.Trim(), pluSourceBillNo.WhereValue }
                );
        }
        #endregion


        #region 控件事件
        //显示加载明细数据
        protected override void OnShown(EventArgs e)
        {
            // Focus starts on the wave field because every other action first needs a wave.
            base.OnShown(e);
            gluProBillNo.Focus();
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvMaster_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Copies a non-null, non-empty new cell value straight into materialRow and ends the
            // edit, so the Flag tick is already in dtMaster when Print filters on it. Without a
            // focused row nothing is written, and any exception is ignored.
            try
            {
                if (e.Value != System.DBNull.Value)
                {
                    if (e.Value.ToString() != string.Empty)
                    {
                        if (materialRow != null)
                        {
                            materialRow[e.Column.FieldName] = e.Value;
                            materialRow.EndEdit();
                        }

                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void LinkASelect_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Mode 1 ticks every row.
            SelectData(1);
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void LinkUSelect_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Mode 2 inverts each row's tick.
            SelectData(2);
        }

        /// <summary>
        /// 全消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void LinkCSelect_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            // Mode 0 clears every tick.
            SelectData(0);
        }

        /// <summary>
        /// Walks dtMaster.DefaultView, so only rows in the current view are touched. Modes 0 and 1
        /// write only rows whose Flag differs. Mode 2 turns 0 into 1 and any other value into 0.
        /// Flag must parse as an integer in every row.
        /// </summary>
        private void SelectData(int _type)
        {
            if ((dtMaster != null) && (dtMaster.DefaultView.Count > 0) && (gvMaster.RowCount > 0))
            {
                for (int i = 0; i < dtMaster.DefaultView.Count; i++)
                {
                    if (_type != 2)
                    {
                        if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) != _type)
                        {
                            dtMaster.DefaultView[i]["Flag"] = _type;
                            dtMaster.DefaultView[i].EndEdit();
                        }
                    }
                    else
                    {
                        if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) == 0)
                        {
                            dtMaster.DefaultView[i]["Flag"] = 1;
                        }
                        else
                        {
                            dtMaster.DefaultView[i]["Flag"] = 0;
                        }
                        dtMaster.DefaultView[i].EndEdit();
                    }
                }
            }
        }

        #region 专项工作波次号
        /// <summary>
        /// On Enter with a wave different from ProBillNo, the typed text is searched in the
        /// lookup's own table. A match is applied. An unknown non-empty wave clears everything,
        /// shows a message and leaves focus in place. An empty or unchanged wave just moves focus
        /// to the box code field.
        /// </summary>
        private void gluProBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (gluProBillNo.Text.Trim() != ProBillNo)
                {
                    DataRow[] drBill = (gluProBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + WMS_ScanParam.SF(gluProBillNo.Text.Trim()) + "' ");
                    if (drBill.Length > 0)
                    {
                        SetProjectBillNo(drBill[0]);
                    }
                    else if (gluProBillNo.Text.Trim() != string.Empty)
                    {
                        ClearData();
                        ProBillNo = "";
                        gluProBillNo.Text = "";
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                        return;
                    }
                }
                txtBoxCode.Focus();
            }
        }

        /// <summary>
        /// Only a close that commits a row choice applies the wave; Cancel, Immediate and
        /// ButtonClick closes are ignored. The key value is mapped to a data index, then a row
        /// handle, then the DataRow.
        /// </summary>
        private void gluProBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if ((e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel) || (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate)
                || (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.ButtonClick))
            {
                return;
            }
            if (e != null)
            {
                if ((e.Value != null) && (e.Value.ToString() != string.Empty))
                {
                    DevExpress.XtraEditors.GridLookUpEdit glu = sender as DevExpress.XtraEditors.GridLookUpEdit;
                    int index = glu.Properties.View.GetRowHandle(glu.Properties.GetIndexByKeyValue(e.Value));
                    DataRow listDr = glu.Properties.View.GetDataRow(index);
                    if (listDr != null)
                    {
                        SetProjectBillNo(listDr);
                    }
                }
            }
        }

        /// <summary>
        /// Applying a wave discards the source-bill choice and the loaded grids, so data from an
        /// earlier wave cannot be printed against the new one. In box-up mode the wave row's
        /// SowingType chooses the mode: "1" switches to "WMS_MaterialBoxUp_Cust" with storer
        /// captions, and any other value selects "WMS_MaterialBoxUp". The lookup is then rebuilt
        /// for that mode.
        /// </summary>
        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                ProBillNo = dr["BillNo"].ToString();
                ProInRule = dr["InRule"].ToString();

                this.pluSourceBillNo.IdTextEdit.Text = ""; this.pluSourceBillNo.CodeTextEdit.Text = ""; this.pluSourceBillNo.NameTextEdit.Text = "";

                dtMaster = null;
                dtDetail = null;
                grdMaster.DataSource = null;
                grdDetail.DataSource = null;
                if (PrintModuleCode.ToUpper() == "WMS_MaterialBoxUp".ToUpper())   //区分是波次还是订单出入库打印箱号标签
                {
                    PickSowingStorerType = dr["SowingType"].ToString();
                    if (PickSowingStorerType == "1")    //多租户
                    {
                        billModuleCode = "WMS_MaterialBoxUp_Cust";
                        lblSourceBill.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp42");
                        gvcSourceBillNo.Caption = FrmWMS_GetRes.GetInfo("WMS_PrintLabel3");
                    }
                    else
                    {
                        billModuleCode = "WMS_MaterialBoxUp";
                        lblSourceBill.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp43");
                        gvcSourceBillNo.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp43");
                    }
                }

                InitSourceBillNo();
            }
        }
        #endregion

        /// <summary>
        /// 单据刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // A wave is always required, and in either box-up mode at least one source bill or
            // storer must also be chosen.
            if (string.IsNullOrEmpty(this.gluProBillNo.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", lblProBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.FormNullField));
                gluProBillNo.Focus();
                return;
            }
            if ((billModuleCode.ToUpper() == "WMS_MaterialBoxUp".ToUpper())
                || (billModuleCode.ToUpper() == "WMS_MaterialBoxUp_Cust".ToUpper()))
            {
                if (string.IsNullOrEmpty(this.pluSourceBillNo.IdTextEdit.Text.Trim()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", lblSourceBill.Text + HKMsgInfo.GetResString(HKTipInfo.FormNullField));
                    pluSourceBillNo.Focus();
                    return;
                }
            }

            // The wait dialog is closed in the finally block, so it does not stay open when the
            // query throws.
            DevExpress.Utils.WaitDialogForm dlg = new DevExpress.Utils.WaitDialogForm(FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
            try
            {
                // Box code and material text narrow the result, and WhereValue carries the chosen
                // source bills or storers.
                DataSet Ds = WMS_ScanParam.GetPrintBoxLabelData(billModuleCode, gluProBillNo.Text.Trim(), pluSourceBillNo.WhereValue.Trim(), "", txtBoxCode.Text.Trim(), txtMaterail.Text.Trim());

                // Loads weight and size for every box of the wave regardless of the source-bill
                // filter; MasterPositionChanged looks boxes up here by BoxID.
                string sql = @"
SELECT DISTINCT a.BoxID, a.BoxCode, a.BoxWeight, a.BoxSize
FROM   Wms_MaterialBoxMaster a
       INNER JOIN Wms_MaterialBoxDetail b
         ON a.CompanyID = b.CompanyID
         AND a.BoxID = b.BoxID
WHERE  a.CompanyID = '{0}'
AND    b.WaveBillNo = '{1}'
";
                dtBoxInfo = FacPUB.Wordbook.ExecutQuery(string.Format(sql, FacPUB.SysParam.Company, WMS_ScanParam.SF(gluProBillNo.Text.Trim())));


                // The first table becomes the box list and the second the item lines; a result
                // with no tables leaves the previous grids untouched.
                if (Ds.Tables.Count > 0)
                {
                    dtMaster = Ds.Tables[0];
                    dtDetail = Ds.Tables[1];
                    // The manager for the new view is taken from the form's BindingContext so
                    // focus moves in grdMaster raise PositionChanged.
                    MasterPoint = this.BindingContext[dtMaster.DefaultView];
                    MasterPoint.PositionChanged += new EventHandler(MasterPositionChanged);
                    grdMaster.DataSource = dtMaster.DefaultView;
                    gvMaster.BestFitColumns();
                    // Called once directly so the detail grid and box panel show the first box
                    // without waiting for a focus change.
                    MasterPositionChanged(MasterPoint, e);
                }
            }
            finally
            {
                dlg.Close(); dlg = null;
            }
        }

        /// <summary>
        /// 焦点变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void MasterPositionChanged(object sender, System.EventArgs e)
        {
            // An out-of-range position leaves _boxID empty, so the filter becomes BoxID = '' and
            // the detail grid shows only rows with an empty BoxID.
            _boxID = string.Empty;
            if (MasterPoint.Position >= 0 && MasterPoint.Position < MasterPoint.Count)
            {
                materialRow = dtMaster.DefaultView[MasterPoint.Position] as System.Data.DataRowView;
                _boxID = materialRow["BoxID"].ToString();
            }
            else
            {
                materialRow = null;
            }
            dtDetail.DefaultView.RowFilter = " BoxID = '" + _boxID + "' ";
            grdDetail.DataSource = dtDetail.DefaultView;
            gvDetail.BestFitColumns();

            #region 自动填充箱信息
            // When the focused box is found in dtBoxInfo its code, weight and size fill the side
            // panel and edit mode is reset to read-only; if it is not found, the panel keeps its
            // previous values.
            if (!FrmWMS_Base.isNull(dtBoxInfo))//已生成过箱号
            {
                DataRow[] dr = dtBoxInfo.Select(" BoxID = '" + _boxID + "' ");
                if (dr.Length > 0)
                {
                    string BoxCode = dr[0]["BoxCode"].ToString();
                    string BoxWeight = dr[0]["BoxWeight"].ToString();
                    string BoxSize = dr[0]["BoxSize"].ToString();
                    txtBoxNo.Text = BoxCode;
                    txtBoxWeight.Text = BoxWeight;
                    txtBoxSize.Text = BoxSize;

                    isEditBoxInfo = false;
                    btnEditBox.Text = "修改";
                    txtBoxNo.Properties.ReadOnly = true;
                    txtBoxWeight.Properties.ReadOnly = true;
                    txtBoxSize.Properties.ReadOnly = true;
                }
            }
            #endregion
        }

        /// <summary>
        /// 箱号编号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBoxCode_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer also attaches this handler to the box number, weight and size fields,
            // so Enter in any of them jumps to the material field.
            if (e.KeyCode == Keys.Return)
            {
                txtMaterail.Focus();
            }
        }

        /// <summary>
        /// 备货通知单编号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMaterail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the material field moves on to the master grid to start ticking boxes.
                grdMaster.Focus();
            }
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // F8, F9 and F10 fire only when their buttons are visible and enabled, which happens
            // only in box-up mode; F11 and F12 always fire. The Alt+A, Alt+U and Alt+C checks
            // below run independently of this switch.
            switch (e.KeyCode)
            {
                case Keys.F2: //箱号
                    txtBoxCode.Focus();
                    break;
                case Keys.F3:   //货品ID或货号
                    txtMaterail.Focus();
                    break;
                case Keys.F4: //波次号
                    gluProBillNo.Focus();
                    break;
                case Keys.F5:
                    btnRefresh_Click(btnRefresh, e);   //刷新
                    break;
                case Keys.F7:
                    pluSourceBillNo.Focus();    //来源单据
                    break;
                case Keys.F9:
                    if (btnPreviewBoxDetail.Visible && btnPreviewBoxDetail.Enabled)
                    {
                        btnPreviewBoxDetail_Click(btnPreviewBoxDetail, e);    //预览装箱明细
                    }
                    break;
                case Keys.F8:
                    if (BtnDeleteBox.Visible && BtnDeleteBox.Enabled)
                    {
                        BtnDeleteBox_Click(BtnDeleteBox, e);
                    }
                    break;
                case Keys.F10:
                    if (BtnPrintBoxDetail.Visible && BtnPrintBoxDetail.Enabled)
                    {
                        BtnPrintBoxDetail_Click(BtnPrintBoxDetail, e);    //打印装箱明细
                    }
                    break;
                case Keys.F11:
                    BtnPreview_Click(BtnPreview, e);    //预览
                    break;
                case Keys.F12:
                    BtnPrint_Click(BtnPrint, e);        //打印
                    break;
                case Keys.Escape:
                    this.Close();       //退出
                    break;
                case Keys.F6:
                    break;
            }

            if (e.Alt && e.KeyCode == Keys.A)
            {
                LinkASelect_OpenLink(sender, new DevExpress.XtraEditors.Controls.OpenLinkEventArgs(""));    //全选
            }
            if (e.Alt && e.KeyCode == Keys.U)
            {
                LinkUSelect_OpenLink(sender, new DevExpress.XtraEditors.Controls.OpenLinkEventArgs(""));    //反选
            }
            if (e.Alt && e.KeyCode == Keys.C)
            {
                LinkCSelect_OpenLink(sender, new DevExpress.XtraEditors.Controls.OpenLinkEventArgs(""));    //全消
            }
        }


        private void BtnPreview_Click(object sender, EventArgs e)
        {
            // Type 2 is the preview mode; the loaded data is cleared afterwards just as after
            // printing.
            Print(2);
            ClearData();
        }

        /// <summary>
        /// Resets the source-bill selection, both grids, both tables and the box code field. Print
        /// and delete return at once until the next refresh; the material field, the box panel and
        /// dtBoxInfo are kept.
        /// </summary>
        private void ClearData()
        {
            pluSourceBillNo.IDValue = ""; pluSourceBillNo.NameValue = ""; pluSourceBillNo.CodeValue = "";
            grdMaster.DataSource = null;
            grdDetail.DataSource = null;
            dtMaster = null;
            dtDetail = null;
            txtBoxCode.Text = "";
        }

        protected void BtnPrint_Click(object sender, EventArgs e)
        {
            Print(1);
            ClearData();
        }

        private void Print(int type)
        {
            // Does nothing when no data has been loaded or the box list is empty.
            if (dtMaster == null) return;
            if (dtMaster.Rows.Count == 0) return;
            string sourceBillNO = string.Empty;
            DataRow[] listSelect = dtMaster.Select(" Flag = 1 ");
            // In either box-up mode each new run of SourceBillNo values is checked. A failed check
            // asks the user whether to continue, and answering no aborts the print. Other module
            // codes skip the checks.
            if (listSelect.Length > 0)
            {
                if (billModuleCode.ToUpper() == "WMS_MaterialBoxUp".ToUpper())
                {
                    sourceBillNO = string.Empty;
                    foreach (DataRow dr in listSelect)
                    {
                        if (sourceBillNO != dr["SourceBillNo"].ToString())
                        {
                            // Unlike printBoxDetail, a result of 0 here only asks for confirmation
                            // instead of stopping outright.
                            if (WMS_ScanParam.CheckPickTaskIsFinished(ProBillNo, dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString(), "", "5", true, false) == 0)
                            {
                                if (!WMS_ScanParam.ShowAndPlayAsterisk(string.Format(FrmWMS_GetRes.GetInfo("WMS_PrintLabel6"), dr["SourceBillNo"].ToString())))
                                {
                                    return;
                                }
                            }
                        }
                        sourceBillNO = dr["SourceBillNo"].ToString();
                    }
                }
                else if (billModuleCode.ToUpper() == "WMS_MaterialBoxUp_Cust".ToUpper())
                {
                    sourceBillNO = string.Empty;
                    foreach (DataRow dr in listSelect)
                    {
                        if (sourceBillNO != dr["SourceBillNo"].ToString())
                        {
                            // The storer-mode check is keyed by VendCustID and SowingStorerID,
                            // while the run detection above uses SourceBillNo.
                            if (WMS_ScanParam.CheckProjectVendCustPick("WMS_MaterialBoxUp_Cust", ProBillNo, dr["VendCustID"].ToString(), dr["SowingStorerID"].ToString(), "2", "5", false))
                            {
                                if (!WMS_ScanParam.ShowAndPlayAsterisk(string.Format(FrmWMS_GetRes.GetInfo("WMS_PrintLabel5"), dr["VendCustName"].ToString())))
                                {
                                    return;
                                }
                            }
                        }
                        sourceBillNO = dr["SourceBillNo"].ToString();
                    }
                }
                string strBoxID = string.Empty;
                foreach (DataRow dr in listSelect)
                {
                    // Builds a quoted, comma-separated ID list for an IN clause: boxes B1 and B2
                    // give "'B1','B2'" after the trailing comma is trimmed.
                    strBoxID = strBoxID + "'" + dr["BoxID"].ToString() + "',";
                }
                if (!string.IsNullOrEmpty(strBoxID))
                {
                    strBoxID = strBoxID.TrimEnd(',');
                }

                // Printer and report template are looked up by setting key, with the .repx file
                // name passed along.
                string printName = WMS_PrintData.GetPrinterName("BoxPrint");
                string reportFileName = WMS_PrintData.GetPrintFileName("BoxUpPrintTemplateID", "WMS_MaterialBoxUpPrint.repx");
                WMS_PrintData.PrintMaterialBoxUp(billModuleCode, type, strBoxID, reportFileName, printName);
                //如果开启分播箱验货标签打印，那么需要额外打印一张验货标签
                if (isPrintSplit)
                {
                    printName = WMS_PrintData.GetPrinterName("BoxPrint2");
                    reportFileName = WMS_PrintData.GetPrintFileName("BoxUp2PrintTemplateID", "WMS_MaterialBoxUpPrint2.repx");
                    WMS_PrintData.PrintMaterialBoxUp(billModuleCode, type, strBoxID, reportFileName, printName);
                }
            }
            else
            {
                // No ticked rows shows the WMS_PrintLabel1 message and prints nothing.
                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_PrintLabel1"));
            }

        }

        protected void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 双击选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMaster_DoubleClick(object sender, EventArgs e)
        {
            // Toggles the focused row's Flag: a value of "0" becomes 1 and any other value,
            // including empty, becomes 0. RefreshDataSource repaints the check box.
            if (dtMaster != null)
            {
                if (materialRow != null)
                {
                    if (materialRow["Flag"].ToString() == "0")
                    {
                        materialRow["Flag"] = 1;
                    }
                    else
                    {
                        materialRow["Flag"] = 0;
                    }
                    grdMaster.RefreshDataSource();
                }
            }
        }

        /// <summary>
        /// 空格选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMaster_KeyDown(object sender, KeyEventArgs e)
        {
            // Space in the master grid does the same toggle as a double-click.
            if (e.KeyCode == Keys.Space)
            {
                grdMaster_DoubleClick(sender, e);
            }
        }

        /// <summary>
        /// 来源单号弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void plu_LookUpOpen(object sender, System.EventArgs e)
        {
            // Loads the source-bill list for the current ProBillNo each time the popup opens, and
            // only while the selector is shown. Both box-up modes append "_P" to billModuleCode,
            // so "WMS_MaterialBoxUp_Cust" requests "WMS_MaterialBoxUp_Cust_P".
            HK.Controls.PopupLookUpEdit popupLookUpEdit = (HK.Controls.PopupLookUpEdit)sender;
            if (pluSourceBillNo.Visible)
            {
                DataTable dtSourceBill = null;
                if (billModuleCode.ToUpper() == "WMS_MaterialBoxUp".ToUpper())
                {
                    dtSourceBill = WMS_ScanParam.GetProjectSourceBill(billModuleCode + "_P", ProBillNo, WMS_ScanParam.PersonnelID);
                }
                else if (billModuleCode.ToUpper() == "WMS_MaterialBoxUp_Cust".ToUpper())
                {
                    dtSourceBill = WMS_ScanParam.GetProjectSourceBill(billModuleCode + "_P", ProBillNo, WMS_ScanParam.PersonnelID);
                }
                else
                {
                    dtSourceBill = WMS_ScanParam.GetProjectSourceBill(billModuleCode, ProBillNo, WMS_ScanParam.PersonnelID);
                }
                popupLookUpEdit.DataSource = dtSourceBill;
            }
        }

        protected override void plu_LookUpRefresh(object sender, System.EventArgs e)
        {
        }

        protected override void plu_LookUpOpenBase(object sender, System.EventArgs e)
        {
            // Only delegates to the base form's handler.
            base.plu_LookUpOpenBase(sender, e);
        }

        //修改箱号
        private void btnEditBox_Click(object sender, EventArgs e)
        {
            // First click unlocks weight and size; the box number stays read-only. Second click
            // writes both values to Wms_MaterialBoxMaster for the focused _boxID, relocks the
            // fields and reloads dtBoxInfo so later focus changes show the saved values. Nothing
            // happens before a refresh.
            if (FrmWMS_Base.isNull(dtMaster))
            {
                return;
            }
            if (isEditBoxInfo)
            {
                string sql = @"
UPDATE a
SET    a.BoxWeight = '{0}', a.BoxSize = '{1}'
FROM   Wms_MaterialBoxMaster a
WHERE  a.CompanyID = '{2}'
AND    a.BoxID = '{3}'
";
                // Weight and size are stored as entered in the text fields, with no numeric
                // parsing on this side.
                FacPUB.Wordbook.ExecutSql(string.Format(sql, WMS_ScanParam.SF(txtBoxWeight.Text), WMS_ScanParam.SF(txtBoxSize.Text), FacPUB.SysParam.Company, WMS_ScanParam.SF(_boxID)));

                isEditBoxInfo = false;
                btnEditBox.Text = "修改";
                txtBoxWeight.Properties.ReadOnly = true;
                txtBoxSize.Properties.ReadOnly = true;

                sql = @"
SELECT DISTINCT a.BoxID, a.BoxCode, a.BoxWeight, a.BoxSize
FROM   Wms_MaterialBoxMaster a
       INNER JOIN Wms_MaterialBoxDetail b
         ON a.CompanyID = b.CompanyID
         AND a.BoxID = b.BoxID
WHERE  a.CompanyID = '{0}'
AND    b.WaveBillNo = '{1}'
";
                // Reloaded from the wave number still in the lookup, the same query used during
                // refresh.
                dtBoxInfo = FacPUB.Wordbook.ExecutQuery(string.Format(sql, FacPUB.SysParam.Company, WMS_ScanParam.SF(gluProBillNo.Text.Trim())));
            }
            else
            {
                isEditBoxInfo = true;
                btnEditBox.Text = "保存";
                txtBoxWeight.Properties.ReadOnly = false;
                txtBoxSize.Properties.ReadOnly = false;
            }
        }


        #endregion
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when called from Dispose, then lets the base
            // form release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计

        /// <summary>
        /// Builds the layout: filter fields on top, action buttons at the bottom, and in the middle
        /// the box grid, a splitter, the detail grid and a right-hand box info panel. KeyPreview is
        /// turned on here, and the KeyDown handlers of the text fields and btnEditBox's Click are
        /// attached here rather than in InitControl.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pluSourceBillNo = new HK.Controls.PopupLookUpEdit();
            this.lblSourceBill = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gluProBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblProBillNo = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBoxCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBoxCode = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.txtMaterail = new DevExpress.XtraEditors.TextEdit();
            this.lblMaterialID = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnPreviewBoxDetail = new DevExpress.XtraEditors.SimpleButton();
            this.BtnPrintBoxDetail = new DevExpress.XtraEditors.SimpleButton();
            this.BtnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.LinkCSelect = new DevExpress.XtraEditors.HyperLinkEdit();
            this.LinkUSelect = new DevExpress.XtraEditors.HyperLinkEdit();
            this.LinkASelect = new DevExpress.XtraEditors.HyperLinkEdit();
            this.BtnExit = new DevExpress.XtraEditors.SimpleButton();
            this.BtnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOperateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcVendCustName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.grdMaster = new DevExpress.XtraGrid.GridControl();
            this.gvMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBoxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcVendCustName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSourceBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtBoxSize = new DevExpress.XtraEditors.TextEdit();
            this.txtBoxWeight = new DevExpress.XtraEditors.TextEdit();
            this.btnEditBox = new DevExpress.XtraEditors.SimpleButton();
            this.txtBoxNo = new DevExpress.XtraEditors.TextEdit();
            this.lbl_BoxSize = new System.Windows.Forms.Label();
            this.lbl_BoxWeight = new System.Windows.Forms.Label();
            this.lbl_BoxNo = new System.Windows.Forms.Label();
            this.BtnDeleteBox = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaterail.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LinkCSelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkUSelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkASelect.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pluSourceBillNo);
            this.panel1.Controls.Add(this.lblSourceBill);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.gluProBillNo);
            this.panel1.Controls.Add(this.lblProBillNo);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtBoxCode);
            this.panel1.Controls.Add(this.lblBoxCode);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.txtMaterail);
            this.panel1.Controls.Add(this.lblMaterialID);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(851, 60);
            this.panel1.TabIndex = 0;
            // 
            // pluSourceBillNo
            // 
            this.pluSourceBillNo.BindCodeField = "";
            this.pluSourceBillNo.CodeFieldWidth = 0;
            this.pluSourceBillNo.ControlSelectType = "0";
            this.pluSourceBillNo.DataSource = null;
            this.pluSourceBillNo.DetailField = "";
            this.pluSourceBillNo.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluSourceBillNo.FilterCondition = "";
            this.pluSourceBillNo.IsExpandAll = true;
            this.pluSourceBillNo.Location = new System.Drawing.Point(369, 5);
            this.pluSourceBillNo.MoreSelect = false;
            this.pluSourceBillNo.Name = "pluSourceBillNo";
            this.pluSourceBillNo.ReadOnly = false;
            this.pluSourceBillNo.RootTitle = "tree_root";
            this.pluSourceBillNo.ShowCodeField = false;
            this.pluSourceBillNo.Size = new System.Drawing.Size(160, 21);
            this.pluSourceBillNo.SubRecordField = "";
            this.pluSourceBillNo.TabIndex = 17;
            this.pluSourceBillNo.TextCodeReadOnly = true;
            this.pluSourceBillNo.TextReadOnly = true;
            // 
            // lblSourceBill
            // 
            this.lblSourceBill.AutoSize = true;
            this.lblSourceBill.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSourceBill.Location = new System.Drawing.Point(290, 9);
            this.lblSourceBill.Name = "lblSourceBill";
            this.lblSourceBill.Size = new System.Drawing.Size(53, 12);
            this.lblSourceBill.TabIndex = 15;
            this.lblSourceBill.Text = "来源单号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(338, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "(F7)";
            // 
            // gluProBillNo
            // 
            this.gluProBillNo.Location = new System.Drawing.Point(111, 5);
            this.gluProBillNo.Name = "gluProBillNo";
            this.gluProBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluProBillNo.Properties.NullText = "";
            this.gluProBillNo.Properties.View = this.gridLookUpEdit1View;
            this.gluProBillNo.Size = new System.Drawing.Size(170, 21);
            this.gluProBillNo.TabIndex = 0;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // lblProBillNo
            // 
            this.lblProBillNo.AutoSize = true;
            this.lblProBillNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProBillNo.Location = new System.Drawing.Point(12, 9);
            this.lblProBillNo.Name = "lblProBillNo";
            this.lblProBillNo.Size = new System.Drawing.Size(41, 12);
            this.lblProBillNo.TabIndex = 12;
            this.lblProBillNo.Text = "波次号";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(48, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "(F4)";
            // 
            // txtBoxCode
            // 
            this.txtBoxCode.EditValue = "";
            this.txtBoxCode.Location = new System.Drawing.Point(369, 31);
            this.txtBoxCode.Name = "txtBoxCode";
            this.txtBoxCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxCode.Properties.Appearance.Options.UseFont = true;
            this.txtBoxCode.Size = new System.Drawing.Size(160, 21);
            this.txtBoxCode.TabIndex = 3;
            this.txtBoxCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxCode_KeyDown);
            // 
            // lblBoxCode
            // 
            this.lblBoxCode.AutoSize = true;
            this.lblBoxCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBoxCode.Location = new System.Drawing.Point(290, 36);
            this.lblBoxCode.Name = "lblBoxCode";
            this.lblBoxCode.Size = new System.Drawing.Size(29, 12);
            this.lblBoxCode.TabIndex = 9;
            this.lblBoxCode.Text = "箱号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(315, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "(F2)";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefresh.Appearance.Options.UseFont = true;
            this.btnRefresh.ImageIndex = 3;
            this.btnRefresh.Location = new System.Drawing.Point(543, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(87, 50);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "刷新(F5)";
            // 
            // txtMaterail
            // 
            this.txtMaterail.EditValue = "";
            this.txtMaterail.Location = new System.Drawing.Point(111, 31);
            this.txtMaterail.Name = "txtMaterail";
            this.txtMaterail.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMaterail.Properties.Appearance.Options.UseFont = true;
            this.txtMaterail.Size = new System.Drawing.Size(170, 21);
            this.txtMaterail.TabIndex = 2;
            this.txtMaterail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMaterail_KeyDown);
            // 
            // lblMaterialID
            // 
            this.lblMaterialID.AutoSize = true;
            this.lblMaterialID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMaterialID.Location = new System.Drawing.Point(10, 36);
            this.lblMaterialID.Name = "lblMaterialID";
            this.lblMaterialID.Size = new System.Drawing.Size(77, 12);
            this.lblMaterialID.TabIndex = 5;
            this.lblMaterialID.Text = "货品ID或货号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(84, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "(F3)";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.BtnDeleteBox);
            this.panel2.Controls.Add(this.btnPreviewBoxDetail);
            this.panel2.Controls.Add(this.BtnPrintBoxDetail);
            this.panel2.Controls.Add(this.BtnPreview);
            this.panel2.Controls.Add(this.LinkCSelect);
            this.panel2.Controls.Add(this.LinkUSelect);
            this.panel2.Controls.Add(this.LinkASelect);
            this.panel2.Controls.Add(this.BtnExit);
            this.panel2.Controls.Add(this.BtnPrint);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 411);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(851, 36);
            this.panel2.TabIndex = 1;
            // 
            // btnPreviewBoxDetail
            // 
            this.btnPreviewBoxDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreviewBoxDetail.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreviewBoxDetail.Appearance.Options.UseFont = true;
            this.btnPreviewBoxDetail.Location = new System.Drawing.Point(295, 6);
            this.btnPreviewBoxDetail.Name = "btnPreviewBoxDetail";
            this.btnPreviewBoxDetail.Size = new System.Drawing.Size(110, 25);
            this.btnPreviewBoxDetail.TabIndex = 10;
            this.btnPreviewBoxDetail.Text = "预览装箱明细(F9)";
            // 
            // BtnPrintBoxDetail
            // 
            this.BtnPrintBoxDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPrintBoxDetail.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrintBoxDetail.Appearance.Options.UseFont = true;
            this.BtnPrintBoxDetail.Location = new System.Drawing.Point(409, 6);
            this.BtnPrintBoxDetail.Name = "BtnPrintBoxDetail";
            this.BtnPrintBoxDetail.Size = new System.Drawing.Size(110, 25);
            this.BtnPrintBoxDetail.TabIndex = 9;
            this.BtnPrintBoxDetail.Text = "打印装箱明细(F10)";
            // 
            // BtnPreview
            // 
            this.BtnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPreview.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPreview.Appearance.Options.UseFont = true;
            this.BtnPreview.Location = new System.Drawing.Point(523, 6);
            this.BtnPreview.Name = "BtnPreview";
            this.BtnPreview.Size = new System.Drawing.Size(110, 25);
            this.BtnPreview.TabIndex = 0;
            this.BtnPreview.Text = "预览(F11)";
            // 
            // LinkCSelect
            // 
            this.LinkCSelect.EditValue = "全消(C)";
            this.LinkCSelect.Location = new System.Drawing.Point(107, 7);
            this.LinkCSelect.Name = "LinkCSelect";
            this.LinkCSelect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LinkCSelect.Properties.Appearance.Options.UseBackColor = true;
            this.LinkCSelect.Properties.AutoHeight = false;
            this.LinkCSelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LinkCSelect.Size = new System.Drawing.Size(46, 20);
            this.LinkCSelect.TabIndex = 8;
            // 
            // LinkUSelect
            // 
            this.LinkUSelect.EditValue = "反选(A)";
            this.LinkUSelect.Location = new System.Drawing.Point(57, 7);
            this.LinkUSelect.Name = "LinkUSelect";
            this.LinkUSelect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LinkUSelect.Properties.Appearance.Options.UseBackColor = true;
            this.LinkUSelect.Properties.AutoHeight = false;
            this.LinkUSelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LinkUSelect.Size = new System.Drawing.Size(46, 20);
            this.LinkUSelect.TabIndex = 7;
            // 
            // LinkASelect
            // 
            this.LinkASelect.EditValue = "全选(A)";
            this.LinkASelect.Location = new System.Drawing.Point(7, 7);
            this.LinkASelect.Name = "LinkASelect";
            this.LinkASelect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LinkASelect.Properties.Appearance.Options.UseBackColor = true;
            this.LinkASelect.Properties.AutoHeight = false;
            this.LinkASelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LinkASelect.Size = new System.Drawing.Size(46, 20);
            this.LinkASelect.TabIndex = 6;
            // 
            // BtnExit
            // 
            this.BtnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnExit.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(751, 6);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(90, 25);
            this.BtnExit.TabIndex = 2;
            this.BtnExit.Text = "退出(Esc)";
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPrint.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrint.Appearance.Options.UseFont = true;
            this.BtnPrint.Location = new System.Drawing.Point(637, 6);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(110, 25);
            this.BtnPrint.TabIndex = 1;
            this.BtnPrint.Text = "打印(F12)";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 60);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(851, 351);
            this.panel3.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panel5.Controls.Add(this.grdDetail);
            this.panel5.Controls.Add(this.splitter1);
            this.panel5.Controls.Add(this.grdMaster);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(650, 351);
            this.panel5.TabIndex = 10;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(322, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(328, 351);
            this.grdDetail.TabIndex = 1;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcMaterialCode,
            this.gvcSizeName,
            this.gvcQty,
            this.gvcOperateName,
            this.gvcVendCustName,
            this.gvcMaterialID,
            this.gvcMaterialShortName});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 0;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 2;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 3;
            // 
            // gvcOperateName
            // 
            this.gvcOperateName.Caption = "类型";
            this.gvcOperateName.FieldName = "OperateNode";
            this.gvcOperateName.Name = "gvcOperateName";
            this.gvcOperateName.Visible = true;
            this.gvcOperateName.VisibleIndex = 5;
            // 
            // gvcVendCustName
            // 
            this.gvcVendCustName.Caption = "播种对象";
            this.gvcVendCustName.FieldName = "VendCustName";
            this.gvcVendCustName.Name = "gvcVendCustName";
            this.gvcVendCustName.Visible = true;
            this.gvcVendCustName.VisibleIndex = 6;
            // 
            // gvcMaterialID
            // 
            this.gvcMaterialID.Caption = "货品ID";
            this.gvcMaterialID.FieldName = "MaterialID";
            this.gvcMaterialID.Name = "gvcMaterialID";
            this.gvcMaterialID.Visible = true;
            this.gvcMaterialID.VisibleIndex = 1;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品简称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 4;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.White;
            this.splitter1.Location = new System.Drawing.Point(319, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 351);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // grdMaster
            // 
            this.grdMaster.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdMaster.Location = new System.Drawing.Point(0, 0);
            this.grdMaster.MainView = this.gvMaster;
            this.grdMaster.Name = "grdMaster";
            this.grdMaster.Size = new System.Drawing.Size(319, 351);
            this.grdMaster.TabIndex = 0;
            this.grdMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaster});
            // 
            // gvMaster
            // 
            this.gvMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcBoxCode,
            this.gvcVendCustName2,
            this.gvcSourceBillNo});
            this.gvMaster.GridControl = this.grdMaster;
            this.gvMaster.Name = "gvMaster";
            this.gvMaster.OptionsView.ColumnAutoWidth = false;
            this.gvMaster.OptionsView.ShowGroupPanel = false;
            // 
            // gvcFlag
            // 
            this.gvcFlag.Caption = "选择";
            this.gvcFlag.FieldName = "Flag";
            this.gvcFlag.Name = "gvcFlag";
            this.gvcFlag.Visible = true;
            this.gvcFlag.VisibleIndex = 0;
            this.gvcFlag.Width = 50;
            // 
            // gvcBoxCode
            // 
            this.gvcBoxCode.Caption = "箱号";
            this.gvcBoxCode.FieldName = "BoxCode";
            this.gvcBoxCode.Name = "gvcBoxCode";
            this.gvcBoxCode.OptionsColumn.AllowEdit = false;
            this.gvcBoxCode.Visible = true;
            this.gvcBoxCode.VisibleIndex = 1;
            this.gvcBoxCode.Width = 59;
            // 
            // gvcVendCustName2
            // 
            this.gvcVendCustName2.Caption = "往来单位";
            this.gvcVendCustName2.FieldName = "VendCustName";
            this.gvcVendCustName2.Name = "gvcVendCustName2";
            this.gvcVendCustName2.OptionsColumn.AllowEdit = false;
            this.gvcVendCustName2.Visible = true;
            this.gvcVendCustName2.VisibleIndex = 2;
            // 
            // gvcSourceBillNo
            // 
            this.gvcSourceBillNo.Caption = "来源单";
            this.gvcSourceBillNo.FieldName = "SourceBillNo";
            this.gvcSourceBillNo.Name = "gvcSourceBillNo";
            this.gvcSourceBillNo.OptionsColumn.AllowEdit = false;
            this.gvcSourceBillNo.Visible = true;
            this.gvcSourceBillNo.VisibleIndex = 3;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.txtBoxSize);
            this.panel4.Controls.Add(this.txtBoxWeight);
            this.panel4.Controls.Add(this.btnEditBox);
            this.panel4.Controls.Add(this.txtBoxNo);
            this.panel4.Controls.Add(this.lbl_BoxSize);
            this.panel4.Controls.Add(this.lbl_BoxWeight);
            this.panel4.Controls.Add(this.lbl_BoxNo);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(650, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(201, 351);
            this.panel4.TabIndex = 2;
            // 
            // txtBoxSize
            // 
            this.txtBoxSize.EditValue = "";
            this.txtBoxSize.Location = new System.Drawing.Point(20, 171);
            this.txtBoxSize.Name = "txtBoxSize";
            this.txtBoxSize.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxSize.Properties.Appearance.Options.UseFont = true;
            this.txtBoxSize.Size = new System.Drawing.Size(160, 21);
            this.txtBoxSize.TabIndex = 3;
            this.txtBoxSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxCode_KeyDown);
            // 
            // txtBoxWeight
            // 
            this.txtBoxWeight.EditValue = "";
            this.txtBoxWeight.Location = new System.Drawing.Point(20, 112);
            this.txtBoxWeight.Name = "txtBoxWeight";
            this.txtBoxWeight.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxWeight.Properties.Appearance.Options.UseFont = true;
            this.txtBoxWeight.Size = new System.Drawing.Size(160, 21);
            this.txtBoxWeight.TabIndex = 3;
            this.txtBoxWeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxCode_KeyDown);
            // 
            // btnEditBox
            // 
            this.btnEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditBox.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEditBox.Appearance.Options.UseFont = true;
            this.btnEditBox.Location = new System.Drawing.Point(45, 295);
            this.btnEditBox.Name = "btnEditBox";
            this.btnEditBox.Size = new System.Drawing.Size(110, 25);
            this.btnEditBox.TabIndex = 0;
            this.btnEditBox.Text = "修改";
            this.btnEditBox.Click += new System.EventHandler(this.btnEditBox_Click);
            // 
            // txtBoxNo
            // 
            this.txtBoxNo.EditValue = "";
            this.txtBoxNo.Location = new System.Drawing.Point(20, 49);
            this.txtBoxNo.Name = "txtBoxNo";
            this.txtBoxNo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxNo.Properties.Appearance.Options.UseFont = true;
            this.txtBoxNo.Size = new System.Drawing.Size(160, 21);
            this.txtBoxNo.TabIndex = 3;
            this.txtBoxNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxCode_KeyDown);
            // 
            // lbl_BoxSize
            // 
            this.lbl_BoxSize.AutoSize = true;
            this.lbl_BoxSize.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BoxSize.Location = new System.Drawing.Point(20, 147);
            this.lbl_BoxSize.Name = "lbl_BoxSize";
            this.lbl_BoxSize.Size = new System.Drawing.Size(29, 12);
            this.lbl_BoxSize.TabIndex = 9;
            this.lbl_BoxSize.Text = "箱型";
            // 
            // lbl_BoxWeight
            // 
            this.lbl_BoxWeight.AutoSize = true;
            this.lbl_BoxWeight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BoxWeight.Location = new System.Drawing.Point(20, 87);
            this.lbl_BoxWeight.Name = "lbl_BoxWeight";
            this.lbl_BoxWeight.Size = new System.Drawing.Size(41, 12);
            this.lbl_BoxWeight.TabIndex = 9;
            this.lbl_BoxWeight.Text = "箱重量";
            // 
            // lbl_BoxNo
            // 
            this.lbl_BoxNo.AutoSize = true;
            this.lbl_BoxNo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_BoxNo.Location = new System.Drawing.Point(20, 21);
            this.lbl_BoxNo.Name = "lbl_BoxNo";
            this.lbl_BoxNo.Size = new System.Drawing.Size(29, 12);
            this.lbl_BoxNo.TabIndex = 9;
            this.lbl_BoxNo.Text = "箱号";
            // 
            // BtnDeleteBox
            // 
            this.BtnDeleteBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnDeleteBox.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDeleteBox.Appearance.Options.UseFont = true;
            this.BtnDeleteBox.Location = new System.Drawing.Point(179, 6);
            this.BtnDeleteBox.Name = "BtnDeleteBox";
            this.BtnDeleteBox.Size = new System.Drawing.Size(110, 25);
            this.BtnDeleteBox.TabIndex = 11;
            this.BtnDeleteBox.Text = "删除复核箱(F8)";
            // 
            // FrmWMS_PrintLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 447);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.KeyPreview = true;
            this.Name = "FrmWMS_PrintLabel";
            this.ShowInTaskbar = false;
            this.Text = "重打标签";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaterail.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LinkCSelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkUSelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkASelect.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxNo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
