/*
 * Lists task bills (waves, keyed by BillNo) with per-stage completion rates, and for the focused
 * bill shows per-person job rows on in-stock, out-stock, check and cross-adjust tabs. Form_Load
 * creates the TaskListBusiness object and builds every grid's columns. The refresh button checks
 * the filters, calls GetTaskMonitorInfo and binds TableTaskBill to the master grid. Each focus
 * change in that grid calls GetMgPersTaskListTable and binds the eight tables of DataSetTaskList
 * to the eight detail grids. The navigation buttons move focus in the master grid, so they reload
 * the details the same way, and MoveRecordBtns enables the buttons by row position.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CommonCls;
using FrmPUB;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars;

namespace FrmWMS.TaskList
{
    public partial class FrmWMS_MgPersGuide : FrmGeneralBase
    {
        /// <summary>
        /// Created in Form_Load and holds both result sets: TableTaskBill for the master list and
        /// DataSetTaskList for the focused bill. The tab-change, focus, navigation and button-state
        /// handlers test it for null because they can run before it exists.
        /// </summary>
        private TaskListBusiness objProject = null;

        /// <summary>
        /// Row-filter text selecting stock rows whose IsObject, AllowUsed and IsStorer are all 1,
        /// excluding the stock code 'OOSS'.
        /// </summary>
        const string SDStockFilter = " IsObject=1 And StockCode <> 'OOSS' And AllowUsed = 1 And IsStorer = 1 ";
        /// <summary>
        /// LIKE substring test, so any VendProperty value containing the character 1 anywhere
        /// matches.
        /// </summary>
        const string VendorFilter = "(VendProperty like '%1%') ";
        /// <summary>
        /// Matches a CustProperty containing any of the characters 1, 2, 5 or 6 anywhere; each is a
        /// substring test, not an exact comparison.
        /// </summary>
        const string CustomerFilter = "(CustProperty like '%1%' Or CustProperty like '%2%' Or CustProperty like '%5%' Or CustProperty like '%6%') ";

        /// <summary>
        /// Builds only the designer layout; columns, lookups and event wiring are added later, in
        /// Form_Load.
        /// </summary>
        public FrmWMS_MgPersGuide()
        {
            InitializeComponent();
        }

        #region 界面负责方法

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        protected override void Form_Load(object sender, EventArgs e)
        {
            base.Form_Load(sender, e);
            // FormModuleCode must be set before the business object is built and before the column
            // and lookup setup, because all of them receive it.
            FormModuleCode = "WMS_MgPersGuide";
            objProject = new TaskListBusiness(FormModuleCode);

            // Columns come first; InitControl then overrides the designer captions and wires the
            // handlers that read these columns.
            CreateGridColumn();
            InitControl();
            InitLookUpData();
        }

        /// <summary>
        /// 创建表头
        /// </summary>
        private void CreateGridColumn()
        {
            gvTaskMaster.OptionsView.ShowGroupPanel = false;
            gvTaskMaster.OptionsMenu.EnableColumnMenu = false;
            gvTaskMaster.OptionsMenu.EnableFooterMenu = false;
            gvTaskMaster.OptionsView.ShowFooter = true;
            gvTaskMaster.OptionsBehavior.Editable = true;
            gvTaskMaster.OptionsCustomization.AllowSort = true;
            gvTaskMaster.OptionsView.ColumnAutoWidth = false;

            gvTaskMaster.Columns.Clear();

            // Fifteen master columns; every FieldName below must match a column name in
            // TableTaskBill, or that grid column stays empty.
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "Sequence", FrmGetRes.GetInfo("Sequence"), "Sequence", 40, 0, 5, false));
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "StockID", FrmWMS_GetRes.GetInfo("GTBelongStock"), "StockID", 80, 0, 8, true));
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "BillNo", FrmWMS_GetRes.GetInfo("TitleWaveNo"), "BillNo", 140, 0, 10, true));
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "ProjectTypeList", FrmWMS_GetRes.GetInfo("GTProjectType"), "ProjectTypeList", 130, 0, 15, true));
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("date", "ProjectDate", FrmWMS_GetRes.GetInfo("GTProjectDate"), "ProjectDate", 80, 0, 20, true));
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "TaskQty", FrmWMS_GetRes.GetInfo("GTQty"), "TaskQty", 60, 0, 30, true));
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "PersonCount", FrmWMS_GetRes.GetInfo("GTPersonCount"), "PersonCount", 80, 0, 35, true));
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "RecRate", FrmWMS_GetRes.GetInfo("WMS_MaterialRec11") + "%", "RecRate", 80, 0, 40, true));
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "ClassifyRate", FrmWMS_GetRes.GetInfo("WMS_MaterialMeg") + "%", "ClassifyRate", 80, 0, 45, true));
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "PickRate", FrmWMS_GetRes.GetInfo("WMS_MaterialPick") + "%", "PickRate", 80, 0, 50, true));
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "SowingRate", FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan") + "%", "SowingRate", 80, 0, 55, true));
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "UpShelfRate", FrmWMS_GetRes.GetInfo("WMS_MaterialRec15") + "%", "UpShelfRate", 80, 0, 60, true));
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "RecheckRate", FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp") + "%", "RecheckRate", 80, 0, 65, true));
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "AdjustRate", FrmWMS_GetRes.GetInfo("TitleProjectAdjust") + "%", "AdjustRate", 80, 0, 80, true));
            gvTaskMaster.Columns.Add(DevColumn.CreateColumn("text", "TotalRate", FrmWMS_GetRes.GetInfo("GTTotalRate") + "%", "TotalRate", 100, 0, 85, true));
            gvTaskMaster.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // The match is a case-sensitive substring test, so it picks out the eight percentage
            // columns (RecRate through TotalRate) and no others; a value of 87.5 shows as 87.50.
            foreach (DevExpress.XtraGrid.Columns.GridColumn gridCol in gvTaskMaster.Columns)
            {
                if (gridCol.FieldName.Contains("Rate"))
                {
                    gridCol.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gridCol.DisplayFormat.FormatString = "{0:n2}";
                }
            }

            // The time part is hidden, so two bills on the same day look identical in this column.
            gvTaskMaster.Columns["ProjectDate"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gvTaskMaster.Columns["ProjectDate"].DisplayFormat.FormatString = "{0:yyyy-MM-dd}";


            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueItem = null;
            DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit gridItem = null;

            if (gvTaskMaster.Columns["StockID"] != null)
            {
                // Shows the stock name while the cell still holds StockID.
                gridItem = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(FormModuleCode, "Stock", gridItem, "StockName", "StockID", "StockName", string.Empty, false);
                gvTaskMaster.Columns["StockID"].ColumnEdit = gridItem;
            }

            if (gvTaskMaster.Columns["ProjectTypeList"] != null)
            {
                // Maps the stored ProjectTypeList code to its text from the SysState rows flagged
                // 'ProjectTypeList'.
                lueItem = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
                FrmPublic.SetSysStateLookUpEdit(FormModuleCode, "SysState", lueItem, "StateFixFlag = 'ProjectTypeList'", new string[] { string.Empty });
                gvTaskMaster.Columns["ProjectTypeList"].ColumnEdit = lueItem;
            }

            FuncLib.SetGridFoot(gvTaskMaster, "", 0, 0);

            // Every job grid gets the same five base columns; only pick-out and recheck ask for
            // the source-bill columns.
            CreateGridJobColumn(gvReceipt, FrmWMS_GetRes.GetInfo("TitleReceiptTaskInfo"));
            CreateGridJobColumn(gvClassify, FrmWMS_GetRes.GetInfo("TitleClassifyTaskInfo"));
            CreateGridJobColumn(gvPickOut, FrmWMS_GetRes.GetInfo("TitlePickOutTaskInfo"), true);
            // Widens the pick-out grid after its extra columns are added; it is docked left inside
            // splitOutTask, so the sowing grid, which fills the rest, gets narrower.
            grdPickOut.Size = new System.Drawing.Size(803, grdPickOut.Size.Height);
            CreateGridJobColumn(gvSowing, FrmWMS_GetRes.GetInfo("TitleSowingTaskInfo"));
            CreateGridJobColumn(gvIn, FrmWMS_GetRes.GetInfo("TitleInTaskInfo"));
            CreateGridJobColumn(gvRecheck, FrmWMS_GetRes.GetInfo("TitleRecheckTaskInfo"), true);
            CreateGridJobColumn(gvCheck, FrmWMS_GetRes.GetInfo("TitleCheckTaskInfo"));
            CreateGridJobColumn(gvAdjustStock, FrmWMS_GetRes.GetInfo("TitleAdjustStockTaskInfo"));
        }

        /// <summary>
        /// 作业分页表头
        /// </summary>
        /// <param name="gvControl">要创建表头的gridview</param>
        /// <param name="panelText">gridview ViewCaption 显示的文本内容</param>
        /// <param name="showSourceBillNo">是否显示来源单据列</param>
        private void CreateGridJobColumn(DevExpress.XtraGrid.Views.Grid.GridView gvControl, string panelText, bool showSourceBillNo = false)
        {
            // Shared setup for the eight job views, so any change here affects them all.
            gvControl.OptionsView.ShowGroupPanel = false;
            gvControl.OptionsMenu.EnableColumnMenu = false;
            gvControl.OptionsMenu.EnableFooterMenu = false;
            gvControl.OptionsView.ShowFooter = false;
            gvControl.OptionsBehavior.Editable = true;
            gvControl.OptionsCustomization.AllowSort = true;
            gvControl.OptionsView.ColumnAutoWidth = false;
            // The caption row carries panelText and is the only thing that names each grid on the
            // screen.
            gvControl.OptionsView.ShowViewCaption = true;

            // Clearing first means a second call rebuilds the view instead of duplicating its
            // columns.
            gvControl.Columns.Clear();

            //设置显示文本内容
            gvControl.ViewCaption = panelText;
            gvControl.Appearance.ViewCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gvControl.Appearance.ViewCaption.Font = new System.Drawing.Font("Tahoma", 8F);

            // FinishedQty, BegDate and EndDate are always added here, because the format lines
            // below index them by name without a null check.
            gvControl.Columns.Add(DevColumn.CreateColumn("text", "Sequence", FrmGetRes.GetInfo("Sequence"), "Sequence", 40, 0, 5, false));
            gvControl.Columns.Add(DevColumn.CreateColumn("text", "PersonnelID", FrmWMS_GetRes.GetInfo("GTStockPersonnel"), "PersonnelID", 65, 0, 10, true));
            gvControl.Columns.Add(DevColumn.CreateColumn("date", "BegDate", FrmWMS_GetRes.GetInfo("GTBegDate"), "BegDate", 110, 0, 15, true));
            gvControl.Columns.Add(DevColumn.CreateColumn("date", "EndDate", FrmWMS_GetRes.GetInfo("GTEndDate"), "EndDate", 110, 0, 20, true));
            gvControl.Columns.Add(DevColumn.CreateColumn("text", "FinishedQty", FrmWMS_GetRes.GetInfo("GTFinishedQty"), "FinishedQty", 60, 0, 25, true));
            // Adds the source bill type, the bill number and the exchange object.
            if (showSourceBillNo)
            {
                gvControl.Columns.Add(DevColumn.CreateColumn("text", "SourceBillTypeID", FrmWMS_GetRes.GetInfo("GTRSourceType"), "SourceBillTypeID", 100, 0, 30, true));
                gvControl.Columns.Add(DevColumn.CreateColumn("text", "SourceBillNo", FrmWMS_GetRes.GetInfo("GTSourceBillNo"), "SourceBillNo", 140, 0, 35, true));
                gvControl.Columns.Add(DevColumn.CreateColumn("text", "ExchangeObject", FrmWMS_GetRes.GetInfo("GTExchangeObject"), "ExchangeObject", 140, 0, 35, true));
                // Names are compared without regard to case, so only the gvPickOut view gets
                // SowingStorerCode, even though gvRecheck also passes true.
                if (gvControl.Name.ToUpper() == gvPickOut.Name.ToUpper())
                {
                    gvControl.Columns.Add(DevColumn.CreateColumn("text", "SowingStorerCode", FrmWMS_GetRes.GetInfo("GTExchangeObjectSowingCode"), "SowingStorerCode", 100, 0, 40, true));
                }
            }

            for (int i = 0; i < gvControl.Columns.Count; i++)
            {
                gvControl.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }
            // n0 shows whole numbers with group separators, so a value such as 1234.6 appears as
            // 1,235.
            gvControl.Columns["FinishedQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvControl.Columns["FinishedQty"].DisplayFormat.FormatString = "{0:n0}";

            gvControl.Columns["BegDate"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gvControl.Columns["EndDate"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // Start and end times show to the minute, unlike the date-only ProjectDate in the
            // master list.
            gvControl.Columns["BegDate"].DisplayFormat.FormatString = "{0:yyyy-MM-dd HH:mm}";
            gvControl.Columns["EndDate"].DisplayFormat.FormatString = "{0:yyyy-MM-dd HH:mm}";

            DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit gridItem = null;
            //人员
            if (gvControl.Columns["PersonnelID"] != null)
            {
                // A new repository item for each view, so every grid has its own personnel lookup
                // and none of them shares one instance.
                gridItem = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(FormModuleCode, "Personnel", gridItem, "PersonnelName", "PersonnelID", "PersonnelName", string.Empty, false);
                gvControl.Columns["PersonnelID"].ColumnEdit = gridItem;
            }

            if (gvControl.Columns["SourceBillTypeID"] != null)
            {
                // Exists only when showSourceBillNo was true; the other six views skip this block.
                gridItem = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
                FrmPublic.SetLookUpEdit(FormModuleCode, "BillType", gridItem, "BillTypeName", "BillTypeID", "BillTypeName", string.Empty, false);
                gvControl.Columns["SourceBillTypeID"].ColumnEdit = gridItem;
            }
        }

        protected override void InitControl()
        {
            // The default filter covers four calendar days: server date N-3 through day N, and
            // ConstructOutSearchBillFilter extends the end to 23:59:59.
            dteTaskDateS.EditValue = FacPUB.SysParam.StaticServerShortDate.AddDays(-3);
            dteTaskDateE.EditValue = FacPUB.SysParam.StaticServerShortDate;

            ///只读表格的拆分控件
            splitCheck.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;

            //Base中的工具栏转换
            MoveRecordBtns();

            //绑定单据明细表格的鼠标事件
            BindGridControlEvent();

            //是否显示首笔上笔下笔末笔
            BtnFirst.Visibility = BarItemVisibility.Always;
            BtnNext.Visibility = BarItemVisibility.Always;
            BtnPrior.Visibility = BarItemVisibility.Always;
            BtnLast.Visibility = BarItemVisibility.Always;

            // These handlers override base methods; each one calls the base version first and then
            // moves focus in gvTaskMaster.
            BtnFirst.ItemClick += new ItemClickEventHandler(BtnFirst_ItemClick);
            BtnNext.ItemClick += new ItemClickEventHandler(BtnNext_ItemClick);
            BtnPrior.ItemClick += new ItemClickEventHandler(BtnPrior_ItemClick);
            BtnLast.ItemClick += new ItemClickEventHandler(BtnLast_ItemClick);

            // Captions come from resources and replace the fixed Chinese texts set in
            // InitializeComponent.
            tabPageList.Text = FrmGetRes.GetInfo("formBaseTitle6");
            tabPageDetail.Text = FrmGetRes.GetInfo("formBaseTitle7");

            tabPage1.Text = FrmWMS_GetRes.GetInfo("TitleInStockTaskInfo");
            tabPage2.Text = FrmWMS_GetRes.GetInfo("TitleOutStockTaskInfo");
            tabPage3.Text = FrmWMS_GetRes.GetInfo("TitleCheAndAdjStockTaskInfo");
            tabPage4.Text = FrmWMS_GetRes.GetInfo("TitleAdjStockTaskInfo");

            lblVendCust.Text = FrmWMS_GetRes.GetInfo("outconfirmInVendCust");
            lblSourceBillno.Text = FrmWMS_GetRes.GetInfo("outconfirmSourceBillno");
            lbloutstock.Text = FrmWMS_GetRes.GetInfo("outconfirm8");

            // The splitters are recomputed on every resize, so the two positions set at design
            // time only apply until the first resize.
            Resize += new EventHandler(Form_Resize);
            // Guards entry to the detail page and toggles the refresh button.
            TabControlList.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(TabControlList_SelectedPageChanging);
        }

        /// <summary>
        /// 选择TabPage判断页面是否为详细数据列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TabControlList_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Entering the detail page is refused, with a message, when nothing is loaded; once
            // there, refresh is disabled, so the list can be reloaded only from the list page.
            if (e.Page != null && e.Page.Equals(tabPageDetail))
            {
                if (objProject == null || gvTaskMaster.RowCount == 0)
                {
                    HKMessageBox.Show(FrmGetRes.GetInfo("formBaseInfo2"));
                    e.Cancel = true;
                }
                else
                    BtnRefresh.Enabled = false;
            }
            else
            {
                // Any move away from the detail page enables refresh again.
                BtnRefresh.Enabled = true;
            }
        }

        /// <summary>
        /// 绑定表格事件
        /// </summary>
        protected void BindGridControlEvent()
        {
            // MouseDown records whether the press hit a data row; DoubleClick reads that flag to
            // decide whether to open the detail page.
            grdTaskMaster.MouseDown += new MouseEventHandler(grdTaskMaster_MouseDown);

            //区别于单据的单元格与 上下方向向上键的双向选中，在列表的形式下它只需要区分行之间的上下
            gvTaskMaster.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gvTaskMaster_FocusedRowChanged);
            // Opens the detail page only when the preceding MouseDown landed on a data row.
            gvTaskMaster.DoubleClick += new EventHandler(gvTaskMaster_DoubleClick);

        }

        /// <summary>
        /// 窗口大小发生变化事件
        /// </summary>
        void Form_Resize(object sender, EventArgs e)
        {
            // Integer halving, for example a height of 329 gives 164; it applies to the in-stock
            // and out-stock splitters but not to splitCheck.
            int height = tabControl.Height / 2;
            splitInTask.SplitterPosition = height;
            splitOutTask.SplitterPosition = height;
        }

        private void gvTaskMaster_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles, such as group or new-item rows, are skipped, and so is the case
            // where nothing is loaded yet.
            if (e != null && e.FocusedRowHandle >= 0 && objProject != null)
            {
                try
                {
                    // GetDataRow takes the row handle, so the focused wave is read even after the
                    // user sorts the list.
                    DataRow dr = gvTaskMaster.GetDataRow(gvTaskMaster.FocusedRowHandle);
                    // Loads the job tables for one bill, using the company and the trimmed BillNo,
                    // into objProject.DataSetTaskList, replacing the previous bill's data.
                    objProject.GetMgPersTaskListTable(new string[] { FacPUB.SysParam.Company, dr.Field<string>("BillNo").Trim() });
                    BindingTaskGridData(" BillNo = '" + dr.Field<string>("BillNo").Trim() + "' ");
                    MoveRecordBtns();
                }
                catch { }
            }
        }

        private void BindingTaskGridData(string filter)
        {
            // The dataset must hold at least eight tables, in a fixed order: receipt, classify,
            // pick-out, sowing, in, recheck, check, adjust.
            DataSet ds = this.objProject.DataSetTaskList;
            // Each grid is unbound before the new view is assigned, so it rebuilds against the new
            // table and does not keep the old one's state.
            this.grdReceipt.DataSource = null;
            this.grdClassify.DataSource = null;
            this.grdPickOut.DataSource = null;
            this.grdSowing.DataSource = null;
            this.grdIn.DataSource = null;
            this.grdRecheck.DataSource = null;
            this.grdCheck.DataSource = null;

            this.grdReceipt.DataSource = ds.Tables[0].DefaultView;
            this.grdClassify.DataSource = ds.Tables[1].DefaultView;
            this.grdPickOut.DataSource = ds.Tables[2].DefaultView;
            this.grdSowing.DataSource = ds.Tables[3].DefaultView;
            this.grdIn.DataSource = ds.Tables[4].DefaultView;
            this.grdRecheck.DataSource = ds.Tables[5].DefaultView;
            this.grdCheck.DataSource = ds.Tables[6].DefaultView;
            this.grdAdjustStock.DataSource = ds.Tables[7].DefaultView;
            // Resizes the columns to fit the newly bound rows, which replaces the fixed widths
            // given in CreateGridJobColumn.
            this.gvReceipt.BestFitColumns();
            this.gvClassify.BestFitColumns();
            this.gvPickOut.BestFitColumns();
            this.gvSowing.BestFitColumns();
            this.gvIn.BestFitColumns();
            this.gvRecheck.BestFitColumns();
            this.gvCheck.BestFitColumns();
            this.gvAdjustStock.BestFitColumns();
        }

        /// <summary>
        /// 检查鼠标左键单击是否在指定区域内
        /// </summary>
        protected virtual void grdTaskMaster_MouseDown(object sender, MouseEventArgs e)
        {
            // The flag is reset on every press, so a double-click on a header, the footer or empty
            // space does not open the detail page.
            IsGridViewRowEvent = false;

            if (e.Button == MouseButtons.Left)
            {
                // The hit test runs against DefaultView; a miss leaves the flag false.
                GridHitInfo = grdTaskMaster.DefaultView.CalcHitInfo(new System.Drawing.Point(e.X, e.Y)) as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo;
                // The hit must be a cell or row with a non-negative handle, which excludes group
                // rows and the auto-filter row.
                if ((GridHitInfo.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell ||
                    GridHitInfo.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Row) &&
                    GridHitInfo.InRow && GridHitInfo.RowHandle >= 0)
                {
                    DataRow currRow = gvTaskMaster.GetDataRow(GridHitInfo.RowHandle);

                    if (currRow != null)
                    {
                        IsGridViewRowEvent = true;
                    }
                }
            }
        }

        void gvTaskMaster_DoubleClick(object sender, EventArgs e)
        {
            // Index 1 is tabPageDetail; the page-changing guard still runs and can cancel the
            // switch.
            if (IsGridViewRowEvent)
                TabControlList.SelectedTabPageIndex = 1;
        }


        /// <summary>
        /// 重写调用刷新表格方法
        /// </summary>
        protected override void BtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // On failed validation no query is sent and the grids keep what they show.
            if (!CheckBeforeRefresh()) { return; }
            try
            {
                // The six positions are: company, stock ID, filter fragment, exchange-party where
                // value, in/out stock where value, source bill number; an empty picker or textbox
                // leaves its slot "".
                string[] param = new string[] { FacPUB.SysParam.Company, pluStockID.IDValue, "", "", "", "" };
                param[2] = ConstructOutSearchBillFilter();
                if (!string.IsNullOrEmpty(pluInVendCustID.IdTextEdit.Text.Trim()))
                {
                    param[3] = pluInVendCustID.WhereValue;
                }
                if (!string.IsNullOrEmpty(pluInOutStock.IdTextEdit.Text.Trim()))
                {
                    param[4] = pluInOutStock.WhereValue;
                }
                if (!string.IsNullOrEmpty(txtSourceBillno.Text.Trim()))
                {
                    param[5] = txtSourceBillno.Text.Trim();
                }
                // Fills objProject.TableTaskBill; the detail tables are loaded per bill, later,
                // when a row gets focus.
                objProject.GetTaskMonitorInfo(param);

                // All the detail grids are cleared, so none of them shows a job row from the
                // previous query.
                grdTaskMaster.DataSource = null;
                grdReceipt.DataSource = null;
                grdClassify.DataSource = null;
                grdPickOut.DataSource = null;
                grdSowing.DataSource = null;
                grdIn.DataSource = null;
                grdRecheck.DataSource = null;
                grdCheck.DataSource = null;

                // Binding resets the grid's focus, usually to the first row.
                this.grdTaskMaster.DataSource = this.objProject.TableTaskBill.DefaultView;
                if (this.objProject.TableTaskBill.DefaultView.Count > 0)
                {
                    // The handler reads gvTaskMaster.FocusedRowHandle, not the arguments; (0, 0)
                    // only gets past its handle >= 0 check, so whichever row is focused after
                    // binding is loaded.
                    gvTaskMaster_FocusedRowChanged(null, new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(0, 0));
                }
                else
                    MoveRecordBtns();
            }
            catch (System.Exception exc)
            {
                // Shows only the exception text; the grids stay in whatever state they reached
                // before the failure.
                HKMessageBox.Show(exc.Message);
            }
        }
        /// <summary>
        /// 构造查询过滤条件
        /// </summary>
        /// <returns></returns>
        private string ConstructOutSearchBillFilter()
        {
            // Each condition begins with " And", so the query text must already hold a WHERE
            // clause; no input gives an empty string.
            StringBuilder sbFilter = new StringBuilder();
            if (txtBillNof.Text.Trim() != string.Empty)
            {
                // Substring match, with single quotes doubled; for example W01 becomes " And
                // A.BillNo like '%W01%' ".
                sbFilter.Append(" And A.BillNo like '%" + txtBillNof.Text.Trim().Replace("'", "''") + "%' ");
            }
            // "-1" is treated as "all" for both lookups, and a null value also adds no condition.
            if (lueProjectType.EditValue != null && lueProjectType.EditValue.ToString().Trim() != "-1")
            {
                sbFilter.Append(" And A.ProjectType = '" + lueProjectType.EditValue.ToString().Trim().Replace("'", "''") + "' ");
            }
            if (lueTaskStatus.EditValue != null && lueTaskStatus.EditValue.ToString().Trim() != "-1")
            {
                sbFilter.Append(" And B.TaskStatus = '" + lueTaskStatus.EditValue.ToString().Trim().Replace("'", "''") + "' ");
            }
            // Uses the editor's display text, not EditValue, so the string sent depends on the
            // editor's display format.
            if (!string.IsNullOrEmpty(dteTaskDateS.Text.Trim()))
            {
                sbFilter.Append(" And A.ProjectDate >='" + dteTaskDateS.Text.Replace("'", "''") + "'");
            }
            if (!string.IsNullOrEmpty(dteTaskDateE.Text.Trim()))
            {
                // The time is appended so that every bill on the end day still matches the <=
                // comparison.
                sbFilter.Append(" And A.ProjectDate <= '" + dteTaskDateE.Text.Replace("'", "''") + " 23:59:59'");
            }

            // An empty return means no extra conditions beyond the other parameters.
            return sbFilter.ToString();
        }

        /// <summary>
        /// 刷新条件的有效性
        /// </summary>
        private bool CheckBeforeRefresh()
        {
            // Moving focus away and back makes the focused editor leave, so pending typed text is
            // posted before the checks and the query read it.
            Control ctl = GetFocusedControl();
            if (ctl != null)
            {
                this.pnlTop.Focus();
                ctl.Focus();
            }

            // A user with no WMS stock ID configured cannot query at all.
            if (string.IsNullOrEmpty(FacPUB.SysParam.WmsStockID))
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ChkWmsStockIDIsEmpty"));
                return false;
            }

            // A stock must be picked, because its ID is the second query parameter.
            if (string.IsNullOrEmpty(pluStockID.IDValue))
            {
                HKMessageBox.Show(lblStock.Text + HKMsgInfo.GetResString(HKTipInfo.Check_Null));
                pluStockID.Focus();
                return false;
            }

            //如果条件筛选有设定入库日期范围的有效性
            if (dteTaskDateS.EditValue != null && dteTaskDateE.EditValue != null)
            {
                // The dates are checked only when both are set; on failure focus moves to the end
                // date so it can be corrected.
                if (!FuncLib.EqualsTwoDateTime(Convert.ToDateTime(dteTaskDateS.EditValue), Convert.ToDateTime(dteTaskDateE.EditValue), "TimeEqualInfo"))
                {
                    dteTaskDateE.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 重写跳转向第一条记录
        /// </summary>
        protected override void BtnFirst_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Moving focus raises FocusedRowChanged, which reloads the detail tables for the new
            // row; the call that follows then resets the buttons.
            base.BtnFirst_ItemClick(sender, e);
            if (objProject != null)
            {
                // Does nothing while objProject is null, since no list has been loaded.
                gvTaskMaster.MoveFirst();
                MoveRecordBtns();
            }
        }

        /// <summary>
        /// 重写跳转上一条记录
        /// </summary>
        protected override void BtnPrior_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.BtnPrior_ItemClick(sender, e);

            if (objProject != null)
            {
                gvTaskMaster.MovePrev();
                MoveRecordBtns();
            }
        }

        /// <summary>
        /// 重写跳转下一条记录
        /// </summary>
        protected override void BtnNext_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.BtnNext_ItemClick(sender, e);

            if (objProject != null)
            {
                gvTaskMaster.MoveNext();
                MoveRecordBtns();
            }
        }

        /// <summary>
        /// 重写跳转向最后一条记录
        /// </summary>
        protected override void BtnLast_ItemClick(object sender, ItemClickEventArgs e)
        {
            base.BtnLast_ItemClick(sender, e);
            if (objProject != null)
            {
                gvTaskMaster.MoveLast();
                MoveRecordBtns();
            }
        }

        /// <summary>
        /// 翻到下(上)一页变更工具栏状态
        /// </summary>
        protected virtual void MoveRecordBtns()
        {
            // Button states follow the focused row's position among the visible rows; for example,
            // with 5 rows, handle 0 disables first/prior, 4 disables next/last, and 2 enables all
            // four.
            if (objProject != null && gvTaskMaster.RowCount != 0)
            {

                //如果表格只有一条数据
                if (gvTaskMaster.RowCount == 1)
                {
                    // With a single row there is nowhere to move, so all four stay off, even
                    // though that row is both first and last.
                    BtnFirst.Enabled = false;
                    BtnPrior.Enabled = false;
                    BtnNext.Enabled = false;
                    BtnLast.Enabled = false;
                }
                else if (gvTaskMaster.FocusedRowHandle == 0) //如果是第一行
                {
                    // On the first row only forward movement is possible.
                    BtnFirst.Enabled = false;
                    BtnPrior.Enabled = false;
                    BtnNext.Enabled = true;
                    BtnLast.Enabled = true;
                }
                else if (gvTaskMaster.FocusedRowHandle == gvTaskMaster.RowCount - 1)   //如果是最后一行
                {
                    // On the last row, RowCount - 1, only backward movement is possible.
                    BtnFirst.Enabled = true;
                    BtnPrior.Enabled = true;
                    BtnNext.Enabled = false;
                    BtnLast.Enabled = false;
                }
                else
                {
                    // Any middle row allows all four moves.
                    BtnFirst.Enabled = true;
                    BtnPrior.Enabled = true;
                    BtnNext.Enabled = true;
                    BtnLast.Enabled = true;
                }
            }
            else
            {
                // Reached before the first refresh or when the query returns no rows; it also
                // covers a null objProject.
                BtnFirst.Enabled = false;
                BtnPrior.Enabled = false;
                BtnNext.Enabled = false;
                BtnLast.Enabled = false;
            }
        }

        #endregion
    }
}
