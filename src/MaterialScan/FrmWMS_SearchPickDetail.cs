/*
 * Shows a wave's pick detail in a grid: the user enters a wave bill number and, optionally, a
 * storer code, and SearchData sends both with the company to objExpandBase's "SearchPickDetail"
 * operation. SearchData binds the first returned table to the grid. Pressing Enter in either box
 * validates the inputs before searching. The last result is kept in dtMaster. Exit checks dtMaster
 * to decide whether to ask for confirmation, and Alt+C clears it. Function keys drive focus, Excel
 * export and a separate delete dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FacPUB;
using CommonCls;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 虚拟拣货查询界面
    /// </summary>
    public class FrmWMS_SearchPickDetail : FrmWMS_ScanBase
    {
        /// <summary>
        /// Built once in the constructor; every query on this form goes through it.
        /// </summary>
        private FacBillExpand.FacExpandBase objExpandBase;
        /// <summary>
        /// Holds the last search result. It is null before the first search and after ClearAllData,
        /// and BtnExit_Click tests it.
        /// </summary>
        private DataTable dtMaster = null;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtWaveBillNo;
        private DevExpress.XtraEditors.LabelControl lbl_WaveBillNo;
        private DevExpress.XtraEditors.SimpleButton BtnRefresh;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtStorerCode;
        private DevExpress.XtraEditors.LabelControl lbl_StorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPickQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcActualQty;
        private DevExpress.XtraEditors.SimpleButton BtnDeletePick;
        private DevExpress.XtraEditors.SimpleButton BtnExportDetail;
        #region 构造
        public FrmWMS_SearchPickDetail()
        {
            // Must run first, because InitControl reads the grid columns and text boxes it
            // creates.
            InitializeComponent();
            this.objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            this.InitControl();
            this.InitLanguage();
        }
        #endregion

        #region 初始化
        /// <summary>
        /// Form Control
        /// </summary>
        protected override void InitControl()
        {
            FrmWMS_Base.SetDefaultGridViewOption(this.gvDetail, true, true);
            //计划拣货数量
            this.gvcPickQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // "n0" shows group separators and no decimals, so 1234.5 displays as "1,235".
            this.gvcPickQty.DisplayFormat.FormatString = "{0:n0}";
            // Sums the planned quantity across the grid rows, using the same number format.
            this.gvcPickQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gvcPickQty.SummaryItem.DisplayFormat = "{0:n0}";
            //实际拣货数量
            this.gvcActualQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcActualQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcActualQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gvcActualQty.SummaryItem.DisplayFormat = "{0:n0}";

            // Events are wired here rather than in InitializeComponent, so removing these lines
            // leaves the inputs and buttons inert.
            this.txtWaveBillNo.KeyPress += new KeyPressEventHandler(TxtWaveBillNo_KeyPress);
            this.txtStorerCode.KeyPress += new KeyPressEventHandler(TxtStorerCode_KeyPress);
            this.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            this.BtnDeletePick.Click += new EventHandler(BtnDelete_Click);
            this.BtnExportDetail.Click += new EventHandler(BtnExportDetail_Click);
            // The form only queries, so the base form's OK button is hidden.
            this.BtnOK.Visible = false;
        }
        #endregion

        void BtnExportDetail_Click(object sender, EventArgs e)
        {
            if (this.gvDetail == null) return;
            // RowCount counts the rows the view shows after the auto filter row applies, so an
            // empty or fully filtered grid exports nothing.
            if (this.gvDetail.RowCount > 0)
            {
                FrmWMSPublic.Export2Excel("虚拟拣货明细", this.gvDetail, "");
            }
        }

        void BtnRefresh_Click(object sender, EventArgs e)
        {
            this.SearchData();
        }

        private void TxtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The message label is cleared on every key press, not just Enter.
            this.lblMessageBox.Text = "";
            if (e.KeyChar != '\r') return;
            // Enter in the storer box still checks the wave number first. Unlike SearchData, it
            // also refuses an empty storer code.
            if (string.IsNullOrEmpty(this.txtWaveBillNo.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lbl_WaveBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.ISNULL));
                this.txtWaveBillNo.Focus();
                this.txtWaveBillNo.SelectAll();
                return;
            }
            else if (string.IsNullOrEmpty(this.txtStorerCode.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lbl_StorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.ISNULL));
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
                return;
            }
            else
            {
                // Focus moves to the refresh button so the next keystrokes do not append to the
                // storer code.
                this.BtnRefresh.Focus();
                FrmWMS_ScanBase.PlayBeep();
                this.SearchData();
            }
        }

        private void TxtWaveBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.lblMessageBox.Text = "";
            if (e.KeyChar != '\r') return;
            if (string.IsNullOrEmpty(this.txtWaveBillNo.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lbl_WaveBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.ISNULL));
                this.txtWaveBillNo.Focus();
                this.txtWaveBillNo.SelectAll();
                return;
            }
            else
            {
                // Searches at once with whatever storer text is present, even none. Focus then
                // moves to the storer box so the result can be narrowed.
                this.txtStorerCode.Focus();
                this.txtStorerCode.SelectAll();
                FrmWMS_ScanBase.PlayBeep();
                this.SearchData();
            }
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        private void SearchData()
        {
            // The wave number is the only required filter; an empty storer code is passed through.
            if (string.IsNullOrEmpty(this.txtWaveBillNo.Text.Trim()))
            {
                WMS_ScanParam.ShowAndPlayAsterisk(this.lblMessageBox, this.lbl_WaveBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.ISNULL));
                this.txtWaveBillNo.Focus();
                this.txtWaveBillNo.SelectAll();
                return;
            }

            // Parameter order is company, wave number, storer code; both inputs are trimmed before
            // FrmWMSPublic.SF.
            DataSet dsDetail = this.objExpandBase.ExecEspecialOperate2("SearchPickDetail"
                , new string[] { FacPUB.SysParam.Company, FrmWMSPublic.SF(this.txtWaveBillNo.Text.Trim()), FrmWMSPublic.SF(this.txtStorerCode.Text.Trim()) });
            // Only the first table is used, and it replaces any earlier result.
            this.dtMaster = dsDetail.Tables[0];
            this.grdDetail.DataSource = this.dtMaster;
            // Resizes the columns to their content after each bind, overriding the designer
            // widths.
            this.gvDetail.BestFitColumns();
        }

        /// <summary>
        /// Form Language
        /// </summary>
        protected override void InitLanguage()
        {
            base.InitLanguage();
        }

        /// <summary>
        /// 重新覆盖关闭菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnExit_Click(object sender, EventArgs e)
        {
            // With nothing loaded, the form closes without a prompt. Otherwise it closes only if
            // the confirmation returns true.
            if (this.dtMaster == null || this.dtMaster.Rows.Count == 0)
            {
                this.Close();
                return;
            }
            if (!WMS_ScanParam.ShowAndPlayAsterisk(FrmWMS_ScanBase.GetInfo("IsWorking_SureExit"))) return;
            this.Close();
        }

        /// <summary>
        /// Form 清空数据
        /// </summary>
        protected override void ClearAllData()
        {
            // Resets both inputs and the grid. Setting dtMaster to null also stops the next exit
            // from prompting.
            this.txtWaveBillNo.Text = string.Empty;
            this.txtStorerCode.Text = string.Empty;
            this.dtMaster = null;
            this.grdDetail.DataSource = this.dtMaster;
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // The dialog receives only the trimmed wave number, which may be empty. Nothing here
            // re-runs SearchData after the dialog closes, so the grid keeps its earlier rows until
            // the next search.
            FrmWMS_SearchPickDetailDelete frm = new FrmWMS_SearchPickDetailDelete(this.txtWaveBillNo.Text.Trim());
            frm.ShowDialog();
        }

        /// <summary>
        /// Form 快捷操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 and F3 focus the two inputs, F9 exports, F10 opens the delete dialog, and Esc
            // exits. The handlers are called with null arguments, which they do not read.
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.F2://定位
                    this.txtWaveBillNo.Focus();
                    this.txtWaveBillNo.SelectAll();
                    break;
                case Keys.F3:
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    break;
                case Keys.F9:
                    this.BtnExportDetail_Click(null, null);
                    break;
                case Keys.F10:
                    this.BtnDelete_Click(null, null);
                    break;
                case System.Windows.Forms.Keys.Escape:
                    this.BtnExit_Click(sender, e);
                    break;
            }
            // Checked after the switch and independent of it, so Alt+C clears the form whatever
            // the switch did.
            if (e.Alt && e.KeyCode == Keys.C)//Alt(-->防止Shift为大写字母功能键操作失效)
            {
                //清除
                this.ClearAllData();
            }
        }

        #region 动态生成控件
        /// <summary>
        /// 释放所用的任何资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，则为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each grid column's FieldName (StorerCode, MaterialCode, MaterialShortName, SizeName,
        /// BarCode, PickQty, ActualQty) must match a column name in the table SearchData binds, or
        /// that column shows empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.lbl_StorerCode = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtWaveBillNo = new DevExpress.XtraEditors.TextEdit();
            this.lbl_WaveBillNo = new DevExpress.XtraEditors.LabelControl();
            this.BtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPickQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcActualQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BtnDeletePick = new DevExpress.XtraEditors.SimpleButton();
            this.BtnExportDetail = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaveBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(916, 45);
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(84, 28);
            this.lblCaption.Text = "拣货查询";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl2);
            this.pnlMaster.Size = new System.Drawing.Size(916, 334);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 424);
            this.pnlStatus.Size = new System.Drawing.Size(916, 23);
            this.lblStatus.Size = new System.Drawing.Size(66, 17);
            this.lblStatus.Text = " | Alt + C :";
            // 
            // BtnOK
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(670, 9);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.BtnExportDetail);
            this.pnlBottom.Controls.Add(this.BtnDeletePick);
            this.pnlBottom.Location = new System.Drawing.Point(0, 379);
            this.pnlBottom.Size = new System.Drawing.Size(916, 45);
            this.pnlBottom.Controls.SetChildIndex(this.BtnDeletePick, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExportDetail, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(802, 9);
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
            // BtnSelPersGroup
            // 
            this.BtnSelPersGroup.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelPersGroup.Appearance.Options.UseFont = true;
            this.BtnSelPersGroup.Location = new System.Drawing.Point(1288, 7);
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.labelControl2);
            this.xtraScrollableControl2.Controls.Add(this.txtStorerCode);
            this.xtraScrollableControl2.Controls.Add(this.lbl_StorerCode);
            this.xtraScrollableControl2.Controls.Add(this.labelControl1);
            this.xtraScrollableControl2.Controls.Add(this.txtWaveBillNo);
            this.xtraScrollableControl2.Controls.Add(this.lbl_WaveBillNo);
            this.xtraScrollableControl2.Controls.Add(this.BtnRefresh);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(916, 93);
            this.xtraScrollableControl2.TabIndex = 13;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(59, 55);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 39;
            this.labelControl2.Text = "(F3)";
            // 
            // txtStorerCode
            // 
            this.txtStorerCode.EditValue = "";
            this.txtStorerCode.Location = new System.Drawing.Point(98, 52);
            this.txtStorerCode.Name = "txtStorerCode";
            this.txtStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtStorerCode.Size = new System.Drawing.Size(232, 32);
            this.txtStorerCode.TabIndex = 38;
            // 
            // lbl_StorerCode
            // 
            this.lbl_StorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_StorerCode.Appearance.Options.UseFont = true;
            this.lbl_StorerCode.Location = new System.Drawing.Point(15, 55);
            this.lbl_StorerCode.Name = "lbl_StorerCode";
            this.lbl_StorerCode.Size = new System.Drawing.Size(38, 25);
            this.lbl_StorerCode.TabIndex = 37;
            this.lbl_StorerCode.Text = "储位";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(59, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 36;
            this.labelControl1.Text = "(F2)";
            // 
            // txtWaveBillNo
            // 
            this.txtWaveBillNo.EditValue = "";
            this.txtWaveBillNo.Location = new System.Drawing.Point(98, 8);
            this.txtWaveBillNo.Name = "txtWaveBillNo";
            this.txtWaveBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWaveBillNo.Properties.Appearance.Options.UseFont = true;
            this.txtWaveBillNo.Size = new System.Drawing.Size(232, 32);
            this.txtWaveBillNo.TabIndex = 2;
            // 
            // lbl_WaveBillNo
            // 
            this.lbl_WaveBillNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_WaveBillNo.Appearance.Options.UseFont = true;
            this.lbl_WaveBillNo.Location = new System.Drawing.Point(15, 11);
            this.lbl_WaveBillNo.Name = "lbl_WaveBillNo";
            this.lbl_WaveBillNo.Size = new System.Drawing.Size(38, 25);
            this.lbl_WaveBillNo.TabIndex = 0;
            this.lbl_WaveBillNo.Text = "波次";
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Appearance.Font = new System.Drawing.Font("微软雅黑", 20.25F);
            this.BtnRefresh.Appearance.Options.UseFont = true;
            this.BtnRefresh.Location = new System.Drawing.Point(368, 10);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(122, 70);
            this.BtnRefresh.TabIndex = 5;
            this.BtnRefresh.Text = "刷新";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 93);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(916, 241);
            this.grdDetail.TabIndex = 14;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcStorerCode,
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcPickQty,
            this.gvcActualQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowAutoFilterRow = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcStorerCode
            // 
            this.gvcStorerCode.Caption = "储位";
            this.gvcStorerCode.FieldName = "StorerCode";
            this.gvcStorerCode.Name = "gvcStorerCode";
            this.gvcStorerCode.Visible = true;
            this.gvcStorerCode.VisibleIndex = 0;
            this.gvcStorerCode.Width = 103;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 1;
            this.gvcMaterialCode.Width = 87;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货号名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 2;
            this.gvcMaterialShortName.Width = 106;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 3;
            this.gvcSizeName.Width = 67;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "货品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 4;
            this.gvcBarCode.Width = 111;
            // 
            // gvcPickQty
            // 
            this.gvcPickQty.Caption = "计划拣货数量";
            this.gvcPickQty.FieldName = "PickQty";
            this.gvcPickQty.Name = "gvcPickQty";
            this.gvcPickQty.Visible = true;
            this.gvcPickQty.VisibleIndex = 5;
            this.gvcPickQty.Width = 120;
            // 
            // gvcActualQty
            // 
            this.gvcActualQty.Caption = "实际拣货数量";
            this.gvcActualQty.FieldName = "ActualQty";
            this.gvcActualQty.Name = "gvcActualQty";
            this.gvcActualQty.Visible = true;
            this.gvcActualQty.VisibleIndex = 6;
            this.gvcActualQty.Width = 120;
            // 
            // BtnDeletePick
            // 
            this.BtnDeletePick.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.BtnDeletePick.Appearance.Options.UseFont = true;
            this.BtnDeletePick.Location = new System.Drawing.Point(653, 9);
            this.BtnDeletePick.Name = "BtnDeletePick";
            this.BtnDeletePick.Size = new System.Drawing.Size(139, 30);
            this.BtnDeletePick.TabIndex = 79;
            this.BtnDeletePick.Text = "拣货删除(F10)";
            // 
            // BtnExportDetail
            // 
            this.BtnExportDetail.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.BtnExportDetail.Appearance.Options.UseFont = true;
            this.BtnExportDetail.Location = new System.Drawing.Point(495, 9);
            this.BtnExportDetail.Name = "BtnExportDetail";
            this.BtnExportDetail.Size = new System.Drawing.Size(139, 30);
            this.BtnExportDetail.TabIndex = 81;
            this.BtnExportDetail.Text = "导出明细(F9)";
            // 
            // FrmWMS_SearchPickDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 447);
            this.Name = "FrmWMS_SearchPickDetail";
            this.Text = "拣货查询";
            this.Controls.SetChildIndex(this.pnlStatus, 0);
            this.Controls.SetChildIndex(this.pnlTop, 0);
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
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaveBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
