/*
 * Implements a bill form for adjusting quantities on received boxes: the master record holds a
 * warehouse and a wave bill, and the detail grid lists boxes with an AdjustQty that the user
 * edits. Choosing a warehouse reloads the wave-bill lookup. BtnSelBox then checks the master
 * fields, opens a box-selection dialog for that warehouse and wave bill, and appends the chosen
 * boxes as detail rows. While any detail row exists, the warehouse and wave-bill fields stay
 * read-only, so the selected boxes remain consistent with them. Saving goes through CheckData,
 * which repeats the master checks and rejects detail rows whose AdjustQty is empty or zero.
 * RefreshBefore rebuilds the list-query conditions from the search panel on each refresh.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonCls;
using FacPUB;
using FrmPUB;
using HK.Controls;
using FacBill;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_Oper_RecBoxAdjust : FrmBillBasePage_1Z2C
    {
         /// <summary>
         /// MC_DETAIL_1 is the module code passed when loading base data for popup lookups.
         /// MC_DETAIL_2 is the box detail set shown in gvDetailBase. MC_DETAIL_3 is a second detail
         /// set loaded into dtDetail.
         /// </summary>
         string MC_DETAIL_1 = "Wms_Oper_RecBoxAdj";
         string MC_DETAIL_2 = "Wms_Oper_RecBoxAdjDetail";
         string MC_DETAIL_3 = "Wms_Oper_RecBoxAdjStorer";

        /// <summary>
        /// Despite the name, these hold the MC_DETAIL_2 detail rows bound to grdDetailBase;
        /// BtnSelBox_Click walks dvMaster to list the boxes already on the bill.
        /// </summary>
        DataTable dtMaster = null;
        DataView dvMaster = null;

        /// <summary>
        /// Rows of MC_DETAIL_3; BindDefDetailData narrows dvDetail through its RowFilter.
        /// </summary>
        DataTable dtDetail = null;
        DataView dvDetail = null;
        /// <summary>
        /// Written into each new master row by InitMasterField and passed to GetProjectBill when
        /// wave bills are fetched.
        /// </summary>
        string billTypeID = "Wms_Oper_RecBoxAdj";
        /// <summary>
        /// Builds only the controls; unlike the module-code constructor it wires no events, lookups
        /// or grid columns.
        /// </summary>
        public FrmWMS_Oper_RecBoxAdjust()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters here: InitializeComponent has to create the controls before the
        /// language setup, the lookup bindings and the event hookups touch them.
        /// </summary>
        public FrmWMS_Oper_RecBoxAdjust(string moduleCode)
            : base(moduleCode)
        {
            InitializeComponent();
            this.SetControlLanguage(this.pnlFind, this.objBill.MastFieldInfoTable, 3);
            this.SetControlLanguage(this.pnlEditMast, this.objBill.MastFieldInfoTable, 4);
          

            this.lblBillName.Text = this.objBill.BillTitle;

            // The default bill-date search range runs from seven days before today up to today.
            this.dteBillDateS.EditValue = System.DateTime.Now.AddDays(-7).ToShortDateString();
            this.dteBillDateE.EditValue = System.DateTime.Now.ToShortDateString();

            this.glu_Operator.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(glu_OperatorCloseUp);


            // InitControls hides the toolbar items this bill does not use, and InitLookUpData
            // comes from the base class.
            this.InitControls();
            this.InitLookUpData();
            this.pluStockID.LookUpClose += new HK.Controls.LookUpControl.UCLookUpBase.LookUpClosed(pluStockID_LookUpClose);
            // Configures the wave-bill lookup before any warehouse is chosen; its list stays empty
            // until GetProBillData supplies rows.
            this.BindProBillData();
            // The grid columns have to exist before the AdjustQty editor can be attached to them.
            this.InitgvDetailControl();
            this.BtnSelBox.Click += new EventHandler(BtnSelBox_Click);
            this.btnDetail1Del.Click += new EventHandler(btnDetail1Del_Click);
        }

        private void InitControls()
        {            
            // The 250 limit is the same MaxLength that CheckMasterData passes to StringLenCheck.
            this.txtRemark.Properties.MaxLength = 250;
            // The bill date cannot be typed in; InitMasterField and BtnEdit_ItemClick set it.
            this.dteBillDate.Properties.ReadOnly = true;


            this.BtnBillCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnCarry.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnDownLoadToFile.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnImportDetail.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnLinkage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnLoadFromFile.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnModify.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnMove.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnOutDocumentFormat.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnRelet.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnSign.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnTrans.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnTransferOrderCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnTransferOrderCreate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.BtnEdit.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

            this.lblBillState.Visible = false;

            this.grdDetailBase.ContextMenuStrip = null;

            this.barBackAudit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Each time the warehouse lookup closes, the wave-bill choices are reloaded for the
        /// selected warehouse ID.
        /// </summary>
        private void pluStockID_LookUpClose(object sender, LookUpEventArgs e)
        {
            GetProBillData(this.pluStockID.IDValue.ToString());
        }

        /// <summary>
        /// Swaps in a fresh wave-bill table for the warehouse and calls Active again, because
        /// BindProBillData notes that a new data source needs Active. It is also called from
        /// AfterOpenBill for saved bills.
        /// </summary>
        private void GetProBillData(string _sotckID)
        {
            dtProBillNo = WMS_ScanParam.GetProjectBill(billTypeID, "", _sotckID);
            pluWaveBillNo.DataSource = dtProBillNo;
            this.pluWaveBillNo.Active();
        }

        /// <summary>
        /// Binds all three lookup fields to the master's WaveBillNo and uses BillNo from the source
        /// rows as the ID, code, name and shown column. After the repeated settings, the code field
        /// ends up hidden and the caption is not appended.
        /// </summary>
        private void BindProBillData()
        {
            this.pluWaveBillNo.BindIDField = "WaveBillNo";
            this.pluWaveBillNo.BindCodeField = "WaveBillNo";
            this.pluWaveBillNo.BindNameField = "WaveBillNo";
            this.pluWaveBillNo.Caption = "";
            this.pluWaveBillNo.DataSource = this.dtProBillNo;
            this.pluWaveBillNo.SplitSymbol = ";";
            this.pluWaveBillNo.ColumnWidthList = "100";
            this.pluWaveBillNo.ShowFieldList = "BillNo";
            this.pluWaveBillNo.ShowTitleList = this.lbl_WaveBillNo.Text;
            this.pluWaveBillNo.ShowCodeField = true;
            this.pluWaveBillNo.IDField = "BillNo";
            this.pluWaveBillNo.CodeField = "BillNo";
            this.pluWaveBillNo.NameField = "BillNo";
            this.pluWaveBillNo.MoreSelect = false;
            // Ties the selection to the current master record, so picking a wave bill writes
            // straight into the bill's master row.
            this.pluWaveBillNo.SourceBindView = this.objBill.MastView;
            this.pluWaveBillNo.SourceBindPoint = this.objBill.MasterPoint;
            this.pluWaveBillNo.ControlSelectType = "0";
            this.pluWaveBillNo.IsAppendCaption = false;
            this.pluWaveBillNo.ShowCodeField = false;

            //需要单独调用Active方法，dtProBillNo默认没有数据，选择仓库后会重新绑定数据源并调用Active方法。
            this.pluWaveBillNo.Active();
        }

        /// <summary>
        /// 初始化 gvDetailBase 列
        /// </summary>
        private void InitgvDetailControl()
        {
            // Clearing first prevents duplicate columns when CreateGrid builds them again from the
            // MC_DETAIL_2 field info.
            this.gvDetailBase.Columns.Clear();
            this.objGrid.CreateGrid(this.objBill.DetailGetFieldInfo(MC_DETAIL_2), this.gvDetailBase, "7");
            this.objGrid.SetFooterItem(this.gvDetailBase);


            // Runs only when the field info produced an AdjustQty column. Its editor gets a mask
            // and a changing handler that enforces the allowed range.
            if (this.gvDetailBase.Columns["AdjustQty"] != null)
            {
                RepositoryItemTextEdit rep = new RepositoryItemTextEdit();
                HKControlSet.SetMaskProperty(rep, 0, 0, 0);
                this.gvDetailBase.Columns["AdjustQty"].ColumnEdit = rep;
                rep.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(gvcAdjustQty_EditValueChanging);
            }
        }

        private void gvcAdjustQty_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Clearing the cell counts as 0, which always lies inside the range when the box Qty
            // is not negative.
            if (e.NewValue == null || e.NewValue.ToString().Trim() == "")
            {
                e.NewValue = 0;
            }

            if (this.gvDetailBase.FocusedRowHandle >= 0)
            {
                // The lower bound comes from the box's own Qty, read from the grid's focused data
                // row. For example, with Qty 10 the accepted range is -10 to 999, so a box
                // can be reduced to zero but never below it.
                DataRowView drvFocused = (DataRowView)this.gvDetailBase.GetRow(this.gvDetailBase.FocusedRowHandle);
                decimal decAdjQty = (Common.ToDecimal(drvFocused["Qty"].ToString()));

                //调整数量不能小于负的总数量，且不能超过999
                if (Convert.ToDecimal(e.NewValue.ToString()) >= -decAdjQty && Convert.ToDecimal(e.NewValue.ToString()) <= 999)
                {
                    // An accepted value is written straight into the data row and committed, so
                    // the bound table holds it before the editor closes.
                    drvFocused["AdjustQty"] = Common.ToDecimal(e.NewValue.ToString());
                    drvFocused.EndEdit();
                    this.gvDetailBase.UpdateCurrentRow();
                }
                else
                {
                    // Cancelling keeps the previous cell value; for example, with Qty 10 an entry
                    // of -11 or 1000 is refused.
                    e.Cancel = true;
                }

                // Repaints the row and reloads the view so what is displayed matches the data row
                // that was just changed.
                this.gvDetailBase.RefreshRow(this.gvDetailBase.FocusedRowHandle);
                this.gvDetailBase.RefreshData();
            }
            else
            {
                // A negative handle means no data row has focus, so the edit is refused.
                e.Cancel = true;
            }
        }


        /// <summary>
        /// 绑定明细表数据
        /// </summary>
        private void BindDetailData()
        {
            // Loads the box detail rows and binds their default view to the main detail grid.
            dtMaster = this.objBill.DetailGetData(MC_DETAIL_2);
            if (dtMaster != null)
            {
                dvMaster = dtMaster.DefaultView;
                this.grdDetailBase.DataSource = dvMaster;
            }

            // The second detail set is shown only for the first grid row. For example, if row 0
            // has Sequence "5", the filter is DetailSeq ='5'.
            dtDetail = this.objBill.DetailGetData(MC_DETAIL_3);
            if (dtDetail != null)
            {
                dvDetail = dtDetail.DefaultView;
                string filter = string.Empty;
                if (this.gvDetailBase.RowCount > 0 && dvDetail.Count > 0)
                {
                    DataRow drRow = this.gvDetailBase.GetDataRow(0);
                    filter = " DetailSeq ='" + drRow["Sequence"].ToString().Trim() + "'";
                    BindDefDetailData(filter);
                }
                else
                {
                    // "1=2" matches no row, so the second set shows nothing when either table is
                    // empty.
                    filter = " 1=2 ";
                    BindDefDetailData(filter);
                }
            }


            // The base binding is set up only after both data sources and filters are in place.
            this.objBill.DetailSetBinding(this);
        }

        /// <summary>
        /// Does nothing if the second detail set was never loaded.
        /// </summary>
        private void BindDefDetailData(string rowFilter)
        {
            if (this.dvDetail == null) { return; }

            this.dvDetail.RowFilter = rowFilter;
        }

        /// <summary>
        /// The state stays "-1" unless a detail row is actually deleted, in which case it becomes
        /// "0".
        /// </summary>
        private void btnDetail1Del_Click(object sender, EventArgs e)
        {
            this.state = "-1";

            //明细表为空时不进行删除动作
            if (this.objBill != null && this.objBill.DetailGetManagerPoint(MC_DETAIL_2).Count > 0)
            {
                this.objBill.DetailDelRecord(MC_DETAIL_2);
                this.state = "0";
            }

            // Deleting the last row unlocks the warehouse and wave bill again for users who have
            // the add right.
            this.SetMasterTableEdit();
        }

        private void BtnSelBox_Click(object sender, EventArgs e)
        {
            if (!CheckMasterData()) { return; }

            // Starts with an all-empty row so the statement is valid even when the grid has no
            // boxes. Each listed box adds a Union All row made from CompanyID, BoxID and BoxSeq,
            // with single quotes doubled.
            string strSql = " Select '' CompanyID ,'' BoxID ,'' Sequence ";
            foreach (DataRowView dr in this.dvMaster)
            {
                strSql += " Union All Select '" + dr["CompanyID"].ToString().Replace("'", "''") + "' CompanyID,'" + dr["BoxID"].ToString().Replace("'", "''") + "' BoxID, '" + dr["BoxSeq"].ToString().Replace("'", "''") + "' Sequence ";
            }


            // The dialog gets the master's wave bill and warehouse plus the SQL text that
            // describes the boxes already listed.
            FrmWMS_Oper_RecBoxSel selBox = new FrmWMS_Oper_RecBoxSel(this.objBill.MastTable.Rows[0]["WaveBillNo"].ToString(), this.objBill.MastTable.Rows[0]["StockID"].ToString(),strSql);
            if (selBox.ShowDialog() == DialogResult.OK)
            {
                // Each row chosen in the dialog becomes a new MC_DETAIL_2 record.
                foreach (DataRow dr in selBox.drwSelDetail)
                {
                    DataRowView drv = this.objBill.DetailNewRecord(MC_DETAIL_2);
                    drv["BoxID"] = dr["BoxID"];
                    // The dialog's Sequence is stored as BoxSeq, which is the column the next
                    // box-selection query reads back as Sequence.
                    drv["BoxSeq"] = dr["Sequence"];
                    drv["BoxCode"] = dr["BoxCode"];
                    drv["MaterialID"] = dr["MaterialID"];
                    drv["MaterialCode"] = dr["MaterialCode"];
                    drv["MaterialShortName"] = dr["MaterialShortName"];
                    drv["SizeID"] = dr["SizeID"];
                    drv["SizeName"] = dr["SizeName"];
                    drv["Qty"] = dr["Qty"];

                    drv["BoxType"] = dr["BoxType"];
                    drv["BoxTypeName"] = dr["BoxTypeName"];
                    drv["SowingQty"] = dr["SowingQty"];

                    drv["SowingStorerID"] = dr["SowingStorerID"];
                    drv["SowingStorerCode"] = dr["SowingStorerCode"];

                    // New rows start at 0, which CheckData rejects, so every added box needs a
                    // non-zero adjustment before the bill can be saved.
                    drv["AdjustQty"] = 0;
                    drv["RecPersonnelID"] = dr["PersonnelID"];

                    drv["RecPersonnelName"] = dr["PersonnelName"];

                    drv["SowPersonnelID"] = dr["SowPersonnelID"];
                    drv["SowPersonnelName"] = dr["SowPersonnelName"];
                    drv.EndEdit();
                }
            }

            // Re-locks or unlocks the master fields depending on whether boxes are now listed.
            this.SetMasterTableEdit();
        }

        /// <summary>
        /// Once the grid has rows, the warehouse and wave bill are frozen, because those rows were
        /// selected against them. An empty grid gives editability back to users with the add right.
        /// </summary>
        private void SetMasterTableEdit()
        {
            if (this.gvDetailBase.RowCount > 0)
            {
                this.pluStockID.ReadOnly = true;
                this.pluWaveBillNo.ReadOnly = true;
            }
            else
            {
                this.pluStockID.ReadOnly = !this.ifHaveAddRight;
                this.pluWaveBillNo.ReadOnly = !this.ifHaveAddRight;
            }
        }

        #region "1Z2C基类父窗体重写方法"

        /// <summary>
        /// 数据源绑定
        /// </summary>
        protected override void BindingDataSource()
        {
            // The detail grids and the second-set filter are rebound every time the base class
            // binds its data sources.
            base.BindingDataSource();
            BindDetailData();
        }

        /// <summary>
        /// 初始化Master新对象
        /// </summary>
        protected override void InitMasterField()
        {

            if (this.objBill != null)
            {
    
                // Fills the defaults for a new bill: the system date, this form's bill type, the
                // current user as operator, and status 0 with its localized name.
                this.objBill.MastTable.Rows[0]["BillDate"] = SysParam.SysDate.ToShortDateString();//系统时间
                this.objBill.MastTable.Rows[0]["BillTypeID"] = billTypeID;
                this.objBill.MastTable.Rows[0]["Operator"] = SysParam.UserID;
                this.objBill.MastTable.Rows[0]["OperatorName"] = SysParam.UserName;
                this.objBill.MastTable.Rows[0]["BillStatus"] = 0;
                this.objBill.MastTable.Rows[0]["BillStatusName"] = FrmWMS_GetRes.GetInfo("BillStatus0");



                //默认焦点定位
                this.txt_BillNo.Focus();
            }
        }

        /// <summary>
        /// 刷新后Enable状态
        /// </summary>
        /// <param name="EnableState"></param>
        protected override void RefreshWindows(bool EnableState)
        {
            base.RefreshWindows(EnableState);
        }

        /// <summary>
        /// 新增当前对象前处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            base.BtnNew_ItemClick(sender, e);
        }

        /// <summary>
        /// 保存单据数据前处理
        /// </summary>        
        protected override bool BeforeSave()
        {
            return true;
        }
        /// <summary>
        /// 开单前处理
        /// </summary>       
        protected override void BtnPost_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            base.BtnPost_ItemClick(sender, e);
        }

        /// <summary>
        /// 打开单据后处理
        /// </summary>        
        protected override void AfterOpenBill(DataSet currentDS)
        {

            base.AfterOpenBill(currentDS);

            // For status "0" or "3", the wave-bill list is reloaded from the saved warehouse so
            // the lookup has rows to show.
            if (this.BillStatus == "0" || this.BillStatus == "3")
            {
                //绑定波次单数据源
                if (this.objBill.MastTable.Rows.Count > 0)
                {
                    GetProBillData(this.objBill.MastTable.Rows[0]["StockID"].ToString());
                }
            }

            // An opened bill that already has boxes gets its warehouse and wave bill locked.
            this.SetMasterTableEdit();
        }

        /// <summary>
        /// 联动修改处理
        /// </summary>
        /// <param name="masterCurRow"></param>
        /// <param name="currentColumn"></param>
        protected override void MasterColumnChanged(DataRow masterCurRow, DataColumn currentColumn)
        {
            base.MasterColumnChanged(masterCurRow, currentColumn);
        }

        /// <summary>
        /// 追加记录方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void MenuAdd_Click(object sender, EventArgs e)
        {
            base.MenuAdd_Click(sender, e);


        }

        /// <summary>
        ///新增从表记录修改列方法
        /// </summary>        
        protected override void DetailColumnChangeing(string modulecode, DataRow detailCurRow, DataColumn currentColumn)
        {
            base.DetailColumnChangeing(modulecode, detailCurRow, currentColumn);
        }

        /// <summary>
        ///新增从表记录后
        /// </summary>        
        protected override void DetailNewRecord(string modulecode, DataRow detailCurRow)
        {
            base.DetailNewRecord(modulecode, detailCurRow);
        }

        /// <summary>
        /// 删除明细行后的处理 单身
        /// </summary>        
        protected override void DetailRowDeleted(string modulecode, DataRow detailCurRow)
        {
            base.DetailRowDeleted(modulecode, detailCurRow);            
        }
       

      
        /// <summary>
        /// Copies grid edits into the focused data row, but only while the focused handle is above
        /// zero.
        /// </summary>
        protected override void gvDetailBase_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (this.gvDetailBase.FocusedRowHandle > 0)
            {
                // AdjustQty is skipped here because its own editor handler validates the value and
                // commits it.
                if (e.Column.FieldName.ToUpper() != "AdjustQty".ToUpper())
                {
                    DataRowView drvFocused = (DataRowView)this.gvDetailBase.GetRow(this.gvDetailBase.FocusedRowHandle);
                    if (drvFocused[e.Column.FieldName] != null)
                    {
                        // Any error while assigning is swallowed, so a value the column will not
                        // accept leaves the row unchanged.
                        try
                        {
                            drvFocused[e.Column.FieldName] = e.Value;
                            drvFocused.EndEdit();
                            this.gvDetailBase.UpdateCurrentRow();
                        }
                        catch { }
                    }
                }
            }
        }


        #endregion

        #region 窗体公用
        /// <summary>
        /// 查询前处理
        /// </summary>        
        protected override void RefreshBefore()
        {
            // The condition list is cleared and rebuilt on each query, so conditions left over
            // from an earlier search never build up.
            base.RefreshBefore();
            this.billListWhere.Clear();
            // Company and bill type are always applied; the optional filters below are added only
            // when their field is filled in.
            this.billListWhere.Add(" and CompanyID ='" + SysParam.Company + "'");
            this.billListWhere.Add(" and BillTypeID ='" + this.BillTypeID +"'");

            if (this.txt_BillNo.Text.Trim() != string.Empty)
            {
                this.billListWhere.Add(" and BillNo like '%" + this.txt_BillNo.Text.Trim().Replace("'", "''") + "%'");
            }
            // The check uses the displayed text, but the condition uses EditValue, which holds the
            // UserID according to the ValueMember.
            if (this.glu_Operator.Text.ToString().Trim() != string.Empty)
            {
                this.billListWhere.Add(" and Operator = '" + this.glu_Operator.EditValue.ToString().Trim().Replace("'", "''") + "'");
            }
            if (this.dteBillDateS.Text.Trim() != string.Empty)
            {
                this.billListWhere.Add(" and BillDate >='" + this.dteBillDateS.Text.Replace("'", "''") + "'");
            }
            if (this.dteBillDateE.Text.Trim() != string.Empty)
            {
                this.billListWhere.Add(" and BillDate <= '" + this.dteBillDateE.Text.Replace("'", "''") + "'");
            }


            if (this.dteCheckDateS.Text.Trim() != string.Empty)
            {
                this.billListWhere.Add(" and CheckDate >='" + this.dteCheckDateS.Text.Replace("'", "''") + "'");
            }
            if (this.dteCheckDateE.Text.Trim() != string.Empty)
            {
                // Appending 23:59:59 makes the end date include its whole day. The bill-date end
                // condition has no time appended.
                this.billListWhere.Add(" and CheckDate <= '" + this.dteCheckDateE.Text.Replace("'", "''") + " 23:59:59'");
            }
            if (this.plu_StockID.IdTextEdit.Text.Trim() != string.Empty)
            {
                // WhereValue is inserted as-is into the IN list.
                this.billListWhere.Add(" and StockID in (" + this.plu_StockID.WhereValue + ")");
            }
            // A status of "-1" adds no status condition, so every status is listed.
            if (this.lueBillStatus.EditValue != null && this.lueBillStatus.EditValue.ToString().Trim() != "-1")
            {
                this.billListWhere.Add(" and BillStatus ='" + this.lueBillStatus.EditValue.ToString().Trim().Replace("'", "''") + "'");
            }

        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            base.BtnRefresh_ItemClick(sender, e);
        }

        /// <summary>
        /// 差入单据前的处理
        /// </summary>
        protected override bool CheckBeforeRefreshInSub()
        {
            return base.CheckBeforeRefreshInSub();
        }

        /// <summary>
        /// 保存检测是否通过
        /// </summary>
        /// <param name="returnDataSet"></param>
        /// <param name="stateValue"></param>
        protected override void SetSaveCheckResult(DataSet returnDataSet, ref string stateValue)
        {
            // A null result or an empty first table passes the save check with "0".
            if (returnDataSet == null || returnDataSet.Tables[0].Rows.Count == 0)
            {
                stateValue = "0";
            }
            else
            {
                // A single-column table carries a message that is shown to the user; any other
                // shape fails without a message.
                if (returnDataSet.Tables[0].Columns.Count == 1)
                {
                    stateValue = "-1";
                    HKMessageBox.Show(returnDataSet.Tables[0].Rows[0][0].ToString(), FrmWMS_GetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    stateValue = "-1";
                }
            }
        }

        /// <summary>
        /// 审核、反审核、提交、反提交前的判断 仅当 提交、审核、反审核、反提交检测是否通过
        /// </summary>
        /// <param name="returnDataSet"></param>
        /// <param name="stateValue"></param>
        protected override void SetAuditCheckResult(DataSet returnDataSet, string operateType, ref string stateValue)
        {
            //提交无检测提示
            if (operateType == "9")
            {
            }
            else if (returnDataSet == null || returnDataSet.Tables[0].Rows.Count == 0)
            {
                // Apart from operateType "9", which leaves stateValue untouched, a null or empty
                // result passes.
                stateValue = "0";
            }
            else
            {
                //系统全局性错误 返回一个表单 字段1 返回 错误信息
                if (returnDataSet.Tables[0].Columns.Count == 1)
                {
                    stateValue = "-1";
                    HKMessageBox.Show(returnDataSet.Tables[0].Rows[0][0].ToString(), FrmWMS_GetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    //检测不通过 不可继续执行 返回 两个字段 1 返回 数字2 返回信息
                    if (returnDataSet.Tables[0].Rows.Count == 1)
                    {
                        stateValue = "-1";

                        if (returnDataSet.Tables[0].Rows[0][0].ToString() == "2")//有已经相关联的单据
                        {
                            HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckBillRef"), FrmWMS_GetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        else if (returnDataSet.Tables[0].Rows[0][0].ToString() == "1")//分仓库锁库
                        {
                            HKMessageBox.Show(returnDataSet.Tables[0].Rows[0][1].ToString(), FrmWMS_GetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                       
                    }

                    // A multi-column result fails here when it has more than one row, or one row
                    // whose code is neither "1" nor "2"; no message is shown.
                    stateValue = "-1";
                }

            }

            
        }

        /// <summary>
        /// 设置明细表格的可修改状态
        /// </summary>
        /// <param name="canModify"></param>
         protected override void SetModifyDetailTable(bool canModify)
        {
            // Editing both grids and all three detail buttons, including box selection, follows
            // the same flag.
            base.SetModifyDetailTable(canModify);
            

            this.gvDetailBase.OptionsBehavior.Editable = canModify;
            this.gvDetailBase2.OptionsBehavior.Editable = canModify; 

            this.btnDetail1Del.Enabled =  canModify;
            this.btnDetail1New.Enabled = canModify;

            this.BtnSelBox.Enabled = canModify;



        }

        /// <summary>
        /// 反审核处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void barBackAudit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        #endregion

        protected override void BtnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            base.BtnDelete_ItemClick(sender, e);
        }

        #region 窗体私有

        /// <summary>
        /// 数据检查(保存)
        /// </summary>
        protected override bool CheckData()
        {
            // Master fields are checked first, then the grid must have at least one row, then
            // every row's AdjustQty must be non-empty and non-zero.
            if (!CheckMasterData()) { return false; }

            // An empty grid means no boxes were selected.
            if (this.gvDetailBase.RowCount < 1)
            {
                HKMessageBox.Show("调整明细不能为空", FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.gvDetailBase.Focus();
                return false;
            }

            //检查明细数据是否符合
            for (int i = 0; i < gvDetailBase.RowCount; i++)
            {
                // Each failure focuses the offending AdjustQty cell before the message appears.
                // For values 0 then -2, row 0 is the one reported.
                if (this.gvDetailBase.GetRowCellValue(i, "AdjustQty") == null || this.gvDetailBase.GetRowCellValue(i, "AdjustQty").ToString().Trim() == string.Empty)
                {
                    this.gvDetailBase.FocusedColumn = this.gvDetailBase.Columns["AdjustQty"];
                    this.gvDetailBase.FocusedRowHandle = i;
                    HKMessageBox.Show(this.gvDetailBase.Columns["AdjustQty"].Caption + HKMsgInfo.GetResString(HKTipInfo.OBJECT_CANNOT_BEEMPTY), FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    // A zero adjustment would leave the box unchanged, so it is rejected even
                    // though the cell editor allows it.
                    if (Convert.ToDecimal(this.gvDetailBase.GetRowCellValue(i, "AdjustQty").ToString()) == 0)
                    {
                        this.gvDetailBase.FocusedColumn = this.gvDetailBase.Columns["AdjustQty"];
                        this.gvDetailBase.FocusedRowHandle = i;
                        HKMessageBox.Show(this.gvDetailBase.Columns["AdjustQty"].Caption + "不能等于0", FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// Checks bill number, bill date, warehouse, wave bill and remark length in that order,
        /// focusing the first field that fails. BtnSelBox_Click also relies on it before opening
        /// the box dialog.
        /// </summary>
        private bool CheckMasterData()
        {
            if (this.txtBillNo.Text.Trim() == string.Empty)
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckBillNo"), FrmWMS_GetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtBillNo.Focus();
                return false;
            }
            if (this.dteBillDate.Text.Trim() == string.Empty)
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckBillDate"), FrmWMS_GetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.dteBillDate.Focus();
                return false;
            }
            if (this.pluStockID.IdTextEdit.Text.Trim() == string.Empty)
            {
                HKMessageBox.Show(this.lbl_StockName.Text + HKMsgInfo.GetResString(HKTipInfo.OBJECT_CANNOT_BEEMPTY), FrmWMS_GetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.pluStockID.NameTextEdit.Focus();
                return false;
            }

            if (this.pluWaveBillNo.IdTextEdit.Text.Trim() == string.Empty)
            {
                HKMessageBox.Show(this.lbl_WaveBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.OBJECT_CANNOT_BEEMPTY), FrmWMS_GetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.pluWaveBillNo.NameTextEdit.Focus();
                return false;
            }

            // A true result from StringLenCheck is treated as a failure.
            if (FacPublic.StringLenCheck(this.lbl_Remark.Text, this.txtRemark.Text, this.txtRemark.Properties.MaxLength))
            {
                this.txtRemark.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills the read-only operator-name box from the User lookup for the selected ID.
        /// </summary>
        private void glu_OperatorCloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if (e.Value != null)
            {
                if (e.Value.ToString().Trim() != string.Empty)
                {
                    // A value with no matching user record leaves the name box unchanged.
                    DataRowView drvLook = FacPUB.LookUpData.GetDataRecord(this.module, "User", "UserID", e.Value.ToString().Trim());
                    if (drvLook != null)
                    {
                        this.txt_OperatorName.Text = drvLook["UserName"].ToString().Trim();
                    }
                }
            }
            else
            {
                // The name box is cleared only for a null value; an empty string also leaves it as
                // it was.
                this.txt_OperatorName.Text = string.Empty;
            }
        }

        /// <summary>
        /// After the base handling, the current master row is reset to a fresh draft with the
        /// current user, server times, cleared checker fields, status 0 and an empty signature.
        /// </summary>
        protected override void BtnEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            base.BtnEdit_ItemClick(sender, e);
            if (this.objBill != null && this.objBill.MastTable.Rows.Count > 0)
            {
                this.BtnLoadFromFile.Enabled = true;
                this.objBill.MastTable.Rows[0]["Operator"] = SysParam.UserID;
                this.objBill.MastTable.Rows[0]["OperatorName"] = SysParam.UserName;

                this.objBill.MastTable.Rows[0]["BillDate"] = Wordbook.GetServerDateTime("0");
                this.objBill.MastTable.Rows[0]["ModifyDTM"] = Wordbook.GetServerDateTime("2");
                this.objBill.MastTable.Rows[0]["Checker"] = DBNull.Value;
                this.objBill.MastTable.Rows[0]["CheckerName"] = DBNull.Value;
                this.objBill.MastTable.Rows[0]["CheckDate"] = DBNull.Value;
                this.objBill.MastTable.Rows[0]["BillStatus"] = 0;
                this.objBill.MastTable.Rows[0]["BillStatusName"] = FrmWMS_GetRes.GetInfo("BillStatus0");
                this.objBill.MastTable.Rows[0]["Signature"] = string.Empty;
                // Commits the field changes to the binding so the bound controls show the reset
                // values.
                this.objBill.MasterPoint.EndCurrentEdit();
            }
            SetMasterTableEdit();
        }

        #region 基础资料操作

        /// <summary>
        /// Fetches the lookup's rows each time it opens, using MC_DETAIL_1 as the module together
        /// with the control's own data module code and filter.
        /// </summary>
        protected override void plu_LookUpOpen(object sender, EventArgs e)
        {
            PopupLookUpEdit plu = (PopupLookUpEdit)sender;
            // PluOldValue keeps the ID that was selected before the popup opened.
            this.PluOldValue = plu.IDValue.Trim();
            plu.DataSource = CommonCls.HKEMLookUpData.GetBaseData(this.MC_DETAIL_1, plu.DataModuleCode, plu.DataFilter);
        }

        /// <summary>
        /// 刷新基础资料检索
        /// </summary>
        protected override void plu_LookUpRefresh(object sender, EventArgs e)
        {
            // Passes null to SetBaseData for the control's data module before fetching the rows
            // again.
            PopupLookUpEdit plu = (PopupLookUpEdit)sender;
            FacPUB.BaseData.SetBaseData(plu.DataModuleCode, null);
            plu.DataSource = CommonCls.HKEMLookUpData.GetBaseData(this.MC_DETAIL_1, plu.DataModuleCode, plu.DataFilter);
        }

        /// <summary>
        /// 弹出公共的基础资料选择窗体进行选择
        /// </summary>
        protected override void plu_LookUpOpenBase(object sender, EventArgs e)
        {
            base.plu_LookUpOpenBase(sender, e);
        }
        #endregion

        #endregion
    }
}
