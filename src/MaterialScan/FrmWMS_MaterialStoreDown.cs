/*
 * Drives a scan screen that takes stock off one storage location. The operator enters a location
 * code, the grid loads that location's stock per material and size into dtMaster, and each barcode
 * scan or dialog entry raises or lowers that row's DwUpQty. In mode "0" these quantities stay
 * local until BtnOK or F12 confirms the total and sends every positive row to the server in one
 * WMS_UpdateStorerMove call; in other modes UpdateMasterSizeQty sends each quantity as it is
 * scanned. A location must be validated before scans are accepted, since SetBarCode compares the
 * location box with the stored StorerCode, and pending quantities in mode "0" disable the up-shelf
 * button and prompt before closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CommonCls;
using DevExpress.Utils;



namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialStoreDown : FrmWMS_ScanBase
    {
        
        /// <summary>
        /// 要操作单据
        /// </summary>
        FacBillExpand.FacExpandBase objExpandBase;

        /// <summary>
        /// Direction of the next quantity change: true adds to DwUpQty, false subtracts. SetAddQty
        /// flips it, and SetBarCode sets it back to true after each committed scan, so a subtract
        /// lasts for one scan.
        /// </summary>
        bool IsAddQty = true;

        bool isInit = true;

        /// <summary>
        /// Working table bound to the grid, one row per material and size with stock Qty and
        /// planned DwUpQty. It is replaced, not edited in place, whenever the location changes or
        /// the screen is cleared, and it can be null if a location load returns nothing.
        /// </summary>
        DataTable dtMaster = null;

        public FrmWMS_MaterialStoreDown()
        {
            InitializeComponent();

            // InitControl must run before InitLanguage, because InitLanguage reads
            // StorerDownUpType, which InitControl sets, to decide which buttons to show.
            InitControl();

            InitLanguage();

            // Server-call wrapper used only by StorerDown when quantities are submitted.
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");

        }
        /// <summary>
        /// 操作的单据编号
        /// </summary>
        string billModuleCode = "Wms_StoreMoveDwLog";

        /// <summary>
        /// Fields for the current item, filled by SetMaterialData from the matched grid row and
        /// emptied by ClearValue; UpdateMasterSizeQty and the stock checks use MaterialID and
        /// SizeID to find the row to change.
        /// </summary>
        string MaterialCode = string.Empty;
        string MaterialID = string.Empty;
        string MaterialShortName = string.Empty;
        string SizeID = string.Empty;
        string SizeName = string.Empty;
        string BarCode = string.Empty;
        // 储位
        string StorerCode = string.Empty;
        /// <summary>
        /// Set only after txtStorerCode_KeyPress validates a location; while empty, SetBarCode
        /// rejects scans whenever the location box has text, because the box no longer matches
        /// StorerCode.
        /// </summary>
        string StorerID = string.Empty;

        /// <summary>
        /// 上下架模式 0 站点上下架 1 点位上下架
        /// </summary>
        string StorerDownUpType = "0";

        /// <summary>
        /// When true, each scan commits its quantity at once; when false, SetBarCode stops after
        /// selecting the item and moves focus to txtQty.
        /// </summary>
        bool IsZDAddQty = true;

        /// <summary>
        /// 窗体控件初始化
        /// </summary>
        protected override void InitControl()
        {

            // Chosen before InitLanguage lays out the buttons; "0" keeps quantities local until
            // BtnOK, any other value submits each quantity immediately.
            StorerDownUpType = "0";

            //设置窗口大小

            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }

            // 是否发送TabKey
            IsSendWmsTabKey = true;

            lblMaterialinfo.Text = "";

            // 下架数量设置
            txtQty.Properties.ReadOnly = true;
            // The quantity box is read-only and skipped by Tab, so quantities come from scans,
            // which count one unit each, or from the quantity dialog opened by F3.
            txtQty.TabStop = false;

            //初始化设置
            FrmWMS_Base.SetDefaultGridViewOption(gvDetail);

            txtBarCode.KeyPress += new KeyPressEventHandler(txtBarCode_KeyPress);
            txtStorerCode.KeyPress += new KeyPressEventHandler(txtStorerCode_KeyPress);

            BtnAddQty.Click += new EventHandler(BtnAddQty_Click);

            gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcQty.DisplayFormat.FormatString = "{0:n0}";

            gvcDownQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcDownQty.DisplayFormat.FormatString = "{0:n0}";

            HKControlSet.SetMaskProperty(txtQty, 0, 1, 0);

            // Columns are looked up by field name, and the null checks skip a total when no column
            // has that field name; both totals sum whole units.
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

            // Loaded with blank location and stock IDs so the grid is bound before any location is
            // entered; the real rows come from txtStorerCode_KeyPress.
            dtMaster = WMS_ScanParam.GetStoreMoveDownData("", "", "0");

            // The grid shows DefaultView; BtnOK_Click filters a copy rather than this view, so the
            // grid keeps every row visible.
            this.grdDetail.DataSource = dtMaster.DefaultView;
            this.gvDetail.BestFitColumns();

            txtQty.Text = "1";

            pnlBottom.Visible = true;

            BtnInputUp.Click += new EventHandler(BtnInputUp_Click);
            BtnNext.Click += new EventHandler(BtnNext_Click);

            grdDetail.Enter += new EventHandler(grdDetail_Enter);
            grdDetail.Leave += new EventHandler(grdDetail_Leave);

            BtnQty.Click += new EventHandler(BtnQty_Click);
            BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);

        }

        protected override void InitLanguage()
        {
            base.InitLanguage();

            this.Text = FrmWMS_GetRes.GetInfo(billModuleCode);
            lblCaption.Text = FrmWMS_GetRes.GetInfo(billModuleCode);

            // billModuleCode + 3 appends the integer as text, giving the same key as
            // billModuleCode + "3", which gvcDownQty uses below.
            lblQty.Text = FrmWMS_GetRes.GetInfo(billModuleCode + 3);

            BtnOK.Visible = true;
            BtnNext.Visible = true;

            // Both buttons were made visible above. Mode "0" hides BtnNext and keeps BtnOK as the
            // submit button; other modes hide BtnOK and the add/subtract toggle and use BtnNext to
            // move on. Form_KeyDown maps F12 the same way.
            if (StorerDownUpType == "0")
            {
                BtnAddQty.Visible = true;
                BtnAddQty.TabStop = true;
                BtnNext.Visible = false;
                BtnNext.TabStop = false;

                BtnOK.Text = FrmWMS_GetRes.GetInfo(billModuleCode + "2") + "(F12)";
            }
            else
            {
                BtnAddQty.Visible = false;
                BtnAddQty.TabStop = false;
                BtnOK.Visible = false;
                BtnOK.TabStop = false;

                BtnNext.Text = FrmWMS_GetRes.GetInfo(billModuleCode + "12") + "(F12)";

            }

            gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");


            gvcQty.Caption = FrmWMS_GetRes.GetInfo(billModuleCode + "1");
            gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");

            gvcDownQty.Caption = FrmWMS_GetRes.GetInfo(billModuleCode + "3");

            BtnInputUp.Text = FrmWMS_GetRes.GetInfo(billModuleCode + "10") + "(F11)";

        }

        /// <summary>
        /// 窗口初始化时执行，只发生一次，用于做初始化用处
        /// </summary>
        /// <param name="e">事件</param>
        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);

            SetStatusText();

        }

        protected override void OnShown(EventArgs e)
        {

            base.OnShown(e);
            // Focus starts on the location box when it is empty, otherwise on the barcode box.
            if (string.IsNullOrEmpty(txtStorerCode.Text.Trim()))
            {
                // StoreCode
                txtStorerCode.Focus();
            }
            else
            {
                // Barcode
                txtBarCode.Focus();
            }

        }

        /// <summary>
        /// Shown only outside mode "0", where UpdateMasterSizeQty has already submitted each scan,
        /// so moving to the next location only needs the screen cleared and the location box
        /// focused.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            ClearAllData();
            txtStorerCode.Focus();
            txtStorerCode.SelectAll();
        }

        /// <summary>
        /// Opens the quantity dialog through SetBarCode type 9, where a negative entry subtracts.
        /// </summary>
        void BtnQty_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";

            this.SetBarCode(9);
        }

        /// <summary>
        /// 增加或减少数量切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnAddQty_Click(object sender, EventArgs e)
        {
            // Passing the current value makes SetAddQty flip it: true becomes false (subtract,
            // image 0) and false becomes true (add, image 1).
            SetAddQty(IsAddQty);
        }

        /// <summary>
        /// 设置上下架状态
        /// </summary>
        /// <param name="isAddqty"></param>
        void SetAddQty(bool isAddqty)
        {
            // Nothing can be toggled before a location's rows are loaded, so the direction stays
            // as it is.
            if (dtMaster == null) return;
            if (dtMaster.Rows.Count == 0) return;

            lblMessageBox.Text = "";

            // Passing false always ends in add mode, which is how SetBarCode resets the direction
            // after a scan.
            if (isAddqty)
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

        protected override void BtnOK_Click(object sender, EventArgs e)
        {

            // A copy is filtered below so the RowFilter never hides rows in the grid, which is
            // bound to dtMaster.DefaultView.
            lblMessageBox.Text = "";

            // 库存移动
            DataTable dtSum = dtMaster.Copy();

            // Only rows with a positive planned quantity are sent; with none, the key 6 message is
            // shown and nothing is submitted.
            dtSum.DefaultView.RowFilter = " DwUpQty > 0 ";
            if (dtSum.DefaultView.Count == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo(billModuleCode + "6"));
                return;
            }

            // The confirmation shows the total of all rows; cancelling leaves dtMaster untouched
            // so the operator can keep scanning.
            if (!ConfirmData()) return;


            // ToTable builds a new table from the filtered view that StorerDown can add to its own
            // DataSet; type 0 clears the screen on success.
            StorerDown(0, dtSum.DefaultView.ToTable());
            // On failure the pending rows remain, so the check below returns false and keeps
            // BtnInputUp disabled.
            dtSum.DefaultView.RowFilter = "";

            // 有下架记录则上架按钮不可以点击
            this.BtnInputUp.Enabled = CheckCloseingIsDownUp("", 1);
        }

        /// <summary>
        /// Sums DwUpQty over all rows and asks the operator to confirm that total; returns true
        /// only when the dialog closes with OK.
        /// </summary>
        bool ConfirmData()
        {
            lblMessageBox.Text = "";

            string _SumQty = dtMaster.Compute("Sum(DwUpQty)", "").ToString();

            // Compute gives DBNull for a table with no rows, whose text is empty, so an empty
            // table counts as not confirmed.
            if (string.IsNullOrEmpty(_SumQty)) return false;

            // A zero or negative total is shown as 0; otherwise "#0" prints whole units, e.g. rows
            // with 3 and 2 give " : 5".
            decimal _SumUpQty = 0;
            if (Convert.ToDecimal(_SumQty) > 0)
            {
                _SumUpQty = Convert.ToDecimal(_SumQty);
            }

            string _Message = FrmWMS_GetRes.GetInfo(billModuleCode + "17") + " : " + _SumUpQty.ToString("#0");
            FrmWMS_ScanConfirm frmConfirm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo(billModuleCode + "16"), _Message);

            PlayBeep();
            if (frmConfirm.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 库存移动
        /// </summary>
        /// <param name="type"></param>
        bool StorerDown(int type, DataTable dtSum)
        {

            // Returns true on success and false on empty input or a server-reported error. Type 0
            // (BtnOK) clears the screen afterwards; type 1 (TimeStoreDwUp) leaves it as it is.
            if (dtSum == null) return false;
            if (dtSum.Rows.Count == 0) return false;

            // 转储
            BtnOK.Enabled = false;
            // BtnOK stays disabled during the server call and is re-enabled in finally even if the
            // call throws; the exception still reaches the caller.
            try
            {
                DataSet ds = new DataSet();
                // The table comes from ToTable or from TimeStoreDwUp's own copy, so it is not
                // already part of another DataSet.
                ds.Tables.Add(dtSum);

                DataSet ret = new DataSet();
                // A null result, or a first table with no rows or no columns, counts as success;
                // any first row is read as an error report.
                ret = objExpandBase.ExecEspecialOperate2("WMS_UpdateStorerMove", ds);
                if (ret != null)
                {
                    if (ret.Tables.Count > 0)
                    {
                        if (ret.Tables[0].Rows.Count > 0)
                        {
                            if (ret.Tables[0].Columns.Count > 0)
                            {
                                // With a StorerQty column, the first row's MaterialCode and
                                // SizeName fill the key 11 message; otherwise the first cell's
                                // text is shown as it is.
                                if (ret.Tables[0].Columns.Contains("StorerQty"))
                                {
                                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo(billModuleCode + "11"), ret.Tables[0].Rows[0]["MaterialCode"].ToString(), ret.Tables[0].Rows[0]["SizeName"].ToString()));
                                }
                                else
                                {
                                    string ErrText = ret.Tables[0].Rows[0][0].ToString();
                                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, ErrText);
                                }
                                return false;
                            }
                        }
                    }
                }
            }
            finally
            {
                BtnOK.Enabled = true;
            }

            // Only the batch submit from BtnOK resets the location and the grid.
            if (type == 0)
            {
                this.ClearAllData();
                txtStorerCode.Focus();
            }
            return true;
        }

        /// <summary>
        /// 进入上架界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnInputUp_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";

            // With pending quantities in mode "0" the operator is asked (key 15) before the
            // up-shelf form opens; declining keeps this form unchanged.
            if (CheckCloseingIsDownUp(billModuleCode + "15", 0))
            {
                FrmWMS_MaterialStoreUp frmScan = new FrmWMS_MaterialStoreUp();
                frmScan.ShowDialog();
            }
        }

        void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            SetBarCode(1);
        }

        #region 按键控制设置Barcodes

        /// <summary>
        /// Enter in the location box starts a new location: confirm discarding current work, reset,
        /// validate the code, then load that location's stock.
        /// </summary>
        void txtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                lblMessageBox.Text = "";

                if (!string.IsNullOrEmpty(txtStorerCode.Text.Trim()))
                {

                    // In mode "0" confirmation (key 9) is needed only when some row has DwUpQty
                    // above zero; other modes always ask (key 13). Declining keeps the current
                    // location and grid.
                    if (StorerDownUpType == "0")
                    {
                        DataRow[] dr = dtMaster.Select(" DwUpQty > 0 ");
                        if (dr.Length > 0)
                        {
                            if (!WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo(billModuleCode + "9")))
                            {
                                txtStorerCode.Focus();
                                txtStorerCode.SelectAll();
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (!WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo(billModuleCode + "13")))
                        {
                            txtStorerCode.Focus();
                            txtStorerCode.SelectAll();
                            return;
                        }
                    }

                    // The old location and item are cleared before validation, so a failed check
                    // leaves no location selected and SetBarCode rejects scans until a valid code
                    // is entered.
                    BtnInputUp.Enabled = true;
                    StorerID = string.Empty;
                    StorerCode = string.Empty;

                    ClearValue();

                    dtMaster = WMS_ScanParam.GetStoreMoveDownData("", "", "0");

                    this.grdDetail.DataSource = dtMaster;

                    string _StorerId = string.Empty;
                    string _StorerName = string.Empty;
                    // Validation returns the location ID and name; the name is then checked by
                    // CheckIsTaskTypeStorer with "0".
                    if (!WMS_ScanParam.CheckMaterialStoreCode(lblStorerCode.Text, txtStorerCode.Text.Trim(), lblMessageBox, out _StorerId, out _StorerName))
                    {
                        txtStorerCode.Focus();
                        txtStorerCode.SelectAll();
                        return;
                    }

                    if (!WMS_ScanParam.CheckIsTaskTypeStorer("0", _StorerName, lblMessageBox))
                    {
                        txtStorerCode.Focus();
                        txtStorerCode.SelectAll();
                        return;
                    }

                    StorerID = _StorerId;
                    StorerCode = txtStorerCode.Text.Trim();

                    // Loads stock for the validated location in WMS_ScanParam.StockID. A null or
                    // empty result shows key 4 and leaves dtMaster without rows, which SetBarCode
                    // and SetAddQty treat as nothing to scan.
                    dtMaster = WMS_ScanParam.GetStoreMoveDownData(StorerID, WMS_ScanParam.StockID, "0");
                    if (dtMaster == null || dtMaster.Rows.Count == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo(billModuleCode + "4"));

                        txtStorerCode.Focus();
                        txtStorerCode.SelectAll();
                        return;
                    }

                    this.grdDetail.DataSource = dtMaster.DefaultView;
                    this.gvDetail.BestFitColumns();

                    ClearValue();
                    txtBarCode.Focus();

                    // 有下架记录则上架按钮不可以点击
                    this.BtnInputUp.Enabled = CheckCloseingIsDownUp("", 1);

                    PlayBeep();


                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotNull));

                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();
                    return;
                }
            }
        }

        void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                SetBarCode(0);
            }
        }

        /// <summary>
        /// type selects the input: 0 is the typed or scanned barcode, 1 picks an item from the
        /// lookup dialog, 9 takes item and signed quantity from the quantity dialog. Each accepted
        /// entry changes the matching row's DwUpQty through UpdateMasterSizeQty.
        /// </summary>
        void SetBarCode(int type)
        {
            lblMessageBox.Text = "";

            if (dtMaster == null)
            {
                ClearValue();

                txtBarCode.Focus();
                return;
            }

            if (dtMaster.Rows.Count == 0)
            {
                ClearValue();

                txtBarCode.Focus();
                return;
            }

            // The location box must still match the loaded location, compared case-insensitively;
            // editing it without pressing Enter blocks scans. An empty box skips this check.
            if (!string.IsNullOrEmpty(txtStorerCode.Text.Trim()))
            {
                if (StorerCode.ToUpper() != txtStorerCode.Text.Trim().ToUpper())
                {

                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblStorerCode.Text.Trim()));

                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();

                    ClearValue();
                    return;
                }
            }

            // Direction at entry; the finally block compares against it to restore add mode when
            // type 9 changed the direction and the scan did not complete.
            bool _IsAddSmallQty = IsAddQty;

            string _MaterialID = string.Empty;
            string _SizeID = string.Empty;

            try
            {
                decimal _Number = 0;
                decimal _singleDecimalPlace = 1;

                // Both dialogs are given the rows of dtMaster.DefaultView as a table; cancelling
                // either one returns with nothing changed.
                if (type == 1)
                {
                    FrmWMS_LookupMaterial _frmLookupMaterial = new FrmWMS_LookupMaterial("", dtMaster.DefaultView.ToTable());
                    try
                    {
                        if (_frmLookupMaterial.ShowDialog() == DialogResult.OK)
                        {
                            txtBarCode.Text = _frmLookupMaterial.drResult["BarCode"].ToString();
                            _MaterialID = _frmLookupMaterial.drResult["MaterialID"].ToString();
                            _SizeID = _frmLookupMaterial.drResult["SizeID"].ToString();
                        }
                        else
                        {
                            return;
                        }
                    }
                    finally
                    {
                        _frmLookupMaterial.Dispose();
                        _frmLookupMaterial = null;
                    }
                }
                else if (type == 9)
                {
                    FrmWMS_ScanBarCodeQty _frmQty = new FrmWMS_ScanBarCodeQty("", dtMaster.DefaultView.ToTable());
                    try
                    {
                        if (_frmQty.ShowDialog() == DialogResult.OK)
                        {
                            _MaterialID = _frmQty.MaterialID;
                            _SizeID = _frmQty.SizeID;
                            txtBarCode.Text = _frmQty.BarCode;
                            _Number = _frmQty.Qty;

                            // The sign of the dialog quantity sets the direction and only its
                            // magnitude is used from here on, e.g. -5 subtracts 5; zero also
                            // selects subtract.
                            if (_Number > 0)
                            {
                                IsAddQty = true;
                            }
                            else
                            {
                                IsAddQty = false;
                            }

                            _Number = Math.Abs(_Number);
                        }
                        else
                        {
                            return;
                        }
                    }
                    finally
                    {
                        _frmQty.Dispose();
                        _frmQty = null;
                    }

                }

                if (txtBarCode.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.NotNull));

                    txtBarCode.Focus();
                    return;
                }

                DataRow[] dr = null;
                // Barcode entry matches on the BarCode column; dialog entries match on the
                // material and size IDs they return.
                if (type == 0)
                {
                    dr = dtMaster.Select("BarCode = '" + txtBarCode.Text.Trim() + "' ");
                }
                else
                {
                    dr = dtMaster.Select("MaterialID = '" + _MaterialID + "' and SizeID = '" + _SizeID + "' ");
                }
                if (dr.Length > 0)
                {

                    if (BarCode != txtBarCode.Text.Trim())
                    {
                        if (IsZDAddQty)
                        {
                            this.txtQty.Text = "0";
                        }
                        else
                        {
                            this.txtQty.Text = "1";
                        }
                    }

                    // When several rows match, the row returned by GetRepeateBarCodeMaterialSize
                    // becomes the current item, and SetMaterialData also focuses it in the grid.
                    DataRow dr1 = WMS_ScanParam.GetRepeateBarCodeMaterialSize(dr, 1);

                    SetMaterialData(dr1);

                    if (IsZDAddQty)
                    {
                        // Scans and lookups count one unit, so _Number ends as 0 + 1 = 1; the
                        // quantity dialog keeps its own amount.
                        if (type != 9)
                        {
                            _Number = 0;
                            _singleDecimalPlace = 1;
                            _Number = _Number + _singleDecimalPlace;
                        }


                        // 校验SizecCode数量
                        if (!CheckStorerQty2(_Number))
                        {
                            txtBarCode.Focus();
                            txtBarCode.SelectAll();
                            return;
                        }

                        // txtQty shows the committed amount for scans and lookups and goes back to
                        // 1 after a dialog entry.
                        if (type != 9)
                        {
                            this.txtQty.Text = _Number.ToString();
                        }
                        else
                        {
                            this.txtQty.Text = "1";
                        }
                        

                        // 绑定界面
                        UpdateMasterSizeQty(_Number);

                        txtBarCode.Focus();
                        txtBarCode.SelectAll();

                        // After a commit the barcode box is emptied for the next scan and the
                        // direction returns to add.
                        txtBarCode.Text = "";

                        SetAddQty(false);

                        PlayBeep();
                    }
                    else
                    {
                        // Without per-scan commit, the item stays selected and focus moves to the
                        // quantity box.
                        txtQty.Focus();
                        txtQty.SelectAll();
                    }


                }
                else
                {
                    // The barcode or IDs were not found among this location's rows; the message
                    // joins the barcode label with the WmsIsExistsOperate2 text.
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + FrmWMS_GetRes.GetInfo("WmsIsExistsOperate2"));

                    txtBarCode.Focus();
                    txtBarCode.SelectAll();

                    return;
                }
            }
            finally
            {
                // If the direction changed and was not reset above, it is put back to add mode.
                // Example: the dialog returns -5, which selects subtract, the stock check fails,
                // and this block restores add.
                if (_IsAddSmallQty != IsAddQty)
                {
                    SetAddQty(false);
                }
            }
        }

        void txtUnitQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                lblMessageBox.Text = "";

                PlayBeep();
                txtBarCode.Focus();
                txtBarCode.SelectAll();
            }
        }

        void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                lblMessageBox.Text = "";

                if (txtQty.Text.Trim() != string.Empty)
                {

                    if (!string.IsNullOrEmpty(txtBarCode.Text.Trim()))
                    {
                        if (BarCode.ToUpper() != txtBarCode.Text.Trim().ToUpper())

                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblBarCode.Text.Trim()));

                            txtBarCode.Focus();
                            txtBarCode.SelectAll();
                            return;
                        }
                    }

                    if (BarCode == string.Empty)
                    {
                        txtBarCode.Focus();
                        txtBarCode.SelectAll();
                        return;
                    }

                    decimal _Number = 0;
                    if (!string.IsNullOrEmpty(txtQty.Text.Trim()))
                    {
                        _Number = Convert.ToDecimal(txtQty.Text.Trim());
                    }

                    // 校验SizecCode数量
                    if (!CheckStorerQty2(_Number))
                    {
                        txtQty.Focus();
                        txtQty.SelectAll();
                        return;
                    }

                    // 绑定界面
                    UpdateMasterSizeQty(_Number);


                    txtBarCode.Focus();
                    txtBarCode.SelectAll();

                    txtQty.Text = "1";

                    PlayBeep();

                }


            }
        }

        /// <summary>
        /// Resets the current item and the input boxes only; the location, StorerID and dtMaster
        /// stay, so scanning continues at the same location.
        /// </summary>
        void ClearValue()
        {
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

        #endregion

        /// <summary>
        /// Full reset: the location fields are emptied and dtMaster is reloaded with blank IDs,
        /// which also drops every planned DwUpQty.
        /// </summary>
        protected override void ClearAllData()
        {
            txtStorerCode.Text = "";
            StorerID = string.Empty;
            StorerCode = string.Empty;

            dtMaster = WMS_ScanParam.GetStoreMoveDownData("", "", "0");

            this.grdDetail.DataSource = dtMaster.DefaultView;
            this.gvDetail.BestFitColumns();

            ClearValue();

        }


        /// <summary>
        /// dr comes from dtMaster; its IDs and barcode become the current item used by
        /// UpdateMasterSizeQty, the stock checks and the barcode comparison in SetBarCode.
        /// </summary>
        void SetMaterialData(DataRow dr)
        {

            MaterialCode = dr["MaterialCode"].ToString();
            MaterialID = dr["MaterialID"].ToString();
            MaterialShortName = dr["MaterialShortName"].ToString();

            SizeID = dr["SizeID"].ToString();
            SizeName = dr["SizeName"].ToString();

            BarCode = dr["BarCode"].ToString();

            txtQty.Text = "1";

            

            lblMaterialinfo.Text = FrmWMS_GetRes.GetInfo("MaterialCode") + ": " + MaterialCode + "  " + SizeName + "  " + MaterialShortName;

            LocateMaterialID(MaterialID, SizeID);

        }

        /// <summary>
        /// Walks the rows in DefaultView order and focuses and selects the first one whose
        /// MaterialID and SizeID both match; nothing changes when no row matches.
        /// </summary>
        void LocateMaterialID(string _materialID, string _sizeID)
        {
            for (int i = 0; i < dtMaster.DefaultView.Count; i++)
            {
                if (dtMaster.DefaultView[i]["MaterialID"].ToString() == _materialID && dtMaster.DefaultView[i]["SizeID"].ToString() == _sizeID)
                {
                    gvDetail.FocusedRowHandle = i;
                    gvDetail.SelectRow(i);
                    break;
                }
            }
        }

        /// <summary>
        /// 更新SizeCode数量
        /// </summary>
        /// <param name="_Qty"></param>
        void UpdateMasterSizeQty(decimal _Qty)
        {

            // Needs a current item from SetMaterialData; with an empty MaterialID or SizeID
            // nothing is changed.
            if (string.IsNullOrEmpty(MaterialID)) return;

            if (string.IsNullOrEmpty(SizeID)) return;

            DataRow[] dr = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
            if (dr.Length > 0)
            {
                // In mode "0" TimeStoreDwUp returns true at once and the change stays local; in
                // other modes the quantity is sent first and recorded only if the server accepted
                // it. Example: DwUpQty 2 with _Qty 1 becomes 3 in add mode or 1 in subtract mode.
                if (TimeStoreDwUp(dr[0], _Qty))
                {
                    if (IsAddQty)
                    {
                        dr[0]["DwUpQty"] = CommonCls.Common.ToDecimal(dr[0]["DwUpQty"]) + _Qty;
                    }
                    else
                    {
                        dr[0]["DwUpQty"] = CommonCls.Common.ToDecimal(dr[0]["DwUpQty"]) - _Qty;
                    }

                    // EndEdit commits the row edit so the grid, its totals and the Compute in
                    // ConfirmData see the new value.
                    dr[0].EndEdit();
                }


                // 有下架记录则上架按钮不可以点击
                this.BtnInputUp.Enabled = CheckCloseingIsDownUp("", 1);


            }

        }

        /// <summary>
        /// Returns whether the caller may record _Qty locally: always in mode "0"; otherwise only
        /// when a non-zero quantity was submitted without error.
        /// </summary>
        bool TimeStoreDwUp(DataRow dr, decimal _Qty)
        {
            //实时

            if (StorerDownUpType == "0")
            {
                return true;
            }

            if (_Qty == 0) return false;
            //弄成表格存储动态dt
            DataTable dt = dr.Table.Clone();
            dt.Clear();

            // The row is copied into an empty clone of dtMaster's schema, so the one-row table can
            // be sent without touching the grid's row.
            dt.ImportRow(dr);

            if (IsAddQty)
            {
                dt.Rows[0]["DwUpQty"] = _Qty;
            }
            else
            {
                dt.Rows[0]["DwUpQty"] = _Qty;
            }

            dt.AcceptChanges();

            // Type 1 keeps the screen after the submit; on failure StorerDown has already shown
            // the error in lblMessageBox.
            if (!StorerDown(1, dt))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Stock checks for mode "0". Adding needs room both in the grid row, Qty minus DwUpQty,
        /// and in the live stock from GetStorerQty minus DwUpQty. Example: Qty 10 with DwUpQty 8
        /// leaves 2, so adding 3 shows key 5. If no row matches, both limits are 0 and any positive
        /// add fails.
        /// </summary>
        bool CheckStorerQty(decimal _qty)
        {
            decimal _StorerQty = 0;

            decimal _UpQty = 0;
            if (IsAddQty)
            {
                DataRow[] dr = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
                if (dr.Length > 0)
                {
                    _StorerQty = CommonCls.Common.ToDecimal(dr[0]["Qty"]) - CommonCls.Common.ToDecimal(dr[0]["DwUpQty"]);
                    _UpQty = CommonCls.Common.ToDecimal(dr[0]["DwUpQty"]);
                }

                if (_qty > _StorerQty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo(billModuleCode + "5"));
                    return false;
                }

                _StorerQty = WMS_ScanParam.GetStorerQty(StorerID, WMS_ScanParam.StockID, MaterialID, SizeID);
                _StorerQty = _StorerQty - _UpQty;
                if (_qty > _StorerQty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo(billModuleCode + "5"));
                    return false;
                }


            }
            else
            {
                // Subtracting can take back at most what is already planned: DwUpQty 2 with _qty 3
                // shows key 8.
                DataRow[] dr = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
                if (dr.Length > 0)
                {
                    _UpQty = CommonCls.Common.ToDecimal(dr[0]["DwUpQty"]);
                }

                if (_qty > _UpQty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo(billModuleCode + "8"));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Mode "0" uses CheckStorerQty. Otherwise adding is checked against the grid row's Qty
        /// minus DwUpQty and against the live stock from GetStorerQty as returned, without
        /// subtracting DwUpQty; subtracting is limited by DwUpQty as in CheckStorerQty.
        /// </summary>
        bool CheckStorerQty2(decimal _qty)
        {

            //实时
            if (StorerDownUpType == "0")
            {
                if (!CheckStorerQty(_qty)) return false;

                return true;
            }

            decimal _StorerQty = 0;

            decimal _UpQty = 0;
            if (IsAddQty)
            {
                DataRow[] dr = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
                if (dr.Length > 0)
                {
                    _StorerQty = CommonCls.Common.ToDecimal(dr[0]["Qty"]) - CommonCls.Common.ToDecimal(dr[0]["DwUpQty"]);
                }

                if (_qty > _StorerQty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo(billModuleCode + "5"));
                    return false;
                }

                _StorerQty = WMS_ScanParam.GetStorerQty(StorerID, WMS_ScanParam.StockID, MaterialID, SizeID);

                if (_qty > _StorerQty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo(billModuleCode + "5"));
                    return false;
                }
            }
            else
            {
                DataRow[] dr = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
                if (dr.Length > 0)
                {
                    _UpQty = CommonCls.Common.ToDecimal(dr[0]["DwUpQty"]);
                }

                if (_qty > _UpQty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo(billModuleCode + "8"));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// IsSendWmsTabKey, turned on in InitControl, is off while the grid has focus and back on
        /// when focus leaves it.
        /// </summary>
        void grdDetail_Leave(object sender, EventArgs e)
        {
            IsSendWmsTabKey = true;
        }

        void grdDetail_Enter(object sender, EventArgs e)
        {
            IsSendWmsTabKey = false;
        }

        void chkAddQty_CheckedChanged(object sender, EventArgs e)
        {

            lblMessageBox.Text = "";

            if (IsZDAddQty)
            {
                this.txtQty.Text = "0";
                txtBarCode.Focus();
                txtBarCode.SelectAll();
            }
        }

        #region 重写按键事件

        /// <summary>
        /// Base handling runs first. F3, F5, F6 and F11 act only when their button is enabled and
        /// visible, so a button hidden by the mode cannot be triggered from the keyboard.
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {

            base.Form_KeyDown(sender, e);

            switch (e.KeyCode)
            {
                case Keys.F2:
                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();
                    break;
                case Keys.F3:
                    if (BtnQty.Enabled && BtnQty.Visible)
                    {
                        BtnQty_Click(BtnQty, e);
                    }
                    break;
                case Keys.F4:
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
                    break;
                case Keys.F10:
                    break;
                case Keys.F11:
                    if (this.BtnInputUp.Enabled && this.BtnInputUp.Visible)
                    {
                        BtnInputUp_Click(BtnInputUp, e);
                    }
                    break;
                // F12 follows the same mode split as InitLanguage: submit in mode "0", otherwise
                // go to the next location.
                case Keys.F12:
                    if (StorerDownUpType == "0")
                    {
                        if (BtnOK.Enabled && BtnOK.Visible)
                        {
                            BtnOK_Click(BtnOK, e);
                        }
                    }
                    else
                    {
                        if (BtnNext.Enabled && BtnNext.Visible)
                        {
                            BtnNext_Click(BtnNext, e);
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        protected override void From_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Closing is cancelled when mode "0" has planned quantities and the operator declines
            // the key 14 prompt.
            if (!CheckCloseingIsDownUp(billModuleCode + "14", 0))
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// 检验是否有未提交的下架操作，true 可继续，false 取消
        /// 0 提示 1 不提示
        /// </summary>
        /// <returns></returns>
        bool CheckCloseingIsDownUp(string _LanguageID, int type)
        {

            //实时关闭

            if (StorerDownUpType == "0")
            {
                // Only mode "0" keeps unsent quantities, so other modes always return true; a
                // table with no rows also skips the sum.
                if (dtMaster != null && dtMaster.Rows.Count > 0)
                {
                    // The sum covers every row, e.g. DwUpQty values 3 and 1 give 4, so any planned
                    // quantity counts as pending.
                    string _SumUp = dtMaster.Compute("Sum(DwUpQty)", "").ToString();
                    if (!string.IsNullOrEmpty(_SumUp) && Convert.ToDecimal(_SumUp) > 0)
                    {
                        // type 0 beeps, asks with the _LanguageID message and returns the answer;
                        // type 1 returns false silently, which callers use to set
                        // BtnInputUp.Enabled.
                        if (type == 0)
                        {
                            FrmWMS_ScanBase.PlayBeep();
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

            return true;
        }


        #endregion

        

    }
}
