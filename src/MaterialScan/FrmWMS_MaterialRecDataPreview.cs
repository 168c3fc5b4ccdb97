/*
 * Shows a read-only preview of received material for a bill. The constructor that takes arguments
 * loads rows through WMS_ScanParam.GetPreviewRecData, shows the wave number from the first row and
 * binds every row to the grid, whose footer sums the quantity column. It also stores the module
 * code, bill string and rule flag for label printing. Printing runs only for the material-style
 * receipt module, and only after the user confirms. F2, F3, F11 and Esc are routed through the
 * form's KeyDown handler to window sizing, grid focus, print and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraEditors;
using FrmPUB;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 收货预览
    /// </summary>
    public class FrmWMS_MaterialRecDataPreview : FrmPUB.FrmBase
    {
        private PanelControl panelControl1;
        private XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private PanelControl panelControl2;
        private SimpleButton BtnClose;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        public DevExpress.XtraEditors.LabelControl lblProbillNo;
        private DevExpress.XtraEditors.TextEdit txtProBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private SimpleButton BtnPrint;
        private DevExpress.XtraGrid.Columns.GridColumn gvcVendCustName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSowingStorerCode;

        private string billModuleCode = string.Empty; //基础单据模块
        private string BillStr = string.Empty;        //单据列表
        private string TabSelectIndex = string.Empty; //登记标签页序号
        private string InRule = string.Empty;         //是否一物一码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// With this constructor the bill fields stay empty and no data is bound. The grid stays
        /// blank, and print does nothing because an empty module code matches no module.
        /// </summary>
        public FrmWMS_MaterialRecDataPreview()
        {
            InitializeComponent();
            this.InitLanguage();
            this.InitControl();
        }

        /// <summary>
        /// 窗体传值
        /// </summary>
        public FrmWMS_MaterialRecDataPreview(string ModuleCode, string _BillNo, string _TabSelectIndex, string _InRule)
        {
            InitializeComponent();
            // Captions and event wiring must come after InitializeComponent, because they act on
            // controls it creates.
            this.InitLanguage();
            this.InitControl();
            // The bill string goes straight into the query. Only the first returned row's
            // WaveBillNo is shown, and an empty or null result leaves the box blank.
            DataTable dt = WMS_ScanParam.GetPreviewRecData(_BillNo);
            if (dt != null && dt.Rows.Count > 0)
            {
                this.txtProBillNo.Text = dt.Rows[0]["WaveBillNo"].ToString();
            }
            else
            {
                this.txtProBillNo.Text = "";
            }
            // The table is bound even when it is null or empty. Only BoxCode cells can merge,
            // since the other columns turn merging off, so consecutive rows of one box share a
            // single box cell.
            grdDetail.DataSource = dt;
            // Column auto width is off, so this call alone sizes the columns to fit their content.
            gvDetail.BestFitColumns();

            // BillStr and InRule are passed to the print model later. billModuleCode decides
            // whether print acts at all.
            this.billModuleCode = ModuleCode;
            this.BillStr = _BillNo;
            this.InRule = _InRule;
            this.TabSelectIndex = _TabSelectIndex;
        }

        /// <summary>
        /// 窗体多语言
        /// </summary>
        private void InitLanguage()
        {
            this.gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            this.gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            this.gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            this.gvcQty.Caption = FrmWMS_GetRes.GetInfo("MaterialQty");
            this.gvcBoxCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBoxCode");

            this.gvcSowingStorerCode.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialRec37");
            this.gvcVendCustName.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialRec36");

            this.lblProbillNo.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec1");

            this.BtnClose.Text = FrmWMS_GetRes.GetInfo("btnExit") + "(Esc)";
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            FrmWMS_Base.SetDefaultGridViewOption(this.gvDetail);

            #region 控制合计
            // Quantities show with no decimals and with group separators, and the footer shows
            // their sum; for example, rows of 1200 and 35 show 1,235 under a comma-grouping
            // culture.
            this.gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvcQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gvcQty.SummaryItem.DisplayFormat = "{0:n0}";
            #endregion
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            this.KeyDown += new KeyEventHandler(Form_KeyDown);
            // KeyPreview lets the form see key presses before the focused grid or text box does,
            // so the shortcuts work anywhere on the form.
            this.KeyPreview = true;

        }

        /// <summary>
        /// 标准打印
        /// </summary>
        void BtnPrint_Click(object sender, EventArgs e)
        {
            // Both sides are upper-cased, so the module code matches regardless of case. Any other
            // module makes the button do nothing.
            if (this.billModuleCode.ToUpper() == "WMS_MaterialStyleRec".ToUpper())
            {
                //播放提示声音 
                FrmWMS_ScanBase.PlayBeep();
                // Answering No stops here, before any print model is built.
                if (HKMessageBox.Show(FrmWMS_GetRes.GetInfo("PrintLabel6"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // The print model receives the module code, a count of 1, and an array holding the
                // bill string followed by the rule flag.
                WMS_PrintData model = new WMS_PrintData(this.billModuleCode, 1, new string[] { this.BillStr, this.InRule });
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        protected void Form_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2:
                    if (this.WindowState == FormWindowState.Maximized)//设置 Form 窗体状态
                        this.WindowState = FormWindowState.Normal;
                    else
                        this.WindowState = FormWindowState.Maximized;
                    break;
                case Keys.F3:
                    this.gvDetail.Focus();
                    break;
                case Keys.F11:
                    // The Enabled check keeps F11 from bypassing a disabled print button. The key
                    // event args are passed on as plain EventArgs.
                    if (this.BtnPrint.Enabled)
                    {
                        BtnPrint_Click(this.BtnPrint, e);
                    }
                    break;
                case Keys.Escape:
                    // Esc runs the same close path as the exit button.
                    this.BtnClose_Click(this.BtnClose, e);
                    break;
                default:
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created and disposal is explicit, not when
            // called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            panelControl1 = new PanelControl();
            BtnPrint = new SimpleButton();
            BtnClose = new SimpleButton();
            xtraScrollableControl1 = new XtraScrollableControl();
            grdDetail = new DevExpress.XtraGrid.GridControl();
            gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            gvcBoxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            gvcSowingStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            gvcVendCustName = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl2 = new PanelControl();
            txtProBillNo = new DevExpress.XtraEditors.TextEdit();
            lblProbillNo = new DevExpress.XtraEditors.LabelControl();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            xtraScrollableControl1.SuspendLayout();
            ((ISupportInitialize)grdDetail).BeginInit();
            ((ISupportInitialize)gvDetail).BeginInit();
            ((ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((ISupportInitialize)txtProBillNo.Properties).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(BtnPrint);
            panelControl1.Controls.Add(BtnClose);
            panelControl1.Dock = DockStyle.Bottom;
            panelControl1.Location = new Point(0, 229);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(594, 46);
            panelControl1.TabIndex = 0;
            // 
            // BtnPrint
            // 
            BtnPrint.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            BtnPrint.Appearance.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            BtnPrint.Appearance.Options.UseFont = true;
            BtnPrint.Location = new Point(346, 9);
            BtnPrint.Name = "BtnPrint";
            BtnPrint.Size = new Size(130, 30);
            BtnPrint.TabIndex = 17;
            BtnPrint.Text = "打印标签(F11)";
            // 
            // BtnClose
            // 
            BtnClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            BtnClose.Appearance.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            BtnClose.Appearance.Options.UseFont = true;
            BtnClose.Location = new Point(484, 9);
            BtnClose.Name = "BtnClose";
            BtnClose.Size = new Size(93, 30);
            BtnClose.TabIndex = 2;
            BtnClose.Text = "退出(Esc)";
            // 
            // xtraScrollableControl1
            // 
            xtraScrollableControl1.Controls.Add(grdDetail);
            xtraScrollableControl1.Controls.Add(panelControl2);
            xtraScrollableControl1.Dock = DockStyle.Fill;
            xtraScrollableControl1.Location = new Point(0, 0);
            xtraScrollableControl1.Name = "xtraScrollableControl1";
            xtraScrollableControl1.Size = new Size(594, 229);
            xtraScrollableControl1.TabIndex = 1;
            // 
            // grdDetail
            // 
            grdDetail.Dock = DockStyle.Fill;
            grdDetail.Location = new Point(0, 44);
            grdDetail.MainView = gvDetail;
            grdDetail.Name = "grdDetail";
            grdDetail.Size = new Size(594, 185);
            grdDetail.TabIndex = 1;
            grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvDetail });
            // 
            // gvDetail
            // 
            gvDetail.Appearance.HeaderPanel.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            gvDetail.Appearance.Row.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gvDetail.Appearance.Row.Options.UseFont = true;
            gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gvcBoxCode, gvcMaterialCode, gvcMaterialShortName, gvcSizeName, gvcQty, gvcSowingStorerCode, gvcVendCustName });
            gvDetail.GridControl = grdDetail;
            gvDetail.Name = "gvDetail";
            gvDetail.OptionsView.AllowCellMerge = true;
            gvDetail.OptionsView.ColumnAutoWidth = false;
            gvDetail.OptionsView.ShowFooter = true;
            gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcBoxCode
            // 
            gvcBoxCode.Caption = "箱号";
            gvcBoxCode.FieldName = "BoxCode";
            gvcBoxCode.Name = "gvcBoxCode";
            gvcBoxCode.Visible = true;
            gvcBoxCode.VisibleIndex = 0;
            // 
            // gvcMaterialCode
            // 
            gvcMaterialCode.Caption = "货号";
            gvcMaterialCode.FieldName = "MaterialCode";
            gvcMaterialCode.Name = "gvcMaterialCode";
            gvcMaterialCode.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gvcMaterialCode.Visible = true;
            gvcMaterialCode.VisibleIndex = 1;
            // 
            // gvcMaterialShortName
            // 
            gvcMaterialShortName.Caption = "货品名称";
            gvcMaterialShortName.FieldName = "MaterialShortName";
            gvcMaterialShortName.Name = "gvcMaterialShortName";
            gvcMaterialShortName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gvcMaterialShortName.Visible = true;
            gvcMaterialShortName.VisibleIndex = 2;
            // 
            // gvcSizeName
            // 
            gvcSizeName.Caption = "尺码";
            gvcSizeName.FieldName = "SizeName";
            gvcSizeName.Name = "gvcSizeName";
            gvcSizeName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gvcSizeName.Visible = true;
            gvcSizeName.VisibleIndex = 3;
            // 
            // gvcQty
            // 
            gvcQty.Caption = "数量";
            gvcQty.FieldName = "Qty";
            gvcQty.Name = "gvcQty";
            gvcQty.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gvcQty.Visible = true;
            gvcQty.VisibleIndex = 4;
            gvcQty.Width = 103;
            // 
            // gvcSowingStorerCode
            // 
            gvcSowingStorerCode.Caption = "播种储位";
            gvcSowingStorerCode.FieldName = "SowingStorerCode";
            gvcSowingStorerCode.Name = "gvcSowingStorerCode";
            gvcSowingStorerCode.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gvcSowingStorerCode.Visible = true;
            gvcSowingStorerCode.VisibleIndex = 6;
            // 
            // gvcVendCustName
            // 
            gvcVendCustName.Caption = "对象";
            gvcVendCustName.FieldName = "VendCustName";
            gvcVendCustName.Name = "gvcVendCustName";
            gvcVendCustName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            gvcVendCustName.Visible = true;
            gvcVendCustName.VisibleIndex = 5;
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(txtProBillNo);
            panelControl2.Controls.Add(lblProbillNo);
            panelControl2.Dock = DockStyle.Top;
            panelControl2.Location = new Point(0, 0);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new Size(594, 44);
            panelControl2.TabIndex = 0;
            // 
            // txtProBillNo
            // 
            txtProBillNo.EditValue = "";
            txtProBillNo.Location = new Point(84, 6);
            txtProBillNo.Name = "txtProBillNo";
            txtProBillNo.Properties.Appearance.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            txtProBillNo.Properties.Appearance.Options.UseFont = true;
            txtProBillNo.Properties.ReadOnly = true;
            txtProBillNo.Size = new Size(347, 32);
            txtProBillNo.TabIndex = 3;
            // 
            // lblProbillNo
            // 
            lblProbillNo.Appearance.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lblProbillNo.Appearance.Options.UseFont = true;
            lblProbillNo.Location = new Point(12, 10);
            lblProbillNo.Name = "lblProbillNo";
            lblProbillNo.Size = new Size(57, 25);
            lblProbillNo.TabIndex = 1;
            lblProbillNo.Text = "波次号";
            // 
            // FrmWMS_MaterialRecDataPreview
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(594, 275);
            Controls.Add(xtraScrollableControl1);
            Controls.Add(panelControl1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FrmWMS_MaterialRecDataPreview";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "收货信息";
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            xtraScrollableControl1.ResumeLayout(false);
            ((ISupportInitialize)grdDetail).EndInit();
            ((ISupportInitialize)gvDetail).EndInit();
            ((ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            panelControl2.PerformLayout();
            ((ISupportInitialize)txtProBillNo.Properties).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
