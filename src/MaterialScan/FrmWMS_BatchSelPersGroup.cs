/*
 * Edits which staff members belong to each group leader's team on wave bills, and which source
 * bill each member is tied to. Refresh sends the filter fields to a server operation that returns
 * four tables: wave bills and their task types fill the tree, group leaders fill the master grid,
 * and members fill the detail grid. Picking a tree node filters the master view, and moving
 * through the master grid filters the detail view by bill, task type and leader. Member and
 * source-bill edits stay pending in the detail table. Save turns them into temp-table insert
 * statements for a save operation, and Cancel rejects them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace FrmWMS.MaterialScan
{
    public class FrmWMS_BatchSelPersGroup : FrmPUB.FrmBase
    {
        /// <summary>
        /// Runs the named server operations for loading, the staff candidate list and saving. The
        /// constructor creates it only after InitControl, so InitControl and anything it calls must
        /// not use it.
        /// </summary>
        private FacBillExpand.FacExpandBase objExpandBase;

        protected string TreeRootNode = "";
        /// <summary>
        /// State copied from the focused tree node. selectcode is Column2, selectname is Column1,
        /// selectparent is Column3 (the bill number on both bill and task nodes), and
        /// selectfullparent is Column4 (the level: "0" root, "1" bill, "2" task type). selectparent
        /// is also sent when the staff candidates are loaded.
        /// </summary>
        protected string selectcode = "";
        protected string selectname = "";
        protected string selectparent = "";
        protected string selectfullparent = "";
        protected string selectfullparentname = "";

        /// <summary>
        /// While true, tree focus changes still update the select fields but do not rebind the
        /// grids; LoadTree resets it to false.
        /// </summary>
        protected bool isSelectRecord = false;
        protected bool isDeleteing = false;
        protected int imageIndex = 0;
        protected int imageIndex2 = 1;
        protected bool isCreateRoot = true;
        /// <summary>
        /// Held false while LoadTree rebuilds the nodes, so focus changes raised during the rebuild
        /// are ignored by treeList_FocusedNodeChanged.
        /// </summary>
        protected bool formInitOver = false;
        /////////////////////
        protected System.Windows.Forms.ImageList HKToolImageList;
        /// <summary>
        /// Tables from one Refresh result, in order: wave bills (tree level 1), task types per bill
        /// (tree level 2), group leaders per bill and task (master grid), and members per leader
        /// (detail grid).
        /// </summary>
        System.Data.DataTable dtBillMaster = null;
        DataView dvBillMaster = null;
        System.Data.DataTable dtTaskMaster = null;
        DataView dvTaskMaster = null;

        /// <summary>
        /// dvMaster and dvDetail are set to their table's DefaultView, so a row filter set on them
        /// also limits any later loop over that DefaultView.
        /// </summary>
        System.Data.DataTable dtMaster = null;
        DataView dvMaster = null;
        System.Data.DataTable dtDetail = null;
        DataView dvDetail = null;

        /// <summary>
        /// Module code used for the wave-bill list, the Edit permission check, lookup data and the
        /// staff selection dialog.
        /// </summary>
        string BillmoduleCode = "WMS_BatchSelPersGroup";

        /// <summary>
        /// ID the lookup held at the moment its popup opened.
        /// </summary>
        string PluOldValue = "";

        /// <summary>
        /// Result of the Edit permission check; it decides whether the member and source-bill
        /// buttons are shown and enabled.
        /// </summary>
        bool ishaveedit = false;

        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarLargeButtonItem BtnExit;
        private DevExpress.XtraBars.BarLargeButtonItem BtnSearch;
        private DevExpress.XtraBars.BarLargeButtonItem BtnPost;
        private DevExpress.XtraBars.BarLargeButtonItem BtnCancel;
        private DevExpress.XtraBars.BarLargeButtonItem BtnHelp;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl3;
        private DevExpress.XtraGrid.GridControl grdMaster;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMaster;
        private HK.Controls.PopupLookUpEdit plu_ProBillNo;
        private HK.Controls.PopupLookUpEdit plu_StockID;
        private System.Windows.Forms.Label lblStockName;
        private DevExpress.XtraEditors.DateEdit dteProDateE;
        private System.Windows.Forms.Label lblBegDate;
        private DevExpress.XtraEditors.DateEdit dteProDateS;
        private System.Windows.Forms.Label lblProBillNo;
        private DevExpress.XtraEditors.DateEdit dteBillDateE;
        private System.Windows.Forms.Label lblBillDate;
        private DevExpress.XtraEditors.DateEdit dteBillDateS;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        protected System.Windows.Forms.ImageList imageList4;
        private System.Windows.Forms.ImageList imageList3;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraEditors.XtraScrollableControl pnlSel;
        private DevExpress.XtraEditors.SimpleButton BtnSelPers;
        private DevExpress.XtraEditors.SimpleButton BtnSelSoureBill;
        private System.ComponentModel.IContainer components;


        public FrmWMS_BatchSelPersGroup()
        {
            // Controls must exist before InitControl sets captions, columns and handlers on them.
            InitializeComponent();
            InitControl();
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
        }
        private void InitControl()
        {
            // The stock lookup starts at the scanning session's stock. Closing it reloads the
            // wave-number list so that the list matches the chosen stock.
            FrmWMS.FrmWMSPublic.BindStock(this.plu_StockID);
            this.plu_StockID.LookUpClose += new HK.Controls.LookUpControl.UCLookUpBase.LookUpClosed(this.plu_StockID_LookUpClose);
            this.plu_StockID.IDValue = WMS_ScanParam.StockID;
            this.plu_StockID.CodeValue = WMS_ScanParam.StockCode;
            this.plu_StockID.NameValue = WMS_ScanParam.StockName;

            // The task date range defaults to the last seven days. The bill date range is left
            // empty, so it is not sent as a filter until the user fills it.
            this.dteProDateS.EditValue = DateTime.Now.AddDays(-7).ToShortDateString();
            this.dteProDateE.EditValue = DateTime.Now.ToShortDateString();

            GetProBillData();

            this.BtnExit.Caption = FrmPUB.FrmGetRes.GetInfo("formToolBtn1");
            this.BtnSearch.Caption = FrmWMS_GetRes.GetInfo("BtnSearch") + "(&R)";
            this.BtnHelp.Caption = FrmPUB.FrmGetRes.GetInfo("formToolBtn26");
            this.BtnPost.Caption = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup2") + "(&S)";
            this.BtnCancel.Caption = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup3");
            this.BtnSelPers.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup12");
            this.BtnSelSoureBill.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup14");

            this.lblStockName.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup4");
            this.lblBegDate.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup5");
            this.lblBillDate.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup6");
            this.lblProBillNo.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup7");

            this.BtnHelp.Hint = this.BtnHelp.Caption;
            this.BtnSearch.Hint = this.BtnSearch.Caption;
            this.BtnPost.Hint = this.BtnPost.Caption;
            this.BtnCancel.Hint = this.BtnCancel.Caption;
            this.BtnExit.Hint = this.BtnExit.Caption;

            //表格Grid
            gvDetail.OptionsView.ColumnAutoWidth = false;
            gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvDetail.OptionsView.ShowGroupPanel = false;
            gvDetail.OptionsMenu.EnableColumnMenu = false;
            gvDetail.OptionsCustomization.AllowSort = false;
            gvDetail.OptionsView.ShowFooter = true; //底部状态栏
            gvDetail.OptionsNavigation.EnterMoveNextColumn = true;

            gvDetail.OptionsCustomization.AllowFilter = false;

            gvMaster.OptionsView.ColumnAutoWidth = false;
            gvMaster.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvMaster.OptionsView.ShowGroupPanel = false;
            gvMaster.OptionsMenu.EnableColumnMenu = false;
            gvMaster.OptionsCustomization.AllowSort = false;
            gvMaster.OptionsView.ShowFooter = true; //底部状态栏
            gvMaster.OptionsNavigation.EnterMoveNextColumn = true;
            gvMaster.OptionsCustomization.AllowFilter = false;

            // The master grid is read-only; team changes are made only through the two selection
            // buttons under the detail grid.
            gvMaster.OptionsBehavior.Editable = false;

            //事件
            this.BtnSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSearch_ItemClick);
            this.BtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnExit_ItemClick);
            this.BtnPost.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnPost_ItemClick);
            this.BtnCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnCancel_ItemClick);
            this.BtnSelPers.Click += new EventHandler(BtnSelPers_Click);
            this.BtnSelSoureBill.Click += new EventHandler(BtnSelSoureBill_Click);

            gvMaster.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvMaster_FocusedRowChanged);

            treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);

            // Columns are created here before the summary setup below, which is skipped if the
            // named columns are missing.
            InitGirdColumns();

            if (gvMaster.Columns["TaskTypeName"] != null && gvMaster.Columns["PersonnelName"] != null)
            {
                // The TaskTypeName footer shows the "RowCount" label text and the PersonnelName
                // footer counts rows with no decimals, so a team of 12 shows "12" next to the
                // label.
                this.gvMaster.Columns["TaskTypeName"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                this.gvMaster.Columns["TaskTypeName"].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");
                this.gvMaster.Columns["PersonnelName"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                this.gvMaster.Columns["PersonnelName"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail.Columns["TaskTypeName"] != null && gvDetail.Columns["PersonnelName"] != null)
            {
                this.gvDetail.Columns["TaskTypeName"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                this.gvDetail.Columns["TaskTypeName"].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");
                this.gvDetail.Columns["PersonnelName"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                this.gvDetail.Columns["PersonnelName"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            this.gvDetail.BestFitColumns();
            this.gvMaster.BestFitColumns();

            // Save and Cancel start disabled. They are enabled only after a member or source-bill
            // change and disabled again after a load, a cancel or a successful save.
            CrtOperState(false);

            // Without the Edit right the selection panel is hidden and both buttons are disabled,
            // so the form only browses.
            ishaveedit = FacSYS.Permission.FunctionPopedom(BillmoduleCode, "Edit");

            //选择人员及来源单是否显示
            this.pnlSel.Visible = ishaveedit;
            this.BtnSelPers.Enabled = ishaveedit;
            this.BtnSelSoureBill.Enabled = ishaveedit;
        }
        #region 事件区

        private void plu_StockID_LookUpClose(object sender, HK.Controls.LookUpEventArgs e)
        {
            GetProBillData();
        }
        /// <summary>
        /// Clears any chosen wave numbers before loading the list for the current stock, so a
        /// selection made under another stock is not kept. The list allows several choices
        /// separated by ";" and uses BillNo as ID, code and name, so WhereValue later carries the
        /// chosen bill numbers.
        /// </summary>
        private void GetProBillData()
        {
            this.plu_ProBillNo.CodeValue = "";
            this.plu_ProBillNo.NameValue = "";
            this.plu_ProBillNo.IDValue = "";

            var data = WMS_ScanParam.GetProjectBill(BillmoduleCode, "", plu_StockID.WhereValue);
            this.plu_ProBillNo.Caption = "";
            this.plu_ProBillNo.DataSource = data;
            this.plu_ProBillNo.SplitSymbol = ";";
            this.plu_ProBillNo.ColumnWidthList = "100";
            this.plu_ProBillNo.ShowFieldList = "BillNo";
            this.plu_ProBillNo.ShowTitleList = lblProBillNo.Text;
            this.plu_ProBillNo.ShowCodeField = true;

            this.plu_ProBillNo.IDField = "BillNo";
            this.plu_ProBillNo.CodeField = "BillNo";
            this.plu_ProBillNo.NameField = "BillNo";
            this.plu_ProBillNo.MoreSelect = true;
            this.plu_ProBillNo.ControlSelectType = "0";
            this.plu_ProBillNo.IsAppendCaption = false;

            this.plu_ProBillNo.Active();
        }
        /// <summary>
        /// Copies a non-empty new cell value into the dvMaster row at the focused master handle.
        /// DBNull and empty values are ignored, and any exception is caught and dropped.
        /// </summary>
        private void grid_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                if (e.Value != DBNull.Value && e.Value.ToString() != string.Empty)
                {
                    if (gvMaster.FocusedRowHandle >= 0)
                    {
                        DataRowView rowEditor = dvMaster[gvMaster.FocusedRowHandle];
                        rowEditor.Row[e.Column.FieldName] = e.Value;
                    }
                }
            }
            catch { }
        }

        #endregion

        #region 表格
        /// <summary>
        /// Clears both grids first, so repeated calls do not duplicate columns. The detail grid
        /// adds a SourceBillNo column to the master's two columns.
        /// </summary>
        private void InitGirdColumns()
        {
            gvDetail.Columns.Clear();
            gvMaster.Columns.Clear();
            gvMaster.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "TaskTypeName", FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup8"), "TaskTypeName", "string", 60, 0, 10, true));
            gvMaster.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "PersonnelName", FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup9"), "PersonnelName", "string", 60, 0, 20, true));

            gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "TaskTypeName", FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup8"), "TaskTypeName", "string", 60, 0, 10, true));
            gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "PersonnelName", FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup10"), "PersonnelName", "string", 60, 0, 20, true));
            gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "SourceBillNo", FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup11"), "SourceBillNo", "string", 60, 0, 20, true));
        }

        private void GetMaterialOutData()
        {
            // Eight positional parameters, each left as an empty string when its field is blank: 0
            // company, 1 chosen wave numbers, 2 and 3 the bill date range, 4 and 5 the task date
            // range, 6 stock, 7 user.
            string[] DealParams = { "", "", "", "", "", "", "", "" };
            DealParams[0] = FacPUB.SysParam.Company; //公司
            if (plu_ProBillNo.IdTextEdit.Text.Trim() != string.Empty)
            {
                DealParams[1] = plu_ProBillNo.WhereValue; //波次号
            }
            if (dteBillDateS.Text.Trim() != string.Empty)
            {
                DealParams[2] = dteBillDateS.Text;
            }
            if (dteBillDateE.Text.Trim() != string.Empty)
            {
                // End dates get " 23:59:29" appended, so rows timed later on the end day still
                // fall inside the range; an end text T is sent as "T 23:59:29".
                DealParams[3] = dteBillDateE.Text + " 23:59:29"; ;
            }
            if (dteProDateS.Text.Trim() != string.Empty)
            {
                DealParams[4] = dteProDateS.Text;
            }
            if (dteProDateE.Text.Trim() != string.Empty)
            {
                DealParams[5] = dteProDateE.Text + " 23:59:29";
            }
            if (plu_StockID.IdTextEdit.Text.Trim() != string.Empty)
            {
                DealParams[6] = plu_StockID.WhereValue; //仓库
            }
            DealParams[7] = FacPUB.SysParam.UserID;


            DataSet dss = objExpandBase.ExecEspecialOperate2("WMS_GetBatchSelPersGroupInfo", DealParams);
            // Only a result with exactly four tables is used. A null result or any other table
            // count clears every table and view and empties both grids.
            if (dss != null && dss.Tables.Count == 4)
            {
                dtBillMaster = dss.Tables[0];
                dtTaskMaster = dss.Tables[1];

                dtMaster = dss.Tables[2];
                dtDetail = dss.Tables[3];

                // Both grids stay unbound after a load until a tree node is picked, because this
                // branch only rebuilds the tree.
                grdMaster.DataSource = null;
                gvMaster.BestFitColumns();

                grdDetail.DataSource = null;
                gvDetail.BestFitColumns();

                LoadTree();
            }
            else
            {
                dtBillMaster = null;
                dtTaskMaster = null;
                dtMaster = null;
                dtDetail = null;
                dvBillMaster = null;
                dvTaskMaster = null;
                dvMaster = null;
                dvDetail = null;

                grdMaster.DataSource = dvMaster;
                gvMaster.BestFitColumns();
                grdDetail.DataSource = dvDetail;
                gvDetail.BestFitColumns();
            }
            // A fresh load leaves nothing pending, so Save and Cancel go back to disabled.
            CrtOperState(false);
        }
        /// <summary>
        /// A TaskType of "-1" shows every task type of the bill. For bill W1 and task 2 the master
        /// filter is " BillNo ='W1' and TaskType = '2' ". The detail grid then shows the team of
        /// the first visible leader.
        /// </summary>
        private void BindDetailData(string BillNo, string TaskType)
        {
            string rowFilter = string.Empty;
            if (dtMaster != null)
            {
                dvMaster = dtMaster.DefaultView;
                if (TaskType == "-1")
                {
                    rowFilter = " BillNo ='" + BillNo + "' ";
                }
                else
                {
                    rowFilter = " BillNo ='" + BillNo + "' and TaskType = '" + TaskType + "' ";
                }

                dvMaster.RowFilter = rowFilter;
                grdMaster.DataSource = dvMaster;
                gvMaster.BestFitColumns();
            }

            if (dtDetail != null)
            {
                // The detail filter is cleared here and then always replaced below, so the detail
                // grid never keeps the previous node's team.
                dtDetail.DefaultView.RowFilter = "";
                dvDetail = dtDetail.DefaultView;

                // When the filtered master has rows, the detail view shows members whose
                // GrpPersonnelID equals the first leader's PersonnelID. Otherwise the filter "1=2"
                // matches no row, which empties the detail grid.
                if (gvMaster.RowCount > 0)
                {
                    DataRowView drv = dvMaster[0];

                    rowFilter = " BillNo ='" + BillNo + "' and TaskType = '" + drv["TaskType"].ToString() + "' and GrpPersonnelID = '" + drv["PersonnelID"].ToString().Trim() + "' ";
                    BindSizeDetailData(rowFilter);
                }
                else
                {
                    rowFilter = " 1=2 ";
                    BindSizeDetailData(rowFilter);
                }
            }
        }
        /// <summary>
        /// Does nothing until BindDetailData has set dvDetail. Because dvDetail is
        /// dtDetail.DefaultView, this filter also limits the delete loop in AddSubDetail and the
        /// all-members loop in BtnSelSoureBill_Click.
        /// </summary>
        private void BindSizeDetailData(string rowFilter)
        {
            if (this.dvDetail == null) return;
            this.dvDetail.RowFilter = rowFilter;
            this.grdDetail.DataSource = this.dvDetail;
            this.gvDetail.BestFitColumns();
        }

        /// <summary>
        /// The row handle is used directly as a dvMaster index. This holds because InitControl
        /// disables sorting and the group panel, so the handles follow dvMaster order. A negative
        /// handle means no row, and the detail view is emptied. If the BillNo or TaskType columns
        /// are missing, the detail view is left unchanged.
        /// </summary>
        private void gvMaster_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (dtMaster == null || dtDetail == null) return;
            if (e.FocusedRowHandle < 0) { this.BindSizeDetailData("1=2"); return; }
            if (dtMaster.Columns.Contains("BillNo") && dtDetail.Columns.Contains("BillNo") && dtMaster.Columns.Contains("TaskType"))
            {
                DataRowView masterRow = dvMaster[e.FocusedRowHandle];
                string rowFilter = string.Empty;

                rowFilter = " BillNo ='" + masterRow["BillNo"].ToString().Trim() + "' and TaskType = '" + masterRow["TaskType"].ToString().Trim() + "' and GrpPersonnelID = '" + masterRow["PersonnelID"].ToString().Trim() + "' ";

                this.BindSizeDetailData(rowFilter);
            }

        }

        #endregion

        #region 选择来源单
        /// <summary>
        /// Needs a visible team, otherwise it shows a message. If no member row is focused, it
        /// focuses the first one and returns, so the user must click again. The dialog receives the
        /// bill, the focused member's current source bill and the task type.
        /// </summary>
        void BtnSelSoureBill_Click(object sender, EventArgs e)
        {
            if (dtMaster == null) return;
            if (dtDetail == null) return;

            if (gvDetail.RowCount == 0)
            {
                CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup15"));
                return;
            }

            int masterIndex = gvMaster.GetFocusedDataSourceRowIndex();
            if (masterIndex < 0)
            {

                return;
            }

            int detailindex = gvDetail.GetFocusedDataSourceRowIndex();
            if (detailindex < 0)
            {
                detailindex = 0;
                gvDetail.FocusedRowHandle = detailindex;
                return;
            }

            string BillNo = dvMaster[masterIndex]["BillNo"].ToString();
            string TaskType = dvMaster[masterIndex]["TaskType"].ToString();
            string MSourceBillNo = dvDetail[detailindex]["SourceBillNo"].ToString();

            FrmWMS_BatchSelSourceBillNo f = new FrmWMS_BatchSelSourceBillNo(BillNo, MSourceBillNo, TaskType);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // An IsAllPers of "0" sets only the focused member. Any other value sets every row
                // in dvDetail, which is only the current leader's team because of the detail
                // filter. EndEdit commits each row, so GetChanges later sees it as Modified.
                if (f.IsAllPers == "0")
                {
                    dvDetail[detailindex]["SourceBillNo"] = f.RetSourceBillnNo;
                    dvDetail[detailindex].EndEdit();
                }
                else
                {
                    foreach (DataRowView drv in dvDetail)
                    {
                        drv["SourceBillNo"] = f.RetSourceBillnNo;
                        drv.EndEdit();
                    }
                }

                this.CrtOperState(true);
            }

            gvDetail.BestFitColumns();
        }
        #endregion

        #region 选择人员
        /// <summary>
        /// Opens the staff dialog with a copy of the current team as the preselection and with the
        /// candidates from RefreshDataPers. The method itself is also passed, so the dialog can
        /// reload candidates with a filter. It returns without opening the dialog if either table
        /// is null. On OK, AddSubDetail reconciles the team with the selection.
        /// </summary>
        void BtnSelPers_Click(object sender, EventArgs e)
        {
            if (dtMaster == null) return;
            if (dtDetail == null) return;

            int masterIndex = gvMaster.GetFocusedDataSourceRowIndex();
            if (masterIndex < 0)
            {
                return;
            }
            System.Data.DataTable dtSelectSource = dvDetail.ToTable();
            //为空，控制不能出来！
            var vv = RefreshDataPers("");
            if (dtSelectSource == null) return;
            if (vv == null) return;

            FrmWMS_MaterialCrStockSelStorer frm = new FrmWMS_MaterialCrStockSelStorer(vv,
                                                                                      dtSelectSource,
                                                                                      new string[] { "PersonnelID", "PersonnelCode", "PersonnelName" },
                                                                                      new string[] { "职员代码", "职员名称" },
                                                                                      this.RefreshDataPers,
                                                                                       "",
                                                                                      BillmoduleCode
                                                                                     );
            if (frm.ShowDialog() == DialogResult.OK)
            {
                System.Data.DataTable dtSel = frm.DtSelected.DefaultView.ToTable(); ;
                AddSubDetail(dtSel);
            }
        }

        /// <summary>
        /// Reconciles the focused leader's team with the selection in two passes. Selected people
        /// missing from the team are added with an empty SourceBillNo, and team members missing
        /// from the selection are deleted. For a team {A,B} and a selection {B,C}, C is added, A is
        /// deleted, and B keeps its source bill.
        /// </summary>
        private void AddSubDetail(System.Data.DataTable dtSel)
        {
            int masterIndex = gvMaster.GetFocusedDataSourceRowIndex();
            string rowFilter = string.Empty;
            DataRow[] drSel = null;

            string PersonnelID = dvMaster[masterIndex]["PersonnelID"].ToString();
            string BillNo = dvMaster[masterIndex]["BillNo"].ToString();
            string TaskType = dvMaster[masterIndex]["TaskType"].ToString();
            string TaskTypeName = dvMaster[masterIndex]["TaskTypeName"].ToString();

            foreach (DataRowView dv in dtSel.DefaultView)
            {
                // A person counts as present only when bill, leader, person and task type all
                // match. Duplicate selections of the same person therefore add only one row.
                rowFilter = " BillNo = '" + BillNo + "' and GrpPersonnelID = '" + PersonnelID + "' and PersonnelID = '" + dv["PersonnelID"].ToString() + "' and TaskType = '" + TaskType + "' ";
                drSel = dtDetail.Select(rowFilter);
                if (drSel.Length == 0)
                {
                    DataRow newrow = dtDetail.NewRow();
                    newrow["CompanyID"] = FacPUB.SysParam.Company;
                    newrow["BillNo"] = BillNo;
                    newrow["TaskType"] = TaskType;
                    newrow["GrpPersonnelID"] = PersonnelID;
                    newrow["PersonnelID"] = dv["PersonnelID"].ToString();
                    newrow["PersonnelCode"] = dv["PersonnelCode"].ToString();
                    newrow["PersonnelName"] = dv["PersonnelName"].ToString();
                    newrow["SourceBillNo"] = "";
                    newrow["TaskTypeName"] = TaskTypeName;
                    newrow.EndEdit();

                    dtDetail.Rows.Add(newrow);

                    // Save and Cancel are enabled only when a row is actually added or deleted;
                    // confirming the same team again leaves them as they were.
                    CrtOperState(true);
                }
            }

            //对多出来的数据进行删除
            foreach (DataRowView dv in dtDetail.DefaultView)
            {
                // Only PersonnelID is compared here. The loop runs over dtDetail.DefaultView,
                // which carries the current team's filter, so other teams' rows are not touched.
                rowFilter = " PersonnelID = '" + dv["PersonnelID"].ToString() + "' ";
                drSel = dtSel.Select(rowFilter);
                if (drSel.Length == 0)
                {
                    dv.Delete();

                    CrtOperState(true);
                }
            }

            gvDetail.BestFitColumns();
        }

        /// <summary>
        /// Reads the task type from the focused master row and sends company, the focused tree
        /// node's bill, the session stock and personnel, the user, the task type and
        /// "GrpPersonSel". wheresql is appended after "1=1 ", so it must be empty or begin with
        /// "and". The method returns a filtered copy, or null when no table comes back, and a null
        /// stops BtnSelPers_Click.
        /// </summary>
        private System.Data.DataTable RefreshDataPers(string wheresql)
        {
            int masterIndex = gvMaster.GetFocusedDataSourceRowIndex();
            string TaskType = dvMaster[masterIndex]["TaskType"].ToString();

            DataSet dss = objExpandBase.ExecEspecialOperate2("WMS_GetPersGroupInfo", new string[] { FacPUB.SysParam.Company, selectparent, WMS_ScanParam.StockID, "", "", WMS_ScanParam.PersonnelID, FacPUB.SysParam.UserID, TaskType, "GrpPersonSel" });
            System.Data.DataTable dt = null;
            if (dss != null && dss.Tables.Count > 0)
            {
                dt = dss.Tables[0];
                dt.DefaultView.RowFilter = "1=1 " + wheresql;
                dt = dt.DefaultView.ToTable();
            }
            return dt;
        }
        #endregion

        #region 工具条
        private void BtnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// RejectChanges reverts every pending add, delete and source-bill edit in the whole detail
        /// table, not only in the visible team.
        /// </summary>
        private void BtnCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            dtDetail.RejectChanges();
            CrtOperState(false);
        }

        /// <summary>
        /// Asks for confirmation first, and No aborts. GetChanges returns null when nothing is
        /// pending, and then nothing is sent. After a successful save AcceptChanges marks the rows
        /// unchanged, so the same changes are not sent again. On failure they stay pending and Save
        /// stays enabled.
        /// </summary>
        private void BtnPost_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup13"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            System.Data.DataTable Charge = dtDetail.GetChanges();
            if (Charge == null) return;
            if (Charge.Rows.Count <= 0) return;

            string _sql = string.Empty;
            _sql = MarkUpdateSql(Charge);

            bool reslt = SaveData(_sql);
            if (reslt)
            {
                CrtOperState(false);

                dtDetail.AcceptChanges();
            }
        }
        /// <summary>
        /// Save and Cancel are always switched together.
        /// </summary>
        void CrtOperState(bool operstate)
        {
            this.BtnCancel.Enabled = operstate;
            this.BtnPost.Enabled = operstate;
        }
        #endregion

        #region 刷新
        /// <summary>
        /// A stock is required, and a missing stock shows its label with the must-input text. The
        /// wait dialog is closed in finally, so it closes even if the load throws.
        /// </summary>
        private void BtnSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (this.plu_StockID.IdTextEdit.Text.Trim() == string.Empty)
            {
                CommonCls.HKMessageBox.Show(lblStockName.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.MustInput));
                return;
            }
            DevExpress.Utils.WaitDialogForm fm = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
            try
            {
                this.GetMaterialOutData();
            }
            finally
            {
                fm.Close();
                fm = null;
            }

        }
        #endregion

        #region 树形关系
        /// <summary>
        /// Rebuilds the tree as a root, then one node per wave bill, then that bill's task types
        /// under it. Column1 holds the caption, Column2 the code, Column3 the bill, Column4 the
        /// level, and Column5 is set empty.
        /// </summary>
        private void LoadTree()
        {
            formInitOver = false;
            treeList.Nodes.Clear();
            treeList.Columns.Clear();

            treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            FrmPUB.DevTreeView.CreateColumn("Column1", 130, 0),
            FrmPUB.DevTreeView.CreateColumn("Column2", 200, -1),
                FrmPUB.DevTreeView.CreateColumn("Column3", 200, -1),
                FrmPUB.DevTreeView.CreateColumn("Column4", 200, -1),
                FrmPUB.DevTreeView.CreateColumn("Column5", 200, -1)});

            treeList.Columns[0].OptionsColumn.AllowEdit = false;

            int parentid = -1;
            int sonid = -1;

            //Root节点
            if (isCreateRoot)
            {
                // The root's Column2 value "999999" is what GetParentID searches for when it hangs
                // each bill under the root.
                treeList.AppendNode(new object[] { "波次", "999999", "", "0", "" }, -1, 0, 1, -1);
                parentid = 0;
                sonid = 0;
            }

            isSelectRecord = false;
            DataRowView rowEditor;

            for (int i = 0; i < dtBillMaster.DefaultView.Count; i++)
            {
                parentid = FrmPUB.DevTreeView.GetParentID(treeList, "Column2", "999999".Trim());
                rowEditor = (DataRowView)dtBillMaster.DefaultView[i];
                treeList.AppendNode(new object[] { rowEditor["BillNo"].ToString().Trim(),
                                                   rowEditor["BillNo"].ToString().Trim(),
                                                   rowEditor["BillNo"].ToString().Trim(),
                                                   "1","" }, parentid, 0, 1, -1);

                //子节点
                parentid = FrmPUB.DevTreeView.GetParentID(treeList, "Column2", rowEditor["BillNo"].ToString().Trim());//当前源节点的父节点id
                AddSubNode(rowEditor["BillNo"].ToString().Trim(), parentid);
            }
            // Focus handling is re-enabled only after every node exists, so the first user click
            // binds the grids.
            treeList.ExpandAll();
            formInitOver = true;
        }

        /// <summary>
        /// Returns early while LoadTree runs. A bill node (level "1") shows all of that bill's task
        /// types. A task node (level "2") shows that task type under its parent bill. The root or
        /// any other level unbinds both grids.
        /// </summary>
        void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (!formInitOver) return;

            selectcode = e.Node.GetValue("Column2").ToString();
            selectname = e.Node.GetValue("Column1").ToString();
            selectparent = e.Node.GetValue("Column3").ToString();
            selectfullparent = e.Node.GetValue("Column4").ToString();
            selectfullparentname = e.Node.GetValue("Column5").ToString();

            if (!isSelectRecord)
            {
                if (selectfullparent == "1")
                {
                    BindDetailData(selectcode, "-1");
                }
                else if (selectfullparent == "2")
                {
                    BindDetailData(selectparent, selectcode);
                }
                else
                {
                    grdMaster.DataSource = null;
                    grdDetail.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Builds a view of dtTaskMaster limited to one bill's current rows and appends each task
        /// type as a level "2" node. Each node carries the task type code in Column2 and the bill
        /// number in Column3.
        /// </summary>
        private void AddSubNode(string parentNode, int parentid)
        {
            DataRowView rowEditor;
            DataView dvSon = new DataView(dtTaskMaster, "BillNo = '" + parentNode + "'", "BillNo", DataViewRowState.CurrentRows);
            for (int i = 0; i < dvSon.Count; i++)
            {
                rowEditor = (DataRowView)dvSon[i];
                treeList.AppendNode(new object[] { rowEditor["TaskTypeName"].ToString().Trim(), rowEditor["TaskType"].ToString().Trim(), rowEditor["BillNo"].ToString().Trim(), "2", "" }, parentid, 0, 1, -1);
            }
        }
        #endregion

        #region 保存
        /// <summary>
        /// A null value gives an empty string. Single quotes are doubled so the value stays inside
        /// its quoted SQL literal, e.g. AB'1 becomes AB''1.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Emits one INSERT ... SELECT into #TempGrpPersonnel per changed row, with ModifyType
        /// 'Mod', 'Del' or 'Add'. The statements are joined only by their leading spaces. CompanyID
        /// comes from the session, not from the row. With no changes the result is an empty string.
        /// </summary>
        string MarkUpdateSql(System.Data.DataTable charges)
        {
            string _rv = string.Empty;
            System.Text.StringBuilder sb = new StringBuilder();
            if (charges != null && charges.Rows.Count > 0)
            {
                for (int i = 0; i < charges.Rows.Count; i++)
                {
                    if (charges.Rows[i].RowState == DataRowState.Modified)
                    {
                        sb.Append(" Insert Into #TempGrpPersonnel(CompanyID,BillNo,TaskType,GrpPersonnelID,PersonnelID,SourceBillNo,ModifyType) ");
                        sb.Append(" Select '" + SqlText(FacPUB.SysParam.Company) + "' CompanyID ");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["BillNo", DataRowVersion.Current]) + "' BillNo ");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["TaskType", DataRowVersion.Current]) + "' TaskType");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["GrpPersonnelID", DataRowVersion.Current]) + "' GrpPersonnelID");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["PersonnelID", DataRowVersion.Current]) + "' PersonnelID");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["SourceBillNo", DataRowVersion.Current]) + "' SourceBillNo");
                        sb.Append(" ,'Mod' ModifyType");
                    }
                    // Deleted rows are read through their Original version, because ADO.NET throws
                    // when the current values of a deleted row are read.
                    if (charges.Rows[i].RowState == DataRowState.Deleted)
                    {
                        sb.Append(" Insert Into #TempGrpPersonnel(CompanyID,BillNo,TaskType,GrpPersonnelID,PersonnelID,SourceBillNo,ModifyType) ");
                        sb.Append(" Select '" + SqlText(FacPUB.SysParam.Company) + "' CompanyID ");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["BillNo", DataRowVersion.Original]) + "' BillNo ");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["TaskType", DataRowVersion.Original]) + "' TaskType");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["GrpPersonnelID", DataRowVersion.Original]) + "' GrpPersonnelID");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["PersonnelID", DataRowVersion.Original]) + "' PersonnelID");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["SourceBillNo", DataRowVersion.Original]) + "' SourceBillNo");
                        sb.Append(" ,'Del' ModifyType");
                    }
                    if (charges.Rows[i].RowState == DataRowState.Added)
                    {
                        sb.Append(" Insert Into #TempGrpPersonnel(CompanyID,BillNo,TaskType,GrpPersonnelID,PersonnelID,SourceBillNo,ModifyType) ");
                        sb.Append(" Select '" + SqlText(FacPUB.SysParam.Company) + "' CompanyID ");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["BillNo", DataRowVersion.Current]) + "' BillNo ");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["TaskType", DataRowVersion.Current]) + "' TaskType");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["GrpPersonnelID", DataRowVersion.Current]) + "' GrpPersonnelID");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["PersonnelID", DataRowVersion.Current]) + "' PersonnelID");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["SourceBillNo", DataRowVersion.Current]) + "' SourceBillNo");
                        sb.Append(" ,'Add' ModifyType");
                    }
                }
            }
            _rv = sb.ToString();
            return _rv;
        }
        /// <summary>
        /// Any returned table counts as failure. If it has columns, its first cell is shown as the
        /// message; otherwise the generic save-error prompt plays. The method returns true only
        /// when the result is null or has no tables. Exceptions from the call are not caught and
        /// reach BtnPost_ItemClick.
        /// </summary>
        private bool SaveData(string _sql)
        {
            try
            {
                DataSet dss = objExpandBase.ExecEspecialOperate2("WMS_SaveBatchSelPersGroupInfo", new string[] { FacPUB.SysParam.Company, FacPUB.SysParam.UserID, _sql });
                if (dss != null && dss.Tables.Count > 0)
                {
                    if (dss.Tables[0].Columns.Count > 0)
                    {
                        string res = dss.Tables[0].Rows[0][0].ToString();
                        CommonCls.HKMessageBox.Show(dss.Tables[0].Rows[0][0].ToString());
                    }
                    else
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("Wms_SaveError"));
                    }
                    return false;
                }
            }
            finally
            {
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Records the ID held before the popup opens, then reloads the lookup's data for its
        /// DataModuleCode and DataFilter on every opening.
        /// </summary>
        protected override void plu_LookUpOpen(object sender, EventArgs e)
        {

            HK.Controls.PopupLookUpEdit cl = (HK.Controls.PopupLookUpEdit)sender;
            PluOldValue = cl.IDValue.Trim();
            cl.DataSource = CommonCls.HKEMLookUpData.GetBaseData(BillmoduleCode, cl.DataModuleCode, cl.DataFilter);
        }
        /// <summary>
        /// Clears the cached base data for the lookup's module before reloading, so a refresh
        /// fetches fresh rows instead of reusing the cache.
        /// </summary>
        protected override void plu_LookUpRefresh(object sender, EventArgs e)
        {
            HK.Controls.PopupLookUpEdit cl = (HK.Controls.PopupLookUpEdit)sender;
            FacPUB.BaseData.SetBaseData(cl.DataModuleCode, null);
            cl.DataSource = CommonCls.HKEMLookUpData.GetBaseData(BillmoduleCode, cl.DataModuleCode, cl.DataFilter);
        }
        protected override void plu_LookUpOpenBase(object sender, EventArgs e)
        {
            base.plu_LookUpOpenBase(sender, e);
        }

        #region 组件生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the image lists and the bar manager created with it in
            // InitializeComponent, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_BatchSelPersGroup));
            this.HKToolImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.BtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnSearch = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnPost = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnCancel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnHelp = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.dteBillDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblBillDate = new System.Windows.Forms.Label();
            this.dteBillDateS = new DevExpress.XtraEditors.DateEdit();
            this.plu_ProBillNo = new HK.Controls.PopupLookUpEdit();
            this.plu_StockID = new HK.Controls.PopupLookUpEdit();
            this.lblStockName = new System.Windows.Forms.Label();
            this.dteProDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblBegDate = new System.Windows.Forms.Label();
            this.dteProDateS = new DevExpress.XtraEditors.DateEdit();
            this.lblProBillNo = new System.Windows.Forms.Label();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraScrollableControl3 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlSel = new DevExpress.XtraEditors.XtraScrollableControl();
            this.BtnSelSoureBill = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSelPers = new DevExpress.XtraEditors.SimpleButton();
            this.grdMaster = new DevExpress.XtraGrid.GridControl();
            this.gvMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.imageList4 = new System.Windows.Forms.ImageList(this.components);
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.xtraScrollableControl2.SuspendLayout();
            this.xtraScrollableControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.pnlSel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.SuspendLayout();
            // 
            // HKToolImageList
            // 
            this.HKToolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("HKToolImageList.ImageStream")));
            this.HKToolImageList.TransparentColor = System.Drawing.Color.Transparent;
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
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.HKToolImageList;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BtnExit,
            this.BtnSearch,
            this.BtnPost,
            this.BtnCancel,
            this.BtnHelp});
            this.barManager1.MaxItemId = 5;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 1";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnExit),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnSearch, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnPost, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnHelp, true)});
            this.bar1.OptionsBar.AllowRename = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 1";
            // 
            // BtnExit
            // 
            this.BtnExit.Caption = "返回";
            this.BtnExit.Id = 0;
            this.BtnExit.ImageIndex = 0;
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnSearch
            // 
            this.BtnSearch.Caption = "刷新";
            this.BtnSearch.Id = 1;
            this.BtnSearch.ImageIndex = 6;
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnPost
            // 
            this.BtnPost.Caption = "保存";
            this.BtnPost.Id = 2;
            this.BtnPost.ImageIndex = 12;
            this.BtnPost.Name = "BtnPost";
            this.BtnPost.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Caption = "取消";
            this.BtnCancel.Id = 3;
            this.BtnCancel.ImageIndex = 13;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnHelp
            // 
            this.BtnHelp.Caption = "帮助";
            this.BtnHelp.Id = 4;
            this.BtnHelp.ImageIndex = 20;
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(842, 57);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 527);
            this.barDockControlBottom.Size = new System.Drawing.Size(842, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 57);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 470);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(842, 57);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 470);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.dteBillDateE);
            this.xtraScrollableControl1.Controls.Add(this.lblBillDate);
            this.xtraScrollableControl1.Controls.Add(this.dteBillDateS);
            this.xtraScrollableControl1.Controls.Add(this.plu_ProBillNo);
            this.xtraScrollableControl1.Controls.Add(this.plu_StockID);
            this.xtraScrollableControl1.Controls.Add(this.lblStockName);
            this.xtraScrollableControl1.Controls.Add(this.dteProDateE);
            this.xtraScrollableControl1.Controls.Add(this.lblBegDate);
            this.xtraScrollableControl1.Controls.Add(this.dteProDateS);
            this.xtraScrollableControl1.Controls.Add(this.lblProBillNo);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 57);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(842, 59);
            this.xtraScrollableControl1.TabIndex = 4;
            // 
            // dteBillDateE
            // 
            this.dteBillDateE.EditValue = null;
            this.dteBillDateE.Location = new System.Drawing.Point(711, 6);
            this.dteBillDateE.Name = "dteBillDateE";
            this.dteBillDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateE.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateE.TabIndex = 322;
            // 
            // lblBillDate
            // 
            this.lblBillDate.AutoSize = true;
            this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBillDate.ForeColor = System.Drawing.Color.Black;
            this.lblBillDate.Location = new System.Drawing.Point(552, 10);
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Size = new System.Drawing.Size(53, 12);
            this.lblBillDate.TabIndex = 323;
            this.lblBillDate.Text = "开单日期";
            // 
            // dteBillDateS
            // 
            this.dteBillDateS.EditValue = null;
            this.dteBillDateS.Location = new System.Drawing.Point(621, 6);
            this.dteBillDateS.Name = "dteBillDateS";
            this.dteBillDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateS.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateS.TabIndex = 321;
            // 
            // plu_ProBillNo
            // 
            this.plu_ProBillNo.AllwaysCreateNode = false;
            this.plu_ProBillNo.BindCodeField = "";
            this.plu_ProBillNo.BindIDField = "";
            this.plu_ProBillNo.BindNameField = "";
            this.plu_ProBillNo.Caption = "";
            this.plu_ProBillNo.CodeField = "";
            this.plu_ProBillNo.CodeFieldWidth = 0;
            this.plu_ProBillNo.CodeValue = "";
            this.plu_ProBillNo.ColumnWidthList = "";
            this.plu_ProBillNo.ControlSelectType = "0";
            this.plu_ProBillNo.DataFilter = "";
            this.plu_ProBillNo.DataModuleCode = "";
            this.plu_ProBillNo.DataSource = null;
            this.plu_ProBillNo.DetailField = "";
            this.plu_ProBillNo.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_ProBillNo.FilterCondition = "";
            this.plu_ProBillNo.FormModuleCode = "";
            this.plu_ProBillNo.FormTitle = "";
            this.plu_ProBillNo.IDField = "";
            this.plu_ProBillNo.IDValue = "";
            this.plu_ProBillNo.IsAppendCaption = true;
            this.plu_ProBillNo.IsExpandAll = true;
            this.plu_ProBillNo.IsOnlyDetail = false;
            this.plu_ProBillNo.IsOnlySearchWithStart = false;
            this.plu_ProBillNo.Location = new System.Drawing.Point(73, 31);
            this.plu_ProBillNo.MaxLength = 0;
            this.plu_ProBillNo.MoreSelect = false;
            this.plu_ProBillNo.Name = "plu_ProBillNo";
            this.plu_ProBillNo.NameField = "";
            this.plu_ProBillNo.NameValue = "";
            this.plu_ProBillNo.ParentID = "";
            this.plu_ProBillNo.ReadOnly = false;
            this.plu_ProBillNo.RootCode = "";
            this.plu_ProBillNo.RootTitle = "";
            this.plu_ProBillNo.ShowCodeField = false;
            this.plu_ProBillNo.ShowFieldList = "";
            this.plu_ProBillNo.ShowTitleList = "";
            this.plu_ProBillNo.Size = new System.Drawing.Size(180, 21);
            this.plu_ProBillNo.SourceBindPoint = null;
            this.plu_ProBillNo.SourceBindView = null;
            this.plu_ProBillNo.SplitSymbol = ",";
            this.plu_ProBillNo.SubRecordField = "";
            this.plu_ProBillNo.TabIndex = 314;
            this.plu_ProBillNo.TextCodeReadOnly = true;
            this.plu_ProBillNo.TextReadOnly = true;
            // 
            // plu_StockID
            // 
            this.plu_StockID.AllwaysCreateNode = false;
            this.plu_StockID.BindCodeField = "";
            this.plu_StockID.BindIDField = "";
            this.plu_StockID.BindNameField = "";
            this.plu_StockID.Caption = "";
            this.plu_StockID.CodeField = "";
            this.plu_StockID.CodeFieldWidth = 0;
            this.plu_StockID.CodeValue = "";
            this.plu_StockID.ColumnWidthList = "";
            this.plu_StockID.ControlSelectType = "0";
            this.plu_StockID.DataFilter = "";
            this.plu_StockID.DataModuleCode = "";
            this.plu_StockID.DataSource = null;
            this.plu_StockID.DetailField = "";
            this.plu_StockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_StockID.FilterCondition = "";
            this.plu_StockID.FormModuleCode = "";
            this.plu_StockID.FormTitle = "";
            this.plu_StockID.IDField = "";
            this.plu_StockID.IDValue = "";
            this.plu_StockID.IsAppendCaption = true;
            this.plu_StockID.IsExpandAll = true;
            this.plu_StockID.IsOnlyDetail = false;
            this.plu_StockID.IsOnlySearchWithStart = false;
            this.plu_StockID.Location = new System.Drawing.Point(73, 6);
            this.plu_StockID.MaxLength = 0;
            this.plu_StockID.MoreSelect = false;
            this.plu_StockID.Name = "plu_StockID";
            this.plu_StockID.NameField = "";
            this.plu_StockID.NameValue = "";
            this.plu_StockID.ParentID = "";
            this.plu_StockID.ReadOnly = false;
            this.plu_StockID.RootCode = "";
            this.plu_StockID.RootTitle = "";
            this.plu_StockID.ShowCodeField = false;
            this.plu_StockID.ShowFieldList = "";
            this.plu_StockID.ShowTitleList = "";
            this.plu_StockID.Size = new System.Drawing.Size(180, 21);
            this.plu_StockID.SourceBindPoint = null;
            this.plu_StockID.SourceBindView = null;
            this.plu_StockID.SplitSymbol = ",";
            this.plu_StockID.SubRecordField = "";
            this.plu_StockID.TabIndex = 317;
            this.plu_StockID.TextCodeReadOnly = true;
            this.plu_StockID.TextReadOnly = true;
            // 
            // lblStockName
            // 
            this.lblStockName.AutoSize = true;
            this.lblStockName.Location = new System.Drawing.Point(13, 10);
            this.lblStockName.Name = "lblStockName";
            this.lblStockName.Size = new System.Drawing.Size(29, 12);
            this.lblStockName.TabIndex = 320;
            this.lblStockName.Text = "仓库";
            // 
            // dteProDateE
            // 
            this.dteProDateE.EditValue = null;
            this.dteProDateE.Location = new System.Drawing.Point(440, 6);
            this.dteProDateE.Name = "dteProDateE";
            this.dteProDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteProDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteProDateE.Size = new System.Drawing.Size(90, 21);
            this.dteProDateE.TabIndex = 316;
            // 
            // lblBegDate
            // 
            this.lblBegDate.AutoSize = true;
            this.lblBegDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBegDate.ForeColor = System.Drawing.Color.Black;
            this.lblBegDate.Location = new System.Drawing.Point(267, 10);
            this.lblBegDate.Name = "lblBegDate";
            this.lblBegDate.Size = new System.Drawing.Size(77, 12);
            this.lblBegDate.TabIndex = 319;
            this.lblBegDate.Text = "预计任务日期";
            // 
            // dteProDateS
            // 
            this.dteProDateS.EditValue = null;
            this.dteProDateS.Location = new System.Drawing.Point(350, 6);
            this.dteProDateS.Name = "dteProDateS";
            this.dteProDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteProDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteProDateS.Size = new System.Drawing.Size(90, 21);
            this.dteProDateS.TabIndex = 315;
            // 
            // lblProBillNo
            // 
            this.lblProBillNo.AutoSize = true;
            this.lblProBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblProBillNo.ForeColor = System.Drawing.Color.Black;
            this.lblProBillNo.Location = new System.Drawing.Point(13, 35);
            this.lblProBillNo.Name = "lblProBillNo";
            this.lblProBillNo.Size = new System.Drawing.Size(41, 12);
            this.lblProBillNo.TabIndex = 318;
            this.lblProBillNo.Text = "波次号";
            // 
            // panelControl1
            // 
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 116);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(842, 22);
            this.panelControl1.TabIndex = 5;
            this.panelControl1.Visible = false;
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.xtraScrollableControl3);
            this.xtraScrollableControl2.Controls.Add(this.grdMaster);
            this.xtraScrollableControl2.Controls.Add(this.treeList);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 138);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(842, 389);
            this.xtraScrollableControl2.TabIndex = 6;
            // 
            // xtraScrollableControl3
            // 
            this.xtraScrollableControl3.Controls.Add(this.grdDetail);
            this.xtraScrollableControl3.Controls.Add(this.pnlSel);
            this.xtraScrollableControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl3.Location = new System.Drawing.Point(505, 0);
            this.xtraScrollableControl3.Name = "xtraScrollableControl3";
            this.xtraScrollableControl3.Size = new System.Drawing.Size(337, 389);
            this.xtraScrollableControl3.TabIndex = 1;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.MenuManager = this.barManager1;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(337, 352);
            this.grdDetail.TabIndex = 3;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // pnlSel
            // 
            this.pnlSel.Controls.Add(this.BtnSelSoureBill);
            this.pnlSel.Controls.Add(this.BtnSelPers);
            this.pnlSel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSel.Location = new System.Drawing.Point(0, 352);
            this.pnlSel.Name = "pnlSel";
            this.pnlSel.Size = new System.Drawing.Size(337, 37);
            this.pnlSel.TabIndex = 4;
            // 
            // BtnSelSoureBill
            // 
            this.BtnSelSoureBill.Location = new System.Drawing.Point(91, 8);
            this.BtnSelSoureBill.Name = "BtnSelSoureBill";
            this.BtnSelSoureBill.Size = new System.Drawing.Size(75, 23);
            this.BtnSelSoureBill.TabIndex = 1;
            this.BtnSelSoureBill.Text = "选择来源单";
            // 
            // BtnSelPers
            // 
            this.BtnSelPers.Location = new System.Drawing.Point(10, 8);
            this.BtnSelPers.Name = "BtnSelPers";
            this.BtnSelPers.Size = new System.Drawing.Size(75, 23);
            this.BtnSelPers.TabIndex = 0;
            this.BtnSelPers.Text = "选择组员";
            // 
            // grdMaster
            // 
            this.grdMaster.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdMaster.Location = new System.Drawing.Point(268, 0);
            this.grdMaster.MainView = this.gvMaster;
            this.grdMaster.MenuManager = this.barManager1;
            this.grdMaster.Name = "grdMaster";
            this.grdMaster.Size = new System.Drawing.Size(237, 389);
            this.grdMaster.TabIndex = 2;
            this.grdMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaster});
            // 
            // gvMaster
            // 
            this.gvMaster.GridControl = this.grdMaster;
            this.gvMaster.Name = "gvMaster";
            this.gvMaster.OptionsView.ShowGroupPanel = false;
            // 
            // treeList
            // 
            this.treeList.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeList.Location = new System.Drawing.Point(0, 0);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsBehavior.MoveOnEdit = false;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.SelectImageList = this.imageList4;
            this.treeList.Size = new System.Drawing.Size(268, 389);
            this.treeList.TabIndex = 5;
            // 
            // imageList4
            // 
            this.imageList4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList4.ImageStream")));
            this.imageList4.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList4.Images.SetKeyName(0, "");
            this.imageList4.Images.SetKeyName(1, "");
            this.imageList4.Images.SetKeyName(2, "tt.bmp");
            this.imageList4.Images.SetKeyName(3, "tt2.bmp");
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList3.Images.SetKeyName(0, "");
            this.imageList3.Images.SetKeyName(1, "");
            this.imageList3.Images.SetKeyName(2, "");
            // 
            // FrmWMS_BatchSelPersGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 527);
            this.Controls.Add(this.xtraScrollableControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmWMS_BatchSelPersGroup";
            this.Text = "FrmWMS_BatchSelPersGroup";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.pnlSel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
