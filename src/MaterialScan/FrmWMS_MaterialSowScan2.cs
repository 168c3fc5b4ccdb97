/*
 * Runs a box-by-box sowing scan. The operator picks a project bill, scans a box whose detail rows
 * are loaded into dtMaster and bound to the grid, scans item barcodes to build a quantity, then
 * scans the actual sowing storer. The operation is confirmed and saved as one master row through
 * objBill. A toggle switches between sowing and undoing: the mode decides whether DifQty or
 * SowingQty caps the quantity, and undoing stores Qty as a negative value. ProBillNo, BoxCode,
 * dtMaster and the current-item fields are shared by every handler: SetProjectBillNo,
 * RefreshBoxData and SetMaterialData fill them, and ClearValue empties them. Steps must run in the
 * order bill, box, barcode, storer, and each later step re-checks the earlier ones before it acts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FacBill;
using FacBillExpand;
using FrmPUB;
using FacPUB;
using CommonCls;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 播种-按箱号作业
    /// </summary>
    public partial class FrmWMS_MaterialSowScan2 : FrmWMS_ScanBase
    {
        /// <summary>
        /// 扩展功能数据层(提供存储过程给ScanPublic库)
        /// </summary>
        private FacExpandBase objExpandBase;

        /// <summary>
        /// Sowing mode when true and undo mode when false. SetAddQty flips it. It decides whether
        /// CheckSowingQty sums DifQty or SowingQty, whether SaveBill negates Qty, and whether a
        /// barcode scan adds or removes one unit.
        /// </summary>
        private bool IsAddQty = true;
        private bool isInit = true;
        /// <summary>
        /// 数据层
        /// </summary>
        protected FacBill.Fac_Bill_1Table objBill = null;
        /// <summary>
        /// Detail rows of the box that is currently loaded, one row per item, size and planned
        /// storer. Each row carries the columns Qty, SowingQty, DifQty, BarCode, MaterialID,
        /// SizeID, SowingStorerID, SowingStorerCode and BoxID. RefreshBoxData replaces it, and the
        /// grid is bound to its DefaultView.
        /// </summary>
        private DataTable dtMaster = null;
        /// <summary>
        /// The same code drives four things: the project-bill list in InitControl, the bill
        /// factory, the LogID counter in SaveBill, and BillTypeID, which is this code with "2"
        /// appended.
        /// </summary>
        private string billModuleCode = "WMS_MaterialSowScan";
        /// <summary>
        /// The project bill selected through the lookup. A scanned box is accepted only when the
        /// storer ID that CheckBoxSowingNo returns for it equals this value, ignoring case.
        /// </summary>
        private string ProBillNo = string.Empty;
        /// <summary>
        /// Box code of the rows now in dtMaster. RefreshBoxData sets it only when the box returns
        /// rows, and ClearValue(0) empties it. CheckBoxCode compares the box text box with it, so a
        /// box code that was typed but not loaded by Enter is rejected.
        /// </summary>
        private string BoxCode = string.Empty;
        /// <summary>
        /// Current-item fields from MaterialCode down to ExpSowingStorerCode. SetMaterialData
        /// copies them from the chosen detail row, ClearValue empties most of them, and SaveBill
        /// writes them into the bill header.
        /// </summary>
        private string MaterialCode = string.Empty;
        private string MaterialID = string.Empty;
        private string MaterialShortName = string.Empty;
        private string SizeID = string.Empty;
        private string SizeName = string.Empty;
        private string UnitID = string.Empty;
        private string BarCode = string.Empty;
        /// <summary>
        /// Planned storer of the current detail row. CheckSowingCode overwrites the ID and the code
        /// with the row that matches the storer actually scanned, so SaveBill saves the planned
        /// storer that matches the actual one.
        /// </summary>
        private string ExpSowingStorerID = string.Empty;
        private string ExpSowingStorerCode = string.Empty;

        /// <summary>
        /// Storer ID of the scanned actual storer. CheckSowingCode sets it just before it returns
        /// true, and BtnOK_Click saves only after that check passes, so the ID saved always belongs
        /// to the storer just validated.
        /// </summary>
        private string SowingStorerID = string.Empty;

        /// <summary>
        /// Starts true and is not reassigned in this code. While true, each barcode scan adds or
        /// removes one unit at a time. When false, the code would instead preload the first
        /// outstanding row and its whole DifQty.
        /// </summary>
        private bool IsZDAddQty = true;

        /// <summary>
        /// Default constructor: the operator chooses the project bill on screen. InitControl must
        /// run before anything reads gluProjectBillNo, because it loads that lookup's bill list.
        /// </summary>
        public FrmWMS_MaterialSowScan2()
        {
            isInit = true;
            InitializeComponent();

            InitLanguage();
            InitControl();

            // Data layer used by GetExecSowingdata to run the stored procedure that returns the
            // box detail.
            this.objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");

            this.objBill = new Fac_Bill_1Table(billModuleCode);
            dtMaster = new DataTable();

            // Registers SetSaveCheckResult as the bill object's post-save check. The null test
            // keeps any handler that is already assigned.
            if (this.objBill.PostBillCheck == null)
                this.objBill.PostBillCheck = new Fac_Bill_Base.PostBillCheckData(SetSaveCheckResult);
        }
        /// <summary>
        /// Constructor that preselects a project bill. InitProjectBillNo reads the lookup data that
        /// InitControl has just loaded, so the two calls must stay in this order.
        /// </summary>
        public FrmWMS_MaterialSowScan2(string _ProjectBillNo)
        {
            
            isInit = true;
            InitializeComponent();
            
            InitLanguage();
            InitControl();
            dtMaster = new DataTable();
            // Runs before objExpandBase and objBill are created. The path it takes
            // (SetProjectBillNo, then ClearValue) touches only controls and fields, not those
            // objects.
            InitProjectBillNo(_ProjectBillNo);
            this.objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            this.objBill = new Fac_Bill_1Table(billModuleCode);

            if (this.objBill.PostBillCheck == null)
                this.objBill.PostBillCheck = new Fac_Bill_Base.PostBillCheckData(SetSaveCheckResult);
        }
        /// <summary>
        /// Selects the given bill in the lookup if it is in the bill list loaded for this operator.
        /// IsShowWmsDialog ends as "1" only after a match; every failure path shows the message and
        /// leaves it "0".
        /// </summary>
        private void InitProjectBillNo(string _ProjectBillNo)
        {
            IsShowWmsDialog = "0";
            // The lookup's data source is the DataView that FrmPublic.SetLookUpEdit set up in
            // InitControl. Its underlying table holds the rows that can be selected.
            DataTable dtPB = (gluProjectBillNo.Properties.DataSource as DataView).Table;
            if (dtPB != null)
            {
                if (dtPB.Rows.Count > 0)
                {
                    // An exact BillNo match. Zero rows means the bill is not in this operator's
                    // list, and the message is shown.
                    DataRow[] drPP = dtPB.Select(" BillNo = '" + _ProjectBillNo + "' ");
                    if (drPP.Length == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                        return;
                    }
                    else
                    {
                        gluProjectBillNo.Text = _ProjectBillNo;
                        SetProjectBillNo(drPP[0]);
                        // SetProjectBillNo does not write IsShowWmsDialog here, so this branch is
                        // taken only if some other code set "2". The method then returns without
                        // setting "1".
                        if (IsShowWmsDialog == "2")
                        {
                            return;
                        }
                    }
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    return;
                }
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                return;
            }
            IsShowWmsDialog = "1";
        }
        #region 界面信息切换
        /// <summary>
        /// 界面控件初始化
        /// </summary>
        protected override void InitControl()
        {
            // Screens less than 768 pixels tall open the form maximized. Taller screens keep the
            // fixed dialog size.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }

            base.InitControl();
            // Set before any grid focus. grdDetail_Enter and grdDetail_Leave switch this flag
            // while the grid has focus.
            IsSendWmsTabKey = true;

            // With IsInputQty false the quantity dialog button is disabled. Form_KeyDown checks
            // Enabled, so F3 is blocked as well.
            if (IsInputQty == false)
            {
                BtnQty.Enabled = false;
            }
           
            // Quantity cannot be typed. It changes only through barcode scans, the quantity dialog
            // or RefreshMaterialData, and ClearValue resets it to read-only "0".
            txtQty.Properties.ReadOnly = true;
            txtQty.TabStop = false;
            lblMaterialinfo.Text = "";
            lblSowExpQty.Text = "";
            lblSowExpStorerCode.Text = "";
            FrmWMS_Base.SetDefaultGridViewOption(this.gvDetail);
            // Each input fires its action on Enter inside these KeyPress handlers, which gives the
            // flow box, barcode, quantity, storer.
            txtBoxCode.KeyPress +=new KeyPressEventHandler(txtBoxCode_KeyPress);
            txtBarCode.KeyPress += new KeyPressEventHandler(txtBarCode_KeyPress);
            txtSowingStorerCode.KeyPress += new KeyPressEventHandler(txtSowingNo_KeyPress);
            txtQty.KeyPress += new KeyPressEventHandler(txtQty_KeyPress);

            this.BtnAddQty.Click += new EventHandler(BtnAddQty_Click);
            // The n0 format shows quantities with group separators and no decimals, for example
            // 1234.0000 shows as 1,234.
            gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcQty.DisplayFormat.FormatString = "{0:n0}";

            gvcSowingQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcSowingQty.DisplayFormat.FormatString = "{0:n0}";

            gvcDifQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcDifQty.DisplayFormat.FormatString = "{0:n0}";

            HKControlSet.SetMaskProperty(txtQty, 0, 1, 0);
            HKControlSet.SetMaskProperty(txtExpQty, 0, 1, 0);

            // Adds footer sums for the planned, sown and outstanding quantity columns. The null
            // checks skip any column that the view does not have.
            if (gvDetail.Columns["Qty"] != null)
            {
                gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail.Columns["SowingQty"] != null)
            {
                gvDetail.Columns["SowingQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["SowingQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail.Columns["DifQty"] != null)
            {
                gvDetail.Columns["DifQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["DifQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            gvDetail.BestFitColumns();

            txtQty.Text = "0";
            // Loads only the project bills available to the current personnel ID.
            // InitProjectBillNo and gluProjectBillNo_KeyDown treat a bill outside this list as not
            // operable.
            DataTable dtProBill = WMS_ScanParam.GetProjectBill(billModuleCode, WMS_ScanParam.PersonnelID);
            FrmPublic.SetLookUpEdit(dtProBill, "", gluProjectBillNo, "BillNo", "BillNo", "BillNo", false, lblProjectNo.Text, "100");
            // CloseUp covers picking a bill from the dropdown, and KeyDown covers typing or
            // scanning a bill and pressing Enter.
            gluProjectBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluProjectBillNo_CloseUp);
            gluProjectBillNo.KeyDown += new KeyEventHandler(gluProjectBillNo_KeyDown);
            // Sorting is turned off in the dropdown view, so rows stay in the order the bill list
            // was loaded.
            this.gluProjectBillNo.Properties.View.OptionsCustomization.AllowSort = false;

            BtnExpSow.Click += new EventHandler(BtnExpSow_Click);

            grdDetail.Enter += new EventHandler(grdDetail_Enter);
            grdDetail.Leave += new EventHandler(grdDetail_Leave);

            BtnQty.Click += new EventHandler(BtnQty_Click);
            BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);
        }
        /// <summary>
        /// 多语言
        /// </summary>
        protected override void InitLanguage()
        {
            base.InitLanguage();
            this.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan");
            lblCaption.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan");
            lblQty.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan21");
            lblBoxCode.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan2");
            lblExpSowingStorerCode.Text = FrmWMS_GetRes.GetInfo("lblExpSowingNo");
            lblSowingStorerCode.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan5");
            BtnOK.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan24") + "(F12)";
            // Built from lblExpSowingStorerCode's caption, so that caption must be set first, as
            // it is two lines above.
            BtnExpSow.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg7") + lblExpSowingStorerCode.Text + this.Text + "(F11)";

            gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            gvcQty.Caption = FrmWMS_GetRes.GetInfo("PreMaterialSowScanQty");
            gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            gvcSowingStorerCode.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan4");
            gvcSowingQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan11");
            gvcDifQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan10");
            lblExpSowQty.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan10");
            
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetStatusText();
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The preselecting constructor fills the bill text, so focus goes straight to the box
            // code. Otherwise the operator starts at the bill lookup.
            if (string.IsNullOrEmpty(gluProjectBillNo.Text.Trim()))
            {
                gluProjectBillNo.Focus();
            }
            else
            {
                txtBoxCode.Focus();
            }
        }
        #endregion
        #region 业务操作
        /// <summary>
        /// 保存确认信息
        /// </summary>
        /// <returns></returns>
        private bool ConfirmData()
        {
            // Asks the operator to confirm the quantity before saving. It returns false with no
            // dialog when no box is loaded, and true only on DialogResult.OK.
            this.lblMessageBox.Text = "";
            if (dtMaster == null)
            {
                return false;
            }
            else
            {
                if (dtMaster.Rows.Count == 0)
                {
                    return false;
                }

                // Only a positive quantity is shown; zero or less appears as 0. Convert.ToDecimal
                // throws on text that is not numeric.
                decimal dQty = 0;
                if (Convert.ToDecimal(txtQty.Text.Trim()) > 0)
                {
                    dQty = Convert.ToDecimal(txtQty.Text.Trim());
                }
                string sMaterialInfo = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan23") + " : " + dQty.ToString("#0");
                FrmWMS_ScanConfirm dialogConfirm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan22"), sMaterialInfo);
                PlayBeep();
                if (dialogConfirm.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// F3 also arrives here. Type 9 makes SetQtyKey open the quantity entry dialog.
        /// </summary>
        private void BtnQty_Click(object sender, EventArgs e)
        {
            this.lblMessageBox.Text = "";
            SetQtyKey(9);
        }
        /// <summary>
        /// 播种/撤销切换按钮
        /// </summary>
        private void BtnAddQty_Click(object sender, EventArgs e)
        {
            // Passes the current mode so SetAddQty switches to the other one: true leads to undo
            // mode, false leads to sowing mode.
            SetAddQty(IsAddQty);
        }
        /// <summary>
        /// 设置播种/撤销状态
        /// </summary>
        /// <param name="_isAddQty"></param>
        private void SetAddQty(bool _isAddQty)
        {
            // With no box loaded the mode is not changed at all, so the toggle has no effect until
            // a box has rows.
            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }
            this.lblMessageBox.Text = "";
            // A true argument means the form was sowing and now switches to undo. The reference
            // figure becomes the row's SowingQty, the amount that can be taken back.
            if (_isAddQty)
            {
                IsAddQty = false;
                this.BtnAddQty.ImageIndex = 0;
                this.BtnAddQty.Text = "(F5)";
                // Finds the row for the barcode now in the text box. The first match supplies the
                // figure, and no match shows 0.
                DataRow[] drM = dtMaster.Select(" BarCode = '" + txtBarCode.Text.Trim() + "' ");
                if (drM.Length > 0)
                {
                    txtExpQty.Text = drM[0]["SowingQty"].ToString();
                    // Shown without decimals, for example a SowingQty of 3.0000 shows as "(3)".
                    lblSowExpQty.Text = "(" + drM[0]["SowingQty"].ToString().ToDecimal().ToString("#0") + ")";
                }
                else
                {
                    txtExpQty.Text = "0";
                    lblSowExpQty.Text = "(0)";
                }
            }
            else
            {
                // Switching back to sowing: the reference figure becomes the row's DifQty, the
                // amount still outstanding. Image index 1 matches the image set on the button when
                // the form starts.
                IsAddQty = true;
                this.BtnAddQty.ImageIndex = 1;
                this.BtnAddQty.Text = "(F5)";
                DataRow[] drM = dtMaster.Select(" BarCode = '" + txtBarCode.Text.Trim() + "' ");
                if (drM.Length > 0)
                {
                    txtExpQty.Text = drM[0]["DifQty"].ToString();
                    lblSowExpQty.Text = "(" + drM[0]["DifQty"].ToString().ToDecimal().ToString("#0") + ")";
                }
                else
                {
                    txtExpQty.Text = "0";
                    lblSowExpQty.Text = "(0)";
                }
            }
        }
        /// <summary>
        /// 按预播储位播种
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExpSow_Click(object sender, EventArgs e)
        {
            // Copies the planned storer into the actual storer field and then follows the normal
            // confirm path, so every validation in BtnOK_Click still applies.
            txtSowingStorerCode.Text = txtExpSowingStorerCode.Text;
            BtnOK_Click(sender, e);
        }


        /// <summary>
        /// 选择货号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            // Type 1 makes SetBarCode pick the item from a lookup dialog instead of reading a
            // scanned barcode.
            SetBarCode(1);

        }

        /// <summary>
        /// 播种确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            // Save path: box check, quantity not empty, storer and quantity checks, confirmation
            // dialog, save, reload. Any failed check stops the save, and each check shows its own
            // message.
            lblMessageBox.Text = "";

            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }
            // Rejects the save if the box text no longer matches the loaded BoxCode or the box has
            // no rows.
            if (!CheckBoxCode())
            {
                return;
            }
            if (txtQty.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + HKMsgInfo.GetResString(HKTipInfo.isEmpty));
                return;
            }
            // Convert.ToDecimal throws if the text is not numeric. txtQty is read-only and only
            // ever set to numbers by this form.
            decimal wQty = Convert.ToDecimal(txtQty.Text.Trim());

            // Validates the scanned storer against the current item. On success it also fills
            // SowingStorerID and the planned storer fields that SaveBill writes.
            if (!CheckSowingCode(MaterialID, SizeID, txtSowingStorerCode.Text.Trim(), wQty))
            {
                return;
            }
            if (!ConfirmData())
            {
                return;
            }
            if (SaveBill())
            {
                // ClearValue(1) keeps BoxCode, so the reload below fetches the same box with the
                // updated quantities.
                ClearValue(1);
                RefreshBoxData(BoxCode);

                if (dtMaster.Rows.Count == 0)
                {
                    ClearValue(0);
                    this.txtBoxCode.Focus();
                }
                // Sum over all rows of DifQty. With no rows, or only nulls, Compute returns
                // DBNull, whose ToString is empty, so the box is cleared as finished. A total of 0
                // also means nothing is left to sow, and the form goes back to box scanning.
                string sDifQty = dtMaster.Compute("Sum(DifQty)", "").ToString();
                if (sDifQty != string.Empty)
                {
                    if (Convert.ToDecimal(sDifQty) == 0)
                    {
                        ClearValue(0);
                        this.txtBoxCode.Focus();
                    }
                }
                else
                {
                    ClearValue(0);
                    this.txtBoxCode.Focus();
                }
            }
        }
        /// <summary>
        /// Builds one master row for a single item, quantity and storer movement and saves it
        /// through objBill. It returns true only when the save result is "0".
        /// </summary>
        private bool SaveBill()
        {
            // Resets the bill object so that MastTable.Rows[0] is the row filled below.
            objBill.InitBill(true);

            // Gets the next log number for this module within the company. The arguments 1 and 10
            // are passed through as they are.
            string sMaxNo = Wordbook.GetMaxCodeByCompany(SysParam.Company, billModuleCode, 1, 10);

            //表头赋值
            objBill.MastTable.Rows[0]["CompanyID"] = SysParam.Company;
            objBill.MastTable.Rows[0]["LogID"] = sMaxNo;
            // For example, "WMS_MaterialSowScan" with "2" appended gives "WMS_MaterialSowScan2".
            objBill.MastTable.Rows[0]["BillTypeID"] = billModuleCode + "2";
            objBill.MastTable.Rows[0]["StockID"] = WMS_ScanParam.StockID;
            objBill.MastTable.Rows[0]["MaterialID"] = MaterialID;
            objBill.MastTable.Rows[0]["MaterialCode"] = MaterialCode;
            objBill.MastTable.Rows[0]["MaterialShortName"] = MaterialShortName;
            objBill.MastTable.Rows[0]["UnitID"] = UnitID;
            objBill.MastTable.Rows[0]["SizeID"] = SizeID;
            objBill.MastTable.Rows[0]["BarCode"] = BarCode;
            // In sowing mode the quantity goes in as typed. In undo mode it is negated, so "3" is
            // stored as -3.
            if (IsAddQty)
            {
                objBill.MastTable.Rows[0]["Qty"] = txtQty.Text.Trim();
            }
            else
            {
                objBill.MastTable.Rows[0]["Qty"] = -Convert.ToDecimal(txtQty.Text.Trim());
            }
            objBill.MastTable.Rows[0]["SowingID"] = SowingStorerID;
            objBill.MastTable.Rows[0]["SowingCode"] = txtSowingStorerCode.Text.Trim();
            objBill.MastTable.Rows[0]["ExpSowingID"] = ExpSowingStorerID;
            objBill.MastTable.Rows[0]["ExpSowingCode"] = ExpSowingStorerCode;
            objBill.MastTable.Rows[0]["WaveBillNo"] = ProBillNo;
            // Every row in dtMaster comes from the one box that RefreshBoxData loaded, so the
            // first row's BoxID applies to all of them.
            objBill.MastTable.Rows[0]["BoxID"] = dtMaster.Rows[0]["BoxID"];
            objBill.MastTable.Rows[0]["PersonnelID"] = WMS_ScanParam.PersonnelID;
            objBill.MastTable.Rows[0]["Operator"] = SysParam.UserID;
            objBill.MastTable.Rows[0]["OperatorName"] = SysParam.UserName;
            objBill.MastTable.Rows[0]["ModifyDTM"] = SysParam.LongServerDate;


            // SetSaveCheckResult is the registered post-save check: it writes "0" when the
            // returned data set has no rows and "-1" otherwise.
            if (objBill.SaveBill() == "0")
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 箱号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBoxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Acts only on Enter (character 13). The project bill must be filled in before a box
            // is accepted.
            if (e.KeyChar == (char)13)
            {
                this.lblMessageBox.Text = "";
                if (!CheckTextEmpty())
                {
                    gluProjectBillNo.Focus();
                    return;
                }
                // An empty box code clears the whole box and item state (ClearValue(0)), not just
                // the message.
                if (txtBoxCode.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.isEmpty));
                    txtBoxCode.Text = "";
                    ClearValue(0);
                    txtBoxCode.Focus();
                    return;
                }
                string StorerID = string.Empty;
                // Looks up the box in the current stock and returns, through StorerID, the value
                // compared with ProBillNo below.
                if (!WMS_ScanParam.CheckBoxSowingNo(txtBoxCode.Text.Trim(), WMS_ScanParam.StockID,
                   out StorerID))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + "[" + txtBoxCode.Text + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                    txtBoxCode.Text = "";
                    ClearValue(0);
                    txtBoxCode.Focus();
                    return;
                }
                else
                {

                    // Compared without regard to case, so "ab12" and "AB12" match. On a mismatch
                    // only the item fields are cleared, and the box text is selected for a rescan.
                    if (StorerID.ToUpper() != ProBillNo.ToUpper())
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("MaterialStyleMeg1"));
                        ClearValue(1);
                        txtBoxCode.Focus();
                        txtBoxCode.SelectAll();
                        return;
                    }
                    // Checks the bill's state again on every box scan. On failure the bill text is
                    // cleared and focus moves to the lookup.
                    if (!CheckProjectBillNoIsExists())
                    {
                        return;
                    }
                    // Loads the detail rows. BoxCode is updated only if rows come back.
                    RefreshBoxData(txtBoxCode.Text.Trim());

                    // A box that passes the checks above but has no detail rows for this bill is
                    // treated as empty and cleared.
                    if (dtMaster.Rows.Count == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan3") + "[" + txtBoxCode.Text + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan12"));
                        txtBoxCode.Text = "";
                        ClearValue(0);
                        txtBoxCode.Focus();
                    }
                    // The beep plays on every path that reaches this point, including an empty
                    // box.
                    PlayBeep();
                }


            }

        }
        /// <summary>
        /// Replaces dtMaster with the server rows for the current bill, the given box and the
        /// stock, and rebinds the grid. The box becomes current only when rows exist.
        /// </summary>
        private void RefreshBoxData(string _boxCode)
        {
            // GetExecSowingdata returns null unless the procedure returns exactly one table.
            dtMaster = GetExecSowingdata(ProBillNo, _boxCode, WMS_ScanParam.StockID);
            if (dtMaster.Rows.Count > 0)
            {
                ClearValue(1);
                // This is the only place BoxCode gets a value that is not empty. CheckBoxCode
                // relies on that.
                BoxCode = _boxCode;
                grdDetail.DataSource = dtMaster.DefaultView;
                gvDetail.BestFitColumns();
                // Auto-add mode leaves the item unselected and waits for a barcode. The other mode
                // preselects the first outstanding row.
                if (IsZDAddQty)
                {
                    txtBarCode.Text = "";
                    this.txtBarCode.Focus();
                }
                else
                    RefreshMaterialData();
            }
            else
            {
                // An empty result still rebinds the grid, so the rows of any previous box
                // disappear. BoxCode keeps its previous value.
                grdDetail.DataSource = dtMaster.DefaultView;
                gvDetail.BestFitColumns();
            }
        }

        /// <summary>
        /// Finds the first row, in table order, whose DifQty is positive. The search runs only in
        /// sowing mode; in undo mode no row is picked and the item fields are cleared.
        /// </summary>
        private void RefreshMaterialData()
        {
            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }
            // dQty keeps the DifQty of the chosen row. For example, rows with DifQty 0 and 4 pick
            // row index 1, and 4 becomes the quantity.
            decimal dQty = 0;
            int dJgRow = -1;
            for (int i = 0; i < dtMaster.Rows.Count; i++)
            {
                if (IsAddQty)
                {
                    if (dtMaster.Rows[i]["DifQty"].ToString() != string.Empty)
                    {
                        dQty = Convert.ToDecimal(dtMaster.Rows[i]["DifQty"].ToString());
                        if (dQty > 0)
                        {
                            dJgRow = i;
                            break;
                        }
                    }
                }
            }
            if (dJgRow >= 0)
            {
                // In auto-add mode the item fields are not overwritten. Only the focus moves and
                // the grid highlights the row.
                if (!IsZDAddQty)
                {
                    SetMaterialData(dtMaster.Rows[dJgRow], 0);

                    txtBarCode.Text = BarCode;

                    // Preloads the row's whole outstanding quantity, formatted without decimals.
                    txtQty.Text = dQty.ToString("#0");
                }
                this.txtSowingStorerCode.Focus();
                this.txtSowingStorerCode.SelectAll();
                this.gvDetail.FocusedRowHandle = dJgRow;
            }
            else
            {
                // Nothing is outstanding: clear the item and wait for the next barcode.
                ClearValue(1);
                txtQty.Text = "0";
                this.txtBarCode.Focus();
            }
        }

        /// <summary>
        /// 数据赋值
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="type"></param>
        private void SetMaterialData(DataRow dr, int type)
        {
            // Copies the chosen detail row into the current-item fields. The row's own
            // SowingStorer columns become the planned storer, which BtnExpSow_Click and
            // CheckSowingCode use later.
            MaterialCode = dr["MaterialCode"].ToString();
            MaterialID = dr["MaterialID"].ToString();
            MaterialShortName = dr["MaterialShortName"].ToString();
            SizeID = dr["SizeID"].ToString();
            SizeName = dr["SizeName"].ToString();
            UnitID = dr["UnitID"].ToString();
            BarCode = dr["BarCode"].ToString();
            ExpSowingStorerID = dr["SowingStorerID"].ToString();
            ExpSowingStorerCode = dr["SowingStorerCode"].ToString();
            
            {
                // Shows the row's outstanding quantity whatever the current mode. SetAddQty
                // switches the figure to SowingQty in undo mode.
                this.txtExpQty.Text = dr["DifQty"].ToString();
                lblSowExpQty.Text = "(" + dr["DifQty"].ToString().ToDecimal().ToString("#0") + ")";
            }

            this.lblMaterialinfo.Text = FrmWMS_GetRes.GetInfo("MaterialCode") + ": " + MaterialCode + "  " + SizeName + "  " + MaterialShortName;
            txtExpSowingStorerCode.Text = ExpSowingStorerCode;
            lblSowExpStorerCode.Text = "(" + ExpSowingStorerCode + ")";
            // Moves the grid focus to the row with the same item, size and planned storer.
            LocateMaterialID(MaterialID, SizeID, ExpSowingStorerCode);//定位光标至当前作业明细
        }
        /// <summary>
        /// 货品条码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the barcode box counts the scanned item (type 0).
            if (e.KeyChar == (char)13)
            {
                SetBarCode(0);
            }
        }
         /// <summary>
        /// 光枪扫描 type=0  查找选择  type=1
        /// </summary>
        private void SetBarCode(int type)
        {
            // Resolves an item from a scan (type 0) or from the lookup dialog (type 1). In
            // auto-add mode it then adds or removes one unit from the quantity after checking the
            // limit.
            this.lblMessageBox.Text = "";
            PlayBeep();
            // A bill and a loaded box are both needed. A missing bill returns focus to the lookup.
            if (!CheckTextEmpty())
            {
                gluProjectBillNo.Focus();
                return;
            }

            // A read-only barcode box ends the method silently, with no message.
            if (txtBarCode.Properties.ReadOnly)
            {
                return;
            }
            if (!CheckBoxCode())
            {
                return;
            }
            string sMaterialID = string.Empty;
            string sSizeID = string.Empty;
            DataRow[] drMaster;
            if (type == 1)
            {
              
              // The dialog gets a copy of the current view's rows, so a choice made there cannot
              // change dtMaster directly. OK fills the barcode and the item and size IDs, and
              // cancel ends the method.
              using (FrmWMS_LookupMaterial dialogLookup = new FrmWMS_LookupMaterial(ProBillNo,dtMaster.DefaultView.ToTable()))
                {
                    if (dialogLookup.ShowDialog() == DialogResult.OK)
                    {
                        this.txtBarCode.Text = dialogLookup.drResult["BarCode"].ToString();
                        sMaterialID = dialogLookup.drResult["MaterialID"].ToString();
                        sSizeID = dialogLookup.drResult["SizeID"].ToString();
                    }
                    else
                    {
                        return;
                    }
                }
            }

            if (txtBarCode.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.isEmpty));
                this.txtBarCode.Focus();
                return;
            }
            // A scan matches by barcode. A lookup matches by item and size, because one item can
            // have several rows for different planned storers.
            drMaster = null;
            if (type == 0)
            {
                drMaster = dtMaster.Select(" BarCode = '" + txtBarCode.Text.Trim() + "' ");
            }
            else
            {
                drMaster = dtMaster.Select(" MaterialID = '" + sMaterialID + "' and SizeID = '" + sSizeID + "' ");
            }
            {
                if (drMaster.Length > 0)
                {
                    // A different item from the current one (compared without regard to case)
                    // normally starts a new count at 0.
                    if (BarCode.ToUpper() != txtBarCode.Text.Trim().ToUpper())
                    {
                        if (IsZDAddQty)
                        {
                            if (!string.IsNullOrEmpty(BarCode))
                            {
                                // If units of the previous item are already counted, the operator
                                // is prompted. When the prompt returns true the form keeps the
                                // previous item and its count and moves to the storer field
                                // instead.
                                if (txtQty.Text.Trim().ToDecimal() > 0)
                                {
                                    if (WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan20")))
                                    {
                                        this.txtBarCode.Text = BarCode;

                                        DataRow[] drMs = dtMaster.Select(" BarCode = '" + txtBarCode.Text.Trim() + "' ");
                                        if (drMaster.Length > 0)
                                        {
                                            SetMaterialData(drMs[0], 0);
                                        }
                                        this.txtSowingStorerCode.Focus();
                                        this.txtSowingStorerCode.SelectAll();
                                        return;
                                    }
                                }
                            }
                        }
                        txtQty.Text = "0";
                    }
                    // The first matching row supplies the item and its planned storer.
                    SetMaterialData(drMaster[0], 0);
                    if (IsZDAddQty)
                    {
                        // Each scan is one unit. The new total must pass CheckSowingQty against
                        // the sum over all of this item's storer rows, for example DifQty 2 and 3
                        // allow up to 5, so a sixth scan is refused and the count stays at 5.
                        decimal dQty = 0;
                        decimal dQty1 = 1;
                        if (!string.IsNullOrEmpty(this.txtQty.Text))
                        {
                            dQty = Convert.ToDecimal(this.txtQty.Text.Trim());
                        }
                        if (IsAddQty)
                        {
                            if (!CheckSowingQty(MaterialID, SizeID, "", dQty + dQty1))
                            {
                                txtBarCode.Focus();
                                txtBarCode.SelectAll();
                                return;
                            }
                            this.txtQty.Text = (dQty + dQty1).ToString();
                        }
                        else
                        {
                            // In undo mode a scan takes one unit off the count, but never below 0.
                            if ((dQty - dQty1) >= 0)
                            {
                                this.txtQty.Text = (dQty - dQty1).ToString();
                            }
                        }
                        // Passing false always leaves the form in sowing mode and refreshes the
                        // reference figure from DifQty.
                        SetAddQty(false);
                        this.txtBarCode.Focus();
                        this.txtBarCode.SelectAll();
                        PlayBeep();
                    }
                    else
                    {
                        this.txtQty.Focus();
                        this.txtQty.SelectAll();
                        PlayBeep();
                    }
                }
                else
                {
                    // The barcode or item is not in this box. In auto-add mode the current item
                    // fields are kept, and only the info label is cleared.
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text+FrmWMS_GetRes.GetInfo("WmsIsExistsOperate"));
                    this.lblMaterialinfo.Text = "";
                    if (!IsZDAddQty)
                    {
                        ClearValue(1);
                    }
                    this.txtBarCode.Focus();
                    txtBarCode.SelectAll();
                    return;
                }
            }
        }
         /// <summary>
        /// 通过条码获取对应明细数据行
        /// </summary>
        /// <param name="_BarCode"></param>
        /// <returns></returns>
        private DataRow[] GetBarCode(string _BarCode)
        {
            DataRow[] dr = null;
            // Rows whose barcode matches without regard to case and whose DifQty is above 0. A
            // null DifQty fails the lifted comparison and is left out. Results are sorted by
            // storer code, then item code, then size name.
            dr = dtMaster.AsEnumerable().Where(e => (e.Field<string>("BarCode").ToUpper() == _BarCode.ToUpper() && e.Field<decimal?>("DifQty") > 0))
                                        .OrderBy(e => e.Field<string>("SowingStorerCode"))
                                        .ThenBy(e => e.Field<string>("MaterialCode"))
                                        .ThenBy(e => e.Field<string>("SizeName")).ToArray();
            return dr;
        }
        /// <summary>
        /// 箱内数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the quantity moves to the storer field. No check is done here; BtnOK_Click
            // checks the quantity later.
            if (e.KeyChar == (char)13)
            {
                lblMessageBox.Text = "";
                txtSowingStorerCode.Focus();
                txtSowingStorerCode.SelectAll();
            }
        }
        /// <summary>
        /// Type 9 opens the quantity dialog first. Any type then checks the quantity against the
        /// item's total across all storers and moves to the storer field on success.
        /// </summary>
        private void SetQtyKey(int type)
        {
            // An empty quantity box does nothing, so the dialog does not open.
            if (txtQty.Text.Trim() != string.Empty)
            {
                if (type == 9)
                {
                    // The dialog is given "0" as its starting value. Cancel leaves the current
                    // quantity as it is.
                    FrmWMS_MaterialStyleRecUnitQty dialogQty = new FrmWMS_MaterialStyleRecUnitQty("录入数量",
                    lblQty.Text.Trim(), "0");
                    if (dialogQty.ShowDialog() == DialogResult.OK)
                    {
                        txtQty.Text = dialogQty.SelBoxUnitQty.ToString();
                    }
                    else
                    {
                        return;
                    }
                }
                decimal wQty = Convert.ToDecimal(txtQty.Text.Trim());

                // An empty storer code makes CheckSowingQty sum over every storer row of the item,
                // so this is only the box-level limit.
                if (CheckSowingQty(MaterialID, SizeID, "", wQty))
                {
                    this.txtSowingStorerCode.Focus();
                    this.txtSowingStorerCode.SelectAll();
                    PlayBeep();
                }
                else
                {
                    this.txtQty.Focus();
                    this.txtQty.SelectAll();
                }
            }
        }
        /// <summary>
        /// 储位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSowingNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                lblMessageBox.Text = "";
                // Enter with a storer code and a quantity runs the full confirm path. An empty
                // storer code is ignored without a message.
                if (txtSowingStorerCode.Text.Trim() != string.Empty)
                {
                    if (txtQty.Text.Trim() == string.Empty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + HKMsgInfo.GetResString(HKTipInfo.isEmpty));
                        return;
                    }
                    BtnOK_Click(sender, e);
                }
            }
        }
        /// <summary>
        /// 界面控件清空
        /// </summary>
        private void ClearValue(int type)
        {
            // Resets the item inputs and fields for the next scan. Type 0 also unloads the box,
            // and any other type keeps the box and moves focus to the barcode.
            this.txtBarCode.Text = "";
            this.lblMaterialinfo.Text = "";
            this.txtExpSowingStorerCode.Text = "";
            this.lblSowExpStorerCode.Text = "";
            this.txtSowingStorerCode.Text = "";
            MaterialCode = "";
            MaterialID = "";
            MaterialShortName = "";
            SizeID = "";
            SizeName = "";
            UnitID = "";
            BarCode = "";
            // ExpSowingStorerID and SowingStorerID keep their values here. CheckSowingCode sets
            // both again before any save.
            ExpSowingStorerCode = "";
            {
                txtExpQty.Text = "";
                lblSowExpQty.Text = "";
            }
            // The quantity goes back to read-only "0", so a new item always starts counting from
            // zero.
            this.txtQty.Properties.ReadOnly = true;
            this.txtQty.TabStop = false;
            this.txtQty.Text = "0";
            // Type 0 unbinds the grid and clears BoxCode, so CheckBoxCode fails until a new box is
            // loaded.
            if (type == 0)
            {
                grdDetail.DataSource = null;
                gvDetail.BestFitColumns();
                BoxCode = "";
                this.txtBoxCode.Text = "";
                this.txtBoxCode.Focus();
            }
            else
            {
                this.txtBarCode.Focus();
            }
        }
        #region 清除所有数据
        /// <summary>
        /// 清空所有数据
        /// </summary>
        protected override void ClearAllData()
        {
            // Reloads dtMaster with empty bill, box and stock arguments and binds whatever the
            // procedure returns, then clears the box, the item and the bill selection.
            dtMaster = GetExecSowingdata("", "", "");
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();
            ClearValue(0);
            ProBillNo = "";
            gluProjectBillNo.Text = "";
            gluProjectBillNo.Focus();
        }
        #endregion
        /// <summary>
        /// 定位货品
        /// </summary>
        /// <param name="_materialID"></param>
        /// <param name="_sizeID"></param>
        /// <param name="_SowingStorerCode"></param>
        private void LocateMaterialID(string _materialID, string _sizeID,string _SowingStorerCode)
        {
            // Walks the grid's DefaultView in order and focuses the first matching position. An
            // empty storer code matches on item and size alone.
            for (int i = 0; i < dtMaster.DefaultView.Count; i++)
            {
                if (_SowingStorerCode == string.Empty)
                {
                    if (dtMaster.DefaultView[i]["MaterialID"].ToString() == _materialID
                    && dtMaster.DefaultView[i]["SizeID"].ToString() == _sizeID)
                    {
                        this.gvDetail.FocusedRowHandle = i;
                        this.gvDetail.SelectRow(i);
                        return;
                    }
                }
                else
                {
                    if (dtMaster.DefaultView[i]["MaterialID"].ToString() == _materialID
                        && dtMaster.DefaultView[i]["SizeID"].ToString() == _sizeID
                        && dtMaster.DefaultView[i]["SowingStorerCode"].ToString() == _SowingStorerCode)
                    {
                        this.gvDetail.FocusedRowHandle = i;
                        this.gvDetail.SelectRow(i);
                        return;
                    }

                }
            }
        }
        /// <summary>
        /// Post-save check result: no data set or an empty first table gives "0". A single-column
        /// first table gives "-1" and shows its first cell as the message. Any other shape gives
        /// "-1" with no message.
        /// </summary>
        protected void SetSaveCheckResult(DataSet returnDataSet, ref string stateValue)
        {
            if (returnDataSet == null || returnDataSet.Tables[0].Rows.Count == 0)
            {
                stateValue = "0";
            }
            else
                if (returnDataSet.Tables[0].Columns.Count == 1)
                {
                    stateValue = "-1";
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, returnDataSet.Tables[0].Rows[0][0].ToString());
                }
                else
                    stateValue = "-1";
        }
        #region 验证
        /// <summary>
        /// 验证箱号
        /// </summary>
        private bool CheckBoxCode()
        {
            // Three checks in order: the box text is filled, it equals the loaded BoxCode, and the
            // loaded box has rows. Each failure selects the box text for a rescan.
            if (string.IsNullOrEmpty(txtBoxCode.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.isEmpty));
                txtBoxCode.Focus();
                txtBoxCode.SelectAll();
                return false;
            }
            // Catches a box code that was changed without pressing Enter, so actions still use the
            // box that was loaded.
            if (BoxCode != txtBoxCode.Text.Trim())
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("MaterialStyleMeg4"));
                txtBoxCode.Focus();
                txtBoxCode.SelectAll();
                return false;
            }
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + "[" + BoxCode + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                txtBoxCode.Focus();
                txtBoxCode.SelectAll();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 验证数量
        /// </summary>
        /// <returns></returns>
        private bool CheckSowingQty(string _materialID,string _sizeID, string _sowingStorerCode, decimal _qty)
        {
            // Checks a quantity first against the rows held on the form, then, when a storer is
            // given, against the server. It returns false with a message for a limit, and silently
            // when no row matches the item.
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                return false;
            }
            //验证数量
            DataRow[] drMaster = null;
            // No storer code means all rows of the item and size. With a code, only the row for
            // that planned storer counts.
            if (string.IsNullOrEmpty(_sowingStorerCode))
            {
                drMaster = dtMaster.Select(" MaterialID = '" + _materialID
                + "' and SizeID = '" + _sizeID + "' ");
            }
            else
            {
                drMaster = dtMaster.Select(" MaterialID = '" + _materialID
                + "' and SizeID = '" + _sizeID + "'"
                + " and SowingStorerCode ='" + _sowingStorerCode + "'");
            }
            //将所有属性 进行判断
            if (drMaster.Length > 0)
            {
                decimal dMaxQty = 0;
                // In sowing mode the limit is the sum of DifQty. A sum of 0 means nothing is left;
                // a larger quantity is refused and the limit is shown, for example "...5!".
                if (IsAddQty)
                {
                    dMaxQty = 0;
                    foreach (DataRow dr in drMaster)
                    {
                        if (dr["DifQty"].ToString() != string.Empty)
                        {
                            dMaxQty = dMaxQty + Convert.ToDecimal(dr["DifQty"].ToString());
                        }
                    }
                    if (dMaxQty == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan13"));
                        return false;
                    }
                    if (_qty > dMaxQty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + HKMsgInfo.GetResString(HKTipInfo.CheckMoreThanMaxValue) + dMaxQty.ToString("#0") + "!");
                        return false;
                    }
                }
                else//撤销播种时
                {
                    // In undo mode the limit is the sum of SowingQty, which is what has already
                    // been sown and can be taken back.
                    dMaxQty = 0;
                    foreach (DataRow dr in drMaster)
                    {
                        if (dr["SowingQty"].ToString() != string.Empty)
                        {
                            dMaxQty = dMaxQty + Convert.ToDecimal(dr["SowingQty"].ToString());
                        }
                    }
                    if (dMaxQty == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan14"));
                        return false;
                    }
                    if (_qty > dMaxQty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + HKMsgInfo.GetResString(HKTipInfo.CheckMoreThanMaxValue) + dMaxQty.ToString("#0") + "!");
                        return false;
                    }
                }

            }
            else
            {
                return false;
            }
            #region 验证已播种后总数，是否大于播种前
            //验证已播种后总数，是否大于播种前
            if (!string.IsNullOrEmpty(_sowingStorerCode))
            {

                // The server check runs only for a specific storer. It receives the storer ID
                // looked up from the code and reports its own limit in dMaxQty, plus a second
                // figure in dBq.
                decimal dMaxQty = 0;
                decimal dBq = 0;
                var sSowingStorerID = WMS_ScanParam.GetStorerID(_sowingStorerCode, WMS_ScanParam.StockID);

                if (!WMS_ScanParam.CheckMaterialSowingQty(BoxCode, _materialID, _sizeID, sSowingStorerID, _qty,
                    IsAddQty, out dMaxQty, out dBq))
                {
                    if (IsAddQty)
                    {
                        if (dMaxQty == 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan13"));
                            return false;
                        }
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + HKMsgInfo.GetResString(HKTipInfo.CheckMoreThanMaxValue) + dMaxQty.ToString("#0") + "!");
                        return false;
                    }
                    else
                    {
                        // In undo mode a zero limit with a positive dBq shows its own message. A
                        // zero limit otherwise shows the "nothing sown" message.
                        if (dMaxQty == 0 && dBq > 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan19"));
                            return false;
                        }
                        if (dMaxQty == 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan14"));
                            return false;
                        }
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + HKMsgInfo.GetResString(HKTipInfo.CheckMoreThanMaxValue) + dMaxQty.ToString("#0") + "!");
                        return false;
                    }
                }
            }
            #endregion
            return true;
        }
        /// <summary>
        /// 验证储位
        /// </summary>
        /// <returns></returns>
        private bool CheckSowingCode(string _materialID, string _sizeID, string _sowingStorerCode, decimal _qty)
        {
            // Validates the scanned actual storer: it must exist in the stock, be allowed for use,
            // have StorerKind "3", and be the planned storer of one of the item's rows. The
            // quantity and the bill's status for that storer are checked after that.
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                return false;
            }
            if (_sowingStorerCode == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSowingStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.isEmpty));
                return false;
            }
            //验证储位
            System.Data.DataTable dt = WMS_ScanParam.GetStoreCodeData(_sowingStorerCode, WMS_ScanParam.StockID);
            // No row for the code means the storer does not exist in this stock.
            if (dt.Rows.Count > 0)
            {
                // An empty AllowUsed or the text "False" blocks the storer.
                if (string.IsNullOrEmpty(dt.Rows[0]["AllowUsed"].ToString()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSowingStorerCode.Text + "[" + _sowingStorerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed"));
                    return false;
                }
                if (dt.Rows[0]["AllowUsed"].ToString() == "False")
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSowingStorerCode.Text + "[" + _sowingStorerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed"));
                    return false;
                }
                if (string.IsNullOrEmpty(dt.Rows[0]["StorerKind"].ToString()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSowingStorerCode.Text + "[" + _sowingStorerCode + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan17"));
                    return false;
                }
                // Any StorerKind other than "3", including an empty one, is rejected with the same
                // message.
                if (dt.Rows[0]["StorerKind"].ToString() != "3")
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSowingStorerCode.Text + "[" + _sowingStorerCode + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan17"));
                    return false;
                }
                string _sowingStorerID = dt.Rows[0]["StorerID"].ToString();
                // The actual storer must be one of the item's planned storers in this box. No
                // match is refused with the actual and planned storer captions in the message.
                DataRow[] drMaster = dtMaster.Select(" MaterialID = '" + _materialID
                + "' and SizeID = '" + _sizeID + "'"
                + " and SowingStorerCode ='" + _sowingStorerCode + "'");
                if (drMaster.Length > 0)
                {
                    // Here the storer code is passed on, so the row-level limit and the server
                    // check both apply.
                    if (!CheckSowingQty(_materialID, _sizeID, _sowingStorerCode, _qty))
                    {
                        return false;
                    }
                    // If the bill check for this storer fails, the storer text is cleared for a
                    // new scan.
                    if (!WMS_ScanParam.CheckProjectSowingNoIsFinished(ProBillNo, _sowingStorerID, true))
                    {
                        this.txtSowingStorerCode.Focus();
                        this.txtSowingStorerCode.Text = "";
                        return false;
                    }
                    // The matched row becomes the planned storer that is saved, so the planned and
                    // actual storers agree in the bill.
                    ExpSowingStorerID = drMaster[0]["SowingStorerID"].ToString();
                    ExpSowingStorerCode = drMaster[0]["SowingStorerCode"].ToString();
                    {
                        txtExpSowingStorerCode.Text = ExpSowingStorerCode;
                        lblSowExpStorerCode.Text = "(" + ExpSowingStorerCode + ")";
                    }
                }
                else

                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSowingStorerCode.Text + FrmWMS_GetRes.GetInfo("WMSChekIsSame") + lblExpSowingStorerCode.Text);
                    return false;
                }

            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSowingStorerCode.Text + "[" + _sowingStorerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                return false;
            }

            // Set only after every check has passed. A failed check leaves the previous value,
            // which no save uses.
            SowingStorerID = dt.Rows[0]["StorerID"].ToString();
            return true;
        }

        /// <summary>
        /// 验证播种单号
        /// </summary>
        /// <returns></returns>
        private bool CheckTextEmpty()
        {
            // Checks only that the bill text is filled. CheckProjectBillNoIsExists checks whether
            // the bill exists and is in a valid state.
            if (gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.isEmpty));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 验证播种单是否正确以及状态是否正常
        /// </summary>
        /// <returns></returns>
        private bool CheckProjectBillNoIsExists()
        {
            // On failure the bill text is cleared, but ProBillNo keeps its old value until another
            // bill is selected.
            if (!WMS_ScanParam.CheckProjectBillIsExists(gluProjectBillNo.Text.Trim(), lblProjectNo.Text.Trim(), "Sowing"))
            {
               
                gluProjectBillNo.Focus();
                gluProjectBillNo.SelectAll();
                gluProjectBillNo.Text = "";
                return false;
            }
            else
            {
                txtBoxCode.Focus();
                return true;
            }

        }
        #endregion
        #region 下拉选择框
        /// <summary>
        /// Enter on the bill lookup: the bill must be filled and valid, then it is selected only if
        /// it differs from the current one, so re-entering the same bill keeps the loaded box.
        /// </summary>
        private void gluProjectBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                lblMessageBox.Text = "";
                if (!CheckTextEmpty())
                {
                    gluProjectBillNo.Focus();
                    return;
                }
                if (!CheckProjectBillNoIsExists())
                {
                    return;
                }
                // Looks the entered bill up in the lookup's own list. WMS_ScanParam.SF is applied
                // to the text before it goes into the filter.
                DataRow[] drBill = (gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + WMS_ScanParam.SF(gluProjectBillNo.Text.Trim()) + "' ");
                if (drBill.Length > 0 && drBill[0]["BillNo"].ToString() != ProBillNo)
                {
                    SetProjectBillNo(drBill[0]);
                }
                else if (drBill.Length == 0)
                {
                    // A bill that passed the server check but is not in this operator's list
                    // resets the whole form.
                    ClearAllData();
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                }
            }
        }
        /// <summary>
        /// Runs when the dropdown closes. Immediate, ButtonClick and Cancel closes are ignored.
        /// Other closes with a value select that bill's row even if it is already current, which
        /// clears the loaded box.
        /// </summary>
        private void gluProjectBillNo_CloseUp(object sender, CloseUpEventArgs e)
        {
            lblMessageBox.Text = "";
            if (e.CloseMode == PopupCloseMode.Immediate || e.CloseMode == PopupCloseMode.ButtonClick || e.CloseMode == PopupCloseMode.Cancel)
            {
                return;
            }
            if ((e.Value != null) && (e.Value.ToString() != string.Empty))
            {
                var gl = sender as DevExpress.XtraEditors.GridLookUpEdit;
                // Converts the chosen key value into the list index and then the view's row handle
                // to get the underlying DataRow.
                int index = gl.Properties.View.GetRowHandle(gl.Properties.GetIndexByKeyValue(e.Value));
                DataRow dr = gl.Properties.View.GetDataRow(index);
                if (dr != null)
                {
                    SetProjectBillNo(dr);

                }
            }
        }

        /// <summary>
        /// Switching bills always clears the box and the item first (ClearValue(0)), because a box
        /// belongs to one bill. The new bill number is then stored.
        /// </summary>
        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                ClearValue(0);
                ProBillNo = dr["BillNo"].ToString();
                gluProjectBillNo.Focus();
                txtBoxCode.Focus();
            }
        }
        #endregion

        /// <summary>
        /// 获取箱内播种明细
        /// </summary>
        private DataTable GetExecSowingdata(string _ProBillNo, string _BoxCode, string _StockID)
        {
            // Runs the box-detail procedure with company, bill, box, stock, personnel and "1". It
            // returns the table only when exactly one table comes back, and null otherwise.
            DataTable dtResult = null;
            DataSet dsResult = objExpandBase.ExecEspecialOperate2("WMS_GetMaterialSowingData", new string[] { SysParam.Company, _ProBillNo, _BoxCode, _StockID, WMS_ScanParam.PersonnelID, "1" });
            if (dsResult != null && dsResult.Tables.Count == 1)
            {
                dtResult = dsResult.Tables[0];
                return dtResult;
            }
            else
                return null;
        }

        /// <summary>
        /// The base handler runs first, then the F-keys. F1 and F10 do nothing here, and the button
        /// keys work only when their button is enabled and visible.
        /// </summary>
        protected override void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F1:
                    break;
                case Keys.F2:
                    txtBoxCode.Focus();
                    txtBoxCode.SelectAll();
                    break;
                case Keys.F3:
                    if (BtnQty.Enabled && BtnQty.Visible)
                    {
                        BtnQty_Click(BtnQty, e);
                    }
                    break;
                case Keys.F4:
                    gluProjectBillNo.Focus();
                    break;
                case Keys.F5:
                    if (BtnAddQty.Enabled && BtnAddQty.Visible)
                    {
                        BtnAddQty_Click(BtnAddQty, e);
                    }
                    break;
                case Keys.F6:
                    if (BtnSelMaterial.Enabled && BtnSelMaterial.Visible)
                    {
                        BtnSelMaterial_Click(BtnSelMaterial, e);
                    }
                    break;
                case Keys.F7:
                    txtBarCode.Focus();
                    break;
                case Keys.F8:
                    txtQty.Focus();
                    txtQty.SelectAll();
                    break;
                case Keys.F9:
                    txtSowingStorerCode.Focus();
                    break;
                case Keys.F10:
                    break;
                case Keys.F11:
                    if (BtnExpSow.Enabled && BtnExpSow.Visible)
                    {
                        BtnExpSow_Click(BtnExpSow, e);
                    }
                    break;
                case Keys.F12:
                    if (BtnOK.Enabled && BtnOK.Visible)
                    {
                        BtnOK_Click(BtnOK, e);
                    }
                    break;
            }
        }


       
        /// <summary>
        /// IsSendWmsTabKey is set back to true when focus leaves the grid.
        /// </summary>
        private void grdDetail_Leave(object sender, EventArgs e)
        {
            IsSendWmsTabKey = true;
        }

        /// <summary>
        /// IsSendWmsTabKey is false while the grid has focus.
        /// </summary>
        private void grdDetail_Enter(object sender, EventArgs e)
        {
            IsSendWmsTabKey = false;
        }
        #endregion
        #region 窗体相关

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container, including imageList1, when disposing, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 设计器生成的代码

        /// <summary>
        /// Builds the layout: the bill and box inputs on top, the detail grid filling the middle,
        /// and the item, quantity and storer inputs at the bottom. The planned-quantity and
        /// planned-storer text boxes and their captions are hidden; the red labels lblSowExpQty and
        /// lblSowExpStorerCode show those values instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialSowScan2));
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.gluProjectBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBoxCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBoxCode = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSowingQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDifQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSowingStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraScrollableControl3 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lblSowExpStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.lblSowExpQty = new DevExpress.XtraEditors.LabelControl();
            this.BtnSelMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.lblMaterialinfo = new DevExpress.XtraEditors.LabelControl();
            this.BtnQty = new DevExpress.XtraEditors.SimpleButton();
            this.lblExpSowQty = new DevExpress.XtraEditors.LabelControl();
            this.txtExpQty = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.BtnExpSow = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.lblSowingStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtSowingStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.lblExpSowingStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtExpSowingStorerCode = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.xtraScrollableControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSowingStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpSowingStorerCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(814, 45);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Text = "播种";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl2);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl3);
            this.pnlMaster.Size = new System.Drawing.Size(814, 441);
            this.pnlMaster.TabIndex = 1;
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 531);
            this.pnlStatus.Size = new System.Drawing.Size(814, 23);
            this.pnlStatus.TabIndex = 3;
            this.pnlStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Size = new System.Drawing.Size(66, 17);
            this.lblStatus.Text = " | Alt + C :";
            // 
            // BtnOK
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(567, 9);
            this.BtnOK.Size = new System.Drawing.Size(140, 30);
            this.BtnOK.Text = "(&O)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 486);
            this.pnlBottom.Size = new System.Drawing.Size(814, 45);
            this.pnlBottom.TabIndex = 2;
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(712, 9);
            this.BtnExit.Text = "(Esc)";
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMessageBox.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessageBox.Appearance.Options.UseFont = true;
            this.lblMessageBox.Appearance.Options.UseForeColor = true;
            this.lblMessageBox.Location = new System.Drawing.Point(74, 7);
            this.lblMessageBox.Size = new System.Drawing.Size(0, 25);
            this.lblMessageBox.Text = "";
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.gluProjectBillNo);
            this.xtraScrollableControl2.Controls.Add(this.labelControl5);
            this.xtraScrollableControl2.Controls.Add(this.lblProjectNo);
            this.xtraScrollableControl2.Controls.Add(this.labelControl1);
            this.xtraScrollableControl2.Controls.Add(this.txtBoxCode);
            this.xtraScrollableControl2.Controls.Add(this.lblBoxCode);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(814, 77);
            this.xtraScrollableControl2.TabIndex = 0;
            this.xtraScrollableControl2.TabStop = false;
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(140, 6);
            this.gluProjectBillNo.Name = "gluProjectBillNo";
            this.gluProjectBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluProjectBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluProjectBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluProjectBillNo.Properties.NullText = "";
            this.gluProjectBillNo.Properties.View = this.gridLookUpEdit1View;
            this.gluProjectBillNo.Size = new System.Drawing.Size(347, 32);
            this.gluProjectBillNo.TabIndex = 0;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(83, 9);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(33, 25);
            this.labelControl5.TabIndex = 32;
            this.labelControl5.Text = "(F4)";
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(20, 9);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 31;
            this.lblProjectNo.Text = "波次号";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(100, 46);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "(F2)";
            // 
            // txtBoxCode
            // 
            this.txtBoxCode.EditValue = "";
            this.txtBoxCode.Location = new System.Drawing.Point(140, 42);
            this.txtBoxCode.Name = "txtBoxCode";
            this.txtBoxCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxCode.Properties.Appearance.Options.UseFont = true;
            this.txtBoxCode.Size = new System.Drawing.Size(347, 32);
            this.txtBoxCode.TabIndex = 1;
            // 
            // lblBoxCode
            // 
            this.lblBoxCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBoxCode.Appearance.Options.UseFont = true;
            this.lblBoxCode.Location = new System.Drawing.Point(20, 47);
            this.lblBoxCode.Name = "lblBoxCode";
            this.lblBoxCode.Size = new System.Drawing.Size(76, 25);
            this.lblBoxCode.TabIndex = 0;
            this.lblBoxCode.Text = "箱号条码";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 77);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(814, 184);
            this.grdDetail.TabIndex = 0;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcQty,
            this.gvcSowingQty,
            this.gvcDifQty,
            this.gvcSowingStorerCode});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 0;
            this.gvcMaterialCode.Width = 68;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 2;
            this.gvcMaterialShortName.Width = 68;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 1;
            this.gvcSizeName.Width = 68;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "货品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 3;
            this.gvcBarCode.Width = 68;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "需播数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 4;
            this.gvcQty.Width = 68;
            // 
            // gvcSowingQty
            // 
            this.gvcSowingQty.Caption = "已播数量";
            this.gvcSowingQty.FieldName = "SowingQty";
            this.gvcSowingQty.Name = "gvcSowingQty";
            this.gvcSowingQty.Visible = true;
            this.gvcSowingQty.VisibleIndex = 5;
            this.gvcSowingQty.Width = 65;
            // 
            // gvcDifQty
            // 
            this.gvcDifQty.Caption = "待播数量";
            this.gvcDifQty.FieldName = "DifQty";
            this.gvcDifQty.Name = "gvcDifQty";
            this.gvcDifQty.Visible = true;
            this.gvcDifQty.VisibleIndex = 6;
            // 
            // gvcSowingStorerCode
            // 
            this.gvcSowingStorerCode.Caption = "预播储位";
            this.gvcSowingStorerCode.FieldName = "SowingStorerCode";
            this.gvcSowingStorerCode.Name = "gvcSowingStorerCode";
            this.gvcSowingStorerCode.Visible = true;
            this.gvcSowingStorerCode.VisibleIndex = 7;
            this.gvcSowingStorerCode.Width = 68;
            // 
            // xtraScrollableControl3
            // 
            this.xtraScrollableControl3.Controls.Add(this.lblSowExpStorerCode);
            this.xtraScrollableControl3.Controls.Add(this.lblSowExpQty);
            this.xtraScrollableControl3.Controls.Add(this.BtnSelMaterial);
            this.xtraScrollableControl3.Controls.Add(this.lblMaterialinfo);
            this.xtraScrollableControl3.Controls.Add(this.BtnQty);
            this.xtraScrollableControl3.Controls.Add(this.lblExpSowQty);
            this.xtraScrollableControl3.Controls.Add(this.txtExpQty);
            this.xtraScrollableControl3.Controls.Add(this.labelControl2);
            this.xtraScrollableControl3.Controls.Add(this.lblQty);
            this.xtraScrollableControl3.Controls.Add(this.txtQty);
            this.xtraScrollableControl3.Controls.Add(this.BtnAddQty);
            this.xtraScrollableControl3.Controls.Add(this.txtBarCode);
            this.xtraScrollableControl3.Controls.Add(this.BtnExpSow);
            this.xtraScrollableControl3.Controls.Add(this.labelControl4);
            this.xtraScrollableControl3.Controls.Add(this.labelControl3);
            this.xtraScrollableControl3.Controls.Add(this.lblBarCode);
            this.xtraScrollableControl3.Controls.Add(this.lblSowingStorerCode);
            this.xtraScrollableControl3.Controls.Add(this.txtSowingStorerCode);
            this.xtraScrollableControl3.Controls.Add(this.lblExpSowingStorerCode);
            this.xtraScrollableControl3.Controls.Add(this.txtExpSowingStorerCode);
            this.xtraScrollableControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xtraScrollableControl3.Location = new System.Drawing.Point(0, 261);
            this.xtraScrollableControl3.Name = "xtraScrollableControl3";
            this.xtraScrollableControl3.Size = new System.Drawing.Size(814, 180);
            this.xtraScrollableControl3.TabIndex = 1;
            this.xtraScrollableControl3.TabStop = false;
            // 
            // lblSowExpStorerCode
            // 
            this.lblSowExpStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSowExpStorerCode.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblSowExpStorerCode.Appearance.Options.UseFont = true;
            this.lblSowExpStorerCode.Appearance.Options.UseForeColor = true;
            this.lblSowExpStorerCode.Location = new System.Drawing.Point(286, 84);
            this.lblSowExpStorerCode.Name = "lblSowExpStorerCode";
            this.lblSowExpStorerCode.Size = new System.Drawing.Size(45, 25);
            this.lblSowExpStorerCode.TabIndex = 49;
            this.lblSowExpStorerCode.Text = "(100)";
            // 
            // lblSowExpQty
            // 
            this.lblSowExpQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSowExpQty.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblSowExpQty.Appearance.Options.UseFont = true;
            this.lblSowExpQty.Appearance.Options.UseForeColor = true;
            this.lblSowExpQty.Location = new System.Drawing.Point(286, 47);
            this.lblSowExpQty.Name = "lblSowExpQty";
            this.lblSowExpQty.Size = new System.Drawing.Size(45, 25);
            this.lblSowExpQty.TabIndex = 48;
            this.lblSowExpQty.Text = "(100)";
            // 
            // BtnSelMaterial
            // 
            this.BtnSelMaterial.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelMaterial.Appearance.Options.UseFont = true;
            this.BtnSelMaterial.Location = new System.Drawing.Point(395, 7);
            this.BtnSelMaterial.Name = "BtnSelMaterial";
            this.BtnSelMaterial.Size = new System.Drawing.Size(185, 30);
            this.BtnSelMaterial.TabIndex = 1;
            this.BtnSelMaterial.Text = "选择货号(F6)";
            // 
            // lblMaterialinfo
            // 
            this.lblMaterialinfo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMaterialinfo.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMaterialinfo.Appearance.Options.UseFont = true;
            this.lblMaterialinfo.Appearance.Options.UseForeColor = true;
            this.lblMaterialinfo.Location = new System.Drawing.Point(20, 127);
            this.lblMaterialinfo.Name = "lblMaterialinfo";
            this.lblMaterialinfo.Size = new System.Drawing.Size(76, 26);
            this.lblMaterialinfo.TabIndex = 47;
            this.lblMaterialinfo.Text = "货品信息";
            // 
            // BtnQty
            // 
            this.BtnQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnQty.Appearance.Options.UseFont = true;
            this.BtnQty.Location = new System.Drawing.Point(479, 42);
            this.BtnQty.Name = "BtnQty";
            this.BtnQty.Size = new System.Drawing.Size(101, 30);
            this.BtnQty.TabIndex = 4;
            this.BtnQty.Tag = "4444";
            this.BtnQty.Text = "录入(F3)";
            // 
            // lblExpSowQty
            // 
            this.lblExpSowQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExpSowQty.Appearance.Options.UseFont = true;
            this.lblExpSowQty.Location = new System.Drawing.Point(650, 47);
            this.lblExpSowQty.Name = "lblExpSowQty";
            this.lblExpSowQty.Size = new System.Drawing.Size(76, 25);
            this.lblExpSowQty.TabIndex = 46;
            this.lblExpSowQty.Text = "待播数量";
            this.lblExpSowQty.Visible = false;
            // 
            // txtExpQty
            // 
            this.txtExpQty.Location = new System.Drawing.Point(732, 43);
            this.txtExpQty.Name = "txtExpQty";
            this.txtExpQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExpQty.Properties.Appearance.Options.UseFont = true;
            this.txtExpQty.Properties.ReadOnly = true;
            this.txtExpQty.Size = new System.Drawing.Size(79, 32);
            this.txtExpQty.TabIndex = 4;
            this.txtExpQty.TabStop = false;
            this.txtExpQty.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(99, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 45;
            this.labelControl2.Text = "(F8)";
            this.labelControl2.Visible = false;
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Location = new System.Drawing.Point(20, 47);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(38, 25);
            this.lblQty.TabIndex = 44;
            this.lblQty.Text = "数量";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "";
            this.txtQty.Location = new System.Drawing.Point(140, 43);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Size = new System.Drawing.Size(140, 32);
            this.txtQty.TabIndex = 2;
            this.txtQty.Tag = "4444";
            // 
            // BtnAddQty
            // 
            this.BtnAddQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddQty.Appearance.Options.UseFont = true;
            this.BtnAddQty.ImageIndex = 1;
            this.BtnAddQty.ImageList = this.imageList1;
            this.BtnAddQty.Location = new System.Drawing.Point(395, 42);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(78, 30);
            this.BtnAddQty.TabIndex = 3;
            this.BtnAddQty.Tag = "4444";
            this.BtnAddQty.Text = "(F5)";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(140, 6);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(250, 32);
            this.txtBarCode.TabIndex = 0;
            this.txtBarCode.Tag = "4444";
            // 
            // BtnExpSow
            // 
            this.BtnExpSow.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExpSow.Appearance.Options.UseFont = true;
            this.BtnExpSow.Location = new System.Drawing.Point(395, 79);
            this.BtnExpSow.Name = "BtnExpSow";
            this.BtnExpSow.Size = new System.Drawing.Size(185, 30);
            this.BtnExpSow.TabIndex = 6;
            this.BtnExpSow.Text = "按预播储位播种(F11)";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(99, 84);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 25);
            this.labelControl4.TabIndex = 33;
            this.labelControl4.Text = "(F9)";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(99, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 25);
            this.labelControl3.TabIndex = 32;
            this.labelControl3.Text = "(F7)";
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(20, 8);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode.TabIndex = 16;
            this.lblBarCode.Text = "货品条码";
            // 
            // lblSowingStorerCode
            // 
            this.lblSowingStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSowingStorerCode.Appearance.Options.UseFont = true;
            this.lblSowingStorerCode.Location = new System.Drawing.Point(20, 84);
            this.lblSowingStorerCode.Name = "lblSowingStorerCode";
            this.lblSowingStorerCode.Size = new System.Drawing.Size(76, 25);
            this.lblSowingStorerCode.TabIndex = 15;
            this.lblSowingStorerCode.Text = "实播储位";
            // 
            // txtSowingStorerCode
            // 
            this.txtSowingStorerCode.Location = new System.Drawing.Point(140, 80);
            this.txtSowingStorerCode.Name = "txtSowingStorerCode";
            this.txtSowingStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSowingStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtSowingStorerCode.Size = new System.Drawing.Size(140, 32);
            this.txtSowingStorerCode.TabIndex = 5;
            // 
            // lblExpSowingStorerCode
            // 
            this.lblExpSowingStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExpSowingStorerCode.Appearance.Options.UseFont = true;
            this.lblExpSowingStorerCode.Location = new System.Drawing.Point(650, 84);
            this.lblExpSowingStorerCode.Name = "lblExpSowingStorerCode";
            this.lblExpSowingStorerCode.Size = new System.Drawing.Size(76, 25);
            this.lblExpSowingStorerCode.TabIndex = 11;
            this.lblExpSowingStorerCode.Text = "预播储位";
            this.lblExpSowingStorerCode.Visible = false;
            // 
            // txtExpSowingStorerCode
            // 
            this.txtExpSowingStorerCode.Location = new System.Drawing.Point(732, 80);
            this.txtExpSowingStorerCode.Name = "txtExpSowingStorerCode";
            this.txtExpSowingStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExpSowingStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtExpSowingStorerCode.Properties.ReadOnly = true;
            this.txtExpSowingStorerCode.Size = new System.Drawing.Size(79, 32);
            this.txtExpSowingStorerCode.TabIndex = 7;
            this.txtExpSowingStorerCode.Visible = false;
            // 
            // FrmWMS_MaterialSowScan2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 554);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialSowScan2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "播种";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.xtraScrollableControl3.ResumeLayout(false);
            this.xtraScrollableControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSowingStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpSowingStorerCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraEditors.TextEdit txtBoxCode;
        private DevExpress.XtraEditors.LabelControl lblBoxCode;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl3;
        private DevExpress.XtraEditors.LabelControl lblSowingStorerCode;
        private DevExpress.XtraEditors.TextEdit txtSowingStorerCode;
        private DevExpress.XtraEditors.LabelControl lblExpSowingStorerCode;
        private DevExpress.XtraEditors.TextEdit txtExpSowingStorerCode;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSowingStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSowingQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDifQty;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GridLookUpEdit gluProjectBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblProjectNo;
        private DevExpress.XtraEditors.SimpleButton BtnExpSow;
        /// <summary>
        /// Holds two images for BtnAddQty. SetAddQty shows index 0 in undo mode and index 1 in
        /// sowing mode.
        /// </summary>
        public System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// 货品条码
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.SimpleButton BtnQty;
        private DevExpress.XtraEditors.LabelControl lblExpSowQty;
        /// <summary>
        /// Hidden. It holds the reference figure (DifQty or SowingQty) that lblSowExpQty shows
        /// without decimals.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtExpQty;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblQty;
        private DevExpress.XtraEditors.TextEdit txtQty;
        /// <summary>
        /// Switches between sowing and undo modes through BtnAddQty_Click, or F5.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton BtnAddQty;
        private DevExpress.XtraEditors.LabelControl lblMaterialinfo;
        private DevExpress.XtraEditors.SimpleButton BtnSelMaterial;
        private DevExpress.XtraEditors.LabelControl lblSowExpStorerCode;
        private DevExpress.XtraEditors.LabelControl lblSowExpQty;

        #endregion
    }
}
