/*
 * Lets the user pick one or more source bill types, a warehouse, a counterpart warehouse or unit,
 * a bill number and date ranges, then loads matching bills into a grid and runs a stock adjustment
 * on the ones ticked. The Refresh button first checks the inputs, then builds a parameter array
 * and a SQL condition fragment and passes them to a BillModifyFusiness object, whose
 * TableSource_BillList is bound to the grid. That table's rows are the shared state: the tick
 * column, the select-all buttons and the adjust action all read or write its IsSelect and
 * UpdateStatus columns. Form_Load must set the module code before it creates that object and the
 * grid columns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using FrmPUB;

using CommonCls;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System.Text;
using FrmWMS;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;

namespace FrmWMS.SyncData
{
    /// <summary>
    /// 描述：表单窗口类[库存调整]
    /// </summary>
    public partial class FrmWMS_BillModify : FrmGeneralBase
    {
        #region　参数

        /// <summary>
        /// Customer filter fragment: a row qualifies when CustProperty contains any of the digits
        /// 1, 2, 5 or 6 anywhere, because each like pattern is wrapped in % on both sides.
        /// </summary>
        const string CustomerFilter = "(CustProperty like '%1%' Or CustProperty like '%2%' Or CustProperty like '%5%' Or CustProperty like '%6%') ";
        const string VendorFilter = "(VendProperty like '%1%') ";
        const string TranVendorFilter = "(VendProperty like '%4%') ";
        /// <summary>
        /// Every flag condition must hold at once, and the stock code OOSS is excluded by name.
        /// </summary>
        const string StorerStockFilter = " StockType = 0 And InitStorerFlag = 1 And IsObject=1 And StockCode <> 'OOSS' And AllowUsed = 1 And IsStorer = 1 ";
        const string WebStockFilter = " AllowUsed = 1 ";

        #region 窗体
        /// <summary>
        /// 
        /// </summary>
        private CheckEdit chkPur_Reject;
        /// <summary>
        /// 
        /// </summary>
        private CheckEdit chkSal_Ship;
        /// <summary>
        /// 
        /// </summary>
        private CheckEdit chkInv_MovReq;
        /// <summary>
        /// 
        /// </summary>
        private HK.Controls.PopupLookUpEdit pluOutInStockID;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label lbl_OutInStockName;
        /// <summary>
        /// 单据往来单位
        /// </summary>
        private HK.Controls.PopupLookUpEdit pluVendCustID;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label lbl_OutVendAndCustID;
        /// <summary>
        /// 
        /// </summary>
        private HK.Controls.PopupLookUpEdit pluStockID;
        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.Label lbl_OutStockName;
        /// <summary>
        /// 
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dteOutBillDateS;
        /// <summary>
        /// 
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dteOutCheckDateE;
        /// <summary>
        /// 生效日期
        /// </summary>
        private System.Windows.Forms.Label lblOutCheckDate;
        /// <summary>
        /// 
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dteOutCheckDateS;
        /// <summary>
        /// 
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dteOutBillDateE;
        /// <summary>
        /// 单据日期
        /// </summary>
        private System.Windows.Forms.Label lblOutBillDate;
        /// <summary>
        /// 单据编号
        /// </summary>
        private System.Windows.Forms.Label lblOutBillNo;
        /// <summary>
        /// 
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtBillNof;
        /// <summary>
        /// 
        /// </summary>
        private CheckEdit chkInv_MoveOUt;
        /// <summary>
        /// 
        /// </summary>
        private CheckEdit chkSal_Reject;
        /// <summary>
        /// 
        /// </summary>
        private CheckEdit chkPur_Receipt;

        #endregion

        #region 初始化列名
        /// <summary>
        /// 
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdBillInfo;
        /// <summary>
        /// 
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvBillInfo;
        /// <summary>
        /// 
        /// </summary>
        private CheckEdit chkWW_ArrNotice;
        /// <summary>
        /// 
        /// </summary>
        private CheckEdit chkInv_QtckReq;
        /// <summary>
        /// 
        /// </summary>
        private CheckEdit chkWW_ArrRecReject;

        /// <summary>
        /// 
        /// </summary>
        private BillModifyFusiness objProject = null;

        #endregion
        #endregion

        #region 窗体
        public FrmWMS_BillModify()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters here: the base load runs first, then the module code is set, because
        /// both the BillModifyFusiness constructor and the lookups built in
        /// CreateGridColumn_PurBill read FormModuleCode.
        /// </summary>
        protected override void Form_Load(object sender, System.EventArgs e)
        {
            base.Form_Load(sender, e);

            this.FormModuleCode = "WMS_BillModify";

            objProject = new BillModifyFusiness(this.FormModuleCode);

            // Columns are created before InitControl so the grid is fully shaped before any
            // default filter values or button handlers exist.
            CreateGridColumn_PurBill();
            InitControl();
            InitLookUpData();
        }

        protected override void InitControl()
        {
            // The default bill date range runs from seven days ago to today, so a first Refresh
            // without edits returns about a week of bills.
            this.dteOutBillDateS.EditValue = DateTime.Now.AddDays(-7).ToShortDateString();
            this.dteOutBillDateE.EditValue = DateTime.Now.ToShortDateString();

            //菜单
            this.BtnAudit.Visibility = BarItemVisibility.Always;

            // The Add and Delete buttons are reused here: later in this method and in their
            // handlers they act as select all and unselect all on the loaded list.
            this.BtnExcel.Visibility = BarItemVisibility.Always;
            this.BtnAdd.Visibility = BarItemVisibility.Always;
            this.BtnDelete.Visibility = BarItemVisibility.Always;

            this.BtnAudit.ItemClick += new ItemClickEventHandler(this.BtnAudit_ItemClick);
            this.BtnExcel.ItemClick += new ItemClickEventHandler(this.BtnExcel_ItemClick);
            this.BtnAdd.ItemClick += new ItemClickEventHandler(this.BtnAdd_ItemClick);
            this.BtnDelete.ItemClick += new ItemClickEventHandler(this.BtnDelete_ItemClick);

            this.lbl_OutStockName.Text = FrmWMS_GetRes.GetInfo("GTInOutStockName");
            this.lbl_OutInStockName.Text = FrmWMS_GetRes.GetInfo("GTExchangeStockName");
            this.lbl_OutVendAndCustID.Text = FrmWMS_GetRes.GetInfo("GTVendorAndCustomer");

            // The warehouse picker starts from the system WMS warehouse, so its ID, code and name
            // are copied together to keep the three parts of the editor consistent.
            this.pluStockID.IDValue = FacPUB.SysParam.WmsStockID;
            this.pluStockID.CodeTextEdit.Text = FacPUB.SysParam.WmsStockCode;
            this.pluStockID.NameTextEdit.Text = FacPUB.SysParam.WmsStockName;

            // The audit button's caption is replaced with the adjust title and its F8 shortcut
            // hint; its handler runs the stock adjustment rather than an audit.
            this.BtnAudit.Caption = FrmWMS_GetRes.GetInfo("TitleAdjust") + "(F8)";                    //库存调整
            this.BtnAdd.Caption = FrmWMS_GetRes.GetInfo("SelectAll");
            this.BtnDelete.Caption = FrmWMS_GetRes.GetInfo("SelectAllUnSelect");
        }
        #endregion

        /// <summary>
        /// 生成列（采购入库）
        /// </summary>
        private void CreateGridColumn_PurBill()
        {
            // No group panel, no column or footer menus, and a fixed-width layout keep the grid to
            // a plain pick list with a totals footer.
            gvBillInfo.OptionsView.ShowGroupPanel = false;
            gvBillInfo.OptionsView.ColumnAutoWidth = false;
            gvBillInfo.OptionsMenu.EnableColumnMenu = false;
            gvBillInfo.OptionsMenu.EnableFooterMenu = false;
            gvBillInfo.OptionsView.ShowFooter = true;

            #region 表述
            // Columns are cleared first so calling this again rebuilds the grid instead of adding
            // duplicates.
            this.gvBillInfo.Columns.Clear();
            // IsSelect holds integers rather than booleans; the check editor below maps checked to
            // 1 and unchecked to 0 so the value matches the "IsSelect = 1" filter used by the
            // adjust action.
            this.gvBillInfo.Columns.Add(CommonCls.DevColumn.CreateColumn("check", "IsSelect", FrmWMS_GetRes.GetInfo("GTSelect"), "IsSelect", "Int", 50, 0, 5, false));

            this.gvBillInfo.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "BillTypeID", FrmWMS_GetRes.GetInfo("GTRSourceType"), "BillTypeID", 100, 0, 10, true));//源单类型
            this.gvBillInfo.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "BillNo", FrmWMS_GetRes.GetInfo("GTBillNo"), "BillNo", 140, 0, 15, true));//单据编号
            this.gvBillInfo.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "ManualBillNo", FrmWMS_GetRes.GetInfo("GTManualBillNo"), "ManualBillNo", 120, 0, 20, true));//手工单号
            this.gvBillInfo.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "StockID", FrmWMS_GetRes.GetInfo("GTInOutStockName"), "StockID", 100, 0, 25, true));//仓库
            this.gvBillInfo.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "ExchangeStockID", FrmWMS_GetRes.GetInfo("GTExchangeStockName"), "ExchangeStockID", 100, 0, 30, true));//往来仓库
            this.gvBillInfo.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "VendCustID", FrmWMS_GetRes.GetInfo("GTVendorAndCustomer"), "VendCustID", 100, 0, 35, true));//往来单位编号
            this.gvBillInfo.Columns.Add(CommonCls.DevColumn.CreateColumn("date", "BillDate", FrmWMS_GetRes.GetInfo("GTBillDate"), "BillDate", 80, 0, 40, true));//日期
            this.gvBillInfo.Columns.Add(CommonCls.DevColumn.CreateColumn("date", "CheckDate", FrmWMS_GetRes.GetInfo("GTCheckDate"), "CheckDate", 80, 0, 45, true));//日期
            this.gvBillInfo.Columns.Add(CommonCls.DevColumn.CreateColumn("int", "Qty", FrmWMS_GetRes.GetInfo("GTQty"), "Qty", 100, 0, 50, true));//数量

            // UpdateStatus stays hidden but must exist, since the row colouring and the adjust
            // action both read it by name.
            this.gvBillInfo.Columns.Add(CommonCls.DevColumn.CreateColumn("int", "UpdateStatus", string.Empty, "UpdateStatus", 100, 0, 55, true));//修改状态
            this.gvBillInfo.Columns["UpdateStatus"].Visible = false;
            #endregion

            # region 设置复选框只读
            if (this.gvBillInfo.Columns["IsSelect"] != null)
            {
                RepositoryItemCheckEdit chk1 = new RepositoryItemCheckEdit();
                chk1.ValueUnchecked = 0;
                chk1.ValueChecked = 1;
                this.gvBillInfo.Columns["IsSelect"].ColumnEdit = chk1;

                // The changing event writes the new tick straight into the bound table row, so
                // selection is stored in the data and not only in the editor.
                chk1.EditValueChanging += new ChangingEventHandler(chkControl_EditValueChanging);
            }
            #endregion


            gvBillInfo.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvBillInfo.Columns["Qty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // The format string is built from the configured quantity decimals, e.g. QtyDecimal 2
            // gives "{0:n2}", which shows 1234.5 as 1,234.50.
            this.gvBillInfo.Columns["Qty"].DisplayFormat.FormatString = "{0:n" + FacPUB.SysParam.QtyDecimal + "}";

            #region 仓库
            //仓库下拉
            DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit LookUpcontrolStock1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            if (this.gvBillInfo.Columns["StockID"] != null)
            {
                // One stock lookup editor is configured and then attached to both warehouse
                // columns, so the warehouse and counterpart warehouse columns show names from the
                // same list.
                CommonCls.FrmPublic.SetLookUpEdit(string.Empty, "Stock", LookUpcontrolStock1, "StockName", "StockID", "StockName", string.Empty, false);

                this.gvBillInfo.Columns["StockID"].ColumnEdit = LookUpcontrolStock1;
            }
            if (this.gvBillInfo.Columns["ExchangeStockID"] != null)
            {
                CommonCls.FrmPublic.SetLookUpEdit(string.Empty, "Stock", LookUpcontrolStock1, "StockName", "StockID", "StockName", string.Empty, false);

                this.gvBillInfo.Columns["ExchangeStockID"].ColumnEdit = LookUpcontrolStock1;
            }
            #endregion

            #region 往来单位
            //往来单位下拉
            if (this.gvBillInfo.Columns["VendCustID"] != null)
            {
                DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit LookUpcontrolVendor = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
                // The unit lookup shows ShortName while the cell keeps VendCustID, so the stored
                // ID is displayed as a readable name.
                CommonCls.FrmPublic.SetLookUpEdit(this.FormModuleCode, "CustomerAndVendor", LookUpcontrolVendor, "ShortName", "VendCustID", "ShortName", string.Empty, false);

                this.gvBillInfo.Columns["VendCustID"].ColumnEdit = LookUpcontrolVendor;
            }
            #endregion

            #region 源单类型
            //源单类型
            if (this.gvBillInfo.Columns["BillTypeID"] != null)
            {
                DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit LookUpBillType1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
                // Source bill type IDs are likewise displayed as BillTypeName through their own
                // lookup.
                CommonCls.FrmPublic.SetLookUpEdit(this.FormModuleCode, "BillType", LookUpBillType1, "BillTypeName", "BillTypeID", "BillTypeName", string.Empty, false);

                this.gvBillInfo.Columns["BillTypeID"].ColumnEdit = LookUpBillType1;
            }
            #endregion

            CommonCls.FuncLib.SetGridFoot(gvBillInfo, "", 0, 0);

            // The colour rule is added last because it refers to the UpdateStatus column, which
            // must already exist.
            SetGridViewRowColor();
        }
        #region 选择功能
        private void chkControl_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // With no list loaded, or an empty one, there is no row to write into, so the tick is
            // ignored.
            if (objProject.TableSource_BillList == null)
            {
                return;
            }
            if (objProject.TableSource_BillList.Rows.Count == 0)
            {
                return;
            }

            if ((e != null) && (e.NewValue != null) && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                // The focused row is resolved to its index in the data source and used against
                // DefaultView, the same view the grid is bound to, so the tick lands on the row
                // the user clicked.
                Int32 rowindex = gvBillInfo.GetFocusedDataSourceRowIndex();
                System.Data.DataRowView rowObj = objProject.TableSource_BillList.DefaultView[rowindex];
                rowObj["IsSelect"] = e.NewValue;

                // Committing the row right away lets the grid show the stored value without
                // waiting for focus to move.
                this.gvBillInfo.UpdateCurrentRow();
            }
        }
        #endregion

        #region GridHelp
        /// <summary>
        /// 设置已审核单据颜色
        /// </summary>
        private void SetGridViewRowColor()
        {
            //确定显示样式
            DevExpress.Utils.AppearanceDefault Format = new DevExpress.Utils.AppearanceDefault(System.Drawing.Color.Empty, Color.DarkRed,
                new System.Drawing.Font(DevExpress.Utils.AppearanceObject.DefaultFont, System.Drawing.FontStyle.Bold));
            //定义一个样式化封条件类型的实例
            StyleFormatCondition cdEqual = new StyleFormatCondition(FormatConditionEnum.NotEqual, null, Format, 0, 0, this.gvBillInfo.Columns["UpdateStatus"], true);
            // Rows whose UpdateStatus is anything other than 0 are drawn dark red and bold across
            // the whole row, so bills marked as updated stand out.
            this.gvBillInfo.FormatConditions.AddRange(new StyleFormatCondition[] { cdEqual });
        }
        #endregion

        #region 列表信息【BillInfo】
        /// <summary>
        /// 刷新查询
        /// </summary>
        protected override void BtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CheckBeforeRefresh())
                return;

            try
            {
                // Only indexes 0, 1 and 7 to 10 are filled here: company, the bill type list,
                // warehouse, counterpart warehouse, unit and the extra SQL condition.
                string[] strPara = new string[11];
                strPara[0] = FacPUB.SysParam.Company;
                strPara[7] = this.pluStockID.IDValue.Trim();
                strPara[8] = this.pluOutInStockID.IDValue.Trim();
                strPara[9] = this.pluVendCustID.IDValue.Trim();
                strPara[10] = ConstructSearchBillFilter();

                string types = "";
                // Each ticked box adds a quoted type code with a trailing comma, and the last
                // comma is trimmed, e.g. receipts and shipments ticked give
                // 'Pur_Receipt','Sal_Ship'. Two codes differ from their box names: chkInv_MoveOUt
                // sends 'Inv_MovOut' and chkWW_ArrRecReject sends 'TransRejectNotice'.
                types += chkPur_Receipt.Checked ? "'Pur_Receipt'," : string.Empty;
                types += chkSal_Reject.Checked ? "'Sal_Reject'," : string.Empty;
                types += chkInv_MoveOUt.Checked ? "'Inv_MovOut'," : string.Empty;
                types += chkSal_Ship.Checked ? "'Sal_Ship'," : string.Empty;
                types += chkInv_MovReq.Checked ? "'Inv_MovReq'," : string.Empty;
                types += chkPur_Reject.Checked ? "'Pur_Reject'," : string.Empty;
                types += chkWW_ArrNotice.Checked ? "'WW_ArrNotice'," : string.Empty;
                types += chkInv_QtckReq.Checked ? "'Inv_QtckReq'," : string.Empty;
                types += chkWW_ArrRecReject.Checked ? "'TransRejectNotice'," : string.Empty;
                strPara[1] = types.TrimEnd(',');

                // The warehouse code is passed separately from the ID in the parameter array.
                objProject.GetERP_BillTable(this.pluStockID.CodeTextEdit.Text.Trim(), strPara);

                // Binding to DefaultView rather than the table means the tick handler, select-all
                // buttons and adjust action all work through the same view.
                grdBillInfo.DataSource = objProject.TableSource_BillList.DefaultView;
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 拼单据查询条件
        /// </summary>
        /// <returns></returns>
        private string ConstructSearchBillFilter()
        {
            // Every fragment starts with " And", so the result can be appended after an existing
            // condition, and an empty string means no extra filter.
            StringBuilder str = new StringBuilder();
            if (this.txtBillNof.Text.Trim() != string.Empty)
            {
                // Single quotes in the typed number are doubled before being placed inside the
                // quoted like patterns, and both the system and manual bill numbers are matched.
                string billNo = txtBillNof.Text.Trim().Replace("'", "''");
                str.Append(" And (A.BillNo like '%" + billNo + "%' or A.ManualBillNo like '%" + billNo + "%' )");
            }

            if (!string.IsNullOrEmpty(this.dteOutBillDateS.Text.Trim()))
            {
                str.Append(" And A.BillDate >='" + this.dteOutBillDateS.Text + "'");
            }
            if (!string.IsNullOrEmpty(this.dteOutBillDateE.Text.Trim()))
            {
                // The end date is given a time of 23:59:59 so bills stamped at any hour of the
                // last day are included; the start date has no time and so means midnight.
                str.Append(" And A.BillDate <= '" + this.dteOutBillDateE.Text + " 23:59:59'");
            }
            if (!string.IsNullOrEmpty(this.dteOutCheckDateS.Text.Trim()))
            {
                // The effective date range follows the same rules and is applied only when its
                // editors are filled in.
                str.Append(" And A.CheckDate >='" + this.dteOutCheckDateS.Text + "'");
            }
            if (!string.IsNullOrEmpty(this.dteOutCheckDateE.Text.Trim()))
            {
                str.Append(" And A.CheckDate <= '" + this.dteOutCheckDateE.Text + " 23:59:59'");
            }
            return str.ToString();
        }

        /// <summary>
        /// 刷新前的检查
        /// </summary>
        /// <returns></returns>
        private bool CheckBeforeRefresh()
        {
            // Moving focus to the panel and back makes the editor being typed in post its value,
            // so the checks below and the filter read what the user actually entered.
            Control focusCon = GetFocusedControl();
            if (focusCon != null)
            {
                this.pnlTop.Focus();
                focusCon.Focus();
            }

            // The system WMS warehouse is checked before the picker value, and either being empty
            // stops the refresh with the same warehouse message.
            if (string.IsNullOrEmpty(FacPUB.SysParam.WmsStockID))
            {
                HKMessageBox.Show(this.lbl_OutStockName.Text + HKMsgInfo.GetResString(HKTipInfo.TipNotNull));//仓库 不能为空
                return false;
            }

            // At least one bill type must be ticked; otherwise the type list sent to the query
            // would be empty.
            if (!chkPur_Receipt.Checked && !chkSal_Reject.Checked && !chkInv_MoveOUt.Checked && !chkSal_Ship.Checked && !chkInv_MovReq.Checked && !chkPur_Reject.Checked && !chkWW_ArrNotice.Checked && !chkInv_QtckReq.Checked && !chkWW_ArrRecReject.Checked)
            {
                HKMessageBox.Show(FrmPUB.FrmGetRes.GetInfo("TipPlsSelectBillTypeID"));//请选择单据类型
                chkPur_Receipt.Focus();
                return false;
            }

            if (this.pluStockID.IDValue.Trim() == string.Empty)
            {
                HKMessageBox.Show(this.lbl_OutStockName.Text + HKMsgInfo.GetResString(HKTipInfo.TipNotNull));//仓库 不能为空
                return false;
            }

            // Each date range is compared only when both ends are set, so a one-sided range is
            // allowed; a failed comparison puts the cursor on the end date and stops the refresh.
            if (this.dteOutBillDateS.EditValue != null && this.dteOutBillDateE.EditValue != null)
            {
                if (!CommonCls.FuncLib.EqualsTwoDateTime(Convert.ToDateTime(this.dteOutBillDateS.EditValue), Convert.ToDateTime(this.dteOutBillDateE.EditValue), "TimeEqualInfo"))
                {
                    
                    dteOutBillDateE.Focus();
                    return false;
                }
            }

            if (this.dteOutCheckDateS.EditValue != null && this.dteOutCheckDateE.EditValue != null)
            {
                if (!CommonCls.FuncLib.EqualsTwoDateTime(Convert.ToDateTime(this.dteOutCheckDateS.EditValue), Convert.ToDateTime(this.dteOutCheckDateE.EditValue), "TimeEqualInfo"))
                {
                    
                    dteOutCheckDateE.Focus();
                    return false;
                }
            }
            
            return true;
        }
        #endregion

        #region 菜单
        /// <summary>
        /// 库存调整
        /// </summary>
        protected override void BtnAudit_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (gvBillInfo.RowCount == 0)
                    return;

                #region 库存调整
                // The selected rows are taken from a copy of the current view, so marking
                // UpdateStatus below changes the copy only; the refresh at the end reloads the
                // real list from the query.
                DataTable optable = objProject.TableSource_BillList.DefaultView.ToTable();
                DataRow[] srows = optable.Select("IsSelect = 1");

                foreach (DataRow obj in srows)
                {
                    // A selected bill already marked as updated stops the whole run with a
                    // message; bills handled before it in this loop stay adjusted, and no refresh
                    // follows.
                    if (obj["UpdateStatus"].ToString().Trim() == "1")
                    {
                        CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("TipBillHadUpdate"));
                        return;
                    }

                    // UpdateSourceBill returns "1" on success; any other text is shown to the user
                    // as-is and the loop moves on to the next selected bill.
                    string Result = objProject.UpdateSourceBill(obj["BillNo"].ToString().Trim(), obj["BillTypeID"].ToString().Trim());
                    if (Result.Trim() == "1")
                    {
                        obj["UpdateStatus"] = "1";
                        obj.EndEdit();
                    }
                    else
                    {
                        CommonCls.HKMessageBox.Show(Result);
                    }
                }

                // The list is reloaded after the loop so the grid reflects the new status of every
                // adjusted bill.
                BtnRefresh_ItemClick(null, null);
                #endregion
            }
            catch (Exception exp)
            {
                CommonCls.HKMessageBox.Show(HKEnumErrorType.Exception1, exp.Message);
            }
        }

        protected override void BtnAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (objProject.TableSource_BillList == null)
                return;
            // Every row in the current view gets IsSelect 1, matching the value the tick editor
            // writes and the adjust filter looks for.
            DataView dataView = objProject.TableSource_BillList.DefaultView;
            foreach (DataRowView obj in dataView)
            {
                obj["IsSelect"] = 1;
            }
        }
        protected override void BtnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (objProject.TableSource_BillList == null)
                return;
            // Unselect all writes 0, the value the tick editor uses for unchecked.
            DataView dataView = objProject.TableSource_BillList.DefaultView;
            foreach (DataRowView obj in dataView)
            {
                obj["IsSelect"] = 0;
            }
        }


       

        /// <summary>
        /// 导出EXCEL
        /// </summary>
        protected override void BtnExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            Export2Excel(this.gvBillInfo, string.Empty);
        }

        #region 导出
        /// <summary>
        /// 导出根据gridview表名
        /// </summary>
        /// <param name="gv"></param>
        /// <param name="SheetName"></param>
        public void Export2Excel(DevExpress.XtraGrid.Views.Grid.GridView gv, string SheetName)
        {
            // A missing view or one with no rows shows a message and exports nothing.
            if (gv == null || gv.RowCount == 0)
            {
                CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("NoDataForExport"));
                return;
            }
            string saveName = string.Empty;
            SaveFileDialog saveFileName = new SaveFileDialog();
            // The suggested file name is the form caption followed by the current time as
            // yyMMddHHmm and the .xlsx extension.
            saveFileName.FileName = this.Text + string.Format("{0:yyMMddHHmm}", System.DateTime.Now) + ".xlsx";
            saveFileName.Title = FrmWMS_GetRes.GetInfo("MenuExport");
            saveFileName.Filter = "(*.xlsx)|*.xlsx";
            if (saveFileName.ShowDialog() == DialogResult.OK)
            {
                saveName = saveFileName.FileName;
            }

            // If the dialog is cancelled the name stays empty and the export is abandoned.
            if (string.IsNullOrWhiteSpace(saveName))
            {
                return;
            }

            // Cell values rather than display text are exported, and a sheet name is set only when
            // one is passed in.
            XlsxExportOptions XlsxOptions = new XlsxExportOptions(TextExportMode.Value, false);
            XlsxOptions.ExportMode = DevExpress.XtraPrinting.XlsxExportMode.SingleFilePageByPage;
            if (!string.IsNullOrWhiteSpace(SheetName))
            {
                XlsxOptions.SheetName = SheetName;
            }
            // Auto width is turned off so the exported columns keep the widths set on the grid.
            gv.OptionsPrint.AutoWidth = false;
            gv.ExportToXlsx(saveName, XlsxOptions);

        }
        #endregion
        #endregion
    }
}
