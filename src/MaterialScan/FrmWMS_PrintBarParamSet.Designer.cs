namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_PrintBarParamSet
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

        private void InitializeComponent()
        {
            this.pnlBottom = new DevExpress.XtraEditors.XtraScrollableControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.lblDevice = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.luePrintDevice = new DevExpress.XtraEditors.LookUpEdit();
            this.lueBaudRate = new DevExpress.XtraEditors.LookUpEdit();
            this.luePrintPort = new DevExpress.XtraEditors.LookUpEdit();
            this.chkUsedDevice = new DevExpress.XtraEditors.CheckEdit();
            this.lbl_BaudRate = new System.Windows.Forms.Label();
            this.lbl_ColumSet = new System.Windows.Forms.Label();
            this.btnPrintTest = new DevExpress.XtraEditors.SimpleButton();
            this.speLabelSet = new DevExpress.XtraEditors.SpinEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.cmbExpressPrint = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbBoxPrint = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_PrintExpress = new System.Windows.Forms.Label();
            this.cmbBoxDetailPrint = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_BoxPrint = new System.Windows.Forms.Label();
            this.lbl_BoxDetailPrint = new System.Windows.Forms.Label();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.lbl_scale_model = new System.Windows.Forms.Label();
            this.lbl_Weight_Port = new System.Windows.Forms.Label();
            this.lueScaleModel = new DevExpress.XtraEditors.LookUpEdit();
            this.lueWeightPortBaudRate = new DevExpress.XtraEditors.LookUpEdit();
            this.lueWeightPort = new DevExpress.XtraEditors.LookUpEdit();
            this.chkUsedWeightDevice = new DevExpress.XtraEditors.CheckEdit();
            this.lbl_Weight_BaudRate = new System.Windows.Forms.Label();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.lbl_BoxCode = new System.Windows.Forms.Label();
            this.lbl_StorerCode = new System.Windows.Forms.Label();
            this.lbl_TransDetail = new System.Windows.Forms.Label();
            this.lbl_OutDetial = new System.Windows.Forms.Label();
            this.lbl_BoxDetail = new System.Windows.Forms.Label();
            this.lbl_BoxTip = new System.Windows.Forms.Label();
            this.lbl_SowingBill = new System.Windows.Forms.Label();
            this.gluBoxCodeTemplateID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluStorerCodeTemplateID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluOutTranPrintTemplateID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluBoxUpDetailPrintTemplateID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluBoxUp2PrintTemplateID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluBoxUpPrintTemplateID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluSowPrintTemplateID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lbl_BoxPrint2 = new System.Windows.Forms.Label();
            this.cmbBoxPrint2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.luePrintDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBaudRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePrintPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsedDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speLabelSet.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExpressPrint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoxPrint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoxDetailPrint.Properties)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueScaleModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueWeightPortBaudRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueWeightPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsedWeightDevice.Properties)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluBoxCodeTemplateID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStorerCodeTemplateID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluOutTranPrintTemplateID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluBoxUpDetailPrintTemplateID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluBoxUp2PrintTemplateID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluBoxUpPrintTemplateID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSowPrintTemplateID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoxPrint2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 320);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(590, 47);
            this.pnlBottom.TabIndex = 3;
            this.pnlBottom.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.ImageIndex = 1;
            this.btnCancel.Location = new System.Drawing.Point(495, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageIndex = 0;
            this.btnSave.Location = new System.Drawing.Point(390, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(590, 320);
            this.xtraTabControl1.TabIndex = 277;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage3,
            this.xtraTabPage2,
            this.xtraTabPage4});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.lblDevice);
            this.xtraTabPage1.Controls.Add(this.lblPort);
            this.xtraTabPage1.Controls.Add(this.luePrintDevice);
            this.xtraTabPage1.Controls.Add(this.lueBaudRate);
            this.xtraTabPage1.Controls.Add(this.luePrintPort);
            this.xtraTabPage1.Controls.Add(this.chkUsedDevice);
            this.xtraTabPage1.Controls.Add(this.lbl_BaudRate);
            this.xtraTabPage1.Controls.Add(this.lbl_ColumSet);
            this.xtraTabPage1.Controls.Add(this.btnPrintTest);
            this.xtraTabPage1.Controls.Add(this.speLabelSet);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(583, 288);
            this.xtraTabPage1.Text = "选择条码打印设备";
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.BackColor = System.Drawing.Color.Transparent;
            this.lblDevice.ForeColor = System.Drawing.Color.Black;
            this.lblDevice.Location = new System.Drawing.Point(12, 48);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(77, 14);
            this.lblDevice.TabIndex = 278;
            this.lblDevice.Text = "打印机设备";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.BackColor = System.Drawing.Color.Transparent;
            this.lblPort.ForeColor = System.Drawing.Color.Black;
            this.lblPort.Location = new System.Drawing.Point(12, 80);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(35, 14);
            this.lblPort.TabIndex = 279;
            this.lblPort.Text = "端口";
            // 
            // luePrintDevice
            // 
            this.luePrintDevice.Location = new System.Drawing.Point(110, 42);
            this.luePrintDevice.Name = "luePrintDevice";
            this.luePrintDevice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luePrintDevice.Properties.NullText = "";
            this.luePrintDevice.Properties.ShowFooter = false;
            this.luePrintDevice.Properties.ShowHeader = false;
            this.luePrintDevice.Size = new System.Drawing.Size(161, 22);
            this.luePrintDevice.TabIndex = 280;
            this.luePrintDevice.Tag = "";
            // 
            // lueBaudRate
            // 
            this.lueBaudRate.Location = new System.Drawing.Point(110, 107);
            this.lueBaudRate.Name = "lueBaudRate";
            this.lueBaudRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBaudRate.Properties.NullText = "";
            this.lueBaudRate.Properties.ShowFooter = false;
            this.lueBaudRate.Properties.ShowHeader = false;
            this.lueBaudRate.Size = new System.Drawing.Size(161, 22);
            this.lueBaudRate.TabIndex = 281;
            this.lueBaudRate.Tag = "";
            // 
            // luePrintPort
            // 
            this.luePrintPort.Location = new System.Drawing.Point(110, 75);
            this.luePrintPort.Name = "luePrintPort";
            this.luePrintPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.luePrintPort.Properties.NullText = "";
            this.luePrintPort.Properties.ShowFooter = false;
            this.luePrintPort.Properties.ShowHeader = false;
            this.luePrintPort.Size = new System.Drawing.Size(161, 22);
            this.luePrintPort.TabIndex = 282;
            this.luePrintPort.Tag = "";
            // 
            // chkUsedDevice
            // 
            this.chkUsedDevice.Location = new System.Drawing.Point(12, 14);
            this.chkUsedDevice.Name = "chkUsedDevice";
            this.chkUsedDevice.Properties.Caption = "启用命令打印";
            this.chkUsedDevice.Size = new System.Drawing.Size(153, 21);
            this.chkUsedDevice.TabIndex = 277;
            // 
            // lbl_BaudRate
            // 
            this.lbl_BaudRate.AutoSize = true;
            this.lbl_BaudRate.Location = new System.Drawing.Point(12, 113);
            this.lbl_BaudRate.Name = "lbl_BaudRate";
            this.lbl_BaudRate.Size = new System.Drawing.Size(49, 14);
            this.lbl_BaudRate.TabIndex = 284;
            this.lbl_BaudRate.Text = "波特率";
            // 
            // lbl_ColumSet
            // 
            this.lbl_ColumSet.AutoSize = true;
            this.lbl_ColumSet.Location = new System.Drawing.Point(12, 145);
            this.lbl_ColumSet.Name = "lbl_ColumSet";
            this.lbl_ColumSet.Size = new System.Drawing.Size(91, 14);
            this.lbl_ColumSet.TabIndex = 283;
            this.lbl_ColumSet.Text = "箱贴标签列数";
            // 
            // btnPrintTest
            // 
            this.btnPrintTest.Location = new System.Drawing.Point(299, 140);
            this.btnPrintTest.Name = "btnPrintTest";
            this.btnPrintTest.Size = new System.Drawing.Size(87, 25);
            this.btnPrintTest.TabIndex = 285;
            this.btnPrintTest.Text = "打印测试";
            this.btnPrintTest.Click += new System.EventHandler(this.btnPrintTest_Click);
            // 
            // speLabelSet
            // 
            this.speLabelSet.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speLabelSet.Location = new System.Drawing.Point(110, 142);
            this.speLabelSet.Name = "speLabelSet";
            this.speLabelSet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speLabelSet.Properties.MaxValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.speLabelSet.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speLabelSet.Size = new System.Drawing.Size(161, 22);
            this.speLabelSet.TabIndex = 286;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.cmbExpressPrint);
            this.xtraTabPage2.Controls.Add(this.cmbBoxPrint2);
            this.xtraTabPage2.Controls.Add(this.cmbBoxPrint);
            this.xtraTabPage2.Controls.Add(this.lbl_PrintExpress);
            this.xtraTabPage2.Controls.Add(this.lbl_BoxPrint2);
            this.xtraTabPage2.Controls.Add(this.cmbBoxDetailPrint);
            this.xtraTabPage2.Controls.Add(this.lbl_BoxPrint);
            this.xtraTabPage2.Controls.Add(this.lbl_BoxDetailPrint);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(583, 288);
            this.xtraTabPage2.Text = "默认打印机设置";
            // 
            // cmbExpressPrint
            // 
            this.cmbExpressPrint.Location = new System.Drawing.Point(139, 123);
            this.cmbExpressPrint.Name = "cmbExpressPrint";
            this.cmbExpressPrint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExpressPrint.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbExpressPrint.Size = new System.Drawing.Size(232, 22);
            this.cmbExpressPrint.TabIndex = 286;
            // 
            // cmbBoxPrint
            // 
            this.cmbBoxPrint.Location = new System.Drawing.Point(139, 18);
            this.cmbBoxPrint.Name = "cmbBoxPrint";
            this.cmbBoxPrint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoxPrint.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbBoxPrint.Size = new System.Drawing.Size(232, 22);
            this.cmbBoxPrint.TabIndex = 286;
            // 
            // lbl_PrintExpress
            // 
            this.lbl_PrintExpress.AutoSize = true;
            this.lbl_PrintExpress.BackColor = System.Drawing.Color.Transparent;
            this.lbl_PrintExpress.ForeColor = System.Drawing.Color.Black;
            this.lbl_PrintExpress.Location = new System.Drawing.Point(24, 127);
            this.lbl_PrintExpress.Name = "lbl_PrintExpress";
            this.lbl_PrintExpress.Size = new System.Drawing.Size(91, 14);
            this.lbl_PrintExpress.TabIndex = 283;
            this.lbl_PrintExpress.Text = "快递单打印机";
            // 
            // cmbBoxDetailPrint
            // 
            this.cmbBoxDetailPrint.Location = new System.Drawing.Point(139, 88);
            this.cmbBoxDetailPrint.Name = "cmbBoxDetailPrint";
            this.cmbBoxDetailPrint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoxDetailPrint.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbBoxDetailPrint.Size = new System.Drawing.Size(232, 22);
            this.cmbBoxDetailPrint.TabIndex = 285;
            // 
            // lbl_BoxPrint
            // 
            this.lbl_BoxPrint.AutoSize = true;
            this.lbl_BoxPrint.BackColor = System.Drawing.Color.Transparent;
            this.lbl_BoxPrint.ForeColor = System.Drawing.Color.Black;
            this.lbl_BoxPrint.Location = new System.Drawing.Point(24, 22);
            this.lbl_BoxPrint.Name = "lbl_BoxPrint";
            this.lbl_BoxPrint.Size = new System.Drawing.Size(77, 14);
            this.lbl_BoxPrint.TabIndex = 283;
            this.lbl_BoxPrint.Text = "箱贴打印机";
            // 
            // lbl_BoxDetailPrint
            // 
            this.lbl_BoxDetailPrint.AutoSize = true;
            this.lbl_BoxDetailPrint.BackColor = System.Drawing.Color.Transparent;
            this.lbl_BoxDetailPrint.ForeColor = System.Drawing.Color.Black;
            this.lbl_BoxDetailPrint.Location = new System.Drawing.Point(24, 92);
            this.lbl_BoxDetailPrint.Name = "lbl_BoxDetailPrint";
            this.lbl_BoxDetailPrint.Size = new System.Drawing.Size(105, 14);
            this.lbl_BoxDetailPrint.TabIndex = 281;
            this.lbl_BoxDetailPrint.Text = "出货明细打印机";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.lbl_scale_model);
            this.xtraTabPage3.Controls.Add(this.lbl_Weight_Port);
            this.xtraTabPage3.Controls.Add(this.lueScaleModel);
            this.xtraTabPage3.Controls.Add(this.lueWeightPortBaudRate);
            this.xtraTabPage3.Controls.Add(this.lueWeightPort);
            this.xtraTabPage3.Controls.Add(this.chkUsedWeightDevice);
            this.xtraTabPage3.Controls.Add(this.lbl_Weight_BaudRate);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(583, 288);
            this.xtraTabPage3.Text = "电子秤参数设置";
            // 
            // lbl_scale_model
            // 
            this.lbl_scale_model.AutoSize = true;
            this.lbl_scale_model.BackColor = System.Drawing.Color.Transparent;
            this.lbl_scale_model.ForeColor = System.Drawing.Color.Black;
            this.lbl_scale_model.Location = new System.Drawing.Point(13, 49);
            this.lbl_scale_model.Name = "lbl_scale_model";
            this.lbl_scale_model.Size = new System.Drawing.Size(35, 14);
            this.lbl_scale_model.TabIndex = 289;
            this.lbl_scale_model.Text = "端口";
            // 
            // lbl_Weight_Port
            // 
            this.lbl_Weight_Port.AutoSize = true;
            this.lbl_Weight_Port.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Weight_Port.ForeColor = System.Drawing.Color.Black;
            this.lbl_Weight_Port.Location = new System.Drawing.Point(13, 82);
            this.lbl_Weight_Port.Name = "lbl_Weight_Port";
            this.lbl_Weight_Port.Size = new System.Drawing.Size(35, 14);
            this.lbl_Weight_Port.TabIndex = 289;
            this.lbl_Weight_Port.Text = "端口";
            // 
            // lueScaleModel
            // 
            this.lueScaleModel.Location = new System.Drawing.Point(111, 43);
            this.lueScaleModel.Name = "lueScaleModel";
            this.lueScaleModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueScaleModel.Properties.NullText = "";
            this.lueScaleModel.Properties.ShowFooter = false;
            this.lueScaleModel.Properties.ShowHeader = false;
            this.lueScaleModel.Size = new System.Drawing.Size(161, 22);
            this.lueScaleModel.TabIndex = 292;
            this.lueScaleModel.Tag = "";
            // 
            // lueWeightPortBaudRate
            // 
            this.lueWeightPortBaudRate.Location = new System.Drawing.Point(111, 109);
            this.lueWeightPortBaudRate.Name = "lueWeightPortBaudRate";
            this.lueWeightPortBaudRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueWeightPortBaudRate.Properties.NullText = "";
            this.lueWeightPortBaudRate.Properties.ShowFooter = false;
            this.lueWeightPortBaudRate.Properties.ShowHeader = false;
            this.lueWeightPortBaudRate.Size = new System.Drawing.Size(161, 22);
            this.lueWeightPortBaudRate.TabIndex = 291;
            this.lueWeightPortBaudRate.Tag = "";
            // 
            // lueWeightPort
            // 
            this.lueWeightPort.Location = new System.Drawing.Point(111, 77);
            this.lueWeightPort.Name = "lueWeightPort";
            this.lueWeightPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueWeightPort.Properties.NullText = "";
            this.lueWeightPort.Properties.ShowFooter = false;
            this.lueWeightPort.Properties.ShowHeader = false;
            this.lueWeightPort.Size = new System.Drawing.Size(161, 22);
            this.lueWeightPort.TabIndex = 292;
            this.lueWeightPort.Tag = "";
            // 
            // chkUsedWeightDevice
            // 
            this.chkUsedWeightDevice.Location = new System.Drawing.Point(13, 14);
            this.chkUsedWeightDevice.Name = "chkUsedWeightDevice";
            this.chkUsedWeightDevice.Properties.Caption = "启用命令打印";
            this.chkUsedWeightDevice.Size = new System.Drawing.Size(153, 21);
            this.chkUsedWeightDevice.TabIndex = 287;
            // 
            // lbl_Weight_BaudRate
            // 
            this.lbl_Weight_BaudRate.AutoSize = true;
            this.lbl_Weight_BaudRate.Location = new System.Drawing.Point(13, 115);
            this.lbl_Weight_BaudRate.Name = "lbl_Weight_BaudRate";
            this.lbl_Weight_BaudRate.Size = new System.Drawing.Size(49, 14);
            this.lbl_Weight_BaudRate.TabIndex = 294;
            this.lbl_Weight_BaudRate.Text = "波特率";
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.lbl_BoxCode);
            this.xtraTabPage4.Controls.Add(this.lbl_StorerCode);
            this.xtraTabPage4.Controls.Add(this.lbl_TransDetail);
            this.xtraTabPage4.Controls.Add(this.lbl_OutDetial);
            this.xtraTabPage4.Controls.Add(this.lbl_BoxDetail);
            this.xtraTabPage4.Controls.Add(this.lbl_BoxTip);
            this.xtraTabPage4.Controls.Add(this.lbl_SowingBill);
            this.xtraTabPage4.Controls.Add(this.gluBoxCodeTemplateID);
            this.xtraTabPage4.Controls.Add(this.gluStorerCodeTemplateID);
            this.xtraTabPage4.Controls.Add(this.gluOutTranPrintTemplateID);
            this.xtraTabPage4.Controls.Add(this.gluBoxUpDetailPrintTemplateID);
            this.xtraTabPage4.Controls.Add(this.gluBoxUp2PrintTemplateID);
            this.xtraTabPage4.Controls.Add(this.gluBoxUpPrintTemplateID);
            this.xtraTabPage4.Controls.Add(this.gluSowPrintTemplateID);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(583, 288);
            this.xtraTabPage4.Text = "打印模版设置";
            // 
            // lbl_BoxCode
            // 
            this.lbl_BoxCode.AutoSize = true;
            this.lbl_BoxCode.BackColor = System.Drawing.Color.Transparent;
            this.lbl_BoxCode.ForeColor = System.Drawing.Color.Black;
            this.lbl_BoxCode.Location = new System.Drawing.Point(24, 17);
            this.lbl_BoxCode.Name = "lbl_BoxCode";
            this.lbl_BoxCode.Size = new System.Drawing.Size(63, 14);
            this.lbl_BoxCode.TabIndex = 282;
            this.lbl_BoxCode.Text = "箱号条码";
            // 
            // lbl_StorerCode
            // 
            this.lbl_StorerCode.AutoSize = true;
            this.lbl_StorerCode.BackColor = System.Drawing.Color.Transparent;
            this.lbl_StorerCode.ForeColor = System.Drawing.Color.Black;
            this.lbl_StorerCode.Location = new System.Drawing.Point(24, 56);
            this.lbl_StorerCode.Name = "lbl_StorerCode";
            this.lbl_StorerCode.Size = new System.Drawing.Size(63, 14);
            this.lbl_StorerCode.TabIndex = 282;
            this.lbl_StorerCode.Text = "储位条码";
            // 
            // lbl_TransDetail
            // 
            this.lbl_TransDetail.AutoSize = true;
            this.lbl_TransDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TransDetail.ForeColor = System.Drawing.Color.Black;
            this.lbl_TransDetail.Location = new System.Drawing.Point(24, 251);
            this.lbl_TransDetail.Name = "lbl_TransDetail";
            this.lbl_TransDetail.Size = new System.Drawing.Size(63, 14);
            this.lbl_TransDetail.TabIndex = 282;
            this.lbl_TransDetail.Text = "出库交接";
            // 
            // lbl_OutDetial
            // 
            this.lbl_OutDetial.AutoSize = true;
            this.lbl_OutDetial.BackColor = System.Drawing.Color.Transparent;
            this.lbl_OutDetial.ForeColor = System.Drawing.Color.Black;
            this.lbl_OutDetial.Location = new System.Drawing.Point(24, 212);
            this.lbl_OutDetial.Name = "lbl_OutDetial";
            this.lbl_OutDetial.Size = new System.Drawing.Size(63, 14);
            this.lbl_OutDetial.TabIndex = 282;
            this.lbl_OutDetial.Text = "出货明细";
            // 
            // lbl_BoxDetail
            // 
            this.lbl_BoxDetail.AutoSize = true;
            this.lbl_BoxDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbl_BoxDetail.ForeColor = System.Drawing.Color.Black;
            this.lbl_BoxDetail.Location = new System.Drawing.Point(24, 173);
            this.lbl_BoxDetail.Name = "lbl_BoxDetail";
            this.lbl_BoxDetail.Size = new System.Drawing.Size(49, 14);
            this.lbl_BoxDetail.TabIndex = 282;
            this.lbl_BoxDetail.Text = "箱明细";
            // 
            // lbl_BoxTip
            // 
            this.lbl_BoxTip.AutoSize = true;
            this.lbl_BoxTip.BackColor = System.Drawing.Color.Transparent;
            this.lbl_BoxTip.ForeColor = System.Drawing.Color.Black;
            this.lbl_BoxTip.Location = new System.Drawing.Point(24, 134);
            this.lbl_BoxTip.Name = "lbl_BoxTip";
            this.lbl_BoxTip.Size = new System.Drawing.Size(35, 14);
            this.lbl_BoxTip.TabIndex = 282;
            this.lbl_BoxTip.Text = "箱贴";
            // 
            // lbl_SowingBill
            // 
            this.lbl_SowingBill.AutoSize = true;
            this.lbl_SowingBill.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SowingBill.ForeColor = System.Drawing.Color.Black;
            this.lbl_SowingBill.Location = new System.Drawing.Point(24, 95);
            this.lbl_SowingBill.Name = "lbl_SowingBill";
            this.lbl_SowingBill.Size = new System.Drawing.Size(49, 14);
            this.lbl_SowingBill.TabIndex = 282;
            this.lbl_SowingBill.Text = "播种单";
            // 
            // gluBoxCodeTemplateID
            // 
            this.gluBoxCodeTemplateID.Location = new System.Drawing.Point(107, 13);
            this.gluBoxCodeTemplateID.Name = "gluBoxCodeTemplateID";
            this.gluBoxCodeTemplateID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluBoxCodeTemplateID.Properties.NullText = "";
            this.gluBoxCodeTemplateID.Properties.View = this.gridView2;
            this.gluBoxCodeTemplateID.Size = new System.Drawing.Size(195, 22);
            this.gluBoxCodeTemplateID.TabIndex = 204;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gluStorerCodeTemplateID
            // 
            this.gluStorerCodeTemplateID.Location = new System.Drawing.Point(107, 52);
            this.gluStorerCodeTemplateID.Name = "gluStorerCodeTemplateID";
            this.gluStorerCodeTemplateID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluStorerCodeTemplateID.Properties.NullText = "";
            this.gluStorerCodeTemplateID.Properties.View = this.gridView1;
            this.gluStorerCodeTemplateID.Size = new System.Drawing.Size(195, 22);
            this.gluStorerCodeTemplateID.TabIndex = 204;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gluOutTranPrintTemplateID
            // 
            this.gluOutTranPrintTemplateID.Location = new System.Drawing.Point(107, 247);
            this.gluOutTranPrintTemplateID.Name = "gluOutTranPrintTemplateID";
            this.gluOutTranPrintTemplateID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluOutTranPrintTemplateID.Properties.NullText = "";
            this.gluOutTranPrintTemplateID.Properties.View = this.gridView6;
            this.gluOutTranPrintTemplateID.Size = new System.Drawing.Size(195, 22);
            this.gluOutTranPrintTemplateID.TabIndex = 204;
            // 
            // gridView6
            // 
            this.gridView6.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView6.Name = "gridView6";
            this.gridView6.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView6.OptionsView.ShowGroupPanel = false;
            // 
            // gluBoxUpDetailPrintTemplateID
            // 
            this.gluBoxUpDetailPrintTemplateID.Location = new System.Drawing.Point(107, 208);
            this.gluBoxUpDetailPrintTemplateID.Name = "gluBoxUpDetailPrintTemplateID";
            this.gluBoxUpDetailPrintTemplateID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluBoxUpDetailPrintTemplateID.Properties.NullText = "";
            this.gluBoxUpDetailPrintTemplateID.Properties.View = this.gridView5;
            this.gluBoxUpDetailPrintTemplateID.Size = new System.Drawing.Size(195, 22);
            this.gluBoxUpDetailPrintTemplateID.TabIndex = 204;
            // 
            // gridView5
            // 
            this.gridView5.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // gluBoxUp2PrintTemplateID
            // 
            this.gluBoxUp2PrintTemplateID.Location = new System.Drawing.Point(107, 169);
            this.gluBoxUp2PrintTemplateID.Name = "gluBoxUp2PrintTemplateID";
            this.gluBoxUp2PrintTemplateID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluBoxUp2PrintTemplateID.Properties.NullText = "";
            this.gluBoxUp2PrintTemplateID.Properties.View = this.gridView4;
            this.gluBoxUp2PrintTemplateID.Size = new System.Drawing.Size(195, 22);
            this.gluBoxUp2PrintTemplateID.TabIndex = 204;
            // 
            // gridView4
            // 
            this.gridView4.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // gluBoxUpPrintTemplateID
            // 
            this.gluBoxUpPrintTemplateID.Location = new System.Drawing.Point(107, 130);
            this.gluBoxUpPrintTemplateID.Name = "gluBoxUpPrintTemplateID";
            this.gluBoxUpPrintTemplateID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluBoxUpPrintTemplateID.Properties.NullText = "";
            this.gluBoxUpPrintTemplateID.Properties.View = this.gridView3;
            this.gluBoxUpPrintTemplateID.Size = new System.Drawing.Size(195, 22);
            this.gluBoxUpPrintTemplateID.TabIndex = 204;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // gluSowPrintTemplateID
            // 
            this.gluSowPrintTemplateID.Location = new System.Drawing.Point(107, 91);
            this.gluSowPrintTemplateID.Name = "gluSowPrintTemplateID";
            this.gluSowPrintTemplateID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluSowPrintTemplateID.Properties.NullText = "";
            this.gluSowPrintTemplateID.Properties.View = this.gridLookUpEdit1View;
            this.gluSowPrintTemplateID.Size = new System.Drawing.Size(195, 22);
            this.gluSowPrintTemplateID.TabIndex = 204;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // lbl_BoxPrint2
            // 
            this.lbl_BoxPrint2.AutoSize = true;
            this.lbl_BoxPrint2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_BoxPrint2.ForeColor = System.Drawing.Color.Black;
            this.lbl_BoxPrint2.Location = new System.Drawing.Point(24, 57);
            this.lbl_BoxPrint2.Name = "lbl_BoxPrint2";
            this.lbl_BoxPrint2.Size = new System.Drawing.Size(105, 14);
            this.lbl_BoxPrint2.TabIndex = 283;
            this.lbl_BoxPrint2.Text = "装箱明细打印机";
            // 
            // cmbBoxPrint2
            // 
            this.cmbBoxPrint2.Location = new System.Drawing.Point(139, 53);
            this.cmbBoxPrint2.Name = "cmbBoxPrint2";
            this.cmbBoxPrint2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoxPrint2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbBoxPrint2.Size = new System.Drawing.Size(232, 22);
            this.cmbBoxPrint2.TabIndex = 286;
            // 
            // FrmWMS_PrintBarParamSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 367);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWMS_PrintBarParamSet";
            this.ShowInTaskbar = false;
            this.Text = "条码打印参数设置";
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.luePrintDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBaudRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.luePrintPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsedDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speLabelSet.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExpressPrint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoxPrint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoxDetailPrint.Properties)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueScaleModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueWeightPortBaudRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueWeightPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsedWeightDevice.Properties)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluBoxCodeTemplateID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluStorerCodeTemplateID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluOutTranPrintTemplateID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluBoxUpDetailPrintTemplateID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluBoxUp2PrintTemplateID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluBoxUpPrintTemplateID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSowPrintTemplateID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoxPrint2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.XtraScrollableControl pnlBottom;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.Label lblPort;
        private DevExpress.XtraEditors.LookUpEdit luePrintDevice;
        private DevExpress.XtraEditors.LookUpEdit lueBaudRate;
        private DevExpress.XtraEditors.LookUpEdit luePrintPort;
        private DevExpress.XtraEditors.CheckEdit chkUsedDevice;
        private System.Windows.Forms.Label lbl_BaudRate;
        private System.Windows.Forms.Label lbl_ColumSet;
        private DevExpress.XtraEditors.SimpleButton btnPrintTest;
        private DevExpress.XtraEditors.SpinEdit speLabelSet;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.Label lbl_BoxPrint;
        private System.Windows.Forms.Label lbl_BoxDetailPrint;
        private DevExpress.XtraEditors.ComboBoxEdit cmbBoxPrint;
        private DevExpress.XtraEditors.ComboBoxEdit cmbBoxDetailPrint;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private System.Windows.Forms.Label lbl_Weight_Port;
        private DevExpress.XtraEditors.LookUpEdit lueWeightPortBaudRate;
        private DevExpress.XtraEditors.LookUpEdit lueWeightPort;
        private DevExpress.XtraEditors.CheckEdit chkUsedWeightDevice;
        private System.Windows.Forms.Label lbl_Weight_BaudRate;
        private System.Windows.Forms.Label lbl_scale_model;
        private DevExpress.XtraEditors.LookUpEdit lueScaleModel;
        private DevExpress.XtraEditors.ComboBoxEdit cmbExpressPrint;
        private System.Windows.Forms.Label lbl_PrintExpress;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private System.Windows.Forms.Label lbl_SowingBill;
        private DevExpress.XtraEditors.GridLookUpEdit gluSowPrintTemplateID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private System.Windows.Forms.Label lbl_StorerCode;
        private DevExpress.XtraEditors.GridLookUpEdit gluStorerCodeTemplateID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Label lbl_BoxCode;
        private DevExpress.XtraEditors.GridLookUpEdit gluBoxCodeTemplateID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private System.Windows.Forms.Label lbl_OutDetial;
        private System.Windows.Forms.Label lbl_BoxDetail;
        private System.Windows.Forms.Label lbl_BoxTip;
        private DevExpress.XtraEditors.GridLookUpEdit gluBoxUpDetailPrintTemplateID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraEditors.GridLookUpEdit gluBoxUp2PrintTemplateID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraEditors.GridLookUpEdit gluBoxUpPrintTemplateID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private System.Windows.Forms.Label lbl_TransDetail;
        private DevExpress.XtraEditors.GridLookUpEdit gluOutTranPrintTemplateID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraEditors.ComboBoxEdit cmbBoxPrint2;
        private System.Windows.Forms.Label lbl_BoxPrint2;
    }
}
