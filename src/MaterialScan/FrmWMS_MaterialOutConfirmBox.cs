/*
 * Shows picking tasks for shipping by box and lets the user either finish whole source bills or
 * confirm selected boxes. A search turns the filter controls into twelve positional conditions and
 * loads the master rows through the expand-base operation. Focusing a master row then loads that
 * row's goods and box detail tables through a second operation. The master Flag column and the box
 * BoxSelect column hold 0 or 1 and are written straight into the bound rows, and checking a master
 * row preselects its boxes. Both confirm buttons validate, copy the checked rows into a new table,
 * pass it to WMS_BuildInvOutBillBox and reload the search on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using FacPUB;
using FacBillExpand;

using CommonCls;

using DevExpress.XtraBars;
using DevExpress.Utils;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 成箱出货确认
    /// </summary>
    public class FrmWMS_MaterialOutConfirmBox : FrmWMS_Base
    {
        #region 变量
        /// <summary>
        /// Module code passed to WMS_ScanParam.GetProjectBill when GetProBillData fills the
        /// wave-number lookup.
        /// </summary>
        private string BillmoduleCode = "WMS_MaterialOutConfirm";            //对应档案编码

        //供应商往来单位条件
        private const string VendorFilter = "(VendProperty like '%1%') ";
        //客户往来单位条件
        private const string CustomerFilter = "(CustProperty like '%1%' Or CustProperty like '%2%' Or CustProperty like '%5%' Or CustProperty like '%6%') ";

        /// <summary>
        /// Runs the named server operations that return the search result and the per-row details.
        /// It is created at the end of the constructor, before any button can be clicked.
        /// </summary>
        private FacBillExpand.FacExpandBase objExpandBase;

        /// <summary>
        /// Result table of the last search, one row per wave and source bill; its Flag column
        /// drives the finish confirmation. It is null when the last search did not return exactly
        /// one table.
        /// </summary>
        private DataTable dtMaster = null;                                  //datasource
        private DataView dvMaster = null;

        /// <summary>
        /// Goods detail of the focused master row, replaced each time the focus moves.
        /// </summary>
        private DataTable dtDetail = null;                                  //datasource
        private DataView dvDetail = null;

        /// <summary>
        /// Box detail of the focused master row; its BoxSelect and OutStatus columns decide which
        /// boxes the box confirmation sends.
        /// </summary>
        private DataTable dtBoxDetail = null;
        private DataView dvBoxDetail = null;

        #endregion

        #region 构造函数
        /// <summary>
        /// The designer setup must run first, because the caption and binding steps that follow
        /// write into the controls it creates.
        /// </summary>
        public FrmWMS_MaterialOutConfirmBox()
        {
            InitializeComponent();
            InitLanguage();

            InitControl();

            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
        }

        /// <summary>
        /// Binds every filter lookup, sets the default dates and stock, loads the wave list,
        /// formats the three grids and wires all events. The check-box editors map unchecked to 0
        /// and checked to 1, so the grid stores integers that the row filters " Flag = 1 " and "
        /// BoxSelect = 1 " can match.
        /// </summary>
        private void InitControl()
        {
            plu_StockID.FormModuleCode = "WMS_ProjectGuide";
            plu_StockID.LookUpClose += new LANDERA.Controls.LookUpControl.UCLookUpBase.LookUpClosed(plu_StockID_LookUpClose);
            FrmWMSPublic.BindStock(plu_StockID);

            // Outbound status lookup, limited to states whose fixed flag is WMS_OutStatus; opening
            // it right after binding makes the current value show.
            HKControlBind.BindBC_EvaState(plu_OutStatus, null, null
            , string.Format("StateFixFlag = '{0}'", "WMS_OutStatus")
            , true, "0"
            , plu_LookUpOpen, plu_LookUpRefresh, plu_LookUpOpenBase);
            plu_LookUpOpen(plu_OutStatus, null);  //绑定之后打开，先显示值

            // Bill status lookup built from the billState states, leaving out IDs -1, 8, 9 and 10.
            HKControlBind.BindBC_EvaState(pluBillStatus, null, null
            , string.Format("StateFixFlag = '{0}' and StateID not in (-1,8,9,10) ", "billState")
            , true, "0"
            , plu_LookUpOpen, plu_LookUpRefresh, plu_LookUpOpenBase);
            plu_LookUpOpen(plu_OutStatus, null);  //绑定之后打开，先显示值

            // Receiving-stock lookup that leaves out the stock whose code is OOSS.
            HKControlBind.BindStock(pluInStock, null, null
                , string.Format(" StockCode <> '{0}' ", "OOSS"), 
                true, "0", plu_LookUpOpen, plu_LookUpRefresh, null, true);

            // Trading-partner lookup for the current company, limited to rows that match either
            // the vendor or the customer property pattern. Each pattern is a LIKE test for a digit
            // anywhere in the property text.
            string sWhere = string.Format(" CompanyID = '{0}' and ({1}  OR  {2})"
                , SysParam.Company, /*供应商*/VendorFilter, /*客户*/CustomerFilter);
            HKControlBind.BindingPopupLookUpEdit(pluInVendCustID
                , "VendCustID", "VendCustCode", "ShortName", "CustomerAndVendor", sWhere, "", "100;100"
                , "VendCustCode;ShortName", CommonCls.GetRes.GetInfo("CodeList")
                , "VendCustID", "VendCustCode", "ShortName", true, "0", null, null, false
                , plu_LookUpOpen, plu_LookUpRefresh, plu_LookUpOpenBase, true);

            // The default task-date range runs from three days ago to tomorrow, stored as short
            // date strings.
            dteProDateS.EditValue = DateTime.Now.AddDays(-3.0).ToShortDateString();
            dteProDateE.EditValue = DateTime.Now.AddDays(1.0).ToShortDateString();

            // The stock starts from the scan parameters. GetProBillData reads
            // plu_StockID.WhereValue, so these values must be set before it runs.
            plu_StockID.IDValue = WMS_ScanParam.StockID;
            plu_StockID.CodeValue = WMS_ScanParam.StockCode;
            plu_StockID.NameValue = WMS_ScanParam.StockName;

            GetProBillData();

            SetDefaultGridViewOption(gvMaster, true, true);
            SetDefaultGridViewOption(gvDetail, false, true);

            SetDefaultGridViewOption(gvBoxDetail, true, true);

            // Gives the quantity columns of all three grids the same display format and summary
            // items.
            SetGridColumnQtyDisplayFormat(gvcQty, gvcOutQty, gvcBoxQty, gvcSumBoxQty, gvcSumOutQty, gvcSumQty, gvcBoxMaterialQty,gvcOutTranQty); 
            SetGridColumnQtySummaryItem(gvcQty, gvcOutQty, gvcBoxQty, gvcSumBoxQty, gvcSumOutQty, gvcSumQty, gvcBoxMaterialQty, gvcOutTranQty); 

            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit reVue = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            reVue.ValueUnchecked = 0;
            reVue.ValueChecked = 1;
            // Changing a master check also reselects that row's boxes, through
            // Flag_EditValueChanging.
            reVue.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(Flag_EditValueChanging);
            gvcFlag.ColumnEdit = reVue;
            gvcFlag.OptionsColumn.ReadOnly = false;

            
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit reVue2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            reVue2.ValueUnchecked = 0;
            reVue2.ValueChecked = 1;
            // A box check only updates the focused box row.
            reVue2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(BoxSelect_EditValueChanging);
            gvcBoxSelect.ColumnEdit = reVue2;
            gvcBoxSelect.OptionsColumn.ReadOnly = false;  
            

            BtnSearch.ItemClick += new ItemClickEventHandler(BtnSearch_ItemClick);
            BtnExport.ItemClick += new ItemClickEventHandler(BtnExport_ItemClick);
            BtnExit.ItemClick += new ItemClickEventHandler(BtnExit_ItemClick);
            BtnConfirm.ItemClick += new ItemClickEventHandler(BtnConfim_ItemClick);
            BtnBoxConfirm.ItemClick += new ItemClickEventHandler(BtnBoxConfirm_ItemClick);

            menuExportDetail.ItemClick += new ItemClickEventHandler(menuExportDetail_ItemClick);
            menuExportBoxDetail.ItemClick += new ItemClickEventHandler(menuExportBoxDetail_ItemClick);

            lklMSCancleAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lklMSCancleAll_LinkClicked);
            lklMSReSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(lklMSReSelect_LinkClicked);
            lklSelectAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lklSelectAll_LinkClicked);

            // Moving the focus in the master grid reloads both detail grids.
            gvMaster.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gvMaster_FocusedRowChanged);

            // The left panel takes two thirds of the primary screen width, so 1920 pixels gives
            // 1280. The value 600 is used if the width reads as zero or less.
            int Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            if (Width > 0) splitContainerControl1.SplitterPosition = Width * 2 / 3;
            else splitContainerControl1.SplitterPosition = 600;

            gvDetail.BestFitColumns();
            gvMaster.BestFitColumns();
            gvBoxDetail.BestFitColumns();

        }

        /// <summary>
        /// Loads captions from the resource lookups. The hints copy the captions, so they must be
        /// set after them.
        /// </summary>
        private void InitLanguage()
        {
            this.BtnExit.Caption = FrmPUB.FrmGetRes.GetInfo("formToolBtn1");
            this.BtnSearch.Caption = FrmWMS_Base.GetInfo("BtnSearch") + @"(&R)";
            this.BtnExport.Caption = FrmPUB.FrmGetRes.GetInfo("MenuExport");
            this.BtnConfirm.Caption = FrmWMS_Base.GetInfo("OutFinish");
            this.BtnBoxConfirm.Caption = FrmWMS_Base.GetInfo("BoxOutConfirm");
            this.BtnHelp.Caption = FrmPUB.FrmGetRes.GetInfo("formToolBtn26");
            this.menuExportDetail.Caption = FrmWMS_Base.GetInfo("ExportSizeDetail");
            this.menuExportBoxDetail.Caption = FrmWMS_Base.GetInfo("ExportBoxDetail");
            //
            lblBegDate.Text = FrmWMS_Base.GetInfo("WMS_BatchSelPersGroup5");
            lblStockName.Text = FrmWMS_Base.GetInfo("outconfirm2");
            lblProBillNo.Text = FrmWMS_Base.GetInfo("outconfirm1");
            lblBillDate.Text = FrmWMS_Base.GetInfo("outconfirm4");
            lblOutStatus.Text = FrmWMS_Base.GetInfo("outconfirm5");
            //
            lblBillStatus.Text = FrmWMS_Base.GetInfo("outconfirm6");
            lblVendCust.Text = FrmWMS_Base.GetInfo("outconfirmInVendCust");
            lblSourceBillno.Text = FrmWMS_Base.GetInfo("outconfirmSourceBillno");
            lblinstock.Text = FrmWMS_Base.GetInfo("outconfirmInStock");
            //
            BtnHelp.Hint = this.BtnHelp.Caption;
            BtnSearch.Hint = this.BtnSearch.Caption;
            BtnExport.Hint = this.BtnExport.Caption;
            BtnExit.Hint = this.BtnExit.Caption;
            BtnConfirm.Hint = this.BtnConfirm.Caption;
            BtnBoxConfirm.Hint = this.BtnBoxConfirm.Caption;
            //
            gvcFlag.Caption = FrmWMS_Base.GetInfo("Select");
            gvcBillDate.Caption = FrmWMS_Base.GetInfo("GTProjectDate");
            gvcBillNo.Caption = FrmWMS_Base.GetInfo("WaveBillNo");
            gvcBillStatusName.Caption = FrmWMS_Base.GetInfo("outconfirm6");
            gvcBillTypeName.Caption = FrmWMS_Base.GetInfo("SourceBillTypeID");
            gvcVendCustID.Caption = FrmWMS_Base.GetInfo("GTExchangeObject");
            gvcSourceBillNo.Caption = FrmWMS_Base.GetInfo("GTSourceBillNo");
            gvcStockName.Caption = FrmWMS_Base.GetInfo("Stock");
            gvcOutStatusName.Caption = FrmWMS_Base.GetInfo("outconfirm5");
            gvcQty.Caption = FrmWMS_Base.GetInfo("Qty");
            gvcSumOutQty.Caption = FrmWMS_Base.GetInfo("WMS_MaterialPick") + FrmWMS_Base.GetInfo("Qty");
            gvcBoxMaterialQty.Caption = FrmWMS_Base.GetInfo("BoxMaterialQty");
            gvcSumBoxQty.Caption = FrmWMS_Base.GetInfo("SumBoxQty");
            gvcOutTranQty.Caption = FrmWMS_Base.GetInfo("OutTranBoxQty");
            gvcCardQty.Caption = FrmWMS_Base.GetInfo("LoadCarBoxQty");
            gvcOutPersonnel.Caption = FrmWMS_Base.GetInfo("GTDispatchPerson");
            gvcOutTranTime.Caption = FrmWMS_Base.GetInfo("OutTranTime");
            gvcMaterialCode.Caption = FrmWMS_Base.GetInfo("MaterialCode");
            gvcMaterialID.Caption = FrmWMS_Base.GetInfo("MaterialID");
            gvcSizeName.Caption = FrmWMS_Base.GetInfo("MaterialSizeCode");
            gvcSumQty.Caption = FrmWMS_Base.GetInfo("Qty");
            gvcOutQty.Caption = FrmWMS_Base.GetInfo("WMS_MaterialPick") + FrmWMS_Base.GetInfo("Qty");
            gvcBoxQty.Caption = FrmWMS_Base.GetInfo("BoxMaterialQty");
            //箱号明细
            gvcBoxSelect.Caption = FrmWMS_Base.GetInfo("Select");
            gvcBoxCode.Caption = FrmWMS_Base.GetInfo("BoxCode");
            gvcOutStatus.Caption = FrmWMS_Base.GetInfo("outconfirm5");
            gvcBoxOutPersonnel.Caption = FrmWMS_Base.GetInfo("GTDispatchPerson");
            gvcBoxOutTime.Caption = FrmWMS_Base.GetInfo("OutTranTime");
            gvcNewSourceBillNo.Caption = FrmWMS_Base.GetInfo("NewSourceBillNo");
            gvcNewSourceBillTypeName.Caption = FrmWMS_Base.GetInfo("NewSourceBillType");
            gvcOutBillNo.Caption = FrmWMS_Base.GetInfo("OutBillNo");
            gvcOutBillTypeName.Caption = FrmWMS_Base.GetInfo("OutBillType");
        }
        #endregion 

        #region 仓库查询后，与之相关的字段要重新查询(处理了弹出框没有行数不能关闭问题)
        /// <summary>
        /// A new stock choice changes which wave numbers apply, so the wave lookup is rebuilt.
        /// </summary>
        private void plu_StockID_LookUpClose(object sender, LANDERA.Controls.LookUpEventArgs e)
        {
            GetProBillData();
        }

        /// <summary>
        /// 得到波次出货单信息
        /// </summary>
        private void GetProBillData()
        {
            //将之前的所有信息先进行清空
            plu_ProBillNo.CodeValue = "";
            plu_ProBillNo.NameValue = "";
            plu_ProBillNo.IDValue = "";

            // Wave numbers are loaded for the chosen stock's WhereValue. The ID, code and name
            // fields all map to BillNo.
            DataTable dt = WMS_ScanParam.GetProjectBill(this.BillmoduleCode, "", plu_StockID.WhereValue); //这里不要变，用的处理波次号的单据
            plu_ProBillNo.Caption = "";

            plu_ProBillNo.DataSource = dt;
            plu_ProBillNo.SplitSymbol = ";";
            plu_ProBillNo.ColumnWidthList = "100";
            plu_ProBillNo.ShowFieldList = "BillNo";
            plu_ProBillNo.ShowTitleList = lblProBillNo.Text;
            plu_ProBillNo.ShowCodeField = true;
            plu_ProBillNo.IDField = "BillNo";
            plu_ProBillNo.CodeField = "BillNo";
            plu_ProBillNo.NameField = "BillNo";
            // Several waves can be picked at once, which is why GetMaterialOutData passes the
            // lookup's WhereValue rather than a single number.
            plu_ProBillNo.MoreSelect = true;
            plu_ProBillNo.ControlSelectType = "0";
            plu_ProBillNo.IsAppendCaption = false;
            plu_ProBillNo.Active();

        }
        #endregion 

        #region 控件事件函数
        /// <summary>
        /// 行头选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Flag_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Runs before the grid commits the edit, so the new value is written into the focused
            // row by hand and EndEdit commits it. The box selection is then recomputed for the
            // same wave, source bill and source bill type.
            if (e != null && e.NewValue != null)
            {
                if (gvMaster.FocusedRowHandle >= 0)
                {
                    DataRowView dr = (DataRowView)gvMaster.GetFocusedRow();
                    dr.Row["Flag"] = e.NewValue;

                    dr.EndEdit();

                    string BillNo = dr["BillNo"].ToString().Trim();
                    string SourceBillNo = dr["SourceBillNo"].ToString().Trim();
                    string SourceBillTypeID = dr["SourceBillTypeID"].ToString().Trim();
                    // The filter keys are columns the box table shares with the master row. For
                    // example, wave W1, source S1 and type 2 give BillNo ='W1' and SourceBillNo =
                    // 'S1' and SourceBillTypeID = '2'.
                    string rowFilter = " BillNo ='" + BillNo + "' and SourceBillNo = '" + SourceBillNo
                        + "' and SourceBillTypeID = '" + SourceBillTypeID + "' ";

                    ChangeBoxSelectWithSourceBillFlag(dr.Row["Flag"].ToString(), rowFilter);

                }
            }
        }

        /// <summary>
        /// Checking a master row marks only those of its boxes whose OutStatus is "1" and unmarks
        /// its other boxes. Unchecking clears BoxSelect on every box row in the table, not only
        /// that row's boxes. For example, boxes with OutStatus 1, 2, 1 become selected 1, 0, 1.
        /// </summary>
        private void ChangeBoxSelectWithSourceBillFlag(string Flag,string rowFilter)
        {
            if ("1" == Flag)
            {
                DataRow[] drBox = dtBoxDetail.Select(rowFilter);
                foreach (DataRow dr in drBox)
                {
                    string sOutStatus = dr["OutStatus"].ToString();
                    if ("1" == sOutStatus) { dr["BoxSelect"] = 1; }
                    else { dr["BoxSelect"] = 0; }
                }
            }
            else
            {
                foreach (DataRow dr in dtBoxDetail.Rows)
                {
                    dr["BoxSelect"] = 0;
                }
            }
        }

        /// <summary>
        /// 明细表勾选事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BoxSelect_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Writes the new check value into the focused box row and commits it, so
            // CheckData4BoxConfirm sees it in dtBoxDetail.
            if (e != null && e.NewValue != null)
            {
                if (gvBoxDetail.FocusedRowHandle >= 0)
                {
                    DataRowView dr = (DataRowView)gvBoxDetail.GetFocusedRow();
                    dr.Row["BoxSelect"] = e.NewValue;
                    dr.EndEdit();

                }
            }
        }

        private void BtnExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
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
        /// 全清
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklMSCancleAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(0);
        }
        /// <summary>
        /// 选择操作
        /// </summary>
        /// <param name="_type"></param>
        private void SelectData(int _type)
        {
            // A _type of 0 clears every Flag, 1 sets every Flag, and 2 inverts each one. The loop
            // walks DefaultView, so only rows passing the current view filter change, and box
            // selections are left as they are. An invert turns flags 0, 1, 1 into 1, 0, 0.
            if (dtMaster != null && dtMaster.DefaultView.Count > 0 && gvMaster.RowCount > 0)
            {
                for (int i = 0; i < dtMaster.DefaultView.Count; i++)
                {
                    if (_type == 2)  //反选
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
                    else
                    {
                        // Rows already at the target value are skipped, so only rows that change
                        // are ended.
                        if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) != _type)
                        {
                            dtMaster.DefaultView[i]["Flag"] = _type;
                            dtMaster.DefaultView[i].EndEdit();
                        }
                    }
                }
            }
        }
        #endregion 

        #region 查询-导出
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnSearch_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A stock is required before searching. The message is the stock label followed by the
            // shared not-exist text.
            if (plu_StockID.IdTextEdit.Text.Trim() == string.Empty)
            {
                HKMessageBox.Show(lblStockName.Text + HKMsgInfo.GetResString(HKTipInfo.SYS_NOT_ISEXIT));
                return;
            }

            DevExpress.Utils.WaitDialogForm win = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"),
                FrmWMS_Base.GetInfo("TitleDataLoad"));
            // The wait dialog closes in finally even when the search throws, and the exception
            // still propagates.
            try
            {
                GetMaterialOutData();
            }
            finally
            {
                win.Close();
                win = null;
            }

        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnExport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The toolbar button exports the master grid, and its drop-down items export the goods
            // and box grids; all three use the name Detail.
            FrmWMS_Base.Export2Excel(gvMaster, "Detail");
        }

        void menuExportDetail_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmWMS_Base.Export2Excel(gvDetail, "Detail");
        }

        void menuExportBoxDetail_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmWMS_Base.Export2Excel(gvBoxDetail, "Detail");
        }

        #endregion

        #region 数据处理
        private void GetMaterialOutData()
        {
            // The server operation fixes the twelve positions: company, wave, bill-date range,
            // task-date range, stock, outbound status, bill status, trading partner, receiving
            // stock and source bill number. An empty string leaves that condition out.
            string[] parms = new string[] { "", "", "", "", "", "", "", "", "", "", "", "" };
            parms[0] = SysParam.Company;
            if (plu_ProBillNo.IdTextEdit.Text.Trim() != string.Empty)
            {
                parms[1] = plu_ProBillNo.WhereValue;
            }
            if (dteBillDateS.Text.Trim() != string.Empty)
            {
                parms[2] = dteBillDateS.Text;
            }
            if (dteBillDateE.Text.Trim() != string.Empty)
            {
                // Appending 23:59:59 makes the end date inclusive, so text D becomes D 23:59:59
                // and covers the whole day.
                parms[3] = dteBillDateE.Text + " 23:59:59";
            }
            if (dteProDateS.Text.Trim() != string.Empty)
            {
                parms[4] = dteProDateS.Text;
            }
            if (dteProDateE.Text.Trim() != string.Empty)
            {
                parms[5] = dteProDateE.Text + " 23:59:59";
            }
            if (plu_StockID.IdTextEdit.Text.Trim() != string.Empty)
            {
                parms[6] = plu_StockID.WhereValue;
            }
            if (plu_OutStatus.IdTextEdit.Text.Trim() != string.Empty)
            {
                parms[7] = plu_OutStatus.WhereValue;
            }
            if (pluBillStatus.IdTextEdit.Text.Trim() != string.Empty)
            {
                parms[8] = pluBillStatus.WhereValue;
            }
            if (!string.IsNullOrEmpty(pluInVendCustID.IdTextEdit.Text.Trim()))
            {
                parms[9] = pluInVendCustID.WhereValue;
            }
            if (!string.IsNullOrEmpty(pluInStock.IdTextEdit.Text.Trim()))
            {
                parms[10] = pluInStock.WhereValue;
            }
            if (!string.IsNullOrEmpty(txtSourceBillno.Text.Trim()))
            {
                parms[11] = txtSourceBillno.Text.Trim();
            }

            // Exactly one table is accepted. Any other result, including null, clears all three
            // grids.
            DataSet ds = objExpandBase.ExecEspecialOperate2("OutBoxConfrim_GetPickTaskOutBox",parms);

            if (ds != null && ds.Tables.Count == 1)
            {
                dtMaster = ds.Tables[0];

                // The detail tables are cleared before binding, so BindDetailData only rebinds the
                // master grid here. The details then come from the focus handler, called next with
                // null arguments, which loads them for whichever row the grid now focuses.
                dtDetail = null;
                dtBoxDetail = null;
                BindDetailData();
                gvMaster_FocusedRowChanged(null, null);
            }
            else
            {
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
        /// Binds the master view and, when both detail tables exist, filters the details to the
        /// master row. If there are no master or goods rows, the filter 1=2 matches nothing and
        /// empties both detail grids.
        /// </summary>
        private void BindDetailData()
        {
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

                string rowFilter = string.Empty;
                if (gvMaster.RowCount > 0 && dvDetail.Count > 0)
                {
                    // Uses dvMaster[0], the first row in view order, not the focused row.
                    DataRowView drv = dvMaster[0];
                    string BillNo = drv["BillNo"].ToString().Trim(); 
                    string SourceBillNo = drv["SourceBillNo"].ToString().Trim(); 
                    string SourceBillTypeID = drv["SourceBillTypeID"].ToString().Trim(); 

                    rowFilter = " BillNo ='" + BillNo + "' and SourceBillNo = '" + SourceBillNo
                       + "' and SourceBillTypeID = '" + SourceBillTypeID + "' ";

                    BindSizeDetailData(rowFilter);
                }
                else
                {
                    rowFilter = " 1=2 ";
                    BindSizeDetailData(rowFilter);
                }
            }
        }

        private void BindSizeDetailData(string rowFilter)
        {
            // Both views must exist, because the same filter is applied to the goods and box views
            // together. An empty string removes the filter.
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
        /// Returns early when there is no search result or no focused row. Both the BillNo and
        /// SourceBillNo columns must exist before the row is read.
        /// </summary>
        private void gvMaster_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Columns.Contains("BillNo") && dtMaster.Columns.Contains("SourceBillNo"))
            {
                DataRow row = gvMaster.GetFocusedDataRow();
                if (row == null)
                    return;

                // Company, wave, stock and source bill number identify the row's details for the
                // server operation.
                string[] parms = new string[4];
                parms[0] = SysParam.Company;
                parms[1] = row["BillNo"].ToString().Trim();
                parms[2] = row["StockID"].ToString().Trim();
                parms[3] = row["SourceBillNo"].ToString().Trim();

                DataSet ds = objExpandBase.ExecEspecialOperate2("OutBoxConfrim_GetPickTaskOutBox2", parms);

                // Two tables are expected, goods first and boxes second, and the empty filter
                // shows every returned row. Any other result clears both detail grids.
                if (ds != null && ds.Tables.Count == 2)
                {
                    dtDetail = ds.Tables[0];
                    dvDetail = dtDetail.DefaultView;

                    dtBoxDetail = ds.Tables[1];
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

        #region 出货确认
        /// <summary>
        /// 出货确认，Master
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnConfim_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The validation step can already finish the picking tasks of the checked rows before
            // CancelSourceBill runs, as OutFinishCheckData shows.
            if (OutFinishCheckData() == false)
            {
                return;
            }

            // The view's filter is swapped to copy only the checked rows and then restored, so the
            // user's current grid filter survives.
            string sFilter = dvMaster.RowFilter;
            dvMaster.RowFilter = " Flag = 1 ";
            DataTable dt = dvMaster.ToTable();
            dvMaster.RowFilter = sFilter;

            DevExpress.Utils.WaitDialogForm win = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"),
            FrmWMS_Base.GetInfo("TitleUpdateOutConfirmLoad"));
            try
            {
                WMS_BuildInvOutBillBox build = new WMS_BuildInvOutBillBox();
                // On success the search is reloaded and the wait dialog is closed before the
                // message, so the dialog does not stay over it. A false result shows nothing.
                // Exceptions are shown as their message, and finally closes the dialog if it is
                // still open.
                if (build.CancelSourceBill(dt))
                {
                    GetMaterialOutData();

                    win.Close(); win = null;
                    HKMessageBox.Show(FrmWMS_Base.GetInfo("WMS_MaterialOutConfirm1"));
                }

            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message);
            }
            finally
            {
                if (win != null)
                {
                    win.Close();
                    win = null;
                }
            }

        }

        private void BtnBoxConfirm_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Checks the selected boxes, beeps and asks for confirmation; answering No stops
            // without changes.
            if (CheckData4BoxConfirm() == false)
            {
                return;
            }

            FrmWMS_ScanBase.PlayBeep();
            if (HKMessageBox.Show(FrmWMS_Base.GetInfo("WMS_MaterialOutConfirm2"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Uses the same filter swap as the finish confirmation, copying only boxes with
            // BoxSelect = 1.
            string sFilter = dvBoxDetail.RowFilter;
            dvBoxDetail.RowFilter = " BoxSelect = 1 ";
            DataTable dt = dvBoxDetail.ToTable();
            dvBoxDetail.RowFilter = sFilter;

            DevExpress.Utils.WaitDialogForm win = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"),
            FrmWMS_Base.GetInfo("TitleUpdateOutConfirmLoad"));


            DataTable resultDT = null;
            try
            {
                WMS_BuildInvOutBillBox build = new WMS_BuildInvOutBillBox();
                // Passes true as the builder's second argument. Exceptions are not caught here and
                // leave the handler after finally closes the dialog.
                resultDT = build.BuildInvOutBill(dt,true);  //出货确认
            }
            finally
            {
                if (win != null)
                {
                    win.Close();
                    win = null;
                }
            }

            // Only the first result row is read. ErrorCode "1" means success and reloads the
            // search, any other code shows ErrorMsg, and a null or empty result counts as failure.
            if (resultDT == null || resultDT.Rows.Count <= 0)
            {
                HKMessageBox.Show("出货确认失败!");
            }
            else
            {
                DataRow dr = resultDT.Rows[ 0];
                if (dr["ErrorCode"].ToString() == "1")
                {
                    HKMessageBox.Show(FrmWMS_Base.GetInfo("WMS_MaterialOutConfirm1"));
                    GetMaterialOutData();
                }
                else
                {
                    string ErrorMsg = dr["ErrorMsg"].ToString();
                    HKMessageBox.Show("出货确认失败:" + ErrorMsg);
                }
            }
        }

        /// <summary>
        /// Checks run in order and the first failure returns false. Data must exist, and no row may
        /// have an empty SourceBillNo; this case gives no message. At least one row must be
        /// checked.
        /// </summary>
        private bool OutFinishCheckData()
        {
            if (dtMaster == null)
            {
                return false;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return false;
            }

            DataRow[] dr = dtMaster.Select(" SourceBillNo = '' ");
            if (dr.Length > 0)
            {
                return false;
            }

            dr = dtMaster.Select(" Flag = 1 ");
            if (dr.Length == 0)
            {
                HKMessageBox.Show(FrmWMS_Base.GetInfo("WMS_MaterialOutConfirm3"));
                return false;
            }
            // Compares the count of checked rows with the count of checked rows whose OutStatus is
            // not '2'. For example, 4 against 3 means one checked row is already at 2, so the
            // finish is refused.
            DataRow[] dr2 = dtMaster.Select(" Flag = 1 and OutStatus <> '2' ");
            if (dr.Length != dr2.Length)
            {
                HKMessageBox.Show(FrmWMS_Base.GetInfo("WMS_MaterialOutConfirm4"));
                return false;
            }
            // Rows are handled one by one. If a later row fails, earlier rows have already
            // finished their project task and person-task update.
            foreach (DataRow drr in dr2)
            {
                string BillNo = drr["BillNo"].ToString();
                string sSourceBillNo = drr["SourceBillNo"].ToString();
                string sSourceBillTypeID = drr["SourceBillTypeID"].ToString();

                // The source bill must have all its boxes confirmed and be in effect, and its
                // picking task must pass the state and quantity checks. Each failure names the
                // source bill in its message.
                if (!WMS_ScanParam.CheckBoxOutAllConfirm(sSourceBillNo, sSourceBillTypeID))
                {
                    HKMessageBox.Show(string.Format(FrmWMS_Base.GetInfo("WMS_MaterialOutConfirm13"), sSourceBillNo));
                    return false;
                }

                if (!WMS_ScanParam.CheckOutSourceBillNoBillStatus(sSourceBillNo, sSourceBillTypeID))
                {
                    HKMessageBox.Show(string.Format("出货来源单[{0}]未生效,不能出货确认!", sSourceBillNo));
                    return false;
                }
                 

                if (!WMS_ScanParam.ChecktPickTaskOutState(BillNo, sSourceBillNo, sSourceBillTypeID))
                {
                    HKMessageBox.Show(string.Format(FrmWMS_Base.GetInfo("WMS_MaterialOutConfirm5"), sSourceBillNo));
                    return false;
                }
                if (!WMS_ScanParam.ChecktPickTaskOutQty(BillNo, sSourceBillNo, sSourceBillTypeID))
                {
                    HKMessageBox.Show(string.Format(FrmWMS_Base.GetInfo("WMS_MaterialOutConfirm7"), sSourceBillNo));
                    return false;
                }

                string sMsg = "0";
                // The project task is finished inside this check. On success, the wave's
                // picking-person rows for the current company get status 2 and the current end
                // time. Quotes in the wave number are doubled before it goes into the SQL text.
                bool IsSuccess = WMS_ProjectTask.FinishProjectTask1("5", BillNo, sSourceBillNo, sSourceBillTypeID, out sMsg, "0");
                if (IsSuccess)
                {
                    string sUpdateSql = "Update Wms_PickTaskPerson Set EndDate = Getdate(), TaskStatus = 2 "
                        + " Where CompanyID = '{0}' And BillNo = '{1}'";
                    int RtnValue = FacPUB.Wordbook.ExecuteScalar<int>(string.Format(sUpdateSql, FacPUB.SysParam.Company, BillNo.Replace("'", "''")));
                }
            }

            return true;
        }

        /// <summary>
        /// Box confirmation needs master data and at least one selected box, and every selected box
        /// must have OutStatus '1'. The selection is read from the whole box table, not the
        /// filtered view. For example, three selected boxes with statuses 1, 1, 2 give 3 against 2
        /// and stop with a message.
        /// </summary>
        private bool CheckData4BoxConfirm()
        {
            if (dtMaster == null)
            {
                return false;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return false;
            }

            DataRow[] dr = dtBoxDetail.Select(" BoxSelect = 1 ");
            if (dr.Length == 0)
            {
                HKMessageBox.Show(FrmWMS_Base.GetInfo("WMS_MaterialOutConfirm3"));
                return false;
            }
            DataRow[] dr2 = dtBoxDetail.Select(" BoxSelect = 1 and OutStatus = '1' ");
            if (dr.Length != dr2.Length)
            {
                HKMessageBox.Show(FrmWMS_Base.GetInfo("只能操作已交接,未产生出库单的箱号!"));
                return false;
            }
            return true;
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// Holds the components created with the container, such as the image lists, bar manager
        /// and pop-up menu, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.ImageList HKToolImageList;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarLargeButtonItem BtnExit;
        private DevExpress.XtraBars.BarLargeButtonItem BtnSearch;
        private DevExpress.XtraBars.BarLargeButtonItem BtnConfirm;
        private DevExpress.XtraBars.BarLargeButtonItem BtnHelp;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.XtraScrollableControl pnlMaster;
        private LANDERA.Controls.PopupLookUpEdit plu_OutStatus;
        private System.Windows.Forms.Label lblOutStatus;
        private LANDERA.Controls.PopupLookUpEdit plu_StockID;
        private System.Windows.Forms.Label lblStockName;
        private DevExpress.XtraEditors.DateEdit dteProDateE;
        private System.Windows.Forms.Label lblBegDate;
        private DevExpress.XtraEditors.DateEdit dteProDateS;
        private System.Windows.Forms.Label lblProBillNo;
        private DevExpress.XtraEditors.DateEdit dteBillDateE;
        private System.Windows.Forms.Label lblBillDate;
        private DevExpress.XtraEditors.DateEdit dteBillDateS;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl grdMaster;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMaster;
        private DevExpress.XtraGrid.Columns.GridColumn gvcFlag;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStockName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillDate;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutStatusName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSourceBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcVendCustID;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillTypeName;
        private DevExpress.XtraGrid.GridControl grdBoxDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBoxDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxCode;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private LANDERA.Controls.PopupLookUpEdit plu_ProBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSumQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSumOutQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSumBoxQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxMaterialQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutTranQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcCardQty;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.LinkLabel lklMSReSelect;
        private System.Windows.Forms.LinkLabel lklMSCancleAll;
        private System.Windows.Forms.LinkLabel lklSelectAll;
        private LANDERA.Controls.PopupLookUpEdit pluBillStatus;
        private System.Windows.Forms.Label lblBillStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillStatusName;
        private LANDERA.Controls.PopupLookUpEdit pluInVendCustID;
        private System.Windows.Forms.Label lblVendCust;
        private DevExpress.XtraEditors.TextEdit txtSourceBillno;
        private System.Windows.Forms.Label lblSourceBillno;
        private LANDERA.Controls.PopupLookUpEdit pluInStock;
        private System.Windows.Forms.Label lblinstock;
        private DevExpress.XtraBars.BarLargeButtonItem BtnExport;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.PopupMenu ExcelImportMenu;
        private DevExpress.XtraBars.BarLargeButtonItem menuExportDetail;
        private DevExpress.XtraBars.BarLargeButtonItem menuExportBoxDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutPersonnel;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutTranTime;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialID;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxOutPersonnel;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxOutTime;
        private DevExpress.XtraGrid.Columns.GridColumn gvcNewSourceBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcNewSourceBillTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutBillTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxSelect;
        private DevExpress.XtraBars.BarLargeButtonItem BtnBoxConfirm;
        private DevExpress.XtraGrid.Columns.GridColumn gvcManualBillNo;

        /// <summary>
        /// Disposes the container's components when disposing is true, then lets the base form
        /// clean up.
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
        /// Creates the controls and lays them out. The filter panel and the selection links are
        /// docked at the top, and the master grid sits on the left of the split. On the right, the
        /// box grid is docked at the top above a splitter, and the goods grid fills the rest. The
        /// help button stays hidden, and the master grid's transfer person and time columns are not
        /// visible by default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialOutConfirmBox));
            this.HKToolImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.BtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnSearch = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnExport = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ExcelImportMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.menuExportDetail = new DevExpress.XtraBars.BarLargeButtonItem();
            this.menuExportBoxDetail = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnConfirm = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnBoxConfirm = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnHelp = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.pnlMaster = new DevExpress.XtraEditors.XtraScrollableControl();
            this.txtSourceBillno = new DevExpress.XtraEditors.TextEdit();
            this.lblSourceBillno = new System.Windows.Forms.Label();
            this.pluInStock = new LANDERA.Controls.PopupLookUpEdit();
            this.lblinstock = new System.Windows.Forms.Label();
            this.pluInVendCustID = new LANDERA.Controls.PopupLookUpEdit();
            this.lblVendCust = new System.Windows.Forms.Label();
            this.pluBillStatus = new LANDERA.Controls.PopupLookUpEdit();
            this.lblBillStatus = new System.Windows.Forms.Label();
            this.plu_ProBillNo = new LANDERA.Controls.PopupLookUpEdit();
            this.plu_OutStatus = new LANDERA.Controls.PopupLookUpEdit();
            this.lblOutStatus = new System.Windows.Forms.Label();
            this.plu_StockID = new LANDERA.Controls.PopupLookUpEdit();
            this.lblStockName = new System.Windows.Forms.Label();
            this.dteProDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblBegDate = new System.Windows.Forms.Label();
            this.dteProDateS = new DevExpress.XtraEditors.DateEdit();
            this.lblProBillNo = new System.Windows.Forms.Label();
            this.dteBillDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblBillDate = new System.Windows.Forms.Label();
            this.dteBillDateS = new DevExpress.XtraEditors.DateEdit();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdMaster = new DevExpress.XtraGrid.GridControl();
            this.gvMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStockName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutStatusName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcVendCustID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSourceBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillStatusName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSumQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSumOutQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBoxMaterialQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSumBoxQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutTranQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcCardQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutPersonnel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutTranTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBoxQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.grdBoxDetail = new DevExpress.XtraGrid.GridControl();
            this.gvBoxDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcBoxSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBoxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBoxOutTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBoxOutPersonnel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcNewSourceBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcNewSourceBillTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutBillTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lklMSReSelect = new System.Windows.Forms.LinkLabel();
            this.lklMSCancleAll = new System.Windows.Forms.LinkLabel();
            this.lklSelectAll = new System.Windows.Forms.LinkLabel();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.gvcManualBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBoxDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBoxDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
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
            this.BtnConfirm,
            this.BtnHelp,
            this.BtnExport,
            this.barLinkContainerItem1,
            this.barSubItem1,
            this.menuExportDetail,
            this.menuExportBoxDetail,
            this.BtnBoxConfirm});
            this.barManager1.MaxItemId = 11;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnConfirm, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnBoxConfirm),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnHelp)});
            this.bar1.OptionsBar.AllowRename = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 1";
            // 
            // BtnExit
            // 
            this.BtnExit.Caption = "返回";
            this.BtnExit.Id = 1;
            this.BtnExit.ImageIndex = 0;
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnSearch
            // 
            this.BtnSearch.Caption = "查询";
            this.BtnSearch.Id = 2;
            this.BtnSearch.ImageIndex = 6;
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnExport
            // 
            this.BtnExport.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.BtnExport.Caption = "导出";
            this.BtnExport.DropDownControl = this.ExcelImportMenu;
            this.BtnExport.Id = 5;
            this.BtnExport.ImageIndex = 21;
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ExcelImportMenu
            // 
            this.ExcelImportMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuExportDetail),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuExportBoxDetail)});
            this.ExcelImportMenu.Manager = this.barManager1;
            this.ExcelImportMenu.Name = "ExcelImportMenu";
            // 
            // menuExportDetail
            // 
            this.menuExportDetail.Caption = "导出货品明细";
            this.menuExportDetail.Id = 8;
            this.menuExportDetail.Name = "menuExportDetail";
            // 
            // menuExportBoxDetail
            // 
            this.menuExportBoxDetail.Caption = "导出装箱明细";
            this.menuExportBoxDetail.Id = 9;
            this.menuExportBoxDetail.Name = "menuExportBoxDetail";
            // 
            // BtnConfirm
            // 
            this.BtnConfirm.Caption = "出货完成";
            this.BtnConfirm.Id = 3;
            this.BtnConfirm.ImageIndex = 42;
            this.BtnConfirm.Name = "BtnConfirm";
            this.BtnConfirm.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnBoxConfirm
            // 
            this.BtnBoxConfirm.Caption = "按箱出货确认";
            this.BtnBoxConfirm.Id = 10;
            this.BtnBoxConfirm.ImageIndex = 24;
            this.BtnBoxConfirm.Name = "BtnBoxConfirm";
            this.BtnBoxConfirm.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnHelp
            // 
            this.BtnHelp.Caption = "帮助";
            this.BtnHelp.Id = 4;
            this.BtnHelp.ImageIndex = 20;
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BtnHelp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(930, 62);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 537);
            this.barDockControlBottom.Size = new System.Drawing.Size(930, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 62);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 475);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(930, 62);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 475);
            // 
            // barLinkContainerItem1
            // 
            this.barLinkContainerItem1.Caption = "bar";
            this.barLinkContainerItem1.Id = 6;
            this.barLinkContainerItem1.Name = "barLinkContainerItem1";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "barSubItem1";
            this.barSubItem1.Id = 7;
            this.barSubItem1.ImageIndex = 0;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.txtSourceBillno);
            this.pnlMaster.Controls.Add(this.lblSourceBillno);
            this.pnlMaster.Controls.Add(this.pluInStock);
            this.pnlMaster.Controls.Add(this.lblinstock);
            this.pnlMaster.Controls.Add(this.pluInVendCustID);
            this.pnlMaster.Controls.Add(this.lblVendCust);
            this.pnlMaster.Controls.Add(this.pluBillStatus);
            this.pnlMaster.Controls.Add(this.lblBillStatus);
            this.pnlMaster.Controls.Add(this.plu_ProBillNo);
            this.pnlMaster.Controls.Add(this.plu_OutStatus);
            this.pnlMaster.Controls.Add(this.lblOutStatus);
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
            this.pnlMaster.Size = new System.Drawing.Size(930, 86);
            this.pnlMaster.TabIndex = 0;
            // 
            // txtSourceBillno
            // 
            this.txtSourceBillno.Location = new System.Drawing.Point(636, 59);
            this.txtSourceBillno.MenuManager = this.barManager1;
            this.txtSourceBillno.Name = "txtSourceBillno";
            this.txtSourceBillno.Size = new System.Drawing.Size(180, 21);
            this.txtSourceBillno.TabIndex = 493;
            // 
            // lblSourceBillno
            // 
            this.lblSourceBillno.AutoSize = true;
            this.lblSourceBillno.Location = new System.Drawing.Point(543, 63);
            this.lblSourceBillno.Name = "lblSourceBillno";
            this.lblSourceBillno.Size = new System.Drawing.Size(53, 12);
            this.lblSourceBillno.TabIndex = 492;
            this.lblSourceBillno.Text = "来源单号";
            // 
            // pluInStock
            // 
            this.pluInStock.BindCodeField = "";
            this.pluInStock.CodeFieldWidth = 0;
            this.pluInStock.ControlSelectType = "0";
            this.pluInStock.DataSource = null;
            this.pluInStock.DetailField = "";
            this.pluInStock.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluInStock.FilterCondition = "";
            this.pluInStock.Location = new System.Drawing.Point(349, 59);
            this.pluInStock.MoreSelect = false;
            this.pluInStock.Name = "pluInStock";
            this.pluInStock.ReadOnly = false;
            this.pluInStock.RootTitle = "tree_root";
            this.pluInStock.ShowCodeField = false;
            this.pluInStock.Size = new System.Drawing.Size(180, 21);
            this.pluInStock.SubRecordField = "";
            this.pluInStock.TabIndex = 490;
            this.pluInStock.TextCodeReadOnly = true;
            this.pluInStock.TextReadOnly = true;
            // 
            // lblinstock
            // 
            this.lblinstock.AutoSize = true;
            this.lblinstock.BackColor = System.Drawing.Color.Transparent;
            this.lblinstock.ForeColor = System.Drawing.Color.Black;
            this.lblinstock.Location = new System.Drawing.Point(268, 63);
            this.lblinstock.Name = "lblinstock";
            this.lblinstock.Size = new System.Drawing.Size(53, 12);
            this.lblinstock.TabIndex = 491;
            this.lblinstock.Text = "入库仓库";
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
            this.pluInVendCustID.Location = new System.Drawing.Point(69, 59);
            this.pluInVendCustID.MoreSelect = false;
            this.pluInVendCustID.Name = "pluInVendCustID";
            this.pluInVendCustID.ReadOnly = false;
            this.pluInVendCustID.RootTitle = "tree_root";
            this.pluInVendCustID.ShowCodeField = false;
            this.pluInVendCustID.Size = new System.Drawing.Size(180, 21);
            this.pluInVendCustID.SubRecordField = "";
            this.pluInVendCustID.TabIndex = 486;
            this.pluInVendCustID.TextCodeReadOnly = true;
            this.pluInVendCustID.TextReadOnly = true;
            // 
            // lblVendCust
            // 
            this.lblVendCust.AutoSize = true;
            this.lblVendCust.BackColor = System.Drawing.Color.Transparent;
            this.lblVendCust.ForeColor = System.Drawing.Color.Black;
            this.lblVendCust.Location = new System.Drawing.Point(13, 63);
            this.lblVendCust.Name = "lblVendCust";
            this.lblVendCust.Size = new System.Drawing.Size(53, 12);
            this.lblVendCust.TabIndex = 487;
            this.lblVendCust.Text = "往来单位";
            // 
            // pluBillStatus
            // 
            this.pluBillStatus.BindCodeField = "";
            this.pluBillStatus.CodeFieldWidth = 0;
            this.pluBillStatus.ControlSelectType = "0";
            this.pluBillStatus.DataSource = null;
            this.pluBillStatus.DetailField = "";
            this.pluBillStatus.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluBillStatus.FilterCondition = "";
            this.pluBillStatus.Location = new System.Drawing.Point(635, 33);
            this.pluBillStatus.MoreSelect = false;
            this.pluBillStatus.Name = "pluBillStatus";
            this.pluBillStatus.ReadOnly = false;
            this.pluBillStatus.RootTitle = "tree_root";
            this.pluBillStatus.ShowCodeField = false;
            this.pluBillStatus.Size = new System.Drawing.Size(180, 21);
            this.pluBillStatus.SubRecordField = "";
            this.pluBillStatus.TabIndex = 7;
            this.pluBillStatus.TextCodeReadOnly = true;
            this.pluBillStatus.TextReadOnly = true;
            // 
            // lblBillStatus
            // 
            this.lblBillStatus.AutoSize = true;
            this.lblBillStatus.Location = new System.Drawing.Point(543, 37);
            this.lblBillStatus.Name = "lblBillStatus";
            this.lblBillStatus.Size = new System.Drawing.Size(89, 12);
            this.lblBillStatus.TabIndex = 485;
            this.lblBillStatus.Text = "出货单单据状态";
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
            this.plu_ProBillNo.Location = new System.Drawing.Point(69, 33);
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
            // plu_OutStatus
            // 
            this.plu_OutStatus.BindCodeField = "";
            this.plu_OutStatus.CodeFieldWidth = 0;
            this.plu_OutStatus.ControlSelectType = "0";
            this.plu_OutStatus.DataSource = null;
            this.plu_OutStatus.DetailField = "";
            this.plu_OutStatus.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_OutStatus.FilterCondition = "";
            this.plu_OutStatus.Location = new System.Drawing.Point(350, 33);
            this.plu_OutStatus.MoreSelect = false;
            this.plu_OutStatus.Name = "plu_OutStatus";
            this.plu_OutStatus.ReadOnly = false;
            this.plu_OutStatus.RootTitle = "tree_root";
            this.plu_OutStatus.ShowCodeField = false;
            this.plu_OutStatus.Size = new System.Drawing.Size(180, 21);
            this.plu_OutStatus.SubRecordField = "";
            this.plu_OutStatus.TabIndex = 6;
            this.plu_OutStatus.TextCodeReadOnly = true;
            this.plu_OutStatus.TextReadOnly = true;
            // 
            // lblOutStatus
            // 
            this.lblOutStatus.AutoSize = true;
            this.lblOutStatus.Location = new System.Drawing.Point(268, 37);
            this.lblOutStatus.Name = "lblOutStatus";
            this.lblOutStatus.Size = new System.Drawing.Size(53, 12);
            this.lblOutStatus.TabIndex = 483;
            this.lblOutStatus.Text = "出货状态";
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
            this.plu_StockID.Location = new System.Drawing.Point(69, 6);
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
            this.lblStockName.Location = new System.Drawing.Point(13, 10);
            this.lblStockName.Name = "lblStockName";
            this.lblStockName.Size = new System.Drawing.Size(29, 12);
            this.lblStockName.TabIndex = 313;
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
            this.dteProDateE.TabIndex = 2;
            // 
            // lblBegDate
            // 
            this.lblBegDate.AutoSize = true;
            this.lblBegDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBegDate.ForeColor = System.Drawing.Color.Black;
            this.lblBegDate.Location = new System.Drawing.Point(268, 10);
            this.lblBegDate.Name = "lblBegDate";
            this.lblBegDate.Size = new System.Drawing.Size(77, 12);
            this.lblBegDate.TabIndex = 209;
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
            this.dteProDateS.TabIndex = 1;
            // 
            // lblProBillNo
            // 
            this.lblProBillNo.AutoSize = true;
            this.lblProBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblProBillNo.ForeColor = System.Drawing.Color.Black;
            this.lblProBillNo.Location = new System.Drawing.Point(13, 37);
            this.lblProBillNo.Name = "lblProBillNo";
            this.lblProBillNo.Size = new System.Drawing.Size(41, 12);
            this.lblProBillNo.TabIndex = 205;
            this.lblProBillNo.Text = "波次号";
            // 
            // dteBillDateE
            // 
            this.dteBillDateE.EditValue = null;
            this.dteBillDateE.Location = new System.Drawing.Point(725, 6);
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
            this.lblBillDate.Location = new System.Drawing.Point(543, 10);
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Size = new System.Drawing.Size(53, 12);
            this.lblBillDate.TabIndex = 204;
            this.lblBillDate.Text = "开单日期";
            // 
            // dteBillDateS
            // 
            this.dteBillDateS.EditValue = null;
            this.dteBillDateS.Location = new System.Drawing.Point(635, 6);
            this.dteBillDateS.Name = "dteBillDateS";
            this.dteBillDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateS.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateS.TabIndex = 3;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 173);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.grdMaster);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.grdDetail);
            this.splitContainerControl1.Panel2.Controls.Add(this.splitterControl1);
            this.splitContainerControl1.Panel2.Controls.Add(this.grdBoxDetail);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(930, 364);
            this.splitContainerControl1.SplitterPosition = 507;
            this.splitContainerControl1.TabIndex = 6;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // grdMaster
            // 
            this.grdMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMaster.Location = new System.Drawing.Point(0, 0);
            this.grdMaster.MainView = this.gvMaster;
            this.grdMaster.MenuManager = this.barManager1;
            this.grdMaster.Name = "grdMaster";
            this.grdMaster.Size = new System.Drawing.Size(507, 364);
            this.grdMaster.TabIndex = 6;
            this.grdMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaster});
            // 
            // gvMaster
            // 
            this.gvMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcStockName,
            this.gvcBillNo,
            this.gvcBillDate,
            this.gvcOutStatusName,
            this.gvcVendCustID,
            this.gvcSourceBillNo,
            this.gvcManualBillNo,
            this.gvcBillTypeName,
            this.gvcBillStatusName,
            this.gvcSumQty,
            this.gvcSumOutQty,
            this.gvcBoxMaterialQty,
            this.gvcSumBoxQty,
            this.gvcOutTranQty,
            this.gvcCardQty,
            this.gvcOutPersonnel,
            this.gvcOutTranTime});
            this.gvMaster.GridControl = this.grdMaster;
            this.gvMaster.Name = "gvMaster";
            this.gvMaster.OptionsView.ShowGroupPanel = false;
            // 
            // gvcFlag
            // 
            this.gvcFlag.Caption = "选择";
            this.gvcFlag.FieldName = "Flag";
            this.gvcFlag.Name = "gvcFlag";
            this.gvcFlag.Visible = true;
            this.gvcFlag.VisibleIndex = 0;
            this.gvcFlag.Width = 35;
            // 
            // gvcStockName
            // 
            this.gvcStockName.Caption = "仓库";
            this.gvcStockName.FieldName = "StockName";
            this.gvcStockName.Name = "gvcStockName";
            this.gvcStockName.Visible = true;
            this.gvcStockName.VisibleIndex = 1;
            this.gvcStockName.Width = 20;
            // 
            // gvcBillNo
            // 
            this.gvcBillNo.Caption = "波次号";
            this.gvcBillNo.FieldName = "BillNo";
            this.gvcBillNo.Name = "gvcBillNo";
            this.gvcBillNo.Visible = true;
            this.gvcBillNo.VisibleIndex = 2;
            this.gvcBillNo.Width = 20;
            // 
            // gvcBillDate
            // 
            this.gvcBillDate.Caption = "开单日期";
            this.gvcBillDate.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.gvcBillDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gvcBillDate.FieldName = "BillDate";
            this.gvcBillDate.Name = "gvcBillDate";
            this.gvcBillDate.Visible = true;
            this.gvcBillDate.VisibleIndex = 3;
            this.gvcBillDate.Width = 20;
            // 
            // gvcOutStatusName
            // 
            this.gvcOutStatusName.Caption = "出货状态";
            this.gvcOutStatusName.FieldName = "OutStatusName";
            this.gvcOutStatusName.Name = "gvcOutStatusName";
            this.gvcOutStatusName.Visible = true;
            this.gvcOutStatusName.VisibleIndex = 4;
            this.gvcOutStatusName.Width = 24;
            // 
            // gvcVendCustID
            // 
            this.gvcVendCustID.Caption = "出货往来单位";
            this.gvcVendCustID.FieldName = "ShortName";
            this.gvcVendCustID.Name = "gvcVendCustID";
            this.gvcVendCustID.Visible = true;
            this.gvcVendCustID.VisibleIndex = 5;
            this.gvcVendCustID.Width = 20;
            // 
            // gvcSourceBillNo
            // 
            this.gvcSourceBillNo.Caption = "出货来源单";
            this.gvcSourceBillNo.FieldName = "SourceBillNo";
            this.gvcSourceBillNo.Name = "gvcSourceBillNo";
            this.gvcSourceBillNo.Visible = true;
            this.gvcSourceBillNo.VisibleIndex = 6;
            this.gvcSourceBillNo.Width = 24;
            // 
            // gvcBillTypeName
            // 
            this.gvcBillTypeName.Caption = "出货单类型";
            this.gvcBillTypeName.FieldName = "BillTypeName";
            this.gvcBillTypeName.Name = "gvcBillTypeName";
            this.gvcBillTypeName.Visible = true;
            this.gvcBillTypeName.VisibleIndex = 8;
            this.gvcBillTypeName.Width = 20;
            // 
            // gvcBillStatusName
            // 
            this.gvcBillStatusName.Caption = "出货单单据状态";
            this.gvcBillStatusName.FieldName = "BillStatusName";
            this.gvcBillStatusName.Name = "gvcBillStatusName";
            this.gvcBillStatusName.OptionsColumn.AllowEdit = false;
            this.gvcBillStatusName.Visible = true;
            this.gvcBillStatusName.VisibleIndex = 9;
            this.gvcBillStatusName.Width = 24;
            // 
            // gvcSumQty
            // 
            this.gvcSumQty.Caption = "数量";
            this.gvcSumQty.FieldName = "Qty";
            this.gvcSumQty.Name = "gvcSumQty";
            this.gvcSumQty.Visible = true;
            this.gvcSumQty.VisibleIndex = 10;
            this.gvcSumQty.Width = 24;
            // 
            // gvcSumOutQty
            // 
            this.gvcSumOutQty.Caption = "实出数量";
            this.gvcSumOutQty.FieldName = "OutQty";
            this.gvcSumOutQty.Name = "gvcSumOutQty";
            this.gvcSumOutQty.Visible = true;
            this.gvcSumOutQty.VisibleIndex = 11;
            this.gvcSumOutQty.Width = 24;
            // 
            // gvcBoxMaterialQty
            // 
            this.gvcBoxMaterialQty.Caption = "装箱总数量";
            this.gvcBoxMaterialQty.FieldName = "BoxMaterialQty";
            this.gvcBoxMaterialQty.Name = "gvcBoxMaterialQty";
            this.gvcBoxMaterialQty.Visible = true;
            this.gvcBoxMaterialQty.VisibleIndex = 12;
            this.gvcBoxMaterialQty.Width = 24;
            // 
            // gvcSumBoxQty
            // 
            this.gvcSumBoxQty.Caption = "装箱总箱数";
            this.gvcSumBoxQty.FieldName = "BoxQty";
            this.gvcSumBoxQty.Name = "gvcSumBoxQty";
            this.gvcSumBoxQty.Visible = true;
            this.gvcSumBoxQty.VisibleIndex = 13;
            this.gvcSumBoxQty.Width = 24;
            // 
            // gvcOutTranQty
            // 
            this.gvcOutTranQty.Caption = "出库箱数";
            this.gvcOutTranQty.FieldName = "OutTranQty";
            this.gvcOutTranQty.Name = "gvcOutTranQty";
            this.gvcOutTranQty.Visible = true;
            this.gvcOutTranQty.VisibleIndex = 14;
            this.gvcOutTranQty.Width = 24;
            // 
            // gvcCardQty
            // 
            this.gvcCardQty.Caption = "装车箱数";
            this.gvcCardQty.FieldName = "CardQty";
            this.gvcCardQty.Name = "gvcCardQty";
            this.gvcCardQty.Visible = true;
            this.gvcCardQty.VisibleIndex = 15;
            this.gvcCardQty.Width = 24;
            // 
            // gvcOutPersonnel
            // 
            this.gvcOutPersonnel.Caption = "交接人";
            this.gvcOutPersonnel.FieldName = "OutPersonnel";
            this.gvcOutPersonnel.Name = "gvcOutPersonnel";
            this.gvcOutPersonnel.Width = 24;
            // 
            // gvcOutTranTime
            // 
            this.gvcOutTranTime.Caption = "交接时间";
            this.gvcOutTranTime.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.gvcOutTranTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gvcOutTranTime.FieldName = "OutTranTime";
            this.gvcOutTranTime.Name = "gvcOutTranTime";
            this.gvcOutTranTime.Width = 20;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 193);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.MenuManager = this.barManager1;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(417, 171);
            this.grdDetail.TabIndex = 7;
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
            this.gvcOutQty,
            this.gvcBoxQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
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
            // gvcOutQty
            // 
            this.gvcOutQty.Caption = "实出数量";
            this.gvcOutQty.FieldName = "OutQty";
            this.gvcOutQty.Name = "gvcOutQty";
            this.gvcOutQty.Visible = true;
            this.gvcOutQty.VisibleIndex = 4;
            // 
            // gvcBoxQty
            // 
            this.gvcBoxQty.Caption = "装箱数量";
            this.gvcBoxQty.FieldName = "BoxQty";
            this.gvcBoxQty.Name = "gvcBoxQty";
            this.gvcBoxQty.Visible = true;
            this.gvcBoxQty.VisibleIndex = 5;
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl1.Location = new System.Drawing.Point(0, 187);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(417, 6);
            this.splitterControl1.TabIndex = 9;
            this.splitterControl1.TabStop = false;
            // 
            // grdBoxDetail
            // 
            this.grdBoxDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.grdBoxDetail.Location = new System.Drawing.Point(0, 0);
            this.grdBoxDetail.MainView = this.gvBoxDetail;
            this.grdBoxDetail.MenuManager = this.barManager1;
            this.grdBoxDetail.Name = "grdBoxDetail";
            this.grdBoxDetail.Size = new System.Drawing.Size(417, 187);
            this.grdBoxDetail.TabIndex = 8;
            this.grdBoxDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBoxDetail});
            // 
            // gvBoxDetail
            // 
            this.gvBoxDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcBoxSelect,
            this.gvcBoxCode,
            this.gvcOutStatus,
            this.gvcOutBillNo,
            this.gvcBoxOutTime,
            this.gvcBoxOutPersonnel,
            this.gvcNewSourceBillNo,
            this.gvcNewSourceBillTypeName,
            this.gvcOutBillTypeName});
            this.gvBoxDetail.GridControl = this.grdBoxDetail;
            this.gvBoxDetail.Name = "gvBoxDetail";
            this.gvBoxDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcBoxSelect
            // 
            this.gvcBoxSelect.Caption = "BoxSelect";
            this.gvcBoxSelect.FieldName = "BoxSelect";
            this.gvcBoxSelect.Name = "gvcBoxSelect";
            this.gvcBoxSelect.Visible = true;
            this.gvcBoxSelect.VisibleIndex = 0;
            // 
            // gvcBoxCode
            // 
            this.gvcBoxCode.Caption = "箱号";
            this.gvcBoxCode.FieldName = "BoxCode";
            this.gvcBoxCode.Name = "gvcBoxCode";
            this.gvcBoxCode.Visible = true;
            this.gvcBoxCode.VisibleIndex = 1;
            // 
            // gvcOutStatus
            // 
            this.gvcOutStatus.Caption = "OutStatusName";
            this.gvcOutStatus.FieldName = "OutStatusName";
            this.gvcOutStatus.Name = "gvcOutStatus";
            this.gvcOutStatus.Visible = true;
            this.gvcOutStatus.VisibleIndex = 2;
            // 
            // gvcOutBillNo
            // 
            this.gvcOutBillNo.Caption = "OutBillNo";
            this.gvcOutBillNo.FieldName = "OutBillNo";
            this.gvcOutBillNo.Name = "gvcOutBillNo";
            this.gvcOutBillNo.Visible = true;
            this.gvcOutBillNo.VisibleIndex = 3;
            // 
            // gvcBoxOutTime
            // 
            this.gvcBoxOutTime.Caption = "BoxOutTime";
            this.gvcBoxOutTime.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.gvcBoxOutTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gvcBoxOutTime.FieldName = "BoxOutTime";
            this.gvcBoxOutTime.Name = "gvcBoxOutTime";
            this.gvcBoxOutTime.Visible = true;
            this.gvcBoxOutTime.VisibleIndex = 4;
            // 
            // gvcBoxOutPersonnel
            // 
            this.gvcBoxOutPersonnel.Caption = "PersonnelName";
            this.gvcBoxOutPersonnel.FieldName = "PersonnelName";
            this.gvcBoxOutPersonnel.Name = "gvcBoxOutPersonnel";
            this.gvcBoxOutPersonnel.Visible = true;
            this.gvcBoxOutPersonnel.VisibleIndex = 5;
            // 
            // gvcNewSourceBillNo
            // 
            this.gvcNewSourceBillNo.Caption = "NewSourceBillNo";
            this.gvcNewSourceBillNo.FieldName = "NewSourceBillNo";
            this.gvcNewSourceBillNo.Name = "gvcNewSourceBillNo";
            this.gvcNewSourceBillNo.Visible = true;
            this.gvcNewSourceBillNo.VisibleIndex = 6;
            // 
            // gvcNewSourceBillTypeName
            // 
            this.gvcNewSourceBillTypeName.Caption = "NewSourceBillTypeName";
            this.gvcNewSourceBillTypeName.FieldName = "NewSourceBillTypeName";
            this.gvcNewSourceBillTypeName.Name = "gvcNewSourceBillTypeName";
            this.gvcNewSourceBillTypeName.Visible = true;
            this.gvcNewSourceBillTypeName.VisibleIndex = 7;
            // 
            // gvcOutBillTypeName
            // 
            this.gvcOutBillTypeName.Caption = "OutBillTypeName";
            this.gvcOutBillTypeName.FieldName = "OutBillTypeName";
            this.gvcOutBillTypeName.Name = "gvcOutBillTypeName";
            this.gvcOutBillTypeName.Visible = true;
            this.gvcOutBillTypeName.VisibleIndex = 8;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lklMSReSelect);
            this.panelControl1.Controls.Add(this.lklMSCancleAll);
            this.panelControl1.Controls.Add(this.lklSelectAll);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 148);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(930, 25);
            this.panelControl1.TabIndex = 483;
            // 
            // lklMSReSelect
            // 
            this.lklMSReSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            // lklMSCancleAll
            // 
            this.lklMSCancleAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.lklSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "出货确认";
            this.barLargeButtonItem1.Id = 3;
            this.barLargeButtonItem1.ImageIndex = 24;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            this.barLargeButtonItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // gvcManualBillNo
            // 
            this.gvcManualBillNo.Caption = "手工单号";
            this.gvcManualBillNo.FieldName = "ManualBillNo";
            this.gvcManualBillNo.Name = "gvcManualBillNo";
            this.gvcManualBillNo.Visible = true;
            this.gvcManualBillNo.VisibleIndex = 7;
            // 
            // FrmWMS_MaterialOutConfirmBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 537);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pnlMaster);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmWMS_MaterialOutConfirmBox";
            this.Text = "FrmWMS_MaterialOutConfirm";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdBoxDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBoxDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
