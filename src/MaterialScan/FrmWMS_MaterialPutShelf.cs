/*
 * Drives a put-away screen. The user chooses a wave bill, scans a temporary location and item
 * barcodes to build a quantity, then scans a target location to post one put-away log record.
 * SetProjectBillNo loads the wave's log into dtAllPutSelfLog, and txtTmpStorerCode_KeyPress
 * filters its DefaultView into the grid. A barcode scan goes through SetBarCode and
 * LocateMaterialID, which focus the matching log row and make it CurPutSelfRow. BtnOK_Click runs
 * CheckData, asks for confirmation and calls SaveBill, which fills objBill and, on success, adds
 * the posted quantity to the row's InQty. The material, location and current-row fields are shared
 * by all handlers, and ClearValue resets them after each save or failed scan.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FrmPUB;
using CommonCls;
using DevExpress.XtraGrid.Columns;
using FacBill;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// Builds on the scan base form and uses its lblMessageBox, lblStatus, BtnOK, pnlBottom and key
    /// handling. Most of its work happens in event handlers wired up in InitControl.
    /// </summary>
    public class FrmWMS_MaterialPutShelf : FrmWMS_ScanBase
    {
        #region Form Fields
        //是否需要获取待上架的日志行当前记录
        private bool IsGetLogRow = true;
        /// <summary>
        /// True means each scan adds one and each save posts a positive quantity. False, toggled by
        /// F5 or BtnAddQty, makes a scan subtract one and a save post a negative quantity. The flag
        /// flips back to true after one scan in SetBarCode or one successful save in BtnOK_Click.
        /// </summary>
        private bool IsAddQty = true;
        //自动设置数量
        private bool IsAutoQty = true;

        private DevExpress.XtraEditors.XtraScrollableControl pnlBillNo;
        private DevExpress.XtraEditors.XtraScrollableControl pnlBarCode;

        private bool isInit = true;

        /// <summary>
        /// Module code used for the wave list query, the bill object, the new LogID and the
        /// BillTypeID column of every saved record.
        /// </summary>
        private string billModuleCode = "Wms_PutShelfLog";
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


        /// <summary>
        /// Bill number of the loaded wave. The Enter handler compares against it and reloads the
        /// log only when a different number is entered.
        /// </summary>
        private string ProBillNo = string.Empty;

        /// <summary>
        /// Identity of the item being put away. It is filled from a focused grid row or a barcode
        /// lookup, copied into the saved record by SaveBill and emptied by ClearValue; MaterialCode
        /// being empty blocks CheckData.
        /// </summary>
        private string MaterialCode = string.Empty;
        private string MaterialID = string.Empty;
        private string MaterialShortName = string.Empty;
        private string SizeID = string.Empty;
        private string SizeName = string.Empty;
        private string UnitID = string.Empty;
        private string BarCode = string.Empty;

        /// <summary>
        /// The temporary source location, the planned location taken from the log row, and the
        /// target location actually scanned. StorerID and StorerCode are set only by
        /// LocateStorerCode.
        /// </summary>
        private string TmpStorerID = string.Empty;
        private string TmpStorerCode = string.Empty;
        private string ExpStorerID = string.Empty;
        private string ExpStorerCode = string.Empty;
        private string StorerID = string.Empty;
        private string StorerCode = string.Empty;

        /// <summary>
        /// Category IDs of the item. CheckData compares them with the same columns of the target
        /// location to warn about a mismatch.
        /// </summary>
        private string CardID = string.Empty;
        private string KindID = string.Empty;
        private string ModelID = string.Empty;
        private string SeasonID = string.Empty;

        /// <summary>
        /// Grid over the log view. Its column field names, such as Qty, InQty and PutShelfQty, are
        /// the log table columns that the handlers read and write.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPutShelfQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcInQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcTmpStorerCode;
        /// <summary>
        /// Wave selector. Its DataSource is a DataView whose Table is searched by BillNo in
        /// InitProjectBillNo and in the Enter handler.
        /// </summary>
        private DevExpress.XtraEditors.GridLookUpEdit gluProjectBillNo;
        private GridView gridLookUpEdit1View;

        /// <summary>
        /// dtAllPutSelfLog holds the whole wave's log. dtPutSelfLog is what the grid shows: the
        /// same table, either unfiltered or with its DefaultView filtered to one temporary location.
        /// </summary>
        private DataTable dtAllPutSelfLog = null;
        private DataTable dtPutSelfLog = null;

        //当前码盘记录
        private DataRow CurPutSelfRow = null;
        
        //按货品上架
        protected Fac_Bill_1Table objBill = null; 
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lblTmpStorerCode;
        private DevExpress.XtraEditors.TextEdit txtTmpStorerCode;
        private GridColumn gvcExpStorerCode;
        private TextEdit txtExpQty;
        private LabelControl lblExpQty;
        private LabelControl lblMaterialinfo;
        private SimpleButton BtnQty;
        public ImageList imageList1;
        private SimpleButton BtnSelMaterial;
        public SimpleButton BtnExpStorer;
        

        private IContainer components;
        #endregion 

        #region Form Init
        /// <summary>
        /// Builds the controls, applies the texts and wiring, then creates the bill object. The
        /// save-check callback is attached only when the bill object has none.
        /// </summary>
        public FrmWMS_MaterialPutShelf()
        {
            this.isInit = true;

            InitializeComponent();
            this.InitLanguage();      //多语言处理
            this.InitControl();


            this.objBill = new Fac_Bill_1Table(this.billModuleCode);
            if (this.objBill.PostBillCheck == null)
                this.objBill.PostBillCheck = new Fac_Bill_Base.PostBillCheckData(this.SetSaveCheckResult);

        }

        /// <summary>
        /// Same setup as the parameterless constructor, but it preselects the given wave before
        /// objBill is created. InitProjectBillNo therefore works only with the lookup list and the
        /// grid.
        /// </summary>
        public FrmWMS_MaterialPutShelf(string _ProjectBillNo)
        {
            this.isInit = true;

            InitializeComponent();
            this.InitLanguage();      //多语言处理
            this.InitControl();

            this.InitProjectBillNo(_ProjectBillNo);

            this.objBill = new Fac_Bill_1Table(this.billModuleCode);
            if (this.objBill.PostBillCheck == null)
                this.objBill.PostBillCheck = new Fac_Bill_Base.PostBillCheckData(this.SetSaveCheckResult);
        }

        /// <summary>
        /// Searches the lookup's data source that InitControl filled. A match fills the editor and
        /// loads the wave; otherwise a message is shown and the method returns before
        /// IsShowWmsDialog is set.
        /// </summary>
        private void InitProjectBillNo(string _ProjectBillNo)
        { 
            DataTable dtBill = (this.gluProjectBillNo.Properties.DataSource as DataView).Table;
            if (dtBill != null && dtBill.Rows.Count > 0)
            {
                DataRow[] drs = dtBill.Select(" BillNo = '" + _ProjectBillNo + "' ");
                if (drs.Length > 0)
                {
                    this.gluProjectBillNo.Text = _ProjectBillNo;
                    this.SetProjectBillNo(drs[0]);
                }
                else
                {
                    HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    return;
                }
            }
            else
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                return;
            }

            // Reached only when the wave was found, because both failure branches return first.
            IsShowWmsDialog = "1";
        }

        /// <summary>
        /// The status text is set after the base form has loaded, because SetStatusText measures
        /// the text and resizes the status panel.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //设置状态文本
            this.SetStatusText();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
        }

        /// <summary>
        /// Focuses the first step still open: the wave field when none is chosen, the temporary
        /// location if it can still be typed, otherwise the barcode field.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
                this.gluProjectBillNo.Focus();
            else
            {
                if (this.txtTmpStorerCode.Enabled)
                    this.txtTmpStorerCode.Focus();
                else
                    this.txtBarCode.Focus();
            }
        }

        protected override void InitControl()
        {
            base.InitControl();

            this.lblMaterialinfo.Text = "";

            //设置窗体大小
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }

            this.BtnAddQty.Click += new System.EventHandler(this.BtnAddQty_Click);
            this.BtnQty.Click += new EventHandler(BtnQty_Click);

            // The wave list holds the bills for this module and the current person.
            // InitProjectBillNo and the Enter handler search this same list.
            DataTable dtBill = WMS_ScanParam.GetProjectBill(this.billModuleCode, WMS_ScanParam.PersonnelID);
            CommonCls.FrmPublic.SetLookUpEdit(dtBill, "", this.gluProjectBillNo, "BillNo", "BillNo", "BillNo", false, this.lblProjectNo.Text, "100");
            this.gluProjectBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.gluProjectBillNo_CloseUp);
            this.gluProjectBillNo.KeyDown += new KeyEventHandler(gluProjectBillNo_KeyDown);

            this.BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);
            this.BtnExpStorer.Click += new EventHandler(BtnExpStorer_Click);

            this.txtBarCode.Enter += new EventHandler(this.txtBarCode_Enter);
            this.txtBarCode.KeyPress += new KeyPressEventHandler(txtBarCode_KeyPress);
            this.txtTmpStorerCode.KeyPress += new KeyPressEventHandler(txtTmpStorerCode_KeyPress);
            this.txtStorerCode.KeyPress += new KeyPressEventHandler(txtStorerCode_KeyPress);
            this.txtQty.KeyPress += new KeyPressEventHandler(txtQty_KeyPress);
 
            // Row focus drives the inputs. Leaving a row drops its in-progress PutShelfQty, and
            // entering a row loads its values into the fields.
            this.gvDetail.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvDetail_FocusedRowChanged);
            this.gvDetail.BeforeLeaveRow += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.gvDetail_BeforeLeaveRow);

            // The grid is read-only. Quantities change only through the input fields, the quantity
            // dialog and SaveBill.
            this.gvDetail.OptionsBehavior.Editable = false;

            this.gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcQty.DisplayFormat.FormatString = "n0";

            this.gvcInQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcInQty.DisplayFormat.FormatString = "n0";

            this.gvcPutShelfQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcPutShelfQty.DisplayFormat.FormatString = "n0";

            //刷新储位缓存 
            FacPUB.BaseData.RefreshData("Storer");

            // The planned-location column stays hidden. The planned location of the current row is
            // shown in txtExpStorerCode instead.
            this.gvcExpStorerCode.Visible = false;

            CommonCls.HKControlSet.SetMaskProperty(this.txtQty, 0, 1, 0);
            CommonCls.HKControlSet.SetMaskProperty(this.txtExpQty, 0, 1, 0);

            // Footer totals for the three quantity columns, so the sum of pending, in-progress and
            // confirmed quantities for the visible rows is always shown.
            CommonCls.FuncLib.SetGridFoot(this.gvDetail, "PutShelfQty", 1,0);
            CommonCls.FuncLib.SetGridFoot(this.gvDetail, "Qty", 1, 0);
            CommonCls.FuncLib.SetGridFoot(this.gvDetail, "InQty", 1, 0);
        }

        /// <summary>
		/// 多语言处理
		/// </summary>
        protected override void InitLanguage()
        {
            base.InitLanguage();

            // Every caption comes from the resource lookup and replaces the fixed texts set at
            // build time.
            this.Text = FrmWMS_GetRes.GetInfo("MaterialPutShelfTitle");

            this.lblCaption.Text = FrmWMS_GetRes.GetInfo("MaterialPutShelfTitle");

            // The grid captions for the temporary and planned locations reuse these label resource
            // keys, so the labels and the columns read the same.
            this.lblTmpStorerCode.Text = FrmWMS_GetRes.GetInfo("MaterialPutShelf0"); 
            this.lblExpStorerCode.Text = FrmWMS_GetRes.GetInfo("MaterialPutShelf1"); 
            this.lblStorerCode.Text = FrmWMS_GetRes.GetInfo("MaterialPutShelf2"); 
    		this.lblQty.Text = FrmWMS_GetRes.GetInfo("PutSelftQty"); 
            this.lblExpQty.Text = FrmWMS_GetRes.GetInfo("PutShelfExpQty"); 

            // The key hints appended to the buttons match the shortcuts handled in Form_KeyDown.
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("PutShelfConfirm") + "(F12)";
            this.BtnSelMaterial.Text = FrmWMS_GetRes.GetInfo("WmsLookupMaterial2") + "(F6)";

            this.gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            this.gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            this.gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            this.gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            this.gvcTmpStorerCode.Caption = FrmWMS_GetRes.GetInfo("MaterialPutShelf0");
            this.gvcExpStorerCode.Caption = FrmWMS_GetRes.GetInfo("MaterialPutShelf1");
            this.gvcQty.Caption = FrmWMS_GetRes.GetInfo("PrePutSelftQty"); 
            this.gvcInQty.Caption = FrmWMS_GetRes.GetInfo("HasPutSelftQty2"); 
            this.gvcPutShelfQty.Caption = FrmWMS_GetRes.GetInfo("PutSelftQty2"); 

            this.lblProjectNo.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec1");
        }

        #endregion

        #region 波次
        /// <summary>
        /// 回车加载波次信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gluProjectBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // On Enter the wave is checked in three steps: it must not be empty, it must be valid
            // for put-away, and it must be in this user's lookup list. Only a number different
            // from ProBillNo reloads the log, so pressing Enter again keeps the current filter and
            // row.
            if (e.KeyCode == Keys.Return)
            {
                this.lblMessageBox.Text = "";

                if (this.gluProjectBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.IsEmpty));
                    this.gluProjectBillNo.Focus();
                }
                else
                {
                    // On failure, CheckProjectBillNoIsExists has already cleared the screen, so a
                    // return is enough here.
                    if (!this.CheckProjectBillNoIsExists())
                        return;

                    DataRow[] drs = (this.gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + WMS_ScanParam.SF(this.gluProjectBillNo.Text.Trim()) + "' ");
                    // The wave passed the put-away check but is not in this user's list, so the
                    // screen is cleared and the entry is refused.
                    if (drs.Length == 0)
                    {
                        this.ClearAllData();
                        WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                        return;
                    }
                    if (drs[0]["BillNo"].ToString() != this.ProBillNo)
                        this.SetProjectBillNo(drs[0]);

                    this.txtBarCode.Focus();
                }
            }
        }

        /// <summary>
        /// 选择波次后自动获取波次内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gluProjectBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            this.lblMessageBox.Text = "";

            // Only a close that commits a value goes on. Cancel, Immediate and ButtonClick closes
            // leave the current wave unchanged.
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.ButtonClick)
                return;

            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit editor = sender as DevExpress.XtraEditors.GridLookUpEdit;
                // The key value is mapped to the popup view's row, so SetProjectBillNo receives
                // the whole DataRow rather than only the bill number.
                int intRow = editor.Properties.GetIndexByKeyValue(e.Value);
                DataRow dr = editor.Properties.View.GetDataRow(editor.Properties.View.GetRowHandle(intRow));
                if (dr != null)
                {
                    this.SetProjectBillNo(dr);
                }
            }
        }

        /// <summary>
        /// Loads a wave by reading its Classify and InRule flags, fetching the put-away log for
        /// that combination and resetting the inputs. When both flags are "0", the whole log is
        /// shown at once and the temporary location is fixed. Otherwise the grid stays empty until
        /// a temporary location is scanned and filters the log.
        /// </summary>
        private void SetProjectBillNo(DataRow dr)
        { 
            if(dr != null)
            {
                this.ProBillNo = dr["BillNo"].ToString();

                StringBuilder sbSql = new StringBuilder();
                string sClassify = string.Empty;
                string sInRule = string.Empty;

                // The quote doubling keeps an apostrophe in the bill number inside the SQL
                // literal. Rows[0] is read without a count check, so the wave must have a row in
                // Wms_PickTaskMaster.
                sbSql.Append("Select Classify,InRule From Wms_PickTaskMaster Where CompanyID='" + FacPUB.SysParam.Company + "' And BillNo='" + this.ProBillNo.Replace("'", "''") + "'");
                DataTable dtMaster = FacPUB.Wordbook.ExecutQuery(sbSql.ToString());
                sClassify = dtMaster.Rows[0]["Classify"].ToString().Trim();
                sInRule = dtMaster.Rows[0]["InRule"].ToString().Trim();

                this.dtAllPutSelfLog = WMS_ScanParam.GetPutShelfMaterialDetail(ProBillNo, sClassify, sInRule);

                // Clearing first means no row from the previous wave stays current while the grid
                // is rebound.
                this.ClearValue();

                if (sClassify == "0" && sInRule == "0")
                {
                    // The flag is lowered around the binding, so the focus change the binding
                    // causes does not load the first log row into the inputs.
                    IsGetLogRow = false;
                    this.dtPutSelfLog = this.dtAllPutSelfLog;
                    this.grdDetail.DataSource = this.dtPutSelfLog.DefaultView;
                    IsGetLogRow = true;

                    // In this mode the first location of kind "0" in the WMS stock becomes the
                    // temporary location for every entry of the wave.
                    DataTable dtClassUp = WMS_ScanParam.GetStoreData("And StockID='" + FacPUB.SysParam.WmsStockID + "' And StorerKind='0'");
                    if (dtClassUp != null && dtClassUp.Rows.Count > 0)
                    {
                        this.txtTmpStorerCode.Text = dtClassUp.Rows[0]["StorerCode"].ToString().Trim();
                        this.TmpStorerID = dtClassUp.Rows[0]["StorerID"].ToString().Trim();
                        this.TmpStorerCode = dtClassUp.Rows[0]["StorerCode"].ToString().Trim();
                    }
                    // The location field is locked, so LocateTmpStorerCode skips its StorerKind
                    // "1" check for this fixed location.
                    this.txtTmpStorerCode.Enabled = false;
                }
                else
                {
                    // The grid stays unbound until txtTmpStorerCode_KeyPress filters the log to
                    // one location.
                    this.grdDetail.DataSource = null;
                    this.txtTmpStorerCode.Text = string.Empty;
                    this.txtTmpStorerCode.Enabled = true;
                    this.txtTmpStorerCode.Focus();
                }

                this.gvDetail.BestFitColumns();
            } 
        }
        #endregion

        #region 选择
        //选择货品上架
        private void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            // A wave and a valid temporary location are needed before the item picker opens. The
            // barcode of the chosen row is then handled exactly like a scanned one by SetBarCode.
            if (!this.CheckTextEmpty())
                return;

            if (!this.CheckProjectBillNoIsExists())
                return;

            if (!this.LocateTmpStorerCode())
                return;

            FrmWMS_LookupMaterial frm = new FrmWMS_LookupMaterial();

            try
            {
                //选择一行后返回
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.txtBarCode.Text = frm.drResult["BarCode"].ToString();
                    this.SetBarCode();
                }
                else
                    return;
            }
            finally
            {
                // The dialog is disposed on both paths, including the early return on cancel.
                frm.Dispose();
                frm = null;
            }
        }

        private void BtnExpStorer_Click(object sender, EventArgs e)
        {
            // Copies the planned location into the target field and confirms. CheckData therefore
            // still validates it like a scanned location, including the kind "2" check.
            this.txtStorerCode.Text = this.txtExpStorerCode.Text; 
            this.BtnOK_Click(sender, e); 
        }
        #endregion 

        #region 确认上架
        /// <summary>
        /// Confirmation flow: CheckData validates the entry, a dialog shows the quantity, and
        /// SaveBill posts it. After a successful save the inputs are cleared and subtract mode, if
        /// it is on, switches back to add. After a cancel, focus returns to the target location for
        /// another try.
        /// </summary>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            base.BtnOK_Click(sender, e);

            this.lblMessageBox.Text = ""; 
            
            if (!this.CheckData())
                return;
            
            //询问是否执行当前操作
            FrmWMS_ScanConfirm frm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("PutShelfConfirm"), FrmWMS_GetRes.GetInfo("PutShelfConfirmQty") + this.txtQty.Text.Trim());
            DialogResult dr = frm.ShowDialog();

            if (dr == DialogResult.OK)
            {
                if (this.SaveBill())
                {
                    this.ClearValue();
                    if (!this.IsAddQty)
                    {
                        this.BtnAddQty_Click(this.BtnAddQty, e);
                    }
                }
            }
            else
            {
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
            }
        }
        #endregion 

        #region
        /// <summary>
        /// txtQty is read-only, so this dialog lets the user enter a quantity directly instead of
        /// counting scans. The value replaces txtQty and is copied into the current row's
        /// PutShelfQty, if a row is current.
        /// </summary>
        private void BtnQty_Click(object sender, EventArgs e)
        {
            this.lblMessageBox.Text = "";

            FrmWMS_MaterialStyleRecUnitQty frm = new FrmWMS_MaterialStyleRecUnitQty(FrmWMS_GetRes.GetInfo("PutShelfQty"), FrmWMS_GetRes.GetInfo("PutShelfQty"), "0");
            DialogResult dr = frm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                this.txtQty.Text = frm.SelBoxUnitQty.ToString(); 
                if (this.CurPutSelfRow != null) this.CurPutSelfRow["PutShelfQty"] = Common.ToDecimal(this.txtQty.Text);

                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
            }
        }

        /// <summary>
        /// Switches between add and subtract mode. Image index 1 marks add and 0 marks subtract.
        /// Other handlers call it to switch subtract mode back after one scan or save.
        /// </summary>
        private void BtnAddQty_Click(object sender, EventArgs e)
        {
            this.lblMessageBox.Text = "";

            if (this.IsAddQty)
            {
                this.BtnAddQty.ImageIndex = 0;
                this.IsAddQty = false;
            }
            else
            {
                this.BtnAddQty.ImageIndex = 1;
                this.IsAddQty = true;
            }
        }
        #endregion

        #region 保存数据
        /// <summary>
        /// Posts one log record for CurPutSelfRow with a signed quantity: positive in add mode,
        /// negated in subtract mode. The LogID is the company's next max code for this module. Only
        /// a result of "0" updates the local row, so InQty 3 with a subtract-mode save of 2 becomes
        /// 1, while a failed save leaves it at 3.
        /// </summary>
        private bool SaveBill()
        {
            if (this.CurPutSelfRow != null)
            {
                objBill.InitBill(true);
                decimal dQty = Common.ToDecimal(this.txtQty.Text.Trim());
                if (!this.IsAddQty)
                {
                    dQty = -dQty;
                }

                string sMaxCode = FacPUB.Wordbook.GetMaxCodeByCompany(FacPUB.SysParam.Company, this.billModuleCode, 1, 10);

                objBill.MastTable.Rows[0]["CompanyID"] = FacPUB.SysParam.Company;
                objBill.MastTable.Rows[0]["LogID"] = sMaxCode;
                objBill.MastTable.Rows[0]["BillTypeID"] = this.billModuleCode;
                objBill.MastTable.Rows[0]["StockID"] = WMS_ScanParam.StockID;
                objBill.MastTable.Rows[0]["MaterialID"] = this.MaterialID;
                objBill.MastTable.Rows[0]["MaterialCode"] = this.MaterialCode;
                objBill.MastTable.Rows[0]["MaterialShortName"] = this.MaterialShortName;
                objBill.MastTable.Rows[0]["UnitID"] = this.UnitID;
                objBill.MastTable.Rows[0]["SizeID"] = this.SizeID;
                objBill.MastTable.Rows[0]["BarCode"] = this.BarCode;
                objBill.MastTable.Rows[0]["Qty"] = dQty;
                objBill.MastTable.Rows[0]["WaveBillNo"] = this.ProBillNo;
                // WaveSequence ties the record to one log line, because the same item can appear
                // on several lines of a wave at one location.
                objBill.MastTable.Rows[0]["WaveSequence"] = this.CurPutSelfRow["Sequence"].ToString().Trim();
                objBill.MastTable.Rows[0]["TmpStorerID"] = this.TmpStorerID;
                objBill.MastTable.Rows[0]["TmpStorerCode"] = this.TmpStorerCode;
                objBill.MastTable.Rows[0]["ExpStorerID"] = this.ExpStorerID;
                objBill.MastTable.Rows[0]["ExpStorerCode"] = this.ExpStorerCode;
                objBill.MastTable.Rows[0]["StorerID"] = this.StorerID;
                objBill.MastTable.Rows[0]["StorerCode"] = this.StorerCode;
                objBill.MastTable.Rows[0]["PersonnelID"] = WMS_ScanParam.PersonnelID;
                objBill.MastTable.Rows[0]["Operator"] = FacPUB.SysParam.UserID;
                objBill.MastTable.Rows[0]["OperatorName"] = FacPUB.SysParam.UserName;
                objBill.MastTable.Rows[0]["ModifyDTM"] = FacPUB.SysParam.LongServerDate;

                // Any result other than "0" counts as failure. The row keeps its InQty, and
                // BtnOK_Click leaves the inputs as they are.
                string errorInfo = objBill.SaveBill();

                if (errorInfo == "0")
                {
                    // The target location is kept on the row and its in-progress count is reset,
                    // so the grid shows the confirmed quantity in InQty only.
                    this.CurPutSelfRow["StorerID"] = this.StorerID;
                    this.CurPutSelfRow["StorerCode"] = this.StorerCode;
                    this.CurPutSelfRow["PutShelfQty"] = 0;
                    this.CurPutSelfRow["InQty"] = Common.ToDecimal(this.CurPutSelfRow["InQty"]) + dQty;
                    
                    // EndEdit runs on both paths, so the pending edits to the row, including
                    // PutShelfQty, are committed either way.
                    this.CurPutSelfRow.EndEdit();

                    return true;
                }
                else
                {
                    this.CurPutSelfRow.EndEdit();

                    return false;
                }
            }
            else
                return false;
        }
        #endregion

        #region 设置界面的显示效果

        /// <summary>
        /// 设置状态文本信息
        /// </summary>
        protected override void SetStatusText()
        {
            this.lblStatus.Text = string.Format(FrmWMS_GetRes.GetInfo("StatusListCaption"), WMS_ScanParam.StockName, WMS_ScanParam.PersonnelName) + " | Alt + C :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec17");

            // 根据状态条中控件大小调整栏位
            System.Windows.Forms.Label lblSizeTemp = new System.Windows.Forms.Label();
            lblSizeTemp.Font = this.lblStatus.Font;
            lblSizeTemp.Text = this.lblStatus.Text;
            lblSizeTemp.Visible = false;
            this.pnlBottom.Controls.Add(lblSizeTemp);

            // AutoSize is switched on after the hidden label has its font and text and sits on the
            // bottom panel, so Size.Width gives the measured text width.
            lblSizeTemp.AutoSize = true;
            // Text wider than the 872-pixel form gets a 40-pixel status bar with a 35-pixel label
            // so it can wrap; shorter text gets 23 and 17. The label is 15 pixels narrower than
            // the panel in both cases.
            if (lblSizeTemp.Size.Width > 872)
            {
                this.pnlStatus.Size = new Size(872, 40);
                this.lblStatus.Size = new Size(this.pnlStatus.Size.Width - 15, 35);
            }
            else
            {
                this.pnlStatus.Size = new Size(872, 23);
                this.lblStatus.Size = new Size(this.pnlStatus.Size.Width - 15, 17);
            }

            lblSizeTemp = null;
        }
        #endregion 

        #region 单身记录
        private void gvDetail_BeforeLeaveRow(object sender, RowAllowEventArgs e)
        {
            // Negative handles are not data rows and are ignored. For a data row, the current
            // row's in-progress count is dropped, so PutShelfQty shows a value only on the row
            // being worked on.
            if (e.RowHandle >= 0)
            {
                if (this.CurPutSelfRow != null) this.CurPutSelfRow["PutShelfQty"] = 0;
            }
        }

        /// <summary>
        /// Loads the focused log row into the inputs: locations, barcode, item text, planned
        /// location, and the remaining quantity Qty minus InQty, floored at 0 (Qty 5 and InQty 7
        /// show 0). Item master data supplies UnitID and the category IDs; without it the inputs
        /// are cleared and no row becomes current. It is also called directly with null arguments,
        /// so it reads only the view.
        /// </summary>
        private void gvDetail_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (this.gvDetail.FocusedRowHandle < 0)
            { 
                return;
            }
            else
            {
                // ClearValue runs even when the row is then skipped, so every row change resets
                // the quantity to 0 and drops the previous current row.
                this.ClearValue();

                //不需要自动获取当前行
                if (!IsGetLogRow)
                {
                    IsGetLogRow = true;
                    return;
                }

                DataRow dr = this.gvDetail.GetDataRow(this.gvDetail.FocusedRowHandle);
                if (dr != null)
                {
                    this.TmpStorerID = dr["TmpStorerID"].ToString();
                    this.TmpStorerCode = dr["TmpStorerCode"].ToString();
                    this.txtTmpStorerCode.Text = this.TmpStorerCode;
                   
                    this.BarCode = dr["BarCode"].ToString();
                    this.txtBarCode.Text = this.BarCode;

                    this.MaterialCode = dr["MaterialCode"].ToString();
                    this.MaterialID = dr["MaterialID"].ToString();
                    this.MaterialShortName = dr["MaterialShortName"].ToString();
                    this.SizeID = dr["SizeID"].ToString();
                    this.SizeName = dr["SizeName"].ToString();
                    this.lblMaterialinfo.Text = FrmWMS_GetRes.GetInfo("MaterialCode") + ": " + this.MaterialCode + "  " + this.SizeName + "  " + this.MaterialShortName;

                    this.ExpStorerID = dr["ExpStorerID"].ToString();
                    this.ExpStorerCode = dr["ExpStorerCode"].ToString();
                    this.txtExpStorerCode.Text = this.ExpStorerCode;
                    if (Common.ToDecimal(dr["Qty"]) - Common.ToDecimal(dr["InQty"]) > 0)
                    {
                        this.txtExpQty.Text = (Common.ToDecimal(dr["Qty"]) - Common.ToDecimal(dr["InQty"])).ToString(); 
                    }
                    else
                    {
                        this.txtExpQty.Text = "0"; 
                    }
                    

                    //导入货品资料
                    DataTable dtMaterial = WMS_ScanParam.GetMaterialData(this.MaterialID, this.SizeID);
                    if (dtMaterial.Rows.Count > 0)
                    {
                        this.UnitID = dtMaterial.Rows[0]["UnitID"].ToString();
                        this.CardID = dtMaterial.Rows[0]["CardID"].ToString();
                        this.KindID = dtMaterial.Rows[0]["KindID"].ToString();
                        this.ModelID = dtMaterial.Rows[0]["ModelID"].ToString();
                        this.SeasonID = dtMaterial.Rows[0]["SeasonID"].ToString();
                    }
                    else
                    {
                        this.ClearValue();
                        return;//不能继续操作
                    }

                    // The row becomes current only after its item data was found. It takes the
                    // current txtQty, which is 0 after the ClearValue above, into PutShelfQty.
                    this.CurPutSelfRow = dr;
                    if (this.CurPutSelfRow != null) this.CurPutSelfRow["PutShelfQty"] = Common.ToDecimal(this.txtQty.Text);
                }
            }
        }
        #endregion

        #region 输入信息
        private void txtBarCode_Enter(object sender, EventArgs e)
        {
        }

        private void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {  
            // Enter re-validates the temporary location first, because a scan is matched only
            // against log rows of that location. An empty grid just clears the field.
            if (e.KeyChar == (char)13)
            {   
                this.lblMessageBox.Text = "";

                if (!this.LocateTmpStorerCode())
                    return;

                if (this.gvDetail.RowCount <= 0)
                {
                    this.txtBarCode.Text = string.Empty;
                    this.txtBarCode.Focus();
                }
                else if (this.txtBarCode.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.IsEmpty));
                    this.txtBarCode.Focus();
                }
                else
                    this.SetBarCode();
            }
        }

         /// <summary>
        /// 输入条码
        /// </summary>
        private void SetBarCode()
        {
            // A barcode that differs from the one being counted is refused in auto mode, so one
            // entry never mixes two items. BarCode is empty after ClearValue, so the first scan of
            // an entry always passes.
            if (this.BarCode != string.Empty && this.BarCode.ToUpper() != this.txtBarCode.Text.Trim().ToUpper())
            {
                if (IsAutoQty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("PutShelfChangeBarCode3"));
                    this.txtBarCode.Text = "";
                    this.txtStorerCode.Focus();

                    return;
                }
                else
                {
                    this.txtQty.Text = "1";

                }
            }

            this.lblMaterialinfo.Text = ""; 

            // The lookup is by wave and barcode. When a barcode matches several items, the first
            // one with a log row at the current temporary location is taken.
            DataTable dtBarCode = WMS_ScanParam.GetMaterialData(this.ProBillNo, 1, this.txtBarCode.Text.Trim().Replace("'", "''"));

            if (dtBarCode.Rows.Count > 0)
            {
                DataRow dr = null;
                if (dtBarCode.Rows.Count == 1)
                {
                    dr = dtBarCode.Rows[0];
                }
                else
                {
                    DataRow drMaterial = null;
                    for (int i = 0; i < dtBarCode.Rows.Count; i++)
                    {
                        // LocateMaterialID also focuses the matching grid row and sets
                        // CurPutSelfRow, so this search already moves the grid.
                        drMaterial = this.LocateMaterialID(this.TmpStorerID, dtBarCode.Rows[i]["MaterialID"].ToString().Trim(), dtBarCode.Rows[i]["SizeID"].ToString().Trim());

                        if(drMaterial != null)
                        {
                            dr = dtBarCode.Rows[i];
                            break;
                        }
                    }
                }

                if (dr != null)
                {

                    this.CardID = dr["CardID"].ToString();
                    this.KindID = dr["KindID"].ToString();
                    this.ModelID = dr["ModelID"].ToString();
                    this.SeasonID = dr["SeasonID"].ToString();

                    this.MaterialCode = dr["MaterialCode"].ToString();
                    this.MaterialID = dr["MaterialID"].ToString();
                    this.MaterialShortName = dr["MaterialShortName"].ToString();
                    this.SizeID = dr["SizeID"].ToString();
                    this.SizeName = dr["SizeName"].ToString();
                    this.UnitID = dr["UnitID"].ToString();
                    this.BarCode = dr["BarCode"].ToString();
                    this.lblMaterialinfo.Text = FrmWMS_GetRes.GetInfo("MaterialCode") + ": " + this.MaterialCode + "  " + this.SizeName + "  " + this.MaterialShortName;

                    // Picks the log row for the item and makes it current. If this moves the focus
                    // to another row, FocusedRowChanged clears the inputs and reloads them from
                    // that row, so the count below restarts from 0; scanning the same row again
                    // keeps counting.
                    DataRow drLocate = this.LocateMaterialID(this.TmpStorerID, this.MaterialID, this.SizeID);
                    if (drLocate == null)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("WaveBillNotExistsMaterialCode"));
                        this.ClearValue();
                        return;
                    }

                    if (IsAutoQty)
                    {
                        // Each scan moves the count by one in the current direction, floored at 0.
                        // With txtQty 2, a scan gives 3 in add mode and 1 in subtract mode; 0 in
                        // subtract mode stays 0.
                        decimal dGridQty = 0;
                        decimal dAddQty = 1;
                        if (!this.IsAddQty)
                        {
                            dAddQty = -dAddQty;
                        }
                        if (!string.IsNullOrEmpty(this.txtQty.Text))
                        {
                            dGridQty = Convert.ToDecimal(this.txtQty.Text.Trim());
                        }
                        if (dGridQty + dAddQty >= 0)
                        {
                            this.txtQty.Text = (dGridQty + dAddQty).ToString();
                        }
                        else
                        {
                            this.txtQty.Text = "0";
                        }
                    }
                    
                    // The planned location and remaining quantity come from the located row, so
                    // they match the row chosen for this scan.
                    this.txtExpStorerCode.Text = drLocate["ExpStorerCode"].ToString();
                    if (Common.ToDecimal(drLocate["Qty"]) - Common.ToDecimal(drLocate["InQty"]) > 0)
                    {
                        this.txtExpQty.Text = (Common.ToDecimal(drLocate["Qty"]) - Common.ToDecimal(drLocate["InQty"])).ToString();
                    }
                    else
                    {
                        this.txtExpQty.Text = "0";
                    }

                    // The grid's in-progress column now shows the running count on the located
                    // row.
                    if (this.CurPutSelfRow != null) this.CurPutSelfRow["PutShelfQty"] = Common.ToDecimal(this.txtQty.Text);

                    // Stored here so LocateStorerCode can enforce the planned location for this
                    // entry.
                    this.ExpStorerID = drLocate["ExpStorerID"].ToString();
                    this.ExpStorerCode = drLocate["ExpStorerCode"].ToString();

                    PlayBeep();
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("WaveBillNotExistsMaterialCode"));
                    this.ClearValue();
                    return;
                }
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.LocateFail));
                this.ClearValue();
                return;
            }

            // Auto mode keeps focus on the barcode field for the next scan; otherwise the next
            // step is the target location.
            if (IsAutoQty)
            {
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
            }
            else
            {
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
            }

            // Subtract mode lasts for a single scan and is switched back to add here.
            if (!this.IsAddQty)
            {
                this.BtnAddQty_Click(this.BtnAddQty,null);
            }
        }

        private void txtTmpStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                this.lblMessageBox.Text = "";


                // A valid location narrows the log to its own rows. The filter is applied to the
                // DefaultView of the full log, so row edits made afterwards, such as InQty after
                // a save, also reach dtAllPutSelfLog.
                if (this.LocateTmpStorerCode())
                {
                    //按临存储位过滤
                    // A count not saved is dropped, so the full log keeps no quantity in progress.
                    if (this.CurPutSelfRow != null) this.CurPutSelfRow["PutShelfQty"] = 0;
                    this.dtPutSelfLog = this.dtAllPutSelfLog;
                    this.dtPutSelfLog.DefaultView.RowFilter = "TmpStorerID='" + this.TmpStorerID + "'";
                    this.dtPutSelfLog.DefaultView.Sort = "TmpStorerCode";

                    // Binding with the flag lowered stops the first visible row from loading on
                    // its own, so the count below decides how a row is chosen.
                    IsGetLogRow = false;
                    this.grdDetail.DataSource = this.dtPutSelfLog.DefaultView;
                    IsGetLogRow = true;

                    // With several rows at the location, the user must scan to pick one. With
                    // exactly one row it is loaded directly and its remaining quantity pre-fills
                    // txtQty, so Qty 10 and InQty 4 give 6.
                    if (this.dtPutSelfLog.DefaultView.Count > 1)
                    {
                        this.ClearValue();
                    }
                    else
                    {
                        // The event fired during binding was skipped, so the handler is called
                        // directly. It reads the focused row from the view and does not use its
                        // arguments.
                        this.gvDetail_FocusedRowChanged(null,null);
                        this.txtQty.Text = this.txtExpQty.Text;
                        if (this.CurPutSelfRow != null) this.CurPutSelfRow["PutShelfQty"] = Common.ToDecimal(this.txtQty.Text);
                    }
                    
                    this.gvDetail.BestFitColumns();


                    // A location with no log lines for this wave is reported after the rebind, so
                    // the grid is left empty and focus stays on the location field.
                    if (this.dtPutSelfLog.DefaultView.Count <= 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblTmpStorerCode.Text + FrmWMS_GetRes.GetInfo("TmpStorerNotExistsMaterialCode"));
                        this.txtTmpStorerCode.Focus();
                        this.txtTmpStorerCode.SelectAll();
                        return;
                    }

                    PlayBeep();
                    this.txtBarCode.Focus();
                }
                else
                {
                    // A rejected location clears the stored code and ID together with the field.
                    this.TmpStorerCode = "";
                    this.txtTmpStorerCode.Text = "";
                    this.TmpStorerID = "";
                    this.txtTmpStorerCode.Focus();
                }
            }
        }

        private void txtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                this.lblMessageBox.Text = ""; 
                // A valid target location confirms at once through BtnOK_Click, whose CheckData
                // runs LocateStorerCode again. An invalid one clears the target fields for a new
                // scan.
                if (this.LocateStorerCode())
                {
                    PlayBeep();

                    this.BtnOK_Click(sender, null);
                }
                else
                {
                    this.StorerCode = "";
                    this.StorerID = "";
                    this.txtStorerCode.Text = "";
                    this.txtStorerCode.Focus();
                }
            }
        }

        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Enter on the quantity only moves on to the target location; the typed value is
                // not copied into the row here.
                this.lblMessageBox.Text = ""; 
                PlayBeep();
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
            }
        }
        #endregion

        #region 界面数据变化
        /// <summary>
        /// 清空细项输入信息
        /// </summary>
        private void ClearValue()
        {
            // Resets everything that belongs to one entry but keeps the wave, the temporary
            // location and the grid. txtQty goes back to a read-only 0, and CurPutSelfRow goes to
            // null so nothing can be saved until a row is chosen again.
            txtBarCode.Text = "";
            this.lblMaterialinfo.Text = "";

            this.txtQty.Text = "0";
            this.txtQty.Properties.ReadOnly = true;
            this.txtQty.TabStop = false;
            txtStorerCode.Text = "";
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
            CurPutSelfRow = null;

            this.txtBarCode.Focus();
        }

        /// <summary>
        /// 手动清除所有数据
        /// </summary>
        protected override void ClearAllData()
        {
            // Clears the wave as well. The log table is emptied in place, which also empties the
            // grid bound to its view, and the temporary location is forgotten. ProBillNo is reset,
            // so entering the same wave again reloads it.
            this.gluProjectBillNo.Text = "";
            this.ProBillNo = "";
            if (this.dtPutSelfLog != null && this.dtPutSelfLog.Rows.Count > 0) this.dtPutSelfLog.Clear();
            this.gvDetail.BestFitColumns();
            this.ClearValue();
            this.gluProjectBillNo.Focus();
            this.txtTmpStorerCode.Text = "";
            this.TmpStorerID = "";
            this.TmpStorerCode = "";
        }
        #endregion

        #region 保存处理
        protected void SetSaveCheckResult(DataSet returnDataSet, ref string stateValue)
        {
            // Turns the check result into a state for the bill object. No rows gives "0". A
            // one-column result gives "-1" and shows its first cell as a message. Any other shape
            // gives "-1" with no message.
            if (returnDataSet == null || returnDataSet.Tables[0].Rows.Count == 0)
            {
                stateValue = "0";
            }
            else if (returnDataSet.Tables[0].Columns.Count == 1)
            {
                stateValue = "-1";
                HKMessageBox.Show(returnDataSet.Tables[0].Rows[0][0].ToString(), FrmPUB.FrmGetRes.GetInfo("TitleInfo1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                stateValue = "-1";
        }
        #endregion 

        #region
        /// <summary>
        /// Searches the visible log rows for the location, item and size. The first match with Qty
        /// above InQty is focused, selected and returned; if no match is still open, the last match
        /// is used instead (5/5 and 3/1 pick the second, 5/5 and 3/3 also the second). No match
        /// returns null and leaves the focus unchanged. In every case CurPutSelfRow is set to the
        /// result.
        /// </summary>
        private DataRow LocateMaterialID(string tmpStorerID, string materialID, string sizeID)
        {
            DataRow dr = null;
            int newHandle = 0;
            bool blnIsExists = false;
            for (int i = 0; dtPutSelfLog != null && i < dtPutSelfLog.DefaultView.Count; i++)
            {
                if (dtPutSelfLog.DefaultView[i]["TmpStorerID"].ToString() == tmpStorerID && dtPutSelfLog.DefaultView[i]["MaterialID"].ToString() == materialID && dtPutSelfLog.DefaultView[i]["SizeID"].ToString()== sizeID)
                {
                    newHandle = i;
                    // The view index is used as the grid row handle. The grid is bound to this
                    // same DefaultView, and its columns allow neither sorting nor filtering.
                    dr = this.gvDetail.GetDataRow(i);

                    if (Common.ToDecimal(dtPutSelfLog.DefaultView[i]["Qty"]) > Common.ToDecimal(dtPutSelfLog.DefaultView[i]["InQty"]))
                    {
                        this.gvDetail.FocusedRowHandle = i;
                        this.gvDetail.SelectRow(i);

                        dr = this.gvDetail.GetDataRow(i);
                        blnIsExists = true;
                        break;
                    }
                }
            }

            if (dr != null && !blnIsExists)
            {
                this.gvDetail.FocusedRowHandle = newHandle;
                this.gvDetail.SelectRow(newHandle);
            }

            this.CurPutSelfRow = dr;
            return dr;
        }

        private bool LocateStorerCode()
        {
            // The typed code is stored with doubled quotes and resolved to an ID within the scan
            // stock. An empty or unknown code fails with a message.
            this.StorerCode = this.txtStorerCode.Text.Trim().Replace("'", "''");
            if (this.StorerCode == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.IsEmpty));
                this.txtStorerCode.Focus();
                return false;
            }
            
            this.StorerID = WMS_ScanParam.GetStorerID(StorerCode, WMS_ScanParam.StockID);
            if (this.StorerID == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblStorerCode.Text + FrmWMS_GetRes.GetInfo("IsNotExists"));
                this.txtStorerCode.Focus();
                return false;
            }

            //检验延伸必须上架至指定储位
            if (this.ExpStorerID != string.Empty)
            {
                DataRow drMaterial = null;
                // The planned location is read from the WMS stock. If it is not found there, the
                // planned-location rule is not applied.
                DataTable dtMaterial = WMS_ScanParam.GetStoreData("And StockID='" + FacPUB.SysParam.WmsStockID + "' And StorerID='" + this.ExpStorerID + "'");
                if (dtMaterial.Rows.Count > 0)
                {
                    drMaterial = dtMaterial.Rows[0];
                    // A planned location with ExtentCode "1" accepts only itself as the target.
                    // Other planned locations leave the target free.
                    if (drMaterial["ExtentCode"].ToString().Trim() == "1")
                    {
                        if (this.StorerID != this.ExpStorerID)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("ckPutShelfExtentCode"));
                            this.txtStorerCode.Focus();
                            return false; 
                        }
                    }
                }
            }
            
            return true;
        }

        private bool LocateTmpStorerCode()
        {
            // Requires a wave, then resolves the typed temporary location to an ID. TmpStorerCode
            // and TmpStorerID are set even when a later check fails.
            if (!this.CheckTextEmpty())
                return false;

            this.TmpStorerCode = this.txtTmpStorerCode.Text.Trim().Replace("'", "''");
            if (this.TmpStorerCode == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblTmpStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.IsEmpty));
                this.txtTmpStorerCode.Focus();
                return false;
            }

            this.TmpStorerID = WMS_ScanParam.GetStorerID(this.TmpStorerCode, WMS_ScanParam.StockID);
            if (this.TmpStorerID == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblTmpStorerCode.Text + FrmWMS_GetRes.GetInfo("IsNotExists"));
                this.txtTmpStorerCode.Focus();
                this.txtTmpStorerCode.SelectAll();
                return false;
            }

            DataRow drMaterial = null;
            DataTable dtMaterial = WMS_ScanParam.GetStoreData("And StockID='" + FacPUB.SysParam.WmsStockID + "' And StorerID='" + this.TmpStorerID + "'");
            if (dtMaterial.Rows.Count > 0)
            {
                drMaterial = dtMaterial.Rows[0];
            }

            // While the field can be typed in, the location must exist in the WMS stock with
            // StorerKind "1". The fixed location set by SetProjectBillNo skips this check.
            if (this.txtTmpStorerCode.Enabled && (drMaterial == null || drMaterial["StorerKind"].ToString().Trim() != "1"))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblTmpStorerCode.Text + FrmWMS_GetRes.GetInfo("IsNotExists"));
                this.txtTmpStorerCode.Focus();
                this.txtTmpStorerCode.SelectAll();
                return false;
            }

            return true;
        }

        private bool CheckData()
        {
            // Checks run in order: the wave is still valid for put-away, the temporary location is
            // filled, an item is chosen, the personnel check passes, the target location resolves,
            // and the quantity is above 0. In subtract mode, InQty minus the quantity must not go
            // below 0. The first failure shows a message and moves focus.
            if (!WMS_ScanParam.CheckProjectBillIsExists(this.gluProjectBillNo.Text.Trim(), this.lblProjectNo.Text.Trim(), "PutShelf"))
            {
                this.gluProjectBillNo.Focus();
                return false;
            }

            if (this.txtTmpStorerCode.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblTmpStorerCode.Text + FrmWMS_GetRes.GetInfo("IsNotExists"));
                this.txtTmpStorerCode.Focus();
                return false;
            }

            if (this.MaterialCode == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("MaterialPutShelf3"));
                this.txtBarCode.Focus();
                return false;
            }

            if (!WMS_ScanParam.CheckPersonnel(true))
            {
                return false;
            }

            if (!this.LocateStorerCode())
            {
                return false;
            }

            if (Convert.ToDecimal(this.txtQty.Text.Trim()) <= 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblQty.Text + FrmWMS_GetRes.GetInfo("WMS_MaterialStyleRecSelBox1"));
                this.txtBarCode.Focus();

                this.txtBarCode.SelectAll();
                return false;
            }

            // Only a subtraction is range-checked; it may take away at most what is already
            // recorded as put away. InQty 2 with a subtraction of 3 is refused.
            if (this.CurPutSelfRow != null)
            {
                decimal dDTQty = Common.ToDecimal(this.txtQty.Text.Trim());
                if(!this.IsAddQty)
                {
                    dDTQty = -dDTQty;
                }

                if (dDTQty < 0)
                {
                    if (Common.ToDecimal(this.CurPutSelfRow["InQty"]) + dDTQty < 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("CheckAddQtyAndPutShelfQty"));
                        this.txtBarCode.Focus();
                        this.txtBarCode.SelectAll();
                        return false;
                    }
                }
            }

            // The target is looked up again by its resolved ID to read its kind and category
            // columns.
            DataTable dtStorer = WMS_ScanParam.GetStoreData("And StockID='" + WMS_ScanParam.StockID + "' And StorerID='" + this.StorerID + "'");
            if (dtStorer == null || dtStorer.Rows.Count <= 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblStorerCode.Text + FrmWMS_GetRes.GetInfo("IsNotExists"));
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
                return false;
            }

            // Put-away is accepted only onto locations whose StorerKind is "2", unlike the
            // temporary location's "1".
            if (dtStorer.Rows[0]["StorerKind"].ToString().Trim() != "2")
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblStorerCode.Text + FrmWMS_GetRes.GetInfo("ckPutShelfStorerKind2"));
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
                return false;
            }

            string DT_CardID = string.Empty;
            string DT_KindID = string.Empty;
            string DT_ModelID = string.Empty;
            string DT_SeasonID = string.Empty;

            // Category columns are read only when the location data has them. An empty value on
            // either side skips that comparison.
            if (dtStorer.Columns.Contains("CardID"))
                DT_CardID = dtStorer.Rows[0]["CardID"].ToString().Trim();
            if (dtStorer.Columns.Contains("KindID"))
                DT_KindID = dtStorer.Rows[0]["KindID"].ToString().Trim();
            if (dtStorer.Columns.Contains("ModelID"))
                DT_ModelID = dtStorer.Rows[0]["ModelID"].ToString().Trim();
            if (dtStorer.Columns.Contains("SeasonID"))
                DT_SeasonID = dtStorer.Rows[0]["SeasonID"].ToString().Trim();

            string storerMsg = string.Empty;
            // Each mismatch adds a label and the location's name for that category, so a differing
            // kind and season put two parts into one message.
            if (CardID != string.Empty && DT_CardID != string.Empty && CardID != DT_CardID)
            {
                storerMsg = storerMsg + FrmWMS_GetRes.GetInfo("StorerCard") + FacPUB.LookUpData.GetDataRecord("", "Card", "CardID", DT_CardID, "CardName");
            }

            if (KindID != string.Empty && DT_KindID != string.Empty && KindID != DT_KindID)
            {
                storerMsg = storerMsg + FrmWMS_GetRes.GetInfo("StorerKind") + FacPUB.LookUpData.GetDataRecord("", "Kind", "KindID", DT_KindID, "KindName");
            }

            if (ModelID != string.Empty && DT_ModelID != string.Empty && ModelID != DT_ModelID)
            {
                storerMsg = storerMsg + FrmWMS_GetRes.GetInfo("StorerModel") + FacPUB.LookUpData.GetDataRecord("", "Model", "ModelID", DT_ModelID, "ModelName");
            }

            if (SeasonID != string.Empty && DT_SeasonID != string.Empty && SeasonID != DT_SeasonID)
            {
                storerMsg = storerMsg + FrmWMS_GetRes.GetInfo("StorerSeason") + FacPUB.LookUpData.GetDataRecord("", "Season", "SeasonID", DT_SeasonID, "SeasonName");
            }

            if (storerMsg != string.Empty)
            {
                PlayBeep(); //播放音乐
              
                // A mismatch only warns. A false answer from the prompt stops the save and returns
                // focus to the target location, while a true answer lets the save go on.
                if(!WMS_ScanParam.ShowAndPlayAsterisk(string.Format(FrmWMS_GetRes.GetInfo("ckPutShelfStorer"), storerMsg)))
                {
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    return false;
                }
            }
            
            return true;
        }

        private bool CheckTextEmpty()
        {
            // Checks only that a wave number was typed, not that it exists.
            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.IsEmpty));
                this.gluProjectBillNo.Focus();
                return false;
            }
            return true;
        }

        private bool CheckProjectBillNoIsExists()
        {
            // On failure the whole screen is cleared, so callers only need to stop.
            if (!WMS_ScanParam.CheckProjectBillIsExists(this.gluProjectBillNo.Text.Trim(), this.lblProjectNo.Text.Trim(), "PutShelf"))
            {
                this.ClearAllData();
                this.gluProjectBillNo.Focus();
                this.gluProjectBillNo.SelectAll();
                this.gluProjectBillNo.Text = "";
                return false;
            }

            return true;
        }
        #endregion  

        #region 按键处理
        /// <summary>
        /// Function keys match the on-screen hints. F3, F5, F6, F10 and F12 run their buttons'
        /// actions, F4, F7, F8, F9 and F11 move focus, and Alt+C clears everything.
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            base.Form_KeyDown(sender, e);

            switch (e.KeyCode)
            {
                case Keys.F1: 
                    break;
                case Keys.F3:
                    // F3 and F5 check the button state first. F6, F10 and F12 call their handlers
                    // directly, and those handlers run their own validation.
                    if (this.BtnQty.Enabled && this.BtnQty.Visible)
                    {
                        this.BtnQty_Click(this.BtnQty,e);
                    }
                    break;
                case Keys.F4: //波次
                    this.gluProjectBillNo.Focus();
                    this.gluProjectBillNo.SelectAll();
                    break;
                case Keys.F5:
                    if (this.BtnAddQty.Enabled)
                    {
                        this.BtnAddQty_Click(this.BtnAddQty, e);
                    }
                    break;
                case Keys.F6: //选择货品
                    this.BtnSelMaterial_Click(this.BtnSelMaterial, e);
                    break; 
                case Keys.F7: //条码
                    this.txtBarCode.Focus();
                    this.txtBarCode.SelectAll();
                    break;
                case Keys.F8: //数量
                    this.txtQty.Focus();
                    this.txtQty.SelectAll();
                    break;
                case Keys.F9: //临存储位
                    this.txtTmpStorerCode.Focus();
                    this.txtTmpStorerCode.SelectAll();
                    break;
                case Keys.F10: //预计上架储位
                    this.BtnExpStorer_Click(this.BtnExpStorer, null);
                    break;
                case Keys.F11: //储位
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    break;
                case Keys.F12: //保存
                    this.BtnOK_Click(this.BtnOK, null);
                    break;
                case Keys.F2:
                    break;

                case Keys.Down:
                    // Arrow keys act like Tab and Shift+Tab, so the fields can be walked without a
                    // mouse.
                    System.Windows.Forms.SendKeys.Send("{Tab}");//向下键转换为Tab
                    break;
                case Keys.Up:
                    System.Windows.Forms.SendKeys.Send("+{Tab}");//向上键转换为Shift+Tab
                    break;
            }

            if (e.Alt && e.KeyCode == Keys.C)
            {
                this.lblMessageBox.Text = "";
                this.ClearAllData(); 
            }
        }
        #endregion 

        /// <summary>
        /// 清理所有正被使用的资源
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // Releases the container's components, such as the image list, before the base form is
            // disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialPutShelf));
            this.pnlBillNo = new DevExpress.XtraEditors.XtraScrollableControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblTmpStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtTmpStorerCode = new DevExpress.XtraEditors.TextEdit();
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
            this.gvcTmpStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.txtTmpStorerCode.Properties)).BeginInit();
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
            this.pnlBillNo.Controls.Add(this.lblTmpStorerCode);
            this.pnlBillNo.Controls.Add(this.txtTmpStorerCode);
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
            this.labelControl6.Location = new System.Drawing.Point(135, 47);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(33, 25);
            this.labelControl6.TabIndex = 63;
            this.labelControl6.Text = "(F9)";
            // 
            // lblTmpStorerCode
            // 
            this.lblTmpStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTmpStorerCode.Appearance.Options.UseFont = true;
            this.lblTmpStorerCode.Location = new System.Drawing.Point(15, 47);
            this.lblTmpStorerCode.Name = "lblTmpStorerCode";
            this.lblTmpStorerCode.Size = new System.Drawing.Size(114, 25);
            this.lblTmpStorerCode.TabIndex = 62;
            this.lblTmpStorerCode.Text = "临时存放储位";
            // 
            // txtTmpStorerCode
            // 
            this.txtTmpStorerCode.Location = new System.Drawing.Point(193, 44);
            this.txtTmpStorerCode.Name = "txtTmpStorerCode";
            this.txtTmpStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTmpStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtTmpStorerCode.Size = new System.Drawing.Size(347, 32);
            this.txtTmpStorerCode.TabIndex = 1;
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(193, 6);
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
            this.pnlBarCode.Location = new System.Drawing.Point(0, 308);
            this.pnlBarCode.Name = "pnlBarCode";
            this.pnlBarCode.Size = new System.Drawing.Size(872, 121);
            this.pnlBarCode.TabIndex = 0;
            // 
            // BtnSelMaterial
            // 
            this.BtnSelMaterial.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelMaterial.Appearance.Options.UseFont = true;
            this.BtnSelMaterial.Location = new System.Drawing.Point(403, 8);
            this.BtnSelMaterial.Name = "BtnSelMaterial";
            this.BtnSelMaterial.Size = new System.Drawing.Size(118, 30);
            this.BtnSelMaterial.TabIndex = 1;
            this.BtnSelMaterial.Text = "选择货号(F6)";
            // 
            // BtnQty
            // 
            this.BtnQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnQty.Appearance.Options.UseFont = true;
            this.BtnQty.Location = new System.Drawing.Point(773, 48);
            this.BtnQty.Name = "BtnQty";
            this.BtnQty.Size = new System.Drawing.Size(86, 30);
            this.BtnQty.TabIndex = 7;
            this.BtnQty.Tag = "4444";
            this.BtnQty.Text = "录入(F3)";
            // 
            // lblMaterialinfo
            // 
            this.lblMaterialinfo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMaterialinfo.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMaterialinfo.Appearance.Options.UseFont = true;
            this.lblMaterialinfo.Appearance.Options.UseForeColor = true;
            this.lblMaterialinfo.Location = new System.Drawing.Point(527, 9);
            this.lblMaterialinfo.Name = "lblMaterialinfo";
            this.lblMaterialinfo.Size = new System.Drawing.Size(76, 26);
            this.lblMaterialinfo.TabIndex = 59;
            this.lblMaterialinfo.Text = "货品信息";
            // 
            // txtExpQty
            // 
            this.txtExpQty.Location = new System.Drawing.Point(144, 45);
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
            this.lblExpQty.Location = new System.Drawing.Point(11, 47);
            this.lblExpQty.Name = "lblExpQty";
            this.lblExpQty.Size = new System.Drawing.Size(114, 25);
            this.lblExpQty.TabIndex = 58;
            this.lblExpQty.Text = "预计上架数量";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(524, 86);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(44, 25);
            this.labelControl4.TabIndex = 49;
            this.labelControl4.Text = "(F11)";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(483, 46);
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
            this.lblExpStorerCode.Location = new System.Drawing.Point(12, 86);
            this.lblExpStorerCode.Name = "lblExpStorerCode";
            this.lblExpStorerCode.Size = new System.Drawing.Size(114, 25);
            this.lblExpStorerCode.TabIndex = 40;
            this.lblExpStorerCode.Text = "预计上架储位";
            // 
            // txtExpStorerCode
            // 
            this.txtExpStorerCode.Location = new System.Drawing.Point(144, 83);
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
            this.lblStorerCode.Location = new System.Drawing.Point(405, 87);
            this.lblStorerCode.Name = "lblStorerCode";
            this.lblStorerCode.Size = new System.Drawing.Size(114, 25);
            this.lblStorerCode.TabIndex = 41;
            this.lblStorerCode.Text = "实际上架储位";
            // 
            // txtStorerCode
            // 
            this.txtStorerCode.Location = new System.Drawing.Point(574, 84);
            this.txtStorerCode.Name = "txtStorerCode";
            this.txtStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtStorerCode.Size = new System.Drawing.Size(286, 32);
            this.txtStorerCode.TabIndex = 8;
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Location = new System.Drawing.Point(403, 46);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(76, 25);
            this.lblQty.TabIndex = 42;
            this.lblQty.Text = "上架数量";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "";
            this.txtQty.Location = new System.Drawing.Point(574, 45);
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
            this.BtnAddQty.Location = new System.Drawing.Point(685, 48);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(82, 30);
            this.BtnAddQty.TabIndex = 6;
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
            this.txtBarCode.Location = new System.Drawing.Point(144, 7);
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
            this.lblBarCode.Location = new System.Drawing.Point(10, 9);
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
            this.grdDetail.Size = new System.Drawing.Size(872, 226);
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
            this.gvcTmpStorerCode,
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
            // gvcTmpStorerCode
            // 
            this.gvcTmpStorerCode.Caption = "临时存放储位";
            this.gvcTmpStorerCode.FieldName = "TmpStorerCode";
            this.gvcTmpStorerCode.Name = "gvcTmpStorerCode";
            this.gvcTmpStorerCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcTmpStorerCode.Width = 111;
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
            this.gvcInQty.Width = 122;
            // 
            // gvcExpStorerCode
            // 
            this.gvcExpStorerCode.Caption = "预计上架储位";
            this.gvcExpStorerCode.FieldName = "ExpStorerCode";
            this.gvcExpStorerCode.Name = "gvcExpStorerCode";
            this.gvcExpStorerCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcExpStorerCode.Visible = true;
            this.gvcExpStorerCode.VisibleIndex = 7;
            this.gvcExpStorerCode.Width = 118;
            // 
            // BtnExpStorer
            // 
            this.BtnExpStorer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.BtnExpStorer.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExpStorer.Appearance.Options.UseFont = true;
            this.BtnExpStorer.Location = new System.Drawing.Point(541, 8);
            this.BtnExpStorer.Name = "BtnExpStorer";
            this.BtnExpStorer.Size = new System.Drawing.Size(225, 30);
            this.BtnExpStorer.TabIndex = 1;
            this.BtnExpStorer.Text = "按预计上架储位上架(F10)";
            // 
            // FrmWMS_MaterialPutShelf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
            this.ClientSize = new System.Drawing.Size(872, 542);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog; 
            this.Name = "FrmWMS_MaterialPutShelf";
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
            ((System.ComponentModel.ISupportInitialize)(this.txtTmpStorerCode.Properties)).EndInit();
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
    }
}
