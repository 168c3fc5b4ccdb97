/*
 * Drives a scanning form that, for one wave bill and one box, records how many units of each item
 * go to each expected storage location, for sowing (OperType "0"), put-shelf ("2") or a third kind
 * ("5"). Scanning a box code loads its rows into dtMaster from a server operation. Each barcode
 * scan then moves one unit into a row's ConfirmQty and recomputes DifQty as Qty - ConfirmQty -
 * SowingQty. ConfirmFinSowingStorer validates the location, asks for confirmation and saves rows
 * with ConfirmQty > 0. Fields such as MaterialID, SizeID, ExpSowingStorerID and SowOperType hold
 * the item being scanned, so SetMaterialData must run before CheckSowingQty or CallQtyData.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialSowPutSelfScan : FrmWMS_ScanBase
    {
        /// <summary>
        /// Scan direction: true means each barcode scan adds one unit to ConfirmQty, false means it
        /// removes one. SetAddQty toggles it, and SetBarCode switches back to adding after every
        /// scan, so removal applies to a single scan.
        /// </summary>
        private bool IsAddQty = true;
        private bool isInit = true;
        /// <summary>
        /// Rows of the loaded box, one per item, size and expected location, with Qty, SowingQty,
        /// ConfirmQty and DifQty. grdDetail binds to its DefaultView, so the view's sort decides
        /// display order. It is set to null once a saved box has nothing left to do.
        /// </summary>
        private DataTable dtMaster = null;
        /// <summary>
        /// Module code that selects the texts, the whole-box system parameter and the help button.
        /// SetSowOperType rewrites it when the active operation type changes.
        /// </summary>
        private string billModuleCode = "WMS_MaterialSowScan";
        /// <summary>
        /// Operation type used when the loaded box gives no hint. The constructor sets it from the
        /// module code: "0", "2" or "5".
        /// </summary>
        private string OldSowOperType = "0";
        /// <summary>
        /// Task code passed to the server-side wave bill check and used to pick the personnel group
        /// type.
        /// </summary>
        private string BillTaskcode = "Sowing";
        /// <summary>
        /// Wave bill whose rows are loaded. Only SetProjectBillNo sets it and ClearAllData clears
        /// it, so it can differ from the lookup text until Enter or a close-up applies the choice.
        /// </summary>
        private string ProBillNo = string.Empty;
        /// <summary>
        /// Box code whose rows are in dtMaster. CheckBoxCode refuses to act when the text box no
        /// longer matches it.
        /// </summary>
        private string BoxCode = string.Empty;
        /// <summary>
        /// Item currently being scanned, copied from a dtMaster row by SetMaterialData.
        /// </summary>
        private string MaterialCode = string.Empty;
        private string MaterialID = string.Empty;
        private string MaterialShortName = string.Empty;
        private string SizeID = string.Empty;
        private string SizeName = string.Empty;
        private string UnitID = string.Empty;
        private string BarCode = string.Empty;
        /// <summary>
        /// Operation type of the current item's row. CheckSowingCode uses it to demand the exact
        /// expected location for sowing and to pick the required storer kind.
        /// </summary>
        private string SowOperType = string.Empty;
        /// <summary>
        /// Expected location of the current row. CallQtyData and CheckStorerIsCanConfirm find rows
        /// by this ID, so it must come from the same row SetMaterialData loaded.
        /// </summary>
        private string ExpSowingStorerID = string.Empty;
        private string ExpSowingStorerCode = string.Empty;
        /// <summary>
        /// Location accepted by CheckSowingCode; ConfirmFinSowingStorer stamps it onto every
        /// confirmed row before saving.
        /// </summary>
        private string SowingStorerID = string.Empty;
        private string SowingStorerCode = string.Empty;
        /// <summary>
        /// When true, a barcode scan itself changes the quantity by one. When false, the scan only
        /// loads the item and moves focus to the quantity box.
        /// </summary>
        private bool IsZDAddQty = true;
        /// <summary>
        /// Value of the bill's AnSowExpQty column. "1" makes RefreshBoxData fill the first pending
        /// row's whole remaining quantity at once; a box with a single row gets the same treatment.
        /// </summary>
        private string IsAnSowExpQty = "0";
        /// <summary>
        /// True while rows are sorted by expected location first; BtnSortType flips it.
        /// </summary>
        private bool IsAnStorerSort = true;
        /// <summary>
        /// True while the compact view is shown, with the bottom entry panel hidden and fewer grid
        /// columns.
        /// </summary>
        private bool IsShowJdMode = false;
        /// <summary>
        /// Texts built by SetModuleLanguage from resource entries. Number 1 holds the operation's
        /// verb and number 2 its location word, and the other texts embed these two.
        /// </summary>
        private string langSowPutSelfScan1 = string.Empty;
        private string langSowPutSelfScan2 = string.Empty;
        private string langSowPutSelfScan3 = string.Empty;
        private string langSowPutSelfScan4 = string.Empty;
        private string langSowPutSelfScan5 = string.Empty;
        private string langSowPutSelfScan6 = string.Empty;
        private string langSowPutSelfScan7 = string.Empty;
        private string langSowPutSelfScan8 = string.Empty;
        private string langSowPutSelfScan9 = string.Empty;
        private string langSowPutSelfScan10 = string.Empty;
        private string langSowPutSelfScan11 = string.Empty;
        private string langSowPutSelfScan12 = string.Empty;
        private string langSowPutSelfScan13 = string.Empty;
        private string langSowPutSelfScan14 = string.Empty;
        private string langSowPutSelfScan15 = string.Empty;
        private string langSowPutSelfScan16 = string.Empty;

        /// <summary>
        /// Sowing form with the field defaults. dtMaster is still null while InitControl runs, so
        /// the first SetSowOperList falls back to OldSowOperType.
        /// </summary>
        public FrmWMS_MaterialSowPutSelfScan()
        {
            isInit = true;
            InitializeComponent();
            InitLanguage();
            InitControl();
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            dtMaster = new DataTable();
        }

        /// <summary>
        /// Maps the module code, ignoring case, to a task code and a default operation type. Any
        /// code other than the sowing and put-shelf ones becomes the third kind ("Meg", "5").
        /// SetModuleLanguage runs last because InitControl reaches it only when the module code
        /// changes, which it does not when the code already matches.
        /// </summary>
        public FrmWMS_MaterialSowPutSelfScan(string modulecode, string type)
        {
            billModuleCode = modulecode;
            if (modulecode.ToUpper() == "WMS_MaterialSowScan".ToUpper())
            {
                BillTaskcode = "Sowing";
                OldSowOperType = "0";
            }
            else if (modulecode.ToUpper() == "Wms_PutShelfLog".ToUpper())
            {
                BillTaskcode = "PutShelf";
                OldSowOperType = "2";
            }
            else
            {
                BillTaskcode = "Meg";
                OldSowOperType = "5";
            }
            isInit = true;
            InitializeComponent();
            InitLanguage();
            InitControl();
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            dtMaster = new DataTable();
            SetModuleLanguage();
        }

        /// <summary>
        /// Uses the same mapping as the two-argument constructor, then preselects the given wave
        /// bill. InitProjectBillNo must follow InitControl because it searches the bill list that
        /// InitControl loads into gluProjectBillNo.
        /// </summary>
        public FrmWMS_MaterialSowPutSelfScan(string modulecode, string type, string _ProjectBillNo)
        {
            billModuleCode = modulecode;
            if (modulecode.ToUpper() == "WMS_MaterialSowScan".ToUpper())
            {
                BillTaskcode = "Sowing";
                OldSowOperType = "0";
            }
            else if (modulecode.ToUpper() == "Wms_PutShelfLog".ToUpper())
            {
                BillTaskcode = "PutShelf";
                OldSowOperType = "2";
            }
            else
            {
                BillTaskcode = "Meg";
                OldSowOperType = "5";
            }
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            dtMaster = new DataTable();
            isInit = true;
            InitializeComponent();
            InitLanguage();
            InitControl();
            InitProjectBillNo(_ProjectBillNo);
            SetModuleLanguage();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted literal in a DataTable.Select
        /// filter or in the SQL built by CheckBoxPutselfIsExists. Null becomes empty. Example: O'B
        /// becomes O''B.
        /// </summary>
        private static string EscapeQuote(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Selects a wave bill by number from the lookup's list. A match sets the lookup text and
        /// applies the row through SetProjectBillNo; no list or no match shows the
        /// "ProBillNoISNoOperate" message. IsShowWmsDialog is held at "0" while this runs and
        /// becomes "1" only after a match. If SetProjectBillNo leaves it at "2", it stays "2".
        /// </summary>
        private void InitProjectBillNo(string _ProjectBillNo)
        {
            IsShowWmsDialog = "0";
            // The lookup's data source is read as a DataView whose table holds the bills loaded in
            // InitControl.
            DataTable billTable = (gluProjectBillNo.Properties.DataSource as DataView).Table;
            if (billTable != null && billTable.Rows.Count > 0)
            {
                DataRow[] billRows = billTable.Select(" BillNo = '" + EscapeQuote(_ProjectBillNo) + "' ");
                if (billRows.Length != 0)
                {
                    gluProjectBillNo.Text = _ProjectBillNo;
                    SetProjectBillNo(billRows[0]);
                    if (IsShowWmsDialog == "2")
                    {
                        return;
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

        /// <summary>
        /// Sets the window state from the screen height (maximized below 768 pixels), then wires
        /// the handlers and loads the wave bills for this module and the current person. The
        /// handlers are attached here, so calling InitControl a second time would attach each one
        /// twice.
        /// </summary>
        protected override void InitControl()
        {
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }
            base.InitControl();
            IsSendWmsTabKey = true;
            // IsInputQty comes from the base class. When it is false, manual quantity entry (F3)
            // stays disabled.
            if (!IsInputQty)
            {
                BtnQty.Enabled = false;
            }
            // The quantity box is display-only. It changes through scans, BtnQty's dialog and the
            // callers of CallQtyData.
            txtQty.Properties.ReadOnly = true;
            txtQty.TabStop = false;
            lblMaterialinfo.Text = "";
            lblSowExpQty.Text = "";
            lblSowExpStorerCode.Text = "";
            FrmWMS_Base.SetDefaultGridViewOption(gvDetail);
            // Grid columns are created here, before SetModuleLanguage has built its captions. This
            // is why SetModuleLanguage later re-captions the columns that already exist.
            InitGirdColumns(0);
            CommonCls.HKControlSet.SetMaskProperty(txtQty, 0, 1, 0);
            txtQty.Text = "0";
            DataTable projectBills = WMS_ScanParam.GetProjectBill(billModuleCode, WMS_ScanParam.PersonnelID);
            // Binds the loaded bills to the lookup with BillNo and Remark columns. Later code
            // reads the bound view's table to find a bill row by BillNo.
            CommonCls.FrmPublic.SetLookUpEdit(projectBills, "", gluProjectBillNo, "BillNo;Remark", "BillNo", "BillNo", false, lblProjectNo.Text + ";" + FrmWMS_GetRes.GetInfo("Remark"), "100;80");
            gluProjectBillNo.CloseUp += new CloseUpEventHandler(gluProjectBillNo_CloseUp);
            gluProjectBillNo.KeyDown += new KeyEventHandler(gluProjectBillNo_KeyDown);
            gluProjectBillNo.Properties.View.OptionsCustomization.AllowSort = false;
            BtnExpSow.Click += new EventHandler(BtnExpSow_Click);
            grdDetail.Enter += new EventHandler(grdDetail_Enter);
            grdDetail.Leave += new EventHandler(grdDetail_Leave);
            BtnQty.Click += new EventHandler(BtnQty_Click);
            BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);
            txtBoxCode.KeyPress += new KeyPressEventHandler(txtBoxCode_KeyPress);
            txtBarCode.KeyPress += new KeyPressEventHandler(txtBarCode_KeyPress);
            txtSowingStorerCode.KeyPress += new KeyPressEventHandler(txtSowingStorerCode_KeyPress);
            BtnAddQty.Click += new EventHandler(BtnAddQty_Click);
            BtnBoxSow.Click += new EventHandler(BtnBoxSow_Click);
            BtnSortType.Click += new EventHandler(BtnSortType_Click);
            BtnHelp.Click += new EventHandler(BtnHelp_Click);
            // Runs while dtMaster is empty or null, so it applies the constructor's default
            // operation type and sets the whole-box button visibility.
            SetSowOperList();
            SetCellColor2();
        }

        /// <summary>
        /// Sets resource captions on the designer controls. The designer's grid columns are later
        /// replaced by InitGirdColumns, which supplies its own captions.
        /// </summary>
        protected override void InitLanguage()
        {
            base.InitLanguage();
            lblQty.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan21");
            lblBoxCode.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan2");
            gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            gvcQty.Caption = FrmWMS_GetRes.GetInfo("PreMaterialSowScanQty");
            gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
        }

        /// <summary>
        /// Maps an operation type to its module and task codes: "0" sowing, "2" put-shelf, "5" the
        /// third kind; any other value gives empty codes. Only a change of module code rebuilds the
        /// texts through SetModuleLanguage, so repeated calls for the same type change nothing. An
        /// empty code falls into the third language branch.
        /// </summary>
        private void SetSowOperType(string type)
        {
            string moduleCode = string.Empty;
            string taskCode = string.Empty;
            if (type == "0")
            {
                moduleCode = "WMS_MaterialSowScan";
                taskCode = "Sowing";
            }
            else if (type == "2")
            {
                moduleCode = "Wms_PutShelfLog";
                taskCode = "PutShelf";
            }
            else if (type == "5")
            {
                moduleCode = "WMS_MaterialStyleMeg";
                taskCode = "Meg";
            }
            if (moduleCode.ToUpper() != billModuleCode.ToUpper())
            {
                billModuleCode = moduleCode;
                BillTaskcode = taskCode;
                SetModuleLanguage();
            }
        }

        /// <summary>
        /// Shows the whole-box button only for sowing when system parameter H0041 is "1", and for
        /// put-shelf when H0042 is "1". The third kind never shows it. BtnBoxSow_Click checks these
        /// parameters again.
        /// </summary>
        private void SetBoxSowButtonVisible()
        {
            BtnBoxSow.Visible = false;
            if (billModuleCode.ToUpper() == "WMS_MaterialSowScan".ToUpper())
            {
                if (WMS_ScanParam.GetWmsSysParamValue("H0041") == "1")
                {
                    BtnBoxSow.Visible = true;
                }
            }
            else if (billModuleCode.ToUpper() == "Wms_PutShelfLog".ToUpper())
            {
                if (WMS_ScanParam.GetWmsSysParamValue("H0042") == "1")
                {
                    BtnBoxSow.Visible = true;
                }
            }
        }

        /// <summary>
        /// Chooses the module to show from the loaded box, in this order: sowing if any sowing row
        /// still has work (DifQty &gt; 0 or ConfirmQty &gt; 0); put-shelf with work; any sowing
        /// row; any put-shelf row; OldSowOperType. Example: a box whose sowing rows are done and
        /// whose one put-shelf row has DifQty 2 switches to put-shelf.
        /// </summary>
        private void SetSowOperList()
        {
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                DataRow[] sowRows = dtMaster.Select(" OperType = '0' and (DifQty > 0 OR ConfirmQty > 0) ");
                DataRow[] putShelfRows = dtMaster.Select(" OperType = '2' and (DifQty > 0 OR ConfirmQty > 0)");
                if (sowRows.Length != 0)
                {
                    SetSowOperType("0");
                }
                else if (putShelfRows.Length != 0)
                {
                    SetSowOperType("2");
                }
                else
                {
                    sowRows = dtMaster.Select(" OperType = '0' ");
                    putShelfRows = dtMaster.Select(" OperType = '2' ");
                    if (sowRows.Length != 0)
                    {
                        SetSowOperType("0");
                    }
                    else if (putShelfRows.Length != 0)
                    {
                        SetSowOperType("2");
                    }
                    else
                    {
                        SetSowOperType(OldSowOperType);
                    }
                }
            }
            else
            {
                SetSowOperType(OldSowOperType);
            }
            SetBoxSowButtonVisible();
        }

        /// <summary>
        /// Builds every module-specific text from resource entries filled with the operation verb
        /// and location word, then applies them to columns, labels, buttons and the title. The help
        /// button appears only in put-shelf mode. Captions are set only for columns that exist,
        /// because InitGirdColumns(1) leaves out Qty and SowingQty.
        /// </summary>
        private void SetModuleLanguage()
        {
            BtnHelp.Visible = false;
            if (billModuleCode.ToUpper() == "WMS_MaterialSowScan".ToUpper())
            {
                langSowPutSelfScan1 = FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan1");
                langSowPutSelfScan2 = FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan4");
            }
            else if (billModuleCode.ToUpper() == "Wms_PutShelfLog".ToUpper())
            {
                langSowPutSelfScan1 = FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan2");
                langSowPutSelfScan2 = FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan5");
                BtnHelp.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan31") + "(&F)";
                BtnHelp.Visible = true;
            }
            else
            {
                langSowPutSelfScan1 = FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan3");
                langSowPutSelfScan2 = FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan6");
            }
            langSowPutSelfScan3 = string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan7"), langSowPutSelfScan2);
            langSowPutSelfScan4 = string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan8"), langSowPutSelfScan1);
            langSowPutSelfScan5 = string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan9"), langSowPutSelfScan2);
            langSowPutSelfScan6 = string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan10"), langSowPutSelfScan2);
            langSowPutSelfScan7 = string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan11"), langSowPutSelfScan2);
            langSowPutSelfScan8 = string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan12"), langSowPutSelfScan2, langSowPutSelfScan1);
            langSowPutSelfScan9 = string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan13"), langSowPutSelfScan2);
            langSowPutSelfScan10 = string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan14"), langSowPutSelfScan1);
            langSowPutSelfScan11 = string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan15"), langSowPutSelfScan2);
            langSowPutSelfScan12 = string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan20"), langSowPutSelfScan2);
            // Texts 13 to 16 are composed directly in Chinese instead of coming from resource
            // entries.
            langSowPutSelfScan13 = "按预" + langSowPutSelfScan2 + "储位和数量" + langSowPutSelfScan1;
            langSowPutSelfScan14 = "按预" + langSowPutSelfScan2 + "储位排序";
            langSowPutSelfScan15 = "按货号排序";
            langSowPutSelfScan16 = "整箱" + langSowPutSelfScan1;
            if (gvDetail.Columns["ExpSowingStorerCode"] != null)
            {
                gvDetail.Columns["ExpSowingStorerCode"].Caption = langSowPutSelfScan7;
            }
            if (gvDetail.Columns["Qty"] != null)
            {
                gvDetail.Columns["Qty"].Caption = langSowPutSelfScan3;
            }
            if (gvDetail.Columns["ConfirmQty"] != null)
            {
                gvDetail.Columns["ConfirmQty"].Caption = langSowPutSelfScan4;
            }
            if (gvDetail.Columns["SowingQty"] != null)
            {
                gvDetail.Columns["SowingQty"].Caption = langSowPutSelfScan5;
            }
            if (gvDetail.Columns["DifQty"] != null)
            {
                gvDetail.Columns["DifQty"].Caption = langSowPutSelfScan6;
            }
            lblSowingStorerCode.Text = langSowPutSelfScan9;
            BtnExpSow.Text = langSowPutSelfScan8 + "(F10)";
            // The sort button names the sort it will switch to, not the current one. The field
            // starts with location sorting, so the first label offers sorting by item code.
            BtnSortType.Text = langSowPutSelfScan15 + "(F8)";
            BtnBoxSow.Text = langSowPutSelfScan16 + "(&S)";
            BtnOK.Text = langSowPutSelfScan10 + "(F12)";
            this.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan21") + langSowPutSelfScan1;
            lblCaption.Text = langSowPutSelfScan1;
            gvDetail.BestFitColumns();
        }

        /// <summary>
        /// SetStatusText runs on load, once the form's controls exist, because it measures the
        /// status text with a temporary label.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetStatusText();
        }

        /// <summary>
        /// After these assignments all three info labels are empty. Focus goes to the box code, the
        /// first input after the bill.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            lblMaterialinfo.Text = FrmWMS_GetRes.GetInfo("MaterialCode") + ": " + MaterialCode + "  " + SizeName + "  " + MaterialShortName;
            lblMaterialinfo.Text = "";
            lblSowExpQty.Text = "(" + langSowPutSelfScan11 + "：0)";
            lblSowExpStorerCode.Text = "(" + langSowPutSelfScan7 + "：)";
            lblSowExpQty.Text = "";
            lblSowExpStorerCode.Text = "";
            txtBoxCode.Focus();
        }

        /// <summary>
        /// Leaving the grid restores the base-class flag IsSendWmsTabKey, so the flag is off only
        /// while the grid has focus.
        /// </summary>
        private void grdDetail_Leave(object sender, EventArgs e)
        {
            IsSendWmsTabKey = true;
        }

        private void grdDetail_Enter(object sender, EventArgs e)
        {
            IsSendWmsTabKey = false;
        }

        /// <summary>
        /// Colours whole rows by the hidden ColorType column: "0" white, "1" silver.
        /// GetExecSowingdata alternates that value per expected location, which gives one colour
        /// band per location.
        /// </summary>
        private void SetCellColor2()
        {
            StyleFormatCondition conditionEven = new StyleFormatCondition();
            gvDetail.FormatConditions.Add(conditionEven);
            conditionEven.Value1 = "0";
            conditionEven.Appearance.BackColor = Color.White;
            conditionEven.Condition = FormatConditionEnum.Equal;
            conditionEven.Column = gvDetail.Columns["ColorType"];
            conditionEven.ApplyToRow = true;
            StyleFormatCondition conditionOdd = new StyleFormatCondition();
            gvDetail.FormatConditions.Add(conditionOdd);
            conditionOdd.Value1 = "1";
            conditionOdd.Appearance.BackColor = Color.Silver;
            conditionOdd.Condition = FormatConditionEnum.Equal;
            conditionOdd.Column = gvDetail.Columns["ColorType"];
            conditionOdd.ApplyToRow = true;
        }

        /// <summary>
        /// Rebuilds the grid columns. Type 1 gives the compact set, without name, Qty and
        /// SowingQty; any other type gives the full set. SetGridFormat then reapplies number
        /// formats and sums, because the new columns carry no formatting.
        /// </summary>
        private void InitGirdColumns(int type)
        {
            gvDetail.Columns.Clear();
            if (type == 1)
            {
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "OperTypeName", "类型", "OperTypeName", "string", 60, 0, 10, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "MaterialCode", FrmWMS_GetRes.GetInfo("MaterialCode"), "MaterialCode", "string", 60, 0, 10, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "SizeName", FrmWMS_GetRes.GetInfo("MaterialSizeCode"), "SizeName", "string", 60, 0, 20, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "ExpSowingStorerCode", langSowPutSelfScan7, "ExpSowingStorerCode", "string", 80, 0, 30, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "DifQty", langSowPutSelfScan6, "DifQty", "string", 80, 0, 80, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "ConfirmQty", langSowPutSelfScan4, "ConfirmQty", "string", 80, 0, 50, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "BarCode", FrmWMS_GetRes.GetInfo("MaterialBarCode"), "BarCode", "string", 80, 0, 60, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "ColorType", "", "ColorType", "string", 80, 0, 70, false));
            }
            else
            {
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "OperTypeName", "类型", "OperTypeName", "string", 6000, 0, 0, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "MaterialCode", FrmWMS_GetRes.GetInfo("MaterialCode"), "MaterialCode", "string", 60, 0, 5, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "MaterialShortName", FrmWMS_GetRes.GetInfo("MaterialShortName"), "MaterialShortName", "string", 80, 0, 10, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "SizeName", FrmWMS_GetRes.GetInfo("MaterialSizeCode"), "SizeName", "string", 60, 0, 15, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "BarCode", FrmWMS_GetRes.GetInfo("MaterialBarCode"), "BarCode", "string", 80, 0, 20, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "Qty", langSowPutSelfScan3, "Qty", "string", 80, 0, 25, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "ConfirmQty", langSowPutSelfScan4, "ConfirmQty", "string", 80, 0, 30, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "SowingQty", langSowPutSelfScan5, "SowingQty", "string", 80, 0, 35, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "DifQty", langSowPutSelfScan6, "DifQty", "string", 80, 0, 40, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "ExpSowingStorerCode", langSowPutSelfScan7, "ExpSowingStorerCode", "string", 80, 0, 45, false));
                gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "ColorType", "", "ColorType", "string", 80, 0, 50, false));
            }
            SetGridFormat();
        }

        /// <summary>
        /// Formats each quantity column that exists with "{0:n0}" (whole numbers with group
        /// separators) and gives it a Sum summary item. ColorType stays hidden because it only
        /// drives row colour.
        /// </summary>
        private void SetGridFormat()
        {
            GridColumn column = gvDetail.Columns["Qty"];
            if (column != null)
            {
                column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                column.DisplayFormat.FormatString = "{0:n0}";
                column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                column.SummaryItem.DisplayFormat = "{0:n0}";
            }
            column = gvDetail.Columns["SowingQty"];
            if (column != null)
            {
                column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                column.DisplayFormat.FormatString = "{0:n0}";
                column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                column.SummaryItem.DisplayFormat = "{0:n0}";
            }
            column = gvDetail.Columns["DifQty"];
            if (column != null)
            {
                column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                column.DisplayFormat.FormatString = "{0:n0}";
                column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                column.SummaryItem.DisplayFormat = "{0:n0}";
            }
            column = gvDetail.Columns["ConfirmQty"];
            if (column != null)
            {
                column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                column.DisplayFormat.FormatString = "{0:n0}";
                column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                column.SummaryItem.DisplayFormat = "{0:n0}";
            }
            column = gvDetail.Columns["ColorType"];
            if (column != null)
            {
                column.Visible = false;
            }
        }

        /// <summary>
        /// Builds the status line from the stock and person names, then measures its width with a
        /// hidden auto-sized label. A line wider than 785 pixels gets a taller status area: the
        /// panel is 40 high instead of 23.
        /// </summary>
        protected override void SetStatusText()
        {
            lblStatus.Text = string.Format(FrmWMS_GetRes.GetInfo("StatusListCaption"), WMS_ScanParam.StockName, WMS_ScanParam.PersonnelName) + " | Alt + C :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec17") + " | Alt + Q :切换简易或完整模式";
            Label measureLabel = new Label();
            measureLabel.Font = lblStatus.Font;
            measureLabel.Text = lblStatus.Text;
            measureLabel.Visible = false;
            pnlBottom.Controls.Add(measureLabel);
            measureLabel.AutoSize = true;
            if (measureLabel.Size.Width > 785)
            {
                pnlStatus.Size = new Size(794, 40);
                lblStatus.Size = new Size(785, 35);
            }
            else
            {
                pnlStatus.Size = new Size(794, 23);
                lblStatus.Size = new Size(785, 17);
            }
            measureLabel = null;
        }

        /// <summary>
        /// Enter applies a typed bill. An empty bill shows a message. Otherwise the server check in
        /// CheckProjectBillNoIsExists runs first, then the bill is looked up in the local list. A
        /// bill equal to ProBillNo is left alone, so the loaded box is not cleared. A bill the
        /// server accepts but the list lacks clears everything.
        /// </summary>
        private void gluProjectBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lblMessageBox.Text = "";
                if (string.IsNullOrEmpty(gluProjectBillNo.Text.Trim()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotEmpty));
                    gluProjectBillNo.Focus();
                }
                else if (CheckProjectBillNoIsExists())
                {
                    DataRow[] drBill = (gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + EscapeQuote(gluProjectBillNo.Text.Trim()) + "' ");
                    if (drBill.Length > 0 && drBill[0]["BillNo"].ToString() != ProBillNo)
                    {
                        SetProjectBillNo(drBill[0]);
                    }
                    else if (drBill.Length == 0)
                    {
                        ClearAllData();
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    }
                }
            }
        }

        /// <summary>
        /// Only a close-up that commits a value applies the bill; Cancel, Immediate and ButtonClick
        /// closes are ignored. The key value becomes a list index, then a view row handle, to reach
        /// the DataRow.
        /// </summary>
        private void gluProjectBillNo_CloseUp(object sender, CloseUpEventArgs e)
        {
            lblMessageBox.Text = "";
            if (e.CloseMode == PopupCloseMode.Cancel || e.CloseMode == PopupCloseMode.Immediate || e.CloseMode == PopupCloseMode.ButtonClick)
            {
                return;
            }
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                GridLookUpEdit lookUpEdit = sender as GridLookUpEdit;
                int rowIndex = lookUpEdit.Properties.GetIndexByKeyValue(e.Value);
                DataRow billRow = lookUpEdit.Properties.View.GetDataRow(lookUpEdit.Properties.View.GetRowHandle(rowIndex));
                if (billRow != null)
                {
                    SetProjectBillNo(billRow);
                }
            }
        }

        /// <summary>
        /// Applies a bill row. ClearValue(0) runs first, clearing the grid, box code and item state
        /// so no box from the previous bill stays shown. AnSowExpQty is optional in the bill list
        /// and defaults to "0".
        /// </summary>
        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                ClearValue(0);
                ProBillNo = dr["BillNo"].ToString();
                IsAnSowExpQty = "0";
                if (dr.Table.Columns.Contains("AnSowExpQty"))
                {
                    IsAnSowExpQty = dr["AnSowExpQty"].ToString();
                }
                txtBoxCode.Focus();
            }
        }

        /// <summary>
        /// Asks WMS_ScanParam whether the typed bill is valid for BillTaskcode. Failure clears and
        /// refocuses the lookup; success moves focus to the box code. Callers rely on this method
        /// for that focus change too.
        /// </summary>
        private bool CheckProjectBillNoIsExists()
        {
            if (!WMS_ScanParam.CheckProjectBillIsExists(gluProjectBillNo.Text.Trim(), lblProjectNo.Text.Trim(), BillTaskcode))
            {
                gluProjectBillNo.Focus();
                gluProjectBillNo.SelectAll();
                gluProjectBillNo.Text = "";
                return false;
            }
            txtBoxCode.Focus();
            return true;
        }

        /// <summary>
        /// Guards every action that uses dtMaster: the box text must be non-empty and equal to the
        /// loaded BoxCode, and the box must have rows. A user who edited the box text without
        /// pressing Enter therefore cannot act on the old box's rows.
        /// </summary>
        private bool CheckBoxCode()
        {
            if (string.IsNullOrEmpty(txtBoxCode.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotEmpty));
                txtBoxCode.Focus();
                txtBoxCode.SelectAll();
                return false;
            }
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
        /// Checks that _qty, the new total ConfirmQty for an item and size (optionally at one
        /// expected location), is allowed. When adding, the limit is DifQty + ConfirmQty summed
        /// over the matching rows, which equals Qty - SowingQty. When removing, the limit is the
        /// ConfirmQty sum. Example: Qty 10, SowingQty 4, ConfirmQty 2, DifQty 4 gives a limit of 6,
        /// so 6 passes and 7 fails.
        /// </summary>
        private bool CheckSowingQty(string _materialID, string _sizeID, string _sowingStorerCode, decimal _qty)
        {
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                return false;
            }
            DataRow[] rows = null;
            if (string.IsNullOrEmpty(_sowingStorerCode))
            {
                rows = dtMaster.Select(" MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' ");
            }
            else
            {
                rows = dtMaster.Select(" MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' and ExpSowingStorerCode ='" + _sowingStorerCode + "'");
            }
            // No matching row, or an empty dtMaster, returns false without a message.
            if (rows.Length == 0)
            {
                return false;
            }
            decimal totalQty = 0m;
            if (IsAddQty)
            {
                foreach (DataRow row in rows)
                {
                    // Rows with an empty DifQty are left out of the adding limit.
                    if (row["DifQty"].ToString() != string.Empty)
                    {
                        totalQty = totalQty + CommonCls.Common.ToDecimal(row["DifQty"].ToString()) + CommonCls.Common.ToDecimal(row["ConfirmQty"].ToString());
                    }
                }
                if (totalQty == 0m)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan16"));
                    return false;
                }
                if (_qty > totalQty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotGreaterThan) + totalQty.ToString("#0") + "!");
                    return false;
                }
            }
            else
            {
                foreach (DataRow row in rows)
                {
                    totalQty += CommonCls.Common.ToDecimal(row["ConfirmQty"].ToString());
                }
                if (totalQty == 0m)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan17"), langSowPutSelfScan1));
                    return false;
                }
                if (_qty > totalQty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotGreaterThan) + totalQty.ToString("#0") + "!");
                    return false;
                }
            }
            // With a location code, the server check CheckMaterialSowPuselfQty must also pass. It
            // receives the location's ID in the current stock, BoxCode, SowOperType and the scan
            // direction.
            if (!string.IsNullOrEmpty(_sowingStorerCode))
            {
                decimal allowQty = 0m;
                decimal sowedQty = 0m;
                string storerID = WMS_ScanParam.GetStorerID(_sowingStorerCode, WMS_ScanParam.StockID);
                if (!WMS_ScanParam.CheckMaterialSowPuselfQty(BoxCode, SowOperType, _materialID, _sizeID, storerID, _qty, IsAddQty, out allowQty, out sowedQty))
                {
                    // On server rejection the message depends on allowQty and sowedQty. Adding
                    // with nothing allowed reports that nothing is left. Removing with nothing
                    // allowed but something already sowed uses "WMS_MaterialSowScan19". Otherwise
                    // the allowed amount is shown as the limit.
                    if (IsAddQty)
                    {
                        if (allowQty == 0m)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan16"));
                            return false;
                        }
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotGreaterThan) + allowQty.ToString("#0") + "!");
                        return false;
                    }
                    if (allowQty == 0m && sowedQty > 0m)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan19"));
                        return false;
                    }
                    if (allowQty == 0m)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan17"), langSowPutSelfScan1));
                        return false;
                    }
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotGreaterThan) + allowQty.ToString("#0") + "!");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates a location for confirmation. It must be non-empty and, in sowing mode, equal
        /// to the current expected location (ignoring case). It must also exist in the stock, be
        /// allowed for use, and be of the kind the operation needs: "3" for sowing, "2" for
        /// put-shelf, "1" otherwise. On success it stores the location's ID and upper-cased code
        /// for ConfirmFinSowingStorer to stamp on rows.
        /// </summary>
        private bool CheckSowingCode(string _sowingStorerCode)
        {
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                return false;
            }
            if (_sowingStorerCode == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSowingStorerCode.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotEmpty));
                return false;
            }
            if (SowOperType == "0")
            {
                if (ExpSowingStorerCode.ToUpper() != _sowingStorerCode.ToUpper())
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSowingStorerCode.Text + FrmWMS_GetRes.GetInfo("WMSChekIsSame") + langSowPutSelfScan7);
                    return false;
                }
            }
            DataTable storerTable = WMS_ScanParam.GetStoreCodeData(_sowingStorerCode, WMS_ScanParam.StockID);
            if (storerTable.Rows.Count > 0)
            {
                DataRow storerRow = storerTable.Rows[0];
                string storerKindError = lblSowingStorerCode.Text + "[" + _sowingStorerCode + "]" + string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan18"), langSowPutSelfScan1);
                // Both an empty AllowUsed and the text "False", which is how a false boolean value
                // prints, reject the location.
                if (string.IsNullOrEmpty(storerRow["AllowUsed"].ToString()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSowingStorerCode.Text + "[" + _sowingStorerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed"));
                    return false;
                }
                if (storerRow["AllowUsed"].ToString() == "False")
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSowingStorerCode.Text + "[" + _sowingStorerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed"));
                    return false;
                }
                if (string.IsNullOrEmpty(storerRow["StorerKind"].ToString()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, storerKindError);
                    return false;
                }
                if (SowOperType == "0")
                {
                    if (storerRow["StorerKind"].ToString() != "3")
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, storerKindError);
                        return false;
                    }
                }
                else if (SowOperType == "2")
                {
                    if (storerRow["StorerKind"].ToString() != "2")
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, storerKindError);
                        return false;
                    }
                }
                else
                {
                    if (storerRow["StorerKind"].ToString() != "1")
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, storerKindError);
                        return false;
                    }
                }
                SowingStorerID = storerRow["StorerID"].ToString();
                SowingStorerCode = _sowingStorerCode.ToUpper();
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSowingStorerCode.Text + "[" + _sowingStorerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resets the current item and the entry fields; txtQty returns to read-only "0". Type 0
        /// also unbinds the grid and forgets the box, with focus on the box code. Any other type
        /// keeps the box loaded and focuses the barcode. dtMaster itself is not touched here.
        /// </summary>
        private void ClearValue(int type)
        {
            txtBarCode.Text = "";
            lblMaterialinfo.Text = "";
            lblSowExpStorerCode.Text = "";
            lblSowExpStorerCode.Text = "";
            txtSowingStorerCode.Text = "";
            MaterialCode = "";
            MaterialID = "";
            MaterialShortName = "";
            SizeID = "";
            SizeName = "";
            UnitID = "";
            BarCode = "";
            ExpSowingStorerCode = "";
            lblSowExpQty.Text = "";
            lblSowExpQty.Text = "";
            txtQty.Properties.ReadOnly = true;
            txtQty.TabStop = false;
            txtQty.Text = "0";
            if (type == 0)
            {
                grdDetail.DataSource = null;
                gvDetail.BestFitColumns();
                BoxCode = "";
                txtBoxCode.Text = "";
                txtBoxCode.Focus();
            }
            else
            {
                txtBarCode.Focus();
            }
        }

        /// <summary>
        /// Reloads dtMaster with empty bill, box and stock and binds it, then clears the box and
        /// the bill so the user starts again from the bill lookup.
        /// </summary>
        protected override void ClearAllData()
        {
            dtMaster = GetExecSowingdata("", "", "");
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();
            ClearValue(0);
            ProBillNo = "";
            gluProjectBillNo.Text = "";
            gluProjectBillNo.Focus();
        }

        /// <summary>
        /// Opens a help dialog listing put-shelf rows. When an item is loaded and the barcode box
        /// is filled, it lists that item's rows; otherwise it lists every put-shelf row with DifQty
        /// &gt; 0. The filter is applied to a copy, so dtMaster's own view is untouched.
        /// </summary>
        private void BtnHelp_Click(object sender, EventArgs e)
        {
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                return;
            }
            DataTable helpTable = dtMaster.Copy();
            if (!string.IsNullOrEmpty(MaterialID) && !string.IsNullOrEmpty(txtBarCode.Text.Trim()))
            {
                helpTable.DefaultView.RowFilter = "OperType = '2' and MaterialID = '" + MaterialID.Replace("'", "''") + "' ";
            }
            else
            {
                helpTable.DefaultView.RowFilter = "OperType = '2' and DifQty > 0 ";
            }
            DataTable filteredTable = helpTable.DefaultView.ToTable();
            if (filteredTable.Rows.Count == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan32"));
            }
            else
            {
                FrmWMS_MaterialStoreMoveHelp helpForm = new FrmWMS_MaterialStoreMoveHelp(filteredTable, "0");
                helpForm.ShowDialog();
            }
        }

        /// <summary>
        /// Toggles compact mode. The argument is the current IsShowJdMode, and the method stores
        /// its opposite. Compact mode hides the bottom entry panel and uses the short column set.
        /// Clearing the columns does not unbind the grid, so the loaded rows stay shown.
        /// </summary>
        private void SetShowJdMode(bool _IsShowJdMode)
        {
            if (_IsShowJdMode)
            {
                IsShowJdMode = false;
                xtraScrollableControl3.Visible = true;
            }
            else
            {
                IsShowJdMode = true;
                xtraScrollableControl3.Visible = false;
            }
            if (IsShowJdMode)
            {
                InitGirdColumns(1);
            }
            else
            {
                InitGirdColumns(0);
            }
            if (dtMaster == null)
            {
                grdDetail.DataSource = null;
            }
            gvDetail.BestFitColumns();
        }

        /// <summary>
        /// Flips the sort between location-first and item-first. The flip is refused while any row
        /// holds an unconfirmed ConfirmQty.
        /// </summary>
        private void BtnSortType_Click(object sender, EventArgs e)
        {
            SetStorerSort(IsAnStorerSort);
        }

        /// <summary>
        /// Takes the current IsAnStorerSort and applies the other order. True sorts by OperType,
        /// item code, size, location; false sorts by OperType, location, item, size. RefreshBoxData
        /// passes the negation, which reapplies the current order to freshly loaded rows.
        /// </summary>
        private void SetStorerSort(bool _IsAnStorerSort)
        {
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                return;
            }
            DataRow[] confirmRows = dtMaster.Select("ConfirmQty > 0");
            if (confirmRows.Length != 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", "当前" + langSowPutSelfScan1 + "数量还没有确认!");
            }
            else if (_IsAnStorerSort)
            {
                IsAnStorerSort = false;
                BtnSortType.Text = langSowPutSelfScan14 + "(F8)";
                dtMaster.DefaultView.Sort = "OperType,MaterialCode,SizeCode,ExpSowingStorerCode\t";
            }
            else
            {
                IsAnStorerSort = true;
                BtnSortType.Text = langSowPutSelfScan15 + "(F8)";
                dtMaster.DefaultView.Sort = "OperType,ExpSowingStorerCode,MaterialCode,SizeCode\t";
            }
        }

        /// <summary>
        /// Confirms the whole box at once. Every row of the first pending type that has an expected
        /// location gets ConfirmQty = DifQty + ConfirmQty, and its expected location is stamped as
        /// the actual one. ConfirmFinSowingStorer(9) then asks for confirmation and saves without a
        /// scanned location. Example: Qty 10, SowingQty 4, ConfirmQty 0, DifQty 6 becomes
        /// ConfirmQty 6, DifQty 0.
        /// </summary>
        private void BtnBoxSow_Click(object sender, EventArgs e)
        {
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                return;
            }
            DataRow[] rows = dtMaster.Select("ConfirmQty > 0");
            if (rows.Length != 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", "当前" + langSowPutSelfScan1 + "数量还没有确认!");
                return;
            }
            decimal boxQty = 0m;
            decimal qty = 0m;
            decimal confirmQty = 0m;
            decimal sowingQty = 0m;
            decimal difQty = 0m;
            // Forces add mode so that CheckSowingQty measures against the remaining quantity
            // rather than the confirmed one.
            SetAddQty(false);
            // Sowing rows with remaining quantity come first. Put-shelf rows are used only when no
            // sowing row is pending; a box with neither does nothing.
            rows = dtMaster.Select("OperType = '0' and DifQty > 0 ");
            if (rows.Length == 0)
            {
                rows = dtMaster.Select("OperType = '2' and DifQty > 0 ");
                if (rows.Length == 0)
                {
                    return;
                }
            }
            // The chosen operation type drives the system parameter check below and the server
            // quantity check inside CheckSowingQty.
            SowOperType = rows[0]["OperType"].ToString();
            SetSowOperType(SowOperType);
            if (SowOperType == "0")
            {
                // The system parameter is checked again here: a value of "0" blocks the whole-box
                // action even when the button is shown.
                if (WMS_ScanParam.GetWmsSysParamValue("H0041") == "0")
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", "当前不允许整箱播种");
                    return;
                }
            }
            else
            {
                if (WMS_ScanParam.GetWmsSysParamValue("H0042") == "0")
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", "当前不允许整箱上架");
                    return;
                }
            }
            foreach (DataRow row in rows)
            {
                if (row["DifQty"].ToString() != string.Empty)
                {
                    if (!string.IsNullOrEmpty(row["ExpSowingStorerID"].ToString()))
                    {
                        boxQty = CommonCls.Common.ToDecimal(row["DifQty"].ToString()) + CommonCls.Common.ToDecimal(row["ConfirmQty"].ToString());
                        if (boxQty > 0m)
                        {
                            row["SowingStorerID"] = row["ExpSowingStorerID"].ToString();
                            row["SowingStorerCode"] = row["ExpSowingStorerCode"].ToString();
                            row["Operator"] = FacPUB.SysParam.UserID;
                            row["PersonnelID"] = WMS_ScanParam.PersonnelID;
                            MaterialID = row["MaterialID"].ToString();
                            SizeID = row["SizeID"].ToString();
                            ExpSowingStorerID = row["ExpSowingStorerID"].ToString();
                            ExpSowingStorerCode = row["ExpSowingStorerCode"].ToString();
                            string storerID = string.Empty;
                            string storerCode = string.Empty;
                            // Each expected location is validated the same way a scanned one would
                            // be. A failure here or in CheckSowingQty returns at once, and rows
                            // handled before it keep the values set in this loop.
                            if (!WMS_ScanParam.CheckMaterialStoreCode(lblSowingStorerCode.Text, ExpSowingStorerCode.Trim(), lblMessageBox, out storerID, out storerCode))
                            {
                                txtSowingStorerCode.Focus();
                                txtSowingStorerCode.SelectAll();
                                return;
                            }
                            if (CheckSowingQty(MaterialID, SizeID, ExpSowingStorerCode, boxQty))
                            {
                                row["ConfirmQty"] = boxQty;
                                qty = CommonCls.Common.ToDecimal(row["Qty"].ToString());
                                confirmQty = CommonCls.Common.ToDecimal(row["ConfirmQty"].ToString());
                                sowingQty = CommonCls.Common.ToDecimal(row["SowingQty"].ToString());
                                difQty = qty - confirmQty - sowingQty;
                                row["DifQty"] = difQty;
                                row.EndEdit();
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                }
            }
            dtMaster.AcceptChanges();
            // A result of 2 means the confirmation was declined or found nothing. In that case
            // every row's ConfirmQty is set back to 0 and DifQty is recomputed; only this result
            // rolls the rows back.
            if (ConfirmFinSowingStorer(9) == 2)
            {
                qty = 0m;
                confirmQty = 0m;
                sowingQty = 0m;
                difQty = 0m;
                boxQty = 0m;
                foreach (DataRow row in dtMaster.Rows)
                {
                    row["ConfirmQty"] = boxQty;
                    qty = CommonCls.Common.ToDecimal(row["Qty"].ToString());
                    confirmQty = CommonCls.Common.ToDecimal(row["ConfirmQty"].ToString());
                    sowingQty = CommonCls.Common.ToDecimal(row["SowingQty"].ToString());
                    difQty = qty - confirmQty - sowingQty;
                    row["DifQty"] = difQty;
                    row.EndEdit();
                }
                dtMaster.AcceptChanges();
            }
            FrmWMS_ScanBase.PlayBeep();
        }

        /// <summary>
        /// F5 and this button flip between adding and removing one unit per scan.
        /// </summary>
        private void BtnAddQty_Click(object sender, EventArgs e)
        {
            SetAddQty(IsAddQty);
        }

        /// <summary>
        /// Sets IsAddQty to the opposite of the argument and swaps the button image: 1 for adding,
        /// 0 for removing. Passing false therefore selects add mode. Nothing changes when no box is
        /// loaded.
        /// </summary>
        private void SetAddQty(bool _isAddQty)
        {
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                return;
            }
            lblMessageBox.Text = "";
            if (_isAddQty)
            {
                IsAddQty = false;
                BtnAddQty.ImageIndex = 0;
                BtnAddQty.Text = "(F5)";
            }
            else
            {
                IsAddQty = true;
                BtnAddQty.ImageIndex = 1;
                BtnAddQty.Text = "(F5)";
            }
        }

        private void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            SetBarCode(1);
        }

        private void BtnQty_Click(object sender, EventArgs e)
        {
            SetQtyKey(9);
        }

        /// <summary>
        /// With type 9, asks for a quantity in a dialog and makes it the current item's total
        /// ConfirmQty, replacing the old value rather than adding to it, once CheckSowingQty allows
        /// it. Nothing happens when txtQty is empty or the dialog is cancelled. On success, focus
        /// moves to the location box for confirmation.
        /// </summary>
        private void SetQtyKey(int type)
        {
            string qtyText = string.Empty;
            if (txtQty.Text.Trim() != string.Empty)
            {
                if (type == 9)
                {
                    FrmWMS_MaterialStyleRecUnitQty qtyForm = new FrmWMS_MaterialStyleRecUnitQty("录入数量", lblQty.Text.Trim(), "0");
                    if (qtyForm.ShowDialog() == DialogResult.OK)
                    {
                        qtyText = qtyForm.SelBoxUnitQty.ToString();
                    }
                    else
                    {
                        return;
                    }
                }
                decimal qty = CommonCls.Common.ToDecimal(qtyText);
                if (CheckSowingQty(MaterialID, SizeID, ExpSowingStorerCode, qty))
                {
                    if (CallQtyData(qty))
                    {
                        txtQty.Text = qtyText;
                        txtSowingStorerCode.Focus();
                        txtSowingStorerCode.SelectAll();
                        FrmWMS_ScanBase.PlayBeep();
                    }
                }
                else
                {
                    txtQty.Focus();
                    txtQty.SelectAll();
                }
            }
        }

        /// <summary>
        /// Confirms using the expected location as the actual one, by copying it into the location
        /// box before the normal confirm.
        /// </summary>
        private void BtnExpSow_Click(object sender, EventArgs e)
        {
            txtSowingStorerCode.Text = ExpSowingStorerCode;
            BtnOK_Click(sender, e);
        }

        /// <summary>
        /// F12 and the OK button confirm with the scanned location (type 0).
        /// </summary>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            ConfirmFinSowingStorer(0);
        }

        /// <summary>
        /// Validates and saves the confirmed rows. Returns 1 when a check fails, 2 when ConfirmData
        /// is declined or finds nothing, and 0 once SaveSowData has been called, even if the server
        /// then reports an error. Type 9 (whole box) skips the location checks and keeps each row's
        /// own location. Other types require a valid scanned location and stamp it, with the user
        /// and person, on every confirmed row.
        /// </summary>
        protected int ConfirmFinSowingStorer(int type)
        {
            if (dtMaster == null)
            {
                return 1;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return 1;
            }
            if (!CheckBoxCode())
            {
                return 1;
            }
            // A confirmation needs at least one row holding an unconfirmed quantity.
            DataRow[] confirmRows = dtMaster.Select("ConfirmQty > 0");
            if (confirmRows.Length == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan19"), langSowPutSelfScan1));
                return 1;
            }
            if (type != 9)
            {
                if (!CheckSowingCode(txtSowingStorerCode.Text.Trim()))
                {
                    txtSowingStorerCode.Focus();
                    txtSowingStorerCode.SelectAll();
                    return 1;
                }
                string storerID = string.Empty;
                string storerCode = string.Empty;
                if (!WMS_ScanParam.CheckMaterialStoreCode(lblSowingStorerCode.Text, txtSowingStorerCode.Text.Trim(), lblMessageBox, out storerID, out storerCode))
                {
                    txtSowingStorerCode.Focus();
                    txtSowingStorerCode.SelectAll();
                    return 1;
                }
            }
            if (!ConfirmData(type))
            {
                return 2;
            }
            // The stamping is done on a filtered copy, so dtMaster itself is never stamped.
            // ToTable then sends only the rows with ConfirmQty > 0.
            DataTable sumTable = dtMaster.Copy();
            sumTable.DefaultView.RowFilter = "ConfirmQty > 0";
            if (type != 9)
            {
                foreach (DataRowView rowView in sumTable.DefaultView)
                {
                    rowView["SowingStorerID"] = SowingStorerID;
                    rowView["SowingStorerCode"] = SowingStorerCode;
                    rowView["Operator"] = FacPUB.SysParam.UserID;
                    rowView["PersonnelID"] = WMS_ScanParam.PersonnelID;
                    rowView.EndEdit();
                }
                sumTable.AcceptChanges();
            }
            if (sumTable.DefaultView.Count == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan19"), langSowPutSelfScan1));
                return 1;
            }
            SaveSowData(sumTable.DefaultView.ToTable());
            sumTable.DefaultView.RowFilter = "";
            return 0;
        }

        /// <summary>
        /// Shows the confirmation dialog with the expected and confirmed totals over rows with
        /// ConfirmQty &gt; 0, and returns true only on OK. Example: rows with ConfirmQty 3/DifQty 1
        /// and ConfirmQty 2/DifQty 0 give confirmed 5 and expected 6. With nothing confirmed it
        /// returns false without showing a dialog.
        /// </summary>
        private bool ConfirmData(int type)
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
            decimal confirmQty = 0m;
            // Compute returns DBNull when no row matches, and DBNull prints as an empty string;
            // hence the check before converting.
            string sumText = dtMaster.Compute("Sum(ConfirmQty)", "ConfirmQty > 0").ToString();
            if (sumText != string.Empty)
            {
                confirmQty = Convert.ToDecimal(sumText);
            }
            if (confirmQty == 0m)
            {
                return false;
            }
            decimal expQty = confirmQty;
            sumText = dtMaster.Compute("Sum(DifQty)", "ConfirmQty > 0").ToString();
            if (sumText != string.Empty)
            {
                expQty += Convert.ToDecimal(sumText);
            }
            string message = langSowPutSelfScan11 + "：" + expQty.ToString("#0") + "，" + langSowPutSelfScan12 + " : " + confirmQty.ToString("#0");
            FrmWMS_ScanConfirm confirmForm;
            // Whole-box confirmations open the dialog as type 0.
            if (type == 9)
            {
                confirmForm = new FrmWMS_ScanConfirm(langSowPutSelfScan10, message, 0);
            }
            else
            {
                confirmForm = new FrmWMS_ScanConfirm(langSowPutSelfScan10, message, type);
            }
            FrmWMS_ScanBase.PlayBeep();
            return confirmForm.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Sends the confirmed rows to the server task "WMS_MaterialSowTask". A returned table is
        /// taken as an error: its first cell is shown, or a generic failure message if it has no
        /// columns, and nothing is reloaded. A null result or one with no tables counts as success.
        /// The box is then reloaded, and when no row still has DifQty or ConfirmQty above 0, the
        /// box is closed and focus returns to the box code.
        /// </summary>
        private void SaveSowData(DataTable dtSum)
        {
            if (dtSum != null && dtSum.Rows.Count > 0)
            {
                BtnOK.Enabled = false;
                try
                {
                    DataSet saveSet = new DataSet();
                    // A table can belong to only one DataSet; the ToTable result passed in by the
                    // caller is a new table, so it can be added here.
                    saveSet.Tables.Add(dtSum);
                    DataSet result = objExpandBase.ExecEspecialOperate2("WMS_MaterialSowTask", saveSet);
                    if (result != null && result.Tables.Count > 0)
                    {
                        if (result.Tables[0].Columns.Count > 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, result.Tables[0].Rows[0][0].ToString());
                            return;
                        }
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "保存失败!");
                        return;
                    }
                }
                finally
                {
                    // BtnOK is re-enabled on every path out of the call, including the early error
                    // returns.
                    BtnOK.Enabled = true;
                }
                ClearValue(1);
                RefreshBoxData(BoxCode);
                txtBarCode.Focus();
                if (dtMaster != null && dtMaster.Rows.Count > 0)
                {
                    DataRow[] pendingRows = dtMaster.Select(" DifQty > 0 Or ConfirmQty > 0 ");
                    if (pendingRows.Length == 0)
                    {
                        dtMaster = null;
                        ClearValue(0);
                        txtBoxCode.Focus();
                    }
                }
                // The operation type is chosen again from what is left, so a box can move from
                // sowing to put-shelf after a save.
                SetSowOperList();
            }
        }

        /// <summary>
        /// Enter in the location box confirms, after requiring a quantity and a valid location
        /// code. CheckSowingCode inside ConfirmFinSowingStorer then adds the mode-specific location
        /// rules.
        /// </summary>
        private void txtSowingStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (txtSowingStorerCode.Text.Trim() != string.Empty)
                {
                    if (txtQty.Text.Trim() == string.Empty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotEmpty));
                        return;
                    }
                    string storerID = string.Empty;
                    string storerCode = string.Empty;
                    if (!WMS_ScanParam.CheckMaterialStoreCode(lblSowingStorerCode.Text, txtSowingStorerCode.Text.Trim(), lblMessageBox, out storerID, out storerCode))
                    {
                        txtSowingStorerCode.Focus();
                        txtSowingStorerCode.SelectAll();
                        return;
                    }
                    BtnOK_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Enter in the barcode box processes one scan.
        /// </summary>
        private void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SetBarCode(0);
            }
        }

        /// <summary>
        /// Handles one item scan (type 0) or a pick from the item lookup dialog (type 1). It finds
        /// the item's rows and takes the first one still open in the current direction, enforcing
        /// the order rules between operations and locations. It loads that row into the form fields
        /// and, in scan-to-count mode, moves ConfirmQty by one unit. Example: txtQty 2 in add mode
        /// becomes 3 if CheckSowingQty allows 3, and that row's DifQty drops by one.
        /// </summary>
        private void SetBarCode(int type)
        {
            lblMessageBox.Text = "";
            if (gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotEmpty));
                gluProjectBillNo.Focus();
                return;
            }
            if (txtBoxCode.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotEmpty));
                txtBoxCode.Focus();
                return;
            }
            if (!CheckBoxCode())
            {
                return;
            }
            string materialID = string.Empty;
            string sizeID = string.Empty;
            DataRow[] rows;
            if (type == 1)
            {
                // The lookup receives the rows in the current view order.
                FrmWMS_LookupMaterial lookupForm = new FrmWMS_LookupMaterial(ProBillNo, dtMaster.DefaultView.ToTable());
                try
                {
                    if (lookupForm.ShowDialog() == DialogResult.OK)
                    {
                        txtBarCode.Text = lookupForm.drResult["BarCode"].ToString();
                        materialID = lookupForm.drResult["MaterialID"].ToString();
                        sizeID = lookupForm.drResult["SizeID"].ToString();
                    }
                    else
                    {
                        return;
                    }
                }
                finally
                {
                    lookupForm.Dispose();
                }
            }
            if (txtBarCode.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotEmpty));
                txtBarCode.Focus();
                return;
            }
            // A scan is matched by barcode, a pick by the item and size IDs the lookup returned.
            if (type == 0)
            {
                rows = dtMaster.Select(" BarCode = '" + EscapeQuote(txtBarCode.Text.Trim()) + "' ");
            }
            else
            {
                rows = dtMaster.Select(" MaterialID = '" + materialID + "' and SizeID = '" + sizeID + "' ");
            }
            if (rows.Length != 0)
            {
                materialID = rows[0]["MaterialID"].ToString();
                sizeID = rows[0]["SizeID"].ToString();
                // GetBarCode returns the rows of this item and size that can still change in the
                // current direction, sowing before put-shelf and then by location code. Only the
                // first is used.
                rows = GetBarCode(materialID, sizeID, IsAddQty);
                if (IsAddQty)
                {
                    if (rows.Length == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan16"));
                        return;
                    }
                }
                else
                {
                    if (rows.Length == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "没有减少的数量!");
                        return;
                    }
                }
                DataRow[] pendingRows;
                // Moving to put-shelf is refused while any sowing row holds an unconfirmed
                // quantity, or while this same item still has sowing quantity left. Sowing
                // therefore finishes first.
                if (SowOperType.ToUpper() != rows[0]["OperType"].ToString().ToUpper())
                {
                    if (rows[0]["OperType"].ToString().ToUpper() == "2")
                    {
                        if (!string.IsNullOrEmpty(SowOperType))
                        {
                            pendingRows = dtMaster.Select("OperType = '0' and ConfirmQty > 0 ");
                            if (pendingRows.Length != 0)
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk("", string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan23"), langSowPutSelfScan1));
                                return;
                            }
                        }
                        pendingRows = dtMaster.Select("OperType = '0' and MaterialID = '" + materialID + "' and SizeID = '" + sizeID + "' and DifQty > 0 ");
                        if (pendingRows.Length != 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan22"));
                            return;
                        }
                    }
                }
                // Switching to a different expected location is refused while any row holds an
                // unconfirmed ConfirmQty, so each confirmation covers one location.
                if (IsZDAddQty)
                {
                    if (!string.IsNullOrEmpty(ExpSowingStorerCode) && ExpSowingStorerCode.ToUpper() != rows[0]["ExpSowingStorerCode"].ToString().ToUpper())
                    {
                        pendingRows = dtMaster.Select("ConfirmQty > 0 ");
                        if (pendingRows.Length != 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan23"), langSowPutSelfScan1));
                            return;
                        }
                    }
                }
                // A new barcode reloads txtQty from the item's existing ConfirmQty (first matching
                // row) or 0, so the unit step starts from the count already recorded.
                if (BarCode.ToUpper() != txtBarCode.Text.Trim().ToUpper())
                {
                    pendingRows = dtMaster.Select(" MaterialID = '" + materialID + "' and SizeID = '" + sizeID + "' and ConfirmQty > 0 ");
                    if (pendingRows.Length != 0)
                    {
                        txtQty.Text = CommonCls.Common.ToDecimal(pendingRows[0]["ConfirmQty"].ToString()).ToString("#0");
                    }
                    else
                    {
                        txtQty.Text = "0";
                    }
                }
                SetMaterialData(rows[0], 0);
                if (IsZDAddQty)
                {
                    decimal currentQty = 0m;
                    // Each scan counts exactly one unit.
                    decimal stepQty = 1m;
                    if (!string.IsNullOrEmpty(txtQty.Text))
                    {
                        currentQty = Convert.ToDecimal(txtQty.Text.Trim());
                    }
                    if (IsAddQty)
                    {
                        if (!CheckSowingQty(MaterialID, SizeID, ExpSowingStorerCode, currentQty + stepQty))
                        {
                            return;
                        }
                        if (!CallQtyData(currentQty + stepQty))
                        {
                            txtBarCode.Focus();
                            txtBarCode.SelectAll();
                            return;
                        }
                        txtQty.Text = (currentQty + stepQty).ToString();
                    }
                    else
                    {
                        // A removal that would go below zero is skipped, but the scan still beeps,
                        // returns to add mode and runs the location check.
                        if (currentQty - stepQty >= 0m)
                        {
                            if (!CheckSowingQty(MaterialID, SizeID, ExpSowingStorerCode, currentQty - stepQty))
                            {
                                return;
                            }
                            txtQty.Text = (currentQty - stepQty).ToString();
                            if (!CallQtyData(currentQty - stepQty))
                            {
                                txtBarCode.Focus();
                                txtBarCode.SelectAll();
                                return;
                            }
                        }
                    }
                    // Removal covers this one scan only; the form returns to add mode afterwards.
                    SetAddQty(false);
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                    FrmWMS_ScanBase.PlayBeep();
                    // May open the confirmation at once when this scan completed the current
                    // location.
                    CheckStorerIsCanConfirm();
                }
                else
                {
                    // When scans do not count, focus moves to the quantity box instead.
                    txtQty.Focus();
                    txtQty.SelectAll();
                    FrmWMS_ScanBase.PlayBeep();
                }
            }
            else
            {
                // No row matched the barcode or the picked item.
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + FrmWMS_GetRes.GetInfo("WmsIsExistsOperate"));
                lblMaterialinfo.Text = "";
                if (!IsZDAddQty)
                {
                    ClearValue(1);
                }
                txtBarCode.Focus();
                txtBarCode.SelectAll();
            }
        }

        /// <summary>
        /// Returns the rows for an item and size (IDs compared ignoring case) that can still take a
        /// scan. In add mode these are rows with DifQty &gt; 0 or ConfirmQty &gt; 0; in remove
        /// mode, rows with ConfirmQty &gt; 0. They are ordered by OperType, expected location, item
        /// code and size code, so a sowing row ("0") precedes a put-shelf row ("2"). A null
        /// quantity fails its comparison.
        /// </summary>
        private DataRow[] GetBarCode(string _materialID, string _sizeID, bool _isadd)
        {
            DataRow[] rows = null;
            if (_isadd)
            {
                rows = dtMaster.AsEnumerable()
                    .Where(r => r.Field<string>("MaterialID").ToUpper() == _materialID.ToUpper()
                        && r.Field<string>("SizeID").ToUpper() == _sizeID.ToUpper()
                        && (r.Field<decimal?>("DifQty") > 0m || r.Field<decimal?>("ConfirmQty") > 0m))
                    .OrderBy(r => r.Field<string>("OperType"))
                    .ThenBy(r => r.Field<string>("ExpSowingStorerCode"))
                    .ThenBy(r => r.Field<string>("MaterialCode"))
                    .ThenBy(r => r.Field<string>("SizeCode"))
                    .ToArray();
            }
            else
            {
                rows = dtMaster.AsEnumerable()
                    .Where(r => r.Field<string>("MaterialID").ToUpper() == _materialID.ToUpper()
                        && r.Field<string>("SizeID").ToUpper() == _sizeID.ToUpper()
                        && r.Field<decimal?>("ConfirmQty") > 0m)
                    .OrderBy(r => r.Field<string>("OperType"))
                    .ThenBy(r => r.Field<string>("ExpSowingStorerCode"))
                    .ThenBy(r => r.Field<string>("MaterialCode"))
                    .ThenBy(r => r.Field<string>("SizeCode"))
                    .ToArray();
            }
            return rows;
        }

        /// <summary>
        /// Looks at the current expected location. When none of its rows has DifQty &gt; 0 left but
        /// some hold ConfirmQty &gt; 0, it fills in that location and starts a type-1 confirmation.
        /// Example: a location needing 2 of one size and 1 of another reaches DifQty 0 on both
        /// after the third scan, which opens the dialog.
        /// </summary>
        private void CheckStorerIsCanConfirm()
        {
            if (!string.IsNullOrEmpty(ExpSowingStorerID))
            {
                DataRow[] rows = dtMaster.Select(" ExpSowingStorerID = '" + ExpSowingStorerID + "' and DifQty > 0 ");
                if (rows.Length == 0)
                {
                    rows = dtMaster.Select(" ExpSowingStorerID = '" + ExpSowingStorerID + "' and ConfirmQty > 0 ");
                    if (rows.Length != 0)
                    {
                        txtSowingStorerCode.Text = ExpSowingStorerCode;
                        ConfirmFinSowingStorer(1);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the current item's ConfirmQty at the current expected location to _Qty, recomputes
        /// DifQty = Qty - ConfirmQty - SowingQty, then accepts the changes. Example: Qty 10,
        /// SowingQty 4, _Qty 3 gives DifQty 3. Only the first matching row changes, and IsNull lets
        /// a null ExpSowingStorerID match an empty current ID. Returns false when no row matches or
        /// dtMaster is empty.
        /// </summary>
        private bool CallQtyData(decimal _Qty)
        {
            if (dtMaster.Rows.Count > 0)
            {
                decimal qty = 0m;
                decimal confirmQty = 0m;
                decimal sowingQty = 0m;
                decimal difQty = 0m;
                DataRow[] rows = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' and IsNull(ExpSowingStorerID,'') = '" + ExpSowingStorerID + "'");
                if (rows.Length != 0)
                {
                    rows[0]["ConfirmQty"] = _Qty;
                    qty = CommonCls.Common.ToDecimal(rows[0]["Qty"].ToString());
                    confirmQty = CommonCls.Common.ToDecimal(rows[0]["ConfirmQty"].ToString());
                    sowingQty = CommonCls.Common.ToDecimal(rows[0]["SowingQty"].ToString());
                    difQty = qty - confirmQty - sowingQty;
                    rows[0]["DifQty"] = difQty;
                    rows[0].EndEdit();
                    dtMaster.AcceptChanges();
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Handles Enter in the box code. Without a bill, it asks the server for the box's wave
        /// bill, selects it and, if that worked, runs this handler again with the bill set. With a
        /// bill, the box must belong to that bill in this stock, the bill must pass the server
        /// check, and boxes flagged by the transfer check are refused. Otherwise the box rows are
        /// loaded and the operation type is chosen.
        /// </summary>
        private void txtBoxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                string boxCode = txtBoxCode.Text.Trim();
                if (boxCode == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotEmpty));
                    txtBoxCode.Text = "";
                    ClearValue(0);
                    txtBoxCode.Focus();
                }
                else if (gluProjectBillNo.Text.Trim() == string.Empty)
                {
                    // When isNull reports no bill, the key press ends with no message and the user
                    // stays on the box code.
                    string waveBillNo = objExpandBase.ExecEspecialOperate("GetWaveBillNoByBoxCode", new string[] { FacPUB.SysParam.Company, WMS_ScanParam.StockID, boxCode });
                    if (!FrmWMS_ScanBase.isNull(waveBillNo))
                    {
                        InitProjectBillNo(waveBillNo);
                        // SetProjectBillNo cleared the box text, so it is restored before the
                        // repeat call. The repeat cannot loop, because the bill text is now
                        // non-empty and it takes the other branch.
                        txtBoxCode.Text = boxCode;
                        if (gluProjectBillNo.Text.Trim() != string.Empty)
                        {
                            txtBoxCode_KeyPress(txtBoxCode, new KeyPressEventArgs('\r'));
                        }
                    }
                }
                else
                {
                    if (!CheckBoxPutselfIsExists(ProBillNo, txtBoxCode.Text.Trim(), WMS_ScanParam.StockID))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + "[" + txtBoxCode.Text + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                        ClearValue(0);
                        txtBoxCode.Focus();
                        txtBoxCode.SelectAll();
                        return;
                    }
                    if (!CheckProjectBillNoIsExists())
                    {
                        return;
                    }
                    if (WMS_ScanParam.CheckBoxIsTransfer(WMS_ScanParam.StockID, txtBoxCode.Text.Trim()))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "箱前缀类型为转仓的箱号不能上架");
                        ClearValue(0);
                        txtBoxCode.Focus();
                        txtBoxCode.SelectAll();
                    }
                    else
                    {
                        RefreshBoxData(txtBoxCode.Text.Trim());
                        if (dtMaster.Rows.Count == 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan3") + "[" + txtBoxCode.Text + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan12"));
                            txtBoxCode.Text = "";
                            ClearValue(0);
                            txtBoxCode.Focus();
                        }
                        SetSowOperList();
                        FrmWMS_ScanBase.PlayBeep();
                    }
                }
            }
        }

        /// <summary>
        /// Loads a box's rows for the current bill and stock, reapplies the current sort, binds the
        /// grid and remembers BoxCode. With IsAnSowExpQty "1" or a single row, the first pending
        /// row is filled with its whole remaining quantity. Otherwise, with IsZDAddQty, that row is
        /// only focused and the barcode box is cleared.
        /// </summary>
        private void RefreshBoxData(string _BoxCode)
        {
            dtMaster = GetExecSowingdata(ProBillNo, _BoxCode, WMS_ScanParam.StockID);
            if (dtMaster.Rows.Count > 0)
            {
                SetStorerSort(!IsAnStorerSort);
                ClearValue(1);
                BoxCode = _BoxCode;
                grdDetail.DataSource = dtMaster.DefaultView;
                gvDetail.BestFitColumns();
                if (IsAnSowExpQty == "1" || dtMaster.Rows.Count == 1)
                {
                    RefreshMaterialData();
                }
                else if (IsZDAddQty)
                {
                    RefreshMaterialData();
                    txtBarCode.Text = "";
                    txtBarCode.Focus();
                }
            }
            else
            {
                grdDetail.DataSource = dtMaster.DefaultView;
                gvDetail.BestFitColumns();
            }
        }

        /// <summary>
        /// Finds the first row, in table order, with DifQty &gt; 0 (in add mode) and focuses it in
        /// the grid. In auto-fill mode (IsAnSowExpQty "1" or one row) it also loads that row and
        /// sets ConfirmQty to its DifQty, so only the location remains to scan. Example: Qty 10,
        /// SowingQty 4, DifQty 6 becomes ConfirmQty 6, DifQty 0, txtQty "6". With no such row, the
        /// item fields are cleared.
        /// </summary>
        private void RefreshMaterialData()
        {
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                return;
            }
            decimal difQty = 0m;
            int rowIndex = -1;
            for (int i = 0; i < dtMaster.Rows.Count; i++)
            {
                if (dtMaster.Rows[i]["DifQty"].ToString() != string.Empty)
                {
                    difQty = CommonCls.Common.ToDecimal(dtMaster.Rows[i]["DifQty"].ToString());
                    if (difQty > 0m && IsAddQty)
                    {
                        rowIndex = i;
                        break;
                    }
                }
            }
            if (rowIndex >= 0)
            {
                string materialID = dtMaster.Rows[rowIndex]["MaterialID"].ToString();
                string sizeID = dtMaster.Rows[rowIndex]["SizeID"].ToString();
                string storerCode = dtMaster.Rows[rowIndex]["ExpSowingStorerCode"].ToString();
                LocateMaterialID(materialID, sizeID, storerCode);
                if (IsAnSowExpQty == "1" || dtMaster.Rows.Count == 1)
                {
                    SetMaterialData(dtMaster.Rows[rowIndex], 0);
                    if (CallQtyData(difQty))
                    {
                        txtBarCode.Text = BarCode;
                        txtQty.Text = difQty.ToString("#0");
                        txtSowingStorerCode.Focus();
                        txtSowingStorerCode.SelectAll();
                        gvDetail.FocusedRowHandle = rowIndex;
                    }
                }
            }
            else
            {
                ClearValue(1);
                txtQty.Text = "0";
                txtBarCode.Focus();
            }
        }

        /// <summary>
        /// Copies a row into the current-item fields read by CheckSowingQty, CallQtyData and
        /// CheckSowingCode, and switches the module texts to the row's operation type. It shows the
        /// item, VendCustName when set, the expected location, and an expected quantity of DifQty +
        /// ConfirmQty.
        /// </summary>
        private void SetMaterialData(DataRow dr, int type)
        {
            MaterialCode = dr["MaterialCode"].ToString();
            MaterialID = dr["MaterialID"].ToString();
            MaterialShortName = dr["MaterialShortName"].ToString();
            SizeID = dr["SizeID"].ToString();
            SizeName = dr["SizeName"].ToString();
            UnitID = dr["UnitID"].ToString();
            BarCode = dr["BarCode"].ToString();
            ExpSowingStorerID = dr["ExpSowingStorerID"].ToString();
            ExpSowingStorerCode = dr["ExpSowingStorerCode"].ToString();
            SowOperType = dr["OperType"].ToString();
            SetSowOperType(SowOperType);
            lblSowExpQty.Text = "(" + langSowPutSelfScan11 + "：" + (CommonCls.Common.ToDecimal(dr["DifQty"].ToString()) + CommonCls.Common.ToDecimal(dr["ConfirmQty"].ToString())).ToString("#0") + ")";
            if (!string.IsNullOrEmpty(dr["VendCustName"].ToString()))
            {
                lblMaterialinfo.Text = FrmWMS_GetRes.GetInfo("MaterialCode") + ": " + MaterialCode + "  " + SizeName + "  " + MaterialShortName + "    (" + FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan57") + ":" + dr["VendCustName"].ToString() + ")";
            }
            else
            {
                lblMaterialinfo.Text = FrmWMS_GetRes.GetInfo("MaterialCode") + ": " + MaterialCode + "  " + SizeName + "  " + MaterialShortName;
            }
            lblSowExpStorerCode.Text = "(" + langSowPutSelfScan7 + "：" + ExpSowingStorerCode + ")";
            LocateMaterialID(MaterialID, SizeID, ExpSowingStorerCode);
        }

        /// <summary>
        /// Focuses and selects the first grid row, in view order, that matches item, size and
        /// expected location. Focus stays where it was when nothing matches.
        /// </summary>
        private void LocateMaterialID(string _materialID, string _sizeID, string _SowingStorerCode)
        {
            for (int i = 0; i < dtMaster.DefaultView.Count; i++)
            {
                if (dtMaster.DefaultView[i]["MaterialID"].ToString() == _materialID && dtMaster.DefaultView[i]["SizeID"].ToString() == _sizeID && dtMaster.DefaultView[i]["ExpSowingStorerCode"].ToString() == _SowingStorerCode)
                {
                    gvDetail.FocusedRowHandle = i;
                    gvDetail.SelectRow(i);
                    return;
                }
            }
        }

        /// <summary>
        /// Runs a direct query that checks the box exists in this company and stock with detail
        /// lines for the wave bill whose BoxType is "0" or "1". Every value is quote-escaped with
        /// EscapeQuote before being placed in the SQL.
        /// </summary>
        private bool CheckBoxPutselfIsExists(string _proBillNo, string _BoxCode, string _StockID)
        {
            StringBuilder sql = new StringBuilder();
            sql.Clear();
            sql.Append(" Select Top 1 1 ");
            sql.Append(" From Wms_MaterialBoxDetail a ");
            sql.Append(" Inner Join Wms_MaterialBoxMaster f On a.CompanyID = f.CompanyID and a.BoxID = f.BoxID ");
            sql.Append(" Where f.CompanyID = '" + EscapeQuote(FacPUB.SysParam.Company) + "' and f.BoxCode = '" + EscapeQuote(_BoxCode) + "' and  f.StockID = '" + EscapeQuote(_StockID) + "' ");
            sql.Append(" and a.WaveBillNo = '" + EscapeQuote(_proBillNo) + "' ");
            sql.Append(" and a.BoxType in ('0','1') ");
            DataTable result = FacPUB.Wordbook.ExecutQuery(sql.ToString());
            return result.Rows.Count > 0;
        }

        /// <summary>
        /// Calls the server operation "WMS_GetMaterialSowingData" with company, bill, box, stock,
        /// person and "1". It returns the single result table, or null when the result is null or
        /// has another table count. Consecutive rows with the same expected location (ignoring
        /// case) share a ColorType, which alternates between "0" and "1" at each change. Example:
        /// locations A, A, B, C give 0, 0, 1, 0.
        /// </summary>
        private DataTable GetExecSowingdata(string _ProBillNo, string _BoxCode, string _StockID)
        {
            DataTable sowingTable = null;
            DataSet result = objExpandBase.ExecEspecialOperate2("WMS_GetMaterialSowingData", new string[] { FacPUB.SysParam.Company, _ProBillNo, _BoxCode, _StockID, WMS_ScanParam.PersonnelID, "1" });
            if (result != null && result.Tables.Count == 1)
            {
                sowingTable = result.Tables[0];
                if (sowingTable != null && sowingTable.Rows.Count > 0)
                {
                    string lastStorerID = string.Empty;
                    int groupIndex = 1;
                    string colorType = "0";
                    foreach (DataRow row in sowingTable.Rows)
                    {
                        if (lastStorerID.ToUpper() != row["ExpSowingStorerID"].ToString().ToUpper())
                        {
                            if (IsOdd(groupIndex))
                            {
                                colorType = "0";
                                row["ColorType"] = "0";
                            }
                            else
                            {
                                colorType = "1";
                                row["ColorType"] = "1";
                            }
                            lastStorerID = row["ExpSowingStorerID"].ToString();
                            groupIndex++;
                        }
                        else
                        {
                            row["ColorType"] = colorType;
                        }
                    }
                }
                return sowingTable;
            }
            return null;
        }

        /// <summary>
        /// True for odd n, negative ones included, since -3 % 2 is -1 and any non-zero value
        /// converts to true.
        /// </summary>
        private bool IsOdd(int n)
        {
            return Convert.ToBoolean(n % 2);
        }

        /// <summary>
        /// Base handling runs first, then the function keys map to the form's actions. Keys backed
        /// by a button act only when that button is enabled and visible. Alt+Q toggles compact
        /// mode.
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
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
                    if (BtnSortType.Enabled && BtnSortType.Visible)
                    {
                        BtnSortType_Click(BtnSortType, e);
                    }
                    break;
                case Keys.F9:
                    txtSowingStorerCode.Focus();
                    break;
                case Keys.F10:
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
            if (e.Alt && e.KeyCode == Keys.Q)
            {
                SetShowJdMode(IsShowJdMode);
            }
        }

        /// <summary>
        /// Opens the personnel group dialog for the applied bill (ProBillNo) once the lookup text
        /// passes the server check. The group type is "4" for put-shelf, "3" for sowing and "1" for
        /// the third kind.
        /// </summary>
        protected override void BtnSelPersGroup_Click(object sender, EventArgs e)
        {
            if (gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotEmpty));
                gluProjectBillNo.Focus();
            }
            else if (!CheckProjectBillNoIsExists())
            {
                gluProjectBillNo.Focus();
            }
            else
            {
                string groupType = "3";
                if (BillTaskcode.ToUpper() == "PutShelf".ToUpper())
                {
                    groupType = "4";
                }
                else if (BillTaskcode.ToUpper() == "Sowing".ToUpper())
                {
                    groupType = "3";
                }
                else
                {
                    groupType = "1";
                }
                FrmWMS_SelPersGroup groupForm = new FrmWMS_SelPersGroup(ProBillNo, "", "", groupType, lblCaption.Text, false, "0");
                groupForm.ShowDialog();
            }
        }
    }
}
