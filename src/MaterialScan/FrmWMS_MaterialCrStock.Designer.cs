namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_MaterialCrStock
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialCrStock));
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.gluProjectBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluSourceBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblF10 = new DevExpress.XtraEditors.LabelControl();
            this.lblSourceBillNo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.lblVendCustName = new System.Windows.Forms.Label();
            this.BtnSelInStorer = new DevExpress.XtraEditors.SimpleButton();
            this.BtnFinished = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutStorer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcInStorer2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcInQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRightToLeft = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnLeftToRight = new DevExpress.XtraEditors.SimpleButton();
            this.grdInStorer = new DevExpress.XtraGrid.GridControl();
            this.gvInStorer = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvInStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BtnAutoSel = new DevExpress.XtraEditors.SimpleButton();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.lklMSCancleAll = new System.Windows.Forms.LinkLabel();
            this.lklSelectAll = new System.Windows.Forms.LinkLabel();
            this.lblVendCustName2 = new System.Windows.Forms.Label();
            this.lklMSReSelect = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdInStorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInStorer)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(779, 39);
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(168, 28);
            this.lblCaption.Text = "跨仓储位库存移动";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl1);
            this.pnlMaster.Location = new System.Drawing.Point(0, 39);
            this.pnlMaster.Size = new System.Drawing.Size(779, 444);
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 528);
            this.pnlStatus.Size = new System.Drawing.Size(779, 23);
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
            this.BtnOK.Location = new System.Drawing.Point(402, 9);
            this.BtnOK.Size = new System.Drawing.Size(130, 30);
            this.BtnOK.Text = "确认移动(F12)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.BtnFinished);
            this.pnlBottom.Location = new System.Drawing.Point(0, 483);
            this.pnlBottom.Size = new System.Drawing.Size(779, 45);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnFinished, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(674, 9);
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
            this.BtnSelPersGroup.Location = new System.Drawing.Point(664, 3);
            this.BtnSelPersGroup.Visible = true;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.lblVendCustName2);
            this.xtraScrollableControl1.Controls.Add(this.lklMSReSelect);
            this.xtraScrollableControl1.Controls.Add(this.BtnAutoSel);
            this.xtraScrollableControl1.Controls.Add(this.lklMSCancleAll);
            this.xtraScrollableControl1.Controls.Add(this.lklSelectAll);
            this.xtraScrollableControl1.Controls.Add(this.BtnSelInStorer);
            this.xtraScrollableControl1.Controls.Add(this.lblVendCustName);
            this.xtraScrollableControl1.Controls.Add(this.gluProjectBillNo);
            this.xtraScrollableControl1.Controls.Add(this.gluSourceBillNo);
            this.xtraScrollableControl1.Controls.Add(this.lblF10);
            this.xtraScrollableControl1.Controls.Add(this.lblSourceBillNo);
            this.xtraScrollableControl1.Controls.Add(this.labelControl1);
            this.xtraScrollableControl1.Controls.Add(this.lblProjectNo);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(779, 135);
            this.xtraScrollableControl1.TabIndex = 12;
            this.xtraScrollableControl1.TabStop = false;
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(133, 4);
            this.gluProjectBillNo.Name = "gluProjectBillNo";
            this.gluProjectBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluProjectBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluProjectBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluProjectBillNo.Properties.NullText = "";
            this.gluProjectBillNo.Properties.View = this.gridLookUpEdit1View;
            this.gluProjectBillNo.Size = new System.Drawing.Size(311, 32);
            this.gluProjectBillNo.TabIndex = 0;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gluSourceBillNo
            // 
            this.gluSourceBillNo.Location = new System.Drawing.Point(133, 39);
            this.gluSourceBillNo.Name = "gluSourceBillNo";
            this.gluSourceBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluSourceBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluSourceBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluSourceBillNo.Properties.NullText = "";
            this.gluSourceBillNo.Properties.View = this.gridView1;
            this.gluSourceBillNo.Size = new System.Drawing.Size(311, 32);
            this.gluSourceBillNo.TabIndex = 3;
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
            this.lblF10.Location = new System.Drawing.Point(92, 41);
            this.lblF10.Name = "lblF10";
            this.lblF10.Size = new System.Drawing.Size(33, 25);
            this.lblF10.TabIndex = 40;
            this.lblF10.Text = "(F2)";
            // 
            // lblSourceBillNo
            // 
            this.lblSourceBillNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSourceBillNo.Appearance.Options.UseFont = true;
            this.lblSourceBillNo.Location = new System.Drawing.Point(11, 42);
            this.lblSourceBillNo.Name = "lblSourceBillNo";
            this.lblSourceBillNo.Size = new System.Drawing.Size(76, 25);
            this.lblSourceBillNo.TabIndex = 39;
            this.lblSourceBillNo.Text = "来源单号";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(92, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 35;
            this.labelControl1.Text = "(F4)";
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(11, 8);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 3;
            this.lblProjectNo.Text = "波次号";
            // 
            // lblVendCustName
            // 
            this.lblVendCustName.AutoSize = true;
            this.lblVendCustName.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVendCustName.ForeColor = System.Drawing.Color.DarkRed;
            this.lblVendCustName.Location = new System.Drawing.Point(449, 8);
            this.lblVendCustName.Name = "lblVendCustName";
            this.lblVendCustName.Size = new System.Drawing.Size(212, 27);
            this.lblVendCustName.TabIndex = 41;
            this.lblVendCustName.Text = "出库仓库：分销作业仓";
            // 
            // BtnSelInStorer
            // 
            this.BtnSelInStorer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnSelInStorer.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelInStorer.Appearance.Options.UseFont = true;
            this.BtnSelInStorer.Location = new System.Drawing.Point(144, 79);
            this.BtnSelInStorer.Name = "BtnSelInStorer";
            this.BtnSelInStorer.Size = new System.Drawing.Size(252, 30);
            this.BtnSelInStorer.TabIndex = 43;
            this.BtnSelInStorer.Text = "选择入库仓库储位(F7)";
            // 
            // BtnFinished
            // 
            this.BtnFinished.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnFinished.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnFinished.Appearance.Options.UseFont = true;
            this.BtnFinished.Location = new System.Drawing.Point(538, 9);
            this.BtnFinished.Name = "BtnFinished";
            this.BtnFinished.Size = new System.Drawing.Size(130, 30);
            this.BtnFinished.TabIndex = 79;
            this.BtnFinished.Text = "移动完成(F11)";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdDetail);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.grdInStorer);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 135);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(779, 309);
            this.panel1.TabIndex = 0;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(488, 309);
            this.grdDetail.TabIndex = 1;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcOutStorer,
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcQty,
            this.gvcInStorer2,
            this.gvcInQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcFlag
            // 
            this.gvcFlag.Caption = "选择";
            this.gvcFlag.FieldName = "Flag";
            this.gvcFlag.Name = "gvcFlag";
            this.gvcFlag.Visible = true;
            this.gvcFlag.VisibleIndex = 0;
            // 
            // gvcOutStorer
            // 
            this.gvcOutStorer.Caption = "原储位";
            this.gvcOutStorer.FieldName = "OutStorerCode";
            this.gvcOutStorer.Name = "gvcOutStorer";
            this.gvcOutStorer.OptionsColumn.AllowEdit = false;
            this.gvcOutStorer.Visible = true;
            this.gvcOutStorer.VisibleIndex = 1;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.OptionsColumn.AllowEdit = false;
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 2;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.OptionsColumn.AllowEdit = false;
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 3;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowEdit = false;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 4;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "储位数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowEdit = false;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 5;
            // 
            // gvcInStorer2
            // 
            this.gvcInStorer2.Caption = "新储位";
            this.gvcInStorer2.FieldName = "InStorerCode";
            this.gvcInStorer2.Name = "gvcInStorer2";
            this.gvcInStorer2.OptionsColumn.AllowEdit = false;
            this.gvcInStorer2.Visible = true;
            this.gvcInStorer2.VisibleIndex = 6;
            // 
            // gvcInQty
            // 
            this.gvcInQty.Caption = "新数量";
            this.gvcInQty.FieldName = "InQty";
            this.gvcInQty.Name = "gvcInQty";
            this.gvcInQty.Visible = true;
            this.gvcInQty.VisibleIndex = 7;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnRightToLeft);
            this.panel2.Controls.Add(this.btnLeftToRight);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(488, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(101, 309);
            this.panel2.TabIndex = 2;
            // 
            // btnRightToLeft
            // 
            this.btnRightToLeft.ImageIndex = 48;
            this.btnRightToLeft.ImageList = this.imageList1;
            this.btnRightToLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnRightToLeft.Location = new System.Drawing.Point(9, 16);
            this.btnRightToLeft.Name = "btnRightToLeft";
            this.btnRightToLeft.Size = new System.Drawing.Size(85, 30);
            this.btnRightToLeft.TabIndex = 6;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "0-返回.ico");
            this.imageList1.Images.SetKeyName(1, "1-首笔.ico");
            this.imageList1.Images.SetKeyName(2, "2-上一笔.ico");
            this.imageList1.Images.SetKeyName(3, "3-下一笔.ico");
            this.imageList1.Images.SetKeyName(4, "4-末笔.ico");
            this.imageList1.Images.SetKeyName(5, "5-定位.ico");
            this.imageList1.Images.SetKeyName(6, "6-查询.ico");
            this.imageList1.Images.SetKeyName(7, "7-刷新.ico");
            this.imageList1.Images.SetKeyName(8, "8-打印.ico");
            this.imageList1.Images.SetKeyName(9, "9-导出.ico");
            this.imageList1.Images.SetKeyName(10, "10-新增.ico");
            this.imageList1.Images.SetKeyName(11, "11-修改.ico");
            this.imageList1.Images.SetKeyName(12, "12-复制.ico");
            this.imageList1.Images.SetKeyName(13, "13-删除.ico");
            this.imageList1.Images.SetKeyName(14, "14-大保存.ico");
            this.imageList1.Images.SetKeyName(15, "15-大取消.ico");
            this.imageList1.Images.SetKeyName(16, "16-审核.ico");
            this.imageList1.Images.SetKeyName(17, "17-帮助.ico");
            this.imageList1.Images.SetKeyName(18, "18-作废.ico");
            this.imageList1.Images.SetKeyName(19, "19-终止.ico");
            this.imageList1.Images.SetKeyName(20, "20-联查.ico");
            this.imageList1.Images.SetKeyName(21, "21-流转.ico");
            this.imageList1.Images.SetKeyName(22, "22-批审.ico");
            this.imageList1.Images.SetKeyName(23, "23-调入.ico");
            this.imageList1.Images.SetKeyName(24, "24-启动界面选项.ico");
            this.imageList1.Images.SetKeyName(25, "25-确定.ico");
            this.imageList1.Images.SetKeyName(26, "26-取消.ico");
            this.imageList1.Images.SetKeyName(27, "27-小保存.ico");
            this.imageList1.Images.SetKeyName(28, "28-小另存为.ico");
            this.imageList1.Images.SetKeyName(29, "29-小导出数据.ico");
            this.imageList1.Images.SetKeyName(30, "30-小导入数据类.ico");
            this.imageList1.Images.SetKeyName(31, "31-增加一条明细.ico");
            this.imageList1.Images.SetKeyName(32, "32-减少一条明细.ico");
            this.imageList1.Images.SetKeyName(33, "33-启用代审.ico");
            this.imageList1.Images.SetKeyName(34, "34-停用代审.ico");
            this.imageList1.Images.SetKeyName(35, "35取消货号设定.ico");
            this.imageList1.Images.SetKeyName(36, "36-按客户批量取消.ico");
            this.imageList1.Images.SetKeyName(37, "37-选择单据类.ico");
            this.imageList1.Images.SetKeyName(38, "38-未交单据类.ico");
            this.imageList1.Images.SetKeyName(39, "39-入库采购类.ico");
            this.imageList1.Images.SetKeyName(40, "40-有关钱的查询类.ico");
            this.imageList1.Images.SetKeyName(41, "41-库存查询类.ico");
            this.imageList1.Images.SetKeyName(42, "42-统一非货币类.ico");
            this.imageList1.Images.SetKeyName(43, "43-统一货币类.ico");
            this.imageList1.Images.SetKeyName(44, "44-显示图片.ico");
            this.imageList1.Images.SetKeyName(45, "45尺码明细.ico");
            this.imageList1.Images.SetKeyName(46, "46-条码.ico");
            this.imageList1.Images.SetKeyName(47, "47-从右向左选择全部.ico");
            this.imageList1.Images.SetKeyName(48, "48从右向左选择一条.ico");
            this.imageList1.Images.SetKeyName(49, "49-从左向右选择一条.ico");
            this.imageList1.Images.SetKeyName(50, "50-从左向右选择全部.ico");
            this.imageList1.Images.SetKeyName(51, "51-上一步.ico");
            this.imageList1.Images.SetKeyName(52, "52-下一步.ico");
            this.imageList1.Images.SetKeyName(53, "53-向上排序.ico");
            this.imageList1.Images.SetKeyName(54, "54-向下排序.ico");
            this.imageList1.Images.SetKeyName(55, "55-全选.ico");
            this.imageList1.Images.SetKeyName(56, "56-反选.ico");
            this.imageList1.Images.SetKeyName(57, "57-全消.ico");
            this.imageList1.Images.SetKeyName(58, "58-角色分配.ico");
            this.imageList1.Images.SetKeyName(59, "59角色信任.ico");
            this.imageList1.Images.SetKeyName(60, "60关联用户.ico");
            this.imageList1.Images.SetKeyName(61, "61委派.ico");
            this.imageList1.Images.SetKeyName(62, "62组织.ico");
            this.imageList1.Images.SetKeyName(63, "");
            this.imageList1.Images.SetKeyName(64, "");
            this.imageList1.Images.SetKeyName(65, "");
            this.imageList1.Images.SetKeyName(66, "");
            this.imageList1.Images.SetKeyName(67, "");
            this.imageList1.Images.SetKeyName(68, "");
            this.imageList1.Images.SetKeyName(69, "");
            this.imageList1.Images.SetKeyName(70, "");
            this.imageList1.Images.SetKeyName(71, "");
            this.imageList1.Images.SetKeyName(72, "");
            this.imageList1.Images.SetKeyName(73, "");
            this.imageList1.Images.SetKeyName(74, "");
            this.imageList1.Images.SetKeyName(75, "");
            this.imageList1.Images.SetKeyName(76, "");
            this.imageList1.Images.SetKeyName(77, "");
            this.imageList1.Images.SetKeyName(78, "");
            this.imageList1.Images.SetKeyName(79, "");
            this.imageList1.Images.SetKeyName(80, "");
            this.imageList1.Images.SetKeyName(81, "");
            this.imageList1.Images.SetKeyName(82, "");
            this.imageList1.Images.SetKeyName(83, "");
            // 
            // btnLeftToRight
            // 
            this.btnLeftToRight.ImageIndex = 49;
            this.btnLeftToRight.ImageList = this.imageList1;
            this.btnLeftToRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnLeftToRight.Location = new System.Drawing.Point(9, 65);
            this.btnLeftToRight.Name = "btnLeftToRight";
            this.btnLeftToRight.Size = new System.Drawing.Size(85, 30);
            this.btnLeftToRight.TabIndex = 4;
            // 
            // grdInStorer
            // 
            this.grdInStorer.Dock = System.Windows.Forms.DockStyle.Right;
            this.grdInStorer.Location = new System.Drawing.Point(589, 0);
            this.grdInStorer.MainView = this.gvInStorer;
            this.grdInStorer.Name = "grdInStorer";
            this.grdInStorer.Size = new System.Drawing.Size(190, 309);
            this.grdInStorer.TabIndex = 3;
            this.grdInStorer.TabStop = false;
            this.grdInStorer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInStorer});
            // 
            // gvInStorer
            // 
            this.gvInStorer.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gvInStorer.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvInStorer.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gvInStorer.Appearance.Row.Options.UseFont = true;
            this.gvInStorer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvInStorerCode});
            this.gvInStorer.GridControl = this.grdInStorer;
            this.gvInStorer.Name = "gvInStorer";
            this.gvInStorer.OptionsView.ColumnAutoWidth = false;
            this.gvInStorer.OptionsView.ShowGroupPanel = false;
            // 
            // gvInStorerCode
            // 
            this.gvInStorerCode.Caption = "储位";
            this.gvInStorerCode.FieldName = "StorerCode";
            this.gvInStorerCode.Name = "gvInStorerCode";
            this.gvInStorerCode.Visible = true;
            this.gvInStorerCode.VisibleIndex = 0;
            this.gvInStorerCode.Width = 132;
            // 
            // BtnAutoSel
            // 
            this.BtnAutoSel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnAutoSel.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAutoSel.Appearance.Options.UseFont = true;
            this.BtnAutoSel.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.BtnAutoSel.Location = new System.Drawing.Point(10, 79);
            this.BtnAutoSel.Name = "BtnAutoSel";
            this.BtnAutoSel.Size = new System.Drawing.Size(128, 30);
            this.BtnAutoSel.TabIndex = 7;
            this.BtnAutoSel.Text = "自动匹配(F9)";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "56-全消.ico");
            this.imageList2.Images.SetKeyName(1, "25-确定.ico");
            this.imageList2.Images.SetKeyName(2, "26-取消.ico");
            this.imageList2.Images.SetKeyName(3, "54-全选.ico");
            this.imageList2.Images.SetKeyName(4, "55-反选.ico");
            // 
            // lklMSCancleAll
            // 
            this.lklMSCancleAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklMSCancleAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSCancleAll.ImageIndex = 0;
            this.lklMSCancleAll.ImageList = this.imageList2;
            this.lklMSCancleAll.Location = new System.Drawing.Point(165, 114);
            this.lklMSCancleAll.Name = "lklMSCancleAll";
            this.lklMSCancleAll.Size = new System.Drawing.Size(73, 18);
            this.lklMSCancleAll.TabIndex = 483;
            this.lklMSCancleAll.TabStop = true;
            this.lklMSCancleAll.Text = "全清(&Z)";
            this.lklMSCancleAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lklSelectAll
            // 
            this.lklSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklSelectAll.ImageIndex = 3;
            this.lklSelectAll.ImageList = this.imageList2;
            this.lklSelectAll.Location = new System.Drawing.Point(15, 114);
            this.lklSelectAll.Name = "lklSelectAll";
            this.lklSelectAll.Size = new System.Drawing.Size(72, 18);
            this.lklSelectAll.TabIndex = 482;
            this.lklSelectAll.TabStop = true;
            this.lklSelectAll.Text = "全选(&A)";
            this.lklSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVendCustName2
            // 
            this.lblVendCustName2.AutoSize = true;
            this.lblVendCustName2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVendCustName2.ForeColor = System.Drawing.Color.DarkRed;
            this.lblVendCustName2.Location = new System.Drawing.Point(449, 42);
            this.lblVendCustName2.Name = "lblVendCustName2";
            this.lblVendCustName2.Size = new System.Drawing.Size(172, 27);
            this.lblVendCustName2.TabIndex = 485;
            this.lblVendCustName2.Text = "入库仓库：正品仓";
            // 
            // lklMSReSelect
            // 
            this.lklMSReSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklMSReSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSReSelect.ImageIndex = 4;
            this.lklMSReSelect.ImageList = this.imageList2;
            this.lklMSReSelect.Location = new System.Drawing.Point(92, 114);
            this.lklMSReSelect.Name = "lklMSReSelect";
            this.lklMSReSelect.Size = new System.Drawing.Size(68, 18);
            this.lklMSReSelect.TabIndex = 484;
            this.lklMSReSelect.TabStop = true;
            this.lklMSReSelect.Text = "反选(&U)";
            this.lklMSReSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmWMS_MaterialCrStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(779, 551);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialCrStock";
            this.Text = "跨仓储位库存移动";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdInStorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInStorer)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        //Panel
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        //Panel 1
        private DevExpress.XtraEditors.GridLookUpEdit gluProjectBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.GridLookUpEdit gluSourceBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        //label
        private DevExpress.XtraEditors.LabelControl lblF10;
        private DevExpress.XtraEditors.LabelControl lblSourceBillNo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblProjectNo;
        private System.Windows.Forms.Label lblVendCustName;

        private DevExpress.XtraEditors.SimpleButton BtnFinished;
        private DevExpress.XtraEditors.SimpleButton BtnSelInStorer;

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl grdInStorer;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInStorer;
        private DevExpress.XtraGrid.Columns.GridColumn gvInStorerCode;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.SimpleButton btnRightToLeft;
        private DevExpress.XtraEditors.SimpleButton btnLeftToRight;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutStorer;
        private DevExpress.XtraGrid.Columns.GridColumn gvcInQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcInStorer2;
        private DevExpress.XtraEditors.SimpleButton BtnAutoSel;
        private DevExpress.XtraGrid.Columns.GridColumn gvcFlag;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.LinkLabel lklMSReSelect;
        private System.Windows.Forms.LinkLabel lklMSCancleAll;
        private System.Windows.Forms.LinkLabel lklSelectAll;
        private System.Windows.Forms.Label lblVendCustName2;
    }
}
