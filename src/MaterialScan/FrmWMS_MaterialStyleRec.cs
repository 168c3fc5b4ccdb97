/*
 * Runs warehouse receiving against a wave bill, and against a source bill when the wave requires
 * one, on two pages: whole-box (ZxPage) and mixed-box (HxPage). The operator picks a wave, then a
 * source bill if needed, then scans a box or storer code and product barcodes. Each scan goes
 * SubmitBarCode2 → InsertData → InsertMaterialData, which adds to or subtracts from rows of the
 * in-memory dtMaster table that both grids share. BtnOK_Click checks box codes, the source bill
 * and quantities, then SumConsignee sends a copy of the rows to a stored procedure chosen by in
 * rule and classify; when a box ID comes back it may print a label and starts a new list. Session
 * state such as ProBillNo, SourceBillNo, BoxCode, IsSysCode and ProInMoreRec lives in fields that
 * ClearValue, ClearAllValue and ClearAllData reset in widening scope.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraEditors;
using System.Collections;
using System.Runtime.InteropServices;
using FacPUB;
using FacBillExpand;


namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// Scan form for the WMS_MaterialStyleRec module. It reuses the base scan form's panels, OK and
    /// Exit buttons, message label and key handling, and overrides them to drive one receiving list
    /// at a time, held in the fields below.
    /// </summary>
    public class FrmWMS_MaterialStyleRec : FrmWMS_ScanBase
    {
        /// <summary>
        /// Server call helper built in InitControl for the Wms_ScanPublic handler; SumConsignee
        /// runs the receipt stored procedures through it, so it must exist before the first save.
        /// </summary>
        FacExpandBase objExpandBase;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraEditors.LabelControl lblProjectNo;
        private DevExpress.XtraEditors.CheckEdit chkIsPrint;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraEditors.LabelControl lblUnitQty;
        private DevExpress.XtraEditors.TextEdit txtUnitQty;
        private DevExpress.XtraEditors.LabelControl lblQty;
        private DevExpress.XtraEditors.TextEdit txtQty;
        private DevExpress.XtraEditors.SimpleButton BtnAddQty;
        private DevExpress.XtraEditors.SimpleButton BtnPrint;

        /// <summary>
        /// Whole-box add/subtract flag. SetAddQty flips it: true means add mode with button image
        /// 1, false means subtract mode with image 0. On the whole-box page, CheckBoxCodeIsExists
        /// skips its duplicate-box checks while it is false.
        /// </summary>
        bool IsAddQty = true;
        /// <summary>
        /// Mixed-box add/subtract flag. While false, SubmitBarCode2 negates the entered quantity so
        /// the scan removes pieces; each accepted scan calls SetAddQty2(false), which sets it back
        /// to true (add mode).
        /// </summary>
        bool IsAddQty2 = true;
        /// <summary>
        /// Scanned lines for the current box, shown by both grids through its DefaultView. It is
        /// replaced by a fresh table from GetMaterialData2 on a page switch, a new source bill,
        /// Alt+F and a successful save; while it has rows, SetMastEdit locks the wave and source
        /// bill lookups.
        /// </summary>
        DataTable dtMaster = null;//主表数据
        DataTable dtMatSizeRange = null;//配码数据
        string BillModuleCode = "WMS_MaterialStyleRec";//单据Code
        /// <summary>
        /// Empty until SetProjectBillNo accepts a wave. SubmitBarCode2 and txtBoxCode2_KeyPress
        /// refuse to scan while it is empty, and most server checks and totals are keyed by it.
        /// </summary>
        string ProBillNo = string.Empty;//波次号
        string SourceBillNo = string.Empty;//来源单号
        string SourceBillTypeID = string.Empty;//来源单据类型ID
        string SourceVendCustID = string.Empty;//往来单位ID
        /// <summary>
        /// Read by SumConsignee: "0" selects spWMS_UpdateReceiptDetail and other values
        /// spWMS_UpdateStyleRecDetail, unless the in rule is 5 or 6. When it is "1",
        /// CheckBoxCodeIsExists also refuses a box already listed on the whole-box page.
        /// </summary>
        string ProClassify = string.Empty;//运作方式:0-整箱业务 1-拆零业务
        /// <summary>
        /// Rules 5 and 6 turn the box field into a storer code field. Box checks then go through
        /// CheckRecStorerAndInv and CheckStorerCodeIsExists, printing is hidden, and saves use
        /// spWMS_UpdateReceiptDetail2. Rule 5 alone adds the storer-content checks in
        /// SubmitBarCode4Storer and a confirmation when the storer check returns a positive value.
        /// </summary>
        string ProInRule = string.Empty;//入库规则类型 0-作业单入库、1-质检合格品入库、2-生产入库、3-容器入库、4-容器转储位、5储位入储、6容器入储
        /// <summary>
        /// Recomputed by CheckIsCanMoreRec whenever the wave or source bill changes. While it is
        /// "0", InsertMaterialData and ConfirmData check the running quantity against the bill, and
        /// CheckReciptMaterial refuses sizes the bill does not list.
        /// </summary>
        string ProInMoreRec = "0";//是否允许超波次、超通知单收货 1-允许 0-不允许
        /// <summary>
        /// True when the wave's CreateBoxType is "0". The box fields then stay read-only and focus
        /// goes straight to the barcode field; rows carry IsSysBoxCode true and may have an empty
        /// BoxCode. False means the operator must scan a box code before any product.
        /// </summary>
        bool IsSysCode = true;
        /// <summary>
        /// Set from the wave's CheckType. "0" means receiving against the wave alone: the source
        /// bill panel is hidden and the key handlers skip their source-bill checks.
        /// </summary>
        bool IsProjectBillRec = false;//波次收货 true是波次收货，false是通知单收货
        /// <summary>
        /// Starts false. While false, the tab headers are hidden, OnShown skips the receive-type
        /// dialog and Alt+H does not switch pages, so the form stays on the mixed-box page.
        /// </summary>
        bool IsCanZXRec = false;//是否允许整箱收货
        /// <summary>
        /// The material fields are filled by InsertMaterialData from the accepted material row and
        /// cleared by ClearValue. txtQty2_KeyPress reads BarCode back, and LocateMaterialID uses
        /// MaterialID and SizeID after a scan.
        /// </summary>
        string MaterialCode = string.Empty;//货号
        string MaterialID = string.Empty;//货号ID
        string MaterialShortName = string.Empty;//货品名称
        string SizeID = string.Empty;//尺码ID
        string SizeName = string.Empty;//尺码名称
        string UnitID = string.Empty;//单位ID
        string BarCode = string.Empty;//条码
        /// <summary>
        /// Upper-cased box or storer code accepted by the box field's Enter handler. SubmitBarCode2
        /// compares the field text with it, so a code typed without pressing Enter there blocks
        /// scanning. It is written into each new row and used by BtnOK_Click and
        /// SubmitBarCode4Storer under rules 5 and 6.
        /// </summary>
        string BoxCode = string.Empty;//箱号条码
        /// <summary>
        /// Set to "1" only while SetSelBox switches to the whole-box page. This makes
        /// tabControl_SelectedPageChanging skip its save prompt and unit quantity dialog; SetSelBox
        /// then asks for the unit quantity itself.
        /// </summary>
        string IsOnshow = "0";
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage ZxPage;
        private DevExpress.XtraTab.XtraTabPage HxPage;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPageQty;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl3;
        private DevExpress.XtraEditors.LabelControl lblBarCode2;
        private DevExpress.XtraEditors.TextEdit txtBarCode2;
        private DevExpress.XtraEditors.SimpleButton BtnAddQty2;
        private DevExpress.XtraEditors.TextEdit txtQty2;
        private DevExpress.XtraEditors.LabelControl lblQty2;
        private DevExpress.XtraGrid.GridControl grdDetail2;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail2;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode2;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode2;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName2;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName2;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty2;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private LabelControl labelControl4;
        private LabelControl lblBoxCode;
        private TextEdit txtBoxCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxCode2;
        private LabelControl labelControl8;
        private LabelControl lblBoxCode2;
        private TextEdit txtBoxCode2;
        private SimpleButton BtnSelMaterial;
        private LabelControl labelControl6;
        private DevExpress.XtraEditors.GridLookUpEdit gluProjectBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private SimpleButton BtnSelMaterial2;
        private SimpleButton BtnRecBoxDel;
        public System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Reset to "0" at the start of each SubmitBarCode2 call and set to "1" when the material
        /// came from the lookup dialog. In that case CheckReciptMaterial accepts a size the bill
        /// lacks without prompting.
        /// </summary>
        private string IsShowCheckMaterial = "0";//质检运作方式，货号是否在默认列表中显示
        private Panel panel1;
        private System.Windows.Forms.Label lblMaterialinfo;
        private System.Windows.Forms.Label lblMaterialinfo2;
        private SimpleButton BtnQty2;
        /// <summary>
        /// Used only under in rule 5: InsertData warns and beeps when a scan's barcode differs from
        /// the previous one, but still inserts it. ClearValue empties it, so the next scan starts a
        /// new comparison.
        /// </summary>
        private string LastBarcode = "";//最后一次扫描的条码
        private Label lblRecInfo2;
        private Label lblRecInfo;
        private Label lblZxRecInfo2;
        private LabelControl lblVendCustName;
        private DevExpress.XtraEditors.GridLookUpEdit gluSourceBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private LabelControl lblF10;
        private LabelControl lblSourceBillNo;
        private XtraScrollableControl pnlSourceBillNo;
        private LabelControl lblManualBillNo;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Default entry point. InitLanguage must run before InitControl because InitControl uses
        /// lblProjectNo.Text as the caption of the wave lookup column. Setting InitFormType to "0"
        /// lets CheckSourceBillNoStatus run its server check.
        /// </summary>
        public FrmWMS_MaterialStyleRec()
        {
            InitFormType = "0";
            InitializeComponent();
            InitLanguage();
            InitControl();
        }
        /// <summary>
        /// Opens the form with a wave already chosen. InitProjectBillNo runs last because it
        /// searches the wave lookup list that InitControl fills.
        /// </summary>
        public FrmWMS_MaterialStyleRec(string _ProjectBillNo)
        {
            InitFormType = "0";
            InitializeComponent();
            InitLanguage();
            InitControl();
            InitProjectBillNo(_ProjectBillNo);
        }
        /// <summary>
        /// 初始化波次号
        /// </summary>
        /// <param name="_ProjectBillNo"></param>
        void InitProjectBillNo(string _ProjectBillNo)
        {
            // Selects the given wave from the lookup's table, which is read through its DataView.
            // IsShowWmsDialog is set to "0" here and becomes "1" only when the wave is found and
            // SetProjectBillNo does not leave it at "2". An empty list or an unknown wave shows
            // the not-operable message and leaves it at "0".
            this.IsShowWmsDialog = "0";
            DataTable dt = (gluProjectBillNo.Properties.DataSource as System.Data.DataView).Table;
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                DataRow[] drs = dt.Select(" BillNo = '" + _ProjectBillNo + "' ");
                if (drs.Length != 0)
                {
                    gluProjectBillNo.Text = _ProjectBillNo;

                    // SetProjectBillNo reads BillNo, Classify, InRule, CreateBoxType and CheckType
                    // from this row, so the lookup data must carry those columns.
                    SetProjectBillNo(drs[0]);
                    if (this.IsShowWmsDialog == "2")
                    {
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
            this.IsShowWmsDialog = "1";
        }
        #region 初始化
        /// <summary>
        /// 初始化控件
        /// </summary>
        protected override void InitControl()
        {
            // Configures the controls, loads both bill lookups and wires the handlers. It runs
            // from the constructors. The handlers are added with += and never removed, so a second
            // call would attach them twice.
            BtnSelPersGroup.Visible = true;
            this.IsSendWmsTabKey = true;
            // F3 dynamic entry is usable only when the base form's IsInputQty is true;
            // Form_KeyDown also checks Enabled before calling it.
            if (!IsInputQty)
            {
                BtnQty2.Enabled = false;
            }
            //提供参数
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                // Screens less than 768 pixels high get a maximized window; larger screens keep
                // the normal size.
                this.WindowState = FormWindowState.Maximized;
            }
            else
                this.WindowState = FormWindowState.Normal;

            lblVendCustName.Text = "";
            lblManualBillNo.Text = "";
            lblRecInfo2.Text = "";
            lblZxRecInfo2.Text = "";
            string sbqty = FrmWMS_GetRes.GetInfo("WMS_MaterialRec46") + " : 0";
            FrmWMS_ScanConfirm frmconfirm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("WMS_MaterialRec45"), sbqty);
            GetSumBoxQty();
            lblMaterialinfo.Text = "";
            lblRecInfo.Text = "";
            lblMaterialinfo2.Text = "";
            // Tab headers show only when whole-box receiving is allowed; otherwise the operator
            // cannot switch pages by clicking.
            tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            txtQty2.Properties.ReadOnly = true;
            txtQty2.TabStop = false;
            if (!IsCanZXRec)
            {
                tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            }
            //初始化控件
            base.InitControl();
            // These box field, button and grid settings run after base.InitControl, so they are
            // the values that stay in effect.
            txtBoxCode.TabStop = false;
            txtBoxCode2.TabStop = false;
            BtnRecBoxDel.Visible = true;
            // The mixed-box page is the starting page, whichever page the layout selected.
            tabControl.SelectedTabPage = HxPage;
            BtnAddQty.Visible = true;
            BtnAddQty2.Visible = true;
            txtBoxCode.Properties.ReadOnly = true;
            txtBoxCode2.Properties.ReadOnly = true;
            objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");

            //GridView
            gvDetail.OptionsView.ColumnAutoWidth = false;
            // Both grids are read-only lists with footers and no sorting, filtering or column
            // menu. With sorting off, the grid rows stay in DefaultView order, which
            // LocateMaterialID depends on.
            gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvDetail.OptionsView.ShowGroupPanel = false;
            gvDetail.OptionsMenu.EnableColumnMenu = false;
            gvDetail.OptionsCustomization.AllowSort = false;
            gvDetail.OptionsView.ShowFooter = true;
            gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            gvDetail.OptionsCustomization.AllowFilter = false;
            gvDetail.OptionsBehavior.Editable = false;

            //GridView
            gvDetail2.OptionsView.ColumnAutoWidth = false;
            gvDetail2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvDetail2.OptionsView.ShowGroupPanel = false;
            gvDetail2.OptionsMenu.EnableColumnMenu = false;
            gvDetail2.OptionsCustomization.AllowSort = false;
            gvDetail2.OptionsView.ShowFooter = true;
            gvDetail2.OptionsNavigation.EnterMoveNextColumn = true;
            gvDetail2.OptionsCustomization.AllowFilter = false;
            gvDetail2.OptionsBehavior.Editable = false;
            // The Qty footer sums the column with no decimals, for example rows of 12 and 30 show
            // 42.
            if (gvDetail.Columns["Qty"] != null)
            {
                gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail2.Columns["Qty"] != null)
            {
                gvDetail2.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail2.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tabControl_SelectedPageChanged);
            tabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(tabControl_SelectedPageChanging);
            BtnPrint.Click += new EventHandler(BtnPrint_Click);
            txtUnitQty.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(txtUnitQty_EditValueChanging);
            BtnAddQty.Click += new EventHandler(BtnAddQty_Click);
            BtnAddQty2.Click += new EventHandler(BtnAddQty2_Click);
            txtBarCode2.KeyPress += new KeyPressEventHandler(txtBarCode2_KeyPress);
            txtBoxCode2.KeyPress += new KeyPressEventHandler(txtBoxCode2_KeyPress);
            //Grid不可输入数据
            gvDetail.OptionsBehavior.Editable = false;
            gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcQty.DisplayFormat.FormatString = "{0:n0}";

            CommonCls.HKControlSet.SetMaskProperty(txtQty, 0, 1, 0);
            CommonCls.HKControlSet.SetMaskProperty(txtUnitQty, 0, 1, 0);
            CommonCls.HKControlSet.SetMaskProperty(txtQty2, 0, 1, 0);

            //生成数据
            dtMaster = WMS_ScanParam.GetMaterialData2();
            // Both grids bind the same DefaultView, so a row added on either page also appears in
            // the other grid.
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();
            grdDetail2.DataSource = dtMaster.DefaultView;
            gvDetail2.BestFitColumns();
            // txtQty shows a page count of 1 times the unit quantity; with the starting unit
            // quantity "12", txtQty becomes "12".
            SetSumQty("1", txtUnitQty.Text.Trim());
            // Each mixed-box scan adds one piece unless the operator changes the quantity;
            // ClearMaterialValue puts "1" back after each submitted scan on that page.
            txtQty2.Text = "1";
            //绑定波次号对话框
            DataTable dtProjectBill = WMS_ScanParam.GetProjectBill(BillModuleCode, WMS_ScanParam.PersonnelID);
            // Wave list for this module and the signed-in personnel. The lookup shows BillNo and
            // Remark and uses BillNo as both the display value and the key.
            FrmPublic.SetLookUpEdit(dtProjectBill, "", gluProjectBillNo, "BillNo;Remark", "BillNo", "BillNo", false,
                                    lblProjectNo.Text + ";" + FrmWMS_GetRes.GetInfo("Remark"), "100;80");


            gluProjectBillNo.Properties.View.OptionsCustomization.AllowSort = false;
            gluProjectBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluProjectBillNo_CloseUp);
            gluProjectBillNo.KeyDown += new KeyEventHandler(gluProjectBillNo_KeyDown);

            // Source bills load here with an empty wave and personnel; SetProjectBillNo reloads
            // this list for the chosen wave.
            dtProjectBill = WMS_ScanParam.GetProjectSourceBill(BillModuleCode, "", "");
            // The popup is 120 pixels wider than the editor so the four columns fit.
            gluSourceBillNo.Properties.PopupFormSize = new Size(this.gluSourceBillNo.Size.Width + 120, 0);
            FrmPublic.SetLookUpEdit(dtProjectBill, "", gluSourceBillNo, "SourceBillNo;ManualBillNo;VendCustName;BillTypeName", "SourceBillNo", "SourceBillNo", false, FrmWMS_GetRes.GetInfo("WMS_MaterialRecSource"), "120;80;100;80");

            gluSourceBillNo.Properties.View.OptionsView.ColumnAutoWidth = false;
            gluSourceBillNo.Properties.View.OptionsCustomization.AllowSort = false;
            gluSourceBillNo.Properties.View.BestFitColumns();

            this.gluSourceBillNo.KeyDown += new KeyEventHandler(gluSourceBillNo_KeyDown);
            this.gluSourceBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluSourceBillNo_CloseUp);

            // Both material buttons share one handler, which checks the current page.
            this.BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);
            this.BtnSelMaterial2.Click += new EventHandler(BtnSelMaterial_Click);
            this.BtnRecBoxDel.Click += new EventHandler(BtnRecBoxDel_Click);
            this.grdDetail.Enter += grdDetail_Enter;
            this.grdDetail.Leave += grdDetail_Leave;
            this.grdDetail2.Enter += grdDetail_Enter;
            this.grdDetail2.Leave += grdDetail_Leave;
            this.chkIsPrint.KeyPress += new KeyPressEventHandler(chkIsPrint_KeyPress);
            this.BtnQty2.Click += new EventHandler(BtnQty_Click);
        }
        /// <summary>
        /// 初始化语言
        /// </summary>
        protected override void InitLanguage()
        {
            // Loads the captions from resource keys. Several messages are built from these
            // captions (for example lblProjectNo.Text followed by the not-null text), and
            // InitControl reuses lblProjectNo.Text, so this method runs before InitControl.
            base.InitLanguage();
            this.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec11");
            lblCaption.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec11");
            lblQty.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec10");
            BtnOK.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec48") + "(F12)";

            gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            gvcQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialRec10");
            gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            gvcPageQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialRec6");
            lblProjectNo.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec1");
            chkIsPrint.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec4") + "(&P)";
            lblUnitQty.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec5");
            BtnPrint.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec9") + "(F11)";

            lblQty2.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec10");
            gvcMaterialCode2.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName2.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName2.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            gvcQty2.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialRec10");
            gvcBarCode2.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            ZxPage.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec2");
            HxPage.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec3");
            BtnSelMaterial.Text = FrmWMS_GetRes.GetInfo("WmsLookupMaterial2") + "(F6)";
            BtnRecBoxDel.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialStyleRecDel2") + "(F10)";
            lblBoxCode2.Text = FrmWMS_ScanBase.GetInfo("WMS_BoxCode");
            lblBarCode2.Text = FrmWMS_ScanBase.GetInfo("MaterialBarCode");
        }

        /// <summary>
        /// 窗体事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The status text depends on the selected page and on IsCanZXRec, and both are already
            // set when the form loads.
            base.OnLoad(e);
            this.SetStatusText();
        }
        /// <summary>
        ///  窗体打开完之后进行的操作
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            // Runs once the form is visible, so the dialogs open over it. It resets to the
            // mixed-box page, asks for the receive type when whole-box receiving is allowed
            // (cancelling that dialog closes the form), then places focus.
            base.OnShown(e);
            tabControl.SelectedTabPage = this.HxPage;
            if (IsCanZXRec)
            {
                //选择收货类型
                SetSelBox();
            }
            //选择波次号类型
            SetSelProBillType();
            SetFormFocus();


        }

        /// <summary>
        /// 设置 焦点(整箱、混箱收货)
        /// </summary>
        void SetFormFocus()
        {
            // Focus follows the input order: wave first, then the source bill when one is
            // required, then on the current page the box field if it is editable, otherwise the
            // barcode field.
            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
            {
                this.gluProjectBillNo.Focus();
            }
            else if (!IsProjectBillRec)
            {
                if (this.gluSourceBillNo.Text.Trim() == string.Empty)
                {
                    this.gluSourceBillNo.Focus();
                }
                else
                {
                    if (tabControl.SelectedTabPage == this.ZxPage)
                    {
                        if (txtBoxCode.Properties.ReadOnly)
                            this.txtBarCode.Focus();
                        else
                            this.txtBoxCode.Focus();
                    }
                    else
                    {
                        if (txtBoxCode2.Properties.ReadOnly)
                            this.txtBarCode2.Focus();
                        else
                            this.txtBoxCode2.Focus();
                    }
                }
            }
            else
            {
                if (tabControl.SelectedTabPage == this.ZxPage)
                {
                    if (txtBoxCode.Properties.ReadOnly)
                        this.txtBarCode.Focus();
                    else
                        this.txtBoxCode.Focus();
                }
                else
                {
                    if (txtBoxCode2.Properties.ReadOnly)
                        this.txtBarCode2.Focus();
                    else
                        this.txtBoxCode2.Focus();
                }
            }
        }
        /// <summary>
        /// 选择整箱收货、混箱收货
        /// </summary>
        void SetSelBox()
        {
            // Receive-type choice "0" keeps the mixed-box page. Any other choice moves to the
            // whole-box page and asks for the unit quantity, and goes back to the mixed-box page
            // if that dialog is cancelled.
            FrmWMS_MaterialStyleRecType frm = new FrmWMS_MaterialStyleRecType(IsCanZXRec);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.SelBoxRecType == "0")
                {
                    tabControl.SelectedTabPage = HxPage;
                }
                else
                {
                    // Guards the page-changing handler so it does not repeat the unit quantity
                    // prompt issued just below.
                    IsOnshow = "1";
                    tabControl.SelectedTabPage = ZxPage;
                    if (!SetSelBoxUnitQty())
                    {
                        tabControl.SelectedTabPage = HxPage;
                    }
                    IsOnshow = "0";
                }
            }
            else
            {
                this.Close();
            }
        }
        /// <summary>
        /// 选择整箱数量
        /// </summary>
        /// <returns></returns>
        bool SetSelBoxUnitQty()
        {
            // Beeps, asks for a unit quantity and writes it to txtUnitQty, whose EditValueChanging
            // handler recomputes txtQty. Returns false when the dialog is cancelled so callers can
            // undo the page switch.
            try
            {
                FrmWMS_ScanBase.PlayBeep();
                FrmWMS_MaterialStyleRecUnitQty frm = new FrmWMS_MaterialStyleRecUnitQty();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    txtUnitQty.Text = frm.SelBoxUnitQty.ToString();
                    return true;
                }

                return false;
            }
            finally
            {
            }
        }
        /// <summary>
        /// 设置状态条
        /// </summary>
        protected override void SetStatusText()
        {
            // Builds the status line from the stock and personnel names plus hotkey hints. The
            // hint after Alt+C depends on whether whole-box receiving is allowed.
            if (IsCanZXRec)
            {
                if (tabControl.SelectedTabPage == ZxPage)
                {
                    lblStatus.Text = string.Format(FrmWMS_GetRes.GetInfo("StatusListCaption"), WMS_ScanParam.StockName, WMS_ScanParam.PersonnelName) +
                                        " | Alt + C :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec17") + " | " + FrmWMS_GetRes.GetInfo("WMS_MaterialRecF9");
                }
                else
                {
                    lblStatus.Text = string.Format(FrmWMS_GetRes.GetInfo("StatusListCaption"), WMS_ScanParam.StockName, WMS_ScanParam.PersonnelName) +
                                        " | Alt + C :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec17") + " | " + FrmWMS_GetRes.GetInfo("WMS_MaterialRecF9");
                }
            }
            else
            {
                if (tabControl.SelectedTabPage == ZxPage)
                {
                    lblStatus.Text = string.Format(FrmWMS_GetRes.GetInfo("StatusListCaption"), WMS_ScanParam.StockName, WMS_ScanParam.PersonnelName) +
                                        " | Alt + C :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec17") + " | Alt + F :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec97");
                }
                else
                {
                    lblStatus.Text = string.Format(FrmWMS_GetRes.GetInfo("StatusListCaption"), WMS_ScanParam.StockName, WMS_ScanParam.PersonnelName) +
                                        " | Alt + C :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec17") + " | Alt + F :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec97");
                }
            }
            // Measures the text with a hidden auto-size label in the same font. Text wider than
            // 785 pixels gets a two-line status bar (panel 40, label 35 high); otherwise it gets
            // one line (23 and 17).
            System.Windows.Forms.Label lbl4 = new System.Windows.Forms.Label();
            lbl4.Font = lblStatus.Font;
            lbl4.Text = lblStatus.Text;
            lbl4.Visible = false;
            pnlBottom.Controls.Add(lbl4);
            lbl4.AutoSize = true;
            if (lbl4.Size.Width > 785)
            {
                this.pnlStatus.Size = new System.Drawing.Size(794, 40);
                this.lblStatus.Size = new System.Drawing.Size(785, 35);
            }
            else
            {
                this.pnlStatus.Size = new System.Drawing.Size(794, 23);
                this.lblStatus.Size = new System.Drawing.Size(785, 17);
            }
            lbl4 = null;
        }
        /// <summary>
        /// 选择波次类型
        /// </summary>
        void SetSelProBillType()
        {
            if (!string.IsNullOrEmpty(this.ProBillNo))
            {
                if (WMS_ScanParam.CheckProjectBillInIsFinied(ProBillNo) == 2)
                {
                }
            }
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 在描述框中进行保存操作时，先对数据进行检测
        /// </summary>
        /// <returns></returns>
        private bool ConfirmData()
        {
            // Last check before saving, called from BtnOK_Click. Returns false with no message
            // when there are no rows or the total is not above zero. When over-receiving is not
            // allowed, each row is rechecked against the bill. Otherwise it beeps, shows the total
            // (rows of 5 and 7 give ": 12") and returns true only on OK.
            lblMessageBox.Text = "";

            if (dtMaster == null)
            {
                return false;
            }

            if (dtMaster.Rows.Count == 0)
            {
                return false;
            }
            //判断收到货数量
            string sumqty = dtMaster.Compute("Sum(Qty)", "").ToString();
            // The sum includes every row, negative ones too. Compute returns DBNull when no Qty
            // has a value, and that becomes an empty string here.
            if (sumqty.IsNullOrEmpty())
            {
                return false;
            }
            decimal dqrecqty = 0;
            if (Convert.ToDecimal(sumqty) > 0)
            {
                dqrecqty = Convert.ToDecimal(sumqty);
            }
            if (dqrecqty <= 0)
            {
                return false;
            }
            if (ProInMoreRec == "0")
            {
                if (!CheckConfirmQtyIsRec())
                {
                    return false;
                }
            }

            string sbqty = FrmWMS_GetRes.GetInfo("WMS_MaterialRec46") + " : " + dqrecqty.ToString("#0");
            FrmWMS_ScanConfirm frmconfirm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("WMS_MaterialRec45"), sbqty);
            FrmWMS_ScanBase.PlayBeep();
            if (frmconfirm.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 在点击OK按钮时进行数据的保存操作前对数据有效性进行检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnOK_Click(object sender, System.EventArgs e)
        {
            // Save path. Box or storer codes are checked first, then the source bill status, then
            // the confirmation in ConfirmData, so the operator is asked only after the data
            // passes. Rules 5 and 6 check the accepted storer with CheckRemoveableStorer4Rec;
            // other rules run CheckBoxCodeIsExists in save mode over all rows.
            if (dtMaster == null)
            {
                return;
            }

            if (dtMaster.Rows.Count == 0)
            {
                return;
            }

            lblMessageBox.Text = "";
            if ((ProInRule == "5") || (ProInRule == "6"))
            {
                if (!WMS_ScanParam.CheckRemoveableStorer4Rec(BoxCode))
                {
                    return;
                }
            }
            else
            {
                if (!CheckBoxCodeIsExists(1, ""))
                {
                    return;
                }
            }

            if (!CheckSourceBillNoStatus(SourceBillNo, SourceBillTypeID))
            {
                return;
            }
            if (!ConfirmData())
            {
                return;
            }
            // After the base handling, a copy of the rows is sent so dtMaster is not moved into
            // the DataSet built in SumConsignee. Totals are refreshed whether or not the save
            // returned a box ID.
            base.BtnOK_Click(sender, e);
            SumConsignee(dtMaster.Copy());
            GetSumBoxQty();
        }
        /// <summary>
        /// 波次号超波次收货检查
        /// </summary>
        /// <returns></returns>
        private bool CheckConfirmQtyIsRec()
        {
            // Checks each row's own quantity (empty counts as 0) against the bill through
            // CheckProjectBillRecQtyIsRec and stops at the first row refused.
            string _MaterialID = "";
            string _SizeID = "";
            string _MaterialCode = "";
            string _SizeName = "";
            foreach (DataRow dr in dtMaster.Rows)
            {
                _MaterialID = dr["MaterialID"].ToString();
                _SizeID = dr["SizeID"].ToString();
                _MaterialCode = dr["MaterialCode"].ToString();
                _SizeName = dr["SizeName"].ToString();
                decimal qty = 0;
                string tmpqty = dr["Qty"].ToString();
                if (!string.IsNullOrEmpty(tmpqty))
                {
                    qty = Convert.ToDecimal(tmpqty);
                }
                if (!WMS_ScanParam.CheckProjectBillRecQtyIsRec(ProBillNo, SourceBillNo, SourceBillTypeID, _MaterialID, _SizeID, _MaterialCode, _SizeName, qty))
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 整箱收货，增加数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddQty_Click(object sender, EventArgs e)
        {
            // F5 or a click switches whole-box receiving between adding and subtracting.
            lblMessageBox.Text = "";
            SetAddQty(IsAddQty);
        }
        /// <summary>
        /// 设置窗体的单位数量是否允许修改
        /// </summary>
        void SetAddQty(bool isaddqty)
        {
            // Takes the current mode and switches to the other: true becomes false with image 0,
            // false becomes true with image 1. Passing false therefore forces add mode.
            if (isaddqty)
            {
                IsAddQty = false;
                BtnAddQty.ImageIndex = 0;
            }
            else
            {
                IsAddQty = true;
                BtnAddQty.ImageIndex = 1;
            }
        }
        /// <summary>
        /// 混箱收货，增加数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAddQty2_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";
            SetAddQty2(IsAddQty2);
        }
        /// <summary>
        /// 设置窗体的是否增加数量
        /// </summary>
        void SetAddQty2(bool isaddqty)
        {
            // Same toggle for the mixed-box page; SubmitBarCode2 calls SetAddQty2(false) to return
            // to add mode after a scan. The button text is reset to "(F5)" in both branches.
            if (isaddqty)
            {
                IsAddQty2 = false;
                BtnAddQty2.ImageIndex = 0;
                BtnAddQty2.Text = "(F5)";
            }
            else
            {
                IsAddQty2 = true;
                BtnAddQty2.ImageIndex = 1;
                BtnAddQty2.Text = "(F5)";
            }
        }
        /// <summary>
        /// 切换方式 1-整箱  2-混箱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // Runs before a page switch. Unless IsOnshow is "1", unsaved rows trigger a prompt:
            // yes saves through BtnOK_Click and cancels the switch; no lets the switch go ahead,
            // and SelectedPageChanged then discards the rows. Leaving the mixed-box page for the
            // whole-box page also asks for the unit quantity, and cancelling that cancels the
            // switch.
            if (IsOnshow == "0")
            {
                this.lblMessageBox.Text = "";
                if (dtMaster != null)
                {
                    if (dtMaster.Rows.Count > 0)
                    {
                        if (WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("WMS_MaterialRec26")))
                        {
                            BtnOK_Click(sender, e);

                            e.Cancel = true;
                            return;
                        }
                    }
                }
                if (tabControl.SelectedTabPage == HxPage)
                {
                    if (!SetSelBoxUnitQty())
                    {
                        SetFormFocus();
                        e.Cancel = true;
                    }
                }
            }
        }
        /// <summary>
        /// After a switch the list starts over with a new table. Field values are cleared, the new
        /// page's grid is bound, and focus and status text follow the new page.
        /// </summary>
        void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            this.lblMessageBox.Text = "";
            dtMaster = WMS_ScanParam.GetMaterialData2();
            ClearAllValue();
            if (tabControl.SelectedTabPage == ZxPage)
            {
                grdDetail.DataSource = dtMaster.DefaultView;
                gvDetail.BestFitColumns();
                SetFormFocus();
            }
            else
            {
                grdDetail2.DataSource = dtMaster.DefaultView;
                gvDetail2.BestFitColumns();
                SetFormFocus();
            }
            SetStatusText();
        }
        /// <summary>
        /// 打印标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // Opens the label reprint dialog for this module; the current scan list plays no part.
            lblMessageBox.Text = "";
            FrmWMS_PrintLabel frm = new FrmWMS_PrintLabel(BillModuleCode);
            frm.ShowDialog();
        }
        /// <summary>
        /// 打开货号列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            // On the mixed-box page this opens the material lookup through SubmitBarCode2 type 1
            // instead of reading the barcode field.
            lblMessageBox.Text = "";
            if (tabControl.SelectedTabPage == ZxPage)
            {
            }
            else
            {
                SubmitBarCode2(1, "");
            }
        }
        /// <summary>
        /// 查看收货信息、整箱收货删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnRecBoxDel_Click(object sender, EventArgs e)
        {
            // Shows the received boxes of the current wave for review or deletion; GetSumBoxQty
            // decides whether the button is enabled.
            FrmWMS_MaterialStyleRecDel frm = new FrmWMS_MaterialStyleRecDel(ProBillNo);
            frm.ShowDialog();
        }
        private void BtnQty_Click(object sender, EventArgs e)
        {
            // F3 entry: SubmitBarCode2 type 9 opens a dialog that returns material, size, barcode
            // and a signed quantity.
            lblMessageBox.Text = "";
            if (tabControl.SelectedTabPage == HxPage)
            {
                SubmitBarCode2(9, "");
            }
        }
        /// <summary>
        /// Closes at once when nothing is scanned; otherwise the unsaved rows are dropped only
        /// after the operator confirms.
        /// </summary>
        protected override void BtnExit_Click(object sender, EventArgs e)
        {
            if (dtMaster == null)
            {
                this.Close();
                return;
            }

            if (dtMaster.Rows.Count == 0)
            {
                this.Close();
                return;
            }

            if (WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_ScanBase.GetInfo("IsWorking_SureExit")))
            {
                this.Close();
                return;
            }
        }
        #endregion

        #region 波次区
        /// <summary>
        /// 波次号的回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gluProjectBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter checks the typed wave. Empty text, or a wave the server check rejects, keeps
            // focus here. A wave missing from this operator's lookup list clears everything, a
            // different wave is applied by SetProjectBillNo, and the current wave only moves focus
            // to the source bill.
            if (e.KeyCode == Keys.Enter)
            {
                lblMessageBox.Text = "";
                if (gluProjectBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                    gluProjectBillNo.Focus();
                }
                else if (!WMS_ScanParam.CheckProjectBillIsExists(gluProjectBillNo.Text.Trim(), lblProjectNo.Text.Trim(), "In"))
                {
                    gluProjectBillNo.Focus();
                }
                else
                {
                    // The lookup table is searched with the typed text passed through
                    // WMS_ScanParam.SF.
                    DataRow[] drBill = (gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + WMS_ScanParam.SF(gluProjectBillNo.Text.Trim()) + "' ");
                    if (drBill.Length == 0)
                    {
                        ClearAllData();
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    }
                    else if (drBill[0]["BillNo"].ToString() != ProBillNo)
                        SetProjectBillNo(drBill[0]);
                    else
                        gluSourceBillNo.Focus();
                }
            }
        }
        /// <summary>
        /// 波次号选择完之后进行操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gluProjectBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // Only a row picked in the popup counts; Cancel, Immediate and ButtonClick closes are
            // ignored. The key value is turned into a row index, then into a grid row handle, to
            // reach the DataRow.
            lblMessageBox.Text = "";
            if ((e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.Cancel)
                && (e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.Immediate)
                && e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.ButtonClick)
            {
                if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
                {
                    DevExpress.XtraEditors.GridLookUpEdit pEdit = sender as DevExpress.XtraEditors.GridLookUpEdit;
                    int pKeyIndex = pEdit.Properties.View.GetRowHandle(pEdit.Properties.GetIndexByKeyValue(e.Value));
                    System.Data.DataRow dr = pEdit.Properties.View.GetDataRow(pKeyIndex);
                    if (dr != null)
                    {
                        SetProjectBillNo(dr);
                    }
                }
            }
        }
        /// <summary>
        /// 设置波次号信息
        /// </summary>
        /// <param name="dr"></param>
        void SetProjectBillNo(DataRow dr)
        {
            // Applies a wave row. It stores the number, classify and in rule, and sets box-code
            // handling, source bill mode and printing from the row's columns, then checks whether
            // the wave can still be received. On success it reloads totals, the over-receive flag
            // and the wave's source bills, clears the chosen source bill and moves focus; on
            // failure ClearAllData wipes the wave.
            if (dr != null)
            {
                ClearAllValue();
                ProBillNo = dr["BillNo"].ToString();
                ProClassify = dr["Classify"].ToString();
                ProInRule = dr["InRule"].ToString();
                BtnPrint.Visible = true;
                chkIsPrint.Visible = true;
                // Defaults for operator-typed box codes; CreateBoxType "0" below switches to
                // system codes and locks the box fields.
                IsSysCode = false;
                txtBoxCode.Properties.ReadOnly = false;
                txtBoxCode2.Properties.ReadOnly = false;
                txtBoxCode.TabStop = true;
                txtBoxCode2.TabStop = true;
                lblBoxCode2.Text = FrmWMS_ScanBase.GetInfo("WMS_BoxCode");
                if (dr["CreateBoxType"].ToString() == "0")
                {
                    IsSysCode = true;
                    txtBoxCode.Properties.ReadOnly = true;
                    txtBoxCode2.Properties.ReadOnly = true;
                    txtBoxCode.TabStop = false;
                    txtBoxCode2.TabStop = false;
                }
                // Rules 5 and 6 relabel the box field as a storer code and hide label printing.
                if (("5" == ProInRule) || ("6" == ProInRule))
                {
                    lblBoxCode2.Text = FrmWMS_ScanBase.GetInfo("MaterialStorerCode");
                    BtnPrint.Visible = false;
                    chkIsPrint.Visible = false;
                }

                if (dr["CheckType"].ToString() == "0")
                {
                    IsProjectBillRec = true;
                    pnlSourceBillNo.Visible = false;
                }
                else
                {
                    IsProjectBillRec = false;
                    pnlSourceBillNo.Visible = true;
                }
                // ProBillNo and IsProjectBillRec must already be set, because the check reads
                // both.
                if (!CheckProBillNoIsCanProRec())
                {
                    ClearAllData();
                }
                else
                {
                    GetSumBoxQty();
                    // A non-empty wave makes CheckIsCanMoreRec decide by the wave's own setting.
                    ProInMoreRec = CheckIsCanMoreRec(ProBillNo, null);
                    DataTable dt = WMS_ScanParam.GetProjectSourceBill(BillModuleCode, ProBillNo, WMS_ScanParam.PersonnelID);
                    gluSourceBillNo.Properties.DataSource = dt.DefaultView;
                    gluSourceBillNo.Properties.View.BestFitColumns();
                    gluSourceBillNo.Text = "";
                    SourceBillNo = "";
                    this.lblVendCustName.Text = "";
                    this.lblManualBillNo.Text = "";
                    if (IsProjectBillRec)
                    {
                        SetBoxCodeFocus();
                    }
                    else
                    {
                        this.gluSourceBillNo.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// 检查波次波次是否完成收货或校验通
        /// </summary>
        /// <returns></returns>
        private bool CheckProBillNoIsCanProRec()
        {
            // Applies only to wave receiving; source bill mode passes. It refuses, with a message,
            // when system parameter WM0001 is "1" and the wave already has a receipt, or when
            // CheckProjectBillInIsFinied returns 2 for the wave.
            if (IsProjectBillRec)
            {
                string rs = WMS_ScanParam.GetWmsSysParamValue("WM0001");
                if (rs == "1")
                {
                    if (WMS_ScanParam.CheckProjectBillIsHaveReceipt(ProBillNo))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialRecPro1"));
                        return false;
                    }
                }
                if (!string.IsNullOrEmpty(ProBillNo))
                {
                    if (WMS_ScanParam.CheckProjectBillInIsFinied(ProBillNo) == 2)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialRecPro2"));
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion
        /// <summary>
        /// 来源单号检验----开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gluSourceBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the source bill works like the wave handler. Empty text gives a message, a
            // number missing from the wave's source list clears the source bill, a new number is
            // applied, and the current number moves focus to the box or barcode field.
            if (e.KeyCode == Keys.Enter)
            {
                lblMessageBox.Text = "";
                if (gluSourceBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text.Trim() + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                    gluSourceBillNo.Focus();
                }
                else
                {
                    // The source lookup holds only bills loaded for the current wave by
                    // SetProjectBillNo.
                    DataRow[] drBill = (gluSourceBillNo.Properties.DataSource as DataView).Table.Select(" SourceBillNo = '" + WMS_ScanParam.SF(gluSourceBillNo.Text.Trim()) + "' ");
                    if (drBill.Length == 0)
                    {
                        SetSourceNoNull();
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProSourceNoISNoOperate"));
                    }
                    else if (drBill[0]["SourceBillNo"].ToString() != SourceBillNo)
                        SetSourceBillNo(drBill[0]);
                    else
                        SetBoxCodeFocus();
                }
            }
        }
        /// <summary>
        /// 来源单号检验----结束 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gluSourceBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // A picked row is applied. If SetSourceBillNo then cleared SourceBillNo because the
            // status check failed, the editor value is blanked too. Picking an empty value resets
            // the source bill and falls back to the wave's over-receive setting.
            lblMessageBox.Text = "";
            if ((e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.Cancel)
                && (e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.Immediate)
                && e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.ButtonClick)
            {
                if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
                {
                    DevExpress.XtraEditors.GridLookUpEdit pEdit = sender as DevExpress.XtraEditors.GridLookUpEdit;
                    int pKeyIndex = pEdit.Properties.View.GetRowHandle(pEdit.Properties.GetIndexByKeyValue(e.Value));
                    System.Data.DataRow dr = pEdit.Properties.View.GetDataRow(pKeyIndex);
                    if (dr != null)
                    {
                        SetSourceBillNo(dr);
                        if (string.IsNullOrEmpty(SourceBillNo))
                        {
                            e.Value = string.Empty;
                        }
                    }
                }
                else
                {
                    SourceBillNo = "";
                    SourceBillTypeID = "";
                    SourceVendCustID = "";
                    lblVendCustName.Text = "";
                    lblManualBillNo.Text = "";
                    ClearAllValue();
                    GetSumBoxQty();
                    ProInMoreRec = CheckIsCanMoreRec(ProBillNo, null);
                    gluSourceBillNo.Focus();
                }
            }
        }

        /// <summary>
        /// 设置来源单号信息
        /// </summary>
        /// <param name="dr"></param>
        void SetSourceBillNo(DataRow dr)
        {
            // Stores the source bill number, type and vendor, then asks the server whether the
            // bill can be received. On failure SetSourceNoNull clears it. On success it shows the
            // vendor and manual bill number, starts a new scan table, refreshes totals and takes
            // the over-receive flag from the source bill type.
            if (dr != null)
            {
                SourceBillNo = dr["SourceBillNo"].ToString();
                SourceBillTypeID = dr["SourceBillTypeID"].ToString();
                SourceVendCustID = dr["VendCustID"].ToString();
                gluSourceBillNo.Text = SourceBillNo;
                string VendCustName = dr["VendCustName"].ToString();
                string ManualBillNo = dr["ManualBillNo"].ToString();

                if (!CheckSourceBillNoStatus(SourceBillNo, SourceBillTypeID))
                {
                    SetSourceNoNull();
                }
                else
                {
                    lblVendCustName.Text = FrmWMS_GetRes.GetInfo("vendCustname") + ": " + VendCustName;
                    lblManualBillNo.Text = FrmWMS_GetRes.GetInfo("ManualBillNo") + ": " + ManualBillNo;
                    ClearAllValue();
                    dtMaster = WMS_ScanParam.GetMaterialData2();
                    grdDetail.DataSource = dtMaster.DefaultView;
                    grdDetail2.DataSource = dtMaster.DefaultView;
                    grdDetail.DataSource = null;
                    grdDetail2.DataSource = null;
                    GetSumBoxQty();
                    // Passing null for the wave makes CheckIsCanMoreRec decide by source bill type
                    // alone: it returns "1" only for Pur_Receipt or Inv_MovOut, compared
                    // case-insensitively, and only when WM0002 is "1".
                    ProInMoreRec = CheckIsCanMoreRec(null, SourceBillTypeID);
                    SetBoxCodeFocus();
                }
            }
        }
        /// <summary>
        /// 编码类型检验
        /// </summary>
        void SetBoxCodeFocus()
        {
            // On the current page, focuses the box field when the operator types box codes and the
            // barcode field when the system assigns them.
            if (tabControl.SelectedTabPage == ZxPage)
            {
                if (!IsSysCode)
                {
                    txtBoxCode.Focus();
                }
                else
                {
                    txtBarCode.Focus();
                }
            }
            else
            {
                if (!IsSysCode)
                {
                    txtBoxCode2.Focus();
                }
                else
                {
                    txtBarCode2.Focus();
                }
            }
        }
        /// <summary>
        /// 检验来源单号状态
        /// </summary>
        /// <param name="SourceBillNo"></param>
        /// <param name="SourceBillTypeID"></param>
        /// <returns></returns>
        bool CheckSourceBillNoStatus(string SourceBillNo, string SourceBillTypeID)
        {
            //调用存储过程检验来源单状态
            if (this.InitFormType == "0")
            {
                // The parameters hide the fields of the same names, so the values passed in are
                // checked, together with the ProBillNo field. The server check runs only when
                // InitFormType is "0"; the method then sets it to "0", so any other value skips
                // the check once.
                if (!WMS_ProjectTask.CheckCallProjectTask("0", ProBillNo, SourceBillNo, SourceBillTypeID,
                    "1", "0"))
                {
                    return false;
                }
            }
            this.InitFormType = "0";
            return true;
        }
        /// <summary>
        /// 设置来源单号状态
        /// </summary>
        void SetSourceNoNull()
        {
            // Clears the source bill fields and labels, unbinds the whole-box grid and resets box
            // and material values through ClearAllValue, which also decides where focus ends.
            gluSourceBillNo.Text = "";
            lblVendCustName.Text = "";
            lblManualBillNo.Text = "";
            SourceBillNo = "";
            SourceBillTypeID = "";
            grdDetail.DataSource = null;
            gvDetail.BestFitColumns();
            gluSourceBillNo.Focus();
            ClearAllValue();
        }

        /// <summary>
        /// 回车时，进行清空货品数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtQty2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In subtract mode, Enter in the quantity field checks that the row for the last
            // barcode would not drop below zero. A row holding 3 with 5 entered gives -2, so the
            // message shows 3 and focus stays here. Otherwise focus moves to the barcode field.
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                if (!IsAddQty2)
                {
                    if (dtMaster != null)
                    {
                        if (dtMaster.Rows.Count > 0)
                        {
                            decimal _Qty = 0;
                            if (txtQty2.Text.Trim() != string.Empty)
                            {
                                _Qty = Convert.ToDecimal(txtQty2.Text.Trim());
                            }
                            _Qty = decimal.Negate(_Qty);
                            DataRow[] drs = dtMaster.Select(" BarCode = '" + BarCode + "' ");
                            if (drs.Length != 0)
                            {
                                decimal mQty = 0;
                                if (drs[0]["Qty"] != null && drs[0]["Qty"].ToString() != string.Empty)
                                {
                                    mQty = Convert.ToDecimal(drs[0]["Qty"].ToString());
                                    if ((mQty + _Qty) < 0)
                                    {
                                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialRec16"), mQty.ToString()));

                                        txtQty2.Focus();
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                txtBarCode2.Focus();
            }
        }
        /// <summary>
        /// Enter moves from the unit quantity to the barcode field and beeps.
        /// </summary>
        private void txtUnitQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                txtBarCode.Focus();
                txtBarCode.SelectAll();
                FrmWMS_ScanBase.PlayBeep();
            }
        }
        /// <summary>
        /// 回车时，检验箱号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBoxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Whole-box Enter handler; it acts only when the operator types box codes. It requires
            // a wave and, in source bill mode, a source bill. The code must pass
            // CheckBoxCodeIsExists and match the box of any rows already scanned
            // (case-insensitive), so one list holds one box. The accepted code is stored
            // upper-cased.
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                if (!IsSysCode)
                {
                    if (gluProjectBillNo.Text.Trim() == string.Empty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                        gluProjectBillNo.Focus();
                        ClearAllData();
                        return;
                    }
                    if (!WMS_ScanParam.CheckProjectBillIsExists(gluProjectBillNo.Text.Trim(), lblProjectNo.Text.Trim(), "In"))
                    {
                        gluProjectBillNo.Focus();
                        return;
                    }
                    if (!IsProjectBillRec)
                    {
                        if (gluSourceBillNo.Text.Trim() == string.Empty)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                            gluSourceBillNo.Focus();
                            ClearAllData2();
                            return;
                        }
                    }
                    if (txtBoxCode.Text.Trim() == string.Empty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                        txtBoxCode.Focus();
                        return;
                    }
                    if (!(CheckBoxCodeIsExists(0, txtBoxCode.Text.Trim())))
                    {
                        txtBoxCode.Focus();
                        txtBoxCode.SelectAll();
                        return;
                    }
                    // The first row's BoxCode stands for the box of the whole list.
                    if (dtMaster.Rows.Count > 0)
                    {
                        if (dtMaster.Rows[0]["BoxCode"].ToString().ToUpper() != txtBoxCode.Text.Trim().ToUpper())
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialRec47"));
                            return;
                        }
                    }

                    BoxCode = txtBoxCode.Text.Trim().ToUpper();
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                    FrmWMS_ScanBase.PlayBeep();
                }

            }
        }
        /// <summary>
        /// 回车时，检验箱号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBoxCode2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Mixed-box Enter handler. The checks run in this order: non-empty code, same box as
            // the rows already scanned, a known wave, a source bill when required, then the rule 5
            // or 6 storer checks or the box checks for operator codes. Only a code that passes is
            // stored in BoxCode, and focus then moves to the barcode field.
            if (e.KeyChar != '\r')
            {
                return;
            }
            lblMessageBox.Text = "";
            if (txtBoxCode2.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode2.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                txtBoxCode2.Focus();
                return;
            }
            else
            {
                // Rows already scanned fix the box; a different code is refused until the list is
                // saved or cleared.
                if (dtMaster.Rows.Count > 0)
                {
                    if (dtMaster.Rows[0]["BoxCode"].ToString().ToUpper() != txtBoxCode2.Text.Trim().ToUpper())
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialRec47"));
                        return;
                    }
                }
            }
            if (FrmWMS_ScanBase.isNull(ProBillNo) || FrmWMS_ScanBase.isNull(this.gluProjectBillNo.Text))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                this.gluProjectBillNo.Focus();
                ClearAllData();
                return;
            }
            if (!WMS_ScanParam.CheckProjectBillIsExists(gluProjectBillNo.Text.Trim(), lblProjectNo.Text.Trim(), "In"))
            {
                gluProjectBillNo.Focus();
                return;
            }
            if (!IsProjectBillRec)
            {
                if (gluSourceBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                    gluSourceBillNo.Focus();
                    ClearAllData2();
                    return;
                }
            }
            string _BoxCode = txtBoxCode2.Text.Trim();
            if (("5" == ProInRule) || ("6" == ProInRule))
            {
                this.lblMessageBox.Text = "";
                // Storer check result: -2 shows the not-exists message, and -1 and -3 show their
                // own messages; all three keep focus here. Zero or above continues.
                int flag = WMS_ScanParam.CheckRecStorerAndInv(_BoxCode);
                if (flag == -2)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, this.lblBoxCode2.Text + "[" + _BoxCode + "]" + HKMsgInfo.GetResString(HKTipInfo.NOTEXISTS));
                    txtBoxCode2.Focus();
                    txtBoxCode2.SelectAll();
                }
                else if (flag == -1)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode2.Text + "[" + _BoxCode + "]" + FrmWMS_ScanBase.GetInfo("IsNotRemovableStorer"));
                    txtBoxCode2.Focus();
                    txtBoxCode2.SelectAll();
                }
                else if (flag == -3)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode2.Text + "[" + _BoxCode + "]" + FrmWMS_ScanBase.GetInfo("NoDownCanNotReceive"));
                    txtBoxCode2.Focus();
                    txtBoxCode2.SelectAll();
                }
                else
                {
                    // A positive result asks whether to continue under rule 5; rule 6 continues
                    // without asking. In both rules the storer must not already be used by this
                    // wave.
                    if (flag > 0)
                    {
                        if (ProInRule == "5")
                        {
                            if (!WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_ScanBase.GetInfo("StorerInvNotNull_IsContinueRecieve")))
                            {
                                txtBoxCode2.Focus();
                                txtBoxCode2.SelectAll();
                                return;
                            }
                        }
                    }

                    if (!CheckStorerCodeIsExists(gluProjectBillNo.Text.Trim(), _BoxCode))
                    {
                        txtBoxCode2.Focus();
                        txtBoxCode2.SelectAll();
                        return;
                    }
                    BoxCode = _BoxCode.ToUpper();
                    txtBarCode2.Focus();
                    txtBarCode2.SelectAll();
                    FrmWMS_ScanBase.PlayBeep();
                }
            }

            else if (!IsSysCode)
            {
                // Operator box codes go through CheckBoxCodeIsExists. With system codes and no
                // storer rule, Enter here stores nothing.
                if (!(CheckBoxCodeIsExists(0, txtBoxCode2.Text.Trim())))
                {
                    txtBoxCode2.Focus();
                    txtBoxCode2.SelectAll();
                    return;
                }
                BoxCode = txtBoxCode2.Text.Trim().ToUpper();
                txtBarCode2.Focus();
                txtBarCode2.SelectAll();
                FrmWMS_ScanBase.PlayBeep();
            }
        }
        /// <summary>
        /// Enter submits the scanned barcode as type 0.
        /// </summary>
        private void txtBarCode2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)			//回车进行保存
            {
                lblMessageBox.Text = "";
                SubmitBarCode2(0, "");
            }
        }
        /// <summary>
        /// Single entry point for mixed-box scans. Type 0 reads the barcode field, 1 opens the
        /// material lookup, 2 opens it seeded with an unknown barcode passed from InsertData, and 9
        /// opens the quantity dialog. Wave, box code, source bill and barcode are checked first.
        /// The quantity is then signed by the add/subtract mode and InsertData updates dtMaster;
        /// success rebinds the grid, selects the row and returns to add mode.
        /// </summary>
        void SubmitBarCode2(int type, string _ConfirmBarCode)
        {
            if (FrmWMS_ScanBase.isNull(ProBillNo) || FrmWMS_ScanBase.isNull(this.gluProjectBillNo.Text))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                this.gluProjectBillNo.Focus();
                ClearAllData();
                return;
            }
            // Operator box codes need a box before any product; system codes allow an empty box
            // field.
            if ((!IsSysCode) && (txtBoxCode2.Text.Trim() == string.Empty))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode2.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                txtBoxCode2.Focus();
                return;
            }

            if (!IsProjectBillRec)
            {
                if (gluSourceBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                    gluSourceBillNo.Focus();
                    ClearAllData2();
                    return;
                }
            }
            if ((type == 0) && (txtBarCode2.Text.Trim() == string.Empty))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode2.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                txtBarCode2.Focus();
                return;
            }
            if (("5" == ProInRule) || ("6" == ProInRule))
            {
                if (txtBoxCode2.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode2.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                    this.txtBoxCode2.Focus();
                    this.txtBoxCode2.SelectAll();
                    return;
                }
                // Under the storer rules the field must still hold the storer accepted on Enter.
                if (txtBoxCode2.Text.Trim().ToUpper() != BoxCode.ToUpper())
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblBoxCode2.Text.Trim()));
                    this.txtBoxCode2.Focus();
                    this.txtBoxCode2.SelectAll();
                    return;
                }
            }
            else if (!IsSysCode)
            {
                if (txtBoxCode2.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode2.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                    this.txtBoxCode2.Focus();
                    this.txtBoxCode2.SelectAll();
                    return;
                }
                // A code typed without Enter is validated so its own error shows first, but
                // scanning is refused until the operator confirms it in the box field, which
                // updates BoxCode.
                if (txtBoxCode2.Text.Trim().ToUpper() != BoxCode.ToUpper())
                {
                    if (!CheckBoxCodeIsExists(0, txtBoxCode2.Text.Trim()))
                    {
                        txtBoxCode2.Focus();
                        txtBoxCode2.SelectAll();
                        return;
                    }
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblBoxCode2.Text.Trim()));
                    this.txtBoxCode2.Focus();
                    this.txtBoxCode2.SelectAll();
                    return;
                }
                // The accepted box is checked again against the server on each scan.
                if (!CheckBoxCodeIsExists(0, BoxCode))
                {
                    txtBoxCode2.Focus();
                    txtBoxCode2.SelectAll();
                    return;
                }
            }
            // Mode on entry; the finally block compares against it.
            bool Isadd = IsAddQty2;
            try
            {
                string _MaterialID = string.Empty;
                string _SizeID = string.Empty;
                decimal _Qty = 0;
                decimal _PageQty = 0;
                IsShowCheckMaterial = "0";
                //-------检验条码
                if ((type == 1) || (type == 2))
                {
                    FrmWMS_LookupMaterial frmBarCode = new FrmWMS_LookupMaterial(ProBillNo, _ConfirmBarCode);
                    try
                    {
                        // The lookup checks picks through CheckReciptMaterial, so the same bill
                        // rules apply as for scans.
                        frmBarCode.CheckReciptMaterialSize = new FrmWMS_LookupMaterial.Check_ReciptMaterial(CheckReciptMaterial);
                        if (frmBarCode.ShowDialog() == DialogResult.OK)
                        {
                            _MaterialID = frmBarCode.drResult["MaterialID"].ToString();
                            _SizeID = frmBarCode.drResult["SizeID"].ToString();
                            // Type 2 keeps the barcode the operator scanned; type 1 takes the
                            // barcode of the chosen row.
                            if (_ConfirmBarCode.IsNullOrEmpty())
                            {
                                txtBarCode2.Text = frmBarCode.drResult["BarCode"].ToString();
                            }
                            else
                            {
                                txtBarCode2.Text = _ConfirmBarCode;
                            }
                            IsShowCheckMaterial = "1";
                        }
                        else
                        {
                            return;
                        }
                    }
                    finally
                    {
                        frmBarCode.Dispose();
                        frmBarCode = null;
                    }
                }
                else if (type == 9)//动态录入
                {
                    // The dialog gets a copy, so changes it makes to that table do not reach
                    // dtMaster.
                    FrmWMS_ScanBarCodeQty FrmScanQty = new FrmWMS_ScanBarCodeQty(ProBillNo, dtMaster.Copy());
                    try
                    {
                        if (FrmScanQty.ShowDialog() == DialogResult.OK)
                        {
                            _MaterialID = FrmScanQty.MaterialID;
                            _SizeID = FrmScanQty.SizeID;
                            txtBarCode2.Text = FrmScanQty.BarCode;
                            _Qty = FrmScanQty.Qty;
                            // The sign of the dialog quantity sets the mode. The quantity itself
                            // is passed on unchanged, because the negation below is skipped for
                            // type 9: -2 switches to subtract mode and InsertData gets -2.
                            if (_Qty > 0)
                            {
                                IsAddQty2 = true;
                            }
                            else
                            {
                                IsAddQty2 = false;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    finally
                    {
                        FrmScanQty.Dispose();
                        FrmScanQty = null;
                    }
 
                }
                // Other types use txtQty2; in subtract mode "3" becomes -3, and an empty field
                // gives 0.
                if (type != 9)
                {
                    if (txtQty2.Text.Trim() != string.Empty)
                    {
                        _Qty = Convert.ToDecimal(txtQty2.Text.Trim());
                    }
                    if (!IsAddQty2)
                    {
                        _Qty = decimal.Negate(_Qty);
                    }
                }
                //------保存数据
                if (InsertData(type, txtBarCode2.Text.Trim(), _MaterialID, _SizeID, BoxCode, IsSysCode, _Qty, _PageQty))
                {
                    if (dtMaster != null)
                    {
                        grdDetail2.DataSource = dtMaster.DefaultView;
                    }
                    else
                    {
                        grdDetail2.DataSource = null;
                    }
                    gvDetail2.BestFitColumns();
                    // LocateMaterialID uses the MaterialID and SizeID fields set by
                    // InsertMaterialData, which also cover types 0 and 2, where the local IDs stay
                    // empty.
                    LocateMaterialID(MaterialID, SizeID);
                    ClearMaterialValue();
                    this.txtBarCode2.Focus();
                    // Returns to add mode after each accepted scan, so a subtraction applies to
                    // one scan only.
                    SetAddQty2(false);
                    FrmWMS_ScanBase.PlayBeep();
                }
                else
                {
                    // On failure the barcode is cleared and the field refocused for the next scan.
                    ClearMaterialValue();
                    txtBarCode2.Focus();
                    txtBarCode2.SelectAll();
                }
            }
            finally
            {
                // If the mode differs from its value on entry, it ends in add mode. This undoes a
                // subtract mode set by the type 9 dialog when the insert fails.
                if (Isadd != IsAddQty2)
                {
                    SetAddQty2(false);
                }
            }
        }
        /// <summary>
        /// 判断是否数据是否可以收货
        /// </summary>
        /// <param name="drNewMat"></param>
        /// <returns></returns>
        bool SubmitBarCode4Storer(DataRow drNewMat)
        {
            // Rule 5 check that a scanned material fits the storer. With no rows yet it compares
            // against the storer's inventory; otherwise it compares against the rows scanned so
            // far. The same material and size passes, the same material in another size asks the
            // operator, and a different material is refused.
            string mid = drNewMat["MaterialID"].ToString();
            string sid = drNewMat["SizeID"].ToString();
            if (dtMaster.Rows.Count == 0)
            {
                // A null or empty inventory means the storer holds nothing to compare with, so any
                // material is accepted.
                DataTable dt = WMS_ScanParam.GetStorerInvByStorerCode(BoxCode);
                if (dt == null || dt.Rows.Count == 0)
                {
                    return true;
                }
                dt.DefaultView.RowFilter = string.Format(" MaterialID='{0}' And SizeID='{1}' ", mid, sid);
                if (dt.DefaultView.Count > 0)
                {
                    return true;
                }
                else
                {
                    dt.DefaultView.RowFilter = string.Format(" MaterialID='{0}' ", mid);
                    if (dt.DefaultView.Count > 0)
                    {
                        return WMS_ScanParam.ShowAndPlayAsterisk("当前尺码与储位现有尺码不一致是否继续收货?");
                    }
                    else
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(this.lblBarCode2, FrmWMS_ScanBase.GetInfo("货号颜色不一致,不能混箱收货!"));
                        return false;
                    }
                }
            }
            else
            {
                DataTable dt = dtMaster.Copy();
                dt.DefaultView.RowFilter = string.Format(" MaterialID='{0}' And SizeID='{1}' ", mid, sid);
                if (dt.DefaultView.Count > 0)
                {
                    return true;
                }
                else
                {
                    dt.DefaultView.RowFilter = string.Format(" MaterialID='{0}' ", mid);
                    if (dt.DefaultView.Count > 0)
                    {
                        return WMS_ScanParam.ShowAndPlayAsterisk("当前尺码与已收尺码不一致是否继续收货?");
                    }
                    else
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(this.lblBarCode2, FrmWMS_ScanBase.GetInfo("货号颜色不一致,不能混箱收货!"));
                        return false;
                    }
                }
            }
        }
        #region 保存事件
        /// <summary>
        /// 插入数据:为整箱、混箱收货增加货品明细信息
        /// </summary>
        /// <param name="type">0：扫描整箱条码</param>
        /// <param name="_BarCode">条码</param>
        /// <param name="_MaterialID">货号ID</param>
        /// <param name="_SizeID">尺码ID</param>
        /// <param name="_BoxCode">箱号</param>
        /// <param name="_PageQty">间数</param>
        /// <param name="_Qty">数量</param>
        /// <param name="_IsSys">是否是否系统编码</param>
        /// <returns></returns>
        bool InsertData(int type, string _BarCode, string _MaterialID, string _SizeID, string _BoxCode, bool _IsSys, decimal _Qty, decimal _PageQty)
        {
            // Finds the material row for a scan and passes it to InsertMaterialData. Types 0 and 2
            // search by barcode, types 1 and 9 by material and size. Several matches open a
            // selection dialog, and cancelling it aborts.
            DataTable dtScan = new DataTable();
            if ((type == 0) || (type == 2))
            {
                dtScan = WMS_ScanParam.GetMaterialData(ProBillNo, 1, _BarCode);
            }
            else
            {
                dtScan = WMS_ScanParam.GetMaterialData_Pro(ProBillNo, _MaterialID, _SizeID);
            }
            //_----信息数量
            if (dtScan.Rows.Count > 0)
            {
                DataRow drNewMat = dtScan.Rows[0];
                if (dtScan.Rows.Count > 1)
                {
                    FrmWMS_SelectMaterial frmSelMat = new FrmWMS_SelectMaterial(dtScan);
                    if (frmSelMat.ShowDialog() == DialogResult.OK)
                    {
                        drNewMat = frmSelMat.drResult;
                    }
                    else
                    {
                        return false;
                    }
                }
                // Under rule 5 the storer must accept the material; a barcode change is announced
                // with a message and a beep but not blocked.
                if ("5" == ProInRule)
                {
                    if (!SubmitBarCode4Storer(drNewMat))
                    {
                        return false;
                    }
                    if (FrmWMS_ScanBase.isNull(LastBarcode))
                    {
                        LastBarcode = _BarCode;
                    }
                    else if (LastBarcode != _BarCode)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblBarCode2, FrmWMS_ScanBase.GetInfo("尺码发生切换"));
                        FrmWMS_ScanBase.PlayBeep();
                    }
                    LastBarcode = _BarCode;
                }
                //__----插入数据
                if (!(InsertMaterialData(drNewMat, _BoxCode, _IsSys, _Qty, _PageQty)))
                {
                    return false;
                }
            }
            else
            {
                // Nothing found. An empty barcode, or a type other than 0, shows the not-exists
                // message. An unknown scanned barcode can be resolved through the lookup on the
                // mixed-box page.
                if (type == 0)
                {
                    if (_BarCode == string.Empty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + FrmWMS_GetRes.GetInfo("MaterialSizeCode") + HKMsgInfo.GetResString(HKTipInfo.NOTEXISTS));
                        ClearValue();
                        return false;
                    }
                    else
                    {
                        if (WMS_ScanParam.ShowAndPlayAsterisk(lblBarCode.Text + FrmWMS_GetRes.GetInfo("WMS_MaterialRec28")))
                        {
                            if (tabControl.SelectedTabPage == ZxPage)
                            {
                                return false;
                            }
                            else
                            {
                                // The nested call runs as its own type 2 scan. This call still
                                // returns false so its caller does not treat the first barcode as
                                // inserted.
                                this.SubmitBarCode2(2, _BarCode);
                                return false;
                            }
                        }
                        else
                        {
                            ClearValue();
                            return false;
                        }
                    }
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("MaterialCode") + FrmWMS_GetRes.GetInfo("MaterialSizeCode") + HKMsgInfo.GetResString(HKTipInfo.NOTEXISTS));
                    ClearValue();
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 组合数据
        /// </summary>
        /// <param name="drinsert">货号信息</param>
        /// <param name="_BoxCode"></param>
        /// <param name="_IsSys"></param>
        /// <param name="_Qty"></param>
        /// <param name="_PageQty"></param>
        /// <returns></returns>
        bool InsertMaterialData(DataRow drinsert, string _BoxCode, bool _IsSys, decimal _Qty, decimal _PageQty)
        {
            // Applies one scan to dtMaster. The material row is copied into the form's material
            // fields, and CheckReciptMaterial must pass. Positive quantities add to the row with
            // the same material, size and box, or create one. Negative quantities reduce the first
            // row with that material and size. A quantity of 0 changes no row.
            if (drinsert != null)
            {
                MaterialCode = drinsert["MaterialCode"].ToString();
                MaterialID = drinsert["MaterialID"].ToString();
                MaterialShortName = drinsert["MaterialShortName"].ToString();
                SizeID = drinsert["SizeID"].ToString();
                SizeName = drinsert["SizeName"].ToString();
                UnitID = drinsert["UnitID"].ToString();
                BarCode = drinsert["BarCode"].ToString();
                string _materialtype = "0";
                if (!CheckReciptMaterial(MaterialID, MaterialCode, MaterialShortName, SizeID, SizeName, "0", out _materialtype))
                {
                    return false;
                }

                // With over-receiving off, the quantity already listed for this material and size
                // plus this scan must fit the bill: 8 listed plus 3 checks 11.
                if (ProInMoreRec == "0")
                {
                    decimal recqty = 0;
                    string tmprecqty = dtMaster.Compute("Sum(Qty)", "MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ").ToString();
                    if (!tmprecqty.IsNullOrEmpty())
                    {
                        recqty = Convert.ToDecimal(tmprecqty);
                    }
                    if (!WMS_ScanParam.CheckProjectBillRecQtyIsRec(ProBillNo, SourceBillNo, SourceBillTypeID, MaterialID, SizeID, MaterialCode, SizeName, recqty + _Qty))
                    {
                        return false;
                    }
                }
                if (_Qty > 0)
                {
                    DataRow[] drs;
                    if (_BoxCode != string.Empty)
                    {
                        // On the whole-box page with no box code, the filter matches nothing, so
                        // each scan gets its own row. The mixed-box page merges into the row with
                        // an empty BoxCode.
                        drs = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' and BoxCode = '" + _BoxCode + "'");
                    }
                    else
                    {
                        if (tabControl.SelectedTabPage == ZxPage)
                        {
                            drs = dtMaster.Select(" 1 = 2 ");
                        }
                        else
                        {
                            drs = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' and BoxCode = ''");
                        }
                    }
                    if (drs.Length == 0)
                    {
                        DataRow dr = dtMaster.NewRow();
                        dr["CompanyID"] = SysParam.Company;
                        dr["BillNo"] = ProBillNo;
                        dr["MaterialID"] = MaterialID;
                        dr["MaterialCode"] = MaterialCode;
                        dr["MaterialShortName"] = MaterialShortName;
                        dr["UnitID"] = UnitID;
                        dr["SizeID"] = SizeID;
                        dr["SizeName"] = SizeName;
                        dr["BarCode"] = BarCode;
                        dr["Qty"] = _Qty;
                        dr["PageQty"] = _PageQty;
                        // ReceiptType records the page: 0 whole-box, 1 mixed-box. Materialtype
                        // keeps the code from CheckReciptMaterial, which is "0" or "2" here
                        // because "1" is refused above.
                        if (this.tabControl.SelectedTabPage == this.ZxPage)
                            dr["ReceiptType"] = 0;
                        else
                            dr["ReceiptType"] = 1;
                        dr["Materialtype"] = _materialtype;

                        dr["VendCustID"] = SourceVendCustID;
                        dr["SourceBillNo"] = SourceBillNo;
                        dr["SourceBillTypeID"] = SourceBillTypeID;
                        dr["StockID"] = WMS_ScanParam.StockID;
                        dr["PersonnelID"] = WMS_ScanParam.PersonnelID;
                        dr["Operator"] = SysParam.UserID;
                        dr["BoxCode"] = _BoxCode;
                        dr["IsSysBoxCode"] = _IsSys;
                        dr["InRule"] = ProInRule;
                        dtMaster.Rows.Add(dr);
                        dtMaster.AcceptChanges();
                    }
                    else
                    {
                        // For an existing row, the descriptive columns are rewritten from this
                        // scan and Qty grows: 4 plus 2 gives 6.
                        if (drs[0]["Qty"] != null && drs[0]["Qty"].ToString() != string.Empty)
                        {
                            drs[0]["CompanyID"] = SysParam.Company;
                            drs[0]["BillNo"] = ProBillNo;
                            drs[0]["VendCustID"] = SourceVendCustID;
                            drs[0]["SourceBillNo"] = SourceBillNo;
                            drs[0]["SourceBillTypeID"] = SourceBillTypeID;
                            drs[0]["MaterialID"] = MaterialID;
                            drs[0]["MaterialCode"] = MaterialCode;
                            drs[0]["MaterialShortName"] = MaterialShortName;
                            drs[0]["UnitID"] = UnitID;
                            drs[0]["SizeID"] = SizeID;
                            drs[0]["SizeName"] = SizeName;
                            drs[0]["BarCode"] = BarCode;
                            drs[0]["Qty"] = Convert.ToDecimal(drs[0]["Qty"].ToString()) + _Qty;
                            drs[0].EndEdit();
                            dtMaster.AcceptChanges();
                        }
                    }
                }
                else if (_Qty < 0)
                {
                    // Subtraction ignores the box and takes the first matching row. A result below
                    // zero leaves the row unchanged and shows its quantity, for example 3 held and
                    // 5 removed.
                    DataRow[] drs = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
                    if (drs.Length != 0)
                    {
                        decimal tmpnum = 0;
                        if (drs[0]["Qty"] != null && drs[0]["Qty"].ToString() != string.Empty)
                        {
                            tmpnum = Convert.ToDecimal(drs[0]["Qty"].ToString());
                            if ((tmpnum + _Qty) >= 0)
                            {
                                drs[0]["Qty"] = Convert.ToDecimal(drs[0]["Qty"].ToString()) + _Qty;
                                drs[0].EndEdit();
                                dtMaster.AcceptChanges();
                            }
                            else
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialRec16"), tmpnum.ToString()));
                            }
                        }
                        dtMaster.AcceptChanges();
                        // Rows that reach 0 are removed, walking backwards so indexes not yet
                        // visited stay valid as rows go.
                        for (int i = dtMaster.Rows.Count - 1; i >= 0; i--)
                        {
                            DataRow dr = dtMaster.Rows[i];
                            if (dr["Qty"] != null && dr["Qty"].ToString() != string.Empty)
                            {
                                tmpnum = Convert.ToDecimal(dr["Qty"].ToString());
                                if (tmpnum == 0)
                                {
                                    dtMaster.DefaultView.Delete(i);
                                }
                            }
                        }
                        dtMaster.AcceptChanges();
                    }
                    else
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialRec30"));
                        return false;
                    }
                }
                // While rows exist the wave and source bill lookups are locked, and the page total
                // is refreshed.
                SetMastEdit();
                GetSumDqQty();
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.NOTEXISTS));
                ClearValue();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 每次输入条码-清空保存后，清空货号信息
        /// </summary>
        void ClearMaterialValue()
        {
            // Clears only the barcode entry of the current page; the mixed-box page also resets
            // its quantity to 1.
            if (tabControl.SelectedTabPage == ZxPage)
            {
                txtBarCode.Text = "";
                lblMaterialinfo.Text = "";
                txtBarCode.Focus();
            }
            else
            {
                txtBarCode2.Text = "";
                lblMaterialinfo2.Text = "";
                txtQty2.Text = "1";
                txtBarCode2.Focus();
            }
        }
        /// <summary>
        /// 保存成功后或切换页面后，清空数据
        /// </summary>
        void ClearValue()
        {
            // Also clears the material fields and LastBarcode; the box code and rows are kept.
            ClearMaterialValue();
            MaterialCode = "";
            MaterialID = "";
            MaterialShortName = "";
            SizeID = "";
            SizeName = "";
            UnitID = "";
            BarCode = "";
            LastBarcode = "";
        }
        /// <summary>
        /// Also clears the box code on both pages, and focuses the box field or the barcode field
        /// depending on IsSysCode.
        /// </summary>
        void ClearAllValue()
        {
            ClearValue();
            BoxCode = string.Empty;
            txtBoxCode2.Text = "";
            txtBoxCode.Text = "";
            if (tabControl.SelectedTabPage == ZxPage)
            {
                if (!IsSysCode)
                {
                    txtBoxCode.Focus();
                }
                else
                {
                    txtBarCode.Focus();
                }
            }
            else
            {
                if (!IsSysCode)
                {
                    this.txtBoxCode2.Focus();
                }
                else
                {
                    this.txtBarCode2.Focus();
                }
            }
        }

        /// <summary>
        /// 清数据---波次号级数据
        /// </summary>
        protected override void ClearAllData()
        {
            // Wave-level reset: clears the wave, then ClearAllData2 clears the source bill and
            // rows. Focus ends on the wave lookup because that call comes last.
            gluProjectBillNo.Text = "";
            ProBillNo = "";

            ClearAllData2();
            this.gluProjectBillNo.Focus();
        }
        /// <summary>
        /// 清除来源单
        /// </summary>
        void ClearAllData2()
        {
            // Gives both grids a new scan table; with no rows, SetMastEdit unlocks both lookups.
            // The totals are computed from the empty table, so the page total reads 0.
            dtMaster = WMS_ScanParam.GetMaterialData2();
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();
            grdDetail2.DataSource = dtMaster.DefaultView;
            gvDetail2.BestFitColumns();
            ClearAllValue();
            SetMastEdit();
            lblRecInfo.Text = "";
            gluSourceBillNo.Text = "";
            lblManualBillNo.Text = "";
            lblVendCustName.Text = "";
            SourceBillNo = "";
            SourceBillTypeID = "";
            GetSumDqQty();
            gluSourceBillNo.Focus();
        }

        /// <summary>
        /// 定位货品
        /// </summary>
        /// <param name="_materialID"></param>
        void LocateMaterialID(string _materialID, string _sizeID)
        {
            // Focuses and selects the first row with this material and size, using the view index
            // as the grid row handle; the grid has sorting turned off.
            for (int i = 0; i < dtMaster.DefaultView.Count; i++)
            {
                if (dtMaster.DefaultView[i]["MaterialID"].ToString() == _materialID && dtMaster.DefaultView[i]["SizeID"].ToString() == _sizeID)
                {
                    gvDetail2.FocusedRowHandle = i;
                    gvDetail2.SelectRow(i);
                    return;
                }
            }
        }
        #endregion
        /// <summary>
        /// Enter toggles the print check box.
        /// </summary>
        private void chkIsPrint_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                chkIsPrint.Checked = !chkIsPrint.Checked;
            }
        }
        #region 计算数量
        /// <summary>
        /// Recomputes txtQty from the new page count and the current unit quantity; an empty new
        /// value is ignored.
        /// </summary>
        private void txtPageQty_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e != null && e.NewValue != null && e.NewValue.ToString() != string.Empty)
            {
                lblMessageBox.Text = "";
                this.SetSumQty(e.NewValue.ToString(), txtUnitQty.Text.Trim());
            }
        }
        /// <summary>
        /// Quantity is page count times unit quantity, for example "2" and "12" give "24". An empty
        /// value in either gives "0".
        /// </summary>
        void SetSumQty(string pageQty, string unitQty)
        {
            if (pageQty.ToString() != string.Empty)
            {
                if (unitQty != string.Empty)
                {
                    txtQty.Text = (Convert.ToDecimal(pageQty) * Convert.ToDecimal(unitQty)).ToString();
                }
                else
                {
                    txtQty.Text = "0";
                }
            }
            else
            {
                txtQty.Text = "0";
            }
        }
        /// <summary>
        /// Reads e.NewValue because the edit value is not committed yet. The page count is fixed at
        /// 1, so txtQty equals the new unit quantity.
        /// </summary>
        private void txtUnitQty_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e != null && e.NewValue != null && e.NewValue.ToString() != string.Empty)
            {
                lblMessageBox.Text = "";
                this.SetSumQty("1", e.NewValue.ToString());
            }
        }
        #endregion

        #region 数据保存
        /// <summary>
        /// Sends the scanned rows to a receipt stored procedure: spWMS_UpdateReceiptDetail2 for
        /// rules 5 and 6, spWMS_UpdateReceiptDetail for classify "0", spWMS_UpdateStyleRecDetail
        /// otherwise. A BoxID column in the reply means success: a label may be printed and the
        /// scan list is reset. For any other reply, the first cell is shown as the message and the
        /// rows stay for another try.
        /// </summary>
        private void SumConsignee(DataTable dtSum)
        {
            string _BoxID = string.Empty;
            if ((dtSum != null) && (dtSum.Rows.Count > 0))
            {
                // OK is disabled during the call and enabled again in finally, even if the call
                // throws.
                this.BtnOK.Enabled = false;
                try
                {
                    DataSet dsSave = new DataSet();
                    dsSave.Tables.Add(dtSum);
                    DataSet dsReturn = new DataSet();
                    if ((ProInRule == "5") || (ProInRule == "6"))
                    {
                        dsReturn = objExpandBase.ExecEspecialOperate2("spWMS_UpdateReceiptDetail2", dsSave);
                    }
                    else if (this.ProClassify == "0")
                    {
                        dsReturn = objExpandBase.ExecEspecialOperate2("spWMS_UpdateReceiptDetail", dsSave);
                    }
                    else
                    {
                        dsReturn = objExpandBase.ExecEspecialOperate2("spWMS_UpdateStyleRecDetail", dsSave);
                    }
                    if (dsReturn != null && dsReturn.Tables.Count > 0)
                    {
                        if (dsReturn.Tables[0].Columns.Contains("BoxID"))
                        {
                            _BoxID = dsReturn.Tables[0].Rows[0]["BoxID"].ToString();
                        }
                        else if (dsReturn.Tables[0].Columns.Count > 0)
                        {
                            string msg = dsReturn.Tables[0].Rows[0][0].ToString();
                            // A reply naming the IX_WMS_MaterialBoxCodeIsExists index is shown as
                            // the duplicate-box message from resources.
                            if (msg.IndexOf("IX_WMS_MaterialBoxCodeIsExists") >= 0)
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialRec42"));
                            }
                            else
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, msg);
                            }
                        }
                    }
                }
                finally
                {
                    this.BtnOK.Enabled = true;
                }

                // Without a box ID, dtMaster and the box code are left as they are.
                if (_BoxID != string.Empty)
                {
                    PrintLabel(1, _BoxID);

                    ClearAllValue();

                    dtMaster = WMS_ScanParam.GetMaterialData2();
                    grdDetail.DataSource = dtMaster.DefaultView;
                    gvDetail.BestFitColumns();
                    grdDetail2.DataSource = dtMaster.DefaultView;
                    gvDetail2.BestFitColumns();
                    SetMastEdit();
                }
            }
        }
        /// <summary>
        /// Prints only when the print box is ticked and the operator confirms. The box master for
        /// the returned ID must exist, and WMS_PrintData receives the module code, type, box ID and
        /// in rule.
        /// </summary>
        private void PrintLabel(int type, string BillNo)
        {
            if (!this.chkIsPrint.Checked)
            {
                return;
            }
            if (!WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("PrintLabel6")))
            {
                return;
            }
            DataTable dt = WMS_ScanParam.GetMaterialRecBoxMaster(BillNo);
            if (dt.Rows.Count > 0)
            {
                WMS_PrintData pd = new WMS_PrintData(BillModuleCode, type, BillNo, ProInRule);
            }
        }
        /// <summary>
        /// 校验是否是已经在库存表中有的货品和尺码
        /// </summary>
        /// <param name="_materialID">货品ID</param>
        /// <param name="_sizeID">尺码ID</param>
        /// <returns></returns>
        bool CheckReciptMaterial(string _materialID, string _materialCode, string _materialShortName, string _sizeID, string _sizeName, string showType, out string _materialtype)
        {

            // Sets the material type code. "0" means material and size are on the bill. "1" means
            // the material is not on the bill; it is refused, with the message in lblMessageBox
            // when showType is "0" and as a popup otherwise. "2" means only the size is missing:
            // lookup picks pass without asking, and other scans are refused when over-receiving is
            // off, or else need confirmation.
            _materialtype = "0";
            if (!WMS_ScanParam.CheckReciptMaterialIsExist(ProBillNo, SourceBillNo, SourceBillTypeID, _materialID, "'0'"))
            {
                _materialtype = "1";
                if (showType == "0")
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialRec31"), _materialCode));
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialRec31"), _materialCode));
                }

                return false;
            }
            else
            {
                if (!WMS_ScanParam.CheckReciptMaterialSizeIsExist(ProBillNo, SourceBillNo, SourceBillTypeID, _materialID, _sizeID, "'0'"))
                {
                    _materialtype = "2";
                    if (IsShowCheckMaterial == "0")
                    {
                        if (ProInMoreRec == "0")
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("WMS_MaterialRec52"));
                            ClearValue();
                            return false;
                        }
                        if (!WMS_ScanParam.ShowAndPlayAsterisk(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialRec14"), _materialCode, _sizeName)))
                        {
                            ClearValue();
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 检验箱号是否已用:type(1:保存时，将呈想得条码反向生成货品明细)
        /// </summary>
        /// <returns></returns>
        bool CheckBoxCodeIsExists(int type, string _BoxCode)
        {
            // Type 0 checks one typed box code; type 1 checks all rows before saving. Type 0 with
            // an empty code passes.
            if ((type == 0) && (_BoxCode != string.Empty))
            {
                // Server flag: 0 shows the not-exists message and 1 the WMS_MaterialRec41 message;
                // other values go on to the checks below.
                int flag = WMS_ScanParam.CheckRecBoxIsExists(_BoxCode, WMS_ScanParam.StockID);
                if (flag == 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + "[" + _BoxCode + "]" + (HKMsgInfo.GetResString(HKTipInfo.NOTEXISTS)));
                    return false;
                }
                if (flag == 1)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + "[" + _BoxCode + "]" + (FrmWMS_GetRes.GetInfo("WMS_MaterialRec41")));
                    return false;
                }
                // Subtract mode skips the duplicate checks below and accepts the box.
                if (tabControl.SelectedTabPage == ZxPage)
                {
                    if (!IsAddQty)
                    {
                        return true;
                    }
                    // With classify "1", the whole-box page refuses a box already listed in the
                    // rows.
                    if (ProClassify == "1")
                    {
                        //判断，防止重复
                        DataRow[] drs = dtMaster.Select(" BoxCode = '" + _BoxCode + "' ");
                        if (drs.Length != 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + "[" + _BoxCode + "]" + (HKMsgInfo.GetResString(HKTipInfo.UNSTOTAL)));
                            return false;
                        }
                    }
                }
                else
                {
                    if (!IsAddQty2)
                    {
                        return true;
                    }
                }
                if (WMS_ScanParam.CheckStyleRecBoxCode(_BoxCode))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + "[" + _BoxCode + "]" + (HKMsgInfo.GetResString(HKTipInfo.UNSTOTAL)));
                    return false;
                }
            }
            else if (type == 1)
            {
                // Save check for the whole-box page. Each non-empty box code must appear in one
                // row only (case-insensitive) and must not already be used on the server; the
                // first clash stops with a message.
                if (tabControl.SelectedTabPage == ZxPage)
                {
                    for (int i = 0; i < dtMaster.Rows.Count; i++)
                    {
                        DataRow dr = dtMaster.Rows[i];
                        if (dr["BoxCode"].ToString() != string.Empty)
                        {
                            for (int j = 0; j < dtMaster.Rows.Count; j++)
                            {
                                if (dtMaster.Rows[j]["BoxCode"].ToString() != string.Empty)
                                {
                                    if (i != j)
                                    {
                                        if (dr["BoxCode"].ToString().ToUpper() == dtMaster.Rows[j]["BoxCode"].ToString().ToUpper())
                                        {
                                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialStyleRec1") + "[" + dr["BoxCode"].ToString() + "]");
                                            return false;
                                        }
                                    }
                                }
                            }
                            if (WMS_ScanParam.CheckStyleRecBoxCode(dr["BoxCode"].ToString()))
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + "[" + dr["BoxCode"].ToString() + "]" + (HKMsgInfo.GetResString(HKTipInfo.UNSTOTAL)));
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    // Save check for the mixed-box page. Rows legitimately share a box, so each
                    // code is collected once, case-insensitively: A, a and B give two server
                    // checks. A row without a box is refused when the operator types box codes.
                    IList<string> BoxCodelist = new List<string>();
                    BoxCodelist.Clear();
                    for (int i = 0; i < dtMaster.Rows.Count; i++)
                    {
                        DataRow dr = dtMaster.Rows[i];
                        if (dr["BoxCode"].ToString() != string.Empty)
                        {
                            bool found = false;
                            for (int j = 0; j < BoxCodelist.Count; j++)
                            {
                                if (BoxCodelist[j].ToString().ToUpper() == dr["BoxCode"].ToString().ToUpper())
                                {
                                    found = true;
                                    break;
                                }
                            }
                            if (!found)
                            {
                                BoxCodelist.Add(dr["BoxCode"].ToString());
                            }
                        }
                        else
                        {
                            if (!IsSysCode)
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                                return false;
                            }
                        }
                    }
                    for (int i = 0; i < BoxCodelist.Count; i++)
                    {
                        if (WMS_ScanParam.CheckStyleRecBoxCode(BoxCodelist[i].ToString()))
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + "[" + BoxCodelist[i].ToString() + "]" + (HKMsgInfo.GetResString(HKTipInfo.UNSTOTAL)));
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 检查是否允许超波次收货，返回1--允许超波次收货，0--不允许超波次收货
        /// </summary>
        /// <param name="WaveBillNo">WaveBillNo波次号</param>
        /// <param name="SourceBillTypeID">来源类型</param>
        /// <returns></returns>
        string CheckIsCanMoreRec(string WaveBillNo, string SourceBillTypeID)
        {
            // Returns "1" only when parameter WM0002 is "1" and either the wave allows
            // over-receiving or, with no wave given, the source bill type is one of the two
            // listed. A non-empty wave decides alone, even if a type is also passed.
            if (CommonCls.Common.GetParameter("WM0002") == "1")
            {
                if (!WaveBillNo.IsNullOrEmpty())
                {
                    if (WMS_ScanParam.CheckProjectBillIsCanMoreRec(WaveBillNo))
                    {
                        return "1";
                    }
                    return "0";
                }
                if (!SourceBillTypeID.IsNullOrEmpty())
                {
                    if (SourceBillTypeID.ToUpper() == "Pur_Receipt".ToUpper() || SourceBillTypeID.ToUpper() == "Inv_MovOut".ToUpper())
                    {
                        return "1";
                    }
                    return "0";
                }

                return "0";
            }
            else
            {
                return "0";
            }
        }
        /// <summary>
        /// 获取累计的箱数和件数量
        /// </summary>
        void GetSumBoxQty()
        {
            // Reloads the received box count and quantity for the wave and source bill, shows them
            // in lblRecInfo, then refreshes this list's total.
            lblRecInfo.Text = "";
            decimal BillQty = 0;
            decimal RecBoxQty = 0;
            decimal RecQty = 0;
            decimal NotRecQty = 0;
            WMS_ScanParam.GetRecBoxQtyAndSumQty(ProBillNo, SourceBillNo, SourceBillTypeID,
                        out BillQty, out RecBoxQty, out RecQty);
            NotRecQty = BillQty - RecBoxQty;
            if (NotRecQty < 0)
            {
                NotRecQty = 0;
            }
            lblRecInfo.Text = FrmWMS_GetRes.GetInfo("wmsrec1") + ": " + RecBoxQty.ToString("#0") + "    " + FrmWMS_GetRes.GetInfo("wmsrec2") + ": " + RecQty.ToString("#0");
            GetSumDqQty();
            // The delete button is enabled when no wave is selected or when the wave already has
            // received quantity.
            BtnRecBoxDel.Enabled = ProBillNo.IsNullOrEmpty() || (!ProBillNo.IsNullOrEmpty() && RecQty > 0);
        }
        /// <summary>
        /// 获取本次收货的数量
        /// </summary>
        void GetSumDqQty()
        {
            // The list total counts only positive rows, for example 5, 3 and 0 give 8. It is
            // written to the label of the current page.
            decimal dqrecqty = 0;
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                string sumqty = dtMaster.Compute("Sum(Qty)", "Qty > 0").ToString();
                if (sumqty != string.Empty)
                {
                    dqrecqty = Convert.ToDecimal(sumqty);
                }
            }
            if (tabControl.SelectedTabPage == ZxPage)
            {
                lblZxRecInfo2.Text = FrmWMS_GetRes.GetInfo("Total") + ": " + dqrecqty.ToString("#0");
            }
            else
            {
                lblRecInfo2.Text = FrmWMS_GetRes.GetInfo("Total") + ": " + dqrecqty.ToString("#0");
            }

        }
        /// <summary>
        /// The lookups are read-only while rows exist, so the wave and source bill stay fixed until
        /// the rows are saved or cleared.
        /// </summary>
        void SetMastEdit()
        {
            gluProjectBillNo.Properties.ReadOnly = ((dtMaster != null) && (dtMaster.Rows.Count > 0));
            gluSourceBillNo.Properties.ReadOnly = ((dtMaster != null) && (dtMaster.Rows.Count > 0));
        }
        #endregion

        /// <summary>
        /// 快捷键管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // The base handling runs first. Function keys then move focus or press buttons, each
            // button only when it is enabled and visible, and F12 saves with null event args.
            // Alt+H switches pages when allowed, through the page-changing checks.
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F1:
                    break;
                case Keys.F2:
                    this.gluSourceBillNo.Focus();
                    break;
                case Keys.F3:
                    if (this.BtnQty2.Enabled && this.BtnQty2.Visible)
                    {
                        BtnQty_Click(BtnQty2, e);
                    }
                    break;
                case Keys.F4:
                    this.gluProjectBillNo.Focus();
                    break;
                case Keys.F5:
                    if (tabControl.SelectedTabPage == ZxPage)
                    {
                        if (BtnAddQty.Enabled && BtnAddQty.Visible)
                        {
                            BtnAddQty_Click(BtnAddQty, e);
                        }
                    }
                    else
                    {
                        if (BtnAddQty2.Enabled && BtnAddQty2.Visible)
                        {
                            BtnAddQty2_Click(BtnAddQty, e);
                        }
                    }
                    break;
                case Keys.F6:
                    BtnSelMaterial_Click(BtnSelMaterial, e);
                    break;
                case Keys.F7:
                    if (tabControl.SelectedTabPage == ZxPage)
                    {
                        this.txtBarCode.Focus();
                        this.txtBarCode.SelectAll();
                    }
                    else
                    {
                        this.txtBarCode2.Focus();
                        this.txtBarCode2.SelectAll();
                    }
                    break;
                case Keys.F8:
                    if (tabControl.SelectedTabPage == ZxPage)
                    {
                        this.txtUnitQty.Focus();
                        this.txtUnitQty.SelectAll();
                    }
                    else
                    {
                    }
                    break;
                case Keys.F9:
                    if (tabControl.SelectedTabPage == ZxPage)
                    {
                        this.txtBoxCode.Focus();
                        this.txtBoxCode.SelectAll();
                    }
                    else
                    {
                        this.txtBoxCode2.Focus();
                        this.txtBoxCode2.SelectAll();
                    }
                    break;
                case Keys.F10:
                    if (BtnRecBoxDel.Enabled && BtnRecBoxDel.Visible)
                    {
                        BtnRecBoxDel_Click(BtnAddQty, e);
                    }
                    break;
                case Keys.F11:
                    if (BtnPrint.Enabled && BtnPrint.Visible)
                    {
                        BtnPrint_Click(BtnPrint, e);
                    }
                    break;
                case Keys.F12:
                    if (BtnOK.Enabled && BtnOK.Visible)
                    {
                        BtnOK_Click(BtnOK, null);
                    }
                    break;
                default:
                    break;

            }
            if (e.Alt && e.KeyCode == Keys.H)
            {
                if (IsCanZXRec)
                {

                    if (tabControl.SelectedTabPage == ZxPage)
                    {
                        tabControl.SelectedTabPage = HxPage;
                    }
                    else
                    {
                        tabControl.SelectedTabPage = ZxPage;
                    }
                }
            }
            // Alt+F discards the scan list without saving: a new empty table for both grids,
            // cleared fields, a total of 0 and unlocked lookups.
            if (e.Alt && e.KeyCode == Keys.F)
            {
                ClearAllValue();
                dtMaster = WMS_ScanParam.GetMaterialData2();
                grdDetail.DataSource = dtMaster.DefaultView;
                grdDetail2.DataSource = dtMaster.DefaultView;
                GetSumDqQty();
                SetMastEdit();
            }
        }
        /// <summary>
        /// Opens the box input dialog for the wave, using the box code of the current page.
        /// </summary>
        void RecBoxCheck()
        {
            string Code = txtBoxCode.Text.Trim();
            if (tabControl.SelectedTabPage == ZxPage)
            {
                Code = txtBoxCode.Text.Trim();
            }
            if (tabControl.SelectedTabPage == HxPage)
            {
                Code = txtBoxCode2.Text.Trim();
            }
            FrmWMS_MaterialBoxInput frm = new FrmWMS_MaterialBoxInput(BillModuleCode, ProBillNo, "", "", false, Code);
            frm.ShowDialog();
        }

        /// <summary>
        /// Requires a known wave before opening the personnel group dialog for it.
        /// </summary>
        protected override void BtnSelPersGroup_Click(object sender, EventArgs e)
        {
            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL));
                this.gluProjectBillNo.Focus();
            }
            else if (!WMS_ScanParam.CheckProjectBillIsExists(gluProjectBillNo.Text.Trim(), lblProjectNo.Text.Trim(), "In"))
            {
                gluProjectBillNo.Focus();
            }
            else
            {
                FrmWMS_SelPersGroup frm = new FrmWMS_SelPersGroup(ProBillNo, "", "", "0", this.lblCaption.Text, false, "0");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                }
            }
        }

        // 检验 储位箱是否存在
        bool CheckStorerCodeIsExists(string billno, string storercode)
        {
            //收货时检查储位是否已被使用
            string sql = @"
  if( exists( SELECT b.BoxCode
  FROM   Wms_MaterialBoxDetail a
         INNER JOIN Wms_MaterialBoxMaster b
           ON a.CompanyID = b.CompanyID
           AND a.BoxID = b.BoxID
  WHERE  a.CompanyID = '{0}'
  AND    a.WaveBillNo = '{1}'
  AND    b.BoxCode = '{2}'  ))
  BEGIN
SELECT 1
  END
ELSE 
BEGIN
SELECT -1
END
";
            // The query returns 1 when any box detail row of this company and wave belongs to a
            // box master with this code, and -1 otherwise. A result of 1 means the storer is
            // already used for the wave, so it is refused. The bill and storer values pass through
            // SqlEscape.
            int result = FacPUB.Wordbook.ExecuteScalar<int>(string.Format(sql, SysParam.Company, SqlEscape(billno), SqlEscape(storercode)));
            if (result == 1)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", "收货储位已经存在! 不能重复使用");
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        static string SqlEscape(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, for
            // example ab'c becomes ab''c; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container's components when disposing, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Creates and lays out the form's controls. The tab pages are added mixed-box first and
        /// the layout selects the whole-box page; InitControl later selects the mixed-box page. The
        /// unit quantity field starts at "12".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialStyleRec));
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.gluProjectBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkIsPrint = new DevExpress.XtraEditors.CheckEdit();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.lblVendCustName = new DevExpress.XtraEditors.LabelControl();
            this.gluSourceBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblF10 = new DevExpress.XtraEditors.LabelControl();
            this.lblSourceBillNo = new DevExpress.XtraEditors.LabelControl();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.ZxPage = new DevExpress.XtraTab.XtraTabPage();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPageQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBoxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.BtnSelMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblBoxCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBoxCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.txtUnitQty = new DevExpress.XtraEditors.TextEdit();
            this.lblUnitQty = new DevExpress.XtraEditors.LabelControl();
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblMaterialinfo = new System.Windows.Forms.Label();
            this.lblZxRecInfo2 = new System.Windows.Forms.Label();
            this.HxPage = new DevExpress.XtraTab.XtraTabPage();
            this.grdDetail2 = new DevExpress.XtraGrid.GridControl();
            this.gvDetail2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBoxCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraScrollableControl3 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lblManualBillNo = new DevExpress.XtraEditors.LabelControl();
            this.BtnQty2 = new DevExpress.XtraEditors.SimpleButton();
            this.lblMaterialinfo2 = new System.Windows.Forms.Label();
            this.BtnSelMaterial2 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblBoxCode2 = new DevExpress.XtraEditors.LabelControl();
            this.txtBoxCode2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblBarCode2 = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode2 = new DevExpress.XtraEditors.TextEdit();
            this.BtnAddQty2 = new DevExpress.XtraEditors.SimpleButton();
            this.txtQty2 = new DevExpress.XtraEditors.TextEdit();
            this.lblQty2 = new DevExpress.XtraEditors.LabelControl();
            this.lblRecInfo2 = new System.Windows.Forms.Label();
            this.BtnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.BtnRecBoxDel = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRecInfo = new System.Windows.Forms.Label();
            this.pnlSourceBillNo = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsPrint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.ZxPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitQty.Properties)).BeginInit();
            this.HxPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail2)).BeginInit();
            this.xtraScrollableControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty2.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlSourceBillNo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(794, 34);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Location = new System.Drawing.Point(12, 5);
            this.lblCaption.Text = "收货";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.tabControl);
            this.pnlMaster.Location = new System.Drawing.Point(0, 109);
            this.pnlMaster.Size = new System.Drawing.Size(794, 307);
            this.pnlMaster.TabIndex = 2;
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 500);
            this.pnlStatus.Size = new System.Drawing.Size(794, 23);
            this.pnlStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Location = new System.Drawing.Point(5, 4);
            this.lblStatus.Size = new System.Drawing.Size(384, 17);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = " | Alt + C :";
            // 
            // BtnOK
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(244, 6);
            this.BtnOK.Size = new System.Drawing.Size(130, 30);
            this.BtnOK.Text = "确认收货(F12)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.BtnRecBoxDel);
            this.pnlBottom.Controls.Add(this.BtnPrint);
            this.pnlBottom.Location = new System.Drawing.Point(0, 461);
            this.pnlBottom.Size = new System.Drawing.Size(794, 39);
            this.pnlBottom.TabIndex = 3;
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnPrint, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnRecBoxDel, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(652, 6);
            this.BtnExit.Size = new System.Drawing.Size(130, 30);
            this.BtnExit.TabIndex = 3;
            this.BtnExit.Text = "(Esc)";
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblMessageBox.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessageBox.Appearance.Options.UseFont = true;
            this.lblMessageBox.Appearance.Options.UseForeColor = true;
            this.lblMessageBox.Location = new System.Drawing.Point(74, 7);
            this.lblMessageBox.Size = new System.Drawing.Size(0, 25);
            this.lblMessageBox.Text = "";
            // 
            // BtnSelPersGroup
            // 
            this.BtnSelPersGroup.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.BtnSelPersGroup.Appearance.Options.UseFont = true;
            this.BtnSelPersGroup.Location = new System.Drawing.Point(2505, 2);
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.gluProjectBillNo);
            this.xtraScrollableControl2.Controls.Add(this.labelControl1);
            this.xtraScrollableControl2.Controls.Add(this.chkIsPrint);
            this.xtraScrollableControl2.Controls.Add(this.lblProjectNo);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 34);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(794, 40);
            this.xtraScrollableControl2.TabIndex = 1;
            this.xtraScrollableControl2.TabStop = false;
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(139, 3);
            this.gluProjectBillNo.Name = "gluProjectBillNo";
            this.gluProjectBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.gluProjectBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluProjectBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluProjectBillNo.Properties.NullText = "";
            this.gluProjectBillNo.Properties.View = this.gridLookUpEdit1View;
            this.gluProjectBillNo.Size = new System.Drawing.Size(334, 32);
            this.gluProjectBillNo.TabIndex = 0;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(100, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "(F4)";
            // 
            // chkIsPrint
            // 
            this.chkIsPrint.Location = new System.Drawing.Point(479, 4);
            this.chkIsPrint.Name = "chkIsPrint";
            this.chkIsPrint.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.chkIsPrint.Properties.Appearance.Options.UseFont = true;
            this.chkIsPrint.Properties.Caption = "打印标签(F3)";
            this.chkIsPrint.Size = new System.Drawing.Size(135, 30);
            this.chkIsPrint.TabIndex = 1;
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(12, 6);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 0;
            this.lblProjectNo.Text = "波次号";
            // 
            // lblVendCustName
            // 
            this.lblVendCustName.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblVendCustName.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblVendCustName.Appearance.Options.UseFont = true;
            this.lblVendCustName.Appearance.Options.UseForeColor = true;
            this.lblVendCustName.Location = new System.Drawing.Point(479, 3);
            this.lblVendCustName.Name = "lblVendCustName";
            this.lblVendCustName.Size = new System.Drawing.Size(95, 26);
            this.lblVendCustName.TabIndex = 48;
            this.lblVendCustName.Text = "往来单位：";
            // 
            // gluSourceBillNo
            // 
            this.gluSourceBillNo.Location = new System.Drawing.Point(139, 0);
            this.gluSourceBillNo.Name = "gluSourceBillNo";
            this.gluSourceBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.gluSourceBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluSourceBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluSourceBillNo.Properties.NullText = "";
            this.gluSourceBillNo.Properties.View = this.gridView1;
            this.gluSourceBillNo.Size = new System.Drawing.Size(334, 32);
            this.gluSourceBillNo.TabIndex = 2;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // lblF10
            // 
            this.lblF10.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblF10.Appearance.Options.UseFont = true;
            this.lblF10.Location = new System.Drawing.Point(100, 3);
            this.lblF10.Name = "lblF10";
            this.lblF10.Size = new System.Drawing.Size(33, 25);
            this.lblF10.TabIndex = 47;
            this.lblF10.Text = "(F2)";
            // 
            // lblSourceBillNo
            // 
            this.lblSourceBillNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblSourceBillNo.Appearance.Options.UseFont = true;
            this.lblSourceBillNo.Location = new System.Drawing.Point(12, 3);
            this.lblSourceBillNo.Name = "lblSourceBillNo";
            this.lblSourceBillNo.Size = new System.Drawing.Size(76, 25);
            this.lblSourceBillNo.TabIndex = 46;
            this.lblSourceBillNo.Text = "来源单号";
            // 
            // tabControl
            // 
            this.tabControl.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tabControl.Appearance.Options.UseFont = true;
            this.tabControl.AppearancePage.Header.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tabControl.AppearancePage.Header.Options.UseFont = true;
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.ZxPage;
            this.tabControl.Size = new System.Drawing.Size(794, 307);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.HxPage,
            this.ZxPage});
            this.tabControl.TabStop = false;
            // 
            // ZxPage
            // 
            this.ZxPage.Controls.Add(this.grdDetail);
            this.ZxPage.Controls.Add(this.xtraScrollableControl1);
            this.ZxPage.Name = "ZxPage";
            this.ZxPage.Size = new System.Drawing.Size(787, 266);
            this.ZxPage.Text = "整箱收货";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.grdDetail.Location = new System.Drawing.Point(0, 112);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(787, 154);
            this.grdDetail.TabIndex = 0;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.GroupFooter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcQty,
            this.gvcPageQty,
            this.gvcBoxCode});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 0;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 1;
            this.gvcMaterialShortName.Width = 88;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 2;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "货品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 3;
            this.gvcBarCode.Width = 89;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 4;
            // 
            // gvcPageQty
            // 
            this.gvcPageQty.Caption = "箱数";
            this.gvcPageQty.FieldName = "PageQty";
            this.gvcPageQty.Name = "gvcPageQty";
            this.gvcPageQty.Visible = true;
            this.gvcPageQty.VisibleIndex = 5;
            // 
            // gvcBoxCode
            // 
            this.gvcBoxCode.Caption = "箱号条码";
            this.gvcBoxCode.FieldName = "BoxCode";
            this.gvcBoxCode.Name = "gvcBoxCode";
            this.gvcBoxCode.Visible = true;
            this.gvcBoxCode.VisibleIndex = 6;
            this.gvcBoxCode.Width = 131;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.BtnSelMaterial);
            this.xtraScrollableControl1.Controls.Add(this.labelControl6);
            this.xtraScrollableControl1.Controls.Add(this.lblBoxCode);
            this.xtraScrollableControl1.Controls.Add(this.txtBoxCode);
            this.xtraScrollableControl1.Controls.Add(this.labelControl3);
            this.xtraScrollableControl1.Controls.Add(this.labelControl2);
            this.xtraScrollableControl1.Controls.Add(this.lblBarCode);
            this.xtraScrollableControl1.Controls.Add(this.txtBarCode);
            this.xtraScrollableControl1.Controls.Add(this.txtQty);
            this.xtraScrollableControl1.Controls.Add(this.lblQty);
            this.xtraScrollableControl1.Controls.Add(this.txtUnitQty);
            this.xtraScrollableControl1.Controls.Add(this.lblUnitQty);
            this.xtraScrollableControl1.Controls.Add(this.BtnAddQty);
            this.xtraScrollableControl1.Controls.Add(this.lblMaterialinfo);
            this.xtraScrollableControl1.Controls.Add(this.lblZxRecInfo2);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(787, 112);
            this.xtraScrollableControl1.TabIndex = 22;
            this.xtraScrollableControl1.TabStop = false;
            // 
            // BtnSelMaterial
            // 
            this.BtnSelMaterial.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.BtnSelMaterial.Appearance.Options.UseFont = true;
            this.BtnSelMaterial.Location = new System.Drawing.Point(342, 42);
            this.BtnSelMaterial.Name = "BtnSelMaterial";
            this.BtnSelMaterial.Size = new System.Drawing.Size(130, 30);
            this.BtnSelMaterial.TabIndex = 2;
            this.BtnSelMaterial.Text = "选择货号(F6)";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(88, 8);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(33, 25);
            this.labelControl6.TabIndex = 25;
            this.labelControl6.Text = "(F9)";
            // 
            // lblBoxCode
            // 
            this.lblBoxCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblBoxCode.Appearance.Options.UseFont = true;
            this.lblBoxCode.Location = new System.Drawing.Point(10, 8);
            this.lblBoxCode.Name = "lblBoxCode";
            this.lblBoxCode.Size = new System.Drawing.Size(76, 25);
            this.lblBoxCode.TabIndex = 23;
            this.lblBoxCode.Text = "箱号条码";
            // 
            // txtBoxCode
            // 
            this.txtBoxCode.EditValue = "";
            this.txtBoxCode.Location = new System.Drawing.Point(137, 4);
            this.txtBoxCode.Name = "txtBoxCode";
            this.txtBoxCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtBoxCode.Properties.Appearance.Options.UseFont = true;
            this.txtBoxCode.Size = new System.Drawing.Size(335, 32);
            this.txtBoxCode.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(88, 45);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 25);
            this.labelControl3.TabIndex = 22;
            this.labelControl3.Text = "(F7)";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(564, 9);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 21;
            this.labelControl2.Text = "(F8)";
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(10, 45);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode.TabIndex = 3;
            this.lblBarCode.Text = "货品条码";
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(137, 41);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(191, 32);
            this.txtBarCode.TabIndex = 1;
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "";
            this.txtQty.Location = new System.Drawing.Point(137, 78);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Properties.ReadOnly = true;
            this.txtQty.Size = new System.Drawing.Size(191, 32);
            this.txtQty.TabIndex = 6;
            this.txtQty.TabStop = false;
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Location = new System.Drawing.Point(10, 82);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(38, 25);
            this.lblQty.TabIndex = 16;
            this.lblQty.Text = "数量";
            // 
            // txtUnitQty
            // 
            this.txtUnitQty.EditValue = "12";
            this.txtUnitQty.Location = new System.Drawing.Point(604, 5);
            this.txtUnitQty.Name = "txtUnitQty";
            this.txtUnitQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtUnitQty.Properties.Appearance.Options.UseFont = true;
            this.txtUnitQty.Size = new System.Drawing.Size(174, 32);
            this.txtUnitQty.TabIndex = 3;
            // 
            // lblUnitQty
            // 
            this.lblUnitQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblUnitQty.Appearance.Options.UseFont = true;
            this.lblUnitQty.Location = new System.Drawing.Point(486, 9);
            this.lblUnitQty.Name = "lblUnitQty";
            this.lblUnitQty.Size = new System.Drawing.Size(76, 25);
            this.lblUnitQty.TabIndex = 18;
            this.lblUnitQty.Text = "单位数量";
            // 
            // BtnAddQty
            // 
            this.BtnAddQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.BtnAddQty.Appearance.Options.UseFont = true;
            this.BtnAddQty.ImageIndex = 1;
            this.BtnAddQty.ImageList = this.imageList1;
            this.BtnAddQty.Location = new System.Drawing.Point(342, 79);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(130, 30);
            this.BtnAddQty.TabIndex = 7;
            this.BtnAddQty.Text = "(F5)";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // lblMaterialinfo
            // 
            this.lblMaterialinfo.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblMaterialinfo.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMaterialinfo.Location = new System.Drawing.Point(486, 20);
            this.lblMaterialinfo.Name = "lblMaterialinfo";
            this.lblMaterialinfo.Size = new System.Drawing.Size(292, 28);
            this.lblMaterialinfo.TabIndex = 50;
            this.lblMaterialinfo.Text = "货品信息";
            // 
            // lblZxRecInfo2
            // 
            this.lblZxRecInfo2.AutoSize = true;
            this.lblZxRecInfo2.Font = new System.Drawing.Font("微软雅黑", 32.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblZxRecInfo2.ForeColor = System.Drawing.Color.DarkRed;
            this.lblZxRecInfo2.Location = new System.Drawing.Point(478, 49);
            this.lblZxRecInfo2.Name = "lblZxRecInfo2";
            this.lblZxRecInfo2.Size = new System.Drawing.Size(197, 57);
            this.lblZxRecInfo2.TabIndex = 53;
            this.lblZxRecInfo2.Text = "合计数量";
            // 
            // HxPage
            // 
            this.HxPage.Controls.Add(this.grdDetail2);
            this.HxPage.Controls.Add(this.xtraScrollableControl3);
            this.HxPage.Name = "HxPage";
            this.HxPage.Size = new System.Drawing.Size(422, 230);
            this.HxPage.Text = "混箱收货";
            // 
            // grdDetail2
            // 
            this.grdDetail2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail2.Location = new System.Drawing.Point(0, 109);
            this.grdDetail2.MainView = this.gvDetail2;
            this.grdDetail2.Name = "grdDetail2";
            this.grdDetail2.Size = new System.Drawing.Size(422, 121);
            this.grdDetail2.TabIndex = 0;
            this.grdDetail2.TabStop = false;
            this.grdDetail2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail2});
            // 
            // gvDetail2
            // 
            this.gvDetail2.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.gvDetail2.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail2.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.gvDetail2.Appearance.Row.Options.UseFont = true;
            this.gvDetail2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcMaterialCode2,
            this.gvcMaterialShortName2,
            this.gvcSizeName2,
            this.gvcBarCode2,
            this.gvcQty2,
            this.gvcBoxCode2});
            this.gvDetail2.GridControl = this.grdDetail2;
            this.gvDetail2.Name = "gvDetail2";
            this.gvDetail2.OptionsView.ColumnAutoWidth = false;
            this.gvDetail2.OptionsView.ShowGroupPanel = false;
            // 
            // gvcMaterialCode2
            // 
            this.gvcMaterialCode2.Caption = "货号";
            this.gvcMaterialCode2.FieldName = "MaterialCode";
            this.gvcMaterialCode2.Name = "gvcMaterialCode2";
            this.gvcMaterialCode2.Visible = true;
            this.gvcMaterialCode2.VisibleIndex = 0;
            // 
            // gvcMaterialShortName2
            // 
            this.gvcMaterialShortName2.Caption = "货品名称";
            this.gvcMaterialShortName2.FieldName = "MaterialShortName";
            this.gvcMaterialShortName2.Name = "gvcMaterialShortName2";
            this.gvcMaterialShortName2.Visible = true;
            this.gvcMaterialShortName2.VisibleIndex = 1;
            this.gvcMaterialShortName2.Width = 90;
            // 
            // gvcSizeName2
            // 
            this.gvcSizeName2.Caption = "尺码";
            this.gvcSizeName2.FieldName = "SizeName";
            this.gvcSizeName2.Name = "gvcSizeName2";
            this.gvcSizeName2.Visible = true;
            this.gvcSizeName2.VisibleIndex = 2;
            // 
            // gvcBarCode2
            // 
            this.gvcBarCode2.Caption = "货品条码";
            this.gvcBarCode2.FieldName = "BarCode";
            this.gvcBarCode2.Name = "gvcBarCode2";
            this.gvcBarCode2.Visible = true;
            this.gvcBarCode2.VisibleIndex = 3;
            this.gvcBarCode2.Width = 91;
            // 
            // gvcQty2
            // 
            this.gvcQty2.Caption = "数量";
            this.gvcQty2.FieldName = "Qty";
            this.gvcQty2.Name = "gvcQty2";
            this.gvcQty2.Visible = true;
            this.gvcQty2.VisibleIndex = 4;
            this.gvcQty2.Width = 97;
            // 
            // gvcBoxCode2
            // 
            this.gvcBoxCode2.Caption = "箱号条码";
            this.gvcBoxCode2.FieldName = "BoxCode";
            this.gvcBoxCode2.Name = "gvcBoxCode2";
            this.gvcBoxCode2.Visible = true;
            this.gvcBoxCode2.VisibleIndex = 5;
            this.gvcBoxCode2.Width = 93;
            // 
            // xtraScrollableControl3
            // 
            this.xtraScrollableControl3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.xtraScrollableControl3.Appearance.Options.UseBackColor = true;
            this.xtraScrollableControl3.Controls.Add(this.lblManualBillNo);
            this.xtraScrollableControl3.Controls.Add(this.BtnQty2);
            this.xtraScrollableControl3.Controls.Add(this.lblMaterialinfo2);
            this.xtraScrollableControl3.Controls.Add(this.BtnSelMaterial2);
            this.xtraScrollableControl3.Controls.Add(this.labelControl8);
            this.xtraScrollableControl3.Controls.Add(this.lblBoxCode2);
            this.xtraScrollableControl3.Controls.Add(this.txtBoxCode2);
            this.xtraScrollableControl3.Controls.Add(this.labelControl4);
            this.xtraScrollableControl3.Controls.Add(this.lblBarCode2);
            this.xtraScrollableControl3.Controls.Add(this.txtBarCode2);
            this.xtraScrollableControl3.Controls.Add(this.BtnAddQty2);
            this.xtraScrollableControl3.Controls.Add(this.txtQty2);
            this.xtraScrollableControl3.Controls.Add(this.lblQty2);
            this.xtraScrollableControl3.Controls.Add(this.lblRecInfo2);
            this.xtraScrollableControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl3.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl3.Name = "xtraScrollableControl3";
            this.xtraScrollableControl3.Size = new System.Drawing.Size(422, 109);
            this.xtraScrollableControl3.TabIndex = 24;
            this.xtraScrollableControl3.TabStop = false;
            // 
            // lblManualBillNo
            // 
            this.lblManualBillNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblManualBillNo.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblManualBillNo.Appearance.Options.UseFont = true;
            this.lblManualBillNo.Appearance.Options.UseForeColor = true;
            this.lblManualBillNo.Location = new System.Drawing.Point(476, 8);
            this.lblManualBillNo.Name = "lblManualBillNo";
            this.lblManualBillNo.Size = new System.Drawing.Size(95, 26);
            this.lblManualBillNo.TabIndex = 75;
            this.lblManualBillNo.Text = "手工单号：";
            // 
            // BtnQty2
            // 
            this.BtnQty2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.BtnQty2.Appearance.Options.UseFont = true;
            this.BtnQty2.Location = new System.Drawing.Point(335, 75);
            this.BtnQty2.Name = "BtnQty2";
            this.BtnQty2.Size = new System.Drawing.Size(130, 30);
            this.BtnQty2.TabIndex = 74;
            this.BtnQty2.Tag = "4444";
            this.BtnQty2.Text = "录入(F3)";
            // 
            // lblMaterialinfo2
            // 
            this.lblMaterialinfo2.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblMaterialinfo2.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMaterialinfo2.Location = new System.Drawing.Point(471, 44);
            this.lblMaterialinfo2.Name = "lblMaterialinfo2";
            this.lblMaterialinfo2.Size = new System.Drawing.Size(18, 27);
            this.lblMaterialinfo2.TabIndex = 51;
            this.lblMaterialinfo2.Text = "货品信息";
            this.lblMaterialinfo2.Visible = false;
            // 
            // BtnSelMaterial2
            // 
            this.BtnSelMaterial2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.BtnSelMaterial2.Appearance.Options.UseFont = true;
            this.BtnSelMaterial2.Location = new System.Drawing.Point(335, 41);
            this.BtnSelMaterial2.Name = "BtnSelMaterial2";
            this.BtnSelMaterial2.Size = new System.Drawing.Size(130, 30);
            this.BtnSelMaterial2.TabIndex = 2;
            this.BtnSelMaterial2.Text = "选择货号(F6)";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Location = new System.Drawing.Point(90, 8);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(33, 25);
            this.labelControl8.TabIndex = 29;
            this.labelControl8.Text = "(F9)";
            // 
            // lblBoxCode2
            // 
            this.lblBoxCode2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblBoxCode2.Appearance.Options.UseFont = true;
            this.lblBoxCode2.Location = new System.Drawing.Point(9, 8);
            this.lblBoxCode2.Name = "lblBoxCode2";
            this.lblBoxCode2.Size = new System.Drawing.Size(76, 25);
            this.lblBoxCode2.TabIndex = 27;
            this.lblBoxCode2.Text = "箱号条码";
            // 
            // txtBoxCode2
            // 
            this.txtBoxCode2.EditValue = "";
            this.txtBoxCode2.Location = new System.Drawing.Point(137, 4);
            this.txtBoxCode2.Name = "txtBoxCode2";
            this.txtBoxCode2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtBoxCode2.Properties.Appearance.Options.UseFont = true;
            this.txtBoxCode2.Size = new System.Drawing.Size(328, 32);
            this.txtBoxCode2.TabIndex = 0;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(89, 43);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 25);
            this.labelControl4.TabIndex = 23;
            this.labelControl4.Text = "(F7)";
            // 
            // lblBarCode2
            // 
            this.lblBarCode2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblBarCode2.Appearance.Options.UseFont = true;
            this.lblBarCode2.Location = new System.Drawing.Point(9, 43);
            this.lblBarCode2.Name = "lblBarCode2";
            this.lblBarCode2.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode2.TabIndex = 3;
            this.lblBarCode2.Text = "货品条码";
            // 
            // txtBarCode2
            // 
            this.txtBarCode2.EditValue = "";
            this.txtBarCode2.Location = new System.Drawing.Point(136, 39);
            this.txtBarCode2.Name = "txtBarCode2";
            this.txtBarCode2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtBarCode2.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode2.Size = new System.Drawing.Size(193, 32);
            this.txtBarCode2.TabIndex = 1;
            // 
            // BtnAddQty2
            // 
            this.BtnAddQty2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.BtnAddQty2.Appearance.Options.UseFont = true;
            this.BtnAddQty2.ImageIndex = 1;
            this.BtnAddQty2.ImageList = this.imageList1;
            this.BtnAddQty2.Location = new System.Drawing.Point(230, 75);
            this.BtnAddQty2.Name = "BtnAddQty2";
            this.BtnAddQty2.Size = new System.Drawing.Size(99, 30);
            this.BtnAddQty2.TabIndex = 4;
            this.BtnAddQty2.Text = "(F5)";
            // 
            // txtQty2
            // 
            this.txtQty2.EditValue = "";
            this.txtQty2.Location = new System.Drawing.Point(136, 74);
            this.txtQty2.Name = "txtQty2";
            this.txtQty2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtQty2.Properties.Appearance.Options.UseFont = true;
            this.txtQty2.Size = new System.Drawing.Size(88, 32);
            this.txtQty2.TabIndex = 3;
            // 
            // lblQty2
            // 
            this.lblQty2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.lblQty2.Appearance.Options.UseFont = true;
            this.lblQty2.Location = new System.Drawing.Point(9, 78);
            this.lblQty2.Name = "lblQty2";
            this.lblQty2.Size = new System.Drawing.Size(38, 25);
            this.lblQty2.TabIndex = 16;
            this.lblQty2.Text = "数量";
            // 
            // lblRecInfo2
            // 
            this.lblRecInfo2.AutoSize = true;
            this.lblRecInfo2.Font = new System.Drawing.Font("微软雅黑", 32.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblRecInfo2.ForeColor = System.Drawing.Color.DarkRed;
            this.lblRecInfo2.Location = new System.Drawing.Point(469, 46);
            this.lblRecInfo2.Name = "lblRecInfo2";
            this.lblRecInfo2.Size = new System.Drawing.Size(290, 57);
            this.lblRecInfo2.TabIndex = 52;
            this.lblRecInfo2.Text = "合计数量:100";
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnPrint.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.BtnPrint.Appearance.Options.UseFont = true;
            this.BtnPrint.Location = new System.Drawing.Point(380, 6);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(130, 30);
            this.BtnPrint.TabIndex = 1;
            this.BtnPrint.Text = "重打标签(F11)";
            // 
            // BtnRecBoxDel
            // 
            this.BtnRecBoxDel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnRecBoxDel.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.BtnRecBoxDel.Appearance.Options.UseFont = true;
            this.BtnRecBoxDel.Location = new System.Drawing.Point(516, 6);
            this.BtnRecBoxDel.Name = "BtnRecBoxDel";
            this.BtnRecBoxDel.Size = new System.Drawing.Size(130, 30);
            this.BtnRecBoxDel.TabIndex = 2;
            this.BtnRecBoxDel.Text = "收货删除(F10)";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblRecInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 416);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(794, 45);
            this.panel1.TabIndex = 7;
            // 
            // lblRecInfo
            // 
            this.lblRecInfo.AutoSize = true;
            this.lblRecInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRecInfo.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblRecInfo.ForeColor = System.Drawing.Color.DarkRed;
            this.lblRecInfo.Location = new System.Drawing.Point(0, 0);
            this.lblRecInfo.Name = "lblRecInfo";
            this.lblRecInfo.Size = new System.Drawing.Size(146, 42);
            this.lblRecInfo.TabIndex = 53;
            this.lblRecInfo.Text = "累计数量";
            // 
            // pnlSourceBillNo
            // 
            this.pnlSourceBillNo.Controls.Add(this.lblVendCustName);
            this.pnlSourceBillNo.Controls.Add(this.gluSourceBillNo);
            this.pnlSourceBillNo.Controls.Add(this.lblSourceBillNo);
            this.pnlSourceBillNo.Controls.Add(this.lblF10);
            this.pnlSourceBillNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSourceBillNo.Location = new System.Drawing.Point(0, 74);
            this.pnlSourceBillNo.Name = "pnlSourceBillNo";
            this.pnlSourceBillNo.Size = new System.Drawing.Size(794, 35);
            this.pnlSourceBillNo.TabIndex = 49;
            // 
            // FrmWMS_MaterialStyleRec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 523);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlSourceBillNo);
            this.Controls.Add(this.xtraScrollableControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialStyleRec";
            this.Text = "收货";
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.xtraScrollableControl2, 0);
            this.Controls.SetChildIndex(this.pnlSourceBillNo, 0);
            this.Controls.SetChildIndex(this.pnlStatus, 0);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pnlMaster, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsPrint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ZxPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitQty.Properties)).EndInit();
            this.HxPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail2)).EndInit();
            this.xtraScrollableControl3.ResumeLayout(false);
            this.xtraScrollableControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty2.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSourceBillNo.ResumeLayout(false);
            this.pnlSourceBillNo.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
