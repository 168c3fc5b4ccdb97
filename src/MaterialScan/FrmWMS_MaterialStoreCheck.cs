/*
 * Runs a stock-count scanning screen for a warehouse. The operator picks a wave bill and then one
 * of its source bills, scans a storage location, and then scans barcodes or types quantities into
 * an in-memory detail table that is saved as count-log rows. SetProjectBillNo loads the source
 * bills for the chosen wave. SetSourceBillNo fetches the count bound, the material condition and
 * the location list (dtStorer). StorerCheck then validates the location and may offer to delete
 * that location's earlier saved scans. Scans pass through GetBarCode, SetBarCode and
 * InsertMaterial into dtCheckLog, and BtnOK_Click saves them through SaveBill. CheckStorerCode and
 * SetMaterial write the shared location and material fields that later steps read, so a source
 * bill must be chosen before a location, and a location before any scan.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FacPUB;
using CommonCls;
using FacSYS;
using FrmPUB;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using FacBill;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 盘点扫描
    /// </summary>
    public class FrmWMS_MaterialStoreCheck : FrmWMS_ScanBase
    {
        #region 初始化

        /// <summary>
        /// Chooses the sign of scanned quantities. True adds them; false makes SetBarCode negate
        /// the quantity. BtnAddQty_Click toggles it, and SetBarCode switches it back after each
        /// subtracting scan.
        /// </summary>
        private bool IsAddQty = true;
        private bool isInit = true;

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.GridLookUpEdit gluSourceBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl lblF10;
        private DevExpress.XtraEditors.LabelControl lblSourceBillNo;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraGrid.GridControl grdStorer;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStorer;
        private DevExpress.XtraGrid.Columns.GridColumn gcStorerCode;
        /// <summary>
        /// Holds the scans for the current location that are not yet saved, one row per StorerID
        /// plus BarCode, bound to grdDetail. CreateCheckDetailTable builds it once; it is cleared
        /// after a save, a deletion, or a change of wave or source bill.
        /// </summary>
        private DataTable dtCheckLog = null;
        /// <summary>
        /// Locations for the current wave and source bill, bound to grdStorer through DefaultView.
        /// Flag 1 marks a location that has scan rows and 0 one that has none. It stays null until
        /// SetSourceBillNo loads it, and each new source bill replaces the whole table.
        /// </summary>
        private DataTable dtStorer = null;
        private DevExpress.XtraGrid.Columns.GridColumn gcFlag;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblStorerCode;
        private DevExpress.XtraEditors.TextEdit txtStorerCode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraEditors.LabelControl lblQty;
        private DevExpress.XtraEditors.TextEdit txtQty;
        private DevExpress.XtraEditors.SimpleButton BtnAddQty;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcConfirmQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDifQty;
        public DevExpress.XtraEditors.SimpleButton BtnExport;
        private DevExpress.XtraEditors.LabelControl lblBillNoNote;
        public DevExpress.XtraEditors.SimpleButton btnStorer;
        public System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.SimpleButton BtnQty;
        private DevExpress.XtraEditors.LabelControl lblMaterialinfo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton BtnSelMaterial;

        /// <summary>
        /// Module key passed to the wave and source bill queries and to the Fac_Bill_1Table
        /// constructor in both constructors.
        /// </summary>
        private string billModuleCode = "WMS_MaterialStoreCheck";
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpsLup;
        private DevExpress.XtraEditors.CheckEdit chkCheckStorer;
        private DevExpress.XtraEditors.GridLookUpEdit gluProjectBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblProjectNo;

        //波次单号
        private string ProBillNo = string.Empty;
        //来源单号
        private string SourceBillNo = string.Empty;
        //来源单据类型ID
        private string SourceBillTypeID = string.Empty;
        //盘点类型
        private string CheckType = "0";
        //盘点对象
        private string CheckBound = "0";
        //货品限制条件
        private string MaterialCondition = string.Empty;
        //货号
        private string MaterialCode = string.Empty;
        //货号ID
        private string MaterialID = string.Empty;
        //货品简称
        private string MaterialShortName = string.Empty;
        //尺码ID
        private string SizeID = string.Empty;
        //尺码名称
        private string SizeName = string.Empty;
        //计量单位ID
        private string UnitID = string.Empty;
        //货品条码
        private string BarCode = string.Empty;
        //储位ID
        private string StorerID = string.Empty;
        //储位编码
        private string StorerCode = string.Empty;

        /// <summary>
        /// 默认数量1
        /// </summary>
        private bool IsShowDefQty = false;

        public DevExpress.XtraEditors.SimpleButton btnQuery;
        /// <summary>
        /// Large running-total label; its text is set only through SetShowQty.
        /// </summary>
        private System.Windows.Forms.Label lblShowQty;
        //盘点主表

        protected FacBill.Fac_Bill_1Table objBill = null;

        /// <summary>
        /// Designer container that owns imageList1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 替换语言
        /// </summary>
        public FrmWMS_MaterialStoreCheck()
        {
            // Controls and lookups are built first; objBill is created afterwards. The
            // PostBillCheck hook is attached only when the bill object has none, and it routes
            // save-check results to SetSaveCheckResult.
            isInit = true;
            InitializeComponent();
            InitLanguage();
            InitControl();
            objBill = new Fac_Bill_1Table(billModuleCode);
            if (objBill.PostBillCheck == null)
                objBill.PostBillCheck = new Fac_Bill_Base.PostBillCheckData(this.SetSaveCheckResult);
        }

        /// <summary>
        /// 初始系统参数替换语言
        /// </summary>
        /// <param name="_ProjectBillNo">波次单号</param>
        /// <param name="_SourceBillNo">来源单号</param>
        public FrmWMS_MaterialStoreCheck(string _ProjectBillNo, string _SourceBillNo,string _SourceBillTypeID)
        {
            // Same setup as the parameterless constructor, plus a preselection step.
            // InitProjectBillNo reads the lookup data that InitControl binds, so it has to come
            // after InitControl.
            isInit = true;
            InitializeComponent();
            InitLanguage();
            InitControl();
            //初始盘点波次
            InitProjectBillNo(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID);

            objBill = new Fac_Bill_1Table(billModuleCode);
            if (objBill.PostBillCheck == null)
                objBill.PostBillCheck = new Fac_Bill_Base.PostBillCheckData(this.SetSaveCheckResult);
        }

        /// <summary>
        /// 选择默认单据
        /// </summary>
        /// <param name="_ProjectBillNo"></param>
        /// <param name="_SourceBillNo"></param>
        /// <param name="_SourceBillTypeID"></param>
        private void InitProjectBillNo(string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            // Looks the requested wave bill up among the rows already bound to gluProjectBillNo.
            // If found, SetProjectBillNo reloads the source bill list for that wave, and the
            // requested source bill is then sought in that reloaded list. An empty wave list, an
            // unknown wave bill or an empty source list shows a message and returns early. A
            // source bill that is simply absent from a non-empty list is skipped silently.
            DataTable dtCheckBill = (this.gluProjectBillNo.Properties.DataSource as DataView).Table;
            if (dtCheckBill != null && dtCheckBill.Rows.Count > 0)
            {
                DataRow[] dr = dtCheckBill.Select(" BillNo = '" + _ProjectBillNo + "' ");
                if (dr.Length > 0)
                {
                    this.gluProjectBillNo.Text = _ProjectBillNo;
                    // SetProjectBillNo replaces gluSourceBillNo's data source, so the table read
                    // on the next line holds only this wave's source bills.
                    SetProjectBillNo(dr[0]);

                    dtCheckBill = (this.gluSourceBillNo.Properties.DataSource as DataView).Table;
                    if (dtCheckBill != null && dtCheckBill.Rows.Count > 0)
                    {
                        dr = dtCheckBill.Select(" SourceBillNo = '" + _SourceBillNo + "' ");
                        if (dr.Length > 0)
                        {
                            this.gluSourceBillNo.Text = _SourceBillNo;
                            this.SetSourceBillNo(dr[0]);
                        }
                    }
                    else
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ProSourceNoISNoOperate"));
                        return;
                    }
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
            //是否显示提示信息
            IsShowWmsDialog = "1";
        }

        /// <summary>
        /// 初始化页面控件
        /// </summary>
        protected override void InitControl()
        {
            // The base setup runs first, then layout, handler wiring, grid formats and both bill
            // lookups. CreateCheckDetailTable also runs here, before any handler can touch
            // dtCheckLog.
            base.InitControl();

            lblMaterialinfo.Text = "";

            // On screens shorter than 768 pixels the form is maximized; otherwise it keeps its
            // normal 827 by 554 size.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }

            BtnExport.Visible = false;
            BtnAddQty.Visible = true;

            lblBillNoNote.Text = "";
            // The delete button stays disabled until StorerCheck accepts a location.
            btnStorer.Enabled = false;

            FrmWMS_Base.SetDefaultGridViewOption(this.gvDetail);

            this.btnStorer.Click += new EventHandler(btnStorer_Click);
            this.BtnAddQty.Click += new EventHandler(BtnAddQty_Click);
            this.BtnQty.Click += new EventHandler(BtnQty_Click);
            this.BtnExport.Click += new EventHandler(BtnExport_Click);
            this.txtBarCode.KeyPress += new KeyPressEventHandler(txtBarCode_KeyPress);
            this.txtQty.KeyPress += new KeyPressEventHandler(txtQty_KeyPress);
            this.txtStorerCode.KeyPress += new KeyPressEventHandler(txtStorerCode_KeyPress);
            this.BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);
            this.btnQuery.Click += new EventHandler(btnQuery_Click);
            this.chkCheckStorer.CheckedChanged += new EventHandler(chkCheckStorer_CheckedChanged);

            // Quantities are shown without decimals. ConfirmQty and DifQty are hidden and have no
            // column in dtCheckLog.
            this.gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcConfirmQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcConfirmQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcDifQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcDifQty.DisplayFormat.FormatString = "{0:n0}";
            gvcConfirmQty.Visible = false;
            gvcDifQty.Visible = false;
            HKControlSet.SetMaskProperty(txtQty, 0, 1, 0);
            // Footer summaries on gvDetail. The Qty footer's SummaryText is read later by
            // BtnOK_Click for the confirm dialog and by InsertMaterial for the total label.
            FuncLib.SetGridFoot(gvDetail, "ConfirmQty", 1, 0);
            FuncLib.SetGridFoot(gvDetail, "Qty", 1, 0);
            FuncLib.SetGridFoot(gvDetail, "DifQty", 1, 0);
            // The default quantity per scan is 1; ClearValue and SetBarCode restore it after each
            // use.
            txtQty.Text = "1";
            // The wave bill list is limited to this module and the current personnel. The source
            // bill list is first loaded with an empty wave bill and is replaced once a wave is
            // chosen in SetProjectBillNo.
            DataTable dtCheckBill = WMS_ScanParam.GetProjectBill(billModuleCode, WMS_ScanParam.PersonnelID);
            FrmPublic.SetLookUpEdit(dtCheckBill, "", gluProjectBillNo, "BillNo", "BillNo", "BillNo", false, this.lblProjectNo.Text, "100");
            this.gluProjectBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.gluProjectBillNo_CloseUp);
            this.gluProjectBillNo.KeyDown += new KeyEventHandler(this.gluProjectBillNo_KeyDown);
            dtCheckBill = WMS_ScanParam.GetProjectSourceBill(billModuleCode, "", SysParam.PersonnelID);
            FrmPublic.SetLookUpEdit(dtCheckBill, "", gluSourceBillNo, "SourceBillNo", "SourceBillNo", "SourceBillNo", false, FrmWMS_GetRes.GetInfo("GTSourceBillNo"), "100");
            this.gluSourceBillNo.KeyDown += new KeyEventHandler(this.gluSourceBillNo_KeyDown);
            this.gluSourceBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.gluSourceBillNo_CloseUp);

            CreateCheckDetailTable();

            FuncLib.SetGridFoot(gvDetail, "Qty", 1, 0);

            // Two-row lookup table that maps Flag 0 and 1 to display names for the status column
            // of grdStorer through rpsLup.
            DataTable dtFlag = new DataTable();
            dtFlag.Columns.Add("Flag", Type.GetType("System.Int32"));
            dtFlag.Columns.Add("FlagName", Type.GetType("System.String"));
            DataRow dr = dtFlag.NewRow(); dr[0] = 0; dr[1] = FrmWMS_GetRes.GetInfo("CheckFlag0"); dtFlag.Rows.Add(dr);
            dr = dtFlag.NewRow(); dr[0] = 1; dr[1] = FrmWMS_GetRes.GetInfo("CheckFlag1"); dtFlag.Rows.Add(dr);
            this.rpsLup.DataSource = dtFlag;
            SetCellColor();
        }

        private void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            // Applies the same checks as a barcode scan: the wave bill is filled in and exists,
            // and the location resolves. The material lookup dialog opens only after these pass.
            if (!this.CheckTextEmpty())
            {
                return;
            }

            if (!this.CheckProjectBillNoIsExists())
            {
                return;
            }

            if (!CheckStorerCode(this.txtStorerCode.Text.Trim().Replace("'", "''")))
            {
                return;
            }

            FrmWMS_LookupMaterial wndLookupMaterial = new FrmWMS_LookupMaterial();

            try
            {
                if (wndLookupMaterial.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The chosen barcode is written into txtBarCode before SetBarCode, because
                    // SetBarCode passes the text box value to SetMaterial as the barcode.
                    this.txtBarCode.Text = wndLookupMaterial.drResult["BarCode"].ToString();
                    SetBarCode(wndLookupMaterial.drResult);
                }
                else
                {
                    return;
                }
            }
            finally
            {
                wndLookupMaterial.Dispose();
                wndLookupMaterial = null;
            }
        }

        private void SetCellColor()
        {
            // Adds a format condition that paints a whole gvStorer row red when its Flag column
            // equals Value1. The method is called from InitControl and again from every
            // SetSourceBillNo, and each call adds another condition to FormatConditions.
            DevExpress.XtraGrid.StyleFormatCondition con = new DevExpress.XtraGrid.StyleFormatCondition();
            this.gvStorer.FormatConditions.Add(con);
            //设置值
            con.Value1 = true;
            //设置背景
            con.Appearance.BackColor = Color.Red;
            //设置条件
            con.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            //列名
            con.Column = this.gvStorer.Columns["Flag"];
            //生效列
            con.ApplyToRow = true;
        }

        private void chkCheckStorer_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the view shows only locations with Flag 0. The filter is applied to
            // DefaultView, which is both grdStorer's source and the list LocateStorerCode walks,
            // so its indexes follow the filter. Nothing changes while dtStorer is null or empty.
            if (dtStorer != null && dtStorer.Rows.Count > 0)
            {
                if (chkCheckStorer.Checked)
                {
                    dtStorer.DefaultView.RowFilter = "Flag=0";
                }
                else
                {
                    dtStorer.DefaultView.RowFilter = "";
                }
            }
        }

        /// <summary>
        /// 替换语言
        /// </summary>
        protected override void InitLanguage()
        {
            // Replaces captions with resource strings. The F6 and F12 hints added to the button
            // texts match keys handled in Form_KeyDown.
            base.InitLanguage();
            this.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialScan");
            this.lblCaption.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialScan");
            this.lblQty.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialCheckQty");
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialCheckSave") + "(F12)";
            this.BtnSelMaterial.Text = FrmWMS_GetRes.GetInfo("WmsLookupMaterial2") + "(F6)";
            gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            gvcQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialCheckQty");
            gvcConfirmQty.Caption = FrmWMS_GetRes.GetInfo("WMS_ConfirmQty");
            gvcDifQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp6");
            gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            gvcStorerCode.Caption = FrmWMS_GetRes.GetInfo("WMS_CheckStorer");
            gcStorerCode.Caption = FrmWMS_GetRes.GetInfo("WMS_CheckStorer");
            gcFlag.Caption = FrmWMS_GetRes.GetInfo("Status");

            lblStorerCode.Text = FrmWMS_GetRes.GetInfo("WMS_CheckStorer");
            lblProjectNo.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec1");
        }

        #endregion

        #region 窗体事件

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The status text is built at load time, when the stock and personnel names from
            // WMS_ScanParam are read.
            this.SetStatusText();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // If the second constructor already preselected a wave bill, focus goes straight to
            // the location box; otherwise the operator starts at the wave bill lookup.
            if (string.IsNullOrEmpty(this.gluProjectBillNo.Text.Trim()))
            {
                this.gluProjectBillNo.Focus();
            }
            else
            {
                this.txtStorerCode.Focus();
            }
        }

        protected override void SetStatusText()
        {
            //仓库 | 职员名称
            this.lblStatus.Text = string.Format(FrmWMS_GetRes.GetInfo("StatusListCaption"), WMS_ScanParam.StockName,
              WMS_ScanParam.PersonnelName) + " | Alt + C :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec17");
            // A hidden auto-size label with the same font measures the status text. If it is wider
            // than 780 pixels, the status bar is made two lines tall (40 high, label 35);
            // otherwise it is one line (23 high, label 17). For example, a measured width of 900
            // gives the 40-pixel bar. The measuring label stays in pnlBottom's controls, hidden.
            Label lbl = new Label();
            lbl.Font = lblStatus.Font;
            lbl.Text = lblStatus.Text;
            lbl.Visible = false;
            pnlBottom.Controls.Add(lbl);
            lbl.AutoSize = true;
            if (lbl.Size.Width > 780)
            {
                pnlStatus.Size = new Size(780, 40);
                lblStatus.Size = new Size(pnlStatus.Size.Width - 15, 35);
            }
            else
            {
                pnlStatus.Size = new Size(780, 23);
                lblStatus.Size = new Size(pnlStatus.Size.Width - 15, 17);
            }
            lbl = null;
        }

        /// <summary>
        /// 初始化盘点名细表
        /// </summary>
        private void CreateCheckDetailTable()
        {
            // The columns match what InsertMaterial writes and SaveBill copies. Qty is decimal so
            // that signed adjustments from subtract mode add up numerically.
            dtCheckLog = new DataTable();
            dtCheckLog.Columns.Add("StorerID", Type.GetType("System.String"));
            dtCheckLog.Columns.Add("StorerCode", Type.GetType("System.String"));
            dtCheckLog.Columns.Add("BarCode", Type.GetType("System.String"));
            dtCheckLog.Columns.Add("MaterialID", Type.GetType("System.String"));
            dtCheckLog.Columns.Add("MaterialCode", Type.GetType("System.String"));
            dtCheckLog.Columns.Add("MaterialShortName", Type.GetType("System.String"));
            dtCheckLog.Columns.Add("UnitID", Type.GetType("System.String"));
            dtCheckLog.Columns.Add("SizeID", Type.GetType("System.String"));
            dtCheckLog.Columns.Add("SizeName", Type.GetType("System.String"));
            dtCheckLog.Columns.Add("Qty", Type.GetType("System.Decimal"));
            grdDetail.DataSource = dtCheckLog;
        }

        /// <summary>
        /// 保存盘点清单
        /// </summary> 
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            // With an empty detail table, the wave bill and location are still validated before
            // the save is attempted. SaveBill then rejects the empty table with its own message.
            lblMessageBox.Text = lblBillNoNote.Text;
            if (dtCheckLog.Rows.Count <= 0)
            {
                if (!this.CheckTextEmpty()){return;}
                if (!this.CheckProjectBillNoIsExists()) { return; }
                if (!CheckStorerCode(this.txtStorerCode.Text.Trim().Replace("'", "''"))) { return; }
            }

            if (!WMS_ScanParam.CheckPersonnel(true))
            {
                return;
            }

            // The confirm dialog shows the Qty footer total, so the operator sees the sum being
            // saved.
            FrmWMS_ScanConfirm wndScanConfirm = new FrmWMS_ScanConfirm(
                FrmWMS_GetRes.GetInfo("ScanConfirmCaption"),
                FrmWMS_GetRes.GetInfo("ScanConfirmQty") + gvDetail.Columns["Qty"].SummaryText);
            DialogResult dr = wndScanConfirm.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // After a successful save the material fields, the detail table and the location
                // box are all reset. The next location must then be scanned again through
                // StorerCheck.
                if (SaveBill())
                {
                    ClearValue();
                    dtCheckLog.Clear();
                    this.txtStorerCode.Text = "";
                    this.txtStorerCode.Focus();
                    this.btnStorer.Enabled = false;
                    SetShowQty("0");
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private bool SaveBill()
        {
            // InitBill(true) prepares objBill for a new bill. Detail row 0 fills the master
            // table's existing row 0, and each further detail row appends a new master row. This
            // means InitBill has to leave one row in MastTable.
            this.objBill.InitBill(true);

            string strBillNo = string.Empty;
            System.Data.DataRow drNew = null;
            if (dtCheckLog.Rows.Count > 0)
            {
                #region 保存主表

                for (int i = 0; i < dtCheckLog.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        drNew = this.objBill.MastTable.Rows[0];
                    }
                    else
                    {
                        drNew = this.objBill.MastTable.NewRow();
                        this.objBill.MastTable.Rows.Add(drNew);
                    }
                    // Each row gets its own LogID from GetMaxNum. The number is padded with ten
                    // zeros, its last ten characters are kept, and the company ID is prefixed.
                    // Example: 123 becomes "0000000000123", then "0000000123", then company plus
                    // "0000000123". A number longer than ten digits keeps only its last ten.
                    strBillNo = "0000000000" + FrmWMSPublic.GetMaxNum(FacPUB.SysParam.Company, "WMS_StoreCheckLog", 1).ToString();
                    strBillNo = string.Format(FacPUB.SysParam.Company + strBillNo.Substring(strBillNo.Length - 10, 10));
                    drNew["CompanyID"] = FacPUB.SysParam.Company; //公司ID
                    drNew["LogID"] = strBillNo;
                    drNew["BillTypeID"] = "WMS_StoreCheckLog";
                    //单据类型ID
                    drNew["StockID"] = WMS_ScanParam.StockID; //仓库ID
                    drNew["MaterialID"] = dtCheckLog.Rows[i]["MaterialID"];
                    drNew["MaterialCode"] = dtCheckLog.Rows[i]["MaterialCode"];
                    drNew["MaterialShortName"] = dtCheckLog.Rows[i]["MaterialShortName"];
                    drNew["UnitID"] = dtCheckLog.Rows[i]["UnitID"];
                    drNew["SizeID"] = dtCheckLog.Rows[i]["SizeID"];
                    drNew["BarCode"] = dtCheckLog.Rows[i]["BarCode"];
                    drNew["Qty"] = dtCheckLog.Rows[i]["Qty"];
                    // ConfirmQty starts at 0 on every saved row; only the counted Qty is filled
                    // here.
                    drNew["ConfirmQty"] = 0;
                    drNew["StorerID"] = dtCheckLog.Rows[i]["StorerID"];
                    drNew["StorerCode"] = dtCheckLog.Rows[i]["StorerCode"];
                    drNew["SourceBillNo"] = this.SourceBillNo;//来源单号
                    drNew["SourceBillTypeID"] = this.SourceBillTypeID;//来源单据类型ID
                    drNew["WaveBillNo"] = this.ProBillNo;   //波次单号
                    drNew["PersonnelID"] = WMS_ScanParam.PersonnelID;
                    drNew["Operator"] = FacPUB.SysParam.UserID;
                    drNew["OperatorName"] = FacPUB.SysParam.UserName;
                    drNew["ModifyDTM"] = FacPUB.SysParam.LongServerDate;
                    drNew.EndEdit();
                }
                #endregion
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", "盘点明细不能为空");
                return false;
            }

            // SaveBill returning "0" is taken as success. Any other value returns false, and
            // BtnOK_Click then leaves the detail on screen.
            if (this.objBill.SaveBill() == "0")
            {
                if (dtCheckLog.Rows.Count == 0)
                {
                    DataRow[] drStorer = dtStorer.Select("StorerCode='" + StorerCode + "'");
                    if (drStorer != null && drStorer.Length > 0)
                    {
                        drStorer[0]["Flag"] = 1;
                        drStorer[0].EndEdit();
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 功能描述：删除储位盘点的扫描数据
        /// </summary>    
        private void btnStorer_Click(object sender, EventArgs e)
        {
            // Deleting needs a wave bill, a source bill, a location that passes CheckStorerCode,
            // and a yes to the confirmation prompt.
            if (!CheckTextEmpty())
            {
                return;
            }

            if (!CheckSourceBillNo())
            {
                return;
            }

            if (!CheckStorerCode(txtStorerCode.Text.Trim().Replace("'", "''")))
            {
                return;
            }
            if (WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("ScanConfirm")))
            {
                DelStorerMaterialCheck();
            }
        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal; null becomes
            // an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 功能描述:删除储位盘点的扫描数据
        /// </summary>
        private bool DelStorerMaterialCheck()
        {
            // Runs two statements as one list, in order. The first lowers InQty on the matching
            // Wms_PickTaskPerson task rows (task type '11') by the sum of this location's logged
            // Qty. The second deletes those log rows. The update must come first because it reads
            // the rows the delete removes. Example: logs of 5 and 3 at the location reduce InQty
            // by 8. Any exception makes the method return false, and StorerCheck then resets the
            // location.
            bool ret = true;
            try
            {
                //先删除明细，再更新作业表任务量
                string sql = string.Empty;
                IList<string> listSql = new List<string>();

                sql = "Update a Set a.InQty=a.InQty-b.Qty From Wms_PickTaskPerson a ";
                sql += "Inner Join (Select CompanyID,WaveBillNo,SourceBillNo,PersonnelID,Sum(Qty) As Qty ";
                sql += "From Wms_MaterialCheckLog Where CompanyID='{0}' And WaveBillNo='{1}' And SourceBillNo='{2}' And PersonnelID='{3}' And StorerID='{4}' Group By CompanyID,WaveBillNo,SourceBillNo,PersonnelID) b ";
                sql += "On a.CompanyID=b.CompanyID And a.BillNo=b.WaveBillNo And a.SourceBillNo=b.SourceBillNo And a.PersonnelID=b.PersonnelID ";
                sql += "Where a.CompanyID='{5}' And a.BillNo='{6}' And a.TaskType='11' And a.SourceBillNo='{7}' And a.PersonnelID='{8}'";
                sql = string.Format(sql, SqlText(FacPUB.SysParam.Company), SqlText(this.ProBillNo), SqlText(SourceBillNo), SqlText(FacPUB.SysParam.PersonnelID), SqlText(this.StorerID), SqlText(FacPUB.SysParam.Company), SqlText(this.ProBillNo), SqlText(SourceBillNo), SqlText(FacPUB.SysParam.PersonnelID));
                listSql.Add(sql);

                sql = "Delete From Wms_MaterialCheckLog Where CompanyID='{0}' And WaveBillNo='{1}' And SourceBillNo='{2}' And PersonnelID='{3}' And StorerID='{4}' ";
                sql = string.Format(sql, SqlText(FacPUB.SysParam.Company), SqlText(this.ProBillNo), SqlText(SourceBillNo), SqlText(FacPUB.SysParam.PersonnelID), SqlText(this.StorerID));
                listSql.Add(sql);

                FacPUB.Wordbook.ExecutSql(listSql);

                //更新储位盘点状态
                if (dtStorer != null && dtStorer.Rows.Count > 0)
                {
                    // Every dtStorer row for this StorerID goes back to Flag 0, and the unsaved
                    // detail is cleared along with the saved rows.
                    foreach (DataRow dr in dtStorer.Rows)
                    {
                        if (dr["StorerID"].ToString().Trim() == this.StorerID)
                        {
                            dr["Flag"] = 0;
                            dr.EndEdit();
                        }
                    }
                }
                if (dtCheckLog != null)
                    dtCheckLog.Clear();

                WMS_ScanParam.ShowAndPlayAsterisk("9", FrmWMS_GetRes.GetInfo("DelScanDetailSuccess"));
                PlayBeep();
                ClearValue();
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                SetShowQty("0");
            }
            catch
            {
                ret = false;
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("DelScanDetailFail"));
            }
            return ret;
        }

        private void BtnQty_Click(object sender, EventArgs e)
        {
            // Manual entry follows the same checks as a scan. The dialog is limited by the wave
            // bill and the material condition, and it returns both the material fields and a
            // quantity.
            lblMessageBox.Text = "";
            if (!CheckTextEmpty())
            {
                return;
            }
            if (!this.CheckProjectBillNoIsExists())
            {
                return;
            }

            if (!CheckStorerCode(this.txtStorerCode.Text.Trim().Replace("'", "''")))
            {
                return;
            }

            FrmWMS_ScanBarCodeQty wndInputQty = new FrmWMS_ScanBarCodeQty(this.ProBillNo, this.MaterialCondition);
            DialogResult dr = wndInputQty.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The dialog's values overwrite the shared material fields that InsertMaterial
                // reads. Its Qty is passed unchanged, so subtract mode does not apply here.
                this.BarCode = wndInputQty.BarCode;
                this.MaterialCode = wndInputQty.MaterialCode;
                this.MaterialID = wndInputQty.MaterialID;
                this.MaterialShortName = wndInputQty.MaterialShortName;
                this.SizeID = wndInputQty.SizeID;
                this.SizeName = wndInputQty.SizeName;
                this.UnitID = wndInputQty.UnitID;
                InsertMaterial(wndInputQty.Qty);
                gvDetail.BestFitColumns();
                ClearValue();
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Opens a modal view of the saved scan results for the current wave and source bill; a
            // source bill is required first.
            if (!CheckTextEmpty())
            {
                return;
            }
            if (!CheckSourceBillNo())
            {
                return;
            }
            FrmWMS_MaterialStoreCheckQuery wndQuery = new FrmWMS_MaterialStoreCheckQuery(this.ProBillNo,this.SourceBillNo);
            wndQuery.ShowDialog();
            wndQuery.Dispose();
        }

        /// <summary>
        /// 切换增减状态
        /// </summary>
        private void BtnAddQty_Click(object sender, EventArgs e)
        {
            // ImageIndex 1 shows add mode and 0 shows subtract mode, matching the designer's
            // starting index of 1 with IsAddQty true.
            lblMessageBox.Text = lblBillNoNote.Text;
            if (IsAddQty)
            {
                BtnAddQty.ImageIndex = 0;
                IsAddQty = false;
            }
            else
            {
                BtnAddQty.ImageIndex = 1;
                IsAddQty = true;
            }
        }

        void BtnExport_Click(object sender, EventArgs e)
        {
            // Reads this personnel's saved log rows for the current wave and source bill. Column
            // aliases come from resource strings placed directly into the SELECT, and the size
            // code and size name columns are exported as empty strings.
            lblMessageBox.Text = lblBillNoNote.Text;
            if (!CheckTextEmpty())
            {
                return;
            }
            if (!CheckSourceBillNo())
            {
                return;
            }
            string sql = "Select StorerCode As " + FrmWMS_GetRes.GetInfo("GTStorer") + ",MaterialID As " + FrmWMS_GetRes.GetInfo("MaterialID") + ",MaterialCode As " + FrmWMS_GetRes.GetInfo("MaterialCode") + ",SizeID As " + FrmWMS_GetRes.GetInfo("SizeID") + ",'' As " + FrmWMS_GetRes.GetInfo("SizeCode") + ",'' As " + FrmWMS_GetRes.GetInfo("SizeName") + ",Qty As " + FrmWMS_GetRes.GetInfo("GTQty");
            sql += " From Wms_MaterialCheckLog ";
            sql += " Where CompanyID='{0}' And WaveBillNo='{1}' And SourceBillNo='{2}' And PersonnelID='{3}'";
            DataTable dt = FacPUB.Wordbook.ExecutQuery(string.Format(sql, SqlText(FacPUB.SysParam.Company), SqlText(this.ProBillNo), SqlText(SourceBillNo), SqlText(FacPUB.SysParam.PersonnelID)));
            try
            {
                // The export title is the form text followed by the personnel name and the wave
                // bill in brackets. A failed export shows the exception message and, if present,
                // the inner exception message.
                string strTitle = this.Text + "[" + WMS_ScanParam.PersonnelName + "][" + ProBillNo + "]";
                FacPUB.FacPublic.DataTable2Excel(dt, strTitle, true);
                dt.Dispose();
            }
            catch (Exception exp)
            {
                string excInfo = exp.Message;
                if (exp.InnerException != null)
                    excInfo += "\n\r" + exp.InnerException.Message;
                HKMessageBox.Show("Export Error:\n\r" + excInfo
                    , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 扫描事件
        /// </summary>
        private void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter completes a scan. Each scan checks the wave bill and runs CheckStorerCode on
            // the location box again, which reloads StorerID and StorerCode before the barcode is
            // resolved.
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = lblBillNoNote.Text;
                if (this.txtBarCode.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.BeNotEmpty));
                    this.txtBarCode.Focus();
                    return;
                }

                if (!CheckTextEmpty())
                {
                    return;
                }

                if (!CheckProjectBillNoIsExists())
                {
                    return;
                }

                if (!CheckStorerCode(this.txtStorerCode.Text.Trim().Replace("'", "''")))
                {
                    return;
                }

                // Type 0 looks the barcode up within the current wave bill. A null result, from no
                // match or a cancelled choice, is reported by SetBarCode.
                DataRow drValue = GetBarCode(0, txtBarCode.Text.Trim().Replace("'", "''"), string.Empty, string.Empty);

                SetBarCode(drValue);
            }
        }

        private void SetBarCode(DataRow drw)
        {
            // A null row means the barcode was not resolved. A resolved material must also pass
            // the source bill's material condition before anything is recorded.
            if (drw != null)
            {
                if (!WMS_ScanParam.CheckCheckMaterialCondition(drw["MaterialID"].ToString(), this.MaterialCondition))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("MaterialIsNotInCheck"));
                    this.txtBarCode.Focus();
                    this.txtBarCode.SelectAll();
                    return;
                }

                SetMaterial(this.txtBarCode.Text.Trim().Replace("'", "''"), drw);
                // The quantity comes from txtQty, or 1 when the box is empty. In subtract mode it
                // is negated, so txtQty "3" sends -3 to InsertMaterial.
                decimal Qty = decimal.One;

                if (!string.IsNullOrEmpty(txtQty.Text))
                {
                    Qty = Convert.ToDecimal(txtQty.Text.Trim());
                }

                if (!IsAddQty) Qty = -Qty;
                InsertMaterial(Qty);
                gvDetail.BestFitColumns();
                // The quantity goes back to 1 and the box becomes read-only again. If subtract
                // mode was on, the toggle switches back to add, so a subtraction covers only one
                // scan.
                txtQty.Text = "1";
                txtQty.Properties.ReadOnly = true;
                txtQty.TabStop = false;
                if (!IsAddQty)
                {
                    BtnAddQty_Click(BtnAddQty, null);
                }
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                this.txtBarCode.Text = "";
                PlayBeep();
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.InformationError));
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
            }
        }

        /// <summary>
        /// 取条码，根据条码
        /// </summary>
        /// <returns></returns>
        DataRow GetBarCode(int type,string _BarCode,string _MaterialID, string _SizeID)
        {
            // Types 0 and 2 look up by wave bill and barcode; any other type looks up by material
            // ID and size ID. When several rows come back, FrmWMS_SelectMaterial asks the operator
            // to pick one. A cancelled pick or an empty result returns null.
            DataTable dtMaterial = new DataTable();
            //判断货品代码格式是否正确
            if (type == 0 || type == 2)
            {
                dtMaterial = WMS_ScanParam.GetMaterialData(ProBillNo,  1, _BarCode);
            }
            else
            {
                dtMaterial = WMS_ScanParam.GetMaterialData(_MaterialID, _SizeID);
            }
            if (dtMaterial.Rows.Count > 0)
            {
                DataRow drw = dtMaterial.Rows[0];
                //当有两笔及以上表示，当前货号有多货品，所以需要重新选择货号
                if (dtMaterial.Rows.Count > 1)
                {
                    FrmWMS_SelectMaterial frm = new FrmWMS_SelectMaterial(dtMaterial);
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        drw = frm.drResult;
                    }
                    else
                    {
                        return null;
                    }
                }
                return drw;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 设置当前货品代码
        /// </summary>
        /// <param name="_BarCode"></param>
        /// <param name="dr"></param>
        void SetMaterial(string _BarCode, DataRow dr)
        {
            // The barcode is taken from the argument, not from the row. The other material fields
            // and the info label come from the resolved row.
            this.BarCode = _BarCode;
            this.MaterialCode = dr["MaterialCode"].ToString();
            this.MaterialID = dr["MaterialID"].ToString();
            this.MaterialShortName = dr["MaterialShortName"].ToString();
            this.SizeID = dr["SizeID"].ToString();
            this.SizeName = dr["SizeName"].ToString();
            this.UnitID = dr["UnitID"].ToString();
            lblMaterialinfo.Text = FrmWMS_GetRes.GetInfo("MaterialCode") + ": " + MaterialCode + "  " + SizeName + "  " + MaterialShortName;
        }

        /// <summary>
        /// 往盘点详细表插入货品
        /// </summary>
        private void InsertMaterial(object qty)
        {
            // Rows are keyed by StorerID plus BarCode. A new key with a positive quantity adds a
            // row and sets the location's Flag to 1. An existing key adds the quantity only if the
            // result stays at or above zero: an existing 2 plus -3 is ignored, while 2 plus -2
            // leaves a row of 0. A new key with zero or a negative quantity only clears the
            // current material.
            DataRow[] dr = dtCheckLog.Select("StorerID='" + StorerID + "' And BarCode = '" + BarCode + "'");
            //如果此货号没在输入表的
            
            if (dr.Length == 0 && Common.ToDecimal(qty) > 0)
            {
                //插入货品到数据表
                DataRow drNew = dtCheckLog.NewRow();
                drNew["StorerID"] = StorerID;
                drNew["StorerCode"] = StorerCode;
                drNew["BarCode"] = BarCode;
                drNew["MaterialID"] = MaterialID;
                drNew["MaterialCode"] = MaterialCode;
                drNew["MaterialShortName"] = MaterialShortName;
                drNew["UnitID"] = UnitID;
                drNew["SizeID"] = SizeID;
                drNew["SizeName"] = SizeName;
                drNew["Qty"] = qty;
                drNew.EndEdit();
                dtCheckLog.Rows.Add(drNew);
              //插入新储位写入记录
                DataRow[] drStorer = dtStorer.Select("StorerCode='" + StorerCode + "'");
                if (drStorer != null && drStorer.Length > 0)
                {
                    drStorer[0]["Flag"] = 1;
                    drStorer[0].EndEdit();
                }
            }
            else
            {
                if (dr.Length != 0)
                {
                    //如果要减少的数量大于数据表的货品数量则不做修改
                    if (Common.ToDecimal(dr[0]["Qty"]) + Common.ToDecimal(qty) >= 0)
                    {
                        //新增
                        dr[0]["Qty"] = Common.ToDecimal(dr[0]["Qty"]) + Common.ToDecimal(qty);
                        dr[0].EndEdit();
                    }
                }
                else
                {
                    ClearValue();
                }
            }
            // Focuses the row matching StorerID, MaterialID and SizeID, then shows the Qty footer
            // total on the large label.
            LocateMaterialID();
            SetShowQty(gvDetail.Columns["Qty"].SummaryText);
        }

        /// <summary>
        /// 确定事件
        /// </summary>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter with a value only moves focus to the barcode box; the quantity is read at the
            // next scan.
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = lblBillNoNote.Text;
                if (this.txtQty.Text.Trim() != string.Empty)
                {
                    this.txtBarCode.Focus();
                    this.txtBarCode.SelectAll();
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
        /// 扫描储位
        /// </summary>
        private void txtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter with a non-blank location code runs StorerCheck; a blank one is ignored.
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = lblBillNoNote.Text;
                if (this.txtStorerCode.Text.Trim() != string.Empty)
                {
                    StorerCheck();
                }
            }
        }

        private void StorerCheck()
        {
            // Each failed check disables the delete button so it cannot act on a location that was
            // not accepted.
            if (!CheckTextEmpty())
            {
                btnStorer.Enabled = false;
                return;
            }

            if (!CheckSourceBillNo())
            {
                btnStorer.Enabled = false;
                return;
            }

            // StorerCode still holds the previous location at this point. If unsaved rows exist,
            // switching locations is refused and the box is reset to the previous code, so each
            // location's scans are saved before the next one starts.
            if (StorerCode != this.txtStorerCode.Text.Trim() && gvDetail.RowCount > 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("PlsSaveCheckDetail"));
                this.txtStorerCode.Text = StorerCode;
                this.txtStorerCode.SelectAll();
                return;
            }

            if (!CheckProjectBillNoIsExists())
            {
                btnStorer.Enabled = false;
                return;
            }

            if (!CheckStorerCode(this.txtStorerCode.Text.Trim().Replace("'", "''")))
            {
                btnStorer.Enabled = false;
                return;
            }

            // A location missing from dtStorer is added with Flag 0. This can happen under
            // CheckBound "1"; under "0", CheckStorerCode already required the location to be in
            // the list.
            DataRow[] temp = dtStorer.Select("StorerID='" + StorerID + "'");

            if (temp == null || temp.Length == 0)
            {
                DataRow dr = dtStorer.NewRow();
                dr["StorerID"] = StorerID;
                dr["StorerCode"] = StorerCode;
                dr["Flag"] = 0;
                dr.EndEdit();
                dtStorer.Rows.Add(dr);
            }

            //如果本地盘点状态表中没有已盘点人
            if (!(gvDetail.RowCount > 0))
            {
                // With no unsaved rows, the server is checked for this personnel's saved logs at
                // this location. If any exist and the operator confirms both prompts, they are
                // deleted before recounting. If the operator declines, scanning continues and a
                // later save adds new log rows next to the existing ones.
                DataTable Sel = FacPUB.Wordbook.ExecutQuery("Select Top 1 1 From Wms_MaterialCheckLog Where CompanyID='" + SqlText(SysParam.Company) + "' And WaveBillNo='" + SqlText(this.ProBillNo) + "' And SourceBillNo='" + SqlText(SourceBillNo) + "' And PersonnelID='" + SqlText(SysParam.PersonnelID) + "' And StorerID='" + SqlText(StorerID) + "'");
                if (Sel.Rows.Count > 0)
                {
                    if (WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("DelAndReCheck")))
                    {
                        if (WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("DelConfirm")))
                        {
                            if (!DelStorerMaterialCheck())
                            {
                                // A failed deletion clears the location, so the operator has to
                                // scan it again.
                                StorerID = string.Empty;
                                StorerCode = string.Empty;
                                this.txtStorerCode.Text = "";
                                this.txtStorerCode.Focus();
                                return;
                            }
                        }
                    }
                }
            }

            LocateStorerCode();
            this.txtBarCode.Focus();
            this.txtBarCode.SelectAll();
            PlayBeep();
            // Enabling delete here marks that a location has been accepted for the current count.
            this.btnStorer.Enabled = true;
        }

        private void LocateStorerCode()
        {
            // Walks the filtered DefaultView and uses its index as the row handle. A location
            // hidden by the unscanned-only filter is not focused.
            for (int i = 0; i < dtStorer.DefaultView.Count; i++)
            {
                if (dtStorer.DefaultView[i]["StorerCode"].ToString() == StorerCode)
                {
                    this.gvStorer.FocusedRowHandle = i;
                    this.gvStorer.SelectRow(i);
                    break;
                }
            }
        }

        private void LocateMaterialID()
        {
            // Matches on StorerID, MaterialID and SizeID, so two barcodes for the same material
            // and size focus the first row found.
            for (int i = 0; i < dtCheckLog.DefaultView.Count; i++)
            {
                if (dtCheckLog.DefaultView[i]["StorerID"].ToString() == StorerID && dtCheckLog.DefaultView[i]["MaterialID"].ToString() == MaterialID && dtCheckLog.DefaultView[i]["SizeID"].ToString() == SizeID)
                {
                    this.gvDetail.FocusedRowHandle = i;
                    this.gvDetail.SelectRow(i);
                    break;
                }
            }
        }

        /// <summary>
        /// 清空当前货品信息
        /// </summary>
        private void ClearValue()
        {
            // Resets only the current material and the quantity entry; the location, the bills and
            // dtCheckLog are kept.
            this.txtBarCode.Text = "";
            lblMaterialinfo.Text = "";
            this.MaterialCode = "";
            this.MaterialID = "";
            this.MaterialShortName = "";
            this.SizeID = "";
            this.SizeName = "";
            this.UnitID = "";
            this.BarCode = "";
            this.txtQty.Text = "1";
            this.txtQty.Properties.ReadOnly = true;
            this.txtQty.TabStop = false;
            gvDetail.BestFitColumns();
        }

        protected override void ClearAllData()
        {
            // Full reset of bills, location, detail, the location list and the filter checkbox.
            // Alt+C triggers it, and so does a failed wave bill existence check.
            this.gluProjectBillNo.Text = "";
            this.gluSourceBillNo.Text = "";
            ProBillNo = "";
            SourceBillNo = "";
            SourceBillTypeID = "";
            if (dtCheckLog != null)
                dtCheckLog.Clear();
            if (dtStorer != null)
                dtStorer.Clear();
            gvDetail.BestFitColumns();
            ClearValue();
            txtStorerCode.Text = "";
            this.StorerID = "";
            this.StorerCode = "";
            this.gluProjectBillNo.Focus();
            this.lblBillNoNote.Text = "";
            chkCheckStorer.Checked = false;
            SetShowQty("0");
        }

        private void SetShowQty(string qty)
        {
            // The label shows a resource prefix followed by the given text; callers pass the Qty
            // footer's SummaryText or "0".
            lblShowQty.Text = FrmWMS_GetRes.GetInfo("SumQty") + qty;
        }

        protected void SetSaveCheckResult(DataSet returnDataSet, ref string stateValue)
        {
            //判断内存数据集中是否产生新数据,如果没有则跳出
            if (returnDataSet == null || returnDataSet.Tables[0].Rows.Count == 0)
            {
                stateValue = "0";
            }
            else
            {
                if (returnDataSet.Tables[0].Columns.Count == 1)
                {
                    stateValue = "-1";
                    HKMessageBox.Show(returnDataSet.Tables[0].Rows[0][0].ToString(),FrmGetRes.GetInfo("TitleInfo1"),MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                }
                else
                    stateValue = "-1";
            }
        }

        /// <summary>
        /// 判断货品代码是否为空
        /// </summary>
        private bool CheckBarCode()
        {
            // Tests the BarCode field, which SetMaterial fills, not the text box; on failure it
            // reports the error and focuses the barcode box.
            if (this.BarCode == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.BeNotEmpty));
                this.txtBarCode.Focus();
                this.txtBarCode.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 项目波次单号不能为空
        /// </summary>
        private bool CheckTextEmpty()
        {
            // Checks only that the wave bill text is not blank; CheckProjectBillNoIsExists checks
            // that it exists.
            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.BeNotEmpty));
                this.gluProjectBillNo.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 来源单号不能为空
        /// </summary>
        private bool CheckSourceBillNo()
        {
            // Checks that the source bill lookup text is not blank and focuses the lookup when it
            // is.
            if (this.gluSourceBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text.Trim() + HKMsgInfo.GetResString(HKTipInfo.BeNotEmpty));
                this.gluSourceBillNo.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 储位不能为空
        /// </summary>
        private bool CheckStorerCode(string _StorerCode)
        {
            // Callers pass the location code with single quotes already doubled. A blank code
            // fails. Otherwise GetStorerID resolves the code within the current stock, and an
            // empty ID means the location does not exist.
            if (_StorerCode == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.BeNotEmpty));
                this.txtStorerCode.Text = "";
                this.txtStorerCode.Focus();
                return false;
            }
            else
            {
                //储位ID
                StorerID = WMS_ScanParam.GetStorerID(_StorerCode, WMS_ScanParam.StockID);
                if (StorerID == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + _StorerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                    this.txtStorerCode.Text = "";
                    this.txtStorerCode.Focus();
                    return false;
                }
                else
                {
                    // StorerID and StorerCode are set before the bound rule runs. Under CheckBound
                    // "0" the location must be in dtStorer, and on failure both fields and the box
                    // are cleared. Otherwise, when store data is returned, StorerKind must be "2".
                    // That failure leaves both fields set and the box unchanged.
                    StorerCode = _StorerCode;
                    //增加判断-如果按照授权的储位进行盘点，则进来的储位盘点一定要在授权范围内
                    if (CheckBound == "0")
                    {
                        DataRow[] temp = dtStorer == null ? null : dtStorer.Select("StorerCode='" + _StorerCode + "'");
                        if (temp == null || temp.Length == 0)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + _StorerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotInCheck"));
                            StorerID = string.Empty;
                            StorerCode = string.Empty;
                            this.txtStorerCode.Text = "";
                            this.txtStorerCode.Focus();
                            return false;
                        }
                    }
                    else
                    {
                        //如果不是按授权的储位盘点，则只能盘点存储储位
                        DataTable storeCode = WMS_ScanParam.GetStoreCodeData(_StorerCode, WMS_ScanParam.StockID);
                        if (!FrmWMS_ScanBase.isNull(storeCode))
                        {
                            if (storeCode.Rows[0]["StorerKind"].ToString() != "2")
                            {
                                WMS_ScanParam.ShowAndPlayAsterisk("", "只能盘点存储储位");
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// 盘点单不能为空，而且是存在的
        /// </summary>
        private bool CheckProjectBillNoIsExists()
        {
            //检测波次单是否存在
            if (!WMS_ScanParam.CheckProjectBillIsExists(this.gluProjectBillNo.Text.Trim()
                   , this.lblProjectNo.Text.Trim(), "Check"))
            {
                // An unknown wave bill resets everything, including scans not yet saved, before
                // focus goes back to the lookup.
                ClearAllData();
                this.gluProjectBillNo.Focus();
                this.gluProjectBillNo.SelectAll();
                this.gluProjectBillNo.Text = "";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 盘点单不能为空，而且是存在的
        /// </summary>
        private void gluProjectBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // After the existence check, the bill must also appear in this personnel's lookup
                // list. SetProjectBillNo runs only when the bill differs from ProBillNo, so
                // pressing Enter again on the same bill keeps the scans.
                lblMessageBox.Text = lblBillNoNote.Text;
                if (this.gluProjectBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.BeNotEmpty));
                    this.gluProjectBillNo.Focus();
                    return;
                }

                //检测波次单是否存在
                if (!CheckProjectBillNoIsExists())
                {
                    return;
                }
                DataRow[] dr = (this.gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + WMS_ScanParam.SF(this.gluProjectBillNo.Text.Trim()) + "' ");
                if (dr.Length == 0)
                {
                    ClearAllData();
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    return;
                }
                if (dr[0]["BillNo"].ToString() != ProBillNo)
                {
                    SetProjectBillNo(dr[0]);
                }

                this.gluSourceBillNo.Focus();
            }
        }

        /// <summary>
        /// 功能描述：获取拣选表行数据
        /// </summary>
        private void gluProjectBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // Cancel, Immediate and ButtonClick closes are ignored. Otherwise the chosen key value
            // is mapped to a list index, then to a row handle and then to a DataRow, and
            // SetProjectBillNo runs even when the same bill is chosen again.
            lblMessageBox.Text = lblBillNoNote.Text;
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel
                || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate
                || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.ButtonClick)
            {
                return;
            }
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit = sender as DevExpress.XtraEditors.GridLookUpEdit;
                int rowHandle = gridLookUpEdit.Properties.View.GetRowHandle(gridLookUpEdit.Properties.GetIndexByKeyValue(e.Value));
                DataRow dr = gridLookUpEdit.Properties.View.GetDataRow(rowHandle);

                if (dr != null)
                {
                    SetProjectBillNo(dr);
                }
            }
        }

        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                // Stores the wave bill and its check type, which SetSourceBillNo passes to the
                // location query. It then reloads the source bills for this wave and clears the
                // source bill, location list, location box, detail and messages.
                ProBillNo = dr["BillNo"].ToString();
                CheckType = dr["CheckType"].ToString();
                this.gluSourceBillNo.Text = "";
                SourceBillNo = "";
                SourceBillTypeID = "";
                DataTable dt = WMS_ScanParam.GetProjectSourceBill(this.billModuleCode, ProBillNo, SysParam.PersonnelID);
                this.gluSourceBillNo.Properties.DataSource = dt.DefaultView;
                this.gluSourceBillNo.Focus();
                this.gluSourceBillNo.Enabled = true;

                //清空本地储位盘点状态
                if (dtStorer != null && dtStorer.Rows.Count > 0)
                    dtStorer.Clear();

                //清空本地储位盘点状态
                this.gluSourceBillNo.Text = "";
                this.txtStorerCode.Text = "";
                dtCheckLog.Clear();
                gvDetail.BestFitColumns();
                lblBillNoNote.Text = "";
                lblMessageBox.Text = "";
                btnStorer.Enabled = false;

                ClearValue();
                SetShowQty("0");
            }
        }

        private void gluSourceBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter requires a source bill that appears in the current wave's list.
                // SetSourceBillNo runs only when the bill changes, which keeps the current scans.
                lblMessageBox.Text = lblBillNoNote.Text;

                if (!CheckSourceBillNo())
                {
                    return;
                }
                DataRow[] dr = (this.gluSourceBillNo.Properties.DataSource as DataView).Table.Select(" SourceBillNo = '" + WMS_ScanParam.SF(this.gluSourceBillNo.Text.Trim()) + "' ");
                if (dr.Length == 0)
                {
                    this.gluSourceBillNo.Text = "";
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProSourceNoISNoOperate"));
                    return;
                }
                if (dr[0]["SourceBillNo"].ToString() != SourceBillNo)
                {
                    SetSourceBillNo(dr[0]);
                }

                this.txtStorerCode.Focus();
            }
        }

        private void gluSourceBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // Same close-mode handling as the wave bill lookup. If SetSourceBillNo leaves
            // SourceBillNo empty, the editor value is blanked as well.
            lblMessageBox.Text = lblBillNoNote.Text;
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Cancel
             || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Immediate
             || e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.ButtonClick)
            {
                return;
            }
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit = sender as DevExpress.XtraEditors.GridLookUpEdit;
                int rowHandle = gridLookUpEdit.Properties.View.GetRowHandle(gridLookUpEdit.Properties.GetIndexByKeyValue(e.Value));
                DataRow dr = gridLookUpEdit.Properties.View.GetDataRow(rowHandle);

                if (dr != null)
                {
                    SetSourceBillNo(dr);
                    if (string.IsNullOrEmpty(SourceBillNo))
                    {
                        e.Value = string.Empty;
                    }
                }
            }
        }

        private void SetSourceBillNo(DataRow dr)
        {
            if (dr != null)
            {
                // Field 0 of the returned row chooses the count bound: "2" gives CheckBound "0"
                // (assigned locations only), and any other value gives "1" (storage-kind
                // locations). Field 1 is the material condition that SetBarCode and BtnQty_Click
                // apply.
                SourceBillNo = dr["SourceBillNo"].ToString();
                SourceBillTypeID = dr["SourceBillTypeID"].ToString();
                this.gluSourceBillNo.Text = SourceBillNo;
                DataRow dtData = WMS_ScanParam.GetCheckBoundAndCondition(this.SourceBillNo);
                if (dtData[0].ToString().Trim() == "2")
                {
                    this.CheckBound = "0";
                }
                else
                {
                    this.CheckBound = "1";
                }
                MaterialCondition = dtData[1].ToString().Trim();
                if (CheckBound == "0")
                {
                    this.lblBillNoNote.Text = FrmWMS_GetRes.GetInfo("CheckBound0");

                }
                else
                {
                    this.lblBillNoNote.Text = FrmWMS_GetRes.GetInfo("CheckBound1");
                }
                lblMessageBox.Text = lblBillNoNote.Text;
                // The location list is fetched anew for this wave, check type, bound, personnel
                // and source bill. The new table's DefaultView starts unfiltered whatever
                // chkCheckStorer shows.
                dtStorer = WMS_ScanParam.GetProjectCheckStorer(this.ProBillNo, this.CheckType, this.CheckBound, SysParam.PersonnelID, SourceBillNo);
                this.grdStorer.DataSource = dtStorer.DefaultView;
                dtCheckLog.Clear();
                SetShowQty("0");
                btnStorer.Enabled = false;
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
                SetCellColor();
            }
        }

        /// <summary>
        /// 装载时触发
        /// </summary>
        protected override void Form_Load(object sender, EventArgs e)
        {
            base.Form_Load(sender, e);
            // Shows the bill note, which SetSourceBillNo fills with the count-bound text, in the
            // message area.
            lblMessageBox.Text = lblBillNoNote.Text;
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // F3, F5 and F12 run only while their buttons are enabled and visible. F6, F10 and F11
            // call their handlers directly, so F10 reaches btnStorer_Click even while btnStorer is
            // disabled, and that handler's own checks still apply. Down and Up send Tab and
            // Shift+Tab to move focus.
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F1:
                    break;
                case Keys.F2:
                    gluSourceBillNo.Focus();
                    gluSourceBillNo.SelectAll();
                    break;
                case Keys.F3:
                    if (BtnQty.Enabled && BtnQty.Visible)
                    {
                        BtnQty_Click(BtnQty, e);
                    }
                    break;
                case Keys.F4:
                    gluProjectBillNo.Focus();
                    gluProjectBillNo.SelectAll();
                    break;
                case Keys.F5:
                    if (BtnAddQty.Enabled && BtnAddQty.Visible)
                    {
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
                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();
                    break;
                case Keys.F10:
                    btnStorer_Click(btnStorer, e);
                    break;
                case Keys.F11:
                    btnQuery_Click(btnQuery, e);
                    break;
                case Keys.F12:
                    if (BtnOK.Enabled && BtnOK.Visible)
                    {
                        BtnOK_Click(BtnOK, e);
                    }
                    break;
                case Keys.Down:
                    SendKeys.Send("{Tab}");
                    break;
                case Keys.Up:
                    SendKeys.Send("+{Tab}");
                    break;
            }
            // Alt+C is checked after the switch, so it clears everything whatever key case
            // matched.
            if (e.Alt && e.KeyCode == Keys.C)  // 清除所有数据
            {
                ClearAllData();
            }
        }

        /// <summary>
        /// 选择人员组
        /// </summary>
        protected override void BtnSelPersGroup_Click(object sender, EventArgs e)
        {
            // Needs an existing wave bill and a source bill. The group dialog receives task type
            // "11", the same type the InQty update in DelStorerMaterialCheck targets, and its
            // result is not used here.
            if (string.IsNullOrEmpty(this.gluProjectBillNo.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.BeNotEmpty));
                this.gluProjectBillNo.Focus();
                return;
            }
            if (!CheckProjectBillNoIsExists())
            {
                this.gluProjectBillNo.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.gluSourceBillNo.Text))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.BeNotEmpty));
                this.gluProjectBillNo.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.gluSourceBillNo.Text))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.BeNotEmpty));
                this.gluSourceBillNo.Focus();
                return;
            }
            FrmWMS_SelPersGroup wndGroups = new FrmWMS_SelPersGroup(ProBillNo, SourceBillNo, SourceBillTypeID, "11", lblCaption.Text, true, "0");
            if (wndGroups.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

            }
        }
        #endregion

        #region 窗体设计

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, and with it the components it owns such as
            // imageList1, before the base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panel1 across the top holds the bill lookups and the total label.
        /// xtraScrollableControl1 holds the location, barcode and quantity inputs, with grdStorer
        /// docked left. grdDetail fills the rest of pnlMaster, and the bottom panel holds the
        /// query, delete and export buttons. It must run before InitLanguage and InitControl, which
        /// both use these controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialStoreCheck));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblShowQty = new System.Windows.Forms.Label();
            this.gluProjectBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.lblBillNoNote = new DevExpress.XtraEditors.LabelControl();
            this.gluSourceBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblF10 = new DevExpress.XtraEditors.LabelControl();
            this.lblSourceBillNo = new DevExpress.XtraEditors.LabelControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.chkCheckStorer = new DevExpress.XtraEditors.CheckEdit();
            this.BtnSelMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.lblMaterialinfo = new DevExpress.XtraEditors.LabelControl();
            this.BtnQty = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.grdStorer = new DevExpress.XtraGrid.GridControl();
            this.gvStorer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpsLup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.btnStorer = new DevExpress.XtraEditors.SimpleButton();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcConfirmQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDifQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BtnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnQuery = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckStorer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsLup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(827, 45);
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(84, 28);
            this.lblCaption.Text = "盘点扫描";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl1);
            this.pnlMaster.Location = new System.Drawing.Point(0, 127);
            this.pnlMaster.Size = new System.Drawing.Size(827, 359);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 531);
            this.pnlStatus.Size = new System.Drawing.Size(827, 23);
            // 
            // lblStatus
            // 
            this.lblStatus.Size = new System.Drawing.Size(203, 17);
            this.lblStatus.Text = "仓库: | 职员名称: | Alt + C :清除数据";
            // 
            // BtnOK
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(76, 9);
            this.BtnOK.Size = new System.Drawing.Size(227, 30);
            this.BtnOK.Text = "保存并盘点下一储位(&F12)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnQuery);
            this.pnlBottom.Controls.Add(this.btnStorer);
            this.pnlBottom.Controls.Add(this.BtnExport);
            this.pnlBottom.Location = new System.Drawing.Point(0, 486);
            this.pnlBottom.Size = new System.Drawing.Size(827, 45);
            this.pnlBottom.TabIndex = 19;
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExport, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnStorer, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnQuery, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(722, 9);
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
            // BtnSelPersGroup
            // 
            this.BtnSelPersGroup.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelPersGroup.Appearance.Options.UseFont = true;
            this.BtnSelPersGroup.Location = new System.Drawing.Point(712, 7);
            this.BtnSelPersGroup.Visible = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblShowQty);
            this.panel1.Controls.Add(this.gluProjectBillNo);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.lblProjectNo);
            this.panel1.Controls.Add(this.lblBillNoNote);
            this.panel1.Controls.Add(this.gluSourceBillNo);
            this.panel1.Controls.Add(this.lblF10);
            this.panel1.Controls.Add(this.lblSourceBillNo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 45);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(827, 82);
            this.panel1.TabIndex = 17;
            // 
            // lblShowQty
            // 
            this.lblShowQty.AutoSize = true;
            this.lblShowQty.Font = new System.Drawing.Font("微软雅黑", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShowQty.ForeColor = System.Drawing.Color.DarkRed;
            this.lblShowQty.Location = new System.Drawing.Point(497, 15);
            this.lblShowQty.Name = "lblShowQty";
            this.lblShowQty.Size = new System.Drawing.Size(248, 52);
            this.lblShowQty.TabIndex = 29;
            this.lblShowQty.Text = "合计数量：0";
            this.lblShowQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(144, 6);
            this.gluProjectBillNo.Name = "gluProjectBillNo";
            this.gluProjectBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluProjectBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluProjectBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluProjectBillNo.Properties.NullText = "";
            this.gluProjectBillNo.Properties.View = this.gridLookUpEdit1View;
            this.gluProjectBillNo.Size = new System.Drawing.Size(347, 32);
            this.gluProjectBillNo.TabIndex = 11;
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
            this.labelControl1.Location = new System.Drawing.Point(81, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "(F4)";
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(18, 10);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 10;
            this.lblProjectNo.Text = "波次号";
            // 
            // lblBillNoNote
            // 
            this.lblBillNoNote.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBillNoNote.Appearance.Options.UseFont = true;
            this.lblBillNoNote.Location = new System.Drawing.Point(374, 27);
            this.lblBillNoNote.Name = "lblBillNoNote";
            this.lblBillNoNote.Size = new System.Drawing.Size(76, 25);
            this.lblBillNoNote.TabIndex = 9;
            this.lblBillNoNote.Text = "整仓盘点";
            this.lblBillNoNote.Visible = false;
            // 
            // gluSourceBillNo
            // 
            this.gluSourceBillNo.Location = new System.Drawing.Point(144, 43);
            this.gluSourceBillNo.Name = "gluSourceBillNo";
            this.gluSourceBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluSourceBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluSourceBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluSourceBillNo.Properties.NullText = "";
            this.gluSourceBillNo.Properties.View = this.gridView1;
            this.gluSourceBillNo.Size = new System.Drawing.Size(347, 32);
            this.gluSourceBillNo.TabIndex = 0;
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
            this.lblF10.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF10.Appearance.Options.UseFont = true;
            this.lblF10.Location = new System.Drawing.Point(98, 45);
            this.lblF10.Name = "lblF10";
            this.lblF10.Size = new System.Drawing.Size(33, 25);
            this.lblF10.TabIndex = 8;
            this.lblF10.Text = "(F2)";
            // 
            // lblSourceBillNo
            // 
            this.lblSourceBillNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSourceBillNo.Appearance.Options.UseFont = true;
            this.lblSourceBillNo.Location = new System.Drawing.Point(18, 46);
            this.lblSourceBillNo.Name = "lblSourceBillNo";
            this.lblSourceBillNo.Size = new System.Drawing.Size(76, 25);
            this.lblSourceBillNo.TabIndex = 3;
            this.lblSourceBillNo.Text = "来源单号";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.chkCheckStorer);
            this.xtraScrollableControl1.Controls.Add(this.BtnSelMaterial);
            this.xtraScrollableControl1.Controls.Add(this.lblMaterialinfo);
            this.xtraScrollableControl1.Controls.Add(this.BtnQty);
            this.xtraScrollableControl1.Controls.Add(this.labelControl3);
            this.xtraScrollableControl1.Controls.Add(this.labelControl2);
            this.xtraScrollableControl1.Controls.Add(this.txtBarCode);
            this.xtraScrollableControl1.Controls.Add(this.lblBarCode);
            this.xtraScrollableControl1.Controls.Add(this.lblQty);
            this.xtraScrollableControl1.Controls.Add(this.txtQty);
            this.xtraScrollableControl1.Controls.Add(this.BtnAddQty);
            this.xtraScrollableControl1.Controls.Add(this.labelControl4);
            this.xtraScrollableControl1.Controls.Add(this.lblStorerCode);
            this.xtraScrollableControl1.Controls.Add(this.txtStorerCode);
            this.xtraScrollableControl1.Controls.Add(this.grdStorer);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(827, 156);
            this.xtraScrollableControl1.TabIndex = 18;
            // 
            // chkCheckStorer
            // 
            this.chkCheckStorer.Location = new System.Drawing.Point(630, 12);
            this.chkCheckStorer.Name = "chkCheckStorer";
            this.chkCheckStorer.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkCheckStorer.Properties.Appearance.Options.UseFont = true;
            this.chkCheckStorer.Properties.Caption = "只显示未盘储位(&Q)";
            this.chkCheckStorer.Size = new System.Drawing.Size(192, 30);
            this.chkCheckStorer.TabIndex = 62;
            // 
            // BtnSelMaterial
            // 
            this.BtnSelMaterial.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelMaterial.Appearance.Options.UseFont = true;
            this.BtnSelMaterial.Location = new System.Drawing.Point(630, 52);
            this.BtnSelMaterial.Name = "BtnSelMaterial";
            this.BtnSelMaterial.Size = new System.Drawing.Size(182, 30);
            this.BtnSelMaterial.TabIndex = 61;
            this.BtnSelMaterial.Text = "选择货号(F6)";
            // 
            // lblMaterialinfo
            // 
            this.lblMaterialinfo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMaterialinfo.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMaterialinfo.Appearance.Options.UseFont = true;
            this.lblMaterialinfo.Appearance.Options.UseForeColor = true;
            this.lblMaterialinfo.Location = new System.Drawing.Point(252, 120);
            this.lblMaterialinfo.Name = "lblMaterialinfo";
            this.lblMaterialinfo.Size = new System.Drawing.Size(76, 26);
            this.lblMaterialinfo.TabIndex = 60;
            this.lblMaterialinfo.Text = "货品信息";
            // 
            // BtnQty
            // 
            this.BtnQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnQty.Appearance.Options.UseFont = true;
            this.BtnQty.Location = new System.Drawing.Point(726, 88);
            this.BtnQty.Name = "BtnQty";
            this.BtnQty.Size = new System.Drawing.Size(86, 30);
            this.BtnQty.TabIndex = 54;
            this.BtnQty.Tag = "4444";
            this.BtnQty.Text = "录入(F3)";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(331, 52);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 25);
            this.labelControl3.TabIndex = 50;
            this.labelControl3.Text = "(F7)";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(333, 89);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 49;
            this.labelControl2.Text = "(F8)";
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(381, 49);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(242, 32);
            this.txtBarCode.TabIndex = 1;
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(252, 52);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode.TabIndex = 47;
            this.lblBarCode.Text = "货品条码";
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Location = new System.Drawing.Point(252, 89);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(76, 25);
            this.lblQty.TabIndex = 46;
            this.lblQty.Text = "盘点数量";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "";
            this.txtQty.Location = new System.Drawing.Point(381, 85);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Properties.ReadOnly = true;
            this.txtQty.Size = new System.Drawing.Size(242, 32);
            this.txtQty.TabIndex = 5;
            this.txtQty.TabStop = false;
            // 
            // BtnAddQty
            // 
            this.BtnAddQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddQty.Appearance.Options.UseFont = true;
            this.BtnAddQty.ImageIndex = 1;
            this.BtnAddQty.ImageList = this.imageList1;
            this.BtnAddQty.Location = new System.Drawing.Point(630, 88);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(90, 30);
            this.BtnAddQty.TabIndex = 9;
            this.BtnAddQty.Text = "(F5)";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(330, 13);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 25);
            this.labelControl4.TabIndex = 36;
            this.labelControl4.Text = "(F9)";
            // 
            // lblStorerCode
            // 
            this.lblStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStorerCode.Appearance.Options.UseFont = true;
            this.lblStorerCode.Location = new System.Drawing.Point(252, 14);
            this.lblStorerCode.Name = "lblStorerCode";
            this.lblStorerCode.Size = new System.Drawing.Size(76, 25);
            this.lblStorerCode.TabIndex = 35;
            this.lblStorerCode.Text = "盘点储位";
            // 
            // txtStorerCode
            // 
            this.txtStorerCode.Location = new System.Drawing.Point(381, 11);
            this.txtStorerCode.Name = "txtStorerCode";
            this.txtStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtStorerCode.Size = new System.Drawing.Size(242, 32);
            this.txtStorerCode.TabIndex = 0;
            // 
            // grdStorer
            // 
            this.grdStorer.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdStorer.Location = new System.Drawing.Point(0, 0);
            this.grdStorer.MainView = this.gvStorer;
            this.grdStorer.Name = "grdStorer";
            this.grdStorer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpsLup});
            this.grdStorer.Size = new System.Drawing.Size(242, 156);
            this.grdStorer.TabIndex = 15;
            this.grdStorer.TabStop = false;
            this.grdStorer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStorer});
            // 
            // gvStorer
            // 
            this.gvStorer.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvStorer.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvStorer.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvStorer.Appearance.Row.Options.UseFont = true;
            this.gvStorer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcStorerCode,
            this.gcFlag});
            this.gvStorer.GridControl = this.grdStorer;
            this.gvStorer.Name = "gvStorer";
            this.gvStorer.OptionsBehavior.ReadOnly = true;
            this.gvStorer.OptionsCustomization.AllowFilter = false;
            this.gvStorer.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvStorer.OptionsFilter.AllowFilterEditor = false;
            this.gvStorer.OptionsFilter.AllowMRUFilterList = false;
            this.gvStorer.OptionsMenu.EnableColumnMenu = false;
            this.gvStorer.OptionsMenu.EnableFooterMenu = false;
            this.gvStorer.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvStorer.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvStorer.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvStorer.OptionsView.ColumnAutoWidth = false;
            this.gvStorer.OptionsView.ShowGroupPanel = false;
            // 
            // gcStorerCode
            // 
            this.gcStorerCode.Caption = "盘点储位";
            this.gcStorerCode.FieldName = "StorerCode";
            this.gcStorerCode.Name = "gcStorerCode";
            this.gcStorerCode.OptionsColumn.AllowEdit = false;
            this.gcStorerCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcStorerCode.Visible = true;
            this.gcStorerCode.VisibleIndex = 0;
            this.gcStorerCode.Width = 140;
            // 
            // gcFlag
            // 
            this.gcFlag.Caption = "状态";
            this.gcFlag.ColumnEdit = this.rpsLup;
            this.gcFlag.FieldName = "Flag";
            this.gcFlag.Name = "gcFlag";
            this.gcFlag.OptionsColumn.AllowEdit = false;
            this.gcFlag.Visible = true;
            this.gcFlag.VisibleIndex = 1;
            this.gcFlag.Width = 60;
            // 
            // rpsLup
            // 
            this.rpsLup.AutoHeight = false;
            this.rpsLup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rpsLup.DisplayMember = "FlagName";
            this.rpsLup.Name = "rpsLup";
            this.rpsLup.ValueMember = "Flag";
            // 
            // btnStorer
            // 
            this.btnStorer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStorer.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStorer.Appearance.Options.UseFont = true;
            this.btnStorer.Location = new System.Drawing.Point(306, 9);
            this.btnStorer.Name = "btnStorer";
            this.btnStorer.Size = new System.Drawing.Size(243, 30);
            this.btnStorer.TabIndex = 54;
            this.btnStorer.Text = "删除储位盘点扫描结果(F10)";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 156);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(827, 203);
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
            this.gvcStorerCode,
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcQty,
            this.gvcConfirmQty,
            this.gvcDifQty});
            this.gvDetail.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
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
            // gvcStorerCode
            // 
            this.gvcStorerCode.Caption = "盘点储位";
            this.gvcStorerCode.FieldName = "StorerCode";
            this.gvcStorerCode.Name = "gvcStorerCode";
            this.gvcStorerCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcStorerCode.Visible = true;
            this.gvcStorerCode.VisibleIndex = 0;
            this.gvcStorerCode.Width = 120;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 1;
            this.gvcMaterialCode.Width = 120;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 2;
            this.gvcMaterialShortName.Width = 120;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 3;
            this.gvcSizeName.Width = 68;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "货品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 4;
            this.gvcBarCode.Width = 120;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "盘点数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 5;
            // 
            // gvcConfirmQty
            // 
            this.gvcConfirmQty.Caption = "确认数量";
            this.gvcConfirmQty.FieldName = "ConfirmQty";
            this.gvcConfirmQty.Name = "gvcConfirmQty";
            this.gvcConfirmQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gvcDifQty
            // 
            this.gvcDifQty.Caption = "差异数量";
            this.gvcDifQty.FieldName = "DifQty";
            this.gvcDifQty.Name = "gvcDifQty";
            this.gvcDifQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // BtnExport
            // 
            this.BtnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnExport.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExport.Appearance.Options.UseFont = true;
            this.BtnExport.Location = new System.Drawing.Point(6, 9);
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.Size = new System.Drawing.Size(32, 30);
            this.BtnExport.TabIndex = 2;
            this.BtnExport.Text = "盘点导出(&E)";
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuery.Appearance.Options.UseFont = true;
            this.btnQuery.Location = new System.Drawing.Point(553, 9);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(166, 30);
            this.btnQuery.TabIndex = 58;
            this.btnQuery.Text = "查询扫描结果(F11)";
            // 
            // FrmWMS_MaterialStoreCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 554);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialStoreCheck";
            this.Text = "储位盘点";
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.pnlStatus, 0);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlMaster, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckStorer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpsLup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
