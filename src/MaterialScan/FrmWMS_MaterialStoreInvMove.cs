/*
 * Moves the stock of one storage location to another from a scanning form. Scanning a source
 * location validates it and loads its stock rows into the grid. Scanning a destination then
 * validates that location against the source and submits at once. Submission checks that both text
 * boxes still hold the validated codes, that the grid total equals a fresh location total, and
 * that the user confirms. Only then are the positive-quantity rows, each tagged with the
 * destination ID, sent to a server operation. The four location fields and dtMaster are shared
 * state: scans reset them, submission reads them, and a successful move clears them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using FacBillExpand;
using FacPUB;
using CommonCls;

namespace FrmWMS.MaterialScan
{
    public class FrmWMS_MaterialStoreInvMove : FrmWMS_ScanBase
    {
        /// <summary>
        /// Server gateway used only by StorerMoveInvQty to run the "WMS_UpdateStorerMove"
        /// operation.
        /// </summary>
        private FacExpandBase objExpandBase;
        /// <summary>
        /// Stock rows shown in the grid for the current source location; whenever no source is
        /// validated it is reloaded with empty source and stock arguments.
        /// </summary>
        System.Data.DataTable dtMaster = null;
        private string billModuleCode = "Wms_StoreMoveInv";
        /// <summary>
        /// These four values are set only after every check on a scan passes; BtnOK_Click compares
        /// the codes with the text boxes to reject text edited after validation.
        /// </summary>
        private string StorerCode = string.Empty;           //源储位号
        private string StorerID = string.Empty;             //源储位ID
        private string NewStorerCode = string.Empty;        //目的储位号
        private string NewStorerID = string.Empty;          //目的储位ID
        private System.ComponentModel.IContainer components = null;

        Panel panel1;
        private LabelControl lblNewStorerCode;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private TextEdit txtNewStorerCode;
        private LabelControl labelControl2;
        private LabelControl lblStorerCode;
        private TextEdit txtStorerCode;
        private LabelControl labelControl3;

        public FrmWMS_MaterialStoreInvMove()
        {
            InitializeComponent();
            InitControl();
            InitLanguage();
            objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
        }

        #region 窗体初始化
        /// <summary>
        /// 按钮及事件初始化
        /// </summary>
        protected override void InitControl()
        {

            // Flag kept by the base form; grdDetail_Enter and grdDetail_Leave switch it off and on
            // while the grid has focus.
            IsSendWmsTabKey = true;
            //增加对屏幕显示的判断，过小缩放为最大化窗体
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }

            IsSendWmsTabKey = true;
            FrmWMS_Base.SetDefaultGridViewOption(gvDetail);
            txtStorerCode.KeyPress += new KeyPressEventHandler(txtStorerCode_KeyPress);
            txtNewStorerCode.KeyPress += new KeyPressEventHandler(txtNewStorerCode_KeyPress);
            gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcQty.DisplayFormat.FormatString = "{0:n0}";
            // The column is looked up by field name and guarded, so a missing "Qty" column just
            // skips the footer sum instead of throwing.
            if (gvDetail.Columns["Qty"] != null)
            {
                gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            // Binds the grid before any scan, so the grid has a data source from the start.
            dtMaster = WMS_ScanParam.GetStoreMoveDownData("", "", "2");
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();
            grdDetail.Enter += new EventHandler(grdDetail_Enter);
            grdDetail.Leave += new EventHandler(grdDetail_Leave);
        }

        /// <summary>
        /// 窗体语言转换
        /// </summary>
        protected override void InitLanguage()
        {
            base.InitLanguage();
            // Resource texts replace the designer captions, so the designer text is only a
            // fallback seen at design time.
            this.Text = FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog");
            lblCaption.Text = FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog");
            lblNewStorerCode.Text = FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog2");
            lblStorerCode.Text = FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog1");

            this.gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            this.gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            this.gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            this.gvcQty.Caption = FrmWMS_GetRes.GetInfo("WmsinvQty");
            // "(F12)" is appended because Form_KeyDown maps F12 to the same submit handler.
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(F12)";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetStatusText();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Scanning always starts at the source location box.
            txtStorerCode.Focus();
            txtStorerCode.SelectAll();
        }
        #endregion

        #region 条码检验
        /// <summary>
        /// 源储位扫描條碼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter completes a scan; other keys just type into the box.
            if (e.KeyChar == (char)Keys.Enter)
            {
                lblMessageBox.Text = "";
                if (!string.IsNullOrEmpty(txtStorerCode.Text.Trim()))
                {
                    // Validated source and destination are cleared before checking, so a failed
                    // scan leaves no stale source that BtnOK_Click could accept.
                    this.StorerID = string.Empty;
                    this.StorerCode = string.Empty;
                    ClearValue();

                    // Resets the grid to the empty set while the new code is checked; here the
                    // table itself is bound rather than its DefaultView.
                    this.dtMaster = WMS_ScanParam.GetStoreMoveDownData("", "", "2");
                    grdDetail.DataSource = dtMaster;
                    #region 检验储位是否合法
                    string StorerID = string.Empty;
                    string TaskType = string.Empty;

                    // Validation writes its own message to lblMessageBox on failure and returns
                    // the location ID and task type through the out parameters.
                    if (!WMS_ScanParam.CheckMaterialStoreCode(lblStorerCode.Text, txtStorerCode.Text.Trim(), this.lblMessageBox, out StorerID, out TaskType))
                    {
                        txtStorerCode.Focus();
                        txtStorerCode.SelectAll();
                        return;
                    }
                    //判断储位是否允许移动操作
                    if (!WMS_ScanParam.CheckIsTaskTypeStorer("0", TaskType, this.lblMessageBox))
                    {
                        txtStorerCode.Focus();
                        txtStorerCode.SelectAll();
                        return;
                    }

                    // The fields are committed only after both checks pass, and before the stock
                    // query below.
                    this.StorerID = StorerID;
                    this.StorerCode = txtStorerCode.Text.Trim();
                    // Loads the stock rows of this location within the current
                    // WMS_ScanParam.StockID.
                    this.dtMaster = WMS_ScanParam.GetStoreMoveDownData(this.StorerID, WMS_ScanParam.StockID, "2");
                    // An empty location keeps focus on the source box; StorerID and StorerCode
                    // stay set, but BtnOK_Click still stops because dtMaster has no rows.
                    if (dtMaster == null || dtMaster.Rows.Count == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog4"));
                        txtStorerCode.Focus();
                        txtStorerCode.SelectAll();
                        return;
                    }
                    grdDetail.DataSource = dtMaster.DefaultView;
                    gvDetail.BestFitColumns();
                    // Clears any destination left from an earlier source, so the next destination
                    // scan is checked against this source.
                    ClearValue();
                    txtNewStorerCode.Focus();
                    txtNewStorerCode.SelectAll();

                    // Beep confirms a good source scan; failures use ShowAndPlayAsterisk instead.
                    PlayBeep();
                    #endregion
                }
                else
                {
                    // The message is the label caption followed by the shared "input code"
                    // resource text, so it names the box that is empty.
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, lblStorerCode.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.INPUT_CODE));
                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();
                }
            }
        }
        /// <summary>
        /// 目的储位扫描條碼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNewStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                lblMessageBox.Text = "";
                if (!string.IsNullOrEmpty(txtNewStorerCode.Text.Trim()))
                {
                    // Destination state is reset first, so any failed check below leaves
                    // NewStorerID empty.
                    this.NewStorerID = string.Empty;
                    this.NewStorerCode = string.Empty;
                    string StorerID = string.Empty;
                    string TaskType = string.Empty;

                    // Compared case-insensitively with the source text box, not with StorerCode;
                    // e.g. source "a-01" and destination "A-01" are rejected as the same location.
                    if (txtNewStorerCode.Text.Trim().ToUpper() == txtStorerCode.Text.Trim().ToUpper())
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog10"));
                        txtNewStorerCode.Focus();
                        txtNewStorerCode.SelectAll();
                        return;
                    }

                    #region 检验储位是否合法
                    // The local StorerID, filled here, is the destination ID; this.StorerID still
                    // holds the source ID.
                    if (!WMS_ScanParam.CheckMaterialStoreCode(this.lblNewStorerCode.Text, this.txtNewStorerCode.Text.Trim(), this.lblMessageBox, out StorerID, out TaskType))
                    {
                        txtNewStorerCode.Focus();
                        txtNewStorerCode.SelectAll();
                        return;
                    }
                    //判断储位是否允许移动操作
                    if (!WMS_ScanParam.CheckIsTaskTypeStorer("1", TaskType, this.lblMessageBox))
                    {
                        txtNewStorerCode.Focus();
                        txtNewStorerCode.SelectAll();
                        return;
                    }

                    //检查储位是否可以直接存放，当储位状态已满和储位状态尚未满并且尚未存放时
                    if (!WMS_ScanParam.CheckStorerCodePutSelf2(this.StorerID, StorerID, this.lblMessageBox))
                    {
                        txtNewStorerCode.Focus();
                        txtNewStorerCode.SelectAll();
                        return;
                    }

                    // Set only after all checks, so the code comparison in BtnOK_Click passes for
                    // an unedited box.
                    this.NewStorerID = StorerID;
                    this.NewStorerCode = this.txtNewStorerCode.Text.Trim();
                    #endregion

                    // A valid destination scan submits immediately; null EventArgs is passed
                    // because the handler ignores them.
                    this.BtnOK_Click(this.BtnOK, null);
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lblNewStorerCode.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.INPUT_CODE));
                    txtNewStorerCode.Focus();
                    txtNewStorerCode.SelectAll();
                }
            }
        }
        #endregion

        #region 清空数据
        /// <summary>
        /// 清空标志变量
        /// </summary>
        private void ClearValue()
        {
            // Resets only the destination side; the source and the grid are kept.
            txtNewStorerCode.Text = "";
            this.NewStorerID = string.Empty;
            this.NewStorerCode = string.Empty;
        }

        /// <summary>
        /// 清空所有变量
        /// </summary>
        protected override void ClearAllData()
        {
            // Full reset back to the state before any scan; also called after a successful move.
            txtStorerCode.Text = "";
            this.StorerID = string.Empty;
            this.StorerCode = string.Empty;
            this.dtMaster = WMS_ScanParam.GetStoreMoveDownData("", "", "2");
            grdDetail.DataSource = dtMaster.DefaultView;
            gvDetail.BestFitColumns();
            ClearValue();
            txtStorerCode.Focus();
        }
        #endregion

        #region 储位移动数量检验
        /// <summary>
        /// Returns true when dtMaster is empty, leaving that case to callers. Otherwise it compares
        /// the grid's Sum(Qty) with a fresh Sum(StorerQty) for the source; e.g. grid rows 5 and 3
        /// give 8, fresh rows 5 and 2 give 7, so the mismatch message shows and false is returned.
        /// </summary>
        private bool CheckStorerQty()
        {
            decimal ToalQty = 0;
            decimal ToalStorerDataQty = 0;
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                System.Data.DataTable dt = WMS_ScanParam.GetStorerQtyData(StorerID, WMS_ScanParam.StockID);
                // If no row in the fresh data has a positive quantity, the location is reported as
                // having no stock.
                DataRow[] drs = dt.Select(" StorerQty > 0 ");
                if (drs.Length == 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog4"));
                    return false;
                }
                // Compute over no values returns DBNull, whose text is empty, so the total then
                // stays 0.
                string sumStr = dt.Compute("Sum(StorerQty)", "").ToString();
                if (!string.IsNullOrEmpty(sumStr))
                {
                    ToalStorerDataQty = Convert.ToDecimal(sumStr);
                }
                //检查储位数量是否一致
                sumStr = dtMaster.Compute("Sum(Qty)", "").ToString();
                if (!string.IsNullOrEmpty(sumStr))
                {
                    ToalQty = Convert.ToDecimal(sumStr);
                }
                if (ToalQty != ToalStorerDataQty)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog6"));
                    return false;
                }

            }
            return true;
        }
        #endregion

        #region 数据保存确认
        /// <summary>
        /// Sums DwUpQty over the grid rows and shows it in a confirmation dialog; no rows or an
        /// all-null sum returns false without asking.
        /// </summary>
        private bool ConfirmData()
        {
            lblMessageBox.Text = "";
            if (this.dtMaster == null)
            {
                return false;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return false;
            }
            string countSum = dtMaster.Compute("Sum(DwUpQty)", "").ToString();
            if (string.IsNullOrEmpty(countSum))
            {
                return false;
            }
            decimal CountQty = 0;
            // A negative or zero sum is shown as 0 rather than its own value; e.g. a sum of -3
            // displays "0".
            if (Convert.ToDecimal(countSum) > 0)
            {
                CountQty = Convert.ToDecimal(countSum);
            }
            string str = FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog12") + " : " + CountQty.ToString("#0");

            FrmWMS_ScanConfirm frmConfirm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog11"), str);
            PlayBeep();
            // Only OK counts as consent; closing the dialog any other way cancels the move.
            if (frmConfirm.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 确认提交
        /// <summary>
        /// Guards run in order: rows loaded, both boxes filled, both boxes still equal to the
        /// validated codes, positive rows present, totals equal, user consent. Each failure returns
        /// before anything is sent.
        /// </summary>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            this.lblMessageBox.Text = "";
            if (dtMaster == null)
            {
                return;
            }
            if (dtMaster.Rows.Count == 0)
            {
                return;
            }
            if (string.IsNullOrEmpty(txtStorerCode.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.INPUT_CODE));
                txtStorerCode.Focus();
                txtStorerCode.SelectAll();
                return;
            }
            if (string.IsNullOrEmpty(txtNewStorerCode.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblNewStorerCode.Text + CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipInfo.INPUT_CODE));
                txtNewStorerCode.Focus();
                txtNewStorerCode.SelectAll();
                return;
            }
            // Catches text typed into the box after validation, which would otherwise submit under
            // a code that was never checked.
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
            // The filter is applied to a copy, so the grid's rows and view are left as they are.
            System.Data.DataTable dtSum = dtMaster.Copy();
            dtSum.DefaultView.RowFilter = "Qty > 0";
            if (dtSum.DefaultView.Count == 0)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog5"));
                return;
            }
            #region 检查储位数量是否一致
            // The quantity check runs before the dialog, so the user is only asked once the totals
            // agree.
            if (!CheckStorerQty())
            {
                return;
            }
            #endregion
            #region 保存前确认
            if (!ConfirmData())
            {
                return;
            }
            #endregion
            // ToTable produces a new table holding only rows with Qty > 0; type 0 resets the form
            // on success.
            StorerMoveInvQty(0, dtSum.DefaultView.ToTable());
            dtSum.DefaultView.RowFilter = "";
        }
        /// <summary>
        /// 库存移动
        /// </summary>
        /// <param name="type">0:直接提交 1：记录日志提交</param>
        /// <param name="dtSum"></param>
        /// <returns></returns>
        private bool StorerMoveInvQty(int type, System.Data.DataTable dtSum)
        {
            // An empty or null table returns false without calling the server.
            if (dtSum != null && dtSum.Rows.Count > 0)
            {
                // The button is disabled during the call so F12 (which checks Enabled) cannot
                // resubmit; finally re-enables it even on an exception or an early return.
                this.BtnOK.Enabled = false;
                try
                {
                    foreach (DataRow dr in dtSum.Rows)
                    {
                        // Every row carries the destination ID; AcceptChanges then marks the rows
                        // unchanged before they are sent.
                        dr["NewStorerID"] = NewStorerID;
                        dr.EndEdit();
                    }
                    dtSum.AcceptChanges();
                    DataSet wmsMoveDs = new DataSet();
                    // A table can belong to only one DataSet; the table passed in from BtnOK_Click
                    // is new from ToTable, so adding it here succeeds.
                    wmsMoveDs.Tables.Add(dtSum);
                    DataSet ds = new DataSet();
                    ds = objExpandBase.ExecEspecialOperate2("WMS_UpdateStorerMove", wmsMoveDs);

                    // Any returned row with columns means failure and returns false; a null, empty
                    // or rowless result falls through as success.
                    if (ds != null && ds.Tables.Count > 0)
                    {

                        if (ds.Tables[0].Rows.Count > 0)
                        {

                            if (ds.Tables[0].Columns.Count > 0)
                            {

                                // A StorerQty column selects the destination-conflict message
                                // built from the first row's MaterialCode and SizeName; otherwise
                                // the first cell is shown as the message text.
                                if (ds.Tables[0].Columns.Contains("StorerQty"))
                                {
                                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, string.Format(FrmWMS_GetRes.GetInfo("Wms_StoreMoveInvLog7"), NewStorerCode, ds.Tables[0].Rows[0]["MaterialCode"].ToString(), ds.Tables[0].Rows[0]["SizeName"].ToString()));
                                }
                                else
                                {
                                    string msgCaption = ds.Tables[0].Rows[0][0].ToString();
                                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, msgCaption);
                                }
                                return false;
                            }

                        }

                    }
                }
                finally
                {
                    this.BtnOK.Enabled = true;
                }
                // After a successful type 0 move the whole form resets, which also clears
                // NewStorerID so closing no longer asks.
                if (type == 0)
                {
                    ClearAllData();
                    txtStorerCode.Focus();
                }
                return true;
            }
            return false;
        }

        private void grdDetail_Leave(object sender, EventArgs e)
        {
            IsSendWmsTabKey = true;
        }

        /// <summary>
        /// IsSendWmsTabKey is off only while the grid has focus and is restored on Leave.
        /// </summary>
        private void grdDetail_Enter(object sender, EventArgs e)
        {
            IsSendWmsTabKey = false;
        }


        #endregion

        #region 窗体事件
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // The base handler runs first; the keys below then move focus between the two scan
            // boxes or submit.
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F2://焦点显示条码编辑控件,返回源储位
                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();
                    break;
                case Keys.F9://焦点显示条码编辑控件,返回目的储位
                    txtNewStorerCode.Focus();
                    txtNewStorerCode.SelectAll();
                    break;
                case Keys.F12://提交事件             
                    // F12 follows the button state, so it does nothing while a move is running.
                    if (this.BtnOK.Enabled && this.BtnOK.Visible)
                    {
                        this.BtnOK_Click(this.BtnOK, e);
                    }
                    break;
            }
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void From_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Type 0 asks the user; a "no" answer cancels the close.
            if (!CheckCloseingIsMove("Wms_StoreMoveInvLog3", 0))
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 检查是否可以操作
        /// </summary>
        /// <param name="_LanguageID">语言编号</param>
        /// <param name="type">0：询问是否确认退出 1 直接确认退出</param>
        /// <returns></returns>
        private bool CheckCloseingIsMove(string _LanguageID, int type)
        {
            // Prompts only when rows are loaded and a destination has been validated, i.e. a move
            // was prepared but not completed. Any other state closes freely. Type 1 blocks the
            // close without asking.
            if (dtMaster != null)
            {
                if (dtMaster.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(NewStorerID))
                    {
                        if (type == 0)
                        {
                            PlayBeep();
                            // This overload returns the user's answer; false keeps the form open.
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

        #region ERP内部代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: panel1 holds the source row (F2) above the destination row (F9), and the grid
        /// fills the space below; InitLanguage replaces the captions set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNewStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtNewStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(642, 45);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(126, 28);
            this.lblCaption.Text = "储位库存移动";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Size = new System.Drawing.Size(642, 310);
            this.pnlMaster.TabIndex = 1;
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 400);
            this.pnlStatus.Size = new System.Drawing.Size(642, 23);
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
            this.BtnOK.Location = new System.Drawing.Point(438, 9);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Location = new System.Drawing.Point(0, 355);
            this.pnlBottom.Size = new System.Drawing.Size(642, 45);
            this.pnlBottom.TabIndex = 2;
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(537, 9);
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
            // panel1
            // 
            this.panel1.Controls.Add(this.lblNewStorerCode);
            this.panel1.Controls.Add(this.txtNewStorerCode);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this.lblStorerCode);
            this.panel1.Controls.Add(this.txtStorerCode);
            this.panel1.Controls.Add(this.labelControl3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 81);
            this.panel1.TabIndex = 0;
            // 
            // lblNewStorerCode
            // 
            this.lblNewStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNewStorerCode.Appearance.Options.UseFont = true;
            this.lblNewStorerCode.Location = new System.Drawing.Point(32, 47);
            this.lblNewStorerCode.Name = "lblNewStorerCode";
            this.lblNewStorerCode.Size = new System.Drawing.Size(57, 25);
            this.lblNewStorerCode.TabIndex = 37;
            this.lblNewStorerCode.Text = "至储位";
            // 
            // txtNewStorerCode
            // 
            this.txtNewStorerCode.EditValue = "";
            this.txtNewStorerCode.Location = new System.Drawing.Point(134, 43);
            this.txtNewStorerCode.Name = "txtNewStorerCode";
            this.txtNewStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNewStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtNewStorerCode.Size = new System.Drawing.Size(347, 32);
            this.txtNewStorerCode.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(94, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 38;
            this.labelControl2.Text = "(F9)";
            // 
            // lblStorerCode
            // 
            this.lblStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStorerCode.Appearance.Options.UseFont = true;
            this.lblStorerCode.Location = new System.Drawing.Point(32, 10);
            this.lblStorerCode.Name = "lblStorerCode";
            this.lblStorerCode.Size = new System.Drawing.Size(57, 25);
            this.lblStorerCode.TabIndex = 34;
            this.lblStorerCode.Text = "从储位";
            // 
            // txtStorerCode
            // 
            this.txtStorerCode.EditValue = "";
            this.txtStorerCode.Location = new System.Drawing.Point(134, 6);
            this.txtStorerCode.Name = "txtStorerCode";
            this.txtStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtStorerCode.Size = new System.Drawing.Size(347, 32);
            this.txtStorerCode.TabIndex = 0;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(94, 10);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 25);
            this.labelControl3.TabIndex = 35;
            this.labelControl3.Text = "(F2)";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 81);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(642, 229);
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
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 0;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货号名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 1;
            this.gvcMaterialShortName.Width = 120;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 2;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "库存数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 3;
            this.gvcQty.Width = 130;
            // 
            // FrmWMS_MaterialStoreInvMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 423);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialStoreInvMove";
            this.Text = "货品储位调整-库存移动";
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
            ((System.ComponentModel.ISupportInitialize)(this.txtNewStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
