/*
 * Runs a cross-warehouse storage-location stock move. The user picks a wave bill, then a source
 * bill; the source bill's rows load into dtMaster and the grid. Rows are ticked and given a new
 * location, either from the chosen in-location grid (dtInStorer) or by auto-matching the same
 * location code in the inbound warehouse, plus a move quantity. F12 filters the rows with InQty >
 * 0 and a location, asks for confirmation and sends them to the server. F11 closes the source
 * bill's task and moves to the next unfinished one. The fields ProBillNo, SourceBillNo,
 * SourceBillTypeID, SourceOutStock and SourceInStock carry the current selection between handlers
 * and are set only through SetProjectBillNo and SetSourceBillNo.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CommonCls;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Blending;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;


namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialCrStock : FrmWMS_ScanBase
    {
        #region 全局变量
        /// <summary>
        /// Server operation gateway, created in InitControl and used both to load task rows
        /// (GetMaterialCrStockData) and to save the move (SumConsignee); it must exist before the
        /// first data load.
        /// </summary>
        FacBillExpand.FacExpandBase objExpandBase;
        /// <summary>
        /// Detail rows bound to grdDetail, using the columns Flag, Qty, InQty, OutStorerCode,
        /// InStorerID and InStorerCode. Each reload replaces the whole table. Several handlers
        /// index dtMaster.Rows by gvDetail.FocusedRowHandle, which matches the grid only because
        /// InitControl disables user sorting and filtering on gvDetail.
        /// </summary>
        DataTable dtMaster = null;
        /// <summary>
        /// Preselected rows handed to the out-location picker in BtnSelOutStorer_Click.
        /// </summary>
        DataTable dtOutStorer = null;
        /// <summary>
        /// Target locations chosen in the picker, bound to grdInStorer. It is cleared when the
        /// inbound warehouse changes or a source bill is finished, because its locations belong to
        /// one warehouse.
        /// </summary>
        DataTable dtInStorer = null;

        //外部传入功能模块编码
        private string billModuleCode = "WMS_MaterialCrStock";
        /// <summary>
        /// Current wave bill number, set by SetProjectBillNo; OnShown reads it to decide where
        /// focus goes.
        /// </summary>
        private string ProBillNo = string.Empty;
        /// <summary>
        /// SourceBillNo and SourceBillTypeID together identify the current source bill.
        /// SetSourceBillNo sets both, and SetSourceNoNull and FinishedClearData clear both.
        /// </summary>
        private string SourceBillNo = string.Empty;
        private string SourceBillTypeID = string.Empty;

        /// <summary>
        /// Warehouse IDs taken from the source bill row (InStockID and VendCustID). They scope the
        /// location queries and the detail load. SetSourceNoNull does not reset them.
        /// </summary>
        private string SourceInStock = string.Empty;
        private string SourceOutStock = string.Empty;

        #endregion

        #region 构造
        /// <summary>
        /// The default constructor sets InitFormType "0", so CheckSourceBillNoStatus runs the
        /// server task check every time. InitializeComponent must run before InitControl, because
        /// InitControl configures the designer's controls.
        /// </summary>
        public FrmWMS_MaterialCrStock()
        {
            InitFormType = "0";
            IsShowWmsDialog = "9";
            InitializeComponent();
            InitLanguage();
            InitControl();
        }
        /// <summary>
        /// 构造：带初始化单据参数
        /// </summary>
        public FrmWMS_MaterialCrStock(string type, string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            // The caller's type is stored before anything else, because the first SetSourceBillNo
            // reached from InitProjectBillNo consults it through CheckSourceBillNoStatus.
            InitFormType = type;
            InitializeComponent();
            InitLanguage();
            InitControl();
            // Runs last, because it searches the lookup data sources that InitControl has just
            // filled.
            InitProjectBillNo(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
        }
        #endregion

        /// <summary>
        /// 初始化指定编号数据
        /// </summary>
        private void InitProjectBillNo(string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            // Startup state: "0" while preselecting. SetSourceBillNo sets "2" when the status
            // check fails, and the value becomes "1" only if the whole path completes. OnLoad
            // later sets "9".
            IsShowWmsDialog = "0";
            // Reads the table behind the wave lookup, i.e. the bills offered to this user by
            // GetProjectBill.
            DataTable dtLookUp = (gluProjectBillNo.Properties.DataSource as DataView).Table;
            //项目编号
            if (dtLookUp != null && dtLookUp.Rows.Count > 0)
            {
                // Exact match on BillNo. For "WB01" the filter is " BillNo = 'WB01' ", and no
                // match shows the ProBillNoISNoOperate message.
                DataRow[] drBill = dtLookUp.Select(" BillNo = '" + _ProjectBillNo + "' ");
                if (drBill.Length > 0)
                {
                    gluProjectBillNo.Text = _ProjectBillNo;
                    // SetProjectBillNo reloads the source bill lookup for this wave, which the
                    // next block searches.
                    SetProjectBillNo(drBill[0]);

                    if (IsShowWmsDialog == "2")
                    {
                        return;
                    }

                    //来源单据编号
                    dtLookUp = (gluSourceBillNo.Properties.DataSource as DataView).Table;
                    if (dtLookUp != null && dtLookUp.Rows.Count > 0)
                    {
                        // If the requested source bill is not in the refreshed list, nothing is
                        // selected and the method falls through, still ending with "1".
                        drBill = dtLookUp.Select(" SourceBillNo = '" + _SourceBillNo + "' ");
                        if (drBill.Length > 0)
                        {
                            gluSourceBillNo.Text = _SourceBillNo;
                            // May set IsShowWmsDialog to "2" when the status check rejects the
                            // bill, which ends the method before it sets "1".
                            SetSourceBillNo(drBill[0]);
                        }
                    }
                    else
                    {
                        // The wave has no source bills at all.
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProSourceNoISNoOperate"));
                        return;
                    }
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    return;
                }
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                return;
            }

            if (IsShowWmsDialog == "2")
            {
                return;
            }
            IsShowWmsDialog = "1";
        }

        #region 方法
        /// <summary>
        /// Window state is chosen before base.InitControl: a primary screen shorter than 768 px,
        /// for example 600, opens maximized. The gateway is created before the first
        /// GetMaterialCrStockData call, which depends on it.
        /// </summary>
        protected override void InitControl()
        {
            lblVendCustName.Text = "";
            lblVendCustName2.Text = "";
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }

            base.InitControl();
            // A base-class flag. grdDetail_Enter clears it and grdDetail_Leave restores it, so it
            // is off only while the detail grid has focus.
            IsSendWmsTabKey = true;
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");

            #region Detail网格

            // Sorting, filtering and column menus are turned off, which keeps grid row handles
            // equal to dtMaster row positions for the handlers that index by FocusedRowHandle.
            gvDetail.OptionsView.ColumnAutoWidth = false;
            gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvDetail.OptionsView.ShowGroupPanel = false;
            gvDetail.OptionsMenu.EnableColumnMenu = false;
            gvDetail.OptionsCustomization.AllowSort = false;
            gvDetail.OptionsView.ShowFooter = true;
            gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            gvDetail.OptionsCustomization.AllowFilter = false;

            gvInStorer.OptionsView.ColumnAutoWidth = false;
            gvInStorer.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvInStorer.OptionsView.ShowGroupPanel = false;
            gvInStorer.OptionsMenu.EnableColumnMenu = false;
            gvInStorer.OptionsCustomization.AllowSort = false;
            gvInStorer.OptionsView.ShowFooter = true;
            gvInStorer.OptionsNavigation.EnterMoveNextColumn = true;
            gvInStorer.OptionsCustomization.AllowFilter = false;
            // The location grid is read-only; a location is applied by focusing it and then using
            // the arrow button or a double-click.
            gvInStorer.OptionsBehavior.Editable = false;

            gvcInQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // "{0:n0}" shows whole numbers with group separators; 1234.6 displays as "1,235".
            gvcInQty.DisplayFormat.FormatString = "{0:n0}";

            gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcQty.DisplayFormat.FormatString = "{0:n0}";

            // Columns are looked up by field name and configured only if present, so a missing
            // column is skipped rather than failing.
            if (gvDetail.Columns["Qty"] != null)
            {
                gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail.Columns["DifQty"] != null)
            {
                gvDetail.Columns["DifQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["DifQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            if (gvDetail.Columns["InQty"] != null)
            {
                // The InQty editor gets its mask from HKControlSet and a changing handler that
                // range-checks each value before it reaches the row.
                RepositoryItemTextEdit itxtQ = new RepositoryItemTextEdit();
                HKControlSet.SetMaskProperty(itxtQ, 0, false);
                gvDetail.Columns["InQty"].ColumnEdit = itxtQ;
                itxtQ.EditValueChanging += new ChangingEventHandler(this.gvcInQty_EditValueChanging);
            }
            // The footer shows the total planned move quantity.
            if (gvDetail.Columns["InQty"] != null)
            {
                gvDetail.Columns["InQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["InQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            #endregion

            //查询数据
            dtMaster = GetMaterialCrStockData("", "", "", "", "");

            grdDetail.DataSource = dtMaster.DefaultView;

            // The check editor stores 1 and 0 instead of booleans, which is what Select(" Flag = 1
            // ") and the Convert.ToInt32 calls in SelectData expect.
            if (gvDetail.Columns["Flag"] != null)
            {
                RepositoryItemCheckEdit riceTmp = new RepositoryItemCheckEdit();
                riceTmp.ValueUnchecked = 0;
                riceTmp.ValueChecked = 1;

                riceTmp.EditValueChanging += new ChangingEventHandler(this.chkControl_EditValueChanging);
                gvDetail.Columns["Flag"].ColumnEdit = riceTmp;
            }

            // The wave lookup lists bills for this module and person, showing the single column
            // BillNo.
            DataTable dt = WMS_ScanParam.GetProjectBill(billModuleCode, WMS_ScanParam.PersonnelID );
            FrmPublic.SetLookUpEdit(dt, "", gluProjectBillNo, "BillNo", "BillNo", "BillNo", false, lblProjectNo.Text, "100");
            gluProjectBillNo.Properties.View.OptionsCustomization.AllowSort = false;
            gluProjectBillNo.CloseUp += new CloseUpEventHandler(gluProjectBillNo_CloseUp);
            gluProjectBillNo.KeyDown += new KeyEventHandler(gluProjectBillNo_KeyDown);
            //来源单据编号
            dt = WMS_ScanParam.GetProjectSourceBill(billModuleCode, "", "", "", false);
            // The popup is 150 px wider than the editor so that the five columns fit.
            gluSourceBillNo.Properties.PopupFormSize = new System.Drawing.Size(gluSourceBillNo.Size.Width + 150, 0);
            FrmPublic.SetLookUpEdit(dt, "", gluSourceBillNo, "SourceBillNo;VendCustName;InStockName;BillTypeName;IsFin", "SourceBillNo", "SourceBillNo", false, "来源单号;出库仓库;入库仓库;单据类型;状态", "120;100;100;80;30");
            gluSourceBillNo.Properties.View.OptionsView.ColumnAutoWidth = false;
            gluSourceBillNo.Properties.View.OptionsCustomization.AllowSort = false;
            gluSourceBillNo.Properties.View.BestFitColumns();
            // Must follow SetLookUpEdit, because the colour rule binds to the IsFin column created
            // there. IsFin is then hidden but still drives the row colour.
            SetSourceBillCellColor();

            if (gluSourceBillNo.Properties.View.Columns["IsFin"] != null)
                gluSourceBillNo.Properties.View.Columns["IsFin"].Visible = false;

            gluSourceBillNo.Properties.View.OptionsSelection.EnableAppearanceFocusedCell = false;
            gluSourceBillNo.Properties.View.OptionsSelection.EnableAppearanceFocusedRow = false;

            gluSourceBillNo.KeyDown += new KeyEventHandler(gluSourceBillNo_KeyDown);
            gluSourceBillNo.CloseUp += new CloseUpEventHandler(gluSourceBillNo_CloseUp);

            // Event handlers are attached here in code rather than in the designer file.
            BtnFinished.Click += new EventHandler(BtnFinished_Click);

            grdDetail.Enter += new EventHandler(this.grdDetail_Enter);
            grdDetail.Leave += new EventHandler(this.grdDetail_Leave);

            BtnSelInStorer.Click += new EventHandler(this.BtnSelInStorer_Click);
            BtnAutoSel.Click += new EventHandler(this.BtnAutoSel_Click);

            btnLeftToRight.Click += new EventHandler(btnLeftToRight_Click);
            btnRightToLeft.Click += new EventHandler(btnRightToLeft_Click);

            lklMSCancleAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lklMSCancleAll_LinkClicked);
            lklMSReSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(lklMSReSelect_LinkClicked);
            lklSelectAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lklSelectAll_LinkClicked);

            // Double-clicking a location does the same as the right-to-left button.
            gvInStorer.DoubleClick += new EventHandler(this.gvInStorer_DoubleClick);

        }

        protected override void InitLanguage()
        {
            base.InitLanguage();
        }
        //窗体加载事件
        protected override void OnLoad(EventArgs e)
        {
            // IsShowWmsDialog is reset to "9" once the form loads, overriding the value left by
            // the preselect constructor.
            base.OnLoad(e);
            SetStatusText();
            IsShowWmsDialog = "9";
        }
        //窗体初始化完成事件
        protected override void OnShown(EventArgs e)
        {
            // Focus goes to the wave lookup unless a wave is both remembered and still shown. For
            // example, ProBillNo "WB01" with the lookup text "WB01" focuses BtnAutoSel; with empty
            // lookup text it focuses the wave lookup.
            base.OnShown(e);
            //扫描必须放在 Shown 中
            if (string.IsNullOrEmpty(ProBillNo))
            {
                gluProjectBillNo.Focus();
            }
            else
            {
                if (string.IsNullOrEmpty(gluProjectBillNo.Text))
                {
                    gluProjectBillNo.Focus();
                }
                else
                {
                    BtnAutoSel.Focus();
                }
            }
        }

        /// <summary>
        /// 设置状态栏显示内容
        /// </summary>
        protected override void SetStatusText()
        {
            base.SetStatusText();

        }

        /// <summary>
        /// 设置来源单据颜色
        /// </summary>
        private void SetSourceBillCellColor()
        {
            // Rows whose IsFin equals "1" get a red background across the whole row, marking
            // finished source bills in the popup.
            DevExpress.XtraGrid.StyleFormatCondition condition = new DevExpress.XtraGrid.StyleFormatCondition();
            gluSourceBillNo.Properties.View.FormatConditions.Add(condition);
            condition.Value1 = "1";
            condition.Appearance.BackColor = System.Drawing.Color.Red;
            condition.Condition = FormatConditionEnum.Equal;
            condition.Column = gluSourceBillNo.Properties.View.Columns["IsFin"];
            condition.ApplyToRow = true;
        }
        #endregion

        #region
        //chek控件值改变事件
        private void chkControl_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Writes the tick straight into the dtMaster row at the focused handle, so Select("
            // Flag = 1 ") sees it at once without waiting for the grid to post the edit.
            if (e != null)
            {
                if (e.NewValue != null)
                {
                    if (gvDetail.FocusedRowHandle >= 0)
                    {
                        DataRow dataRow = dtMaster.Rows[gvDetail.FocusedRowHandle];
                        dataRow["Flag"] = e.NewValue;
                        dataRow.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Empty input counts as 0. The value is accepted only in the range 0..Qty: with Qty 5, an
        /// entry of 3 is stored and 6 is cancelled. A negative focused handle also cancels.
        /// </summary>
        private void gvcInQty_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue == null || e.NewValue.ToString().Trim() == "")
            {
                e.NewValue = 0;
            }
            if (gvDetail.FocusedRowHandle >= 0)
            {
                decimal QtyMax = CommonCls.Common.ToDecimal(dtMaster.Rows[gvDetail.FocusedRowHandle]["Qty"].ToString());
                if (Convert.ToDecimal(e.NewValue.ToString()) >= 0 && Convert.ToDecimal(e.NewValue.ToString()) <= QtyMax)
                {
                    dtMaster.Rows[gvDetail.FocusedRowHandle]["InQty"] = CommonCls.Common.ToDecimal(e.NewValue.ToString());
                    dtMaster.Rows[gvDetail.FocusedRowHandle].EndEdit();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region 操作方法
        #region 完成操作
        //完工按钮
        private void BtnFinished_Click(object sender, EventArgs e)
        {
            // Type 0 marks a manual finish, which may ask "是否确定已经完成?". SumConsignee passes 1 after
            // its own prompt.
            FinishedTask(0);
        }

        /// <summary>
        /// Checks run in order: data present, wave entered and known to the server, source bill
        /// entered. Only then is the task closed and the next source bill loaded.
        /// </summary>
        private void FinishedTask(int type)
        {
            lblMessageBox.Text = "";

            if (dtMaster == null)
            {
                return;
            }
            if (gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.TextLocationIsNull));
                gluProjectBillNo.Focus();
                return;
            }
            if (!CheckProjectBillNoIsExists())
            {
                return;
            }
            if (gluSourceBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.TextLocationIsNull));
                gluSourceBillNo.Focus();
                return;
            }

            // ErrMessage is returned by FinishProjectTask; only a value of "1" on a manual finish
            // triggers the extra confirmation.
            string ErrMessage = "1";
            if (!WMS_ProjectTask.FinishProjectTask("13", ProBillNo, SourceBillNo, SourceBillTypeID, out ErrMessage, "0"))
            {
                return;
            }

            if (type == 0)
            {
                if (ErrMessage == "1")
                {
                    if (!WMS_ScanParam.ShowAndPlayAsterisk("是否确定已经完成?"))
                    {
                        return;
                    }
                }
            }

            // Records completion for the current person; the local state is reset only if this
            // succeeds.
            if (!WMS_ScanParam.SetFinishedTask(ProBillNo, SourceBillNo, SourceBillTypeID, WMS_ScanParam.PersonnelID, "13"))
            {
                return;
            }

            //完成加载下一SourceBillNo数据
            dtInStorer = null;
            // The chosen target locations are dropped, because the next source bill may use
            // another inbound warehouse.
            grdInStorer.DataSource = null;

            // The reload sorts by IsFin, so unfinished bills come first. With IsFin values 0,0,1,
            // row 0 is unfinished and is selected; if row 0 has IsFin 1, every bill is finished
            // and the form is cleared.
            GetSourceBillNoData();
            if (gluSourceBillNo.Properties.View.RowCount > 0)
            {
                DataRow DrSourceBill = gluSourceBillNo.Properties.View.GetDataRow(0);
                if (DrSourceBill != null)
                {
                    //获得单据编码后
                    if (DrSourceBill["IsFin"].ToString() == "0")
                    {
                        SetSourceBillNo(DrSourceBill);
                    }
                    else
                    {
                        FinishedClearData();
                    }
                }
                else
                {
                    FinishedClearData();
                }
            }
            else
            {
                FinishedClearData();
            }
        }

        /// <summary>
        /// Resets the source bill selection and reloads dtMaster with blank keys, so dtMaster is
        /// replaced by the returned table instead of keeping the finished bill's rows. Focus goes
        /// back to the source lookup.
        /// </summary>
        private void FinishedClearData()
        {
            gluSourceBillNo.Text = "";
            lblVendCustName.Text = "";
            lblVendCustName2.Text = "";
            SourceBillNo = "";
            SourceBillTypeID = "";
            dtMaster = GetMaterialCrStockData("", "", "", "", "");

            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();

            gluSourceBillNo.Focus();
        }
        #endregion
        #region 确认

        /// <summary>
        /// Sums InQty over rows greater than 0. When no row matches, Compute returns DBNull, whose
        /// text is empty, so the total stays 0. With InQty 3, 0 and 2 the dialog shows 5.
        /// </summary>
        private bool ConfirmData()
        {
            lblMessageBox.Text = "";
            if (dtMaster == null)
            {
                return false;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return false;
            }
            decimal sumQuantity = 0;
            string strSumQuantity = dtMaster.Compute("Sum(InQty)", "InQty > 0").ToString();
            if (strSumQuantity != string.Empty)
            {
                sumQuantity = Convert.ToDecimal(strSumQuantity);
            }

            // "#0" prints the total as a whole number, without separators.
            string str = "库存转移数量 : " + sumQuantity.ToString("#0");
            FrmWMS_ScanConfirm f = new FrmWMS_ScanConfirm("跨仓库存转移确认", str);
            FrmWMS_ScanBase.PlayBeep();
            if (f.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks in order: rows present, source bill not finished on the server, a positive
        /// quantity, a target location, the bill type (via CheckSourceBillNoStatus), then user
        /// confirmation, then the save. The filters run on a copy so the bound grid is not
        /// filtered.
        /// </summary>
        protected void CrStockInvMove(int type)
        {
            lblMessageBox.Text = "";
            //审核GridView数据
            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }
            //检查波次号/来源单号是否存在/是否完成
            if (!WMS_ScanParam.CheckProjectCrStockSourceBillIsFinished(ProBillNo, SourceBillNo, SourceBillTypeID, true))
            {
                return;
            }

            DataTable dtSum = dtMaster.Copy();
            // Rows with InQty 0 or below are never sent.
            dtSum.DefaultView.RowFilter = "InQty > 0";
            if (dtSum.DefaultView.Count == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "没有可以移动的货号尺码!");
                return;
            }
            // Also needs a non-empty InStorerID; a row with InQty 4 and no location is left out.
            dtSum.DefaultView.RowFilter = "InQty > 0 and IsNull(InStorerID,'') > ''";
            if (dtSum.DefaultView.Count == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "当前需要移动的货号没有设定新储位!");
                return;
            }

            //检查来源单是否指定的单据类型
            if (!CheckSourceBillNoStatus(SourceBillNo, SourceBillTypeID))
            {
                return;
            }

            dtSum.AcceptChanges();
            if (ConfirmData() == false)
            {
                return;
            }

            // ToTable copies only the rows passing the filter into a new table.
            SumConsignee(dtSum.DefaultView.ToTable());

            // Clears the filter on the local copy only.
            dtSum.DefaultView.RowFilter = "";
        }

        /// <summary>
        /// Also reached by F12 from Form_KeyDown.
        /// </summary>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            CrStockInvMove(0);
        }

        /// <summary>
        /// BtnOK stays disabled while the server call runs; the finally block re-enables it on
        /// every exit. Any returned table means failure: its first cell is shown, or "保存失败" if it
        /// has no columns. A null or empty DataSet counts as success.
        /// </summary>
        private void SumConsignee(DataTable dtSum)
        {
            if (dtSum != null && dtSum.Rows.Count > 0)
            {
                BtnOK.Enabled = false;
                try
                {
                    DataSet ds1 = new DataSet();
                    // dtSum is a fresh table from ToTable; a DataTable can belong to only one
                    // DataSet.
                    ds1.Tables.Add(dtSum);
                    DataSet ds = objExpandBase.ExecEspecialOperate2("WMS_MaterialCrStock", ds1);
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Columns.Count > 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ds.Tables[0].Rows[0][0].ToString());
                        }
                        else
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "保存失败");
                        }
                        return;
                    }
                    // Reloads the source bill's remaining rows after the move.
                    dtMaster = GetMaterialCrStockData(ProBillNo, SourceBillNo, SourceBillTypeID, SourceOutStock, SourceInStock);

                    grdDetail.DataSource = dtMaster.DefaultView;
                    gvDetail.BestFitColumns();
                    // When nothing is left to move, the user is offered finishing, with type 1 so
                    // FinishedTask does not ask again.
                    if (dtMaster != null && dtMaster.Rows.Count == 0)
                    {
                        if (WMS_ScanParam.ShowAndPlayAsterisk("当前来源单货品已全部调整,是否确认完成?"))
                        {
                            FinishedTask(1);
                        }
                    }
                }
                finally
                {
                    BtnOK.Enabled = true;
                }
            }
        }
        #endregion

        #region 项目编号及从来源单

        /// <summary>
        /// 检查项目编号是否为空
        /// </summary>
        /// <returns></returns>
        private bool CheckTextEmpty()
        {
            // Shows the empty-field message and returns false when the wave text is blank.
            if (gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.TextLocationIsNull));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查项目编号是否存在
        /// </summary>
        /// <returns></returns>
        private bool CheckProjectBillNoIsExists()
        {
            // The server check runs with the "crstock" context. This method shows no message
            // itself; on failure it only refocuses the wave lookup.
            if (!WMS_ScanParam.CheckProjectBillIsExists(gluProjectBillNo.Text.Trim(), lblProjectNo.Text.Trim(), "crstock"))
            {
                gluProjectBillNo.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Enter validates the typed wave bill, then matches it in the lookup rows.
        /// SetProjectBillNo runs only when the bill differs from ProBillNo, so pressing Enter again
        /// on the same bill keeps the current source selection.
        /// </summary>
        private void gluProjectBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                lblMessageBox.Text = "";
                if (gluProjectBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.TextLocationIsNull));
                    gluProjectBillNo.Focus();
                    return;
                }

                if (!CheckProjectBillNoIsExists())
                {
                    return;
                }
                // The typed text is passed through WMS_ScanParam.SF before it goes into the Select
                // filter.
                DataRow[] drBill = (gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + WMS_ScanParam.SF(gluProjectBillNo.Text.Trim()) + "' ");
                if (drBill.Length == 0)
                {
                    // The bill exists but is not in this user's list, so both the wave and the
                    // source selection are cleared.
                    ProBillNo = "";
                    gluProjectBillNo.Text = "";
                    SetSourceNoNull();
                    gluProjectBillNo.Focus();
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                }
                else if (drBill[0]["BillNo"].ToString() != ProBillNo)
                {
                    SetProjectBillNo(drBill[0]);
                }
            }
        }

        /// <summary>
        /// The labels are cleared even if the popup is cancelled. Cancel, Immediate and ButtonClick
        /// closes return early, so only a real row choice applies a bill.
        /// </summary>
        private void gluProjectBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            lblVendCustName.Text = "";
            lblVendCustName2.Text = "";

            lblMessageBox.Text = "";
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.ButtonClick)
                return;

            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit glu = sender as DevExpress.XtraEditors.GridLookUpEdit;
                // The key value gives the data source index, the index gives the row handle in the
                // popup view, and the handle gives the DataRow.
                int rowIndex = glu.Properties.GetIndexByKeyValue(e.Value);
                DataRow dr = glu.Properties.View.GetDataRow(glu.Properties.View.GetRowHandle(rowIndex));
                if (dr != null)
                {
                    SetProjectBillNo(dr);
                }
            }
        }

        /// <summary>
        /// Choosing a wave resets all source bill state and the detail grid, then reloads the
        /// source lookup for that wave.
        /// </summary>
        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                ProBillNo = dr["BillNo"].ToString();
                gluSourceBillNo.Text = "";
                lblVendCustName.Text = "";
                lblVendCustName2.Text = "";

                SourceBillNo = "";
                SourceBillTypeID = "";
                grdDetail.DataSource = null;
                gvDetail.BestFitColumns();

                // The old source list is detached before the reload.
                gluSourceBillNo.Properties.DataSource = null;
                GetSourceBillNoData();
                gluSourceBillNo.Focus();
            }
        }

        private void GetSourceBillNoData()
        {
            // Lists source bills for this wave and person. Sorting by IsFin puts unfinished bills
            // first, which FinishedTask relies on when it takes row 0.
            DataTable dt = WMS_ScanParam.GetProjectSourceBill(billModuleCode, ProBillNo, WMS_ScanParam.PersonnelID, "", false);
            dt.DefaultView.Sort = "IsFin";
            gluSourceBillNo.Properties.DataSource = dt.DefaultView;
            gluSourceBillNo.Properties.View.BestFitColumns();
        }


        /// <summary>
        /// Enter matches the typed source bill, selects it if it changed, then asks the server
        /// whether it is finished and whether it has been transferred out. On either failure the
        /// detail grid is emptied and focus returns, while the bill fields stay set.
        /// </summary>
        private void gluSourceBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                lblMessageBox.Text = "";
                if (gluSourceBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text.Trim() + HKMsgInfo.GetResString(HKTipInfo.TextLocationIsNull));
                    gluSourceBillNo.Focus();
                    return;
                }
                DataRow[] drBill = (gluSourceBillNo.Properties.DataSource as DataView).Table.Select(" SourceBillNo = '" + WMS_ScanParam.SF(gluSourceBillNo.Text.Trim()) + "' ");
                if (drBill.Length == 0)
                {
                    SetSourceNoNull();
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProSourceNoISNoOperate"));
                    return;
                }
                // Re-pressing Enter on the current bill skips the reload but still runs the server
                // checks below.
                if (drBill[0]["SourceBillNo"].ToString() != SourceBillNo)
                {
                    SetSourceBillNo(drBill[0]);
                }

                if (!WMS_ScanParam.CheckProjectSourceBillIsFinished(ProBillNo, SourceBillNo, SourceBillTypeID, true))
                {
                    //检查来源单是否完成
                    grdDetail.DataSource = null;
                    gvDetail.BestFitColumns();
                 
                    gluSourceBillNo.Focus();
                    return;
                }
                else
                {
                    if (!WMS_ScanParam.CheckProjectSourceBillIsOutTran(ProBillNo, SourceBillNo, SourceBillTypeID, true))
                    {
                        //检查来源单是否出库转进
                        grdDetail.DataSource = null;
                        gvDetail.BestFitColumns();

                        gluSourceBillNo.Focus();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// If SetSourceBillNo rejected the bill, it has cleared SourceBillNo, and blanking e.Value
        /// stops the editor from showing the rejected number.
        /// </summary>
        private void gluSourceBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            lblMessageBox.Text = "";
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.ButtonClick)
                return;

            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit glu = sender as DevExpress.XtraEditors.GridLookUpEdit;
                int rowIndex = glu.Properties.GetIndexByKeyValue(e.Value);
                DataRow dr = glu.Properties.View.GetDataRow(glu.Properties.View.GetRowHandle(rowIndex));
                if (dr != null)
                {
                    SetSourceBillNo(dr);
                    if (string.IsNullOrEmpty(SourceBillNo))
                    {
                        e.Value = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the bill keys and both warehouses from the lookup row. Target locations are kept
        /// only while InStockID stays the same: moving between two bills into warehouse A keeps
        /// them, switching to warehouse B clears them. The labels and detail rows are set only
        /// after the status check passes.
        /// </summary>
        private void SetSourceBillNo(DataRow dr)
        {
            if (dr != null)
            {
                SourceBillNo = dr["SourceBillNo"].ToString();
                SourceBillTypeID = dr["SourceBillTypeID"].ToString();
                gluSourceBillNo.Text = SourceBillNo;
                string StorerName = dr["VendCustName"].ToString();
                string InStockName = dr["InStockName"].ToString();

                if (SourceInStock != dr["InStockID"].ToString())
                {
                    dtInStorer = null;
                    grdInStorer.DataSource = null;
                }
                SourceInStock = dr["InStockID"].ToString();
                SourceOutStock = dr["VendCustID"].ToString();

                lblVendCustName.Text = "";
                lblVendCustName2.Text = "";

                if (!CheckSourceBillNoStatus(SourceBillNo, SourceBillTypeID))
                {
                    // "2" tells InitProjectBillNo that the preselected bill was rejected.
                    IsShowWmsDialog = "2";
                    SetSourceNoNull();
                    return;
                }

                lblVendCustName.Text = "出库仓库 : " + StorerName;
                lblVendCustName2.Text = "入库仓库 : " + InStockName;

                dtMaster = GetMaterialCrStockData(ProBillNo, SourceBillNo, SourceBillTypeID, SourceOutStock, SourceInStock);
                grdDetail.DataSource = dtMaster.DefaultView;
                gvDetail.BestFitColumns();
            }
        }

        /// <summary>
        /// The parameters shadow the fields of the same names. The task check runs only when
        /// InitFormType is "0", and the value is then forced to "0". A constructor type of "1"
        /// therefore skips exactly the first check, and every later check runs.
        /// </summary>
        private bool CheckSourceBillNoStatus(string SourceBillNo, string SourceBillTypeID)
        {
            //检查来源单是否指定的单据类型
            if (InitFormType == "0")
            {
                if (!WMS_ProjectTask.CheckCallProjectTask("13", ProBillNo, SourceBillNo, SourceBillTypeID, "1", "0"))
                {
                    return false;
                }
            }
            InitFormType = "0";
            return true;
        }

        /// <summary>
        /// Clears the source bill selection and both grids. SourceInStock, SourceOutStock and the
        /// dtInStorer table are kept.
        /// </summary>
        private void SetSourceNoNull()
        {
            gluSourceBillNo.Text = "";
            lblVendCustName.Text = "";
            lblVendCustName2.Text = "";
            SourceBillNo = "";
            SourceBillTypeID = "";
            grdDetail.DataSource = null;
            gvDetail.BestFitColumns();

            gluSourceBillNo.Focus();
            grdInStorer.DataSource = null;
        }
        #endregion

        #region 选择储位储位
        //选择配送储位
        private void BtnSelOutStorer_Click(object sender, EventArgs e)
        {
            // With no earlier selection, the "1 = 2" query returns the
            // StorerID/StorerCode/StorerName column shape with no rows, giving the picker an empty
            // selected set. The dialog result is not used.
            StringBuilder sb = new StringBuilder();
            DataTable dtSource = null;
            if (dtOutStorer == null || !dtOutStorer.Columns.Contains("StorerID"))
            {
                sb.Clear();
                sb.Append(" Select StorerID,StorerCode,StorerName From Wms_Bas_Storer Where 1 = 2 ");
                dtSource = FacPUB.Wordbook.ExecutQuery(sb.ToString());
            }
            else
            {
                dtSource = dtOutStorer.Copy();
            }
            DataTable dtResult = RefreshDataOutStorer("");
            string[] ShowColumns = new string[] { "StorerID", "StorerCode", "StorerName" };
            string[] ShowColumnsName = new string[] { "储位代码", "储位名称" };
            FrmWMS_MaterialCrStockSelStorer f = new FrmWMS_MaterialCrStockSelStorer(dtResult, dtSource, ShowColumns, ShowColumnsName, RefreshDataOutStorer, SourceOutStock, billModuleCode);
            if (f.ShowDialog() == DialogResult.OK)
            {
            }
        }

        //选择客户储位
        private void BtnSelInStorer_Click(object sender, EventArgs e)
        {
            // Needs a source bill, since the candidate locations come from its inbound warehouse.
            // The picker gets the current selection and RefreshDataInStorer, so it can re-query
            // with its own filter.
            if (string.IsNullOrEmpty(gluSourceBillNo.Text.Trim()))
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            DataTable dtSource = null;
            if (dtInStorer == null || !dtInStorer.Columns.Contains("StorerID"))
            {
                sb.Clear();
                sb.Append(" Select StorerID,StorerCode,StorerName From Wms_Bas_Storer Where 1 = 2 ");
                dtSource = FacPUB.Wordbook.ExecutQuery(sb.ToString());
            }
            else
            {
                dtSource = dtInStorer.Copy();
            }
            DataTable dtResult = RefreshDataInStorer("");
            string[] ShowColumns = new string[] { "StorerID", "StorerCode", "StorerName" };
            string[] ShowColumnsName = new string[] { "储位代码", "储位名称" };
            FrmWMS_MaterialCrStockSelStorer f = new FrmWMS_MaterialCrStockSelStorer(dtResult, dtSource, ShowColumns, ShowColumnsName, RefreshDataInStorer, SourceInStock, billModuleCode);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The picker's selection is copied, so later picker changes do not affect the
                // grid.
                dtInStorer = f.DtSelected.Copy();
                grdInStorer.DataSource = dtInStorer;
                gvInStorer.BestFitColumns();
            }
        }

        //刷新Combox
        private DataTable RefreshDataOutStorer(string filter)
        {
            // Distinct locations in the outbound warehouse holding stock (StorerQty > 0) with
            // ExtentCode '1'. A filter is appended after its own Where.
            StringBuilder sb = new StringBuilder();

            sb.Append(" Select * From ( ");
            sb.Append(" Select distinct b.StorerID,b.StorerCode,b.StorerName ");
            sb.Append(" From Wms_Inv_MaterialStorer a ");
            sb.Append(" Inner Join Wms_Bas_Storer b On a.CompanyID = b.CompanyID and a.StockID = b.StockID and a.StorerID = b.StorerID ");
            // Quoted values are passed through SqlQuote so embedded apostrophes stay inside the
            // literal.
            sb.Append(" Where a.CompanyID = '" + SqlQuote(FacPUB.SysParam.Company) + "' and a.StockID = '" + SqlQuote(SourceOutStock) + "' and a.StorerQty > 0 and b.ExtentCode = '1' ");
            sb.Append(" ) a  ");
            if (!string.IsNullOrEmpty(filter))
            {
                sb.Append(" Where " + filter);
            }

            DataTable dt = FacPUB.Wordbook.ExecutQuery(sb.ToString());
            return dt;
        }

        //刷新Combox
        private DataTable RefreshDataInStorer(string filter)
        {
            // All locations of the inbound warehouse with StorerKind '2'. Because "Where 1 =1" is
            // already written, a filter must begin with "and", unlike the outbound query.
            StringBuilder sb = new StringBuilder();

            sb.Append(" Select * From ( ");
            sb.Append(" Select distinct a.StorerID,a.StorerCode,a.StorerName,a.SubAreaID,a.ExtentCode,a.StorerKind ");
            sb.Append(" From Wms_Bas_Storer a ");
            sb.Append(" Where a.CompanyID = '" + SqlQuote(FacPUB.SysParam.Company) + "' and a.StockID = '" + SqlQuote(SourceInStock) + "' ");
            sb.Append(" and a.StorerKind = '2' ");

            sb.Append(" ) a  Where 1 =1 ");
            if (!string.IsNullOrEmpty(filter))
            {
                sb.Append(filter);
            }

            DataTable dt = FacPUB.Wordbook.ExecutQuery(sb.ToString());
            return dt;
        }

        private static string SqlQuote(object value)
        {
            // Null becomes empty text, and each apostrophe is doubled; "A'1" becomes "A''1".
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        //从左至右
        void btnLeftToRight_Click(object sender, EventArgs e)
        {
            // Clears the quantity and target location of every ticked row. Flag stays set, so the
            // same rows can be reassigned at once.
            if (dtMaster == null || dtMaster.DefaultView.Count == 0)
            {
                return;
            }
            DataRow[] drCheck = dtMaster.Select(" Flag = 1 ");
            if (drCheck.Length > 0)
            {
                foreach (DataRow row in drCheck)
                {
                    row["InQty"] = 0;
                    row["InStorerID"] = string.Empty;
                    row["InStorerCode"] = string.Empty;
                    row.EndEdit();

                }
                dtMaster.AcceptChanges();
                gvDetail.BestFitColumns();
            }
        }

        //从右至左
        void btnRightToLeft_Click(object sender, EventArgs e)
        {
            // Gives every ticked row the focused location and then unticks it, so the next batch
            // can be ticked. For example, ticking rows 1 and 3 with location L focused sets L on
            // both. InQty is not touched here.
            if (dtInStorer == null || dtInStorer.DefaultView.Count == 0)
            {
                return;
            }

            if (gvInStorer.FocusedRowHandle >= 0)
            {
                DataRow[] drCheck = dtMaster.Select(" Flag = 1 ");
                if (drCheck.Length > 0)
                {
                    foreach (DataRow row in drCheck)
                    {
                        // Indexes dtInStorer.Rows by the focused handle, which lines up because
                        // gvInStorer sorting and filtering are disabled.
                        row["InStorerID"] = dtInStorer.Rows[gvInStorer.FocusedRowHandle]["StorerID"];
                        row["InStorerCode"] = dtInStorer.Rows[gvInStorer.FocusedRowHandle]["StorerCode"];
                        row["Flag"] = 0;
                        row.EndEdit();

                    }
                    dtMaster.AcceptChanges();
                    gvDetail.BestFitColumns();
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", "请选择需要调整的货号尺码");
                }
            }
        }

        //自动匹配
        void BtnAutoSel_Click(object sender, EventArgs e)
        {
            // For each ticked row, looks for the row's own location code in the inbound warehouse
            // and, if it is found, plans to move the full Qty there. The first failure returns at
            // once: rows already changed keep their values, and AcceptChanges is skipped. Flags
            // stay set.
            string StorerCode = string.Empty;
            string StorerID = string.Empty;

            DataRow[] drCheck = dtMaster.Select(" Flag = 1 ");
            if (drCheck.Length > 0)
            {
                foreach (DataRow row in drCheck)
                {
                    StorerCode = row["OutStorerCode"].ToString();
                    StorerID = string.Empty;
                    if (CheckInStorerCode(StorerCode, out StorerID))
                    {
                        row["InQty"] = row["Qty"];
                        row["InStorerID"] = StorerID;
                        row["InStorerCode"] = StorerCode;

                        row.EndEdit();
                    }
                    else
                    {
                        return;
                    }
                }
                dtMaster.AcceptChanges();
                gvDetail.BestFitColumns();
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", "请选择需要调整的货号尺码");
            }
        }

        /// <summary>
        /// Empty codes fail without a message. The location is looked up by code in the inbound
        /// warehouse; an AllowUsed value that is empty or the text "False" rejects it. Otherwise
        /// the first row's StorerID is returned.
        /// </summary>
        private bool CheckInStorerCode(string _StorerCode, out string _StorerID)
        {
            _StorerID = string.Empty;
            if (_StorerCode == string.Empty)
            {
                return false;
            }

            DataTable dt = WMS_ScanParam.GetStoreCodeData(_StorerCode, SourceInStock);
            if (dt.Rows.Count > 0)
            {
                // AllowUsed is compared as text, so a boolean false shows up as "False".
                if (string.IsNullOrEmpty(dt.Rows[0]["AllowUsed"].ToString()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "储位[" + _StorerCode + "]在入库仓库中" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed"));
                    return false;
                }
                if (dt.Rows[0]["AllowUsed"].ToString() == "False")
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "储位[" + _StorerCode + "]在入库仓库中" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed"));
                    return false;
                }
                _StorerID = dt.Rows[0]["StorerID"].ToString();
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", "储位[" + _StorerCode + "]在入库仓库中" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Double-clicking uses the same rule as the arrow button, so nothing happens unless rows
        /// are ticked.
        /// </summary>
        void gvInStorer_DoubleClick(object sender, EventArgs e)
        {
            btnRightToLeft_Click(sender, e);
        }
        #endregion
        #region 全选、反选、全消
        /// <summary>
        /// The mode numbers are 1 to select all, 2 to invert and 0 to clear.
        /// </summary>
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
        /// 选择数据
        /// </summary>
        /// <param name="_type">0:全消;1:全选;2:反选</param>
        private void SelectData(int _type)
        {
            // Mode 2 toggles each row; modes 0 and 1 write only rows that differ. With flags
            // 1,0,1, inverting gives 0,1,0 and selecting all gives 1,1,1.
            if (dtMaster != null && dtMaster.DefaultView.Count > 0)
            {
                if (gvDetail.RowCount > 0)
                {
                    for (int i = 0; i < dtMaster.DefaultView.Count; i++)
                    {
                        if (_type == 2)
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
                            if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) != _type)
                            {
                                dtMaster.DefaultView[i]["Flag"] = _type;
                                dtMaster.DefaultView[i].EndEdit();
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Restores the base flag when focus leaves the detail grid.
        /// </summary>
        private void grdDetail_Leave(object sender, EventArgs e)
        {
            IsSendWmsTabKey = true;
        }

        /// <summary>
        /// Turns the flag off while the detail grid is edited.
        /// </summary>
        private void grdDetail_Enter(object sender, EventArgs e)
        {
            IsSendWmsTabKey = false;
        }
        #endregion

        #region 快捷键
        /// <summary>
        /// The base handler runs first. F7, F9 and F11 act only while their buttons are enabled,
        /// and F2 and F4 move focus to the source and wave lookups. The Alt shortcuts pass null
        /// arguments, which these handlers do not read.
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            base.Form_KeyDown(sender, e);

            switch (e.KeyCode)
            {
                case Keys.F1:
                       break;
                case Keys.F2:
                    gluSourceBillNo.Focus();
                       break;
                case Keys.F3:
            
                    break;
                case Keys.F4:
                    gluProjectBillNo.Focus();
                    break;
                case Keys.F5:
                   
                    break;            
                case Keys.F6:
                  
                    break;
                case Keys.F7:
                    if (BtnSelInStorer.Enabled)
                    {
                        BtnSelInStorer_Click(BtnSelInStorer, e);
                    }
                    break;
                case Keys.F8:
                    
                    break;
                case Keys.F9:
                    if (BtnAutoSel.Enabled)
                    {
                        BtnAutoSel_Click(BtnAutoSel, e);
                    }
                    break;
                case Keys.F10:

                    break;
                case Keys.F11:
                    if (BtnFinished.Enabled)
                    {
                        BtnFinished_Click(BtnFinished, e);
                    }
                    break;
                case Keys.F12:
                    BtnOK_Click(BtnOK, null);
                    break;
            }

            if (e.Alt && e.KeyCode == Keys.A)
            {
                lklSelectAll_LinkClicked(null, null);
            }
            if (e.Alt && e.KeyCode == Keys.U)
            {
                lklMSReSelect_LinkClicked(null, null);
            }
            if (e.Alt && e.KeyCode == Keys.Z)
            {
                lklMSCancleAll_LinkClicked(null, null);
            }
        }

        /// <summary>
        /// 获得当前作业数据
        /// </summary>
        protected DataTable GetMaterialCrStockData(string _BillNo, string _SourceBillNo, string _SourceBillTypeID, string _OutStockID, string _InStockID)
        {
            // Sends eight values in order: company, wave, module code, source bill, bill type,
            // person, user and stock ID. Returns the first table, or a new table with no columns
            // when none comes back.
            DataTable dt = new DataTable();
            DataSet dsT = objExpandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData", new string[] { FacPUB.SysParam.Company, _BillNo, billModuleCode, _SourceBillNo, _SourceBillTypeID, WMS_ScanParam.PersonnelID, FacPUB.SysParam.UserID, WMS_ScanParam.StockID });
            if (dsT.Tables.Count > 0) { dt = dsT.Tables[0]; }
            return dt;
        }
        private void FrmWMS_MaterialCrStock_Resize(object sender, EventArgs e)
        {

        }

        #endregion

        //选择人员分组
        protected override void BtnSelPersGroup_Click(object sender, EventArgs e)
        {
            // Needs a known wave bill, then opens group selection for the current bill keys. The
            // dialog result is not used.
            if (gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.TextLocationIsNull));
                gluProjectBillNo.Focus();

                return;
            }
            if (!CheckProjectBillNoIsExists())
            {
                gluProjectBillNo.Focus();
                return;
            }
            FrmWMS_SelPersGroup f = new FrmWMS_SelPersGroup(ProBillNo, SourceBillNo, SourceBillTypeID, "13", lblCaption.Text, true,"0"); if (f.ShowDialog() == DialogResult.OK)
            {
            }

        }

    }
}
