namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_MaterialCrStockConfirm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialCrStockConfirm));
            this.HKToolImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.BtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnSearch = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnConfim = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnHelp = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlMaster = new DevExpress.XtraEditors.XtraScrollableControl();
            this.plu_ProBillNo = new LANDERA.Controls.PopupLookUpEdit();
            this.plu_OutStatus = new LANDERA.Controls.PopupLookUpEdit();
            this.lblOutStatus = new System.Windows.Forms.Label();
            this.plu_StockID = new LANDERA.Controls.PopupLookUpEdit();
            this.lblStockName = new System.Windows.Forms.Label();
            this.dteProDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblBegDate = new System.Windows.Forms.Label();
            this.dteProDateS = new DevExpress.XtraEditors.DateEdit();
            this.lblProBillNo = new System.Windows.Forms.Label();
            this.dteBillDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblBillDate = new System.Windows.Forms.Label();
            this.dteBillDateS = new DevExpress.XtraEditors.DateEdit();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.grdMaster = new DevExpress.XtraGrid.GridControl();
            this.gvMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutStatusName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSourceBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutStock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcInStock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSumQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSumOutQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lklMSReSelect = new System.Windows.Forms.LinkLabel();
            this.lklMSCancleAll = new System.Windows.Forms.LinkLabel();
            this.lklSelectAll = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.pnlMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // HKToolImageList
            // 
            this.HKToolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("HKToolImageList.ImageStream")));
            this.HKToolImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.HKToolImageList.Images.SetKeyName(0, "返回.png");
            this.HKToolImageList.Images.SetKeyName(1, "首笔.png");
            this.HKToolImageList.Images.SetKeyName(2, "上笔.png");
            this.HKToolImageList.Images.SetKeyName(3, "下笔.png");
            this.HKToolImageList.Images.SetKeyName(4, "末笔.png");
            this.HKToolImageList.Images.SetKeyName(5, "定位.png");
            this.HKToolImageList.Images.SetKeyName(6, "查询.png");
            this.HKToolImageList.Images.SetKeyName(7, "刷新.png");
            this.HKToolImageList.Images.SetKeyName(8, "打印.png");
            this.HKToolImageList.Images.SetKeyName(9, "新增.png");
            this.HKToolImageList.Images.SetKeyName(10, "复制.png");
            this.HKToolImageList.Images.SetKeyName(11, "删除.png");
            this.HKToolImageList.Images.SetKeyName(12, "保存到数据库.png");
            this.HKToolImageList.Images.SetKeyName(13, "取消.png");
            this.HKToolImageList.Images.SetKeyName(14, "审核.png");
            this.HKToolImageList.Images.SetKeyName(15, "作废.png");
            this.HKToolImageList.Images.SetKeyName(16, "终止.png");
            this.HKToolImageList.Images.SetKeyName(17, "调入.png");
            this.HKToolImageList.Images.SetKeyName(18, "流转.png");
            this.HKToolImageList.Images.SetKeyName(19, "联查.png");
            this.HKToolImageList.Images.SetKeyName(20, "帮助.png");
            this.HKToolImageList.Images.SetKeyName(21, "导出.png");
            this.HKToolImageList.Images.SetKeyName(22, "XX类复制.ico");
            this.HKToolImageList.Images.SetKeyName(23, "否.png");
            this.HKToolImageList.Images.SetKeyName(24, "是.png");
            this.HKToolImageList.Images.SetKeyName(25, "授权.ico");
            this.HKToolImageList.Images.SetKeyName(26, "催办.ico");
            this.HKToolImageList.Images.SetKeyName(27, "加签.ico");
            this.HKToolImageList.Images.SetKeyName(28, "审核记录.ico");
            this.HKToolImageList.Images.SetKeyName(29, "取回.ico");
            this.HKToolImageList.Images.SetKeyName(30, "反审核.png");
            this.HKToolImageList.Images.SetKeyName(31, "回退.ico");
            this.HKToolImageList.Images.SetKeyName(32, "执行.ico");
            this.HKToolImageList.Images.SetKeyName(33, "变更.png");
            this.HKToolImageList.Images.SetKeyName(34, "签回.png");
            this.HKToolImageList.Images.SetKeyName(35, "续签.png");
            this.HKToolImageList.Images.SetKeyName(36, "下载.ico");
            this.HKToolImageList.Images.SetKeyName(37, "文档.png");
            this.HKToolImageList.Images.SetKeyName(38, "保存文件.png");
            this.HKToolImageList.Images.SetKeyName(39, "导入.jpg");
            this.HKToolImageList.Images.SetKeyName(40, "分析.png");
            this.HKToolImageList.Images.SetKeyName(41, "设置.png");
            this.HKToolImageList.Images.SetKeyName(42, "属性.png");
            this.HKToolImageList.Images.SetKeyName(43, "预览.png");
            this.HKToolImageList.Images.SetKeyName(44, "组织.png");
            this.HKToolImageList.Images.SetKeyName(45, "委派.png");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "56-全消.ico");
            this.imageList1.Images.SetKeyName(1, "25-确定.ico");
            this.imageList1.Images.SetKeyName(2, "26-取消.ico");
            this.imageList1.Images.SetKeyName(3, "54-全选.ico");
            this.imageList1.Images.SetKeyName(4, "55-反选.ico");
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.HKToolImageList;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BtnExit,
            this.BtnSearch,
            this.BtnConfim,
            this.BtnHelp});
            this.barManager1.MaxItemId = 5;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 1";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnExit),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnSearch, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnConfim, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnHelp, true)});
            this.bar1.OptionsBar.AllowRename = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 1";
            // 
            // BtnExit
            // 
            this.BtnExit.Caption = "返回";
            this.BtnExit.Id = 1;
            this.BtnExit.ImageIndex = 0;
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnSearch
            // 
            this.BtnSearch.Caption = "查询";
            this.BtnSearch.Id = 2;
            this.BtnSearch.ImageIndex = 6;
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnConfim
            // 
            this.BtnConfim.Caption = "调整确认";
            this.BtnConfim.Id = 3;
            this.BtnConfim.ImageIndex = 24;
            this.BtnConfim.Name = "BtnConfim";
            this.BtnConfim.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnHelp
            // 
            this.BtnHelp.Caption = "帮助";
            this.BtnHelp.Id = 4;
            this.BtnHelp.ImageIndex = 20;
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(828, 62);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 517);
            this.barDockControlBottom.Size = new System.Drawing.Size(828, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 62);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 455);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(828, 62);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 455);
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.plu_ProBillNo);
            this.pnlMaster.Controls.Add(this.plu_OutStatus);
            this.pnlMaster.Controls.Add(this.lblOutStatus);
            this.pnlMaster.Controls.Add(this.plu_StockID);
            this.pnlMaster.Controls.Add(this.lblStockName);
            this.pnlMaster.Controls.Add(this.dteProDateE);
            this.pnlMaster.Controls.Add(this.lblBegDate);
            this.pnlMaster.Controls.Add(this.dteProDateS);
            this.pnlMaster.Controls.Add(this.lblProBillNo);
            this.pnlMaster.Controls.Add(this.dteBillDateE);
            this.pnlMaster.Controls.Add(this.lblBillDate);
            this.pnlMaster.Controls.Add(this.dteBillDateS);
            this.pnlMaster.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMaster.Location = new System.Drawing.Point(0, 62);
            this.pnlMaster.Name = "pnlMaster";
            this.pnlMaster.Size = new System.Drawing.Size(828, 59);
            this.pnlMaster.TabIndex = 0;
            // 
            // plu_ProBillNo
            // 
            this.plu_ProBillNo.AllwaysCreateNode = false;
            this.plu_ProBillNo.BindCodeField = "";
            this.plu_ProBillNo.BindIDField = "";
            this.plu_ProBillNo.BindNameField = "";
            this.plu_ProBillNo.Caption = "";
            this.plu_ProBillNo.CodeField = "";
            this.plu_ProBillNo.CodeFieldWidth = 0;
            this.plu_ProBillNo.CodeValue = "";
            this.plu_ProBillNo.ColumnWidthList = "";
            this.plu_ProBillNo.ControlSelectType = "0";
            this.plu_ProBillNo.DataFilter = "";
            this.plu_ProBillNo.DataModuleCode = "";
            this.plu_ProBillNo.DataSource = null;
            this.plu_ProBillNo.DetailField = "";
            this.plu_ProBillNo.FilterCondition = "";
            this.plu_ProBillNo.FormModuleCode = "";
            this.plu_ProBillNo.FormTitle = "";
            this.plu_ProBillNo.IDField = "";
            this.plu_ProBillNo.IDValue = "";
            this.plu_ProBillNo.IsAppendCaption = true;
            this.plu_ProBillNo.IsExpandAll = true;
            this.plu_ProBillNo.IsOnlyDetail = false;
            this.plu_ProBillNo.IsOnlySearchWithStart = false;
            this.plu_ProBillNo.Location = new System.Drawing.Point(74, 32);
            this.plu_ProBillNo.MaxLength = 0;
            this.plu_ProBillNo.MoreSelect = false;
            this.plu_ProBillNo.Name = "plu_ProBillNo";
            this.plu_ProBillNo.NameField = "";
            this.plu_ProBillNo.NameValue = "";
            this.plu_ProBillNo.ParentID = "";
            this.plu_ProBillNo.ReadOnly = false;
            this.plu_ProBillNo.RootCode = "";
            this.plu_ProBillNo.RootTitle = "";
            this.plu_ProBillNo.ShowCodeField = false;
            this.plu_ProBillNo.ShowFieldList = "";
            this.plu_ProBillNo.ShowTitleList = "";
            this.plu_ProBillNo.Size = new System.Drawing.Size(180, 21);
            this.plu_ProBillNo.SourceBindPoint = null;
            this.plu_ProBillNo.SourceBindView = null;
            this.plu_ProBillNo.SplitSymbol = ",";
            this.plu_ProBillNo.SubRecordField = "";
            this.plu_ProBillNo.TabIndex = 0;
            this.plu_ProBillNo.TextCodeReadOnly = true;
            this.plu_ProBillNo.TextReadOnly = true;
            // 
            // plu_OutStatus
            // 
            this.plu_OutStatus.AllwaysCreateNode = false;
            this.plu_OutStatus.BindCodeField = "";
            this.plu_OutStatus.BindIDField = "";
            this.plu_OutStatus.BindNameField = "";
            this.plu_OutStatus.Caption = "";
            this.plu_OutStatus.CodeField = "";
            this.plu_OutStatus.CodeFieldWidth = 0;
            this.plu_OutStatus.CodeValue = "";
            this.plu_OutStatus.ColumnWidthList = "";
            this.plu_OutStatus.ControlSelectType = "0";
            this.plu_OutStatus.DataFilter = "";
            this.plu_OutStatus.DataModuleCode = "";
            this.plu_OutStatus.DataSource = null;
            this.plu_OutStatus.DetailField = "";
            this.plu_OutStatus.FilterCondition = "";
            this.plu_OutStatus.FormModuleCode = "";
            this.plu_OutStatus.FormTitle = "";
            this.plu_OutStatus.IDField = "";
            this.plu_OutStatus.IDValue = "";
            this.plu_OutStatus.IsAppendCaption = true;
            this.plu_OutStatus.IsExpandAll = true;
            this.plu_OutStatus.IsOnlyDetail = false;
            this.plu_OutStatus.IsOnlySearchWithStart = false;
            this.plu_OutStatus.Location = new System.Drawing.Point(351, 32);
            this.plu_OutStatus.MaxLength = 0;
            this.plu_OutStatus.MoreSelect = false;
            this.plu_OutStatus.Name = "plu_OutStatus";
            this.plu_OutStatus.NameField = "";
            this.plu_OutStatus.NameValue = "";
            this.plu_OutStatus.ParentID = "";
            this.plu_OutStatus.ReadOnly = false;
            this.plu_OutStatus.RootCode = "";
            this.plu_OutStatus.RootTitle = "";
            this.plu_OutStatus.ShowCodeField = false;
            this.plu_OutStatus.ShowFieldList = "";
            this.plu_OutStatus.ShowTitleList = "";
            this.plu_OutStatus.Size = new System.Drawing.Size(180, 21);
            this.plu_OutStatus.SourceBindPoint = null;
            this.plu_OutStatus.SourceBindView = null;
            this.plu_OutStatus.SplitSymbol = ",";
            this.plu_OutStatus.SubRecordField = "";
            this.plu_OutStatus.TabIndex = 6;
            this.plu_OutStatus.TextCodeReadOnly = true;
            this.plu_OutStatus.TextReadOnly = true;
            // 
            // lblOutStatus
            // 
            this.lblOutStatus.AutoSize = true;
            this.lblOutStatus.Location = new System.Drawing.Point(268, 36);
            this.lblOutStatus.Name = "lblOutStatus";
            this.lblOutStatus.Size = new System.Drawing.Size(53, 12);
            this.lblOutStatus.TabIndex = 483;
            this.lblOutStatus.Text = "调整状态";
            // 
            // plu_StockID
            // 
            this.plu_StockID.AllwaysCreateNode = false;
            this.plu_StockID.BindCodeField = "";
            this.plu_StockID.BindIDField = "";
            this.plu_StockID.BindNameField = "";
            this.plu_StockID.Caption = "";
            this.plu_StockID.CodeField = "";
            this.plu_StockID.CodeFieldWidth = 0;
            this.plu_StockID.CodeValue = "";
            this.plu_StockID.ColumnWidthList = "";
            this.plu_StockID.ControlSelectType = "0";
            this.plu_StockID.DataFilter = "";
            this.plu_StockID.DataModuleCode = "";
            this.plu_StockID.DataSource = null;
            this.plu_StockID.DetailField = "";
            this.plu_StockID.FilterCondition = "";
            this.plu_StockID.FormModuleCode = "";
            this.plu_StockID.FormTitle = "";
            this.plu_StockID.IDField = "";
            this.plu_StockID.IDValue = "";
            this.plu_StockID.IsAppendCaption = true;
            this.plu_StockID.IsExpandAll = true;
            this.plu_StockID.IsOnlyDetail = false;
            this.plu_StockID.IsOnlySearchWithStart = false;
            this.plu_StockID.Location = new System.Drawing.Point(74, 7);
            this.plu_StockID.MaxLength = 0;
            this.plu_StockID.MoreSelect = false;
            this.plu_StockID.Name = "plu_StockID";
            this.plu_StockID.NameField = "";
            this.plu_StockID.NameValue = "";
            this.plu_StockID.ParentID = "";
            this.plu_StockID.ReadOnly = false;
            this.plu_StockID.RootCode = "";
            this.plu_StockID.RootTitle = "";
            this.plu_StockID.ShowCodeField = false;
            this.plu_StockID.ShowFieldList = "";
            this.plu_StockID.ShowTitleList = "";
            this.plu_StockID.Size = new System.Drawing.Size(180, 21);
            this.plu_StockID.SourceBindPoint = null;
            this.plu_StockID.SourceBindView = null;
            this.plu_StockID.SplitSymbol = ",";
            this.plu_StockID.SubRecordField = "";
            this.plu_StockID.TabIndex = 5;
            this.plu_StockID.TextCodeReadOnly = true;
            this.plu_StockID.TextReadOnly = true;
            // 
            // lblStockName
            // 
            this.lblStockName.AutoSize = true;
            this.lblStockName.Location = new System.Drawing.Point(14, 11);
            this.lblStockName.Name = "lblStockName";
            this.lblStockName.Size = new System.Drawing.Size(53, 12);
            this.lblStockName.TabIndex = 313;
            this.lblStockName.Text = "出库仓库";
            // 
            // dteProDateE
            // 
            this.dteProDateE.EditValue = null;
            this.dteProDateE.Location = new System.Drawing.Point(441, 7);
            this.dteProDateE.Name = "dteProDateE";
            this.dteProDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteProDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteProDateE.Size = new System.Drawing.Size(90, 21);
            this.dteProDateE.TabIndex = 4;
            // 
            // lblBegDate
            // 
            this.lblBegDate.AutoSize = true;
            this.lblBegDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBegDate.ForeColor = System.Drawing.Color.Black;
            this.lblBegDate.Location = new System.Drawing.Point(268, 11);
            this.lblBegDate.Name = "lblBegDate";
            this.lblBegDate.Size = new System.Drawing.Size(77, 12);
            this.lblBegDate.TabIndex = 209;
            this.lblBegDate.Text = "预计任务日期";
            // 
            // dteProDateS
            // 
            this.dteProDateS.EditValue = null;
            this.dteProDateS.Location = new System.Drawing.Point(351, 7);
            this.dteProDateS.Name = "dteProDateS";
            this.dteProDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteProDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteProDateS.Size = new System.Drawing.Size(90, 21);
            this.dteProDateS.TabIndex = 3;
            // 
            // lblProBillNo
            // 
            this.lblProBillNo.AutoSize = true;
            this.lblProBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblProBillNo.ForeColor = System.Drawing.Color.Black;
            this.lblProBillNo.Location = new System.Drawing.Point(14, 36);
            this.lblProBillNo.Name = "lblProBillNo";
            this.lblProBillNo.Size = new System.Drawing.Size(41, 12);
            this.lblProBillNo.TabIndex = 205;
            this.lblProBillNo.Text = "波次号";
            // 
            // dteBillDateE
            // 
            this.dteBillDateE.EditValue = null;
            this.dteBillDateE.Location = new System.Drawing.Point(713, 7);
            this.dteBillDateE.Name = "dteBillDateE";
            this.dteBillDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateE.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateE.TabIndex = 2;
            // 
            // lblBillDate
            // 
            this.lblBillDate.AutoSize = true;
            this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBillDate.ForeColor = System.Drawing.Color.Black;
            this.lblBillDate.Location = new System.Drawing.Point(554, 11);
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Size = new System.Drawing.Size(53, 12);
            this.lblBillDate.TabIndex = 204;
            this.lblBillDate.Text = "开单日期";
            // 
            // dteBillDateS
            // 
            this.dteBillDateS.EditValue = null;
            this.dteBillDateS.Location = new System.Drawing.Point(623, 7);
            this.dteBillDateS.Name = "dteBillDateS";
            this.dteBillDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateS.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateS.TabIndex = 1;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 146);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.grdMaster);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.grdDetail);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(828, 371);
            this.splitContainerControl1.SplitterPosition = 412;
            this.splitContainerControl1.TabIndex = 6;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // grdMaster
            // 
            this.grdMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMaster.Location = new System.Drawing.Point(0, 0);
            this.grdMaster.MainView = this.gvMaster;
            this.grdMaster.MenuManager = this.barManager1;
            this.grdMaster.Name = "grdMaster";
            this.grdMaster.Size = new System.Drawing.Size(412, 371);
            this.grdMaster.TabIndex = 6;
            this.grdMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaster});
            // 
            // gvMaster
            // 
            this.gvMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcBillNo,
            this.gvcBillDate,
            this.gvcOutStatusName,
            this.gvcSourceBillNo,
            this.gvcBillTypeName,
            this.gvcOutStock,
            this.gvcInStock,
            this.gvcSumQty,
            this.gvcSumOutQty});
            this.gvMaster.GridControl = this.grdMaster;
            this.gvMaster.Name = "gvMaster";
            this.gvMaster.OptionsView.ShowGroupPanel = false;
            // 
            // gvcFlag
            // 
            this.gvcFlag.Caption = "选择";
            this.gvcFlag.FieldName = "Flag";
            this.gvcFlag.Name = "gvcFlag";
            this.gvcFlag.Visible = true;
            this.gvcFlag.VisibleIndex = 0;
            this.gvcFlag.Width = 45;
            // 
            // gvcBillNo
            // 
            this.gvcBillNo.Caption = "波次号";
            this.gvcBillNo.FieldName = "BillNo";
            this.gvcBillNo.Name = "gvcBillNo";
            this.gvcBillNo.OptionsColumn.AllowEdit = false;
            this.gvcBillNo.Visible = true;
            this.gvcBillNo.VisibleIndex = 1;
            this.gvcBillNo.Width = 45;
            // 
            // gvcBillDate
            // 
            this.gvcBillDate.Caption = "开单日期";
            this.gvcBillDate.FieldName = "BillDate";
            this.gvcBillDate.Name = "gvcBillDate";
            this.gvcBillDate.OptionsColumn.AllowEdit = false;
            this.gvcBillDate.Visible = true;
            this.gvcBillDate.VisibleIndex = 2;
            this.gvcBillDate.Width = 45;
            // 
            // gvcOutStatusName
            // 
            this.gvcOutStatusName.Caption = "调整状态";
            this.gvcOutStatusName.FieldName = "OutStatusName";
            this.gvcOutStatusName.Name = "gvcOutStatusName";
            this.gvcOutStatusName.OptionsColumn.AllowEdit = false;
            this.gvcOutStatusName.Visible = true;
            this.gvcOutStatusName.VisibleIndex = 3;
            // 
            // gvcSourceBillNo
            // 
            this.gvcSourceBillNo.Caption = "来源单号";
            this.gvcSourceBillNo.FieldName = "SourceBillNo";
            this.gvcSourceBillNo.Name = "gvcSourceBillNo";
            this.gvcSourceBillNo.OptionsColumn.AllowEdit = false;
            this.gvcSourceBillNo.Visible = true;
            this.gvcSourceBillNo.VisibleIndex = 4;
            this.gvcSourceBillNo.Width = 74;
            // 
            // gvcBillTypeName
            // 
            this.gvcBillTypeName.Caption = "来源单类型";
            this.gvcBillTypeName.FieldName = "BillTypeName";
            this.gvcBillTypeName.Name = "gvcBillTypeName";
            this.gvcBillTypeName.OptionsColumn.AllowEdit = false;
            this.gvcBillTypeName.Visible = true;
            this.gvcBillTypeName.VisibleIndex = 9;
            this.gvcBillTypeName.Width = 36;
            // 
            // gvcOutStock
            // 
            this.gvcOutStock.Caption = "出库仓库";
            this.gvcOutStock.FieldName = "OutStockName";
            this.gvcOutStock.Name = "gvcOutStock";
            this.gvcOutStock.OptionsColumn.AllowEdit = false;
            this.gvcOutStock.Visible = true;
            this.gvcOutStock.VisibleIndex = 5;
            this.gvcOutStock.Width = 31;
            // 
            // gvcInStock
            // 
            this.gvcInStock.Caption = "入库仓库";
            this.gvcInStock.FieldName = "InStockName";
            this.gvcInStock.Name = "gvcInStock";
            this.gvcInStock.OptionsColumn.AllowEdit = false;
            this.gvcInStock.Visible = true;
            this.gvcInStock.VisibleIndex = 6;
            // 
            // gvcSumQty
            // 
            this.gvcSumQty.Caption = "数量";
            this.gvcSumQty.FieldName = "Qty";
            this.gvcSumQty.Name = "gvcSumQty";
            this.gvcSumQty.OptionsColumn.AllowEdit = false;
            this.gvcSumQty.Visible = true;
            this.gvcSumQty.VisibleIndex = 7;
            // 
            // gvcSumOutQty
            // 
            this.gvcSumOutQty.Caption = "实调整数量";
            this.gvcSumOutQty.FieldName = "OutQty";
            this.gvcSumOutQty.Name = "gvcSumOutQty";
            this.gvcSumOutQty.OptionsColumn.AllowEdit = false;
            this.gvcSumOutQty.Visible = true;
            this.gvcSumOutQty.VisibleIndex = 8;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.MenuManager = this.barManager1;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(410, 371);
            this.grdDetail.TabIndex = 7;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcMaterialID,
            this.gvcMaterialCode,
            this.gvcSizeName,
            this.gvcQty,
            this.gvcOutQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcMaterialID
            // 
            this.gvcMaterialID.Caption = "货品ID";
            this.gvcMaterialID.FieldName = "MaterialID";
            this.gvcMaterialID.Name = "gvcMaterialID";
            this.gvcMaterialID.OptionsColumn.AllowEdit = false;
            this.gvcMaterialID.Visible = true;
            this.gvcMaterialID.VisibleIndex = 0;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.OptionsColumn.AllowEdit = false;
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 1;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowEdit = false;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 2;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowEdit = false;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 3;
            // 
            // gvcOutQty
            // 
            this.gvcOutQty.Caption = "实调整数量";
            this.gvcOutQty.FieldName = "OutQty";
            this.gvcOutQty.Name = "gvcOutQty";
            this.gvcOutQty.OptionsColumn.AllowEdit = false;
            this.gvcOutQty.Visible = true;
            this.gvcOutQty.VisibleIndex = 4;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lklMSReSelect);
            this.panelControl1.Controls.Add(this.lklMSCancleAll);
            this.panelControl1.Controls.Add(this.lklSelectAll);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 121);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(828, 25);
            this.panelControl1.TabIndex = 483;
            // 
            // lklMSReSelect
            // 
            this.lklMSReSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklMSReSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSReSelect.ImageIndex = 4;
            this.lklMSReSelect.ImageList = this.imageList1;
            this.lklMSReSelect.Location = new System.Drawing.Point(67, 5);
            this.lklMSReSelect.Name = "lklMSReSelect";
            this.lklMSReSelect.Size = new System.Drawing.Size(51, 18);
            this.lklMSReSelect.TabIndex = 481;
            this.lklMSReSelect.TabStop = true;
            this.lklMSReSelect.Text = "反选";
            this.lklMSReSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lklMSCancleAll
            // 
            this.lklMSCancleAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklMSCancleAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSCancleAll.ImageIndex = 0;
            this.lklMSCancleAll.ImageList = this.imageList1;
            this.lklMSCancleAll.Location = new System.Drawing.Point(124, 5);
            this.lklMSCancleAll.Name = "lklMSCancleAll";
            this.lklMSCancleAll.Size = new System.Drawing.Size(51, 18);
            this.lklMSCancleAll.TabIndex = 480;
            this.lklMSCancleAll.TabStop = true;
            this.lklMSCancleAll.Text = "全清";
            this.lklMSCancleAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lklSelectAll
            // 
            this.lklSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklSelectAll.ImageIndex = 3;
            this.lklSelectAll.ImageList = this.imageList1;
            this.lklSelectAll.Location = new System.Drawing.Point(10, 5);
            this.lklSelectAll.Name = "lklSelectAll";
            this.lklSelectAll.Size = new System.Drawing.Size(51, 18);
            this.lklSelectAll.TabIndex = 479;
            this.lklSelectAll.TabStop = true;
            this.lklSelectAll.Text = "全选";
            this.lklSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmWMS_MaterialCrStockConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 517);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pnlMaster);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmWMS_MaterialCrStockConfirm";
            this.Text = "FrmWMS_MaterialCrStockConfirm";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            this.pnlMaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteProDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.ImageList HKToolImageList;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarLargeButtonItem BtnExit;
        private DevExpress.XtraBars.BarLargeButtonItem BtnSearch;
        private DevExpress.XtraBars.BarLargeButtonItem BtnConfim;
        private DevExpress.XtraBars.BarLargeButtonItem BtnHelp;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.XtraScrollableControl pnlMaster;
        private LANDERA.Controls.PopupLookUpEdit plu_OutStatus;
        private System.Windows.Forms.Label lblOutStatus;
        private LANDERA.Controls.PopupLookUpEdit plu_StockID;
        private System.Windows.Forms.Label lblStockName;
        private DevExpress.XtraEditors.DateEdit dteProDateE;
        private System.Windows.Forms.Label lblBegDate;
        private DevExpress.XtraEditors.DateEdit dteProDateS;
        private System.Windows.Forms.Label lblProBillNo;
        private DevExpress.XtraEditors.DateEdit dteBillDateE;
        private System.Windows.Forms.Label lblBillDate;
        private DevExpress.XtraEditors.DateEdit dteBillDateS;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl grdMaster;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMaster;
        private DevExpress.XtraGrid.Columns.GridColumn gvcFlag;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillDate;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutStatusName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSourceBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutStock;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillTypeName;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialID;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutQty;
        private LANDERA.Controls.PopupLookUpEdit plu_ProBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSumQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSumOutQty;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.LinkLabel lklMSReSelect;
        private System.Windows.Forms.LinkLabel lklMSCancleAll;
        private System.Windows.Forms.LinkLabel lklSelectAll;
        private DevExpress.XtraGrid.Columns.GridColumn gvcInStock;
    }
}
