/*
 * Runs a handheld-style put-away screen that moves the contents of one scanned box, within a
 * chosen wave, onto shelf storer locations and records each put-away as a log bill. Choosing a
 * wave resets the screen, scanning a box loads that box's detail lines into the grid, scanning
 * material barcodes builds up a quantity on the matching line, and entering a storer code
 * validates the location and opens a confirmation. A confirmed entry is saved through objBill, and
 * the grid row's InQty is updated in place. Material, storer and box state lives in private string
 * fields plus CurPutSelfRow, which ClearValue and ClearAllData reset. A save needs a wave, a box,
 * a current row and a valid storer, in that order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using FacPUB;
using FacBill;
using CommonCls;
using FrmPUB;

namespace FrmWMS.MaterialScan {
    /// <summary>
    /// Scan form built on FrmWMS_ScanBase, which supplies the shared message label, status panel,
    /// OK and exit buttons and the Form_KeyDown hook overridden below.
    /// </summary>
    public class FrmWMS_MaterialPutShelfBox : FrmWMS_ScanBase  {
        #region 定义
        /// <summary>
        /// Bill object for the "Wms_PutShelfLog" module; SaveBill resets it, fills row 0 of its
        /// MastTable and saves it, and the constructors attach SetSaveCheckResult as its post-save
        /// check.
        /// </summary>
        protected FacBill.Fac_Bill_1Table  objBill = null;

        private DevExpress.XtraEditors.XtraScrollableControl pnlBillNo;
        private DevExpress.XtraEditors.XtraScrollableControl pnlBarCode;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblExpStorerCode;
        private DevExpress.XtraEditors.TextEdit txtExpStorerCode;
        private DevExpress.XtraEditors.LabelControl lblStorerCode;
        private DevExpress.XtraEditors.TextEdit txtStorerCode;
        private DevExpress.XtraEditors.LabelControl lblQty;
        private DevExpress.XtraEditors.TextEdit txtQty;
        private DevExpress.XtraEditors.SimpleButton BtnAddQty;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblProjectNo;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPutShelfQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcInQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxCode;
        private DevExpress.XtraEditors.GridLookUpEdit gluProjectBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lblBoxCode;
        private DevExpress.XtraEditors.TextEdit txtBoxCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcExpStorerCode;
        private DevExpress.XtraEditors.TextEdit txtExpQty;
        private DevExpress.XtraEditors.LabelControl lblExpQty;
        private DevExpress.XtraEditors.LabelControl lblMaterialinfo;
        private DevExpress.XtraEditors.SimpleButton BtnQty;
        public System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.SimpleButton BtnSelMaterial;
        public DevExpress.XtraEditors.SimpleButton BtnExpStorer;

        /// <summary>
        /// Sign of the next put-away: true adds, false makes SetBarCode count down and makes
        /// SaveBill store a negative quantity. BtnAddQty_Click toggles it, and SetBarCode and
        /// PutSelfQty switch it back to true after one use, so subtract mode lasts for one scan or
        /// one save.
        /// </summary>
        private bool IsAddQty = true;
        /// <summary>
        /// Starts true. While true, each scan changes txtQty by one and focus returns to the
        /// barcode field. While false, a scan of a different barcode restarts the count at 1 and
        /// focus moves to the storer field.
        /// </summary>
        private bool IsAutoQty = true;
        private bool isInit = true;
        /// <summary>
        /// Wave currently loaded. Only SetProjectBillNo sets it, and the wave field's Enter handler
        /// compares against it so that pressing Enter on the same wave does not reload and clear
        /// the screen.
        /// </summary>
        private string ProBillNo = string.Empty;
        /// <summary>
        /// The material fields from here to SeasonID describe the item being put away. SetBarCode
        /// or gvDetail_FocusedRowChanged fill them, ClearValue empties them, SaveBill copies them
        /// into the log, and CheckData compares CardID, KindID, ModelID and SeasonID against the
        /// target storer.
        /// </summary>
        private string MaterialCode = string.Empty;
        private string MaterialID = string.Empty;
        private string MaterialShortName = string.Empty;
        private string SizeID = string.Empty;
        private string SizeName = string.Empty;
        private string UnitID = string.Empty;
        private string BarCode = string.Empty;
        /// <summary>
        /// Storer whose StorerKind is '0' in the WMS stock, found when a wave is loaded; its ID and
        /// code are written into every saved log row.
        /// </summary>
        private string TmpStorerID = string.Empty;
        private string TmpStorerCode = string.Empty;
        private string BoxID = string.Empty;
        private string BoxCode = string.Empty;
        /// <summary>
        /// Expected storer of the current detail row. LocateStorerCode forces the actual storer to
        /// equal it when this storer's ExtentCode is "1".
        /// </summary>
        private string ExpStorerID = string.Empty;
        private string ExpStorerCode = string.Empty;
        private string StorerID = string.Empty;
        private string StorerCode = string.Empty;
        private string CardID = string.Empty;
        private string KindID = string.Empty;
        private string ModelID = string.Empty;
        private string SeasonID = string.Empty;
        /// <summary>
        /// SetIsPutShelfTmpStorer sets this to true only when the wave's first inbound detail line
        /// points at a storer whose ExtentCode is "1".
        /// </summary>
        private bool IsPutShelfTmpStorer = false;
        /// <summary>
        /// Detail lines of the current box in the current wave. Its DefaultView is the grid's data
        /// source, so view index i and grid row handle i are treated as the same row throughout. It
        /// is cleared, but not recreated, when a box is finished or the screen is reset.
        /// </summary>
        private DataTable dtPutSelfLog = null;
        /// <summary>
        /// Grid row the pending quantity belongs to; it is a live row of dtPutSelfLog, so edits
        /// show in the grid at once. It is null after ClearValue, and SaveBill refuses to save
        /// without it.
        /// </summary>
        private DataRow CurPutSelfRow = null;

        #endregion

        #region 构造函数
        /// <summary>
        /// One code used in four places: the bill module for objBill, the BillTypeID of each saved
        /// row, the series for new LogID numbers, and the filter for the waves offered in the
        /// lookup.
        /// </summary>
        string billModuleCode = "Wms_PutShelfLog";
        /// <summary>
        /// Normally true. txtBoxCode_KeyPress sets it to false while rebinding the grid, and the
        /// next FocusedRowChanged consumes it, turning it back to true and skipping the row load.
        /// </summary>
        private bool IsGetLogRow = true;
        /// <summary>
        /// Builds the form with no wave selected. InitControl must run before objBill exists
        /// because it wires the handlers and loads the wave lookup. The check callback is only
        /// attached if none is set yet.
        /// </summary>
        public FrmWMS_MaterialPutShelfBox() {
            isInit = true;
            InitializeComponent();
            InitLanguage();
            InitControl();
            objBill = new FacBill.Fac_Bill_1Table(billModuleCode);
            if (this.objBill.PostBillCheck == null) this.objBill.PostBillCheck = SetSaveCheckResult;
        }

        /// <summary>
        /// Opens the form with a wave already chosen. InitProjectBillNo must follow InitControl
        /// because it reads the lookup's data source that InitControl binds.
        /// </summary>
        public FrmWMS_MaterialPutShelfBox(string _ProjectBillNo) {
            isInit = true;
            InitializeComponent();
            InitLanguage();
            InitControl();
            InitProjectBillNo(_ProjectBillNo);
            objBill = new FacBill.Fac_Bill_1Table(billModuleCode);
            if (this.objBill.PostBillCheck == null) this.objBill.PostBillCheck = SetSaveCheckResult;
        }

        /// <summary>
        /// Looks up the given wave among the rows bound to the lookup and loads it. Single quotes
        /// are doubled for the Select filter, so A'1 is matched as 'A''1'. A null argument searches
        /// for an empty number. A wave absent from the list only shows a message.
        /// </summary>
        private void InitProjectBillNo(string _ProjectBillNo) {
            DataTable dtbox = (this.gluProjectBillNo.Properties.DataSource as DataView).Table;
            if (dtbox != null && dtbox.Rows.Count > 0) {
                DataRow[] rows = dtbox.Select(" BillNo = '" + (_ProjectBillNo ?? string.Empty).Replace("'", "''") + "' ");
                if (rows.Length > 0) {
                    this.gluProjectBillNo.Text = _ProjectBillNo;
                    SetProjectBillNo(rows[0]);
                }
                else { HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate")); return; }
            }
            else {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                return;
            }
            // Reached only when the wave was found and loaded; both failure paths return before
            // this.
            IsShowWmsDialog = "1";
        }

        #endregion

        #region 页面基本事件

        /// <summary>
        /// Status text and the status panel height are set once the base class has finished
        /// loading.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            SetStatusText();
        }

        protected override void OnActivated(EventArgs e) {
            base.OnActivated(e);
        }

        /// <summary>
        /// With a preselected wave the cursor goes straight to the box field; otherwise the wave
        /// must be chosen first.
        /// </summary>
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            if (string.IsNullOrEmpty(gluProjectBillNo.Text.Trim())) {
                gluProjectBillNo.Focus();
            }
            else {
                txtBoxCode.Focus();
            }
        }

        #endregion

        #region 初始化

        /// <summary>
        /// Wires every handler, loads the waves for this module and the current person into the
        /// lookup, and sets the grid for display only. On screens under 768 pixels high the form
        /// opens maximized.
        /// </summary>
        protected override void InitControl() {
            base.InitControl();
            lblMaterialinfo.Text = "";
            if (Screen.PrimaryScreen.Bounds.Height < 768) {
                this.WindowState = FormWindowState.Maximized;
            }
            else {
                this.WindowState = FormWindowState.Normal;
            }
            this.BtnAddQty.Click += new EventHandler(BtnAddQty_Click);
            this.BtnQty.Click += new EventHandler(BtnQty_Click);

            DataTable projectBill = WMS_ScanParam.GetProjectBill(billModuleCode, WMS_ScanParam.PersonnelID);
            // Binds the wave list to the lookup, keyed on BillNo. InitProjectBillNo and the wave
            // Enter handler later read this binding back as a DataView.
            CommonCls.FrmPublic.SetLookUpEdit(projectBill, "", this.gluProjectBillNo, "BillNo", "BillNo", "BillNo", false, lblProjectNo.Text, "100");
            this.gluProjectBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluProjectBillNo_CloseUp);
            this.gluProjectBillNo.KeyDown += new KeyEventHandler(gluProjectBillNo_KeyDown);

            this.BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);

            this.BtnExpStorer.Click += new EventHandler(BtnExpStorer_Click);
            this.txtBarCode.Enter += new EventHandler(txtBarCode_Enter);
            this.txtBarCode.KeyPress += new KeyPressEventHandler(txtBarCode_KeyPress);
            this.txtBoxCode.KeyPress += new KeyPressEventHandler(txtBoxCode_KeyPress);
            this.txtStorerCode.KeyPress += new KeyPressEventHandler(txtStorerCode_KeyPress);
            this.txtQty.KeyPress += new KeyPressEventHandler(txtQty_KeyPress);
            
            this.gvDetail.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gvDetail_FocusedRowChanged);
            this.gvDetail.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(gvDetail_BeforeLeaveRow);

            // The grid is display-only; PutShelfQty and InQty are changed from code, never typed
            // into cells.
            this.gvDetail.OptionsBehavior.Editable = false;
            // The format "n0" shows the three quantity columns as whole numbers with group
            // separators, e.g. 1200 as 1,200.
            this.gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcQty.DisplayFormat.FormatString = "n0";
            this.gvcInQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcInQty.DisplayFormat.FormatString = "n0";
            this.gvcPutShelfQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcPutShelfQty.DisplayFormat.FormatString = "n0";

            // Refreshes the "Storer" base data before any storer lookups on this form run.
            FacPUB.BaseData.RefreshData("Storer");

            // The expected storer column is made visible in the designer but hidden here, because
            // the current row's expected storer is shown in txtExpStorerCode instead.
            this.gvcExpStorerCode.Visible = false;
            // Both quantity boxes get the same numeric mask, with the same arguments as the
            // footers below.
            HKControlSet.SetMaskProperty(this.txtQty, 0, 1, 0);
            HKControlSet.SetMaskProperty(this.txtExpQty, 0, 1, 0);
            FuncLib.SetGridFoot(gvDetail, "PutShelfQty", 1, 0);

            FuncLib.SetGridFoot(gvDetail, "Qty", 1, 0);
            FuncLib.SetGridFoot(gvDetail, "InQty", 1, 0);

        }

        /// <summary>
        /// Replaces the designer captions with resource texts. The (F12), (F6) and (F10) suffixes
        /// match the keys handled in Form_KeyDown.
        /// </summary>
        protected override void InitLanguage() /////国际化设置
        {
            base.InitLanguage();

            this.Text = FrmWMS_GetRes.GetInfo("MaterialPutShelfTitle");
            this.lblCaption.Text = FrmWMS_GetRes.GetInfo("MaterialPutShelfTitle");

            this.lblBoxCode.Text = FrmWMS_GetRes.GetInfo("WMS_BoxCode");
            this.lblExpStorerCode.Text = FrmWMS_GetRes.GetInfo("MaterialPutShelf1");
            this.lblStorerCode.Text = FrmWMS_GetRes.GetInfo("MaterialPutShelf2");
            this.lblQty.Text = FrmWMS_GetRes.GetInfo("PutSelftQty");
            this.lblExpQty.Text = FrmWMS_GetRes.GetInfo("PutShelfExpQty");

            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("PutShelfConfirm") + "(F12)";
            this.BtnSelMaterial.Text = FrmWMS_GetRes.GetInfo("WmsLookupMaterial2") + "(F6)";
            this.BtnExpStorer.Text = FrmWMS_GetRes.GetInfo("btnExpStorer") + "(F10)";

            this.gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            this.gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            this.gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            this.gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            this.gvcBoxCode.Caption=FrmWMS_GetRes.GetInfo("WMS_BoxCode");
            this.gvcExpStorerCode.Caption = FrmWMS_GetRes.GetInfo("MaterialPutShelf1");
            this.gvcQty.Caption = FrmWMS_GetRes.GetInfo("PrePutSelftQty");
            this.gvcInQty.Caption = FrmWMS_GetRes.GetInfo("HasPutSelftQty2");
            this.gvcPutShelfQty.Caption = FrmWMS_GetRes.GetInfo("PutSelftQty2");

            this.lblProjectNo.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec1");
        }
        #endregion

        #region 波次事件
        /// <summary>
        /// Enter on the wave field checks that the wave still exists and loads it when another
        /// wave was typed; on the loaded wave it moves on to the barcode field.
        /// </summary>
        private void gluProjectBillNo_KeyDown(object sender, KeyEventArgs e) {
            // Only Enter is handled; other keys fall through to the lookup editor.
            if (e.KeyCode == Keys.Return) {
                this.lblMessageBox.Text = "";
                if (this.gluProjectBillNo.Text.Trim() == string.Empty) {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.Info2001001));
                    this.gluProjectBillNo.Focus();
                }
                else {
                    // CheckProjectBillNoIsExists already clears the whole screen on failure, so
                    // returning at once leaves nothing half loaded.
                    if (!CheckProjectBillNoIsExists()) {
                        return;
                    }
                    // Even a wave that passed the server check must also be in the lookup list
                    // bound for this person; otherwise the screen is cleared.
                    DataRow[] rows = (this.gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + WMS_ScanParam.SF(this.gluProjectBillNo.Text.Trim()) + "' ");
                    if (rows.Length == 0) {
                        ClearAllData();
                        WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    }
                    else if (rows[0]["BillNo"].ToString() != ProBillNo) {
                        SetProjectBillNo(rows[0]);
                    }
                    else {
                        this.txtBarCode.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on a normal row pick. Cancel, Immediate and ButtonClick closes are ignored.
        /// The picked key value is mapped to its list index, then to a grid row handle, then to the
        /// DataRow passed to SetProjectBillNo.
        /// </summary>
        private void gluProjectBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e) {
            this.lblMessageBox.Text = "";
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.ButtonClick) return;
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty) {
                DevExpress.XtraEditors.GridLookUpEdit iLookUpEditer = sender as DevExpress.XtraEditors.GridLookUpEdit;
                int iRowindex = iLookUpEditer.Properties.GetIndexByKeyValue(e.Value);
                DataRow dr = iLookUpEditer.Properties.View.GetDataRow(iLookUpEditer.Properties.View.GetRowHandle(iRowindex));
                if (dr != null) {
                    this.SetProjectBillNo(dr);
                }
            }
        }

        /// <summary>
        /// Makes the given row the active wave. It reads the wave master, finds the temporary
        /// storer for the WMS stock, sets IsPutShelfTmpStorer, then drops any box and material
        /// state. When no StorerKind '0' storer exists, TmpStorerID and TmpStorerCode keep their
        /// earlier values.
        /// </summary>
        private void SetProjectBillNo(DataRow dr) {
            if (dr != null) {
                ProBillNo = dr["BillNo"].ToString();
                StringBuilder sqlstr = new StringBuilder();
                string classify = string.Empty;
                string inmode = string.Empty;
                sqlstr.Append("Select Classify,InRule From Wms_PickTaskMaster Where CompanyID='" + FacPUB.SysParam.Company + "' And BillNo='" + this.ProBillNo.Replace("'", "''") + "'");
                DataTable dtbox = FacPUB.Wordbook.ExecutQuery(sqlstr.ToString());
                // Reads row 0 directly, so the wave number must exist in Wms_PickTaskMaster for
                // the current company.
                classify = dtbox.Rows[0]["Classify"].ToString().Trim();
                inmode = dtbox.Rows[0]["InRule"].ToString().Trim();

                DataTable dtStore = WMS_ScanParam.GetStoreData("And StockID='" + FacPUB.SysParam.WmsStockID + "' And StorerKind='0'");
                if (dtStore != null && dtStore.Rows.Count > 0) {
                    TmpStorerID = dtStore.Rows[0]["StorerID"].ToString().Trim();
                    TmpStorerCode = dtStore.Rows[0]["StorerCode"].ToString().Trim();
                }
                SetIsPutShelfTmpStorer();

                // ClearValue puts focus on the barcode field; focusing the box field afterwards
                // leaves the cursor where the next scan must go.
                ClearValue();
                this.grdDetail.DataSource = null;
                this.txtBoxCode.Text = string.Empty;
                this.txtBoxCode.Focus();
                gvDetail.BestFitColumns();
            }
        }

        /// <summary>
        /// Resets the flag to false, then sets it only when the wave's first inbound detail line
        /// has an ExpStorerID1 whose storer in the WMS stock has ExtentCode "1". A wave with no
        /// detail lines leaves it false.
        /// </summary>
        private void SetIsPutShelfTmpStorer() {
            IsPutShelfTmpStorer = false;
            StringBuilder sqlstr = new StringBuilder();
            sqlstr.Append("Select Top 1 ExpStorerID1 From Wms_PickTaskInDetail Where CompanyID='" + FacPUB.SysParam.Company + "' And BillNo='" + this.ProBillNo.Replace("'", "''") + "'");
            DataTable dt = FacPUB.Wordbook.ExecutQuery(sqlstr.ToString());
            if (dt != null && dt.Rows.Count > 0) {
                dt = WMS_ScanParam.GetStoreData("And StockID='" + FacPUB.SysParam.WmsStockID + "' And StorerID='" + dt.Rows[0][0].ToString() + "'");
                if (dt.Rows.Count > 0) {
                    if (dt.Rows[0]["ExtentCode"].ToString().Trim() == "1") {
                        this.IsPutShelfTmpStorer = true;
                    }
                }
            }
        }
        #endregion



        #region 按按钮事件

        /// <summary>
        /// Lets the user pick a material from a list instead of scanning. It requires a wave, a
        /// valid wave and a valid box. If the box lines were never loaded, it simulates Enter on
        /// the box field and gives up when that still yields no rows. The chosen barcode is then
        /// handled exactly like a scan.
        /// </summary>
        private void BtnSelMaterial_Click(object sender, System.EventArgs e) {
            if (!CheckTextEmpty()) return;
            if (!CheckProjectBillNoIsExists()) {
                return;
            }
            if (!LocateBoxCode()) {
                return;
            }
            if (this.dtPutSelfLog == null) {
                txtBoxCode_KeyPress(this.txtBoxCode, new KeyPressEventArgs('\r'));
                if (this.dtPutSelfLog == null || this.gvDetail.RowCount <= 0) return;
            }
            FrmWMS_LookupMaterial fm = new FrmWMS_LookupMaterial();
            try {
                if (fm.ShowDialog() == DialogResult.OK) {
                    this.txtBarCode.Text = fm.drResult["BarCode"].ToString();
                    SetBarCode();
                }
                else return;
            }
            finally { fm.Dispose(); fm = null; }
        }

        /// <summary>
        /// One-step put-away to the suggested location: the expected storer is copied into the
        /// actual storer field and the normal confirmation runs, so CheckData still validates it.
        /// </summary>
        private void BtnExpStorer_Click(object sender, EventArgs e) {
            txtStorerCode.Text = txtExpStorerCode.Text;
            BtnOK_Click(sender, e);
        }
        

        protected override void BtnOK_Click(object sender, System.EventArgs e) {
            PutSelfQty(0);
        }

        /// <summary>
        /// Validates, asks for confirmation and saves one put-away. The type is passed to the
        /// confirm dialog: 0 from the OK button and F12, 1 from the auto-confirm in SetBarCode. The
        /// prompt shows the expected and actual quantities. After a successful save the material
        /// state is cleared and add mode restored. If no line of the box still has quantity left,
        /// the box is dropped and focus returns to the box field for the next box.
        /// </summary>
        protected void PutSelfQty(int type) {
            this.lblMessageBox.Text = "";
            if (!CheckData()) return;
            FrmWMS_ScanConfirm fm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("PutShelfConfirm"), "预上架数：" + txtExpQty.Text.Trim() + "，实上架数：" + txtQty.Text.Trim(), type);
            DialogResult rs = fm.ShowDialog();
            if (rs == DialogResult.OK) {
                if (SaveBill()) {
                    ClearValue();
                    if (!IsAddQty) {
                        BtnAddQty_Click(BtnAddQty, null);
                    }
                    // Example: a single line with Qty 10 and InQty 6 saved with 4 becomes InQty 10
                    // and PutShelfQty 0, so nothing is left and the box is released.
                    bool isCanAdd = this.CheckAfterConfirm();
                    if (!isCanAdd) {
                        if (dtPutSelfLog != null && dtPutSelfLog.Rows.Count > 0) dtPutSelfLog.Clear();
                        gvDetail.BestFitColumns();
                        txtBoxCode.Text = "";
                        txtBoxCode.Focus();
                        BoxID = "";
                        BoxCode = "";
                    }
                }

            }
            else {
                // On cancel nothing is saved and the pending quantity stays, so the user can
                // correct the storer and press Enter again.
                txtStorerCode.Focus();
                txtStorerCode.SelectAll();
            }
        }

        /// <summary>
        /// Returns true when any visible line still has room: Qty greater than InQty plus the
        /// pending PutShelfQty. Example: Qty 10, InQty 6 and PutShelfQty 3 gives 10 &gt; 9, so
        /// true; PutShelfQty 4 gives false. A null or empty table gives false.
        /// </summary>
        private bool CheckAfterConfirm() {
            bool can = false;
            if (dtPutSelfLog != null && dtPutSelfLog.Rows.Count > 0) {
                for (int i = 0; i < dtPutSelfLog.DefaultView.Count; i++) {
                    if (CommonCls.Common.ToDecimal(dtPutSelfLog.DefaultView[i]["Qty"]) > CommonCls.Common.ToDecimal(dtPutSelfLog.DefaultView[i]["InQty"]) + CommonCls.Common.ToDecimal(dtPutSelfLog.DefaultView[i]["PutShelfQty"])) {
                        can = true;
                        break;
                    }
                }
            }
            return can;
        }

        /// <summary>
        /// txtQty is read-only in the designer and after every ClearValue, so this dialog (F3) is
        /// how an explicit count is entered. The value is also mirrored into the current row's
        /// PutShelfQty so the grid shows it.
        /// </summary>
        private void BtnQty_Click(object sender, EventArgs e) {
            this.lblMessageBox.Text = "";
            FrmWMS_MaterialStyleRecUnitQty fm = new FrmWMS_MaterialStyleRecUnitQty(FrmWMS_GetRes.GetInfo("PutShelfQty"), FrmWMS_GetRes.GetInfo("PutShelfQty"), "0");
            DialogResult rs = fm.ShowDialog();
            if (rs == DialogResult.OK) {
                this.txtQty.Text = fm.SelBoxUnitQty.ToString();
                if (this.CurPutSelfRow != null) this.CurPutSelfRow["PutShelfQty"]=CommonCls.Common.ToDecimal(this.txtQty.Text);
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
            }
        }

        /// <summary>
        /// Image 0 marks subtract mode and image 1 add mode, matching the designer's starting image
        /// 1 and IsAddQty true.
        /// </summary>
        private void BtnAddQty_Click(object sender, System.EventArgs e) {
            this.lblMessageBox.Text = "";
            if (IsAddQty) {
                this.BtnAddQty.ImageIndex = 0;
                IsAddQty = false;
            }
            else {
                this.BtnAddQty.ImageIndex = 1;
                IsAddQty = true;
            }
        }


        /// <summary>
        /// Writes one log bill for the current row and, on success, applies the quantity to that
        /// row. The quantity comes from txtQty and is negated in subtract mode, and the log number
        /// comes from the module's code series. Returns false without saving when no row is
        /// current.
        /// </summary>
        private bool SaveBill() {
            if (this.CurPutSelfRow != null) {
                this.objBill.InitBill(true);
                decimal Qty = CommonCls.Common.ToDecimal(this.txtQty.Text.Trim());
                if (!IsAddQty) {
                    Qty = -Qty;
                }
                string BillNo = FacPUB.Wordbook.GetMaxCodeByCompany(FacPUB.SysParam.Company, billModuleCode, 1, 10);
                this.objBill.MastTable.Rows[0]["CompanyID"] = FacPUB.SysParam.Company;
                this.objBill.MastTable.Rows[0]["LogID"] = BillNo;
                this.objBill.MastTable.Rows[0]["BillTypeID"] = billModuleCode;
                this.objBill.MastTable.Rows[0]["StockID"] = WMS_ScanParam.StockID;
                this.objBill.MastTable.Rows[0]["MaterialID"] = MaterialID;
                this.objBill.MastTable.Rows[0]["MaterialCode"] = MaterialCode;
                this.objBill.MastTable.Rows[0]["MaterialShortName"] = MaterialShortName;
                this.objBill.MastTable.Rows[0]["UnitID"] = UnitID;
                this.objBill.MastTable.Rows[0]["SizeID"] = SizeID;
                this.objBill.MastTable.Rows[0]["BarCode"] = BarCode;
                this.objBill.MastTable.Rows[0]["Qty"] = Qty;
                this.objBill.MastTable.Rows[0]["WaveBillNo"] = ProBillNo;
                // The row's Sequence and BoxSequence tie the log to one wave line and one box
                // line, so the same material on two lines is kept apart.
                this.objBill.MastTable.Rows[0]["WaveSequence"] = CurPutSelfRow["Sequence"].ToString().Trim();
                this.objBill.MastTable.Rows[0]["TmpStorerID"] = TmpStorerID;
                this.objBill.MastTable.Rows[0]["TmpStorerCode"] = TmpStorerCode;
                this.objBill.MastTable.Rows[0]["BoxID"] = BoxID;
                this.objBill.MastTable.Rows[0]["BoxSequence"] = CurPutSelfRow["BoxSequence"].ToString().Trim();
        

                this.objBill.MastTable.Rows[0]["ExpStorerID"] = ExpStorerID;
                this.objBill.MastTable.Rows[0]["ExpStorerCode"] = ExpStorerCode;
                this.objBill.MastTable.Rows[0]["StorerID"] = StorerID;
                this.objBill.MastTable.Rows[0]["StorerCode"] = StorerCode;
                this.objBill.MastTable.Rows[0]["PersonnelID"] = WMS_ScanParam.PersonnelID;
                this.objBill.MastTable.Rows[0]["Operator"] = FacPUB.SysParam.UserID;
                this.objBill.MastTable.Rows[0]["OperatorName"] = FacPUB.SysParam.UserName;
                this.objBill.MastTable.Rows[0]["ModifyDTM"] = FacPUB.SysParam.LongServerDate;
                // Only the result "0" counts as success; SetSaveCheckResult, registered as the
                // post-save check, produces "0" when the check returns no rows.
                string state = this.objBill.SaveBill();
                if (state == "0") {
                    this.CurPutSelfRow["StorerID"] = StorerID;
                    this.CurPutSelfRow["StorerCode"] = StorerCode;
                    this.CurPutSelfRow["PutShelfQty"] = 0;
                    // Example: InQty 4 with Qty 3 in add mode becomes 7; in subtract mode it
                    // becomes 1. The pending PutShelfQty goes back to 0 either way.
                    this.CurPutSelfRow["InQty"]= CommonCls.Common.ToDecimal(this.CurPutSelfRow["InQty"]) + Qty;
                    // EndEdit commits the row changes in both paths, so a failed save still
                    // commits the PutShelfQty set earlier.
                    this.CurPutSelfRow.EndEdit();
                    return true;
                }
                else {
                    this.CurPutSelfRow.EndEdit();
                    return false;
                }
            }
            else {
                return false;
            }
        }
        #endregion

        #region 状态栏，快捷键，标题按钮

        /// <summary>
        /// Builds the status line from the stock and person names plus the Alt+C hint, then sizes
        /// the panel for it. A hidden auto-size Label with the same font and text measures the
        /// width; beyond 872 pixels, the form's client width, the panel grows to 40 pixels high so
        /// the text can wrap onto a second line.
        /// </summary>
        protected override void SetStatusText() {
            this.lblStatus.Text = string.Format(FrmWMS_GetRes.GetInfo("StatusListCaption"), WMS_ScanParam.StockName, WMS_ScanParam.PersonnelName) + " | Alt + C :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec17");

            Label label1 = new Label();
            label1.Font = this.lblStatus.Font;
            label1.Text = this.lblStatus.Text;
            label1.Visible = false;
            this.pnlBottom.Controls.Add(label1);
            label1.AutoSize = true;

            if (label1.Size.Width > 872) {
                this.pnlStatus.Size = new System.Drawing.Size(872, 40);
                this.lblStatus.Size = new System.Drawing.Size(this.pnlStatus.Size.Width - 15, 35);
            }
            else {
                this.pnlStatus.Size = new System.Drawing.Size(872, 23);
                this.lblStatus.Size = new System.Drawing.Size(pnlStatus.Size.Width - 15, 17);
            }
            label1 = null;

        }

        /// <summary>
        /// Before focus leaves a data row, the current row's pending quantity is reset to 0, so at
        /// most one row shows a pending count and CheckAfterConfirm does not count stale values.
        /// </summary>
        private void gvDetail_BeforeLeaveRow(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e) {
            if(e.RowHandle>=0 && this.CurPutSelfRow != null) this.CurPutSelfRow["PutShelfQty"] = 0;
        }

        /// <summary>
        /// Loads the focused detail row as the current material. It is also called directly with
        /// null arguments from txtBoxCode_KeyPress and reads only gvDetail, never its arguments.
        /// Because ClearValue runs first, any pending quantity and storer entry are discarded
        /// whenever focus moves to another row.
        /// </summary>
        private void gvDetail_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            if (gvDetail.FocusedRowHandle >= 0) {
                this.ClearValue();
                // The flag is consumed here: one suppressed call skips the load and restores
                // normal behaviour.
                if (!IsGetLogRow) {
                    IsGetLogRow = true;
                }
                else {
                    DataRow dr = gvDetail.GetDataRow(gvDetail.FocusedRowHandle);
                    if (dr != null) {
                        this.BarCode = dr["BarCode"].ToString();
                        this.txtBarCode.Text = this.BarCode;
                        this.MaterialCode = dr["MaterialCode"].ToString();
                        this.MaterialID = dr["MaterialID"].ToString();
                        this.MaterialShortName = dr["MaterialShortName"].ToString();
                        this.SizeID = dr["SizeID"].ToString();
                        this.SizeName = dr["SizeName"].ToString();
                        this.lblMaterialinfo.Text = FrmWMS_GetRes.GetInfo("MaterialCode") + ": " + MaterialCode + "  " + SizeName + "  " + MaterialShortName;
                        this.ExpStorerID = dr["ExpStorerID"].ToString();
                        this.ExpStorerCode = dr["ExpStorerCode"].ToString();
                        this.txtExpStorerCode.Text = ExpStorerCode;

                        // Expected quantity is what remains, never below zero. Example: Qty 12 and
                        // InQty 5 gives 7; Qty 5 and InQty 6 gives 0.
                        if (Common.ToDecimal(dr["Qty"]) - Common.ToDecimal(dr["InQty"]) > 0) {
                            this.txtExpQty.Text = (Common.ToDecimal(dr["Qty"]) - Common.ToDecimal(dr["InQty"])).ToString();
                        }
                        else {
                            this.txtExpQty.Text = "0";
                        }

                        // The material master supplies the unit and the attributes CheckData
                        // compares; with no master row the selection is dropped and no row becomes
                        // current.
                        DataTable materialdt = WMS_ScanParam.GetMaterialData(this.MaterialID, this.SizeID);
                        if (materialdt.Rows.Count > 0) {
                            this.UnitID = materialdt.Rows[0]["UnitID"].ToString();
                            this.CardID = materialdt.Rows[0]["CardID"].ToString();
                            this.KindID = materialdt.Rows[0]["KindID"].ToString();
                            this.ModelID = materialdt.Rows[0]["ModelID"].ToString();
                            this.SeasonID = materialdt.Rows[0]["SeasonID"].ToString();
                        }
                        else {
                            ClearValue();
                            return;
                        }
                        this.CurPutSelfRow = dr;
                        // txtQty was set to 0 by ClearValue above, so this normally writes 0;
                        // txtBoxCode_KeyPress sets the real prefill afterwards.
                        if (this.CurPutSelfRow != null) this.CurPutSelfRow["PutShelfQty"] = CommonCls.Common.ToDecimal(this.txtQty.Text);
                    }
                }
            }

        }


        #endregion


        #region 扫描事件


        private void txtBarCode_Enter(object sender, System.EventArgs e) {
        }

        /// <summary>
        /// Each barcode Enter re-validates the box field first, so a box edited after loading is
        /// checked again. With no grid rows the scan is discarded; an empty barcode only shows a
        /// message.
        /// </summary>
        private void txtBarCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                this.lblMessageBox.Text = "";
                if (!LocateBoxCode()) {
                    return;
                }
                if (gvDetail.RowCount <= 0) {
                    this.txtBarCode.Text = string.Empty;
                    this.txtBarCode.Focus();
                }
                else {
                    if (this.txtBarCode.Text.Trim() == string.Empty) {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.Info2001001));
                        this.txtBarCode.Focus();
                    }
                    else {
                        SetBarCode();
                    }
                }
            }
        }

        /// <summary>
        /// Processes one barcode scan against the loaded box. It resolves the barcode to a
        /// material, finds the matching box line, adjusts txtQty by one in auto mode, shows the
        /// expected storer and quantity, and may auto-confirm. Any failure clears the material
        /// state.
        /// </summary>
        private void SetBarCode(){
            // A pending quantity belongs to the barcode in BarCode. In auto mode a different
            // barcode is refused and the user is sent to the storer field to confirm first;
            // otherwise the count restarts at 1. The comparison ignores case and surrounding
            // spaces.
            if (Common.ToDecimal(this.txtQty.Text.Trim()) > 0 && BarCode != string.Empty && BarCode.ToUpper() != this.txtBarCode.Text.Trim().ToUpper()) {
                if (IsAutoQty) {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("PutShelfChangeBarCode3"));
                    this.txtBarCode.Text = "";
                    this.txtStorerCode.Focus();
                    return;
                }
                else {
                    this.txtQty.Text = "1";
                }
            }
            lblMaterialinfo.Text = "";
            // A barcode can resolve to several material and size rows. With one row it is used
            // directly; otherwise the first row that also appears in the box lines is used.
            DataTable materialdt = WMS_ScanParam.GetMaterialData(ProBillNo,1, this.txtBarCode.Text.Trim().Replace("'", "''"));
            if (materialdt.Rows.Count > 0) {
                DataRow drInfo = null;
                if (materialdt.Rows.Count == 1) {
                    drInfo = materialdt.Rows[0];
                }
                else {
                    DataRow drM = null;
                    for (int i = 0; i < materialdt.Rows.Count; i++) {
                        // LocateMaterialID also moves the grid focus and sets CurPutSelfRow, so
                        // this loop already selects the row that will be used.
                        drM = this.LocateMaterialID(materialdt.Rows[i]["MaterialID"].ToString().Trim(), materialdt.Rows[i]["SizeID"].ToString().Trim());
                        if (drM != null) {
                            drInfo = materialdt.Rows[i];
                            break;
                        }
                    }
                }

                if (drInfo!=null) {

                    CardID = drInfo["CardID"].ToString();
                    KindID = drInfo["KindID"].ToString();
                    ModelID = drInfo["ModelID"].ToString();
                    SeasonID = drInfo["SeasonID"].ToString();
                    MaterialCode = drInfo["MaterialCode"].ToString();
                    MaterialID = drInfo["MaterialID"].ToString();
                    MaterialShortName = drInfo["MaterialShortName"].ToString();
                    SizeID = drInfo["SizeID"].ToString();
                    SizeName = drInfo["SizeName"].ToString();
                    UnitID = drInfo["UnitID"].ToString();
                    BarCode = drInfo["BarCode"].ToString();
                    this.lblMaterialinfo.Text = FrmWMS_GetRes.GetInfo("MaterialCode") + ": " + MaterialCode + "  " + SizeName + "  " + MaterialShortName;

                    // Locating again for the chosen material settles CurPutSelfRow on the first
                    // line that still has room, or on the last matching line when all are full.
                    DataRow  drMaterial = this.LocateMaterialID(MaterialID,SizeID);
                    if (drMaterial == null) {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WaveBillNotExistsMaterialCode"));
                        ClearValue();
                        return;
                    }else if (IsAutoQty) {
                        // In add mode the next count must keep InQty plus txtQty within Qty.
                        // CheckPutShelfQty shows the message and the count stays unchanged.
                        // Example: Qty 10, InQty 8 and txtQty 2 gives 8 + 3 > 10, so txtQty stays
                        // 2. Subtract mode skips this check.
                        if(IsAddQty && !CheckPutShelfQty(Common.ToDecimal(this.txtQty.Text.Trim()) + 1)){
                        }
                        else {
                            decimal oldqty = 0;
                            decimal activeqty = 1;
                            if (!IsAddQty) {
                                activeqty = -activeqty;
                            }
                            if (!string.IsNullOrEmpty(this.txtQty.Text)) {
                                oldqty = System.Convert.ToDecimal(this.txtQty.Text.Trim());
                            }
                            // Counting down stops at zero: txtQty 0 in subtract mode stays 0.
                            if (oldqty + activeqty >= 0) {
                                this.txtQty.Text = (oldqty + activeqty).ToString();
                            }
                            else {
                                this.txtQty.Text = "0";
                            }
                        }
                    }

                    this.txtExpStorerCode.Text = drMaterial["ExpStorerCode"].ToString();
                    if (Common.ToDecimal(drMaterial["Qty"]) - Common.ToDecimal(drMaterial["InQty"]) > 0) {
                        this.txtExpQty.Text = (Common.ToDecimal(drMaterial["Qty"]) - Common.ToDecimal(drMaterial["InQty"])).ToString();
                    }
                    else {
                        this.txtExpQty.Text = "0";
                    }
                    // The grid's pending column follows txtQty after each scan.
                    if (this.CurPutSelfRow != null) this.CurPutSelfRow["PutShelfQty"] = CommonCls.Common.ToDecimal(this.txtQty.Text);
                    this.ExpStorerID = drMaterial["ExpStorerID"].ToString();
                    this.ExpStorerCode = drMaterial["ExpStorerCode"].ToString();
                    // Auto-confirm: once the scanned count equals the expected quantity and an
                    // expected storer exists, the item is put to that storer and the confirm
                    // dialog opens with type 1. Example: expected 5, and the fifth scan makes
                    // txtQty 5.
                    if (this.txtExpStorerCode.Text.Trim() != string.Empty && Common.ToDecimal(this.txtQty.Text) >0 && Common.ToDecimal(this.txtQty.Text) == Common.ToDecimal(this.txtExpQty.Text.Trim())) {
                        CheckIsCanConfirmPutSelf();
                    }
                    FrmWMS_ScanBase.PlayBeep();

                }
                else {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WaveBillNotExistsMaterialCode"));
                    ClearValue();
                    return;
                }
            }
            else {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, this.lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.Info2001002));
                ClearValue();
                return;
            }
            // Auto mode keeps the cursor on the barcode for the next piece; manual mode moves on
            // to the storer.
            if (IsAutoQty) {
                txtBarCode.Focus();
                txtBarCode.SelectAll();
            }
            else {
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
            }
            // Subtract mode lasts for one scan; the toggle switches back to add mode.
            if (!IsAddQty) {
                BtnAddQty_Click(BtnAddQty, null);
            }
            // An auto-confirm that finished the box clears the box field, so the cursor goes back
            // there.
            if (string.IsNullOrEmpty(this.txtBoxCode.Text.Trim())) {
                this.txtBoxCode.Focus();
            }

            
        }

        /// <summary>
        /// Puts the item to the expected storer without typing it, then asks for confirmation as
        /// type 1.
        /// </summary>
        private void CheckIsCanConfirmPutSelf() {
            this.txtStorerCode.Text = this.txtExpStorerCode.Text;
            PutSelfQty(1);
        }

        private DataRow GetNextMaterialRow(string materialID, string sizeID) {
            DataRow drx = null;
            for (int i = 0; i < dtPutSelfLog.DefaultView.Count; i++) {
                if (dtPutSelfLog.DefaultView[i]["MaterialID"].ToString() == materialID && dtPutSelfLog.DefaultView[i]["SizeID"].ToString() == sizeID) {
                    drx = gvDetail.GetDataRow(i);
                    if (Common.ToDecimal(dtPutSelfLog.DefaultView[i]["Qty"]) > Common.ToDecimal(dtPutSelfLog.DefaultView[i]["InQty"])) {
                        drx = gvDetail.GetDataRow(i);
                        break;
                    }
                }
            }
            return drx;
        }

        /// <summary>
        /// Enter on the box field validates the box and loads its lines for the current wave. When
        /// nothing is left to put away, the user is prompted; a false answer drops the box.
        /// Otherwise the grid is rebound. Several lines wait for a scan, while a single line is
        /// selected at once and txtQty is prefilled with its expected quantity. Example: one line
        /// with Qty 6 and InQty 2 gives txtQty 4.
        /// </summary>
        private void txtBoxCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                this.lblMessageBox.Text = "";
                if(LocateBoxCode()){
                    this.dtPutSelfLog = WMS_ScanParam.GetPutShelfMaterialDetailBox(ProBillNo, BoxID);
                    bool isCanAdd = this.CheckAfterConfirm();
                    if (!isCanAdd) {
                        if (!WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("CheckAfterConfirm"))) {
                            this.grdDetail.DataSource = null;
                            if (dtPutSelfLog != null && dtPutSelfLog.Rows.Count > 0) dtPutSelfLog.Clear();
                            gvDetail.BestFitColumns();
                            txtBoxCode.Text = "";
                            txtBoxCode.Focus();
                            BoxID = "";
                            BoxCode = "";
                            return;
                        }
                    }
                    // Binding the grid can move the focused row; the flag makes that first
                    // FocusedRowChanged skip loading.
                    this.IsGetLogRow = false;
                    this.grdDetail.DataSource = this.dtPutSelfLog.DefaultView;
                    this.IsGetLogRow = true;
                    // With several lines the material must still be chosen by scanning, so nothing
                    // stays selected.
                    if (dtPutSelfLog.DefaultView.Count > 1) {
                        ClearValue();
                    }
                    else {
                        gvDetail_FocusedRowChanged(null, null);
                        this.txtQty.Text = this.txtExpQty.Text;
                        if (this.CurPutSelfRow != null) this.CurPutSelfRow["PutShelfQty"] = CommonCls.Common.ToDecimal(this.txtQty.Text);
                    }
                    gvDetail.BestFitColumns();
                    // A valid box with no lines in this wave is reported and the box field is
                    // selected for another scan.
                    if (dtPutSelfLog.DefaultView.Count <= 0) {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + FrmWMS_GetRes.GetInfo("TmpStorerNotExistsMaterialCode"));
                        txtBoxCode.Focus();
                        txtBoxCode.SelectAll();
                    }
                    else {
                        FrmWMS_ScanBase.PlayBeep();
                        txtBarCode.Focus();
                    }
                }
                else {
                    BoxCode = "";
                    txtBoxCode.Text = "";
                    BoxID = "";
                    txtBoxCode.Focus();
                }
            }
        }

        /// <summary>
        /// A valid storer confirms immediately, so scanning the location is the last step of a
        /// put-away; an invalid one is cleared for another scan.
        /// </summary>
        private void txtStorerCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                this.lblMessageBox.Text = "";
                if (LocateStorerCode()) {
                    FrmWMS_ScanBase.PlayBeep();
                    BtnOK_Click(sender, null);
                }
                else {
                    StorerCode = "";
                    StorerID = "";
                    this.txtStorerCode.Text = "";
                    this.txtStorerCode.Focus();
                }
            }
        }
        /// <summary>
        /// Enter on the quantity only moves on to the storer field; the value is checked at
        /// confirmation.
        /// </summary>
        private void txtQty_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                this.lblMessageBox.Text = "";
                FrmWMS_ScanBase.PlayBeep();
                txtStorerCode.Focus();
                txtStorerCode.SelectAll();
            }
        }

        #endregion

        #region 参数与检查
        /// <summary>
        /// Resets everything about the current material and storer but keeps the wave, box and grid
        /// lines. txtQty returns to 0 and read-only, and CurPutSelfRow becomes null, so SaveBill
        /// cannot run until a row is selected again.
        /// </summary>
        private void ClearValue() {
            this.txtBarCode.Text = "";
            this.lblMaterialinfo.Text = "";
            this.txtQty.Text = "0";
            this.txtQty.Properties.ReadOnly = true;
            this.txtQty.TabStop = false;
            this.txtStorerCode.Text = "";
            this.txtExpStorerCode.Text = "";
            this.txtExpQty.Text = "0";
            CardID = "";
            KindID = "";
            ModelID = "";
            SeasonID = "";
            MaterialCode = "";
            MaterialID = "";
            MaterialShortName = "";
            SizeID = "";
            SizeName = "";
            UnitID = "";
            BarCode = "";
            ExpStorerID = "";
            ExpStorerCode = "";
            StorerID = "";
            StorerCode = "";
            this.CurPutSelfRow = null;
            this.txtBarCode.Focus();
        }

        /// <summary>
        /// Full reset (Alt+C, or a wave that failed validation): clears the wave, box and grid rows
        /// as well as the material state. The rows are cleared from the table, while the grid keeps
        /// its binding.
        /// </summary>
        protected override void ClearAllData() {
            this.gluProjectBillNo.Text = "";
            ProBillNo = "";
            if (dtPutSelfLog != null && dtPutSelfLog.Rows.Count > 0) dtPutSelfLog.Clear();
            gvDetail.BestFitColumns();
            ClearValue();
            this.gluProjectBillNo.Focus();
            this.txtBoxCode.Text = "";
            BoxID = "";
            BoxCode = "";

        }

        /// <summary>
        /// Post-save check for objBill. A null dataset or an empty first table means success ("0").
        /// A single-column result is shown to the user as a message and means failure ("-1"). Any
        /// other result fails silently.
        /// </summary>
        protected void SetSaveCheckResult(DataSet returnDataSet, ref string stateValue) {
            if (returnDataSet == null || returnDataSet.Tables[0].Rows.Count == 0) {
                stateValue = "0";
            }
            else if (returnDataSet.Tables[0].Columns.Count == 1) {
                stateValue = "-1";
                HKMessageBox.Show(returnDataSet.Tables[0].Rows[0][0].ToString(), FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else stateValue = "-1";
        }

        /// <summary>
        /// Finds the box line for a material and size and makes it current. The first match with
        /// Qty above InQty wins and gets focus. If every match is full, the last match is focused
        /// instead. With no match CurPutSelfRow becomes null. View index i is used as the grid row
        /// handle, which holds because sorting and filtering are off.
        /// </summary>
        private DataRow LocateMaterialID(string materialID, string sizeID) {
            DataRow dr = null;
            int index =0;
            bool find = false;
            for (int i = 0; i < this.dtPutSelfLog.DefaultView.Count; i++) {
                if (this.dtPutSelfLog.DefaultView[i]["MaterialID"].ToString() == materialID && this.dtPutSelfLog.DefaultView[i]["SizeID"].ToString() == sizeID) {
                    index = i;
                    dr = gvDetail.GetDataRow(i);
                    if (Common.ToDecimal(this.dtPutSelfLog.DefaultView[i]["Qty"]) > Common.ToDecimal(this.dtPutSelfLog.DefaultView[i]["InQty"])) {
                        this.gvDetail.FocusedRowHandle = i;
                        this.gvDetail.SelectRow(i);
                        dr = gvDetail.GetDataRow(i);
                        find = true;
                        break;
                    }
                }
            }
            if (dr != null && !find) {
                this.gvDetail.FocusedRowHandle = index;
                this.gvDetail.SelectRow(index);
            }
            this.CurPutSelfRow = dr;
            return dr;
        }

        /// <summary>
        /// Resolves the typed storer in the scan stock and stores its ID. StorerCode holds the
        /// trimmed text with single quotes doubled. If the expected storer's ExtentCode is "1",
        /// only that exact storer is accepted; otherwise any existing storer passes here.
        /// </summary>
        private bool LocateStorerCode() {
            StorerCode=this.txtStorerCode.Text.Trim().Replace("'","''");
            if (StorerCode == string.Empty) {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.Info2001001));
                this.txtStorerCode.Focus();
                return false;
            }
            else {
                StorerID = WMS_ScanParam.GetStorerID(StorerCode, WMS_ScanParam.StockID);
                if (StorerID == string.Empty) {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblStorerCode.Text + FrmWMS_GetRes.GetInfo("IsNotExists"));
                    this.txtStorerCode.Focus();
                    return false;
                }
                else {
                    if (ExpStorerID != string.Empty) {
                        DataRow dr = null;
                        DataTable dtStorer = WMS_ScanParam.GetStoreData("And StockID='" + FacPUB.SysParam.WmsStockID + "' And StorerID='" + ExpStorerID + "'");
                        if (dtStorer.Rows.Count > 0) {
                            dr =dtStorer.Rows[0];
                            if (dr["ExtentCode"].ToString().Trim() == "1" && StorerID != ExpStorerID) {
                                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("ckPutShelfExtentCode"));
                                this.txtStorerCode.Focus();
                                return false;
                            }
                        }
                    }
                    return true;
                }
            }
        }
        /// <summary>
        /// Validates the box field for the current wave and stock and stores its ID. The wave must
        /// be filled in, and the check must pass and return a non-empty BoxID; either failure
        /// leaves the box field selected.
        /// </summary>
        private bool LocateBoxCode() {
            if (!CheckTextEmpty()) return false;
            BoxCode = this.txtBoxCode.Text.Trim().Replace("'", "''");
            if (BoxCode == string.Empty) {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.Info2001001));
                this.txtBoxCode.Focus();
                return false;
            }
            else {
                string BoxID1 = string.Empty;
                if (!WMS_ScanParam.CheckMaterialPutShelfBoxCode(BoxCode, WMS_ScanParam.StockID, this.ProBillNo, out BoxID1)) {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblBoxCode.Text + "[" + this.txtBoxCode.Text + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                    this.txtBoxCode.Focus();
                    this.txtBoxCode.SelectAll();
                    return false;
                }
                else {
                    BoxID = BoxID1;
                    if (BoxID == string.Empty) {
                        WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblBoxCode.Text + FrmWMS_GetRes.GetInfo("IsNotExists"));
                        this.txtBoxCode.Focus();
                        this.txtBoxCode.SelectAll();
                        return false;
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: wave exists, box entered,
        /// material chosen, person valid, storer valid, quantity above zero and within the line's
        /// limits. Then the storer must be of StorerKind "2". Finally its Card, Kind, Model and
        /// Season are compared with the material's.
        /// </summary>
        private bool CheckData() {
            if (!WMS_ScanParam.CheckProjectBillIsExists(this.gluProjectBillNo.Text.Trim(), this.lblProjectNo.Text.Trim(), "PutShelf")) {
                this.gluProjectBillNo.Focus();
                return false;
            }
            else if (this.txtBoxCode.Text.Trim() == string.Empty) {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblBoxCode.Text + FrmWMS_GetRes.GetInfo("IsNotExists"));
                this.txtBoxCode.Focus();
                return false;
            }
            else if (MaterialCode == string.Empty) {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("MaterialPutShelf3"));
                this.txtBarCode.Focus();
                return false;
            }
            else if (!WMS_ScanParam.CheckPersonnel(true)) {
                return false;
            }
            else if (!LocateStorerCode()) {
                return false;
            }
            else if (System.Convert.ToDecimal(this.txtQty.Text.Trim()) <= 0) {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblQty.Text + FrmWMS_GetRes.GetInfo("WMS_MaterialStyleRecSelBox1"));
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                return false;
            }
            else if (!CheckPutShelfQty(this.txtQty.Text.Trim())) {
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                return false;
            }

            DataTable StorerInfo = WMS_ScanParam.GetStoreData("And StockID='" + WMS_ScanParam.StockID + "' And StorerID='" + StorerID + "'");
            if (StorerInfo == null || StorerInfo.Rows.Count <= 0) {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblStorerCode.Text + FrmWMS_GetRes.GetInfo("IsNotExists"));
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
                return false;
            }
            else {
                if (StorerInfo.Rows[0]["StorerKind"].ToString().Trim() != "2") {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblStorerCode.Text + FrmWMS_GetRes.GetInfo("ckPutShelfStorerKind2"));
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    return false;
                }
                else {
                    string cardid = string.Empty;
                    string kindid = string.Empty;
                    string modelid = string.Empty;
                    string seasonid = string.Empty;
                    // The four attribute columns are optional. An empty value on either side skips
                    // that comparison, so only two known, differing IDs add to the warning.
                    if (StorerInfo.Columns.Contains("CardID")) cardid = StorerInfo.Rows[0]["CardID"].ToString().Trim();
                    if (StorerInfo.Columns.Contains("KindID")) kindid = StorerInfo.Rows[0]["KindID"].ToString().Trim();
                    if (StorerInfo.Columns.Contains("ModelID")) modelid = StorerInfo.Rows[0]["ModelID"].ToString().Trim();
                    if (StorerInfo.Columns.Contains("SeasonID")) seasonid = StorerInfo.Rows[0]["SeasonID"].ToString().Trim();
                    string msg = string.Empty;
                    if (CardID != string.Empty && cardid!=string.Empty && CardID != cardid ) {
                        msg = msg + FrmWMS_GetRes.GetInfo("StorerCard") + FacPUB.LookUpData.GetDataRecord("", "Card", "CardID", cardid, "CardName");
                    }
                    if (KindID != string.Empty && kindid != string.Empty && KindID != kindid ) {
                        msg = msg + FrmWMS_GetRes.GetInfo("StorerKind") + FacPUB.LookUpData.GetDataRecord("", "Kind", "KindID", kindid, "KindName");
                    }
                    if (ModelID != string.Empty && modelid != string.Empty && ModelID != modelid) {
                        msg = msg + FrmWMS_GetRes.GetInfo("StorerModel") + FacPUB.LookUpData.GetDataRecord("", "Model", "ModelID", modelid, "ModelName");
                    }
                    if (SeasonID != string.Empty && seasonid != string.Empty && SeasonID != seasonid) {
                        msg = msg + FrmWMS_GetRes.GetInfo("StorerSeason") + FacPUB.LookUpData.GetDataRecord("", "Season", "SeasonID", seasonid, "SeasonName");
                    }
                    // Mismatches only warn: the user can accept the prompt and still save to that
                    // storer.
                    if (msg != string.Empty) {
                        FrmWMS_ScanBase.PlayBeep();
                        if (!WMS_ScanParam.ShowAndPlayAsterisk(string.Format(FrmWMS_GetRes.GetInfo("ckPutShelfStorer"), msg))) {
                            this.txtStorerCode.Focus();
                            this.txtStorerCode.SelectAll();
                            return false;
                        }
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// 检查上架数量
        /// </summary>
        /// <param name="_qty"></param>
        /// <returns></returns>
        private bool CheckPutShelfQty(object _qty) {
            // Checks that applying the quantity keeps InQty between 0 and Qty. In subtract mode
            // the quantity is negated. Example: Qty 10 and InQty 7, adding 4 gives 11 and is
            // refused; subtracting 8 gives -1 and is refused. With no current row the check
            // passes.
            if (this.CurPutSelfRow != null) {
                decimal oldqty = CommonCls.Common.ToDecimal(_qty);
                if (!IsAddQty) {
                    oldqty = -oldqty;
                }
                if (oldqty < 0 && CommonCls.Common.ToDecimal(this.CurPutSelfRow["InQty"]) + oldqty < 0) {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("CheckAddQtyAndPutShelfQty"));
                    return false;
                }
                else if (CommonCls.Common.ToDecimal(this.CurPutSelfRow["InQty"]) + oldqty > CommonCls.Common.ToDecimal(this.CurPutSelfRow["Qty"])) {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("CheckPutShelfQty"));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only checks that a wave number was typed; CheckProjectBillNoIsExists checks it against
        /// the server.
        /// </summary>
        private bool CheckTextEmpty() {
            if (this.gluProjectBillNo.Text.Trim() == string.Empty) {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.Info2001001));
                this.gluProjectBillNo.Focus();
                return false;
            }
            return true;

        }

        /// <summary>
        /// Validates the typed wave for put-away; on failure the whole screen is reset and the wave
        /// field emptied for a new entry.
        /// </summary>
        private bool CheckProjectBillNoIsExists() {
            if (!WMS_ScanParam.CheckProjectBillIsExists(this.gluProjectBillNo.Text.Trim(), this.lblProjectNo.Text.Trim(), "PutShelf")) {
                ClearAllData();
                this.gluProjectBillNo.Focus();
                this.gluProjectBillNo.SelectAll();
                this.gluProjectBillNo.Text = "";
                return false;
            }
            return true;
        }
        #endregion

        #region FormEvent

        /// <summary>
        /// Maps function keys to the buttons and fields whose captions carry the same key. F3 and
        /// F5 respect the buttons' enabled state. Down and Up send Tab and Shift+Tab to move
        /// between fields. Alt+C clears all data.
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e) {
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode) {
                case Keys.F1:
                    break;
                case Keys.F2:
                    break;
                case Keys.F3:
                    if (BtnQty.Enabled && BtnQty.Visible) {
                        BtnQty_Click(this.BtnQty, e);
                    }
                    break;
                case Keys.F4:
                    this.gluProjectBillNo.Focus();
                    this.gluProjectBillNo.SelectAll();
                    break;
                case Keys.F5:
                    if (BtnAddQty.Enabled) {
                        BtnAddQty_Click(BtnAddQty, e);
                    }
                    break;
                case Keys.F6:
                    BtnSelMaterial_Click(BtnSelMaterial, e);
                    break;
                case Keys.F7:
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                    break;
                case Keys.F8:
                    txtQty.Focus();
                    txtQty.SelectAll();
                    break;
                case Keys.F9:
                    txtBoxCode.Focus();
                    txtBoxCode.SelectAll();
                    break;
                case Keys.F10:
                    BtnExpStorer_Click(BtnExpStorer, null);
                    break;
                case Keys.F11:
                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();
                    break;
                case Keys.F12:
                    BtnOK_Click(BtnOK, null);
                    break;
                case Keys.Down:
                    SendKeys.Send("{Tab}");
                    break;
                case Keys.Up:
                    SendKeys.Send("+{Tab}");
                    break;

            }
            if (e.Alt && e.KeyCode == Keys.C) {
                this.lblMessageBox.Text = "";
                this.ClearAllData();
            }
        }
        #endregion

        #region 释放资源
        /// <summary>
        /// Releases the designer component container, which owns imageList1, before the base form
        /// is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 代码
        /// <summary>
        /// Container created in InitializeComponent; imageList1 is registered with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region 设计代码

        /// <summary>
        /// Designer layout. Captions here are replaced by InitLanguage. txtQty, txtExpQty and
        /// txtExpStorerCode start read-only and out of the tab order. BtnAddQty starts on image 1,
        /// matching add mode.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialPutShelfBox));
            this.pnlBillNo = new DevExpress.XtraEditors.XtraScrollableControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblBoxCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBoxCode = new DevExpress.XtraEditors.TextEdit();
            this.gluProjectBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.pnlBarCode = new DevExpress.XtraEditors.XtraScrollableControl();
            this.BtnSelMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.BtnQty = new DevExpress.XtraEditors.SimpleButton();
            this.lblMaterialinfo = new DevExpress.XtraEditors.LabelControl();
            this.txtExpQty = new DevExpress.XtraEditors.TextEdit();
            this.lblExpQty = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblExpStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtExpStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.lblStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcBoxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPutShelfQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcInQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcExpStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BtnExpStorer = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.pnlBillNo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            this.pnlBarCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(872, 45);
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(84, 28);
            this.lblCaption.Text = "货品上架";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.pnlBarCode);
            this.pnlMaster.Controls.Add(this.pnlBillNo);
            this.pnlMaster.Size = new System.Drawing.Size(872, 429);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 519);
            this.pnlStatus.Size = new System.Drawing.Size(872, 23);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Size = new System.Drawing.Size(827, 17);
            this.lblStatus.Text = "仓库: | 职员名称: | Alt + C :清除数据";
            // 
            // BtnOK
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(402, 8);
            this.BtnOK.Size = new System.Drawing.Size(133, 30);
            this.BtnOK.Text = "上架确认(F12)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.BtnExpStorer);
            this.pnlBottom.Location = new System.Drawing.Point(0, 474);
            this.pnlBottom.Size = new System.Drawing.Size(872, 45);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExpStorer, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(772, 8);
            this.BtnExit.TabIndex = 2;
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
            // pnlBillNo
            // 
            this.pnlBillNo.Controls.Add(this.labelControl6);
            this.pnlBillNo.Controls.Add(this.lblBoxCode);
            this.pnlBillNo.Controls.Add(this.txtBoxCode);
            this.pnlBillNo.Controls.Add(this.gluProjectBillNo);
            this.pnlBillNo.Controls.Add(this.labelControl1);
            this.pnlBillNo.Controls.Add(this.lblProjectNo);
            this.pnlBillNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBillNo.Location = new System.Drawing.Point(0, 0);
            this.pnlBillNo.Name = "pnlBillNo";
            this.pnlBillNo.Size = new System.Drawing.Size(872, 82);
            this.pnlBillNo.TabIndex = 32;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(98, 47);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(33, 25);
            this.labelControl6.TabIndex = 63;
            this.labelControl6.Text = "(F9)";
            // 
            // lblBoxCode
            // 
            this.lblBoxCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBoxCode.Appearance.Options.UseFont = true;
            this.lblBoxCode.Location = new System.Drawing.Point(15, 47);
            this.lblBoxCode.Name = "lblBoxCode";
            this.lblBoxCode.Size = new System.Drawing.Size(76, 25);
            this.lblBoxCode.TabIndex = 62;
            this.lblBoxCode.Text = "箱号条码";
            // 
            // txtBoxCode
            // 
            this.txtBoxCode.Location = new System.Drawing.Point(150, 44);
            this.txtBoxCode.Name = "txtBoxCode";
            this.txtBoxCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxCode.Properties.Appearance.Options.UseFont = true;
            this.txtBoxCode.Size = new System.Drawing.Size(347, 32);
            this.txtBoxCode.TabIndex = 1;
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(150, 6);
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
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(80, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 31;
            this.labelControl1.Text = "(F4)";
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(17, 8);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 29;
            this.lblProjectNo.Text = "波次号";
            // 
            // pnlBarCode
            // 
            this.pnlBarCode.Controls.Add(this.BtnSelMaterial);
            this.pnlBarCode.Controls.Add(this.BtnQty);
            this.pnlBarCode.Controls.Add(this.lblMaterialinfo);
            this.pnlBarCode.Controls.Add(this.txtExpQty);
            this.pnlBarCode.Controls.Add(this.lblExpQty);
            this.pnlBarCode.Controls.Add(this.labelControl4);
            this.pnlBarCode.Controls.Add(this.labelControl2);
            this.pnlBarCode.Controls.Add(this.labelControl3);
            this.pnlBarCode.Controls.Add(this.lblExpStorerCode);
            this.pnlBarCode.Controls.Add(this.txtExpStorerCode);
            this.pnlBarCode.Controls.Add(this.lblStorerCode);
            this.pnlBarCode.Controls.Add(this.txtStorerCode);
            this.pnlBarCode.Controls.Add(this.lblQty);
            this.pnlBarCode.Controls.Add(this.txtQty);
            this.pnlBarCode.Controls.Add(this.BtnAddQty);
            this.pnlBarCode.Controls.Add(this.txtBarCode);
            this.pnlBarCode.Controls.Add(this.lblBarCode);
            this.pnlBarCode.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBarCode.Location = new System.Drawing.Point(0, 303);
            this.pnlBarCode.Name = "pnlBarCode";
            this.pnlBarCode.Size = new System.Drawing.Size(872, 126);
            this.pnlBarCode.TabIndex = 33;
            // 
            // BtnSelMaterial
            // 
            this.BtnSelMaterial.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelMaterial.Appearance.Options.UseFont = true;
            this.BtnSelMaterial.Location = new System.Drawing.Point(405, 9);
            this.BtnSelMaterial.Name = "BtnSelMaterial";
            this.BtnSelMaterial.Size = new System.Drawing.Size(118, 30);
            this.BtnSelMaterial.TabIndex = 1;
            this.BtnSelMaterial.Text = "选择货号(F6)";
            // 
            // BtnQty
            // 
            this.BtnQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnQty.Appearance.Options.UseFont = true;
            this.BtnQty.Location = new System.Drawing.Point(772, 44);
            this.BtnQty.Name = "BtnQty";
            this.BtnQty.Size = new System.Drawing.Size(86, 30);
            this.BtnQty.TabIndex = 6;
            this.BtnQty.Tag = "4444";
            this.BtnQty.Text = "录入(F3)";
            // 
            // lblMaterialinfo
            // 
            this.lblMaterialinfo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMaterialinfo.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMaterialinfo.Appearance.Options.UseFont = true;
            this.lblMaterialinfo.Appearance.Options.UseForeColor = true;
            this.lblMaterialinfo.Location = new System.Drawing.Point(530, 10);
            this.lblMaterialinfo.Name = "lblMaterialinfo";
            this.lblMaterialinfo.Size = new System.Drawing.Size(76, 26);
            this.lblMaterialinfo.TabIndex = 59;
            this.lblMaterialinfo.Text = "货品信息";
            // 
            // txtExpQty
            // 
            this.txtExpQty.Location = new System.Drawing.Point(147, 45);
            this.txtExpQty.Name = "txtExpQty";
            this.txtExpQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExpQty.Properties.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.txtExpQty.Properties.Appearance.Options.UseFont = true;
            this.txtExpQty.Properties.Appearance.Options.UseForeColor = true;
            this.txtExpQty.Properties.ReadOnly = true;
            this.txtExpQty.Size = new System.Drawing.Size(248, 32);
            this.txtExpQty.TabIndex = 2;
            this.txtExpQty.TabStop = false;
            // 
            // lblExpQty
            // 
            this.lblExpQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExpQty.Appearance.Options.UseFont = true;
            this.lblExpQty.Location = new System.Drawing.Point(12, 49);
            this.lblExpQty.Name = "lblExpQty";
            this.lblExpQty.Size = new System.Drawing.Size(114, 25);
            this.lblExpQty.TabIndex = 58;
            this.lblExpQty.Text = "预计上架数量";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(526, 84);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(44, 25);
            this.labelControl4.TabIndex = 49;
            this.labelControl4.Text = "(F11)";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(488, 49);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 48;
            this.labelControl2.Text = "(F8)";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(95, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 25);
            this.labelControl3.TabIndex = 47;
            this.labelControl3.Text = "(F7)";
            // 
            // lblExpStorerCode
            // 
            this.lblExpStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExpStorerCode.Appearance.Options.UseFont = true;
            this.lblExpStorerCode.Location = new System.Drawing.Point(14, 86);
            this.lblExpStorerCode.Name = "lblExpStorerCode";
            this.lblExpStorerCode.Size = new System.Drawing.Size(114, 25);
            this.lblExpStorerCode.TabIndex = 40;
            this.lblExpStorerCode.Text = "预计上架储位";
            // 
            // txtExpStorerCode
            // 
            this.txtExpStorerCode.Location = new System.Drawing.Point(147, 83);
            this.txtExpStorerCode.Name = "txtExpStorerCode";
            this.txtExpStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExpStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtExpStorerCode.Properties.ReadOnly = true;
            this.txtExpStorerCode.Size = new System.Drawing.Size(248, 32);
            this.txtExpStorerCode.TabIndex = 3;
            this.txtExpStorerCode.TabStop = false;
            // 
            // lblStorerCode
            // 
            this.lblStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStorerCode.Appearance.Options.UseFont = true;
            this.lblStorerCode.Location = new System.Drawing.Point(407, 85);
            this.lblStorerCode.Name = "lblStorerCode";
            this.lblStorerCode.Size = new System.Drawing.Size(114, 25);
            this.lblStorerCode.TabIndex = 41;
            this.lblStorerCode.Text = "实际上架储位";
            // 
            // txtStorerCode
            // 
            this.txtStorerCode.Location = new System.Drawing.Point(576, 82);
            this.txtStorerCode.Name = "txtStorerCode";
            this.txtStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtStorerCode.Size = new System.Drawing.Size(282, 32);
            this.txtStorerCode.TabIndex = 7;
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Location = new System.Drawing.Point(404, 49);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(76, 25);
            this.lblQty.TabIndex = 42;
            this.lblQty.Text = "上架数量";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "";
            this.txtQty.Location = new System.Drawing.Point(576, 42);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Properties.ReadOnly = true;
            this.txtQty.Size = new System.Drawing.Size(105, 32);
            this.txtQty.TabIndex = 4;
            this.txtQty.TabStop = false;
            // 
            // BtnAddQty
            // 
            this.BtnAddQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddQty.Appearance.Options.UseFont = true;
            this.BtnAddQty.ImageIndex = 1;
            this.BtnAddQty.ImageList = this.imageList1;
            this.BtnAddQty.Location = new System.Drawing.Point(684, 44);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(82, 30);
            this.BtnAddQty.TabIndex = 5;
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
            this.txtBarCode.Location = new System.Drawing.Point(147, 7);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(248, 32);
            this.txtBarCode.TabIndex = 0;
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(12, 10);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode.TabIndex = 46;
            this.lblBarCode.Text = "货品条码";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 82);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(872, 221);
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
            this.gvcBoxCode,
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcQty,
            this.gvcPutShelfQty,
            this.gvcInQty,
            this.gvcExpStorerCode});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsCustomization.AllowFilter = false;
            this.gvDetail.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvDetail.OptionsFilter.AllowFilterEditor = false;
            this.gvDetail.OptionsFilter.AllowMRUFilterList = false;
            this.gvDetail.OptionsMenu.EnableColumnMenu = false;
            this.gvDetail.OptionsMenu.EnableFooterMenu = false;
            this.gvDetail.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvDetail.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcBoxCode
            // 
            this.gvcBoxCode.Caption = "箱号条码";
            this.gvcBoxCode.FieldName = "BoxCode";
            this.gvcBoxCode.Name = "gvcBoxCode";
            this.gvcBoxCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcBoxCode.Width = 111;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 0;
            this.gvcMaterialCode.Width = 77;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 1;
            this.gvcMaterialShortName.Width = 83;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 2;
            this.gvcSizeName.Width = 51;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "货品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 3;
            this.gvcBarCode.Width = 83;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "待上架数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 4;
            this.gvcQty.Width = 97;
            // 
            // gvcPutShelfQty
            // 
            this.gvcPutShelfQty.Caption = "正上架数量";
            this.gvcPutShelfQty.FieldName = "PutShelfQty";
            this.gvcPutShelfQty.Name = "gvcPutShelfQty";
            this.gvcPutShelfQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcPutShelfQty.Visible = true;
            this.gvcPutShelfQty.VisibleIndex = 5;
            this.gvcPutShelfQty.Width = 94;
            // 
            // gvcInQty
            // 
            this.gvcInQty.Caption = "已确认上架数量";
            this.gvcInQty.FieldName = "InQty";
            this.gvcInQty.Name = "gvcInQty";
            this.gvcInQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcInQty.Visible = true;
            this.gvcInQty.VisibleIndex = 6;
            this.gvcInQty.Width = 134;
            // 
            // gvcExpStorerCode
            // 
            this.gvcExpStorerCode.Caption = "预计上架储位";
            this.gvcExpStorerCode.FieldName = "ExpStorerCode";
            this.gvcExpStorerCode.Name = "gvcExpStorerCode";
            this.gvcExpStorerCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcExpStorerCode.Visible = true;
            this.gvcExpStorerCode.VisibleIndex = 7;
            this.gvcExpStorerCode.Width = 135;
            // 
            // BtnExpStorer
            // 
            this.BtnExpStorer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnExpStorer.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExpStorer.Appearance.Options.UseFont = true;
            this.BtnExpStorer.Location = new System.Drawing.Point(541, 8);
            this.BtnExpStorer.Name = "BtnExpStorer";
            this.BtnExpStorer.Size = new System.Drawing.Size(225, 30);
            this.BtnExpStorer.TabIndex = 1;
            this.BtnExpStorer.Text = "按预计上架储位上架(F10)";
            // 
            // FrmWMS_MaterialPutShelfBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 542);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialPutShelfBox";
            this.Text = "货品上架";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlBillNo.ResumeLayout(false);
            this.pnlBillNo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            this.pnlBarCode.ResumeLayout(false);
            this.pnlBarCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
