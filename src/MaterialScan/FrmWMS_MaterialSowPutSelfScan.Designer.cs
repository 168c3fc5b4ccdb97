namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialSowPutSelfScan
    {
        private FacBillExpand.FacExpandBase objExpandBase;

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.GridLookUpEdit gluProjectBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblProjectNo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtBoxCode;
        private DevExpress.XtraEditors.LabelControl lblBoxCode;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSowingQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDifQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSowingStorerCode;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl3;
        private DevExpress.XtraEditors.LabelControl lblSowExpStorerCode;
        private DevExpress.XtraEditors.LabelControl lblSowExpQty;
        private DevExpress.XtraEditors.SimpleButton BtnSelMaterial;
        private DevExpress.XtraEditors.LabelControl lblMaterialinfo;
        private DevExpress.XtraEditors.SimpleButton BtnQty;
        private DevExpress.XtraEditors.LabelControl lblQty;
        private DevExpress.XtraEditors.TextEdit txtQty;
        private DevExpress.XtraEditors.SimpleButton BtnAddQty;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.SimpleButton BtnExpSow;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraEditors.LabelControl lblSowingStorerCode;
        private DevExpress.XtraEditors.TextEdit txtSowingStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOperType;
        private DevExpress.XtraGrid.Columns.GridColumn gvcConfirmQty;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        public System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.SimpleButton BtnBoxSow;
        private DevExpress.XtraEditors.SimpleButton BtnSortType;
        private DevExpress.XtraGrid.Columns.GridColumn gvcColorType;
        private DevExpress.XtraEditors.SimpleButton BtnHelp;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialSowPutSelfScan));
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnSortType = new DevExpress.XtraEditors.SimpleButton();
            this.gluProjectBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBoxCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBoxCode = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcOperType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcConfirmQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSowingQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDifQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSowingStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcColorType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraScrollableControl3 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.BtnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.lblSowExpStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.lblSowExpQty = new DevExpress.XtraEditors.LabelControl();
            this.BtnSelMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.lblMaterialinfo = new DevExpress.XtraEditors.LabelControl();
            this.BtnQty = new DevExpress.XtraEditors.SimpleButton();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.txtQty = new DevExpress.XtraEditors.TextEdit();
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.BtnExpSow = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.lblSowingStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtSowingStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.BtnBoxSow = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.xtraScrollableControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSowingStorerCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(784, 38);
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(144, 28);
            this.lblCaption.Text = "播种-合款-上架";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Location = new System.Drawing.Point(0, 38);
            this.pnlMaster.Size = new System.Drawing.Size(784, 288);
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 521);
            this.pnlStatus.Size = new System.Drawing.Size(784, 23);
            this.pnlStatus.TabStop = false;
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
            this.BtnOK.Location = new System.Drawing.Point(541, 9);
            this.BtnOK.Size = new System.Drawing.Size(132, 30);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "确认播种(F12)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.BtnBoxSow);
            this.pnlBottom.Location = new System.Drawing.Point(0, 476);
            this.pnlBottom.Size = new System.Drawing.Size(784, 45);
            this.pnlBottom.Controls.SetChildIndex(this.BtnBoxSow, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(679, 9);
            this.BtnExit.TabIndex = 2;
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
            this.BtnSelPersGroup.Location = new System.Drawing.Point(669, 4);
            this.BtnSelPersGroup.Visible = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtnSortType);
            this.panel1.Controls.Add(this.gluProjectBillNo);
            this.panel1.Controls.Add(this.labelControl5);
            this.panel1.Controls.Add(this.lblProjectNo);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.txtBoxCode);
            this.panel1.Controls.Add(this.lblBoxCode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 79);
            this.panel1.TabIndex = 0;
            // 
            // BtnSortType
            // 
            this.BtnSortType.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSortType.Appearance.Options.UseFont = true;
            this.BtnSortType.Location = new System.Drawing.Point(491, 42);
            this.BtnSortType.Name = "BtnSortType";
            this.BtnSortType.Size = new System.Drawing.Size(182, 30);
            this.BtnSortType.TabIndex = 39;
            this.BtnSortType.Tag = "4444";
            this.BtnSortType.Text = "按播种储位排序(F8)";
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(138, 6);
            this.gluProjectBillNo.Name = "gluProjectBillNo";
            this.gluProjectBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluProjectBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluProjectBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluProjectBillNo.Properties.NullText = "";
            this.gluProjectBillNo.Properties.View = this.gridLookUpEdit1View;
            this.gluProjectBillNo.Size = new System.Drawing.Size(347, 32);
            this.gluProjectBillNo.TabIndex = 34;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(81, 9);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(33, 25);
            this.labelControl5.TabIndex = 38;
            this.labelControl5.Text = "(F4)";
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(18, 9);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 37;
            this.lblProjectNo.Text = "波次号";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(98, 46);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 36;
            this.labelControl1.Text = "(F2)";
            // 
            // txtBoxCode
            // 
            this.txtBoxCode.EditValue = "";
            this.txtBoxCode.Location = new System.Drawing.Point(138, 42);
            this.txtBoxCode.Name = "txtBoxCode";
            this.txtBoxCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxCode.Properties.Appearance.Options.UseFont = true;
            this.txtBoxCode.Size = new System.Drawing.Size(347, 32);
            this.txtBoxCode.TabIndex = 35;
            // 
            // lblBoxCode
            // 
            this.lblBoxCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBoxCode.Appearance.Options.UseFont = true;
            this.lblBoxCode.Location = new System.Drawing.Point(18, 47);
            this.lblBoxCode.Name = "lblBoxCode";
            this.lblBoxCode.Size = new System.Drawing.Size(76, 25);
            this.lblBoxCode.TabIndex = 33;
            this.lblBoxCode.Text = "箱号条码";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 79);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(784, 209);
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
            this.gvcOperType,
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcQty,
            this.gvcConfirmQty,
            this.gvcSowingQty,
            this.gvcDifQty,
            this.gvcSowingStorerCode,
            this.gvcColorType});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcOperType
            // 
            this.gvcOperType.Caption = "类型";
            this.gvcOperType.FieldName = "OperTypeName";
            this.gvcOperType.Name = "gvcOperType";
            this.gvcOperType.Visible = true;
            this.gvcOperType.VisibleIndex = 0;
            this.gvcOperType.Width = 74;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 1;
            this.gvcMaterialCode.Width = 67;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 2;
            this.gvcMaterialShortName.Width = 67;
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
            this.gvcBarCode.Width = 71;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "需播数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 5;
            this.gvcQty.Width = 65;
            // 
            // gvcConfirmQty
            // 
            this.gvcConfirmQty.Caption = "当前播种数量";
            this.gvcConfirmQty.FieldName = "ConfirmQty";
            this.gvcConfirmQty.Name = "gvcConfirmQty";
            this.gvcConfirmQty.Visible = true;
            this.gvcConfirmQty.VisibleIndex = 6;
            this.gvcConfirmQty.Width = 73;
            // 
            // gvcSowingQty
            // 
            this.gvcSowingQty.Caption = "已播数量";
            this.gvcSowingQty.FieldName = "SowingQty";
            this.gvcSowingQty.Name = "gvcSowingQty";
            this.gvcSowingQty.Visible = true;
            this.gvcSowingQty.VisibleIndex = 7;
            this.gvcSowingQty.Width = 62;
            // 
            // gvcDifQty
            // 
            this.gvcDifQty.Caption = "待播数量";
            this.gvcDifQty.FieldName = "DifQty";
            this.gvcDifQty.Name = "gvcDifQty";
            this.gvcDifQty.Visible = true;
            this.gvcDifQty.VisibleIndex = 8;
            this.gvcDifQty.Width = 73;
            // 
            // gvcSowingStorerCode
            // 
            this.gvcSowingStorerCode.Caption = "预播储位";
            this.gvcSowingStorerCode.FieldName = "ExpSowingStorerCode";
            this.gvcSowingStorerCode.Name = "gvcSowingStorerCode";
            this.gvcSowingStorerCode.Visible = true;
            this.gvcSowingStorerCode.VisibleIndex = 9;
            this.gvcSowingStorerCode.Width = 65;
            // 
            // gvcColorType
            // 
            this.gvcColorType.Caption = "颜色标记";
            this.gvcColorType.FieldName = "ColorType";
            this.gvcColorType.Name = "gvcColorType";
            this.gvcColorType.Visible = true;
            this.gvcColorType.VisibleIndex = 10;
            this.gvcColorType.Width = 79;
            // 
            // xtraScrollableControl3
            // 
            this.xtraScrollableControl3.Controls.Add(this.BtnHelp);
            this.xtraScrollableControl3.Controls.Add(this.lblSowExpStorerCode);
            this.xtraScrollableControl3.Controls.Add(this.lblSowExpQty);
            this.xtraScrollableControl3.Controls.Add(this.BtnSelMaterial);
            this.xtraScrollableControl3.Controls.Add(this.lblMaterialinfo);
            this.xtraScrollableControl3.Controls.Add(this.BtnQty);
            this.xtraScrollableControl3.Controls.Add(this.lblQty);
            this.xtraScrollableControl3.Controls.Add(this.txtQty);
            this.xtraScrollableControl3.Controls.Add(this.BtnAddQty);
            this.xtraScrollableControl3.Controls.Add(this.txtBarCode);
            this.xtraScrollableControl3.Controls.Add(this.BtnExpSow);
            this.xtraScrollableControl3.Controls.Add(this.labelControl4);
            this.xtraScrollableControl3.Controls.Add(this.labelControl3);
            this.xtraScrollableControl3.Controls.Add(this.lblBarCode);
            this.xtraScrollableControl3.Controls.Add(this.lblSowingStorerCode);
            this.xtraScrollableControl3.Controls.Add(this.txtSowingStorerCode);
            this.xtraScrollableControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xtraScrollableControl3.Location = new System.Drawing.Point(0, 326);
            this.xtraScrollableControl3.Name = "xtraScrollableControl3";
            this.xtraScrollableControl3.Size = new System.Drawing.Size(784, 150);
            this.xtraScrollableControl3.TabIndex = 12;
            this.xtraScrollableControl3.TabStop = false;
            // 
            // BtnHelp
            // 
            this.BtnHelp.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnHelp.Appearance.Options.UseFont = true;
            this.BtnHelp.Location = new System.Drawing.Point(491, 116);
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.Size = new System.Drawing.Size(184, 30);
            this.BtnHelp.TabIndex = 80;
            this.BtnHelp.Text = "上架帮助(&F)";
            // 
            // lblSowExpStorerCode
            // 
            this.lblSowExpStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSowExpStorerCode.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblSowExpStorerCode.Appearance.Options.UseFont = true;
            this.lblSowExpStorerCode.Appearance.Options.UseForeColor = true;
            this.lblSowExpStorerCode.Location = new System.Drawing.Point(286, 84);
            this.lblSowExpStorerCode.Name = "lblSowExpStorerCode";
            this.lblSowExpStorerCode.Size = new System.Drawing.Size(145, 26);
            this.lblSowExpStorerCode.TabIndex = 49;
            this.lblSowExpStorerCode.Text = "(预播储位：101)";
            // 
            // lblSowExpQty
            // 
            this.lblSowExpQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSowExpQty.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblSowExpQty.Appearance.Options.UseFont = true;
            this.lblSowExpQty.Appearance.Options.UseForeColor = true;
            this.lblSowExpQty.Location = new System.Drawing.Point(286, 47);
            this.lblSowExpQty.Name = "lblSowExpQty";
            this.lblSowExpQty.Size = new System.Drawing.Size(145, 26);
            this.lblSowExpQty.TabIndex = 48;
            this.lblSowExpQty.Text = "(预播数量：100)";
            // 
            // BtnSelMaterial
            // 
            this.BtnSelMaterial.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelMaterial.Appearance.Options.UseFont = true;
            this.BtnSelMaterial.Location = new System.Drawing.Point(490, 7);
            this.BtnSelMaterial.Name = "BtnSelMaterial";
            this.BtnSelMaterial.Size = new System.Drawing.Size(185, 30);
            this.BtnSelMaterial.TabIndex = 1;
            this.BtnSelMaterial.Text = "选择货号(F6)";
            // 
            // lblMaterialinfo
            // 
            this.lblMaterialinfo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMaterialinfo.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMaterialinfo.Appearance.Options.UseFont = true;
            this.lblMaterialinfo.Appearance.Options.UseForeColor = true;
            this.lblMaterialinfo.Location = new System.Drawing.Point(20, 120);
            this.lblMaterialinfo.Name = "lblMaterialinfo";
            this.lblMaterialinfo.Size = new System.Drawing.Size(76, 26);
            this.lblMaterialinfo.TabIndex = 47;
            this.lblMaterialinfo.Text = "货品信息";
            // 
            // BtnQty
            // 
            this.BtnQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnQty.Appearance.Options.UseFont = true;
            this.BtnQty.Location = new System.Drawing.Point(574, 42);
            this.BtnQty.Name = "BtnQty";
            this.BtnQty.Size = new System.Drawing.Size(101, 30);
            this.BtnQty.TabIndex = 4;
            this.BtnQty.Tag = "4444";
            this.BtnQty.Text = "录入(F3)";
            // 
            // lblQty
            // 
            this.lblQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Location = new System.Drawing.Point(20, 47);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(38, 25);
            this.lblQty.TabIndex = 44;
            this.lblQty.Text = "数量";
            // 
            // txtQty
            // 
            this.txtQty.EditValue = "";
            this.txtQty.Location = new System.Drawing.Point(140, 43);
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
            this.BtnAddQty.Location = new System.Drawing.Point(490, 42);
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
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(140, 6);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(345, 32);
            this.txtBarCode.TabIndex = 0;
            this.txtBarCode.Tag = "4444";
            // 
            // BtnExpSow
            // 
            this.BtnExpSow.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExpSow.Appearance.Options.UseFont = true;
            this.BtnExpSow.Location = new System.Drawing.Point(490, 79);
            this.BtnExpSow.Name = "BtnExpSow";
            this.BtnExpSow.Size = new System.Drawing.Size(185, 30);
            this.BtnExpSow.TabIndex = 6;
            this.BtnExpSow.Text = "按预播储位播种(F10)";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(99, 84);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 25);
            this.labelControl4.TabIndex = 33;
            this.labelControl4.Text = "(F9)";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(99, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 25);
            this.labelControl3.TabIndex = 32;
            this.labelControl3.Text = "(F7)";
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(20, 8);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode.TabIndex = 16;
            this.lblBarCode.Text = "货品条码";
            // 
            // lblSowingStorerCode
            // 
            this.lblSowingStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSowingStorerCode.Appearance.Options.UseFont = true;
            this.lblSowingStorerCode.Location = new System.Drawing.Point(20, 84);
            this.lblSowingStorerCode.Name = "lblSowingStorerCode";
            this.lblSowingStorerCode.Size = new System.Drawing.Size(76, 25);
            this.lblSowingStorerCode.TabIndex = 15;
            this.lblSowingStorerCode.Text = "实播储位";
            // 
            // txtSowingStorerCode
            // 
            this.txtSowingStorerCode.Location = new System.Drawing.Point(140, 80);
            this.txtSowingStorerCode.Name = "txtSowingStorerCode";
            this.txtSowingStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSowingStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtSowingStorerCode.Size = new System.Drawing.Size(140, 32);
            this.txtSowingStorerCode.TabIndex = 5;
            // 
            // BtnBoxSow
            // 
            this.BtnBoxSow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnBoxSow.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnBoxSow.Appearance.Options.UseFont = true;
            this.BtnBoxSow.Location = new System.Drawing.Point(403, 9);
            this.BtnBoxSow.Name = "BtnBoxSow";
            this.BtnBoxSow.Size = new System.Drawing.Size(132, 30);
            this.BtnBoxSow.TabIndex = 13;
            this.BtnBoxSow.Text = "整箱播种(&S)";
            // 
            // FrmWMS_MaterialSowPutSelfScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 544);
            this.Controls.Add(this.xtraScrollableControl3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialSowPutSelfScan";
            this.Text = "播种-合款-上架";
            this.Controls.SetChildIndex(this.pnlStatus, 0);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.xtraScrollableControl3, 0);
            this.Controls.SetChildIndex(this.pnlTop, 0);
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
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.xtraScrollableControl3.ResumeLayout(false);
            this.xtraScrollableControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSowingStorerCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
