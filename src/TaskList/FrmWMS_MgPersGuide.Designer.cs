using System.Windows.Forms;
using System.ComponentModel;
using CommonCls;
using FrmPUB;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars;

namespace FrmWMS.TaskList
{
    partial class FrmWMS_MgPersGuide
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MgPersGuide));
            this.lblBillNo = new System.Windows.Forms.Label();
            this.txtBillNof = new DevExpress.XtraEditors.TextEdit();
            this.dteTaskDateS = new DevExpress.XtraEditors.DateEdit();
            this.dteTaskDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblTaskDate = new System.Windows.Forms.Label();
            this.lueTaskStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.lblTaskStatus = new System.Windows.Forms.Label();
            this.lueProjectType = new DevExpress.XtraEditors.LookUpEdit();
            this.lblProjectType = new System.Windows.Forms.Label();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.splitInTask = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdClassify = new DevExpress.XtraGrid.GridControl();
            this.gvClassify = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitterRecAndCla = new DevExpress.XtraEditors.SplitterControl();
            this.grdReceipt = new DevExpress.XtraGrid.GridControl();
            this.gvReceipt = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitterIn = new DevExpress.XtraEditors.SplitterControl();
            this.grdIn = new DevExpress.XtraGrid.GridControl();
            this.gvIn = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.splitOutTask = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdSowing = new DevExpress.XtraGrid.GridControl();
            this.gvSowing = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitterPKAndSow = new DevExpress.XtraEditors.SplitterControl();
            this.grdPickOut = new DevExpress.XtraGrid.GridControl();
            this.gvPickOut = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdRecheck = new DevExpress.XtraGrid.GridControl();
            this.gvRecheck = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.splitCheck = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdCheck = new DevExpress.XtraGrid.GridControl();
            this.gvCheck = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdAdjustStock = new DevExpress.XtraGrid.GridControl();
            this.gvAdjustStock = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdTaskMaster = new DevExpress.XtraGrid.GridControl();
            this.gvTaskMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TabControlList = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageList = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageDetail = new DevExpress.XtraTab.XtraTabPage();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.lblStock = new System.Windows.Forms.Label();
            this.pluInVendCustID = new HK.Controls.PopupLookUpEdit();
            this.lblVendCust = new System.Windows.Forms.Label();
            this.pluInOutStock = new HK.Controls.PopupLookUpEdit();
            this.lbloutstock = new System.Windows.Forms.Label();
            this.txtSourceBillno = new DevExpress.XtraEditors.TextEdit();
            this.lblSourceBillno = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTaskStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProjectType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitInTask)).BeginInit();
            this.splitInTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdClassify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvClassify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIn)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitOutTask)).BeginInit();
            this.splitOutTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSowing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSowing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPickOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRecheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecheck)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCheck)).BeginInit();
            this.splitCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCheck)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdjustStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdjustStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTaskMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaskMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControlList)).BeginInit();
            this.TabControlList.SuspendLayout();
            this.tabPageList.SuspendLayout();
            this.tabPageDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceBillno.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // HKToolImageList
            // 
            this.HKToolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("HKToolImageList.ImageStream")));
            this.HKToolImageList.Images.SetKeyName(0, "返回.png");
            this.HKToolImageList.Images.SetKeyName(1, "首笔.png");
            this.HKToolImageList.Images.SetKeyName(2, "上笔.png");
            this.HKToolImageList.Images.SetKeyName(3, "下笔.png");
            this.HKToolImageList.Images.SetKeyName(4, "末笔.png");
            this.HKToolImageList.Images.SetKeyName(5, "定位.png");
            this.HKToolImageList.Images.SetKeyName(6, "查询.png");
            this.HKToolImageList.Images.SetKeyName(7, "刷新.png");
            this.HKToolImageList.Images.SetKeyName(8, "打印.png");
            this.HKToolImageList.Images.SetKeyName(9, "导出.png");
            this.HKToolImageList.Images.SetKeyName(10, "新增.png");
            this.HKToolImageList.Images.SetKeyName(11, "修改.png");
            this.HKToolImageList.Images.SetKeyName(12, "复制.png");
            this.HKToolImageList.Images.SetKeyName(13, "删除.png");
            this.HKToolImageList.Images.SetKeyName(14, "保存到数据库.png");
            this.HKToolImageList.Images.SetKeyName(15, "取消.png");
            this.HKToolImageList.Images.SetKeyName(16, "审核.png");
            this.HKToolImageList.Images.SetKeyName(17, "帮助.png");
            this.HKToolImageList.Images.SetKeyName(18, "统一货币类.ico");
            this.HKToolImageList.Images.SetKeyName(19, "锁定.ico");
            this.HKToolImageList.Images.SetKeyName(20, "调入.png");
            this.HKToolImageList.Images.SetKeyName(21, "保存文件.png");
            this.HKToolImageList.Images.SetKeyName(22, "变更.png");
            this.HKToolImageList.Images.SetKeyName(23, "导入.jpg");
            this.HKToolImageList.Images.SetKeyName(24, "反审核.png");
            this.HKToolImageList.Images.SetKeyName(25, "分析.png");
            this.HKToolImageList.Images.SetKeyName(26, "设置.png");
            this.HKToolImageList.Images.SetKeyName(27, "属性.png");
            this.HKToolImageList.Images.SetKeyName(28, "是.png");
            this.HKToolImageList.Images.SetKeyName(29, "否.png");
            this.HKToolImageList.Images.SetKeyName(30, "作废.png");
            this.HKToolImageList.Images.SetKeyName(31, "终止.png");
            this.HKToolImageList.Images.SetKeyName(32, "预览.png");
            this.HKToolImageList.Images.SetKeyName(33, "变更.png");
            this.HKToolImageList.Images.SetKeyName(34, "续签.png");
            this.HKToolImageList.Images.SetKeyName(35, "签回.png");
            this.HKToolImageList.Images.SetKeyName(36, "分析.png");
            this.HKToolImageList.Images.SetKeyName(37, "文档.png");
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.TabControlList);
            this.pnlMaster.Location = new System.Drawing.Point(0, 140);
            this.pnlMaster.Size = new System.Drawing.Size(1024, 405);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txtSourceBillno);
            this.pnlTop.Controls.Add(this.lblSourceBillno);
            this.pnlTop.Controls.Add(this.pluInOutStock);
            this.pnlTop.Controls.Add(this.lbloutstock);
            this.pnlTop.Controls.Add(this.pluInVendCustID);
            this.pnlTop.Controls.Add(this.lblVendCust);
            this.pnlTop.Controls.Add(this.pluStockID);
            this.pnlTop.Controls.Add(this.lblStock);
            this.pnlTop.Controls.Add(this.lblBillNo);
            this.pnlTop.Controls.Add(this.txtBillNof);
            this.pnlTop.Controls.Add(this.dteTaskDateS);
            this.pnlTop.Controls.Add(this.dteTaskDateE);
            this.pnlTop.Controls.Add(this.lblTaskDate);
            this.pnlTop.Controls.Add(this.lueTaskStatus);
            this.pnlTop.Controls.Add(this.lblTaskStatus);
            this.pnlTop.Controls.Add(this.lueProjectType);
            this.pnlTop.Controls.Add(this.lblProjectType);
            this.pnlTop.Location = new System.Drawing.Point(0, 57);
            this.pnlTop.Size = new System.Drawing.Size(1024, 83);
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblBillNo.Location = new System.Drawing.Point(296, 36);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Size = new System.Drawing.Size(41, 12);
            this.lblBillNo.TabIndex = 204;
            this.lblBillNo.Text = "波次号";
            // 
            // txtBillNof
            // 
            this.txtBillNof.Location = new System.Drawing.Point(365, 32);
            this.txtBillNof.Name = "txtBillNof";
            this.txtBillNof.Size = new System.Drawing.Size(155, 21);
            this.txtBillNof.TabIndex = 5;
            // 
            // dteTaskDateS
            // 
            this.dteTaskDateS.EditValue = null;
            this.dteTaskDateS.Location = new System.Drawing.Point(608, 8);
            this.dteTaskDateS.Name = "dteTaskDateS";
            this.dteTaskDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTaskDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteTaskDateS.Size = new System.Drawing.Size(90, 21);
            this.dteTaskDateS.TabIndex = 2;
            // 
            // dteTaskDateE
            // 
            this.dteTaskDateE.EditValue = null;
            this.dteTaskDateE.Location = new System.Drawing.Point(698, 8);
            this.dteTaskDateE.Name = "dteTaskDateE";
            this.dteTaskDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTaskDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteTaskDateE.Size = new System.Drawing.Size(90, 21);
            this.dteTaskDateE.TabIndex = 3;
            // 
            // lblTaskDate
            // 
            this.lblTaskDate.AutoSize = true;
            this.lblTaskDate.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskDate.Location = new System.Drawing.Point(544, 12);
            this.lblTaskDate.Name = "lblTaskDate";
            this.lblTaskDate.Size = new System.Drawing.Size(53, 12);
            this.lblTaskDate.TabIndex = 203;
            this.lblTaskDate.Text = "任务日期";
            // 
            // lueTaskStatus
            // 
            this.lueTaskStatus.Location = new System.Drawing.Point(365, 7);
            this.lueTaskStatus.Name = "lueTaskStatus";
            this.lueTaskStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTaskStatus.Properties.NullText = "";
            this.lueTaskStatus.Properties.ShowFooter = false;
            this.lueTaskStatus.Properties.ShowHeader = false;
            this.lueTaskStatus.Size = new System.Drawing.Size(155, 21);
            this.lueTaskStatus.TabIndex = 1;
            this.lueTaskStatus.Tag = "";
            // 
            // lblTaskStatus
            // 
            this.lblTaskStatus.AutoSize = true;
            this.lblTaskStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskStatus.Location = new System.Drawing.Point(296, 10);
            this.lblTaskStatus.Name = "lblTaskStatus";
            this.lblTaskStatus.Size = new System.Drawing.Size(53, 12);
            this.lblTaskStatus.TabIndex = 202;
            this.lblTaskStatus.Text = "任务状态";
            // 
            // lueProjectType
            // 
            this.lueProjectType.Location = new System.Drawing.Point(91, 4);
            this.lueProjectType.Name = "lueProjectType";
            this.lueProjectType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueProjectType.Properties.NullText = "";
            this.lueProjectType.Properties.ShowFooter = false;
            this.lueProjectType.Properties.ShowHeader = false;
            this.lueProjectType.Size = new System.Drawing.Size(187, 21);
            this.lueProjectType.TabIndex = 0;
            this.lueProjectType.Tag = "";
            // 
            // lblProjectType
            // 
            this.lblProjectType.AutoSize = true;
            this.lblProjectType.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectType.Location = new System.Drawing.Point(20, 10);
            this.lblProjectType.Name = "lblProjectType";
            this.lblProjectType.Size = new System.Drawing.Size(53, 12);
            this.lblProjectType.TabIndex = 201;
            this.lblProjectType.Text = "方案类型";
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPage1;
            this.tabControl.Size = new System.Drawing.Size(1017, 329);
            this.tabControl.TabIndex = 1;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage1,
            this.tabPage2,
            this.tabPage3,
            this.tabPage4});
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitInTask);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1010, 299);
            this.tabPage1.Text = "入库任务信息";
            // 
            // splitInTask
            // 
            this.splitInTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitInTask.Horizontal = false;
            this.splitInTask.Location = new System.Drawing.Point(0, 0);
            this.splitInTask.Name = "splitInTask";
            this.splitInTask.Panel1.Controls.Add(this.grdClassify);
            this.splitInTask.Panel1.Controls.Add(this.splitterRecAndCla);
            this.splitInTask.Panel1.Controls.Add(this.grdReceipt);
            this.splitInTask.Panel1.Text = "Panel1";
            this.splitInTask.Panel2.Controls.Add(this.splitterIn);
            this.splitInTask.Panel2.Controls.Add(this.grdIn);
            this.splitInTask.Panel2.Text = "Panel2";
            this.splitInTask.Size = new System.Drawing.Size(1010, 299);
            this.splitInTask.SplitterPosition = 226;
            this.splitInTask.TabIndex = 18;
            this.splitInTask.Text = "splitContainerControl2";
            // 
            // grdClassify
            // 
            this.grdClassify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdClassify.Location = new System.Drawing.Point(432, 0);
            this.grdClassify.MainView = this.gvClassify;
            this.grdClassify.Name = "grdClassify";
            this.grdClassify.Size = new System.Drawing.Size(578, 226);
            this.grdClassify.TabIndex = 17;
            this.grdClassify.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvClassify});
            // 
            // gvClassify
            // 
            this.gvClassify.GridControl = this.grdClassify;
            this.gvClassify.Name = "gvClassify";
            // 
            // splitterRecAndCla
            // 
            this.splitterRecAndCla.Location = new System.Drawing.Point(426, 0);
            this.splitterRecAndCla.Name = "splitterRecAndCla";
            this.splitterRecAndCla.Size = new System.Drawing.Size(6, 226);
            this.splitterRecAndCla.TabIndex = 17;
            this.splitterRecAndCla.TabStop = false;
            // 
            // grdReceipt
            // 
            this.grdReceipt.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdReceipt.Location = new System.Drawing.Point(0, 0);
            this.grdReceipt.MainView = this.gvReceipt;
            this.grdReceipt.Name = "grdReceipt";
            this.grdReceipt.Size = new System.Drawing.Size(426, 226);
            this.grdReceipt.TabIndex = 14;
            this.grdReceipt.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReceipt});
            // 
            // gvReceipt
            // 
            this.gvReceipt.GridControl = this.grdReceipt;
            this.gvReceipt.Name = "gvReceipt";
            // 
            // splitterIn
            // 
            this.splitterIn.Location = new System.Drawing.Point(420, 0);
            this.splitterIn.Name = "splitterIn";
            this.splitterIn.Size = new System.Drawing.Size(6, 67);
            this.splitterIn.TabIndex = 20;
            this.splitterIn.TabStop = false;
            // 
            // grdIn
            // 
            this.grdIn.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdIn.Location = new System.Drawing.Point(0, 0);
            this.grdIn.MainView = this.gvIn;
            this.grdIn.Name = "grdIn";
            this.grdIn.Size = new System.Drawing.Size(420, 67);
            this.grdIn.TabIndex = 19;
            this.grdIn.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvIn});
            // 
            // gvIn
            // 
            this.gvIn.GridControl = this.grdIn;
            this.gvIn.Name = "gvIn";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitOutTask);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1010, 299);
            this.tabPage2.Text = "出库任务信息";
            // 
            // splitOutTask
            // 
            this.splitOutTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitOutTask.Horizontal = false;
            this.splitOutTask.Location = new System.Drawing.Point(0, 0);
            this.splitOutTask.Name = "splitOutTask";
            this.splitOutTask.Panel1.Controls.Add(this.grdSowing);
            this.splitOutTask.Panel1.Controls.Add(this.splitterPKAndSow);
            this.splitOutTask.Panel1.Controls.Add(this.grdPickOut);
            this.splitOutTask.Panel1.Text = "Panel1";
            this.splitOutTask.Panel2.Controls.Add(this.grdRecheck);
            this.splitOutTask.Panel2.Text = "Panel2";
            this.splitOutTask.Size = new System.Drawing.Size(1010, 299);
            this.splitOutTask.SplitterPosition = 229;
            this.splitOutTask.TabIndex = 0;
            this.splitOutTask.Text = "splitContainerControl2";
            // 
            // grdSowing
            // 
            this.grdSowing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSowing.Location = new System.Drawing.Point(780, 0);
            this.grdSowing.MainView = this.gvSowing;
            this.grdSowing.Name = "grdSowing";
            this.grdSowing.Size = new System.Drawing.Size(230, 229);
            this.grdSowing.TabIndex = 17;
            this.grdSowing.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSowing});
            // 
            // gvSowing
            // 
            this.gvSowing.GridControl = this.grdSowing;
            this.gvSowing.Name = "gvSowing";
            // 
            // splitterPKAndSow
            // 
            this.splitterPKAndSow.Location = new System.Drawing.Point(774, 0);
            this.splitterPKAndSow.Name = "splitterPKAndSow";
            this.splitterPKAndSow.Size = new System.Drawing.Size(6, 229);
            this.splitterPKAndSow.TabIndex = 16;
            this.splitterPKAndSow.TabStop = false;
            // 
            // grdPickOut
            // 
            this.grdPickOut.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdPickOut.Location = new System.Drawing.Point(0, 0);
            this.grdPickOut.MainView = this.gvPickOut;
            this.grdPickOut.Name = "grdPickOut";
            this.grdPickOut.Size = new System.Drawing.Size(774, 229);
            this.grdPickOut.TabIndex = 15;
            this.grdPickOut.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPickOut});
            // 
            // gvPickOut
            // 
            this.gvPickOut.GridControl = this.grdPickOut;
            this.gvPickOut.Name = "gvPickOut";
            // 
            // grdRecheck
            // 
            this.grdRecheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRecheck.Location = new System.Drawing.Point(0, 0);
            this.grdRecheck.MainView = this.gvRecheck;
            this.grdRecheck.Name = "grdRecheck";
            this.grdRecheck.Size = new System.Drawing.Size(1010, 64);
            this.grdRecheck.TabIndex = 17;
            this.grdRecheck.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRecheck});
            // 
            // gvRecheck
            // 
            this.gvRecheck.GridControl = this.grdRecheck;
            this.gvRecheck.Name = "gvRecheck";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.splitCheck);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1010, 299);
            this.tabPage3.Text = "盘调任务信息";
            // 
            // splitCheck
            // 
            this.splitCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCheck.Horizontal = false;
            this.splitCheck.Location = new System.Drawing.Point(0, 0);
            this.splitCheck.Name = "splitCheck";
            this.splitCheck.Panel1.Controls.Add(this.grdCheck);
            this.splitCheck.Panel1.Text = "Panel1";
            this.splitCheck.Panel2.Text = "Panel2";
            this.splitCheck.Size = new System.Drawing.Size(1010, 299);
            this.splitCheck.SplitterPosition = 219;
            this.splitCheck.TabIndex = 1;
            this.splitCheck.Text = "splitContainerControl1";
            // 
            // grdCheck
            // 
            this.grdCheck.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdCheck.Location = new System.Drawing.Point(0, 0);
            this.grdCheck.MainView = this.gvCheck;
            this.grdCheck.Name = "grdCheck";
            this.grdCheck.Size = new System.Drawing.Size(418, 219);
            this.grdCheck.TabIndex = 16;
            this.grdCheck.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCheck});
            // 
            // gvCheck
            // 
            this.gvCheck.GridControl = this.grdCheck;
            this.gvCheck.Name = "gvCheck";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.splitContainerControl1);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1010, 299);
            this.tabPage4.Text = "跨调任务信息";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.grdAdjustStock);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            this.splitContainerControl1.Size = new System.Drawing.Size(1010, 299);
            this.splitContainerControl1.SplitterPosition = 219;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // grdAdjustStock
            // 
            this.grdAdjustStock.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdAdjustStock.Location = new System.Drawing.Point(0, 0);
            this.grdAdjustStock.MainView = this.gvAdjustStock;
            this.grdAdjustStock.Name = "grdAdjustStock";
            this.grdAdjustStock.Size = new System.Drawing.Size(418, 299);
            this.grdAdjustStock.TabIndex = 16;
            this.grdAdjustStock.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAdjustStock,
            this.gridView3});
            // 
            // gvAdjustStock
            // 
            this.gvAdjustStock.GridControl = this.grdAdjustStock;
            this.gvAdjustStock.Name = "gvAdjustStock";
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.grdAdjustStock;
            this.gridView3.Name = "gridView3";
            // 
            // grdTaskMaster
            // 
            this.grdTaskMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTaskMaster.Location = new System.Drawing.Point(0, 0);
            this.grdTaskMaster.MainView = this.gvTaskMaster;
            this.grdTaskMaster.Name = "grdTaskMaster";
            this.grdTaskMaster.Size = new System.Drawing.Size(1017, 375);
            this.grdTaskMaster.TabIndex = 12;
            this.grdTaskMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTaskMaster});
            // 
            // gvTaskMaster
            // 
            this.gvTaskMaster.GridControl = this.grdTaskMaster;
            this.gvTaskMaster.Name = "gvTaskMaster";
            // 
            // TabControlList
            // 
            this.TabControlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlList.Location = new System.Drawing.Point(0, 0);
            this.TabControlList.Name = "TabControlList";
            this.TabControlList.SelectedTabPage = this.tabPageList;
            this.TabControlList.Size = new System.Drawing.Size(1024, 405);
            this.TabControlList.TabIndex = 13;
            this.TabControlList.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageList,
            this.tabPageDetail});
            // 
            // tabPageList
            // 
            this.tabPageList.Controls.Add(this.grdTaskMaster);
            this.tabPageList.Name = "tabPageList";
            this.tabPageList.Size = new System.Drawing.Size(1017, 375);
            this.tabPageList.Text = "数据列表";
            // 
            // tabPageDetail
            // 
            this.tabPageDetail.Controls.Add(this.tabControl);
            this.tabPageDetail.Name = "tabPageDetail";
            this.tabPageDetail.Size = new System.Drawing.Size(1017, 329);
            this.tabPageDetail.Text = "详细资料";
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
            this.pluStockID.Location = new System.Drawing.Point(91, 29);
            this.pluStockID.MoreSelect = false;
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.ReadOnly = false;
            this.pluStockID.RootTitle = "tree_root";
            this.pluStockID.Size = new System.Drawing.Size(187, 21);
            this.pluStockID.SubRecordField = "";
            this.pluStockID.TabIndex = 4;
            this.pluStockID.TextCodeReadOnly = true;
            this.pluStockID.TextReadOnly = true;
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new System.Drawing.Point(20, 36);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(29, 12);
            this.lblStock.TabIndex = 206;
            this.lblStock.Text = "仓库";
            // 
            // pluInVendCustID
            // 
            this.pluInVendCustID.BindCodeField = "";
            this.pluInVendCustID.CodeFieldWidth = 0;
            this.pluInVendCustID.ControlSelectType = "0";
            this.pluInVendCustID.DataSource = null;
            this.pluInVendCustID.DetailField = "";
            this.pluInVendCustID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluInVendCustID.FilterCondition = "";
            this.pluInVendCustID.Location = new System.Drawing.Point(608, 32);
            this.pluInVendCustID.MoreSelect = false;
            this.pluInVendCustID.Name = "pluInVendCustID";
            this.pluInVendCustID.ReadOnly = false;
            this.pluInVendCustID.RootTitle = "tree_root";
            this.pluInVendCustID.ShowCodeField = false;
            this.pluInVendCustID.Size = new System.Drawing.Size(180, 21);
            this.pluInVendCustID.SubRecordField = "";
            this.pluInVendCustID.TabIndex = 486;
            this.pluInVendCustID.TextCodeReadOnly = true;
            this.pluInVendCustID.TextReadOnly = true;
            // 
            // lblVendCust
            // 
            this.lblVendCust.AutoSize = true;
            this.lblVendCust.BackColor = System.Drawing.Color.Transparent;
            this.lblVendCust.ForeColor = System.Drawing.Color.Black;
            this.lblVendCust.Location = new System.Drawing.Point(544, 36);
            this.lblVendCust.Name = "lblVendCust";
            this.lblVendCust.Size = new System.Drawing.Size(53, 12);
            this.lblVendCust.TabIndex = 487;
            this.lblVendCust.Text = "往来单位";
            // 
            // pluInOutStock
            // 
            this.pluInOutStock.BindCodeField = "";
            this.pluInOutStock.CodeFieldWidth = 0;
            this.pluInOutStock.ControlSelectType = "0";
            this.pluInOutStock.DataSource = null;
            this.pluInOutStock.DetailField = "";
            this.pluInOutStock.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluInOutStock.FilterCondition = "";
            this.pluInOutStock.Location = new System.Drawing.Point(91, 54);
            this.pluInOutStock.MoreSelect = false;
            this.pluInOutStock.Name = "pluInOutStock";
            this.pluInOutStock.ReadOnly = false;
            this.pluInOutStock.RootTitle = "tree_root";
            this.pluInOutStock.ShowCodeField = false;
            this.pluInOutStock.Size = new System.Drawing.Size(187, 21);
            this.pluInOutStock.SubRecordField = "";
            this.pluInOutStock.TabIndex = 488;
            this.pluInOutStock.TextCodeReadOnly = true;
            this.pluInOutStock.TextReadOnly = true;
            // 
            // lbloutstock
            // 
            this.lbloutstock.AutoSize = true;
            this.lbloutstock.BackColor = System.Drawing.Color.Transparent;
            this.lbloutstock.ForeColor = System.Drawing.Color.Black;
            this.lbloutstock.Location = new System.Drawing.Point(20, 59);
            this.lbloutstock.Name = "lbloutstock";
            this.lbloutstock.Size = new System.Drawing.Size(65, 12);
            this.lbloutstock.TabIndex = 489;
            this.lbloutstock.Text = "出入库仓库";
            // 
            // txtSourceBillno
            // 
            this.txtSourceBillno.Location = new System.Drawing.Point(365, 56);
            this.txtSourceBillno.MenuManager = this.barManager1;
            this.txtSourceBillno.Name = "txtSourceBillno";
            this.txtSourceBillno.Size = new System.Drawing.Size(155, 21);
            this.txtSourceBillno.TabIndex = 491;
            // 
            // lblSourceBillno
            // 
            this.lblSourceBillno.AutoSize = true;
            this.lblSourceBillno.Location = new System.Drawing.Point(296, 60);
            this.lblSourceBillno.Name = "lblSourceBillno";
            this.lblSourceBillno.Size = new System.Drawing.Size(53, 12);
            this.lblSourceBillno.TabIndex = 490;
            this.lblSourceBillno.Text = "来源单号";
            // 
            // FrmWMS_MgPersGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 545);
            this.Name = "FrmWMS_MgPersGuide";
            this.Text = "FrmWMS_MgPersGuide";
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTaskStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueProjectType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitInTask)).EndInit();
            this.splitInTask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdClassify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvClassify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvIn)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitOutTask)).EndInit();
            this.splitOutTask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSowing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSowing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPickOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPickOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRecheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRecheck)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCheck)).EndInit();
            this.splitCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCheck)).EndInit();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAdjustStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdjustStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdTaskMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaskMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TabControlList)).EndInit();
            this.TabControlList.ResumeLayout(false);
            this.tabPageList.ResumeLayout(false);
            this.tabPageDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceBillno.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblBillNo;
        private DevExpress.XtraEditors.TextEdit txtBillNof;
        private DevExpress.XtraEditors.DateEdit dteTaskDateS;
        private DevExpress.XtraEditors.DateEdit dteTaskDateE;
        private System.Windows.Forms.Label lblTaskDate;
        private DevExpress.XtraEditors.LookUpEdit lueTaskStatus;
        private System.Windows.Forms.Label lblTaskStatus;
        private DevExpress.XtraEditors.LookUpEdit lueProjectType;
        private System.Windows.Forms.Label lblProjectType;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabPage3;
        private DevExpress.XtraEditors.SplitContainerControl splitCheck;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private DevExpress.XtraGrid.GridControl grdClassify;
        private DevExpress.XtraGrid.Views.Grid.GridView gvClassify;
        private DevExpress.XtraGrid.GridControl grdReceipt;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReceipt;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private DevExpress.XtraGrid.GridControl grdTaskMaster;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTaskMaster;
        private DevExpress.XtraEditors.SplitContainerControl splitInTask;
        private DevExpress.XtraEditors.SplitterControl splitterRecAndCla;
        private DevExpress.XtraEditors.SplitterControl splitterIn;
        private DevExpress.XtraGrid.GridControl grdIn;
        private DevExpress.XtraGrid.Views.Grid.GridView gvIn;
        private DevExpress.XtraEditors.SplitContainerControl splitOutTask;
        private DevExpress.XtraGrid.GridControl grdSowing;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSowing;
        private DevExpress.XtraEditors.SplitterControl splitterPKAndSow;
        private DevExpress.XtraGrid.GridControl grdPickOut;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPickOut;
        private DevExpress.XtraGrid.GridControl grdRecheck;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRecheck;
        private DevExpress.XtraGrid.GridControl grdCheck;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCheck;
        private DevExpress.XtraTab.XtraTabControl TabControlList;
        private DevExpress.XtraTab.XtraTabPage tabPageList;
        private DevExpress.XtraTab.XtraTabPage tabPageDetail;
        private HK.Controls.PopupLookUpEdit pluStockID;
        private System.Windows.Forms.Label lblStock;
        private DevExpress.XtraTab.XtraTabPage tabPage4;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl grdAdjustStock;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAdjustStock;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private HK.Controls.PopupLookUpEdit pluInVendCustID;
        private System.Windows.Forms.Label lblVendCust;
        private HK.Controls.PopupLookUpEdit pluInOutStock;
        private System.Windows.Forms.Label lbloutstock;
        private DevExpress.XtraEditors.TextEdit txtSourceBillno;
        private System.Windows.Forms.Label lblSourceBillno;
    }
}
