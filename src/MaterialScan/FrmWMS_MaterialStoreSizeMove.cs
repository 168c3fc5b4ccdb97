/*
 * Runs a handheld scan screen that moves a quantity of one material and size from a source bin to
 * a destination bin. Entry follows the field order: Enter on the source bin validates it and loads
 * dtMaster, and a scanned or picked barcode fixes the material and size. The quantity is then
 * checked against bin stock, and a valid destination bin triggers BtnOK_Click. BtnOK_Click checks
 * everything again, reloads dtMaster, writes the quantity into the matching row's DwUpQty and asks
 * for confirmation. StorerMoveInvQty then posts the rows through ExecEspecialOperate2. The
 * accepted bin and material values live in form fields that ClearValue and ClearAllData reset, and
 * a pending destination bin makes closing ask first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using CommonCls;
using FacPUB;
using DevExpress.XtraGrid.Columns;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 描　　述：原仓库挪位功能
    /// </summary>
    public class FrmWMS_MaterialStoreSizeMove : FrmWMS_ScanBase
    {

        /// <summary>
        /// Server gateway built in the constructor and used only by StorerMoveInvQty to run the
        /// "WMS_UpdateStorerMove" operation.
        /// </summary>
        FacBillExpand.FacExpandBase objExpandBase;
        private LabelControl lblNewStorerCode;
        private TextEdit txtNewStorerCode;
        private LabelControl labelControl2;
        private LabelControl lblStorerCode;
        private TextEdit txtStorerCode;
        private LabelControl labelControl3;
        private LabelControl lblStorerQty;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private TextEdit txtBarCode;
        private LabelControl lblBarCode;
        private LabelControl lblQty;
        private TextEdit txtQty;
        private Label lblMaterialinfo;
        public ImageList imageList1;
        private SimpleButton BtnAddQty;
        private SimpleButton BtnSelMaterial;
        private SimpleButton BtnHelp;
        /// <summary>
        /// Flipped by SetAddQty each time it runs; starts true.
        /// </summary>
        bool IsAddQty = true;
        /// <summary>
        /// Holds the rows of movable stock for the source bin. It is loaded with empty ids at
        /// startup, after a full reset and when a source bin is rejected, reloaded when a source
        /// bin is accepted, and reloaded again just before posting.
        /// </summary>
        DataTable dtMaster = null;
        /// <summary>
        /// 业务模块编码
        /// </summary>
        private string billModuleCode = "Wms_StoreMoveInv";

        /// <summary>
        /// 源储位
        /// </summary>
        string StorerCode = string.Empty;
        /// <summary>
        /// Stays empty until the source bin passes both bin checks in txtStorerCode_KeyPress, and
        /// ClearAllData empties it again; stock lookups and the dtMaster reload use this id.
        /// </summary>
        string StorerID = string.Empty;

        /// <summary>
        /// 新储位
        /// </summary>
        string NewStorerCode = string.Empty;
        /// <summary>
        /// Set only after the destination bin passes every check in txtNewStorerCode_KeyPress, and
        /// reset by ClearValue; while it is non-empty, CheckCloseingIsMove treats a move as
        /// pending.
        /// </summary>
        string NewStorerID = string.Empty;

        /// <summary>
        /// 储位上的货品
        /// </summary>
        string MaterialCode = string.Empty;
        /// <summary>
        /// MaterialID and SizeID together pick the row in dtMaster that BtnOK_Click updates, and
        /// they are the keys for every stock query.
        /// </summary>
        string MaterialID = string.Empty;
        string MaterialShortName = string.Empty;
        string SizeID = string.Empty;
        string SizeName = string.Empty;
        /// <summary>
        /// Last barcode accepted through SetMaterialData. Later steps compare it, ignoring case,
        /// with the text box to detect a barcode that was edited but never accepted.
        /// </summary>
        string BarCode = string.Empty;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because InitControl and InitLanguage set text on the
        /// controls it creates and attach handlers to them.
        /// </summary>
        public FrmWMS_MaterialStoreSizeMove()
        {
            InitializeComponent();

            InitControl();
            InitLanguage();

            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
        }

        /// <summary>
        /// Runs once from the constructor, so each KeyPress and Click handler below is attached
        /// exactly once.
        /// </summary>
        protected override void InitControl()
        {
            IsSendWmsTabKey = true;

            // Screens shorter than 768 pixels get a maximized window; taller screens keep the
            // fixed-size dialog.
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }

            IsSendWmsTabKey = true;
            lblMaterialinfo.Text = "";

            lblStorerQty.Text = "";

            HKControlSet.SetMaskProperty(txtQty, 0, 1, 0);

            txtStorerCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStorerCode_KeyPress);
            txtNewStorerCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewStorerCode_KeyPress);           
            txtBarCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarCode_KeyPress);
            txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            // Loads dtMaster with empty ids so the material lookup opened by SetBarCode(1) has a
            // table before any source bin is accepted.
            dtMaster = WMS_ScanParam.GetStoreMoveDownData("", "", "3");

            BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);       
            BtnHelp.Click += new EventHandler(BtnHelp_Click);
        }

        /// <summary>
        /// Opens a help dialog for the material and size last accepted through SetBarCode. The data
        /// comes from the fields, not from the text box, so these ids are empty if a barcode was
        /// typed but never accepted.
        /// </summary>
        private void BtnHelp_Click(object sender, EventArgs e)
        {
            // An empty barcode box opens nothing.
            if (string.IsNullOrEmpty(txtBarCode.Text.Trim()))
            {
                return;
            }

            // Packs company, stock, material and size into a one-row table, which is the input
            // form FrmWMS_MaterialStoreMoveHelp receives.
            DataTable dt = new DataTable();
            dt.Columns.Add("CompanyID", typeof(string));
            dt.Columns.Add("StockID", typeof(string));
            dt.Columns.Add("MaterialID", typeof(string));
            dt.Columns.Add("SizeID", typeof(string));
            DataRow dr = dt.NewRow();
            dr["CompanyID"] = SysParam.Company;
            dr["StockID"] = WMS_ScanParam.StockID;
            dr["MaterialID"] = MaterialID;
            dr["SizeID"] = SizeID;
            dt.Rows.Add(dr);
            dt.AcceptChanges();

            FrmWMS_MaterialStoreMoveHelp frm = new FrmWMS_MaterialStoreMoveHelp(dt, "0");
            if (frm.ShowDialog() == DialogResult.OK)
            {
               
            }
            else
            {
             
            }
        }

        /// <summary>
        /// 根据语言设置对象的文本
        /// </summary>
        protected override void InitLanguage()
        {
            base.InitLanguage();

            this.Text = FrmWMS_GetRes.GetInfo("Wms_StoreMoveSize");
            lblCaption.Text = FrmWMS_GetRes.GetInfo("Wms_StoreMoveSize");

            lblNewStorerCode.Text = FrmWMS_GetRes.GetInfo("Wms_StoreMoveSize2");
            lblStorerCode.Text = FrmWMS_GetRes.GetInfo("Wms_StoreMoveSize1");

            lblQty.Text = FrmWMS_GetRes.GetInfo("Wms_StoreMoveSize4");
            
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(F12)";
        }

        /// <summary>
        /// Status text is set at load time, after the base form has finished its own load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SetStatusText();
        }

        /// <summary>
        /// Puts the cursor in the source bin field once the form is visible, since scanning starts
        /// there.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            txtStorerCode.Focus();
            txtStorerCode.SelectAll();


        }

        /// <summary>
        /// Only Enter acts, so a scanner that ends each code with a carriage return submits the bin
        /// in one step.
        /// </summary>
        private void txtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                string _StorerCode = txtStorerCode.Text.Trim();
                                           
                if (!string.IsNullOrEmpty(_StorerCode))
                {
                    //初始化信息
                    StorerID = string.Empty;
                    // Drops the previous source bin and every downstream value before validating,
                    // so a rejected bin leaves no stale material, quantity or destination behind.
                    StorerCode = string.Empty;
                    ClearValue();

                    string _StorerID = string.Empty;
                    string _StorerName = string.Empty;
                    // CheckMaterialStoreCode writes its own error into lblMessageBox and returns
                    // the bin id and name through the out parameters; the name feeds the next
                    // check.
                    if (!WMS_ScanParam.CheckMaterialStoreCode(lblStorerCode.Text,_StorerCode, lblMessageBox,out _StorerID,out _StorerName))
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
                    // The bin is accepted only after both checks pass; these two fields are what
                    // later steps compare against.
                    StorerID = _StorerID;
                    StorerCode = _StorerCode;


                    // Loads the movable stock for this bin in the current stock location; this
                    // table backs the material lookup and is reloaded before posting.
                    dtMaster = WMS_ScanParam.GetStoreMoveDownData(StorerID, WMS_ScanParam.StockID, "3");

                    // A bin with no rows has nothing to move. The table is swapped back to the
                    // empty-id load, and the cursor stays on the source bin.
                    if (dtMaster == null || dtMaster.Rows.Count == 0)
                    {
                        dtMaster = WMS_ScanParam.GetStoreMoveDownData("", "", "3");
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog4"));

                        txtStorerCode.Focus();
                        txtStorerCode.SelectAll();

                        return;
                    }

                    ClearValue();

                    // On success the cursor moves to the barcode field for the next scan.
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();

                    FrmWMS_ScanBase.PlayBeep();


                }
                else
                {
                    // The message is the field's own label followed by a shared tip text.
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.HKTipInfo_0006));
                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();
                }
            }
        }
        private void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SetBarCode(0);
            }
        }

        /// <summary>
        /// Resolves a barcode to one material and size in the source bin. type 1 first lets the
        /// user pick a barcode from dtMaster (BtnSelMaterial or F6); type 0 uses the scanned text.
        /// Success fills the material fields through SetMaterialData and moves on to quantity.
        /// </summary>
        private void SetBarCode(int type)
        {
            lblMessageBox.Text = "";
            FrmWMS_ScanBase.PlayBeep();

            // The source-bin guard runs only when the bin box has text. If the text differs,
            // ignoring case, from the accepted StorerCode, the material values are cleared and the
            // bin must be confirmed again with Enter.
            if (!string.IsNullOrEmpty(txtStorerCode.Text.Trim()))
            {
                //验证储位和源储位是否相同
                if (StorerCode.ToUpper() != txtStorerCode.Text.Trim().ToUpper())
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblStorerCode.Text.Trim()));
                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();

                    ClearValue();
                    return;
                }
            }

            try
            {

                DataRow dr;

                #region 1.验证货品条码
                if (type == 1)
                {
                    // The lookup receives a fresh table built from dtMaster's default view, so
                    // choices are limited to what the accepted source bin holds.
                    FrmWMS_LookupMaterial _frmwmslookupmaterial = new FrmWMS_LookupMaterial("", dtMaster.DefaultView.ToTable());
                    try
                    {
                        if (_frmwmslookupmaterial.ShowDialog() == DialogResult.OK)
                        {
                            txtBarCode.Text = _frmwmslookupmaterial.drResult["BarCode"].ToString();
                        }
                        else
                        {
                            // Cancelling the lookup leaves the barcode and all fields unchanged.
                            return;
                        }
                    }
                    finally
                    {
                        _frmwmslookupmaterial.Dispose();
                    }
                }

                if (txtBarCode.Text.Trim() == string.Empty)
                {

                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.HKTipInfo_0006));
                    txtBarCode.Focus();
                    return;
                }

                // Resolves the barcode text to a row carrying MaterialID, SizeID, MaterialCode,
                // MaterialShortName, SizeName and BarCode, which SetMaterialData reads; null means
                // the code is not known.
                dr = WMS_ScanParam.GetRepeateBarCodeMaterialSize(txtBarCode.Text.Trim(), 0);
                if (dr != null)
                {                  
                    // A quantity of 0 turns this into a presence check: it fails only when the
                    // source bin holds none of this material and size.
                    if (!CheckStorerQty(0,dr["MaterialID"].ToString(), dr["SizeID"].ToString()))
                    {
                        txtBarCode.Focus();
                        txtBarCode.SelectAll();
                        return;
                    }

                    // A different barcode while a positive quantity is already entered needs an
                    // answer. When the prompt returns true, the earlier material is kept and the
                    // cursor goes to the destination bin. Otherwise the quantity resets to 0 and
                    // the new material is taken. For example, with A accepted and quantity 3,
                    // scanning B prompts; rescanning A keeps 3.
                    if (BarCode.ToUpper() != txtBarCode.Text.Trim().ToUpper())
                    {
                        if (!string.IsNullOrEmpty(txtQty.Text))
                        {
                            if (Common.ToDecimal(txtQty.Text.Trim()) > 0)
                            {
                                if (WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("Wms_StoreMoveSize6")))
                                {
                                    txtNewStorerCode.Focus();
                                    txtNewStorerCode.SelectAll();
                                    return;
                                }
                            }
                        }
                        txtQty.Text = "0";
                    }                  
                    // Copies the row into the material fields and refreshes the stock and material
                    // labels.
                    this.SetMaterialData(dr);                
                    #endregion

                    txtQty.Focus();
                    txtQty.SelectAll();
                }
                else
                {
                    // Unknown barcode: the message uses tip 0008 and no field changes.
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.HKTipInfo_0008));
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                    return;
                }
            }
            finally
            {
               
            }
        }

        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SetQtyKey(0);
            }
        }

        /// <summary>
        /// Validates the quantity for the accepted material. type 0 comes from Enter in the
        /// quantity box; type 9 first opens a quantity-entry dialog. Nothing happens while the
        /// quantity box is empty.
        /// </summary>
        private void SetQtyKey(int type)
        {
            lblMessageBox.Text = "";
            FrmWMS_ScanBase.PlayBeep();

            if (txtQty.Text.Trim() != string.Empty)
            {
                if (!string.IsNullOrEmpty(txtBarCode.Text.Trim()))
                {
                    //验证货品扫描相同条码
                    if (BarCode.ToUpper() != txtBarCode.Text.Trim().ToUpper())
                    {
                        // A barcode edited after acceptance must be confirmed with Enter before
                        // any quantity is taken.
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblBarCode.Text.Trim()));
                        txtBarCode.Focus();
                        txtBarCode.SelectAll();
                        return;
                    }
                }

                // With no material accepted yet, the cursor is sent back to the barcode field.
                if (BarCode == string.Empty)
                {
                    txtBarCode.Focus();
                    txtBarCode.SelectAll();
                }
                else
                {
                    // The dialog's SelBoxUnitQty replaces the typed quantity; cancelling abandons
                    // the step.
                    if (type == 9)
                    {
                        FrmWMS_MaterialStyleRecUnitQty frm = new FrmWMS_MaterialStyleRecUnitQty("录入调整数量", lblQty.Text.Trim(), "0");
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            txtQty.Text = frm.SelBoxUnitQty.ToString();

                            txtNewStorerCode.Focus();
                            txtNewStorerCode.SelectAll();
                        }
                        else
                        {
                            return;
                        }
                    }
                   
                    decimal _UsedQty = 0;
                    if (!string.IsNullOrEmpty(txtQty.Text.Trim()))
                    {
                        _UsedQty = Convert.ToDecimal(txtQty.Text.Trim());
                    }

                    // The quantity must not exceed current bin stock. With stock 10, a quantity of
                    // 4 moves on to the destination bin, while 12 stays on the quantity field with
                    // message Wms_StoreMoveSize5.
                    if (!CheckStorerQty(_UsedQty, MaterialID, SizeID))
                    {
                        txtQty.Focus();
                        txtQty.SelectAll();
                    }
                    else
                    {
                        txtNewStorerCode.Focus();
                        txtNewStorerCode.SelectAll();
                    }                   
                }




               

            }
        }
        /// <summary>
        /// Enter on the destination bin validates it and, when it passes, posts the move right away
        /// through BtnOK_Click.
        /// </summary>
        private void txtNewStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";

                FrmWMS_ScanBase.PlayBeep();
                if (!string.IsNullOrEmpty(txtNewStorerCode.Text.Trim()))
                {

                    // 验证储位
                    //初始化信息
                    NewStorerID = string.Empty;
                    NewStorerCode = string.Empty;

                    string _StorerID = string.Empty;
                    string _StorerName = string.Empty;

                    //验证储位和目标储位是否相同
                    if (txtNewStorerCode.Text.Trim().ToUpper() == txtStorerCode.Text.Trim().ToUpper())
                    {

                        // The destination is compared, ignoring case, with the source box text,
                        // and the same bin is refused.
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog10"));
                        txtNewStorerCode.Focus();
                        txtNewStorerCode.SelectAll();
                        return;
                    }

                    // The destination goes through the same store-code check as the source,
                    // reported under the destination label.
                    if (!WMS_ScanParam.CheckMaterialStoreCode(lblNewStorerCode.Text, txtNewStorerCode.Text.Trim(),
                        lblMessageBox, out _StorerID,out _StorerName))
                    {
                        txtNewStorerCode.Focus();
                        txtNewStorerCode.SelectAll();
                        return;
                    }
                    // Same task-type check as the source bin, called with "1" here instead of "0".
                    if (!WMS_ScanParam.CheckIsTaskTypeStorer("1", _StorerName, lblMessageBox))
                    {
                        txtNewStorerCode.Focus();
                        txtNewStorerCode.SelectAll();
                        return;
                    }

                    
                    // Checks the destination bin for the current material and size. On failure the
                    // cursor moves to the barcode field and ClearValue empties barcode, quantity,
                    // material and destination, so the item has to be scanned again.
                    if (!WMS_ScanParam.CheckStorerCodePutSelf(1
                        , _StorerID, MaterialID, SizeID
                        , lblMessageBox))
                    {
                        txtBarCode.Focus();
                        txtBarCode.SelectAll();
                        ClearValue();
                        return;
                    }
                    // From here NewStorerID is non-empty, which CheckCloseingIsMove treats as a
                    // pending move until ClearValue runs.
                    NewStorerID = _StorerID;
                    NewStorerCode = txtNewStorerCode.Text.Trim();

                    // Calling the OK handler here means a valid destination scan doubles as the
                    // confirm key; BtnOK_Click still runs all of its own checks.
                    this.BtnOK_Click(BtnOK, null);
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblNewStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.HKTipInfo_0006));
                    txtNewStorerCode.Focus();
                    txtNewStorerCode.SelectAll();
                }

            }
        }

       
        #region 存储信息

        /// <summary>
        /// Caches the resolved barcode row and shows its stock in the accepted source bin. The
        /// stock label is formatted with no decimal places, so a stock of 12 reads "12".
        /// </summary>
        private void SetMaterialData(DataRow dr)
        {
            //获取货品和属性信息
            MaterialCode = dr["MaterialCode"].ToString();
            MaterialID = dr["MaterialID"].ToString();

            MaterialShortName = dr["MaterialShortName"].ToString();      
            SizeID = dr["SizeID"].ToString();
            SizeName = dr["SizeName"].ToString();
            BarCode = dr["BarCode"].ToString();

            //获取库存数量

            Decimal _StorerQty = 0;
            // This query needs StorerID from the accepted source bin.
            _StorerQty = WMS_ScanParam.GetStorerQty(StorerID, WMS_ScanParam.StockID, MaterialID, SizeID);
            lblStorerQty.Text = FrmWMS_GetRes.GetInfo("Wms_StoreMoveSize3") + " : " + _StorerQty.ToString("#0");

            lblMaterialinfo.Text = FrmWMS_GetRes.GetInfo("MaterialCode") + ": " + MaterialCode + "    " + SizeName + "    " + MaterialShortName;


        }

        /// <summary>
        /// Resets destination, barcode, quantity and material state but keeps the source bin and
        /// dtMaster, so the next item can be scanned into the same bin.
        /// </summary>
        private void ClearValue()
        {          
            txtNewStorerCode.Text = "";
            NewStorerID = string.Empty;
            NewStorerCode = string.Empty;

            txtBarCode.Text = "";
            lblMaterialinfo.Text = "";
            txtQty.Text = "0";
            MaterialCode = "";
            MaterialID = "";

            MaterialShortName = "";            
            SizeID = "";
            SizeName = "";
            BarCode = "";

            lblStorerQty.Text = "";
        }

        /// <summary>
        /// Full reset after a successful move: source bin included, with dtMaster back to its
        /// empty-id load and focus on the source field.
        /// </summary>
        protected override void ClearAllData()
        {
            txtStorerCode.Text = "";
            StorerID = string.Empty;
            StorerCode = string.Empty;
            
            dtMaster = WMS_ScanParam.GetStoreMoveDownData("", "", "3");
            ClearValue();

            txtStorerCode.Focus();

        }


        #endregion

        /// <summary>
        /// Reads current stock for the source bin and passes only when stock is non-zero and at
        /// least _Qty. Stock 5 with _Qty 3 passes. _Qty 8 fails with Wms_StoreMoveSize5. Stock 0
        /// fails with Wms_StoreMoveSize7 for any _Qty, 0 included.
        /// </summary>
        private bool CheckStorerQty(decimal _Qty ,string _MaterialID,string _SizeID)
        {
            decimal _StorerQty = 0;
            _StorerQty = WMS_ScanParam.GetStorerQty(StorerID, WMS_ScanParam.StockID, _MaterialID, _SizeID);
            if (_StorerQty == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveSize7"));
                return false;
            }
            if (_StorerQty < _Qty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveSize5"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the quantity to be moved and returns true only when the confirmation dialog closes
        /// with OK; an empty quantity box shows 0.
        /// </summary>
        private bool ConfirmData()
        {
            lblMessageBox.Text = "";
            decimal _StorerQty = 0;
            if(!string.IsNullOrEmpty(txtQty.Text.Trim()))
            {
                _StorerQty = Convert.ToDecimal(txtQty.Text.Trim());
            }
            string _sMessage = FrmWMS_GetRes.GetInfo("Wms_StoreMoveSize8") + " : " + _StorerQty.ToString("#0");
            FrmWMS_ScanConfirm frm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("Wms_StoreMoveSize9"), _sMessage);

            FrmWMS_ScanBase.PlayBeep();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {           
            // Posts the move after checking everything again, because F12 and a destination scan
            // can reach here from any field state.
            lblMessageBox.Text = "";

            #region 输入验证
            // Both bin boxes must have text before anything else is checked.
            if (string.IsNullOrEmpty(txtStorerCode.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.HKTipInfo_0006));
                txtStorerCode.Focus();
                txtStorerCode.SelectAll();
                return;
            }           
            if (string.IsNullOrEmpty(txtNewStorerCode.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblNewStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.HKTipInfo_0006));
                txtNewStorerCode.Focus();
                txtNewStorerCode.SelectAll();
                return;
            }
            // The text boxes must still match the accepted bins. This comparison is exact, so a
            // code retyped in a different letter case than the one accepted is rejected here.
            if (StorerCode != txtStorerCode.Text.Trim())
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblStorerCode.Text.Trim()));
                txtStorerCode.Focus();
                txtStorerCode.SelectAll();
                return;
            }
            if (NewStorerCode != txtNewStorerCode.Text.Trim())
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_MaterialShow2"), lblNewStorerCode.Text.Trim()));
                txtNewStorerCode.Focus();
                txtNewStorerCode.SelectAll();
                return;
            }         

            // The quantity is checked again against fresh stock, since stock may have changed
            // after the quantity was first validated.
            decimal _StorerQty = 0;
            if (!string.IsNullOrEmpty(txtQty.Text.Trim()))
            {
                _StorerQty = Convert.ToDecimal(txtQty.Text.Trim());
            }

            if (!CheckStorerQty(_StorerQty, MaterialID, SizeID))
            {
                return;
            }

            //提高数量
            dtMaster = WMS_ScanParam.GetStoreMoveDownData(StorerID, WMS_ScanParam.StockID, "3");
            // Stock is reloaded so the posted row reflects the server's current data, and the row
            // for the accepted material and size is selected.
            DataRow[] _ArrStorerMove = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' ");
            if (_ArrStorerMove.Length > 0)
            {
                // Only the first matching row receives the entered quantity in DwUpQty.
                _ArrStorerMove[0]["DwUpQty"] = _StorerQty;
                _ArrStorerMove[0].EndEdit();
                dtMaster.AcceptChanges();
            }
            else
            {
                // No row for this material and size means nothing in the bin can be moved for it.
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,FrmWMS_GetRes.GetInfo("MaterialCode") + FrmWMS_GetRes.GetInfo("MaterialSizeCode") + FrmWMS_GetRes.GetInfo("WmsIsExistsOperate"));
                return ;
            }

            //过滤可操作数量大于0的记录
            DataTable dt = dtMaster.Copy();
            // The filter runs on a copy, which keeps dtMaster intact; only rows whose DwUpQty is
            // above zero are posted, so a quantity of 0 leaves the chosen row out.
            dt.DefaultView.RowFilter = "DwUpQty > 0";
            // Nothing to post: message Wms_StoreMoveSize10, and no confirmation dialog opens.
            if (dt.DefaultView.Count == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveSize10"));
                return;
            }
            //确认
            if (!ConfirmData())
            {
                return;
            }
            //提交数据库
            StorerMoveInvQty(0, dt.DefaultView.ToTable());
            // Clears the filter on the copy after posting.
            dt.DefaultView.RowFilter = "";

                #endregion
        }

        /// <summary>
        /// 挪位
        /// </summary>
        /// <param name="type"></param>
        private bool StorerMoveInvQty(int type,DataTable dtSum)
        {

            // A null or empty table posts nothing and returns false.
            if (dtSum != null && dtSum.Rows.Count > 0)
            {
                // Disabling OK during the server call stops a second F12 or destination scan from
                // posting twice; the finally block turns it back on even if the call throws.
                this.BtnOK.Enabled = false;
                try
                {
                    // Every posted row is stamped with the accepted destination bin id before it
                    // is sent.
                    foreach (DataRow dr in dtSum.Rows)
                    {
                        dr["NewStorerID"] = NewStorerID;
                        dr.EndEdit();
                    }
                    dtSum.AcceptChanges();

                    // The table built by ToTable belongs to no DataSet yet, so it can be wrapped
                    // in a new one for the call.
                    System.Data.DataSet _ds = new DataSet();
                    _ds.Tables.Add(dtSum);

                    DataSet ds = new DataSet();
                    ds = objExpandBase.ExecEspecialOperate2("WMS_UpdateStorerMove", _ds);
                    // A reply whose first table has at least one row and one column counts as a
                    // failure. A null or empty reply counts as success.
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            if (ds.Tables[0].Columns.Count > 0)
                            {
                                // A reply with a StorerQty column is shown as a formatted message
                                // built from the destination code and the reply's MaterialCode and
                                // SizeName.
                                if (ds.Tables[0].Columns.Contains("StorerQty"))
                                {
                                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                                        string.Format(FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog7"), NewStorerCode, ds.Tables[0].Rows[0]["MaterialCode"].ToString(), ds.Tables[0].Rows[0]["SizeName"].ToString()));
                                }
                                else
                                {
                                    // Any other reply shows its first cell as the error text.
                                    string _ErrorMsg = ds.Tables[0].Rows[0][0].ToString();
                                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, _ErrorMsg);
                                }

                                // On failure the inputs are kept, NewStorerID included, so the
                                // user can correct and retry, and closing still asks first.
                                return false;
                            }
                        }
                    }         
                    
                }
                finally
                {
                    this.BtnOK.Enabled = true;
                }

                // Only type 0 resets the screen after success, and BtnOK_Click always passes 0.
                if (type == 0)
                {
                    this.ClearAllData();
                    txtStorerCode.Focus();
                }
                return true;
            }
            return false;
        }

        #region 按钮事件
        /// <summary>
        /// Opens the material lookup path of SetBarCode, also reached with F6.
        /// </summary>
        private void BtnSelMaterial_Click(object sender, EventArgs e)
        {            
            SetBarCode(1);
        }

        /// <summary>
        /// Takes the dialog-entry path of SetQtyKey (type 9).
        /// </summary>
        private void BtnQty_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";
            SetQtyKey(9);
        }

        private void BtnAddQty_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";
            SetAddQty(IsAddQty);
        }

        /// <summary>
        /// Toggles IsAddQty and the button image: turning it off shows image 0 and turning it on
        /// shows image 1. The text reads "(F5)" either way.
        /// </summary>
        private void SetAddQty(bool _isaddqty)
        {
            if (_isaddqty)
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
        #endregion


        /// <summary>
        /// The base handler runs first; the keys below match the F-key hints printed beside each
        /// field.
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            base.Form_KeyDown(sender, e);

            switch (e.KeyCode)
            {

                // F2, F7, F8 and F9 only move the cursor to the source bin, barcode, quantity and
                // destination fields; they validate nothing.
                case Keys.F2:
                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();
                    break;

                case Keys.F4:
                    if (BtnHelp.Enabled && BtnHelp.Visible)
                    {
                        BtnHelp_Click(BtnHelp, e);
                    }
                    break;
                case Keys.F5:                  
                    break;
                case Keys.F6:
                    if (BtnSelMaterial.Enabled && BtnSelMaterial.Visible)
                    {
                        BtnSelMaterial_Click(this.BtnSelMaterial, e);
                    }
                    break;

                case Keys.F3:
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
                    txtNewStorerCode.Focus();
                    txtNewStorerCode.SelectAll();
                    break;
                // F4, F6 and F12 act only when their button is both enabled and visible, the same
                // rule a mouse click would face.
                case Keys.F12:
                    if (BtnOK.Enabled && BtnOK.Visible)
                    {
                        this.BtnOK_Click(this.BtnOK, e);
                    }
                    break;
            }
        }

        protected override void From_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the close when CheckCloseingIsMove returns false.
            if (!CheckCloseingIsMove("Wms_StoreMoveInvLog3", 0))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true when no destination is pending. With a pending NewStorerID, type 0 asks the
        /// Wms_StoreMoveInvLog3 question and allows the close only when the prompt returns true;
        /// any other type refuses outright.
        /// </summary>
        private bool CheckCloseingIsMove(string _LanguageID, int type)
        {
            if (!string.IsNullOrEmpty(NewStorerID))
            {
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
            return true;
        }


        /// <summary>
        /// Disposes the designer container, which owns imageList1, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化自定义构件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialStoreSizeMove));
            this.lblNewStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtNewStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.lblStorerQty = new DevExpress.XtraEditors.LabelControl();
            this.lblMaterialinfo = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSelMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.BtnHelp = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(519, 45);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(126, 28);
            this.lblCaption.Text = "单一尺码调整";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.BtnHelp);
            this.pnlMaster.Controls.Add(this.BtnSelMaterial);
            this.pnlMaster.Controls.Add(this.BtnAddQty);
            this.pnlMaster.Controls.Add(this.lblMaterialinfo);
            this.pnlMaster.Controls.Add(this.lblStorerQty);
            this.pnlMaster.Controls.Add(this.labelControl4);
            this.pnlMaster.Controls.Add(this.labelControl5);
            this.pnlMaster.Controls.Add(this.txtBarCode);
            this.pnlMaster.Controls.Add(this.lblBarCode);
            this.pnlMaster.Controls.Add(this.lblQty);
            this.pnlMaster.Controls.Add(this.txtQty);
            this.pnlMaster.Controls.Add(this.lblNewStorerCode);
            this.pnlMaster.Controls.Add(this.txtNewStorerCode);
            this.pnlMaster.Controls.Add(this.labelControl2);
            this.pnlMaster.Controls.Add(this.lblStorerCode);
            this.pnlMaster.Controls.Add(this.txtStorerCode);
            this.pnlMaster.Controls.Add(this.labelControl3);
            this.pnlMaster.Size = new System.Drawing.Size(519, 276);
            this.pnlMaster.TabIndex = 1;
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 366);
            this.pnlStatus.Size = new System.Drawing.Size(519, 23);
            this.pnlStatus.TabIndex = 3;
            this.pnlStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Size = new System.Drawing.Size(66, 17);
            this.lblStatus.Text = " | Alt + C :";
            // 
            // pnlBottom
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(315, 9);
            this.pnlBottom.Location = new System.Drawing.Point(0, 321);
            this.pnlBottom.Size = new System.Drawing.Size(519, 45);
            this.pnlBottom.TabIndex = 2;
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(414, 9);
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
            // lblNewStorerCode
            // 
            this.lblNewStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNewStorerCode.Appearance.Options.UseFont = true;
            this.lblNewStorerCode.Location = new System.Drawing.Point(15, 122);
            this.lblNewStorerCode.Name = "lblNewStorerCode";
            this.lblNewStorerCode.Size = new System.Drawing.Size(57, 25);
            this.lblNewStorerCode.TabIndex = 43;
            this.lblNewStorerCode.Text = "至储位";
            // 
            // txtNewStorerCode
            // 
            this.txtNewStorerCode.EditValue = "";
            this.txtNewStorerCode.Location = new System.Drawing.Point(142, 118);
            this.txtNewStorerCode.Name = "txtNewStorerCode";
            this.txtNewStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNewStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtNewStorerCode.Size = new System.Drawing.Size(190, 32);
            this.txtNewStorerCode.TabIndex = 6;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(95, 121);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 44;
            this.labelControl2.Text = "(F9)";
            // 
            // lblStorerCode
            // 
            this.lblStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStorerCode.Appearance.Options.UseFont = true;
            this.lblStorerCode.Location = new System.Drawing.Point(15, 10);
            this.lblStorerCode.Name = "lblStorerCode";
            this.lblStorerCode.Size = new System.Drawing.Size(57, 25);
            this.lblStorerCode.TabIndex = 41;
            this.lblStorerCode.Text = "从储位";
            // 
            // txtStorerCode
            // 
            this.txtStorerCode.EditValue = "";
            this.txtStorerCode.Location = new System.Drawing.Point(142, 6);
            this.txtStorerCode.Name = "txtStorerCode";
            this.txtStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtStorerCode.Size = new System.Drawing.Size(190, 32);
            this.txtStorerCode.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(95, 10);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 25);
            this.labelControl3.TabIndex = 42;
            this.labelControl3.Text = "(F2)";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(95, 48);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 25);
            this.labelControl4.TabIndex = 74;
            this.labelControl4.Text = "(F7)";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(95, 84);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(33, 25);
            this.labelControl5.TabIndex = 73;
            this.labelControl5.Text = "(F8)";
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(142, 43);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(190, 32);
            this.txtBarCode.TabIndex = 1;
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(15, 47);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode.TabIndex = 72;
            this.lblBarCode.Text = "货品条码";
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Location = new System.Drawing.Point(15, 84);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(76, 25);
            this.lblQty.TabIndex = 71;
            this.lblQty.Text = "调整数量";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "1";
            this.txtQty.Location = new System.Drawing.Point(142, 80);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Size = new System.Drawing.Size(190, 32);
            this.txtQty.TabIndex = 3;
            // 
            // lblStorerQty
            // 
            this.lblStorerQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStorerQty.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblStorerQty.Appearance.Options.UseFont = true;
            this.lblStorerQty.Appearance.Options.UseForeColor = true;
            this.lblStorerQty.Location = new System.Drawing.Point(15, 212);
            this.lblStorerQty.Name = "lblStorerQty";
            this.lblStorerQty.Size = new System.Drawing.Size(76, 26);
            this.lblStorerQty.TabIndex = 76;
            this.lblStorerQty.Text = "库存数量";
            // 
            // lblMaterialinfo
            // 
            this.lblMaterialinfo.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMaterialinfo.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMaterialinfo.Location = new System.Drawing.Point(10, 158);
            this.lblMaterialinfo.Name = "lblMaterialinfo";
            this.lblMaterialinfo.Size = new System.Drawing.Size(468, 52);
            this.lblMaterialinfo.TabIndex = 77;
            this.lblMaterialinfo.Text = "货品信息";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // BtnAddQty
            // 
            this.BtnAddQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddQty.Appearance.Options.UseFont = true;
            this.BtnAddQty.ImageIndex = 1;
            this.BtnAddQty.ImageList = this.imageList1;
            this.BtnAddQty.Location = new System.Drawing.Point(338, 82);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(130, 30);
            this.BtnAddQty.TabIndex = 4;
            this.BtnAddQty.Tag = "4444";
            this.BtnAddQty.Text = "(F5)";
            this.BtnAddQty.Visible = false;
            // 
            // BtnSelMaterial
            // 
            this.BtnSelMaterial.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelMaterial.Appearance.Options.UseFont = true;
            this.BtnSelMaterial.Location = new System.Drawing.Point(338, 44);
            this.BtnSelMaterial.Name = "BtnSelMaterial";
            this.BtnSelMaterial.Size = new System.Drawing.Size(130, 30);
            this.BtnSelMaterial.TabIndex = 2;
            this.BtnSelMaterial.Text = "选择货号(F6)";
            // 
            // BtnHelp
            // 
            this.BtnHelp.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnHelp.Appearance.Options.UseFont = true;
            this.BtnHelp.Location = new System.Drawing.Point(338, 119);
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.Size = new System.Drawing.Size(130, 30);
            this.BtnHelp.TabIndex = 78;
            this.BtnHelp.Text = "调整帮助(F4)";
            // 
            // FrmWMS_MaterialStoreSizeMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 389);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialStoreSizeMove";
            this.Text = "单一尺码调整";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlMaster.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
