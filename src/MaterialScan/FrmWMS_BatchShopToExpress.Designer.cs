namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_BatchShopToExpress
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.ImageList HKToolImageList;

        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarLargeButtonItem BtnExit;
        private DevExpress.XtraBars.BarLargeButtonItem BtnSearch;
        private DevExpress.XtraBars.BarLargeButtonItem BtnPost;
        private DevExpress.XtraBars.BarLargeButtonItem BtnCancel;
        private DevExpress.XtraBars.BarLargeButtonItem BtnHelp;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl3;
        private DevExpress.XtraGrid.GridControl grdMaster;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMaster;
        private HK.Controls.PopupLookUpEdit pluCust;
        private System.Windows.Forms.Label lblCust;
        private System.Windows.Forms.Label lblExpress;
        private DevExpress.XtraGrid.GridControl grdCust;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCust;

        /// <summary>
        /// 主表数据源
        /// </summary>
        private System.Data.DataTable dtMaster = null;
        /// <summary>
        /// 主表视图
        /// </summary>
        private System.Data.DataView dvMaster = null;
        /// <summary>
        /// 明细表数据源
        /// </summary>
        private System.Data.DataTable dtCust = null;
        /// <summary>
        /// 明细表视图
        /// </summary>
        private System.Data.DataView dvCust = null;
        /// <summary>
        /// 仓库表数据源
        /// </summary>
        private System.Data.DataTable dtStock = null;
        /// <summary>
        /// 仓库表视图
        /// </summary>
        private System.Data.DataView dvStock = null;
        /// <summary>
        /// 功能模块编码
        /// </summary>
        private string ModuleCode = "WMS_BatchSelShopToExp";
        private bool ishaveedit = false;
        /// <summary>
        /// 主表过滤
        /// </summary>
        private string rowFilterMaster = "";
        /// <summary>
        /// 快递过滤
        /// </summary>
        private string rowFilterExpress = "";
        /// <summary>
        /// 客户过滤
        /// </summary>
        private string rowFilterCust = "";
        /// <summary>
        /// 仓库过滤
        /// </summary>
        private string rowFilterStock = "";
        private DevExpress.XtraEditors.XtraScrollableControl pnlSel;
        private System.Windows.Forms.ImageList imageList3;
        protected System.Windows.Forms.ImageList imageList4;
        private DevExpress.XtraEditors.SimpleButton BtnSelCust;
        private HK.Controls.PopupLookUpEdit pluExpress;

        private FacBillExpand.FacExpandBase objExpandBase;
        private DevExpress.XtraGrid.GridControl grdStock;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStock;
        private DevExpress.XtraEditors.SimpleButton BtnSelStock;
        private HK.Controls.PopupLookUpEdit pluStock;
        private System.Windows.Forms.Label lblStock;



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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_BatchShopToExpress));
            this.HKToolImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.BtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnSearch = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnPost = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnCancel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BtnHelp = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pluExpress = new HK.Controls.PopupLookUpEdit();
            this.pluStock = new HK.Controls.PopupLookUpEdit();
            this.lblStock = new System.Windows.Forms.Label();
            this.pluCust = new HK.Controls.PopupLookUpEdit();
            this.lblCust = new System.Windows.Forms.Label();
            this.lblExpress = new System.Windows.Forms.Label();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraScrollableControl3 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.grdStock = new DevExpress.XtraGrid.GridControl();
            this.gvStock = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdCust = new DevExpress.XtraGrid.GridControl();
            this.gvCust = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlSel = new DevExpress.XtraEditors.XtraScrollableControl();
            this.BtnSelStock = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSelCust = new DevExpress.XtraEditors.SimpleButton();
            this.grdMaster = new DevExpress.XtraGrid.GridControl();
            this.gvMaster = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.imageList4 = new System.Windows.Forms.ImageList(this.components);
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            this.xtraScrollableControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCust)).BeginInit();
            this.pnlSel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).BeginInit();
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
            this.BtnPost,
            this.BtnCancel,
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
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnPost, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.BtnHelp, true)});
            this.bar1.OptionsBar.AllowRename = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 1";
            // 
            // BtnExit
            // 
            this.BtnExit.Caption = "返回";
            this.BtnExit.Id = 0;
            this.BtnExit.ImageIndex = 0;
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnSearch
            // 
            this.BtnSearch.Caption = "刷新";
            this.BtnSearch.Id = 1;
            this.BtnSearch.ImageIndex = 6;
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnPost
            // 
            this.BtnPost.Caption = "保存";
            this.BtnPost.Id = 2;
            this.BtnPost.ImageIndex = 12;
            this.BtnPost.Name = "BtnPost";
            this.BtnPost.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Caption = "取消";
            this.BtnCancel.Id = 3;
            this.BtnCancel.ImageIndex = 13;
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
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
            this.barDockControlTop.Size = new System.Drawing.Size(842, 62);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 527);
            this.barDockControlBottom.Size = new System.Drawing.Size(842, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 62);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 465);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(842, 62);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 465);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.pluExpress);
            this.xtraScrollableControl1.Controls.Add(this.pluStock);
            this.xtraScrollableControl1.Controls.Add(this.lblStock);
            this.xtraScrollableControl1.Controls.Add(this.pluCust);
            this.xtraScrollableControl1.Controls.Add(this.lblCust);
            this.xtraScrollableControl1.Controls.Add(this.lblExpress);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 62);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(842, 34);
            this.xtraScrollableControl1.TabIndex = 4;
            // 
            // pluExpress
            // 
            this.pluExpress.BindCodeField = "";
            this.pluExpress.CodeFieldWidth = 0;
            this.pluExpress.ControlSelectType = "0";
            this.pluExpress.DataSource = null;
            this.pluExpress.DetailField = "";
            this.pluExpress.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluExpress.FilterCondition = "";
            this.pluExpress.IsExpandAll = true;
            this.pluExpress.Location = new System.Drawing.Point(75, 6);
            this.pluExpress.MoreSelect = false;
            this.pluExpress.Name = "pluExpress";
            this.pluExpress.ReadOnly = false;
            this.pluExpress.RootTitle = "tree_root";
            this.pluExpress.ShowCodeField = false;
            this.pluExpress.Size = new System.Drawing.Size(160, 21);
            this.pluExpress.SubRecordField = "";
            this.pluExpress.TabIndex = 314;
            this.pluExpress.TextCodeReadOnly = true;
            this.pluExpress.TextReadOnly = true;
            // 
            // pluStock
            // 
            this.pluStock.BindCodeField = "";
            this.pluStock.CodeFieldWidth = 0;
            this.pluStock.ControlSelectType = "0";
            this.pluStock.DataSource = null;
            this.pluStock.DetailField = "";
            this.pluStock.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluStock.FilterCondition = "";
            this.pluStock.IsExpandAll = true;
            this.pluStock.Location = new System.Drawing.Point(578, 6);
            this.pluStock.MoreSelect = false;
            this.pluStock.Name = "pluStock";
            this.pluStock.ReadOnly = false;
            this.pluStock.RootTitle = "tree_root";
            this.pluStock.ShowCodeField = false;
            this.pluStock.Size = new System.Drawing.Size(160, 21);
            this.pluStock.SubRecordField = "";
            this.pluStock.TabIndex = 317;
            this.pluStock.TextCodeReadOnly = true;
            this.pluStock.TextReadOnly = true;
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new System.Drawing.Point(543, 10);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(29, 12);
            this.lblStock.TabIndex = 320;
            this.lblStock.Text = "仓库";
            // 
            // pluCust
            // 
            this.pluCust.BindCodeField = "";
            this.pluCust.CodeFieldWidth = 0;
            this.pluCust.ControlSelectType = "0";
            this.pluCust.DataSource = null;
            this.pluCust.DetailField = "";
            this.pluCust.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluCust.FilterCondition = "";
            this.pluCust.IsExpandAll = true;
            this.pluCust.Location = new System.Drawing.Point(343, 6);
            this.pluCust.MoreSelect = false;
            this.pluCust.Name = "pluCust";
            this.pluCust.ReadOnly = false;
            this.pluCust.RootTitle = "tree_root";
            this.pluCust.ShowCodeField = false;
            this.pluCust.Size = new System.Drawing.Size(160, 21);
            this.pluCust.SubRecordField = "";
            this.pluCust.TabIndex = 317;
            this.pluCust.TextCodeReadOnly = true;
            this.pluCust.TextReadOnly = true;
            // 
            // lblCust
            // 
            this.lblCust.AutoSize = true;
            this.lblCust.Location = new System.Drawing.Point(265, 10);
            this.lblCust.Name = "lblCust";
            this.lblCust.Size = new System.Drawing.Size(71, 12);
            this.lblCust.TabIndex = 320;
            this.lblCust.Text = "客户/供应商";
            // 
            // lblExpress
            // 
            this.lblExpress.AutoSize = true;
            this.lblExpress.BackColor = System.Drawing.Color.Transparent;
            this.lblExpress.ForeColor = System.Drawing.Color.Black;
            this.lblExpress.Location = new System.Drawing.Point(15, 10);
            this.lblExpress.Name = "lblExpress";
            this.lblExpress.Size = new System.Drawing.Size(53, 12);
            this.lblExpress.TabIndex = 318;
            this.lblExpress.Text = "快递公司";
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.xtraScrollableControl3);
            this.xtraScrollableControl2.Controls.Add(this.grdMaster);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 96);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(842, 431);
            this.xtraScrollableControl2.TabIndex = 6;
            // 
            // xtraScrollableControl3
            // 
            this.xtraScrollableControl3.Controls.Add(this.grdStock);
            this.xtraScrollableControl3.Controls.Add(this.grdCust);
            this.xtraScrollableControl3.Controls.Add(this.pnlSel);
            this.xtraScrollableControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl3.Location = new System.Drawing.Point(255, 0);
            this.xtraScrollableControl3.Name = "xtraScrollableControl3";
            this.xtraScrollableControl3.Size = new System.Drawing.Size(587, 431);
            this.xtraScrollableControl3.TabIndex = 1;
            // 
            // grdStock
            // 
            this.grdStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdStock.Location = new System.Drawing.Point(255, 0);
            this.grdStock.MainView = this.gvStock;
            this.grdStock.MenuManager = this.barManager1;
            this.grdStock.Name = "grdStock";
            this.grdStock.Size = new System.Drawing.Size(332, 394);
            this.grdStock.TabIndex = 5;
            this.grdStock.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStock});
            // 
            // gvStock
            // 
            this.gvStock.GridControl = this.grdStock;
            this.gvStock.Name = "gvStock";
            this.gvStock.OptionsView.ShowGroupPanel = false;
            // 
            // grdCust
            // 
            this.grdCust.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdCust.Location = new System.Drawing.Point(0, 0);
            this.grdCust.MainView = this.gvCust;
            this.grdCust.MenuManager = this.barManager1;
            this.grdCust.Name = "grdCust";
            this.grdCust.Size = new System.Drawing.Size(255, 394);
            this.grdCust.TabIndex = 3;
            this.grdCust.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCust});
            // 
            // gvCust
            // 
            this.gvCust.GridControl = this.grdCust;
            this.gvCust.Name = "gvCust";
            this.gvCust.OptionsView.ShowGroupPanel = false;
            // 
            // pnlSel
            // 
            this.pnlSel.Controls.Add(this.BtnSelStock);
            this.pnlSel.Controls.Add(this.BtnSelCust);
            this.pnlSel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSel.Location = new System.Drawing.Point(0, 394);
            this.pnlSel.Name = "pnlSel";
            this.pnlSel.Size = new System.Drawing.Size(587, 37);
            this.pnlSel.TabIndex = 4;
            // 
            // BtnSelStock
            // 
            this.BtnSelStock.Location = new System.Drawing.Point(292, 3);
            this.BtnSelStock.Name = "BtnSelStock";
            this.BtnSelStock.Size = new System.Drawing.Size(114, 23);
            this.BtnSelStock.TabIndex = 0;
            this.BtnSelStock.Text = "选择仓库";
            // 
            // BtnSelCust
            // 
            this.BtnSelCust.Location = new System.Drawing.Point(16, 3);
            this.BtnSelCust.Name = "BtnSelCust";
            this.BtnSelCust.Size = new System.Drawing.Size(114, 23);
            this.BtnSelCust.TabIndex = 0;
            this.BtnSelCust.Text = "选择客户/供应商";
            // 
            // grdMaster
            // 
            this.grdMaster.Dock = System.Windows.Forms.DockStyle.Left;
            this.grdMaster.Location = new System.Drawing.Point(0, 0);
            this.grdMaster.MainView = this.gvMaster;
            this.grdMaster.MenuManager = this.barManager1;
            this.grdMaster.Name = "grdMaster";
            this.grdMaster.Size = new System.Drawing.Size(255, 431);
            this.grdMaster.TabIndex = 2;
            this.grdMaster.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMaster});
            // 
            // gvMaster
            // 
            this.gvMaster.GridControl = this.grdMaster;
            this.gvMaster.Name = "gvMaster";
            this.gvMaster.OptionsView.ShowGroupPanel = false;
            // 
            // imageList4
            // 
            this.imageList4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList4.ImageStream")));
            this.imageList4.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList4.Images.SetKeyName(0, "");
            this.imageList4.Images.SetKeyName(1, "");
            this.imageList4.Images.SetKeyName(2, "tt.bmp");
            this.imageList4.Images.SetKeyName(3, "tt2.bmp");
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList3.Images.SetKeyName(0, "");
            this.imageList3.Images.SetKeyName(1, "");
            this.imageList3.Images.SetKeyName(2, "");
            // 
            // FrmWMS_BatchShopToExpress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 527);
            this.Controls.Add(this.xtraScrollableControl2);
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmWMS_BatchShopToExpress";
            this.Text = "FrmWMS_BatchShopToExpress";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCust)).EndInit();
            this.pnlSel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMaster)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
