/*
 * Drives a scanner screen for putting goods onto a storage location. The operator confirms a
 * location code, then scans or picks items. Each accepted scan raises or lowers a pending DwUpQty
 * on the matching row of dtMaster, the table of items waiting to be placed that GetStoreMoveUpData
 * returns for the current person and stock. SetBarCode handles scans and both pick dialogs: it
 * finds the row, checks the quantity with CheckStorerQty2 and books it through
 * UpdateMasterSizeQty. BtnOK_Click (F12) confirms the total, StorerDown sends every row with a
 * positive DwUpQty to the server in one call, and ClearAllData then reloads the table. Scans are
 * refused while the location box holds a code other than the one last confirmed with Enter, and
 * leaving the screen with unsent bookings asks first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CommonCls;
using LanguageResource;
using FacBillExpand;
namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 货品储位调整-上架
    /// </summary>
    public partial class FrmWMS_MaterialStoreUp : FrmWMS_ScanBase
    {
        /// <summary>
        /// Server gateway created in the constructor; StorerDown uses it to run the
        /// WMS_UpdateStorerMove operation.
        /// </summary>
        FacExpandBase objExpandBase;
        public FrmWMS_MaterialStoreUp()
        {
            // Order matters: InitControl sets StorerDownUpType and loads dtMaster before
            // InitLanguage reads StorerDownUpType to decide which buttons to show.
            InitializeComponent();
            InitControl();
            InitLanguage();
            objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
        }

        #region 属性
        /// <summary>
        /// Direction of the next booking: true adds the quantity to DwUpQty, false subtracts it. F5
        /// flips it through SetAddQty, and a successful scan puts it back to adding.
        /// </summary>
        private bool IsAddQty = true;
        /// <summary>
        /// Cleared in OnShown once the first focus has been placed.
        /// </summary>
        private bool isInit = true;
        //筛选后的数据表
        System.Data.DataTable dtMaster = null;
        /// <summary>
        /// Resource key used for both the window title and the caption label.
        /// </summary>
        private string billModuleCode = "Wms_StoreMoveUpLog";
        /// <summary>
        /// Item picked by the last accepted scan, filled by SetMaterialData and emptied by
        /// ClearValue; UpdateMasterSizeQty and the quantity checks find the row through MaterialID
        /// and SizeID.
        /// </summary>
        private string MaterialCode = string.Empty;
        private string MaterialID = string.Empty;
        private string MaterialShortName = string.Empty;
        private string SizeID = string.Empty;
        private string SizeName = string.Empty;
        private string BarCode = string.Empty;
        /// <summary>
        /// Location confirmed by Enter in txtStorerCode. StorerID is written onto each row that
        /// gets a booking, and SetBarCode compares StorerCode with the box text.
        /// </summary>
        private string StorerCode = string.Empty;
        private string StorerID = string.Empty;
        /// <summary>
        /// "0" is the batch mode: bookings only change dtMaster until F12 sends them all. Any other
        /// value makes TimeStoreDwUp send each booking at once and moves F12 to BtnNext.
        /// </summary>
        private string StorerDownUpType = "0";
        /// <summary>
        /// When true a scan books its quantity immediately; when false SetBarCode only selects the
        /// item and moves focus to txtQty.
        /// </summary>
        private bool IsZDAddQty = true;

        #endregion

        #region 控件初始化及语言包载入

        protected override void InitControl()
        {
            StorerDownUpType = "0";

            // Screens shorter than 768 pixels get the form maximized; taller ones keep the 794 x
            // 516 designer size.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }

            // Base-class flag; grdDetail_Enter turns it off while the grid has focus and
            // grdDetail_Leave turns it back on.
            IsSendWmsTabKey = true;
            // The quantity box is display-only here: quantities come from scans, which book 1
            // each, or from the F3 dialog.
            txtQty.Properties.ReadOnly = true;
            txtQty.TabStop = false;

            lblMaterialinfo.Text = "";

            gvDetail.OptionsView.ColumnAutoWidth = false;
            gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvDetail.OptionsView.ShowGroupPanel = false;
            gvDetail.OptionsMenu.EnableColumnMenu = false;
            gvDetail.OptionsCustomization.AllowSort = false;
            gvDetail.OptionsView.ShowFooter = false;
            gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            gvDetail.OptionsCustomization.AllowFilter = false;
            // The grid can't be edited, sorted or filtered, so its row handles follow the order of
            // dtMaster.DefaultView, which LocateMaterialID relies on.
            gvDetail.OptionsBehavior.Editable = false;

            txtBarCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtBarCode_KeyPress);
            txtStorerCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtStorerCode_KeyPress);

            BtnAddQty.Click += new EventHandler(BtnAddQty_Click);

            //这里格式化下
            gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // n0 shows whole numbers with group separators, for example 1234 as 1,234 under a
            // culture that groups with commas.
            gvcQty.DisplayFormat.FormatString = "{0:n0}";
            gvcPutQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcPutQty.DisplayFormat.FormatString = "{0:n0}";

            CommonCls.HKControlSet.SetMaskProperty(txtQty, CommonCls.HKeValueType.HKeVTDecimal, 1, 0);
            // Sum summaries are set on both quantity columns by field name; the footer that would
            // show them is switched off above.
            if (gvDetail.Columns["DwUpQty"] != null)
            {
                gvDetail.Columns["DwUpQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["DwUpQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail.Columns["Qty"] != null)
            {
                gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            // The grid shows dtMaster through its DefaultView, the same view LocateMaterialID
            // walks to find a row.
            dtMaster = WMS_ScanParam.GetStoreMoveUpData(WMS_ScanParam.PersonnelID, WMS_ScanParam.StockID);
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();

            // Default quantity before any scan; ClearValue and SetMaterialData put the same 1
            // back.
            this.txtQty.Text = "1";

            this.pnlBottom.Visible = true;
            // Buttons are wired here in code, and Form_KeyDown calls the same handlers for the
            // F-keys.
            BtnInputDown.Click += new EventHandler(BtnInputDown_Click);
            BtnNext.Click += new EventHandler(BtnNext_Click);

            grdDetail.Enter += new EventHandler(grdDetail_Enter);
            grdDetail.Leave += new EventHandler(grdDetail_Leave);
            BtnQty.Click += new EventHandler(BtnQty_Click);
            BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);
            BtnHelp.Click += new EventHandler(BtnHelp_Click);

        }

        /// <summary>
        /// Loads captions from the resource table and, by StorerDownUpType, shows either BtnAddQty
        /// with BtnOK (batch mode "0") or BtnNext alone.
        /// </summary>
        protected override void InitLanguage()
        {
            base.InitLanguage();
            this.Text = FrmWMS_GetRes.GetInfo(billModuleCode);
            this.lblCaption.Text = FrmWMS_GetRes.GetInfo(billModuleCode);
            lblQty.Text = FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog3");
            if (StorerDownUpType == "0")
            {
                BtnAddQty.Visible = true;
                BtnAddQty.TabStop = true;
                BtnNext.Visible = false;
                BtnNext.TabStop = false;
                // BtnOK and BtnNext both carry F12 in their labels; Form_KeyDown picks one by the
                // same StorerDownUpType test.
                BtnOK.Text = FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog2") + "(F12)";
            }
            else
            {
                BtnAddQty.Visible = false;
                BtnAddQty.TabStop = false;
                BtnOK.Visible = false;
                BtnAddQty.TabStop = false;
                BtnNext.Text = FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog12") + "(F12)";
            }
            gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            gvcQty.Caption = FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog1");
            gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            gvcPutQty.Caption = FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog3");
            BtnInputDown.Text = FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog10") + "(F11)";

        }

        #endregion

        #region "事件处理"
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetStatusText();
        }

        //第一次显示的时候触发该事件
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Start at the location box unless it already has text, so the first scan lands in the
            // right field.
            if (string.IsNullOrEmpty(this.txtStorerCode.Text.Trim()))
            {
                this.txtStorerCode.Focus();
            }
            else
            {
                this.txtBarCode.Focus();
            }
            isInit = false;

        }

        /// <summary>
        /// Opens the help dialog on a copy of dtMaster, so nothing the dialog does reaches the
        /// pending rows; its result is ignored. A null or empty table opens nothing.
        /// </summary>
        void BtnHelp_Click(object sender, EventArgs e)
        {
            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }
            else
            {
                DataTable dtTemp = dtMaster.Copy();
                FrmWMS_MaterialStoreMoveHelp frm = new FrmWMS_MaterialStoreMoveHelp(dtTemp, "0"); 

                if (frm.ShowDialog() == DialogResult.OK)
                {

                }
                else
                {
                }
            }
        }

        /// <summary>
        /// F3: the operator picks an item and a signed quantity in a dialog, and SetBarCode type 9
        /// books it.
        /// </summary>
        void BtnQty_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";
            SetBarCode(9);
        }

        void BtnAddQty_Click(object sender, EventArgs e)
        {
            SetAddQty(IsAddQty);
        }

        /// <summary>
        /// Flips the direction relative to the value passed. True switches to subtract and shows
        /// image 0; false switches to add and shows image 1, so SetAddQty(false) forces add mode.
        /// It does nothing while dtMaster is null or empty, and the button text stays "(F5)" either
        /// way.
        /// </summary>
        private void SetAddQty(bool _isAddQty)
        {
            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }
            lblMessageBox.Text = "";
            if (_isAddQty)
            {
                this.IsAddQty = false;
                this.BtnAddQty.ImageIndex = 0;
                this.BtnAddQty.Text = "(F5)";
            }
            else
            {
                this.IsAddQty = true;
                this.BtnAddQty.ImageIndex = 1;
                this.BtnAddQty.Text = "(F5)";
            }
        }

        /// <summary>
        /// Starts over at a new location: reloads dtMaster, which drops unsent bookings, and
        /// returns focus to the location box.
        /// </summary>
        void BtnNext_Click(object sender, EventArgs e)
        {
            ClearAllData();
            txtStorerCode.Focus();
            txtStorerCode.SelectAll();
        }

        /// <summary>
        /// F12 in batch mode works on a copy filtered to DwUpQty &gt; 0. With no such rows it only
        /// shows a message; otherwise it asks for confirmation and sends the filtered rows. A send
        /// the server rejects leaves dtMaster untouched, so the operator can retry.
        /// </summary>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";
            DataTable dtTemp = dtMaster.Copy();
            dtTemp.DefaultView.RowFilter = "DwUpQty > 0";
            if (dtTemp.DefaultView.Count == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog6"));
            }
            else
            {
                if (!ConfirmData())
                {
                    return;
                }
                else
                {
                    // ToTable builds a new table holding only the filtered rows; because it
                    // belongs to no DataSet, StorerDown can add it to the one it creates.
                    StorerDown(0, dtTemp.DefaultView.ToTable());

                }
                dtTemp.DefaultView.RowFilter = "";
            }
        }

        /// <summary>
        /// Shows the DwUpQty total over all rows in the confirm dialog and returns true only on OK.
        /// Compute returns DBNull when there is nothing to sum, whose text is empty, so the method
        /// returns false without asking. Example: rows with 3 and 2 pending show 5; a total of 0 or
        /// below is shown as 0.
        /// </summary>
        private bool ConfirmData()
        {
            lblMessageBox.Text = "";
            string sumQty = dtMaster.Compute("Sum(DwUpQty)", "").ToString();
            if (string.IsNullOrEmpty(sumQty))
            {
                return false;
            }
            else
            {
                decimal _dwQty;
                _dwQty = 0;
                if (Convert.ToDecimal(sumQty) > 0)
                {
                    _dwQty = Convert.ToDecimal(sumQty);
                }

                string sms = FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog17") + " : " + _dwQty.ToString("#0");

                FrmWMS_ScanConfirm fm = new FrmWMS_ScanConfirm(
                FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog16"), sms); 
                PlayBeep();
                if (fm.ShowDialog() == DialogResult.OK)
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
        /// Sends dtSum through WMS_UpdateStorerMove and returns true on success. A reply whose
        /// first table has any columns counts as a rejection: its first row becomes the message and
        /// false is returned. A null reply, no tables, or a table with no columns counts as
        /// success. Type 0 (batch send from BtnOK) then reloads everything; type 1 (single booking
        /// from TimeStoreDwUp) leaves the screen as it is. Null or empty dtSum returns false
        /// without a call.
        /// </summary>
        private bool StorerDown(int type, DataTable dtSum)
        {
            if (dtSum != null)
            {
                if (dtSum.Rows.Count > 0)
                {
                    // BtnOK is disabled for the whole call and enabled again in finally, even when
                    // the call throws or a rejection returns early.
                    BtnOK.Enabled = false;
                    try
                    {
                        DataSet dsSourceTables = new DataSet();
                        dsSourceTables.Tables.Add(dtSum); System.Data.DataSet dsReturn = new System.Data.DataSet();
                        dsReturn = objExpandBase.ExecEspecialOperate2("WMS_UpdateStorerMove", dsSourceTables);
                        if (dsReturn != null)
                        {
                            if (dsReturn.Tables.Count > 0)
                            {
                                if (dsReturn.Tables[0].Columns.Count > 0)
                                {
                                    // When the reply has a StorerQty column, the message is built
                                    // from the first row's MaterialCode and SizeName; any other
                                    // reply shows its first cell as text.
                                    if (dsReturn.Tables[0].Columns.Contains("StorerQty"))
                                    {
                                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog11"),
                                            dsReturn.Tables[0].Rows[0]["MaterialCode"].ToString(),
                                            dsReturn.Tables[0].Rows[0]["SizeName"].ToString()));
                                    }
                                    else
                                    {
                                        string sText = dsReturn.Tables[0].Rows[0][0].ToString();

                                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, sText);
                                    }
                                    return false;
                                }
                            }
                        }
                    }
                    finally
                    {
                        BtnOK.Enabled = true;
                    }
                    if (type == 0)
                    {
                        ClearAllData();
                        txtStorerCode.Focus();
                    }
                    return true;
                }
                else
                {
                    return false;
                }
                
            }
            return false;
        }

        /// <summary>
        /// Opens the take-down screen modally, but when bookings are still pending only after the
        /// operator agrees to leave them.
        /// </summary>
        void BtnInputDown_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";
            if (CheckCloseingIsDownUp("Wms_StoreMoveUpLog15", 0))
            {
                FrmWMS_MaterialStoreDown frmStore = new FrmWMS_MaterialStoreDown();
                frmStore.ShowDialog();
            }
        }

        void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            SetBarCode(1);
        }

        /// <summary>
        /// Enter confirms the typed location. With earlier bookings still unsent in batch mode, the
        /// operator is prompted first, and declining keeps the old location. The old location and
        /// selected item are cleared before the checks, so a failed check leaves no confirmed
        /// location. DwUpQty values already booked stay in dtMaster with the StorerID they were
        /// stamped with.
        /// </summary>
        void txtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                if (!string.IsNullOrEmpty(this.txtStorerCode.Text.Trim()))
                {
                    if (StorerDownUpType == "0")
                    {
                        //判断是否之前录入的货品货号未做储位明细
                        DataRow[] drnew = dtMaster.Select(" DwUpQty > 0 ");
                        if (drnew.Length > 0)
                        {
                            if (!WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog9")))
                            {
                                this.txtStorerCode.Focus();
                                this.txtStorerCode.SelectAll();
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Outside batch mode the prompt comes on every location change; a false
                        // answer keeps the old location.
                        if (!WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog13")))
                        {
                            this.txtStorerCode.Focus();
                            this.txtStorerCode.SelectAll();
                            return;
                        }
                    }
                    this.StorerID = string.Empty; this.StorerCode = string.Empty;
                    ClearValue();
                    string _storerID;
                    string _state;
                    _storerID = string.Empty;
                    _state = string.Empty;
                    // CheckMaterialStoreCode is given lblMessageBox for its message and returns
                    // the location's ID and state; CheckIsTaskTypeStorer then tests that state
                    // against task type "1".
                    if (!WMS_ScanParam.CheckMaterialStoreCode(lblStorerCode.Text, this.txtStorerCode.Text.Trim(), lblMessageBox, out _storerID, out _state))
                    {
                        this.txtStorerCode.Focus();
                        this.txtStorerCode.SelectAll();
                        return;
                    }
                    if (!WMS_ScanParam.CheckIsTaskTypeStorer("1", _state, lblMessageBox))
                    {
                        this.txtStorerCode.Focus();
                        this.txtStorerCode.SelectAll();
                        return;
                    }
                    // The ID and code are stored only after both checks pass; SetBarCode later
                    // compares StorerCode with the box text.
                    this.StorerID = _storerID;
                    this.StorerCode = this.txtStorerCode.Text.Trim();
                    this.txtBarCode.Focus();
                    PlayBeep();
                }
                else
                {
                    // Empty input shows a message built from the barcode label text and keeps
                    // focus on the location box.
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + FrmWMS_GetRes.GetInfo("WmsIsExistsOperate3"));
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                }
            }
        }

        void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SetBarCode(0);
            }
        }

        /// <summary>
        /// Booking routine behind every entry path. Type 0 looks up the barcode typed in
        /// txtBarCode, type 1 picks an item from a lookup over dtMaster, and type 9 picks an item
        /// together with a signed quantity. The chosen row becomes current, the quantity is checked
        /// and booked into DwUpQty, and the barcode box is emptied for the next scan. With a null
        /// or empty dtMaster it only clears the input.
        /// </summary>
        private void SetBarCode(int type)
        {
            lblMessageBox.Text = "";
            if (dtMaster == null)
            {
                ClearValue();
                txtBarCode.Focus();
            }
            else
            {
                if (dtMaster.Rows.Count == 0)
                {
                    ClearValue();
                    txtBarCode.Focus();
                }
                else
                {
                    if (!string.IsNullOrEmpty(txtStorerCode.Text.Trim()))
                    {
                        // Refuses the scan when the location box was edited after its last
                        // confirmation; the comparison ignores case and runs only when the box has
                        // text.
                        if (StorerCode.ToUpper() != this.txtStorerCode.Text.Trim().ToUpper())
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblStorerCode.Text.Trim()));
                            this.txtStorerCode.Focus();
                            this.txtStorerCode.SelectAll();
                            ClearValue();
                            return;
                        }
                    }
                    // Keeps the direction as it was on entry, so the finally block can tell
                    // whether this call changed it.
                    bool isAdd = IsAddQty;
                    try
                    {
                        string _materialID;
                        string _sizeID;
                        decimal qty = 0M;
                        decimal _barqty = 1M;
                        _materialID = string.Empty;
                        _sizeID = string.Empty;
                        if (type == 1)
                        {
                            //货品定位
                            FrmWMS_LookupMaterial frmLookup = new FrmWMS_LookupMaterial(string.Empty, dtMaster.DefaultView.ToTable()); 
                            try
                            {
                                if (frmLookup.ShowDialog() == DialogResult.OK)
                                {
                                    //定位条码
                                    this.txtBarCode.Text = frmLookup.drResult["BarCode"].ToString();
                                    _materialID = frmLookup.drResult["MaterialID"].ToString();
                                    _sizeID = frmLookup.drResult["SizeID"].ToString();
                                }
                                else
                                {
                                    return;
                                }
                            }
                            finally
                            {
                                frmLookup.Dispose();
                                frmLookup = null;
                            }
                        }
                        else if (type == 9)
                        {
                            //选择数量
                            FrmWMS_ScanBarCodeQty _frm = new FrmWMS_ScanBarCodeQty(string.Empty, dtMaster.DefaultView.ToTable());
                            try
                            {
                                if (_frm.ShowDialog() == DialogResult.OK)
                                {
                                    _materialID = _frm.MaterialID;
                                    _sizeID = _frm.SizeID;
                                    this.txtBarCode.Text = _frm.BarCode;
                                    qty = _frm.Qty;
                                    // The sign of the dialog quantity sets the direction: 5 books
                                    // +5, and -5 switches to subtract and books 5, since the
                                    // absolute value is used from here on. Zero switches to
                                    // subtract and books 0.
                                    if (qty > 0)
                                    {
                                        IsAddQty = true;
                                    }
                                    else
                                    {
                                        IsAddQty = false;
                                    }
                                    qty = Math.Abs(qty);
                                }
                                else
                                {
                                    return;
                                }
                            }
                            finally
                            {
                                _frm.Dispose();
                                _frm = null;
                            }
                        }
                        // Types 1 and 9 fill txtBarCode from the dialog, so this catches both an
                        // empty scan and a picked row without a barcode.
                        if (this.txtBarCode.Text.Trim() == string.Empty)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.HKtiNullOrEmpty));
                            this.txtBarCode.Focus();
                            return;
                        }
                        //1.检查有无此条码
                        DataRow[] dr = null;
                        // A typed barcode is matched as text, with single quotes doubled for the
                        // filter syntax; picked items are matched by MaterialID and SizeID.
                        if (type == 0)
                        {
                            dr = dtMaster.Select("BarCode = '" + this.txtBarCode.Text.Trim().Replace("'", "''") + "' ");
                        }
                        else
                        {
                            dr = dtMaster.Select("MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' ");
                        }
                        // Stays "0" when the same barcode as the selected item is scanned again.
                        string isSameR = "0";
                        if (dr.Length > 0)
                        {
                            //如果重新刷条码，则将录入框设為0
                            if (BarCode.ToUpper() != this.txtBarCode.Text.Trim().ToUpper())
                            {
                                // Reached when the barcode differs, ignoring case, from the one
                                // last selected; isSameR = "1" marks a new item, and that is what
                                // triggers the location check further down.
                                if (IsZDAddQty)
                                {
                                    this.txtQty.Text = "0";
                                }
                                else
                                {
                                    this.txtQty.Text = "1";
                                }
                                isSameR = "1";
                            }
                            // GetRepeateBarCodeMaterialSize chooses one row from all the matches;
                            // SetMaterialData then makes that row current and focuses it in the
                            // grid.
                            DataRow drRow = WMS_ScanParam.GetRepeateBarCodeMaterialSize(dr, 1);
                            SetMaterialData(drRow);
                            // Auto-booking: a scan or item pick books exactly 1 (0 + 1), while the
                            // F3 dialog keeps its own quantity.
                            if (IsZDAddQty)
                            {
                                if (type != 9)
                                {
                                    qty = 0;
                                    _barqty = 1;
                                    qty = qty + _barqty; }
                                // If the quantity check fails, the item stays selected and the
                                // barcode is highlighted for a rescan.
                                if (!CheckStorerQty2(qty))
                                {
                                    this.txtBarCode.Focus();
                                    this.txtBarCode.SelectAll();
                                    return;
                                }
                                // Only an add booking of a new item runs CheckStorerCodePutSelf
                                // for this location and item, so repeat scans of the same barcode
                                // skip it. On failure the selected item is cleared as well.
                                if (this.IsAddQty)
                                {
                                    if (isSameR == "1")
                                    {
                                        if (!WMS_ScanParam.CheckStorerCodePutSelf(0, this.StorerID, this.MaterialID, this.SizeID, lblMessageBox))
                                        {
                                            this.txtBarCode.Focus();
                                            this.txtBarCode.SelectAll();
                                            ClearValue();
                                            return;
                                        }
                                    }
                                }
                                // The quantity box shows what a scan booked (1); after the F3
                                // dialog it goes back to 1 whatever the dialog amount was.
                                if (type != 9)
                                {
                                    this.txtQty.Text = qty.ToString();
                                }
                                else
                                {
                                    this.txtQty.Text = "1";
                                }
                                // Books the quantity. The barcode box is then emptied so the next
                                // scan starts fresh, and SetAddQty(false) returns to add mode
                                // after a subtract.
                                UpdateMasterSizeQty(qty);
                                this.txtBarCode.Focus();
                                this.txtBarCode.SelectAll();
                                //每次自动录入只执行一次
                                this.txtBarCode.Text = "";
                                SetAddQty(false);
                                PlayBeep();
                            }
                            else
                            {
                                this.txtQty.Focus();
                                this.txtQty.SelectAll();
                            }
                        }
                        else
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.HKtiNotExits));
                            this.txtBarCode.Focus();
                            this.txtBarCode.SelectAll();
                            return;
                        }
                    }
                    finally
                    {
                        // If this call changed the direction (an F3 quantity with the other sign),
                        // add mode is forced again. Because this runs in finally, early returns
                        // after the dialog are covered too.
                        if (isAdd != this.IsAddQty)
                        {
                            SetAddQty(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enter only clears the message, beeps and sends focus back to the barcode box.
        /// </summary>
        void txtUnitQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                PlayBeep();

                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
            }
        }

        /// <summary>
        /// Enter books the typed quantity for the item chosen by the last scan, in the current
        /// direction. It refuses when txtBarCode holds a barcode other than the selected one or
        /// when no item is selected. Otherwise it runs the same CheckStorerQty2 and
        /// UpdateMasterSizeQty as a scan.
        /// </summary>
        void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                PlayBeep();
                if (this.txtQty.Text.Trim() != string.Empty)
                {
                    //先检查条码是否一致（可能转移到其他货品编码）
                    if (!string.IsNullOrEmpty(this.txtBarCode.Text.Trim()))
                    {
                        if (BarCode.ToUpper() != this.txtBarCode.Text.Trim().ToUpper())
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblBarCode.Text.Trim()));
                            this.txtBarCode.Focus();
                            this.txtBarCode.SelectAll();
                            return;
                        }
                    }

                    if (BarCode == string.Empty)
                    {
                        this.txtBarCode.Focus();
                        this.txtBarCode.SelectAll();
                        return;
                    }
                    decimal _Qty;
                    _Qty = 0;
                    if (!string.IsNullOrEmpty(this.txtQty.Text.Trim()))
                    {
                        _Qty = Convert.ToDecimal(this.txtQty.Text.Trim());
                    }
                    if (!CheckStorerQty2(_Qty))
                    {
                        this.txtQty.Focus();
                        this.txtQty.SelectAll();
                        return;
                    }
                    UpdateMasterSizeQty(_Qty);
                    this.txtBarCode.Focus();
                    this.txtBarCode.SelectAll();
                }
            }
        }

        /// <summary>
        /// 清除输入值
        /// </summary>
        private void ClearValue()
        {
            // Resets the selected item and the input boxes and sets txtQty back to 1; the location
            // and the bookings in dtMaster are left alone.
            txtBarCode.Text = "";
            lblMaterialinfo.Text = "";
            txtQty.Text = "1";
            MaterialCode = "";
            MaterialID = "";
            MaterialShortName = "";
            SizeID = "";
            SizeName = "";
            BarCode = "";
        }

        protected override void ClearAllData()
        {
            // Clears the location and replaces dtMaster with a fresh load from GetStoreMoveUpData,
            // so every unsent DwUpQty change goes away with the old table, then rebinds the grid.
            txtStorerCode.Text = "";
            StorerID = string.Empty;
            StorerCode = string.Empty;
            dtMaster = WMS_ScanParam.GetStoreMoveUpData(WMS_ScanParam.PersonnelID, WMS_ScanParam.StockID);
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();

            ClearValue();

        }

        /// <summary>
        /// 显示货品信息
        /// </summary>
        /// <param name="dr"></param>
        private void SetMaterialData(DataRow dr)
        {
            // Copies the row's keys into the selected-item fields that UpdateMasterSizeQty and the
            // checks read, shows code, size and name in lblMaterialinfo, and focuses the row in
            // the grid.
            MaterialCode = dr["MaterialCode"].ToString();
            MaterialID = dr["MaterialID"].ToString();
            MaterialShortName = dr["MaterialShortName"].ToString();
            SizeID = dr["SizeID"].ToString();
            SizeName = dr["SizeName"].ToString();
            BarCode = dr["BarCode"].ToString();
            this.txtQty.Text = "1";

            lblMaterialinfo.Text = FrmWMS_GetRes.GetInfo("MaterialCode") + ": " + MaterialCode + "  "
                + SizeName + "  " + MaterialShortName;
            LocateMaterialID(MaterialID, SizeID); 
        }

        /// <summary>
        /// 根据货品
        /// </summary>
        /// <param name="_materialID"></param>
        /// <param name="_sizeID"></param>
        private void LocateMaterialID(string _materialID, string _sizeID)
        {
            // Walks dtMaster.DefaultView in order and selects the first row with the same
            // MaterialID and SizeID, using the view index as the grid row handle. With no match
            // the focus stays where it was.
            for (int i = 0; i < this.dtMaster.DefaultView.Count; i++)
            {
                if (this.dtMaster.DefaultView[i]["MaterialID"].ToString() == _materialID 
                    && this.dtMaster.DefaultView[i]["SizeID"].ToString() == _sizeID) 
                {
                    gvDetail.FocusedRowHandle = i;
                    this.gvDetail.SelectRow(i);
                    return;
                }
            }
        }

        private void UpdateMasterSizeQty(decimal _Qty)
        {
            // Books _Qty in the IsAddQty direction on the first row matching the selected
            // MaterialID and SizeID. Nothing happens when no item is selected or no row matches.
            // Example: DwUpQty 2 becomes 3 when adding 1, or 1 when subtracting 1.
            if (string.IsNullOrEmpty(MaterialID))
            {
                return;
            }
            if (string.IsNullOrEmpty(SizeID))
            {
                return;
            }
            DataRow[] dr = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
            if (dr.Length > 0)
            {
                // The row is stamped with the current location before its quantity changes, so
                // BtnOK sends each row with the location of its latest booking.
                dr[0]["StorerID"] = this.StorerID;  
                dr[0].EndEdit();
                // In batch mode TimeStoreDwUp always agrees; in the other mode it sends the
                // booking first, and the local total changes only if the server accepts it.
                if (TimeStoreDwUp(dr[0], _Qty))
                {
                    if (IsAddQty)
                    {
                        dr[0]["DwUpQty"] = Common.ToDecimal(dr[0]["DwUpQty"]) + _Qty;
                    }
                    else
                    {
                        dr[0]["DwUpQty"] = Common.ToDecimal(dr[0]["DwUpQty"]) - _Qty;
                    }

                    dr[0].EndEdit();
                }
            }

        }

        private bool TimeStoreDwUp(DataRow dr, decimal _Qty)
        {
            // Batch mode ("0") returns true without sending anything. Otherwise a zero quantity is
            // refused. The row is then copied into a one-row table with the same columns whose
            // DwUpQty is replaced by _Qty, and that table is sent with StorerDown type 1, so the
            // screen is not reset.
            if (StorerDownUpType == "0")
            {
                return true;
            }
            if (_Qty == 0)
            {
                return false;
            }
            DataTable dtDown = dr.Table.Clone();
            dtDown.Clear();
            dtDown.ImportRow(dr);
            if (IsAddQty)
            {
                dtDown.Rows[0]["DwUpQty"] = _Qty;
            }
            else
            {
                dtDown.Rows[0]["DwUpQty"] = _Qty;
            }
            // AcceptChanges marks the copied row as unchanged before it is sent.
            dtDown.AcceptChanges();
            if (!StorerDown(1, dtDown))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Batch-mode quantity check. When adding, _qty must fit both the local remainder Qty -
        /// DwUpQty and the server's GetStoreMoveUpQty minus what is already booked here. When
        /// subtracting, _qty may not exceed DwUpQty. Example: Qty 10, DwUpQty 3, server 8: adding 1
        /// passes (1 ≤ 7 and 1 ≤ 5), while adding 6 fails the second test. With no matching row the
        /// limits stay 0, so any positive quantity fails.
        /// </summary>
        private bool CheckStorerQty(decimal _qty)
        {
            decimal _storerQty;
            _storerQty = 0;
            decimal _upStoreQty;
            _upStoreQty = 0;
            if (IsAddQty)
            {
                ///计算=当前存储数量= 货品存储数量 - （当前数量+当前上架数量）
                DataRow[] dr = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
                if (dr.Length > 0)
                {
                    _storerQty = Common.ToDecimal(dr[0]["Qty"]) - Common.ToDecimal(dr[0]["DwUpQty"]);
                    _upStoreQty = Common.ToDecimal(dr[0]["DwUpQty"]);
                }
                if (_qty > _storerQty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog5"));
                    return false;
                }
                _storerQty = WMS_ScanParam.GetStoreMoveUpQty(WMS_ScanParam.PersonnelID, WMS_ScanParam.StockID, MaterialID, SizeID);
                _storerQty = _storerQty - _upStoreQty;
                if (_qty > _storerQty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog5"));
                    return false;
                }
            }
            else
            { 
                //计算操作刷入的货品的上架数量，若录入数量大于该货品的上架数量则弹出提示
                DataRow[] dr = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
                if (dr.Length > 0)
                {
                    _upStoreQty = Common.ToDecimal(dr[0]["DwUpQty"]);
                }
                if (_qty > _upStoreQty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog8"));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Chooses the check by StorerDownUpType: batch mode uses CheckStorerQty; the other mode
        /// runs the same local tests but compares with the server figure without subtracting
        /// DwUpQty. Either failure shows a message and returns false.
        /// </summary>
        private bool CheckStorerQty2(decimal _qty)
        {
            if (StorerDownUpType == "0")
            {
                if (!CheckStorerQty(_qty))
                {
                    return false;
                }
            }
            else
            {
                decimal _storerQty;
                _storerQty = 0;
                decimal _upStoreQty;
                _upStoreQty = 0;
                if (IsAddQty)
                {
                    //计算=当前存储数量= 货品存储数量 - （当前数量+当前上架数量）
                    DataRow[] dr = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
                    if (dr.Length > 0)
                    {
                        _storerQty = Common.ToDecimal(dr[0]["Qty"]) - Common.ToDecimal(dr[0]["DwUpQty"]);
                    }
                    if (_qty > _storerQty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog5"));
                        return false;
                    }
                    _storerQty = WMS_ScanParam.GetStoreMoveUpQty(WMS_ScanParam.PersonnelID, WMS_ScanParam.StockID, MaterialID, SizeID);
                    if (_qty > _storerQty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog5"));
                        return false;
                    }
                }
                else
                {
                    //计算操作刷入的货品的上架数量，若录入数量大于该货品的上架数量则弹出提示
                    DataRow[] dr = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
                    if (dr.Length > 0)
                    {
                        _upStoreQty = Common.ToDecimal(dr[0]["DwUpQty"]);
                    }
                    if (_qty > _upStoreQty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveUpLog8"));
                        return false;
                    }
                }
            }
            return true;
        }

        void grdDetail_Leave(object sender, EventArgs e)
        {
            IsSendWmsTabKey = true;
        }

        void grdDetail_Enter(object sender, EventArgs e)
        {
            IsSendWmsTabKey = false;
        }
        #endregion

        #region 控件处理

        /// <summary>
        /// With auto-booking on, it resets txtQty to 0 and returns to the barcode box; otherwise it
        /// only clears the message.
        /// </summary>
        void chkAddQty_CheckedChanged(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";
            if (IsZDAddQty)
            {
                this.txtQty.Text = "0";
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
            }
            else
            {
            }
        }

        /// <summary>
        /// Base handling runs first, then F2 to F8 and F11 to F12 map to the boxes and buttons. A
        /// button's handler runs only while that button is enabled and visible, so hiding a button
        /// also turns off its key. F12 follows the same StorerDownUpType test as InitLanguage.
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F2:
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    break;
                case Keys.F3:
                    if (this.BtnQty.Enabled && this.BtnQty.Visible)
                    {
                        this.BtnQty_Click(BtnQty, e);
                    }
                    break;
                case Keys.F4:
                    if (this.BtnHelp.Enabled && this.BtnHelp.Visible)
                    {
                        this.BtnHelp_Click(BtnHelp, e);
                    }
                    break;
                case Keys.F5:
                    if (this.BtnAddQty.Enabled && this.BtnAddQty.Visible)
                    {
                        this.BtnAddQty_Click(BtnAddQty, e);
                    }
                    break;
                case Keys.F6:
                    if (this.BtnSelMaterial.Enabled && this.BtnSelMaterial.Visible)
                    {
                        this.BtnSelMaterial_Click(BtnSelMaterial, e);
                    }
                    break;
                case Keys.F7:
                    this.txtBarCode.Focus();
                    break;
                case Keys.F8:
                    this.txtQty.Focus();
                    this.txtQty.SelectAll();
                    break;
                case Keys.F9: 
                    break;
                case Keys.F10:
                    break;
                case Keys.F11:
                    if (BtnInputDown.Enabled && this.BtnInputDown.Visible)
                    {
                        BtnInputDown_Click(BtnInputDown, e);
                    }
                    break;
                case Keys.F12:
                    if (StorerDownUpType == "0")
                    {
                        if (this.BtnOK.Enabled && this.BtnOK.Visible)
                        {
                            this.BtnOK_Click(BtnOK, e);
                        }
                    }
                    else
                    {
                        if (this.BtnNext.Enabled && this.BtnNext.Visible)
                        {
                            this.BtnNext_Click(BtnNext, e);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        protected override void From_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled when unsent bookings exist and the operator does not agree to
            // leave them.
            if (!CheckCloseingIsDownUp("Wms_StoreMoveUpLog14", 0))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true when leaving is allowed. Only batch mode is checked: if the DwUpQty total
        /// is above 0, type 0 beeps, prompts with the _LanguageID text and follows the answer, and
        /// any other type refuses outright. A null table, an empty table or an empty sum allows
        /// leaving.
        /// </summary>
        private bool CheckCloseingIsDownUp(string _LanguageID, int type)
        {
            if (StorerDownUpType == "0")
            {
                if (dtMaster != null)
                {
                    if (dtMaster.Rows.Count > 0)
                    {
                        string sumQty = dtMaster.Compute("Sum(DwUpQty)", "").ToString();
                        if (!string.IsNullOrEmpty(sumQty))
                        {
                            if (Convert.ToDecimal(sumQty) > 0)
                            {
                                if (type == 0)
                                {
                                    PlayBeep();
                                    if (!WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo(_LanguageID)))
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion

        


    }
}
