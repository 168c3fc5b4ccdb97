/*
 * Runs a screen where a warehouse operator moves boxes to a new storage slot. The operator picks a
 * wave bill, then a source bill within it; this loads that source's box rows into dtMaster through
 * GetMoveCNData. Next the operator scans a target slot, which sets StorerID and StorerCode, and
 * then box codes, each of which stamps that slot onto its matching row. On F12 or the OK button,
 * CheckData runs the checks again, queries the data again and asks for confirmation. SaveBill then
 * writes one master row and one detail row per stamped box through objBill. The steps must run in
 * order, because each one reads the fields the one before it set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FacPUB;
using CommonCls;
using DevExpress.XtraBars;
using DevExpress.Utils;
using FrmPUB;
using FacBill;

using DevExpress.XtraEditors;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 点数复核区库存移动
    /// </summary>
    public partial class FrmWMS_MaterialStorerMvCN3 : FrmWMS_ScanBase
    {
        #region 变量定义


        /// <summary>
        /// 制单类
        /// </summary>
        private FacBill.Fac_Bill_2Table objBill;
        /// <summary>
        /// Used only by GetMoveCNData, which runs the "WMS_GetScanTaskSearchData" operation through
        /// it.
        /// </summary>
        private FacBillExpand.FacExpandBase objExpandBase;
        /// <summary>
        /// 重新定义
        /// </summary>
        private bool isInit = true;

        /// <summary>
        /// 主表数据集
        /// </summary>
        private DataTable dtMaster = null;

        /// <summary>
        /// 单据代码
        /// </summary>
        private  string billModuleCode = "WMS_MaterialStorerMvCn";

        /// <summary>
        /// 小车
        /// </summary>
        private string ReturnBoxID = string.Empty;
        /// <summary>
        /// 波次号
        /// </summary>
        private string ProBillNo = string.Empty;
        /// <summary>
        /// 来源单号
        /// </summary>
        private string SourceBillNo = string.Empty;
        /// <summary>
        /// 来源单据代码
        /// </summary>
        private string SourceBillTypeID = string.Empty;


        /// <summary>
        /// 储位ID
        /// </summary>
        private string StorerID = string.Empty;
        /// <summary>
        /// 储位代码
        /// </summary>
        private string StorerCode = string.Empty;

        #endregion

        #region 构造函数

        /// <summary>
        /// Builds the bill helper for billModuleCode, registers the save-check callback and loads
        /// the lookups and the empty grid; the form then starts with no wave selected.
        /// </summary>
        public FrmWMS_MaterialStorerMvCN3()
        {
            InitializeComponent();

            objBill = new FacBill.Fac_Bill_2Table(billModuleCode);
            // Must be created before InitControl, because InitControl calls GetMoveCNData, which
            // uses this object.
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");

            // The callback is assigned only when the helper has none, so a handler that is already
            // set is kept.
            if (objBill.PostBillCheck == null) objBill.PostBillCheck = new FacBill.Fac_Bill_2Table.PostBillCheckData(this.SetSaveCheckResult);

            this.InitControl();
            this.InitLanguage();
        }


        /// <summary>
        /// Same setup as the parameterless constructor, then preselects a wave and a source bill;
        /// InitProjectBillNo needs the lookup data sources that InitControl fills.
        /// </summary>
        public FrmWMS_MaterialStorerMvCN3(string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            InitializeComponent();

            objBill = new FacBill.Fac_Bill_2Table(billModuleCode);
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            if (objBill.PostBillCheck == null) objBill.PostBillCheck = new FacBill.Fac_Bill_2Table.PostBillCheckData(this.SetSaveCheckResult);

            this.InitControl();
            this.InitLanguage();

            this.InitProjectBillNo(_ProjectBillNo, _SourceBillNo, _SourceBillTypeID);
        }

        /// <summary>
        /// 初始化项目单号
        /// </summary>
        /// <param name="_ProjectBillNo"></param>
        private void InitProjectBillNo(string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            // IsShowWmsDialog stays "0" on every early return and becomes "1" only when both the
            // wave and the source bill were applied.
            this.IsShowWmsDialog = "0";
            // The lookup's data source is read as a DataView and its underlying table is searched
            // for the wave number.
            DataTable dtProjectBillNo = (gluProjectBillNo.Properties.DataSource as DataView).Table;
            if (dtProjectBillNo != null && dtProjectBillNo.Rows.Count > 0)
            {
                DataRow[] drarr = dtProjectBillNo.Select(" BillNo = '" + _ProjectBillNo + "' ");
                if (drarr.Length > 0)
                {
                    gluProjectBillNo.Text = _ProjectBillNo;
                    // SetProjectBillNo replaces gluSourceBillNo's data source with the sources of
                    // this wave, so the table read next is the refreshed list.
                    this.SetProjectBillNo(drarr[0]);

                    dtProjectBillNo = (gluSourceBillNo.Properties.DataSource as DataView).Table;
                    if (dtProjectBillNo != null && dtProjectBillNo.Rows.Count > 0)
                    {
                        drarr = dtProjectBillNo.Select(" SourceBillNo = '" + _SourceBillNo + "' ");
                        // If the source list has rows but none match, no message is shown and the
                        // method goes on with only the wave selected.
                        if (drarr.Length > 0)
                        {
                            gluSourceBillNo.Text = _SourceBillNo;
                            this.SetSourceBillNo(drarr[0]);
                        }
                    }
                    else
                    {
                        // An empty source list for the wave ends the preselection with a message;
                        // the wave stays selected.
                        WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_GetRes.GetInfo("ProSourceNoISNoOperate"));
                        return;
                    }

                    // If IsShowWmsDialog has become "2" during the calls above, the method returns
                    // and leaves that value in place.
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

        protected override void InitControl()
        {
            lblVendCustName.Text = "";
            // Screens shorter than 768 pixels get the form maximized; larger screens keep the
            // designed 792x549 size.
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
            // Enabled by default; grdDetail_Enter turns it off while the grid has focus and
            // grdDetail_Leave turns it back on.
            IsSendWmsTabKey = true;

            FrmWMS_Base.SetDefaultGridViewOption(gvDetail);
            gvcQty.DisplayFormat.FormatType = FormatType.Numeric;
            // Shows quantities with no decimals and with group separators; in an en-US culture
            // 1234 is shown as 1,234.
            gvcQty.DisplayFormat.FormatString = "{0:n0}";

            /// 项目单号控件，用类属性
            DataTable dtLookUpEdit = WMS_ScanParam.GetProjectBill(billModuleCode, WMS_ScanParam.PersonnelID);
            // Fills the wave lookup from GetProjectBill for this module and the current personnel,
            // with BillNo as both the key and the display value.
            CommonCls.FrmPublic.SetLookUpEdit(dtLookUpEdit, "", gluProjectBillNo, "BillNo", "BillNo", "BillNo", false, lblProjectNo.Text, "100");

            // Choosing a wave from the popup and pressing Enter in the editor both end in
            // SetProjectBillNo.
            gluProjectBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluProjectBillNo_CloseUp);
            gluProjectBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(gluProjectBillNo_KeyDown);

            /// 项目来源单
            dtLookUpEdit = WMS_ScanParam.GetProjectSourceBill(billModuleCode, "", "");
            // Makes the popup as wide as the editor.
            gluSourceBillNo.Properties.PopupFormSize = new System.Drawing.Size(gluSourceBillNo.Size.Width,0);
            // The source lookup starts with a list loaded using empty wave and personnel
            // arguments; SetProjectBillNo replaces it once a wave is chosen.
            CommonCls.FrmPublic.SetLookUpEdit(dtLookUpEdit, "", gluSourceBillNo, "SourceBillNo;VendCustName;BillTypeName", "SourceBillNo", "SourceBillNo", false, FrmWMS_GetRes.GetInfo("WMS_MaterialPick16"), "120;100;80");
            gluSourceBillNo.Properties.View.OptionsView.ColumnAutoWidth = false;
            // Auto width is turned off first, so that best fit can size each of the three columns
            // to its content.
            gluSourceBillNo.Properties.View.BestFitColumns();

            gluSourceBillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(gluSourceBillNo_KeyDown);
            gluSourceBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(gluSourceBillNo_CloseUp);

            // The slot and box boxes react to KeyPress with '\r'; the two lookups react to KeyDown
            // with Return.
            txtStorerCode.KeyPress += new KeyPressEventHandler(txtStorerCode_KeyPress);


            txtBoxCode.KeyPress += new KeyPressEventHandler(txtBoxCode_KeyPress);

            // Loads with empty wave and source arguments so the grid gets its columns and the Qty
            // summary can attach before any source bill is chosen.
            dtMaster = GetMoveCNData("", "", "");
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();

            // The Sum summary is attached only when the returned table has a Qty column.
            if (gvDetail.Columns["Qty"] != null)
            {
                gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            grdDetail.Enter += new EventHandler(grdDetail_Enter);
            grdDetail.Leave += new EventHandler(grdDetail_Leave);
        }

        #endregion

        #region 初始化多语言
        protected override void InitLanguage()
        {

        }
        #endregion

        #region 窗体载入/显示事件
        /// <summary>
        /// 窗体载入
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Called after base.OnLoad so the status label exists and has its font before its
            // width is measured.
            SetStatusText();
        }

        /// <summary>
        /// 窗体显示时
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Puts focus on the first step that is still empty: the wave, then the source bill,
            // then the target slot.
            if (string.IsNullOrEmpty(ProBillNo))
            {
                this.gluProjectBillNo.Focus();
            }
            else
            {
                if (string.IsNullOrEmpty(this.gluSourceBillNo.Text))
                {
                    this.gluSourceBillNo.Focus();
                }
                else
                {
                    this.txtStorerCode.Focus();
                }
            }
        }
        #endregion

        #region 设置窗体状态栏
        /// <summary>
        /// 设置窗体状态栏
        /// </summary>
        protected override void SetStatusText()
        {
            string CompanyCode = string.Empty;

            // The final segment after the last separator is empty here, because CompanyCode is
            // never assigned.
            lblStatus.Text = string.Format(FrmWMS_GetRes.GetInfo("StatusListCaption"), WMS_ScanParam.StockName, WMS_ScanParam.PersonnelName) + " | Alt + C :" + FrmWMS_GetRes.GetInfo("WMS_MaterialRec17") + " | " + CompanyCode;

            // Measures the status text with a hidden auto-sized Label that uses lblStatus's font.
            // If it is wider than 780 pixels, the status panel grows to two lines. For example,
            // text measuring 820 pixels gives a 780x40 panel and a 765x35 label; otherwise the
            // panel is 780x23 and the label 765x17.
            System.Windows.Forms.Label grebLabel = new Label();
            grebLabel.Font = this.lblStatus.Font;
            grebLabel.Text = this.lblStatus.Text;
            grebLabel.Visible = false;
            this.pnlBottom.Controls.Add(grebLabel);
            grebLabel.AutoSize = true;
            if (grebLabel.Size.Width > 780)
            {
                this.pnlStatus.Size = new Size(780, 40);
                this.lblStatus.Size = new Size(this.pnlStatus.Size.Width - 15, 35);
            }
            else
            {
                this.pnlStatus.Size = new Size(780, 23);
                this.lblStatus.Size = new Size(this.pnlStatus.Size.Width - 15, 17);
            }
            grebLabel = null;
        }
        #endregion

        #region 项目单号
        /// <summary>
        /// On Enter, an empty wave shows a message. Otherwise the wave must pass the server check
        /// and be found in the lookup list. A wave that is not in the list clears all data. A
        /// different wave calls SetProjectBillNo. Re-entering the current wave changes nothing, so
        /// the chosen source bill and the stamped boxes are kept.
        /// </summary>
        private void gluProjectBillNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                /// 回车到窗体
                lblMessageBox.Text = "";
                if (gluProjectBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.NotNull));
                    gluProjectBillNo.Focus();
                }
                else
                {
                    if (!CheckProjectBillNoIsExists())
                    {
                        return;
                    }
                    // The typed text passes through WMS_ScanParam.SF before it is placed in the
                    // Select filter.
                    DataRow[] drarr = (gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + WMS_ScanParam.SF(gluProjectBillNo.Text.Trim()) + "' ");
                    if (drarr.Length == 0)
                    {
                        ClearAllData();
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    }
                    else if (drarr[0]["BillNo"].ToString() != this.ProBillNo)
                    {
                        lblVendCustName.Text = "";
                        this.SetProjectBillNo(drarr[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the Enter path, this path calls SetProjectBillNo even when the same wave is
        /// chosen again, so the source bill and the grid are reset.
        /// </summary>
        private void gluProjectBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            lblVendCustName.Text = "";
            lblMessageBox.Text = "";
            // Only a normal popup close applies the value; Cancel, Immediate and ButtonClick
            // closes leave the current wave as it is.
            if (e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.Cancel && e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.Immediate && e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.ButtonClick)
            {
                if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
                {
                    DevExpress.XtraEditors.GridLookUpEdit cboStock = sender as DevExpress.XtraEditors.GridLookUpEdit;
                    // GetIndexByKeyValue gives the index in the data source, and GetRowHandle
                    // turns it into the view's row handle, so the correct row is read even when
                    // the popup grid is sorted.
                    int currentLookUpEditRowIndex = cboStock.Properties.View.GetRowHandle(cboStock.Properties.GetIndexByKeyValue(e.Value));
                    DataRow dr = cboStock.Properties.View.GetDataRow(currentLookUpEditRowIndex);
                    if (dr != null)
                    {
                        SetProjectBillNo(dr);
                    }
                }
            }
        }

        /// <summary>
        /// 设置项目Dr
        /// </summary>
        /// <param name="dr"></param>
        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {
                // The text is set before the check, because CheckProjectBillNoIsExists reads the
                // wave from gluProjectBillNo.Text.
                this.ProBillNo = dr["BillNo"].ToString();
                gluProjectBillNo.Text = this.ProBillNo;

                /// 通过波次单号获取对应的来源单
                if (!CheckProjectBillNoIsExists())
                {
                    // On failure only the editor text is cleared; ProBillNo keeps the value
                    // assigned above. The source list is reloaded with empty arguments and the
                    // grid is detached.
                    gluProjectBillNo.Text = "";
                    DataTable dtLookUpEdit = WMS_ScanParam.GetProjectSourceBill("", "", "");
                    gluSourceBillNo.Properties.DataSource = dtLookUpEdit.DefaultView;
                    grdDetail.DataSource = null;
                    gvDetail.BestFitColumns();
                }
                else
                {
                    /// 项目来源单
                    gluSourceBillNo.Text = "";
                    // Choosing a wave drops the source bill and the slot text, so both must be
                    // entered again for the new wave.
                    txtStorerCode.Text = "";
                    this.SourceBillNo = "";
                    this.SourceBillTypeID = "";
                    DataTable dtLookUpEdit = WMS_ScanParam.GetProjectSourceBill(billModuleCode, ProBillNo, WMS_ScanParam.PersonnelID);
                    gluSourceBillNo.Properties.DataSource = dtLookUpEdit.DefaultView;
                    gluSourceBillNo.Properties.View.BestFitColumns();
                    // Only the grid binding is removed and dtMaster keeps its old rows; because
                    // gvDetail.RowCount is then 0, UpDataStorerFlag rejects box scans until a
                    // source bill is chosen.
                    grdDetail.DataSource = null;
                    gvDetail.BestFitColumns();

                    this.gluSourceBillNo.Focus();
                }
            }
        }
        #endregion

        #region 项目来源单
        /// <summary>
        /// On Enter, the typed source bill must be in the wave's list. A bill that is not in the
        /// list clears the source, slot and box state. A different bill goes through
        /// SetSourceBillNo. Then the finished check runs again, which decides whether focus moves
        /// on to the slot or stays on the source bill.
        /// </summary>
        private void gluSourceBillNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                /// 回车到下一框
                lblMessageBox.Text = "";
                if (gluSourceBillNo.Text.Trim() == string.Empty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblSourceBillNo.Text.Trim() + HKMsgInfo.GetResString(HKTipInfo.NotNull));
                    gluSourceBillNo.Focus();
                }
                else
                {
                    DataRow[] drarr = (gluSourceBillNo.Properties.DataSource as DataView).Table.Select(" SourceBillNo = '" + WMS_ScanParam.SF(gluSourceBillNo.Text.Trim()) + "' ");
                    if (drarr.Length == 0)
                    {
                        ClearTextValue();
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProSourceNoISNoOperate"));
                        return;
                    }
                    // Re-entering the current source bill skips the reload, so slots already
                    // stamped in dtMaster are kept.
                    if (drarr[0]["SourceBillNo"].ToString() != this.SourceBillNo)
                    {
                        this.SetSourceBillNo(drarr[0]);
                    }
                    /// 检查波次单是否已经转移
                    if (!WMS_ScanParam.CheckProjectSourceBillIsFinished(ProBillNo, SourceBillNo, SourceBillTypeID, true))
                    {
                        this.grdDetail.DataSource = null;
                        this.gvDetail.BestFitColumns();
                        this.gluSourceBillNo.Focus();
                    }
                    else
                        this.txtStorerCode.Focus();  /// 跳转到 至储位
                }
            }
        }

        private void gluSourceBillNo_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            lblMessageBox.Text = "";
            if (e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.Cancel && e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.Immediate && e.CloseMode != DevExpress.XtraEditors.PopupCloseMode.ButtonClick)
            {
                if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
                {
                    DevExpress.XtraEditors.GridLookUpEdit cboStock = sender as DevExpress.XtraEditors.GridLookUpEdit;
                    int currentLookUpEditRowIndex = cboStock.Properties.View.GetRowHandle(cboStock.Properties.GetIndexByKeyValue(e.Value));
                    DataRow dr = cboStock.Properties.View.GetDataRow(currentLookUpEditRowIndex);
                    if (dr != null)
                    {
                        this.SetSourceBillNo(dr);
                        if (string.IsNullOrEmpty(this.SourceBillNo))
                        {
                            // When SetSourceBillNo rejected the bill and cleared SourceBillNo, the
                            // popup value is emptied so the editor does not show the rejected
                            // number.
                            e.Value = string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置来源单号Dr
        /// </summary>
        /// <param name="dr"></param>
        private void SetSourceBillNo(DataRow dr)
        {
            if (dr != null)
            {
                // Both the number and the type ID are stored, because every later check, the data
                // query and SaveBill need the pair.
                this.SourceBillNo = dr["SourceBillNo"].ToString();
                this.SourceBillTypeID = dr["SourceBillTypeID"].ToString();
                gluSourceBillNo.Text = this.SourceBillNo;
                // The partner name is read now but shown only when all checks pass.
                string _CustVendName = dr["VendCustName"].ToString();

                lblVendCustName.Text = "";

               ///  出货来源单状态已生效,不能进行单据转移
                if (WMS_ScanParam.CheckOutSourceBillNoBillStatus(SourceBillNo, SourceBillTypeID))
                {
                    CommonCls.HKMessageBox.Show(string.Format("出货来源单[{0}]已生效,不能转移!", SourceBillNo));
                }
                else if (!WMS_ScanParam.CheckProjectSourceBillIsFinished(ProBillNo, SourceBillNo, SourceBillTypeID, true))
                {  /// 检查波次单是否已经转移
                    // A failed finished check clears the source state and detaches the grid, so
                    // boxes cannot be scanned for this bill.
                    gluSourceBillNo.Text = "";
                    this.SourceBillNo = "";
                    this.SourceBillTypeID = "";
                    grdDetail.DataSource = null;
                    this.gvDetail.BestFitColumns();
                    this.gluSourceBillNo.Focus();
                }
                else if (!WMS_ScanParam.CheckMaterialOutTranSourceBillNo(ProBillNo, SourceBillNo, SourceBillTypeID))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran6"));
                    gluSourceBillNo.Text = "";
                    this.SourceBillNo = "";
                    this.SourceBillTypeID = "";
                    grdDetail.DataSource = null;
                    this.gvDetail.BestFitColumns();
                    this.gluSourceBillNo.Focus();
                }
                else
                {
                    lblVendCustName.Text = FrmWMS_GetRes.GetInfo("vendCustname") + ": " + _CustVendName;
                    // Replaces dtMaster, so slots stamped on the previous source bill's rows are
                    // discarded.
                    dtMaster = GetMoveCNData(ProBillNo, SourceBillNo, SourceBillTypeID);
                    grdDetail.DataSource = dtMaster.DefaultView;
                    this.gvDetail.BestFitColumns();
                    this.txtStorerCode.Focus();
                    SetStatusText();
                }
            }
        }
        #endregion

        #region 货位

        /// <summary>
        /// 储存区代码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // On Enter, the slot code is validated. CheckMaterialStoreCode returns the slot ID and
            // its task type, and the task type must pass CheckIsTaskTypeStorer with "1". Only then
            // are StorerID and StorerCode set and focus moved to the box code.
            if (e.KeyChar == '\r')
            {
                /// 回车到窗体
                lblMessageBox.Text = "";
                if (string.IsNullOrEmpty(txtStorerCode.Text.Trim()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.NotNull));
                    txtStorerCode.Focus();
                }
                else
                {
                    // The current slot and the box text are cleared before validation, so a failed
                    // scan leaves no slot active and the next box scan is rejected.
                    StorerID = string.Empty;
                    StorerCode = string.Empty;
                    txtBoxCode.Text = "";

                    string _StorerID = string.Empty;
                    string _TaskType = string.Empty;
                    if (!WMS_ScanParam.CheckMaterialStoreCode(lblStorerCode.Text, txtStorerCode.Text.Trim(), lblMessageBox, out _StorerID, out _TaskType))
                    {
                        txtStorerCode.Focus();
                        txtStorerCode.SelectAll();
                    }
                    else if (!WMS_ScanParam.CheckIsTaskTypeStorer("1", _TaskType, lblMessageBox))
                    {
                        txtStorerCode.Focus();
                        txtStorerCode.SelectAll();
                    }
                    else
                    {
                        StorerID = _StorerID;
                        // Stored trimmed and upper-cased; " a-01 " becomes "A-01". This value is
                        // what appears in the grid's StorerCode column.
                        StorerCode = txtStorerCode.Text.Trim().ToUpper();

                        txtBoxCode.Focus();
                        PlayBeep();
                    }
                }
            }
        }
        #endregion


        #region 箱号

        /// <summary>
        /// On Enter, a box that was stamped successfully clears the box code for the next scan
        /// while the slot stays active, so many boxes can go to one slot. A rejected box keeps its
        /// text selected so it can be scanned again.
        /// </summary>
        void txtBoxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                /// 回车到窗体
                lblMessageBox.Text = "";
                if (string.IsNullOrEmpty(txtBoxCode.Text.Trim()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.NotNull));
                    txtBoxCode.Focus();
                }
                else
                {
                    if (!UpDataStorerFlag())
                    {
                        txtBoxCode.Focus();
                        txtBoxCode.SelectAll();
                    }
                    else
                    {
                        txtBoxCode.Text = "";
                        txtBoxCode.Focus();
                        PlayBeep();
                    }
                }
            }
        }

        /// <summary>
        /// 更新储位标记
        /// </summary>
        /// <returns></returns>
        bool UpDataStorerFlag()
        {
            // The first three guards return false without a message; the box and slot guards show
            // one.
            if (gvDetail.RowCount == 0)
            {
                return false;
            }

            if (dtMaster == null)
            {
                return false;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return false;
            }


            if (string.IsNullOrEmpty(txtBoxCode.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.NotNull));
                return false;
            }

            if (string.IsNullOrEmpty(StorerID))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.NotNull));
                return false;
            }

            // The match follows the table's CaseSensitive setting, which is false unless it is
            // changed. When box codes repeat, only the first match is stamped.
            DataRow[] arrDr = dtMaster.Select("BoxCode = '" + txtBoxCode.Text.Trim() + "'");

            if (arrDr.Length > 0)
            {
                // Moves the grid focus to the box's row before stamping, so the operator can see
                // which row changed.
                LocateBoxCode(txtBoxCode.Text.Trim());

                // Scanning a box that is already stamped again overwrites its slot with the
                // current one.
                arrDr[0]["StorerID"] = StorerID;
                arrDr[0]["StorerCode"] = StorerCode;
                // Commits the edit so the grid and later Select calls on StorerID see the new
                // values.
                arrDr[0].EndEdit();
            }
            else
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.NotExistence));
                return false;
            }

            return true;

        }

        /// <summary>
        /// 定位单身行为
        /// </summary>
        /// <param name="_BoxCode"></param>
        void LocateBoxCode(string _BoxCode)
        {

            // Compares codes in upper case and walks DefaultView in view order. The index i is
            // used directly as the grid row handle, which lines up with the grid while the grid
            // applies no sort or filter of its own.
            for (int i = 0; i < dtMaster.DefaultView.Count; i++)
            {
                if (dtMaster.DefaultView[i]["BoxCode"].ToString().ToUpper() == _BoxCode.ToUpper())
                {
                    gvDetail.FocusedRowHandle = i;
                    gvDetail.SelectRow(i);
                    break;
                }
            }


        }

        #endregion
        #region 检查项目单号是否合法
        /// <summary>
        /// 检查项目单号是否合法
        /// </summary>
        private bool CheckProjectBillNoIsExists()
        {
            // Passes the trimmed wave text, the label caption and the "OutMove" argument; on
            // failure, focus goes back to the wave editor.
            if (!WMS_ScanParam.CheckProjectBillIsExists(this.gluProjectBillNo.Text.Trim(), this.lblProjectNo.Text.Trim(), "OutMove"))
            {
                gluProjectBillNo.Focus();
                return false;
            }
            return true;
        }

        #endregion

        #region 保存数据
        private bool SaveBill()
        {
            // InitBill(true) must run first; the writes below rely on it having created the master
            // row at index 0 and an empty DetailTable.
            objBill.InitBill(true);
            /// 获取镜像表单号
            string strLogID = FacPUB.Wordbook.GetMaxCodeByCompany(FacPUB.SysParam.Company, "WMS_MaterialMvCn", 1, 10);
            objBill.MastTable.Rows[0]["CompanyID"] = FacPUB.SysParam.Company;
            objBill.MastTable.Rows[0]["LogID"] = strLogID;
            objBill.MastTable.Rows[0]["BillTypeID"] = billModuleCode;
            objBill.MastTable.Rows[0]["StockID"] = WMS_ScanParam.StockID;
            objBill.MastTable.Rows[0]["WaveBillNo"] = ProBillNo;
            objBill.MastTable.Rows[0]["SourceBillNo"] = this.SourceBillNo;
            objBill.MastTable.Rows[0]["SourceBillTypeID"] = this.SourceBillTypeID;
            objBill.MastTable.Rows[0]["PersonnelID"] = WMS_ScanParam.PersonnelID;
            objBill.MastTable.Rows[0]["Operator"] = FacPUB.SysParam.UserID;            
            objBill.MastTable.Rows[0]["ModifyDTM"] = FacPUB.SysParam.LongServerDate;
            // New move bills are saved with TaskStatus "0".
            objBill.MastTable.Rows[0]["TaskStatus"] = "0";

            foreach (DataRow dr in dtMaster.Rows)
            {
                // Only rows stamped by a box scan become detail rows; unscanned boxes on the
                // source bill are left out of the move.
                if (!string.IsNullOrEmpty(dr["StorerID"].ToString()))
                {
                    DataRow dr1 = objBill.DetailTable.NewRow();
                    dr1["CompanyID"] = FacPUB.SysParam.Company;
                    dr1["LogID"] = strLogID;
                    dr1["BoxID"] = dr["BoxID"];
                    dr1["BoxCode"] = dr["BoxCode"];
                    dr1["StorerID"] = dr["StorerID"];
                    dr1["StorerCode"] = dr["StorerCode"];
                    dr1["Qty"] = dr["Qty"];
                    dr1["ModifyDTM"] = FacPUB.SysParam.LongServerDate;
                    objBill.DetailTable.Rows.Add(dr1);
                }
            }
          
            // The helper returns "0" on success; SetSaveCheckResult, registered as PostBillCheck,
            // sets stateValue to "0" or "-1".
            if (objBill.SaveBill() == "0")
            {
                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// 检查数据
        /// </summary>
        /// <returns></returns>
        bool CheckData()
        {
            // The checks run in order: the data is present, the wave is entered and valid, the
            // finished and OutTran checks pass, at least one box is stamped, every stamped box is
            // still in a fresh query, and finally the operator confirms. The first failure stops
            // the save.
            if (dtMaster == null)
            {
                return false;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return false;
            }

            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.NotNull));
                gluProjectBillNo.Focus();
                return false;
            }

            if (!CheckProjectBillNoIsExists())
            {
                return false;
            }

            if (!WMS_ScanParam.CheckProjectSourceBillIsFinished(ProBillNo, this.SourceBillNo, this.SourceBillTypeID, true))
            {
                return false;
            }

            if (!WMS_ScanParam.CheckMaterialOutTranSourceBillNo(ProBillNo, this.SourceBillNo, this.SourceBillTypeID))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran6"));
                return false;
            }

            // A fresh query is made here, so boxes that left the source list after it was loaded
            // are detected before saving.
            DataTable allData = GetMoveCNData(ProBillNo, SourceBillNo, SourceBillTypeID);

            // Selects rows whose StorerID is neither null nor empty; this is the same test
            // SaveBill and ConfirmData use.
            DataRow[] _drs = dtMaster.Select("IsNull(StorerID,'')>''");
            if (_drs.Length == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "没有需要转移的箱号");
                return false;
            }

            foreach (DataRow _dr in _drs)
            {
                // For example, with boxes B1 and B2 stamped and only B2 in the fresh data, the
                // message names B1 as already moved and nothing is saved.
                DataRow[] _result = allData.Select(" BoxCode = '" + _dr["BoxCode"].ToString() + "' ");
                if (_result.Length == 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + "[" + _dr["BoxCode"].ToString() + "]已经转移");
                    return false;
                }
            }

            if (!ConfirmData())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 确认数据
        /// </summary>
        /// <returns></returns>
        private bool ConfirmData()
        {
            lblMessageBox.Text = "";
            if (dtMaster == null)
            {
                return false;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return false;
            }
            decimal _ConfirmQty = 0;
            // Compute returns DBNull when no row matches, and its ToString is empty, so the total
            // stays 0.
            string ConfirmQty = dtMaster.Compute("Sum(Qty)", "Qty > 0 and IsNull(StorerID,'') > '' ").ToString();
            if (ConfirmQty != string.Empty)
            {
                _ConfirmQty = Convert.ToDecimal(ConfirmQty);
            }
            decimal _ConfirmRows = 0;
            // Rows are counted without the Qty > 0 filter. For example, stamped rows with Qty 5, 0
            // and 7 give 3 rows and a quantity of 12.
            DataRow[] _curDt = dtMaster.Select(" IsNull(StorerID,'') > '' ");
            _ConfirmRows = _curDt.Length;
            // The "#0" format shows counts and quantities as whole numbers with no separators.
            string ConfirmRemark = FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran10") + " : " + _ConfirmRows.ToString("#0") + "  "+ FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran11")+" : " + _ConfirmQty.ToString("#0");

            FrmWMS_ScanConfirm TB_FrmConfirm = new FrmWMS_ScanConfirm("移动确认", ConfirmRemark);
            PlayBeep();
            // Only an OK result from the confirmation dialog allows the save.
            if (TB_FrmConfirm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        #endregion

        #region 反写入检查结果处理程序
        /// <summary>
        /// 反写入检查结果处理程序
        /// </summary>
        /// <param name="returnDataSet">返回数据集</param>
        /// <param name="stateValue">状态值(0,-1)</param> 
        protected void SetSaveCheckResult(DataSet returnDataSet, ref string stateValue)
        {
            // A null result or an empty first table means the check passed.
            if (returnDataSet == null || returnDataSet.Tables[0].Rows.Count == 0)
            {
                stateValue = "0";
                this.BtnOK.Focus();
            }
            else if (returnDataSet.Tables[0].Columns.Count == 1)
            {  /// 只有返回消息内容
                stateValue = "-1";
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, returnDataSet.Tables[0].Rows[0][0].ToString());
                this.BtnOK.Focus();
            }
            else if (returnDataSet.Tables[0].Rows.Count > 0 && returnDataSet.Tables[0].Columns.Contains("StorerQty"))
            {
                // For example, a StorerQty of "12.0000" is shown as "12", and an empty value is
                // shown as "0".
                string storerQty = returnDataSet.Tables[0].Rows[0]["StorerQty"].ToString();
                if (!string.IsNullOrEmpty(storerQty))
                {
                    storerQty = Convert.ToDecimal(storerQty).ToString("#0");
                }
                else 
                {
                    storerQty = "0";
                }
                // This branch shows the material, size and quantity from the first row but does
                // not assign stateValue, so the caller's value is kept.
                string massage = string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran7"), returnDataSet.Tables[0].Rows[0]["MaterialCode"].ToString(), returnDataSet.Tables[0].Rows[0]["SizeName"].ToString(), storerQty);
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, massage);
            }
            else
                stateValue = "-1";
        }

        #endregion

        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            lblMessageBox.Text = "";

            if (!CheckData())
            {
                return;
            }

            // If the save fails, nothing is reset, so the stamped rows stay in place for another
            // try.
            if (SaveBill())
            {
                dtMaster = GetMoveCNData("", "", "");
                // The source list is reloaded for the same wave, so it reflects the source bill
                // just saved.
                DataTable dtLookUpEdit = WMS_ScanParam.GetProjectSourceBill(billModuleCode, ProBillNo, WMS_ScanParam.PersonnelID);
                gluSourceBillNo.Properties.DataSource = dtLookUpEdit.DefaultView;
                gluSourceBillNo.Properties.View.BestFitColumns();

                this.grdDetail.DataSource = dtMaster;
                this.gvDetail.BestFitColumns();

                this.gluSourceBillNo.Focus();

                // ClearTextValue loads dtMaster again and rebinds the grid, so the grid ends with
                // the rows from that load.
                ClearTextValue();
                SetStatusText();
            }
        }

        #region 键盘事件

        protected override void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The base handler runs first; the cases below only move focus or trigger the OK
            // action.
            base.Form_KeyDown(sender, e);

            switch (e.KeyCode)
            {
                case Keys.F1:
                    break;
                case Keys.F2:  // 转移波次单
                    gluSourceBillNo.Focus();

                    break;
                case Keys.F3:    // 至储位    
                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();

                    break;
                case Keys.F4:   // 波次号
                    gluProjectBillNo.Focus();
                    gluProjectBillNo.SelectAll();
                    break;
                case Keys.F5:
                    break;
                case Keys.F6:
                    break;
                case Keys.F7:    // 箱号
                    txtBoxCode.Focus();
                    txtBoxCode.SelectAll();

                    break;
                case Keys.F8:
                    break;
                case Keys.F9:
                    break;
                case Keys.F10:
                    break;
                case Keys.F11:
                    break;
                case Keys.F12:
                    // F12 saves only when the OK button is enabled and visible, just as a mouse
                    // click on it would require.
                    if (BtnOK.Enabled && BtnOK.Visible)
                    {
                        BtnOK_Click(BtnOK, e);
                    }
                    break;
            }
        }

        #endregion

        #region 清空数据
        /// <summary>
        /// 清除文本值
        /// </summary>
        private void ClearTextValue()
        {
            // Resets the source bill, the partner label, the slot and box text, and reloads an
            // empty-argument dtMaster. The StorerID and StorerCode fields keep their values; only
            // the slot text box is emptied.
            gluSourceBillNo.Text = "";
            lblVendCustName.Text = "";
            txtStorerCode.Text = "";
            txtBoxCode.Text = "";
            this.SourceBillNo = "";
            this.SourceBillTypeID = "";
            dtMaster = GetMoveCNData("", "", "");
            grdDetail.DataSource = dtMaster;
            this.gvDetail.BestFitColumns();
        }

        protected override void ClearAllData()
        {
            // Adds the wave to what ClearTextValue resets, so the operator starts again from the
            // first step.
            gluProjectBillNo.Text = "";
            this.ProBillNo = "";
            ClearTextValue();
        }
        #endregion

        void grdDetail_Leave(object sender, EventArgs e)
        {
            IsSendWmsTabKey = true;
        }

        void grdDetail_Enter(object sender, EventArgs e)
        {
            // Turned off while the grid has focus and turned back on when it loses focus.
            IsSendWmsTabKey = false;
        }

        private DataTable GetMoveCNData(string _ProBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            DataTable dtReturn = new DataTable();
            // The eight arguments go in this order: company, wave, module code, source number,
            // source type, personnel, user and stock. Empty wave and source arguments are used to
            // get a blank table.
            DataSet ds = objExpandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData", new string[] { FacPUB.SysParam.Company, _ProBillNo, billModuleCode, _SourceBillNo, _SourceBillTypeID, WMS_ScanParam.PersonnelID, FacPUB.SysParam.UserID, WMS_ScanParam.StockID });
            // Returns the first table of the result; when there is none, it returns a new
            // DataTable with no columns.
            if (ds.Tables.Count > 0)
            {
                dtReturn = ds.Tables[0];
            }
            return dtReturn;
        }
    }
}
