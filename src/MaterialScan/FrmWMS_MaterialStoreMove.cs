/*
 * Runs a two-phase scanning screen that moves goods between storage locations of the current
 * stock. In take-down mode the operator scans an old location, a barcode and a quantity, and the
 * quantity is added to DownQty in an in-memory detail table. In put-up mode they scan a new
 * location, a barcode and a quantity, and that quantity is spread into UpQty and NewStorerID of
 * rows already taken down. F8 switches modes; shared fields carry the current location and
 * material between the three Enter-key handlers, and ClearValue resets them. Saving requires UpQty
 * to equal DownQty on every row; SaveBill then writes one log row per detail row and the table is
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonCls;
using FacPUB;
using FacBill;
using FrmPUB;


namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 货品储位调整
    /// </summary>
    public class FrmWMS_MaterialStoreMove : FrmWMS_ScanBase
    {
        #region 控件定义
        /// <summary>
        /// Stays disabled and hidden after InitControl, so neither a click nor F5 reaches
        /// BtnAddQty_Click while that holds.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton BtnAddQty;
        private DevExpress.XtraEditors.TextEdit txtQty;
        private DevExpress.XtraEditors.LabelControl lblQty;
        private DevExpress.XtraEditors.TextEdit txtSizeCode;
        private DevExpress.XtraEditors.TextEdit txtMaterialCode;
        private DevExpress.XtraEditors.TextEdit txtMaterialShortName;
        private DevExpress.XtraEditors.LabelControl lblMaterialShortName;
        private DevExpress.XtraEditors.LabelControl lblSizeCode;
        private DevExpress.XtraEditors.LabelControl lblMaterialCode;
        private DevExpress.XtraEditors.TextEdit txtStorerCode;
        private DevExpress.XtraEditors.LabelControl lblStorerCode;
        /// <summary>
        /// Bound to dtStorerMoveDetail in CreateMoveDetailTable and set read-only in InitControl,
        /// so rows change only through the scan handlers.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl3;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStorerQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDownQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcUpQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcNewStoreCode;
        /// <summary>
        /// Mode toggle between take-down and put-up, also fired by F8; its caption and
        /// lblStorerCode's caption show which location the storer field currently expects.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnStorer;
        private DevExpress.XtraEditors.LabelControl lblCurStatus;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        #endregion

        #region 变量定制
        /// <summary>
        /// 数量加，还是减
        /// </summary>
        private bool IsAddQty = true;
        /// <summary>
        /// True until the first OnActivated, so the storer field gets focus only on the first
        /// activation and not every time the window regains focus.
        /// </summary>
        private bool isInit = true;
        /// <summary>
        /// Bill object built in the constructor for billModuleCode; SaveBill fills its MastTable
        /// and its PostBillCheck callback is SetSaveCheckResult.
        /// </summary>
        protected FacBill.Fac_Bill_1Table objBill = null;
        /// <summary>
        /// Module code passed to the bill object, written into BillTypeID and used to draw each new
        /// LogID number.
        /// </summary>
        private string billModuleCode = "Wms_StoreMoveLog";
        /// <summary>
        /// Material fields of the last scanned barcode, filled by txtBarCode_KeyPress and read by
        /// txtQty_KeyPress; ClearValue empties them after every quantity entry.
        /// </summary>
        private string MaterialCode = string.Empty;
        private string MaterialID = string.Empty;
        private string MaterialShortName = string.Empty;
        private string SizeID = string.Empty;
        private string SizeName = string.Empty;
        private string UnitID = string.Empty;
        private string BarCode = string.Empty;
        /// <summary>
        /// Put-up location resolved by LocateMoveStorerCode; empty means no valid put-up location,
        /// and txtBarCode_KeyPress refuses barcodes in put-up mode in that case.
        /// </summary>
        private string MoveStorerID = string.Empty;
        private string MoveStorerCode = string.Empty;
        /// <summary>
        /// Take-down location resolved by LocateOldStorerCode; every take-down row added or updated
        /// uses this value as its StorerID.
        /// </summary>
        private string StorerID = string.Empty;
        private string StorerCode = string.Empty;
        /// <summary>
        /// 0 下架，1 上架 
        /// </summary>
        private string MoveStatus = "0";
        /// <summary>
        /// One row per old location and barcode scan: StorerQty is the stock there when the row was
        /// made, DownQty the amount taken down, UpQty the amount put up into NewStorerID. Rows are
        /// never removed except by ClearAllData.
        /// </summary>
        private DataTable dtStorerMoveDetail = null;
        private System.ComponentModel.IContainer components = null;
        #endregion
       
        #region 构造函数析构函数
        /// <summary>
        /// Builds the controls, applies captions and wiring (which also creates the detail table),
        /// then creates the bill object; the save check is attached only when no callback is
        /// already set.
        /// </summary>
        public FrmWMS_MaterialStoreMove()
        {
            InitializeComponent();
            InitLanguage();
            InitControl();

            //创建表头列表
            objBill = new Fac_Bill_1Table(billModuleCode);

            //保存前事件
            if (objBill.PostBillCheck == null)
                objBill.PostBillCheck = new FacBill.Fac_Bill_Base.PostBillCheckData(SetSaveCheckResult);
        }

        /// <summary>
        /// Maximizes on screens shorter than 768 pixels, wires key and click handlers, formats the
        /// three quantity columns as whole numbers with thousands separators and creates the detail
        /// table before the form is shown.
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

            this.BtnAddQty.Click += new EventHandler(BtnAddQty_Click);

            this.txtBarCode.KeyPress += new KeyPressEventHandler(txtBarCode_KeyPress);
            this.txtStorerCode.KeyPress += new KeyPressEventHandler(txtStorerCode_KeyPress);
            this.txtQty.KeyPress += new KeyPressEventHandler(txtQty_KeyPress);
            this.btnStorer.Click += new EventHandler(btnStorer_Click);

            this.txtStorerCode.Enter += new EventHandler(txtStorerCode_Enter);

            this.gvDetail.OptionsBehavior.Editable = false;  //设置单元格不可编辑
            this.gvcStorerQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcStorerQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcUpQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcUpQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcDownQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcDownQty.DisplayFormat.FormatString = "{0:n0}";

            // Restricts txtQty through the shared mask helper; the Convert.ToDecimal calls in the
            // quantity checks rely on its text being numeric or empty.
            HKControlSet.SetMaskProperty(this.txtQty, 0, 1, 0);

            // Hiding the add/less button keeps the F5 branch in Form_KeyDown inactive, since it
            // tests both Enabled and Visible.
            this.BtnAddQty.Enabled = false;
            this.BtnAddQty.Visible = false;
            this.CreateMoveDetailTable();
            this.gvDetail.BestFitColumns(); //调整列宽为合适大小
        }

        /// <summary>
        /// Column names here are the ones the Select and Compute filter strings below and the field
        /// names of the grid columns refer to; renaming one means changing all of them.
        /// </summary>
        private void CreateMoveDetailTable()
        {
            dtStorerMoveDetail = new DataTable();
            dtStorerMoveDetail.Columns.Add("StorerID", typeof(string));
            dtStorerMoveDetail.Columns.Add("StorerCode", typeof(string));
            dtStorerMoveDetail.Columns.Add("BarCode", typeof(string));
            dtStorerMoveDetail.Columns.Add("MaterialID", typeof(string));
            dtStorerMoveDetail.Columns.Add("MaterialCode", typeof(string));
            dtStorerMoveDetail.Columns.Add("MaterialShortName", typeof(string));
            dtStorerMoveDetail.Columns.Add("UnitID", typeof(string));
            dtStorerMoveDetail.Columns.Add("SizeID", typeof(string));
            dtStorerMoveDetail.Columns.Add("SizeName", typeof(string));
            // StorerQty, DownQty and UpQty are decimal so Compute("Sum(...)") and the equality
            // test in CheckData work on numbers, not strings.
            dtStorerMoveDetail.Columns.Add("StorerQty", typeof(decimal));
            dtStorerMoveDetail.Columns.Add("DownQty", typeof(decimal));
            dtStorerMoveDetail.Columns.Add("NewStorerID", typeof(string));
            dtStorerMoveDetail.Columns.Add("NewStorerCode", typeof(string));
            dtStorerMoveDetail.Columns.Add("UpQty", typeof(decimal));

            this.grdDetail.DataSource = dtStorerMoveDetail;
        }

        //语言初始化
        protected override void InitLanguage()
        {
            // The base captions are set first so the resource texts below override them; the
            // designer Chinese texts are only defaults.
            base.InitLanguage();

            this.Text = FrmWMS_GetRes.GetInfo("MaterialStoreMoveTitle");
            this.lblCaption.Text = FrmWMS_GetRes.GetInfo("MaterialStoreMoveTitle");

            this.lblMaterialCode.Text = FrmWMS_GetRes.GetInfo("MaterialCode");//货号
            this.lblMaterialShortName.Text = FrmWMS_GetRes.GetInfo("MaterialShortName");//货品名称
            this.lblSizeCode.Text = FrmWMS_GetRes.GetInfo("MaterialSizeCode");//尺码
            this.lblStorerCode.Text = FrmWMS_GetRes.GetInfo("DownStorer");//下架储位
            this.lblQty.Text = FrmWMS_GetRes.GetInfo("MaterialQty");//数量
            this.BtnAddQty.Text = FrmWMS_GetRes.GetInfo("ScanQtyAdd") + "(F5)";
            btnStorer.Text = FrmWMS_GetRes.GetInfo("IsDowningStorer") + "(F8)";
            this.lblCurStatus.Text = FrmWMS_GetRes.GetInfo("CurStorerStatus");//当前状态
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("StorerMove") + "(F12)";//储位调整

            this.gvcStorerCode.Caption = FrmWMS_GetRes.GetInfo("OldStorer");//原储位
            this.gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");//货号
            this.gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");//货号名称
            this.gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");//尺码
            this.gvcStorerQty.Caption = FrmWMS_GetRes.GetInfo("StockQty");//库存数量
            this.gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");//货品条码
            this.gvcDownQty.Caption = FrmWMS_GetRes.GetInfo("DownQty");//下架数量
            this.gvcNewStoreCode.Caption = FrmWMS_GetRes.GetInfo("NewStorerCode");//新储位
            this.gvcUpQty.Caption = FrmWMS_GetRes.GetInfo("UpQty");//上架数量
        }

        /// <summary>
        /// 窗体第一次 load 时候调用
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);


            // Refreshes the status bar once the base load has run; this form adds nothing to the
            // base status text.
            SetStatusText();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if (isInit)
            {
                // Put focus on the location field, because every scan cycle starts with a
                // location.
                this.txtStorerCode.Focus();

                isInit = false;
            }
        }

        /// <summary>
        /// Saves only when the table has rows, every row is fully put up and the operator confirms;
        /// after a successful save the table is emptied and the form returns to take-down mode.
        /// </summary>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            base.BtnOK_Click(sender, e);

            if (dtStorerMoveDetail.Rows.Count <= 0)
            {
                return;
            }

            // CheckData also checks the personnel setting, so an empty operator blocks saving even
            // with matching quantities.
            if (CheckData() == false)
            {
                return;
            }

            FrmWMS_ScanBase.PlayBeep();
            if (HKMessageBox.Show(FrmWMS_GetRes.GetInfo("IsConfirmStorerMove"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // The form is cleared only when the save reports success; on failure the scanned rows
            // stay for another attempt.
            if (SaveBill())
            {
                this.ClearAllData();
            }
        }

        #endregion
        #region 方法

        /// <summary>
        /// 设置数量、调整
        /// </summary>
        void BtnAddQty_Click(object sender, EventArgs e)
        {
            // Flips the add/less flag and the button caption between the two resource texts; the
            // flag is not consulted by the quantity handler.
            if (IsAddQty)
            {
                IsAddQty = false;
                this.BtnAddQty.Text = FrmWMS_GetRes.GetInfo("ScanQtyLess") + "(F5)";
            }
            else
            {
                IsAddQty = true;
                this.BtnAddQty.Text = FrmWMS_GetRes.GetInfo("ScanQtyAdd") + "(F5)";
            }

        }

        /// <summary>
        /// Switches between take-down ("0") and put-up ("1"), relabels the button and the location
        /// label, and clears the location and material fields so a location of the previous mode is
        /// never reused.
        /// </summary>
        private void btnStorer_Click(object sender, EventArgs e)
        {
            if (MoveStatus == "0")
            {
                MoveStatus = "1";
                this.btnStorer.Text = FrmWMS_GetRes.GetInfo("IsUpingStorer") + "(F8)";
                this.lblStorerCode.Text = FrmWMS_GetRes.GetInfo("UpStorer");
            }
            else
            {
                MoveStatus = "0";
                this.btnStorer.Text = FrmWMS_GetRes.GetInfo("IsDowningStorer") + "(F8)";
                this.lblStorerCode.Text = FrmWMS_GetRes.GetInfo("DownStorer");
            }

            // Type 0 also empties both StorerID and MoveStorerID and returns focus to the location
            // field, so after each switch a new location must be scanned.
            this.ClearValue(0);
            this.SetStatusText();
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        private bool SaveBill()
        {
            // The first detail row writes into MastTable.Rows[0], so this relies on InitBill
            // leaving one row in the table; further detail rows get newly added rows.
            objBill.InitBill(true);
            string billNoTemp = string.Empty;
            DataRow objRow = null;

            for (int i = 0; i < dtStorerMoveDetail.Rows.Count; i++)
            {
                if (i == 0)
                {
                    objRow = objBill.MastTable.Rows[0];
                }
                else
                {
                    objRow = objBill.MastTable.NewRow();
                    objBill.MastTable.Rows.Add(objRow);
                }

                //新的编号
                billNoTemp = FacPUB.Wordbook.GetMaxCodeByCompany(SysParam.Company, billModuleCode, 1, 10);

                //明细表有编号字段：
                objRow["CompanyID"] = FacPUB.SysParam.Company;
                objRow["LogID"] = billNoTemp;
                objRow["BillTypeID"] = billModuleCode;

                objRow["StockID"] = WMS_ScanParam.StockID;

                objRow["MaterialID"] = dtStorerMoveDetail.Rows[i]["MaterialID"];
                objRow["MaterialCode"] = dtStorerMoveDetail.Rows[i]["MaterialCode"];
                objRow["MaterialShortName"] = dtStorerMoveDetail.Rows[i]["MaterialShortName"];
                objRow["UnitID"] = dtStorerMoveDetail.Rows[i]["UnitID"];

                objRow["SizeID"] = dtStorerMoveDetail.Rows[i]["SizeID"];

                objRow["BarCode"] = dtStorerMoveDetail.Rows[i]["BarCode"];
                // The saved quantity is UpQty; CheckData has already required it to equal DownQty,
                // so either value gives the same amount.
                objRow["Qty"] = dtStorerMoveDetail.Rows[i]["UpQty"];
                // The record's StorerID is the new location and OldStorerID the one the goods were
                // taken from, both copied from the detail row.
                objRow["StorerID"] = dtStorerMoveDetail.Rows[i]["NewStorerID"];
                objRow["StorerCode"] = dtStorerMoveDetail.Rows[i]["NewStorerCode"];
                objRow["OldStorerID"] = dtStorerMoveDetail.Rows[i]["StorerID"];
                objRow["OldStorerCode"] = dtStorerMoveDetail.Rows[i]["StorerCode"];

                objRow["PersonnelID"] = WMS_ScanParam.PersonnelID;

                objRow["Operator"] = FacPUB.SysParam.UserID;
                objRow["OperatorName"] = FacPUB.SysParam.UserName;
                objRow["ModifyDTM"] = FacPUB.SysParam.LongServerDate;

                objRow.EndEdit();
            }
            

            // A return value other than "0" counts as failure, including a "-1" set by
            // SetSaveCheckResult.
            if (objBill.SaveBill() == "0")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Defers wholly to the base status text.
        /// </summary>
        protected override void SetStatusText()
        {
            base.SetStatusText();
        }

        /// <summary>
        /// 焦点
        /// </summary>
        void txtStorerCode_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 输入储位
        /// </summary>
        void txtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter triggers a lookup; other keys just type into the field.
            if (e.KeyChar == (char)13)
            {
                FrmWMS_ScanBase.PlayBeep();
                if (this.txtStorerCode.Text.Trim() == string.Empty)
                {
                    HKMessageBox.Show(lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.SelectNull));
                    this.txtStorerCode.Focus();
                }
                else
                {
                    // In take-down mode the text becomes the old location, in put-up mode the new
                    // one; both are resolved in the current WMS_ScanParam.StockID.
                    if (MoveStatus == "0")
                    {
                        if (LocateOldStorerCode() == true)
                        {
                            // On a valid location, focus moves to the barcode field and the
                            // material fields are cleared with type 1 so the stored location
                            // survives.
                            this.gvDetail.BestFitColumns(); //调整列宽为合适大小
                            this.txtBarCode.Focus();
                            this.ClearValue(1);
                        }
                        else
                        {
                            // On an unknown code the take-down location is blanked and the field
                            // is cleared, so a later barcode scan cannot fall back to an older
                            // location.
                            StorerID = "";
                            StorerCode = "";
                            this.ClearValue(0);
                        }
                    }
                    else
                    {
                        // The put-up location is resolved the same way but into MoveStorerID,
                        // leaving the take-down StorerID alone.
                        if (LocateMoveStorerCode() == true)
                        {
                            this.gvDetail.BestFitColumns(); //调整列宽为合适大小
                            this.txtBarCode.Focus();
                            this.ClearValue(1);
                        }
                        else
                        {
                            MoveStorerID = "";
                            MoveStorerCode = "";
                            this.ClearValue(0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 输入货品条码
        /// </summary>
        void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Resolves the scanned barcode into material fields, shows them, proposes quantity 1
            // and, in take-down mode, makes sure a row with DownQty 0 exists for this location and
            // barcode.
            DataRow[] drs = null;
            if (e.KeyChar == (char)13)
            {
                FrmWMS_ScanBase.PlayBeep();
                if (this.txtBarCode.Text.Trim() == string.Empty)
                {
                    HKMessageBox.Show(lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.SelectNull));
                    this.txtBarCode.Focus();
                }
                else
                {
                    // Put-up needs a resolved new location first; without it the whole entry is
                    // cleared back to the location field.
                    if (MoveStatus == "1" && MoveStorerID == string.Empty)
                    {
                        HKMessageBox.Show(lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.SelectNull));
                        this.ClearValue(0);
                        return;
                    }
                    // Any row with this barcode, whatever its location, supplies the material
                    // details, so a barcode already in the table is not looked up again.
                    drs = dtStorerMoveDetail.Select("BarCode = '" + EscapeFilter(this.txtBarCode.Text.Trim()) + "' ");
                    if (drs.Length != 0)
                    {
                        MaterialCode = drs[0]["MaterialCode"].ToString();
                        MaterialID = drs[0]["MaterialID"].ToString();
                        MaterialShortName = drs[0]["MaterialShortName"].ToString();
                        SizeID = drs[0]["SizeID"].ToString();
                        SizeName = drs[0]["SizeName"].ToString();
                        UnitID = drs[0]["UnitID"].ToString();
                        BarCode = drs[0]["BarCode"].ToString();
                    }
                    else
                    {
                        // In put-up mode a barcode missing from the table was never taken down, so
                        // it is rejected instead of looked up in the material data.
                        if (MoveStatus == "1")
                        {
                            HKMessageBox.Show(FrmWMS_GetRes.GetInfo("HaveNotDownMaterial"));
                            this.ClearValue(1);
                            return;
                        }
                        // Take-down mode asks the material data for the barcode and uses the first
                        // row returned; no rows means an unknown barcode and the entry is cleared.
                        DataTable Dtable = WMS_ScanParam.GetMaterialData("", 0, this.txtBarCode.Text.Trim());
                        if (Dtable.Rows.Count > 0)
                        {
                            MaterialCode = Dtable.Rows[0]["MaterialCode"].ToString();
                            MaterialID = Dtable.Rows[0]["MaterialID"].ToString();
                            MaterialShortName = Dtable.Rows[0]["MaterialShortName"].ToString();
                            SizeID = Dtable.Rows[0]["SizeID"].ToString();
                            SizeName = Dtable.Rows[0]["SizeName"].ToString();
                            UnitID = Dtable.Rows[0]["UnitID"].ToString();
                            BarCode = Dtable.Rows[0]["BarCode"].ToString();
                        }
                        else
                        {
                            HKMessageBox.Show(this.lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.NoExistsCol));
                            this.ClearValue(1);
                            return;
                        }
                    }

                    this.txtMaterialCode.Text = MaterialCode;
                    this.txtMaterialShortName.Text = MaterialShortName;
                    this.txtSizeCode.Text = SizeName;
                    // Quantity defaults to 1 and is selected, so a plain Enter on txtQty takes
                    // down or puts up one item.
                    this.txtQty.Text = "1";
                    this.txtQty.Focus();
                    this.txtQty.SelectAll();

                    if (MoveStatus == "0")
                    {
                        // The DownQty=0 filter finds an open row for this location and barcode;
                        // only when there is none is a new row added, so repeated scans before a
                        // quantity is entered do not pile up rows.
                        drs = dtStorerMoveDetail.Select("StorerID='" + StorerID + "' And BarCode = '" + EscapeFilter(this.txtBarCode.Text.Trim()) + "' And DownQty=0 ");
                        if (drs.Length == 0)
                        {
                            DataRow newRow = dtStorerMoveDetail.NewRow();
                            newRow["StorerID"] = StorerID;
                            newRow["StorerCode"] = StorerCode;
                            newRow["BarCode"] = BarCode;
                            newRow["MaterialID"] = MaterialID;
                            newRow["MaterialCode"] = MaterialCode;
                            newRow["MaterialShortName"] = MaterialShortName;
                            newRow["UnitID"] = UnitID;
                            newRow["SizeID"] = SizeID;
                            newRow["SizeName"] = SizeName;
                            // The stock at the old location is read once, when the row is created;
                            // CheckStorerQty later compares against this stored value.
                            newRow["StorerQty"] = WMS_ScanParam.GetStorerQty(StorerID, WMS_ScanParam.StockID, MaterialID, SizeID);
                            newRow["DownQty"] = 0;
                            newRow["NewStorerID"] = "";
                            newRow["NewStorerCode"] = "";
                            newRow["UpQty"] = 0;
                            newRow.EndEdit();
                            dtStorerMoveDetail.Rows.Add(newRow);
                        }
                    }

                    // Highlights the grid row for this material and size in the active location.
                    LocateMaterialID(MaterialID, SizeID);
                }
            }
        }

        /// <summary>
        /// 输入数量
        /// </summary>
        void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies the entered quantity: in take-down mode it is added to DownQty after a stock
            // check; in put-up mode it is assigned to UpQty of taken-down rows after a check
            // against the total taken down.
            DataRow[] drs = null;
            if (e.KeyChar == (char)13)
            {
                FrmWMS_ScanBase.PlayBeep();

                if (MoveStatus == "0")
                {
                    if (CheckStorerQty() == false)
                    {
                        this.txtQty.Focus();
                        this.txtQty.SelectAll();
                        return;
                    }
                    // The open row with DownQty 0 made by the barcode scan is preferred; otherwise
                    // the first row for this location and barcode takes the increase. Example:
                    // DownQty 3 there and quantity 2 gives DownQty 5.
                    drs = dtStorerMoveDetail.Select("StorerID='" + StorerID + "' And BarCode = '" + EscapeFilter(BarCode) + "' And DownQty=0");
                    if (drs.Length != 0)
                    {
                        drs[0]["DownQty"] = CommonCls.Common.ToDecimal(drs[0]["DownQty"]) + CommonCls.Common.ToDecimal(this.txtQty.Text);
                    }
                    else
                    {
                        drs = dtStorerMoveDetail.Select("StorerID='" + StorerID + "' And BarCode = '" + EscapeFilter(BarCode) + "' ");
                        if (drs.Length != 0)
                        {
                            drs[0]["DownQty"] = CommonCls.Common.ToDecimal(drs[0]["DownQty"]) + CommonCls.Common.ToDecimal(this.txtQty.Text);
                        }
                    }
                }
                else
                {
                    if (CheckStorerUpQty() == false)
                    {
                        this.txtQty.Focus();
                        this.txtQty.SelectAll();
                        return;
                    }
                    // qty holds what is still to be placed and falls as rows absorb it.
                    decimal moveQty = 0;
                    decimal storerQty = 0;
                    decimal qty = CommonCls.Common.ToDecimal(this.txtQty.Text);

                    // A single row whose DownQty equals the entered quantity and has nothing put
                    // up takes all of it. The number is formatted with the invariant culture
                    // because filter expressions need a dot as decimal separator. Example:
                    // quantity 3 and a row with DownQty 3, UpQty 0 gives UpQty 3.
                    drs = dtStorerMoveDetail.Select("BarCode = '" + EscapeFilter(BarCode) + "' And DownQty=" + qty.ToString(System.Globalization.CultureInfo.InvariantCulture) + " And UpQty=0");
                    if (drs.Length != 0)
                    {
                        drs[0]["UpQty"] = qty;
                        drs[0]["NewStorerID"] = MoveStorerID;
                        drs[0]["NewStorerCode"] = MoveStorerCode;
                        drs[0].EndEdit();
                        qty = 0;
                    }
                    else
                    {
                        // Otherwise the quantity is spread in table order over rows of this
                        // barcode not located at the new location that still have room (UpQty
                        // below DownQty). Example: rows with DownQty 5 and 3, both UpQty 0, and
                        // quantity 6: the first gets 5 with 1 left, the second gets 1.
                        drs = dtStorerMoveDetail.Select("BarCode = '" + EscapeFilter(BarCode) + "' ");
                        for (int i = 0; i < drs.Length; i++)
                        {
                            if (qty > 0)
                            {
                                moveQty = CommonCls.Common.ToDecimal(drs[i]["UpQty"]);
                                storerQty = CommonCls.Common.ToDecimal(drs[i]["DownQty"]);
                                if (drs[i]["StorerID"].ToString().Trim() != MoveStorerID && moveQty < storerQty)
                                {
                                    // When the rest fits inside the row's room it is all placed
                                    // here; otherwise the row is filled to its DownQty and the
                                    // remainder moves on to the next row.
                                    if (qty < (storerQty - moveQty))
                                    {
                                        drs[i]["UpQty"] = CommonCls.Common.ToDecimal(drs[i]["UpQty"]) + qty;
                                        qty = 0;
                                    }
                                    else
                                    {
                                        drs[i]["UpQty"] = CommonCls.Common.ToDecimal(drs[i]["UpQty"]) + (storerQty - moveQty);
                                        qty -= (storerQty - moveQty);
                                    }
                                    // Each row keeps one new location, so a row that is topped up
                                    // later at another location shows the later one.
                                    drs[i]["NewStorerID"] = MoveStorerID;
                                    drs[i]["NewStorerCode"] = MoveStorerCode;
                                    drs[i].EndEdit();
                                }
                            }
                        }
                    }
                }

                this.gvDetail.BestFitColumns(); //调整列宽为合适大小
                // Type 1 keeps the locations, so the next barcode can be scanned straight into the
                // same location.
                this.ClearValue(1);
            }
        }

        /// <summary>
        /// Type 0 clears the location field and both location ids and focuses the location field;
        /// type 1 keeps them and focuses the barcode field. Both clear the material fields and
        /// reset quantity to 1.
        /// </summary>
        private void ClearValue(int type)
        {
            if (type == 0)
            {
                this.txtStorerCode.Text = "";
                StorerID = "";
                StorerCode = "";
                MoveStorerID = "";
                MoveStorerCode = "";
                this.txtStorerCode.Focus();
            }
            this.gvDetail.BestFitColumns();
            this.txtBarCode.Text = "";
            this.txtMaterialCode.Text = "";
            this.txtMaterialShortName.Text = "";
            this.txtSizeCode.Text = "";
            this.txtQty.Text = "1";

            MaterialCode = "";
            MaterialID = "";
            MaterialShortName = "";
            SizeID = "";
            SizeName = "";
            UnitID = "";
            BarCode = "";


            if (type == 1)
            {
                this.txtBarCode.Focus();
            }
        }

        /// <summary>
        /// Runs after a successful save: the detail rows are dropped, all fields are reset, and in
        /// put-up mode the toggle is fired once so the form always restarts in take-down mode.
        /// </summary>
        protected override void ClearAllData()
        {
            dtStorerMoveDetail.Clear();
            this.ClearValue(0);

            if (MoveStatus != "0")
                this.btnStorer_Click(btnStorer, null);
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // The base handler runs first; here F4, F6 and F7 jump to the location, quantity and
            // barcode fields, F8 toggles the mode and F12 starts the save like the OK button.
            base.Form_KeyDown(sender, e);

            switch (e.KeyCode)
            {
                case Keys.F1:// 退出
                    break;
                case Keys.F4:
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    break;
                case Keys.F5:
                    if (BtnAddQty.Enabled == true && BtnAddQty.Visible == true)
                    {
                        BtnAddQty_Click(BtnAddQty, e);
                    }
                    break;
                case Keys.F6:
                    this.txtQty.Focus();
                    this.txtQty.SelectAll();
                    break;
                case Keys.F7:
                    this.txtBarCode.Focus();
                    this.txtBarCode.SelectAll();
                    break;
                case Keys.F8:
                    btnStorer_Click(btnStorer, e);
                    break;
                case Keys.F9:
                    break;
                case Keys.F10:
                    break;
                case Keys.F11:
                    break;
                case Keys.F12:
                    BtnOK_Click(BtnOK, null);
                    break;
            }
        }

        /// <summary>
        /// 定位
        /// </summary>
        private void LocateMaterialID(string _materialID, string _sizeID)
        {
            // The location compared depends on the mode: the take-down location, or in put-up mode
            // the new location, always matched against the StorerID column.
            string _storerID = string.Empty;
            if (MoveStatus == "0")
            {
                _storerID = StorerID;
            }
            else
            {
                _storerID = MoveStorerID;
            }
            // The first match in DefaultView order wins, and its position in the view is used as
            // the grid row handle to focus and select.
            for (int i = 0; i < dtStorerMoveDetail.DefaultView.Count; i++)
            {
                if (dtStorerMoveDetail.DefaultView[i]["StorerID"].ToString() == _storerID)
                {
                    if (dtStorerMoveDetail.DefaultView[i]["MaterialID"].ToString() == _materialID)
                    {
                        if (dtStorerMoveDetail.DefaultView[i]["SizeID"].ToString() == _sizeID)
                        {
                            this.gvDetail.FocusedRowHandle = i;
                            this.gvDetail.SelectRow(i);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 保存前检查
        /// </summary>
        protected void SetSaveCheckResult(DataSet returnDataSet, ref string stateValue)
        {
            if (returnDataSet == null || returnDataSet.Tables[0].Rows.Count == 0)
            {
                stateValue = "0";
                return;
            }
            //如果返回的是文本内容,则提示
            else if (returnDataSet.Tables[0].Columns.Count == 1)
            {
                stateValue = "-1";
                HKMessageBox.Show(returnDataSet.Tables[0].Rows[0][0].ToString(), FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            else
                stateValue = "-1";
        }

        /// <summary>
        /// 定位旧储位条码
        /// </summary>
        private bool LocateOldStorerCode()
        {
            // Stores the trimmed code and its id in the current stock; an empty id means the
            // location does not exist, so the caller blanks both.
            StorerCode = this.txtStorerCode.Text.Trim();
            StorerID = WMS_ScanParam.GetStorerID(StorerCode, WMS_ScanParam.StockID);
            if (StorerID == string.Empty)
            {
                HKMessageBox.Show(lblStorerCode.Text + FrmWMS_GetRes.GetInfo("IsNotExists"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 定位新储位条码
        /// </summary>
        private bool LocateMoveStorerCode()
        {
            // Same lookup as LocateOldStorerCode but fills the put-up location fields.
            MoveStorerCode = this.txtStorerCode.Text.Trim();
            MoveStorerID = WMS_ScanParam.GetStorerID(MoveStorerCode, WMS_ScanParam.StockID);
            if (MoveStorerID == string.Empty)
            {
                HKMessageBox.Show(lblStorerCode.Text + FrmWMS_GetRes.GetInfo("IsNotExists"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查储位库存数
        /// </summary>
        private bool CheckStorerQty()
        {
            decimal qty = 0;
            decimal ownQty = 0;
            decimal storerQty = 0;
            if (this.txtQty.Text.Trim() != string.Empty)
            {
                qty = Convert.ToDecimal(this.txtQty.Text.Trim());

                DataRow[] drs = dtStorerMoveDetail.Select("StorerID='" + StorerID + "' And BarCode = '" + EscapeFilter(BarCode) + "' ");
                // No row for this location and barcode means the barcode was not scanned here, so
                // the quantity is refused.
                if (drs.Length != 0)
                {
                    ownQty = Convert.ToDecimal(dtStorerMoveDetail.Compute("Sum(DownQty)", "StorerID='" + StorerID + "' And BarCode = '" + EscapeFilter(BarCode) + "' "));
                    storerQty = Convert.ToDecimal(drs[0]["StorerQty"].ToString());
                    if (ownQty + qty > storerQty)
                    {
                        HKMessageBox.Show(lblQty.Text + FrmWMS_GetRes.GetInfo("IsMaxQty") + FrmWMS_GetRes.GetInfo("StorerQty"));
                        return false;
                    }
                }
                else
                {
                    HKMessageBox.Show(lblBarCode.Text + FrmWMS_GetRes.GetInfo("IsNotExists"));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查上架库存数
        /// </summary>
        private bool CheckStorerUpQty()
        {
            decimal qty = 0;
            decimal ownQty = 0;
            decimal storerQty = 0;
            if (this.txtQty.Text.Trim() != string.Empty)
            {
                qty = Convert.ToDecimal(this.txtQty.Text.Trim());
                DataRow[] drs = dtStorerMoveDetail.Select("BarCode = '" + EscapeFilter(BarCode) + "' ");
                if (drs.Length != 0)
                {
                    ownQty = Convert.ToDecimal(dtStorerMoveDetail.Compute("Sum(UpQty)", "BarCode = '" + EscapeFilter(BarCode) + "' "));
                    storerQty = Convert.ToDecimal(dtStorerMoveDetail.Compute("Sum(DownQty)", "BarCode = '" + EscapeFilter(BarCode) + "' "));
                    if (qty + ownQty > storerQty)
                    {
                        HKMessageBox.Show(lblQty.Text + FrmWMS_GetRes.GetInfo("IsMaxQty") + FrmWMS_GetRes.GetInfo("DownQty"));
                        return false;
                    }
                }
                else
                {
                    HKMessageBox.Show(lblBarCode.Text + FrmWMS_GetRes.GetInfo("IsNotExists"));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检查上架数与下架数是否一致
        /// </summary>
        private bool CheckData()
        {
            if (WMS_ScanParam.CheckPersonnel(true) == false)
            {
                return false;
            }
            // This also catches rows added by a barcode scan but never given a quantity only if
            // their values differ; a row with both at 0 passes.
            DataRow[] drs = dtStorerMoveDetail.Select("UpQty<>DownQty");
            if (drs.Length != 0)
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckUpQtyNotEqualDownQty"));
                this.txtBarCode.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 过滤表达式中的单引号转义
        /// </summary>
        private static string EscapeFilter(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base release
        /// the rest.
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
        /// Designer layout: builds the location bar, the barcode and quantity bar and the detail
        /// grid with its nine columns, and sets the default captions that InitLanguage later
        /// replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraScrollableControl3 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblMaterialCode = new DevExpress.XtraEditors.LabelControl();
            this.lblSizeCode = new DevExpress.XtraEditors.LabelControl();
            this.lblMaterialShortName = new DevExpress.XtraEditors.LabelControl();
            this.txtMaterialShortName = new DevExpress.XtraEditors.TextEdit();
            this.txtMaterialCode = new DevExpress.XtraEditors.TextEdit();
            this.txtSizeCode = new DevExpress.XtraEditors.TextEdit();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStorerQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDownQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcNewStoreCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcUpQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblCurStatus = new DevExpress.XtraEditors.LabelControl();
            this.btnStorer = new DevExpress.XtraEditors.SimpleButton();
            this.txtStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.lblStorerCode = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.xtraScrollableControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaterialShortName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaterialCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSizeCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(841, 45);
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl3);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl2);
            this.pnlMaster.Size = new System.Drawing.Size(841, 459);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 549);
            this.pnlStatus.Size = new System.Drawing.Size(841, 23);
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
            this.BtnOK.Location = new System.Drawing.Point(641, 8);
            this.BtnOK.Text = "(&O)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 504);
            this.pnlBottom.Size = new System.Drawing.Size(841, 45);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(740, 8);
            this.BtnExit.Text = "(Esc)";
            // 
            // xtraScrollableControl3
            // 
            this.xtraScrollableControl3.Controls.Add(this.labelControl2);
            this.xtraScrollableControl3.Controls.Add(this.labelControl3);
            this.xtraScrollableControl3.Controls.Add(this.lblMaterialCode);
            this.xtraScrollableControl3.Controls.Add(this.lblSizeCode);
            this.xtraScrollableControl3.Controls.Add(this.lblMaterialShortName);
            this.xtraScrollableControl3.Controls.Add(this.txtMaterialShortName);
            this.xtraScrollableControl3.Controls.Add(this.txtMaterialCode);
            this.xtraScrollableControl3.Controls.Add(this.txtSizeCode);
            this.xtraScrollableControl3.Controls.Add(this.lblQty);
            this.xtraScrollableControl3.Controls.Add(this.txtQty);
            this.xtraScrollableControl3.Controls.Add(this.lblBarCode);
            this.xtraScrollableControl3.Controls.Add(this.txtBarCode);
            this.xtraScrollableControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl3.Location = new System.Drawing.Point(0, 47);
            this.xtraScrollableControl3.Name = "xtraScrollableControl3";
            this.xtraScrollableControl3.Size = new System.Drawing.Size(841, 79);
            this.xtraScrollableControl3.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(59, 40);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 38;
            this.labelControl2.Text = "(F6)";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(93, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 25);
            this.labelControl3.TabIndex = 37;
            this.labelControl3.Text = "(F7)";
            // 
            // lblMaterialCode
            // 
            this.lblMaterialCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMaterialCode.Appearance.Options.UseFont = true;
            this.lblMaterialCode.Location = new System.Drawing.Point(380, 4);
            this.lblMaterialCode.Name = "lblMaterialCode";
            this.lblMaterialCode.Size = new System.Drawing.Size(38, 25);
            this.lblMaterialCode.TabIndex = 3;
            this.lblMaterialCode.Text = "货号";
            // 
            // lblSizeCode
            // 
            this.lblSizeCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSizeCode.Appearance.Options.UseFont = true;
            this.lblSizeCode.Location = new System.Drawing.Point(692, 4);
            this.lblSizeCode.Name = "lblSizeCode";
            this.lblSizeCode.Size = new System.Drawing.Size(38, 25);
            this.lblSizeCode.TabIndex = 4;
            this.lblSizeCode.Text = "尺码";
            // 
            // lblMaterialShortName
            // 
            this.lblMaterialShortName.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMaterialShortName.Appearance.Options.UseFont = true;
            this.lblMaterialShortName.Location = new System.Drawing.Point(380, 41);
            this.lblMaterialShortName.Name = "lblMaterialShortName";
            this.lblMaterialShortName.Size = new System.Drawing.Size(76, 25);
            this.lblMaterialShortName.TabIndex = 5;
            this.lblMaterialShortName.Text = "货品名称";
            // 
            // txtMaterialShortName
            // 
            this.txtMaterialShortName.Location = new System.Drawing.Point(475, 38);
            this.txtMaterialShortName.Name = "txtMaterialShortName";
            this.txtMaterialShortName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMaterialShortName.Properties.Appearance.Options.UseFont = true;
            this.txtMaterialShortName.Properties.ReadOnly = true;
            this.txtMaterialShortName.Size = new System.Drawing.Size(347, 32);
            this.txtMaterialShortName.TabIndex = 3;
            // 
            // txtMaterialCode
            // 
            this.txtMaterialCode.Location = new System.Drawing.Point(475, 0);
            this.txtMaterialCode.Name = "txtMaterialCode";
            this.txtMaterialCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMaterialCode.Properties.Appearance.Options.UseFont = true;
            this.txtMaterialCode.Properties.ReadOnly = true;
            this.txtMaterialCode.Size = new System.Drawing.Size(203, 32);
            this.txtMaterialCode.TabIndex = 1;
            // 
            // txtSizeCode
            // 
            this.txtSizeCode.Location = new System.Drawing.Point(739, 0);
            this.txtSizeCode.Name = "txtSizeCode";
            this.txtSizeCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSizeCode.Properties.Appearance.Options.UseFont = true;
            this.txtSizeCode.Properties.ReadOnly = true;
            this.txtSizeCode.Size = new System.Drawing.Size(83, 32);
            this.txtSizeCode.TabIndex = 2;
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Location = new System.Drawing.Point(16, 41);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(38, 25);
            this.lblQty.TabIndex = 13;
            this.lblQty.Text = "数量";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "";
            this.txtQty.Location = new System.Drawing.Point(138, 38);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Size = new System.Drawing.Size(232, 32);
            this.txtQty.TabIndex = 4;
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(15, 3);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode.TabIndex = 17;
            this.lblBarCode.Text = "货品条码";
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(138, 0);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(232, 32);
            this.txtBarCode.TabIndex = 0;
            // 
            // BtnAddQty
            // 
            this.BtnAddQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddQty.Appearance.Options.UseFont = true;
            this.BtnAddQty.Location = new System.Drawing.Point(700, 7);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(122, 30);
            this.BtnAddQty.TabIndex = 5;
            this.BtnAddQty.Text = "数量加(F5)";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 126);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(841, 333);
            this.grdDetail.TabIndex = 1;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcStorerCode,
            this.gvcBarCode,
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcStorerQty,
            this.gvcDownQty,
            this.gvcNewStoreCode,
            this.gvcUpQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvDetail.OptionsFilter.AllowFilterEditor = false;
            this.gvDetail.OptionsFilter.AllowMRUFilterList = false;
            this.gvDetail.OptionsMenu.EnableColumnMenu = false;
            this.gvDetail.OptionsMenu.EnableFooterMenu = false;
            this.gvDetail.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcStorerCode
            // 
            this.gvcStorerCode.Caption = "原储位";
            this.gvcStorerCode.FieldName = "StorerCode";
            this.gvcStorerCode.Name = "gvcStorerCode";
            this.gvcStorerCode.Visible = true;
            this.gvcStorerCode.VisibleIndex = 0;
            this.gvcStorerCode.Width = 103;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "货品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 1;
            this.gvcBarCode.Width = 111;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 2;
            this.gvcMaterialCode.Width = 87;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货号名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 3;
            this.gvcMaterialShortName.Width = 106;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 4;
            this.gvcSizeName.Width = 67;
            // 
            // gvcStorerQty
            // 
            this.gvcStorerQty.Caption = "库存数量";
            this.gvcStorerQty.FieldName = "StorerQty";
            this.gvcStorerQty.Name = "gvcStorerQty";
            this.gvcStorerQty.Visible = true;
            this.gvcStorerQty.VisibleIndex = 5;
            this.gvcStorerQty.Width = 96;
            // 
            // gvcDownQty
            // 
            this.gvcDownQty.Caption = "下架数量";
            this.gvcDownQty.FieldName = "DownQty";
            this.gvcDownQty.Name = "gvcDownQty";
            this.gvcDownQty.Visible = true;
            this.gvcDownQty.VisibleIndex = 6;
            this.gvcDownQty.Width = 100;
            // 
            // gvcNewStoreCode
            // 
            this.gvcNewStoreCode.Caption = "新储位";
            this.gvcNewStoreCode.FieldName = "NewStorerCode";
            this.gvcNewStoreCode.Name = "gvcNewStoreCode";
            this.gvcNewStoreCode.Visible = true;
            this.gvcNewStoreCode.VisibleIndex = 7;
            this.gvcNewStoreCode.Width = 109;
            // 
            // gvcUpQty
            // 
            this.gvcUpQty.Caption = "上架数量";
            this.gvcUpQty.FieldName = "UpQty";
            this.gvcUpQty.Name = "gvcUpQty";
            this.gvcUpQty.Visible = true;
            this.gvcUpQty.VisibleIndex = 8;
            this.gvcUpQty.Width = 97;
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.labelControl1);
            this.xtraScrollableControl2.Controls.Add(this.lblCurStatus);
            this.xtraScrollableControl2.Controls.Add(this.btnStorer);
            this.xtraScrollableControl2.Controls.Add(this.txtStorerCode);
            this.xtraScrollableControl2.Controls.Add(this.lblStorerCode);
            this.xtraScrollableControl2.Controls.Add(this.BtnAddQty);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(841, 47);
            this.xtraScrollableControl2.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(95, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 36;
            this.labelControl1.Text = "(F4)";
            // 
            // lblCurStatus
            // 
            this.lblCurStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblCurStatus.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurStatus.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblCurStatus.Appearance.Options.UseBackColor = true;
            this.lblCurStatus.Appearance.Options.UseFont = true;
            this.lblCurStatus.Appearance.Options.UseForeColor = true;
            this.lblCurStatus.Location = new System.Drawing.Point(380, 11);
            this.lblCurStatus.Name = "lblCurStatus";
            this.lblCurStatus.Size = new System.Drawing.Size(76, 25);
            this.lblCurStatus.TabIndex = 7;
            this.lblCurStatus.Text = "当前状态";
            // 
            // btnStorer
            // 
            this.btnStorer.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStorer.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.btnStorer.Appearance.Options.UseFont = true;
            this.btnStorer.Appearance.Options.UseForeColor = true;
            this.btnStorer.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.btnStorer.Location = new System.Drawing.Point(475, 9);
            this.btnStorer.Name = "btnStorer";
            this.btnStorer.Size = new System.Drawing.Size(203, 30);
            this.btnStorer.TabIndex = 6;
            this.btnStorer.Text = "正在下架(F8)";
            // 
            // txtStorerCode
            // 
            this.txtStorerCode.EditValue = "";
            this.txtStorerCode.Location = new System.Drawing.Point(138, 8);
            this.txtStorerCode.Name = "txtStorerCode";
            this.txtStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtStorerCode.Size = new System.Drawing.Size(232, 32);
            this.txtStorerCode.TabIndex = 2;
            // 
            // lblStorerCode
            // 
            this.lblStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStorerCode.Appearance.Options.UseFont = true;
            this.lblStorerCode.Location = new System.Drawing.Point(15, 11);
            this.lblStorerCode.Name = "lblStorerCode";
            this.lblStorerCode.Size = new System.Drawing.Size(76, 25);
            this.lblStorerCode.TabIndex = 0;
            this.lblStorerCode.Text = "下架储位";
            // 
            // FrmWMS_MaterialStoreMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 572);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialStoreMove";
            this.Text = "货品储位调整";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.xtraScrollableControl3.ResumeLayout(false);
            this.xtraScrollableControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaterialShortName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaterialCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSizeCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
