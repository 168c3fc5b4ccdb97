namespace FrmWMS.WMSProject
{
    partial class ucProjectCheck
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucProjectCheck));
            this.pnlCheckSearch = new DevExpress.XtraEditors.XtraScrollableControl();
            this.rdoCheckBound = new DevExpress.XtraEditors.RadioGroup();
            this.rdoCheckType = new DevExpress.XtraEditors.RadioGroup();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.lbl_StockName = new System.Windows.Forms.Label();
            this.BtnRefreshBill = new DevExpress.XtraEditors.SimpleButton();
            this.dteBillDateS = new DevExpress.XtraEditors.DateEdit();
            this.dteCheckDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblCheckDate = new System.Windows.Forms.Label();
            this.dteCheckDateS = new DevExpress.XtraEditors.DateEdit();
            this.dteBillDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblBillDate = new System.Windows.Forms.Label();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.txtBillNof = new DevExpress.XtraEditors.TextEdit();
            this.tabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.splitCenter = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitPerson = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdCheckBill = new DevExpress.XtraGrid.GridControl();
            this.gvCheckBill = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdStorerDetail = new DevExpress.XtraGrid.GridControl();
            this.gvStorerDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlLastTop = new DevExpress.XtraEditors.XtraScrollableControl();
            this.txtBillNo = new DevExpress.XtraEditors.TextEdit();
            this.lblWaveNo = new System.Windows.Forms.Label();
            this.pnlInPersonTop = new DevExpress.XtraEditors.XtraScrollableControl();
            this.splitTow = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdPicker = new DevExpress.XtraGrid.GridControl();
            this.gvPicker = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlSelectPicker = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pluPickStockID = new HK.Controls.PopupLookUpEdit();
            this.lblStock = new System.Windows.Forms.Label();
            this.lblCurQty = new System.Windows.Forms.Label();
            this.txtLocatePicker = new DevExpress.XtraEditors.TextEdit();
            this.lblLocatePicker = new System.Windows.Forms.Label();
            this.grdPickJob = new DevExpress.XtraGrid.GridControl();
            this.gvPickJob = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlLeftTop = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lnkSubArea = new System.Windows.Forms.LinkLabel();
            this.gluSubAreaID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gluSourceBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lnkSourceBillNo = new System.Windows.Forms.LinkLabel();
            this.lnkPassway = new System.Windows.Forms.LinkLabel();
            this.gluPasswayID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.BtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.BtnFSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.BtnFInverse = new DevExpress.XtraEditors.SimpleButton();
            this.BtnFUnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.grdCheckBillList = new DevExpress.XtraGrid.GridControl();
            this.gvCheckBillList = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlDown.SuspendLayout();
            this.pnlBottomLeft.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlCheckSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdoCheckBound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoCheckType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNof.Properties)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCenter)).BeginInit();
            this.splitCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPerson)).BeginInit();
            this.splitPerson.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCheckBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCheckBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStorerDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStorerDetail)).BeginInit();
            this.pnlLastTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNo.Properties)).BeginInit();
            this.pnlInPersonTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitTow)).BeginInit();
            this.splitTow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPicker)).BeginInit();
            this.pnlSelectPicker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocatePicker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPickJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickJob)).BeginInit();
            this.pnlLeftTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluSubAreaID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluPasswayID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCheckBillList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCheckBillList)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage3});
            this.tabControl.Controls.SetChildIndex(this.tabPage3, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPage2, 0);
            this.tabControl.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grdCheckBillList);
            this.tabPage1.Controls.Add(this.pnlCheckSearch);
            this.tabPage1.Text = "步骤一：选择盘点来源单";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pnlInPersonTop);
            this.tabPage2.Text = "步骤二：分配盘点任务";
            // 
            // lblStepTitle
            // 
            this.lblStepTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblStepTitle.Appearance.Options.UseFont = true;
            this.lblStepTitle.Text = "步骤一：选择盘点来源单";
            // 
            // pnlTitle
            // 
            this.pnlTitle.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlTitle.Appearance.Options.UseBackColor = true;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.Images.SetKeyName(0, "0-返回.ico");
            this.imageList2.Images.SetKeyName(1, "1-首笔.ico");
            this.imageList2.Images.SetKeyName(2, "2-上一笔.ico");
            this.imageList2.Images.SetKeyName(3, "3-下一笔.ico");
            this.imageList2.Images.SetKeyName(4, "4-末笔.ico");
            this.imageList2.Images.SetKeyName(5, "5-定位.ico");
            this.imageList2.Images.SetKeyName(6, "6-查询.ico");
            this.imageList2.Images.SetKeyName(7, "7-刷新.ico");
            this.imageList2.Images.SetKeyName(8, "8-打印.ico");
            this.imageList2.Images.SetKeyName(9, "9-导出.ico");
            this.imageList2.Images.SetKeyName(10, "10-新增.ico");
            this.imageList2.Images.SetKeyName(11, "11-修改.ico");
            this.imageList2.Images.SetKeyName(12, "12-复制.ico");
            this.imageList2.Images.SetKeyName(13, "13-删除.ico");
            this.imageList2.Images.SetKeyName(14, "14-大保存.ico");
            this.imageList2.Images.SetKeyName(15, "15-大取消.ico");
            this.imageList2.Images.SetKeyName(16, "16-审核.ico");
            this.imageList2.Images.SetKeyName(17, "17-帮助.ico");
            this.imageList2.Images.SetKeyName(18, "18-作废.ico");
            this.imageList2.Images.SetKeyName(19, "19-终止.ico");
            this.imageList2.Images.SetKeyName(20, "20-联查.ico");
            this.imageList2.Images.SetKeyName(21, "21-流转.ico");
            this.imageList2.Images.SetKeyName(22, "22-批审.ico");
            this.imageList2.Images.SetKeyName(23, "23-调入.ico");
            this.imageList2.Images.SetKeyName(24, "24-启动界面选项.ico");
            this.imageList2.Images.SetKeyName(25, "25-确定.ico");
            this.imageList2.Images.SetKeyName(26, "26-取消.ico");
            this.imageList2.Images.SetKeyName(27, "27-小保存.ico");
            this.imageList2.Images.SetKeyName(28, "28-小另存为.ico");
            this.imageList2.Images.SetKeyName(29, "29-小导出数据.ico");
            this.imageList2.Images.SetKeyName(30, "30-小导入数据类.ico");
            this.imageList2.Images.SetKeyName(31, "31-增加一条明细.ico");
            this.imageList2.Images.SetKeyName(32, "32-减少一条明细.ico");
            this.imageList2.Images.SetKeyName(33, "33-启用代审.ico");
            this.imageList2.Images.SetKeyName(34, "34-停用代审.ico");
            this.imageList2.Images.SetKeyName(35, "35取消货号设定.ico");
            this.imageList2.Images.SetKeyName(36, "36-按客户批量取消.ico");
            this.imageList2.Images.SetKeyName(37, "37-选择单据类.ico");
            this.imageList2.Images.SetKeyName(38, "38-未交单据类.ico");
            this.imageList2.Images.SetKeyName(39, "39-入库采购类.ico");
            this.imageList2.Images.SetKeyName(40, "40-有关钱的查询类.ico");
            this.imageList2.Images.SetKeyName(41, "41-库存查询类.ico");
            this.imageList2.Images.SetKeyName(42, "42-统一非货币类.ico");
            this.imageList2.Images.SetKeyName(43, "43-统一货币类.ico");
            this.imageList2.Images.SetKeyName(44, "44-显示图片.ico");
            this.imageList2.Images.SetKeyName(45, "45尺码明细.ico");
            this.imageList2.Images.SetKeyName(46, "46-条码.ico");
            this.imageList2.Images.SetKeyName(47, "47-从右向左选择全部.ico");
            this.imageList2.Images.SetKeyName(48, "48从右向左选择一条.ico");
            this.imageList2.Images.SetKeyName(49, "49-从左向右选择一条.ico");
            this.imageList2.Images.SetKeyName(50, "50-从左向右选择全部.ico");
            this.imageList2.Images.SetKeyName(51, "51-上一步.ico");
            this.imageList2.Images.SetKeyName(52, "52-下一步.ico");
            this.imageList2.Images.SetKeyName(53, "53-向上排序.ico");
            this.imageList2.Images.SetKeyName(54, "54-向下排序.ico");
            this.imageList2.Images.SetKeyName(55, "55-全选.ico");
            this.imageList2.Images.SetKeyName(56, "56-反选.ico");
            this.imageList2.Images.SetKeyName(57, "57-全消.ico");
            this.imageList2.Images.SetKeyName(58, "58-角色分配.ico");
            this.imageList2.Images.SetKeyName(59, "59角色信任.ico");
            this.imageList2.Images.SetKeyName(60, "60关联用户.ico");
            this.imageList2.Images.SetKeyName(61, "61委派.ico");
            this.imageList2.Images.SetKeyName(62, "62组织.ico");
            // 
            // pnlCheckSearch
            // 
            this.pnlCheckSearch.Controls.Add(this.rdoCheckBound);
            this.pnlCheckSearch.Controls.Add(this.rdoCheckType);
            this.pnlCheckSearch.Controls.Add(this.pluStockID);
            this.pnlCheckSearch.Controls.Add(this.lbl_StockName);
            this.pnlCheckSearch.Controls.Add(this.BtnRefreshBill);
            this.pnlCheckSearch.Controls.Add(this.dteBillDateS);
            this.pnlCheckSearch.Controls.Add(this.dteCheckDateE);
            this.pnlCheckSearch.Controls.Add(this.lblCheckDate);
            this.pnlCheckSearch.Controls.Add(this.dteCheckDateS);
            this.pnlCheckSearch.Controls.Add(this.dteBillDateE);
            this.pnlCheckSearch.Controls.Add(this.lblBillDate);
            this.pnlCheckSearch.Controls.Add(this.lblBillNo);
            this.pnlCheckSearch.Controls.Add(this.txtBillNof);
            this.pnlCheckSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCheckSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlCheckSearch.Name = "pnlCheckSearch";
            this.pnlCheckSearch.Size = new System.Drawing.Size(893, 88);
            this.pnlCheckSearch.TabIndex = 0;
            // 
            // rdoCheckBound
            // 
            this.rdoCheckBound.Location = new System.Drawing.Point(529, 14);
            this.rdoCheckBound.Name = "rdoCheckBound";
            this.rdoCheckBound.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "整仓盘点"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "按货品条件盘点")});
            this.rdoCheckBound.Size = new System.Drawing.Size(218, 24);
            this.rdoCheckBound.TabIndex = 205;
            // 
            // rdoCheckType
            // 
            this.rdoCheckType.Location = new System.Drawing.Point(529, 45);
            this.rdoCheckType.Name = "rdoCheckType";
            this.rdoCheckType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "盘点单"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "初盘盘点单")});
            this.rdoCheckType.Size = new System.Drawing.Size(218, 24);
            this.rdoCheckType.TabIndex = 204;
            // 
            // pluStockID
            // 
            this.pluStockID.BindCodeField = "";
            this.pluStockID.CodeFieldWidth = 80;
            this.pluStockID.ControlSelectType = "0";
            this.pluStockID.DataSource = null;
            this.pluStockID.DetailField = "";
            this.pluStockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluStockID.FilterCondition = "";
            this.pluStockID.Location = new System.Drawing.Point(72, 16);
            this.pluStockID.MoreSelect = false;
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.ReadOnly = false;
            this.pluStockID.Size = new System.Drawing.Size(180, 21);
            this.pluStockID.SubRecordField = "";
            this.pluStockID.TabIndex = 193;
            this.pluStockID.TextCodeReadOnly = true;
            this.pluStockID.TextReadOnly = true;
            // 
            // lbl_StockName
            // 
            this.lbl_StockName.AutoSize = true;
            this.lbl_StockName.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_StockName.Location = new System.Drawing.Point(8, 20);
            this.lbl_StockName.Name = "lbl_StockName";
            this.lbl_StockName.Size = new System.Drawing.Size(53, 12);
            this.lbl_StockName.TabIndex = 203;
            this.lbl_StockName.Text = "盘点仓库";
            // 
            // BtnRefreshBill
            // 
            this.BtnRefreshBill.Location = new System.Drawing.Point(754, 44);
            this.BtnRefreshBill.Name = "BtnRefreshBill";
            this.BtnRefreshBill.Size = new System.Drawing.Size(75, 23);
            this.BtnRefreshBill.TabIndex = 199;
            this.BtnRefreshBill.Text = "刷新";
            // 
            // dteBillDateS
            // 
            this.dteBillDateS.EditValue = null;
            this.dteBillDateS.Location = new System.Drawing.Point(72, 46);
            this.dteBillDateS.Name = "dteBillDateS";
            this.dteBillDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateS.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateS.TabIndex = 194;
            // 
            // dteCheckDateE
            // 
            this.dteCheckDateE.EditValue = null;
            this.dteCheckDateE.Location = new System.Drawing.Point(422, 46);
            this.dteCheckDateE.Name = "dteCheckDateE";
            this.dteCheckDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteCheckDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteCheckDateE.Size = new System.Drawing.Size(90, 21);
            this.dteCheckDateE.TabIndex = 197;
            // 
            // lblCheckDate
            // 
            this.lblCheckDate.AutoSize = true;
            this.lblCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckDate.Location = new System.Drawing.Point(268, 50);
            this.lblCheckDate.Name = "lblCheckDate";
            this.lblCheckDate.Size = new System.Drawing.Size(53, 12);
            this.lblCheckDate.TabIndex = 202;
            this.lblCheckDate.Text = "生效日期";
            // 
            // dteCheckDateS
            // 
            this.dteCheckDateS.EditValue = null;
            this.dteCheckDateS.Location = new System.Drawing.Point(332, 46);
            this.dteCheckDateS.Name = "dteCheckDateS";
            this.dteCheckDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteCheckDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteCheckDateS.Size = new System.Drawing.Size(90, 21);
            this.dteCheckDateS.TabIndex = 196;
            // 
            // dteBillDateE
            // 
            this.dteBillDateE.EditValue = null;
            this.dteBillDateE.Location = new System.Drawing.Point(162, 46);
            this.dteBillDateE.Name = "dteBillDateE";
            this.dteBillDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateE.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateE.TabIndex = 195;
            // 
            // lblBillDate
            // 
            this.lblBillDate.AutoSize = true;
            this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBillDate.Location = new System.Drawing.Point(8, 50);
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Size = new System.Drawing.Size(53, 12);
            this.lblBillDate.TabIndex = 201;
            this.lblBillDate.Text = "开单日期";
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblBillNo.Location = new System.Drawing.Point(268, 21);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Size = new System.Drawing.Size(29, 12);
            this.lblBillNo.TabIndex = 200;
            this.lblBillNo.Text = "单号";
            // 
            // txtBillNof
            // 
            this.txtBillNof.Location = new System.Drawing.Point(332, 17);
            this.txtBillNof.Name = "txtBillNof";
            this.txtBillNof.Size = new System.Drawing.Size(180, 21);
            this.txtBillNof.TabIndex = 198;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.splitCenter);
            this.tabPage3.Controls.Add(this.pnlLastTop);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(893, 464);
            this.tabPage3.Text = "步骤三：生成盘点任务预览";
            // 
            // splitCenter
            // 
            this.splitCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCenter.Horizontal = false;
            this.splitCenter.Location = new System.Drawing.Point(0, 35);
            this.splitCenter.Name = "splitCenter";
            this.splitCenter.Panel1.Controls.Add(this.splitPerson);
            this.splitCenter.Panel1.Text = "Panel1";
            this.splitCenter.Panel2.Controls.Add(this.grdStorerDetail);
            this.splitCenter.Panel2.Text = "Panel2";
            this.splitCenter.Size = new System.Drawing.Size(893, 429);
            this.splitCenter.SplitterPosition = 170;
            this.splitCenter.TabIndex = 9;
            this.splitCenter.Text = "splitContainerControl1";
            // 
            // splitPerson
            // 
            this.splitPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitPerson.Location = new System.Drawing.Point(0, 0);
            this.splitPerson.Name = "splitPerson";
            this.splitPerson.Panel1.Controls.Add(this.grdCheckBill);
            this.splitPerson.Panel1.Text = "Panel1";
            this.splitPerson.Panel2.Text = "Panel2";
            this.splitPerson.Size = new System.Drawing.Size(893, 170);
            this.splitPerson.SplitterPosition = 613;
            this.splitPerson.TabIndex = 8;
            this.splitPerson.Text = "splitContainerControl2";
            // 
            // grdCheckBill
            // 
            this.grdCheckBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCheckBill.Location = new System.Drawing.Point(0, 0);
            this.grdCheckBill.MainView = this.gvCheckBill;
            this.grdCheckBill.Name = "grdCheckBill";
            this.grdCheckBill.Size = new System.Drawing.Size(613, 170);
            this.grdCheckBill.TabIndex = 7;
            this.grdCheckBill.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCheckBill});
            // 
            // gvCheckBill
            // 
            this.gvCheckBill.GridControl = this.grdCheckBill;
            this.gvCheckBill.Name = "gvCheckBill";
            // 
            // grdStorerDetail
            // 
            this.grdStorerDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdStorerDetail.Location = new System.Drawing.Point(0, 0);
            this.grdStorerDetail.MainView = this.gvStorerDetail;
            this.grdStorerDetail.Name = "grdStorerDetail";
            this.grdStorerDetail.Size = new System.Drawing.Size(893, 253);
            this.grdStorerDetail.TabIndex = 7;
            this.grdStorerDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStorerDetail});
            // 
            // gvStorerDetail
            // 
            this.gvStorerDetail.GridControl = this.grdStorerDetail;
            this.gvStorerDetail.Name = "gvStorerDetail";
            // 
            // pnlLastTop
            // 
            this.pnlLastTop.Controls.Add(this.txtBillNo);
            this.pnlLastTop.Controls.Add(this.lblWaveNo);
            this.pnlLastTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLastTop.Location = new System.Drawing.Point(0, 0);
            this.pnlLastTop.Name = "pnlLastTop";
            this.pnlLastTop.Size = new System.Drawing.Size(893, 35);
            this.pnlLastTop.TabIndex = 10;
            // 
            // txtBillNo
            // 
            this.txtBillNo.Location = new System.Drawing.Point(59, 7);
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(161, 21);
            this.txtBillNo.TabIndex = 0;
            // 
            // lblWaveNo
            // 
            this.lblWaveNo.AutoSize = true;
            this.lblWaveNo.Location = new System.Drawing.Point(10, 11);
            this.lblWaveNo.Name = "lblWaveNo";
            this.lblWaveNo.Size = new System.Drawing.Size(41, 12);
            this.lblWaveNo.TabIndex = 7;
            this.lblWaveNo.Text = "波次号";
            // 
            // pnlInPersonTop
            // 
            this.pnlInPersonTop.Controls.Add(this.splitTow);
            this.pnlInPersonTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInPersonTop.Location = new System.Drawing.Point(0, 0);
            this.pnlInPersonTop.Name = "pnlInPersonTop";
            this.pnlInPersonTop.Size = new System.Drawing.Size(893, 464);
            this.pnlInPersonTop.TabIndex = 0;
            // 
            // splitTow
            // 
            this.splitTow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTow.Location = new System.Drawing.Point(0, 0);
            this.splitTow.Name = "splitTow";
            this.splitTow.Panel1.Controls.Add(this.grdPicker);
            this.splitTow.Panel1.Controls.Add(this.pnlSelectPicker);
            this.splitTow.Panel1.Text = "Panel1";
            this.splitTow.Panel2.Controls.Add(this.grdPickJob);
            this.splitTow.Panel2.Controls.Add(this.pnlLeftTop);
            this.splitTow.Panel2.Text = "Panel2";
            this.splitTow.Size = new System.Drawing.Size(893, 464);
            this.splitTow.SplitterPosition = 311;
            this.splitTow.TabIndex = 6;
            this.splitTow.Text = "splitContainerControl1";
            // 
            // grdPicker
            // 
            this.grdPicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPicker.Location = new System.Drawing.Point(0, 74);
            this.grdPicker.MainView = this.gvPicker;
            this.grdPicker.Name = "grdPicker";
            this.grdPicker.Size = new System.Drawing.Size(311, 390);
            this.grdPicker.TabIndex = 2;
            this.grdPicker.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPicker});
            // 
            // gvPicker
            // 
            this.gvPicker.GridControl = this.grdPicker;
            this.gvPicker.Name = "gvPicker";
            // 
            // pnlSelectPicker
            // 
            this.pnlSelectPicker.Controls.Add(this.pluPickStockID);
            this.pnlSelectPicker.Controls.Add(this.lblStock);
            this.pnlSelectPicker.Controls.Add(this.lblCurQty);
            this.pnlSelectPicker.Controls.Add(this.txtLocatePicker);
            this.pnlSelectPicker.Controls.Add(this.lblLocatePicker);
            this.pnlSelectPicker.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelectPicker.Location = new System.Drawing.Point(0, 0);
            this.pnlSelectPicker.Name = "pnlSelectPicker";
            this.pnlSelectPicker.Size = new System.Drawing.Size(311, 74);
            this.pnlSelectPicker.TabIndex = 3;
            // 
            // pluPickStockID
            // 
            this.pluPickStockID.BindCodeField = "";
            this.pluPickStockID.CodeFieldWidth = 80;
            this.pluPickStockID.ControlSelectType = "0";
            this.pluPickStockID.DataSource = null;
            this.pluPickStockID.DetailField = "";
            this.pluPickStockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluPickStockID.FilterCondition = "";
            this.pluPickStockID.Location = new System.Drawing.Point(63, 3);
            this.pluPickStockID.MoreSelect = false;
            this.pluPickStockID.Name = "pluPickStockID";
            this.pluPickStockID.ReadOnly = false;
            this.pluPickStockID.Size = new System.Drawing.Size(228, 21);
            this.pluPickStockID.SubRecordField = "";
            this.pluPickStockID.TabIndex = 0;
            this.pluPickStockID.TextCodeReadOnly = true;
            this.pluPickStockID.TextReadOnly = true;
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new System.Drawing.Point(8, 7);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(29, 12);
            this.lblStock.TabIndex = 363;
            this.lblStock.Text = "仓库";
            // 
            // lblCurQty
            // 
            this.lblCurQty.AutoSize = true;
            this.lblCurQty.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCurQty.ForeColor = System.Drawing.Color.DarkRed;
            this.lblCurQty.Location = new System.Drawing.Point(201, 33);
            this.lblCurQty.Name = "lblCurQty";
            this.lblCurQty.Size = new System.Drawing.Size(110, 16);
            this.lblCurQty.TabIndex = 359;
            this.lblCurQty.Text = "本次未分配：";
            this.lblCurQty.Visible = false;
            // 
            // txtLocatePicker
            // 
            this.txtLocatePicker.Location = new System.Drawing.Point(63, 30);
            this.txtLocatePicker.Name = "txtLocatePicker";
            this.txtLocatePicker.Size = new System.Drawing.Size(228, 21);
            this.txtLocatePicker.TabIndex = 1;
            // 
            // lblLocatePicker
            // 
            this.lblLocatePicker.AutoSize = true;
            this.lblLocatePicker.Location = new System.Drawing.Point(6, 34);
            this.lblLocatePicker.Name = "lblLocatePicker";
            this.lblLocatePicker.Size = new System.Drawing.Size(53, 12);
            this.lblLocatePicker.TabIndex = 4;
            this.lblLocatePicker.Text = "职员定位";
            // 
            // grdPickJob
            // 
            this.grdPickJob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdPickJob.Location = new System.Drawing.Point(0, 74);
            this.grdPickJob.MainView = this.gvPickJob;
            this.grdPickJob.Name = "grdPickJob";
            this.grdPickJob.Size = new System.Drawing.Size(576, 390);
            this.grdPickJob.TabIndex = 1;
            this.grdPickJob.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPickJob});
            // 
            // gvPickJob
            // 
            this.gvPickJob.GridControl = this.grdPickJob;
            this.gvPickJob.Name = "gvPickJob";
            this.gvPickJob.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvPickJob.OptionsView.ShowAutoFilterRow = true;
            // 
            // pnlLeftTop
            // 
            this.pnlLeftTop.Controls.Add(this.lnkSubArea);
            this.pnlLeftTop.Controls.Add(this.gluSubAreaID);
            this.pnlLeftTop.Controls.Add(this.gluSourceBillNo);
            this.pnlLeftTop.Controls.Add(this.lnkSourceBillNo);
            this.pnlLeftTop.Controls.Add(this.lnkPassway);
            this.pnlLeftTop.Controls.Add(this.gluPasswayID);
            this.pnlLeftTop.Controls.Add(this.BtnCancel);
            this.pnlLeftTop.Controls.Add(this.BtnFSelectAll);
            this.pnlLeftTop.Controls.Add(this.BtnSelect);
            this.pnlLeftTop.Controls.Add(this.BtnFInverse);
            this.pnlLeftTop.Controls.Add(this.BtnFUnSelect);
            this.pnlLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLeftTop.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftTop.Name = "pnlLeftTop";
            this.pnlLeftTop.Size = new System.Drawing.Size(576, 74);
            this.pnlLeftTop.TabIndex = 2;
            // 
            // lnkSubArea
            // 
            this.lnkSubArea.AutoSize = true;
            this.lnkSubArea.Location = new System.Drawing.Point(10, 41);
            this.lnkSubArea.Name = "lnkSubArea";
            this.lnkSubArea.Size = new System.Drawing.Size(29, 12);
            this.lnkSubArea.TabIndex = 6;
            this.lnkSubArea.TabStop = true;
            this.lnkSubArea.Text = "分区";
            // 
            // gluSubAreaID
            // 
            this.gluSubAreaID.EditValue = "";
            this.gluSubAreaID.Location = new System.Drawing.Point(47, 36);
            this.gluSubAreaID.Name = "gluSubAreaID";
            this.gluSubAreaID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluSubAreaID.Properties.DisplayMember = "UserName";
            this.gluSubAreaID.Properties.NullText = "";
            this.gluSubAreaID.Properties.ValueMember = "UserID";
            this.gluSubAreaID.Properties.View = this.gridView2;
            this.gluSubAreaID.Size = new System.Drawing.Size(105, 21);
            this.gluSubAreaID.TabIndex = 5;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowAutoFilterRow = true;
            this.gridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gluSourceBillNo
            // 
            this.gluSourceBillNo.EditValue = "";
            this.gluSourceBillNo.Location = new System.Drawing.Point(393, 36);
            this.gluSourceBillNo.Name = "gluSourceBillNo";
            this.gluSourceBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluSourceBillNo.Properties.DisplayMember = "UserName";
            this.gluSourceBillNo.Properties.NullText = "";
            this.gluSourceBillNo.Properties.ValueMember = "UserID";
            this.gluSourceBillNo.Properties.View = this.gridView1;
            this.gluSourceBillNo.Size = new System.Drawing.Size(167, 21);
            this.gluSourceBillNo.TabIndex = 9;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // lnkSourceBillNo
            // 
            this.lnkSourceBillNo.AutoSize = true;
            this.lnkSourceBillNo.Location = new System.Drawing.Point(323, 41);
            this.lnkSourceBillNo.Name = "lnkSourceBillNo";
            this.lnkSourceBillNo.Size = new System.Drawing.Size(53, 12);
            this.lnkSourceBillNo.TabIndex = 10;
            this.lnkSourceBillNo.TabStop = true;
            this.lnkSourceBillNo.Text = "来源单号";
            // 
            // lnkPassway
            // 
            this.lnkPassway.AutoSize = true;
            this.lnkPassway.Location = new System.Drawing.Point(167, 41);
            this.lnkPassway.Name = "lnkPassway";
            this.lnkPassway.Size = new System.Drawing.Size(29, 12);
            this.lnkPassway.TabIndex = 8;
            this.lnkPassway.TabStop = true;
            this.lnkPassway.Text = "通道";
            // 
            // gluPasswayID
            // 
            this.gluPasswayID.EditValue = "";
            this.gluPasswayID.Location = new System.Drawing.Point(209, 36);
            this.gluPasswayID.Name = "gluPasswayID";
            this.gluPasswayID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluPasswayID.Properties.DisplayMember = "UserName";
            this.gluPasswayID.Properties.NullText = "";
            this.gluPasswayID.Properties.ValueMember = "UserID";
            this.gluPasswayID.Properties.View = this.gridView7;
            this.gluPasswayID.Size = new System.Drawing.Size(105, 21);
            this.gluPasswayID.TabIndex = 7;
            // 
            // gridView7
            // 
            this.gridView7.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView7.Name = "gridView7";
            this.gridView7.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView7.OptionsView.ShowAutoFilterRow = true;
            this.gridView7.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView7.OptionsView.ShowGroupPanel = false;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(298, 7);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(53, 23);
            this.BtnCancel.TabIndex = 4;
            this.BtnCancel.Text = "取消";
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnFSelectAll
            // 
            this.BtnFSelectAll.ImageIndex = 55;
            this.BtnFSelectAll.ImageList = this.imageList2;
            this.BtnFSelectAll.Location = new System.Drawing.Point(8, 7);
            this.BtnFSelectAll.Name = "BtnFSelectAll";
            this.BtnFSelectAll.Size = new System.Drawing.Size(67, 23);
            this.BtnFSelectAll.TabIndex = 0;
            this.BtnFSelectAll.Text = "全选";
            this.BtnFSelectAll.Click += new System.EventHandler(this.BtnFSelectAll_Click);
            // 
            // BtnSelect
            // 
            this.BtnSelect.Location = new System.Drawing.Point(236, 7);
            this.BtnSelect.Name = "BtnSelect";
            this.BtnSelect.Size = new System.Drawing.Size(53, 23);
            this.BtnSelect.TabIndex = 3;
            this.BtnSelect.Text = "选择";
            this.BtnSelect.Click += new System.EventHandler(this.BtnSelect_Click);
            // 
            // BtnFInverse
            // 
            this.BtnFInverse.ImageIndex = 56;
            this.BtnFInverse.ImageList = this.imageList2;
            this.BtnFInverse.Location = new System.Drawing.Point(80, 7);
            this.BtnFInverse.Name = "BtnFInverse";
            this.BtnFInverse.Size = new System.Drawing.Size(67, 23);
            this.BtnFInverse.TabIndex = 1;
            this.BtnFInverse.Text = "反选";
            this.BtnFInverse.Click += new System.EventHandler(this.BtnFInverse_Click);
            // 
            // BtnFUnSelect
            // 
            this.BtnFUnSelect.ImageIndex = 57;
            this.BtnFUnSelect.ImageList = this.imageList2;
            this.BtnFUnSelect.Location = new System.Drawing.Point(152, 7);
            this.BtnFUnSelect.Name = "BtnFUnSelect";
            this.BtnFUnSelect.Size = new System.Drawing.Size(67, 23);
            this.BtnFUnSelect.TabIndex = 2;
            this.BtnFUnSelect.Text = "全消";
            this.BtnFUnSelect.Click += new System.EventHandler(this.BtnFUnSelect_Click);
            // 
            // grdCheckBillList
            // 
            this.grdCheckBillList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCheckBillList.Location = new System.Drawing.Point(0, 88);
            this.grdCheckBillList.MainView = this.gvCheckBillList;
            this.grdCheckBillList.Name = "grdCheckBillList";
            this.grdCheckBillList.Size = new System.Drawing.Size(893, 376);
            this.grdCheckBillList.TabIndex = 6;
            this.grdCheckBillList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCheckBillList});
            // 
            // gvCheckBillList
            // 
            this.gvCheckBillList.GridControl = this.grdCheckBillList;
            this.gvCheckBillList.Name = "gvCheckBillList";
            // 
            // ucProjectCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucProjectCheck";
            this.Controls.SetChildIndex(this.pnlDown, 0);
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.pnlDown.ResumeLayout(false);
            this.pnlBottomLeft.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlCheckSearch.ResumeLayout(false);
            this.pnlCheckSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdoCheckBound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoCheckType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNof.Properties)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCenter)).EndInit();
            this.splitCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPerson)).EndInit();
            this.splitPerson.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCheckBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCheckBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdStorerDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStorerDetail)).EndInit();
            this.pnlLastTop.ResumeLayout(false);
            this.pnlLastTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNo.Properties)).EndInit();
            this.pnlInPersonTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitTow)).EndInit();
            this.splitTow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPicker)).EndInit();
            this.pnlSelectPicker.ResumeLayout(false);
            this.pnlSelectPicker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocatePicker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPickJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickJob)).EndInit();
            this.pnlLeftTop.ResumeLayout(false);
            this.pnlLeftTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluSubAreaID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluPasswayID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCheckBillList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCheckBillList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.XtraScrollableControl pnlCheckSearch;
        private DevExpress.XtraTab.XtraTabPage tabPage3;
        private DevExpress.XtraEditors.XtraScrollableControl pnlInPersonTop;
        private HK.Controls.PopupLookUpEdit pluStockID;
        private System.Windows.Forms.Label lbl_StockName;
        private DevExpress.XtraEditors.SimpleButton BtnRefreshBill;
        private DevExpress.XtraEditors.DateEdit dteBillDateS;
        private DevExpress.XtraEditors.DateEdit dteCheckDateE;
        private System.Windows.Forms.Label lblCheckDate;
        private DevExpress.XtraEditors.DateEdit dteCheckDateS;
        private DevExpress.XtraEditors.DateEdit dteBillDateE;
        private System.Windows.Forms.Label lblBillDate;
        private System.Windows.Forms.Label lblBillNo;
        private DevExpress.XtraEditors.TextEdit txtBillNof;
        private DevExpress.XtraGrid.GridControl grdCheckBillList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCheckBillList;
        private DevExpress.XtraEditors.SplitContainerControl splitTow;
        private DevExpress.XtraGrid.GridControl grdPicker;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPicker;
        private DevExpress.XtraEditors.XtraScrollableControl pnlSelectPicker;
        private System.Windows.Forms.Label lblCurQty;
        private DevExpress.XtraEditors.TextEdit txtLocatePicker;
        private System.Windows.Forms.Label lblLocatePicker;
        private DevExpress.XtraGrid.GridControl grdPickJob;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPickJob;
        private DevExpress.XtraEditors.XtraScrollableControl pnlLeftTop;
        private DevExpress.XtraEditors.SimpleButton BtnCancel;
        private DevExpress.XtraEditors.SimpleButton BtnFSelectAll;
        private DevExpress.XtraEditors.SimpleButton BtnSelect;
        private DevExpress.XtraEditors.SimpleButton BtnFInverse;
        private DevExpress.XtraEditors.SimpleButton BtnFUnSelect;
        private DevExpress.XtraEditors.SplitContainerControl splitCenter;
        private DevExpress.XtraEditors.SplitContainerControl splitPerson;
        private DevExpress.XtraGrid.GridControl grdCheckBill;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCheckBill;
        private DevExpress.XtraGrid.GridControl grdStorerDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStorerDetail;
        private DevExpress.XtraEditors.XtraScrollableControl pnlLastTop;
        private DevExpress.XtraEditors.TextEdit txtBillNo;
        private System.Windows.Forms.Label lblWaveNo;
        private DevExpress.XtraEditors.RadioGroup rdoCheckType;
        private DevExpress.XtraEditors.RadioGroup rdoCheckBound;
        private System.Windows.Forms.LinkLabel lnkSubArea;
        private DevExpress.XtraEditors.GridLookUpEdit gluSubAreaID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.GridLookUpEdit gluSourceBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.LinkLabel lnkSourceBillNo;
        private System.Windows.Forms.LinkLabel lnkPassway;
        private DevExpress.XtraEditors.GridLookUpEdit gluPasswayID;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private HK.Controls.PopupLookUpEdit pluPickStockID;
        private System.Windows.Forms.Label lblStock;
    }
}
