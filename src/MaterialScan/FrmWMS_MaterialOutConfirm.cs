/*
 * Drives an outbound-confirmation screen built on pick-task waves: the user filters by stock,
 * wave, dates, statuses, partner, receiving stock and source bill, then loads a master grid of
 * wave/source-bill rows. Focusing a master row fetches its item lines and box lines into the two
 * right-hand grids. Rows are ticked through an integer Flag column (0 or 1), and the confirm and
 * delete actions act only on ticked rows. The master, item and box DataTables and their
 * DefaultViews are form state shared by search, binding, confirm and delete, and each reload
 * replaces them. The constructor must finish before any server call, because all of them go
 * through objExpandBase.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using FacPUB;
using CommonCls;
using FrmPUB;
using DevExpress.Utils;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialOutConfirm : FrmWMS_Base
    {
        /// <summary>
        /// Partner filter fragment: a vendor qualifies when its VendProperty text contains the
        /// digit 1 anywhere, so a value such as "13" also matches.
        /// </summary>
        const string VendorFilter = "(VendProperty like '%1%') ";
        /// <summary>
        /// A customer qualifies when CustProperty contains any of the four digits listed;
        /// InitControl ORs this with the vendor fragment so the partner lookup offers both kinds.
        /// </summary>
        const string CustomerFilter = "(CustProperty like '%1%' Or CustProperty like '%2%' Or CustProperty like '%5%' Or CustProperty like '%6%') ";

        /// <summary>
        /// Gateway for the named server operations (pick-task data, per-row details, source-bill
        /// deletion); each call passes a string array of parameters and gets back a DataSet.
        /// </summary>
        FacBillExpand.FacExpandBase objExpandBase;
        /// <summary>
        /// Module code passed to WMS_ScanParam.GetProjectBill when the wave-number list is built.
        /// </summary>
        private string BillmoduleCode = "WMS_MaterialOutConfirm";
        #region 数据变量
        /// <summary>
        /// Master result of the last search; null until a search succeeds and reset to null when
        /// the server returns an unexpected table count.
        /// </summary>
        DataTable dtMaster = null;
        /// <summary>
        /// Always dtMaster.DefaultView once bound; confirm and delete briefly set its RowFilter to
        /// pick ticked rows, which also changes what the master grid shows until the filter is
        /// cleared.
        /// </summary>
        DataView dvMaster = null;

        /// <summary>
        /// Item lines for the focused master row, replaced on every focus change.
        /// </summary>
        DataTable dtDetail = null;
        DataView dvDetail = null;

        /// <summary>
        /// Box lines for the focused master row, loaded in the same call as dtDetail and bound with
        /// the same row filter.
        /// </summary>
        DataTable dtBoxDetail = null;
        DataView dvBoxDetail = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// Captions and controls are set up before objExpandBase exists; that causes no problem
        /// because the FocusedRowChanged handler returns at once while dtMaster is still null, and
        /// the other server calls run only on user actions.
        /// </summary>
        public FrmWMS_MaterialOutConfirm()
        {
            InitializeComponent();
            InitLanguage();
            InitControl();
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
        }
        #endregion

        #region 初始化
        /// <summary>
        /// Replaces designer captions with localized text looked up by resource key; the
        /// picked-quantity captions are built by joining two looked-up strings.
        /// </summary>
        private void InitLanguage()
        {
            gvcFlag.Caption = GetInfo("Select");

            gvcBillDate.Caption = GetInfo("GTProjectDate");
            gvcBillNo.Caption = GetInfo("WaveBillNo");
            gvcBillStatusName.Caption = GetInfo("outconfirm6");

            gvcBillTypeName.Caption = GetInfo("SourceBillTypeID");
            gvcVendCustID.Caption = GetInfo("GTExchangeObject");
            gvcSourceBillNo.Caption = GetInfo("GTSourceBillNo");

            gvcStockName.Caption = GetInfo("Stock");
            gvcMaterialCode.Caption = GetInfo("MaterialCode");
            gvcMaterialID.Caption = GetInfo("MaterialID");
            gvcSizeName.Caption = GetInfo("MaterialSizeCode");

            gvcOutStatusName.Caption = GetInfo("outconfirm5");
            gvcQty.Caption = GetInfo("Qty");
            gvcSumOutQty.Caption = GetInfo("WMS_MaterialPick") + GetInfo("Qty");

            gvcBoxMaterialQty.Caption = GetInfo("BoxMaterialQty");
            gvcSumBoxQty.Caption = GetInfo("SumBoxQty");
            gvcOutTranQty.Caption = GetInfo("OutTranBoxQty");
            gvcCardQty.Caption = GetInfo("LoadCarBoxQty");

            gvcOutPersonnel.Caption = GetInfo("GTDispatchPerson");
            gvcOutTranTime.Caption = GetInfo("OutTranTime");

            gvcQty2.Caption = GetInfo("Qty");
            gvcMaterialID2.Caption = GetInfo("MaterialID");
            gvcMaterialCode2.Caption = GetInfo("MaterialCode");
            gvcSizeName2.Caption = GetInfo("MaterialSizeCode");
            gvcOutQty.Caption = GetInfo("WMS_MaterialPick") + GetInfo("Qty");
            gvcBoxQty.Caption = GetInfo("BoxMaterialQty");
            gvcSumQty.Caption = GetInfo("Qty");

            gvcBoxCode.Caption = GetInfo("BoxCode");

            gvcIsCardTran.Caption = GetInfo("IsLoadCarTran");
            gvcIsOutTran.Caption = GetInfo("IsOutTran");

            // Handover person and time are display-only columns in the master grid.
            gvcOutPersonnel.OptionsColumn.ReadOnly = true;
            gvcOutTranTime.OptionsColumn.ReadOnly = true;
        }
        /// <summary>
        /// Binds every filter lookup, sets the default filter values, localizes the toolbar and
        /// labels, formats the grids and wires all event handlers.
        /// </summary>
        private void InitControl()
        {
            plu_StockID.FormModuleCode = "WMS_ProjectGuide";
            // Changing the stock selection rebuilds the wave-number list, because that list is
            // queried per stock.
            plu_StockID.LookUpClose += new HK.Controls.LookUpControl.UCLookUpBase.LookUpClosed(plu_StockID_LookUpClose);
            plu_StockID.Caption = "";
            // Stock rows are limited to the current company; the company value is concatenated
            // straight into the query text.
            plu_StockID.DataSource = Wordbook.ExecutQuery("Select * From vwWMS_Stock Where CompanyID = '" + SysParam.Company + "'");
            plu_StockID.SplitSymbol = ";";
            plu_StockID.ColumnWidthList = "100;100";
            plu_StockID.ShowFieldList = "StockCode;StockName";
            plu_StockID.ShowTitleList = "仓库代码;仓库名称";
            plu_StockID.IDField = "StockID";
            plu_StockID.CodeField = "StockCode";
            plu_StockID.NameField = "StockName";
            // Several stocks can be selected; WhereValue then carries the whole selection into
            // later queries.
            plu_StockID.MoreSelect = true;
            plu_StockID.ControlSelectType = "0";
            plu_StockID.IsAppendCaption = false;
            plu_StockID.FormModuleCode = "WMS_ProjectGuide";
            plu_StockID.Active();
            // Out-status lookup shows only the state rows tagged WMS_OutStatus.
            HKControlBind.BindBC_EvaState(plu_OutStatus, null, null, "StateFixFlag = 'WMS_OutStatus'", true, "0",
               new Action<object, EventArgs>(plu_LookUpOpen),
               new Action<object, EventArgs>(plu_LookUpRefresh),
               new Action<object, EventArgs>(plu_LookUpOpenBase));

            plu_LookUpOpen(this.plu_OutStatus, null);

            // Bill-status lookup uses the billState rows minus the four StateIDs listed in the
            // filter.
            HKControlBind.BindBC_EvaState(pluBillStatus, null, null, "StateFixFlag = 'billState' and StateID not in (-1,8,9,10) ", true, "0",
               new Action<object, EventArgs>(plu_LookUpOpen),
               new Action<object, EventArgs>(plu_LookUpRefresh),
               new Action<object, EventArgs>(plu_LookUpOpenBase));

            plu_LookUpOpen(this.plu_OutStatus, null);
            // Receiving-stock lookup hides the stock whose code is OOSS.
            HKControlBind.BindStock(this.pluInStock, null, null, " StockCode <> 'OOSS' ", true, "0",
                                           new Action<object, EventArgs>(plu_LookUpOpen),
                                           new Action<object, EventArgs>(plu_LookUpRefresh),
                                           null,
                                           true);
            // Company-scoped filter that admits a row when it passes either the vendor or the
            // customer fragment.
            string filterStr = $@" CompanyID = '{SysParam.Company}' and (({VendorFilter})   OR  ({CustomerFilter}) )";

            HKControlBind.BindingPopupLookUpEdit(pluInVendCustID, "VendCustID", "VendCustCode", "ShortName", "CustomerAndVendor", filterStr, "", "100;100", "VendCustCode;ShortName",
                CommonCls.GetRes.GetInfo("CodeList"), "VendCustID", "VendCustCode", "ShortName", true, "0",
                null, null, false,
                new Action<object, System.EventArgs>(plu_LookUpOpen),
                new Action<object, System.EventArgs>(plu_LookUpRefresh),
                new Action<object, System.EventArgs>(plu_LookUpOpenBase),
                true);

            // Planned-task date range defaults to three days before today through tomorrow, a
            // five-day window with today in the middle.
            dteProDateS.EditValue = DateTime.Now.AddDays(-3).ToShortDateString();
            dteProDateE.EditValue = DateTime.Now.AddDays(1).ToShortDateString();

            // The stock last used by the scan module is preselected. This has to happen before
            // GetProBillData, which reads plu_StockID.WhereValue to build the wave list.
            plu_StockID.IDValue = WMS_ScanParam.StockID;
            plu_StockID.CodeValue = WMS_ScanParam.StockCode;
            plu_StockID.NameValue = WMS_ScanParam.StockName;
            GetProBillData();

            BtnExit.Caption = FrmGetRes.GetInfo("formToolBtn1");
            BtnSearch.Caption = GetInfo("BtnSearch") + "(&R)";
            BtnExport.Caption = FrmGetRes.GetInfo("MenuExport");
            BtnConfim.Caption = GetInfo("WMS_MaterialOutConfirm6") + "(&O)";
            BtnDeleteSourceBill.Caption = GetInfo("DeleteSourceBill");
            BtnHelp.Caption = FrmGetRes.GetInfo("formToolBtn26");
            menuExportDetail.Caption = GetInfo("ExportSizeDetail");
            menuExportBoxDetail.Caption = GetInfo("ExportBoxDetail");
            lblBegDate.Text = FrmWMS_Base.GetInfo("WMS_BatchSelPersGroup5");
            lblStockName.Text = GetInfo("outconfirm2");
            lblProBillNo.Text = GetInfo("outconfirm1");
            lblBillDate.Text = GetInfo("outconfirm4");
            lblOutStatus.Text = GetInfo("outconfirm5");
            lblBillStatus.Text = GetInfo("outconfirm6");
            lblVendCust.Text = GetInfo("outconfirmInVendCust");
            lblSourceBillno.Text = GetInfo("outconfirmSourceBillno");
            lblinstock.Text = GetInfo("outconfirmInStock");
            BtnHelp.Hint = BtnHelp.Caption;
            BtnSearch.Hint = BtnSearch.Caption;
            BtnExport.Hint = BtnExport.Caption;
            BtnExit.Hint = BtnExit.Caption;
            BtnConfim.Hint = BtnConfim.Caption;
            // Master, item and box grids get the shared view options; box rows can merge cells,
            // and since only BoxCode allows merging, lines of one box collapse under a single box
            // number.
            SetDefaultGridViewOption(gvMaster, true, true);
            SetDefaultGridViewOption(gvDetail, false, true);
            SetDefaultGridViewOption(gvBoxDetail, false, true);
            gvBoxDetail.OptionsView.AllowCellMerge = true;
            // The same twelve quantity columns get both the shared numeric display format and a
            // summary item.
            SetGridColumnQtyDisplayFormat(gvcQty, gvcQty2, gvcOutQty, gvcDifQty, gvcDifSumQty, gvcCardQty, gvcBoxQty, gvcSumBoxQty, gvcSumOutQty, gvcSumQty, gvcBoxMaterialQty, gvcOutTranQty);
            SetGridColumnQtySummaryItem(gvcQty, gvcQty2, gvcOutQty, gvcDifQty, gvcDifSumQty, gvcCardQty, gvcBoxQty, gvcSumBoxQty, gvcSumOutQty, gvcSumQty, gvcBoxMaterialQty, gvcOutTranQty);

            // Flag is stored as integer 1 or 0 rather than bool, which the "Flag = 1" filters and
            // the Convert.ToInt32 reads in SelectData depend on.
            RepositoryItemCheckEdit ProCheck = new RepositoryItemCheckEdit();
            ProCheck.ValueUnchecked = 0;
            ProCheck.ValueChecked = 1;
            // Clicking a tick box writes to the row at once through chkControl_EditValueChanging
            // instead of waiting for the grid to post the edit.
            ProCheck.EditValueChanging += new ChangingEventHandler(chkControl_EditValueChanging);
            gvcFlag.ColumnEdit = ProCheck;
            gvcFlag.OptionsColumn.ReadOnly = false;

            ProCheck = new RepositoryItemCheckEdit();
            ProCheck.ValueUnchecked = 0;
            ProCheck.ValueChecked = 1;
            // Outbound and load handover ticks use the same 1/0 mapping but cannot be edited.
            gvcIsOutTran.ColumnEdit = ProCheck;
            gvcIsOutTran.OptionsColumn.AllowEdit = false;

            ProCheck = new RepositoryItemCheckEdit();
            ProCheck.ValueUnchecked = 0;
            ProCheck.ValueChecked = 1;
            gvcIsCardTran.ColumnEdit = ProCheck;
            gvcIsCardTran.OptionsColumn.AllowEdit = false;

            BtnSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnSearch_ItemClick);
            BtnExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnExport_ItemClick);
            BtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnExit_ItemClick);
            BtnConfim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnConfim_ItemClick);
            BtnDeleteSourceBill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnDeleteSourceBill_ItemClick);

            menuExportDetail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(menuExportDetail_ItemClick);
            menuExportBoxDetail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(menuExportBoxDetail_ItemClick);
            lklMSCancleAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lklMSCancleAll_LinkClicked);
            lklMSReSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(lklMSReSelect_LinkClicked);
            lklSelectAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lklSelectAll_LinkClicked);

            gvMaster.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(grid_CellValueChanging);
            gvMaster.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gvMaster_FocusedRowChanged);

            // The master/detail splitter starts at two thirds of the primary screen width, for
            // example 1280 px on a 1920 px screen; 600 px is used when the width reads as zero or
            // less.
            int _sreenWidth = Screen.PrimaryScreen.Bounds.Width;
            if (_sreenWidth > 0)
            {
                splitContainerControl1.SplitterPosition = _sreenWidth * 2 / 3;
            }
            else
                splitContainerControl1.SplitterPosition = 600;


            gvDetail.BestFitColumns();
            gvMaster.BestFitColumns();
            gvBoxDetail.BestFitColumns();
        }
        #endregion

        #region 单据运作
        /// <summary>
        /// Reloads the wave list each time the stock lookup closes, so the wave choices always
        /// match the chosen stocks.
        /// </summary>
        private void plu_StockID_LookUpClose(object sender, HK.Controls.LookUpEventArgs e)
        {
            GetProBillData();
        }
        /// <summary>
        /// Clears any chosen wave first, because a wave picked under the old stock selection may
        /// not be in the new list, then binds the returned table with BillNo serving as id, code
        /// and name.
        /// </summary>
        private void GetProBillData()
        {
            this.plu_ProBillNo.CodeValue = "";
            this.plu_ProBillNo.NameValue = "";
            this.plu_ProBillNo.IDValue = "";

            DataTable dt = WMS_ScanParam.GetProjectBill(BillmoduleCode, "", this.plu_StockID.WhereValue);

            this.plu_ProBillNo.Caption = "";
            this.plu_ProBillNo.DataSource = dt;
            this.plu_ProBillNo.SplitSymbol = ";";
            this.plu_ProBillNo.ColumnWidthList = "100";
            this.plu_ProBillNo.ShowFieldList = "BillNo";
            this.plu_ProBillNo.ShowTitleList = this.lblProBillNo.Text;
            this.plu_ProBillNo.ShowCodeField = true;
            this.plu_ProBillNo.IDField = "BillNo";
            this.plu_ProBillNo.CodeField = "BillNo";
            this.plu_ProBillNo.NameField = "BillNo";
            this.plu_ProBillNo.MoreSelect = true;
            this.plu_ProBillNo.ControlSelectType = "0";
            this.plu_ProBillNo.IsAppendCaption = false;
            this.plu_ProBillNo.Active();
        }

        private void grid_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

        }
        #endregion

        #region 工具栏事件
        /// <summary>
        /// Copies the new tick value into the focused row's Flag and commits it with EndEdit, so
        /// the DataTable-level "Flag = 1" selects in CheckData and the confirm/delete handlers see
        /// it. A negative focused handle (for example the auto-filter row) is ignored.
        /// </summary>
        private void chkControl_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e != null && e.NewValue != null)
            {
                if (gvMaster.FocusedRowHandle < 0)
                    return;
                DataRowView _row = (DataRowView)gvMaster.GetFocusedRow();
                _row.Row["Flag"] = e.NewValue;
                _row.EndEdit();
            }
        }
        private void BtnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The three link labels map to SelectData modes: 1 selects all, 2 inverts, 0 clears.
        /// </summary>
        private void lklSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(1);
        }
        private void lklMSReSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(2);
        }
        private void lklMSCancleAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(0);
        }
        /// <summary>
        /// Walks the rows visible in the master view, so rows hidden by the auto-filter row keep
        /// their tick. Mode 2 flips each row between 0 and 1. Modes 0 and 1 write the mode value,
        /// skipping rows that already hold it. Each changed row is committed with EndEdit.
        /// </summary>
        private void SelectData(int _type)
        {
            if (this.dtMaster != null && this.dtMaster.DefaultView.Count > 0
                && this.gvMaster.RowCount > 0)
            {
                for (int i = 0; i < this.gvMaster.RowCount; i++)
                {
                    if (_type == 2)
                    {
                        // Flag is read through ToString and Convert.ToInt32, so it must hold an
                        // integer-like value.
                        if (Convert.ToInt32(this.gvMaster.GetDataRow(i)["Flag"].ToString()) == 0)
                        {
                            this.gvMaster.GetDataRow(i)["Flag"] = 1;
                        }
                        else
                        {
                            this.gvMaster.GetDataRow(i)["Flag"] = 0;
                        }
                        if (this.gvMaster.GetDataRow(i) == null)
                            return;
                        this.gvMaster.GetDataRow(i).EndEdit();
                    }

                    else
                    {
                        if (Convert.ToInt32(this.gvMaster.GetDataRow(i)["Flag"].ToString()) == _type)
                            continue;
                        this.gvMaster.GetDataRow(i)["Flag"] = _type;
                        if (this.gvMaster.GetDataRow(i) == null)
                            return;
                        this.gvMaster.GetDataRow(i).EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// A stock must be chosen before searching; otherwise the stock label text plus the
        /// empty-field tip is shown and nothing loads.
        /// </summary>
        private void BtnSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.plu_StockID.IdTextEdit.Text.Trim() == string.Empty)
            {
                CommonCls.HKMessageBox.Show(this.lblStockName.Text + HKMsgInfo.GetResString(HKTipInfo.Empty));
                return;
            }
            // The wait dialog is closed in finally so it disappears even when the load throws.
            DevExpress.Utils.WaitDialogForm _waitDialog = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), GetInfo("TitleDataLoad"));
            try
            {
                GetMaterialOutData();
            }
            finally
            {
                _waitDialog.Close();
                _waitDialog = null;
            }
        }

        /// <summary>
        /// The Export button writes the master grid; its drop-down items write the item grid and
        /// the box grid. All three pass the same name argument.
        /// </summary>
        private void BtnExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export2Excel(this.gvMaster, "Detail");
        }

        private void menuExportDetail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export2Excel(this.gvDetail, "Detail");
        }
        private void menuExportBoxDetail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Export2Excel(this.gvBoxDetail, "Detail");
        }
        #endregion

        #region 获取主从表数据
        /// <summary>
        /// 取得单据数据
        /// </summary>
        private void GetMaterialOutData()
        {
            // Twelve positional parameters for WMS_GetPickTaskOutData, all defaulting to an empty
            // string. Index 0 is the company, 1 the waves, 2–3 bill dates, 4–5 planned-task dates,
            // 6 stocks, 7 out status, 8 bill status, 9 partner, 10 receiving stock, 11 the typed
            // source bill number; an unset filter stays empty.
            string[] _arr = { "", "", "", "", "", "", "", "", "", "", "", "" };
            _arr[0] = SysParam.Company;
            if (this.plu_ProBillNo.IdTextEdit.Text.Trim() != string.Empty)
            {
                _arr[1] = this.plu_ProBillNo.WhereValue;
            }

            if (dteBillDateS.Text.Trim() != string.Empty)
            {
                _arr[2] = this.dteBillDateS.Text;
            }
            if (dteBillDateE.Text.Trim() != string.Empty)
            {
                // The end date gets the fixed time of day 23:59:29 appended, so the upper bound
                // reaches into that day instead of stopping at its midnight.
                _arr[3] = this.dteBillDateE.Text + " 23:59:29";
            }

            if (dteProDateS.Text.Trim() != string.Empty)
            {
                _arr[4] = this.dteProDateS.Text;
            }
            if (dteProDateE.Text.Trim() != string.Empty)
            {
                _arr[5] = this.dteProDateE.Text + " 23:59:29";
            }
            if (this.plu_StockID.IdTextEdit.Text.Trim() != string.Empty)
            {
                _arr[6] = this.plu_StockID.WhereValue;
            }
            if (this.plu_OutStatus.IdTextEdit.Text.Trim() != string.Empty)
            {
                _arr[7] = this.plu_OutStatus.WhereValue;
            }
            if (this.pluBillStatus.IdTextEdit.Text.Trim() != string.Empty)
            {
                _arr[8] = this.pluBillStatus.WhereValue;
            }
            if (!string.IsNullOrEmpty(this.pluInVendCustID.IdTextEdit.Text.Trim()))
            {
                _arr[9] = this.pluInVendCustID.WhereValue;
            }
            if (!string.IsNullOrEmpty(this.pluInStock.IdTextEdit.Text.Trim()))
            {
                _arr[10] = this.pluInStock.WhereValue;
            }
            if (!string.IsNullOrEmpty(this.txtSourceBillno.Text.Trim()))
            {
                _arr[11] = this.txtSourceBillno.Text.Trim();
            }

            // Exactly one table counts as success; anything else clears all three grids.
            DataSet _ds = objExpandBase.ExecEspecialOperate2("WMS_GetPickTaskOutData", _arr);
            if (_ds != null && _ds.Tables.Count == 1)
            {
                dtMaster = _ds.Tables[0];
                // The detail tables are nulled so BindDetailData binds only the master. The direct
                // call to the focus handler then loads details for whichever row the grid focuses
                // after rebinding, since rebinding alone may not raise FocusedRowChanged.
                dtDetail = null;
                dtBoxDetail = null;
                BindDetailData();

                gvMaster_FocusedRowChanged(null, null);

            }
            else
            {
                // Nulls every table and view and binds null, so no stale rows from an earlier
                // search stay visible.
                dtMaster = null;
                dtDetail = null;
                dvMaster = null;
                dvDetail = null;
                dtBoxDetail = null;
                dvBoxDetail = null;

                grdMaster.DataSource = dvMaster;
                gvMaster.BestFitColumns();
                grdDetail.DataSource = dvDetail;
                gvDetail.BestFitColumns();
                grdBoxDetail.DataSource = dvBoxDetail;
                gvBoxDetail.BestFitColumns();
            }
        }

        /// <summary>
        /// 绑定表身
        /// </summary>
        private void BindDetailData()
        {
            // Binds the master view. When both detail tables are present it filters the details to
            // the first master row by BillNo, SourceBillNo and SourceBillTypeID; with no master
            // rows or no detail rows it uses " 1=2 ", which matches nothing and empties both
            // detail grids.
            if (dtMaster != null)
            {
                dvMaster = dtMaster.DefaultView;

                grdMaster.DataSource = dvMaster;
                gvMaster.BestFitColumns();
            }

            if (dtDetail != null && dtBoxDetail != null)
            {
                dvDetail = dtDetail.DefaultView;
                dvBoxDetail = dtBoxDetail.DefaultView;

                string _rowFilter = string.Empty;
                if (gvMaster.RowCount > 0 && dvDetail.Count > 0)
                {
                    DataRowView drv = dvMaster[0];
                    // Values are trimmed and embedded in single quotes, so this filter text
                    // assumes they contain no quote characters.
                    _rowFilter = $@" BillNo ='{drv["BillNo"].ToString().Trim()}' and SourceBillNo = '{drv["SourceBillNo"].ToString().Trim()}' and SourceBillTypeID = '{drv["SourceBillTypeID"].ToString().Trim()}' ";
                    BindSizeDetailData(_rowFilter);
                }
                else
                {
                    _rowFilter = " 1=2 ";
                    BindSizeDetailData(_rowFilter);
                }
            }
        }
        /// <summary>
        /// Applies one row filter to both the item and the box view, so the two grids always show
        /// the same slice; an empty string shows every row. Does nothing if either view is missing.
        /// </summary>
        private void BindSizeDetailData(string rowFilter)
        {
            if (dvDetail == null || dvBoxDetail == null)
                return;

            dvDetail.RowFilter = rowFilter;
            grdDetail.DataSource = dvDetail;
            gvDetail.BestFitColumns();

            dvBoxDetail.RowFilter = rowFilter;
            grdBoxDetail.DataSource = dvBoxDetail;
            gvBoxDetail.BestFitColumns();
        }

        /// <summary>
        /// Requests the item and box lines for the focused master row, keyed by company, BillNo,
        /// StockID and SourceBillNo. The server result must hold exactly two tables, items first
        /// and boxes second; anything else clears both grids. The returned tables already belong to
        /// that row, so they are bound with an empty filter.
        /// </summary>
        private void gvMaster_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (dtMaster == null) return;

            if (dtMaster.Columns.Contains("BillNo") && dtMaster.Columns.Contains("SourceBillNo"))
            {
                DataRow row = gvMaster.GetFocusedDataRow();
                if (row == null) return;
                string[] _arr = { "", "", "", "" };
                _arr[0] = SysParam.Company;
                _arr[1] = row["BillNo"].ToString().Trim();
                _arr[2] = row["StockID"].ToString().Trim();
                _arr[3] = row["SourceBillNo"].ToString().Trim();
                DataSet _ds = objExpandBase.ExecEspecialOperate2("WMS_GetPickTaskOutData2", _arr);
                if (_ds != null && _ds.Tables.Count == 2)
                {
                    dtDetail = _ds.Tables[0];
                    dvDetail = dtDetail.DefaultView;

                    dtBoxDetail = _ds.Tables[1];
                    dvBoxDetail = dtBoxDetail.DefaultView;
                    BindSizeDetailData("");
                }
                else
                {
                    dtDetail = null;
                    dvDetail = null;
                    dtBoxDetail = null;
                    dvBoxDetail = null;
                    grdDetail.DataSource = dvDetail;
                    gvDetail.BestFitColumns();
                    grdBoxDetail.DataSource = dvBoxDetail;
                    gvBoxDetail.BestFitColumns();
                }
            }
        }

        #endregion

        #region 保存单据操作
        /// <summary>
        /// Validates through CheckData, beeps, and asks for a Yes/No confirmation before doing any
        /// work.
        /// </summary>
        private void BtnConfim_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!CheckData())
                return;
            FrmWMS_ScanBase.PlayBeep();
            if (CommonCls.HKMessageBox.Show(GetInfo("WMS_MaterialOutConfirm2"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.No)
            {
                return;
            }

            // The view filter is set only long enough to copy the ticked rows into a separate
            // table, then cleared so the grid shows all rows again.
            dvMaster.RowFilter = " Flag = 1 ";
            DataTable _dtFocus = dvMaster.ToTable();
            dvMaster.RowFilter = "";

            StringBuilder _sql = new StringBuilder();
            _sql.Clear();
            // Builds one SELECT per ticked row, joined with UNION ALL, so the result reads as a
            // row set of CompanyID, SourceBillNo and SourceBillTypeID. Two ticked rows give
            // "Select 'c' CompanyID,'s1' SourceBillNo,'t' SourceBillTypeID Union All Select ...".
            // Values pass through SqlText so embedded quotes are doubled.
            if (_dtFocus.Rows.Count > 0)
            {
                int _cnt = 0;
                foreach (DataRow drv in _dtFocus.Rows)
                {
                    if (_cnt != 0)
                    {
                        _sql.Append(" Union All ");
                    }

                    _sql.Append(" Select  '" + SqlText(drv["CompanyID"].ToString()) + "' CompanyID,'" + SqlText(drv["SourceBillNo"].ToString()) + "' SourceBillNo,'" + SqlText(drv["SourceBillTypeID"].ToString()) + "' SourceBillTypeID ");

                    _cnt++;
                }
            }

            DevExpress.Utils.WaitDialogForm _waitDialog = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), GetInfo("TitleUpdateOutConfirmLoad"));
            try
            {
                WMS_BuildInvOutBill _batch = new WMS_BuildInvOutBill();
                // On a false result the failure message is shown and the method returns, with the
                // finally block still closing the wait dialog. On success the grids are reloaded
                // and the success message appears only after the dialog is closed.
                if (!_batch.BuildInvOutBill(_sql.ToString(), true))
                {
                    CommonCls.HKMessageBox.Show("出货确认失败!");
                    return;
                }

                GetMaterialOutData();
            }
            finally
            {
                _waitDialog.Close();
                _waitDialog = null;
            }
            CommonCls.HKMessageBox.Show(GetInfo("WMS_MaterialOutConfirm1"));
        }
        /// <summary>
        /// Returns false without a message when there is no data or any row has an empty
        /// SourceBillNo; the remaining checks explain themselves to the user.
        /// </summary>
        private bool CheckData()
        {
            if (dtMaster == null)
            {
                return false;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return false;
            }

            DataRow[] _drs = dtMaster.Select(" SourceBillNo = '' ");
            if (_drs.Length > 0)
            {
                return false;
            }

            _drs = dtMaster.Select(" Flag = 1 ");
            if (_drs.Length == 0)
            {
                CommonCls.HKMessageBox.Show(GetInfo("WMS_MaterialOutConfirm3"));
                return false;
            }

            // Rejects the whole selection if any ticked row has OutStatus '2'. With three ticked
            // rows, one of them in status '2', _drs2 holds 2 rows against 3, so the check fails.
            DataRow[] _drs2 = dtMaster.Select(" Flag = 1 and OutStatus <> '2' ");
            if (_drs.Length != _drs2.Length)
            {
                CommonCls.HKMessageBox.Show(GetInfo("WMS_MaterialOutConfirm4"));
                return false;
            }

            // Each ticked row is checked in turn for an effective source bill, pick-task state,
            // picked quantity and handover quantity; the first failure stops the loop. The
            // handover check is passed true and this method shows no message of its own for it.
            foreach (DataRow drv in _drs2)
            {
                if (!WMS_ScanParam.CheckOutSourceBillNoBillStatus(drv["SourceBillNo"].ToString(), drv["SourceBillTypeID"].ToString()))
                {
                    CommonCls.HKMessageBox.Show($@"出货来源单[{drv["SourceBillNo"].ToString()}]未生效,不能出货确认!");
                    return false;
                }

                if (!WMS_ScanParam.ChecktPickTaskOutState(drv["BillNo"].ToString(), drv["SourceBillNo"].ToString(), drv["SourceBillTypeID"].ToString()))
                {
                    CommonCls.HKMessageBox.Show(string.Format(GetInfo("WMS_MaterialOutConfirm5"), drv["SourceBillNo"].ToString()));
                    return false;
                }

                if (!WMS_ScanParam.ChecktPickTaskOutQty(drv["BillNo"].ToString(), drv["SourceBillNo"].ToString(), drv["SourceBillTypeID"].ToString()))
                {
                    CommonCls.HKMessageBox.Show(string.Format(GetInfo("WMS_MaterialOutConfirm7"), drv["SourceBillNo"].ToString()));
                    return false;
                }

                if (!WMS_ScanParam.ChecktPickTaskOutTranQty(drv["BillNo"].ToString(), drv["SourceBillNo"].ToString(), drv["SourceBillTypeID"].ToString(), true))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region 删除来源单操作
        /// <summary>
        /// Removes one source bill from its wave. Exactly one row must be ticked: none does
        /// nothing, and more than one shows a tip.
        /// </summary>
        private void BtnDeleteSourceBill_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (isNull(dtMaster))
                return;

            dvMaster.RowFilter = " Flag = 1 ";
            DataTable _dtFocus = dvMaster.ToTable();
            dvMaster.RowFilter = "";

            if (_dtFocus == null || _dtFocus.Rows.Count <= 0)
            {
                return;
            }

            if (_dtFocus.Rows.Count > 1)
            {
                CommonCls.HKMessageBox.Show(GetInfo("DeleteSourceBillTip1"));
                return;
            }

            DataRow _dr = _dtFocus.Rows[0];
            string _billNo = _dr["BillNo"].ToString();
            string _sourceBillNo = _dr["SourceBillNo"].ToString();

            // Returns the constant 1 when at least one Wms_PickTaskPerson row for this company,
            // wave and source bill has TaskStatus above zero; the result picks which warning text
            // the user must accept.
            string _sqlUselessSql = @"SELECT top 1 1 FROM Wms_PickTaskPerson WHERE CompanyID = '{0}' AND BillNo = '{1}' AND SourceBillNo = '{2}' AND TaskStatus > 0";

            int _hasUseless = Wordbook.ExecuteScalar<int>(string.Format(_sqlUselessSql, SqlText(SysParam.Company), SqlText(_billNo), SqlText(_sourceBillNo)));
            string _message;
            if (_hasUseless == 1)
            {
                _message = string.Format(GetInfo("DeleteSourceBillTip2"), _sourceBillNo);
                // ShowAndPlayAsterisk returning false aborts the deletion.
                if (!WMS_ScanParam.ShowAndPlayAsterisk(_message))
                    return;

            }
            else
            {
                _message = string.Format(GetInfo("DeleteSourceBillTip3"), _billNo, _sourceBillNo);
                if (!WMS_ScanParam.ShowAndPlayAsterisk(_message))
                    return;
            }

            // The first result table carries the outcome: column 0 equal to "1" means success and
            // triggers a reload; any other value is treated as failure, with column 1 supplying
            // the message shown.
            DataSet _ds = objExpandBase.ExecEspecialOperate2("DeleteSourceBillFromWave", new[] { SysParam.Company, _billNo, _sourceBillNo });

            if (_ds == null || _ds.Tables.Count <= 0)
            {
                return;
            }

            string _dr008 = _ds.Tables[0].Rows[0][0].ToString();

            if ("1" == _dr008)
            {
                CommonCls.HKMessageBox.Show(GetInfo("DeleteSuccess"));
                GetMaterialOutData();
            }
            else
            {
                string _message2 = _ds.Tables[0].Rows[0][1].ToString();
                CommonCls.HKMessageBox.Show(GetInfo("DeleteFailed") + ": " + _message2);
            }

        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, for example a'b
        /// becomes a''b; null is returned unchanged.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        #endregion
    }
}
