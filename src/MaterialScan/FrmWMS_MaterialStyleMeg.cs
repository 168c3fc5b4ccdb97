/*
 * Drives a scanning screen that books item quantities from a scanned box against storage locations
 * within one wave bill. The operator picks a wave in gluProjectBillNo, which sets ProBillNo.
 * Scanning a box loads that box's rows from a server query into dtMaster and the grid. Each item
 * barcode scan raises or lowers txtQty by one, checked against the rows' DifQty or MegQty totals,
 * and scanning a storage location that matches the row's expected location saves a one-row bill
 * through objBill and reloads the box. The selected-item fields filled by SetMaterialData and
 * emptied by ClearValue, the IsAddQty mode and dtMaster are shared by every handler, so the wave
 * must be set before the box, and the box before an item is chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using CommonCls;
using FacBill;
using FacPUB;
using FacBillExpand;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using DevExpress.Utils;

namespace FrmWMS.MaterialScan
{   /// <summary>
    /// WMS_MaterialStyleMeg(合款)
    /// </summary>
    public class FrmWMS_MaterialStyleMeg : FrmWMS_ScanBase
    {
        #region 声明变量

        /// <summary>
        /// 扩展业务处理
        /// </summary>
        private FacExpandBase objExpandBase;

        /// <summary>
        /// 加载表查询数据
        /// </summary>
        private bool IsAddQty = true;

        /// <summary>
        /// 初始加载数据
        /// </summary>
        private bool isInit = true;

        /// <summary>
        /// 单据类
        /// </summary>
        protected Fac_Bill_1Table objBill = null;

        /// <summary>
        /// 主控记录表
        /// </summary>
        private DataTable dtMaster = null;

        /// <summary>
        /// Designer-created controls; the grid columns bind by FieldName to columns of the rows
        /// that GetMaterialMegData returns (MaterialCode, BarCode, Qty, MegQty, DifQty,
        /// ExpStorerCode and so on).
        /// </summary>
        private XtraScrollableControl xtraScrollableControl2;
        private TextEdit txtBoxCode;
        private LabelControl lblBoxCode;
        private GridControl grdDetail;
        private GridView gvDetail;
        private XtraScrollableControl xtraScrollableControl3;
        private LabelControl lblStorerCode;
        private TextEdit txtStorerCode;
        private LabelControl lblExpStorerCode;
        private TextEdit txtExpStorerCode;
        private LabelControl lblQty;
        private TextEdit txtQty;
        private SimpleButton BtnAddQty;
        private TextEdit txtBarCode;
        private LabelControl lblBarCode;
        private GridColumn gvcBarCode;
        private GridColumn gvcMaterialCode;
        private GridColumn gvcMaterialShortName;
        private GridColumn gvcSizeName;
        private GridColumn gvcQty;
        private GridColumn gvcMegQty;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private GridColumn gvcExpStorerCode;
        private GridColumn gvcDifQty;
        private GridLookUpEdit gluProjectBillNo;
        private GridView gridLookUpEdit1View;
        private LabelControl labelControl6;
        private LabelControl lblProjectNo;
        private SimpleButton BtnExpMeg;
        private LabelControl lblMegQty;
        private TextEdit txtExpQty;
        private SimpleButton BtnQty;
        private LabelControl lblMaterialinfo;
        /// <summary>
        /// Supplies BtnAddQty's two images; SetAddQty switches ImageIndex between 0 and 1 to show
        /// whether the next scan subtracts or adds.
        /// </summary>
        public ImageList imageList1;
        private SimpleButton BtnSelMaterial;
        private LabelControl lblMegExpQty;
        private LabelControl lblMegExpStorerCode;
        /// <summary>
        /// Serves as the bill type ID written into each saved row, the module code for objBill, the
        /// key for LogID numbering, the wave list filter and the task type passed to the data
        /// query.
        /// </summary>
        private string billModuleCode = "WMS_MaterialStyleMeg";

        /// <summary>
        /// 波次号
        /// </summary>
        private string ProBillNo = string.Empty;

        /// <summary>
        /// 分类
        /// </summary>
        private string ProClassify = string.Empty;

        /// <summary>
        /// 款色尺规则
        /// </summary>
        private string ProInRule = string.Empty;

        /// <summary>
        /// 箱号
        /// </summary>
        private string BoxCode = string.Empty;

        /// <summary>
        /// 款号
        /// </summary>
        private string MaterialCode = string.Empty;

        /// <summary>
        /// 货品ID
        /// </summary>
        private string MaterialID = string.Empty;

        /// <summary>
        /// 货品简称
        /// </summary>
        private string MaterialShortName = string.Empty;

        /// <summary>
        /// 尺码ID
        /// </summary>
        private string SizeID = string.Empty;

        /// <summary>
        /// 尺码
        /// </summary>
        private string SizeName = string.Empty;

        /// <summary>
        /// 颜色ID
        /// </summary>
        private string UnitID = string.Empty;

        /// <summary>
        /// 条码
        /// </summary>
        private string BarCode = string.Empty;

        /// <summary>
        /// 储位ID
        /// </summary>
        private string ExpStorerID = string.Empty;

        /// <summary>
        /// 储位
        /// </summary>
        private string ExpStorerCode = string.Empty;

        /// <summary>
        /// 储位ID
        /// </summary>
        private string StorerID = string.Empty;

        /// <summary>
        /// 储位
        /// </summary>
        private string StorerCode = string.Empty;

        /// <summary>
        /// 旧储位ID
        /// </summary>
        private string OldStorerID = string.Empty;

        /// <summary>
        /// 扫描增加数量一直为false
        /// </summary>
        private bool IsZDAddQty = true;

        /// <summary>
        /// Container for designer components such as imageList1, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmWMS_MaterialStyleMeg()
        {
            // Both constructors run the same steps; the second one adds only the preset wave
            // selection.
            isInit = true;
            // Controls must exist before InitLanguage sets their captions and InitControl wires
            // events and loads the wave list.
            InitializeComponent();
            InitLanguage();
            InitControl();

            // Starts with an empty table so the row-count checks in the handlers see zero rows
            // instead of null before any box is scanned.
            dtMaster = new DataTable();
            // 初始单据对象
            objBill = new Fac_Bill_1Table(billModuleCode);
            // Hooks SetSaveCheckResult as the callback that decides whether saving continues, but
            // only when the bill object has no callback yet.
            if (objBill.PostBillCheck == null) objBill.PostBillCheck = new Fac_Bill_Base.PostBillCheckData(SetSaveCheckResult);
            // The helper that GetMaterialMegData uses to run the server-side query for box rows.
            objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_ProjectBillNo">波次号</param>
        public FrmWMS_MaterialStyleMeg(string _ProjectBillNo)
        {
            // Same as the default constructor, plus preselecting the given wave once the wave list
            // has been loaded.
            isInit = true;
            InitializeComponent();
            InitLanguage();
            InitControl();

            dtMaster = new DataTable();
            // Must run after InitControl, because it reads the wave list that InitControl binds to
            // gluProjectBillNo.
            InitProjectBillNo(_ProjectBillNo);
            // 初始单据对象
            objBill = new Fac_Bill_1Table(billModuleCode);
            if (objBill.PostBillCheck == null) objBill.PostBillCheck = new Fac_Bill_Base.PostBillCheckData(SetSaveCheckResult);
            objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
        }

        /// <summary>
        /// 初始化波次号
        /// </summary>
        /// <param name="_ProjectBillNo"></param>
        private void InitProjectBillNo(string _ProjectBillNo)
        {
            // "0" while the preset wave is applied; it becomes "1" only at the end, after a
            // successful match.
            IsShowWmsDialog = "0";  // 以免弹出选择框
            // Reads the wave rows back from the lookup's DataView data source so the given number
            // can be matched against the waves this user may work on.
            DataTable dtProject =(this.gluProjectBillNo.Properties.DataSource as DataView).Table;
            if (dtProject != null && dtProject.Rows.Count > 0)
            {
                // Exact match on BillNo; only the first matching row is used.
                DataRow[] drProject = dtProject.Select(" BillNo = '" + _ProjectBillNo + "' ");
                if (drProject.Length > 0)
                {
                    gluProjectBillNo.Text = _ProjectBillNo;
                    SetProjectBillNo(drProject[0]);
                    // When the flag has turned "2" while the wave was applied, the method returns
                    // without setting it back to "1".
                    if (IsShowWmsDialog == "2") return;  // 当选择其他界面打关闭时被调用   
                }
                else
                {
                    // A number that is not in the list leaves the lookup empty and the flag at
                    // "0", so OnShown puts focus on the wave field.
                    WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    return;
                }
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                return;
            }
            IsShowWmsDialog = "1";
        }

        /// <summary>
        /// 初始化控件信息
        /// </summary>
        protected override void InitControl()
        {
            // On screens shorter than 768 pixels the 794x554 form is maximized; on larger screens
            // it keeps its designed size.
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }
            // The base setup runs after the window state is chosen and before this form's own
            // control settings.
            base.InitControl();
            lblMaterialinfo.Text = "";
            this.lblMegExpQty.Text = "";
            // txtQty is read-only and skipped by Tab, so the quantity changes only through scans,
            // the F3 entry dialog or code; ClearValue restores this state after every reset.
            txtQty.TabStop = false;
            // Starts on; grdDetail_Enter turns it off while the grid has focus and grdDetail_Leave
            // turns it back on.
            IsSendWmsTabKey = true;
            txtQty.Properties.ReadOnly = true;
            FrmWMS_Base.SetDefaultGridViewOption(gvDetail);
            //控件事件
            txtBoxCode.KeyPress += new KeyPressEventHandler(txtBoxCode_KeyPress);
            txtBarCode.KeyPress += new KeyPressEventHandler(txtBarCode_KeyPress);
            txtStorerCode.KeyPress += new KeyPressEventHandler(txtStorerCode_KeyPress);
            txtQty.KeyPress += new KeyPressEventHandler(txtQty_KeyPress);
            this.BtnAddQty.Click += new EventHandler(BtnAddQty_Click);
            this.BtnExpMeg.Click += new EventHandler(BtnExpMeg_Click);
            //格式
            this.gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcMegQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcMegQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcDifQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcDifQty.DisplayFormat.FormatString = "{0:n0}";
            //数据控件设置
            HKControlSet.SetMaskProperty(txtQty, 0, 1, 0);
            HKControlSet.SetMaskProperty(txtExpQty, 0, 1, 0);
            // Footer sums are set only for columns that exist, giving per-box totals of Qty,
            // MegQty and DifQty.
            if (gvDetail.Columns["Qty"] != null)
            {
                gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail.Columns["MegQty"] != null)
            {
                gvDetail.Columns["MegQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["MegQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail.Columns["DifQty"] != null)
            {
                gvDetail.Columns["DifQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["DifQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            gvDetail.BestFitColumns();
            // Quantity starts at zero; SetBarCode adds or subtracts one per scan from this value.
            txtQty.Text = "0";
            //波次
            DataTable dt = WMS_ScanParam.GetProjectBill(billModuleCode, WMS_ScanParam.PersonnelID);

            // BillNo is both the shown text and the key, so the lookup's Text is the wave number
            // that the other handlers compare.
            FrmPublic.SetLookUpEdit(dt, "", gluProjectBillNo, "BillNo", "BillNo", "BillNo", false,
                                    lblProjectNo.Text, "100");
            this.gluProjectBillNo.Properties.View.OptionsCustomization.AllowSort = false;
            // Picking from the dropdown (CloseUp) and typing followed by Enter (KeyDown) both end
            // in SetProjectBillNo.
            this.gluProjectBillNo.CloseUp += new CloseUpEventHandler(gluProjectBillNo_CloseUp);
            this.gluProjectBillNo.KeyDown += new KeyEventHandler(gluProjectBillNo_KeyDown);
            this.grdDetail.Enter += new EventHandler(grdDetail_Enter);
            this.grdDetail.Leave += new EventHandler(grdDetail_Leave);
            this.BtnQty.Click += new EventHandler(BtnQty_Click);
            this.BtnSelMaterial.Click += new EventHandler(BtnSelMaterial_Click);
        }

        /// <summary>
        /// 设置语言
        /// </summary>
        protected override void InitLanguage()
        {
            // Base captions first; the lines below override this form's title and field labels.
            base.InitLanguage();
            this.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg");
            lblCaption.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg");
            lblQty.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg13");
            lblBoxCode.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg2");
            lblExpStorerCode.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg3");
            lblStorerCode.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg4");
            BtnOK.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg14") + "(F12)";
            // Built from three resource texts, and depends on lblExpStorerCode.Text and this.Text
            // being set just above.
            BtnExpMeg.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg7") + lblExpStorerCode.Text + this.Text + "(F11)";
            gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            gvcQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg1");
            gvcDifQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg8");
            gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            gvcMegQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg9");
            gvcExpStorerCode.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg3");
            lblMegQty.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg8");
        }

        #region 事件

        /// <summary>
        /// OnLoad
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Called after the base load, so the base form is already set up when the status text
            // is written.
            SetStatusText();
        }

        /// <summary>
        /// OnShown
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // When a wave was preselected by the constructor, the operator starts at the box
            // field; otherwise at the wave field.
            if (!string.IsNullOrEmpty(this.gluProjectBillNo.Text))
            {
                txtBoxCode.Focus();
            }
            else
            {
                gluProjectBillNo.Focus();
            }
            lblMessageBox.Text = "";
        }

        /// <summary>
        /// 确认数据级
        /// </summary>
        /// <returns></returns>
        private bool ConfirmData()
        {
            lblMessageBox.Text = "";
            // With no box rows loaded, the save in BtnOK_Click stops without a message.
            if (this.dtMaster == null)
            {
                return false;
            }
            else if (this.dtMaster.Rows.Count == 0)
            {
                return false;
            }
            // A zero or negative quantity is shown as 0 in the prompt; the saved quantity still
            // comes from txtQty.
            decimal num = 0;
            if (Convert.ToDecimal(txtQty.Text.Trim()) > 0)
            {
              num =  Convert.ToDecimal(txtQty.Text.Trim());
            }
            // "#0" rounds to a whole number with no separators, e.g. 12.0 shows as "12".
            string confirmInfo = FrmWMS_GetRes.GetInfo("WMS_MaterialMeg12") + " : " + num.ToString("#0") ;
            FrmWMS_ScanConfirm frm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("WMS_MaterialMeg11"), confirmInfo);
            // 播放提示音
            FrmWMS_ScanBase.PlayBeep();
            // Only OK continues to SaveBill; closing the dialog any other way cancels the save.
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
        /// 录入数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnQty_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";
            // Type 9 makes SetQtyKey open the quantity entry dialog before it validates.
            SetQtyKey(9);
        }

        /// <summary>
        /// 选择增加数量或增加数量
        /// </summary>
        /// <param name="sender"></param>
        private void BtnAddQty_Click(object sender,EventArgs e)
        {
            // Passes the current mode, which SetAddQty then flips: add mode switches to subtract
            // and the reverse.
            SetAddQty(IsAddQty);
        }

        /// <summary>
        /// 设置为增加数量或减少数量
        /// </summary>
        /// <param name="_isAddQty"></param>
        private void SetAddQty(bool _isAddQty)
        {
            // Without loaded box rows the mode is not changed at all.
            if (this.dtMaster == null)
            {
                return;
            }
            else if (this.dtMaster.Rows.Count == 0)
            {
                return;
            }
            lblMessageBox.Text = "";
            // Switching to subtract mode shows the row's MegQty, the amount already booked, which
            // CheckInputQty uses as the limit for subtracting.
            if (_isAddQty)
            {                
                this.IsAddQty = false;
                BtnAddQty.ImageIndex = 0;
                BtnAddQty.Text = "(F5)";
                // Looks up the row by the barcode currently typed; only the first match is used,
                // and no match shows 0.
                DataRow[] dr = dtMaster.Select(" BarCode = '" + txtBarCode.Text.Trim() + "' ");
                if (dr.Length > 0)
                {
                    txtExpQty.Text = dr[0]["MegQty"].ToString();
                    lblMegExpQty.Text = "(" + CommonCls.Common.ToDecimal(dr[0]["MegQty"].ToString()).ToString("#0") + ")";
                }
                else
                {
                    txtExpQty.Text = "0";
                    lblMegExpQty.Text = "(0)";
                }
            }
            else
            {
                // Switching back to add mode shows the row's DifQty, the amount still outstanding,
                // which is the limit for adding.
                this.IsAddQty = true;
                BtnAddQty.ImageIndex = 1;
                BtnAddQty.Text = "(F5)";
                DataRow[] dr = dtMaster.Select(" BarCode = '" + txtBarCode.Text.Trim() + "' ");
                if (dr.Length > 0)
                {
                    txtExpQty.Text = dr[0]["DifQty"].ToString();
                    lblMegExpQty.Text = "(" + CommonCls.Common.ToDecimal(dr[0]["DifQty"].ToString()).ToString("#0") + ")";
                }
                else
                {
                    txtExpQty.Text = "0";
                    lblMegExpQty.Text = "(0)";
                }
            }
        }

        /// <summary>
        /// 选择货品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSelMaterial_Click(object sender, EventArgs e)
        {
            // Type 1 makes SetBarCode open the item picker instead of reading the scanned barcode.
            SetBarCode(1);
        }

        /// <summary>
        /// 按预合储位合款
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExpMeg_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";
            // Copies the expected location into the actual location field and saves, so
            // CheckStorerCode looks up the expected code itself and its ID matches ExpStorerID.
            txtStorerCode.Text = txtExpStorerCode.Text;
            BtnOK_Click(sender, e);
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";
            // Checks run in order and stop at the first failure: wave present and valid, box
            // loaded and unchanged, quantity present, location present, location valid, quantity
            // within limits, operator confirmation.
            if (string.IsNullOrEmpty(gluProjectBillNo.Text))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.Can_Not_NULL));
                gluProjectBillNo.Focus();
            }
            else if (!CheckProjectBillNoIsExists())
            {
                return;
            }
            else if (!CheckBoxCode())
            {
                return;
            }
            else if (txtQty.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + HKMsgInfo.GetResString(HKTipInfo.Can_Not_NULL));
            }
            else if (txtStorerCode.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.Can_Not_NULL));
            }
            else
            {
                // Parsed as entered; the sign for subtract mode is applied later in SaveBill.
                decimal qty = Convert.ToDecimal(txtQty.Text.Trim());
                //检查储位
                if (!CheckStorerCode(MaterialID, SizeID, txtStorerCode.Text.Trim(), qty))
                {
                    return;
                }
                //检查合款数量
                if (!CheckInputQty(MaterialID, SizeID, ExpStorerID, qty))
                {
                    return;
                }
                if (!ConfirmData())
                {
                    return; //用户放弃了操作
                }
                else
                {
                    // After a successful save the item selection is cleared and the same box is
                    // reloaded so the grid shows the updated MegQty and DifQty.
                    if (SaveBill())
                    {
                        ClearValue(1);
                        RefreshBoxData(BoxCode);
                        // An empty reload means the box has nothing left for this wave, so the box
                        // is cleared too and focus returns to the box field.
                        if (this.dtMaster.Rows.Count == 0)  // 当箱数量已合完时
                        {
                            ClearValue(0);
                            this.txtBoxCode.Focus();
                        }
                        // Compute returns an empty string when the column sum is null, for example
                        // with no rows; that case also clears the box.
                        string difqty1 = this.dtMaster.Compute("Sum(DifQty)", "").ToString();
                        if (difqty1 != string.Empty)
                        {
                            // A zero total outstanding quantity ends the box: the grid is rebound
                            // to an unfiltered query (empty filters mean all) and the box is
                            // cleared.
                            if (Convert.ToDecimal(difqty1) == decimal.Zero)
                            {
                                this.dtMaster = GetMaterialMegData("", "", "");
                                this.grdDetail.DataSource = this.dtMaster.DefaultView;
                                this.gvDetail.BestFitColumns();
                                ClearValue(0);
                                this.txtBoxCode.Focus();
                            }
                        }
                        else
                        {
                            ClearValue(0);
                            this.txtBoxCode.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        private bool SaveBill()
        {
            // Prepares the single master row (row 0) that the lines below fill in and SaveBill
            // then posts.
            objBill.InitBill(true);
            // Draws a new log number for this company and module code.
            string LogID = Wordbook.GetMaxCodeByCompany(SysParam.Company, billModuleCode, 1, 10);

            objBill.MastTable.Rows[0]["CompanyID"] = SysParam.Company;
            objBill.MastTable.Rows[0]["LogID"] = LogID;
            objBill.MastTable.Rows[0]["BillTypeID"] = billModuleCode;
            objBill.MastTable.Rows[0]["StockID"] = WMS_ScanParam.StockID;
            objBill.MastTable.Rows[0]["MaterialID"] = MaterialID;
            objBill.MastTable.Rows[0]["MaterialCode"] = MaterialCode;
            objBill.MastTable.Rows[0]["MaterialShortName"] = MaterialShortName;
            // UnitID 货品要求当做颜色
            objBill.MastTable.Rows[0]["UnitID"] = UnitID;
            objBill.MastTable.Rows[0]["SizeID"] =SizeID;
            objBill.MastTable.Rows[0]["BarCode"] = BarCode;
            // Subtract mode saves the quantity negated, e.g. txtQty "3" is stored as -3; add mode
            // stores the text as entered.
            if (IsAddQty)
            {
                objBill.MastTable.Rows[0]["Qty"] = txtQty.Text.Trim();
            }
            else
            {
                objBill.MastTable.Rows[0]["Qty"] = -Convert.ToDecimal(txtQty.Text.Trim());
            }
            // OldStorerID comes from the row's StorerID column, captured in SetMaterialData;
            // StorerID is the scanned location confirmed by CheckStorerCode.
            objBill.MastTable.Rows[0]["OldStorerID"] = OldStorerID;
            objBill.MastTable.Rows[0]["StorerID"] = StorerID;
            objBill.MastTable.Rows[0]["StorerCode"] = txtStorerCode.Text.Trim();
            objBill.MastTable.Rows[0]["ExpStorerID"] = ExpStorerID;
            objBill.MastTable.Rows[0]["ExpStorerCode"] = ExpStorerCode;
            // BoxID and WaveBillNo are taken from the first row matching the item, size and
            // expected location; with no match those columns keep whatever InitBill gave them.
            DataRow[] dr = dtMaster.Select(" MaterialID = '" + MaterialID + "' and SizeID = '" + SizeID + "' and ExpStorerID = '" + ExpStorerID + "' ");
            if (dr.Length > 0)
            {
              objBill.MastTable.Rows[0]["BoxID"] = dr[0]["BoxID"];
              objBill.MastTable.Rows[0]["WaveBillNo"] = dr[0]["WaveBillNo"];
            }
            // 任务
            objBill.MastTable.Rows[0]["PersonnelID"] =WMS_ScanParam.PersonnelID;
            objBill.MastTable.Rows[0]["Operator"] = SysParam.UserID;
            objBill.MastTable.Rows[0]["OperatorName"] = SysParam.UserName;
            objBill.MastTable.Rows[0]["ModifyDTM"] = SysParam.LongServerDate;
            // The save result "0" means success; any other value returns false, and BtnOK_Click
            // then keeps the current inputs.
            if (objBill.SaveBill() == "0")
            {
                return true;
            }
            return false;
        }    

        private void txtUnitQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')  // 回车换行
            {
                lblMessageBox.Text = "";
                FrmWMS_ScanBase.PlayBeep();
                txtBarCode.Focus();
                txtBarCode.SelectAll();
            }
        }

        /// <summary>
        /// 扫描箱号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBoxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')  // 回车换行
            {
                lblMessageBox.Text = "";
                // The old grid is cleared first so a stale box is never shown while the new box
                // code is being validated.
                this.grdDetail.DataSource = null;
                this.gvDetail.BestFitColumns();
                if (string.IsNullOrEmpty(gluProjectBillNo.Text))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.Can_Not_NULL));
                    ClearValue(1);
                    gluProjectBillNo.Focus();
                }
                else if (string.IsNullOrEmpty(txtBoxCode.Text))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.Can_Not_NULL));
                    ClearValue(1);
                    this.txtBoxCode.Focus();
                    this.txtBoxCode.SelectAll();
                }
                else
                {
                    string ReBillName =string.Empty;
                    // The server check also returns the wave bill that the box belongs to, in
                    // ReBillName.
                    if(!WMS_ScanParam.CheckMaterialMegBoxCode(txtBoxCode.Text.Trim(),WMS_ScanParam.StockID,out ReBillName))
                    {
                     WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + "[" + txtBoxCode.Text + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                     ClearValue(1);
                     this.txtBoxCode.Focus();
                     this.txtBoxCode.SelectAll();
                     return;
                    }
                    else if (ReBillName.ToUpper() != ProBillNo.ToUpper())
                    {
                     WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,FrmWMS_GetRes.GetInfo("MaterialStyleMeg1"));
                     ClearValue(1);
                     this.txtBoxCode.Focus();
                     this.txtBoxCode.SelectAll();
                     return;
                    }
                    else if (!CheckProjectBillNoIsExists())
                    {
                        return;
                    }
                    // On success this sets BoxCode, which CheckBoxCode later compares against the
                    // box field.
                    RefreshBoxData(txtBoxCode.Text.Trim());
                    // A valid box with no rows for this wave and stock is reported and left
                    // uncleared, with focus back on the box field.
                    if (this.dtMaster.Rows.Count == 0)
                    {
                      WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialMeg2") + "[" + txtBoxCode.Text + "]" + FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan12"));
                      ClearValue(1);
                      this.txtBoxCode.Focus();
                    }
                    else
                    {
                      FrmWMS_ScanBase.PlayBeep();
                    }
                }
            }
        }

        /// <summary>
        /// 刷新箱数据
        /// </summary>
        /// <param name="_boxCode">箱号</param>
        private void RefreshBoxData(string _boxCode)
        {
            // Rows are filtered by the current wave, the given box and the operator's stock.
            this.dtMaster = GetMaterialMegData(this.ProBillNo, _boxCode,WMS_ScanParam.StockID);
            // BoxCode is recorded only when rows exist; CheckBoxCode relies on it matching
            // txtBoxCode before any item or save step.
            if (dtMaster.Rows.Count > 0)
            {
                ClearValue(1);
                BoxCode = _boxCode;
                this.grdDetail.DataSource = this.dtMaster.DefaultView;
                this.gvDetail.BestFitColumns();
                RefreshMaterialData();
                // In scan-per-unit mode the barcode field is emptied and focused for the next item
                // scan.
                if (IsZDAddQty)
                {
                    txtBarCode.Text = "";
                    txtBarCode.Focus();
                }
            }
            else
            {
                // Still binds the empty table so the grid shows no rows rather than the previous
                // box.
                this.grdDetail.DataSource = this.dtMaster.DefaultView;
                this.gvDetail.BestFitColumns();
            }
        }

        /// <summary>
        /// 刷新款色尺码
        /// </summary>
        private void RefreshMaterialData()
        {
            if (this.dtMaster == null)
            {
                return;
            }
            else if (this.dtMaster.Rows.Count == 0)
            {
                return;
            }
            int RowIndex = -1;
            decimal difqty = 0;
            // Finds the first row with DifQty above zero while in add mode; in subtract mode the
            // loop never matches and RowIndex stays -1.
            for (int i = 0; i < dtMaster.Rows.Count; i++)
            {
                if (dtMaster.Rows[i]["DifQty"].ToString() != string.Empty)
                {
                    difqty = Convert.ToDecimal(dtMaster.Rows[i]["DifQty"].ToString());
                    if (difqty > decimal.Zero && IsAddQty)
                    {
                        RowIndex = i;
                        break;
                    }
                }
            }
            if (RowIndex >= 0)
            {
                // Only outside scan-per-unit mode is the found row preselected, with its full
                // DifQty as the quantity, e.g. DifQty 7 puts "7" in txtQty.
                if (!IsZDAddQty)
                {
                    SetMaterialData(this.dtMaster.Rows[RowIndex], 0);
                    txtBarCode.Text = this.BarCode;
                    txtQty.Text = difqty.ToString("#0");
                }
                // Clears the location and ends with focus on the barcode field, so the next scan
                // goes to the barcode.
                txtStorerCode.Text = "";
                txtStorerCode.Focus();
                txtBarCode.Focus();
                txtBarCode.SelectAll();
                // Moves the grid cursor to the first row that still has quantity outstanding.
                gvDetail.FocusedRowHandle = RowIndex;
            }
            else
            {
                // No outstanding row: the selection is cleared and the quantity reset to 0.
                ClearValue(1);
                txtQty.Text = "0";
                txtBarCode.Focus();
                txtBarCode.SelectAll();
            }
        }

        /// <summary>
        /// 扫描储位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')  // 回车换行
            {
                lblMessageBox.Text = "";
                // An empty location code on Enter is ignored.
                if (this.txtStorerCode.Text.Trim() != string.Empty)
                {
                    if (txtQty.Text.Trim() == string.Empty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + HKMsgInfo.GetResString(HKTipInfo.Can_Not_NULL));
                        return;
                    }
                    // Same parse as BtnOK_Click; the location is checked here first so a bad code
                    // keeps focus in this field.
                    decimal qty = Convert.ToDecimal(txtQty.Text.Trim());
                    //检查储位
                    if(CheckStorerCode(MaterialID, SizeID, txtStorerCode.Text.Trim(),qty))
                    {
                        //执行确认
                        BtnOK_Click(sender, e);
                    }
                    else
                    {
                        // A rejected location stays selected so the next scan replaces it.
                        txtStorerCode.Focus();
                        txtStorerCode.SelectAll();
                    }
                }
            }
        }

        /// <summary>
        /// txtBarCode键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')  // 回车换行
            {
                // Type 0 matches the typed barcode against the box rows.
                SetBarCode(0);
            }
        }

        /// <summary>
        /// 设置条码
        /// </summary>
        /// <param name="type">0:输条码1:选择器码</param>
        private void SetBarCode(int type)
        {
            lblMessageBox.Text = "";
            // A read-only barcode field ignores scans and picker requests.
            if (txtBarCode.Properties.ReadOnly)
            {
                return;
            }
            // Requires a loaded box whose code still matches the box field.
            if (!CheckBoxCode())
            {
                return;
            }
            //选择货品
            string materialID = string.Empty;
            string sizeID = string.Empty;
            if (type == 1)
            {
                // The picker receives the wave number and a copy of the box rows as the current
                // view shows them.
                FrmWMS_LookupMaterial frm = new FrmWMS_LookupMaterial(ProBillNo, dtMaster.DefaultView.ToTable());
                try
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Only an OK result fills in the barcode, material and size; cancel ends
                        // without changes.
                        txtBarCode.Text = frm.drResult["BarCode"].ToString();
                        materialID = frm.drResult["MaterialID"].ToString();
                        sizeID = frm.drResult["SizeID"].ToString();
                    }
                    else
                    {
                        return;
                    }

                }
                finally
                {
                    // Runs on both paths, so the picker is released even after an early return.
                    frm.Dispose();
                    frm = null;
                }
            }
            //检查条码
            if (txtBarCode.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBarCode.Text + HKMsgInfo.GetResString(HKTipInfo.Can_Not_NULL));
                ClearValue(1);
                txtBarCode.Focus();
            }
            else
            {
                DataRow[] drSelect = null;
                if (type == 0)
                {
                    // Type 0 matches by barcode; type 1 matches by the material and size returned
                    // from the picker.
                    drSelect = dtMaster.Select(" BarCode = '" + txtBarCode.Text.Trim() + "' ");
                }
                else
                {
                    drSelect = dtMaster.Select(" MaterialID = '" + materialID + "' and SizeID = '" + sizeID + "' ");
                }
                if (drSelect.Length > 0)
                {
                    // A different item from the one in progress (case-insensitive) may discard the
                    // quantity already counted for the previous item.
                    if (BarCode.ToUpper() != txtBarCode.Text.Trim().ToUpper())
                    {
                        if (IsZDAddQty)
                        {
                            if (!string.IsNullOrEmpty(BarCode))
                            {
                                // Asks only when a previous item exists with a quantity above
                                // zero; when the prompt call returns true, the previous item is
                                // restored and the operator is sent to the location field instead.
                                if (CommonCls.Common.ToDecimal(txtQty.Text.Trim()) > decimal.Zero)
                                {
                                    if (WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_GetRes.GetInfo("WMS_MaterialMeg10")))
                                    {
                                        txtBarCode.Text = this.BarCode;
                                        DataRow[] dr = dtMaster.Select(" BarCode = '" + txtBarCode.Text.Trim() + "' ");
                                        if (dr.Length > 0)
                                        {
                                            SetMaterialData(dr[0], 0);
                                        }
                                        txtStorerCode.Focus();
                                        txtStorerCode.SelectAll();
                                        return;
                                    }
                                }
                            }
                        }
                        // Otherwise counting restarts at 0 for the newly scanned item.
                        txtQty.Text = "0";
                    }
                    // The first matching row becomes the selected item, filling the item fields
                    // and moving the grid cursor.
                    SetMaterialData(drSelect[0], 0);
                    if (IsZDAddQty)
                    {
                        decimal temqty = 0;
                        // Each scan changes the quantity by exactly one.
                        decimal num = decimal.One; //增加的数量为1
                        if (!string.IsNullOrEmpty(txtQty.Text))
                        {
                            temqty = Convert.ToDecimal(txtQty.Text.Trim());
                        }
                        if (IsAddQty)
                        {
                            // The raised count is checked against the item's total DifQty across
                            // all its rows, e.g. txtQty 4 with rows 3+2 outstanding allows 5; a
                            // further scan (6) is rejected and txtQty stays 5.
                            if (!CheckInputQty(MaterialID, SizeID, "", temqty + num))
                            {
                                txtBarCode.Focus();
                                txtBarCode.SelectAll();
                                return;
                            }
                            txtQty.Text = (temqty + num).ToString();
                        }
                        else
                        {
                            // Subtracting never goes below zero: 1 becomes 0, and 0 stays 0.
                            if (temqty - num >= decimal.Zero)
                            {
                                txtQty.Text = (temqty - num).ToString();
                            }
                        }
                        // Forces add mode again and refreshes the shown remaining quantity, so a
                        // subtract set with F5 affects only one scan.
                        SetAddQty(false);
                        txtBarCode.Focus();
                        txtBarCode.SelectAll();
                    }
                    else
                    {
                        txtQty.Focus();
                        txtQty.SelectAll();
                    }
                  // Stores the barcode as it appears in the row, which may differ in case from
                  // what was typed.
                  this.BarCode = drSelect[0]["BarCode"].ToString();
                  FrmWMS_ScanBase.PlayBeep();
                }
                else
                {
                    // An unknown barcode keeps the current quantity in scan-per-unit mode; only
                    // the item info label is cleared.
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
        }
        
        /// <summary>
        /// 合款数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = "";
                // Enter on the quantity only moves on to the location; validation happens in the
                // later steps.
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
            }
        }

        /// <summary>
        /// 设置数量
        /// </summary>
        /// <param name="type">9:录入数量</param>
        private void SetQtyKey(int type)
        {
            // Does nothing while the quantity field is empty.
            if (this.txtQty.Text.Trim() != string.Empty)
            {
                if (type == 9)
                {
                    // The dialog's value replaces the current quantity rather than adding to it.
                    FrmWMS_MaterialStyleRecUnitQty frm = new FrmWMS_MaterialStyleRecUnitQty("录入数量", lblQty.Text.Trim(), "0");
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.txtQty.Text = frm.SelBoxUnitQty.ToString();
                    }
                    else
                    {
                        return;
                    }
                }
                // For types other than 9 the current value is validated as it stands.
                decimal qty = Convert.ToDecimal(txtQty.Text.Trim());
                // No location is passed, so only the local row totals are checked, not the server
                // limit.
                if (CheckInputQty(MaterialID, SizeID, "", qty))
                {
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    FrmWMS_ScanBase.PlayBeep();
                }
                else
                {
                    this.txtQty.Focus();
                    this.txtQty.SelectAll();
                }
            }
        }

        /// <summary>
        /// 设置颜色尺码数据
        /// </summary>
        private void SetMaterialData(DataRow dr, int type)
        {
            // Copies the row into the selected-item fields that SaveBill, CheckStorerCode and
            // CheckInputQty read.
            MaterialCode = dr["MaterialCode"].ToString();
            MaterialID = dr["MaterialID"].ToString();
            MaterialShortName = dr["MaterialShortName"].ToString();
            SizeID = dr["SizeID"].ToString();
            SizeName = dr["SizeName"].ToString();
            UnitID = dr["UnitID"].ToString();
            BarCode = dr["BarCode"].ToString();
            ExpStorerID = dr["ExpStorerID"].ToString();
            ExpStorerCode = dr["ExpStorerCode"].ToString();
            // The row's current StorerID is kept as OldStorerID for the saved bill.
            OldStorerID = dr["StorerID"].ToString();
            this.lblMaterialinfo.Text = FrmWMS_GetRes.GetInfo("MaterialCode") + ": " + MaterialCode + "  " + SizeName + "  " + MaterialShortName;
            this.txtExpStorerCode.Text = ExpStorerCode;
            this.lblMegExpStorerCode.Text = "(" + ExpStorerCode + ")";
            // Shows the outstanding DifQty both in the hidden field and as a "(n)" label, e.g. 5.0
            // becomes "(5)".
            this.txtExpQty.Text = dr["DifQty"].ToString();
            this.lblMegExpQty.Text = "(" + CommonCls.Common.ToDecimal(dr["DifQty"].ToString()).ToString("#0") + ")";
            // Empty sowing code: the grid row is found by material and size alone.
            LocateMaterialID(MaterialID, SizeID, "");
        }

        /// <summary>
        /// 清除值
        /// </summary>
        /// <param name="type">0：清除全部数据</param>
        private void ClearValue(int type)
        {
            // Clears the item selection and all per-item inputs, and puts the quantity back to a
            // read-only 0.
            txtBarCode.Text = "";
            lblMaterialinfo.Text ="";
            txtExpStorerCode.Text = "";
            lblMegExpStorerCode.Text = "";
            txtStorerCode.Text = "";
            txtExpQty.Text = "";
            lblMegExpQty.Text = "";
            txtQty.Text = "0";
            txtQty.Properties.ReadOnly = true;
            txtQty.TabStop = false;
            MaterialCode = "";
            MaterialID = "";
            MaterialShortName = "";
            SizeID = "";
            SizeName = "";
            UnitID = "";
            BarCode = "";
            ExpStorerCode = "";
            // Type 0 also drops the grid binding and the box, so the next step must be a new box
            // scan.
            if (type == 0)
            {
                this.grdDetail.DataSource = null;
                this.gvDetail.BestFitColumns();
                BoxCode = "";
                txtBoxCode.Text = "";
            }
        }

        /// <summary>
        /// 重载清除所有数据
        /// </summary>
        protected override void ClearAllData()
        {
            // Rebinds to the unfiltered query result and clears everything, including the wave, so
            // the operator starts from the wave field again.
            this.dtMaster = GetMaterialMegData("", "", "");
            this.grdDetail.DataSource = this.dtMaster.DefaultView;
            this.gvDetail.BestFitColumns();
            ClearValue(0);
            this.txtBoxCode.Focus();
            // Clearing ProBillNo makes the next box scan fail the wave match until a wave is
            // chosen.
            gluProjectBillNo.Text = "";
            ProBillNo = "";
        }

        /// <summary>
        /// 定位颜色尺码
        /// </summary>
        /// <param name="_materialID">货品ID</param>
        /// <param name="_sizeID">尺寸ID</param>
        /// <param name="_SowingCode">播种号</param>
        private void LocateMaterialID(string _materialID, string _sizeID, string _SowingCode)
        {
            // Uses the position in dtMaster.DefaultView as the grid row handle.
            for (int i = 0; i < this.dtMaster.DefaultView.Count; i++)
            {
                // With no sowing code the SowingNo column is not compared.
                if (_SowingCode == string.Empty)
                {
                    if (dtMaster.DefaultView[i]["MaterialID"].ToString() == _materialID
                        && dtMaster.DefaultView[i]["SizeID"].ToString() == _sizeID)
                    {
                        this.gvDetail.FocusedRowHandle = i;
                        this.gvDetail.SelectRow(i);
                        // Stops at the first matching row, so with several rows for one item and
                        // size the first one is focused.
                        break;
                    }
                }
                else
                {
                    if (dtMaster.DefaultView[i]["MaterialID"].ToString() == _materialID
                        && dtMaster.DefaultView[i]["SizeID"].ToString() == _sizeID
                        && dtMaster.DefaultView[i]["SowingNo"].ToString() == _SowingCode)
                    {
                        this.gvDetail.FocusedRowHandle = i;
                        this.gvDetail.SelectRow(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAddQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
            }
        }

        /// <summary>
        /// 执行Pos检查事件
        /// </summary>
        /// <param name="returnDataSet">服务端返回数据集</param>
        /// <param name="stateValue">是否继续过帐 (0:继续  -1:退出)</param>
        protected void SetSaveCheckResult(DataSet returnDataSet, ref string stateValue)
        {
            // Null or an empty first table lets saving continue ("0") and puts focus back on the
            // location field.
            if (returnDataSet == null || returnDataSet.Tables[0].Rows.Count == 0)
            {
                stateValue = "0";
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
            }
            else if (returnDataSet.Tables[0].Columns.Count == 1)
            {
                stateValue = "-1";
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, returnDataSet.Tables[0].Rows[0][0].ToString());
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
            }
            else
                stateValue = "-1";
        }

        /// <summary>
        /// 检验箱
        /// </summary>
        /// <returns></returns>
        private bool CheckBoxCode()
        {
            // Three checks in order: box field filled, box field equal to the box last loaded, and
            // rows present.
            if (string.IsNullOrEmpty(this.txtBoxCode.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.Can_Not_NULL));
                this.txtBoxCode.Focus();
                this.txtBoxCode.SelectAll();
                return false;
            }
            else if (BoxCode != this.txtBoxCode.Text.Trim())
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("MaterialStyleMeg4"));
                this.txtBoxCode.Focus();
                this.txtBoxCode.SelectAll();
                return false;
            }
            else if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + "[" + BoxCode + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                this.txtBoxCode.Focus();
                this.txtBoxCode.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查输入的数量
        /// </summary>
        /// <param name="_materialID">货品ID</param>
        /// <param name="_sizeID">尺码ID</param>
        /// <param name="_storerID">储位ID</param>
        /// <param name="_qty">输入数量</param>
        /// <returns></returns>
        private bool CheckInputQty(string _materialID, string _sizeID, string _storerID, decimal _qty)
        {
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                return false;
            }
            DataRow[] dr;
            // Without a location only the local rows for the item and size are summed, across all
            // their expected locations.
            if (string.IsNullOrEmpty(_storerID))  // 当没有读储位时
            {
                dr = dtMaster.Select(" MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' ");
            }
            else
            {
                decimal inqty=0;
                // With a location the server checks the amount for this box, item, location and
                // mode first; on refusal inqty carries the allowed amount.
                if (!WMS_ScanParam.CheckMaterialMegQty(this.BoxCode, _materialID, _sizeID, _storerID,_qty, this.IsAddQty,out inqty))
                {
                    if (IsAddQty)
                    {
                        // A zero allowance gets the "nothing left" message for the current mode;
                        // otherwise the message quotes the maximum, e.g. "... 4!".
                        if (inqty == decimal.Zero)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialMeg6"));
                            return false;
                        }
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + HKMsgInfo.GetResString(HKTipInfo.Max_Length) + inqty.ToString("#0") + "!");
                        return false;
                    }
                    else
                    {
                        if(inqty == decimal.Zero)
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialMeg5"));
                            return false;
                        }
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + HKMsgInfo.GetResString(HKTipInfo.Max_Length) + inqty.ToString("#0") + "!");
                        return false;
                    }
                }
                // After the server check passes, only rows at that expected location are summed
                // locally.
                dr = dtMaster.Select(" MaterialID = '" + _materialID + "' and SizeID = '" + _sizeID + "' and ExpStorerID ='"+ _storerID +"'");
            }
            if (dr.Length > 0)
            {
                decimal dQty=0;
                // Add mode limits by the summed DifQty, e.g. rows with 3 and 2 outstanding allow
                // up to 5, so 6 is refused with the maximum 5 shown.
                if (IsAddQty)
                {
                    dQty =  decimal.Zero;
                    foreach (DataRow data in dr)
                    {
                        if (data["DifQty"].ToString() != string.Empty)
                        {
                            // Empty (null) cells are skipped rather than counted as zero.
                            dQty+=Convert.ToDecimal(data["DifQty"].ToString()); 
                        }
                    }
                    if (dQty ==decimal.Zero)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialMeg6"));
                        return false;
                    }
                    if (_qty > dQty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + HKMsgInfo.GetResString(HKTipInfo.Max_Length) + dQty.ToString("#0") + "!");
                        return false;
                    }
                }
                else
                {
                    // Subtract mode limits by the summed MegQty, the amount already booked, so no
                    // more can be taken back than was booked.
                    dQty =  decimal.Zero;
                    foreach (DataRow data in dr)
                    {
                        if (data["MegQty"].ToString() != string.Empty)
                        {
                            dQty += Convert.ToDecimal(data["MegQty"].ToString()); 
                        }
                    }
                    if (dQty == decimal.Zero)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialMeg5"));
                        return false;
                    }
                    if (_qty > dQty)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblQty.Text + HKMsgInfo.GetResString(HKTipInfo.Max_Length) + dQty.ToString("#0") + "!");
                        return false;
                    }
                }
            }
            else
            {
                // No matching row fails without any message.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查储位
        /// </summary>
        /// <param name="_materialID">货品ID</param>
        /// <param name="_sizeID">尺码ID</param>
        /// <param name="_storerCode">储位</param>
        /// <param name="_qty">输入数量</param>
        /// <returns></returns>
        private bool CheckStorerCode(string _materialID, string _sizeID, string _storerCode, decimal _qty)
        {
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                return false;
            }
            // Checks run in order: code present, location exists in this stock, AllowUsed set and
            // not "False", StorerKind equal to "1", and the ID equal to the item's expected
            // location.
            if (_storerCode == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.Can_Not_NULL));
                return false;
            }
            // Looks the code up within the operator's stock; only the first returned row is
            // checked.
            DataTable dtStore = WMS_ScanParam.GetStoreCodeData(_storerCode, WMS_ScanParam.StockID);
            if (dtStore.Rows.Count > 0)
            {
                if (string.IsNullOrEmpty(dtStore.Rows[0]["AllowUsed"].ToString()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed"));
                    return false;
                }
                // AllowUsed is compared as text, so only the exact string "False" is refused here.
                if (dtStore.Rows[0]["AllowUsed"].ToString() == "False")
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotAllowUsed"));
                    return false;
                }
                if (string.IsNullOrEmpty(dtStore.Rows[0]["StorerKind"].ToString()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("MaterialStyleMeg2"));
                    return false;
                }
                if (dtStore.Rows[0]["StorerKind"].ToString() != "1")
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("MaterialStyleMeg2"));
                    return false;
                }
                // The scanned location must be the selected item's expected location; any other
                // valid location is refused.
                if (ExpStorerID != dtStore.Rows[0]["StorerID"].ToString())
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + FrmWMS_GetRes.GetInfo("WMSChekIsSame") + lblExpStorerCode.Text);
                    return false;
                }
                // Set only after every check passes; SaveBill writes this value.
                StorerID = dtStore.Rows[0]["StorerID"].ToString();
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + _storerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检查波次号是否存在
        /// </summary>
        /// <returns></returns>
        private bool CheckProjectBillNoIsExists()
        {
            // Validates the typed wave for this screen ("Meg"); on failure focus returns to the
            // wave field.
            if (!WMS_ScanParam.CheckProjectBillIsExists(gluProjectBillNo.Text.Trim(),lblProjectNo.Text.Trim(),"Meg"))
            {
                gluProjectBillNo.Focus();
                return false;
            }
            // Side effect relied on by the callers: a valid wave text becomes ProBillNo.
            this.ProBillNo = gluProjectBillNo.Text.Trim();

            return true;
        }

        /// <summary>
        /// 波次号KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gluProjectBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lblMessageBox.Text = "";
                // The check below already takes the typed number as ProBillNo.
                string loadedBillNo = this.ProBillNo;
                if (this.gluProjectBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.Can_Not_NULL));
                    gluProjectBillNo.Focus();
                }
                else if (!CheckProjectBillNoIsExists())
                {
                    gluProjectBillNo.Focus();
                }
                else
                {
                    // The typed number, passed through WMS_ScanParam.SF, is matched against the
                    // wave list bound in InitControl.
                    DataRow[] drBill = (this.gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + WMS_ScanParam.SF(this.gluProjectBillNo.Text.Trim()) + "' ");
                    // The wave is reapplied only when it differs from the one loaded before, so
                    // Enter on the same wave keeps the current box and item.
                    if (drBill.Length > 0 && drBill[0]["BillNo"].ToString() != loadedBillNo)
                    {
                        this.SetProjectBillNo(drBill[0]);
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
        /// CloseUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gluProjectBillNo_CloseUp(object sender, CloseUpEventArgs e)
        {
            lblMessageBox.Text = "";
            // Only a real selection goes on; closing immediately, cancelling or closing with the
            // popup key changes nothing.
            if (e.CloseMode == PopupCloseMode.Immediate || e.CloseMode == PopupCloseMode.Cancel || e.CloseMode == PopupCloseMode.CloseUpKey)
            {
                return;
            }
            //将选中行返回所传的DataRow参数
            if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
            {
                DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit = sender as DevExpress.XtraEditors.GridLookUpEdit;
                // Converts the chosen key value to a row handle in the popup view to get its data
                // row.
                int focusedIndex = gridLookUpEdit.Properties.View.GetRowHandle(gridLookUpEdit.Properties.GetIndexByKeyValue(e.Value));
                DataRow dr = gridLookUpEdit.Properties.View.GetDataRow(focusedIndex);
                if (dr != null)
                {
                    SetProjectBillNo(dr);
                }
            }
        }
        /// <summary>
        /// 设置波次号
        /// </summary>
        /// <param name="dr">选中波次数据行</param>
        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                // Choosing a wave drops any loaded box and item before the new wave is recorded.
                ClearValue(0);
                ProBillNo = dr["BillNo"].ToString();
                // Classify and InRule from the wave row are kept alongside the wave number.
                ProClassify = dr["Classify"].ToString();
                ProInRule = dr["InRule"].ToString();
                this.txtBoxCode.Focus();
            }
        }

        /// <summary>
        /// Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdDetail_Leave(object sender, EventArgs e)
        {
            // Restored when focus leaves the grid.
            IsSendWmsTabKey = true;
        }

        /// <summary>
        /// Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdDetail_Enter(object sender, EventArgs e)
        {
            // Turned off while the grid has focus.
            IsSendWmsTabKey = false;
        }
        
        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // The base handler runs first; this switch then maps function keys to this screen's
            // fields and buttons.
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                // F1 and F10 do nothing on this screen.
                case Keys.F1:
                    break;
                case Keys.F2:
                    txtBoxCode.Focus();
                    txtBoxCode.SelectAll();
                    break;
                case Keys.F3:
                    // Shortcut keys act on buttons only when those buttons are enabled and
                    // visible, so a hidden or disabled button cannot be triggered by its key.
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
                    if (BtnSelMaterial.Enabled && BtnSelMaterial.Visible)
                    {
                        BtnSelMaterial_Click(BtnSelMaterial, e);
                    }
                    break;
                case Keys.F7:
                    // F7 and F9 only move focus, without selecting the existing text.
                    txtBarCode.Focus();
                    break;
                case Keys.F8:
                    txtQty.Focus();
                    txtQty.SelectAll();
                    break;
                case Keys.F9:
                    txtStorerCode.Focus();
                    break;
                case Keys.F10:
                    break;
                case Keys.F11:
                    if (BtnExpMeg.Enabled && BtnExpMeg.Visible)
                    {
                        BtnExpMeg_Click(BtnExpMeg, e);
                    }
                    break;
                case Keys.F12:
                    if (BtnOK.Enabled && BtnOK.Visible)
                    {
                        BtnOK_Click(BtnOK, e);
                    }
                    break;
            }
        }
        #endregion
        #region 业务处理
        /// <summary>
        /// 获取合款数据
        /// </summary>
        /// <param name="_BillNo">波次号 传空表示所有</param>
        /// <param name="_BoxCode">合款箱号 传空表示所有</param>
        /// <param name="_StockID">仓库 传空表示所有</param>
        /// <returns></returns>
        private DataTable GetMaterialMegData(string _BillNo, string _BoxCode, string _StockID)
        {
            DataTable dt = new DataTable();
            // Arguments go by position: company, wave, module code, box and stock; empty strings
            // leave that filter open, as the parameter notes say.
            DataSet dsReturn = objExpandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData", new string[] { FacPUB.SysParam.Company, _BillNo, billModuleCode, "", "", _BoxCode, "", _StockID });
            // With no result tables an empty DataTable is returned, so callers see zero rows
            // rather than null.
            if (dsReturn.Tables.Count > 0)
            {
                dt = dsReturn.Tables[0];
            }
            return dt;
        }
        #endregion

        #region 重新绘制界面
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialStyleMeg));
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.gluProjectBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBoxCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBoxCode = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMegQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDifQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcExpStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraScrollableControl3 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lblMegExpStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.lblMegExpQty = new DevExpress.XtraEditors.LabelControl();
            this.BtnSelMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.BtnQty = new DevExpress.XtraEditors.SimpleButton();
            this.lblMaterialinfo = new DevExpress.XtraEditors.LabelControl();
            this.lblMegQty = new DevExpress.XtraEditors.LabelControl();
            this.txtExpQty = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.BtnExpMeg = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.lblStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.lblExpStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtExpStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.xtraScrollableControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(794, 45);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Text = "合款";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl2);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl3);
            this.pnlMaster.Size = new System.Drawing.Size(794, 441);
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 531);
            this.pnlStatus.Size = new System.Drawing.Size(794, 23);
            this.pnlStatus.TabIndex = 2;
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
            this.BtnOK.Location = new System.Drawing.Point(549, 9);
            this.BtnOK.Size = new System.Drawing.Size(140, 30);
            this.BtnOK.Tag = "4444";
            this.BtnOK.Text = "确认合款(F12)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 486);
            this.pnlBottom.Size = new System.Drawing.Size(794, 45);
            this.pnlBottom.TabIndex = 1;
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(692, 9);
            this.BtnExit.Tag = "4444";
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
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.gluProjectBillNo);
            this.xtraScrollableControl2.Controls.Add(this.labelControl6);
            this.xtraScrollableControl2.Controls.Add(this.lblProjectNo);
            this.xtraScrollableControl2.Controls.Add(this.labelControl1);
            this.xtraScrollableControl2.Controls.Add(this.txtBoxCode);
            this.xtraScrollableControl2.Controls.Add(this.lblBoxCode);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(794, 76);
            this.xtraScrollableControl2.TabIndex = 0;
            this.xtraScrollableControl2.TabStop = false;
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(138, 3);
            this.gluProjectBillNo.Name = "gluProjectBillNo";
            this.gluProjectBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluProjectBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluProjectBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluProjectBillNo.Properties.NullText = "";
            this.gluProjectBillNo.Properties.View = this.gridLookUpEdit1View;
            this.gluProjectBillNo.Size = new System.Drawing.Size(347, 32);
            this.gluProjectBillNo.TabIndex = 0;
            this.gluProjectBillNo.Tag = "4444";
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(83, 6);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(33, 25);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "(F4)";
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(23, 7);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 9;
            this.lblProjectNo.Text = "波次号";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(98, 43);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "(F2)";
            // 
            // txtBoxCode
            // 
            this.txtBoxCode.EditValue = "";
            this.txtBoxCode.Location = new System.Drawing.Point(138, 39);
            this.txtBoxCode.Name = "txtBoxCode";
            this.txtBoxCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxCode.Properties.Appearance.Options.UseFont = true;
            this.txtBoxCode.Size = new System.Drawing.Size(347, 32);
            this.txtBoxCode.TabIndex = 1;
            this.txtBoxCode.Tag = "4444";
            // 
            // lblBoxCode
            // 
            this.lblBoxCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBoxCode.Appearance.Options.UseFont = true;
            this.lblBoxCode.Location = new System.Drawing.Point(20, 44);
            this.lblBoxCode.Name = "lblBoxCode";
            this.lblBoxCode.Size = new System.Drawing.Size(76, 25);
            this.lblBoxCode.TabIndex = 0;
            this.lblBoxCode.Text = "箱号条码";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 76);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(794, 185);
            this.grdDetail.TabIndex = 1;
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
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcQty,
            this.gvcMegQty,
            this.gvcDifQty,
            this.gvcExpStorerCode});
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
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 0;
            this.gvcMaterialCode.Width = 68;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 1;
            this.gvcMaterialShortName.Width = 68;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 2;
            this.gvcSizeName.Width = 68;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "货品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 3;
            this.gvcBarCode.Width = 68;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 4;
            this.gvcQty.Width = 68;
            // 
            // gvcMegQty
            // 
            this.gvcMegQty.Caption = "合款数量";
            this.gvcMegQty.FieldName = "MegQty";
            this.gvcMegQty.Name = "gvcMegQty";
            this.gvcMegQty.Visible = true;
            this.gvcMegQty.VisibleIndex = 5;
            this.gvcMegQty.Width = 128;
            // 
            // gvcDifQty
            // 
            this.gvcDifQty.Caption = "差异数量";
            this.gvcDifQty.FieldName = "DifQty";
            this.gvcDifQty.Name = "gvcDifQty";
            this.gvcDifQty.Visible = true;
            this.gvcDifQty.VisibleIndex = 6;
            // 
            // gvcExpStorerCode
            // 
            this.gvcExpStorerCode.Caption = "预计储位";
            this.gvcExpStorerCode.FieldName = "ExpStorerCode";
            this.gvcExpStorerCode.Name = "gvcExpStorerCode";
            this.gvcExpStorerCode.Visible = true;
            this.gvcExpStorerCode.VisibleIndex = 7;
            // 
            // xtraScrollableControl3
            // 
            this.xtraScrollableControl3.Controls.Add(this.lblMegExpStorerCode);
            this.xtraScrollableControl3.Controls.Add(this.lblMegExpQty);
            this.xtraScrollableControl3.Controls.Add(this.BtnSelMaterial);
            this.xtraScrollableControl3.Controls.Add(this.BtnQty);
            this.xtraScrollableControl3.Controls.Add(this.lblMaterialinfo);
            this.xtraScrollableControl3.Controls.Add(this.lblMegQty);
            this.xtraScrollableControl3.Controls.Add(this.txtExpQty);
            this.xtraScrollableControl3.Controls.Add(this.labelControl4);
            this.xtraScrollableControl3.Controls.Add(this.labelControl3);
            this.xtraScrollableControl3.Controls.Add(this.BtnExpMeg);
            this.xtraScrollableControl3.Controls.Add(this.labelControl2);
            this.xtraScrollableControl3.Controls.Add(this.txtBarCode);
            this.xtraScrollableControl3.Controls.Add(this.lblBarCode);
            this.xtraScrollableControl3.Controls.Add(this.lblStorerCode);
            this.xtraScrollableControl3.Controls.Add(this.txtStorerCode);
            this.xtraScrollableControl3.Controls.Add(this.lblExpStorerCode);
            this.xtraScrollableControl3.Controls.Add(this.txtExpStorerCode);
            this.xtraScrollableControl3.Controls.Add(this.lblQty);
            this.xtraScrollableControl3.Controls.Add(this.txtQty);
            this.xtraScrollableControl3.Controls.Add(this.BtnAddQty);
            this.xtraScrollableControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xtraScrollableControl3.Location = new System.Drawing.Point(0, 261);
            this.xtraScrollableControl3.Name = "xtraScrollableControl3";
            this.xtraScrollableControl3.Size = new System.Drawing.Size(794, 180);
            this.xtraScrollableControl3.TabIndex = 2;
            this.xtraScrollableControl3.TabStop = false;
            // 
            // lblMegExpStorerCode
            // 
            this.lblMegExpStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMegExpStorerCode.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMegExpStorerCode.Appearance.Options.UseFont = true;
            this.lblMegExpStorerCode.Appearance.Options.UseForeColor = true;
            this.lblMegExpStorerCode.Location = new System.Drawing.Point(284, 86);
            this.lblMegExpStorerCode.Name = "lblMegExpStorerCode";
            this.lblMegExpStorerCode.Size = new System.Drawing.Size(45, 25);
            this.lblMegExpStorerCode.TabIndex = 42;
            this.lblMegExpStorerCode.Text = "(100)";
            // 
            // lblMegExpQty
            // 
            this.lblMegExpQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMegExpQty.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMegExpQty.Appearance.Options.UseFont = true;
            this.lblMegExpQty.Appearance.Options.UseForeColor = true;
            this.lblMegExpQty.Location = new System.Drawing.Point(284, 48);
            this.lblMegExpQty.Name = "lblMegExpQty";
            this.lblMegExpQty.Size = new System.Drawing.Size(45, 25);
            this.lblMegExpQty.TabIndex = 41;
            this.lblMegExpQty.Text = "(100)";
            // 
            // BtnSelMaterial
            // 
            this.BtnSelMaterial.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelMaterial.Appearance.Options.UseFont = true;
            this.BtnSelMaterial.Location = new System.Drawing.Point(393, 8);
            this.BtnSelMaterial.Name = "BtnSelMaterial";
            this.BtnSelMaterial.Size = new System.Drawing.Size(185, 30);
            this.BtnSelMaterial.TabIndex = 1;
            this.BtnSelMaterial.Text = "选择货号(F6)";
            // 
            // BtnQty
            // 
            this.BtnQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnQty.Appearance.Options.UseFont = true;
            this.BtnQty.Location = new System.Drawing.Point(477, 45);
            this.BtnQty.Name = "BtnQty";
            this.BtnQty.Size = new System.Drawing.Size(101, 30);
            this.BtnQty.TabIndex = 4;
            this.BtnQty.Tag = "4444";
            this.BtnQty.Text = "录入(F3)";
            // 
            // lblMaterialinfo
            // 
            this.lblMaterialinfo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMaterialinfo.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMaterialinfo.Appearance.Options.UseFont = true;
            this.lblMaterialinfo.Appearance.Options.UseForeColor = true;
            this.lblMaterialinfo.Location = new System.Drawing.Point(23, 129);
            this.lblMaterialinfo.Name = "lblMaterialinfo";
            this.lblMaterialinfo.Size = new System.Drawing.Size(76, 26);
            this.lblMaterialinfo.TabIndex = 40;
            this.lblMaterialinfo.Text = "货品信息";
            // 
            // lblMegQty
            // 
            this.lblMegQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMegQty.Appearance.Options.UseFont = true;
            this.lblMegQty.Location = new System.Drawing.Point(592, 48);
            this.lblMegQty.Name = "lblMegQty";
            this.lblMegQty.Size = new System.Drawing.Size(76, 25);
            this.lblMegQty.TabIndex = 39;
            this.lblMegQty.Text = "待合数量";
            this.lblMegQty.Visible = false;
            // 
            // txtExpQty
            // 
            this.txtExpQty.Location = new System.Drawing.Point(674, 44);
            this.txtExpQty.Name = "txtExpQty";
            this.txtExpQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExpQty.Properties.Appearance.Options.UseFont = true;
            this.txtExpQty.Properties.ReadOnly = true;
            this.txtExpQty.Size = new System.Drawing.Size(94, 32);
            this.txtExpQty.TabIndex = 4;
            this.txtExpQty.TabStop = false;
            this.txtExpQty.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(102, 86);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 25);
            this.labelControl4.TabIndex = 33;
            this.labelControl4.Text = "(F9)";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(99, 11);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 25);
            this.labelControl3.TabIndex = 32;
            this.labelControl3.Text = "(F7)";
            // 
            // BtnExpMeg
            // 
            this.BtnExpMeg.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExpMeg.Appearance.Options.UseFont = true;
            this.BtnExpMeg.Location = new System.Drawing.Point(393, 83);
            this.BtnExpMeg.Name = "BtnExpMeg";
            this.BtnExpMeg.Size = new System.Drawing.Size(185, 30);
            this.BtnExpMeg.TabIndex = 6;
            this.BtnExpMeg.Tag = "4444";
            this.BtnExpMeg.Text = "按预合储位合款(F11)";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(100, 48);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 31;
            this.labelControl2.Text = "(F8)";
            this.labelControl2.Visible = false;
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(138, 7);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(250, 32);
            this.txtBarCode.TabIndex = 0;
            this.txtBarCode.Tag = "4444";
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(20, 11);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode.TabIndex = 16;
            this.lblBarCode.Text = "货品条码";
            // 
            // lblStorerCode
            // 
            this.lblStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStorerCode.Appearance.Options.UseFont = true;
            this.lblStorerCode.Location = new System.Drawing.Point(20, 86);
            this.lblStorerCode.Name = "lblStorerCode";
            this.lblStorerCode.Size = new System.Drawing.Size(76, 25);
            this.lblStorerCode.TabIndex = 15;
            this.lblStorerCode.Text = "实合储位";
            // 
            // txtStorerCode
            // 
            this.txtStorerCode.Location = new System.Drawing.Point(138, 82);
            this.txtStorerCode.Name = "txtStorerCode";
            this.txtStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtStorerCode.Size = new System.Drawing.Size(140, 32);
            this.txtStorerCode.TabIndex = 5;
            this.txtStorerCode.Tag = "4444";
            // 
            // lblExpStorerCode
            // 
            this.lblExpStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExpStorerCode.Appearance.Options.UseFont = true;
            this.lblExpStorerCode.Location = new System.Drawing.Point(592, 86);
            this.lblExpStorerCode.Name = "lblExpStorerCode";
            this.lblExpStorerCode.Size = new System.Drawing.Size(76, 25);
            this.lblExpStorerCode.TabIndex = 11;
            this.lblExpStorerCode.Text = "预合储位";
            this.lblExpStorerCode.Visible = false;
            // 
            // txtExpStorerCode
            // 
            this.txtExpStorerCode.Location = new System.Drawing.Point(674, 82);
            this.txtExpStorerCode.Name = "txtExpStorerCode";
            this.txtExpStorerCode.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.txtExpStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtExpStorerCode.Properties.Appearance.Options.UseBackColor = true;
            this.txtExpStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtExpStorerCode.Properties.ReadOnly = true;
            this.txtExpStorerCode.Size = new System.Drawing.Size(94, 32);
            this.txtExpStorerCode.TabIndex = 7;
            this.txtExpStorerCode.TabStop = false;
            this.txtExpStorerCode.Visible = false;
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Location = new System.Drawing.Point(20, 48);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(76, 25);
            this.lblQty.TabIndex = 13;
            this.lblQty.Text = "合款数量";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "";
            this.txtQty.Location = new System.Drawing.Point(138, 44);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Size = new System.Drawing.Size(140, 32);
            this.txtQty.TabIndex = 2;
            this.txtQty.Tag = "4444";
            // 
            // BtnAddQty
            // 
            this.BtnAddQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddQty.Appearance.Options.UseFont = true;
            this.BtnAddQty.ImageIndex = 1;
            this.BtnAddQty.ImageList = this.imageList1;
            this.BtnAddQty.Location = new System.Drawing.Point(393, 45);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(78, 30);
            this.BtnAddQty.TabIndex = 3;
            this.BtnAddQty.Tag = "4444";
            this.BtnAddQty.Text = "(F5)";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // FrmWMS_MaterialStyleMeg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 554);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialStyleMeg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "合款";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.xtraScrollableControl3.ResumeLayout(false);
            this.xtraScrollableControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExpStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion 
    }
}
