namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_MaterialLoadCardTran
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialLoadCardTran));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lueTransPers = new DevExpress.XtraEditors.LookUpEdit();
            this.lueCarCode = new DevExpress.XtraEditors.LookUpEdit();
            this.lueDriver = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblCarCode = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblDriver = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblBoxCode = new DevExpress.XtraEditors.LabelControl();
            this.txtBoxCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblTransPers = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.BoxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDriver = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcCarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcTransPers = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSourceBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcVendCustName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcWaveBillNo2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BoxID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcWaveBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.btnESC = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.BtnAddQty = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueTransPers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDriver.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(817, 46);
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Location = new System.Drawing.Point(12, 10);
            this.lblCaption.Size = new System.Drawing.Size(84, 28);
            this.lblCaption.Text = "装车交接";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Location = new System.Drawing.Point(0, 46);
            this.pnlMaster.Size = new System.Drawing.Size(817, 426);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 525);
            this.pnlStatus.Size = new System.Drawing.Size(817, 23);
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
            this.BtnOK.Location = new System.Drawing.Point(8203, 12);
            this.BtnOK.Size = new System.Drawing.Size(132, 30);
            this.BtnOK.Text = "装车确认(F12)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnESC);
            this.pnlBottom.Controls.Add(this.btnPrint);
            this.pnlBottom.Controls.Add(this.btnSubmit);
            this.pnlBottom.Location = new System.Drawing.Point(0, 472);
            this.pnlBottom.Size = new System.Drawing.Size(817, 53);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnSubmit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnPrint, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnESC, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(8398, 12);
            this.BtnExit.Size = new System.Drawing.Size(100, 30);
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
            this.BtnSelPersGroup.Location = new System.Drawing.Point(13493, 100);
            this.BtnSelPersGroup.Size = new System.Drawing.Size(83, 30);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtnAddQty);
            this.panel1.Controls.Add(this.lueTransPers);
            this.panel1.Controls.Add(this.lueCarCode);
            this.panel1.Controls.Add(this.lueDriver);
            this.panel1.Controls.Add(this.labelControl7);
            this.panel1.Controls.Add(this.lblCarCode);
            this.panel1.Controls.Add(this.labelControl5);
            this.panel1.Controls.Add(this.lblDriver);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this.lblBoxCode);
            this.panel1.Controls.Add(this.txtBoxCode);
            this.panel1.Controls.Add(this.labelControl4);
            this.panel1.Controls.Add(this.lblTransPers);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(817, 164);
            this.panel1.TabIndex = 1;
            // 
            // lueTransPers
            // 
            this.lueTransPers.EditValue = " ";
            this.lueTransPers.Location = new System.Drawing.Point(120, 85);
            this.lueTransPers.Name = "lueTransPers";
            this.lueTransPers.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lueTransPers.Properties.Appearance.Options.UseFont = true;
            this.lueTransPers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTransPers.Properties.ShowHeader = false;
            this.lueTransPers.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lueTransPers.Size = new System.Drawing.Size(267, 32);
            this.lueTransPers.TabIndex = 3;
            // 
            // lueCarCode
            // 
            this.lueCarCode.EditValue = " ";
            this.lueCarCode.Location = new System.Drawing.Point(120, 48);
            this.lueCarCode.Name = "lueCarCode";
            this.lueCarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lueCarCode.Properties.Appearance.Options.UseFont = true;
            this.lueCarCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueCarCode.Properties.ShowHeader = false;
            this.lueCarCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lueCarCode.Size = new System.Drawing.Size(267, 32);
            this.lueCarCode.TabIndex = 2;
            // 
            // lueDriver
            // 
            this.lueDriver.EditValue = "";
            this.lueDriver.Location = new System.Drawing.Point(120, 11);
            this.lueDriver.Name = "lueDriver";
            this.lueDriver.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lueDriver.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lueDriver.Properties.Appearance.Options.UseFont = true;
            this.lueDriver.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDriver.Properties.ShowHeader = false;
            this.lueDriver.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lueDriver.Size = new System.Drawing.Size(267, 32);
            this.lueDriver.TabIndex = 1;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Location = new System.Drawing.Point(79, 52);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(33, 25);
            this.labelControl7.TabIndex = 54;
            this.labelControl7.Text = "(F2)";
            // 
            // lblCarCode
            // 
            this.lblCarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCarCode.Appearance.Options.UseFont = true;
            this.lblCarCode.Location = new System.Drawing.Point(15, 52);
            this.lblCarCode.Name = "lblCarCode";
            this.lblCarCode.Size = new System.Drawing.Size(57, 25);
            this.lblCarCode.TabIndex = 52;
            this.lblCarCode.Text = "车牌号";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(79, 15);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(33, 25);
            this.labelControl5.TabIndex = 51;
            this.labelControl5.Text = "(F1)";
            // 
            // lblDriver
            // 
            this.lblDriver.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDriver.Appearance.Options.UseFont = true;
            this.lblDriver.Location = new System.Drawing.Point(15, 15);
            this.lblDriver.Name = "lblDriver";
            this.lblDriver.Size = new System.Drawing.Size(38, 25);
            this.lblDriver.TabIndex = 49;
            this.lblDriver.Text = "司机";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(79, 126);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 48;
            this.labelControl2.Text = "(F7)";
            // 
            // lblBoxCode
            // 
            this.lblBoxCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBoxCode.Appearance.Options.UseFont = true;
            this.lblBoxCode.Location = new System.Drawing.Point(15, 126);
            this.lblBoxCode.Name = "lblBoxCode";
            this.lblBoxCode.Size = new System.Drawing.Size(38, 25);
            this.lblBoxCode.TabIndex = 46;
            this.lblBoxCode.Text = "箱号";
            // 
            // txtBoxCode
            // 
            this.txtBoxCode.EditValue = "";
            this.txtBoxCode.Location = new System.Drawing.Point(120, 122);
            this.txtBoxCode.Name = "txtBoxCode";
            this.txtBoxCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBoxCode.Properties.Appearance.Options.UseFont = true;
            this.txtBoxCode.Size = new System.Drawing.Size(267, 32);
            this.txtBoxCode.TabIndex = 5;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(79, 89);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 25);
            this.labelControl4.TabIndex = 45;
            this.labelControl4.Text = "(F3)";
            // 
            // lblTransPers
            // 
            this.lblTransPers.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTransPers.Appearance.Options.UseFont = true;
            this.lblTransPers.Location = new System.Drawing.Point(15, 89);
            this.lblTransPers.Name = "lblTransPers";
            this.lblTransPers.Size = new System.Drawing.Size(57, 25);
            this.lblTransPers.TabIndex = 43;
            this.lblTransPers.Text = "送货人";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 164);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(817, 262);
            this.grdDetail.TabIndex = 31;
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
            this.BoxCode,
            this.gvcDriver,
            this.gvcCarCode,
            this.gvcTransPers,
            this.gvcQty,
            this.gvcSourceBillNo,
            this.gvcVendCustName,
            this.gvcWaveBillNo2,
            this.BoxID});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvDetail.OptionsFilter.AllowFilterEditor = false;
            this.gvDetail.OptionsFilter.AllowMRUFilterList = false;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // BoxCode
            // 
            this.BoxCode.Caption = "箱号";
            this.BoxCode.FieldName = "BoxCode";
            this.BoxCode.Name = "BoxCode";
            this.BoxCode.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.BoxCode.Visible = true;
            this.BoxCode.VisibleIndex = 0;
            this.BoxCode.Width = 111;
            // 
            // gvcDriver
            // 
            this.gvcDriver.Caption = "司机";
            this.gvcDriver.FieldName = "Driver";
            this.gvcDriver.Name = "gvcDriver";
            this.gvcDriver.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gvcDriver.Visible = true;
            this.gvcDriver.VisibleIndex = 4;
            // 
            // gvcCarCode
            // 
            this.gvcCarCode.Caption = "车牌号";
            this.gvcCarCode.FieldName = "CarCode";
            this.gvcCarCode.Name = "gvcCarCode";
            this.gvcCarCode.Visible = true;
            this.gvcCarCode.VisibleIndex = 5;
            this.gvcCarCode.Width = 99;
            // 
            // gvcTransPers
            // 
            this.gvcTransPers.Caption = "送货人";
            this.gvcTransPers.FieldName = "TransPers";
            this.gvcTransPers.Name = "gvcTransPers";
            this.gvcTransPers.Visible = true;
            this.gvcTransPers.VisibleIndex = 6;
            this.gvcTransPers.Width = 76;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "货品数量";
            this.gvcQty.DisplayFormat.FormatString = "{0:n1}";
            this.gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.SummaryItem.DisplayFormat = "{0:n0}";
            this.gvcQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 3;
            this.gvcQty.Width = 93;
            // 
            // gvcSourceBillNo
            // 
            this.gvcSourceBillNo.Caption = "来源单号";
            this.gvcSourceBillNo.FieldName = "SourceBillNo";
            this.gvcSourceBillNo.Name = "gvcSourceBillNo";
            this.gvcSourceBillNo.Visible = true;
            this.gvcSourceBillNo.VisibleIndex = 1;
            this.gvcSourceBillNo.Width = 108;
            // 
            // gvcVendCustName
            // 
            this.gvcVendCustName.Caption = "往来单位";
            this.gvcVendCustName.FieldName = "VendCustName";
            this.gvcVendCustName.Name = "gvcVendCustName";
            this.gvcVendCustName.Visible = true;
            this.gvcVendCustName.VisibleIndex = 2;
            this.gvcVendCustName.Width = 102;
            // 
            // gvcWaveBillNo2
            // 
            this.gvcWaveBillNo2.Caption = "波次号";
            this.gvcWaveBillNo2.FieldName = "WaveBillNo";
            this.gvcWaveBillNo2.Name = "gvcWaveBillNo2";
            this.gvcWaveBillNo2.Visible = true;
            this.gvcWaveBillNo2.VisibleIndex = 7;
            this.gvcWaveBillNo2.Width = 99;
            // 
            // BoxID
            // 
            this.BoxID.Caption = "BoxID";
            this.BoxID.FieldName = "BoxID";
            this.BoxID.Name = "BoxID";
            // 
            // gvcWaveBillNo
            // 
            this.gvcWaveBillNo.Caption = "波次号";
            this.gvcWaveBillNo.FieldName = "WaveBillNo";
            this.gvcWaveBillNo.Name = "gvcWaveBillNo";
            this.gvcWaveBillNo.Visible = true;
            this.gvcWaveBillNo.VisibleIndex = 1;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubmit.Appearance.Options.UseFont = true;
            this.btnSubmit.Location = new System.Drawing.Point(299, 11);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(141, 30);
            this.btnSubmit.TabIndex = 10;
            this.btnSubmit.Text = "装车确认(F12)";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnESC
            // 
            this.btnESC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnESC.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnESC.Appearance.Options.UseFont = true;
            this.btnESC.Location = new System.Drawing.Point(685, 11);
            this.btnESC.Name = "btnESC";
            this.btnESC.Size = new System.Drawing.Size(103, 31);
            this.btnESC.TabIndex = 12;
            this.btnESC.Text = "退出(ESC)";
            this.btnESC.Click += new System.EventHandler(this.btnESC_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Appearance.Options.UseFont = true;
            this.btnPrint.Location = new System.Drawing.Point(468, 11);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(189, 30);
            this.btnPrint.TabIndex = 11;
            this.btnPrint.Text = "打印装车交接单(F10)";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // BtnAddQty
            // 
            this.BtnAddQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAddQty.Appearance.Options.UseFont = true;
            this.BtnAddQty.ImageIndex = 1;
            this.BtnAddQty.ImageList = this.imageList1;
            this.BtnAddQty.Location = new System.Drawing.Point(406, 124);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.Size = new System.Drawing.Size(75, 30);
            this.BtnAddQty.TabIndex = 55;
            this.BtnAddQty.Text = "(F5)";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // FrmWMS_MaterialLoadCardTran
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 548);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialLoadCardTran";
            this.Text = "FrmWMS_MaterialLoadCardTran2";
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
            ((System.ComponentModel.ISupportInitialize)(this.lueTransPers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDriver.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblCarCode;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblDriver;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblBoxCode;
        private DevExpress.XtraEditors.TextEdit txtBoxCode;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblTransPers;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn BoxCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDriver;
        private DevExpress.XtraGrid.Columns.GridColumn gvcCarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcTransPers;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSourceBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcVendCustName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcWaveBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcWaveBillNo2;
        private DevExpress.XtraGrid.Columns.GridColumn BoxID;
        private DevExpress.XtraEditors.SimpleButton btnESC;
        private DevExpress.XtraEditors.SimpleButton btnSubmit;
        private DevExpress.XtraEditors.LookUpEdit lueDriver;
        private DevExpress.XtraEditors.LookUpEdit lueTransPers;
        private DevExpress.XtraEditors.LookUpEdit lueCarCode;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton BtnAddQty;
        public System.Windows.Forms.ImageList imageList1;
    }
}
