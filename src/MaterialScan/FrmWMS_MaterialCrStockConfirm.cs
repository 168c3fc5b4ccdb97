/*
 * Lets an operator search stock-adjustment pick tasks for one warehouse, tick master rows, and
 * confirm them so the outbound/inbound move bills get built. InitControl wires the lookups, grids
 * and handlers once. Search fills dtMaster and dtDetail from one server call, and the detail grid
 * is then narrowed to the focused master row by a RowFilter on the shared dvDetail. The Flag
 * column on dvMaster, which is the master table's DefaultView, carries the selection that the
 * select-all links, the check editor and BtnConfim_ItemClick all read and write. Confirm runs
 * CheckData first and only then sends the ticked rows on.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CommonCls;
using FrmPUB;
using FacPUB;
using DevExpress.XtraEditors.Repository;
using FrmWMS;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialCrStockConfirm : FrmBase
    {
        /// <summary>
        /// Created in the constructor and used only by GetMaterialOutData to run the named server
        /// query.
        /// </summary>
        private FacBillExpand.FacExpandBase objExpandBase;      //单据扩展类
        /// <summary>
        /// Master rows returned by the search. Null until a search succeeds and reset to null when
        /// the result does not have exactly two tables.
        /// </summary>
        private DataTable dtMaster = null;          //存放主表数据
        /// <summary>
        /// After binding this is the same object as dtMaster.DefaultView. A RowFilter set here also
        /// changes what SelectData iterates and what the master grid shows.
        /// </summary>
        private DataView dvMaster = null;          //调整信息的DataView
        /// <summary>
        /// Detail rows for every master row in the search result. The grid shows only a filtered
        /// subset of them through dvDetail.
        /// </summary>
        private DataTable dtDetail = null;          //存放明细表数据
        private DataView dvDetail = null;          //存放具体数据
        /// <summary>
        /// Module code passed to GetProjectBill and to GetBaseData when a lookup's rows are loaded.
        /// </summary>
        private string BillmoduleCode = "WMS_MaterialCrStockConfirm";   //单据的模块代号
        private string PluOldValue = "";

        public FrmWMS_MaterialCrStockConfirm()
            : base()
        {
            // Must run before InitControl, which configures and binds the designer-created
            // controls.
            InitializeComponent();
            // InitControl does not need objExpandBase, so creating it afterwards is fine. Only a
            // search uses it.
            this.InitControl();     // 初始化控件

            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitControl()
        {
            // The stock lookup lists only warehouses of the current company that pass the
            // AllowUsed, IsStorer and StockCode conditions. The three delegates become the open,
            // refresh and base-open handlers.
            CommonCls.HKControlBind.BindStock(this.plu_StockID, null, null, " CompanyID = '" + FacPUB.SysParam.Company + "' and StockCode <> 'OOSS' and AllowUsed = 1 and IsStorer = 1",
                                            true, "0", new Action<object, EventArgs>(this.plu_LookUpOpen),
                                            new Action<object, EventArgs>(this.plu_LookUpRefresh),
                                            new Action<object, EventArgs>(this.plu_LookUpOpenBase), true);

            // Loads the stock lookup's rows right away instead of waiting for the first drop-down.
            plu_LookUpOpen(plu_StockID, null);
            // Choosing a warehouse reloads the wave-number list, because that list is filtered by
            // the chosen stock.
            this.plu_StockID.LookUpClose += new LANDERA.Controls.LookUpControl.UCLookUpBase.LookUpClosed(plu_StockID_LookUpClose);

            // Status choices come from the state table rows whose StateFixFlag is
            // WMS_CrStockStatus.
            CommonCls.HKControlBind.BindBC_EvaState(this.plu_OutStatus, null, null, " StateFixFlag = 'WMS_CrStockStatus' ",
                                            true, "0", new Action<object, EventArgs>(this.plu_LookUpOpen),
                                            new Action<object, EventArgs>(this.plu_LookUpRefresh),
                                            new Action<object, EventArgs>(this.plu_LookUpOpenBase));
            plu_LookUpOpen(this.plu_OutStatus, null);

            // The expected task date range defaults to the last seven days. For example, on the
            // 10th the range is the 3rd to the 10th.
            this.dteProDateS.EditValue = DateTime.Now.AddDays(-7).ToShortDateString();
            this.dteProDateE.EditValue = DateTime.Now.ToShortDateString();

            // Presets the warehouse from the scan parameters so the first wave list and search are
            // scoped to it.
            this.plu_StockID.IDValue = WMS_ScanParam.StockID;
            this.plu_StockID.CodeValue = WMS_ScanParam.StockCode;
            this.plu_StockID.NameValue = WMS_ScanParam.StockName;

            // Runs after the stock preset because GetProBillData filters by
            // plu_StockID.WhereValue.
            this.GetProBillData();

            this.BtnExit.Caption = FrmGetRes.GetInfo("formToolBtn1");
            this.BtnSearch.Caption = FrmWMS_GetRes.GetInfo("BtnSearch") + "(&R)";                   //查询
            this.BtnConfim.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm10") + "(&O)";    //调整确认
            this.BtnHelp.Caption = FrmGetRes.GetInfo("formToolBtn26");
            this.lblBegDate.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup5");    //预计日期

            this.BtnHelp.Hint = this.BtnHelp.Caption;
            this.BtnSearch.Hint = this.BtnSearch.Caption;
            this.BtnExit.Hint = this.BtnExit.Caption;
            this.BtnConfim.Hint = this.BtnConfim.Caption;

            // The detail grid is read-only, unsorted and unfiltered. It only mirrors the rows
            // chosen by the master focus.
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.OptionsMenu.EnableColumnMenu = false;
            this.gvDetail.OptionsCustomization.AllowSort = false;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvDetail.OptionsCustomization.AllowFilter = false;
            this.gvDetail.OptionsBehavior.Editable = false;

            this.gvMaster.OptionsView.ColumnAutoWidth = false;
            this.gvMaster.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvMaster.OptionsView.ShowGroupPanel = false;
            this.gvMaster.OptionsMenu.EnableColumnMenu = false;
            // Sorting and filtering stay off for the master grid. Several handlers index dvMaster
            // by the grid row handle, and that only matches while grid order equals view order.
            this.gvMaster.OptionsCustomization.AllowSort = false;
            this.gvMaster.OptionsView.ShowFooter = true;
            this.gvMaster.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvMaster.OptionsCustomization.AllowFilter = false;

            this.gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//数据格式化
            this.gvcQty.DisplayFormat.FormatString = "{0:n0}";
            // Each summary is set only when its column exists, so a missing column skips the
            // summary instead of throwing.
            if (this.gvMaster.Columns["Flag"] != null && this.gvMaster.Columns["BillNo"] != null)
            {
                this.gvMaster.Columns["Flag"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                this.gvMaster.Columns["Flag"].SummaryItem.DisplayFormat = FrmGetRes.GetInfo("RowCount");    //{0:n0} 行
                this.gvMaster.Columns["BillNo"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                this.gvMaster.Columns["BillNo"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            if (this.gvDetail.Columns["MaterialID"] != null && this.gvDetail.Columns["MaterialCode"] != null)
            {
                this.gvDetail.Columns["MaterialID"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                this.gvDetail.Columns["MaterialID"].SummaryItem.DisplayFormat = FrmGetRes.GetInfo("RowCount");    //{0:n0} 行
                this.gvDetail.Columns["MaterialCode"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                this.gvDetail.Columns["MaterialCode"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            if (this.gvDetail.Columns["OutQty"] != null)
            {
                this.gvDetail.Columns["OutQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["OutQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (this.gvDetail.Columns["Qty"] != null)
            {
                this.gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            if (this.gvMaster.Columns["Qty"] != null)
            {
                this.gvMaster.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvMaster.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (this.gvMaster.Columns["OutQty"] != null)
            {
                this.gvMaster.Columns["OutQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvMaster.Columns["OutQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }


            this.gvcOutQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//数据格式化
            this.gvcOutQty.DisplayFormat.FormatString = "{0:n0}";

            this.gvcSumOutQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//数据格式化
            this.gvcSumOutQty.DisplayFormat.FormatString = "{0:n0}";


            this.gvcSumQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;//数据格式化
            this.gvcSumQty.DisplayFormat.FormatString = "{0:n0}";

            // The check editor stores 1 and 0, matching the Flag = 1 tests used in SelectData,
            // CheckData and confirm.
            if (this.gvMaster.Columns["Flag"] != null)
            {
                RepositoryItemCheckEdit chkControl = new RepositoryItemCheckEdit();
                chkControl.ValueUnchecked = 0;
                chkControl.ValueChecked = 1;
                // Writes the tick straight into the row while it changes, so Flag is current
                // before the grid commits the cell.
                chkControl.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(chkControl_EditValueChanging);
                this.gvMaster.Columns["Flag"].ColumnEdit = chkControl;
            }
            //事件
            this.BtnSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSearch_ItemClick);
            this.BtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnExit_ItemClick);
            this.BtnConfim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnConfim_ItemClick);

            this.lklMSCancleAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lklMSCancleAll_LinkClicked);
            this.lklMSReSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(lklMSReSelect_LinkClicked);
            this.lklSelectAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lklSelectAll_LinkClicked);

            // Only the master grid is editable, so only its cell edits are copied back to the
            // table here.
            this.gvMaster.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(grid_CellValueChanging);
            this.gvMaster.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gvMaster_FocusedRowChanged);   //引起光标条变更

            // The master pane takes two thirds of the primary screen width. On a 1920-pixel screen
            // that is 1280. If the width reads as zero, the pane falls back to 600.
            int scrWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            if (scrWidth > 0)
            {
                this.splitContainerControl1.SplitterPosition = scrWidth * 2 / 3;
            }
            else
                this.splitContainerControl1.SplitterPosition = 600;

            this.gvDetail.BestFitColumns();
            this.gvMaster.BestFitColumns();
        }

        /// <summary>
        /// 关闭仓库放大镜回显波次
        /// </summary>
        private void plu_StockID_LookUpClose(object sender, LANDERA.Controls.LookUpEventArgs e)
        {
            // A new warehouse invalidates the chosen wave numbers, so the list is rebuilt and the
            // selection cleared.
            GetProBillData();
        }

        private void GetProBillData()
        {
            // Clears the old selection first, so wave numbers from another warehouse cannot carry
            // into the next search.
            this.plu_ProBillNo.CodeValue = "";
            this.plu_ProBillNo.NameValue = "";
            this.plu_ProBillNo.IDValue = "";

            // The empty second argument and the stock's WhereValue narrow the wave list to the
            // selected warehouse.
            DataTable dt = WMS_ScanParam.GetProjectBill(BillmoduleCode, "", this.plu_StockID.WhereValue);
            this.plu_ProBillNo.Caption = "";
            this.plu_ProBillNo.DataSource = dt;
            // Several wave numbers can be picked. They are joined with ';', and BillNo serves as
            // ID, code and display text alike.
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
            // Active reloads the control from the DataSource and field settings above, so it must
            // come after them.
            this.plu_ProBillNo.Active();   // 重新加载源数据
        }

        private void grid_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                // Null or empty values are not copied, so clearing a cell leaves the stored value
                // alone. Any exception in the copy is swallowed.
                if (e.Value != DBNull.Value && e.Value.ToString() != string.Empty)
                {
                    if (this.gvMaster.FocusedRowHandle >= 0)
                    {
                        // The focused row handle is used directly as a position in dvMaster. This
                        // works because the master grid is bound to dvMaster with sorting and
                        // filtering turned off.
                        DataRowView dr = this.dvMaster[this.gvMaster.FocusedRowHandle];
                        dr.Row[e.Column.FieldName] = e.Value;
                    }
                }
            }
            catch { }
        }

        private void chkControl_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e != null && e.NewValue != null)
            {
                if (this.gvMaster.FocusedRowHandle >= 0)
                {
                    DataRowView dr = this.dvMaster[this.gvMaster.FocusedRowHandle];
                    // EndEdit commits at once so a later Select(" Flag = 1 ") or RowFilter sees
                    // the new tick.
                    dr.Row["Flag"] = e.NewValue;
                    dr.EndEdit();
                }
            }
        }
        /// <summary>
        /// 返回
        /// </summary>
        private void BtnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void lklSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // 1 sets every visible row's Flag to 1.
            SelectData(1);
        }

        /// <summary>
        /// 反选
        /// </summary>
        private void lklMSReSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // 2 flips each visible row between 0 and 1.
            SelectData(2);
        }

        /// <summary>
        /// 全清
        /// </summary>
        private void lklMSCancleAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // 0 sets every visible row's Flag to 0.
            SelectData(0);
        }

        /// <summary>
        /// 全清，全选，反选
        /// </summary>
        private void SelectData(int _type)
        {
            // Does nothing before a search or when the view is empty. It works through
            // dtMaster.DefaultView, which is the same view the grid is bound to.
            if (this.dtMaster != null && this.dtMaster.DefaultView.Count > 0 && this.gvMaster.RowCount > 0)
            {
                for (int i = 0; i < this.dtMaster.DefaultView.Count; i++)
                {
                    if (_type != 2)
                    {
                        // For 0 and 1, only rows whose Flag differs are written. With flags
                        // [0,1,1] and type 1, only the first row changes, giving [1,1,1].
                        if (Convert.ToInt32(this.dtMaster.DefaultView[i]["Flag"].ToString()) != _type)
                        {
                            this.dtMaster.DefaultView[i]["Flag"] = _type;
                            this.dtMaster.DefaultView[i].EndEdit();
                        }
                    }
                    else
                    {
                        // Inversion treats every non-zero Flag as ticked. Flags [0,1,1] become
                        // [1,0,0].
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
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void BtnSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A warehouse is required. The search stops with a message built from the label text.
            if (this.plu_StockID.IdTextEdit.Text.Trim() == string.Empty)
            {
                HKMessageBox.Show(this.lblStockName.Text + HKMsgInfo.GetResString(HKTipInfo.ControlNotEmpty));
                return;
            }
            // The wait dialog is closed in finally, so it is dismissed even when the query throws.
            DevExpress.Utils.WaitDialogForm dlg = new DevExpress.Utils.WaitDialogForm(FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));   //数据加载

            try
            {
                //点击查询的方法
                this.GetMaterialOutData();
            }
            finally
            {
                dlg.Close();
                dlg = null;
            }
        }

        /// <summary>
        /// 绑定查询条件表数据
        /// </summary>
        private void GetMaterialOutData()
        {
            // The server query reads its arguments by position. Blank filters stay "", and index 0
            // is always the company.
            string[] strWhereArr = new string[8] { "", "", "", "", "", "", "", "" };
            strWhereArr[0] = FacPUB.SysParam.Company;

            #region 页签1
            //波次单
            if (this.plu_ProBillNo.IdTextEdit.Text.Trim() != string.Empty)
            {
                // 1 is wave numbers, 2-3 the bill date range, 4-5 the task date range, 6 the
                // warehouse and 7 the status.
                strWhereArr[1] = this.plu_ProBillNo.WhereValue;
            }
            if (this.dteBillDateS.Text.Trim() != string.Empty)
            {
                strWhereArr[2] = this.dteBillDateS.Text;
            }
            if (this.dteBillDateE.Text.Trim() != string.Empty)
            {
                // An end date is sent with a late time of day appended, so rows from that day
                // itself fall inside the range. Start dates go as date text alone.
                strWhereArr[3] = this.dteBillDateE.Text + " 23:59:29";
            }
            if (this.dteProDateS.Text.Trim() != string.Empty)
            {
                strWhereArr[4] = this.dteProDateS.Text;
            }
            if (this.dteProDateE.Text.Trim() != string.Empty)
            {
                strWhereArr[5] = this.dteProDateE.Text + " 23:59:29";
            }
            if (this.plu_StockID.IdTextEdit.Text.Trim() != string.Empty)
            {
                strWhereArr[6] = this.plu_StockID.WhereValue;
            }
            if (this.plu_OutStatus.IdTextEdit.Text.Trim() != string.Empty)
            {
                strWhereArr[7] = this.plu_OutStatus.WhereValue;
            }
            #endregion

            // A usable result has exactly two tables: master rows first, then detail rows.
            DataSet objWhereInfo = objExpandBase.ExecEspecialOperate2("WMS_GetPickTaskCrStockData", strWhereArr);      //查询

            #region 绑定
            // Any other shape, including null, clears both tables, both views and both grids, so
            // no rows from a previous search remain.
            if (objWhereInfo != null && objWhereInfo.Tables.Count == 2)
            {
                this.dtMaster = objWhereInfo.Tables[0];
                this.dtDetail = objWhereInfo.Tables[1];

                this.BindDetailData();     //绑定明细 
            }
            else
            {
                this.dtMaster = null;
                this.dtDetail = null;

                this.dvMaster = null;
                this.dvDetail = null;
                this.grdMaster.DataSource = this.dvMaster;
                this.gvMaster.BestFitColumns();
                this.grdDetail.DataSource = this.dvDetail;
                this.gvDetail.BestFitColumns();
            }
            #endregion
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindDetailData()
        {
            // Binds the master grid to the table's DefaultView, so grid edits, SelectData and
            // confirm all share one view.
            if (this.dtMaster != null)
            {
                this.dvMaster = this.dtMaster.DefaultView;

                this.grdMaster.DataSource = this.dvMaster;
                this.gvMaster.BestFitColumns();
            }

            if (this.dtDetail != null)
            {
                this.dvDetail = this.dtDetail.DefaultView;

                string rowFilter = string.Empty;
                // After a search the detail grid starts on the first master row, matching the
                // grid's initial focus.
                if (this.gvMaster.RowCount > 0 && this.dvDetail.Count > 0)
                {
                    DataRowView masterRow = this.dvMaster[0];
                    // A detail row belongs to a master row when BillNo, SourceBillNo and
                    // SourceBillTypeID all match. For master values B1, S1 and 5, the filter is
                    // BillNo ='B1' and SourceBillNo = 'S1' and SourceBillTypeID = '5'.
                    rowFilter = " BillNo ='" + masterRow["BillNo"].ToString().Trim()
                                + "' and SourceBillNo = '" + masterRow["SourceBillNo"].ToString().Trim()
                                + "' and SourceBillTypeID = '" + masterRow["SourceBillTypeID"].ToString().Trim() + "' ";
                    this.BindSizeDetailData(rowFilter);
                }
                else
                {
                    // A filter that is never true shows an empty detail grid while keeping its
                    // columns.
                    rowFilter = " 1=2 ";
                    this.BindSizeDetailData(rowFilter);
                }
            }
        }

        /// <summary>
        /// 筛选尺码明细
        /// </summary>
        /// <param name="rowFilter"></param>
        private void BindSizeDetailData(string rowFilter)
        {
            // Nothing is bound until a search has produced detail rows.
            if (this.dvDetail == null)
                return;
            // Filtering the shared dvDetail changes which rows show without querying again.
            // Rebinding and BestFitColumns then size the columns to the visible rows.
            this.dvDetail.RowFilter = rowFilter;
            this.grdDetail.DataSource = this.dvDetail;
            this.gvDetail.BestFitColumns();
        }

        /// <summary>
        /// 主表焦点改变带出订单明细
        /// </summary>
        private void gvMaster_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            #region 明细
            // Focus can change before any search. In that case there is nothing to filter.
            if (this.dtMaster == null || this.dtDetail == null)
                return;

            // A negative handle means no data row is focused, so the detail grid is emptied.
            if (e.FocusedRowHandle < 0)
            {
                this.BindSizeDetailData(" 1=2 ");
                return;
            }

            if (this.dtMaster.Columns.Contains("BillNo")
                && this.dtDetail.Columns.Contains("BillNo")
                && this.dtMaster.Columns.Contains("SourceBillNo"))
            {
                // As with editing, the row handle is used as the dvMaster position. The filter
                // built below matches the one used in BindDetailData.
                DataRowView masterRow = this.dvMaster[e.FocusedRowHandle];

                string rowFilter = string.Empty;
                rowFilter = " BillNo ='" + masterRow["BillNo"].ToString().Trim()
                            + "' and SourceBillNo = '" + masterRow["SourceBillNo"].ToString().Trim()
                            + "' and SourceBillTypeID = '" + masterRow["SourceBillTypeID"].ToString().Trim() + "' ";
                this.BindSizeDetailData(rowFilter);
            }
            #endregion
        }

        /// <summary>
        /// 调整确认
        /// </summary>
        private void BtnConfim_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // CheckData shows its own messages where it has any, so a failed check just returns
            // here.
            if (!this.CheckData())
            {
                return;
            }
            FrmWMS_ScanBase.PlayBeep();
            // Answering No cancels the confirm and leaves everything unchanged.
            if (HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm2"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // The filter is applied only long enough to copy the ticked rows. Clearing it at once
            // restores the full master grid.
            this.dvMaster.RowFilter = " Flag = 1 ";
            DataTable dtPick = this.dvMaster.ToTable();
            this.dvMaster.RowFilter = "";

            foreach (DataRow dr in dtPick.Rows)
            {
                // Stamps the current user as OutOperator on the copied rows. This changes only
                // dtPick, not dtMaster.
                dr["OutOperator"] = FacPUB.SysParam.UserID;
                dr.EndEdit();
            }
            dtPick.AcceptChanges();

            StringBuilder objSql = new StringBuilder();
            objSql.Clear();
            // Each ticked row becomes a one-row SELECT of CompanyID, SourceBillNo and
            // SourceBillTypeID, with quotes doubled. The rows are chained with Union All, so two
            // rows give "Select 'C1' CompanyID,'S1' … Union All Select 'C1' CompanyID,'S2' …".
            if (dtPick.Rows.Count > 0)
            {
                int nCount = 0;
                foreach (DataRow dr in dtPick.Rows)
                {
                    if (nCount != 0) { objSql.Append(" Union All "); }
                    objSql.Append(" Select  '" + dr["CompanyID"].ToString().Replace("'", "''") + "' CompanyID,'" + dr["SourceBillNo"].ToString().Replace("'", "''") + "' SourceBillNo,'" + dr["SourceBillTypeID"].ToString().Replace("'", "''") + "' SourceBillTypeID ");
                    nCount += 1;
                }
            }

            DevExpress.Utils.WaitDialogForm dlg = new DevExpress.Utils.WaitDialogForm(FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleUpdateCrStockConfirmLoad"));   //生成大单加载
            try
            {
                WMS_BuildInvOutBill objBuild = new WMS_BuildInvOutBill();
                // The SQL text is the row source for building the move bills. When the build
                // reports false, the method returns before the success message, and finally still
                // closes the dialog.
                if (!objBuild.BuildCrStockOutInMovBill(objSql.ToString(), true))
                {
                    return;
                }
            }
            finally
            {
                dlg.Close();
                dlg = null;
            }

            // Reached only when the build succeeds. The grid is not refreshed here, so a new
            // search is needed to see updated statuses.
            HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm3"));
        }

        /// <summary>
        /// 数据检测
        /// </summary>
        private bool CheckData()
        {
            // With no data, or with any row lacking a SourceBillNo, this returns false without a
            // message.
            if (this.dtMaster == null)
            {
                return false;
            }
            else if (this.dtMaster.Rows.Count == 0)
            {
                return false;
            }

            DataRow[] drs = this.dtMaster.Select(" SourceBillNo = '' ");
            if (drs.Length != 0)
            {
                return false;
            }

            drs = this.dtMaster.Select(" Flag = 1 ");
            if (drs.Length == 0)
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm7"));    // 未选中任何出库调整任务单
                return false;
            }

            // The counts differ when some ticked row fails the OutStatus <> '2' test. Such rows
            // are refused as a whole with a message.
            DataRow[] drCnfs = this.dtMaster.Select(" Flag = 1 and OutStatus <> '2' ");    // 未进行调整确认的单据
            if (drs.Length != drCnfs.Length)
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm8"));    //对于已选中状态为已调整确认的出库任务单,请通过主界面的明细表格根据来源单号重新选择调整数量后再操作
                return false;
            }

            // Every ticked row must get 2 from CheckPickTaskIsFinished and pass
            // ChecktPickTaskCrStockState. The first failure names its SourceBillNo and stops the
            // confirm.
            foreach (DataRow dr in drCnfs)
            {
                if (WMS_ScanParam.CheckPickTaskIsFinished(dr["BillNo"].ToString(), dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString(), "", "13", true, false) != 2)
                {
                    HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm11"), dr["SourceBillNo"].ToString()));
                    return false;
                }

                if (!this.ChecktPickTaskCrStockState(dr["BillNo"].ToString(), dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString()))
                {
                    HKMessageBox.Show(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm9"), dr["SourceBillNo"].ToString()));    //来源单号:{0} 调整明细已变更,请通过主界面的明细表格根据来源单号重新选择调整数量后再操作
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 验证PickTask和WMS_PickTaskCrStockDetail的OutStatus是一致的
        /// </summary>
        /// <param name="_BillNo"></param>
        /// <param name="_SourceBillNo"></param>
        /// <param name="_SourceBillTypeID"></param>
        private bool ChecktPickTaskCrStockState(string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            //只要存在OutStatus <> '2'之外的状态,说明部分操作已变更
            StringBuilder objSql = new StringBuilder();
            // A NULL OutStatus counts as '0'. Finding any detail row with status '2' for this
            // BillNo, source bill and type makes the check fail.
            objSql.Clear();
            objSql.Append(" Select Top 1 1 Cou ");
            objSql.Append(" From Wms_PickTaskCrStockDetail ");
            // Quotes in the three key values are doubled before they are placed into the SQL text.
            objSql.Append(" Where CompanyID = '" + FacPUB.SysParam.Company + "' and BillNo = '" + _BillNo.Replace("'", "''") + "'  and SourceBillNo = '" + _SourceBillNo.Replace("'", "''") + "' and SourceBillTypeID = '" + _SourceBillTypeID.Replace("'", "''") + "' and IsNull(OutStatus,'0') = '2'  ");
            DataTable dt = FacPUB.Wordbook.ExecutQuery(objSql.ToString());
            // Top 1 is enough, because one matching detail row already decides the result.
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 放大镜上拉时,记录旧值
        /// </summary>
        protected override void plu_LookUpOpen(object sender, EventArgs e)
        {
            // Shared by every lookup on the form, so the sender is cast rather than a fixed
            // control used. It keeps the trimmed ID shown before opening and reloads the rows.
            LANDERA.Controls.PopupLookUpEdit stockLookUp = (LANDERA.Controls.PopupLookUpEdit)sender;
            this.PluOldValue = stockLookUp.IDValue.Trim();
            // Rows come from the lookup's own DataModuleCode and DataFilter under this form's
            // module code, so each lookup keeps the filter it was bound with.
            stockLookUp.DataSource = CommonCls.HKEMLookUpData.GetBaseData(this.BillmoduleCode, stockLookUp.DataModuleCode, stockLookUp.DataFilter);
        }

        protected override void plu_LookUpRefresh(object sender, EventArgs e)
        {
            LANDERA.Controls.PopupLookUpEdit stockLookUp = (LANDERA.Controls.PopupLookUpEdit)sender;
            // Sets the stored base data for this module code to null, then fetches the rows again
            // under the same filter.
            FacPUB.BaseData.SetBaseData(stockLookUp.DataModuleCode, null);

            stockLookUp.DataSource = CommonCls.HKEMLookUpData.GetBaseData(this.BillmoduleCode, stockLookUp.DataModuleCode, stockLookUp.DataFilter);
        }

        protected override void plu_LookUpOpenBase(object sender, EventArgs e)
        {
            // Defers entirely to the base form's handling.
            base.plu_LookUpOpenBase(sender, e);
        }
    }
}
