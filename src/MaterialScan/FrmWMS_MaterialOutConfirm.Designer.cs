namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_MaterialOutConfirm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialOutConfirm));
            this.HKToolImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.BtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnSearch = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnExport = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ExcelImportMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.menuExportDetail = new DevExpress.XtraBars.BarLargeButtonItem();
            this.menuExportBoxDetail = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnConfim = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnDeleteSourceBill = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnHelp = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.pnlMaster = new DevExpress.XtraEditors.XtraScrollableControl();
            this.txtSourceBillno = new DevExpress.XtraEditors.TextEdit();
            this.lblSourceBillno = new System.Windows.Forms.Label();
            this.pluInStock = new HK.Controls.PopupLookUpEdit();
            this.lblinstock = new System.Windows.Forms.Label();
            this.pluInVendCustID = new HK.Controls.PopupLookUpEdit();
            this.lblVendCust = new System.Windows.Forms.Label();
            this.pluBillStatus = new HK.Controls.PopupLookUpEdit();
            this.lblBillStatus = new System.Windows.Forms.Label();
            this.plu_ProBillNo = new HK.Controls.PopupLookUpEdit();
            this.plu_OutStatus = new HK.Controls.PopupLookUpEdit();
            this.lblOutStatus = new System.Windows.Forms.Label();
            this.plu_StockID = new HK.Controls.PopupLookUpEdit();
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
            this.gvcStockName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPersonnelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutStatusName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcVendCustID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSourceBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBillStatusName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSumQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSumOutQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDifSumQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBoxMaterialQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSumBoxQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutTranQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcCardQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutPersonnel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutTranTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdBoxDetail = new DevExpress.XtraGrid.GridControl();
            this.gvBoxDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcBoxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialID2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcIsOutTran = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcIsCardTran = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcOutQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBoxQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDifQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lklMSReSelect = new System.Windows.Forms.LinkLabel();
            this.lklMSCancleAll = new System.Windows.Forms.LinkLabel();
            this.lklSelectAll = new System.Windows.Forms.LinkLabel();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.gvcManualBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceBillno.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.grdBoxDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBoxDetail)).BeginInit();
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
            this.BtnHelp,
            this.BtnExport,
            this.barLinkContainerItem1,
            this.barSubItem1,
            this.menuExportDetail,
            this.menuExportBoxDetail,
            this.BtnDeleteSourceBill});
            this.barManager1.MaxItemId = 11;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnConfim, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnDeleteSourceBill),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnHelp)});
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
            // BtnExport
            // 
            this.BtnExport.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.BtnExport.Caption = "导出";
            this.BtnExport.DropDownControl = this.ExcelImportMenu;
            this.BtnExport.Id = 5;
            this.BtnExport.ImageIndex = 21;
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ExcelImportMenu
            // 
            this.ExcelImportMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuExportDetail),
            new DevExpress.XtraBars.LinkPersistInfo(this.menuExportBoxDetail)});
            this.ExcelImportMenu.Manager = this.barManager1;
            this.ExcelImportMenu.Name = "ExcelImportMenu";
            // 
            // menuExportDetail
            // 
            this.menuExportDetail.Caption = "导出货品明细";
            this.menuExportDetail.Id = 8;
            this.menuExportDetail.Name = "menuExportDetail";
            // 
            // menuExportBoxDetail
            // 
            this.menuExportBoxDetail.Caption = "导出装箱明细";
            this.menuExportBoxDetail.Id = 9;
            this.menuExportBoxDetail.Name = "menuExportBoxDetail";
            // 
            // BtnConfim
            // 
            this.BtnConfim.Caption = "出货确认";
            this.BtnConfim.Id = 3;
            this.BtnConfim.ImageIndex = 24;
            this.BtnConfim.Name = "BtnConfim";
            this.BtnConfim.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnDeleteSourceBill
            // 
            this.BtnDeleteSourceBill.Caption = "删除来源单";
            this.BtnDeleteSourceBill.Id = 10;
            this.BtnDeleteSourceBill.ImageIndex = 11;
            this.BtnDeleteSourceBill.Name = "BtnDeleteSourceBill";
            this.BtnDeleteSourceBill.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnHelp
            // 
            this.BtnHelp.Caption = "帮助";
            this.BtnHelp.Id = 4;
            this.BtnHelp.ImageIndex = 20;
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BtnHelp.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(989, 62);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 536);
            this.barDockControlBottom.Size = new System.Drawing.Size(989, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 62);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 474);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(989, 62);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 474);
            // 
            // barLinkContainerItem1
            // 
            this.barLinkContainerItem1.Caption = "bar";
            this.barLinkContainerItem1.Id = 6;
            this.barLinkContainerItem1.Name = "barLinkContainerItem1";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "barSubItem1";
            this.barSubItem1.Id = 7;
            this.barSubItem1.ImageIndex = 0;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.txtSourceBillno);
            this.pnlMaster.Controls.Add(this.lblSourceBillno);
            this.pnlMaster.Controls.Add(this.pluInStock);
            this.pnlMaster.Controls.Add(this.lblinstock);
            this.pnlMaster.Controls.Add(this.pluInVendCustID);
            this.pnlMaster.Controls.Add(this.lblVendCust);
            this.pnlMaster.Controls.Add(this.pluBillStatus);
            this.pnlMaster.Controls.Add(this.lblBillStatus);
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
            this.pnlMaster.Size = new System.Drawing.Size(989, 86);
            this.pnlMaster.TabIndex = 0;
            // 
            // txtSourceBillno
            // 
            this.txtSourceBillno.Location = new System.Drawing.Point(636, 59);
            this.txtSourceBillno.MenuManager = this.barManager1;
            this.txtSourceBillno.Name = "txtSourceBillno";
            this.txtSourceBillno.Size = new System.Drawing.Size(180, 21);
            this.txtSourceBillno.TabIndex = 493;
            // 
            // lblSourceBillno
            // 
            this.lblSourceBillno.AutoSize = true;
            this.lblSourceBillno.Location = new System.Drawing.Point(543, 63);
            this.lblSourceBillno.Name = "lblSourceBillno";
            this.lblSourceBillno.Size = new System.Drawing.Size(53, 12);
            this.lblSourceBillno.TabIndex = 492;
            this.lblSourceBillno.Text = "来源单号";
            // 
            // pluInStock
            // 
            this.pluInStock.BindCodeField = "";
            this.pluInStock.CodeFieldWidth = 0;
            this.pluInStock.ControlSelectType = "0";
            this.pluInStock.DataSource = null;
            this.pluInStock.DetailField = "";
            this.pluInStock.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(134)));
            this.pluInStock.FilterCondition = "";
            this.pluInStock.Location = new System.Drawing.Point(349, 59);
            this.pluInStock.MoreSelect = false;
            this.pluInStock.Name = "pluInStock";
            this.pluInStock.ReadOnly = false;
            this.pluInStock.RootTitle = "tree_root";
            this.pluInStock.ShowCodeField = false;
            this.pluInStock.Size = new System.Drawing.Size(180, 21);
            this.pluInStock.SubRecordField = "";
            this.pluInStock.TabIndex = 490;
            this.pluInStock.TextCodeReadOnly = true;
            this.pluInStock.TextReadOnly = true;
            // 
            // lblinstock
            // 
            this.lblinstock.AutoSize = true;
            this.lblinstock.BackColor = System.Drawing.Color.Transparent;
            this.lblinstock.ForeColor = System.Drawing.Color.Black;
            this.lblinstock.Location = new System.Drawing.Point(268, 63);
            this.lblinstock.Name = "lblinstock";
            this.lblinstock.Size = new System.Drawing.Size(53, 12);
            this.lblinstock.TabIndex = 491;
            this.lblinstock.Text = "入库仓库";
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
            this.pluInVendCustID.Location = new System.Drawing.Point(69, 59);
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
            this.lblVendCust.Location = new System.Drawing.Point(13, 63);
            this.lblVendCust.Name = "lblVendCust";
            this.lblVendCust.Size = new System.Drawing.Size(53, 12);
            this.lblVendCust.TabIndex = 487;
            this.lblVendCust.Text = "往来单位";
            // 
            // pluBillStatus
            // 
            this.pluBillStatus.BindCodeField = "";
            this.pluBillStatus.CodeFieldWidth = 0;
            this.pluBillStatus.ControlSelectType = "0";
            this.pluBillStatus.DataSource = null;
            this.pluBillStatus.DetailField = "";
            this.pluBillStatus.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluBillStatus.FilterCondition = "";
            this.pluBillStatus.Location = new System.Drawing.Point(635, 33);
            this.pluBillStatus.MoreSelect = false;
            this.pluBillStatus.Name = "pluBillStatus";
            this.pluBillStatus.ReadOnly = false;
            this.pluBillStatus.RootTitle = "tree_root";
            this.pluBillStatus.ShowCodeField = false;
            this.pluBillStatus.Size = new System.Drawing.Size(180, 21);
            this.pluBillStatus.SubRecordField = "";
            this.pluBillStatus.TabIndex = 7;
            this.pluBillStatus.TextCodeReadOnly = true;
            this.pluBillStatus.TextReadOnly = true;
            // 
            // lblBillStatus
            // 
            this.lblBillStatus.AutoSize = true;
            this.lblBillStatus.Location = new System.Drawing.Point(543, 37);
            this.lblBillStatus.Name = "lblBillStatus";
            this.lblBillStatus.Size = new System.Drawing.Size(89, 12);
            this.lblBillStatus.TabIndex = 485;
            this.lblBillStatus.Text = "出货单单据状态";
            // 
            // plu_ProBillNo
            // 
            this.plu_ProBillNo.BindCodeField = "";
            this.plu_ProBillNo.CodeFieldWidth = 0;
            this.plu_ProBillNo.ControlSelectType = "0";
            this.plu_ProBillNo.DataSource = null;
            this.plu_ProBillNo.DetailField = "";
            this.plu_ProBillNo.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_ProBillNo.FilterCondition = "";
            this.plu_ProBillNo.Location = new System.Drawing.Point(69, 33);
            this.plu_ProBillNo.MoreSelect = false;
            this.plu_ProBillNo.Name = "plu_ProBillNo";
            this.plu_ProBillNo.ReadOnly = false;
            this.plu_ProBillNo.RootTitle = "tree_root";
            this.plu_ProBillNo.ShowCodeField = false;
            this.plu_ProBillNo.Size = new System.Drawing.Size(180, 21);
            this.plu_ProBillNo.SubRecordField = "";
            this.plu_ProBillNo.TabIndex = 5;
            this.plu_ProBillNo.TextCodeReadOnly = true;
            this.plu_ProBillNo.TextReadOnly = true;
            // 
            // plu_OutStatus
            // 
            this.plu_OutStatus.BindCodeField = "";
            this.plu_OutStatus.CodeFieldWidth = 0;
            this.plu_OutStatus.ControlSelectType = "0";
            this.plu_OutStatus.DataSource = null;
            this.plu_OutStatus.DetailField = "";
            this.plu_OutStatus.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_OutStatus.FilterCondition = "";
            this.plu_OutStatus.Location = new System.Drawing.Point(350, 33);
            this.plu_OutStatus.MoreSelect = false;
            this.plu_OutStatus.Name = "plu_OutStatus";
            this.plu_OutStatus.ReadOnly = false;
            this.plu_OutStatus.RootTitle = "tree_root";
            this.plu_OutStatus.ShowCodeField = false;
            this.plu_OutStatus.Size = new System.Drawing.Size(180, 21);
            this.plu_OutStatus.SubRecordField = "";
            this.plu_OutStatus.TabIndex = 6;
            this.plu_OutStatus.TextCodeReadOnly = true;
            this.plu_OutStatus.TextReadOnly = true;
            // 
            // lblOutStatus
            // 
            this.lblOutStatus.AutoSize = true;
            this.lblOutStatus.Location = new System.Drawing.Point(268, 37);
            this.lblOutStatus.Name = "lblOutStatus";
            this.lblOutStatus.Size = new System.Drawing.Size(53, 12);
            this.lblOutStatus.TabIndex = 483;
            this.lblOutStatus.Text = "出货状态";
            // 
            // plu_StockID
            // 
            this.plu_StockID.BindCodeField = "";
            this.plu_StockID.CodeFieldWidth = 0;
            this.plu_StockID.ControlSelectType = "0";
            this.plu_StockID.DataSource = null;
            this.plu_StockID.DetailField = "";
            this.plu_StockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_StockID.FilterCondition = "";
            this.plu_StockID.Location = new System.Drawing.Point(69, 6);
            this.plu_StockID.MoreSelect = false;
            this.plu_StockID.Name = "plu_StockID";
            this.plu_StockID.ReadOnly = false;
            this.plu_StockID.RootTitle = "tree_root";
            this.plu_StockID.ShowCodeField = false;
            this.plu_StockID.Size = new System.Drawing.Size(180, 21);
            this.plu_StockID.SubRecordField = "";
            this.plu_StockID.TabIndex = 0;
            this.plu_StockID.TextCodeReadOnly = true;
            this.plu_StockID.TextReadOnly = true;
            // 
            // lblStockName
            // 
            this.lblStockName.AutoSize = true;
            this.lblStockName.Location = new System.Drawing.Point(13, 10);
            this.lblStockName.Name = "lblStockName";
            this.lblStockName.Size = new System.Drawing.Size(29, 12);
            this.lblStockName.TabIndex = 313;
            this.lblStockName.Text = "仓库";
            // 
            // dteProDateE
            // 
            this.dteProDateE.EditValue = null;
            this.dteProDateE.Location = new System.Drawing.Point(440, 6);
            this.dteProDateE.Name = "dteProDateE";
            this.dteProDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteProDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteProDateE.Size = new System.Drawing.Size(90, 21);
            this.dteProDateE.TabIndex = 2;
            // 
            // lblBegDate
            // 
            this.lblBegDate.AutoSize = true;
            this.lblBegDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBegDate.ForeColor = System.Drawing.Color.Black;
            this.lblBegDate.Location = new System.Drawing.Point(268, 10);
            this.lblBegDate.Name = "lblBegDate";
            this.lblBegDate.Size = new System.Drawing.Size(77, 12);
            this.lblBegDate.TabIndex = 209;
            this.lblBegDate.Text = "预计任务日期";
            // 
            // dteProDateS
            // 
            this.dteProDateS.EditValue = null;
            this.dteProDateS.Location = new System.Drawing.Point(350, 6);
            this.dteProDateS.Name = "dteProDateS";
            this.dteProDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteProDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteProDateS.Size = new System.Drawing.Size(90, 21);
            this.dteProDateS.TabIndex = 1;
            // 
            // lblProBillNo
            // 
            this.lblProBillNo.AutoSize = true;
            this.lblProBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblProBillNo.ForeColor = System.Drawing.Color.Black;
            this.lblProBillNo.Location = new System.Drawing.Point(13, 37);
            this.lblProBillNo.Name = "lblProBillNo";
            this.lblProBillNo.Size = new System.Drawing.Size(41, 12);
            this.lblProBillNo.TabIndex = 205;
            this.lblProBillNo.Text = "波次号";
            // 
            // dteBillDateE
            // 
            this.dteBillDateE.EditValue = null;
            this.dteBillDateE.Location = new System.Drawing.Point(725, 6);
            this.dteBillDateE.Name = "dteBillDateE";
            this.dteBillDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateE.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateE.TabIndex = 4;
            // 
            // lblBillDate
            // 
            this.lblBillDate.AutoSize = true;
            this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBillDate.ForeColor = System.Drawing.Color.Black;
            this.lblBillDate.Location = new System.Drawing.Point(543, 10);
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Size = new System.Drawing.Size(53, 12);
            this.lblBillDate.TabIndex = 204;
            this.lblBillDate.Text = "开单日期";
            // 
            // dteBillDateS
            // 
            this.dteBillDateS.EditValue = null;
            this.dteBillDateS.Location = new System.Drawing.Point(635, 6);
            this.dteBillDateS.Name = "dteBillDateS";
            this.dteBillDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateS.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateS.TabIndex = 3;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 173);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.grdMaster);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.grdBoxDetail);
            this.splitContainerControl1.Panel2.Controls.Add(this.splitterControl1);
            this.splitContainerControl1.Panel2.Controls.Add(this.grdDetail);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(989, 363);
            this.splitContainerControl1.SplitterPosition = 548;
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
            this.grdMaster.Size = new System.Drawing.Size(548, 363);
            this.grdMaster.TabIndex = 6;
            this.grdMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaster});
            // 
            // gvMaster
            // 
            this.gvMaster.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcStockName,
            this.gvcBillNo,
            this.gvcBillDate,
            this.gvcPersonnelName,
            this.gvcOutStatusName,
            this.gvcVendCustID,
            this.gvcSourceBillNo,
            this.gvcManualBillNo,
            this.gvcBillTypeName,
            this.gvcBillStatusName,
            this.gvcSumQty,
            this.gvcSumOutQty,
            this.gvcDifSumQty,
            this.gvcBoxMaterialQty,
            this.gvcSumBoxQty,
            this.gvcOutTranQty,
            this.gvcCardQty,
            this.gvcOutPersonnel,
            this.gvcOutTranTime});
            this.gvMaster.GridControl = this.grdMaster;
            this.gvMaster.Name = "gvMaster";
            this.gvMaster.OptionsView.ShowAutoFilterRow = true;
            this.gvMaster.OptionsView.ShowGroupPanel = false;
            // 
            // gvcFlag
            // 
            this.gvcFlag.Caption = "选择";
            this.gvcFlag.FieldName = "Flag";
            this.gvcFlag.Name = "gvcFlag";
            this.gvcFlag.Visible = true;
            this.gvcFlag.VisibleIndex = 0;
            this.gvcFlag.Width = 35;
            // 
            // gvcStockName
            // 
            this.gvcStockName.Caption = "仓库";
            this.gvcStockName.FieldName = "StockName";
            this.gvcStockName.Name = "gvcStockName";
            this.gvcStockName.Visible = true;
            this.gvcStockName.VisibleIndex = 1;
            this.gvcStockName.Width = 20;
            // 
            // gvcBillNo
            // 
            this.gvcBillNo.Caption = "波次号";
            this.gvcBillNo.FieldName = "BillNo";
            this.gvcBillNo.Name = "gvcBillNo";
            this.gvcBillNo.Visible = true;
            this.gvcBillNo.VisibleIndex = 2;
            this.gvcBillNo.Width = 20;
            // 
            // gvcBillDate
            // 
            this.gvcBillDate.Caption = "开单日期";
            this.gvcBillDate.DisplayFormat.FormatString = "yyyy/MM/dd";
            this.gvcBillDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gvcBillDate.FieldName = "BillDate";
            this.gvcBillDate.Name = "gvcBillDate";
            this.gvcBillDate.Visible = true;
            this.gvcBillDate.VisibleIndex = 3;
            this.gvcBillDate.Width = 20;
            // 
            // gvcPersonnelName
            // 
            this.gvcPersonnelName.Caption = "任务职员";
            this.gvcPersonnelName.FieldName = "PersonnelName";
            this.gvcPersonnelName.Name = "gvcPersonnelName";
            this.gvcPersonnelName.OptionsColumn.ReadOnly = true;
            this.gvcPersonnelName.Visible = true;
            this.gvcPersonnelName.VisibleIndex = 4;
            // 
            // gvcOutStatusName
            // 
            this.gvcOutStatusName.Caption = "出货状态";
            this.gvcOutStatusName.FieldName = "OutStatusName";
            this.gvcOutStatusName.Name = "gvcOutStatusName";
            this.gvcOutStatusName.Visible = true;
            this.gvcOutStatusName.VisibleIndex = 5;
            this.gvcOutStatusName.Width = 24;
            // 
            // gvcVendCustID
            // 
            this.gvcVendCustID.Caption = "出货往来单位";
            this.gvcVendCustID.FieldName = "ShortName";
            this.gvcVendCustID.Name = "gvcVendCustID";
            this.gvcVendCustID.Visible = true;
            this.gvcVendCustID.VisibleIndex = 6;
            this.gvcVendCustID.Width = 20;
            // 
            // gvcSourceBillNo
            // 
            this.gvcSourceBillNo.Caption = "出货来源单";
            this.gvcSourceBillNo.FieldName = "SourceBillNo";
            this.gvcSourceBillNo.Name = "gvcSourceBillNo";
            this.gvcSourceBillNo.Visible = true;
            this.gvcSourceBillNo.VisibleIndex = 7;
            this.gvcSourceBillNo.Width = 24;
            // 
            // gvcBillTypeName
            // 
            this.gvcBillTypeName.Caption = "出货单类型";
            this.gvcBillTypeName.FieldName = "BillTypeName";
            this.gvcBillTypeName.Name = "gvcBillTypeName";
            this.gvcBillTypeName.Visible = true;
            this.gvcBillTypeName.VisibleIndex = 9;
            this.gvcBillTypeName.Width = 20;
            // 
            // gvcBillStatusName
            // 
            this.gvcBillStatusName.Caption = "出货单单据状态";
            this.gvcBillStatusName.FieldName = "BillStatusName";
            this.gvcBillStatusName.Name = "gvcBillStatusName";
            this.gvcBillStatusName.Visible = true;
            this.gvcBillStatusName.VisibleIndex = 10;
            this.gvcBillStatusName.Width = 24;
            // 
            // gvcSumQty
            // 
            this.gvcSumQty.Caption = "数量";
            this.gvcSumQty.FieldName = "Qty";
            this.gvcSumQty.Name = "gvcSumQty";
            this.gvcSumQty.Visible = true;
            this.gvcSumQty.VisibleIndex = 11;
            this.gvcSumQty.Width = 24;
            // 
            // gvcSumOutQty
            // 
            this.gvcSumOutQty.Caption = "实出数量";
            this.gvcSumOutQty.FieldName = "OutQty";
            this.gvcSumOutQty.Name = "gvcSumOutQty";
            this.gvcSumOutQty.Visible = true;
            this.gvcSumOutQty.VisibleIndex = 13;
            this.gvcSumOutQty.Width = 24;
            // 
            // gvcDifSumQty
            // 
            this.gvcDifSumQty.Caption = "差异数量";
            this.gvcDifSumQty.FieldName = "DifSumQty";
            this.gvcDifSumQty.Name = "gvcDifSumQty";
            this.gvcDifSumQty.Visible = true;
            this.gvcDifSumQty.VisibleIndex = 12;
            // 
            // gvcBoxMaterialQty
            // 
            this.gvcBoxMaterialQty.Caption = "装箱总数量";
            this.gvcBoxMaterialQty.FieldName = "BoxMaterialQty";
            this.gvcBoxMaterialQty.Name = "gvcBoxMaterialQty";
            this.gvcBoxMaterialQty.Visible = true;
            this.gvcBoxMaterialQty.VisibleIndex = 14;
            this.gvcBoxMaterialQty.Width = 24;
            // 
            // gvcSumBoxQty
            // 
            this.gvcSumBoxQty.Caption = "装箱总箱数";
            this.gvcSumBoxQty.FieldName = "BoxQty";
            this.gvcSumBoxQty.Name = "gvcSumBoxQty";
            this.gvcSumBoxQty.Visible = true;
            this.gvcSumBoxQty.VisibleIndex = 15;
            this.gvcSumBoxQty.Width = 24;
            // 
            // gvcOutTranQty
            // 
            this.gvcOutTranQty.Caption = "出库箱数";
            this.gvcOutTranQty.FieldName = "OutTranQty";
            this.gvcOutTranQty.Name = "gvcOutTranQty";
            this.gvcOutTranQty.Visible = true;
            this.gvcOutTranQty.VisibleIndex = 16;
            this.gvcOutTranQty.Width = 24;
            // 
            // gvcCardQty
            // 
            this.gvcCardQty.Caption = "装车箱数";
            this.gvcCardQty.FieldName = "CardQty";
            this.gvcCardQty.Name = "gvcCardQty";
            this.gvcCardQty.Visible = true;
            this.gvcCardQty.VisibleIndex = 17;
            this.gvcCardQty.Width = 24;
            // 
            // gvcOutPersonnel
            // 
            this.gvcOutPersonnel.Caption = "交接人";
            this.gvcOutPersonnel.FieldName = "OutPersonnel";
            this.gvcOutPersonnel.Name = "gvcOutPersonnel";
            this.gvcOutPersonnel.Visible = true;
            this.gvcOutPersonnel.VisibleIndex = 18;
            this.gvcOutPersonnel.Width = 24;
            // 
            // gvcOutTranTime
            // 
            this.gvcOutTranTime.Caption = "交接时间";
            this.gvcOutTranTime.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.gvcOutTranTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gvcOutTranTime.FieldName = "OutTranTime";
            this.gvcOutTranTime.Name = "gvcOutTranTime";
            this.gvcOutTranTime.Visible = true;
            this.gvcOutTranTime.VisibleIndex = 19;
            this.gvcOutTranTime.Width = 20;
            // 
            // grdBoxDetail
            // 
            this.grdBoxDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBoxDetail.Location = new System.Drawing.Point(0, 157);
            this.grdBoxDetail.MainView = this.gvBoxDetail;
            this.grdBoxDetail.MenuManager = this.barManager1;
            this.grdBoxDetail.Name = "grdBoxDetail";
            this.grdBoxDetail.Size = new System.Drawing.Size(435, 206);
            this.grdBoxDetail.TabIndex = 8;
            this.grdBoxDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBoxDetail});
            // 
            // gvBoxDetail
            // 
            this.gvBoxDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcBoxCode,
            this.gvcMaterialID2,
            this.gvcMaterialCode2,
            this.gvcSizeName2,
            this.gvcQty2,
            this.gvcIsOutTran,
            this.gvcIsCardTran});
            this.gvBoxDetail.GridControl = this.grdBoxDetail;
            this.gvBoxDetail.Name = "gvBoxDetail";
            this.gvBoxDetail.OptionsView.ShowAutoFilterRow = true;
            this.gvBoxDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcBoxCode
            // 
            this.gvcBoxCode.Caption = "箱号";
            this.gvcBoxCode.FieldName = "BoxCode";
            this.gvcBoxCode.Name = "gvcBoxCode";
            this.gvcBoxCode.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.gvcBoxCode.Visible = true;
            this.gvcBoxCode.VisibleIndex = 0;
            // 
            // gvcMaterialID2
            // 
            this.gvcMaterialID2.Caption = "货品ID";
            this.gvcMaterialID2.FieldName = "MaterialID";
            this.gvcMaterialID2.Name = "gvcMaterialID2";
            this.gvcMaterialID2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcMaterialID2.Visible = true;
            this.gvcMaterialID2.VisibleIndex = 1;
            // 
            // gvcMaterialCode2
            // 
            this.gvcMaterialCode2.Caption = "货号";
            this.gvcMaterialCode2.FieldName = "MaterialCode";
            this.gvcMaterialCode2.Name = "gvcMaterialCode2";
            this.gvcMaterialCode2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcMaterialCode2.Visible = true;
            this.gvcMaterialCode2.VisibleIndex = 2;
            // 
            // gvcSizeName2
            // 
            this.gvcSizeName2.Caption = "尺码";
            this.gvcSizeName2.FieldName = "SizeName";
            this.gvcSizeName2.Name = "gvcSizeName2";
            this.gvcSizeName2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcSizeName2.Visible = true;
            this.gvcSizeName2.VisibleIndex = 3;
            // 
            // gvcQty2
            // 
            this.gvcQty2.Caption = "数量";
            this.gvcQty2.FieldName = "Qty";
            this.gvcQty2.Name = "gvcQty2";
            this.gvcQty2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcQty2.Visible = true;
            this.gvcQty2.VisibleIndex = 4;
            // 
            // gvcIsOutTran
            // 
            this.gvcIsOutTran.Caption = "是否出库交接";
            this.gvcIsOutTran.FieldName = "IsOutTran";
            this.gvcIsOutTran.Name = "gvcIsOutTran";
            this.gvcIsOutTran.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcIsOutTran.Visible = true;
            this.gvcIsOutTran.VisibleIndex = 5;
            // 
            // gvcIsCardTran
            // 
            this.gvcIsCardTran.Caption = "是否装车交接";
            this.gvcIsCardTran.FieldName = "IsCardTran";
            this.gvcIsCardTran.Name = "gvcIsCardTran";
            this.gvcIsCardTran.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcIsCardTran.Visible = true;
            this.gvcIsCardTran.VisibleIndex = 6;
            // 
            // splitterControl1
            // 
            this.splitterControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterControl1.Location = new System.Drawing.Point(0, 151);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(435, 6);
            this.splitterControl1.TabIndex = 9;
            this.splitterControl1.TabStop = false;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.MenuManager = this.barManager1;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(435, 151);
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
            this.gvcOutQty,
            this.gvcBoxQty,
            this.gvcDifQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowAutoFilterRow = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcMaterialID
            // 
            this.gvcMaterialID.Caption = "货品ID";
            this.gvcMaterialID.FieldName = "MaterialID";
            this.gvcMaterialID.Name = "gvcMaterialID";
            this.gvcMaterialID.Visible = true;
            this.gvcMaterialID.VisibleIndex = 0;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 1;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 2;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 3;
            // 
            // gvcOutQty
            // 
            this.gvcOutQty.Caption = "实出数量";
            this.gvcOutQty.FieldName = "OutQty";
            this.gvcOutQty.Name = "gvcOutQty";
            this.gvcOutQty.Visible = true;
            this.gvcOutQty.VisibleIndex = 4;
            // 
            // gvcBoxQty
            // 
            this.gvcBoxQty.Caption = "装箱数量";
            this.gvcBoxQty.FieldName = "BoxQty";
            this.gvcBoxQty.Name = "gvcBoxQty";
            this.gvcBoxQty.Visible = true;
            this.gvcBoxQty.VisibleIndex = 5;
            // 
            // gvcDifQty
            // 
            this.gvcDifQty.Caption = "差异数量";
            this.gvcDifQty.FieldName = "DifQty";
            this.gvcDifQty.Name = "gvcDifQty";
            this.gvcDifQty.Visible = true;
            this.gvcDifQty.VisibleIndex = 6;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lklMSReSelect);
            this.panelControl1.Controls.Add(this.lklMSCancleAll);
            this.panelControl1.Controls.Add(this.lklSelectAll);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 148);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(989, 25);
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
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "出货确认";
            this.barLargeButtonItem1.Id = 3;
            this.barLargeButtonItem1.ImageIndex = 24;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            this.barLargeButtonItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // gvcManualBillNo
            // 
            this.gvcManualBillNo.Caption = "手工单号";
            this.gvcManualBillNo.FieldName = "ManualBillNo";
            this.gvcManualBillNo.Name = "gvcManualBillNo";
            this.gvcManualBillNo.Visible = true;
            this.gvcManualBillNo.VisibleIndex = 8;
            // 
            // FrmWMS_MaterialOutConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(989, 536);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pnlMaster);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmWMS_MaterialOutConfirm";
            this.Text = "FrmWMS_MaterialOutConfirm";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            this.pnlMaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSourceBillno.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.grdBoxDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBoxDetail)).EndInit();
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
        private HK.Controls.PopupLookUpEdit plu_OutStatus;
        private System.Windows.Forms.Label lblOutStatus;
        private HK.Controls.PopupLookUpEdit plu_StockID;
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
        private DevExpress.XtraGrid.Columns.GridColumn gvcStockName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillDate;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutStatusName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSourceBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcVendCustID;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillTypeName;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialID;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutQty;
        private DevExpress.XtraGrid.GridControl grdBoxDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBoxDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialID2;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode2;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName2;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty2;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private HK.Controls.PopupLookUpEdit plu_ProBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSumQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSumOutQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSumBoxQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxMaterialQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutTranQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcCardQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcIsOutTran;
        private DevExpress.XtraGrid.Columns.GridColumn gvcIsCardTran;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.LinkLabel lklMSReSelect;
        private System.Windows.Forms.LinkLabel lklMSCancleAll;
        private System.Windows.Forms.LinkLabel lklSelectAll;
        private HK.Controls.PopupLookUpEdit pluBillStatus;
        private System.Windows.Forms.Label lblBillStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBillStatusName;
        private HK.Controls.PopupLookUpEdit pluInVendCustID;
        private System.Windows.Forms.Label lblVendCust;
        private DevExpress.XtraEditors.TextEdit txtSourceBillno;
        private System.Windows.Forms.Label lblSourceBillno;
        private HK.Controls.PopupLookUpEdit pluInStock;
        private System.Windows.Forms.Label lblinstock;
        private DevExpress.XtraBars.BarLargeButtonItem BtnExport;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem1;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.PopupMenu ExcelImportMenu;
        private DevExpress.XtraBars.BarLargeButtonItem menuExportDetail;
        private DevExpress.XtraBars.BarLargeButtonItem menuExportBoxDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutPersonnel;
        private DevExpress.XtraGrid.Columns.GridColumn gvcOutTranTime;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxQty;
        private DevExpress.XtraBars.BarLargeButtonItem BtnDeleteSourceBill;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPersonnelName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDifSumQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDifQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcManualBillNo;
    }
}
