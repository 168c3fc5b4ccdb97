/*
 * Runs a scan dialog that builds a table of material and size quantities and binds it to a grid.
 * Enter in the barcode box, F6 or the lookup button, and F3 or the entry button all lead to
 * SetBarCode. SetBarCode checks the item against dtSourceMaster with CheckBarCode, resolves the
 * material row, and passes a signed quantity to InsertMaterialData. InsertMaterialData adds to or
 * subtracts from dtMaster. LocateMaterialID then focuses the changed row. IsAddQty holds the
 * add/subtract mode, which F5 flips and each successful entry resets to add; the typed constructor
 * must build the grid columns before InitControl binds dtMaster.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 新增货号
    /// </summary>
    public class FrmWMS_MaterialBoxGridInput : FrmWMS_ScanBase
    {
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.SimpleButton BtnSelMaterial;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblQty;
        private DevExpress.XtraEditors.TextEdit txtQty;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        public System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.SimpleButton BtnAddQty;
        private DevExpress.XtraEditors.SimpleButton BtnQty;

        /// <summary>
        /// Sign of the next quantity for Enter and lookup entries: true adds, false subtracts.
        /// SetAddQty(false) resets it to true after every successful entry, so a subtract choice
        /// lasts for one scan only.
        /// </summary>
        private bool IsAddQty = true;
        /// <summary>
        /// Result table of entered rows, keyed by MaterialID plus SizeID and bound to the grid
        /// through its DefaultView; it is public so it can still be read after the dialog closes.
        /// </summary>
        public DataTable dtMaster = null;
        /// <summary>
        /// Reference rows passed to the typed constructor; CheckBarCode rejects any item that has
        /// no matching row here.
        /// </summary>
        public DataTable dtSourceMaster = null;
        /// <summary>
        /// These seven fields copy the last row given to InsertMaterialData; SetBarCode then uses
        /// MaterialID and SizeID to refocus that row in the grid.
        /// </summary>
        private string MaterialCode = string.Empty;
        private string MaterialID = string.Empty;
        private string MaterialShortName = string.Empty;
        private string SizeID = string.Empty;
        private string SizeName = string.Empty;
        private string UnitID = string.Empty;
        private string BarCode = string.Empty;
        /// <summary>
        /// The typed constructor sets these three to empty; ProBillNo is passed to the material
        /// query and to the quantity entry dialog.
        /// </summary>
        private string ProBillNo = string.Empty;
        private string SourceBillNo = string.Empty;
        private string SourceBillTypeID = string.Empty;
        /// <summary>
        /// When true, a scan is applied at once with quantity 1; when false, SetBarCode only moves
        /// focus to the quantity box.
        /// </summary>
        private bool IsZDAddQty = true;
        /// <summary>
        /// 0 selects add captions and barcode-based checks for Enter scans; any other value selects
        /// delete captions and material/size checks in CheckBarCode.
        /// </summary>
        private int InputType = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Parameterless form: it skips InitGridColumns and InitControl, so dtMaster stays null and
        /// no handlers are wired.
        /// </summary>
        public FrmWMS_MaterialBoxGridInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: InitGridColumns replaces the columns before InitControl binds
        /// dtMaster, and InitLanguage runs last so its captions win over the designer text.
        /// </summary>
        public FrmWMS_MaterialBoxGridInput(string _ProBillNo, DataTable dt, int type)
        {
            InitializeComponent();
            InputType = type;
            if (type == 0)
            {
                this.lblCaption.Text = "新增货号";
                this.Text = "新增货号";
            }
            else
            {
                this.lblCaption.Text = "删除货号";
                this.Text = "删除货号";
            }

            this.ProBillNo = "";
            this.SourceBillNo = "";
            this.SourceBillTypeID = "";
            this.dtSourceMaster = dt;
            InitGridColumns();
            InitControl();
            this.InitLanguage();
        }

        #region 初始化控件

        /// <summary>
        /// Binds dtMaster to the grid and wires the handlers; txtQty is fixed at read-only "1", so
        /// Enter and lookup entries always move one unit.
        /// </summary>
        protected override void InitControl()
        {
            base.InitControl();
            IsSendWmsTabKey = true;
            this.txtQty.Properties.ReadOnly = true;
            this.txtQty.Text = "1";
            FrmWMS_Base.SetDefaultGridViewOption(this.gvDetail);
            this.dtMaster = WMS_ScanParam.GetMaterialData2();
            this.grdDetail.DataSource = this.dtMaster.DefaultView;
            this.gvDetail.BestFitColumns();
            this.txtBarCode.KeyPress += TxtBarCode_KeyPress;
            this.grdDetail.Enter += grdDetail_Enter;
            this.grdDetail.Leave += grdDetail_Leave;
            this.BtnAddQty.Click += BtnAddQty_Click;
            this.BtnSelMaterial.Click += BtnSelMaterial_Click;
            this.BtnQty.Click += BtnQty_Click;
        }

        protected override void InitLanguage()
        {
            base.InitLanguage();
            gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            gvcQty.Caption = FrmWMS_GetRes.GetInfo("MaterialQty");
            gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            lblBarCode.Text = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            this.BtnSelMaterial.Text = FrmWMS_GetRes.GetInfo("WmsLookupMaterial2") + "(F6)";
        }

        /// <summary>
        /// Rebuilds the view's columns from field names so they match dtMaster's columns; Qty is
        /// shown without decimals and has a sum in the footer.
        /// </summary>
        private void InitGridColumns()
        {
            this.gvDetail.Columns.Clear();
            this.gvDetail.Columns.Add(DevColumn.CreateColumn("text", "MaterialCode", FrmWMS_GetRes.GetInfo("MaterialCode"), "MaterialCode", "string", 50, 0, 10, false));
            this.gvDetail.Columns.Add(DevColumn.CreateColumn("text", "MaterialShortName", FrmWMS_GetRes.GetInfo("MaterialShortName"), "MaterialShortName", "string", 50, 0, 15, false));
            this.gvDetail.Columns.Add(DevColumn.CreateColumn("text", "SizeName", FrmWMS_GetRes.GetInfo("MaterialSizeCode"), "SizeName", "string", 50, 0, 20, false));
            this.gvDetail.Columns.Add(DevColumn.CreateColumn("text", "BarCode", FrmWMS_GetRes.GetInfo("MaterialBarCode"), "BarCode", "string", 50, 0, 25, false));
            this.gvDetail.Columns.Add(DevColumn.CreateColumn("text", "Qty", FrmWMS_GetRes.GetInfo("MaterialQty"), "Qty", "int", 50, 0, 30, false));
            if (this.gvDetail.Columns["Qty"] != null)
            {
                this.gvDetail.Columns["Qty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gvDetail.Columns["Qty"].DisplayFormat.FormatString = "{0:n0}";
                this.gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                this.gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
        }
        /// <summary>
        /// 完成载入时
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.SetStatusText();
        }

        /// <summary>
        /// Puts focus in the barcode box once the form is visible, so a scanner's output lands
        /// there.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.txtBarCode.Focus();
        }

        /// <summary>
        /// A scanner usually ends its text with carriage return, so char 13 submits the barcode as
        /// a type 0 entry.
        /// </summary>
        private void TxtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                this.SetBarCode(0);
            }
        }
        /// <summary>
        /// 回车:SetBarCode(0)
        /// F6:SetBarCode(1); 货品寻找按钮
        /// 第二个按钮:SetBarCode(9); 明细扫描按钮
        /// </summary>
        /// <param name="type"></param>
        private void SetBarCode(int type)
        {
            // Filled by the lookup and entry dialogs; for an Enter scan the ids stay empty until
            // the material row is resolved from the barcode.
            string _materialID = string.Empty;
            string _sizeID = string.Empty;
            decimal _Qty = 0;
            // Cancelling either dialog returns at once and leaves the grid and the mode flag
            // unchanged.
            if (type == 1)
            {
                using (FrmWMS_LookupMaterial dialog = new FrmWMS_LookupMaterial())
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        this.txtBarCode.Text = dialog.drResult["BarCode"].ToString();
                        _materialID = dialog.drResult["MaterialID"].ToString();
                        _sizeID = dialog.drResult["SizeID"].ToString();
                    }
                    else
                    {
                        return;
                    }
                }
            }
            else if (type == 9)
            {
                using (FrmWMS_ScanBarCodeQty dialog = new FrmWMS_ScanBarCodeQty(this.ProBillNo, this.dtMaster.Copy()))
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        this.txtBarCode.Text = dialog.BarCode;
                        _materialID = dialog.MaterialID;
                        _sizeID = dialog.SizeID;
                        _Qty = dialog.Qty;
                        // The dialog's quantity carries its own sign, so a zero or negative amount
                        // sets subtract mode; zero later changes no row.
                        if (_Qty > 0)
                        {
                            IsAddQty = true;
                        }
                        else
                        {
                            IsAddQty = false;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // Rejects a blank barcode before any lookup; focus goes back to the barcode box.
            if (this.txtBarCode.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.InputFormat0));
                this.txtBarCode.Focus();
                return;
            }
            DataRow drinsert = null;
            // First check. For an Enter scan in mode 0 it tests the barcode itself. Where ids are
            // still empty, for example an Enter scan in delete mode, it passes and the real test
            // comes after the row is resolved.
            if (!CheckBarCode(type, _materialID, _sizeID, this.txtBarCode.Text.Trim()))
            {
                return;
            }
            if (type == 0)
            {
                // Resolves the typed barcode to a material row, then checks again with the
                // resolved ids so delete mode can test material and size.
                DataTable dr = WMS_ScanParam.GetMaterialData(this.ProBillNo, 1, this.txtBarCode.Text.Trim());
                drinsert = WMS_ScanParam.GetRepeateBarCodeMaterialSize(dr, 0);
                if (drinsert != null)
                {
                    _materialID = drinsert["MaterialID"].ToString();
                    _sizeID = drinsert["SizeID"].ToString();
                }
                
                if (!CheckBarCode(type, _materialID, _sizeID, this.txtBarCode.Text.Trim()))
                {
                    return;
                }
            }
            else
            {
                // Dialog paths already know material and size, so the row is fetched by those ids
                // instead of the barcode.
                DataTable dr = WMS_ScanParam.GetMaterialData(_materialID, _sizeID);
                drinsert = WMS_ScanParam.GetRepeateBarCodeMaterialSize(dr, 0);
            }

            if (drinsert == null)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.IsNotExisted1));
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                return;
            }
            // Example: subtract mode, Enter scan: _QtyRec = -1; entry dialog returning 3: _QtyRec
            // = 3 whatever the mode, because the sign came from the dialog.
            if (this.IsZDAddQty)
            {
                this.txtQty.Text = "1";
                decimal _QtyRec = _Qty;
                if (type != 9)
                {
                    _QtyRec = Convert.ToDecimal(txtQty.Text.Trim());
                    if (!IsAddQty)
                    {
                        _QtyRec = -_QtyRec;
                    }
                }
                if (!InsertMaterialData(drinsert, _QtyRec))
                {
                    this.txtBarCode.Focus();
                    this.txtBarCode.SelectAll();
                    return;
                }

                // Passing false sets IsAddQty back to true and shows image 1, so the next scan
                // adds again.
                this.SetAddQty(false);
                this.gvDetail.BestFitColumns();
                this.txtBarCode.Text = "";
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                FrmWMS_ScanBase.PlayBeep();
                // Uses the fields InsertMaterialData just set, not the local ids, to focus the row
                // that changed.
                LocateMaterialID(this.MaterialID, this.SizeID);
            }
            else
            {
                this.txtQty.Text = "1";
                this.txtQty.Focus();
                this.txtQty.SelectAll();
            }
        }

        /// <summary>
        /// Returns true when the item may be entered. Empty ids or an empty barcode pass, leaving
        /// the decision to a later call. A failed check shows a message, beeps through
        /// ShowAndPlayAsterisk, selects the barcode text and returns false.
        /// </summary>
        private bool CheckBarCode(int type, string _materialID, string _sizeID, string _BarCode)
        {
            if (this.InputType == 1)
            {
                if (string.IsNullOrEmpty(_materialID))
                {
                    return true;
                }
                DataRow[] dritem = this.dtSourceMaster.Select("" +
                                      " MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' ");
                if (dritem.Length == 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, lblBarCode.Text + FrmWMS_GetRes.GetInfo("WmsIsExistsOperate"));
                    this.txtBarCode.Focus();
                    this.txtBarCode.SelectAll();
                    return false;
                }
            }
            else
            {
                DataRow[] dritem = null;
                if (type == 0)
                {
                    if (string.IsNullOrEmpty(_BarCode))
                    {
                        return true;
                    }
                    // Single quotes in the scanned text are doubled so the filter expression still
                    // parses.
                    dritem = this.dtSourceMaster.Select("" +
                                      " BarCode = '" + _BarCode.Replace("'", "''") + "' ");
                }
                else
                {
                    if (string.IsNullOrEmpty(_materialID))
                    {
                        return true;
                    }
                    dritem = this.dtSourceMaster.Select("" +
                                      " MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' ");
                }
                if (dritem.Length == 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, lblBarCode.Text + FrmWMS_GetRes.GetInfo("WmsIsExistsOperate"));
                    this.txtBarCode.Focus();
                    this.txtBarCode.SelectAll();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Applies a signed quantity to dtMaster. Positive adds a row or increments the match, and
        /// negative decrements the match. It returns false only for a null row or for a subtraction
        /// with no matching row; a subtraction that would go below zero shows a message and still
        /// returns true.
        /// </summary>
        private bool InsertMaterialData(DataRow drinsert, decimal _Qty)
        {
            ///添加数据
            if (drinsert != null)
            {
                this.MaterialCode = drinsert["MaterialCode"].ToString();
                this.MaterialID = drinsert["MaterialID"].ToString();
                this.MaterialShortName = drinsert["MaterialShortName"].ToString();
                this.SizeID = drinsert["SizeID"].ToString();
                this.SizeName = drinsert["SizeName"].ToString();
                this.UnitID = drinsert["UnitID"].ToString();
                this.BarCode = drinsert["BarCode"].ToString();
                if (_Qty > 0)
                {
                    DataRow[] dritem = this.dtMaster.Select("MaterialID = '" + this.MaterialID + "' and SizeID = '" + this.SizeID + "'");
                    if (dritem.Length == 0)
                    {
                        DataRow drnew = this.dtMaster.NewRow();
                        drnew["MaterialID"] = this.MaterialID;
                        drnew["MaterialCode"] = this.MaterialCode;
                        drnew["MaterialShortName"] = this.MaterialShortName;
                        drnew["UnitID"] = this.UnitID;
                        drnew["SizeID"] = this.SizeID;
                        drnew["SizeName"] = this.SizeName;
                        drnew["BarCode"] = this.BarCode;
                        drnew["Qty"] = _Qty;
                        this.dtMaster.Rows.Add(drnew);
                    }
                    else
                    {
                        // An existing row with a blank Qty is left unchanged rather than set to
                        // the new amount.
                        if (dritem[0]["Qty"] != null && dritem[0]["Qty"].ToString() != string.Empty)
                        {
                            dritem[0]["Qty"] = Convert.ToDecimal(dritem[0]["Qty"].ToString()) + _Qty;
                            dritem[0].EndEdit();
                        }
                    }
                    // AcceptChanges commits the edit so the rows carry no pending changes.
                    this.dtMaster.AcceptChanges();
                }
                else if (_Qty < 0)
                {
                    DataRow[] dritem = this.dtMaster.Select(" MaterialID = '" + this.MaterialID + "' and SizeID = '" + this.SizeID + "' ");
                    if (dritem.Length != 0)
                    {
                        decimal _QtyItem = 0;
                        if (dritem[0]["Qty"] != null && dritem[0]["Qty"].ToString() != string.Empty)
                        {
                            _QtyItem = Convert.ToDecimal(dritem[0]["Qty"].ToString());
                            // Example: stored 2 with -1 gives 1, and stored 1 with -3 is refused
                            // and the message shows 1.
                            if (_QtyItem + _Qty >= 0)
                            {
                                dritem[0]["Qty"] = Convert.ToDecimal(dritem[0]["Qty"].ToString()) + _Qty;
                                dritem[0].EndEdit();
                                this.dtMaster.AcceptChanges();
                            }
                            else
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialRec16"), _QtyItem.ToString()));
                            }
                        }
                        // Removes every row whose quantity has reached zero; walking from the end
                        // keeps the indexes still to be visited valid while rows are deleted.
                        for (int i = this.dtMaster.Rows.Count - 1; i >= 0; i--)
                        {
                            DataRow d = this.dtMaster.Rows[i];
                            if (d["Qty"] != null && d["Qty"].ToString() != string.Empty)
                            {
                                _QtyItem = Convert.ToDecimal(d["Qty"].ToString());
                                if (_QtyItem == 0)
                                {
                                    this.dtMaster.DefaultView.Delete(i);
                                }
                            }
                        }
                        this.dtMaster.AcceptChanges();
                    }
                    else
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialRec30"));
                        return false;
                    }
                }
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.NotFoundIs3));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Linear scan of the view; the first match gets focus and selection, using its view
        /// position as the row handle.
        /// </summary>
        private void LocateMaterialID(string _materialID, string _sizeID)
        {
            for (int i = 0; i < this.dtMaster.DefaultView.Count; i++)
            {
                if (this.dtMaster.DefaultView[i]["MaterialID"].ToString() == _materialID
                    && this.dtMaster.DefaultView[i]["SizeID"].ToString() == _sizeID
                    )
                {
                    gvDetail.FocusedRowHandle = i;
                    this.gvDetail.SelectRow(i);
                    break;
                }
            }
        }

        private void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            SetBarCode(1);
        }

        private void BtnAddQty_Click(object sender, EventArgs e)
        {
            this.lblMessageBox.Text = "";
            SetAddQty(IsAddQty);
        }

        /// <summary>
        /// Flips the mode when given its current value. Image 0 marks subtract and image 1 marks
        /// add, matching the designer's start state of add.
        /// </summary>
        private void SetAddQty(bool isaddqty)
        {
            ///取反
            if (isaddqty)
            {
                this.IsAddQty = false;
                this.BtnAddQty.ImageIndex = 0;
            }
            else
            {
                this.IsAddQty = true;
                this.BtnAddQty.ImageIndex = 1;
            }
        }
        #endregion

        #region -- 快捷键 --

        /// <summary>
        /// Each shortcut runs only if its button is enabled and visible, so hiding or disabling a
        /// button also turns off its key; F1, F2 and F4 do nothing beyond the base handling.
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F1:
                    break;
                case Keys.F3:
                    if (this.BtnQty.Enabled && this.BtnQty.Visible)
                    {
                        this.BtnQty_Click(this.BtnQty, e);
                    }
                    break;
                case Keys.F5:
                    if (this.BtnAddQty.Enabled && this.BtnAddQty.Visible)
                    {
                        this.BtnAddQty_Click(this.BtnAddQty, e);
                    }
                    break;
                case Keys.F6:
                    if (this.BtnSelMaterial.Enabled && this.BtnSelMaterial.Visible)
                    {
                        this.BtnSelMaterial_Click(this.BtnSelMaterial, e);
                    }
                    break;
                case Keys.F7:
                    this.txtBarCode.Focus();
                    this.txtBarCode.SelectAll();
                    break;
                case Keys.F12:
                    if (this.BtnOK.Enabled && this.BtnOK.Visible)
                    {
                        this.BtnOK_Click(this.BtnOK, e);
                    }
                    break;
                case Keys.F2:
                    break;
                case Keys.F4:
                    break;
            }
        }
        #endregion

        #region Event Ctrol

        /// <summary>
        /// The tab-key flag is off while the grid has focus and comes back on when focus leaves,
        /// restoring the value InitControl set.
        /// </summary>
        private void grdDetail_Leave(object sender, EventArgs e)
        {
            this.IsSendWmsTabKey = true;
        }

        private void grdDetail_Enter(object sender, EventArgs e)
        {
            this.IsSendWmsTabKey = false;
        }

        #endregion

        /// <summary>
        /// Opens the entry dialog through SetBarCode(9); the quantity chosen there replaces the
        /// fixed 1.
        /// </summary>
        private void BtnQty_Click(object sender, EventArgs e)
        {
            this.lblMessageBox.Text = "";
            this.SetBarCode(9);
        }

        /// <summary>
        /// Closes with OK and does no checks; dtMaster keeps whatever was entered.
        /// </summary>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The captions set here are replaced by the typed constructor and
        /// InitLanguage, and the columns added here are cleared by InitGridColumns; imageList1
        /// holds the two images BtnAddQty switches between.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialBoxGridInput));
            this.panel2 = new System.Windows.Forms.Panel();
            this.BtnSelMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.BtnQty = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(634, 39);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(84, 28);
            this.lblCaption.Text = "增加货号";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.panel2);
            this.pnlMaster.Location = new System.Drawing.Point(0, 39);
            this.pnlMaster.ScrollBarSmallChange = 1;
            this.pnlMaster.Size = new System.Drawing.Size(634, 311);
            this.pnlMaster.TabIndex = 1;
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 389);
            this.pnlStatus.Size = new System.Drawing.Size(634, 23);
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
            this.BtnOK.Location = new System.Drawing.Point(430, 3);
            this.BtnOK.Text = "确定(F12)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 350);
            this.pnlBottom.Size = new System.Drawing.Size(634, 39);
            this.pnlBottom.TabIndex = 2;
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(529, 3);
            this.BtnExit.Text = "(Esc)";
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageBox.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessageBox.Appearance.Options.UseFont = true;
            this.lblMessageBox.Appearance.Options.UseForeColor = true;
            this.lblMessageBox.Location = new System.Drawing.Point(74, 7);
            this.lblMessageBox.Size = new System.Drawing.Size(0, 25);
            this.lblMessageBox.Text = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.BtnQty);
            this.panel2.Controls.Add(this.BtnAddQty);
            this.panel2.Controls.Add(this.BtnSelMaterial);
            this.panel2.Controls.Add(this.labelControl3);
            this.panel2.Controls.Add(this.lblQty);
            this.panel2.Controls.Add(this.txtQty);
            this.panel2.Controls.Add(this.txtBarCode);
            this.panel2.Controls.Add(this.lblBarCode);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(634, 77);
            this.panel2.TabIndex = 0;
            // 
            // BtnSelMaterial
            // 
            this.BtnSelMaterial.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelMaterial.Appearance.Options.UseFont = true;
            this.BtnSelMaterial.Location = new System.Drawing.Point(352, 7);
            this.BtnSelMaterial.Name = "BtnSelMaterial";
            this.BtnSelMaterial.Size = new System.Drawing.Size(130, 30);
            this.BtnSelMaterial.TabIndex = 1;
            this.BtnSelMaterial.Text = "选择货号(F6)";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(95, 10);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 25);
            this.labelControl3.TabIndex = 55;
            this.labelControl3.Text = "(F7)";
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Location = new System.Drawing.Point(16, 45);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(38, 25);
            this.lblQty.TabIndex = 54;
            this.lblQty.Text = "数量";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "";
            this.txtQty.Location = new System.Drawing.Point(135, 41);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Size = new System.Drawing.Size(132, 32);
            this.txtQty.TabIndex = 2;
            this.txtQty.TabStop = false;
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(135, 6);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(213, 32);
            this.txtBarCode.TabIndex = 0;
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(13, 10);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode.TabIndex = 0;
            this.lblBarCode.Text = "货品条码";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 77);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(634, 234);
            this.grdDetail.TabIndex = 1;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 0;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货号名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 1;
            this.gvcMaterialShortName.Width = 120;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 2;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "货品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 3;
            this.gvcBarCode.Width = 98;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 4;
            this.gvcQty.Width = 60;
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
            this.BtnAddQty.Location = new System.Drawing.Point(273, 42);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(75, 30);
            this.BtnAddQty.TabIndex = 3;
            this.BtnAddQty.Text = "(F5)";
            // 
            // BtnQty
            // 
            this.BtnQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnQty.Appearance.Options.UseFont = true;
            this.BtnQty.Location = new System.Drawing.Point(352, 42);
            this.BtnQty.Name = "BtnQty";
            this.BtnQty.Size = new System.Drawing.Size(130, 30);
            this.BtnQty.TabIndex = 4;
            this.BtnQty.Tag = "4444";
            this.BtnQty.Text = "录入(F3)";
            // 
            // FrmWMS_MaterialBoxGridInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.Name = "FrmWMS_MaterialBoxGridInput";
            this.Text = "增加货号";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
