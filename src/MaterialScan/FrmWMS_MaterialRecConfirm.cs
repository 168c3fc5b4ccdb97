/*
 * Lets the user find pick-task receipt rows, tick some of them, attach a receiving source bill to
 * them, save those attachments and then confirm receipt. Search fills dtMaster and dtDetail from
 * one server call; the master grid shows dtMaster, and the detail grid shows dtDetail filtered to
 * the focused master row. Source bills are attached in bulk through gluSelSourceBill and
 * lklSelSourceBill, or per row through the popup grid. Each attachment edits dtMaster in memory
 * and switches the toolbar into save/cancel mode; Save turns the changed rows into UPDATE
 * statements, and Cancel rejects the changes. Confirm first runs CheckData, then calls three
 * server operations in order (validate, create through the WCF factory, update status) and stops
 * at the first one that returns an error row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CommonCls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FacBillExpand;
using FacPUB;
using FrmWMS.MaterialScan;
using HK;
using FrmPUB;
using FrmWMS;
using HK.Controls;
using HK.Controls.LookUpControl;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 收货确认
    /// </summary>
    public class FrmWMS_MaterialRecConfirm : FrmWMS_Base
    {
        #region 字段
        /// <summary>
        /// One-row copy of the source bill last picked in gluSelSourceBill, made in
        /// gluSelSourceBill_CloseUp; lklSelSourceBill_LinkClicked copies its fields into the ticked
        /// master rows.
        /// </summary>
        DataTable dtSelTable;
        /// <summary>
        /// Row filters on the property columns; InitControl ORs them into the filter of the
        /// vendor/customer lookup.
        /// </summary>
        const string VendorFilter = "(VendProperty like '%1%') "; //供应商
        const string CustomerFilter = "(CustProperty like '%1%' Or CustProperty like '%2%' Or CustProperty like '%5%' Or CustProperty like '%6%') ";  //客户
        /// <summary>
        /// Both factories use the same three names; the second passes an extra argument of 1 and is
        /// used only for the WMS_MaterialRecConfirmWCF call in the confirm step.
        /// </summary>
        FacExpandBase objExpandBase;
        FacExpandBase objExpandBaseWcf;

        /// <summary>
        /// Replaced on every search; BtnSearch, BtnPost and BtnDeleteSourceBill all reload it
        /// through GetMaterialRecData, and it is null when the search result was not exactly two
        /// tables.
        /// </summary>
        private DataTable dtMaster = null;
        /// <summary>
        /// dvMaster and dvDetail are the DefaultView of their tables; BtnConfim and
        /// BtnDeleteSourceBill set a temporary RowFilter on dvMaster and then clear it again.
        /// </summary>
        private DataView dvMaster = null;
        private DataTable dtDetail = null;
        private DataView dvDetail = null;

        string stockFilter = " CompanyID = '" + SysParam.Company + "' and StockCode <> 'OOSS' and AllowUsed = 1 and IsStorer = 1 ";
        /// <summary>
        /// Module code passed to WMS_ScanParam.GetProjectBill when the wave list is loaded.
        /// </summary>
        private string BillmoduleCode = "WMS_MaterialRecConfirm";
        string PluOldValue = "";
        /// <summary>
        /// Set only by the second constructor, before InitControl runs, because InitControl chooses
        /// the stock lookup from this value; it stays empty with the default constructor.
        /// </summary>
        private string moduleCode = "";
        #endregion
        /// <summary>
        /// Candidate source bills for the focused master row, loaded when the SourceBillNo popup
        /// opens; BtnSelectOK_Click does nothing while it is null.
        /// </summary>
        private DataView dvSelect = null;

        /// <summary>
        /// Default entry point: uses the general stock binding, then preselects the stock held in
        /// WMS_ScanParam and loads its waves.
        /// </summary>
        public FrmWMS_MaterialRecConfirm()
        {
            InitializeComponent();
            InitControl();

            // Set after InitControl, because InitControl binds the lookup and would otherwise
            // replace these values.
            plu_StockID.IDValue = WMS_ScanParam.StockID;
            plu_StockID.CodeValue = WMS_ScanParam.StockCode;
            plu_StockID.NameValue = WMS_ScanParam.StockName;
            // Needs the stock values above, since GetProBillData filters waves by
            // plu_StockID.WhereValue.
            GetProBillData();

            objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            objExpandBaseWcf = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS", 1);
        }

        /// <summary>
        /// Unlike the default constructor, this one neither presets a stock nor loads waves; the
        /// wave list fills only when the stock lookup closes.
        /// </summary>
        public FrmWMS_MaterialRecConfirm(string moduleCode)
        {
            InitializeComponent();
            this.moduleCode = moduleCode;

            InitControl();

            objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            objExpandBaseWcf = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS", 1);
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            // Both stock branches below share this module code.
            plu_StockID.FormModuleCode = "WMS_ProjectGuide";
            //绑定表头数据
            if (moduleCode == "SDInvRec_Confirm")
            {
                plu_StockID.IDField = "StockID";
                plu_StockID.CodeField = "StockCode";
                plu_StockID.NameField = "StockName";

                plu_StockID.SplitSymbol = ";";
                plu_StockID.ShowTitleList = FrmWMS_GetRes.GetInfo("StockCode") + ";" + FrmWMS_GetRes.GetInfo("StockName");
                plu_StockID.ShowFieldList = "StockCode;StockName";
                plu_StockID.ColumnWidthList = "100;100";
                // Lists the company's usable stocks with IsStorer other than 1 that have at least
                // one Wms_PickTaskMaster row; {0} is filled with SysParam.Company.
                string sqlStockID = "SELECT StockID, StockCode, StockName FROM Bas_Stock a WHERE CompanyID = '{0}' AND IsObject = 1 AND StockCode <> 'OOSS' AND AllowUsed = 1 AND IsStorer <> 1 AND EXISTS (Select Top 1 1 FROM Wms_PickTaskMaster b  WHERE a.StockID = b.StockID)";
                plu_StockID.DataSource = Wordbook.ExecutQuery( string.Format( sqlStockID,SysParam.Company));

                plu_StockID.Active();
            }
            else
            {
                FrmWMSPublic.BindStock(plu_StockID);
                plu_StockID.MoreSelect = true;
                plu_StockID.Active();
            }
            // Choosing a stock reloads the wave list, because waves are filtered by the selected
            // stocks.
            plu_StockID.LookUpClose += new UCLookUpBase.LookUpClosed(plu_StockID_LookUpClose);

            // Receipt-status lookup limited to states whose StateFixFlag is WMS_ReceiptStatus.
            HKControlBind.BindBC_EvaState(plu_RecStatus, null, null, "StateFixFlag = 'WMS_ReceiptStatus'", true, "0", plu_LookUpOpen, plu_LookUpRefresh, plu_LookUpOpenBase);
            plu_LookUpOpen(plu_RecStatus, null);
            // Default planned-task range runs from two days before today to one day after it, four
            // calendar days in all; GetMaterialRecData adds an end-of-day time to the end date.
            this.dteProDateS.EditValue = DateTime.Now.AddDays(-2).ToShortDateString();
            this.dteProDateE.EditValue = DateTime.Now.AddDays(1).ToShortDateString();
            panelControl1.Visible = true;
            BtnExit.Caption = FrmGetRes.GetInfo("formToolBtn1");
            // "(&R)" and "(&O)" give the search and confirm buttons Alt+R and Alt+O access keys.
            BtnSearch.Caption = FrmWMS_GetRes.GetInfo("BtnSearch") + "(&R)";
            BtnConfim.Caption = FrmWMS_GetRes.GetInfo("BtnRecConfim") + "(&O)";
            BtnDeleteSourceBill.Caption = FrmWMS_GetRes.GetInfo("DeleteSourceBill");
            BtnPost.Caption = FrmGetRes.GetInfo("formToolBtn12");
            BtnCancel.Caption = FrmGetRes.GetInfo("formToolBtn15");
            BtnHelp.Caption = FrmGetRes.GetInfo("formToolBtn26");

            label1.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm15");
            lblBegDate.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup5");
            lblStockName.Text = FrmWMS_GetRes.GetInfo("outconfirm2");
            lblProBillNo.Text = FrmWMS_GetRes.GetInfo("outconfirm1");
            lblBillDate.Text = FrmWMS_GetRes.GetInfo("outconfirm4");
            lblRecStatus.Text = FrmWMS_GetRes.GetInfo("outconfirm7");

            lblVendCust.Text = FrmWMS_GetRes.GetInfo("outconfirmInVendCust");
            lblSourceBillno.Text = FrmWMS_GetRes.GetInfo("outconfirmSourceBillno");
            lbloutstock.Text = FrmWMS_GetRes.GetInfo("outconfirmOutStock");

            BtnPost.Hint = BtnPost.Caption;
            BtnHelp.Hint = BtnHelp.Caption;
            BtnSearch.Hint = BtnSearch.Caption;
            BtnExit.Hint = BtnExit.Caption;
            BtnCancel.Hint = BtnCancel.Caption;
            BtnConfim.Hint = BtnConfim.Caption;

            FrmWMS_Base.SetDefaultGridViewOption(gvMaster, true, true);
            FrmWMS_Base.SetDefaultGridViewOption(gvDetail, false, true);
            // The quantity columns of both grids get the same number format and the same summary
            // items.
            FrmWMS_Base.SetGridColumnQtyDisplayFormat(new GridColumn[] { gvcQty, gvcBoxQty, gvcInQty, gvcSumInQty, gvcSumQty, gvcDifSumQty, gvcDifQty });

            FrmWMS_Base.SetGridColumnQtySummaryItem(new GridColumn[] { gvcQty, gvcBoxQty, gvcInQty, gvcSumInQty, gvcSumQty, gvcDifSumQty, gvcDifQty });

            // Flag is stored as integer 0/1, which is what every "Flag = 1" select and the
            // SelectData comparisons expect.
            RepositoryItemCheckEdit chkControl = new RepositoryItemCheckEdit();
            chkControl.ValueUnchecked = 0;
            chkControl.ValueChecked = 1;
            // The check box writes its value into the row as the user clicks (see
            // chkControl_EditValueChanging), not when the cell edit ends.
            chkControl.EditValueChanging += new ChangingEventHandler(chkControl_EditValueChanging);
            gvcFlag.ColumnEdit = chkControl;
            gvcFlag.OptionsColumn.ReadOnly = false;

            // Wiring for the per-row source-bill popup: a click on a row, Enter, or OK assigns
            // that row's bill; pnlSelect is hidden here.
            gvSelect.Click += new EventHandler(gvSelect_Click);
            BtnSelectOK.Click += BtnSelectOK_Click;
            BtnSelectCancel.Click += BtnSelectCancel_Click;
            pnlSelect.Visible = false;
            grdSelect.MouseDown += new MouseEventHandler(grdSelect_MouseDown);
            gvSelect.KeyDown += new KeyEventHandler(gvSelect_KeyDown);

            lklSelSourceBill.LinkClicked += new LinkLabelLinkClickedEventHandler(lklSelSourceBill_LinkClicked);
            // Empty wave bill number gives the first list; BindGridLookUp replaces it with a
            // wave-specific list each time the popup opens.
            DataTable dtSourceBill = WMS_ScanParam.GetReceiptSelSourceBillNo("");

            gluSelSourceBill.Properties.DataSource = dtSourceBill;
            FrmPublic.SetLookUpEdit(dtSourceBill, "", gluSelSourceBill,
                "SourceBillNo;ShortName;BillTypeName", "SourceBillNo", "SourceBillNo",
                false, gvcSourceBillNo.Caption + ";" + gvcVendCustID.Caption + ";" + gvcBillTypeName.Caption,
                "130;100;90");
            // QueryPopUp rebuilds the list from the current ticks; CloseUp captures the chosen row
            // into dtSelTable.
            gluSelSourceBill.QueryPopUp += new System.ComponentModel.CancelEventHandler(gridLookUpEdit1_QueryPopUp);
            gluSelSourceBill.CloseUp += new CloseUpEventHandler(gluSelSourceBill_CloseUp);

            //仓库
            HKControlBind.BindStock(pluOutStock, null, null, " StockCode <> 'OOSS' ", true, "0", plu_LookUpOpen, plu_LookUpRefresh, null, true);


            //往来单位
            string Filter = " CompanyID = '" + SysParam.Company + "' and (" + VendorFilter + "  OR  " + CustomerFilter + ")";

            HKControlBind.BindingPopupLookUpEdit(pluInVendCustID, "VendCustID", "VendCustCode", "ShortName", "CustomerAndVendor",
                                Filter, "", "100;100",
                                "VendCustCode;ShortName", CommonCls.GetRes.GetInfo("CodeList"), "VendCustID", "VendCustCode", "ShortName", true,
                                "0", null, null, false, plu_LookUpOpen, plu_LookUpRefresh, plu_LookUpOpenBase, true);


            gvMaster.FocusedRowChanged += new FocusedRowChangedEventHandler(gvMaster_FocusedRowChanged);
            BtnSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnSearch_ItemClick);
            BtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnExit_ItemClick);
            BtnPost.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnPost_ItemClick);
            BtnCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnCancel_ItemClick);
            BtnConfim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnConfim_ItemClick);

            BtnDeleteSourceBill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnDeleteSourceBill_ItemClick);

            lklMSCancleAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lklMSCancleAll_LinkClicked);
            lklMSReSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(lklMSReSelect_LinkClicked);
            lklSelectAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lklSelectAll_LinkClicked);

            gvMaster.CellValueChanging += new CellValueChangedEventHandler(grid_CellValueChanging);
            // Start in browse mode: Confirm enabled, Save and Cancel disabled.
            CrtOperState(false);

            // Master pane takes two thirds of the primary screen width; for example 1920 pixels
            // gives a splitter at 1280, and 600 is the fallback when the width is not positive.
            int wd = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            if (wd > 0)
            {
                splitContainerControl1.SplitterPosition = ((wd * 2) / 3);
            }
            else
                splitContainerControl1.SplitterPosition = 600;
            gvDetail.BestFitColumns();
            gvMaster.BestFitColumns();
            // Shown whatever state the base form or designer left them in.
            BtnCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            BtnPost.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            pnlSourceBillNo.Visible = true;
        }
        /// <summary>
        /// Reloads waves for the newly chosen stocks.
        /// </summary>
        private void plu_StockID_LookUpClose(object sender, LookUpEventArgs e)
        {
            GetProBillData();
        }

        /// <summary>
        /// Clears the current wave choice before rebinding, because waves picked for the previous
        /// stock may not belong to the new one; the lookup is multi-select and uses BillNo as id,
        /// code and name.
        /// </summary>
        private void GetProBillData()
        {
            plu_ProBillNo.CodeValue = "";
            plu_ProBillNo.NameValue = "";
            plu_ProBillNo.IDValue = "";
            DataTable dtProBillNo = WMS_ScanParam.GetProjectBill(BillmoduleCode, "", plu_StockID.WhereValue);

            plu_ProBillNo.Caption = "";
            plu_ProBillNo.DataSource = dtProBillNo;

            plu_ProBillNo.SplitSymbol = ";";
            plu_ProBillNo.ColumnWidthList = "100";
            plu_ProBillNo.ShowFieldList = "BillNo";
            plu_ProBillNo.ShowTitleList = lblProBillNo.Text;
            plu_ProBillNo.ShowCodeField = true;
            plu_ProBillNo.IDField = "BillNo";
            plu_ProBillNo.CodeField = "BillNo";
            plu_ProBillNo.NameField = "BillNo";
            plu_ProBillNo.MoreSelect = true;
            plu_ProBillNo.ControlSelectType = "0";
            plu_ProBillNo.IsAppendCaption = false;
            plu_ProBillNo.Active();
        }

        #region CellValueChanging
        /// <summary>
        /// Wired to gvMaster.CellValueChanging but has no body.
        /// </summary>
        private void grid_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Save/Cancel and Confirm are mutually exclusive, so a receipt cannot be confirmed while
        /// source-bill edits are still unsaved.
        /// </summary>
        private void CrtOperState(bool operstate)
        {
            BtnCancel.Enabled = operstate;
            BtnPost.Enabled = operstate;
            BtnConfim.Enabled = !operstate;
        }


        /// <summary>
        /// 选择标记改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkControl_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e != null)
            {
                if (e.NewValue != null)
                {
                    if ( gvMaster.FocusedRowHandle >= 0)
                    {
                        DataRowView dvRow = gvMaster.GetFocusedRow() as DataRowView; 
                        dvRow.Row["Flag"] = e.NewValue;
                        dvRow.EndEdit();

                        gluSelSourceBill.Properties.DataSource = null;
                        gluSelSourceBill.Text = string.Empty;
                    }
                    
                }
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

         
        /// <summary> 
        /// 选择来源单 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gluSelSourceBill_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Only a real selection (not Cancel, Immediate or ButtonClick) is captured.
            if (e.CloseMode == PopupCloseMode.Cancel || e.CloseMode == PopupCloseMode.Immediate || e.CloseMode == PopupCloseMode.ButtonClick)
                return;
            if (e != null && e.Value != null)
            {
                if ((e.Value).ToString() != string.Empty)
                {
                    GridLookUpEdit _GridLookUpEdit = sender as GridLookUpEdit;
                    int Count = _GridLookUpEdit.Properties.GetIndexByKeyValue(e.Value);
                    DataRow dr = _GridLookUpEdit.Properties.View.GetDataRow(_GridLookUpEdit.Properties.View.GetRowHandle(Count));
                    if (dr != null)
                    {
                        // Clone plus ImportRow gives dtSelTable its own copy of the row, which
                        // stays valid after the lookup's DataSource is reset to null by later tick
                        // changes.
                        dtSelTable = dr.Table.Clone();
                        dtSelTable.Clear();
                        dtSelTable.ImportRow(dr);
                        dtSelTable.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// 统一选单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklSelSourceBill_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (dtMaster == null)
            { }
            else
            {
                if (gluSelSourceBill.Text.Trim() == string.Empty)
                {
                    HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm5"));
                    gluSelSourceBill.Focus();
                }
                else
                {
                    if (dtSelTable == null)
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm5"));
                        return;
                    }
                    if (dtSelTable.Rows.Count == 0)
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm5"));
                        return;
                    }

                    string billno = string.Empty;
                    // Rows with other CreateType values are never touched here; if no ticked row
                    // has CreateType '1', nothing changes and the toolbar stays in browse mode.
                    var selRows = dtMaster.Select(" Flag = 1 and CreateType = '1' ");
                    if (selRows.Length == 0)
                    {
                        billno = string.Empty;
                    }
                    else
                    {
                        // All ticked CreateType '1' rows must share the first one's BillNo. For
                        // example, with two ticked rows on wave W1 and one on W2, selRows has 3
                        // rows and selRows1 has 2, so the method returns without any message.
                        var selRows1 = dtMaster.Select(" Flag = 1 and CreateType = '1' and BillNo = '" + selRows[0]["BillNo"].ToString() + "' ");
                        if (selRows.Length == selRows1.Length)
                        {
                            billno = selRows[0]["BillNo"].ToString();
                        }
                        else
                        {
                            return;
                        }

                        selRows = dtMaster.Select(" Flag = 1 and CreateType = '1' ");
                        foreach (DataRow dr in selRows)
                        {
                            // The same five fields are copied by BtnSelectOK_Click and cleared by
                            // repPopupContainerEdit_KeyDown; keep the three places in step.
                            dr["SourceBillNo"] = dtSelTable.Rows[0]["SourceBillNo"];
                            dr["SourceBillTypeID"] = dtSelTable.Rows[0]["SourceBillTypeID"];
                            dr["VendCustID"] = dtSelTable.Rows[0]["VendCustID"];
                            dr["BillTypeName"] = dtSelTable.Rows[0]["BillTypeName"];
                            dr["ShortName"] = dtSelTable.Rows[0]["ShortName"];
                            dr.EndEdit();
                        }
                        // The rows are now Modified, so Save can pick them up through GetChanges.
                        CrtOperState(true);
                    }
                }
            }
        }

        void gridLookUpEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            BindGridLookUp();
        }

        /// <summary>
        /// 根据焦点行绑定选单控件
        /// </summary>
        void BindGridLookUp()
        {

            string billno = string.Empty;
            if (dtMaster != null)
            {
                DataRow[] selRows = dtMaster.Select(" Flag = 1 ");
                if (selRows.Length == 0)
                {
                    billno = string.Empty;
                }
                else
                {
                    DataRow[] selRows1 = dtMaster.Select(" Flag = 1 and BillNo = '" + selRows[0]["BillNo"].ToString() + "' ");
                    if (selRows.Length == selRows1.Length)
                    {
                        billno = selRows[0]["BillNo"].ToString();
                    }
                }
            }
            DataTable tempdtSelTable = WMS_ScanParam.GetReceiptSelSourceBillNo(billno);
            gluSelSourceBill.Properties.DataSource = tempdtSelTable;
        }

        void lklSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(1);
        }
        void lklMSReSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(2);
        }
        void lklMSCancleAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(0);
        }

        /// <summary>
        /// _type 0 clears every tick, 1 ticks every row, and 2 inverts each row's tick. It walks
        /// the grid view's rows by handle, so only rows the view currently shows are affected. Flag
        /// must hold a number: an empty value makes Convert.ToInt32 throw.
        /// </summary>
        private void SelectData(int _type)
        {
            if (dtMaster != null && dtMaster.DefaultView.Count > 0)
            {
                if (gvMaster.RowCount > 0)
                {
                    for (int i = 0; i < gvMaster.RowCount; i++)
                    {
                        if (_type != 2)
                        {
                            // In modes 0 and 1, rows that already hold the target value are left
                            // alone, so they do not become Modified.
                            if (System.Convert.ToInt32(gvMaster.GetDataRow(i)["Flag"].ToString()) != _type)
                            {
                                gvMaster.GetDataRow(i)["Flag"] = _type;
                                if (gvMaster.GetDataRow(i) == null) return;
                                gvMaster.GetDataRow(i).EndEdit();
                            }
                        }
                        else
                        {
                            if (System.Convert.ToInt32(gvMaster.GetDataRow(i)["Flag"].ToString()) == 0)
                            {
                                gvMaster.GetDataRow(i)["Flag"] = 1;
                            }
                            else
                            {
                                gvMaster.GetDataRow(i)["Flag"] = 0;
                            }
                            if (gvMaster.GetDataRow(i) == null) return;
                            gvMaster.GetDataRow(i).EndEdit();
                        }

                        // As in chkControl_EditValueChanging, any tick change resets the bulk
                        // list.
                        gluSelSourceBill.Properties.DataSource = null;
                        gluSelSourceBill.Text = string.Empty;
                    }
                }
            }
        }

        #region 查询
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A stock is required, because the server query is always scoped by stock.
            if (plu_StockID.IdTextEdit.Text.Trim() == string.Empty)
            {
                HKMessageBox.Show(lblStockName.Text + HKMsgInfo.GetResString(HKTipInfo.HKEdit_NotFind));
                return;
            }
            // The wait dialog is closed in finally, even if loading throws.
            DevExpress.Utils.WaitDialogForm dialog = new DevExpress.Utils.WaitDialogForm(FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
            try
            {
                GetMaterialRecData();
            }
            finally
            {
                dialog.Close();
                dialog = null;
            }
        }

        /// <summary>
        /// 取收货确认数据
        /// </summary>
        private void GetMaterialRecData()
        {
            // Eleven positional parameters for WMS_GetPickTaskRecData: 0 company, 1 waves, 2–3
            // bill dates, 4–5 planned-task dates, 6 stocks, 7 receipt status, 8 vendor/customer, 9
            // out stock, 10 source bill number. An empty string means that filter is not set.
            string[] sra = new string[] { "", "", "", "", "", "", "", "","","","" };

            #region 添加查询条件
            sra[0] = SysParam.Company;
            if (plu_ProBillNo.IdTextEdit.Text.Trim() != string.Empty)
            {
                sra[1] = plu_ProBillNo.WhereValue;
            }
            if (this.dteBillDateS.Text.Trim() != string.Empty)
            {
                sra[2] = this.dteBillDateS.Text;
            }
            if (this.dteBillDateE.Text.Trim() != string.Empty)
            {
                // The end dates carry a time of day, so rows later on that same day up to that
                // time are included.
                sra[3] = this.dteBillDateE.Text + " 23:59:29";
            }
            if (this.dteProDateS.Text.Trim() != string.Empty)
            {
                sra[4] = this.dteProDateS.Text;
            }
            if (this.dteProDateE.Text.Trim() != string.Empty)
            {
                sra[5] = this.dteProDateE.Text + " 23:59:29";
            }
            if (plu_StockID.IdTextEdit.Text.Trim() != string.Empty)
            {
                sra[6] = plu_StockID.WhereValue;
            }
            if (plu_RecStatus.IdTextEdit.Text.Trim() != string.Empty)
            {
                sra[7] = plu_RecStatus.WhereValue;
            }
            if (!string.IsNullOrEmpty(pluInVendCustID.IdTextEdit.Text.Trim()))
            {
                sra[8] = pluInVendCustID.WhereValue;
            }
            if (!string.IsNullOrEmpty(pluOutStock.IdTextEdit.Text.Trim()))
            {
                sra[9] = pluOutStock.WhereValue;
            }
            if (!string.IsNullOrEmpty(txtSourceBillno.Text.Trim()))
            {
                sra[10] =txtSourceBillno.Text.Trim();
            }
            #endregion
            // The result must have exactly two tables, master first and detail second; anything
            // else clears both grids.
            DataSet ds = objExpandBase.ExecEspecialOperate2("WMS_GetPickTaskRecData", sra);
            if (ds != null && ds.Tables.Count == 2)
            {
                dtMaster = ds.Tables[0];
                dtDetail = ds.Tables[1];
                BindDetailData();
            }
            else
            {
                dtMaster = null;
                dtDetail = null;
                //重新绑定表体
                dvMaster = null;
                dvDetail = null;
                grdMaster.DataSource = dvMaster;
                gvMaster.BestFitColumns();
                grdDetail.DataSource = dvDetail;
                gvDetail.BestFitColumns();
            }
        }

        /// <summary>
        /// 绑定表体数据
        /// </summary>
        private void BindDetailData()
        {
            // Binds the master grid, then shows the detail rows of the first master row by
            // matching BillNo, SourceBillNo and SourceBillTypeID; with no master or no detail
            // rows, the filter "1=2" shows an empty detail grid.
            if (dtMaster != null)
            {
                // 绑定表头
                dvMaster = dtMaster.DefaultView;

                grdMaster.DataSource = dvMaster;
                gvMaster.BestFitColumns();
            }

            if (dtDetail != null)
            {
                // 绑定表身
                dvDetail = dtDetail.DefaultView;
                string newrowfilter = string.Empty;
                if (gvMaster.RowCount > 0 && dvDetail.Count > 0)
                {
                    DataRowView dvRow = dvMaster[0];
                     newrowfilter = " BillNo ='" + dvRow["BillNo"].ToString().Trim() + "' and SourceBillNo = '" + dvRow["SourceBillNo"].ToString().Trim() + "' and SourceBillTypeID = '" + dvRow["SourceBillTypeID"].ToString().Trim() + "' ";
                     BindSizeDetailData(newrowfilter);
                }
                else
                {
                    newrowfilter = " 1=2 ";
                    BindSizeDetailData(newrowfilter);
                }
            }
        }

        /// <summary>
        /// Single place where the detail filter is applied; with dvDetail null (no successful
        /// search yet) it does nothing.
        /// </summary>
        private void BindSizeDetailData(string rowFilter)
        {
            if (dvDetail == null) return;
            dvDetail.RowFilter = rowFilter;
            grdDetail.DataSource = dvDetail;
            gvDetail.BestFitColumns();
        }

        /// <summary>
        /// Keeps the detail grid in step with the focused master row. Rows with CreateType "0"
        /// match detail rows by BillNo, SourceBillNo and SourceBillTypeID; every other CreateType
        /// matches by BillNo and Sequence. With no focused row, nothing is shown.
        /// </summary>
        void gvMaster_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            {
                if (dtMaster == null || dtDetail == null)
                { }
                else if (e.FocusedRowHandle < 0)
                {
                    BindSizeDetailData("1=2");
                }
                else
                {
                    if (dtMaster.Columns.Contains("BillNo") && dtDetail.Columns.Contains("BillNo") &&
                        dtMaster.Columns.Contains("SourceBillNo"))
                    {
                        DataRowView dr = gvMaster.GetFocusedRow() as DataRowView;
                        string newrowfilter = string.Empty;
                        if (dr["CreateType"].ToString().Trim() == "0")
                        {
                            gvcSourceBillNo.OptionsColumn.AllowEdit = true;
                            newrowfilter = " BillNo ='" + dr["BillNo"].ToString().Trim() + "' and SourceBillNo = '" + dr["SourceBillNo"].ToString().Trim() + "' and SourceBillTypeID = '" + dr["SourceBillTypeID"].ToString().Trim() + "' ";
                        }
                        else
                        {
                            gvcSourceBillNo.OptionsColumn.AllowEdit = true;
                            newrowfilter = " BillNo ='" + dr["BillNo"].ToString().Trim() + "' and Sequence = '" + dr["Sequence"].ToString().Trim() + "'  ";
                        }
                        BindSizeDetailData(newrowfilter);
                    }
                }
            }
        }

        /// <summary>
        /// 判断是否点击在行
        /// </summary>
        protected bool IsGridViewRowEvent { get; set; }
        protected GridHitInfo GridHitInfo { get; set; }
        
        /// <summary>
        /// A left-button press counts only when the hit test lands on a row or row cell with a
        /// non-negative handle whose data row exists.
        /// </summary>
        protected virtual void grdSelect_MouseDown(object sender, MouseEventArgs e)
        {
            this.IsGridViewRowEvent = false;
            if (e.Button == MouseButtons.Left)
            {
                this.GridHitInfo = this.grdSelect.DefaultView.CalcHitInfo(new Point(e.X, e.Y)) as GridHitInfo;
                if ((this.GridHitInfo.HitTest == GridHitTest.RowCell || this.GridHitInfo.HitTest == GridHitTest.Row) &&
                    this.GridHitInfo.InRow && this.GridHitInfo.RowHandle >= 0)
                {
                    DataRow drow = this.gvSelect.GetDataRow(this.GridHitInfo.RowHandle);
                    if (drow != null)
                    {
                        this.IsGridViewRowEvent = true;
                    }
                }
            }
        }

        /// <summary>
        /// 表身绑定选单控件的数据源
        /// </summary>
        private void BindSelectData()
        {
            DataRowView dr = gvMaster.GetFocusedRow() as DataRowView;
            string wavebillno = dr["BillNo"].ToString().Trim();
            try
            {
                dvSelect = WMS_ScanParam.GetReceiptSelSourceBillNo(wavebillno).DefaultView;
                grdSelect.DataSource = dvSelect;
                gvSelect.BestFitColumns();
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 确定选择来源单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSelectOK_Click(object sender, EventArgs e)
        {
            if (dtMaster != null && dvSelect != null)
            {
                if (this.gvSelect.FocusedRowHandle >= 0)
                {
                    try
                    {
                        DataRowView drvSelect = gvSelect.GetFocusedRow() as DataRowView;
                        DataRowView drvMater = gvMaster.GetFocusedRow() as DataRowView;

                        drvMater["SourceBillNo"] = drvSelect["SourceBillNo"];
                        drvMater["SourceBillTypeID"] = drvSelect["SourceBillTypeID"];
                        drvMater["VendCustID"] = drvSelect["VendCustID"];
                        drvMater["BillTypeName"] = drvSelect["BillTypeName"];
                        drvMater["ShortName"] = drvSelect["ShortName"];
                       
                        drvMater.EndEdit();
                        CrtOperState(true);
                    }
                    catch (Exception ex)
                    {
                        HKMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    finally
                    {
                        if ((this.gvMaster.Columns["SourceBillNo"].ColumnEdit as RepositoryItemPopupContainerEdit).PopupControl.OwnerEdit != null)
                        {
                            (this.gvMaster.Columns["SourceBillNo"].ColumnEdit as RepositoryItemPopupContainerEdit).PopupControl.OwnerEdit.ClosePopup();
                        }
                        gvMaster.RefreshRow(gvMaster.FocusedRowHandle);
                    }
                }
            }
        }
        /// <summary>
        /// Closes the popup without changing the row.
        /// </summary>
        private void BtnSelectCancel_Click(object sender, EventArgs e)
        {
            (this.gvMaster.Columns["SourceBillNo"].ColumnEdit as RepositoryItemPopupContainerEdit).PopupControl.OwnerEdit.ClosePopup();
        }
        private void gvSelect_DoubleClick(object sender, EventArgs e)
        {
            if (this.IsGridViewRowEvent)
            {
                this.BtnSelectOK_Click(null, null);
            }
        }
        /// <summary>
        /// A single click on a data row assigns that bill immediately, like pressing OK.
        /// </summary>
        private void gvSelect_Click(object sender, EventArgs e)
        {
            if (this.IsGridViewRowEvent)
            {
                this.BtnSelectOK_Click(null, null);
            }
        }
        void gvSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.BtnSelectOK_Click(null, null);
            }
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        void repPopupContainerEdit_Enter(object sender, EventArgs e)
        {
            if (dtMaster != null && gvMaster.FocusedRowHandle >= 0)
            {

            }
        }

        /// <summary>
        /// Delete or Backspace in the SourceBillNo editor blanks the five source-bill fields of the
        /// focused row; the change is saved only through Save.
        /// </summary>
        void repPopupContainerEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                if (dtMaster != null && gvMaster.FocusedRowHandle >= 0)
                {
                    try
                    {
                        DataRowView drvMater = gvMaster.GetFocusedRow() as DataRowView;

                        drvMater["SourceBillNo"] = string.Empty;
                        drvMater["SourceBillTypeID"] = string.Empty;
                        drvMater["VendCustID"] = string.Empty;
                        drvMater["BillTypeName"] = string.Empty;
                        drvMater["ShortName"] = string.Empty;
                        drvMater.EndEdit();
                        CrtOperState(true);
                    }
                    catch (Exception ex)
                    {
                        HKMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    finally
                    {
                        gvMaster.RefreshRow(gvMaster.FocusedRowHandle);
                    }
                }
            }
        }

        /// <summary>
        /// The candidate list is reloaded each time the popup opens, because it depends on the
        /// focused row's wave.
        /// </summary>
        void repPopupContainerEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            BindSelectData();
        }



        #endregion
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            dtMaster.RejectChanges();

            if (gvMaster.FocusedRowHandle >= 0)
            {
                gvMaster.RefreshRow(gvMaster.FocusedRowHandle);
            }
            gvMaster.RefreshData();

            gluSelSourceBill.Properties.DataSource = null;
            gluSelSourceBill.Text = string.Empty;
            CrtOperState(false);

        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPost_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The beep comes before the Yes/No question.
            FrmWMS_ScanBase.PlayBeep();
        
            if (HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm10"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // GetChanges also returns rows whose only change is a tick; MarkUpdateSql filters
            // those out.
            DataTable dtUpdate = dtMaster.GetChanges();
            if (dtUpdate != null && dtUpdate.Rows.Count > 0)
            {
                {
                    IList<string> sqlList = new List<string>();
                    sqlList = MarkUpdateSql(dtUpdate);
                    if (sqlList.Count > 0)
                    {
                        FacPUB.Wordbook.ExecutSql(sqlList);
                        dtMaster.AcceptChanges();
                        // After a save the data is reloaded, so the grid shows the server's
                        // CreateType and receipt state.
                        GetMaterialRecData();
                    }
                    CrtOperState(false);
                }
            }
        }

        /// <summary>
        /// 根据波次修改来源单信息
        /// </summary>
        /// <param name="charges"></param>
        /// <returns></returns>
        IList<string> MarkUpdateSql(DataTable charges)
        {
            IList<string> sqlList = new List<string>();
            string updateCmd = "";
            if (charges != null && charges.Rows.Count > 0)
            {
                //获取标记需要修改的数据
                for (int i = 0; i < charges.Rows.Count; i++)
                {
                    if (charges.Rows[i].RowState == DataRowState.Modified)
                    {
                        if (charges.Rows[i]["CreateType"].ToString() == "1")
                        {
                            if (charges.Rows[i]["SourceBillNo", System.Data.DataRowVersion.Original].ToString() !=
                                charges.Rows[i]["SourceBillNo", System.Data.DataRowVersion.Current].ToString())
                            {
                                // The statement sets CreateType to '2' and matches only CreateType
                                // '1', so running it a second time on the same line changes
                                // nothing.
                                updateCmd = " Update Wms_PickTaskReceiptDetail Set VendCustID = '" + ReplaceStr(charges.Rows[i]["VendCustID"].ToString()) + "', " +
                                                        " SourceBillNo = '" + ReplaceStr(charges.Rows[i]["SourceBillNo"].ToString()) + "', " +
                                                        " SourceBillTypeID= '" + ReplaceStr(charges.Rows[i]["SourceBillTypeID"].ToString()) + "', " +
                                                        " CreateType = '2' " +
                                                            " Where CompanyID = '" + SysParam.Company + "' and BillNo = '" + ReplaceStr(charges.Rows[i]["BillNo"].ToString()) + "' and Sequence = '" + ReplaceStr(charges.Rows[i]["Sequence"].ToString()) + "' and CreateType = '1' ";


                                if (updateCmd != string.Empty)
                                {
                                    sqlList.Add(updateCmd);
                                }
                            }
                        }
                    }
                }
            }

            return sqlList;
        }

        /// <summary>
        /// 去掉特殊字符
        /// </summary>
        /// <param name="strvalue"></param>
        /// <returns></returns>
        private string ReplaceStr(string strvalue)
        {
            if (strvalue != null)
            {
                if (strvalue.IndexOf("'") >= 0)
                {
                    return strvalue.Replace("'", "''");
                }
                else
                    return strvalue;
            }
            return strvalue;
        }

        /// <summary>
        /// 收货确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnConfim_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (CheckData() == false)
                return;

            FrmWMS_ScanBase.PlayBeep();

            if (HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm4"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // ToTable copies the ticked rows, so the edits below affect only the copy and not
            // dtMaster; the filter is cleared straight away so the grid shows every row again.
            dvMaster.RowFilter = " Flag = 1 ";
            DataTable dtUpdate = dvMaster.ToTable();
                dvMaster.RowFilter = "";

                foreach (DataRow dr in dtUpdate.Rows)
                {
                    dr["InOperator"] =SysParam.UserID;
                    dr.EndEdit();                   
                }
                dtUpdate.AcceptChanges();

                // Turns the ticked rows into one SQL row set. For example, two rows give "Select
                // 'C' CompanyID,'S1' SourceBillNo,'T1' SourceBillTypeID Union All Select 'C'
                // CompanyID,'S2' SourceBillNo,'T2' SourceBillTypeID".
                StringBuilder ss = new StringBuilder();
                ss.Clear();
                if (dtUpdate.Rows.Count > 0)
                {
                    int n = 0;
                    foreach (DataRow dr in dtUpdate.Rows)
                    {
                        if (n != 0)
                        {
                            ss.Append(" Union All ");
                        }

                        {
                            ss.Append(" Select  '" + ReplaceStr(dr["CompanyID"].ToString()) + "' CompanyID,'" + ReplaceStr(dr["SourceBillNo"].ToString()) + "' SourceBillNo,'" + ReplaceStr(dr["SourceBillTypeID"].ToString()) + "' SourceBillTypeID ");
                        }

                        n++;
                    }

                }

                DevExpress.Utils.WaitDialogForm dialog = new DevExpress.Utils.WaitDialogForm(FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleUpdateRecConfirmLoad"));
                try
                {
                    DataSet ds;
                    // Mode 0 prepares the data for the validation step; any row returned by
                    // WMS_MaterialRecConfirm means failure, and a single-column result carries the
                    // reason in its first cell.
                    DataSet dr = WMS_ScanParam.GetReceiptConfirmDetail(ss.ToString(), 0);
                    ds = objExpandBase.ExecEspecialOperate2("WMS_MaterialRecConfirm", dr);
                    if (ds != null)
                    {
                        if (ds.Tables.Count > 0)
                        {
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                if (ds.Tables[0].Columns.Count == 1)
                                {
                                    HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm13") + "," + FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm12") + ds.Tables[0].Rows[0][0].ToString(), FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm13"));
                                }
                                return;
                            }
                        }
                    }


                    #region 调用wcf
                    // Mode 1 prepares the data for the create step; an exception or an empty
                    // result stops the sequence.
                    dr = WMS_ScanParam.GetReceiptConfirmDetail(ss.ToString(), 1);

                    try
                    {
                        ds = objExpandBaseWcf.ExecEspecialOperate2("WMS_MaterialRecConfirmWCF", dr);
                    }
                    catch (Exception ex)
                    {
                        HKMessageBox.Show("产生入库单失败: " + ex.Message);
                        return;
                    }

                    if (isNull(ds))
                    {
                        HKMessageBox.Show("产生入库单失败: 返回空! ");
                        return;
                    }
                    // Success is recognised by a NewBillNo column; otherwise the first cell of the
                    // first row is shown as the error text.
                    if (ds.Tables[0].Columns.Contains("NewBillNo"))
                    {
                        string newbillno = ds.Tables[0].Rows[0]["NewBillNo"].ToString();
                    }
                    else
                    {
                        string msg = ds.Tables[0].Rows[0][0].ToString();
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm11") + "," + FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm12") + msg, FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    #endregion

                    #region 更改状态
                    // Mode 2 prepares the data for the status update. The table is copied before
                    // being added, because a DataTable that already belongs to one DataSet cannot
                    // be added to another.
                    dr = WMS_ScanParam.GetReceiptConfirmDetail(ss.ToString(), 2);
                    DataTable dt = dr.Tables[0].Copy();
                    DataSet dv = new DataSet();
                    dv.Tables.Add(dt);
                    ds = objExpandBase.ExecEspecialOperate2("WMS_MaterialRecConfirmStatus", dv);
                    // As in the validation step, any returned row means failure.
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        if (ds.Tables[0].Columns.Count == 1)
                        {
                            HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm14") + "," + FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm12") + ds.Tables[0].Rows[0][0].ToString(), FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm14"));
                        }
                        return;
                    }


                    #endregion

                }
                finally
                {
                    // Reached on every early return as well, so the wait dialog never stays open.
                    dialog.Close();
                    dialog = null;
                }

                // Shown only when none of the three steps returned an error; the grid is not
                // reloaded here.
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm7"));
        }

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <returns></returns>
        private bool CheckData()
        {
            if (dtMaster == null)
            {
                return false;
            }
            else if (dtMaster.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                DataRow[] drs;
                //验证是否已选择数据

                drs = dtMaster.Select(" Flag = 1 ");
                if (drs.Length == 0)
                {
                    HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm2"));
                    return false;
                }

                string selectbillno = string.Empty;
                foreach (DataRow dr in drs)
                {
                    // Builds a quoted list of the ticked waves. For example, ticks on W1, W1 and
                    // W2 give "'W1','W1','W2'" once the trailing comma is trimmed; duplicates are
                    // kept.
                    selectbillno += "'" + dr["BillNo"] + "'," ;
                }

                if (!string.IsNullOrEmpty(selectbillno))
                {
                    selectbillno = selectbillno.TrimEnd(',');

                    // Matches every row of the ticked waves whose SourceBillNo is empty, including
                    // unticked rows of those waves, so one row without a source bill blocks its
                    // whole wave.
                    drs = dtMaster.Select(" SourceBillNo = '' and BillNo in ("+ selectbillno+")");
                }
                else
                {
                    drs = dtMaster.Select(" SourceBillNo = '' ");
                }

                        // The pick-task check runs before the missing-source-bill result is acted
                        // on, so its message takes priority.
                        if (!WMS_ScanParam.CheckPickTaskIsExistNoFinished(selectbillno,"0"))
                        {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm16"));
                            return false;
                        }

                if (drs.Length !=0)
                {
                    HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm3"));
                    return false;
                }


                {
                    drs = dtMaster.Select(" Flag = 1 ");
                    // If any ticked row has ReceiptStatus '2', the two counts differ and the whole
                    // confirmation is refused.
                    var drs1 = dtMaster.Select(" Flag = 1 and ReceiptStatus <> '2' ");
                    if (drs.Length != drs1.Length)
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm6"));
                        return false;
                    }
                    foreach (DataRow dr in drs1)
                    {
                        // Both server checks run for each ticked row, and the first failing row
                        // stops the loop; its SourceBillNo is put into the message.
                        if (!WMS_ScanParam.ChecktPickTaskReceiptState(dr["BillNo"].ToString(), dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString()))
                        {
                            HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm8"), dr["SourceBillNo"].ToString()));
                            return false;
                        }

                        if (!WMS_ScanParam.ChecktPickTaskReceiptQty(dr["BillNo"].ToString(), dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString()))
                        {
                            HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm9"), dr["SourceBillNo"].ToString()));
                            return false;
                        }
                    }
                }


                // If any ticked row's Qty differs from InQty, the difference dialog must end with
                // OK; it gets copies of both tables, so the form's data is not changed through it.
                drs = dtMaster.Select(" Flag = 1 and Qty <> InQty ");
                if (drs.Length != 0)
                {
                    FrmWMS_MaterialRecConfirmDifMsg frmDifMsg = new FrmWMS_MaterialRecConfirmDifMsg(dtMaster.Copy(), dtDetail.Copy());
                    if (frmDifMsg.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                }

                {
                    drs = dtMaster.Select(" Flag = 1 ");
                    // Lists the boxes of the ticked waves whose pick task has InRule '5' and whose
                    // box code matches a top-level storer (empty ParentStorerID). {0} is the
                    // quoted, escaped BillNo list from Column2Row.
                    string sql = @"
SELECT   b.BoxCode AS StorerCode, b.WaveBillNo
FROM     Wms_Bas_Storer a
         INNER JOIN (SELECT DISTINCT b.BoxCode, a.WaveBillNo
                     FROM   Wms_MaterialBoxDetail a
                            INNER JOIN Wms_MaterialBoxMaster b
                              ON a.BoxID = b.BoxID
                              AND a.CompanyID = b.CompanyID
                            INNER JOIN Wms_PickTaskMaster c
                              ON a.WaveBillNo = c.BillNo
                              AND c.InRule = '5'
                     WHERE  a.WaveBillNo in ({0})) b
           ON a.StorerCode = b.BoxCode
WHERE    isnull(a.ParentStorerID, '') = ''
ORDER BY WaveBillNo, b.BoxCode
";

                    System.Data.DataTable dt = Wordbook.ExecutQuery(String.Format(sql, this.Column2Row(drs, "BillNo")));
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        string formatStr=@"波次[{0}]的收货用储位[{1}]还没有上架
";
                        StringBuilder msg = new StringBuilder();
                        foreach (DataRow dr in dt.Rows)
                        {
                            string billno = dr["WaveBillNo"].ToString();
                            string StorerCode = dr["StorerCode"].ToString();
                            msg.Append(string.Format(formatStr, billno, StorerCode));
                        }
                        msg.Append("确定收货吗?");
                        // The user may still go ahead; only a refusal stops the confirmation.
                        if (!WMS_ScanParam.ShowAndPlayAsterisk(msg.ToString()))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// 转换一列为一行
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="columnName">列名</param>
        /// <returns></returns>
        private string Column2Row(DataTable dt, string columnName)
        {
            if (dt == null || dt.Rows.Count == 0)
            {
                return "";
            }

            System.Collections.Generic.List<string> lstCol = new System.Collections.Generic.List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                lstCol.Add(dr[columnName].ToString());
            }
        
            if (lstCol.Count > 0)
            {
                return "'" + string.Join("','", lstCol) + "'";
            }
            return "";
        }
        /// <summary>
        /// Same joining as the DataTable overload, but each value goes through ReplaceStr first.
        /// </summary>
        private string Column2Row(DataRow[] drw, string columnName)
        {
            if (drw == null || drw.Length == 0)
            {
                return "";
            }

            System.Collections.Generic.List<string> lstCol = new System.Collections.Generic.List<string>();
            foreach (DataRow dr in drw)
            {
                lstCol.Add(ReplaceStr(dr[columnName].ToString()));
            }

            if (lstCol.Count > 0)
            {
                return "'" + string.Join("','", lstCol) + "'";
            }
            return "";
        }

        /// <summary>
        /// 删除来源单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDeleteSourceBill_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

                if (isNull(dtMaster))
                {
                    return;
                }

                dvMaster.RowFilter = " Flag = 1 ";
                DataTable dtUpdate = dvMaster.ToTable();
                dvMaster.RowFilter = "";

                if (dtUpdate == null || dtUpdate.Rows.Count == 0)
                {
                    return;
                }
                if (dtUpdate.Rows.Count > 1)
                {
                    HKMessageBox.Show( FrmWMS_Base.GetInfo("DeleteSourceBillTip1"));
                    return;
                }
                DataRow dr = dtUpdate.Rows[0];
                string BillNo = dr["BillNo"].ToString();
                string SourceBillNo = dr["SourceBillNo"].ToString();

                string str =
                    "SELECT top 1 1 FROM Wms_PickTaskPerson WHERE CompanyID = '{0}' AND BillNo = '{1}' AND TaskStatus > 0";
                // A count of 1 means at least one assigned pick task exists for the wave.
                int rowCount = FacPUB.Wordbook.ExecuteScalar<int>(String.Format(str, SysParam.Company, ReplaceStr(BillNo), ReplaceStr(SourceBillNo)));
                if (rowCount == 1)
                {
                    //这个波次已经分配了拣货任务
                    if (!WMS_ScanParam.ShowAndPlayAsterisk(String.Format(FrmWMS_Base.GetInfo("DeleteSourceBillTip2"), SourceBillNo)))
                    {
                        return;
                    }
                }
                else
                {
                    string msgTip = String.Format(FrmWMS_Base.GetInfo("DeleteSourceBillTip3"), BillNo, SourceBillNo);
                    if (!WMS_ScanParam.ShowAndPlayAsterisk(msgTip))
                    {
                        return;
                    } 
                }

                DataSet ds = objExpandBase.ExecEspecialOperate2("DeleteSourceBillFromWave",
                                                                new string[3] { FacPUB.SysParam.Company, BillNo,
                                                                SourceBillNo });
                if (ds != null && ds.Tables.Count > 0)
                {
                    string returnVal = ds.Tables[0].Rows[0][0].ToString();
                    if ("1" == returnVal)
                    {
                        HKMessageBox.Show(FrmWMS_Base.GetInfo("DeleteSuccess"));
                        GetMaterialRecData();
                    }
                    else
                    {
                        string returnMsg = ds.Tables[0].Rows[0][1].ToString();
                        HKMessageBox.Show( FrmWMS_Base.GetInfo("DeleteFailed") + ": " + returnMsg);
                    }

                }

           
        }
        #region 页面自动生成代码
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose(true); the base class
            // then releases the rest.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialRecConfirm));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.BtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnSearch = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnPost = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnCancel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnConfim = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnHelp = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnDeleteSourceBill = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.HKToolImageList = new System.Windows.Forms.ImageList(this.components);
            this.pnlMaster = new DevExpress.XtraEditors.XtraScrollableControl();
            this.txtSourceBillno = new DevExpress.XtraEditors.TextEdit();
            this.lblSourceBillno = new System.Windows.Forms.Label();
            this.pluOutStock = new HK.Controls.PopupLookUpEdit();
            this.lbloutstock = new System.Windows.Forms.Label();
            this.pluInVendCustID = new HK.Controls.PopupLookUpEdit();
            this.lblVendCust = new System.Windows.Forms.Label();
            this.plu_ProBillNo = new HK.Controls.PopupLookUpEdit();
            this.plu_RecStatus = new HK.Controls.PopupLookUpEdit();
            this.lblRecStatus = new System.Windows.Forms.Label();
            this.plu_StockID = new HK.Controls.PopupLookUpEdit();
            this.lblStockName = new System.Windows.Forms.Label();
            this.dteProDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblBegDate = new System.Windows.Forms.Label();
            this.dteProDateS = new DevExpress.XtraEditors.DateEdit();
            this.lblProBillNo = new System.Windows.Forms.Label();
            this.dteBillDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblBillDate = new System.Windows.Forms.Label();
            this.dteBillDateS = new DevExpress.XtraEditors.DateEdit();
            this.lklMSReSelect = new System.Windows.Forms.LinkLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lklMSCancleAll = new System.Windows.Forms.LinkLabel();
            this.lklSelectAll = new System.Windows.Forms.LinkLabel();
            this.grdMaster = new DevExpress.XtraGrid.GridControl();
            this.gvMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStockName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcProjectStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcReceiptStatusName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSourceBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcVendCustID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSumQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSumInQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBoxQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDifSumQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcInQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDifQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.popupCControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.grdSelect = new DevExpress.XtraGrid.GridControl();
            this.gvSelect = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlSelect = new DevExpress.XtraEditors.XtraScrollableControl();
            this.BtnSelectCancel = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSelectOK = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.gluSelSourceBill = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lklSelSourceBill = new System.Windows.Forms.LinkLabel();
            this.pnlSourceBillNo = new DevExpress.XtraEditors.PanelControl();
            this.gvcManualBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.pnlMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceBillno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupCControl)).BeginInit();
            this.popupCControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelect)).BeginInit();
            this.pnlSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluSelSourceBill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSourceBillNo)).BeginInit();
            this.pnlSourceBillNo.SuspendLayout();
            this.SuspendLayout();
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
            this.BtnConfim,
            this.BtnHelp,
            this.BtnDeleteSourceBill});
            this.barManager1.MaxItemId = 13;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnExit),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnSearch, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnPost, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnConfim, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnHelp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnDeleteSourceBill)});
            this.bar1.OptionsBar.AllowRename = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 2";
            // 
            // BtnExit
            // 
            this.BtnExit.Caption = "返回";
            this.BtnExit.Id = 6;
            this.BtnExit.ImageIndex = 0;
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // BtnSearch
            // 
            this.BtnSearch.Caption = "查询";
            this.BtnSearch.Id = 7;
            this.BtnSearch.ImageIndex = 6;
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // BtnPost
            // 
            this.BtnPost.Caption = "保存";
            this.BtnPost.Id = 8;
            this.BtnPost.ImageIndex = 12;
            this.BtnPost.Name = "BtnPost";
            this.BtnPost.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Caption = "取消";
            this.BtnCancel.Id = 9;
            this.BtnCancel.ImageIndex = 13;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // BtnConfim
            // 
            this.BtnConfim.Caption = "收货确认";
            this.BtnConfim.Id = 10;
            this.BtnConfim.ImageIndex = 24;
            this.BtnConfim.Name = "BtnConfim";
            this.BtnConfim.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // BtnHelp
            // 
            this.BtnHelp.Caption = "帮助";
            this.BtnHelp.Id = 11;
            this.BtnHelp.ImageIndex = 20;
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // BtnDeleteSourceBill
            // 
            this.BtnDeleteSourceBill.Caption = "删除来源单";
            this.BtnDeleteSourceBill.Id = 12;
            this.BtnDeleteSourceBill.ImageIndex = 11;
            this.BtnDeleteSourceBill.Name = "BtnDeleteSourceBill";
            this.BtnDeleteSourceBill.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(941, 62);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 516);
            this.barDockControlBottom.Size = new System.Drawing.Size(941, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 62);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 454);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(941, 62);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 454);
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
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.txtSourceBillno);
            this.pnlMaster.Controls.Add(this.lblSourceBillno);
            this.pnlMaster.Controls.Add(this.pluOutStock);
            this.pnlMaster.Controls.Add(this.lbloutstock);
            this.pnlMaster.Controls.Add(this.pluInVendCustID);
            this.pnlMaster.Controls.Add(this.lblVendCust);
            this.pnlMaster.Controls.Add(this.plu_ProBillNo);
            this.pnlMaster.Controls.Add(this.plu_RecStatus);
            this.pnlMaster.Controls.Add(this.lblRecStatus);
            this.pnlMaster.Controls.Add(this.plu_StockID);
            this.pnlMaster.Controls.Add(this.lblStockName);
            this.pnlMaster.Controls.Add(this.dteProDateE);
            this.pnlMaster.Controls.Add(this.lblBegDate);
            this.pnlMaster.Controls.Add(this.dteProDateS);
            this.pnlMaster.Controls.Add(this.lblProBillNo);
            this.pnlMaster.Controls.Add(this.dteBillDateE);
            this.pnlMaster.Controls.Add(this.lblBillDate);
            this.pnlMaster.Controls.Add(this.dteBillDateS);
            this.pnlMaster.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMaster.Location = new System.Drawing.Point(0, 62);
            this.pnlMaster.Name = "pnlMaster";
            this.pnlMaster.Size = new System.Drawing.Size(941, 85);
            this.pnlMaster.TabIndex = 1;
            // 
            // txtSourceBillno
            // 
            this.txtSourceBillno.Location = new System.Drawing.Point(356, 61);
            this.txtSourceBillno.MenuManager = this.barManager1;
            this.txtSourceBillno.Name = "txtSourceBillno";
            this.txtSourceBillno.Size = new System.Drawing.Size(180, 21);
            this.txtSourceBillno.TabIndex = 489;
            // 
            // lblSourceBillno
            // 
            this.lblSourceBillno.AutoSize = true;
            this.lblSourceBillno.Location = new System.Drawing.Point(268, 65);
            this.lblSourceBillno.Name = "lblSourceBillno";
            this.lblSourceBillno.Size = new System.Drawing.Size(53, 12);
            this.lblSourceBillno.TabIndex = 488;
            this.lblSourceBillno.Text = "来源单号";
            // 
            // pluOutStock
            // 
            this.pluOutStock.BindCodeField = "";
            this.pluOutStock.CodeFieldWidth = 0;
            this.pluOutStock.ControlSelectType = "0";
            this.pluOutStock.DataSource = null;
            this.pluOutStock.DetailField = "";
            this.pluOutStock.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluOutStock.FilterCondition = "";
            this.pluOutStock.Location = new System.Drawing.Point(66, 61);
            this.pluOutStock.MoreSelect = false;
            this.pluOutStock.Name = "pluOutStock";
            this.pluOutStock.ReadOnly = false;
            this.pluOutStock.RootTitle = "tree_root";
            this.pluOutStock.ShowCodeField = false;
            this.pluOutStock.Size = new System.Drawing.Size(180, 21);
            this.pluOutStock.SubRecordField = "";
            this.pluOutStock.TabIndex = 486;
            this.pluOutStock.TextCodeReadOnly = true;
            this.pluOutStock.TextReadOnly = true;
            // 
            // lbloutstock
            // 
            this.lbloutstock.AutoSize = true;
            this.lbloutstock.BackColor = System.Drawing.Color.Transparent;
            this.lbloutstock.ForeColor = System.Drawing.Color.Black;
            this.lbloutstock.Location = new System.Drawing.Point(7, 65);
            this.lbloutstock.Name = "lbloutstock";
            this.lbloutstock.Size = new System.Drawing.Size(53, 12);
            this.lbloutstock.TabIndex = 487;
            this.lbloutstock.Text = "出库仓库";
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
            this.pluInVendCustID.Location = new System.Drawing.Point(630, 35);
            this.pluInVendCustID.MoreSelect = false;
            this.pluInVendCustID.Name = "pluInVendCustID";
            this.pluInVendCustID.ReadOnly = false;
            this.pluInVendCustID.RootTitle = "tree_root";
            this.pluInVendCustID.ShowCodeField = false;
            this.pluInVendCustID.Size = new System.Drawing.Size(180, 21);
            this.pluInVendCustID.SubRecordField = "";
            this.pluInVendCustID.TabIndex = 484;
            this.pluInVendCustID.TextCodeReadOnly = true;
            this.pluInVendCustID.TextReadOnly = true;
            // 
            // lblVendCust
            // 
            this.lblVendCust.AutoSize = true;
            this.lblVendCust.BackColor = System.Drawing.Color.Transparent;
            this.lblVendCust.ForeColor = System.Drawing.Color.Black;
            this.lblVendCust.Location = new System.Drawing.Point(561, 39);
            this.lblVendCust.Name = "lblVendCust";
            this.lblVendCust.Size = new System.Drawing.Size(53, 12);
            this.lblVendCust.TabIndex = 485;
            this.lblVendCust.Text = "往来单位";
            // 
            // plu_ProBillNo
            // 
            this.plu_ProBillNo.BindCodeField = "";
            this.plu_ProBillNo.CodeFieldWidth = 0;
            this.plu_ProBillNo.ControlSelectType = "0";
            this.plu_ProBillNo.DataSource = null;
            this.plu_ProBillNo.DetailField = "";
            this.plu_ProBillNo.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_ProBillNo.FilterCondition = "";
            this.plu_ProBillNo.Location = new System.Drawing.Point(66, 35);
            this.plu_ProBillNo.MoreSelect = false;
            this.plu_ProBillNo.Name = "plu_ProBillNo";
            this.plu_ProBillNo.ReadOnly = false;
            this.plu_ProBillNo.RootTitle = "tree_root";
            this.plu_ProBillNo.ShowCodeField = false;
            this.plu_ProBillNo.Size = new System.Drawing.Size(180, 21);
            this.plu_ProBillNo.SubRecordField = "";
            this.plu_ProBillNo.TabIndex = 5;
            this.plu_ProBillNo.TextCodeReadOnly = true;
            this.plu_ProBillNo.TextReadOnly = true;
            // 
            // plu_RecStatus
            // 
            this.plu_RecStatus.BindCodeField = "";
            this.plu_RecStatus.CodeFieldWidth = 0;
            this.plu_RecStatus.ControlSelectType = "0";
            this.plu_RecStatus.DataSource = null;
            this.plu_RecStatus.DetailField = "";
            this.plu_RecStatus.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_RecStatus.FilterCondition = "";
            this.plu_RecStatus.Location = new System.Drawing.Point(356, 35);
            this.plu_RecStatus.MoreSelect = false;
            this.plu_RecStatus.Name = "plu_RecStatus";
            this.plu_RecStatus.ReadOnly = false;
            this.plu_RecStatus.RootTitle = "tree_root";
            this.plu_RecStatus.ShowCodeField = false;
            this.plu_RecStatus.Size = new System.Drawing.Size(180, 21);
            this.plu_RecStatus.SubRecordField = "";
            this.plu_RecStatus.TabIndex = 6;
            this.plu_RecStatus.TextCodeReadOnly = true;
            this.plu_RecStatus.TextReadOnly = true;
            // 
            // lblRecStatus
            // 
            this.lblRecStatus.AutoSize = true;
            this.lblRecStatus.Location = new System.Drawing.Point(268, 39);
            this.lblRecStatus.Name = "lblRecStatus";
            this.lblRecStatus.Size = new System.Drawing.Size(53, 12);
            this.lblRecStatus.TabIndex = 483;
            this.lblRecStatus.Text = "收货状态";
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
            this.plu_StockID.Location = new System.Drawing.Point(66, 10);
            this.plu_StockID.MoreSelect = false;
            this.plu_StockID.Name = "plu_StockID";
            this.plu_StockID.ReadOnly = false;
            this.plu_StockID.RootTitle = "tree_root";
            this.plu_StockID.ShowCodeField = false;
            this.plu_StockID.Size = new System.Drawing.Size(180, 21);
            this.plu_StockID.SubRecordField = "";
            this.plu_StockID.TabIndex = 0;
            this.plu_StockID.TextCodeReadOnly = true;
            this.plu_StockID.TextReadOnly = true;
            // 
            // lblStockName
            // 
            this.lblStockName.AutoSize = true;
            this.lblStockName.Location = new System.Drawing.Point(7, 14);
            this.lblStockName.Name = "lblStockName";
            this.lblStockName.Size = new System.Drawing.Size(29, 12);
            this.lblStockName.TabIndex = 313;
            this.lblStockName.Text = "仓库";
            // 
            // dteProDateE
            // 
            this.dteProDateE.EditValue = null;
            this.dteProDateE.Location = new System.Drawing.Point(446, 10);
            this.dteProDateE.Name = "dteProDateE";
            this.dteProDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteProDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteProDateE.Size = new System.Drawing.Size(90, 21);
            this.dteProDateE.TabIndex = 2;
            // 
            // lblBegDate
            // 
            this.lblBegDate.AutoSize = true;
            this.lblBegDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBegDate.ForeColor = System.Drawing.Color.Black;
            this.lblBegDate.Location = new System.Drawing.Point(268, 14);
            this.lblBegDate.Name = "lblBegDate";
            this.lblBegDate.Size = new System.Drawing.Size(77, 12);
            this.lblBegDate.TabIndex = 209;
            this.lblBegDate.Text = "预计任务日期";
            // 
            // dteProDateS
            // 
            this.dteProDateS.EditValue = null;
            this.dteProDateS.Location = new System.Drawing.Point(356, 10);
            this.dteProDateS.Name = "dteProDateS";
            this.dteProDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteProDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteProDateS.Size = new System.Drawing.Size(90, 21);
            this.dteProDateS.TabIndex = 1;
            // 
            // lblProBillNo
            // 
            this.lblProBillNo.AutoSize = true;
            this.lblProBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblProBillNo.ForeColor = System.Drawing.Color.Black;
            this.lblProBillNo.Location = new System.Drawing.Point(7, 39);
            this.lblProBillNo.Name = "lblProBillNo";
            this.lblProBillNo.Size = new System.Drawing.Size(41, 12);
            this.lblProBillNo.TabIndex = 205;
            this.lblProBillNo.Text = "波次号";
            // 
            // dteBillDateE
            // 
            this.dteBillDateE.EditValue = null;
            this.dteBillDateE.Location = new System.Drawing.Point(720, 10);
            this.dteBillDateE.Name = "dteBillDateE";
            this.dteBillDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateE.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateE.TabIndex = 4;
            // 
            // lblBillDate
            // 
            this.lblBillDate.AutoSize = true;
            this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBillDate.ForeColor = System.Drawing.Color.Black;
            this.lblBillDate.Location = new System.Drawing.Point(561, 14);
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Size = new System.Drawing.Size(53, 12);
            this.lblBillDate.TabIndex = 204;
            this.lblBillDate.Text = "开单日期";
            // 
            // dteBillDateS
            // 
            this.dteBillDateS.EditValue = null;
            this.dteBillDateS.Location = new System.Drawing.Point(630, 10);
            this.dteBillDateS.Name = "dteBillDateS";
            this.dteBillDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateS.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateS.TabIndex = 3;
            // 
            // lklMSReSelect
            // 
            this.lklMSReSelect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lklMSReSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSReSelect.ImageIndex = 4;
            this.lklMSReSelect.ImageList = this.imageList1;
            this.lklMSReSelect.Location = new System.Drawing.Point(67, 5);
            this.lklMSReSelect.Name = "lklMSReSelect";
            this.lklMSReSelect.Size = new System.Drawing.Size(51, 18);
            this.lklMSReSelect.TabIndex = 481;
            this.lklMSReSelect.TabStop = true;
            this.lklMSReSelect.Text = "反选";
            this.lklMSReSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // lklMSCancleAll
            // 
            this.lklMSCancleAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lklMSCancleAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSCancleAll.ImageIndex = 0;
            this.lklMSCancleAll.ImageList = this.imageList1;
            this.lklMSCancleAll.Location = new System.Drawing.Point(124, 5);
            this.lklMSCancleAll.Name = "lklMSCancleAll";
            this.lklMSCancleAll.Size = new System.Drawing.Size(51, 18);
            this.lklMSCancleAll.TabIndex = 480;
            this.lklMSCancleAll.TabStop = true;
            this.lklMSCancleAll.Text = "全清";
            this.lklMSCancleAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lklSelectAll
            // 
            this.lklSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lklSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklSelectAll.ImageIndex = 3;
            this.lklSelectAll.ImageList = this.imageList1;
            this.lklSelectAll.Location = new System.Drawing.Point(10, 5);
            this.lklSelectAll.Name = "lklSelectAll";
            this.lklSelectAll.Size = new System.Drawing.Size(51, 18);
            this.lklSelectAll.TabIndex = 479;
            this.lklSelectAll.TabStop = true;
            this.lklSelectAll.Text = "全选";
            this.lklSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grdMaster
            // 
            this.grdMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMaster.Location = new System.Drawing.Point(0, 0);
            this.grdMaster.MainView = this.gvMaster;
            this.grdMaster.MenuManager = this.barManager1;
            this.grdMaster.Name = "grdMaster";
            this.grdMaster.Size = new System.Drawing.Size(606, 316);
            this.grdMaster.TabIndex = 5;
            this.grdMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaster});
            // 
            // gvMaster
            // 
            this.gvMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcBillNo,
            this.gvcStockName,
            this.gvcBillDate,
            this.gvcProjectStatus,
            this.gvcReceiptStatusName,
            this.gvcSourceBillNo,
            this.gvcManualBillNo,
            this.gvcVendCustID,
            this.gvcBillTypeName,
            this.gvcSumQty,
            this.gvcSumInQty,
            this.gvcBoxQty,
            this.gvcDifSumQty});
            this.gvMaster.GridControl = this.grdMaster;
            this.gvMaster.Name = "gvMaster";
            this.gvMaster.OptionsView.ShowAutoFilterRow = true;
            this.gvMaster.OptionsView.ShowGroupPanel = false;
            // 
            // gvcFlag
            // 
            this.gvcFlag.Caption = "选择";
            this.gvcFlag.FieldName = "Flag";
            this.gvcFlag.Name = "gvcFlag";
            this.gvcFlag.Visible = true;
            this.gvcFlag.VisibleIndex = 0;
            this.gvcFlag.Width = 52;
            // 
            // gvcBillNo
            // 
            this.gvcBillNo.Caption = "波次号";
            this.gvcBillNo.FieldName = "BillNo";
            this.gvcBillNo.Name = "gvcBillNo";
            this.gvcBillNo.Visible = true;
            this.gvcBillNo.VisibleIndex = 1;
            this.gvcBillNo.Width = 52;
            // 
            // gvcStockName
            // 
            this.gvcStockName.Caption = "仓库";
            this.gvcStockName.FieldName = "StockName";
            this.gvcStockName.Name = "gvcStockName";
            this.gvcStockName.Visible = true;
            this.gvcStockName.VisibleIndex = 2;
            this.gvcStockName.Width = 52;
            // 
            // gvcBillDate
            // 
            this.gvcBillDate.Caption = "开单日期";
            this.gvcBillDate.FieldName = "BillDate";
            this.gvcBillDate.Name = "gvcBillDate";
            this.gvcBillDate.Visible = true;
            this.gvcBillDate.VisibleIndex = 3;
            this.gvcBillDate.Width = 52;
            // 
            // gvcProjectStatus
            // 
            this.gvcProjectStatus.Caption = "波次状态";
            this.gvcProjectStatus.FieldName = "ProjectStatus";
            this.gvcProjectStatus.Name = "gvcProjectStatus";
            this.gvcProjectStatus.Width = 45;
            // 
            // gvcReceiptStatusName
            // 
            this.gvcReceiptStatusName.Caption = "收货状态";
            this.gvcReceiptStatusName.FieldName = "ReceiptStatusName";
            this.gvcReceiptStatusName.Name = "gvcReceiptStatusName";
            this.gvcReceiptStatusName.Visible = true;
            this.gvcReceiptStatusName.VisibleIndex = 4;
            this.gvcReceiptStatusName.Width = 88;
            // 
            // gvcSourceBillNo
            // 
            this.gvcSourceBillNo.Caption = "收货来源单";
            this.gvcSourceBillNo.FieldName = "SourceBillNo";
            this.gvcSourceBillNo.Name = "gvcSourceBillNo";
            this.gvcSourceBillNo.Visible = true;
            this.gvcSourceBillNo.VisibleIndex = 5;
            this.gvcSourceBillNo.Width = 78;
            // 
            // gvcVendCustID
            // 
            this.gvcVendCustID.Caption = "收货往来单位";
            this.gvcVendCustID.FieldName = "ShortName";
            this.gvcVendCustID.Name = "gvcVendCustID";
            this.gvcVendCustID.Visible = true;
            this.gvcVendCustID.VisibleIndex = 6;
            this.gvcVendCustID.Width = 39;
            // 
            // gvcBillTypeName
            // 
            this.gvcBillTypeName.Caption = "收货单类型";
            this.gvcBillTypeName.FieldName = "BillTypeName";
            this.gvcBillTypeName.Name = "gvcBillTypeName";
            this.gvcBillTypeName.Visible = true;
            this.gvcBillTypeName.VisibleIndex = 8;
            this.gvcBillTypeName.Width = 52;
            // 
            // gvcSumQty
            // 
            this.gvcSumQty.Caption = "数量";
            this.gvcSumQty.FieldName = "Qty";
            this.gvcSumQty.Name = "gvcSumQty";
            this.gvcSumQty.Visible = true;
            this.gvcSumQty.VisibleIndex = 9;
            // 
            // gvcSumInQty
            // 
            this.gvcSumInQty.Caption = "实收数量";
            this.gvcSumInQty.FieldName = "InQty";
            this.gvcSumInQty.Name = "gvcSumInQty";
            this.gvcSumInQty.Visible = true;
            this.gvcSumInQty.VisibleIndex = 10;
            // 
            // gvcBoxQty
            // 
            this.gvcBoxQty.Caption = "箱数";
            this.gvcBoxQty.FieldName = "BoxQty";
            this.gvcBoxQty.Name = "gvcBoxQty";
            this.gvcBoxQty.Visible = true;
            this.gvcBoxQty.VisibleIndex = 11;
            // 
            // gvcDifSumQty
            // 
            this.gvcDifSumQty.Caption = "差异数量";
            this.gvcDifSumQty.FieldName = "DifSumQty";
            this.gvcDifSumQty.Name = "gvcDifSumQty";
            this.gvcDifSumQty.Visible = true;
            this.gvcDifSumQty.VisibleIndex = 12;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.MenuManager = this.barManager1;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(329, 316);
            this.grdDetail.TabIndex = 6;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcMaterialID,
            this.gvcMaterialCode,
            this.gvcSizeName,
            this.gvcQty,
            this.gvcInQty,
            this.gvcDifQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowAutoFilterRow = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcMaterialID
            // 
            this.gvcMaterialID.Caption = "货品ID";
            this.gvcMaterialID.FieldName = "MaterialID";
            this.gvcMaterialID.Name = "gvcMaterialID";
            this.gvcMaterialID.Visible = true;
            this.gvcMaterialID.VisibleIndex = 0;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 1;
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
            // gvcInQty
            // 
            this.gvcInQty.Caption = "实收数量";
            this.gvcInQty.FieldName = "InQty";
            this.gvcInQty.Name = "gvcInQty";
            this.gvcInQty.Visible = true;
            this.gvcInQty.VisibleIndex = 4;
            // 
            // gvcDifQty
            // 
            this.gvcDifQty.Caption = "差异数量";
            this.gvcDifQty.FieldName = "DifQty";
            this.gvcDifQty.Name = "gvcDifQty";
            this.gvcDifQty.Visible = true;
            this.gvcDifQty.VisibleIndex = 5;
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.splitContainerControl1);
            this.xtraScrollableControl2.Controls.Add(this.popupCControl);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 200);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(941, 316);
            this.xtraScrollableControl2.TabIndex = 7;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.grdMaster);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.grdDetail);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(941, 316);
            this.splitContainerControl1.SplitterPosition = 606;
            this.splitContainerControl1.TabIndex = 9;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // popupCControl
            // 
            this.popupCControl.Controls.Add(this.grdSelect);
            this.popupCControl.Controls.Add(this.pnlSelect);
            this.popupCControl.Location = new System.Drawing.Point(12, 56);
            this.popupCControl.Name = "popupCControl";
            this.popupCControl.Size = new System.Drawing.Size(364, 200);
            this.popupCControl.TabIndex = 8;
            // 
            // grdSelect
            // 
            this.grdSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSelect.Location = new System.Drawing.Point(0, 0);
            this.grdSelect.MainView = this.gvSelect;
            this.grdSelect.Name = "grdSelect";
            this.grdSelect.Size = new System.Drawing.Size(364, 170);
            this.grdSelect.TabIndex = 0;
            this.grdSelect.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSelect});
            // 
            // gvSelect
            // 
            this.gvSelect.GridControl = this.grdSelect;
            this.gvSelect.Name = "gvSelect";
            this.gvSelect.OptionsView.ShowGroupPanel = false;
            // 
            // pnlSelect
            // 
            this.pnlSelect.Controls.Add(this.BtnSelectCancel);
            this.pnlSelect.Controls.Add(this.BtnSelectOK);
            this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelect.Location = new System.Drawing.Point(0, 170);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(364, 30);
            this.pnlSelect.TabIndex = 1;
            // 
            // BtnSelectCancel
            // 
            this.BtnSelectCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSelectCancel.Location = new System.Drawing.Point(300, 4);
            this.BtnSelectCancel.Name = "BtnSelectCancel";
            this.BtnSelectCancel.Size = new System.Drawing.Size(60, 21);
            this.BtnSelectCancel.TabIndex = 1;
            this.BtnSelectCancel.Text = "取消";
            // 
            // BtnSelectOK
            // 
            this.BtnSelectOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSelectOK.Location = new System.Drawing.Point(234, 4);
            this.BtnSelectOK.Name = "BtnSelectOK";
            this.BtnSelectOK.Size = new System.Drawing.Size(60, 21);
            this.BtnSelectOK.TabIndex = 0;
            this.BtnSelectOK.Text = "确定";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lklMSReSelect);
            this.panelControl1.Controls.Add(this.lklMSCancleAll);
            this.panelControl1.Controls.Add(this.lklSelectAll);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 175);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(941, 25);
            this.panelControl1.TabIndex = 482;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(347, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(425, 12);
            this.label1.TabIndex = 482;
            this.label1.Text = "(注：在有串码收货时，收货来源单为空值，收货确认先确定串码的收货来源单)";
            // 
            // gluSelSourceBill
            // 
            this.gluSelSourceBill.Location = new System.Drawing.Point(123, 4);
            this.gluSelSourceBill.MenuManager = this.barManager1;
            this.gluSelSourceBill.Name = "gluSelSourceBill";
            this.gluSelSourceBill.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluSelSourceBill.Properties.NullText = "";
            this.gluSelSourceBill.Properties.PopupFormMinSize = new System.Drawing.Size(400, 0);
            this.gluSelSourceBill.Properties.View = this.gridLookUpEdit1View;
            this.gluSelSourceBill.Size = new System.Drawing.Size(214, 21);
            this.gluSelSourceBill.TabIndex = 481;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // lklSelSourceBill
            // 
            this.lklSelSourceBill.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lklSelSourceBill.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklSelSourceBill.Location = new System.Drawing.Point(9, 6);
            this.lklSelSourceBill.Name = "lklSelSourceBill";
            this.lklSelSourceBill.Size = new System.Drawing.Size(108, 18);
            this.lklSelSourceBill.TabIndex = 480;
            this.lklSelSourceBill.TabStop = true;
            this.lklSelSourceBill.Text = "统一收货来源单";
            this.lklSelSourceBill.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSourceBillNo
            // 
            this.pnlSourceBillNo.Controls.Add(this.label1);
            this.pnlSourceBillNo.Controls.Add(this.gluSelSourceBill);
            this.pnlSourceBillNo.Controls.Add(this.lklSelSourceBill);
            this.pnlSourceBillNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSourceBillNo.Location = new System.Drawing.Point(0, 147);
            this.pnlSourceBillNo.Name = "pnlSourceBillNo";
            this.pnlSourceBillNo.Size = new System.Drawing.Size(941, 28);
            this.pnlSourceBillNo.TabIndex = 484;
            // 
            // gvcManualBillNo
            // 
            this.gvcManualBillNo.Caption = "手工单号";
            this.gvcManualBillNo.FieldName = "ManualBillNo";
            this.gvcManualBillNo.Name = "gvcManualBillNo";
            this.gvcManualBillNo.Visible = true;
            this.gvcManualBillNo.VisibleIndex = 7;
            // 
            // FrmWMS_MaterialRecConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 516);
            this.Controls.Add(this.xtraScrollableControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pnlSourceBillNo);
            this.Controls.Add(this.pnlMaster);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmWMS_MaterialRecConfirm";
            this.Text = "收货确认";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            this.pnlMaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceBillno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.xtraScrollableControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupCControl)).EndInit();
            this.popupCControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSelect)).EndInit();
            this.pnlSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gluSelSourceBill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSourceBillNo)).EndInit();
            this.pnlSourceBillNo.ResumeLayout(false);
            this.pnlSourceBillNo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        protected System.Windows.Forms.ImageList HKToolImageList;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraGrid.GridControl grdMaster;
        /// <summary>
        /// Master grid view; its Flag column uses the 0/1 check editor set up in InitControl.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvMaster;
        private DevExpress.XtraGrid.GridControl grdDetail;
        /// <summary>
        /// Detail grid view, filtered through dvDetail.RowFilter to the focused master row.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraEditors.XtraScrollableControl pnlMaster;
        private System.Windows.Forms.Label lblProBillNo;
        private DevExpress.XtraEditors.DateEdit dteBillDateE;
        private System.Windows.Forms.Label lblBillDate;
        private DevExpress.XtraEditors.DateEdit dteBillDateS;
        private DevExpress.XtraEditors.DateEdit dteProDateE;
        private System.Windows.Forms.Label lblBegDate;
        private DevExpress.XtraEditors.DateEdit dteProDateS;
        private HK.Controls.PopupLookUpEdit plu_StockID;
        private System.Windows.Forms.Label lblStockName;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.LinkLabel lklMSReSelect;
        private System.Windows.Forms.LinkLabel lklMSCancleAll;
        private System.Windows.Forms.LinkLabel lklSelectAll;
        /// <summary>
        /// Bound to Flag, the tick that every Flag = 1 selection in this form reads.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gvcFlag;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStockName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillDate;
        private DevExpress.XtraGrid.Columns.GridColumn gvcProjectStatus;
        /// <summary>
        /// Bound to SourceBillNo; BtnSelectOK_Click and BtnSelectCancel_Click close the popup
        /// through this column's editor.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gvcSourceBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcVendCustID;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialID;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcInQty;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarLargeButtonItem BtnExit;
        private DevExpress.XtraBars.BarLargeButtonItem BtnSearch;
        private DevExpress.XtraBars.BarLargeButtonItem BtnPost;
        private DevExpress.XtraBars.BarLargeButtonItem BtnCancel;
        private DevExpress.XtraBars.BarLargeButtonItem BtnConfim;
        private DevExpress.XtraBars.BarLargeButtonItem BtnHelp;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Hosts grdSelect and the OK/Cancel panel used for choosing a source bill for one row.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerControl popupCControl;
        private DevExpress.XtraGrid.GridControl grdSelect;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSelect;
        private DevExpress.XtraEditors.XtraScrollableControl pnlSelect;
        private DevExpress.XtraEditors.SimpleButton BtnSelectCancel;
        private DevExpress.XtraEditors.SimpleButton BtnSelectOK;
        private System.Windows.Forms.LinkLabel lklSelSourceBill;
        /// <summary>
        /// Bulk source-bill list; it is emptied on every tick change and refilled by BindGridLookUp
        /// when it opens.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit gluSelSourceBill;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gvcReceiptStatusName;
        /// <summary>
        /// Receipt-status filter, sent as parameter 7 of the search.
        /// </summary>
        private HK.Controls.PopupLookUpEdit plu_RecStatus;
        private System.Windows.Forms.Label lblRecStatus;
        /// <summary>
        /// Multi-select wave filter, refilled by GetProBillData whenever the stock changes.
        /// </summary>
        private HK.Controls.PopupLookUpEdit plu_ProBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSumQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSumInQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxQty;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.PanelControl pnlSourceBillNo;
        private System.Windows.Forms.Label lblSourceBillno;
        private HK.Controls.PopupLookUpEdit pluOutStock;
        private System.Windows.Forms.Label lbloutstock;
        private HK.Controls.PopupLookUpEdit pluInVendCustID;
        private System.Windows.Forms.Label lblVendCust;
        /// <summary>
        /// Free-text source bill number, trimmed and sent as parameter 10 of the search.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSourceBillno;
        /// <summary>
        /// Runs BtnDeleteSourceBill_ItemClick for the single ticked row.
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem BtnDeleteSourceBill;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDifSumQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDifQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcManualBillNo;
        #endregion


    }
}
