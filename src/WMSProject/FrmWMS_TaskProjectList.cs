/*
 * Drives the warehouse task-project screen: a filtered list of wave or project bills, plus a
 * detail area whose tabs show the personnel assigned to each kind of task, the pick, receipt and
 * stock-count rows, and cross-warehouse adjustment rows. Before each list refresh, RefreshBefore
 * turns the find-panel controls into SQL fragments in billListWhere and recomputes ProjectStatus
 * in the database for the matching bills. BindingDataSource binds the detail tables, and all
 * personnel tabs share one DataView, dvPersonnelInfo, which BindingPersonnel re-filters by
 * TaskType whenever the selected tab changes. Adding or deleting personnel, reassigning a recheck
 * person and deleting a bill each call server-side operations through objBill first and change
 * local rows only after the server reports "0". The master ProjectType decides which tabs are
 * visible and how the box-type lookup is loaded and locked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCls;
using FacBill;
using FacPUB;
using FacSYS;
using FrmPUB;
using Newtonsoft.Json.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace FrmWMS.WMSProject
{
    public partial class FrmWMS_TaskProjectList : FrmBillBasePage_1Z2C
    {
        /// <summary>
        /// 供应商过滤条件
        /// </summary>
        private const string VendorFilter = "(VendProperty like '%1%') ";
        /// <summary>
        /// 客户过滤条件
        /// </summary>
        private const string CustomerFilter = "(CustProperty like '%1%' Or CustProperty like '%2%' Or CustProperty like '%5%' Or CustProperty like '%6%') ";

        /// <summary>
        /// Find-panel bill-number label; its text comes from the designer, and SetControlLanguage
        /// may relabel it.
        /// </summary>
        private Label lblBillNo;
        /// <summary>
        /// Find-panel bill-number text; RefreshBefore matches it anywhere inside BillNo with a LIKE
        /// on both sides.
        /// </summary>
        private TextEdit txtBillNof;
        /// <summary>
        /// Start of the ProjectDate range in the find panel; InitControl sets it to three days
        /// before today.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dteTaskDateS;
        private DevExpress.XtraEditors.DateEdit dteTaskDateE;
        private System.Windows.Forms.Label lblTaskDate;
        /// <summary>
        /// Project-type filter; an empty value or "-1" adds no condition, and any other value is
        /// compared with A.ProjectType.
        /// </summary>
        private LookUpEdit lueProjectType;
        private System.Windows.Forms.Label lblProjectTypeName;
        /// <summary>
        /// Warehouse picker in the find panel; CheckBeforeRefresh blocks a refresh while it is
        /// empty, and its WhereValue is placed inside an IN list.
        /// </summary>
        private HK.Controls.PopupLookUpEdit plu_StockID;
        private Label lblStockName;
        /// <summary>
        /// Warehouse of the open bill in the edit panel; SetModifyMastTable keeps it read-only, and
        /// BindSelectData and the recheck popup read its IDValue.
        /// </summary>
        private HK.Controls.PopupLookUpEdit pluStockID;

        private System.Windows.Forms.Label lbl_StockName;
        private System.Windows.Forms.Label lbl_BillDate;
        private DevExpress.XtraEditors.DateEdit dteBillDate;
        /// <summary>
        /// Editable lookup for the bill's box rule or, for project type 2, its outbound mode;
        /// lueCreateBoxType_EditValueChanged reloads its items and CheckData compares its text with
        /// the stored value.
        /// </summary>
        private LookUpEdit lueCreateBoxType;
        private System.Windows.Forms.Label lbl_CreateBoxTypeName;

        /// <summary>
        /// Warehouse of the loaded bill, trimmed; it reads row 0 of MastTable, so it needs a loaded
        /// master row and feeds the personnel filter and the delete operation.
        /// </summary>
        private string StockID
        {
            get
            {
                return ((Fac_Bill_Base)objBill).MastTable.Rows[0]["StockID"].ToString().Trim();
            }
        }

        /// <summary>
        /// Trimmed ProjectType of the loaded master row, which is read the same way as StockID.
        /// </summary>
        private string ProjectType
        {
            get
            {
                return ((Fac_Bill_Base)objBill).MastTable.Rows[0]["ProjectType"].ToString().Trim();
            }
        }

        /// <summary>
        /// Trimmed Classify value of the loaded master row.
        /// </summary>
        private string Classify
        {
            get
            {
                return ((Fac_Bill_Base)objBill).MastTable.Rows[0]["Classify"].ToString().Trim();
            }
        }
    
        /// <summary>
        /// Detail-table key for the personnel rows of every task type; BindingPersonnel filters one
        /// view of it per tab, and SelectPerson appends new rows to it.
        /// </summary>
        public string MC_DETAIL_1 = "PersonTaskDetail";
        /// <summary>
        /// Detail-table key for the pick rows shown in grdPickJob.
        /// </summary>
        public string MC_DETAIL_2 = "PickTaskDetail";
        /// <summary>
        /// Detail-table key for the receipt rows shown beside the receipt personnel in
        /// grdReceiptDetail.
        /// </summary>
        public string MC_DETAIL_3 = "ReceiptTaskDetail";
        /// <summary>
        /// Detail-table key for the stock-count rows shown in grdPDInfo.
        /// </summary>
        public string MC_DETAIL_4 = "PDTaskDetail";
        public string MC_DETAIL_5 = "BargainNoteBase";
        public string MC_DETAIL_6 = "BargainAccessoryBase";
        public string MC_DETAIL_7 = "BargainReminderBase";

        /// <summary>
        /// The one view over the PersonTaskDetail table that all personnel tabs bind to. Its
        /// RowFilter is rewritten per tab, so row indexes taken from any personnel grid are only
        /// valid while that grid's tab is selected.
        /// </summary>
        private DataView dvPersonnelInfo = null;
        /// <summary>
        /// Module code passed to the constructor; SetModifyMastTable compares it with
        /// "SDInvRec_ProjectList" to hide the putaway tab for project type 0.
        /// </summary>
        private string moduleCode = "";
        private DevExpress.XtraTab.XtraTabPage detailPage4;
        private DevExpress.XtraGrid.GridControl grdReceiptPerson;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReceiptPerson;
        private DevExpress.XtraEditors.XtraScrollableControl pnlSowingPer;
        protected DevExpress.XtraEditors.SimpleButton BtnDelReceipt;
        protected DevExpress.XtraEditors.SimpleButton BtnSelectReceipt;
        private DevExpress.XtraTab.XtraTabPage detailPage6;
        private DevExpress.XtraTab.XtraTabPage detailPage3;
        private DevExpress.XtraTab.XtraTabPage detailPage5;
        private DevExpress.XtraGrid.GridControl grdPickJob;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPickJob;
        private DevExpress.XtraGrid.GridControl grdInPerson;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInPerson;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        protected DevExpress.XtraEditors.SimpleButton BtnDelInPerson;
        protected DevExpress.XtraEditors.SimpleButton BtnSelectInPerson;
        private DevExpress.XtraGrid.GridControl grdRecheckPerson;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRecheckPerson;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        protected DevExpress.XtraEditors.SimpleButton BtnDelRecheck;
        protected DevExpress.XtraEditors.SimpleButton BtnSelectRecheck;
        private DevExpress.XtraEditors.SplitContainerControl splitReceipt;
        private DevExpress.XtraGrid.GridControl grdReceiptDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReceiptDetail;
        protected DevExpress.XtraEditors.SimpleButton BtnSearchSowing;
        private DevExpress.XtraEditors.PopupContainerControl popupCControl;
        public DevExpress.XtraGrid.GridControl grdSelect;
        public DevExpress.XtraGrid.Views.Grid.GridView gvSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private XtraScrollableControl pnlSelectBottom;
        private SimpleButton BtnSelectCancel;
        private SimpleButton BtnSelectOK;
        /// <summary>
        /// Candidate people for the recheck-person popup, built by BindSelectData;
        /// BtnSelectOK_Click reads the focused row through it.
        /// </summary>
        private DataView dvSelect = null;
        /// <summary>
        /// Set only while UpdateLocalCache asks for save SQL, so AppendFieldTable adds its
        /// ReturnSaveSql marker table only during that one call.
        /// </summary>
        private bool IsReturnSave = false;
        //项目日期
        private Label lbl_ProjectDate;
        private DevExpress.XtraEditors.DateEdit dteProjectDate;
        private DevExpress.XtraTab.XtraTabPage detailPage7;
        private DevExpress.XtraGrid.GridControl grdPDInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPDInfo;
        private DevExpress.XtraTab.XtraTabPage detailPage8;
        private DevExpress.XtraGrid.GridControl grdAdjustStock;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAdjustStock;
        private LookUpEdit lueProjectStatus;
        private System.Windows.Forms.Label lblProjectStatusName;
        private TextEdit txtSourceBillno;
        private System.Windows.Forms.Label lblSourceBillno;
        private HK.Controls.PopupLookUpEdit pluInOutStock;
        private System.Windows.Forms.Label lbloutstock;
        private HK.Controls.PopupLookUpEdit pluInVendCustID;
        private System.Windows.Forms.Label lblVendCust;
        protected DevExpress.XtraEditors.SimpleButton BtnDoRecheck;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds only the designer controls, so no bill object, languages, events or lookups are
        /// set up.
        /// </summary>
        public FrmWMS_TaskProjectList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The runtime constructor: the base class binds the module first, and then languages,
        /// control setup, detail grids and lookup data are initialised in that order on top of the
        /// designer controls.
        /// </summary>
        public FrmWMS_TaskProjectList(string moduleCode)
            : base(moduleCode)
        {
            InitializeComponent();
            this.moduleCode = moduleCode;
            // Captions are applied before InitControl, which overwrites three find-panel labels
            // with its own resource strings.
            this.InitLanguage();
            this.InitControl();
            this.CreateDetailGrid();
            InitLookUpData();
        }

        /// <summary>
        /// 初始化单据设置
        /// </summary>
        protected virtual void InitControl()
        {
            // Uses the bill title from the bill object as the form heading, and hides the grid
            // menu and the bill-state label that this screen does not use.
            lblBillName.Text = ((Fac_Bill_Base)this.objBill).BillTitle;
            GridMenu.Visible = false;
            lblBillState.Visible = false;

            // Hooks AppendFieldTable into the bill object so that the save-SQL request made by
            // UpdateLocalCache can receive the ReturnSaveSql table.
            objBill.AppendFieldTable += AppendFieldTable;
            //默认时间
            dteTaskDateS.EditValue = DateTime.Now.AddDays(-3).ToShortDateString();
            // Together with the line above, the default range covers the last three days up to
            // today; RefreshBefore adds 23:59:59 to the end date, so the whole of today is
            // included.
            dteTaskDateE.EditValue = DateTime.Now.ToShortDateString();
                 
            // Strips toolbar actions this screen does not offer; Delete stays visible and is
            // handled by BtnDelete_ItemClick.
            BtnBillCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnEdit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnDelete.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            this.BtnLoadFromFile.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnMove.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnLinkage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnCarry.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBackAudit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnAudit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // Grids can be edited only with add rights; BindingPersonnel narrows this further for
            // the select and delete buttons.
            gvDetailBase.OptionsBehavior.Editable = ifHaveAddRight;
            gvDetailBase2.OptionsBehavior.Editable = ifHaveAddRight;
            gvReceiptPerson.OptionsBehavior.Editable = ifHaveAddRight;

            // Replaces the tab order set up by the designer with receipt, merge, pick, sowing,
            // putaway, recheck, count and adjustment; SetModifyMastTable later hides the ones that
            // do not apply.
            subTab.TabPages.Clear();
            subTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { detailPage4, detailPage2, detailPage3, detailPage1, detailPage5, detailPage6, detailPage7, detailPage8 });
            // Every tab switch re-filters the shared personnel view through BindingPersonnel.
            subTab.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(subTab_SelectedPageChanged);
            BtnSelectReceipt.Click += new EventHandler(this.BtnSelectReceipt_Click);
            BtnDelReceipt.Click += new EventHandler(this.BtnReceiptDel_Click);

            // The inherited detail-1 and detail-2 buttons are reused for the sowing (TaskType 3)
            // and merge (TaskType 1) personnel tabs.
            btnDetail1New.Click += new EventHandler(this.BtnSelectSowing_Click);
            btnDetail1Del.Click += new EventHandler(this.BtnDelSowing_Click);
            btnDetail2New.Click += new EventHandler(this.BtnSelectClassify_Click);
            btnDetail2Del.Click += new EventHandler(this.BtnClassifyDel_Click);
            BtnSelectInPerson.Click += new EventHandler(this.BtnSelectInPerson_Click);
            BtnDelInPerson.Click += new EventHandler(this.BtnDelInPerson_Click);
            BtnSearchSowing.Click += new EventHandler(this.BtnSearchSowing_Click);
            BtnDoRecheck.Click += new EventHandler(BtnDoRecheck_Click);
            //更换复核人:复核人员的人员编码栏位弹出可选人员,确定后更换
            repositoryItemPopupContainerEdit1.PopupControl = popupCControl;
            // The popup may open only for a saved bill; repPopupContainerEdit_QueryPopUp cancels
            // it otherwise and fills the candidate list before it opens.
            repositoryItemPopupContainerEdit1.QueryPopUp += new CancelEventHandler(repPopupContainerEdit_QueryPopUp);
            BtnSelectOK.Click += new EventHandler(BtnSelectOK_Click);
            BtnSelectCancel.Click += new EventHandler(BtnSelectCancel_Click);
            gvSelect.DoubleClick += new EventHandler(gvSelect_DoubleClick);

            // Changing the box-type value reloads the lookup items and label according to
            // ProjectType.
            lueCreateBoxType.EditValueChanged += lueCreateBoxType_EditValueChanged;
            lblVendCust.Text = FrmWMS_GetRes.GetInfo("outconfirmInVendCust");
            lblSourceBillno.Text = FrmWMS_GetRes.GetInfo("outconfirmSourceBillno");
            lbloutstock.Text = FrmWMS_GetRes.GetInfo("outconfirm8");
            // Hides the sowing-info button even though BindingPersonnel enables it.
            BtnSearchSowing.Visible = false;
        }


        #region 界面语言转换

        /// <summary>
        /// 初始化界面对应语言信息
        /// </summary>
        protected virtual void InitLanguage()
        {
            // Relabels the find panel and the master edit panel from the master field-info table
            // of the bill object.
            this.SetControlLanguage(this.pnlFind, ((Fac_Bill_Base)this.objBill).MastFieldInfoTable, 3);
            this.SetControlLanguage(this.pnlEditMast, ((Fac_Bill_Base)this.objBill).MastFieldInfoTable, 4);

            // Tab captions come from resources, except for pick, putaway, recheck and count tabs,
            // which keep their designer text.
            this.detailPage4.Text = FrmWMS_GetRes.GetInfo("TitleCheckPersonInfo");           
            this.detailPage2.Text = FrmWMS_GetRes.GetInfo("TitleClassifyPersonInfo");
            this.detailPage1.Text = FrmWMS_GetRes.GetInfo("TitleOutPersonInfo");
            this.detailPage8.Text = FrmWMS_GetRes.GetInfo("TitleAdjStockTaskInfo");
            // All select buttons copy the caption of btnDetail1New and all delete buttons copy
            // btnDetail1Del, so those two must be set first.
            this.btnDetail1New.Text = FrmGetRes.GetInfo("GTSelect");
            this.btnDetail2New.Text = this.btnDetail1New.Text;
            this.BtnSelectReceipt.Text = this.btnDetail1New.Text;
            this.BtnSelectInPerson.Text = this.btnDetail1New.Text;
            this.btnDetail1Del.Text = FrmGetRes.GetInfo("formToolBtn11");
            this.btnDetail2Del.Text = this.btnDetail1Del.Text;
            this.BtnDelReceipt.Text = this.btnDetail1Del.Text;
            this.BtnDelInPerson.Text = this.btnDetail1Del.Text;
        }

        /// <summary>
        /// 创建人员表格栏位
        /// </summary>
        /// <param name="gvControl">表格控件</param>
        /// <param name="groupPanelText">分组Row提示文字</param>
        /// <param name="conIsSelect">表格是否有选择列</param>
        /// <param name="conCurQty">表格是否有品项数、完成率等扩展列</param>
        private void CreateGridColumnPerson(GridView gvControl, string groupPanelText, bool conIsSelect = true, bool conCurQty = false)
        {
            // An empty caption hides the view caption; any other text is shown as the caption.
            if (groupPanelText == string.Empty)
            {
                gvControl.OptionsView.ShowViewCaption = false;
            }
            else
            {
                gvControl.OptionsView.ShowViewCaption = true;
                gvControl.ViewCaption = groupPanelText;
            }
            gvControl.OptionsView.ShowGroupPanel = false;
            //关掉表头菜单
            gvControl.OptionsMenu.EnableColumnMenu = false;
            gvControl.OptionsMenu.EnableFooterMenu = false;

            gvControl.OptionsView.ShowFooter = true;
            gvControl.OptionsBehavior.Editable = true;
            gvControl.OptionsCustomization.AllowSort = true;
            gvControl.OptionsView.ColumnAutoWidth = false;

            // Removes all existing columns, so the layout is rebuilt from scratch on every call.
            gvControl.Columns.Clear();

            // The resource holds both titles separated by ';', so index 0 is the personnel-code
            // title and index 1 the personnel-name title.
            string[] personFields = FacPUB.Wordbook.GetSingleTitle("Personnel", "PersonnelCode;PersonnelName").Split(';');

            //分派前为选择是否已收货验货列栏位
            if (conIsSelect)
            {
                gvControl.Columns.Add(DevColumn.CreateColumn("check", "IsSelect", FrmWMS_GetRes.GetInfo("GTSelect"),
                                                            "IsSelect", "Int", 55, 0, 5, false));
            }

            // Code and name columns are always added; the select column and the quantity and rate
            // columns depend on the two flags.
            gvControl.Columns.Add(DevColumn.CreateColumn("text", "PersonnelCode", personFields[0],
                                                         "PersonnelCode", 70, 0, 10, true));
            gvControl.Columns.Add(DevColumn.CreateColumn("text", "PersonnelName", personFields[1],
                                                         "PersonnelName", 80, 0, 15, true));
            //已收货验货\合款\拣货\上架
            if (conCurQty)
            {
                gvControl.Columns.Add(DevColumn.CreateColumn("text", "CurQty", FrmWMS_GetRes.GetInfo("GTCurQty"),
                                                             "CurQty", 60, 0, 25, true));
                gvControl.Columns.Add(DevColumn.CreateColumn("text", "CurRate", FrmWMS_GetRes.GetInfo("GTCurRate"),
                                                             "CurRate", 100, 0, 25, true));
            }

            gvControl.Columns.Add(DevColumn.CreateColumn("text", "NoPickQty", FrmWMS_GetRes.GetInfo("GTNoPickQty"),
                                                         "NoPickQty", 80, 0, 30, true));
            gvControl.Columns.Add(DevColumn.CreateColumn("text", "HasFinQty", FrmWMS_GetRes.GetInfo("GTHasFinQty"),
                                                         "HasFinQty", 80, 0, 35, true));
            gvControl.Columns.Add(DevColumn.CreateColumn("text", "FinishedRate", FrmWMS_GetRes.GetInfo("GTFinishedRate"),
                                                         "FinishedRate", 60, 0, 40, true));

            for (int i = 0; i < gvControl.Columns.Count; i++)
            {
                gvControl.Columns[i].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center ;
            }
            //完成率、品项数
            gvControl.Columns["FinishedRate"].DisplayFormat.FormatType = FormatType.Numeric;
            gvControl.Columns["FinishedRate"].DisplayFormat.FormatString = "{0:n2}";
            // CurRate and CurQty exist only when conCurQty was true, hence the null checks;
            // FinishedRate is always added, so it is formatted without a check.
            if (gvControl.Columns["CurRate"] != null)
            {
                gvControl.Columns["CurRate"].DisplayFormat.FormatType = FormatType.Numeric;
                gvControl.Columns["CurRate"].DisplayFormat.FormatString = "{0:n2}";
            }
            if (gvControl.Columns["CurQty"] != null)
            {
                gvControl.Columns["CurQty"].DisplayFormat.FormatType = FormatType.Numeric;
                gvControl.Columns["CurQty"].DisplayFormat.FormatString = "{0:n0}";
            }
        }

        //复核修改人员
        private void gvRecheckPerson_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (dvPersonnelInfo == null || e.FocusedRowHandle < 0)
            {
                return;
            }
            // Locks the recheck grid once a row is focused while personnel data is bound; a
            // negative handle (no row) or an unbound view leaves editability unchanged.
            gvRecheckPerson.OptionsBehavior.Editable = false;
        }
        #endregion
        #region 绑定单据数据

        /// <summary>
        /// 设置单据表格列属性
        /// </summary>
        protected virtual void SetDetailGridColumnProperty()
        {
            // Loads the task-status states once (StateID -1 excluded) and shares the table with
            // every grid set up below.
            DataTable dtState = FacPUB.LookUpData.GetBaseData(base.FormModuleCode,"SysState",
                "StateFixFlag='WmsTaskStatus' And StateID <> -1 ");
            //方案信息
            SetGridColumnVisable(gvDetailBase, dtState, false);
            // The first four personnel grids hide the source-bill columns and OutQty; the recheck
            // and adjustment grids show bill-type names and keep OutQty.
            SetGridColumnVisable(gvDetailBase2, dtState, false);
            SetGridColumnVisable(gvReceiptPerson, dtState, false);
            SetGridColumnVisable(gvInPerson, dtState, false);
            SetGridColumnVisable(gvRecheckPerson, dtState,true,true);
            SetGridColumnVisable(gvAdjustStock, dtState,true, true);

            // Each grid gets its own new lookup repository item, so the bill-type list is loaded
            // once per grid that has the column.
            if (gvReceiptDetail.Columns["SourceBillTypeID"] != null)
            {
                RepositoryItemGridLookUpEdit rilBillType = new RepositoryItemGridLookUpEdit ();
                FrmPublic.SetLookUpEdit(base.FormModuleCode,"BillType", rilBillType, 
                    "BillTypeName", "BillTypeID","BillTypeName",string.Empty, false);
                gvReceiptDetail.Columns["SourceBillTypeID"].ColumnEdit = rilBillType;     
            }

            if (gvPickJob.Columns["SourceBillTypeID"] != null)
            {
                RepositoryItemGridLookUpEdit rilBillType = new RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(FormModuleCode, "BillType", rilBillType, 
                    "BillTypeName", "BillTypeID", "BillTypeName", string.Empty, false);
                gvPickJob.Columns["SourceBillTypeID"].ColumnEdit = rilBillType;
            }

            if (gvPickJob.Columns["PersonnelID"] != null)
            {
                RepositoryItemGridLookUpEdit rilPerson = new RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(FormModuleCode, "Personnel", rilPerson,
                                    "PersonnelName", "PersonnelID", "PersonnelName", string.Empty, false);
                gvPickJob.Columns["PersonnelID"].ColumnEdit = rilPerson;
            }

            if (gvPickJob.Columns["ExpStorerID"] != null)
            {
                gvPickJob.Columns["ExpStorerID"].ColumnEdit = FrmWMSPublic.BindStorer4RIGLUE();
            }

            if (gvPickJob.Columns["SowingStorerID"] != null)
            {
                gvPickJob.Columns["SowingStorerID"].ColumnEdit = FrmWMSPublic.BindStorer4RIGLUE();
            }

            // The pick grid's TaskStatus shows state names through the shared WmsTaskStatus table,
            // with column headers hidden in the dropdown.
            if (gvPickJob.Columns["TaskStatus"] != null)
            {
                RepositoryItemGridLookUpEdit rilState = new RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(dtState, "SysState", rilState,"StateName","StateType","StateName",false);
                rilState.View.OptionsView.ShowColumnHeaders = false;
                gvPickJob.Columns["TaskStatus"].ColumnEdit = rilState;
            }

            if (gvPDInfo.Columns["PersonnelID"] != null)
            {
                RepositoryItemGridLookUpEdit rilPerson = new RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(FormModuleCode, "Personnel", rilPerson,
                                    "PersonnelName", "PersonnelID", "PersonnelName", string.Empty, false);
                gvPDInfo.Columns["PersonnelID"].ColumnEdit = rilPerson;
            }

            if (gvPDInfo.Columns["SourceBillTypeID"] != null)
            {
                RepositoryItemGridLookUpEdit rilBillType = new RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(FormModuleCode, "BillType", rilBillType,
                                    "BillTypeName", "BillTypeID", "BillTypeName", string.Empty, false);
                gvPDInfo.Columns["SourceBillTypeID"].ColumnEdit = rilBillType;
            }

            // The count grid's ConfirmStatus uses a separate state group, WMS_CheckStatus, loaded
            // here instead of the shared table.
            if (gvPDInfo.Columns["ConfirmStatus"] != null)
            {
                DataTable _dtState = FacPUB.LookUpData.GetBaseData(FormModuleCode, "SysState",
                           "StateFixFlag='WMS_CheckStatus' ");
                RepositoryItemGridLookUpEdit rilState = new RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(_dtState, "SysState", rilState, "StateName", "StateType", "StateName", false);
                rilState.View.OptionsView.ShowColumnHeaders = false;
                gvPDInfo.Columns["ConfirmStatus"].ColumnEdit = rilState;
            }
        }

        /// <summary>
        /// 设置方案类型、来源单、来源单据类型栏位是否可见
        /// </summary>
        /// <param name="gvControl">表格控件</param>
        /// <param name="visable">true - 可见 false 不可见</param>
        /// <param name="showOutQty">单号为true出库数量不可见 其余为false 可见</param>
        protected void SetGridColumnVisable(GridView gvControl, DataTable dtState, bool visable, bool showOutQty = false)
        {
            // Any grid with a TaskStatus column gets a status-name lookup, whatever the other two
            // flags are.
            if (gvControl.Columns["TaskStatus"] != null)
            {
                RepositoryItemGridLookUpEdit rilState = new RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(dtState, "SysState", rilState, "StateName", "StateType", "StateName", false);
                rilState.View.OptionsView.ShowColumnHeaders = false;
                gvControl.Columns["TaskStatus"].ColumnEdit = rilState;
            }

            // When visible, only the bill type gets a name lookup and SourceBillNo is left as it
            // is; when not visible, both source columns are hidden.
            if (visable)
            {
                if (gvControl.Columns["SourceBillTypeID"] != null)
                {
                    RepositoryItemGridLookUpEdit rilBillType = new RepositoryItemGridLookUpEdit();
                    FrmPublic.SetLookUpEdit(FormModuleCode, "BillType", rilBillType,
                        "BillTypeName", "BillTypeID", "BillTypeName", string.Empty, false);
                    gvControl.Columns["SourceBillTypeID"].ColumnEdit = rilBillType;
                }
            }
            else
            {
                if (gvControl.Columns["SourceBillTypeID"] != null)
                {
                    gvControl.Columns["SourceBillTypeID"].Visible = false;
                }

                if (gvControl.Columns["SourceBillNo"] != null)
                {
                    gvControl.Columns["SourceBillNo"].Visible = false;
                }
            }

            // OutQty is hidden unless showOutQty is true; true leaves the column's current
            // visibility unchanged.
            if (gvControl.Columns["OutQty"] != null)
            {
                if (!showOutQty)
                {
                    gvControl.Columns["OutQty"].Visible = false;
                }
            }
        }

        /// <summary>
        /// 绑定单据数据到界面，子类需重写
        /// </summary>
        protected override void BindingDataSource()
        {
            // The base binding comes first; the personnel view is then taken from the freshly
            // loaded detail table and filtered for the current tab.
            base.BindingDataSource();
            // Rebinding replaces the shared view, so any earlier filter is gone until
            // BindingPersonnel sets a new one.
            this.dvPersonnelInfo = this.objBill.DetailGetData(MC_DETAIL_1).DefaultView;
            BindingPersonnel();

            // Pick, receipt and count grids bind directly to their tables' default views, without
            // per-tab filtering.
            this.grdPickJob.DataSource = this.objBill.DetailGetData(MC_DETAIL_2).DefaultView;

            //收货验货信息栏位
            this.grdReceiptDetail.DataSource = objBill.DetailGetData(MC_DETAIL_3).DefaultView;

            //盘点信息栏位绑定数据
            this.grdPDInfo.DataSource = objBill.DetailGetData(MC_DETAIL_4).DefaultView;
        }

        /// <summary>
        /// 重写子类控制修改单据相关逻辑，包括编辑界面权限、根据实际情况控制栏位是否修改等
        /// </summary>
        /// <param name="canModify">是否可修改单据</param>
        protected override void SetModifyMastTable(bool canModify)
        {
            // After the base class sets edit rights, the tab set is rebuilt from ProjectType.
            base.SetModifyMastTable(canModify);
            //设置表体TAB根据任务类型更改是否可见
            this.pluStockID.ReadOnly = true;
            try
            {
                // The detail tab control is hidden while eight page visibilities change, and the
                // finally block shows it again even if reading the master row throws.
                this.subTab.Visible = false;

                this.detailPage4.PageVisible = false;
                this.detailPage5.PageVisible = false;
                this.detailPage2.PageVisible = false;
                this.detailPage3.PageVisible = false;
                this.detailPage1.PageVisible = false;
                this.detailPage6.PageVisible = false;
                this.detailPage7.PageVisible = false;
                this.detailPage8.PageVisible = false;
                // Type 0 shows receipt and, except in the SDInvRec_ProjectList module, putaway;
                // type 1 adds pick, sowing and recheck; type 2 shows pick, sowing and recheck;
                // type 3 shows only the count tab; type 5 shows only the adjustment tab; any other
                // value leaves every tab hidden. The merge tab (detailPage2) is never made visible
                // here.
                if (((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["ProjectType"].ToString() == "0")
                {
                    this.detailPage4.PageVisible = true;
                    if (moduleCode == "SDInvRec_ProjectList")
                    {
                        this.detailPage5.PageVisible = false;
                    }
                    else
                    {
                        this.detailPage5.PageVisible = true;
                    }
                }
                else if (((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["ProjectType"].ToString() == "1")
                {
                    this.detailPage4.PageVisible = true;
                    this.detailPage5.PageVisible = true;
                    this.detailPage3.PageVisible = true;
                    this.detailPage1.PageVisible = true;
                    this.detailPage6.PageVisible = true;
                }
                else if (((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["ProjectType"].ToString() == "2")
                {
                    this.detailPage3.PageVisible = true;
                    this.detailPage1.PageVisible = true;
                    this.detailPage6.PageVisible = true;
                }
                else if (((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["ProjectType"].ToString() == "3")
                {
                    this.detailPage7.PageVisible = true;
                }
                else if (((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["ProjectType"].ToString() == "5")
                {
                    this.detailPage8.PageVisible = true;
                }
            
                // For types 0 and 1 the box-type lookup follows canModify; for every other type it
                // is read-only, except type 2, which the next check makes editable again.
                if (((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["ProjectType"].ToString() == "0" || ((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["ProjectType"].ToString() == "1")
                {
                    this.lueCreateBoxType.Properties.ReadOnly = !canModify;
                    this.lueCreateBoxType.Enabled = true;
                }
                else
                {
                    this.lueCreateBoxType.Properties.ReadOnly = true;
                }

                // This comes after the else branch on purpose, so a type 2 bill ends up editable
                // whatever canModify says.
                if (((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["ProjectType"].ToString() == "2")
                {
                    this.lueCreateBoxType.Properties.ReadOnly = false;
                }
                
            
            }
            finally
            {
                this.subTab.Visible = true;
            }
           
        }
        #endregion

        #region 界面操作

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes so text can sit inside a quoted SQL literal, and turns null
            // into empty; for example a'b becomes a''b.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 查询前检查仓库是否已录入
        /// </summary>
        protected override bool CheckBeforeRefresh()
        {
            // The find-panel warehouse is required, and the message joins the warehouse label text
            // with a resource string.
            if (this.plu_StockID.IDValue.Trim() == string.Empty)
            {
                HKMessageBox.Show(this.lblStockName.Text + CommonCls.HKMsgInfo.GetResString(HKTipInfo.msgFinder));
                return false;
            }

            return base.CheckBeforeRefresh();
        }

        /// <summary>
        /// 刷新前的检查和准备工作，子类需重写
        /// </summary>
        protected override void RefreshBefore()
        {
            base.RefreshBefore();
            //单号，日期
            this.billListWhere.Clear();
            // The list is rebuilt on every refresh and always starts with the company clause; the
            // clauses below are appended in order and later joined with spaces.
            this.billListWhere.Add(" and CompanyID ='" + FacPUB.SysParam.Company + "'");
            // The status value itself is put into the SQL unescaped after trimming, while the text
            // fields below pass through EscapeSql.
            if (this.lueProjectType.EditValue != null && this.lueProjectType.EditValue.ToString().Trim() != "-1")
            {
                this.billListWhere.Add(" And A.ProjectType = '" + EscapeSql(this.lueProjectType.EditValue.ToString().Trim()) + "' ");
            }

            // Bill number is a substring match: typing 123 matches any BillNo containing 123.
            if (this.txtBillNof.Text.Trim() != string.Empty)
            {
                this.billListWhere.Add(" and BillNo like '%" + EscapeSql(this.txtBillNof.Text.Trim()) + "%'");
            }
            if (this.dteTaskDateS.Text.Trim() != string.Empty)
            {
                this.billListWhere.Add(" and ProjectDate >='" + EscapeSql(this.dteTaskDateS.Text) + "'");
            }
            if (this.dteTaskDateE.Text.Trim() != string.Empty)
            {
                // The end date gets 23:59:59 added, so a bill dated late on the end day still
                // matches; without it only midnight of that day would match.
                this.billListWhere.Add(" and ProjectDate <= '" + EscapeSql(this.dteTaskDateE.Text) + " 23:59:59'");
            }

            if (this.plu_StockID.IDValue.Trim() != string.Empty)
            {
                // WhereValue is inserted inside IN ( ) without escaping, so the picker must supply
                // a ready-made value list.
                this.billListWhere.Add(" and StockID in (" + this.plu_StockID.WhereValue + ")");
            }

            if (this.lueProjectStatus.EditValue != null && this.lueProjectStatus.EditValue.ToString().Trim() != "-1")
            {

                // "-1" means no status filter, "-2" means every bill not yet closed (ProjectStatus
                // != 2), and any other value is matched exactly.
                if (this.lueProjectStatus.EditValue.ToString().Trim() == "-2")
                {
                    this.billListWhere.Add(" And A.ProjectStatus != 2 ");
                }
                else 
                {
                    this.billListWhere.Add(" And A.ProjectStatus = " + this.lueProjectStatus.EditValue.ToString().Trim() + " ");
                }
            }


            // Choosing both an in/out warehouse and a trading partner adds 1 = 2, so the list
            // comes back empty; only one of the two may be used at a time.
            if (!String.IsNullOrEmpty(pluInOutStock.IDValue.Trim())  && !String.IsNullOrEmpty(pluInVendCustID.IDValue.Trim()) )
            {
                this.billListWhere.Add(" And 1 = 2 ");
            }
            //单仓库
            else if (!String.IsNullOrEmpty(pluInOutStock.IDValue.Trim()))
            {
                // 仓库严格限制转和拉通
                this.billListWhere.Add(" and Exists(Select Top 1 1 From Wms_PickTaskContainBillList pa Where pa.CompanyID = a.CompanyID and pa.BillNo = a.BillNo ");
                // The EXISTS subquery spans three list entries and closes with the ')' at the end
                // of the third, so these Adds must stay together and in this order; this branch
                // keeps only transfer-type source bills.
                this.billListWhere.Add(" and pa.SourceBillTypeID in ('Inv_MovReq','Inv_MovOut','Inv_MovIn') ");
                this.billListWhere.Add(" and pa.ObjectValue in (" + pluInOutStock.WhereValue + ")) ");
            }
            // 往来单位单条件
            else if (!String.IsNullOrEmpty(pluInVendCustID.IDValue.Trim()))
            {
                // The trading-partner branch builds the same EXISTS shape but excludes the three
                // transfer bill types and matches ObjectValue against the partner list.
                this.billListWhere.Add(" and Exists(Select Top 1 1 From Wms_PickTaskContainBillList pa Where pa.CompanyID = a.CompanyID and pa.BillNo = a.BillNo ");
                this.billListWhere.Add(" and pa.SourceBillTypeID not in ('Inv_MovReq','Inv_MovOut','Inv_MovIn') ");
                this.billListWhere.Add(" and pa.ObjectValue in (" + pluInVendCustID.WhereValue + ")) ");
            }

            // 来源单号
            if (!String.IsNullOrEmpty(txtSourceBillno.Text.Trim()))
            {
                // Source-bill numbers match by prefix: entering SO12 finds SO123 but not XSO12.
                this.billListWhere.Add(" And Exists(Select Top 1 1 From Wms_PickTaskContainBillList pa " +
                                        "	Where pa.CompanyID = a.CompanyID and pa.BillNo = a.BillNo and pa.SourceBillNo like '"+ EscapeSql(txtSourceBillno.Text.Trim()) + "%')");
            }
            // When there are clauses, the status recompute below runs for the bills they select.
            if (this.billListWhere.Count > 0 && this.billListWhere[0].Trim() != "and 1 = 2")
            {
                // Joining with spaces gives one string such as " and CompanyID ='C1'  And
                // A.ProjectStatus != 2 ", which is dropped into WHERE 1 = 1 {0} in the script.
                string strBillNo = string.Join(" ", this.billListWhere.ToArray());
                // The script recomputes ProjectStatus before the list query: a NULL status becomes
                // 0; a matching bill with any person at TaskStatus 1 becomes 1; a matching bill
                // with no person at status 0 or 1 becomes 2 through the left join, and this
                // includes a bill with no personnel rows at all. For example, persons at 2 and 2
                // give 2, and persons at 0 and 2 leave the status as it was, because the status-1
                // step finds nobody at 1.
                string strSQL = string.Format(@"
--0先默认为未开始
UPDATE A
SET A.ProjectStatus = 0
FROM Wms_PickTaskMaster AS A
WHERE A.ProjectStatus IS NULL

DECLARE @MasterTable TABLE( CompanyID VARCHAR( 10 ), BillNo VARCHAR( 40 ) )
DECLARE @DoIngTable TABLE( CompanyID VARCHAR( 10 ), BillNo VARCHAR( 40 ) )
DECLARE @NoFinishedTable TABLE( CompanyID VARCHAR( 10 ), BillNo VARCHAR( 40 ) )

INSERT INTO @MasterTable
  SELECT CompanyID, BillNo
  FROM Wms_PickTaskMaster AS A
  WHERE 1 = 1 {0}

INSERT INTO @DoIngTable
  SELECT DISTINCT A.CompanyID, A.BillNo
  FROM Wms_PickTaskPerson AS A INNER JOIN @MasterTable AS B ON A.CompanyID = B.CompanyID AND A.BillNo = B.BillNo
  WHERE A.TaskStatus = '1'

--1执行中
UPDATE A
SET A.ProjectStatus = 1
FROM Wms_PickTaskMaster AS A INNER JOIN @DoIngTable AS B ON A.CompanyID = B.CompanyID AND A.BillNo = B.BillNo

INSERT INTO @NoFinishedTable
  SELECT DISTINCT A.CompanyID, A.BillNo
  FROM Wms_PickTaskPerson AS A INNER JOIN @MasterTable AS B ON A.CompanyID = B.CompanyID AND A.BillNo = B.BillNo
  WHERE A.TaskStatus IN ('0', '1')

--2已结案
UPDATE A
SET A.ProjectStatus = 2
FROM Wms_PickTaskMaster AS A
     INNER JOIN @MasterTable AS B ON A.CompanyID = B.CompanyID AND A.BillNo = B.BillNo
     LEFT JOIN @NoFinishedTable AS C ON A.CompanyID = C.CompanyID AND A.BillNo = C.BillNo
WHERE C.CompanyID IS NULL
", strBillNo);

                // The script writes to Wms_PickTaskMaster through the shared executor, so the list
                // loaded after this hook shows the updated statuses.
                FacPUB.Wordbook.ExecutSql(strSQL);
            }
        }


        /// <summary>
        /// 刷新单据之前检查，并弹出提示，子类重写
        /// </summary>
        /// <returns>true 可进行刷新false 不进行刷新</returns>
        protected override bool CheckBeforeRefreshInSub()
        {
            if (this.dteTaskDateS.EditValue != null && this.dteTaskDateE.EditValue != null)
            {
                // Checked only when both dates are set; if the helper rejects the pair (message
                // key TimeEqualInfo), focus goes to the end date and the refresh is stopped.
                if (!CommonCls.FuncLib.EqualsTwoDateTime(Convert.ToDateTime(this.dteTaskDateS.EditValue), Convert.ToDateTime(this.dteTaskDateE.EditValue), "TimeEqualInfo"))
                {
                    this.dteTaskDateE.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The base cancel runs first; if it leaves state "0", the focused rows of the three
            // editable personnel grids are redrawn so they show the restored values.
            base.BtnCancel_ItemClick(sender, e);
            //撤销状态下，点击撤销，恢复单据表格行显示
            if (this.state == "0")
            {
                this.gvDetailBase.RefreshRow(this.gvDetailBase.FocusedRowHandle);
                this.gvDetailBase2.RefreshRow(this.gvDetailBase2.FocusedRowHandle);
                this.gvReceiptPerson.RefreshRow(this.gvReceiptPerson.FocusedRowHandle);
            }
        }
        #endregion
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // New bills are not created inline: the project wizard opens modally, and this screen
            // does nothing with its result.
            FrmWMS_ProjectGuide frmProjectWizard = new FrmWMS_ProjectGuide();
            frmProjectWizard.ShowDialog();
            
        }

        protected override void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The base tab handler may show the bill-state label, so it is hidden again after
            // every switch.
            base.tabControl_SelectedPageChanged(sender,e);
            lblBillState.Visible = false;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Nothing changes unless the user answers Yes.
                DialogResult yesOrNo = HKMessageBox.Show(FrmGetRes.GetInfo("formBaseInfo7"), FrmGetRes.GetInfo("formBaseTitle4")
                                                            , MessageBoxButtons.YesNo, MessageBoxIcon.Question );

                if (yesOrNo == DialogResult.Yes)
                {
                    string strReturn = "";
                    //播种无法回退
                    string sqlCheckTran = @"SELECT TOP 1 1 FROM Wms_PickTaskContainBillList WHERE CompanyID = '{0}' AND BillNo = '{1}'";
                    int intCnt;
                    // Checks whether any contained source-bill row exists for this bill;
                    // ExecuteScalar returns 1 when the TOP 1 1 query finds one.
                    intCnt = FacPUB.Wordbook.ExecuteScalar<int>(string.Format(sqlCheckTran, FacPUB.SysParam.Company, EscapeSql(((Fac_Bill_Base)this.objBill).BillNo)));

                    // Only a bill with no contained source bills, and not of type 3, has its
                    // personnel statuses reset to '0' before the server delete.
                    if (intCnt != 1)
                    {
                        if (((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["ProjectType"].ToString() != "3")
                        {
                            string strSql = @"UPDATE Wms_PickTaskPerson SET TaskStatus = '0' WHERE CompanyID = '{0}' AND BillNo = '{1}'";
                            strReturn = FacPUB.Wordbook.ExecutSql(string.Format(strSql, FacPUB.SysParam.Company, EscapeSql(((Fac_Bill_Base)this.objBill).BillNo)));
                        }
                    }
            
                    // The server delete runs with company, bill number and warehouse; any result
                    // other than "0" is shown as the error text and stops the local delete.
                    state = ((Fac_Bill_Base)this.objBill).ExecEspecialOperate("DeleteProjectTask",
                                                        new string[] { FacPUB.SysParam.Company, ((Fac_Bill_Base)this.objBill).BillNo, StockID });
                    if (state != "0")
                    {
                        HKMessageBox.Show(state);
                    }
                    else
                    {
                        // The local bill is deleted only after the server step succeeds.
                        if (this.objBase != null)
                            state = objBase.DeleteBill();

                        // Type 3 bills also have their recheck-storer detail rows removed directly
                        // with SQL.
                        if (((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["ProjectType"].ToString() == "3")
                        {
                            string strSql = @"
DELETE FROM dbo.Wms_Inv_RecheckStorerDetail WHERE CompanyID = '{0}' AND BillNo = '{1}'
";
                            FacPUB.Wordbook.ExecutSql(string.Format(strSql, FacPUB.SysParam.Company, EscapeSql(((Fac_Bill_Base)this.objBill).BillNo)));
                        }
                        // On success the view returns to the list tab (index 0).
                        if (state.Trim() == "0")
                            this.tabControl.SelectedTabPageIndex = 0;
                    } 
                }

            }
            catch (Exception ex)
            {
                HKMessageBox.Show(HKEnumErrorType.fromADO , ex.Message);
            }
        }

        #region 人员重新单据界面表格栏位

        /// <summary>
        /// 在主单码绑定人员数据 主单 tab根据是否为主单决定是否可编辑
        /// </summary>
        private void BindingPersonnel()
        {
            // Nothing is bound until the personnel view exists and a tab is selected.
            if (dvPersonnelInfo == null || this.subTab.SelectedTabPage == null) { return; }
            //制单人且有新增权限时可修改
            bool canModify = false;
            // Select and delete are enabled only for the bill's operator (user IDs compared
            // case-insensitively) who also holds add rights.
            if (((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["Operator"].ToString().ToUpper() == FacPUB.SysParam.UserID.ToUpper())
            {
                if (this.ifHaveAddRight)
                {
                    canModify = true;
                }
            }

            // Each tab filters the shared view by its own TaskType: receipt 0, merge 1, sowing 3,
            // putaway 4, recheck 5, adjustment 13, and binds its own grid to it.
            if (this.subTab.SelectedTabPage.Equals(detailPage4))
            {
                dvPersonnelInfo.RowFilter = " TaskType = '0' ";

                this.grdReceiptPerson.DataSource = dvPersonnelInfo;
                objBill.DetailSetBinding(MC_DETAIL_1, this);

                // An empty filtered list disables both buttons, so people can only be added to a
                // task that already has personnel rows.
                if (dvPersonnelInfo.Count == 0)
                {
                    BtnSelectReceipt.Enabled = false;
                    BtnDelReceipt.Enabled = false;

                }
                else
                {
                    BtnSelectReceipt.Enabled = canModify;
                    BtnDelReceipt.Enabled = canModify;
                
                }
            }
            else if (this.subTab.SelectedTabPage.Equals(detailPage2))
            {
                dvPersonnelInfo.RowFilter = " TaskType = '1' ";

                this.grdDetailBase2.DataSource = dvPersonnelInfo;
                objBill.DetailSetBinding(MC_DETAIL_1, this);

                if (dvPersonnelInfo.Count == 0)
                {
                    btnDetail2New.Enabled = false;
                    btnDetail2Del.Enabled = false;
                }
                else
                {
                    btnDetail2New.Enabled = canModify;
                    btnDetail2Del.Enabled = canModify;
                }
            }
            else if (this.subTab.SelectedTabPage.Equals(detailPage1))
            {
                dvPersonnelInfo.RowFilter = " TaskType = '3' ";

                this.grdDetailBase.DataSource = dvPersonnelInfo;
                objBill.DetailSetBinding(MC_DETAIL_1, this);

                if (dvPersonnelInfo.Count == 0)
                {
                    btnDetail1New.Enabled = false;
                    btnDetail1Del.Enabled = false;
                    // The sowing-info button is enabled whenever sowing rows exist, whatever the
                    // user's rights.
                    BtnSearchSowing.Enabled = false;
                }
                else
                {
                    btnDetail1New.Enabled = canModify;
                    btnDetail1Del.Enabled = canModify;
                    BtnSearchSowing.Enabled = true;
                }
            }
            else if (this.subTab.SelectedTabPage.Equals(detailPage5))
            {
                dvPersonnelInfo.RowFilter = " TaskType = '4' ";

                this.grdInPerson.DataSource = dvPersonnelInfo;
                objBill.DetailSetBinding(MC_DETAIL_1, this);

                // For putaway, an empty list disables the buttons only when ProjectType is neither
                // 0 nor 1; for those two types the buttons keep whatever state they had before.
                if (dvPersonnelInfo.Count == 0)
                {
                    if (!((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["ProjectType"].ToString().Trim().Equals("0") &&
                        !((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["ProjectType"].ToString().Trim().Equals("1"))
                    {
                        BtnSelectInPerson.Enabled = false;
                        BtnDelInPerson.Enabled = false;
                    }
                }
                else
                {
                    BtnSelectInPerson.Enabled = canModify;
                    BtnDelInPerson.Enabled = canModify;
                }
            }
            else if (this.subTab.SelectedTabPage.Equals(detailPage6))
            {
                dvPersonnelInfo.RowFilter = " TaskType = '5' ";

                this.grdRecheckPerson.DataSource = dvPersonnelInfo;
                // The recheck tab has no select or delete buttons; instead its PersonnelCode cell
                // opens the candidate popup for reassignment.
                if (gvRecheckPerson.Columns["PersonnelCode"] != null) gvRecheckPerson.Columns["PersonnelCode"].ColumnEdit = repositoryItemPopupContainerEdit1;
                objBill.DetailSetBinding(MC_DETAIL_1, this);
            }
            else if (this.subTab.SelectedTabPage.Equals(detailPage8))
            {
                // The adjustment tab is bound only for display, with no buttons to manage.
                dvPersonnelInfo.RowFilter = " TaskType = '13' ";

                this.grdAdjustStock.DataSource = dvPersonnelInfo;
                objBill.DetailSetBinding(MC_DETAIL_1, this);
            }
        }

        #endregion
        #region 人员操作
        // 选择收货验货人员
        private void BtnSelectReceipt_Click(object sender, EventArgs e)
        {
            // The task type passed to SelectPerson becomes the TaskType of the rows it adds, and
            // decides which tab shows them.
            SelectPerson("0");
        }

        // 选择分拣人员
        private void BtnSelectClassify_Click(object sender, EventArgs e)
        {
            SelectPerson("1");       
        }

        // 选择播种人员
        private void BtnSelectSowing_Click(object sender, EventArgs e)
        {
            SelectPerson("3");
        }

        /// <summary>
        /// 选择人员
        /// </summary>
        private void SelectPerson(string taskType)
        {
            // Only active storekeepers are offered; RefreshDataPersonnel narrows the list further
            // to the bill's warehouse when the dialog searches.
            string filter = " IsStocker = 1 And  AllowUsed = 1 ";

            DataTable dtPersonnel = FacPUB.LookUpData.GetBaseData(module, "Personnel", filter);
            string[] personFields = FacPUB.Wordbook.GetSingleTitle("Personnel", "PersonnelCode;PersonnelName").Split(';');
            DataTable dtDetail = objBill.DetailGetData(MC_DETAIL_1);
            
            // dt is a snapshot of the rows currently visible on this tab, so its DefaultView
            // indexes match dvPersonnelInfo while the filter stays the same.
            DataTable dt = dvPersonnelInfo.ToTable();

            // The dialog gets a copy of the current rows as its pre-selection, the three columns
            // to show with their titles, and the refresh callback.
            FrmPubSelectData frmSelectData = new FrmPubSelectData(dtPersonnel, dt.Copy(), new[]{ "PersonnelID", "PersonnelCode", "PersonnelName" }, personFields, RefreshDataPersonnel);
            if(frmSelectData.ShowDialog() == DialogResult.OK)
            {
                // subId will hold the last used sequence number, so new rows continue from it.
                int subId = 0;
                
                int cntRow = dt.DefaultView.Count;
   
                // Going backwards keeps lower indexes valid while rows are deleted from the live
                // view; rows not at status "0" are never removed.
                for (int i = cntRow - 1; i >= 0; i--)
                {
                    // 非未开始的人员不可删除
                    if (dt.DefaultView[i]["TaskStatus"].ToString().Trim() != "0") { continue; }

                    // 删除已分派给人员
                    if (frmSelectData.DtSelected.Select("PersonnelID='" + EscapeSql(dt.DefaultView[i]["PersonnelID"].ToString()) + "'").Length == 0)
                    { 
                        // 置空数据：清空为修改状态，可解决修改此人->删除此人->修改此人的状态变化
                        dvPersonnelInfo[i][0] = string.Empty;
                        // Anyone unticked in the dialog and still at status "0" is deleted from
                        // the bill's personnel table.
                        dvPersonnelInfo.Delete(i);

                    }
                }

                // Groups non-deleted detail rows by Sequence and takes the key of the last group
                // in row order; with rows 0001, 0002 and 0003 in that order, subId becomes 3.
                var persons = from person in dtDetail.AsEnumerable().Cast<DataRow>().Where(item => item.RowState != DataRowState.Deleted).ToArray()
                                        group person by person.Field<string>("Sequence") into g
                              select new
                              {
                                  maxSequence = g.Max(item => item.Field<string>("Sequence")),
                              };
                if (persons != null && persons.Count() > 0)
                {
                    // Convert.ToInt32 needs Sequence to be numeric text such as "0007".
                    subId = Convert.ToInt32(persons.Last().maxSequence);
                }

                // Adds one row for each ticked person who is not already on this tab.
                foreach (DataRow dr in frmSelectData.DtSelected.Rows)
                {
                    // 当人员存在时不再添加
                    if (dt.AsEnumerable().Cast<DataRow>().Where(item => item.RowState != DataRowState.Deleted &&
                                                                        item.Field<string>("PersonnelID").Equals(dr["PersonnelID"].ToString())).Count() > 0)
                    {
                        continue;
                    }

                    // New rows start at InQty 0, TaskStatus "0" and SyncStatus 0, so they can be
                    // removed again until work on them starts.
                    DataRow r = dtDetail.NewRow();
                    r["CompanyID"] = FacPUB.SysParam.Company;
                    r["BillNo"] = ((Fac_Bill_Base)this.objBill).BillNo;
                    // Sequence numbers are four-digit, zero-padded and increasing; with subId 3,
                    // two new people get 0004 and 0005.
                    r["Sequence"] = (subId + 1).ToString("0000");
                    r["PersonnelID"] = dr["PersonnelID"];
                    r["PersonnelCode"] = dr["PersonnelCode"];
                    r["PersonnelName"] = dr["PersonnelName"];
                    r["InQty"] = 0;
                    r["TaskType"] = taskType;
                    r["TaskStatus"] = "0";
                    r["SyncStatus"] = 0;
                    dtDetail.Rows.Add(r);

                    subId = subId + 1;
                }
            }
            // The dialog is disposed whether or not the user confirmed.
            frmSelectData.Dispose();
        }

        //人员数据刷新
        private DataTable RefreshDataPersonnel(string filter)
        {
            // The Personnel base-data entry is reset to null before the query below runs.
            FacPUB.BaseData.SetBaseData("Personnel", (DataTable)null);
            // An empty search filter gets only the warehouse and storekeeper conditions; otherwise
            // they are appended with And, so "PersonnelName like 'L%'" becomes that text plus the
            // three conditions.
            if (filter == string.Empty)
            {
                filter = " StockID = '" + EscapeSql(StockID) + "' And IsStocker = 1 And AllowUsed = 1  ";
            }
            else
            {
                filter += " And StockID = '" + EscapeSql(StockID) + "' And IsStocker = 1 And  AllowUsed = 1 ";
            }

            // The returned table becomes the dialog's new candidate list.
            DataTable dt = FacPUB.LookUpData.GetBaseData(module, "Personnel", filter);
            return dt;
        }

        /// <summary>
        ///  选择上架人员
        /// </summary>
        private void BtnSelectInPerson_Click(object sender, EventArgs e)
        {
            SelectPerson("4");
        }
  
        //收货验货人员删除
        private void BtnReceiptDel_Click(object sender, EventArgs e)
        {
            PersonDelete(this.gvReceiptPerson);
        }

        //分拣人员的删除
        private void BtnClassifyDel_Click(object sender, EventArgs e)
        {
            PersonDelete(this.gvDetailBase2);
        }

        //播种人员的删除
        private void BtnDelSowing_Click(object sender, EventArgs e)
        {
            PersonDelete(this.gvDetailBase);
        }

        //上架人员的删除
        private void BtnDelInPerson_Click(object sender, EventArgs e)
        {
            PersonDelete(this.gvInPerson);
        }

        /// <summary>
        /// 人员删除
        /// </summary>
        /// <param name="gvControl"></param>
        private void PersonDelete(GridView gvControl)
        {
            // Nothing to delete when the grid has no rows.
            if (gvControl.RowCount == 0)
            {
                return;
            }
            // The focused grid row is mapped into the shared view, so this only works while that
            // grid's tab is the one selected; any exception in this block ends the delete
            // silently.
            try
            {
                //选择行
                DataRowView curRow = dvPersonnelInfo[gvControl.GetFocusedDataSourceRowIndex()];
                if (curRow["TaskStatus"].ToString().Trim() != "0")
                {
                    HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckTaskCannotBeDel"));
                    return;
                }
                //系统提示是否确认删除
                if (HKMessageBox.Show(FrmGetRes.GetInfo("IsSureDelete"), FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    // Rows not at status "0" have already been refused above; this return covers
                    // the user answering No to the confirmation.
                    return;
                }
                //更新界面表格和修改状态值
                ((Fac_Bill_Base)this.objBill).UpdateLocalBillData<DataRowView>(curRow, DeletePersonAction<DataRowView>);

            }
            catch
            {

            }
        }

        /// <summary>
        /// 删除人员数据
        /// </summary>
        /// <param name="value">行数据</param>
        void DeletePersonAction<T>(T value)
        {
            // The generic callback acts only on DataRowView values, so any other type is ignored.
            if (value is DataRowView)
            {
                DataRowView curRow = value as DataRowView; 
                string sequenceValue = curRow["Sequence"].ToString();
                //执行操作
                string strReturn = ((Fac_Bill_Base)this.objBill).ExecEspecialOperate("PersonDelete", new string[] { FacPUB.SysParam.Company, ((Fac_Bill_Base)this.objBill).BillNo, sequenceValue });
                // The server deletes by company, bill number and Sequence; only the result "0"
                // leads to removing the local row.
                if (strReturn != "0")
                {
                    HKMessageBox.Show(strReturn);
                }
                else
                {
                    //本地界面删除人员数据
                    curRow.Delete();
                    // AcceptChanges after Delete takes the row out of the table right away, so it
                    // is not kept as a pending delete for a later save.
                    curRow.Row.AcceptChanges();
                }
            }
        }
        /// <summary>
        /// 绑定选择人员数据,选择复核修改人员不需要库房限制，不是库管员也可以
        /// </summary>
        private void BindSelectData(string curStockID, string curPersonnelID)
        {
            // 取任务日期所在月份
            try
            {
                // The candidate workload covers the whole month of the project date; a date on the
                // 15th of a 30-day month gives the 1st through the 30th.
                System.DateTime beginData = new System.DateTime(dteProjectDate.DateTime.Year, dteProjectDate.DateTime.Month, 1);
                System.DateTime endData = beginData.AddMonths(1).AddDays(-1);

                // The request passes company, the edit-panel warehouse, both month bounds and "5",
                // the same value the recheck tab uses as TaskType, and takes the first returned
                // table.
                dvSelect = ((Fac_Bill_Base)objBill).ExecEspecialOperate2("GetPersonTaskInfo",
                new string[] { FacPUB.SysParam.Company, pluStockID.IDValue, beginData.ToString("yyyy-MM-dd"), endData.ToString("yyyy-MM-dd"), "5" }).Tables[0].DefaultView;


                // The person being replaced is filtered out of the candidates.
                dvSelect.RowFilter = " PersonnelID <> '" + EscapeSql(curPersonnelID) + "' ";
                grdSelect.DataSource = dvSelect;
                gvSelect.BestFitColumns();
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        private void BtnSelectOK_Click(object sender, EventArgs e)
        {
            // Nothing happens without personnel data, a candidate list and a focused candidate
            // row.
            if (dvPersonnelInfo == null || dvSelect == null || gvSelect.FocusedRowHandle < 0) return;
            try
            {
                //当前点数复核人员信息
                DataRowView row = this.dvPersonnelInfo[this.gvRecheckPerson.GetFocusedDataSourceRowIndex()];
                //确认人员选择
                DataRowView selectRow = dvSelect[gvSelect.GetFocusedDataSourceRowIndex()];


                // The array has five slots and only the first four are filled: company, bill
                // number, the recheck row's Sequence and the new PersonnelID.
                string[] strPara = new string[5];

                strPara[0] = FacPUB.SysParam.Company;
                strPara[1] = ((Fac_Bill_Base)this.objBill).BillNo;
                strPara[2] = row["Sequence"].ToString().Trim();
                strPara[3] = selectRow["PersonnelID"].ToString().Trim();

                // The server update comes first; the local copy changes only when it returns "0",
                // and any other result is shown as the message.
                state = ((Fac_Bill_Base)this.objBill).ExecEspecialOperate("UpdateRechecker", strPara);
                if (state == "0")
                {
                    //直接调用本地修改数据方法，传入行，让本地修改人员数据，但未保存，并且指明修改代码）
                    ((Fac_Bill_Base)this.objBill).UpdateLocalBillData<DataRowView>(selectRow, UpdateLocalCache);

                    HKMessageBox.Show(HKMsgInfo.GetResString(HKTipSysInfo.msgProcess));
                }
                else
                {
                    HKMessageBox.Show(state);
                }

            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Whatever the outcome, the popup is closed if it has an owner editor and the
                // recheck row is redrawn.
                RepositoryItemPopupContainerEdit repPopupContainerEdit = this.gvRecheckPerson.Columns["PersonnelCode"].ColumnEdit as RepositoryItemPopupContainerEdit;
                if (repPopupContainerEdit.PopupControl.OwnerEdit != null)
                {
                    repPopupContainerEdit.PopupControl.OwnerEdit.ClosePopup();
                }
                this.gvRecheckPerson.RefreshRow(this.gvRecheckPerson.FocusedRowHandle);
            }
        }


        /// <summary>
        /// 更新本地缓存保存数据有关的数据
        /// </summary>
        /// <param name="selectRow"></param>
        void UpdateLocalCache(System.Data.DataRowView selectRow)
        {
            // Runs through UpdateLocalBillData after the server accepted the new recheck person.
            try
            {
                // 本人
                DataRowView curRow = this.dvPersonnelInfo[this.gvRecheckPerson.GetFocusedDataSourceRowIndex()];
                // The person fields of the focused recheck row are overwritten with the chosen
                // candidate's values, and EndEdit commits them to the row.
                curRow["PersonnelID"] = selectRow["PersonnelID"];
                curRow["PersonnelCode"] = selectRow["PersonnelCode"];
                curRow["PersonnelName"] = selectRow["PersonnelName"];

                curRow.EndEdit();
                // The flag must be set before GetSaveBillSQL so AppendFieldTable adds
                // ReturnSaveSql during that call; the finally block clears it so later saves are
                // not affected.
                IsReturnSave = true;
                //重新获取下保存语句
                ((Fac_Bill_Base)this.objBill).GetSaveBillSQL(true);
            }
            catch
            {
            }
            finally
            {
                IsReturnSave = false;
            }
        }


        /// <summary>
        /// 人员修改的时候需要用到获取保存的语句，而为了不影响系统的内部的判断，特添加参数。
        /// 注意：保存语句默认为空（默认都不用拿到保存语句），获取保存语句有配置选项控制
        /// </summary>
        /// <param name="fieldDataSet">栏位数据集合</param>
        /// <param name="Flag">标记</param>
        protected override void AppendFieldTable(DataSet fieldDataSet, string Flag)
        {
            // Adds the ReturnSaveSql table only while IsReturnSave is set, and only once per data
            // set.
            if (this.IsReturnSave)
            {
                if (fieldDataSet.Tables.IndexOf("ReturnSaveSql") < 0)
                {
                    fieldDataSet.Tables.Add(new DataTable("ReturnSaveSql"));
                }
            }
        }

        #endregion

        private void BtnSelectCancel_Click(object sender, EventArgs e)
        {
            // Closes the candidate popup through the editor that owns it.
            RepositoryItemPopupContainerEdit repPopupContainerEdit = this.gvRecheckPerson.Columns["PersonnelCode"].ColumnEdit as RepositoryItemPopupContainerEdit;
            ((repPopupContainerEdit.PopupControl.OwnerEdit) as PopupBaseEdit).ClosePopup();
        }

        /// <summary>
        /// A double-click on a candidate works like pressing OK.
        /// </summary>
        private void gvSelect_DoubleClick(object sender, EventArgs e)
        {
            BtnSelectOK_Click(null, null);
        }

        /// <summary>
        /// Popup gate: a bill whose BillState is not "0" gets a save-first message and the popup is
        /// cancelled.
        /// </summary>
        private void repPopupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
        {
            // For a saved bill the candidate list is rebuilt for the focused recheck person each
            // time the popup opens.
            if (((Fac_Bill_Base)this.objBill).BillState != "0")
            {
                HKMessageBox.Show("保存单据后才能调整复核人员，请先保存！");
                e.Cancel = true;
            }
            else
                BindSelectData(this.pluStockID.IDValue.Trim(), dvPersonnelInfo[this.gvRecheckPerson.GetFocusedDataSourceRowIndex()]["PersonnelID"].ToString().Trim());
        }

        /// <summary>
        /// Each sub-tab switch re-filters and rebinds the shared personnel view.
        /// </summary>
        protected virtual void subTab_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.BindingPersonnel();
        }

        protected override void gvDetailBase_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            PersonCellValueChanging(gvDetailBase, e.Column, e.Value);
        }

        /// <summary>
        /// 人员状态修改事件
        /// </summary>
        private void gvDetailBase2_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            PersonCellValueChanging(gvDetailBase2, e.Column, e.Value);
        }

        /// <summary>
        /// 人员状态修改事件
        /// </summary>
        private void gvReceiptPerson_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            PersonCellValueChanging(gvReceiptPerson, e.Column, e.Value);
        }

        /// <summary>
        /// Only TaskStatus edits are copied, straight into the focused row of the shared view;
        /// other columns and any exception are ignored.
        /// </summary>
        private void PersonCellValueChanging(GridView gvControl, GridColumn gridColumn, object value)
        {
            try
            {
                if (dvPersonnelInfo == null) return;

                if (gridColumn.FieldName.ToLower() == "taskstatus")
                {
                    dvPersonnelInfo[gvControl.GetFocusedDataSourceRowIndex()]["TaskStatus"] = value;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 人员焦点行改变
        /// </summary>
        private void gvPerson_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // Rows past status "0" become read-only; status "0" rows are editable only with
                // add rights.
                if (sender == null) return;
                GridView gv = sender as GridView;
                if (dvPersonnelInfo[gv.GetFocusedDataSourceRowIndex()]["TaskStatus"].ToString().Trim() != "0")
                {
                    gv.OptionsBehavior.Editable = false;
                    
                }
                else
                {
                    gv.OptionsBehavior.Editable = ifHaveAddRight;
                }
            }
            catch
            {
            }
        }
        #region 播种信息
        private void BtnSearchSowing_Click(object sender, EventArgs e)
        {
            // Opens the info dialog with "3", the TaskType used for sowing personnel.
            FrmWMS_ShowInfo frmInfo = new FrmWMS_ShowInfo(base.FormModuleCode, (Fac_Bill_Base)objBill, "3");
            frmInfo.ShowDialog();
        }
        #endregion
        #region 执行中
        private void BtnDoRecheck_Click(object sender, EventArgs e)
        {
            // Needs a focused recheck row; its bill, source bill and source type form the key for
            // both statements.
            if (dvPersonnelInfo == null || gvRecheckPerson.GetFocusedDataSourceRowIndex() < 0) return;
            DataRowView curRow = dvPersonnelInfo[gvRecheckPerson.GetFocusedDataSourceRowIndex()];
            string BillNo = curRow["BillNo"].ToString();
            string SourceBillNo = curRow["SourceBillNo"].ToString();
            string SourceBillTypeID = curRow["SourceBillTypeID"].ToString();
            string sql = @"
SELECT TOP 1 1
FROM   Wms_PickTaskPickDetail a
WHERE  a.CompanyID = '{0}' AND a.SourceBillNo = '{1}' AND a.SourceBillTypeID = '{2}' AND a.OutStatus > 0
";
            // Checks whether any pick detail for this source bill has OutStatus above 0.
            int cnt = FacPUB.Wordbook.ExecuteScalar<int>(String.Format(sql, FacPUB.SysParam.Company, EscapeSql(SourceBillNo), EscapeSql(SourceBillTypeID)));

            // Updates only recheck rows (TaskType '5') of this bill and source bill to TaskStatus
            // 1, which RefreshBefore counts as in progress.
            string sqlUpate = @"
UPDATE a
SET    a.TaskStatus = 1
FROM   Wms_PickTaskPerson a
WHERE  CompanyID = '{0}'
AND    BillNo = '{1}'
AND    SourceBillNo = '{2}'
AND    SourceBillTypeID = '{3}'
AND    TaskType = '5'
";
            // A source bill that has already gone out cannot be set back to in progress.
            if (cnt == 1)
            {
                HKMessageBox.Show("来源单已经出库,不能修改!");
                return;
            }

            // The change is written straight to the database; the loaded view is not updated.
            FacPUB.Wordbook.ExecutSql(String.Format(sqlUpate, FacPUB.SysParam.Company, EscapeSql(BillNo), EscapeSql(SourceBillNo), EscapeSql(SourceBillTypeID)));
            HKMessageBox.Show("修改成功!");
        }
        #endregion

        protected override bool CheckData()
        {

            // The check applies only once box-detail rows (or, below, outbound master rows) exist
            // for this bill, and only while the label reads the outbound-mode text set for project
            // type 2.
            if (FacPUB.Wordbook.ExecutQuery("Select Top 1 1 From Wms_MaterialOutTranBoxdetail a "
                               + "  WHERE a.CompanyID = '" + FacPUB.SysParam.Company + "' and a.wavebillno = '" + EscapeSql(((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["BillNo"].ToString()) + "'").Rows.Count > 0)
            {
                if (this.lbl_CreateBoxTypeName.Text == "出库方式")
                {
                    // The stored CreateBoxType must still have the state name shown in the lookup;
                    // the name column is SystemLanguage followed by StateName. If no row matches,
                    // the save is refused and the lookup is enabled again.
                    if (FacPUB.Wordbook.ExecutQuery("SELECT Top 1 1 From Sys_State a INNER JOIN Wms_PickTaskMaster b ON a.StateType = b.CreateBoxType Where a.StateFixFlag = 'CreateBoxType2' AND b.BillNo = '" + EscapeSql(((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["BillNo"].ToString()) + "'"
                                                +  " AND a." + FacPUB.SysParam.SystemLanguage + "StateName = '" + EscapeSql(this.lueCreateBoxType.Text) + "'").Rows.Count == 0)
                    {
                        MessageBox.Show(FrmWMS_GetRes.GetInfo("HasChanged"));
                        this.lueCreateBoxType.Enabled = true;
                        return false;
                    }
                }
               
            }


            // The same test, keyed on the outbound master for this warehouse and bill instead of
            // the box detail.
            if (FacPUB.Wordbook.ExecutQuery("Select Top 1 1 From Wms_MaterialOutTranmaster a "
                               + " WHERE a.CompanyID = '" + FacPUB.SysParam.Company + " ' and a.StockID = '" + EscapeSql(((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["StockID"].ToString()) +  "' and a.wavebillno = '" + EscapeSql(((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["BillNo"].ToString()) + "'").Rows.Count > 0)
            {
                if (this.lbl_CreateBoxTypeName.Text == "出库方式")
                {
                    if (FacPUB.Wordbook.ExecutQuery("SELECT Top 1 1 From Sys_State a INNER JOIN Wms_PickTaskMaster b ON a.StateType = b.CreateBoxType Where a.StateFixFlag = 'CreateBoxType2' AND b.BillNo = '" + EscapeSql(((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["BillNo"].ToString()) + "'"
                                                +  " AND a." + FacPUB.SysParam.SystemLanguage + "StateName = '" + EscapeSql(this.lueCreateBoxType.Text) + "'").Rows.Count == 0)
                    {
                        MessageBox.Show(FrmWMS_GetRes.GetInfo("HasChanged"));
                        this.lueCreateBoxType.Enabled = true;
                        return false;
                    }
                }
                
            }
            // All other cases pass.
            return true;
        }

        private void lueCreateBoxType_EditValueChanged(object sender, EventArgs e)
        {
            // Type 2 bills load the outbound-mode states (CreateBoxType2) and change the label;
            // every other type loads box-rule states and restores the label text.
            if (((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["ProjectType"].ToString().Trim() == "2")
            {
                CommonCls.FrmPublic.SetSysStateLookUpEdit(base.FormModuleCode, "SysState", this.lueCreateBoxType, "StateFixFlag='CreateBoxType2' And StateID <> -1 ", new string[] { "" });
                this.lbl_CreateBoxTypeName.Text = "出库方式";
                // Once box-detail or outbound master rows exist for this bill, the lookup is
                // disabled; otherwise it stays enabled.
                if (FacPUB.Wordbook.ExecutQuery("Select Top 1 1 From Wms_MaterialOutTranBoxdetail a "
                                   + "  WHERE a.CompanyID = '" + FacPUB.SysParam.Company + "' and a.wavebillno = '" + EscapeSql(((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["BillNo"].ToString()) + "'").Rows.Count > 0)
                {
                    this.lueCreateBoxType.Enabled = false;
                }
                else
                {
                    if (FacPUB.Wordbook.ExecutQuery("Select Top 1 1 From Wms_MaterialOutTranmaster a "
                               + " WHERE a.CompanyID = '" + FacPUB.SysParam.Company + " ' and a.StockID = '" + EscapeSql(((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["StockID"].ToString()) + "' and a.wavebillno = '" + EscapeSql(((Fac_Bill_Base)this.objBill).MastTable.Rows[0]["BillNo"].ToString()) + "'").Rows.Count > 0)
                    {
                        this.lueCreateBoxType.Enabled = false;
                    }
                    else 
                    {
                        this.lueCreateBoxType.Enabled = true;
                    }
                }
            }
            else
            {
                CommonCls.FrmPublic.SetSysStateLookUpEdit(base.FormModuleCode, "SysState", this.lueCreateBoxType, "StateFixFlag='CreateBoxType' And StateID <> -1 ", new string[] { "" });
                this.lbl_CreateBoxTypeName.Text = "箱号规则";
            }
        }

        #region 组件设计生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container, if any, before the base dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the designer controls: the find-panel filters, the extra master
        /// fields and the added detail pages with their grids, buttons and the recheck popup.
        /// InitControl later replaces the tab order set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_TaskProjectList));
            this.lblBillNo = new System.Windows.Forms.Label();
            this.txtBillNof = new DevExpress.XtraEditors.TextEdit();
            this.dteTaskDateS = new DevExpress.XtraEditors.DateEdit();
            this.dteTaskDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblTaskDate = new System.Windows.Forms.Label();
            this.lueProjectType = new DevExpress.XtraEditors.LookUpEdit();
            this.lblProjectTypeName = new System.Windows.Forms.Label();
            this.plu_StockID = new HK.Controls.PopupLookUpEdit();
            this.lblStockName = new System.Windows.Forms.Label();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.lbl_StockName = new System.Windows.Forms.Label();
            this.lbl_BillDate = new System.Windows.Forms.Label();
            this.dteBillDate = new DevExpress.XtraEditors.DateEdit();
            this.lueCreateBoxType = new DevExpress.XtraEditors.LookUpEdit();
            this.lbl_CreateBoxTypeName = new System.Windows.Forms.Label();
            this.detailPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.splitReceipt = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdReceiptPerson = new DevExpress.XtraGrid.GridControl();
            this.gvReceiptPerson = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdReceiptDetail = new DevExpress.XtraGrid.GridControl();
            this.gvReceiptDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlSowingPer = new DevExpress.XtraEditors.XtraScrollableControl();
            this.BtnDelReceipt = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSelectReceipt = new DevExpress.XtraEditors.SimpleButton();
            this.detailPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.popupCControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.grdSelect = new DevExpress.XtraGrid.GridControl();
            this.gvSelect = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.pnlSelectBottom = new DevExpress.XtraEditors.XtraScrollableControl();
            this.BtnSelectCancel = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSelectOK = new DevExpress.XtraEditors.SimpleButton();
            this.grdRecheckPerson = new DevExpress.XtraGrid.GridControl();
            this.gvRecheckPerson = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.BtnDelRecheck = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSelectRecheck = new DevExpress.XtraEditors.SimpleButton();
            this.detailPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.grdPickJob = new DevExpress.XtraGrid.GridControl();
            this.gvPickJob = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.detailPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.grdInPerson = new DevExpress.XtraGrid.GridControl();
            this.gvInPerson = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.BtnDelInPerson = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSelectInPerson = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSearchSowing = new DevExpress.XtraEditors.SimpleButton();
            this.lbl_ProjectDate = new System.Windows.Forms.Label();
            this.dteProjectDate = new DevExpress.XtraEditors.DateEdit();
            this.detailPage7 = new DevExpress.XtraTab.XtraTabPage();
            this.grdPDInfo = new DevExpress.XtraGrid.GridControl();
            this.gvPDInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.detailPage8 = new DevExpress.XtraTab.XtraTabPage();
            this.grdAdjustStock = new DevExpress.XtraGrid.GridControl();
            this.gvAdjustStock = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lueProjectStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.lblProjectStatusName = new System.Windows.Forms.Label();
            this.txtSourceBillno = new DevExpress.XtraEditors.TextEdit();
            this.lblSourceBillno = new System.Windows.Forms.Label();
            this.pluInOutStock = new HK.Controls.PopupLookUpEdit();
            this.lbloutstock = new System.Windows.Forms.Label();
            this.pluInVendCustID = new HK.Controls.PopupLookUpEdit();
            this.lblVendCust = new System.Windows.Forms.Label();
            this.BtnDoRecheck = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.subTab)).BeginInit();
            this.subTab.SuspendLayout();
            this.detailPage1.SuspendLayout();
            this.detailPage2.SuspendLayout();
            this.pnlDetail1Tool.SuspendLayout();
            this.pnlDetail2.SuspendLayout();
            this.pnlDetail2Tool.SuspendLayout();
            this.pnlDetail1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.billSchedule.SuspendLayout();
            this.billEdit.SuspendLayout();
            this.pnlDataList.SuspendLayout();
            this.pnlDataEdit.SuspendLayout();
            this.pnlFind.SuspendLayout();
            this.pnlEditMast.SuspendLayout();
            this.pnlCheck.SuspendLayout();
            this.pnlEditDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintDetailMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportDetailFieldInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MoveMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkageMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnImportMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProjectType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCreateBoxType.Properties)).BeginInit();
            this.detailPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitReceipt)).BeginInit();
            this.splitReceipt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdReceiptPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReceiptPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReceiptDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReceiptDetail)).BeginInit();
            this.pnlSowingPer.SuspendLayout();
            this.detailPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupCControl)).BeginInit();
            this.popupCControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            this.pnlSelectBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRecheckPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecheckPerson)).BeginInit();
            this.xtraScrollableControl2.SuspendLayout();
            this.detailPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPickJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickJob)).BeginInit();
            this.detailPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdInPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInPerson)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteProjectDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProjectDate.Properties)).BeginInit();
            this.detailPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPDInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPDInfo)).BeginInit();
            this.detailPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdjustStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdjustStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProjectStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceBillno.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // subTab
            // 
            this.subTab.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.subTab.SelectedTabPage = this.detailPage1;
            this.subTab.Size = new System.Drawing.Size(1464, 413);
            this.subTab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.detailPage4,
            this.detailPage3,
            this.detailPage5,
            this.detailPage6,
            this.detailPage7,
            this.detailPage8});
            this.subTab.Controls.SetChildIndex(this.detailPage8, 0);
            this.subTab.Controls.SetChildIndex(this.detailPage7, 0);
            this.subTab.Controls.SetChildIndex(this.detailPage6, 0);
            this.subTab.Controls.SetChildIndex(this.detailPage5, 0);
            this.subTab.Controls.SetChildIndex(this.detailPage3, 0);
            this.subTab.Controls.SetChildIndex(this.detailPage4, 0);
            this.subTab.Controls.SetChildIndex(this.detailPage2, 0);
            this.subTab.Controls.SetChildIndex(this.detailPage1, 0);
            // 
            // detailPage1
            // 
            this.detailPage1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.detailPage1.Size = new System.Drawing.Size(1457, 379);
            this.detailPage1.Text = "播种人员信息";
            // 
            // detailPage2
            // 
            this.detailPage2.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.detailPage2.Size = new System.Drawing.Size(1945, 500);
            this.detailPage2.Text = "合款人员信息";
            // 
            // pnlDetail1Tool
            // 
            this.pnlDetail1Tool.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlDetail1Tool.Appearance.Options.UseBackColor = true;
            this.pnlDetail1Tool.Controls.Add(this.BtnSearchSowing);
            this.pnlDetail1Tool.Location = new System.Drawing.Point(0, 335);
            this.pnlDetail1Tool.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pnlDetail1Tool.Size = new System.Drawing.Size(1457, 44);
            this.pnlDetail1Tool.Visible = true;
            this.pnlDetail1Tool.Controls.SetChildIndex(this.btnDetail1New, 0);
            this.pnlDetail1Tool.Controls.SetChildIndex(this.btnDetail1Del, 0);
            this.pnlDetail1Tool.Controls.SetChildIndex(this.BtnSearchSowing, 0);
            // 
            // pnlDetail2
            // 
            this.pnlDetail2.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pnlDetail2.Size = new System.Drawing.Size(1945, 500);
            // 
            // pnlDetail2Tool
            // 
            this.pnlDetail2Tool.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlDetail2Tool.Appearance.Options.UseBackColor = true;
            this.pnlDetail2Tool.Location = new System.Drawing.Point(0, 456);
            this.pnlDetail2Tool.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pnlDetail2Tool.Size = new System.Drawing.Size(1945, 44);
            this.pnlDetail2Tool.Visible = true;
            // 
            // btnDetail1Del
            // 
            this.btnDetail1Del.Location = new System.Drawing.Point(176, 8);
            this.btnDetail1Del.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // btnDetail1New
            // 
            this.btnDetail1New.Location = new System.Drawing.Point(32, 8);
            this.btnDetail1New.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // btnDetail2Del
            // 
            this.btnDetail2Del.Location = new System.Drawing.Point(175, 8);
            this.btnDetail2Del.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // btnDetail2New
            // 
            this.btnDetail2New.Location = new System.Drawing.Point(32, 8);
            this.btnDetail2New.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // pnlDetailGrid1
            // 
            this.pnlDetailGrid1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pnlDetailGrid1.Size = new System.Drawing.Size(1457, 335);
            // 
            // pnlDetailGrid2
            // 
            this.pnlDetailGrid2.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pnlDetailGrid2.Size = new System.Drawing.Size(1945, 456);
            // 
            // pnlDetail1
            // 
            this.pnlDetail1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.pnlDetail1.Size = new System.Drawing.Size(1457, 379);
            // 
            // tabControl
            // 
            this.tabControl.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tabControl.SelectedTabPage = this.billSchedule;
            this.tabControl.Size = new System.Drawing.Size(1471, 617);
            // 
            // billSchedule
            // 
            this.billSchedule.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.billSchedule.Size = new System.Drawing.Size(1464, 583);
            // 
            // billEdit
            // 
            this.billEdit.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.billEdit.Size = new System.Drawing.Size(1464, 583);
            // 
            // pnlDataList
            // 
            this.pnlDataList.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pnlDataList.Size = new System.Drawing.Size(1464, 583);
            // 
            // pnlDataEdit
            // 
            this.pnlDataEdit.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pnlDataEdit.Size = new System.Drawing.Size(1464, 583);
            // 
            // pnlFind
            // 
            this.pnlFind.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlFind.Appearance.Options.UseBackColor = true;
            this.pnlFind.Controls.Add(this.txtSourceBillno);
            this.pnlFind.Controls.Add(this.lblSourceBillno);
            this.pnlFind.Controls.Add(this.pluInOutStock);
            this.pnlFind.Controls.Add(this.lbloutstock);
            this.pnlFind.Controls.Add(this.pluInVendCustID);
            this.pnlFind.Controls.Add(this.lblVendCust);
            this.pnlFind.Controls.Add(this.lueProjectStatus);
            this.pnlFind.Controls.Add(this.lblProjectStatusName);
            this.pnlFind.Controls.Add(this.plu_StockID);
            this.pnlFind.Controls.Add(this.lblStockName);
            this.pnlFind.Controls.Add(this.lblBillNo);
            this.pnlFind.Controls.Add(this.txtBillNof);
            this.pnlFind.Controls.Add(this.dteTaskDateS);
            this.pnlFind.Controls.Add(this.dteTaskDateE);
            this.pnlFind.Controls.Add(this.lblTaskDate);
            this.pnlFind.Controls.Add(this.lueProjectType);
            this.pnlFind.Controls.Add(this.lblProjectTypeName);
            this.pnlFind.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pnlFind.Size = new System.Drawing.Size(1464, 114);
            // 
            // pnlEditMast
            // 
            this.pnlEditMast.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlEditMast.Appearance.Options.UseBackColor = true;
            this.pnlEditMast.Controls.Add(this.lbl_ProjectDate);
            this.pnlEditMast.Controls.Add(this.dteProjectDate);
            this.pnlEditMast.Controls.Add(this.lueCreateBoxType);
            this.pnlEditMast.Controls.Add(this.lbl_CreateBoxTypeName);
            this.pnlEditMast.Controls.Add(this.pluStockID);
            this.pnlEditMast.Controls.Add(this.lbl_StockName);
            this.pnlEditMast.Controls.Add(this.lbl_BillDate);
            this.pnlEditMast.Controls.Add(this.dteBillDate);
            this.pnlEditMast.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pnlEditMast.Size = new System.Drawing.Size(1464, 76);
            this.pnlEditMast.Controls.SetChildIndex(this.txtBillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_BillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.dteBillDate, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_BillDate, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_StockName, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.pluStockID, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_CreateBoxTypeName, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lueCreateBoxType, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.dteProjectDate, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ProjectDate, 0);
            // 
            // pnlCheck
            // 
            this.pnlCheck.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlCheck.Appearance.Options.UseBackColor = true;
            this.pnlCheck.Location = new System.Drawing.Point(0, 508);
            this.pnlCheck.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pnlCheck.Size = new System.Drawing.Size(1464, 75);
            // 
            // pnlEditDetail
            // 
            this.pnlEditDetail.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlEditDetail.Appearance.Options.UseBackColor = true;
            this.pnlEditDetail.Location = new System.Drawing.Point(0, 95);
            this.pnlEditDetail.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pnlEditDetail.Size = new System.Drawing.Size(1464, 413);
            // 
            // txtBillNo
            // 
            this.txtBillNo.Location = new System.Drawing.Point(96, 12);
            this.txtBillNo.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.txtBillNo.Size = new System.Drawing.Size(213, 25);
            // 
            // lbl_BillNo
            // 
            this.lbl_BillNo.Location = new System.Drawing.Point(11, 19);
            this.lbl_BillNo.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_BillNo.Size = new System.Drawing.Size(52, 15);
            this.lbl_BillNo.Text = "单号：";
            // 
            // pnlEditMastTwo
            // 
            this.pnlEditMastTwo.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlEditMastTwo.Appearance.Options.UseBackColor = true;
            this.pnlEditMastTwo.Location = new System.Drawing.Point(0, 76);
            this.pnlEditMastTwo.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pnlEditMastTwo.Size = new System.Drawing.Size(1464, 19);
            // 
            // billSignatureGroup
            // 
            this.billSignatureGroup.Size = new System.Drawing.Size(1464, 75);
            // 
            // toolImage
            // 
            this.toolImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolImage.ImageStream")));
            this.toolImage.Images.SetKeyName(0, "");
            this.toolImage.Images.SetKeyName(1, "");
            this.toolImage.Images.SetKeyName(2, "");
            this.toolImage.Images.SetKeyName(3, "");
            this.toolImage.Images.SetKeyName(4, "");
            this.toolImage.Images.SetKeyName(5, "");
            this.toolImage.Images.SetKeyName(6, "");
            this.toolImage.Images.SetKeyName(7, "");
            this.toolImage.Images.SetKeyName(8, "");
            this.toolImage.Images.SetKeyName(9, "");
            this.toolImage.Images.SetKeyName(10, "");
            this.toolImage.Images.SetKeyName(11, "");
            this.toolImage.Images.SetKeyName(12, "");
            this.toolImage.Images.SetKeyName(13, "");
            this.toolImage.Images.SetKeyName(14, "");
            this.toolImage.Images.SetKeyName(15, "");
            this.toolImage.Images.SetKeyName(16, "");
            this.toolImage.Images.SetKeyName(17, "");
            this.toolImage.Images.SetKeyName(18, "");
            this.toolImage.Images.SetKeyName(19, "");
            this.toolImage.Images.SetKeyName(20, "");
            this.toolImage.Images.SetKeyName(21, "");
            this.toolImage.Images.SetKeyName(22, "");
            this.toolImage.Images.SetKeyName(23, "");
            this.toolImage.Images.SetKeyName(24, "");
            this.toolImage.Images.SetKeyName(25, "");
            // 
            // pnlMaster
            // 
            this.pnlMaster.Location = new System.Drawing.Point(0, 123);
            this.pnlMaster.Margin = new System.Windows.Forms.Padding(9, 8, 9, 8);
            this.pnlMaster.Size = new System.Drawing.Size(1471, 617);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Location = new System.Drawing.Point(0, 73);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(9, 8, 9, 8);
            // 
            // toolImage2
            // 
            this.toolImage2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolImage2.ImageStream")));
            this.toolImage2.Images.SetKeyName(0, "返回.png");
            this.toolImage2.Images.SetKeyName(1, "首笔.png");
            this.toolImage2.Images.SetKeyName(2, "上笔.png");
            this.toolImage2.Images.SetKeyName(3, "下笔.png");
            this.toolImage2.Images.SetKeyName(4, "末笔.png");
            this.toolImage2.Images.SetKeyName(5, "定位.png");
            this.toolImage2.Images.SetKeyName(6, "查询.png");
            this.toolImage2.Images.SetKeyName(7, "刷新.png");
            this.toolImage2.Images.SetKeyName(8, "打印.png");
            this.toolImage2.Images.SetKeyName(9, "新增.png");
            this.toolImage2.Images.SetKeyName(10, "复制.png");
            this.toolImage2.Images.SetKeyName(11, "删除.png");
            this.toolImage2.Images.SetKeyName(12, "保存.png");
            this.toolImage2.Images.SetKeyName(13, "取消.png");
            this.toolImage2.Images.SetKeyName(14, "审核.png");
            this.toolImage2.Images.SetKeyName(15, "作废.png");
            this.toolImage2.Images.SetKeyName(16, "终止.png");
            this.toolImage2.Images.SetKeyName(17, "调入.png");
            this.toolImage2.Images.SetKeyName(18, "流转.png");
            this.toolImage2.Images.SetKeyName(19, "联查.png");
            this.toolImage2.Images.SetKeyName(20, "帮助.png");
            this.toolImage2.Images.SetKeyName(21, "导出.png");
            this.toolImage2.Images.SetKeyName(22, "XX类复制.ico");
            this.toolImage2.Images.SetKeyName(23, "测试.ico");
            this.toolImage2.Images.SetKeyName(24, "编译.ico");
            this.toolImage2.Images.SetKeyName(25, "授权.ico");
            this.toolImage2.Images.SetKeyName(26, "催办.ico");
            this.toolImage2.Images.SetKeyName(27, "加签.ico");
            this.toolImage2.Images.SetKeyName(28, "审核记录.ico");
            this.toolImage2.Images.SetKeyName(29, "取回.ico");
            this.toolImage2.Images.SetKeyName(30, "反审核.ico");
            this.toolImage2.Images.SetKeyName(31, "回退.ico");
            this.toolImage2.Images.SetKeyName(32, "执行.ico");
            this.toolImage2.Images.SetKeyName(33, "合同变更4.ico");
            this.toolImage2.Images.SetKeyName(34, "合同签回3.ico");
            this.toolImage2.Images.SetKeyName(35, "合同续签3.ico");
            // 
            // toolImage3
            // 
            this.toolImage3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolImage3.ImageStream")));
            this.toolImage3.Images.SetKeyName(0, "返回.png");
            this.toolImage3.Images.SetKeyName(1, "首笔.png");
            this.toolImage3.Images.SetKeyName(2, "上一笔.png");
            this.toolImage3.Images.SetKeyName(3, "下一笔.png");
            this.toolImage3.Images.SetKeyName(4, "末笔.png");
            this.toolImage3.Images.SetKeyName(5, "定位.png");
            this.toolImage3.Images.SetKeyName(6, "查询.png");
            this.toolImage3.Images.SetKeyName(7, "刷新.png");
            this.toolImage3.Images.SetKeyName(8, "打印.png");
            this.toolImage3.Images.SetKeyName(9, "新增.png");
            this.toolImage3.Images.SetKeyName(10, "复制.png");
            this.toolImage3.Images.SetKeyName(11, "删除.png");
            this.toolImage3.Images.SetKeyName(12, "保存.png");
            this.toolImage3.Images.SetKeyName(13, "取消.png");
            this.toolImage3.Images.SetKeyName(14, "审核 .ico");
            this.toolImage3.Images.SetKeyName(15, "作废.png");
            this.toolImage3.Images.SetKeyName(16, "终止.png");
            this.toolImage3.Images.SetKeyName(17, "调入.png");
            this.toolImage3.Images.SetKeyName(18, "流转.png");
            this.toolImage3.Images.SetKeyName(19, "联查.png");
            this.toolImage3.Images.SetKeyName(20, "帮助.ico");
            this.toolImage3.Images.SetKeyName(21, "导出.png");
            this.toolImage3.Images.SetKeyName(22, "XX类复制.ico");
            this.toolImage3.Images.SetKeyName(23, "测试.ico");
            this.toolImage3.Images.SetKeyName(24, "编译.ico");
            this.toolImage3.Images.SetKeyName(25, "授权.ico");
            this.toolImage3.Images.SetKeyName(26, "催办.ico");
            this.toolImage3.Images.SetKeyName(27, "加签.ico");
            this.toolImage3.Images.SetKeyName(28, "审核记录.ico");
            this.toolImage3.Images.SetKeyName(29, "取回.ico");
            this.toolImage3.Images.SetKeyName(30, "反审核.ico");
            this.toolImage3.Images.SetKeyName(31, "回退.ico");
            this.toolImage3.Images.SetKeyName(32, "执行.ico");
            this.toolImage3.Images.SetKeyName(33, "合同变更4.ico");
            this.toolImage3.Images.SetKeyName(34, "合同签回3.ico");
            this.toolImage3.Images.SetKeyName(35, "合同续签3.ico");
            this.toolImage3.Images.SetKeyName(36, "下载.ico");
            this.toolImage3.Images.SetKeyName(37, "文档.ico");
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
            this.HKToolImageList.Images.SetKeyName(9, "新增.png");
            this.HKToolImageList.Images.SetKeyName(10, "复制.png");
            this.HKToolImageList.Images.SetKeyName(11, "删除.png");
            this.HKToolImageList.Images.SetKeyName(12, "保存到数据库.png");
            this.HKToolImageList.Images.SetKeyName(13, "取消.png");
            this.HKToolImageList.Images.SetKeyName(14, "审核.png");
            this.HKToolImageList.Images.SetKeyName(15, "作废.png");
            this.HKToolImageList.Images.SetKeyName(16, "终止.png");
            this.HKToolImageList.Images.SetKeyName(17, "调入.png");
            this.HKToolImageList.Images.SetKeyName(18, "流转.png");
            this.HKToolImageList.Images.SetKeyName(19, "联查.png");
            this.HKToolImageList.Images.SetKeyName(20, "帮助.png");
            this.HKToolImageList.Images.SetKeyName(21, "导出.png");
            this.HKToolImageList.Images.SetKeyName(22, "XX类复制.ico");
            this.HKToolImageList.Images.SetKeyName(23, "否.png");
            this.HKToolImageList.Images.SetKeyName(24, "是.png");
            this.HKToolImageList.Images.SetKeyName(25, "授权.ico");
            this.HKToolImageList.Images.SetKeyName(26, "催办.ico");
            this.HKToolImageList.Images.SetKeyName(27, "加签.ico");
            this.HKToolImageList.Images.SetKeyName(28, "审核记录.ico");
            this.HKToolImageList.Images.SetKeyName(29, "取回.ico");
            this.HKToolImageList.Images.SetKeyName(30, "反审核.png");
            this.HKToolImageList.Images.SetKeyName(31, "回退.ico");
            this.HKToolImageList.Images.SetKeyName(32, "执行.ico");
            this.HKToolImageList.Images.SetKeyName(33, "变更.png");
            this.HKToolImageList.Images.SetKeyName(34, "签回.png");
            this.HKToolImageList.Images.SetKeyName(35, "续签.png");
            this.HKToolImageList.Images.SetKeyName(36, "下载.ico");
            this.HKToolImageList.Images.SetKeyName(37, "文档.png");
            this.HKToolImageList.Images.SetKeyName(38, "保存文件.png");
            this.HKToolImageList.Images.SetKeyName(39, "导入.jpg");
            this.HKToolImageList.Images.SetKeyName(40, "分析.png");
            this.HKToolImageList.Images.SetKeyName(41, "设置.png");
            this.HKToolImageList.Images.SetKeyName(42, "属性.png");
            this.HKToolImageList.Images.SetKeyName(43, "预览.png");
            this.HKToolImageList.Images.SetKeyName(44, "组织.png");
            this.HKToolImageList.Images.SetKeyName(45, "委派.png");
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblBillNo.Location = new System.Drawing.Point(19, 51);
            this.lblBillNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Size = new System.Drawing.Size(52, 15);
            this.lblBillNo.TabIndex = 213;
            this.lblBillNo.Text = "波次号";
            // 
            // txtBillNof
            // 
            this.txtBillNof.Location = new System.Drawing.Point(111, 46);
            this.txtBillNof.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtBillNof.Name = "txtBillNof";
            this.txtBillNof.Size = new System.Drawing.Size(231, 25);
            this.txtBillNof.TabIndex = 3;
            // 
            // dteTaskDateS
            // 
            this.dteTaskDateS.EditValue = null;
            this.dteTaskDateS.Location = new System.Drawing.Point(800, 12);
            this.dteTaskDateS.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dteTaskDateS.Name = "dteTaskDateS";
            this.dteTaskDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dteTaskDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteTaskDateS.Size = new System.Drawing.Size(120, 25);
            this.dteTaskDateS.TabIndex = 1;
            // 
            // dteTaskDateE
            // 
            this.dteTaskDateE.EditValue = null;
            this.dteTaskDateE.Location = new System.Drawing.Point(920, 12);
            this.dteTaskDateE.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dteTaskDateE.Name = "dteTaskDateE";
            this.dteTaskDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dteTaskDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteTaskDateE.Size = new System.Drawing.Size(120, 25);
            this.dteTaskDateE.TabIndex = 2;
            // 
            // lblTaskDate
            // 
            this.lblTaskDate.AutoSize = true;
            this.lblTaskDate.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskDate.Location = new System.Drawing.Point(713, 18);
            this.lblTaskDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTaskDate.Name = "lblTaskDate";
            this.lblTaskDate.Size = new System.Drawing.Size(67, 15);
            this.lblTaskDate.TabIndex = 212;
            this.lblTaskDate.Text = "任务日期";
            // 
            // lueProjectType
            // 
            this.lueProjectType.Location = new System.Drawing.Point(111, 14);
            this.lueProjectType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lueProjectType.Name = "lueProjectType";
            this.lueProjectType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lueProjectType.Properties.NullText = "";
            this.lueProjectType.Properties.ShowFooter = false;
            this.lueProjectType.Properties.ShowHeader = false;
            this.lueProjectType.Size = new System.Drawing.Size(231, 25);
            this.lueProjectType.TabIndex = 0;
            this.lueProjectType.Tag = "";
            // 
            // lblProjectTypeName
            // 
            this.lblProjectTypeName.AutoSize = true;
            this.lblProjectTypeName.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectTypeName.Location = new System.Drawing.Point(19, 19);
            this.lblProjectTypeName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProjectTypeName.Name = "lblProjectTypeName";
            this.lblProjectTypeName.Size = new System.Drawing.Size(67, 15);
            this.lblProjectTypeName.TabIndex = 210;
            this.lblProjectTypeName.Text = "方案类型";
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
            this.plu_StockID.IsAppendCaption = false;
            this.plu_StockID.Location = new System.Drawing.Point(445, 12);
            this.plu_StockID.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.plu_StockID.MoreSelect = false;
            this.plu_StockID.Name = "plu_StockID";
            this.plu_StockID.ReadOnly = false;
            this.plu_StockID.RootTitle = "tree_root";
            this.plu_StockID.ShowCodeField = false;
            this.plu_StockID.Size = new System.Drawing.Size(240, 26);
            this.plu_StockID.SubRecordField = "";
            this.plu_StockID.TabIndex = 214;
            this.plu_StockID.TextCodeReadOnly = true;
            this.plu_StockID.TextReadOnly = true;
            // 
            // lblStockName
            // 
            this.lblStockName.AutoSize = true;
            this.lblStockName.ForeColor = System.Drawing.Color.Black;
            this.lblStockName.Location = new System.Drawing.Point(363, 20);
            this.lblStockName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStockName.Name = "lblStockName";
            this.lblStockName.Size = new System.Drawing.Size(37, 15);
            this.lblStockName.TabIndex = 215;
            this.lblStockName.Text = "仓库";
            // 
            // pluStockID
            // 
            this.pluStockID.AccessibleDescription = "888";
            this.pluStockID.BindCodeField = "";
            this.pluStockID.CodeFieldWidth = 80;
            this.pluStockID.ControlSelectType = "0";
            this.pluStockID.DataSource = null;
            this.pluStockID.DetailField = "";
            this.pluStockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluStockID.FilterCondition = "";
            this.pluStockID.Location = new System.Drawing.Point(716, 12);
            this.pluStockID.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pluStockID.MoreSelect = false;
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.ReadOnly = true;
            this.pluStockID.RootTitle = "tree_root";
            this.pluStockID.Size = new System.Drawing.Size(221, 26);
            this.pluStockID.SubRecordField = "";
            this.pluStockID.TabIndex = 157;
            this.pluStockID.TextCodeReadOnly = true;
            this.pluStockID.TextReadOnly = true;
            // 
            // lbl_StockName
            // 
            this.lbl_StockName.AutoSize = true;
            this.lbl_StockName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_StockName.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_StockName.Location = new System.Drawing.Point(657, 20);
            this.lbl_StockName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_StockName.Name = "lbl_StockName";
            this.lbl_StockName.Size = new System.Drawing.Size(37, 15);
            this.lbl_StockName.TabIndex = 159;
            this.lbl_StockName.Text = "仓库";
            // 
            // lbl_BillDate
            // 
            this.lbl_BillDate.AutoSize = true;
            this.lbl_BillDate.BackColor = System.Drawing.Color.Transparent;
            this.lbl_BillDate.Location = new System.Drawing.Point(325, 19);
            this.lbl_BillDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_BillDate.Name = "lbl_BillDate";
            this.lbl_BillDate.Size = new System.Drawing.Size(67, 15);
            this.lbl_BillDate.TabIndex = 158;
            this.lbl_BillDate.Text = "开单日期";
            // 
            // dteBillDate
            // 
            this.dteBillDate.EditValue = null;
            this.dteBillDate.Location = new System.Drawing.Point(411, 14);
            this.dteBillDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dteBillDate.Name = "dteBillDate";
            this.dteBillDate.Properties.AccessibleDescription = "888";
            this.dteBillDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dteBillDate.Properties.ReadOnly = true;
            this.dteBillDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDate.Size = new System.Drawing.Size(213, 25);
            this.dteBillDate.TabIndex = 156;
            // 
            // lueCreateBoxType
            // 
            this.lueCreateBoxType.Location = new System.Drawing.Point(1059, 12);
            this.lueCreateBoxType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lueCreateBoxType.Name = "lueCreateBoxType";
            this.lueCreateBoxType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lueCreateBoxType.Properties.NullText = "";
            this.lueCreateBoxType.Properties.ShowFooter = false;
            this.lueCreateBoxType.Properties.ShowHeader = false;
            this.lueCreateBoxType.Size = new System.Drawing.Size(164, 25);
            this.lueCreateBoxType.TabIndex = 160;
            this.lueCreateBoxType.Tag = "";
            // 
            // lbl_CreateBoxTypeName
            // 
            this.lbl_CreateBoxTypeName.AutoSize = true;
            this.lbl_CreateBoxTypeName.ForeColor = System.Drawing.Color.Black;
            this.lbl_CreateBoxTypeName.Location = new System.Drawing.Point(964, 19);
            this.lbl_CreateBoxTypeName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_CreateBoxTypeName.Name = "lbl_CreateBoxTypeName";
            this.lbl_CreateBoxTypeName.Size = new System.Drawing.Size(67, 15);
            this.lbl_CreateBoxTypeName.TabIndex = 161;
            this.lbl_CreateBoxTypeName.Text = "箱号规则";
            // 
            // detailPage4
            // 
            this.detailPage4.Controls.Add(this.splitReceipt);
            this.detailPage4.Controls.Add(this.pnlSowingPer);
            this.detailPage4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.detailPage4.Name = "detailPage4";
            this.detailPage4.Size = new System.Drawing.Size(1945, 500);
            this.detailPage4.Text = "收货验货人员信息";
            // 
            // splitReceipt
            // 
            this.splitReceipt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitReceipt.Location = new System.Drawing.Point(0, 0);
            this.splitReceipt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.splitReceipt.Name = "splitReceipt";
            this.splitReceipt.Panel1.Controls.Add(this.grdReceiptPerson);
            this.splitReceipt.Panel1.Text = "Panel1";
            this.splitReceipt.Panel2.Controls.Add(this.grdReceiptDetail);
            this.splitReceipt.Panel2.Text = "Panel2";
            this.splitReceipt.Size = new System.Drawing.Size(1945, 456);
            this.splitReceipt.SplitterPosition = 487;
            this.splitReceipt.TabIndex = 14;
            this.splitReceipt.Text = "splitContainerControl1";
            // 
            // grdReceiptPerson
            // 
            this.grdReceiptPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdReceiptPerson.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdReceiptPerson.Location = new System.Drawing.Point(0, 0);
            this.grdReceiptPerson.MainView = this.gvReceiptPerson;
            this.grdReceiptPerson.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdReceiptPerson.Name = "grdReceiptPerson";
            this.grdReceiptPerson.Size = new System.Drawing.Size(487, 456);
            this.grdReceiptPerson.TabIndex = 1;
            this.grdReceiptPerson.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReceiptPerson});
            // 
            // gvReceiptPerson
            // 
            this.gvReceiptPerson.GridControl = this.grdReceiptPerson;
            this.gvReceiptPerson.Name = "gvReceiptPerson";
            this.gvReceiptPerson.OptionsView.ColumnAutoWidth = false;
            this.gvReceiptPerson.OptionsView.ShowGroupPanel = false;
            // 
            // grdReceiptDetail
            // 
            this.grdReceiptDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdReceiptDetail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdReceiptDetail.Location = new System.Drawing.Point(0, 0);
            this.grdReceiptDetail.MainView = this.gvReceiptDetail;
            this.grdReceiptDetail.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdReceiptDetail.Name = "grdReceiptDetail";
            this.grdReceiptDetail.Size = new System.Drawing.Size(1452, 456);
            this.grdReceiptDetail.TabIndex = 2;
            this.grdReceiptDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReceiptDetail});
            // 
            // gvReceiptDetail
            // 
            this.gvReceiptDetail.GridControl = this.grdReceiptDetail;
            this.gvReceiptDetail.Name = "gvReceiptDetail";
            this.gvReceiptDetail.OptionsView.ColumnAutoWidth = false;
            this.gvReceiptDetail.OptionsView.ShowGroupPanel = false;
            // 
            // pnlSowingPer
            // 
            this.pnlSowingPer.Controls.Add(this.BtnDelReceipt);
            this.pnlSowingPer.Controls.Add(this.BtnSelectReceipt);
            this.pnlSowingPer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSowingPer.Location = new System.Drawing.Point(0, 456);
            this.pnlSowingPer.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlSowingPer.Name = "pnlSowingPer";
            this.pnlSowingPer.Size = new System.Drawing.Size(1945, 44);
            this.pnlSowingPer.TabIndex = 13;
            // 
            // BtnDelReceipt
            // 
            this.BtnDelReceipt.ImageIndex = 56;
            this.BtnDelReceipt.Location = new System.Drawing.Point(176, 8);
            this.BtnDelReceipt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnDelReceipt.Name = "BtnDelReceipt";
            this.BtnDelReceipt.Size = new System.Drawing.Size(103, 29);
            this.BtnDelReceipt.TabIndex = 2;
            this.BtnDelReceipt.Text = "删除";
            // 
            // BtnSelectReceipt
            // 
            this.BtnSelectReceipt.ImageIndex = 55;
            this.BtnSelectReceipt.Location = new System.Drawing.Point(27, 8);
            this.BtnSelectReceipt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnSelectReceipt.Name = "BtnSelectReceipt";
            this.BtnSelectReceipt.Size = new System.Drawing.Size(100, 29);
            this.BtnSelectReceipt.TabIndex = 1;
            this.BtnSelectReceipt.Text = "选择";
            // 
            // detailPage6
            // 
            this.detailPage6.Controls.Add(this.popupCControl);
            this.detailPage6.Controls.Add(this.grdRecheckPerson);
            this.detailPage6.Controls.Add(this.xtraScrollableControl2);
            this.detailPage6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.detailPage6.Name = "detailPage6";
            this.detailPage6.Size = new System.Drawing.Size(1457, 379);
            this.detailPage6.Text = "点数复核信息";
            // 
            // popupCControl
            // 
            this.popupCControl.Controls.Add(this.grdSelect);
            this.popupCControl.Controls.Add(this.pnlSelectBottom);
            this.popupCControl.Location = new System.Drawing.Point(231, 4);
            this.popupCControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.popupCControl.Name = "popupCControl";
            this.popupCControl.Size = new System.Drawing.Size(451, 320);
            this.popupCControl.TabIndex = 26;
            // 
            // grdSelect
            // 
            this.grdSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSelect.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdSelect.Location = new System.Drawing.Point(0, 0);
            this.grdSelect.MainView = this.gvSelect;
            this.grdSelect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdSelect.Name = "grdSelect";
            this.grdSelect.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPopupContainerEdit1});
            this.grdSelect.Size = new System.Drawing.Size(451, 281);
            this.grdSelect.TabIndex = 2;
            this.grdSelect.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSelect});
            // 
            // gvSelect
            // 
            this.gvSelect.GridControl = this.grdSelect;
            this.gvSelect.Name = "gvSelect";
            this.gvSelect.OptionsCustomization.AllowColumnMoving = false;
            this.gvSelect.OptionsCustomization.AllowFilter = false;
            this.gvSelect.OptionsCustomization.AllowGroup = false;
            this.gvSelect.OptionsFilter.AllowFilterEditor = false;
            this.gvSelect.OptionsMenu.EnableColumnMenu = false;
            this.gvSelect.OptionsMenu.EnableFooterMenu = false;
            this.gvSelect.OptionsView.ColumnAutoWidth = false;
            this.gvSelect.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvSelect.OptionsView.ShowGroupPanel = false;
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            // 
            // pnlSelectBottom
            // 
            this.pnlSelectBottom.Controls.Add(this.BtnSelectCancel);
            this.pnlSelectBottom.Controls.Add(this.BtnSelectOK);
            this.pnlSelectBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelectBottom.Location = new System.Drawing.Point(0, 281);
            this.pnlSelectBottom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnlSelectBottom.Name = "pnlSelectBottom";
            this.pnlSelectBottom.Size = new System.Drawing.Size(451, 39);
            this.pnlSelectBottom.TabIndex = 3;
            // 
            // BtnSelectCancel
            // 
            this.BtnSelectCancel.Location = new System.Drawing.Point(105, 8);
            this.BtnSelectCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnSelectCancel.Name = "BtnSelectCancel";
            this.BtnSelectCancel.Size = new System.Drawing.Size(67, 28);
            this.BtnSelectCancel.TabIndex = 1;
            this.BtnSelectCancel.Text = "取消";
            // 
            // BtnSelectOK
            // 
            this.BtnSelectOK.Location = new System.Drawing.Point(16, 8);
            this.BtnSelectOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnSelectOK.Name = "BtnSelectOK";
            this.BtnSelectOK.Size = new System.Drawing.Size(67, 28);
            this.BtnSelectOK.TabIndex = 0;
            this.BtnSelectOK.Text = "确定";
            // 
            // grdRecheckPerson
            // 
            this.grdRecheckPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRecheckPerson.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdRecheckPerson.Location = new System.Drawing.Point(0, 0);
            this.grdRecheckPerson.MainView = this.gvRecheckPerson;
            this.grdRecheckPerson.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdRecheckPerson.Name = "grdRecheckPerson";
            this.grdRecheckPerson.Size = new System.Drawing.Size(1457, 335);
            this.grdRecheckPerson.TabIndex = 16;
            this.grdRecheckPerson.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRecheckPerson});
            // 
            // gvRecheckPerson
            // 
            this.gvRecheckPerson.GridControl = this.grdRecheckPerson;
            this.gvRecheckPerson.Name = "gvRecheckPerson";
            this.gvRecheckPerson.OptionsView.ColumnAutoWidth = false;
            this.gvRecheckPerson.OptionsView.ShowGroupPanel = false;
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.BtnDoRecheck);
            this.xtraScrollableControl2.Controls.Add(this.BtnDelRecheck);
            this.xtraScrollableControl2.Controls.Add(this.BtnSelectRecheck);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 335);
            this.xtraScrollableControl2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(1457, 44);
            this.xtraScrollableControl2.TabIndex = 15;
            // 
            // BtnDelRecheck
            // 
            this.BtnDelRecheck.ImageIndex = 56;
            this.BtnDelRecheck.Location = new System.Drawing.Point(176, 8);
            this.BtnDelRecheck.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnDelRecheck.Name = "BtnDelRecheck";
            this.BtnDelRecheck.Size = new System.Drawing.Size(103, 29);
            this.BtnDelRecheck.TabIndex = 2;
            this.BtnDelRecheck.Text = "删除";
            this.BtnDelRecheck.Visible = false;
            // 
            // BtnSelectRecheck
            // 
            this.BtnSelectRecheck.ImageIndex = 55;
            this.BtnSelectRecheck.Location = new System.Drawing.Point(27, 8);
            this.BtnSelectRecheck.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnSelectRecheck.Name = "BtnSelectRecheck";
            this.BtnSelectRecheck.Size = new System.Drawing.Size(100, 29);
            this.BtnSelectRecheck.TabIndex = 1;
            this.BtnSelectRecheck.Text = "选择";
            this.BtnSelectRecheck.Visible = false;
            // 
            // detailPage3
            // 
            this.detailPage3.Controls.Add(this.grdPickJob);
            this.detailPage3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.detailPage3.Name = "detailPage3";
            this.detailPage3.Size = new System.Drawing.Size(1945, 500);
            this.detailPage3.Text = "拣货信息";
            // 
            // grdPickJob
            // 
            this.grdPickJob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPickJob.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdPickJob.Location = new System.Drawing.Point(0, 0);
            this.grdPickJob.MainView = this.gvPickJob;
            this.grdPickJob.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdPickJob.Name = "grdPickJob";
            this.grdPickJob.Size = new System.Drawing.Size(1945, 500);
            this.grdPickJob.TabIndex = 2;
            this.grdPickJob.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPickJob});
            // 
            // gvPickJob
            // 
            this.gvPickJob.GridControl = this.grdPickJob;
            this.gvPickJob.Name = "gvPickJob";
            this.gvPickJob.OptionsView.ColumnAutoWidth = false;
            this.gvPickJob.OptionsView.ShowGroupPanel = false;
            // 
            // detailPage5
            // 
            this.detailPage5.Controls.Add(this.grdInPerson);
            this.detailPage5.Controls.Add(this.xtraScrollableControl1);
            this.detailPage5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.detailPage5.Name = "detailPage5";
            this.detailPage5.Size = new System.Drawing.Size(1945, 500);
            this.detailPage5.Text = "上架信息";
            // 
            // grdInPerson
            // 
            this.grdInPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdInPerson.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdInPerson.Location = new System.Drawing.Point(0, 0);
            this.grdInPerson.MainView = this.gvInPerson;
            this.grdInPerson.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdInPerson.Name = "grdInPerson";
            this.grdInPerson.Size = new System.Drawing.Size(1945, 456);
            this.grdInPerson.TabIndex = 2;
            this.grdInPerson.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInPerson});
            // 
            // gvInPerson
            // 
            this.gvInPerson.GridControl = this.grdInPerson;
            this.gvInPerson.Name = "gvInPerson";
            this.gvInPerson.OptionsView.ColumnAutoWidth = false;
            this.gvInPerson.OptionsView.ShowGroupPanel = false;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.BtnDelInPerson);
            this.xtraScrollableControl1.Controls.Add(this.BtnSelectInPerson);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 456);
            this.xtraScrollableControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(1945, 44);
            this.xtraScrollableControl1.TabIndex = 14;
            // 
            // BtnDelInPerson
            // 
            this.BtnDelInPerson.ImageIndex = 56;
            this.BtnDelInPerson.Location = new System.Drawing.Point(176, 8);
            this.BtnDelInPerson.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnDelInPerson.Name = "BtnDelInPerson";
            this.BtnDelInPerson.Size = new System.Drawing.Size(103, 29);
            this.BtnDelInPerson.TabIndex = 2;
            this.BtnDelInPerson.Text = "删除";
            // 
            // BtnSelectInPerson
            // 
            this.BtnSelectInPerson.ImageIndex = 55;
            this.BtnSelectInPerson.Location = new System.Drawing.Point(27, 8);
            this.BtnSelectInPerson.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnSelectInPerson.Name = "BtnSelectInPerson";
            this.BtnSelectInPerson.Size = new System.Drawing.Size(100, 29);
            this.BtnSelectInPerson.TabIndex = 1;
            this.BtnSelectInPerson.Text = "选择";
            // 
            // BtnSearchSowing
            // 
            this.BtnSearchSowing.ImageIndex = 55;
            this.BtnSearchSowing.Location = new System.Drawing.Point(304, 8);
            this.BtnSearchSowing.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnSearchSowing.Name = "BtnSearchSowing";
            this.BtnSearchSowing.Size = new System.Drawing.Size(125, 29);
            this.BtnSearchSowing.TabIndex = 4;
            this.BtnSearchSowing.Text = "查看播种信息";
            // 
            // lbl_ProjectDate
            // 
            this.lbl_ProjectDate.AutoSize = true;
            this.lbl_ProjectDate.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ProjectDate.Location = new System.Drawing.Point(11, 52);
            this.lbl_ProjectDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_ProjectDate.Name = "lbl_ProjectDate";
            this.lbl_ProjectDate.Size = new System.Drawing.Size(67, 15);
            this.lbl_ProjectDate.TabIndex = 163;
            this.lbl_ProjectDate.Text = "任务日期";
            // 
            // dteProjectDate
            // 
            this.dteProjectDate.EditValue = null;
            this.dteProjectDate.Location = new System.Drawing.Point(96, 48);
            this.dteProjectDate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dteProjectDate.Name = "dteProjectDate";
            this.dteProjectDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.dteProjectDate.Properties.ReadOnly = true;
            this.dteProjectDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteProjectDate.Size = new System.Drawing.Size(213, 25);
            this.dteProjectDate.TabIndex = 162;
            // 
            // detailPage7
            // 
            this.detailPage7.Controls.Add(this.grdPDInfo);
            this.detailPage7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.detailPage7.Name = "detailPage7";
            this.detailPage7.Size = new System.Drawing.Size(1945, 500);
            this.detailPage7.Text = "盘点信息";
            // 
            // grdPDInfo
            // 
            this.grdPDInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPDInfo.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdPDInfo.Location = new System.Drawing.Point(0, 0);
            this.grdPDInfo.MainView = this.gvPDInfo;
            this.grdPDInfo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdPDInfo.Name = "grdPDInfo";
            this.grdPDInfo.Size = new System.Drawing.Size(1945, 500);
            this.grdPDInfo.TabIndex = 3;
            this.grdPDInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPDInfo});
            // 
            // gvPDInfo
            // 
            this.gvPDInfo.GridControl = this.grdPDInfo;
            this.gvPDInfo.Name = "gvPDInfo";
            this.gvPDInfo.OptionsView.ColumnAutoWidth = false;
            this.gvPDInfo.OptionsView.ShowGroupPanel = false;
            // 
            // detailPage8
            // 
            this.detailPage8.Controls.Add(this.grdAdjustStock);
            this.detailPage8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.detailPage8.Name = "detailPage8";
            this.detailPage8.Size = new System.Drawing.Size(1945, 500);
            this.detailPage8.Text = "跨仓调整信息";
            // 
            // grdAdjustStock
            // 
            this.grdAdjustStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAdjustStock.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdAdjustStock.Location = new System.Drawing.Point(0, 0);
            this.grdAdjustStock.MainView = this.gvAdjustStock;
            this.grdAdjustStock.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grdAdjustStock.Name = "grdAdjustStock";
            this.grdAdjustStock.Size = new System.Drawing.Size(1945, 500);
            this.grdAdjustStock.TabIndex = 4;
            this.grdAdjustStock.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAdjustStock});
            // 
            // gvAdjustStock
            // 
            this.gvAdjustStock.GridControl = this.grdAdjustStock;
            this.gvAdjustStock.Name = "gvAdjustStock";
            this.gvAdjustStock.OptionsView.ColumnAutoWidth = false;
            this.gvAdjustStock.OptionsView.ShowGroupPanel = false;
            // 
            // lueProjectStatus
            // 
            this.lueProjectStatus.Location = new System.Drawing.Point(445, 46);
            this.lueProjectStatus.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lueProjectStatus.Name = "lueProjectStatus";
            this.lueProjectStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lueProjectStatus.Properties.NullText = "";
            this.lueProjectStatus.Properties.ShowFooter = false;
            this.lueProjectStatus.Properties.ShowHeader = false;
            this.lueProjectStatus.Size = new System.Drawing.Size(240, 25);
            this.lueProjectStatus.TabIndex = 216;
            this.lueProjectStatus.Tag = "";
            // 
            // lblProjectStatusName
            // 
            this.lblProjectStatusName.AutoSize = true;
            this.lblProjectStatusName.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectStatusName.Location = new System.Drawing.Point(363, 51);
            this.lblProjectStatusName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProjectStatusName.Name = "lblProjectStatusName";
            this.lblProjectStatusName.Size = new System.Drawing.Size(67, 15);
            this.lblProjectStatusName.TabIndex = 217;
            this.lblProjectStatusName.Text = "方案类型";
            // 
            // txtSourceBillno
            // 
            this.txtSourceBillno.Location = new System.Drawing.Point(445, 80);
            this.txtSourceBillno.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSourceBillno.Name = "txtSourceBillno";
            this.txtSourceBillno.Size = new System.Drawing.Size(240, 25);
            this.txtSourceBillno.TabIndex = 497;
            // 
            // lblSourceBillno
            // 
            this.lblSourceBillno.AutoSize = true;
            this.lblSourceBillno.Location = new System.Drawing.Point(363, 85);
            this.lblSourceBillno.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSourceBillno.Name = "lblSourceBillno";
            this.lblSourceBillno.Size = new System.Drawing.Size(67, 15);
            this.lblSourceBillno.TabIndex = 496;
            this.lblSourceBillno.Text = "来源单号";
            // 
            // pluInOutStock
            // 
            this.pluInOutStock.BindCodeField = "";
            this.pluInOutStock.CodeFieldWidth = 0;
            this.pluInOutStock.ControlSelectType = "0";
            this.pluInOutStock.DataSource = null;
            this.pluInOutStock.DetailField = "";
            this.pluInOutStock.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluInOutStock.FilterCondition = "";
            this.pluInOutStock.Location = new System.Drawing.Point(111, 80);
            this.pluInOutStock.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pluInOutStock.MoreSelect = false;
            this.pluInOutStock.Name = "pluInOutStock";
            this.pluInOutStock.ReadOnly = false;
            this.pluInOutStock.RootTitle = "tree_root";
            this.pluInOutStock.ShowCodeField = false;
            this.pluInOutStock.Size = new System.Drawing.Size(231, 26);
            this.pluInOutStock.SubRecordField = "";
            this.pluInOutStock.TabIndex = 494;
            this.pluInOutStock.TextCodeReadOnly = true;
            this.pluInOutStock.TextReadOnly = true;
            // 
            // lbloutstock
            // 
            this.lbloutstock.AutoSize = true;
            this.lbloutstock.BackColor = System.Drawing.Color.Transparent;
            this.lbloutstock.ForeColor = System.Drawing.Color.Black;
            this.lbloutstock.Location = new System.Drawing.Point(19, 85);
            this.lbloutstock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbloutstock.Name = "lbloutstock";
            this.lbloutstock.Size = new System.Drawing.Size(82, 15);
            this.lbloutstock.TabIndex = 495;
            this.lbloutstock.Text = "出入库仓库";
            // 
            // pluInVendCustID
            // 
            this.pluInVendCustID.BindCodeField = "";
            this.pluInVendCustID.CodeFieldWidth = 0;
            this.pluInVendCustID.ControlSelectType = "0";
            this.pluInVendCustID.DataSource = null;
            this.pluInVendCustID.DetailField = "";
            this.pluInVendCustID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluInVendCustID.FilterCondition = "";
            this.pluInVendCustID.Location = new System.Drawing.Point(800, 46);
            this.pluInVendCustID.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.pluInVendCustID.MoreSelect = false;
            this.pluInVendCustID.Name = "pluInVendCustID";
            this.pluInVendCustID.ReadOnly = false;
            this.pluInVendCustID.RootTitle = "tree_root";
            this.pluInVendCustID.ShowCodeField = false;
            this.pluInVendCustID.Size = new System.Drawing.Size(240, 26);
            this.pluInVendCustID.SubRecordField = "";
            this.pluInVendCustID.TabIndex = 492;
            this.pluInVendCustID.TextCodeReadOnly = true;
            this.pluInVendCustID.TextReadOnly = true;
            // 
            // lblVendCust
            // 
            this.lblVendCust.AutoSize = true;
            this.lblVendCust.BackColor = System.Drawing.Color.Transparent;
            this.lblVendCust.ForeColor = System.Drawing.Color.Black;
            this.lblVendCust.Location = new System.Drawing.Point(713, 51);
            this.lblVendCust.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVendCust.Name = "lblVendCust";
            this.lblVendCust.Size = new System.Drawing.Size(67, 15);
            this.lblVendCust.TabIndex = 493;
            this.lblVendCust.Text = "往来单位";
            // 
            // BtnDoRecheck
            // 
            this.BtnDoRecheck.ImageIndex = 55;
            this.BtnDoRecheck.Location = new System.Drawing.Point(326, 8);
            this.BtnDoRecheck.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.BtnDoRecheck.Name = "BtnDoRecheck";
            this.BtnDoRecheck.Size = new System.Drawing.Size(100, 29);
            this.BtnDoRecheck.TabIndex = 5;
            this.BtnDoRecheck.Text = "执行中";
            // 
            // FrmWMS_TaskProjectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1471, 740);
            this.Margin = new System.Windows.Forms.Padding(12, 10, 12, 10);
            this.Name = "FrmWMS_TaskProjectList";
            this.Text = "FrmWMS_ProjectList";
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlMaster, 0);
            ((System.ComponentModel.ISupportInitialize)(this.subTab)).EndInit();
            this.subTab.ResumeLayout(false);
            this.detailPage1.ResumeLayout(false);
            this.detailPage2.ResumeLayout(false);
            this.pnlDetail1Tool.ResumeLayout(false);
            this.pnlDetail2.ResumeLayout(false);
            this.pnlDetail2Tool.ResumeLayout(false);
            this.pnlDetail1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.billSchedule.ResumeLayout(false);
            this.billEdit.ResumeLayout(false);
            this.pnlDataList.ResumeLayout(false);
            this.pnlDataEdit.ResumeLayout(false);
            this.pnlFind.ResumeLayout(false);
            this.pnlFind.PerformLayout();
            this.pnlEditMast.ResumeLayout(false);
            this.pnlEditMast.PerformLayout();
            this.pnlCheck.ResumeLayout(false);
            this.pnlCheck.PerformLayout();
            this.pnlEditDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintDetailMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportDetailFieldInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MoveMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkageMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnImportMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProjectType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCreateBoxType.Properties)).EndInit();
            this.detailPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitReceipt)).EndInit();
            this.splitReceipt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdReceiptPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReceiptPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReceiptDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReceiptDetail)).EndInit();
            this.pnlSowingPer.ResumeLayout(false);
            this.detailPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupCControl)).EndInit();
            this.popupCControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            this.pnlSelectBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRecheckPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecheckPerson)).EndInit();
            this.xtraScrollableControl2.ResumeLayout(false);
            this.detailPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPickJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickJob)).EndInit();
            this.detailPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdInPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInPerson)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dteProjectDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProjectDate.Properties)).EndInit();
            this.detailPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPDInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPDInfo)).EndInit();
            this.detailPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAdjustStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdjustStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProjectStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceBillno.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
