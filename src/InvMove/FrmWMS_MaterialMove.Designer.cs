namespace FrmWMS.InvMove
{
    partial class FrmWMS_MaterialMove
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialMove));
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDownQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcNewStorer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.IsChkStorer = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.BtnGO = new DevExpress.XtraEditors.SimpleButton();
            this.BtnExit1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkSku = new DevExpress.XtraEditors.CheckEdit();
            this.BtnScanAll = new DevExpress.XtraEditors.SimpleButton();
            this.checkBox1 = new DevExpress.XtraEditors.CheckEdit();
            this.BtnSelMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.lblNewStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtNewStorerCode = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IsChkStorer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSku.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewStorerCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Margin = new System.Windows.Forms.Padding(5);
            this.pnlTop.Size = new System.Drawing.Size(1023, 51);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Margin = new System.Windows.Forms.Padding(5);
            this.lblCaption.Size = new System.Drawing.Size(156, 35);
            this.lblCaption.Text = "储位库存调整";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Controls.Add(this.panel2);
            this.pnlMaster.Location = new System.Drawing.Point(0, 51);
            this.pnlMaster.Margin = new System.Windows.Forms.Padding(5);
            this.pnlMaster.Size = new System.Drawing.Size(1023, 515);
            this.pnlMaster.TabIndex = 1;
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 622);
            this.pnlStatus.Margin = new System.Windows.Forms.Padding(5);
            this.pnlStatus.Size = new System.Drawing.Size(1023, 23);
            this.pnlStatus.TabIndex = 3;
            this.pnlStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblStatus.Size = new System.Drawing.Size(79, 20);
            this.lblStatus.Text = " | Alt + C :";
            // 
            // BtnOK
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(12689, 12);
            this.BtnOK.Margin = new System.Windows.Forms.Padding(5);
            this.BtnOK.Size = new System.Drawing.Size(189, 38);
            this.BtnOK.Text = "出库确认(&O)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.BtnExit1);
            this.pnlBottom.Controls.Add(this.BtnGO);
            this.pnlBottom.Location = new System.Drawing.Point(0, 566);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(5);
            this.pnlBottom.Size = new System.Drawing.Size(1023, 56);
            this.pnlBottom.TabIndex = 2;
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnGO, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit1, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(12894, 12);
            this.BtnExit.Margin = new System.Windows.Forms.Padding(5);
            this.BtnExit.Text = "(Esc)";
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMessageBox.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessageBox.Appearance.Options.UseFont = true;
            this.lblMessageBox.Appearance.Options.UseForeColor = true;
            this.lblMessageBox.Location = new System.Drawing.Point(99, 10);
            this.lblMessageBox.Margin = new System.Windows.Forms.Padding(5);
            this.lblMessageBox.Size = new System.Drawing.Size(0, 34);
            this.lblMessageBox.Text = "";
            // 
            // BtnSelPersGroup
            // 
            this.BtnSelPersGroup.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelPersGroup.Appearance.Options.UseFont = true;
            this.BtnSelPersGroup.Location = new System.Drawing.Point(12868, 9);
            this.BtnSelPersGroup.Margin = new System.Windows.Forms.Padding(5);
            this.BtnSelPersGroup.Visible = true;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.grdDetail.Location = new System.Drawing.Point(0, 76);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Margin = new System.Windows.Forms.Padding(4);
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(1023, 269);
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
            this.gvcStorerCode,
            this.gvcMaterialCode,
            this.gvcSizeName,
            this.gvcDownQty,
            this.gvcQty,
            this.gvcBarCode,
            this.gvcNewStorer});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcStorerCode
            // 
            this.gvcStorerCode.Caption = "转出储位";
            this.gvcStorerCode.FieldName = "StorerCode";
            this.gvcStorerCode.Name = "gvcStorerCode";
            this.gvcStorerCode.Visible = true;
            this.gvcStorerCode.VisibleIndex = 0;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 1;
            this.gvcMaterialCode.Width = 120;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 2;
            // 
            // gvcDownQty
            // 
            this.gvcDownQty.Caption = "调整数量";
            this.gvcDownQty.FieldName = "DwUpQty";
            this.gvcDownQty.Name = "gvcDownQty";
            this.gvcDownQty.Visible = true;
            this.gvcDownQty.VisibleIndex = 4;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "库存";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 3;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 5;
            // 
            // gvcNewStorer
            // 
            this.gvcNewStorer.Caption = "转入储位";
            this.gvcNewStorer.FieldName = "NewStorerCode";
            this.gvcNewStorer.Name = "gvcNewStorer";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.IsChkStorer);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this.lblStorerCode);
            this.panel1.Controls.Add(this.txtStorerCode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1023, 76);
            this.panel1.TabIndex = 0;
            // 
            // IsChkStorer
            // 
            this.IsChkStorer.Location = new System.Drawing.Point(519, 22);
            this.IsChkStorer.Margin = new System.Windows.Forms.Padding(4);
            this.IsChkStorer.Name = "IsChkStorer";
            this.IsChkStorer.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.IsChkStorer.Properties.Appearance.Options.UseFont = true;
            this.IsChkStorer.Properties.Caption = "锁定储位";
            this.IsChkStorer.Size = new System.Drawing.Size(191, 36);
            this.IsChkStorer.TabIndex = 79;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(133, 25);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(43, 31);
            this.labelControl2.TabIndex = 48;
            this.labelControl2.Text = "(F1)";
            // 
            // lblStorerCode
            // 
            this.lblStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStorerCode.Appearance.Options.UseFont = true;
            this.lblStorerCode.Location = new System.Drawing.Point(24, 25);
            this.lblStorerCode.Margin = new System.Windows.Forms.Padding(4);
            this.lblStorerCode.Name = "lblStorerCode";
            this.lblStorerCode.Size = new System.Drawing.Size(96, 31);
            this.lblStorerCode.TabIndex = 46;
            this.lblStorerCode.Text = "转出储位";
            // 
            // txtStorerCode
            // 
            this.txtStorerCode.EditValue = "";
            this.txtStorerCode.Location = new System.Drawing.Point(189, 21);
            this.txtStorerCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtStorerCode.Name = "txtStorerCode";
            this.txtStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtStorerCode.Size = new System.Drawing.Size(304, 38);
            this.txtStorerCode.TabIndex = 4;
            // 
            // BtnGO
            // 
            this.BtnGO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnGO.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnGO.Appearance.Options.UseFont = true;
            this.BtnGO.Location = new System.Drawing.Point(668, 9);
            this.BtnGO.Margin = new System.Windows.Forms.Padding(4);
            this.BtnGO.Name = "BtnGO";
            this.BtnGO.Size = new System.Drawing.Size(116, 38);
            this.BtnGO.TabIndex = 4;
            this.BtnGO.Text = "确定(F12)";
            this.BtnGO.Click += new System.EventHandler(this.BtnGO_Click);
            // 
            // BtnExit1
            // 
            this.BtnExit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnExit1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit1.Appearance.Options.UseFont = true;
            this.BtnExit1.Location = new System.Drawing.Point(797, 9);
            this.BtnExit1.Margin = new System.Windows.Forms.Padding(4);
            this.BtnExit1.Name = "BtnExit1";
            this.BtnExit1.Size = new System.Drawing.Size(116, 38);
            this.BtnExit1.TabIndex = 6;
            this.BtnExit1.Text = "退出(ESC)";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkSku);
            this.panel2.Controls.Add(this.BtnScanAll);
            this.panel2.Controls.Add(this.checkBox1);
            this.panel2.Controls.Add(this.BtnSelMaterial);
            this.panel2.Controls.Add(this.BtnAddQty);
            this.panel2.Controls.Add(this.lblQty);
            this.panel2.Controls.Add(this.txtQty);
            this.panel2.Controls.Add(this.lblNewStorerCode);
            this.panel2.Controls.Add(this.labelControl9);
            this.panel2.Controls.Add(this.lblBarCode);
            this.panel2.Controls.Add(this.txtBarCode);
            this.panel2.Controls.Add(this.labelControl3);
            this.panel2.Controls.Add(this.txtNewStorerCode);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 345);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1023, 170);
            this.panel2.TabIndex = 79;
            // 
            // chkSku
            // 
            this.chkSku.Location = new System.Drawing.Point(519, 17);
            this.chkSku.Margin = new System.Windows.Forms.Padding(4);
            this.chkSku.Name = "chkSku";
            this.chkSku.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.chkSku.Properties.Appearance.Options.UseFont = true;
            this.chkSku.Properties.Caption = "锁定条码";
            this.chkSku.Size = new System.Drawing.Size(129, 36);
            this.chkSku.TabIndex = 80;
            // 
            // BtnScanAll
            // 
            this.BtnScanAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnScanAll.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnScanAll.Appearance.Options.UseFont = true;
            this.BtnScanAll.Location = new System.Drawing.Point(668, 16);
            this.BtnScanAll.Margin = new System.Windows.Forms.Padding(4);
            this.BtnScanAll.Name = "BtnScanAll";
            this.BtnScanAll.Size = new System.Drawing.Size(116, 38);
            this.BtnScanAll.TabIndex = 79;
            this.BtnScanAll.Text = "全部扫描";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(519, 67);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.checkBox1.Properties.Appearance.Options.UseFont = true;
            this.checkBox1.Properties.Caption = "录入数量(F3)";
            this.checkBox1.Size = new System.Drawing.Size(177, 36);
            this.checkBox1.TabIndex = 78;
            // 
            // BtnSelMaterial
            // 
            this.BtnSelMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnSelMaterial.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelMaterial.Appearance.Options.UseFont = true;
            this.BtnSelMaterial.Location = new System.Drawing.Point(797, 16);
            this.BtnSelMaterial.Margin = new System.Windows.Forms.Padding(4);
            this.BtnSelMaterial.Name = "BtnSelMaterial";
            this.BtnSelMaterial.Size = new System.Drawing.Size(116, 38);
            this.BtnSelMaterial.TabIndex = 4;
            this.BtnSelMaterial.Text = "选择货号";
            // 
            // BtnAddQty
            // 
            this.BtnAddQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddQty.Appearance.Options.UseFont = true;
            this.BtnAddQty.ImageIndex = 1;
            this.BtnAddQty.ImageList = this.imageList1;
            this.BtnAddQty.Location = new System.Drawing.Point(377, 66);
            this.BtnAddQty.Margin = new System.Windows.Forms.Padding(4);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(116, 38);
            this.BtnAddQty.TabIndex = 77;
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
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Appearance.Options.UseForeColor = true;
            this.lblQty.Location = new System.Drawing.Point(24, 70);
            this.lblQty.Margin = new System.Windows.Forms.Padding(4);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(96, 31);
            this.lblQty.TabIndex = 60;
            this.lblQty.Text = "扫描数量";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "0.00";
            this.txtQty.Location = new System.Drawing.Point(189, 66);
            this.txtQty.Margin = new System.Windows.Forms.Padding(4);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Properties.MaxLength = 100;
            this.txtQty.Size = new System.Drawing.Size(180, 38);
            this.txtQty.TabIndex = 58;
            // 
            // lblNewStorerCode
            // 
            this.lblNewStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNewStorerCode.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblNewStorerCode.Appearance.Options.UseFont = true;
            this.lblNewStorerCode.Appearance.Options.UseForeColor = true;
            this.lblNewStorerCode.Location = new System.Drawing.Point(24, 120);
            this.lblNewStorerCode.Margin = new System.Windows.Forms.Padding(4);
            this.lblNewStorerCode.Name = "lblNewStorerCode";
            this.lblNewStorerCode.Size = new System.Drawing.Size(96, 31);
            this.lblNewStorerCode.TabIndex = 50;
            this.lblNewStorerCode.Text = "转入储位";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(133, 20);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(43, 31);
            this.labelControl9.TabIndex = 48;
            this.labelControl9.Text = "(F6)";
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(24, 20);
            this.lblBarCode.Margin = new System.Windows.Forms.Padding(4);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(96, 31);
            this.lblBarCode.TabIndex = 46;
            this.lblBarCode.Text = "货品条码";
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(189, 16);
            this.txtBarCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(304, 38);
            this.txtBarCode.TabIndex = 4;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(133, 120);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(43, 31);
            this.labelControl3.TabIndex = 45;
            this.labelControl3.Text = "(F8)";
            // 
            // txtNewStorerCode
            // 
            this.txtNewStorerCode.EditValue = "";
            this.txtNewStorerCode.Location = new System.Drawing.Point(189, 116);
            this.txtNewStorerCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtNewStorerCode.Name = "txtNewStorerCode";
            this.txtNewStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNewStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtNewStorerCode.Properties.MaxLength = 100;
            this.txtNewStorerCode.Size = new System.Drawing.Size(304, 38);
            this.txtNewStorerCode.TabIndex = 3;
            // 
            // FrmWMS_MaterialMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1023, 645);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.Name = "FrmWMS_MaterialMove";
            this.Text = "箱号库存调整";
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
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IsChkStorer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSku.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewStorerCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblStorerCode;
        private DevExpress.XtraEditors.TextEdit txtStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraEditors.SimpleButton BtnGO;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDownQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraEditors.SimpleButton BtnExit1;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.SimpleButton BtnAddQty;
        private DevExpress.XtraEditors.LabelControl lblQty;
        private DevExpress.XtraEditors.TextEdit txtQty;
        private DevExpress.XtraEditors.LabelControl lblNewStorerCode;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtNewStorerCode;
        private DevExpress.XtraEditors.CheckEdit checkBox1;
        private DevExpress.XtraEditors.SimpleButton BtnSelMaterial;
        public System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.SimpleButton BtnScanAll;
        private DevExpress.XtraGrid.Columns.GridColumn gvcNewStorer;
        private DevExpress.XtraEditors.CheckEdit IsChkStorer;
        private DevExpress.XtraEditors.CheckEdit chkSku;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
    }
}
