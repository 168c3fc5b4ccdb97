/*
 * Edits express shipping bills on a one-master, one-detail bill base page. The master row in
 * objBill.MastTable holds the shipper stock, the consignee and the express company, and each
 * detail row records one box by wave bill number and box code. Boxes reach the detail grid in one
 * of two ways: scanning a box code into txtBoxCodes, which on the first scan also fills the
 * consignee, express and contact fields, or picking them in the FrmWms_Bill_ExpressDetail dialog.
 * Every detail insert, edit or delete recomputes the weight, cubage and box-count totals. Saving
 * rejects duplicate wave/box pairs and runs several bill-state checks before objBase.SaveBill.
 * Printing builds a data set from the form fields, expanded to one row per box if chosen, and runs
 * it through a report template written to a temporary file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using CommonCls;
using FacBill;
using FacPUB;
using FrmPUB;
using HK.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using HK.Controls.LookUpControl;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Text;


namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// Inherits the list page, edit page, toolbar, objBill/objBase bill objects and billListWhere
    /// filter list from FrmBillBasePage_1Z1C; this class only adds the express-specific fields,
    /// lookups, scanning and printing.
    /// </summary>
    public class FrmWms_Bill_Express : FrmPUB.FrmBillBasePage_1Z1C
    {
        /// <summary>
        /// Builds the controls only; the language, toolbar, lookup and list setup is done by the
        /// module-code constructor.
        /// </summary>
        public FrmWms_Bill_Express()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 往来单位数据源（包括客户和供应商）
        /// </summary>
        DataTable consigneeSource = null;

        /// <summary>
        /// Holds the result of the last duplicate check in BtnPost_ItemClick; true means that save
        /// attempt stopped at the wave/box duplicate check.
        /// </summary>
        bool copy = false;

        /// <summary>
        /// The order matters: the base builds objBill for the module, the controls are created,
        /// then labels, toolbar, editor limits and lookups are set before the first list load.
        /// </summary>
        public FrmWms_Bill_Express(string moduleCode)
            : base(moduleCode)
        {
            InitializeComponent();
            this.SetControlLanguage(pnlFind, objBill.MastFieldInfoTable, 4);
            this.SetControlLanguage(pnlEditMast, objBill.MastFieldInfoTable, 4);
            IniBarManager();

            // initCtrlProperties sets both find-panel dates to today before SetListWhere reads
            // them, so the first list shows only bills dated today.
            this.initCtrlProperties();
            this.InitLookUpData();

            billListWhere.Clear();
            this.SetListWhere();
            // Loads the list with the filter just built, and BindingBillListSource then attaches
            // the result to the list grid.
            objBill.GetBillList(this, billListWhere);
            this.BindingBillListSource();


            this.txtBoxCodes.Focus();
            // The BoxCount column gets a plain text editor, unlike the numeric masks that
            // initCtrlProperties put on the Weight and Cubage columns.
            RepositoryItemTextEdit text = new RepositoryItemTextEdit();
            this.grdView.Columns["BoxCount"].ColumnEdit = text;

        }

        #region 自用方法

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void initCtrlProperties()
        {
            btnDetailDel.Text = FrmWMS_GetRes.GetInfo("Delete");
            // These MaxLength values cap what users can type into the master text boxes. The
            // consignee area code allows 500 characters because the box scan fills it with
            // concatenated area names.
            txtManualBillNo.Properties.MaxLength = 80;
            txtExpressBillNo.Properties.MaxLength = 40;
            txtShipperMan.Properties.MaxLength = 60;
            txtShipperTel.Properties.MaxLength = 30;
            txtShipperAddress.Properties.MaxLength = 300;
            txtShipperAreaCode.Properties.MaxLength = 10;
            txtConsigneeMan.Properties.MaxLength = 60;
            txtConsigneeTel.Properties.MaxLength = 30;
            txtConsigneeAddress.Properties.MaxLength = 300;
            txtConsigneeAreaCode.Properties.MaxLength = 500;
            txtRemark.Properties.MaxLength = 200;
            // Today's date in both range boxes becomes the default list filter, through the date
            // clauses in SetListWhere.
            dte_BeginDate.DateTime = DateTime.Now;
            dte_EndDate.DateTime = DateTime.Now;
            // The bill date and the three total boxes are read-only because SetStatisticsInfo
            // fills the totals. SetModify applies the same setting again after every mode switch.
            dteBillDate.Properties.ReadOnly = true;
            txtCubage.Properties.ReadOnly = true;
            txtBoxCount.Properties.ReadOnly = true;
            txtWeight.Properties.ReadOnly = true;
            // The n2 format shows two decimals with group separators, e.g. 1234.5 displays as
            // 1,234.50.
            txtCubage.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            txtCubage.Properties.DisplayFormat.FormatString = "{0:n2}";
            txtWeight.Properties.DisplayFormat.FormatType = FormatType.Numeric;
            txtWeight.Properties.DisplayFormat.FormatString = "{0:n2}";
            this.chkCashDelivery.Click += ChkCashDelivery_Click;
            foreach (GridColumn gcol in this.grdView.Columns)
            {
                // The lowercased pattern matches any field name containing "cubage" or "weight",
                // so a column such as BoxWeight would get the mask as well.
                if (Regex.IsMatch(gcol.FieldName.ToLower(), "Cubage|Weight".ToLower()))
                {
                    // This local variable shadows the txtCubage field inside the loop; each
                    // matching column gets its own editor instance.
                    RepositoryItemTextEdit txtCubage = new RepositoryItemTextEdit();
                    txtCubage.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    // Numeric mask with up to twelve integer digits and two decimals, e.g. 3.5
                    // displays as 3.50; null cells show 0.00.
                    txtCubage.Mask.EditMask = @"###########0.00";
                    txtCubage.NullText = "0.00";
                    txtCubage.Mask.UseMaskAsDisplayFormat = true;
                    gcol.ColumnEdit = txtCubage;
                }
            }


        }

        private void ChkCashDelivery_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 初始化LooKup数据
        /// </summary>
        private void InitLookUpData()
        {
            // Loaded once and shared by plu_Consignee on the find panel and pluConsigneeID on the
            // edit page, limited to the current company.
            consigneeSource = Wordbook.ExecutQuery("Select * From vwWMS_ConsigneeInfo where CompanyID = '" + SysParam.Company + "'");

            FrmWMSPublic.BindStock4TaskPlan(plu_Shipper);
            // The data source that BindStock4TaskPlan set up is then replaced with the current
            // company's stocks from vwWMS_Stock.
            string sql = "SELECT CompanyID, StockID, StockCode, StockName FROM vwWMS_Stock WHERE CompanyID = '" + SysParam.Company + "'";
            plu_Shipper.DataSource = Wordbook.ExecutQuery(sql);
            this.plu_Consignee.Caption = "";

            this.plu_Consignee.DataModuleCode = "";
            this.plu_Consignee.DataSource = consigneeSource;
            this.plu_Consignee.SplitSymbol = ";";
            this.plu_Consignee.ColumnWidthList = "100;100";
            this.plu_Consignee.ShowFieldList = "ConsigneeCode;ConsigneeName";
            this.plu_Consignee.ShowTitleList = FrmWMS_GetRes.GetInfo("ConsigneeTitle");
            this.plu_Consignee.IDField = "ConsigneeID";
            this.plu_Consignee.CodeField = "ConsigneeCode";
            this.plu_Consignee.NameField = "ConsigneeName";
            // Multi-select lets the list filter hold several consignees; SetListWhere puts the
            // WhereValue into an "in (...)" clause.
            this.plu_Consignee.MoreSelect = true;
            this.plu_Consignee.ControlSelectType = "0";
            this.plu_Consignee.FilterCondition = "";


            this.pluShipperID.Caption = "";
            this.pluShipperID.SplitSymbol = ";";
            this.pluShipperID.ColumnWidthList = "100;100";
            this.pluShipperID.ShowFieldList = "StockCode;StockName";
            this.pluShipperID.ShowTitleList = Wordbook.GetSingleTitle("Stock", "StockCode;StockName");
            DataTable dt = Wordbook.ExecutQuery(string.Format("select StockID,StockCode,StockName  from vwWMS_Stock where CompanyID = '{0}'",SysParam.Company));
            // The data source is assigned only when the query returns rows; otherwise it keeps the
            // null value set by the designer.
            if (dt != null && dt.Rows.Count > 0)
            {
                this.pluShipperID.DataSource = dt;
            }
            this.pluShipperID.IDField = "StockID";
            this.pluShipperID.CodeField = "StockCode";
            this.pluShipperID.NameField = "StockName";
            this.pluShipperID.MoreSelect = false;
            this.pluShipperID.ControlSelectType = "0";
            // Active is called after all lookup properties are set, as for every lookup here.
            this.pluShipperID.Active();

            this.pluConsigneeID.Caption = "";
            // CodeField is ConsigneeType rather than a code, so CodeValue carries the consignee
            // type. pluConsigneeID_LookUpClose converts that value to an integer for the master
            // row.
            this.pluConsigneeID.BindIDField = "ConsigneeID";
            this.pluConsigneeID.BindCodeField = "ConsigneeType";
            this.pluConsigneeID.BindNameField = "ConsigneeName";
            this.pluConsigneeID.DataModuleCode = "";
            this.pluConsigneeID.DataSource = consigneeSource;
            this.pluConsigneeID.SplitSymbol = ";";
            this.pluConsigneeID.ColumnWidthList = "100;100";
            this.pluConsigneeID.ShowFieldList = "ConsigneeName";
            this.pluConsigneeID.ShowTitleList = FrmWMS_GetRes.GetInfo("GTExchangeObject");
            this.pluConsigneeID.IDField = "ConsigneeID";
            this.pluConsigneeID.CodeField = "ConsigneeType";
            this.pluConsigneeID.NameField = "ConsigneeName";
            this.pluConsigneeID.MoreSelect = false;
            this.pluConsigneeID.ControlSelectType = "0";
            this.pluConsigneeID.FilterCondition = "";
            this.pluConsigneeID.ShowCodeField = false;
            this.pluConsigneeID.Active();

            this.pluExpressID.Caption = "";
            this.pluExpressID.BindIDField = "ExpressID";
            this.pluExpressID.BindCodeField = "ExpressCode";
            this.pluExpressID.BindNameField = "ExpressName";
            // Express companies come from the VendorManerage base data, filtered by the
            // VendProperty condition.
            this.pluExpressID.DataSource = FacPUB.LookUpData.GetBaseData(module, "VendorManerage", " VendProperty Like '%4%' ");
            this.pluExpressID.SplitSymbol = ";";
            this.pluExpressID.ColumnWidthList = "100;100";
            this.pluExpressID.ShowFieldList = "VendCustCode;ShortName";
            this.pluExpressID.ShowTitleList = FacPUB.Wordbook.GetSingleTitle("TranCompany", "VendCustCode;ShortName");
            // The lookup reads VendCustID/VendCustCode/ShortName from its source, while the Bind
            // fields name the ExpressID/ExpressCode/ExpressName master columns.
            this.pluExpressID.IDField = "VendCustID";
            this.pluExpressID.CodeField = "VendCustCode";
            this.pluExpressID.NameField = "ShortName";
            this.pluExpressID.MoreSelect = false;
            this.pluExpressID.ControlSelectType = "0";
            this.pluExpressID.IsAppendCaption = false;
            this.pluExpressID.Active();

            //打印模板获取

            DataTable dt2 = Wordbook.ExecutQuery(string.Format(@"SELECT  PrtTmpID,PrtTmpName,Content FROM Bas_PrintTemplate WHERE CompanyID = '{0}' AND  ModuleCode = 'WMS_PrintExpressSingle' and FileType='repx'  AND AllowUsed = 1", SysParam.Company));


            // The template lookup lists the company's enabled repx templates for
            // WMS_PrintExpressSingle. CodeField is the template Content, but Print reloads the
            // content by PrtTmpID anyway.
            this.pluPrintTmp.Caption = "";
            this.pluPrintTmp.SplitSymbol = ";";
            this.pluPrintTmp.ColumnWidthList = "100;100";
            this.pluPrintTmp.ShowFieldList = "PrtTmpName";
            this.pluPrintTmp.ShowTitleList ="打印模板";
            if (dt2 != null && dt2.Rows.Count > 0)
            {
                this.pluPrintTmp.DataSource = dt2;
            }
            this.pluPrintTmp.IDField = "PrtTmpID";
            this.pluPrintTmp.CodeField = "Content";
            this.pluPrintTmp.NameField = "PrtTmpName";
            this.pluPrintTmp.MoreSelect = false;
            this.pluPrintTmp.ControlSelectType = "0";
            this.pluPrintTmp.FilterCondition = "";
            this.pluPrintTmp.ShowCodeField = false;
            this.pluPrintTmp.Active();

            // Index 0 is per-bill printing and index 1 is per-box printing, in the order of the
            // designer's radio items; Print tests SelectedIndex against 0.
            rdoPrintBill.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化工具条菜单
        /// </summary>
        private void IniBarManager()
        {
            // Hides the toolbar commands that do not apply to this bill before SetToolBarLanguage
            // localises what remains.
            BtnLoadFromFile.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            BtnDownLoadToFile.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            BtnLinkage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            BtnMove.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            BtnSign.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            BtnTransferOrderCreate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            BtnTransferOrderCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            this.SetToolBarLanguage();
        }

        /// <summary>
        /// 设置查询条件
        /// </summary>
        private void SetListWhere()
        {
            // Rebuilds the filter from scratch on each call and adds it to billListWhere as one
            // string starting with " and ". The company clause is always present.
            billListWhere.Clear();
            string wheresql = String.Format(" and CompanyID ='{0}' ", SysParam.Company);
            string txt_ExpressBillNoWhere = txt_ExpressBillNo.Text.Trim();
            if (!string.IsNullOrWhiteSpace(txt_ExpressBillNoWhere))
            {
                // SF doubles single quotes so the typed text stays inside the like literal; the
                // match is a substring match on ExpressBillNo.
                wheresql += string.Format(" and ExpressBillNo like '%{0}%' ", SF(txt_ExpressBillNoWhere));
            }
            if (!string.IsNullOrEmpty(dte_BeginDate.Text.Trim()))
            {
                // convert(date, ...) compares whole days, and both ends are inclusive, so a
                // one-day range returns that day's bills.
                wheresql += string.Format(" and BillDate >=convert(date,'{0}') ", dte_BeginDate.DateTime.ToString("yyyy-MM-dd"));
            }
            if (!string.IsNullOrEmpty(dte_EndDate.Text.Trim()))
            {
                wheresql += string.Format(" and BillDate <=convert(date,'{0}') ", dte_EndDate.DateTime.ToString("yyyy-MM-dd"));
            }
            if (!string.IsNullOrEmpty(plu_Shipper.WhereValue))
            {
                // WhereValue comes from the multi-select lookup and is placed inside "in (...)" as
                // it stands, so it must already be a comma-separated value list.
                wheresql += string.Format(" and ShipperID in ({0}) ", plu_Shipper.WhereValue);
            }
            if (!string.IsNullOrEmpty(plu_Consignee.WhereValue))
            {
                wheresql += string.Format(" and ConsigneeID in ({0}) ", plu_Consignee.WhereValue);
            }

            billListWhere.Add(wheresql);
        }

        /// <summary>
        /// 根据仓库ID获取仓库下面的人员信息
        /// </summary>
        /// <param name="stockID"></param>
        /// <param name="man"></param>
        /// <param name="tel"></param>
        /// <param name="address"></param>
        private void setPeopleInfoByStock(string stockID, TextEdit man, TextEdit tel, TextEdit address)
        {
            // Fills the three contact boxes from the first vwWMS_ConsigneeInfo row whose
            // ConsigneeID equals the given ID. It is used for both the shipper stock and the
            // consignee. A blank ID or no matching row leaves the boxes unchanged.
            if (!string.IsNullOrWhiteSpace(stockID))
            {
                DataTable dt = Wordbook.ExecutQuery(string.Format(@" select  * from vwWMS_ConsigneeInfo where ConsigneeID='{0}' ", SF(stockID)));
                if (dt.Rows.Count > 0)
                {
                    man.Text = dt.Rows[0]["LinkMan"].ToString();
                    tel.Text = dt.Rows[0]["TelPhone"].ToString();
                    address.Text = dt.Rows[0]["Address"].ToString();
                }
            }
        }
        /// <summary>
        /// 寄件仓库选框关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void pluShipperID_LookUpClose(object sender, HK.Controls.LookUpEventArgs e)
        {
            // Fills the shipper contact boxes first, then copies the chosen stock into master row
            // 0. This needs an existing master row. Clearing the lookup leaves the stored shipper
            // as it was.
            this.setPeopleInfoByStock(pluShipperID.IDValue, txtShipperMan, txtShipperTel, txtShipperAddress);
            if (!string.IsNullOrWhiteSpace(pluShipperID.IDValue))
            {
                objBill.MastTable.Rows[0]["ShipperID"] = pluShipperID.IDValue;
                objBill.MastTable.Rows[0]["ShipperCode"] = pluShipperID.CodeValue;
                objBill.MastTable.Rows[0]["ShipperName"] = pluShipperID.NameValue;
            }
        }

        /// <summary>
        /// 往来单位关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void pluConsigneeID_LookUpClose(object sender, HK.Controls.LookUpEventArgs e)
        {
            // Same flow as the shipper handler, but for the consignee contact boxes and master
            // fields.
            this.setPeopleInfoByStock(pluConsigneeID.IDValue, txtConsigneeMan, txtConsigneeTel, txtConsigneeAddress);
            if (!string.IsNullOrWhiteSpace(pluConsigneeID.IDValue))
            {
                objBill.MastTable.Rows[0]["ConsigneeID"] = pluConsigneeID.IDValue;
                objBill.MastTable.Rows[0]["ConsigneeCode"] = pluConsigneeID.CodeValue;
                objBill.MastTable.Rows[0]["ConsigneeName"] = pluConsigneeID.NameValue;
                // CodeValue holds ConsigneeType (see InitLookUpData), so ToInt stores the type as
                // a number.
                objBill.MastTable.Rows[0]["ConsigneeType"] = pluConsigneeID.CodeValue.ToInt();
            }
        }
        /// <summary>
        /// 改写方法，主要是验证日期（wms库）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // The date-order check runs only when both dates have values; a blank date skips it
            // and the refresh goes ahead.
            if (dte_BeginDate.EditValue != null && dte_BeginDate.EditValue.ToString().Trim() != "" && dte_EndDate.EditValue != null && dte_EndDate.EditValue.ToString().Trim() != "")
            {
                // When EqualsTwoDateTime rejects the pair, it reports through the TimeEqualInfo
                // message key; focus moves to the end date and the refresh is dropped.
                if (!FuncLib.EqualsTwoDateTime(Convert.ToDateTime(dte_BeginDate.EditValue), Convert.ToDateTime(dte_EndDate.EditValue), "TimeEqualInfo"))
                {
                    dte_EndDate.Focus();
                    return;
                }
            }

            base.BtnRefresh_ItemClick(sender, e);
        }
        /// <summary>
        /// 设置表单是否可编辑
        /// </summary>
        /// <param name="canModify"></param>
        protected override void SetModify(Boolean canModify)
        {
            // The base sets the general edit state first; the lines after it override that for
            // specific controls.
            base.SetModify(canModify);
            btnDetailNew.Enabled = canModify;
            btnDetailDel.Enabled = canModify;

            // The print controls stay usable in read-only mode, so saved bills can still be
            // printed. The express bill number stays editable in both modes, although the designer
            // marks it read-only.
            pluPrintTmp.Enabled = true;
            pluPrintTmp.ReadOnly = false;
            btnPrintEx.Enabled = true;
            txtExpressBillNo.Properties.ReadOnly = false;
            
            // The totals are always recomputed by SetStatisticsInfo and are never typed, whatever
            // the mode.
            txtCubage.Properties.ReadOnly = true;
            txtBoxCount.Properties.ReadOnly = true;
            txtWeight.Properties.ReadOnly = true;
        }

        /// <summary>
        /// 表单中部分初始化部分字段
        /// </summary>
        protected override void InitMasterField()
        {
            // After the base defaults, a new master row records the current user as operator, the
            // module's bill type and status "0".
            base.InitMasterField();
            objBill.MastTable.Rows[0]["Operator"] = SysParam.UserID;
            objBill.MastTable.Rows[0]["BillTypeID"] = objBill.BillType;
            objBill.MastTable.Rows[0]["BillStatus"] = "0";

        }

        /// <summary>
        /// 刷新操作
        /// </summary>
        protected override void RefreshBefore()
        {
            base.RefreshBefore();
            // The list filter is rebuilt from the current find-panel values before every refresh,
            // so edited criteria take effect.
            this.SetListWhere();
        }

        /// <summary>
        /// 检验单据数据
        /// </summary>
        /// <returns></returns>
        protected override bool CheckData()
        {

            // Checks shipper, consignee, express company and at least one detail row, in that
            // order. The first missing item shows a not-null message, moves focus and fails the
            // check.
            if (String.IsNullOrWhiteSpace(pluShipperID.IDValue))
            {
                HKMessageBox.Show(lbl_ShipperName.Text + HKMsgInfo.GetResString(HKTipInfo.NotNull), FrmPUB.FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                plu_Shipper.Focus();
                return false;
            }
            if (String.IsNullOrWhiteSpace(pluConsigneeID.IDValue))
            {
                HKMessageBox.Show(lbl_ConsigneeName.Text + HKMsgInfo.GetResString(HKTipInfo.NotNull), FrmPUB.FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                pluConsigneeID.Focus();
                return false;
            }

            if (String.IsNullOrWhiteSpace(pluExpressID.IDValue))
            {
                HKMessageBox.Show(lbl_ExpressName.Text + HKMsgInfo.GetResString(HKTipInfo.NotNull), FrmPUB.FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                pluExpressID.Focus();
                return false;
            }
            if (grdView.RowCount < 1)
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("CheckProjectTitle1"), FrmPUB.FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                grdView.Focus();
                return false;
            }



            return true;
        }
        /// <summary>
        /// 保存（重写保存操作，主要是处理部分字段的判重条件，尽量不重写）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnPost_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Moving focus off the grid lets its active cell editor post its value before the rows
            // are read below.
            if (this.grdData.IsFocused)
            {
                this.lbl_BillNo.Focus();
            }

            // The grid source is cast to a DataView; ToTable copies the rows the view currently
            // shows.
            DataView datas = (DataView)this.grdData.DataSource;
            DataTable dt = datas.ToTable();
            if (dt != null && dt.Rows.Count > 0)
            {

                // Stops the save when two detail rows share the same WaveBillNo and BoxCode; for
                // example, scanning box B1 of wave W1 twice blocks the save.
                copy = CheckDataCopy(dt, "WaveBillNo", "明细数据波次号,箱号有重复数据");

                if (copy)
                {
                    return;
                }
            }


            //校验此单据是否为往来结存期间已关闭
            if (ifNeedBalanceControl && this.CheckBillBalanceClosed())
            {
                // This stop applies only when ifNeedBalanceControl is set and the bill falls in a
                // closed balance period.
                HKMessageBox.Show(FrmGetRes.GetInfo("formBaseInfo46"), FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Resets state before the checks, so any early return leaves "-1" and no refresh
            // follows.
            state = "-1";

            // Because this class's GetCurrentUserIsCanEdit returns true, this check never stops
            // the save.
            if (this.NeedCheckUserID && objBase.BillOperatorField.Trim() != string.Empty && !this.GetCurrentUserIsCanEdit())
            {
                CommonCls.HKMessageBox.Show(FrmGetRes.GetInfo("formBaseInfo32"), FrmGetRes.GetInfo("formBaseTitle4"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Stops when the bill state held in memory differs from the state stored in the
            // database.
            if (!this.CheckCurBillStateEqualDBBillState())
            {
                CommonCls.HKMessageBox.Show(FrmGetRes.GetInfo("CheckCurBillStateEqualDBBillState"), FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Refocusing the panel and then the previously focused control makes that control
            // commit its pending value before CheckBillData reads the fields.
            Control ctrl = GetFocusedControl();
            if (ctrl != null)
            {
                this.pnlEditMast.Focus();
                ctrl.Focus();
            }
            if (this.CheckBillData())
            {
                if (objBase != null && BeforeSave())
                {
                    // Looks up the bill number in the master table for the current company; SF
                    // escapes the number inside the literal.
                    DataTable existData = Wordbook.ExecutQuery("Select 1 From " + objBase.MastTableName + " Where CompanyID = '" + SysParam.Company + "' And " + objBase.BillNoFieldName + " = '" + SF(objBase.MastTable.Rows[0][objBase.BillNoFieldName.Trim()].ToString().Trim()) + "'");

                    // An existing, non-new bill whose number is no longer found in the master
                    // table cannot be saved.
                    if (objBase.MastTable.Rows[0].RowState != DataRowState.Added && (existData == null || existData.Rows.Count == 0))
                    {
                        HKMessageBox.Show(FrmGetRes.GetInfo("BillIsNotExist"), FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // When BillState is "1", the bill number is also checked against the table
                    // named in MastInfoTable's TableName, and the save stops if the number is
                    // already there.
                    if (objBase.BillState == "1")
                    {
                        DataTable existData1 = Wordbook.ExecutQuery("Select 1 From " + objBase.MastInfoTable.Rows[0]["TableName"] + " Where CompanyID='" + SysParam.Company + "' And " + objBase.BillNoFieldName + "='" + SF(objBase.MastTable.Rows[0][objBase.BillNoFieldName].ToString()) + "'");
                        if (existData1 != null && existData1.Rows.Count > 0)
                        {
                            HKMessageBox.Show(FrmGetRes.GetInfo("CheckBillNoIsUsed"), FrmGetRes.GetInfo("formBaseTitle4"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }



                    // SaveBill returns "0" when it succeeds, which triggers a data refresh. "-1"
                    // passes silently, and any other value is shown to the user as the error text.
                    state = objBase.SaveBill();

                    if (state.Trim() != "0" && state.Trim() != "-1")
                        CommonCls.HKMessageBox.Show(state, FrmGetRes.GetInfo("formBaseTitle4"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        if (state == "0")
                            this.RefreshBillData();
                }
            }

        }
        /// <summary>
        /// 判断用户是否有修改当前单据的权限。（部分模块需要重写此函数）
        /// </summary>
        /// <returns></returns>
        protected bool GetCurrentUserIsCanEdit()
        {
            // Always grants edit rights, so the operator check in BtnPost_ItemClick passes for
            // every user.
            return true;
        }

        /// <summary>
        /// 校验数据
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="Field"></param>
        private static bool CheckDataCopy(DataTable dt, string Field, string msg)
        {
            // Groups rows by the pair of WaveBillNo and BoxCode read as strings. Rows whose values
            // are both DBNull fall into one group with null keys, and non-string columns would
            // make Field<string> throw.
            var query = from s1 in dt.AsEnumerable()
                        group s1 by new { WaveBillNo = s1.Field<string>("WaveBillNo"), BoxCode = s1.Field<string>("BoxCode") } into g
                        select new
                        {
                            g.Key,
                            Count = g.Count()
                        };

            foreach (var g in query)
            {
                // Any group with more than one row shows msg and returns true at once; only the
                // first duplicate pair is reported.
                if (g.Count > 1)
                {
                    HKMessageBox.Show(msg, "提示");
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnDetailNew_Click(object sender, EventArgs e)
        {
            // Shipper and consignee must be chosen first, because the picker dialog is filtered by
            // both IDs.
            if (!pluShipperID.IDValue.IsNotEmpty())
            {
                HKMessageBox.Show("寄件仓库不能为空", "提示");
                return;
            }
            if (!pluConsigneeID.IDValue.IsNotEmpty())
            {
                HKMessageBox.Show("往来单位不能为空", "提示");
                return;
            }

            FrmWms_Bill_ExpressDetail frm = new FrmWms_Bill_ExpressDetail(pluShipperID.IDValue, pluConsigneeID.IDValue);
            DialogResult res = frm.ShowDialog();
            if (res == DialogResult.OK)
            {
                // Each row selected in the dialog becomes a new detail row. It takes the company
                // and bill number from master row 0 and copies the wave number, weight, cubage,
                // box count and box code.
                foreach (DataRow r in frm.drSelected)
                {
                    objBill.DetailNewRecord();
                    objBill.DetailCurDR["CompanyID"] = objBill.MastTable.Rows[0]["CompanyID"];
                    objBill.DetailCurDR["BillNo"] = objBill.MastTable.Rows[0]["BillNo"];
                    objBill.DetailCurDR["WaveBillNo"] = r["WaveBillNo"];
                    objBill.DetailCurDR["Weight"] = r["Weight"];
                    objBill.DetailCurDR["Cubage"] = r["Cubage"];
                    objBill.DetailCurDR["BoxCount"] = r["BoxCount"];
                    objBill.DetailCurDR["BoxCode"] = r["BoxCode"];


                }

            }

        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnDetailDel_Click(object sender, EventArgs e)
        {
            if (objBill != null)
            {
                // DetailDelRecord removes the current detail row; DetailRowDeleted below then
                // updates the totals.
                objBill.DetailDelRecord();
            }
        }

        /// <summary>
        /// 设置统计信息
        /// </summary>
        private void SetStatisticsInfo()
        {
            // Totals come from the detail column sums. For example, two rows weighing 1.5 and 2.25
            // show a weight of 3.75, while the box count is shown without fixed decimals.
            txtCubage.Text = objBill.GetFieldSumValue("Cubage").ToString("F2");
            txtWeight.Text = objBill.GetFieldSumValue("Weight").ToString("F2");
            txtBoxCount.Text = objBill.GetFieldSumValue("BoxCount").ToString();

        }

        /// <summary>
        /// 列改变事件
        /// </summary>
        /// <param name="detailCurRow"></param>
        /// <param name="currentColumn"></param>
        protected override void DetailColumnChanged(DataRow detailCurRow, DataColumn currentColumn)
        {
            base.DetailColumnChanged(detailCurRow, currentColumn);
            // EndEdit commits the changed value first, so the sums read by SetStatisticsInfo
            // include it.
            detailCurRow.EndEdit();
            // Only columns whose lowercased name contains weight, cubage or boxcount trigger a
            // recount; edits to other columns leave the totals as they are.
            if (Regex.IsMatch(currentColumn.ColumnName.ToLower(), "Weight|Cubage|BoxCount".ToLower()))
            {
                SetStatisticsInfo();
            }

        }

        /// <summary>
        /// 新行事件
        /// </summary>
        /// <param name="detailCurRow"></param>
        protected override void DetailNewRecord(DataRow detailCurRow)
        {
            base.DetailNewRecord(detailCurRow);
            // New rows start at zero rather than DBNull, so the column sums work before any value
            // is entered; totals are refreshed right away.
            detailCurRow["Weight"] = 0;
            detailCurRow["Cubage"] = 0;
            detailCurRow["BoxCount"] = 0;
            detailCurRow.EndEdit();
            SetStatisticsInfo();
        }

        /// <summary>
        /// 删除行事件
        /// </summary>
        /// <param name="detailCurRow"></param>
        protected override void DetailRowDeleted(DataRow detailCurRow)
        {
            base.DetailRowDeleted(detailCurRow);
            // Totals are recomputed after the base has removed the row, so the deleted row is not
            // counted.
            SetStatisticsInfo();
        }

        #endregion
        protected override void BtnNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            base.BtnNew_ItemClick(sender, e);
            // A new bill defaults the shipper to the session's WMS stock. The lookup alone is set
            // here; the master row gets the shipper when the lookup closes or the first box is
            // scanned.
            pluShipperID.IDValue = FacPUB.SysParam.WmsStockID;
            pluShipperID.CodeValue = FacPUB.SysParam.WmsStockCode;
            pluShipperID.NameValue = FacPUB.SysParam.WmsStockName;
            this.txtBoxCodes.Focus();
        }
        /// <summary>
        /// These fields keep the last scanned code and stock. boxcodes is cleared only after a box
        /// is added successfully.
        /// </summary>
        string boxcodes = "", stockid = "";
        private void txtBoxCodes_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only the Enter key (carriage return) starts a lookup; other keys type into the
                // box as usual.
                if (e.KeyChar == '\r')
                {
                    boxcodes = this.txtBoxCodes.Text.Trim();
                    stockid = pluShipperID.IDValue;

                    if (boxcodes.IsNullOrEmpty())
                    {
                        return;
                    }
                    // Reads the first matching box for this company and stock with BoxType '3'.
                    // The box's source outbound bill supplies the consignee, contacts, express
                    // company and freight-collect flag. Province, city and region names are
                    // joined, with ISNULL turning missing parts into empty text.
                    string Sql = string.Format(@" select top 1 a.CompanyID, b.BoxCode,a.WaveBillNo,a.VendCustID as ConsigneeID,a.SourceBillNo,a.SourceBillTypeID,b.BoxWeight,
								   vo.LinkMan,vo.Telephone,vo.Address,vo.ObjectValue as ConsigneeID, vo.OBjectCode as ConsigneeCode,vo.ExchangeObject as  ConsigneeName, 
								   vo.LogisticsCompany as ExpressID,cc.VendCustCode as ExpressCode, cc.VendCustName  as ExpressName,a.VendCustID,
                                 isnull(xx.AreaName,'')+isnull(yy.AreaName,'')+ isnull(zz.AreaName,'') AS ConsigneeAreaCode,vo.IsFreightCollect
                                 from  Wms_MaterialBoxDetail a
                                 inner join Wms_MaterialBoxMaster b
                                 on a.CompanyID = b.CompanyID and a.BoxID = b.BoxID
								 left join vwWMS_OutBill vo  on a.CompanyID = vo.CompanyID 
                                 and a.SourceBillNo = vo.BillNo and a.SourceBillTypeID = vo.BillTypeID
                                 Left Join Bas_Area as xx On vo.Province = xx.AreaID
                                 LEFT Join Bas_Area as yy On vo.City = yy.AreaID
                                 LEFT Join Bas_Area as zz On vo.Region = zz.AreaID
								   LEFT JOIN vwSD_VendorManerage cc
		                                                          ON vo.CompanyID = cc.CompanyID and vo.LogisticsCompany = cc.VendCustID
                                 where b.CompanyID = '{0}'  and b.StockID = '{1}' and  b.BoxCode = '{2}' and a.BoxType = '3'
								", SysParam.Company, SF(stockid), SF(boxcodes));

                    DataTable dt = Wordbook.ExecutQuery(Sql);
                    // An unknown box code leaves the text in place, so the user can correct it and
                    // press Enter again.
                    if (dt == null || dt.Rows.Count <= 0)
                    {
                        return;
                    }
                    DataRow dr = dt.Rows[0];

                    // Header fields are filled only while no consignee is set. The first scanned
                    // box sets consignee, express and contacts; later scans only add detail rows.
                    if (pluConsigneeID.IDValue.IsNullOrEmpty())
                    {
                        pluConsigneeID.IDValue = dr["ConsigneeID"].ToString();
                        pluConsigneeID.CodeValue = dr["ConsigneeCode"].ToString();
                        pluConsigneeID.NameValue = dr["ConsigneeName"].ToString();
                        pluExpressID.IDValue = dr["ExpressID"].ToString();
                        pluExpressID.CodeValue = dr["ExpressCode"].ToString();
                        pluExpressID.NameValue = dr["ExpressName"].ToString();
                        // A source bill of type Inv_MovReq gives ConsigneeType "1"; any other type
                        // gives "0".
                        if (dr["SourceBillTypeID"].ToString() == "Inv_MovReq")
                        {
                            objBill.MastTable.Rows[0]["ConsigneeType"] = "1";
                        }
                        else
                        {
                            objBill.MastTable.Rows[0]["ConsigneeType"] = "0";
                        }

                        pluExpressID.NameValue = dr["ExpressName"].ToString();
                        objBill.MastTable.Rows[0]["ConsigneeMan"] = dr["LinkMan"].ToString();
                        objBill.MastTable.Rows[0]["ConsigneeAddress"] = dr["Address"].ToString();
                        objBill.MastTable.Rows[0]["ConsigneeTel"] = dr["Telephone"].ToString();
                        objBill.MastTable.Rows[0]["ConsigneeAreaCode"] = dr["ConsigneeAreaCode"].ToString();
                        // IsFreightCollect "1" ticks the cash-on-delivery box; any other value,
                        // including DBNull, clears it.
                        if (dr["IsFreightCollect"].ToString() == "1")
                        {
                            chkCashDelivery.Checked = true;
                        }
                        else
                        {
                            chkCashDelivery.Checked = false;
                        }

                        // The shipper is written from the lookup as it stands, usually the default
                        // set in BtnNew_ItemClick.
                        objBill.MastTable.Rows[0]["ShipperID"] = pluShipperID.IDValue;
                        objBill.MastTable.Rows[0]["ShipperCode"] = pluShipperID.CodeValue;
                        objBill.MastTable.Rows[0]["ShipperName"] = pluShipperID.NameValue;

                    }
                    // Each scan adds one detail row: weight from BoxWeight, cubage 0 and box count
                    // 1. Scanning boxes of 2.5, 3 and 4 gives totals of 3 boxes and 9.50 weight.
                    objBill.DetailNewRecord();
                    objBill.DetailCurDR["CompanyID"] = objBill.MastTable.Rows[0]["CompanyID"];
                    objBill.DetailCurDR["BillNo"] = objBill.MastTable.Rows[0]["BillNo"];
                    objBill.DetailCurDR["WaveBillNo"] = dr["WaveBillNo"];
                    objBill.DetailCurDR["Weight"] = dr["BoxWeight"];
                    objBill.DetailCurDR["Cubage"] = 0;
                    objBill.DetailCurDR["BoxCount"] = 1;
                    objBill.DetailCurDR["BoxCode"] = dr["BoxCode"];

                    // Clearing the box after a successful add readies it for the next scan.
                    boxcodes = string.Empty;
                    txtBoxCodes.Text = boxcodes;


                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Doubles single quotes for use inside SQL string literals; "a'b" becomes "a''b", and null
        /// becomes an empty string.
        /// </summary>
        public static string SF(string str)
        {
            if (str != null)
            {
                string result = str.Replace("'", "''");

                return result;
            }
            else
            {
                return "";
            }
        }

        protected override void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            base.tabControl_SelectedPageChanged(sender, e);
            // Page index 1 is the edit page. Entering it with a loaded master row shows the row's
            // stored shipper in the lookup. Any other page refreshes the list through the refresh
            // button, including its date check.
            if (this.tabControl.SelectedTabPageIndex == 1)//录入页签
            {
                if (objBill.MastTable != null && objBill.MastTable.Rows.Count > 0)
                {
                    if (objBill.MastTable.Rows[0]["ShipperID"].ToString() != "")
                    {
                        pluShipperID.IDValue = objBill.MastTable.Rows[0]["ShipperID"].ToString();
                        pluShipperID.CodeValue = objBill.MastTable.Rows[0]["ShipperCode"].ToString();
                        pluShipperID.NameValue = objBill.MastTable.Rows[0]["ShipperName"].ToString();
                    }

                }
            }
            else
            {
                 this.BtnRefresh.PerformClick();
            }

        }

        private void btnPrintEx_Click(object sender, EventArgs e)
        {
            // Prints only with a master row and at least one detail row; type 1 sends the job to
            // batch printing instead of preview.
            if (objBill.MastTable != null && objBill.MastTable.Rows.Count > 0)
            {
                if (objBill.DetailTable != null && objBill.DetailTable.Rows.Count > 0)
                {
                    Print(1);
                }
            }
        }
        private string GetPrintSql()
        {
            // Builds a one-row SELECT of literals taken from the form. Weight and box count text
            // are converted to numbers, and the date and time parts come from the database
            // server's clock.
            string PrintSql = @"
SELECT CONVERT(NUMERIC(24, 6), '{0}') AS WeightSum, CONVERT(INT, '{1}') AS BoxSum,
       CONVERT(INT, '{2}') AS BoxCount, CONVERT(NUMERIC(24, 6), '{3}') AS BoxWeight, '{4}' CompanyName, '{5}' CompanyShortName,
       '{6}' ConsigneeCode, '{7}' ConsigneeName, '{8}' ConsigneeShortName, '{9}' ConsigneeAddress,
       '{10}' ConsigneeLinkMan, '{11}' ConsigneeTelPhone, '{12}' StockCode, '{13}' StockName,
       '{14}' StockAddress, '{15}' StockLinkMan, '{16}' StockTel, '{17}' Remark1, '{18}' Remark2, '{19}' Remark3, '{20}' Remark4, '{21}' Remark5,
year(getdate()) year, month(getdate()) month, day(getdate()) day, DateName(hour, GetDate()) hour, DateName(minute, GetDate()) minute ,
'{22}' ConsigneeID,'{23}' ConsigneeType,'{24}' StockID,'{25}' BoxCode
";

            // Box number and box weight are passed as 0, and Remark2 to Remark5 and BoxCode as
            // blank; only per-box printing fills them per row. ConsigneeType is taken from master
            // row 0.
            return string.Format(PrintSql, SF(txtWeight.Text), SF(txtBoxCount.Text), 0, 0, SF(SysParam.CompanyName),
                SF(SysParam.CompanyName), SF(pluConsigneeID.CodeValue), SF(pluConsigneeID.NameValue), SF(pluConsigneeID.NameValue),
                SF(txtConsigneeAddress.Text), SF(txtConsigneeMan.Text), SF(txtConsigneeTel.Text), SF(pluShipperID.CodeValue), SF(pluShipperID.NameValue),
                SF(txtShipperAddress.Text), SF(txtShipperMan.Text), SF(txtShipperTel.Text), SF(txtRemark.Text), "","", "",
                "", SF(pluConsigneeID.IDValue), objBill.MastTable.Rows[0]["ConsigneeType"], SF(pluShipperID.IDValue),"");
        }
        private bool Print(int type)
        {

            // Only a null template ID is caught here; an ID with no stored content is caught after
            // the template query below.
            if (pluPrintTmp.IDValue == null)
            {
                CommonCls.HKMessageBox.Show("打印模板不能为空", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                pluPrintTmp.Focus();
                return false;
            }
            DataView datas = (DataView)this.grdData.DataSource;
            DataTable dt = datas.ToTable();
            // An empty detail grid asks for confirmation; Cancel aborts and OK goes on printing
            // the header data alone.
            if (dt == null || dt.Rows.Count <= 0)
            {
                if (DialogResult.OK != CommonCls.HKMessageBox.Show("没有明细数据?",
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Question)) return false;
            }

          
            DataTable DS1 = Wordbook.ExecutQuery(GetPrintSql());
            DataTable DStemp = DS1.Copy();
            // Per-box mode clones the schema and adds one row per detail row, each carrying the
            // bill-wide values. Three boxes give rows numbered 1, 2 and 3, each with its own
            // weight and box code.
            if (rdoPrintBill.SelectedIndex != 0)
            {
                DStemp = DS1.Clone();
                if (DS1 != null && DS1.Rows.Count > 0)
                {
                    int bs = 1;
                    foreach (DataRow drr in dt.Rows)
                    {
                        DataRow newdr = DStemp.NewRow();
                        newdr["WeightSum"] = DS1.Rows[0]["WeightSum"];
                        newdr["BoxSum"] = DS1.Rows[0]["BoxSum"];
                        newdr["BoxCount"] = bs++;
                        newdr["BoxWeight"] = drr["Weight"];
                        newdr["CompanyName"] = DS1.Rows[0]["CompanyName"];
                        newdr["CompanyShortName"] = DS1.Rows[0]["CompanyShortName"];
                        newdr["ConsigneeCode"] = DS1.Rows[0]["ConsigneeCode"];
                        newdr["ConsigneeName"] = DS1.Rows[0]["ConsigneeName"];
                        newdr["ConsigneeShortName"] = DS1.Rows[0]["ConsigneeShortName"];
                        newdr["ConsigneeAddress"] = DS1.Rows[0]["ConsigneeAddress"];
                        newdr["ConsigneeLinkMan"] = DS1.Rows[0]["ConsigneeLinkMan"];
                        newdr["ConsigneeTelPhone"] = DS1.Rows[0]["ConsigneeTelPhone"];
                        newdr["StockCode"] = DS1.Rows[0]["StockCode"];
                        newdr["StockName"] = DS1.Rows[0]["StockName"];
                        newdr["StockAddress"] = DS1.Rows[0]["StockAddress"];
                        newdr["StockLinkMan"] = DS1.Rows[0]["StockLinkMan"];
                        newdr["StockTel"] = DS1.Rows[0]["StockTel"];
                        newdr["Remark1"] = DS1.Rows[0]["Remark1"];
                        newdr["year"] = DS1.Rows[0]["year"];
                        newdr["month"] = DS1.Rows[0]["month"];
                        newdr["day"] = DS1.Rows[0]["day"];
                        newdr["minute"] = DS1.Rows[0]["minute"];
                        newdr["hour"] = DS1.Rows[0]["hour"];
                        newdr["StockID"] = DS1.Rows[0]["StockID"];
                        newdr["ConsigneeID"] = DS1.Rows[0]["ConsigneeID"];
                        newdr["ConsigneeType"] = DS1.Rows[0]["ConsigneeType"];
                        newdr["BoxCode"] = drr["BoxCode"];
                        // Adds a new row built from newdr's values; newdr itself stays detached.
                        // Remark2 to Remark5 are not copied, so they are null in per-box rows.
                        DStemp.Rows.Add(newdr.ItemArray);
                    }
                }
            }
            // The wait dialog is closed on each path, and the finally block closes it if it is
            // still assigned.
            DevExpress.Utils.WaitDialogForm loader = new DevExpress.Utils.WaitDialogForm(FrmGetRes.GetInfo("formLoadingData"), "");
            try
            {
                // Reloads the template by ID and requires non-empty Content before writing
                // anything to disk.
                DataTable t = Wordbook.ExecutQuery("Select * From Bas_PrintTemplate Where PrtTmpID='" + SF(pluPrintTmp.IDValue.ToString()) + "'");
                if (t == null || t.Rows.Count == 0 || !t.Columns.Contains("Content") || t.Rows[0]["Content"] == null || string.IsNullOrEmpty(t.Rows[0]["Content"].ToString()))
                {
                     HKMessageBox.Show("没有模板数据，请选择打印模板或者确认打印模板是否正确",
                         MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                // A GUID file name in the temp folder keeps repeated prints from writing over each
                // other; the content is written as UTF-8.
                string fileName = Path.GetTempPath() + Guid.NewGuid().ToString() + ".repx";
                File.WriteAllText(fileName, t.Rows[0]["Content"].ToString(), Encoding.UTF8);

                if (!File.Exists(fileName))
                {
                    return false;
                }

                // The table is named WMS_PrintExpressSingle, the same as the ModuleCode used to
                // list templates in InitLookUpData.
                DStemp.TableName = "WMS_PrintExpressSingle";
                string name = ""; 
                try
                {
                    // Uses the printer saved under the ExpressPrint setting. If the name fails
                    // CheckPrintName or reading it throws, the name is left empty for the print
                    // routines.
                    name = CommonCls.WMS_PrintBarSet.GetPrintSetParam("ExpressPrint");
                    if (!WMS_PrintData.CheckPrintName(name))
                    {
                        name = string.Empty;
                    }
                }
                catch
                {
                    name = string.Empty;
                }
                DataSet data = new DataSet();
                data.Tables.Add(DStemp.Copy());
                // Type 1 prints directly; any other type closes the wait dialog first and then
                // opens a modal preview.
                if (type == 1)
                {

                    WMS_PrintData.PrintBatch(type, fileName, data, name);
                }
                else
                {
                    loader.Close();
                    HK.Controls.frmPrintPreview printPreview = new HK.Controls.frmPrintPreview(data, fileName, false, false, name);
                    printPreview.ShowDialog();
                }
                loader.Close();
                // Setting loader to null stops the finally block from closing it a second time.
                loader = null;
            }
            catch (Exception)
            {

            }
            finally
            {
                if (loader != null)
                {
                    loader.Close();
                    loader.Dispose();
                    loader = null;
                }
            }
            
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Creates and places this form's own controls on panels inherited from the base page. It
        /// also wires the two lookup close handlers, the box-code KeyPress, the detail add/delete
        /// buttons and the print button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWms_Bill_Express));
            this.lblExpressBillNo = new System.Windows.Forms.Label();
            this.txt_ExpressBillNo = new DevExpress.XtraEditors.TextEdit();
            this.plu_Consignee = new HK.Controls.PopupLookUpEdit();
            this.lblConsigneeID = new System.Windows.Forms.Label();
            this.plu_Shipper = new HK.Controls.PopupLookUpEdit();
            this.lblShipperID = new System.Windows.Forms.Label();
            this.pluConsigneeID = new HK.Controls.PopupLookUpEdit();
            this.txtConsigneeAreaCode = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ConsigneeAreaCode = new System.Windows.Forms.Label();
            this.txtConsigneeMan = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ConsigneeMan = new System.Windows.Forms.Label();
            this.txtConsigneeAddress = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ConsigneeAddress = new System.Windows.Forms.Label();
            this.txtConsigneeTel = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ConsigneeTel = new System.Windows.Forms.Label();
            this.lbl_ConsigneeName = new System.Windows.Forms.Label();
            this.pluShipperID = new HK.Controls.PopupLookUpEdit();
            this.txtShipperAreaCode = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ShipperAreaCode = new System.Windows.Forms.Label();
            this.txtShipperMan = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ShipperMan = new System.Windows.Forms.Label();
            this.txtShipperAddress = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ShipperAddress = new System.Windows.Forms.Label();
            this.txtShipperTel = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ShipperTel = new System.Windows.Forms.Label();
            this.lbl_ShipperName = new System.Windows.Forms.Label();
            this.lbl_Weight = new System.Windows.Forms.Label();
            this.lbl_BoxCount = new System.Windows.Forms.Label();
            this.txtWeight = new DevExpress.XtraEditors.TextEdit();
            this.txtBoxCount = new DevExpress.XtraEditors.TextEdit();
            this.dteBillDate = new DevExpress.XtraEditors.DateEdit();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Remark = new System.Windows.Forms.Label();
            this.lbl_ExpressName = new System.Windows.Forms.Label();
            this.lbl_Cubage = new System.Windows.Forms.Label();
            this.txtCubage = new DevExpress.XtraEditors.TextEdit();
            this.txtExpressBillNo = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ExpressBillNo = new System.Windows.Forms.Label();
            this.btnDetailNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnDetailDel = new DevExpress.XtraEditors.SimpleButton();
            this.dte_EndDate = new DevExpress.XtraEditors.DateEdit();
            this.dte_BeginDate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_BillDate = new System.Windows.Forms.Label();
            this.pluExpressID = new HK.Controls.PopupLookUpEdit();
            this.txtManualBillNo = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ManualBillNo = new System.Windows.Forms.Label();
            this.txtBoxCodes = new DevExpress.XtraEditors.TextEdit();
            this.lbl_BoxCodes = new System.Windows.Forms.Label();
            this.chkCashDelivery = new DevExpress.XtraEditors.CheckEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.pluPrintTmp = new HK.Controls.PopupLookUpEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrintEx = new DevExpress.XtraEditors.SimpleButton();
            this.rdoPrintBill = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.billSchedule.SuspendLayout();
            this.billEdit.SuspendLayout();
            this.pnlDataList.SuspendLayout();
            this.pnlDataEdit.SuspendLayout();
            this.pnlFind.SuspendLayout();
            this.pnlEditMast.SuspendLayout();
            this.pnlCheck.SuspendLayout();
            this.pnlEditDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintDetailMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportDetailFieldInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MoveMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkageMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnImportMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ExpressBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeAreaCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeMan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipperAreaCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipperMan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipperAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipperTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCubage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpressBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte_EndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte_EndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte_BeginDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte_BeginDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManualBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCodes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCashDelivery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoPrintBill.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDetailGrid
            // 
            this.pnlDetailGrid.Size = new System.Drawing.Size(1004, 93);
            // 
            // tabControl
            // 
            this.tabControl.SelectedTabPage = this.billSchedule;
            this.tabControl.Size = new System.Drawing.Size(1011, 504);
            // 
            // billSchedule
            // 
            this.billSchedule.Size = new System.Drawing.Size(1004, 474);
            // 
            // billEdit
            // 
            this.billEdit.Size = new System.Drawing.Size(1004, 474);
            // 
            // pnlDataList
            // 
            this.pnlDataList.Size = new System.Drawing.Size(1004, 474);
            // 
            // pnlDataEdit
            // 
            this.pnlDataEdit.Size = new System.Drawing.Size(1004, 474);
            // 
            // pnlFind
            // 
            this.pnlFind.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlFind.Appearance.Options.UseBackColor = true;
            this.pnlFind.Controls.Add(this.label2);
            this.pnlFind.Controls.Add(this.dte_EndDate);
            this.pnlFind.Controls.Add(this.dte_BeginDate);
            this.pnlFind.Controls.Add(this.lblShipperID);
            this.pnlFind.Controls.Add(this.lblExpressBillNo);
            this.pnlFind.Controls.Add(this.txt_ExpressBillNo);
            this.pnlFind.Controls.Add(this.plu_Consignee);
            this.pnlFind.Controls.Add(this.lblConsigneeID);
            this.pnlFind.Controls.Add(this.plu_Shipper);
            this.pnlFind.Size = new System.Drawing.Size(1004, 80);
            this.pnlFind.Controls.SetChildIndex(this.plu_Shipper, 0);
            this.pnlFind.Controls.SetChildIndex(this.lblConsigneeID, 0);
            this.pnlFind.Controls.SetChildIndex(this.plu_Consignee, 0);
            this.pnlFind.Controls.SetChildIndex(this.txt_ExpressBillNo, 0);
            this.pnlFind.Controls.SetChildIndex(this.lblExpressBillNo, 0);
            this.pnlFind.Controls.SetChildIndex(this.lblShipperID, 0);
            this.pnlFind.Controls.SetChildIndex(this.dte_BeginDate, 0);
            this.pnlFind.Controls.SetChildIndex(this.dte_EndDate, 0);
            this.pnlFind.Controls.SetChildIndex(this.label2, 0);
            // 
            // pnlEditMast
            // 
            this.pnlEditMast.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlEditMast.Appearance.Options.UseBackColor = true;
            this.pnlEditMast.Controls.Add(this.rdoPrintBill);
            this.pnlEditMast.Controls.Add(this.btnPrintEx);
            this.pnlEditMast.Controls.Add(this.pluPrintTmp);
            this.pnlEditMast.Controls.Add(this.label1);
            this.pnlEditMast.Controls.Add(this.chkCashDelivery);
            this.pnlEditMast.Controls.Add(this.txtBoxCodes);
            this.pnlEditMast.Controls.Add(this.lbl_BoxCodes);
            this.pnlEditMast.Controls.Add(this.txtConsigneeAddress);
            this.pnlEditMast.Controls.Add(this.txtConsigneeAreaCode);
            this.pnlEditMast.Controls.Add(this.lbl_ConsigneeAddress);
            this.pnlEditMast.Controls.Add(this.lbl_ConsigneeAreaCode);
            this.pnlEditMast.Controls.Add(this.txtConsigneeTel);
            this.pnlEditMast.Controls.Add(this.lbl_ConsigneeTel);
            this.pnlEditMast.Controls.Add(this.pluConsigneeID);
            this.pnlEditMast.Controls.Add(this.pluShipperID);
            this.pnlEditMast.Controls.Add(this.txtConsigneeMan);
            this.pnlEditMast.Controls.Add(this.lbl_ConsigneeMan);
            this.pnlEditMast.Controls.Add(this.txtShipperAreaCode);
            this.pnlEditMast.Controls.Add(this.lbl_ShipperAreaCode);
            this.pnlEditMast.Controls.Add(this.lbl_BillDate);
            this.pnlEditMast.Controls.Add(this.txtShipperMan);
            this.pnlEditMast.Controls.Add(this.lbl_ConsigneeName);
            this.pnlEditMast.Controls.Add(this.lbl_ShipperMan);
            this.pnlEditMast.Controls.Add(this.txtShipperAddress);
            this.pnlEditMast.Controls.Add(this.txtManualBillNo);
            this.pnlEditMast.Controls.Add(this.lbl_ShipperAddress);
            this.pnlEditMast.Controls.Add(this.lbl_ManualBillNo);
            this.pnlEditMast.Controls.Add(this.txtShipperTel);
            this.pnlEditMast.Controls.Add(this.pluExpressID);
            this.pnlEditMast.Controls.Add(this.lbl_ShipperTel);
            this.pnlEditMast.Controls.Add(this.txtExpressBillNo);
            this.pnlEditMast.Controls.Add(this.lbl_ShipperName);
            this.pnlEditMast.Controls.Add(this.lbl_ExpressBillNo);
            this.pnlEditMast.Controls.Add(this.lbl_Cubage);
            this.pnlEditMast.Controls.Add(this.txtCubage);
            this.pnlEditMast.Controls.Add(this.lbl_ExpressName);
            this.pnlEditMast.Controls.Add(this.txtRemark);
            this.pnlEditMast.Controls.Add(this.lbl_Remark);
            this.pnlEditMast.Controls.Add(this.dteBillDate);
            this.pnlEditMast.Controls.Add(this.lbl_Weight);
            this.pnlEditMast.Controls.Add(this.lbl_BoxCount);
            this.pnlEditMast.Controls.Add(this.txtWeight);
            this.pnlEditMast.Controls.Add(this.txtBoxCount);
            this.pnlEditMast.Size = new System.Drawing.Size(1004, 286);
            this.pnlEditMast.Tag = "";
            this.pnlEditMast.Controls.SetChildIndex(this.txtBoxCount, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtWeight, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_BoxCount, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_Weight, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.dteBillDate, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_Remark, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtRemark, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ExpressName, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtCubage, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_Cubage, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ExpressBillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ShipperName, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtExpressBillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ShipperTel, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.pluExpressID, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtShipperTel, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ManualBillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ShipperAddress, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtManualBillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtShipperAddress, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ShipperMan, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ConsigneeName, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtShipperMan, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_BillDate, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ShipperAreaCode, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtShipperAreaCode, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ConsigneeMan, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtConsigneeMan, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.pluShipperID, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.pluConsigneeID, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ConsigneeTel, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtConsigneeTel, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ConsigneeAreaCode, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_ConsigneeAddress, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtConsigneeAreaCode, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtConsigneeAddress, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_BillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtBillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_BoxCodes, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtBoxCodes, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.chkCashDelivery, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.label1, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.pluPrintTmp, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.btnPrintEx, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.rdoPrintBill, 0);
            // 
            // pnlCheck
            // 
            this.pnlCheck.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlCheck.Appearance.Options.UseBackColor = true;
            this.pnlCheck.Controls.Add(this.btnDetailDel);
            this.pnlCheck.Controls.Add(this.btnDetailNew);
            this.pnlCheck.Location = new System.Drawing.Point(0, 414);
            this.pnlCheck.Size = new System.Drawing.Size(1004, 60);
            this.pnlCheck.Controls.SetChildIndex(this.billSignatureGroup, 0);
            this.pnlCheck.Controls.SetChildIndex(this.label15, 0);
            this.pnlCheck.Controls.SetChildIndex(this.btnDetailNew, 0);
            this.pnlCheck.Controls.SetChildIndex(this.btnDetailDel, 0);
            // 
            // pnlEditDetail
            // 
            this.pnlEditDetail.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlEditDetail.Appearance.Options.UseBackColor = true;
            this.pnlEditDetail.Location = new System.Drawing.Point(0, 321);
            this.pnlEditDetail.Size = new System.Drawing.Size(1004, 93);
            // 
            // txtBillNo
            // 
            this.txtBillNo.Location = new System.Drawing.Point(76, 12);
            // 
            // pnlEditMastTwo
            // 
            this.pnlEditMastTwo.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlEditMastTwo.Appearance.Options.UseBackColor = true;
            this.pnlEditMastTwo.Location = new System.Drawing.Point(0, 286);
            this.pnlEditMastTwo.Size = new System.Drawing.Size(1004, 35);
            // 
            // billSignatureGroup
            // 
            this.billSignatureGroup.Size = new System.Drawing.Size(1004, 60);
            // 
            // lbl_BillNo
            // 
            this.lbl_BillNo.Location = new System.Drawing.Point(14, 16);
            // 
            // toolImage
            // 
            this.toolImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolImage.ImageStream")));
            this.toolImage.Images.SetKeyName(0, "3.jpg");
            this.toolImage.Images.SetKeyName(1, "5.jpg");
            this.toolImage.Images.SetKeyName(2, "7.jpg");
            this.toolImage.Images.SetKeyName(3, "9.jpg");
            this.toolImage.Images.SetKeyName(4, "11.jpg");
            this.toolImage.Images.SetKeyName(5, "29.jpg");
            this.toolImage.Images.SetKeyName(6, "31.jpg");
            this.toolImage.Images.SetKeyName(7, "21.jpg");
            this.toolImage.Images.SetKeyName(8, "35.jpg");
            this.toolImage.Images.SetKeyName(9, "39.jpg");
            this.toolImage.Images.SetKeyName(10, "13.jpg");
            this.toolImage.Images.SetKeyName(11, "52.jpg");
            this.toolImage.Images.SetKeyName(12, "37.jpg");
            this.toolImage.Images.SetKeyName(13, "23.jpg");
            this.toolImage.Images.SetKeyName(14, "15.jpg");
            this.toolImage.Images.SetKeyName(15, "99.bmp");
            this.toolImage.Images.SetKeyName(16, "17.jpg");
            this.toolImage.Images.SetKeyName(17, "54.jpg");
            this.toolImage.Images.SetKeyName(18, "55.jpg");
            this.toolImage.Images.SetKeyName(19, "56.jpg");
            this.toolImage.Images.SetKeyName(20, "57.jpg");
            this.toolImage.Images.SetKeyName(21, "58.jpg");
            this.toolImage.Images.SetKeyName(22, "59.jpg");
            this.toolImage.Images.SetKeyName(23, "19.jpg");
            this.toolImage.Images.SetKeyName(24, "50.jpg");
            this.toolImage.Images.SetKeyName(25, "200.bmp");
            // 
            // pnlMaster
            // 
            this.pnlMaster.Size = new System.Drawing.Size(1011, 504);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Size = new System.Drawing.Size(1011, 40);
            // 
            // toolImage2
            // 
            this.toolImage2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolImage2.ImageStream")));
            this.toolImage2.Images.SetKeyName(0, "返回.png");
            this.toolImage2.Images.SetKeyName(1, "首笔.png");
            this.toolImage2.Images.SetKeyName(2, "上笔.png");
            this.toolImage2.Images.SetKeyName(3, "下笔.png");
            this.toolImage2.Images.SetKeyName(4, "末笔.png");
            this.toolImage2.Images.SetKeyName(5, "定位.png");
            this.toolImage2.Images.SetKeyName(6, "查询.png");
            this.toolImage2.Images.SetKeyName(7, "刷新.png");
            this.toolImage2.Images.SetKeyName(8, "打印.png");
            this.toolImage2.Images.SetKeyName(9, "新增.png");
            this.toolImage2.Images.SetKeyName(10, "复制.png");
            this.toolImage2.Images.SetKeyName(11, "删除.png");
            this.toolImage2.Images.SetKeyName(12, "保存.png");
            this.toolImage2.Images.SetKeyName(13, "取消.png");
            this.toolImage2.Images.SetKeyName(14, "审核.png");
            this.toolImage2.Images.SetKeyName(15, "作废.png");
            this.toolImage2.Images.SetKeyName(16, "终止.png");
            this.toolImage2.Images.SetKeyName(17, "调入.png");
            this.toolImage2.Images.SetKeyName(18, "流转.png");
            this.toolImage2.Images.SetKeyName(19, "联查.png");
            this.toolImage2.Images.SetKeyName(20, "帮助.png");
            // 
            // toolImage3
            // 
            this.toolImage3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolImage3.ImageStream")));
            this.toolImage3.Images.SetKeyName(0, "返回.png");
            this.toolImage3.Images.SetKeyName(1, "首笔.png");
            this.toolImage3.Images.SetKeyName(2, "上一笔.png");
            this.toolImage3.Images.SetKeyName(3, "下一笔.png");
            this.toolImage3.Images.SetKeyName(4, "末笔.png");
            this.toolImage3.Images.SetKeyName(5, "定位.png");
            this.toolImage3.Images.SetKeyName(6, "查询.png");
            this.toolImage3.Images.SetKeyName(7, "刷新.png");
            this.toolImage3.Images.SetKeyName(8, "打印.png");
            this.toolImage3.Images.SetKeyName(9, "新增.png");
            this.toolImage3.Images.SetKeyName(10, "复制.png");
            this.toolImage3.Images.SetKeyName(11, "删除.png");
            this.toolImage3.Images.SetKeyName(12, "保存.png");
            this.toolImage3.Images.SetKeyName(13, "取消.png");
            this.toolImage3.Images.SetKeyName(14, "审核 .ico");
            this.toolImage3.Images.SetKeyName(15, "作废.png");
            this.toolImage3.Images.SetKeyName(16, "终止.png");
            this.toolImage3.Images.SetKeyName(17, "调入.png");
            this.toolImage3.Images.SetKeyName(18, "流转.png");
            this.toolImage3.Images.SetKeyName(19, "联查.png");
            this.toolImage3.Images.SetKeyName(20, "帮助.ico");
            this.toolImage3.Images.SetKeyName(21, "导出.png");
            this.toolImage3.Images.SetKeyName(22, "XX类复制.ico");
            this.toolImage3.Images.SetKeyName(23, "测试.ico");
            this.toolImage3.Images.SetKeyName(24, "编译.ico");
            this.toolImage3.Images.SetKeyName(25, "授权.ico");
            this.toolImage3.Images.SetKeyName(26, "催办.ico");
            this.toolImage3.Images.SetKeyName(27, "加签.ico");
            this.toolImage3.Images.SetKeyName(28, "审核记录.ico");
            this.toolImage3.Images.SetKeyName(29, "取回.ico");
            this.toolImage3.Images.SetKeyName(30, "反审核.ico");
            this.toolImage3.Images.SetKeyName(31, "回退.ico");
            this.toolImage3.Images.SetKeyName(32, "执行.ico");
            this.toolImage3.Images.SetKeyName(33, "合同变更4.ico");
            this.toolImage3.Images.SetKeyName(34, "合同签回3.ico");
            this.toolImage3.Images.SetKeyName(35, "合同续签3.ico");
            this.toolImage3.Images.SetKeyName(36, "下载.ico");
            this.toolImage3.Images.SetKeyName(37, "文档.ico");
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
            // lblExpressBillNo
            // 
            this.lblExpressBillNo.AutoSize = true;
            this.lblExpressBillNo.Location = new System.Drawing.Point(4, 8);
            this.lblExpressBillNo.Name = "lblExpressBillNo";
            this.lblExpressBillNo.Size = new System.Drawing.Size(53, 12);
            this.lblExpressBillNo.TabIndex = 1055;
            this.lblExpressBillNo.Text = "快递单号";
            // 
            // txt_ExpressBillNo
            // 
            this.txt_ExpressBillNo.Location = new System.Drawing.Point(68, 4);
            this.txt_ExpressBillNo.Name = "txt_ExpressBillNo";
            this.txt_ExpressBillNo.Size = new System.Drawing.Size(180, 21);
            this.txt_ExpressBillNo.TabIndex = 10;
            // 
            // plu_Consignee
            // 
            this.plu_Consignee.BindCodeField = "";
            this.plu_Consignee.CodeFieldWidth = 0;
            this.plu_Consignee.ControlSelectType = "0";
            this.plu_Consignee.DataSource = null;
            this.plu_Consignee.DetailField = "";
            this.plu_Consignee.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_Consignee.FilterCondition = "";
            this.plu_Consignee.IsAppendCaption = false;
            this.plu_Consignee.Location = new System.Drawing.Point(340, 39);
            this.plu_Consignee.MoreSelect = false;
            this.plu_Consignee.Name = "plu_Consignee";
            this.plu_Consignee.ReadOnly = false;
            this.plu_Consignee.RootTitle = "tree_root";
            this.plu_Consignee.ShowCodeField = false;
            this.plu_Consignee.Size = new System.Drawing.Size(180, 21);
            this.plu_Consignee.SplitSymbol = ";";
            this.plu_Consignee.SubRecordField = "";
            this.plu_Consignee.TabIndex = 30;
            this.plu_Consignee.TextCodeReadOnly = true;
            this.plu_Consignee.TextReadOnly = true;
            // 
            // lblConsigneeID
            // 
            this.lblConsigneeID.AutoSize = true;
            this.lblConsigneeID.ForeColor = System.Drawing.Color.Black;
            this.lblConsigneeID.Location = new System.Drawing.Point(275, 43);
            this.lblConsigneeID.Name = "lblConsigneeID";
            this.lblConsigneeID.Size = new System.Drawing.Size(53, 12);
            this.lblConsigneeID.TabIndex = 1058;
            this.lblConsigneeID.Text = "往来单位";
            // 
            // plu_Shipper
            // 
            this.plu_Shipper.BindCodeField = "";
            this.plu_Shipper.CodeFieldWidth = 0;
            this.plu_Shipper.ControlSelectType = "0";
            this.plu_Shipper.DataSource = null;
            this.plu_Shipper.DetailField = "";
            this.plu_Shipper.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_Shipper.FilterCondition = "";
            this.plu_Shipper.IsAppendCaption = false;
            this.plu_Shipper.Location = new System.Drawing.Point(68, 39);
            this.plu_Shipper.MoreSelect = false;
            this.plu_Shipper.Name = "plu_Shipper";
            this.plu_Shipper.ReadOnly = false;
            this.plu_Shipper.RootTitle = "tree_root";
            this.plu_Shipper.ShowCodeField = false;
            this.plu_Shipper.Size = new System.Drawing.Size(180, 21);
            this.plu_Shipper.SplitSymbol = ";";
            this.plu_Shipper.SubRecordField = "";
            this.plu_Shipper.TabIndex = 25;
            this.plu_Shipper.TextCodeReadOnly = true;
            this.plu_Shipper.TextReadOnly = true;
            // 
            // lblShipperID
            // 
            this.lblShipperID.AutoSize = true;
            this.lblShipperID.ForeColor = System.Drawing.Color.Black;
            this.lblShipperID.Location = new System.Drawing.Point(4, 43);
            this.lblShipperID.Name = "lblShipperID";
            this.lblShipperID.Size = new System.Drawing.Size(53, 12);
            this.lblShipperID.TabIndex = 1059;
            this.lblShipperID.Text = "寄件仓库";
            // 
            // pluConsigneeID
            // 
            this.pluConsigneeID.BindCodeField = "";
            this.pluConsigneeID.CodeFieldWidth = 0;
            this.pluConsigneeID.ControlSelectType = "0";
            this.pluConsigneeID.DataSource = null;
            this.pluConsigneeID.DetailField = "";
            this.pluConsigneeID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluConsigneeID.FilterCondition = "";
            this.pluConsigneeID.IsAppendCaption = false;
            this.pluConsigneeID.Location = new System.Drawing.Point(305, 43);
            this.pluConsigneeID.MoreSelect = false;
            this.pluConsigneeID.Name = "pluConsigneeID";
            this.pluConsigneeID.ReadOnly = false;
            this.pluConsigneeID.RootTitle = "tree_root";
            this.pluConsigneeID.ShowCodeField = false;
            this.pluConsigneeID.Size = new System.Drawing.Size(160, 21);
            this.pluConsigneeID.SplitSymbol = ";";
            this.pluConsigneeID.SubRecordField = "";
            this.pluConsigneeID.TabIndex = 130;
            this.pluConsigneeID.TextCodeReadOnly = true;
            this.pluConsigneeID.TextReadOnly = true;
            this.pluConsigneeID.LookUpClose += new HK.Controls.LookUpControl.UCLookUpBase.LookUpClosed(this.pluConsigneeID_LookUpClose);
            // 
            // txtConsigneeAreaCode
            // 
            this.txtConsigneeAreaCode.Location = new System.Drawing.Point(305, 129);
            this.txtConsigneeAreaCode.Name = "txtConsigneeAreaCode";
            this.txtConsigneeAreaCode.Size = new System.Drawing.Size(160, 21);
            this.txtConsigneeAreaCode.TabIndex = 165;
            // 
            // lbl_ConsigneeAreaCode
            // 
            this.lbl_ConsigneeAreaCode.AutoSize = true;
            this.lbl_ConsigneeAreaCode.Location = new System.Drawing.Point(246, 133);
            this.lbl_ConsigneeAreaCode.Name = "lbl_ConsigneeAreaCode";
            this.lbl_ConsigneeAreaCode.Size = new System.Drawing.Size(53, 12);
            this.lbl_ConsigneeAreaCode.TabIndex = 1090;
            this.lbl_ConsigneeAreaCode.Text = "收件区号";
            // 
            // txtConsigneeMan
            // 
            this.txtConsigneeMan.Location = new System.Drawing.Point(76, 129);
            this.txtConsigneeMan.Name = "txtConsigneeMan";
            this.txtConsigneeMan.Size = new System.Drawing.Size(162, 21);
            this.txtConsigneeMan.TabIndex = 160;
            // 
            // lbl_ConsigneeMan
            // 
            this.lbl_ConsigneeMan.AutoSize = true;
            this.lbl_ConsigneeMan.Location = new System.Drawing.Point(14, 133);
            this.lbl_ConsigneeMan.Name = "lbl_ConsigneeMan";
            this.lbl_ConsigneeMan.Size = new System.Drawing.Size(41, 12);
            this.lbl_ConsigneeMan.TabIndex = 1088;
            this.lbl_ConsigneeMan.Text = "收件人";
            // 
            // txtConsigneeAddress
            // 
            this.txtConsigneeAddress.Location = new System.Drawing.Point(76, 160);
            this.txtConsigneeAddress.Name = "txtConsigneeAddress";
            this.txtConsigneeAddress.Size = new System.Drawing.Size(389, 21);
            this.txtConsigneeAddress.TabIndex = 175;
            // 
            // lbl_ConsigneeAddress
            // 
            this.lbl_ConsigneeAddress.AutoSize = true;
            this.lbl_ConsigneeAddress.Location = new System.Drawing.Point(14, 164);
            this.lbl_ConsigneeAddress.Name = "lbl_ConsigneeAddress";
            this.lbl_ConsigneeAddress.Size = new System.Drawing.Size(53, 12);
            this.lbl_ConsigneeAddress.TabIndex = 1086;
            this.lbl_ConsigneeAddress.Text = "收件地址";
            // 
            // txtConsigneeTel
            // 
            this.txtConsigneeTel.Location = new System.Drawing.Point(540, 129);
            this.txtConsigneeTel.Name = "txtConsigneeTel";
            this.txtConsigneeTel.Size = new System.Drawing.Size(141, 21);
            this.txtConsigneeTel.TabIndex = 170;
            // 
            // lbl_ConsigneeTel
            // 
            this.lbl_ConsigneeTel.AutoSize = true;
            this.lbl_ConsigneeTel.Location = new System.Drawing.Point(472, 133);
            this.lbl_ConsigneeTel.Name = "lbl_ConsigneeTel";
            this.lbl_ConsigneeTel.Size = new System.Drawing.Size(65, 12);
            this.lbl_ConsigneeTel.TabIndex = 1084;
            this.lbl_ConsigneeTel.Text = "收件人电话";
            // 
            // lbl_ConsigneeName
            // 
            this.lbl_ConsigneeName.AutoSize = true;
            this.lbl_ConsigneeName.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_ConsigneeName.Location = new System.Drawing.Point(246, 47);
            this.lbl_ConsigneeName.Name = "lbl_ConsigneeName";
            this.lbl_ConsigneeName.Size = new System.Drawing.Size(53, 12);
            this.lbl_ConsigneeName.TabIndex = 1080;
            this.lbl_ConsigneeName.Text = "往来单位";
            // 
            // pluShipperID
            // 
            this.pluShipperID.BindCodeField = "";
            this.pluShipperID.CodeFieldWidth = 0;
            this.pluShipperID.ControlSelectType = "0";
            this.pluShipperID.DataSource = null;
            this.pluShipperID.DetailField = "";
            this.pluShipperID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluShipperID.FilterCondition = "";
            this.pluShipperID.IsAppendCaption = false;
            this.pluShipperID.Location = new System.Drawing.Point(76, 43);
            this.pluShipperID.MoreSelect = false;
            this.pluShipperID.Name = "pluShipperID";
            this.pluShipperID.ReadOnly = false;
            this.pluShipperID.RootTitle = "tree_root";
            this.pluShipperID.ShowCodeField = false;
            this.pluShipperID.Size = new System.Drawing.Size(162, 21);
            this.pluShipperID.SplitSymbol = ";";
            this.pluShipperID.SubRecordField = "";
            this.pluShipperID.TabIndex = 125;
            this.pluShipperID.TextCodeReadOnly = true;
            this.pluShipperID.TextReadOnly = true;
            this.pluShipperID.LookUpClose += new HK.Controls.LookUpControl.UCLookUpBase.LookUpClosed(this.pluShipperID_LookUpClose);
            // 
            // txtShipperAreaCode
            // 
            this.txtShipperAreaCode.Location = new System.Drawing.Point(305, 73);
            this.txtShipperAreaCode.Name = "txtShipperAreaCode";
            this.txtShipperAreaCode.Size = new System.Drawing.Size(160, 21);
            this.txtShipperAreaCode.TabIndex = 145;
            // 
            // lbl_ShipperAreaCode
            // 
            this.lbl_ShipperAreaCode.AutoSize = true;
            this.lbl_ShipperAreaCode.Location = new System.Drawing.Point(246, 77);
            this.lbl_ShipperAreaCode.Name = "lbl_ShipperAreaCode";
            this.lbl_ShipperAreaCode.Size = new System.Drawing.Size(53, 12);
            this.lbl_ShipperAreaCode.TabIndex = 1080;
            this.lbl_ShipperAreaCode.Text = "寄件区号";
            // 
            // txtShipperMan
            // 
            this.txtShipperMan.Location = new System.Drawing.Point(76, 73);
            this.txtShipperMan.Name = "txtShipperMan";
            this.txtShipperMan.Size = new System.Drawing.Size(162, 21);
            this.txtShipperMan.TabIndex = 140;
            // 
            // lbl_ShipperMan
            // 
            this.lbl_ShipperMan.AutoSize = true;
            this.lbl_ShipperMan.Location = new System.Drawing.Point(14, 77);
            this.lbl_ShipperMan.Name = "lbl_ShipperMan";
            this.lbl_ShipperMan.Size = new System.Drawing.Size(41, 12);
            this.lbl_ShipperMan.TabIndex = 1078;
            this.lbl_ShipperMan.Text = "寄件人";
            // 
            // txtShipperAddress
            // 
            this.txtShipperAddress.Location = new System.Drawing.Point(76, 101);
            this.txtShipperAddress.Name = "txtShipperAddress";
            this.txtShipperAddress.Size = new System.Drawing.Size(389, 21);
            this.txtShipperAddress.TabIndex = 155;
            // 
            // lbl_ShipperAddress
            // 
            this.lbl_ShipperAddress.AutoSize = true;
            this.lbl_ShipperAddress.Location = new System.Drawing.Point(14, 105);
            this.lbl_ShipperAddress.Name = "lbl_ShipperAddress";
            this.lbl_ShipperAddress.Size = new System.Drawing.Size(53, 12);
            this.lbl_ShipperAddress.TabIndex = 1076;
            this.lbl_ShipperAddress.Text = "寄件地址";
            // 
            // txtShipperTel
            // 
            this.txtShipperTel.Location = new System.Drawing.Point(540, 73);
            this.txtShipperTel.Name = "txtShipperTel";
            this.txtShipperTel.Size = new System.Drawing.Size(141, 21);
            this.txtShipperTel.TabIndex = 150;
            // 
            // lbl_ShipperTel
            // 
            this.lbl_ShipperTel.AutoSize = true;
            this.lbl_ShipperTel.Location = new System.Drawing.Point(472, 77);
            this.lbl_ShipperTel.Name = "lbl_ShipperTel";
            this.lbl_ShipperTel.Size = new System.Drawing.Size(65, 12);
            this.lbl_ShipperTel.TabIndex = 1074;
            this.lbl_ShipperTel.Text = "寄件人电话";
            // 
            // lbl_ShipperName
            // 
            this.lbl_ShipperName.AutoSize = true;
            this.lbl_ShipperName.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_ShipperName.Location = new System.Drawing.Point(14, 47);
            this.lbl_ShipperName.Name = "lbl_ShipperName";
            this.lbl_ShipperName.Size = new System.Drawing.Size(53, 12);
            this.lbl_ShipperName.TabIndex = 1047;
            this.lbl_ShipperName.Text = "寄件仓库";
            // 
            // lbl_Weight
            // 
            this.lbl_Weight.AutoSize = true;
            this.lbl_Weight.Location = new System.Drawing.Point(246, 223);
            this.lbl_Weight.Name = "lbl_Weight";
            this.lbl_Weight.Size = new System.Drawing.Size(29, 12);
            this.lbl_Weight.TabIndex = 1077;
            this.lbl_Weight.Text = "重量";
            // 
            // lbl_BoxCount
            // 
            this.lbl_BoxCount.AutoSize = true;
            this.lbl_BoxCount.Location = new System.Drawing.Point(472, 223);
            this.lbl_BoxCount.Name = "lbl_BoxCount";
            this.lbl_BoxCount.Size = new System.Drawing.Size(29, 12);
            this.lbl_BoxCount.TabIndex = 1076;
            this.lbl_BoxCount.Text = "箱数";
            // 
            // txtWeight
            // 
            this.txtWeight.EditValue = "";
            this.txtWeight.Location = new System.Drawing.Point(305, 219);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtWeight.Properties.Appearance.Options.UseBackColor = true;
            this.txtWeight.Properties.ReadOnly = true;
            this.txtWeight.Size = new System.Drawing.Size(160, 21);
            this.txtWeight.TabIndex = 190;
            // 
            // txtBoxCount
            // 
            this.txtBoxCount.Location = new System.Drawing.Point(540, 219);
            this.txtBoxCount.Name = "txtBoxCount";
            this.txtBoxCount.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtBoxCount.Properties.Appearance.Options.UseBackColor = true;
            this.txtBoxCount.Properties.ReadOnly = true;
            this.txtBoxCount.Size = new System.Drawing.Size(141, 21);
            this.txtBoxCount.TabIndex = 195;
            // 
            // dteBillDate
            // 
            this.dteBillDate.EditValue = null;
            this.dteBillDate.Location = new System.Drawing.Point(764, 12);
            this.dteBillDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dteBillDate.Name = "dteBillDate";
            this.dteBillDate.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dteBillDate.Properties.Appearance.Options.UseBackColor = true;
            this.dteBillDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDate.Properties.ReadOnly = true;
            this.dteBillDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDate.Size = new System.Drawing.Size(141, 21);
            this.dteBillDate.TabIndex = 120;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(76, 190);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(389, 21);
            this.txtRemark.TabIndex = 180;
            // 
            // lbl_Remark
            // 
            this.lbl_Remark.AutoSize = true;
            this.lbl_Remark.Location = new System.Drawing.Point(14, 194);
            this.lbl_Remark.Name = "lbl_Remark";
            this.lbl_Remark.Size = new System.Drawing.Size(29, 12);
            this.lbl_Remark.TabIndex = 1081;
            this.lbl_Remark.Text = "备注";
            // 
            // lbl_ExpressName
            // 
            this.lbl_ExpressName.AutoSize = true;
            this.lbl_ExpressName.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_ExpressName.Location = new System.Drawing.Point(472, 47);
            this.lbl_ExpressName.Name = "lbl_ExpressName";
            this.lbl_ExpressName.Size = new System.Drawing.Size(53, 12);
            this.lbl_ExpressName.TabIndex = 1087;
            this.lbl_ExpressName.Text = "快递公司";
            // 
            // lbl_Cubage
            // 
            this.lbl_Cubage.AutoSize = true;
            this.lbl_Cubage.Location = new System.Drawing.Point(14, 223);
            this.lbl_Cubage.Name = "lbl_Cubage";
            this.lbl_Cubage.Size = new System.Drawing.Size(29, 12);
            this.lbl_Cubage.TabIndex = 1089;
            this.lbl_Cubage.Text = "体积";
            // 
            // txtCubage
            // 
            this.txtCubage.EditValue = "";
            this.txtCubage.Location = new System.Drawing.Point(76, 219);
            this.txtCubage.Name = "txtCubage";
            this.txtCubage.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtCubage.Properties.Appearance.Options.UseBackColor = true;
            this.txtCubage.Properties.ReadOnly = true;
            this.txtCubage.Size = new System.Drawing.Size(162, 21);
            this.txtCubage.TabIndex = 185;
            // 
            // txtExpressBillNo
            // 
            this.txtExpressBillNo.Location = new System.Drawing.Point(540, 12);
            this.txtExpressBillNo.Name = "txtExpressBillNo";
            this.txtExpressBillNo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtExpressBillNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtExpressBillNo.Properties.ReadOnly = true;
            this.txtExpressBillNo.Size = new System.Drawing.Size(141, 21);
            this.txtExpressBillNo.TabIndex = 115;
            // 
            // lbl_ExpressBillNo
            // 
            this.lbl_ExpressBillNo.AutoSize = true;
            this.lbl_ExpressBillNo.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_ExpressBillNo.Location = new System.Drawing.Point(472, 16);
            this.lbl_ExpressBillNo.Name = "lbl_ExpressBillNo";
            this.lbl_ExpressBillNo.Size = new System.Drawing.Size(53, 12);
            this.lbl_ExpressBillNo.TabIndex = 1091;
            this.lbl_ExpressBillNo.Text = "快递单号";
            // 
            // btnDetailNew
            // 
            this.btnDetailNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDetailNew.Location = new System.Drawing.Point(774, 7);
            this.btnDetailNew.Name = "btnDetailNew";
            this.btnDetailNew.Size = new System.Drawing.Size(75, 23);
            this.btnDetailNew.TabIndex = 230;
            this.btnDetailNew.Text = "新增";
            this.btnDetailNew.Click += new System.EventHandler(this.btnDetailNew_Click);
            // 
            // btnDetailDel
            // 
            this.btnDetailDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDetailDel.Location = new System.Drawing.Point(899, 8);
            this.btnDetailDel.Name = "btnDetailDel";
            this.btnDetailDel.Size = new System.Drawing.Size(75, 23);
            this.btnDetailDel.TabIndex = 235;
            this.btnDetailDel.Text = "删除";
            this.btnDetailDel.Click += new System.EventHandler(this.btnDetailDel_Click);
            // 
            // dte_EndDate
            // 
            this.dte_EndDate.EditValue = null;
            this.dte_EndDate.Location = new System.Drawing.Point(430, 4);
            this.dte_EndDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dte_EndDate.Name = "dte_EndDate";
            this.dte_EndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dte_EndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dte_EndDate.Size = new System.Drawing.Size(90, 21);
            this.dte_EndDate.TabIndex = 20;
            // 
            // dte_BeginDate
            // 
            this.dte_BeginDate.EditValue = null;
            this.dte_BeginDate.Location = new System.Drawing.Point(340, 4);
            this.dte_BeginDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dte_BeginDate.Name = "dte_BeginDate";
            this.dte_BeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dte_BeginDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dte_BeginDate.Size = new System.Drawing.Size(90, 21);
            this.dte_BeginDate.TabIndex = 15;
            // 
            // lbl_BillDate
            // 
            this.lbl_BillDate.AutoSize = true;
            this.lbl_BillDate.Location = new System.Drawing.Point(696, 16);
            this.lbl_BillDate.Name = "lbl_BillDate";
            this.lbl_BillDate.Size = new System.Drawing.Size(53, 12);
            this.lbl_BillDate.TabIndex = 1060;
            this.lbl_BillDate.Text = "开单日期";
            // 
            // pluExpressID
            // 
            this.pluExpressID.BindCodeField = "";
            this.pluExpressID.CodeFieldWidth = 0;
            this.pluExpressID.ControlSelectType = "0";
            this.pluExpressID.DataSource = null;
            this.pluExpressID.DetailField = "";
            this.pluExpressID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluExpressID.FilterCondition = "";
            this.pluExpressID.IsAppendCaption = false;
            this.pluExpressID.Location = new System.Drawing.Point(540, 43);
            this.pluExpressID.MoreSelect = false;
            this.pluExpressID.Name = "pluExpressID";
            this.pluExpressID.ReadOnly = false;
            this.pluExpressID.RootTitle = "tree_root";
            this.pluExpressID.ShowCodeField = false;
            this.pluExpressID.Size = new System.Drawing.Size(141, 21);
            this.pluExpressID.SplitSymbol = ";";
            this.pluExpressID.SubRecordField = "";
            this.pluExpressID.TabIndex = 135;
            this.pluExpressID.TextCodeReadOnly = true;
            this.pluExpressID.TextReadOnly = true;
            // 
            // txtManualBillNo
            // 
            this.txtManualBillNo.Location = new System.Drawing.Point(305, 12);
            this.txtManualBillNo.Name = "txtManualBillNo";
            this.txtManualBillNo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtManualBillNo.Properties.Appearance.Options.UseBackColor = true;
            this.txtManualBillNo.Properties.ReadOnly = true;
            this.txtManualBillNo.Size = new System.Drawing.Size(160, 21);
            this.txtManualBillNo.TabIndex = 110;
            // 
            // lbl_ManualBillNo
            // 
            this.lbl_ManualBillNo.AutoSize = true;
            this.lbl_ManualBillNo.ForeColor = System.Drawing.Color.Black;
            this.lbl_ManualBillNo.Location = new System.Drawing.Point(246, 16);
            this.lbl_ManualBillNo.Name = "lbl_ManualBillNo";
            this.lbl_ManualBillNo.Size = new System.Drawing.Size(53, 12);
            this.lbl_ManualBillNo.TabIndex = 1095;
            this.lbl_ManualBillNo.Text = "手工单号";
            // 
            // txtBoxCodes
            // 
            this.txtBoxCodes.Location = new System.Drawing.Point(76, 254);
            this.txtBoxCodes.Name = "txtBoxCodes";
            this.txtBoxCodes.Properties.MaxLength = 50;
            this.txtBoxCodes.Size = new System.Drawing.Size(162, 21);
            this.txtBoxCodes.TabIndex = 1100;
            this.txtBoxCodes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxCodes_KeyPress);
            // 
            // lbl_BoxCodes
            // 
            this.lbl_BoxCodes.AutoSize = true;
            this.lbl_BoxCodes.Location = new System.Drawing.Point(14, 260);
            this.lbl_BoxCodes.Name = "lbl_BoxCodes";
            this.lbl_BoxCodes.Size = new System.Drawing.Size(29, 12);
            this.lbl_BoxCodes.TabIndex = 1099;
            this.lbl_BoxCodes.Text = "箱号";
            // 
            // chkCashDelivery
            // 
            this.chkCashDelivery.EditValue = true;
            this.chkCashDelivery.Location = new System.Drawing.Point(246, 256);
            this.chkCashDelivery.Name = "chkCashDelivery";
            this.chkCashDelivery.Properties.Caption = "货到付款";
            this.chkCashDelivery.Size = new System.Drawing.Size(96, 19);
            this.chkCashDelivery.TabIndex = 1101;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(275, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1061;
            this.label2.Text = "开单日期";
            // 
            // pluPrintTmp
            // 
            this.pluPrintTmp.BindCodeField = "";
            this.pluPrintTmp.CodeFieldWidth = 0;
            this.pluPrintTmp.ControlSelectType = "0";
            this.pluPrintTmp.DataSource = null;
            this.pluPrintTmp.DetailField = "";
            this.pluPrintTmp.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluPrintTmp.FilterCondition = "";
            this.pluPrintTmp.IsAppendCaption = false;
            this.pluPrintTmp.Location = new System.Drawing.Point(764, 43);
            this.pluPrintTmp.MoreSelect = false;
            this.pluPrintTmp.Name = "pluPrintTmp";
            this.pluPrintTmp.ReadOnly = false;
            this.pluPrintTmp.RootTitle = "tree_root";
            this.pluPrintTmp.ShowCodeField = false;
            this.pluPrintTmp.Size = new System.Drawing.Size(141, 21);
            this.pluPrintTmp.SplitSymbol = ";";
            this.pluPrintTmp.SubRecordField = "";
            this.pluPrintTmp.TabIndex = 1102;
            this.pluPrintTmp.Tag = "999";
            this.pluPrintTmp.TextCodeReadOnly = true;
            this.pluPrintTmp.TextReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(696, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1104;
            this.label1.Text = "打印模板";
            // 
            // btnPrintEx
            // 
            this.btnPrintEx.Location = new System.Drawing.Point(830, 100);
            this.btnPrintEx.Name = "btnPrintEx";
            this.btnPrintEx.Size = new System.Drawing.Size(75, 23);
            this.btnPrintEx.TabIndex = 1105;
            this.btnPrintEx.Tag = "999";
            this.btnPrintEx.Text = "打印";
            this.btnPrintEx.Click += new System.EventHandler(this.btnPrintEx_Click);
            // 
            // rdoPrintBill
            // 
            this.rdoPrintBill.Location = new System.Drawing.Point(696, 70);
            this.rdoPrintBill.Name = "rdoPrintBill";
            this.rdoPrintBill.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0D, "按单打印"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1D, "按箱打印")});
            this.rdoPrintBill.Size = new System.Drawing.Size(209, 27);
            this.rdoPrintBill.TabIndex = 1106;
            this.rdoPrintBill.Tag = "999";
            // 
            // FrmWms_Bill_Express
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 606);
            this.Name = "FrmWms_Bill_Express";
            this.Text = "FrmWms_Bill_Express";
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlMaster, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.billSchedule.ResumeLayout(false);
            this.billEdit.ResumeLayout(false);
            this.pnlDataList.ResumeLayout(false);
            this.pnlDataEdit.ResumeLayout(false);
            this.pnlFind.ResumeLayout(false);
            this.pnlFind.PerformLayout();
            this.pnlEditMast.ResumeLayout(false);
            this.pnlEditMast.PerformLayout();
            this.pnlCheck.ResumeLayout(false);
            this.pnlCheck.PerformLayout();
            this.pnlEditDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintDetailMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportDetailFieldInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MoveMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkageMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnImportMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ExpressBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeAreaCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeMan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsigneeTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipperAreaCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipperMan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipperAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShipperTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCubage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpressBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte_EndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte_EndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte_BeginDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dte_BeginDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManualBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCodes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCashDelivery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoPrintBill.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblExpressBillNo;
        private DevExpress.XtraEditors.TextEdit txt_ExpressBillNo;
        /// <summary>
        /// Multi-select consignee filter on the list page, separate from pluConsigneeID on the edit
        /// page.
        /// </summary>
        private HK.Controls.PopupLookUpEdit plu_Consignee;
        private System.Windows.Forms.Label lblConsigneeID;
        /// <summary>
        /// Shipper stock filter on the list page; its WhereValue feeds the ShipperID clause in
        /// SetListWhere.
        /// </summary>
        private HK.Controls.PopupLookUpEdit plu_Shipper;
        private System.Windows.Forms.Label lblShipperID;
        private DevExpress.XtraEditors.TextEdit txtConsigneeMan;
        private System.Windows.Forms.Label lbl_ConsigneeMan;
        private DevExpress.XtraEditors.TextEdit txtConsigneeAddress;
        private System.Windows.Forms.Label lbl_ConsigneeAddress;
        private DevExpress.XtraEditors.TextEdit txtConsigneeTel;
        private System.Windows.Forms.Label lbl_ConsigneeTel;
        private System.Windows.Forms.Label lbl_ConsigneeName;
        private DevExpress.XtraEditors.TextEdit txtShipperMan;
        private System.Windows.Forms.Label lbl_ShipperMan;
        private System.Windows.Forms.Label lbl_ShipperAddress;
        private DevExpress.XtraEditors.TextEdit txtShipperTel;
        private System.Windows.Forms.Label lbl_ShipperTel;
        private System.Windows.Forms.Label lbl_ShipperName;
        private System.Windows.Forms.Label lbl_Weight;
        private System.Windows.Forms.Label lbl_BoxCount;
        /// <summary>
        /// txtWeight, txtBoxCount and txtCubage show the detail sums from SetStatisticsInfo;
        /// GetPrintSql reads the weight and box count from them.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtWeight;
        private DevExpress.XtraEditors.TextEdit txtBoxCount;
        private DevExpress.XtraEditors.DateEdit dteBillDate;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private System.Windows.Forms.Label lbl_Remark;
        private System.Windows.Forms.Label lbl_Cubage;
        private DevExpress.XtraEditors.TextEdit txtCubage;
        private System.Windows.Forms.Label lbl_ExpressName;
        private DevExpress.XtraEditors.TextEdit txtExpressBillNo;
        private System.Windows.Forms.Label lbl_ExpressBillNo;
        private DevExpress.XtraEditors.SimpleButton btnDetailDel;
        private DevExpress.XtraEditors.SimpleButton btnDetailNew;
        private DevExpress.XtraEditors.TextEdit txtConsigneeAreaCode;
        private System.Windows.Forms.Label lbl_ConsigneeAreaCode;
        private DevExpress.XtraEditors.TextEdit txtShipperAreaCode;
        private System.Windows.Forms.Label lbl_ShipperAreaCode;
        private DevExpress.XtraEditors.DateEdit dte_EndDate;
        private DevExpress.XtraEditors.DateEdit dte_BeginDate;
        private System.Windows.Forms.Label lbl_BillDate;
        /// <summary>
        /// The edit-page consignee lookup; its CodeValue holds ConsigneeType, and a box scan fills
        /// it when it is empty.
        /// </summary>
        private HK.Controls.PopupLookUpEdit pluConsigneeID;
        private HK.Controls.PopupLookUpEdit pluShipperID;
        private HK.Controls.PopupLookUpEdit pluExpressID;
        private DevExpress.XtraEditors.TextEdit txtManualBillNo;
        private System.Windows.Forms.Label lbl_ManualBillNo;
        /// <summary>
        /// Scan input for one box code at a time (designer limit of 50 characters), handled on
        /// Enter by txtBoxCodes_KeyPress.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtBoxCodes;
        private System.Windows.Forms.Label lbl_BoxCodes;
        /// <summary>
        /// Set from the source bill's IsFreightCollect flag on the first box scan of a bill.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkCashDelivery;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.SimpleButton btnPrintEx;
        /// <summary>
        /// Print template lookup; Print reads only its IDValue and reloads the content from the
        /// database.
        /// </summary>
        private HK.Controls.PopupLookUpEdit pluPrintTmp;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit txtShipperAddress;
        /// <summary>
        /// Print mode switch: index 0 prints one page per bill, index 1 one row per box.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rdoPrintBill;
    }
}
