using LanguageResource;
namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_MaterialOutTran
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcBoxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcTransPers = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcIsOut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcExpress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtPers = new DevExpress.XtraEditors.TextEdit();
            this.lblTransPers = new DevExpress.XtraEditors.LabelControl();
            this.lblVendCustName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblBoxCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBoxCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblPers = new DevExpress.XtraEditors.LabelControl();
            this.txtTransPers = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.gluExpress = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluSourceBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblF10 = new DevExpress.XtraEditors.LabelControl();
            this.lblExpress = new DevExpress.XtraEditors.LabelControl();
            this.gluProjectBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblSourceBillNo = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.BtnPrint = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransPers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluExpress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(792, 45);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(84, 28);
            this.lblCaption.Text = "出库交接";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Size = new System.Drawing.Size(792, 436);
            this.pnlMaster.TabIndex = 1;
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 526);
            this.pnlStatus.Size = new System.Drawing.Size(792, 23);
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
            this.BtnOK.Location = new System.Drawing.Point(526, 10);
            this.BtnOK.Size = new System.Drawing.Size(142, 30);
            this.BtnOK.Text = "出库确认(&O)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.BtnPrint);
            this.pnlBottom.Location = new System.Drawing.Point(0, 481);
            this.pnlBottom.Size = new System.Drawing.Size(792, 45);
            this.pnlBottom.TabIndex = 2;
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnPrint, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(680, 10);
            this.BtnExit.Text = "(Esc)";
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMessageBox.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessageBox.Appearance.Options.UseFont = true;
            this.lblMessageBox.Appearance.Options.UseForeColor = true;
            this.lblMessageBox.Location = new System.Drawing.Point(74, 8);
            this.lblMessageBox.Size = new System.Drawing.Size(0, 28);
            this.lblMessageBox.Text = "";
            // 
            // BtnSelPersGroup
            // 
            this.BtnSelPersGroup.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelPersGroup.Appearance.Options.UseFont = true;
            this.BtnSelPersGroup.Location = new System.Drawing.Point(660, 7);
            this.BtnSelPersGroup.Visible = true;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 200);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(792, 236);
            this.grdDetail.TabIndex = 32;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcBoxCode,
            this.gvcTransPers,
            this.gvcQty,
            this.gvcIsOut,
            this.gvcExpress});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcBoxCode
            // 
            this.gvcBoxCode.Caption = "箱号";
            this.gvcBoxCode.FieldName = "BoxCode";
            this.gvcBoxCode.Name = "gvcBoxCode";
            this.gvcBoxCode.Visible = true;
            this.gvcBoxCode.VisibleIndex = 0;
            // 
            // gvcTransPers
            // 
            this.gvcTransPers.Caption = "接收人";
            this.gvcTransPers.FieldName = "TransPers";
            this.gvcTransPers.Name = "gvcTransPers";
            this.gvcTransPers.Visible = true;
            this.gvcTransPers.VisibleIndex = 1;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "货品数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 2;
            this.gvcQty.Width = 96;
            // 
            // gvcIsOut
            // 
            this.gvcIsOut.Caption = "是否出库";
            this.gvcIsOut.FieldName = "IsOut";
            this.gvcIsOut.Name = "gvcIsOut";
            this.gvcIsOut.Visible = true;
            this.gvcIsOut.VisibleIndex = 3;
            this.gvcIsOut.Width = 117;
            // 
            // gvcExpress
            // 
            this.gvcExpress.Caption = "快递公司";
            this.gvcExpress.FieldName = "ExpressName";
            this.gvcExpress.Name = "gvcExpress";
            this.gvcExpress.Visible = true;
            this.gvcExpress.VisibleIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtPers);
            this.panel1.Controls.Add(this.lblTransPers);
            this.panel1.Controls.Add(this.lblVendCustName);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this.lblBoxCode);
            this.panel1.Controls.Add(this.txtBoxCode);
            this.panel1.Controls.Add(this.labelControl4);
            this.panel1.Controls.Add(this.lblPers);
            this.panel1.Controls.Add(this.txtTransPers);
            this.panel1.Controls.Add(this.labelControl5);
            this.panel1.Controls.Add(this.gluExpress);
            this.panel1.Controls.Add(this.gluSourceBillNo);
            this.panel1.Controls.Add(this.lblF10);
            this.panel1.Controls.Add(this.lblExpress);
            this.panel1.Controls.Add(this.gluProjectBillNo);
            this.panel1.Controls.Add(this.lblSourceBillNo);
            this.panel1.Controls.Add(this.lblProjectNo);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(792, 200);
            this.panel1.TabIndex = 0;
            // 
            // txtPers
            // 
            this.txtPers.EditValue = "";
            this.txtPers.Location = new System.Drawing.Point(133, 120);
            this.txtPers.Name = "txtPers";
            this.txtPers.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPers.Properties.Appearance.Options.UseFont = true;
            this.txtPers.Properties.MaxLength = 100;
            this.txtPers.Size = new System.Drawing.Size(120, 32);
            this.txtPers.TabIndex = 2;
            // 
            // lblTransPers
            // 
            this.lblTransPers.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTransPers.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblTransPers.Appearance.Options.UseFont = true;
            this.lblTransPers.Appearance.Options.UseForeColor = true;
            this.lblTransPers.Location = new System.Drawing.Point(258, 124);
            this.lblTransPers.Name = "lblTransPers";
            this.lblTransPers.Size = new System.Drawing.Size(57, 25);
            this.lblTransPers.TabIndex = 50;
            this.lblTransPers.Text = "接收人";
            // 
            // lblVendCustName
            // 
            this.lblVendCustName.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVendCustName.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblVendCustName.Appearance.Options.UseFont = true;
            this.lblVendCustName.Appearance.Options.UseForeColor = true;
            this.lblVendCustName.Location = new System.Drawing.Point(486, 46);
            this.lblVendCustName.Name = "lblVendCustName";
            this.lblVendCustName.Size = new System.Drawing.Size(95, 26);
            this.lblVendCustName.TabIndex = 49;
            this.lblVendCustName.Text = "往来单位：";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(92, 162);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 48;
            this.labelControl2.Text = "(F7)";
            // 
            // lblBoxCode
            // 
            this.lblBoxCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBoxCode.Appearance.Options.UseFont = true;
            this.lblBoxCode.Location = new System.Drawing.Point(11, 162);
            this.lblBoxCode.Name = "lblBoxCode";
            this.lblBoxCode.Size = new System.Drawing.Size(38, 25);
            this.lblBoxCode.TabIndex = 46;
            this.lblBoxCode.Text = "箱号";
            // 
            // txtBoxCode
            // 
            this.txtBoxCode.EditValue = "";
            this.txtBoxCode.Location = new System.Drawing.Point(133, 158);
            this.txtBoxCode.Name = "txtBoxCode";
            this.txtBoxCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxCode.Properties.Appearance.Options.UseFont = true;
            this.txtBoxCode.Size = new System.Drawing.Size(347, 32);
            this.txtBoxCode.TabIndex = 4;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(321, 124);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 25);
            this.labelControl4.TabIndex = 45;
            this.labelControl4.Text = "(F3)";
            // 
            // lblPers
            // 
            this.lblPers.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPers.Appearance.Options.UseFont = true;
            this.lblPers.Location = new System.Drawing.Point(12, 124);
            this.lblPers.Name = "lblPers";
            this.lblPers.Size = new System.Drawing.Size(57, 25);
            this.lblPers.TabIndex = 43;
            this.lblPers.Text = "交接人";
            // 
            // txtTransPers
            // 
            this.txtTransPers.EditValue = "";
            this.txtTransPers.Location = new System.Drawing.Point(360, 120);
            this.txtTransPers.Name = "txtTransPers";
            this.txtTransPers.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTransPers.Properties.Appearance.Options.UseFont = true;
            this.txtTransPers.Properties.MaxLength = 100;
            this.txtTransPers.Size = new System.Drawing.Size(120, 32);
            this.txtTransPers.TabIndex = 3;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(92, 85);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(33, 25);
            this.labelControl5.TabIndex = 40;
            this.labelControl5.Text = "(F5)";
            // 
            // gluExpress
            // 
            this.gluExpress.Location = new System.Drawing.Point(133, 83);
            this.gluExpress.Name = "gluExpress";
            this.gluExpress.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluExpress.Properties.Appearance.Options.UseFont = true;
            this.gluExpress.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluExpress.Properties.NullText = "";
            this.gluExpress.Properties.View = this.gridView2;
            this.gluExpress.Size = new System.Drawing.Size(347, 32);
            this.gluExpress.TabIndex = 1;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gluSourceBillNo
            // 
            this.gluSourceBillNo.Location = new System.Drawing.Point(133, 44);
            this.gluSourceBillNo.Name = "gluSourceBillNo";
            this.gluSourceBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluSourceBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluSourceBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluSourceBillNo.Properties.NullText = "";
            this.gluSourceBillNo.Properties.View = this.gridView1;
            this.gluSourceBillNo.Size = new System.Drawing.Size(347, 32);
            this.gluSourceBillNo.TabIndex = 1;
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
            this.lblF10.Location = new System.Drawing.Point(92, 46);
            this.lblF10.Name = "lblF10";
            this.lblF10.Size = new System.Drawing.Size(33, 25);
            this.lblF10.TabIndex = 40;
            this.lblF10.Text = "(F2)";
            // 
            // lblExpress
            // 
            this.lblExpress.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExpress.Appearance.Options.UseFont = true;
            this.lblExpress.Location = new System.Drawing.Point(11, 86);
            this.lblExpress.Name = "lblExpress";
            this.lblExpress.Size = new System.Drawing.Size(76, 25);
            this.lblExpress.TabIndex = 39;
            this.lblExpress.Text = "快递公司";
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(133, 6);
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
            // lblSourceBillNo
            // 
            this.lblSourceBillNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSourceBillNo.Appearance.Options.UseFont = true;
            this.lblSourceBillNo.Location = new System.Drawing.Point(11, 48);
            this.lblSourceBillNo.Name = "lblSourceBillNo";
            this.lblSourceBillNo.Size = new System.Drawing.Size(76, 25);
            this.lblSourceBillNo.TabIndex = 39;
            this.lblSourceBillNo.Text = "来源单号";
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(11, 10);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 3;
            this.lblProjectNo.Text = "波次号";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(92, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 35;
            this.labelControl1.Text = "(F4)";
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPrint.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrint.Appearance.Options.UseFont = true;
            this.BtnPrint.Location = new System.Drawing.Point(384, 10);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(130, 30);
            this.BtnPrint.TabIndex = 4;
            this.BtnPrint.Text = "补打标签(F10)";
            // 
            // FrmWMS_MaterialOutTran
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 549);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialOutTran";
            this.Text = "FrmWMS_MaterialOutTran";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransPers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluExpress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
