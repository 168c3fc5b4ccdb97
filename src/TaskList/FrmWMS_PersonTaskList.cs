/*
 * Shows the warehouse tasks of the signed-in operator in a master grid, with two detail grids for
 * the focused task, and lets the operator start or finish the focused task. On load the form
 * builds the grid columns, fills the filter lookups and the stock picker, and runs a first query
 * limited to open tasks. Every query goes through objProject: refreshing fills TableTaskList for
 * the master grid, and focusing a master row fills TableTaskDetailInfo and TableTaskDetailDifInfo
 * for the two detail grids. Start and finish act on the focused master row and, when the business
 * call returns state "0", update that same DataRow in place rather than querying again. A right
 * mouse-up on any of the three grids records that view as the target of the export menu item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using LANDERA.Controls;
using CommonCls;
using FrmPUB;
using FacPUB;
using FrmWMS.MaterialScan;
using FrmWMS.WMSProject;

namespace FrmWMS.TaskList
{
    /// <summary>
    /// Task list screen: the master grid sits in the top panel of splitTaskMaster, and splitDetail
    /// in the bottom panel holds the detail grid beside the per-person finished grid.
    /// </summary>
    public class FrmWMS_PersonTaskList : FrmGeneralBase
    {
        #region  private

        private const string SDStockFilter = " IsObject=1 And StockCode <> 'OOSS' And AllowUsed = 1 And IsStorer = 1 ";

        private System.Windows.Forms.Label lblTaskType;
        private DevExpress.XtraEditors.LookUpEdit lueTaskType;
        private DevExpress.XtraEditors.LookUpEdit lueTaskStatus;
        private System.Windows.Forms.Label lblTaskStatus;
        private DevExpress.XtraEditors.DateEdit dteTaskDateS;
        private DevExpress.XtraEditors.DateEdit dteTaskDateE;
        private System.Windows.Forms.Label lblTaskDate;
        private System.Windows.Forms.Label lblBillNo;
        private DevExpress.XtraEditors.TextEdit txtBillNof;
        private System.Windows.Forms.Label lblSourceBillType;
        private System.Windows.Forms.Label lblSourceBillNo;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.SplitContainerControl splitTaskMaster;
        private GridControl grdTaskMaster;
        private GridView gvTaskMaster;
        private DevExpress.XtraEditors.SplitContainerControl splitDetail;
        private GridControl grdTaskDetail;
        private GridView gvTaskDetail;
        private GridControl grdTaskDetailDif;
        private GridView gvTaskDetailDif;
        private DevExpress.XtraEditors.GridLookUpEdit gluSourceBillTypeID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        /// <summary>
        /// Business object created in Form_Load from FormModuleCode; it holds the result tables
        /// that each query call refills, and it is null until the form loads, which the focus
        /// handler checks before querying.
        /// </summary>
        private TaskListBusiness objProject = null;
        private DevExpress.XtraEditors.SimpleButton BtnShowDetail;
        /// <summary>
        /// Builds master grid columns from Sys_BillMasterField rows when that module has any.
        /// </summary>
        protected FrmPUB.SetBillGrid objGrid = new FrmPUB.SetBillGrid();
        private PopupLookUpEdit pluStockID;
        private System.Windows.Forms.Label lblStock;
        /// <summary>
        /// View that last got a mouse-up; the export menu item exports this view, and it stays null
        /// until one of the three grids has been clicked.
        /// </summary>
        private GridView currentExportGridView = null;

        private System.ComponentModel.IContainer components = null;

        #endregion
        #region  构造函数
        public FrmWMS_PersonTaskList()
        {
            InitializeComponent();
        }

        #endregion

        #region  重载方法
        /// <summary>
        /// FormModuleCode is set before objProject and the lookups are created because both pass it
        /// on. The stock picker filled in InitLookUpData must hold a value before the closing
        /// refresh, whose validation rejects an empty stock.
        /// </summary>
        protected override void Form_Load(object sender, EventArgs e)
        {
            base.Form_Load(sender, e);

            FormModuleCode = "WMS_PersonTaskList";

            objProject = new TaskListBusiness(FormModuleCode);
            CreateGridColumn();
            InitControl();
            InitLookUpData();

            // A null sender makes ConstructOutSearchBillFilter ignore the status lookup and keep
            // only statuses 0 and 1.
            BtnRefresh_ItemClick(null, null); //默认显示
        }

        // 初始化主窗体相关控件
        protected override void InitControl()
        {
            // Default range covers the last three days up to the server date: for server day D the
            // range runs from D-3 to D.
            dteTaskDateS.EditValue = SysParam.StaticServerShortDate.AddDays(-3);
            dteTaskDateE.EditValue = SysParam.StaticServerShortDate;

            // The inherited audit and lock toolbar buttons are relabelled and reused as Start and
            // Finish for the focused task.
            BtnAudit.Caption = "开始(F8)";
            BtnLock.Caption = "完成";
            BtnAudit.Visibility = BarItemVisibility.Always;
            BtnLock.Visibility = BarItemVisibility.Always;
            BtnAudit.ButtonStyle = BarButtonStyle.Default;
            BtnLock.ButtonStyle = BarButtonStyle.Default;
            BtnAudit.ItemClick += new ItemClickEventHandler(BtnAudit_ItemClick);
            BtnLock.ItemClick += new ItemClickEventHandler(BtnLock_ItemClick);

            // Focusing a row reloads both detail grids; double-clicking a data row or pressing
            // Enter in the grid starts that task through the same path as the Start button.
            gvTaskMaster.FocusedRowChanged += new FocusedRowChangedEventHandler(gvTaskMaster_FocusedRowChanged);
            gvTaskMaster.DoubleClick += new EventHandler(gvTaskMaster_DoubleClick);
            grdTaskMaster.MouseDown += new MouseEventHandler(grdTaskMaster_MouseDown);
            grdTaskMaster.KeyDown += new KeyEventHandler(grdTaskMaster_KeyDown);
            this.Resize += new System.EventHandler(Form_Resize);

            BtnShowDetail.Text = FrmWMS.FrmWMS_GetRes.GetInfo("TitleShowDetail") + "(&S)";
            BtnShowDetail.Click += new EventHandler(BtnShowDetail_Click);
            // The detail area starts hidden; BtnShowDetail toggles it.
            splitTaskMaster.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;

            // The import-format item is hidden, and the import menu item is relabelled and reused
            // as the export command, see menuExcelImport_ItemClick.
            menuImprotFormat.Visibility = BarItemVisibility.Never;
            menuExcelImport.Caption = FrmWMS_Base.GetInfo("btnExport2");
            menuExcelImport.ItemClick += new ItemClickEventHandler(menuExcelImport_ItemClick);

            // All three views share one right-click export popup.
            CreateExportMenu(gvTaskMaster);
            CreateExportMenu(gvTaskDetail);
            CreateExportMenu(gvTaskDetailDif);
        }

        /// <summary>
        /// Switches between showing only the master panel and showing both panels, and swaps the
        /// button text between the show and hide resources to match.
        /// </summary>
        private void BtnShowDetail_Click(object sender, EventArgs e)
        {
            if (splitTaskMaster.PanelVisibility == DevExpress.XtraEditors.SplitPanelVisibility.Both)
            {
                BtnShowDetail.Text = FrmWMS.FrmWMS_GetRes.GetInfo("TitleShowDetail") + "(&S)";
                splitTaskMaster.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            }
            else
            {
                BtnShowDetail.Text = FrmWMS.FrmWMS_GetRes.GetInfo("TitleHideShowDetail") + "(&S)";
                splitTaskMaster.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
            }
        }

        private void grdTaskMaster_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the master grid behaves like the Start button on the focused row.
            if (e.KeyData == Keys.Enter)
            {
                BtnAudit_ItemClick(null, null);
            }
        }

        private void Form_Resize(object sender, EventArgs e)
        {
            // Keeps the master/detail split at half the container height on each resize, for
            // example 462 pixels gives a splitter at 231.
            splitTaskMaster.SplitterPosition = splitTaskMaster.Height / 2;
        }

        // 初始化GRID
        protected override void InitLookUpData()
        {
            FrmPublic.SetSysStateLookUpEdit(FormModuleCode, "SysState", lueTaskType, "StateFixFlag='TaskType'");
            // -1 means no filter: ConstructOutSearchBillFilter adds no task type condition while
            // the lookup holds "-1".
            lueTaskType.EditValue = -1;
            FrmPublic.SetSysStateLookUpEdit(FormModuleCode, "SysState", lueTaskStatus, "StateFixFlag='WmsTaskStatus'");
            // Same "-1" rule for task status, which is read only when the refresh comes from the
            // toolbar.
            lueTaskStatus.EditValue = -1;

            //仓库选择
            FrmWMSPublic.BindStock(pluStockID);
            // The stock picker starts on the operator's default stock from SysParam; refresh
            // refuses to run while IDValue is empty.
            pluStockID.FormModuleCode = "WMS_ProjectGuide";
            pluStockID.IDValue = SysParam.WmsStockID;
            pluStockID.CodeTextEdit.Text = SysParam.WmsStockCode;
            pluStockID.NameTextEdit.Text = SysParam.WmsStockName;
        }

        // 创建GRID
        private void CreateGridColumn()
        {
            gvTaskMaster.OptionsView.ShowGroupPanel = false;
            gvTaskMaster.OptionsMenu.EnableColumnMenu = false;
            gvTaskMaster.OptionsMenu.EnableFooterMenu = false;
            gvTaskMaster.OptionsView.ShowFooter = true;
            gvTaskMaster.OptionsBehavior.Editable = true;
            gvTaskMaster.OptionsCustomization.AllowSort = true;
            gvTaskMaster.OptionsView.ColumnAutoWidth = false;
            //是否显示标题栏
            gvTaskMaster.OptionsView.ShowViewCaption = true;
            //清空列
            gvTaskMaster.Columns.Clear();
            //增加标题栏
            gvTaskMaster.ViewCaption = FrmWMS.FrmWMS_GetRes.GetInfo("TitleTaskListInfo"); ;
            gvTaskMaster.ViewCaptionHeight = 10;
            gvTaskMaster.Appearance.ViewCaption.TextOptions.HAlignment = HorzAlignment.Near;
            gvTaskMaster.Appearance.ViewCaption.Font = new Font("Tahoma", 8.0f);

            // Configured master columns for this module; an empty result selects the fixed column
            // list.
            DataTable dtbField = Wordbook.ExecutQuery(" Select * From Sys_BillMasterField " + " Where ModuleCode = 'WMS_PersonTaskList' ");

            //列
            if (dtbField.Rows.Count > 0)
            {
                objGrid.CreateGrid(dtbField, gvTaskMaster, "7");
                objGrid.SetFooterItem(gvTaskMaster);
            }
            else
            {
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "Sequence", FrmGetRes.GetInfo("Sequence"), "Sequence", 55, 0, 5, false));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "BillNo", FrmWMS_GetRes.GetInfo("TitleWaveNo"), "BillNo", 140, 0, 10, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "StockID", FrmWMS_GetRes.GetInfo("GTBelongStock"), "StockID", 80, 0, 12, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "TaskType", FrmWMS_GetRes.GetInfo("GTTaskType"), "TaskType", 60, 0, 15, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "TaskStatus", "任务状态", "TaskStatus", 60, 0, 20, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("date", "ProjectDate", FrmWMS_GetRes.GetInfo("GTProjectDate"), "ProjectDate", 80, 0, 22, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "SourceBillNo", FrmWMS_GetRes.GetInfo("GTSourceBillNo"), "SourceBillNo", 140, 0, 25, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "ManualBillNos", FrmWMS_GetRes.GetInfo("GTManualBillNo"), "ManualBillNos", 140, 0, 27, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "SourceBillTypeID", FrmWMS_GetRes.GetInfo("GTRSourceType"), "SourceBillTypeID", 80, 0, 30, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "ExchangeObject", FrmWMS_GetRes.GetInfo("GTExchangeObject"), "ExchangeObject", 90, 0, 32, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "PersonList", FrmWMS_GetRes.GetInfo("GTPersonList"), "PersonList", 150, 0, 35, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "PersonnelID", FrmWMS_GetRes.GetInfo("MaterialBarCodeConfirm2"), "PersonnelID", 50, 0, 40, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "TaskQty", "任务数量", "TaskQty", 60, 0, 45, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "FinishedQty", FrmWMS_GetRes.GetInfo("GTFinishedQty"), "FinishedQty", 80, 0, 50, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "SelfFinQty", "本人完成数量", "SelfFinQty", 85, 0, 55, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "BegDate", FrmWMS_GetRes.GetInfo("GTBegDate"), "BegDate", 110, 0, 60, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "EndDate", FrmWMS_GetRes.GetInfo("GTEndDate"), "EndDate", 110, 0, 65, true));
                gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "SowingStorerCode", FrmWMS_GetRes.GetInfo("SowingStorerCode"), "SowingStorerCode", 110, 0, 33, true));

                gvTaskMaster.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
                // These format lines index columns by name, which is safe here only because the
                // fixed list above has just added them.
                gvTaskMaster.Columns["TaskQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gvTaskMaster.Columns["FinishedQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gvTaskMaster.Columns["SelfFinQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gvTaskMaster.Columns["BegDate"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                gvTaskMaster.Columns["BegDate"].DisplayFormat.FormatString = "{0:yyyy-MM-dd HH:mm}";
                gvTaskMaster.Columns["EndDate"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                gvTaskMaster.Columns["EndDate"].DisplayFormat.FormatString = "{0:yyyy-MM-dd HH:mm}";

                //函数行
                FuncLib.SetGridFoot(gvTaskMaster, "", 0, 0);
                FuncLib.SetGridFoot(gvTaskMaster, "FinishedQty", 1, 0);
            }

            //外键
            RepositoryItemLookUpEdit rueedit = null;
            RepositoryItemGridLookUpEdit gedit = null;

            // The string indexer of the column collection returns null for a field that has no
            // column, so each editor is attached only when the layout has that column.
            if (gvTaskMaster.Columns["StockID"] != null)
            {
                gvTaskMaster.Columns["StockID"].ColumnEdit = FrmWMSPublic.BindStock4RGLU();
            }
            if (gvTaskMaster.Columns["TaskType"] != null)
            {
                // A new repository item per column, since the task type and task status columns
                // filter SysState on different StateFixFlag values.
                rueedit = new RepositoryItemLookUpEdit();
                FrmPublic.SetSysStateLookUpEdit(FormModuleCode, "SysState", rueedit, "StateFixFlag = 'TaskType'", string.Empty);
                gvTaskMaster.Columns["TaskType"].ColumnEdit = rueedit;
            }
            if (gvTaskMaster.Columns["TaskStatus"] != null)
            {
                rueedit = new RepositoryItemLookUpEdit();
                FrmPublic.SetSysStateLookUpEdit(FormModuleCode, "SysState", rueedit, "StateFixFlag = 'WmsTaskStatus'", string.Empty);
                gvTaskMaster.Columns["TaskStatus"].ColumnEdit = rueedit;
            }
            if (gvTaskMaster.Columns["SourceBillTypeID"] != null)
            {
                // Bill type and personnel columns show names from lookup tables while the row
                // stores the IDs.
                gedit = new RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(FormModuleCode, "BillType", gedit, "BillTypeName", "BillTypeID", "BillTypeName");
                gvTaskMaster.Columns["SourceBillTypeID"].ColumnEdit = gedit;
            }
            if (gvTaskMaster.Columns["PersonnelID"] != null)
            {
                gedit = new RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(FormModuleCode, "Personnel", gedit, "PersonnelName", "PersonnelID", "PersonnelName");
                gvTaskMaster.Columns["PersonnelID"].ColumnEdit = gedit;
            }

            //明细
            gvTaskDetail.OptionsView.ShowViewCaption = true;
            gvTaskDetail.OptionsView.ShowGroupPanel = false;
            gvTaskDetail.OptionsMenu.EnableColumnMenu = false;
            gvTaskDetail.OptionsMenu.EnableFooterMenu = false;
            gvTaskDetail.OptionsView.ShowFooter = true;
            gvTaskDetail.OptionsBehavior.Editable = true;
            gvTaskDetail.OptionsCustomization.AllowSort = true;
            gvTaskDetail.OptionsView.ColumnAutoWidth = false;

            gvTaskDetail.Columns.Clear();
            //增加标题栏
            gvTaskDetail.ViewCaption = FrmWMS.FrmWMS_GetRes.GetInfo("TitleTaskDetailInfo"); ;
            gvTaskDetail.ViewCaptionHeight = 10;
            gvTaskDetail.Appearance.ViewCaption.TextOptions.HAlignment = HorzAlignment.Near;
            gvTaskDetail.Appearance.ViewCaption.Font = new Font("Tahoma", 8.0f);

            gvTaskDetail.Columns.Add(DevColumn.CreateColumn("text", "Sequence", FrmGetRes.GetInfo("Sequence"), "Sequence", 55, 0, 5, true));
            gvTaskDetail.Columns.Add(DevColumn.CreateColumn("text", "StorerOrCaseNo", FrmWMS_GetRes.GetInfo("GTStorerOrCaseNo"), "StorerOrCaseNo", 120, 0, 10, true));
            gvTaskDetail.Columns.Add(DevColumn.CreateColumn("text", "MaterialCode", FrmGetRes.GetInfo("GTMaterialCode"), "MaterialCode", 100, 0, 15, true));
            gvTaskDetail.Columns.Add(DevColumn.CreateColumn("text", "SizeID", FrmGetRes.GetInfo("Size"), "SizeID", 50, 0, 20, true));
            gvTaskDetail.Columns.Add(DevColumn.CreateColumn("text", "TaskQty", "任务数量", "TaskQty", 80, 0, 45, true));
            gvTaskDetail.Columns.Add(DevColumn.CreateColumn("text", "FinishedQty", FrmWMS_GetRes.GetInfo("GTFinishedQty"), "FinishedQty", 80, 0, 50, true));
            gvTaskDetail.Columns.Add(DevColumn.CreateColumn("text", "DifQty", "差异数量", "DifQty", 70, 0, 50, true));

            // Centers every header of the detail grid.
            for (int i = 0; i < gvTaskDetail.Columns.Count; i++)
            {
                gvTaskDetail.Columns[i].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            }
            gvTaskDetail.Columns["TaskQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvTaskDetail.Columns["FinishedQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvTaskDetail.Columns["DifQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;

            if (gvTaskDetail.Columns["SizeID"] != null)
            {
                gedit = new RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(FormModuleCode, "Size", gedit, "SizeName", "SizeID", "SizeName");
                gvTaskDetail.Columns["SizeID"].ColumnEdit = gedit;
            }

            //函数行
            FuncLib.SetGridFoot(gvTaskDetail, "", 0, 0);
            FuncLib.SetGridFoot(gvTaskDetail, "TaskQty", 1, 0);
            FuncLib.SetGridFoot(gvTaskDetail, "FinishedQty", 1, 0);
            FuncLib.SetGridFoot(gvTaskDetail, "DifQty", 1, 0);


            //差异明细     
            //明细
            gvTaskDetailDif.OptionsView.ShowViewCaption=true;
            gvTaskDetailDif.OptionsView.ShowGroupPanel = false;
            gvTaskDetailDif.OptionsMenu.EnableColumnMenu = false;
            gvTaskDetailDif.OptionsMenu.EnableFooterMenu = false;
            gvTaskDetailDif.OptionsView.ShowFooter = true;
            gvTaskDetailDif.OptionsBehavior.Editable = true;
            gvTaskDetailDif.OptionsCustomization.AllowSort = true;
            gvTaskDetailDif.OptionsView.ColumnAutoWidth = false;

            gvTaskDetailDif.Columns.Clear();
            //增加标题栏
            gvTaskDetailDif.ViewCaption = FrmWMS.FrmWMS_GetRes.GetInfo("TitlePersonFineshedTaskInfo"); ;
            gvTaskDetailDif.ViewCaptionHeight = 10;
            gvTaskDetailDif.Appearance.ViewCaption.TextOptions.HAlignment = HorzAlignment.Near;
            gvTaskDetailDif.Appearance.ViewCaption.Font = new Font("Tahoma", 8.0f);

            gvTaskDetailDif.Columns.Add(DevColumn.CreateColumn("text", "Sequence", FrmGetRes.GetInfo("Sequence"), "Sequence", 55, 0, 5, true));
            gvTaskDetailDif.Columns.Add(DevColumn.CreateColumn("text", "StorerOrCaseNo", FrmWMS_GetRes.GetInfo("GTStorerOrCaseNo"), "StorerOrCaseNo", 120, 0, 10, true));
            gvTaskDetailDif.Columns.Add(DevColumn.CreateColumn("text", "MaterialCode", FrmGetRes.GetInfo("GTMaterialCode"), "MaterialCode", 100, 0, 15, true));
            gvTaskDetailDif.Columns.Add(DevColumn.CreateColumn("text", "SizeID", FrmGetRes.GetInfo("Size"), "SizeID", 50, 0, 20, true));
            gvTaskDetailDif.Columns.Add(DevColumn.CreateColumn("text", "Qty", "数量", "Qty", 80, 0, 45, true));
       
            for (int i = 0; i < gvTaskDetailDif.Columns.Count; i++)
            {
                gvTaskDetailDif.Columns[i].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            }
            gvTaskDetailDif.Columns["Qty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
          

            // Size IDs are shown through the Size lookup in the same way as in the task detail
            // grid.
            if (gvTaskDetailDif.Columns["SizeID"] != null)
            {
                gedit = new RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(FormModuleCode, "Size", gedit, "SizeName", "SizeID", "SizeName");
                gvTaskDetailDif.Columns["SizeID"].ColumnEdit = gedit;
            }
            
            //函数行
            FuncLib.SetGridFoot(gvTaskDetailDif, "", 0, 0);
            FuncLib.SetGridFoot(gvTaskDetailDif, "Qty", 1, 0);

        }
        #endregion

        #region 按钮操作
        /// <summary>
        /// Runs from the toolbar and, with a null sender, from Form_Load. It validates the filters,
        /// queries through objProject, rebinds the master grid and loads details for the first row;
        /// any exception from the query or binding is shown as a message box.
        /// </summary>
        protected override void BtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CheckBeforeRefreshOutBill())
            {
                return;
            }

            try
            {
                // Fixed order expected by GetTaskListTable: company, operator personnel ID, filter
                // fragment, stock ID.
                string[] paraArray = new string[4];
                paraArray[0] = SysParam.Company;
                paraArray[1] = SysParam.PersonnelID;
                paraArray[2] = ConstructOutSearchBillFilter(sender);
                paraArray[3] = pluStockID.IDValue;
                //传过滤条件组合的字符串
                objProject.GetTaskListTable(paraArray);
                // All three grids are unbound first so the detail grids do not keep rows of the
                // task focused before the refresh.
                grdTaskMaster.DataSource = null;
                grdTaskDetail.DataSource = null;
                grdTaskDetailDif.DataSource = null;

                //加数据
                grdTaskMaster.DataSource = objProject.TableTaskList.DefaultView;
                // The focus handler is called directly for row 0 so the detail grids fill right
                // after binding; with no rows both detail grids stay empty.
                if (objProject.TableTaskList.DefaultView.Count > 0)
                {
                    gvTaskMaster_FocusedRowChanged(null, new FocusedRowChangedEventArgs(0, 0));
                }
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 构造主表单查询条件
        /// </summary>
        /// <param name="searchType"></param>
        /// <returns></returns>
        private string ConstructOutSearchBillFilter(object searchType)
        {
            StringBuilder sb = new StringBuilder();

            //单号
            if (txtBillNof.Text.Trim() != string.Empty)
            {
                // Substring match on the wave number: input W'1 becomes BillNo like '%W''1%'.
                sb.Append(" And A.BillNo like '%" + txtBillNof.Text.Trim().Replace("'", "''") + "%' ");
            }

            //任务类型
            if (lueTaskType.EditValue != null && lueTaskType.EditValue.ToString().Trim() != "-1")
            {
                sb.Append(" And B.TaskType = '" + lueTaskType.EditValue.ToString().Trim().Replace("'", "''") + "' ");
            }

            // A non-null sender, meaning a toolbar refresh, uses the status lookup; a null sender,
            // from Form_Load, forces the open statuses below.
            if (searchType != null)
            {
                //任务状态
                if (lueTaskStatus.EditValue != null && lueTaskStatus.EditValue.ToString().Trim() != "-1")
                {
                    sb.Append(" And B.TaskStatus = '" + lueTaskStatus.EditValue.ToString().Trim().Replace("'", "''") + "' ");
                }

            }
            else
            {
                //任务状态(未开始、进行中)
                sb.Append(" And B.TaskStatus In ('0','1') ");
            }
            //项目日期
            if (!string.IsNullOrEmpty(dteTaskDateS.Text.Trim()))
            {
                // The dates are used as the editors' display text, not as DateTime values.
                sb.Append(" And A.ProjectDate >='" + dteTaskDateS.Text.Replace("'", "''") + "'");
            }
            if (!string.IsNullOrEmpty(dteTaskDateE.Text.Trim()))
            {
                // Appending 23:59:59 makes the end day inclusive: end day D matches ProjectDate
                // values up to D 23:59:59.
                sb.Append(" And A.ProjectDate <= '" + dteTaskDateE.Text.Replace("'", "''") + " 23:59:59'");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Runs before every refresh; returns false after telling the user what is missing, and
        /// then no query is made.
        /// </summary>
        private bool CheckBeforeRefreshOutBill()
        {
            // Moving focus away and back commits any pending input in the focused editor, so the
            // values read below and in the filter builder match what was typed.
            Control focusControl = this.GetFocusedControl();
            if (focusControl != null)
            {
                pnlTop.Focus();
                focusControl.Focus();
            }

            //校验当前操作人员必须在WMS人员档案有对应人员编号
            if (string.IsNullOrEmpty(SysParam.PersonnelID))
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ChkWmsPersonnelIsEmpty"));
                return false;
            }
            //仓库校验
            if (string.IsNullOrEmpty(pluStockID.IDValue))
            {
                HKMessageBox.Show(lblStock.Text + HKMsgInfo.GetResString(HKTipInfo.TipUnSelectDataInfo));
                pluStockID.Focus();
                return false;
            }

            //校验日期查询时间30天内
            if (dteTaskDateS.EditValue != null &&
                dteTaskDateE.EditValue != null)
            {
                // The check runs only when both dates are set; when it fails, the end date gets
                // focus and the refresh stops.
                if (!FuncLib.EqualsTwoDateTime(Convert.ToDateTime(dteTaskDateS.EditValue), Convert.ToDateTime(dteTaskDateE.EditValue), "TimeEqualInfo"))
                {
                    dteTaskDateE.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Start path for the focused task, shared by the Start button, Enter and double-click.
        /// With no focused row, GetDataRow gives null, the access throws, and the catch shows the
        /// no-selection message; that catch also receives any exception raised during the task
        /// call.
        /// </summary>
        protected override void BtnAudit_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DataRow dr = gvTaskMaster.GetDataRow(gvTaskMaster.FocusedRowHandle);

                // Task type "11" with CheckType "2" is refused here, and the same test guards the
                // finish path.
                if (dr.Field<string>("TaskType").Trim() == "11" && dr["CheckType"].ToString().Trim().Equals("2"))
                {
                    HKMessageBox.Show("该波次类型只支持在PDA进行盘点操作!");
                    return;
                }

                //开始
                if (dr["TaskStatus"].ToString().Trim().Equals("0"))
                {
                    if (DialogResult.Yes != HKMessageBox.Show(FrmWMS_GetRes.GetInfo("TipStartTaskQuetion"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        return;
                    }
                }


                string TaskType = dr.Field<string>("TaskType").Trim(); ;
                string BillNo = dr.Field<string>("BillNo").Trim(); ;
                string SourceBillNo = dr["SourceBillNo"].ToString().Trim();
                string SourceBillTypeID = dr["SourceBillTypeID"].ToString().Trim();

                // StartTask is passed as a delegate, so the status update it makes runs only if
                // CallProjectTask invokes it.
                WMS_ProjectTask.CallProjectTask(TaskType, BillNo, SourceBillNo, SourceBillTypeID, StartTask);
            }
            catch
            {
                HKMessageBox.Show(HKMsgInfo.GetResString(HKTipSysInfo.TipNoSelectDataInfo));
            }
        }

        /// <summary>
        /// 开始任务
        /// </summary>
        protected void StartTask()
        {
            DataRow dr = gvTaskMaster.GetDataRow(gvTaskMaster.FocusedRowHandle);

            // Fixed order expected by StartTask: company, wave number, personnel, row index,
            // source bill number, task type, source bill type.
            string[] paraArray = new string[7];
            paraArray[0] = SysParam.Company;
            paraArray[1] = dr.Field<string>("BillNo");
            paraArray[2] = dr.Field<string>("PersonnelID");
            paraArray[3] = dr.Field<string>("RowIndex");
            paraArray[4] = dr.Field<string>("SourceBillNo");
            paraArray[5] = dr.Field<string>("TaskType");
            paraArray[6] = dr.Field<string>("SourceBillTypeID");

            //开始
            state = objProject.StartTask(paraArray);
            if (state == "0")
            {
                // A first start sets the begin time and status 1; starting a task that already has
                // a begin time keeps that time and clears EndDate, which reopens the task.
                if (string.IsNullOrEmpty(dr["BegDate"].ToString().Trim()))
                {
                    dr["BegDate"] = SysParam.StaticServerDate;
                    dr["TaskStatus"] = 1; //进行中
                    // EndEdit commits the changed fields to the row so the grid shows them without
                    // a new query.
                    dr.EndEdit();
                }
                else
                {
                    dr["TaskStatus"] = 1; //进行中
                    dr["EndDate"] = DBNull.Value;
                    dr.EndEdit();
                }
            }
        }

        /// <summary>
        /// Finish path for the focused task. FinishProjectTask decides whether finishing may go on;
        /// only when it returns true is FinishTask called, and the result parameter decides between
        /// auto check and a plain success message. A missing focused row ends in the no-selection
        /// message from the catch.
        /// </summary>
        protected override void BtnLock_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                DataRow dr = gvTaskMaster.GetDataRow(gvTaskMaster.FocusedRowHandle);
                if (dr.Field<string>("TaskType").Trim() == "11" && dr["CheckType"].ToString().Trim().Equals("2"))
                {
                    HKMessageBox.Show("该波次类型只支持在PDA进行盘点操作!");
                    return;
                }

                //是否可以完成任务
                string IsCanFinishTask = "0"; //0可以完成 1不可以
                if (WMS_ProjectTask.FinishProjectTask(dr.Field<string>("TaskType"), dr.Field<string>("BillNo"),
                    dr.Field<string>("SourceBillNo"), dr.Field<string>("SourceBillTypeID"), out IsCanFinishTask, "0"))
                {
                    // Fixed order expected by FinishTask: company, wave number, personnel, row
                    // index.
                    string[] paraArray = new string[4];
                    paraArray[0] = SysParam.Company;
                    paraArray[1] = dr.Field<string>("BillNo");
                    paraArray[2] = dr.Field<string>("PersonnelID");
                    paraArray[3] = dr.Field<string>("RowIndex");

                    //完成
                    state = objProject.FinishTask(paraArray);
                    if (state == "0")
                    {
                        // The end time and status 2 are written only when the row has no end time
                        // yet, so a second finish keeps the first end time.
                        if (string.IsNullOrEmpty(dr["EndDate"].ToString().Trim()))
                        {
                            dr["EndDate"] = SysParam.StaticServerDate;
                            dr["TaskStatus"] = 2; //完成
                            dr.EndEdit();
                        }
                    }

                    // Any state other than "0" ends here without a message from this method.
                    if (state != "0")
                    {
                        return;
                    }

                    // When system parameter WM0016 equals "1", finishing goes on to the auto check
                    // offer instead of the plain success message.
                    if (Common.GetParameter("WM0016") == "1")
                    {
                        AutoCheck(dr["BillNo"].ToString());
                    }
                    else
                    {
                        //提示成功
                        HKMessageBox.Show(HKMsgInfo.GetResString(HKTipSysInfo.TipSaveSucess));
                    }
                }


            }
            catch
            {
                HKMessageBox.Show(HKMsgInfo.GetResString(HKTipSysInfo.TipNoSelectDataInfo));
            }
        }

        /// <summary>
        /// Loads receipt data for the finished wave. When the first table has rows, the user may
        /// confirm and pick a row in FrmWMS_PersonTaskConvert; on OK the wave number, the picked
        /// row's BillNo and the user ID are sent to CreatPURReceiptToMPSCheck, and the returned
        /// bill number is shown. Declining either prompt shows no message; an empty table shows
        /// plain success.
        /// </summary>
        private void AutoCheck(string BillNo)
        {
            DataSet TaskResultSet = objProject.GetTaskReceiptInfo(new[] { SysParam.Company, BillNo });
            if (TaskResultSet.Tables[0].Rows.Count > 0)
            {
                if (DialogResult.Yes == HKMessageBox.Show(FrmWMS_GetRes.GetInfo("IsAutoCheck"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    FrmWMS_PersonTaskConvert PersonTaskConvert = new FrmWMS_PersonTaskConvert(TaskResultSet.Tables[0]);
                    DialogResult _Result = PersonTaskConvert.ShowDialog();
                    if (_Result == DialogResult.OK)
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("GTBillNo") + ":" + objProject.CreatPURReceiptToMPSCheck(new string[] { SysParam.Company, BillNo, PersonTaskConvert.drSelected["BillNo"].ToString(), SysParam.UserID }));
                    }
                }
            }
            else HKMessageBox.Show(HKMsgInfo.GetResString(HKTipSysInfo.TipSaveSucess));
        }
        /// <summary>
        /// Acts only when the preceding mouse-down hit a data row, so double-clicks on headers, the
        /// footer or empty space do nothing.
        /// </summary>
        private void gvTaskMaster_DoubleClick(object sender, EventArgs e)
        {
            if (!IsGridViewRowEvent)
            {
                return;
            }
            BtnAudit_ItemClick(null, null);
        }

        /// <summary>
        /// Sets IsGridViewRowEvent for the double-click handler: each press clears it, and only a
        /// left click on a data row or cell sets it again.
        /// </summary>
        protected virtual void grdTaskMaster_MouseDown(object sender, MouseEventArgs e)
        {
            IsGridViewRowEvent = false;
            if (e.Button == MouseButtons.Left)
            {
                // DefaultView is the grid's main view, gvTaskMaster, so the hit test uses its
                // layout.
                GridHitInfo = grdTaskMaster.DefaultView.CalcHitInfo(new Point(e.X, e.Y)) as GridHitInfo;
                // Group rows have negative handles, so the handle test together with InRow limits
                // this to data rows.
                if ((GridHitInfo.HitTest == GridHitTest.RowCell || GridHitInfo.HitTest == GridHitTest.Row) && GridHitInfo.InRow && GridHitInfo.RowHandle >= 0)
                {
                    DataRow dr = gvTaskMaster.GetDataRow(GridHitInfo.RowHandle);
                    if (dr != null)
                    {
                        IsGridViewRowEvent = true;
                    }
                }
            }
        }

        #endregion

        #region  私有方法

        //主表获取焦点事件
        private void gvTaskMaster_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e == null || e.FocusedRowHandle < 0 || objProject == null)
            {
                return;
            }
            try
            {
                //获取当前焦点行的数据
                DataRow dr = gvTaskMaster.GetDataRow(e.FocusedRowHandle);

                // Fixed order expected by GetTaskDeatailInfo: company, wave number, personnel,
                // task type, source bill number.
                string[] paraArray = new string[5];
                paraArray[0] = SysParam.Company;
                paraArray[1] = dr.Field<string>("BillNo");
                paraArray[2] = dr.Field<string>("PersonnelID");
                paraArray[3] = dr.Field<string>("TaskType");
                paraArray[4] = dr.Field<string>("SourceBillNo");

                // One call fills both detail tables that are bound next.
                objProject.GetTaskDeatailInfo(paraArray);

                // An exception before this point leaves the detail grids on their previous data,
                // with no message.
                grdTaskDetail.DataSource = null;
                grdTaskDetailDif.DataSource = null;
                grdTaskDetail.DataSource = objProject.TableTaskDetailInfo.DefaultView;
                grdTaskDetailDif.DataSource = objProject.TableTaskDetailDifInfo.DefaultView;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 创建GridView右键报表菜单
        /// </summary>
        /// <param name="view"></param>
        public void CreateExportMenu(GridView view)
        {
            view.MouseUp += new MouseEventHandler(View_MouseUp);
        }

        private void View_MouseUp(object sender, MouseEventArgs e)
        {          
            // The export target is updated on every mouse-up, with any button, before the hit
            // test, so a left click also changes which view the export writes.
            GridView View = (GridView)sender;
            currentExportGridView = View;

            GridHitInfo hitInfo = View.CalcHitInfo(e.Location);
            // The popup opens only for a right-button release over a row.
            if (hitInfo.InRow && e.Button == MouseButtons.Right)
            {
                ExcelImportMenu.ShowPopup(Control.MousePosition);
            }
        }
        #endregion

        #region protected 公共函数

        /// <summary>
        /// Writes the view last recorded by View_MouseUp, using the form text as the title.
        /// </summary>
        protected override void menuExcelImport_ItemClick(object sender, ItemClickEventArgs e)
        {
            ucTaskInfoExplorer.Export2Excel(this.Text, currentExportGridView, "");
        }
        #endregion
        #region 组件设计器生成的代码
        /// <summary>
        /// Disposes designer components before the base class releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the filter panel, the two split containers and the three grids; the source bill
        /// type lookup, the source bill number box and their labels are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_PersonTaskList));
            this.lblTaskType = new System.Windows.Forms.Label();
            this.lueTaskType = new DevExpress.XtraEditors.LookUpEdit();
            this.lueTaskStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.lblTaskStatus = new System.Windows.Forms.Label();
            this.dteTaskDateS = new DevExpress.XtraEditors.DateEdit();
            this.dteTaskDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblTaskDate = new System.Windows.Forms.Label();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.txtBillNof = new DevExpress.XtraEditors.TextEdit();
            this.lblSourceBillType = new System.Windows.Forms.Label();
            this.lblSourceBillNo = new System.Windows.Forms.Label();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.splitTaskMaster = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdTaskMaster = new DevExpress.XtraGrid.GridControl();
            this.gvTaskMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitDetail = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdTaskDetail = new DevExpress.XtraGrid.GridControl();
            this.gvTaskDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdTaskDetailDif = new DevExpress.XtraGrid.GridControl();
            this.gvTaskDetailDif = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluSourceBillTypeID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.BtnShowDetail = new DevExpress.XtraEditors.SimpleButton();
            this.pluStockID = new LANDERA.Controls.PopupLookUpEdit();
            this.lblStock = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueTaskType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTaskStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitTaskMaster)).BeginInit();
            this.splitTaskMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTaskMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaskMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitDetail)).BeginInit();
            this.splitDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTaskDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaskDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTaskDetailDif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaskDetailDif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillTypeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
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
            this.pnlMaster.Controls.Add(this.splitTaskMaster);
            this.pnlMaster.Location = new System.Drawing.Point(0, 116);
            this.pnlMaster.Size = new System.Drawing.Size(1033, 462);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pluStockID);
            this.pnlTop.Controls.Add(this.lblStock);
            this.pnlTop.Controls.Add(this.BtnShowDetail);
            this.pnlTop.Controls.Add(this.gluSourceBillTypeID);
            this.pnlTop.Controls.Add(this.lblSourceBillNo);
            this.pnlTop.Controls.Add(this.textEdit1);
            this.pnlTop.Controls.Add(this.lblSourceBillType);
            this.pnlTop.Controls.Add(this.lblBillNo);
            this.pnlTop.Controls.Add(this.txtBillNof);
            this.pnlTop.Controls.Add(this.dteTaskDateS);
            this.pnlTop.Controls.Add(this.dteTaskDateE);
            this.pnlTop.Controls.Add(this.lblTaskDate);
            this.pnlTop.Controls.Add(this.lueTaskStatus);
            this.pnlTop.Controls.Add(this.lblTaskStatus);
            this.pnlTop.Controls.Add(this.lueTaskType);
            this.pnlTop.Controls.Add(this.lblTaskType);
            this.pnlTop.Size = new System.Drawing.Size(1033, 54);
            // 
            // lblTaskType
            // 
            this.lblTaskType.AutoSize = true;
            this.lblTaskType.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskType.Location = new System.Drawing.Point(15, 5);
            this.lblTaskType.Name = "lblTaskType";
            this.lblTaskType.Size = new System.Drawing.Size(53, 12);
            this.lblTaskType.TabIndex = 187;
            this.lblTaskType.Text = "任务类型";
            // 
            // lueTaskType
            // 
            this.lueTaskType.Location = new System.Drawing.Point(74, 2);
            this.lueTaskType.Name = "lueTaskType";
            this.lueTaskType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTaskType.Properties.NullText = "";
            this.lueTaskType.Properties.ShowFooter = false;
            this.lueTaskType.Properties.ShowHeader = false;
            this.lueTaskType.Size = new System.Drawing.Size(153, 21);
            this.lueTaskType.TabIndex = 0;
            this.lueTaskType.Tag = "";
            // 
            // lueTaskStatus
            // 
            this.lueTaskStatus.Location = new System.Drawing.Point(317, 2);
            this.lueTaskStatus.Name = "lueTaskStatus";
            this.lueTaskStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTaskStatus.Properties.NullText = "";
            this.lueTaskStatus.Properties.ShowFooter = false;
            this.lueTaskStatus.Properties.ShowHeader = false;
            this.lueTaskStatus.Size = new System.Drawing.Size(155, 21);
            this.lueTaskStatus.TabIndex = 1;
            this.lueTaskStatus.Tag = "";
            // 
            // lblTaskStatus
            // 
            this.lblTaskStatus.AutoSize = true;
            this.lblTaskStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskStatus.Location = new System.Drawing.Point(248, 5);
            this.lblTaskStatus.Name = "lblTaskStatus";
            this.lblTaskStatus.Size = new System.Drawing.Size(53, 12);
            this.lblTaskStatus.TabIndex = 189;
            this.lblTaskStatus.Text = "任务状态";
            // 
            // dteTaskDateS
            // 
            this.dteTaskDateS.EditValue = null;
            this.dteTaskDateS.Location = new System.Drawing.Point(560, 3);
            this.dteTaskDateS.Name = "dteTaskDateS";
            this.dteTaskDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTaskDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteTaskDateS.Size = new System.Drawing.Size(90, 21);
            this.dteTaskDateS.TabIndex = 2;
            // 
            // dteTaskDateE
            // 
            this.dteTaskDateE.EditValue = null;
            this.dteTaskDateE.Location = new System.Drawing.Point(650, 3);
            this.dteTaskDateE.Name = "dteTaskDateE";
            this.dteTaskDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTaskDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteTaskDateE.Size = new System.Drawing.Size(90, 21);
            this.dteTaskDateE.TabIndex = 3;
            // 
            // lblTaskDate
            // 
            this.lblTaskDate.AutoSize = true;
            this.lblTaskDate.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskDate.Location = new System.Drawing.Point(496, 7);
            this.lblTaskDate.Name = "lblTaskDate";
            this.lblTaskDate.Size = new System.Drawing.Size(53, 12);
            this.lblTaskDate.TabIndex = 193;
            this.lblTaskDate.Text = "任务日期";
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblBillNo.Location = new System.Drawing.Point(248, 32);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Size = new System.Drawing.Size(41, 12);
            this.lblBillNo.TabIndex = 195;
            this.lblBillNo.Text = "波次号";
            // 
            // txtBillNof
            // 
            this.txtBillNof.Location = new System.Drawing.Point(317, 28);
            this.txtBillNof.Name = "txtBillNof";
            this.txtBillNof.Size = new System.Drawing.Size(155, 21);
            this.txtBillNof.TabIndex = 5;
            // 
            // lblSourceBillType
            // 
            this.lblSourceBillType.AutoSize = true;
            this.lblSourceBillType.BackColor = System.Drawing.Color.Transparent;
            this.lblSourceBillType.Location = new System.Drawing.Point(746, 31);
            this.lblSourceBillType.Name = "lblSourceBillType";
            this.lblSourceBillType.Size = new System.Drawing.Size(65, 12);
            this.lblSourceBillType.TabIndex = 196;
            this.lblSourceBillType.Text = "来源单类型";
            this.lblSourceBillType.Visible = false;
            // 
            // lblSourceBillNo
            // 
            this.lblSourceBillNo.AutoSize = true;
            this.lblSourceBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblSourceBillNo.Location = new System.Drawing.Point(746, 5);
            this.lblSourceBillNo.Name = "lblSourceBillNo";
            this.lblSourceBillNo.Size = new System.Drawing.Size(53, 12);
            this.lblSourceBillNo.TabIndex = 199;
            this.lblSourceBillNo.Text = "来源单号";
            this.lblSourceBillNo.Visible = false;
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(815, 2);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(180, 21);
            this.textEdit1.TabIndex = 6;
            this.textEdit1.Visible = false;
            // 
            // splitTaskMaster
            // 
            this.splitTaskMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTaskMaster.Horizontal = false;
            this.splitTaskMaster.Location = new System.Drawing.Point(0, 0);
            this.splitTaskMaster.Name = "splitTaskMaster";
            this.splitTaskMaster.Panel1.Controls.Add(this.grdTaskMaster);
            this.splitTaskMaster.Panel1.Text = "Panel1";
            this.splitTaskMaster.Panel2.Controls.Add(this.splitDetail);
            this.splitTaskMaster.Panel2.Text = "Panel2";
            this.splitTaskMaster.Size = new System.Drawing.Size(1033, 462);
            this.splitTaskMaster.SplitterPosition = 288;
            this.splitTaskMaster.TabIndex = 0;
            this.splitTaskMaster.Text = "splitContainerControl1";
            // 
            // grdTaskMaster
            // 
            this.grdTaskMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTaskMaster.Location = new System.Drawing.Point(0, 0);
            this.grdTaskMaster.MainView = this.gvTaskMaster;
            this.grdTaskMaster.Name = "grdTaskMaster";
            this.grdTaskMaster.Size = new System.Drawing.Size(1033, 288);
            this.grdTaskMaster.TabIndex = 10;
            this.grdTaskMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTaskMaster});
            // 
            // gvTaskMaster
            // 
            this.gvTaskMaster.Appearance.ViewCaption.Options.UseTextOptions = true;
            this.gvTaskMaster.Appearance.ViewCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gvTaskMaster.GridControl = this.grdTaskMaster;
            this.gvTaskMaster.Name = "gvTaskMaster";
            // 
            // splitDetail
            // 
            this.splitDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitDetail.Location = new System.Drawing.Point(0, 0);
            this.splitDetail.Name = "splitDetail";
            this.splitDetail.Panel1.Controls.Add(this.grdTaskDetail);
            this.splitDetail.Panel1.Text = "Panel1";
            this.splitDetail.Panel2.Controls.Add(this.grdTaskDetailDif);
            this.splitDetail.Panel2.Text = "Panel2";
            this.splitDetail.Size = new System.Drawing.Size(1033, 168);
            this.splitDetail.SplitterPosition = 576;
            this.splitDetail.TabIndex = 0;
            this.splitDetail.Text = "splitContainerControl1";
            // 
            // grdTaskDetail
            // 
            this.grdTaskDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTaskDetail.Location = new System.Drawing.Point(0, 0);
            this.grdTaskDetail.MainView = this.gvTaskDetail;
            this.grdTaskDetail.Name = "grdTaskDetail";
            this.grdTaskDetail.Size = new System.Drawing.Size(576, 168);
            this.grdTaskDetail.TabIndex = 7;
            this.grdTaskDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTaskDetail});
            // 
            // gvTaskDetail
            // 
            this.gvTaskDetail.GridControl = this.grdTaskDetail;
            this.gvTaskDetail.Name = "gvTaskDetail";
            // 
            // grdTaskDetailDif
            // 
            this.grdTaskDetailDif.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTaskDetailDif.Location = new System.Drawing.Point(0, 0);
            this.grdTaskDetailDif.MainView = this.gvTaskDetailDif;
            this.grdTaskDetailDif.Name = "grdTaskDetailDif";
            this.grdTaskDetailDif.Size = new System.Drawing.Size(451, 168);
            this.grdTaskDetailDif.TabIndex = 8;
            this.grdTaskDetailDif.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTaskDetailDif});
            // 
            // gvTaskDetailDif
            // 
            this.gvTaskDetailDif.GridControl = this.grdTaskDetailDif;
            this.gvTaskDetailDif.Name = "gvTaskDetailDif";
            // 
            // gluSourceBillTypeID
            // 
            this.gluSourceBillTypeID.EditValue = "";
            this.gluSourceBillTypeID.Location = new System.Drawing.Point(815, 26);
            this.gluSourceBillTypeID.MenuManager = this.barManager1;
            this.gluSourceBillTypeID.Name = "gluSourceBillTypeID";
            this.gluSourceBillTypeID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluSourceBillTypeID.Properties.NullText = "";
            this.gluSourceBillTypeID.Properties.View = this.gridLookUpEdit1View;
            this.gluSourceBillTypeID.Size = new System.Drawing.Size(155, 21);
            this.gluSourceBillTypeID.TabIndex = 4;
            this.gluSourceBillTypeID.Visible = false;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // BtnShowDetail
            // 
            this.BtnShowDetail.Location = new System.Drawing.Point(498, 27);
            this.BtnShowDetail.Name = "BtnShowDetail";
            this.BtnShowDetail.Size = new System.Drawing.Size(75, 23);
            this.BtnShowDetail.TabIndex = 6;
            this.BtnShowDetail.Text = "显示明细";
            // 
            // pluStockID
            // 
            this.pluStockID.AllwaysCreateNode = false;
            this.pluStockID.BindCodeField = "";
            this.pluStockID.BindIDField = "";
            this.pluStockID.BindNameField = "";
            this.pluStockID.Caption = "";
            this.pluStockID.CodeField = "";
            this.pluStockID.CodeFieldWidth = 80;
            this.pluStockID.CodeValue = "";
            this.pluStockID.ColumnWidthList = "";
            this.pluStockID.ControlSelectType = "0";
            this.pluStockID.DataFilter = "";
            this.pluStockID.DataModuleCode = "";
            this.pluStockID.DataSource = null;
            this.pluStockID.DetailField = "";
            this.pluStockID.FilterCondition = "";
            this.pluStockID.FormModuleCode = "";
            this.pluStockID.FormTitle = "";
            this.pluStockID.IDField = "";
            this.pluStockID.IDValue = "";
            this.pluStockID.IsAppendCaption = true;
            this.pluStockID.IsExpandAll = false;
            this.pluStockID.IsOnlyDetail = false;
            this.pluStockID.IsOnlySearchWithStart = false;
            this.pluStockID.Location = new System.Drawing.Point(74, 28);
            this.pluStockID.MaxLength = 0;
            this.pluStockID.MoreSelect = false;
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.NameField = "";
            this.pluStockID.NameValue = "";
            this.pluStockID.ParentID = "";
            this.pluStockID.ReadOnly = false;
            this.pluStockID.RootCode = "";
            this.pluStockID.RootTitle = "";
            this.pluStockID.ShowCodeField = true;
            this.pluStockID.ShowFieldList = "";
            this.pluStockID.ShowTitleList = "";
            this.pluStockID.Size = new System.Drawing.Size(153, 21);
            this.pluStockID.SourceBindPoint = null;
            this.pluStockID.SourceBindView = null;
            this.pluStockID.SplitSymbol = ",";
            this.pluStockID.SubRecordField = "";
            this.pluStockID.TabIndex = 4;
            this.pluStockID.TextCodeReadOnly = true;
            this.pluStockID.TextReadOnly = true;
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new System.Drawing.Point(15, 32);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(29, 12);
            this.lblStock.TabIndex = 202;
            this.lblStock.Text = "仓库";
            // 
            // FrmWMS_PersonTaskList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1033, 578);
            this.Name = "FrmWMS_PersonTaskList";
            this.Text = "FrmWMS_PersonTaskList";
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueTaskType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTaskStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitTaskMaster)).EndInit();
            this.splitTaskMaster.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTaskMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaskMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitDetail)).EndInit();
            this.splitDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTaskDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaskDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTaskDetailDif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaskDetailDif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillTypeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
