namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_PrintStorerCode
    {
        /// <summary>
        /// 必须的设计器变量。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_PrintStorerCode));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.plu_StockID = new HK.Controls.PopupLookUpEdit();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPrintNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStockName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSubArea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPassWay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPrintCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPrintStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lklMSReSelect = new System.Windows.Forms.LinkLabel();
            this.lklMSCancleAll = new System.Windows.Forms.LinkLabel();
            this.lklSelectAll = new System.Windows.Forms.LinkLabel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lueStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.pluPassWay = new HK.Controls.PopupLookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pluSubArea = new HK.Controls.PopupLookUpEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.pluExtentCode = new HK.Controls.PopupLookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtStorerE = new DevExpress.XtraEditors.TextEdit();
            this.txtStorerB = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtUnitQty = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.chkPrintFollowNo = new DevExpress.XtraEditors.CheckEdit();
            this.lblPrintNum = new System.Windows.Forms.LinkLabel();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.BarPreview = new DevExpress.XtraBars.BarLargeButtonItem();
            this.BarPrint = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintFollowNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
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
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Location = new System.Drawing.Point(0, 154);
            this.pnlMaster.Size = new System.Drawing.Size(1013, 350);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.txtStorerE);
            this.pnlTop.Controls.Add(this.txtStorerB);
            this.pnlTop.Controls.Add(this.labelControl6);
            this.pnlTop.Controls.Add(this.pluExtentCode);
            this.pnlTop.Controls.Add(this.labelControl2);
            this.pnlTop.Controls.Add(this.pluSubArea);
            this.pnlTop.Controls.Add(this.labelControl5);
            this.pnlTop.Controls.Add(this.pluPassWay);
            this.pnlTop.Controls.Add(this.labelControl3);
            this.pnlTop.Controls.Add(this.lueStatus);
            this.pnlTop.Controls.Add(this.labelControl4);
            this.pnlTop.Controls.Add(this.plu_StockID);
            this.pnlTop.Controls.Add(this.labelControl1);
            this.pnlTop.Location = new System.Drawing.Point(0, 57);
            this.pnlTop.Size = new System.Drawing.Size(1013, 65);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(23, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "仓库";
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
            this.plu_StockID.IsOnlyDetail = false;
            this.plu_StockID.Location = new System.Drawing.Point(79, 11);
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
            this.plu_StockID.TabIndex = 0;
            this.plu_StockID.TextCodeReadOnly = true;
            this.plu_StockID.TextReadOnly = true;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.MenuManager = this.barManager1;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(1013, 350);
            this.grdDetail.TabIndex = 0;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcPrintNum,
            this.gvcStockName,
            this.gvcSubArea,
            this.gvcPassWay,
            this.gvcStorerCode,
            this.gvcPrintCount,
            this.gvcPrintStatus});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcFlag
            // 
            this.gvcFlag.Caption = "选择";
            this.gvcFlag.FieldName = "Flag";
            this.gvcFlag.Name = "gvcFlag";
            this.gvcFlag.Visible = true;
            this.gvcFlag.VisibleIndex = 0;
            this.gvcFlag.Width = 77;
            // 
            // gvcPrintNum
            // 
            this.gvcPrintNum.Caption = "本次打印份数";
            this.gvcPrintNum.FieldName = "PrintNum";
            this.gvcPrintNum.Name = "gvcPrintNum";
            this.gvcPrintNum.Visible = true;
            this.gvcPrintNum.VisibleIndex = 1;
            // 
            // gvcStockName
            // 
            this.gvcStockName.Caption = "仓库";
            this.gvcStockName.FieldName = "StockName";
            this.gvcStockName.Name = "gvcStockName";
            this.gvcStockName.Visible = true;
            this.gvcStockName.VisibleIndex = 2;
            this.gvcStockName.Width = 86;
            // 
            // gvcSubArea
            // 
            this.gvcSubArea.Caption = "分区";
            this.gvcSubArea.FieldName = "SubAreaName";
            this.gvcSubArea.Name = "gvcSubArea";
            this.gvcSubArea.Visible = true;
            this.gvcSubArea.VisibleIndex = 3;
            // 
            // gvcPassWay
            // 
            this.gvcPassWay.Caption = "通道";
            this.gvcPassWay.FieldName = "PasswayName";
            this.gvcPassWay.Name = "gvcPassWay";
            this.gvcPassWay.Visible = true;
            this.gvcPassWay.VisibleIndex = 4;
            // 
            // gvcStorerCode
            // 
            this.gvcStorerCode.Caption = "储位代码";
            this.gvcStorerCode.FieldName = "StorerCode";
            this.gvcStorerCode.Name = "gvcStorerCode";
            this.gvcStorerCode.Visible = true;
            this.gvcStorerCode.VisibleIndex = 5;
            this.gvcStorerCode.Width = 94;
            // 
            // gvcPrintCount
            // 
            this.gvcPrintCount.Caption = "打印次数";
            this.gvcPrintCount.FieldName = "PrintCount";
            this.gvcPrintCount.Name = "gvcPrintCount";
            this.gvcPrintCount.Visible = true;
            this.gvcPrintCount.VisibleIndex = 6;
            // 
            // gvcPrintStatus
            // 
            this.gvcPrintStatus.Caption = "是否打印";
            this.gvcPrintStatus.FieldName = "PrintStatus";
            this.gvcPrintStatus.Name = "gvcPrintStatus";
            this.gvcPrintStatus.Visible = true;
            this.gvcPrintStatus.VisibleIndex = 7;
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
            // lklMSReSelect
            // 
            this.lklMSReSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklMSReSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSReSelect.ImageIndex = 4;
            this.lklMSReSelect.ImageList = this.imageList1;
            this.lklMSReSelect.Location = new System.Drawing.Point(63, 9);
            this.lklMSReSelect.Name = "lklMSReSelect";
            this.lklMSReSelect.Size = new System.Drawing.Size(51, 18);
            this.lklMSReSelect.TabIndex = 1;
            this.lklMSReSelect.TabStop = true;
            this.lklMSReSelect.Text = "反选";
            this.lklMSReSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lklMSReSelect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklMSReSelect_LinkClicked);
            // 
            // lklMSCancleAll
            // 
            this.lklMSCancleAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklMSCancleAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSCancleAll.ImageIndex = 0;
            this.lklMSCancleAll.ImageList = this.imageList1;
            this.lklMSCancleAll.Location = new System.Drawing.Point(120, 9);
            this.lklMSCancleAll.Name = "lklMSCancleAll";
            this.lklMSCancleAll.Size = new System.Drawing.Size(51, 18);
            this.lklMSCancleAll.TabIndex = 2;
            this.lklMSCancleAll.TabStop = true;
            this.lklMSCancleAll.Text = "全清";
            this.lklMSCancleAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lklMSCancleAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklMSCancleAll_LinkClicked);
            // 
            // lklSelectAll
            // 
            this.lklSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklSelectAll.ImageIndex = 3;
            this.lklSelectAll.ImageList = this.imageList1;
            this.lklSelectAll.Location = new System.Drawing.Point(6, 9);
            this.lklSelectAll.Name = "lklSelectAll";
            this.lklSelectAll.Size = new System.Drawing.Size(51, 18);
            this.lklSelectAll.TabIndex = 0;
            this.lklSelectAll.TabStop = true;
            this.lklSelectAll.Text = "全选";
            this.lklSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lklSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklSelectAll_LinkClicked);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(23, 41);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 482;
            this.labelControl4.Text = "打印状态";
            // 
            // lueStatus
            // 
            this.lueStatus.Location = new System.Drawing.Point(79, 38);
            this.lueStatus.MenuManager = this.barManager1;
            this.lueStatus.Name = "lueStatus";
            this.lueStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueStatus.Properties.NullText = "";
            this.lueStatus.Size = new System.Drawing.Size(180, 21);
            this.lueStatus.TabIndex = 3;
            // 
            // pluPassWay
            // 
            this.pluPassWay.AllwaysCreateNode = false;
            this.pluPassWay.BindCodeField = "";
            this.pluPassWay.BindIDField = "";
            this.pluPassWay.BindNameField = "";
            this.pluPassWay.Caption = "";
            this.pluPassWay.CodeField = "";
            this.pluPassWay.CodeFieldWidth = 0;
            this.pluPassWay.CodeValue = "";
            this.pluPassWay.ColumnWidthList = "";
            this.pluPassWay.ControlSelectType = "0";
            this.pluPassWay.DataFilter = "";
            this.pluPassWay.DataModuleCode = "";
            this.pluPassWay.DataSource = null;
            this.pluPassWay.DetailField = "";
            this.pluPassWay.FilterCondition = "";
            this.pluPassWay.FormModuleCode = "";
            this.pluPassWay.FormTitle = "";
            this.pluPassWay.IDField = "";
            this.pluPassWay.IDValue = "";
            this.pluPassWay.IsAppendCaption = true;
            this.pluPassWay.IsOnlyDetail = false;
            this.pluPassWay.Location = new System.Drawing.Point(618, 11);
            this.pluPassWay.MaxLength = 0;
            this.pluPassWay.MoreSelect = false;
            this.pluPassWay.Name = "pluPassWay";
            this.pluPassWay.NameField = "";
            this.pluPassWay.NameValue = "";
            this.pluPassWay.ParentID = "";
            this.pluPassWay.ReadOnly = false;
            this.pluPassWay.RootCode = "";
            this.pluPassWay.RootTitle = "";
            this.pluPassWay.ShowCodeField = false;
            this.pluPassWay.ShowFieldList = "";
            this.pluPassWay.ShowTitleList = "";
            this.pluPassWay.Size = new System.Drawing.Size(180, 21);
            this.pluPassWay.SourceBindPoint = null;
            this.pluPassWay.SourceBindView = null;
            this.pluPassWay.SplitSymbol = ",";
            this.pluPassWay.SubRecordField = "";
            this.pluPassWay.TabIndex = 1;
            this.pluPassWay.TextCodeReadOnly = true;
            this.pluPassWay.TextReadOnly = true;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(287, 14);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(24, 14);
            this.labelControl3.TabIndex = 488;
            this.labelControl3.Text = "分区";
            // 
            // pluSubArea
            // 
            this.pluSubArea.AllwaysCreateNode = false;
            this.pluSubArea.BindCodeField = "";
            this.pluSubArea.BindIDField = "";
            this.pluSubArea.BindNameField = "";
            this.pluSubArea.Caption = "";
            this.pluSubArea.CodeField = "";
            this.pluSubArea.CodeFieldWidth = 0;
            this.pluSubArea.CodeValue = "";
            this.pluSubArea.ColumnWidthList = "";
            this.pluSubArea.ControlSelectType = "0";
            this.pluSubArea.DataFilter = "";
            this.pluSubArea.DataModuleCode = "";
            this.pluSubArea.DataSource = null;
            this.pluSubArea.DetailField = "";
            this.pluSubArea.FilterCondition = "";
            this.pluSubArea.FormModuleCode = "";
            this.pluSubArea.FormTitle = "";
            this.pluSubArea.IDField = "";
            this.pluSubArea.IDValue = "";
            this.pluSubArea.IsAppendCaption = true;
            this.pluSubArea.IsOnlyDetail = false;
            this.pluSubArea.Location = new System.Drawing.Point(347, 11);
            this.pluSubArea.MaxLength = 0;
            this.pluSubArea.MoreSelect = false;
            this.pluSubArea.Name = "pluSubArea";
            this.pluSubArea.NameField = "";
            this.pluSubArea.NameValue = "";
            this.pluSubArea.ParentID = "";
            this.pluSubArea.ReadOnly = false;
            this.pluSubArea.RootCode = "";
            this.pluSubArea.RootTitle = "";
            this.pluSubArea.ShowCodeField = false;
            this.pluSubArea.ShowFieldList = "";
            this.pluSubArea.ShowTitleList = "";
            this.pluSubArea.Size = new System.Drawing.Size(180, 21);
            this.pluSubArea.SourceBindPoint = null;
            this.pluSubArea.SourceBindView = null;
            this.pluSubArea.SplitSymbol = ",";
            this.pluSubArea.SubRecordField = "";
            this.pluSubArea.TabIndex = 2;
            this.pluSubArea.TextCodeReadOnly = true;
            this.pluSubArea.TextReadOnly = true;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(554, 14);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(24, 14);
            this.labelControl5.TabIndex = 490;
            this.labelControl5.Text = "通道";
            // 
            // pluExtentCode
            // 
            this.pluExtentCode.AllwaysCreateNode = false;
            this.pluExtentCode.BindCodeField = "";
            this.pluExtentCode.BindIDField = "";
            this.pluExtentCode.BindNameField = "";
            this.pluExtentCode.Caption = "";
            this.pluExtentCode.CodeField = "";
            this.pluExtentCode.CodeFieldWidth = 0;
            this.pluExtentCode.CodeValue = "";
            this.pluExtentCode.ColumnWidthList = "";
            this.pluExtentCode.ControlSelectType = "0";
            this.pluExtentCode.DataFilter = "";
            this.pluExtentCode.DataModuleCode = "";
            this.pluExtentCode.DataSource = null;
            this.pluExtentCode.DetailField = "";
            this.pluExtentCode.FilterCondition = "";
            this.pluExtentCode.FormModuleCode = "";
            this.pluExtentCode.FormTitle = "";
            this.pluExtentCode.IDField = "";
            this.pluExtentCode.IDValue = "";
            this.pluExtentCode.IsAppendCaption = true;
            this.pluExtentCode.IsOnlyDetail = false;
            this.pluExtentCode.Location = new System.Drawing.Point(347, 38);
            this.pluExtentCode.MaxLength = 0;
            this.pluExtentCode.MoreSelect = false;
            this.pluExtentCode.Name = "pluExtentCode";
            this.pluExtentCode.NameField = "";
            this.pluExtentCode.NameValue = "";
            this.pluExtentCode.ParentID = "";
            this.pluExtentCode.ReadOnly = false;
            this.pluExtentCode.RootCode = "";
            this.pluExtentCode.RootTitle = "";
            this.pluExtentCode.ShowCodeField = false;
            this.pluExtentCode.ShowFieldList = "";
            this.pluExtentCode.ShowTitleList = "";
            this.pluExtentCode.Size = new System.Drawing.Size(180, 21);
            this.pluExtentCode.SourceBindPoint = null;
            this.pluExtentCode.SourceBindView = null;
            this.pluExtentCode.SplitSymbol = ",";
            this.pluExtentCode.SubRecordField = "";
            this.pluExtentCode.TabIndex = 4;
            this.pluExtentCode.TextCodeReadOnly = true;
            this.pluExtentCode.TextReadOnly = true;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(287, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 492;
            this.labelControl2.Text = "区域类型";
            // 
            // txtStorerE
            // 
            this.txtStorerE.Location = new System.Drawing.Point(708, 38);
            this.txtStorerE.Name = "txtStorerE";
            this.txtStorerE.Size = new System.Drawing.Size(90, 21);
            this.txtStorerE.TabIndex = 6;
            // 
            // txtStorerB
            // 
            this.txtStorerB.EditValue = "";
            this.txtStorerB.Location = new System.Drawing.Point(618, 38);
            this.txtStorerB.Name = "txtStorerB";
            this.txtStorerB.Size = new System.Drawing.Size(90, 21);
            this.txtStorerB.TabIndex = 5;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(554, 41);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 14);
            this.labelControl6.TabIndex = 494;
            this.labelControl6.Text = "储位代码";
            // 
            // txtUnitQty
            // 
            this.txtUnitQty.EditValue = "";
            this.txtUnitQty.Location = new System.Drawing.Point(618, 5);
            this.txtUnitQty.Name = "txtUnitQty";
            this.txtUnitQty.Size = new System.Drawing.Size(180, 21);
            this.txtUnitQty.TabIndex = 3;
            this.txtUnitQty.Visible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.chkPrintFollowNo);
            this.panelControl1.Controls.Add(this.lblPrintNum);
            this.panelControl1.Controls.Add(this.txtUnitQty);
            this.panelControl1.Controls.Add(this.lklSelectAll);
            this.panelControl1.Controls.Add(this.lklMSCancleAll);
            this.panelControl1.Controls.Add(this.lklMSReSelect);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 122);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1013, 32);
            this.panelControl1.TabIndex = 499;
            // 
            // chkPrintFollowNo
            // 
            this.chkPrintFollowNo.EditValue = true;
            this.chkPrintFollowNo.Location = new System.Drawing.Point(285, 7);
            this.chkPrintFollowNo.MenuManager = this.barManager1;
            this.chkPrintFollowNo.Name = "chkPrintFollowNo";
            this.chkPrintFollowNo.Properties.Caption = "按储位代码顺序打印";
            this.chkPrintFollowNo.Size = new System.Drawing.Size(190, 19);
            this.chkPrintFollowNo.TabIndex = 4;
            // 
            // lblPrintNum
            // 
            this.lblPrintNum.AutoSize = true;
            this.lblPrintNum.Location = new System.Drawing.Point(534, 10);
            this.lblPrintNum.Name = "lblPrintNum";
            this.lblPrintNum.Size = new System.Drawing.Size(77, 12);
            this.lblPrintNum.TabIndex = 499;
            this.lblPrintNum.TabStop = true;
            this.lblPrintNum.Text = "统一打印份数";
            this.lblPrintNum.Visible = false;
            this.lblPrintNum.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblPrintNum_LinkClicked);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarPrint)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // BarPreview
            // 
            this.BarPreview.Caption = "预览";
            this.BarPreview.Id = 45;
            this.BarPreview.Name = "BarPreview";
            this.BarPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarPreview_ItemClick);
            // 
            // BarPrint
            // 
            this.BarPrint.Caption = "打印";
            this.BarPrint.Id = 46;
            this.BarPrint.Name = "BarPrint";
            this.BarPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarPrint_ItemClick);
            // 
            // barLinkContainerItem1
            // 
            this.barLinkContainerItem1.Caption = "barLinkContainerItem1";
            this.barLinkContainerItem1.Id = 44;
            this.barLinkContainerItem1.Name = "barLinkContainerItem1";
            // 
            // FrmWMS_PrintStorerCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 504);
            this.Controls.Add(this.panelControl1);
            this.Name = "FrmWMS_PrintStorerCode";
            this.Text = "储位条码打印";
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.pnlMaster, 0);
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnitQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintFollowNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private HK.Controls.PopupLookUpEdit plu_StockID;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.LinkLabel lklMSReSelect;
        private System.Windows.Forms.LinkLabel lklMSCancleAll;
        private System.Windows.Forms.LinkLabel lklSelectAll;
        private DevExpress.XtraGrid.Columns.GridColumn gvcFlag;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStockName;
        private DevExpress.XtraEditors.LookUpEdit lueStatus;
        private HK.Controls.PopupLookUpEdit pluSubArea;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private HK.Controls.PopupLookUpEdit pluPassWay;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private HK.Controls.PopupLookUpEdit pluExtentCode;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtStorerE;
        private DevExpress.XtraEditors.TextEdit txtStorerB;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtUnitQty;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPrintNum;
        private System.Windows.Forms.LinkLabel lblPrintNum;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPrintCount;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPrintStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSubArea;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPassWay;
        private DevExpress.XtraEditors.CheckEdit chkPrintFollowNo;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarLargeButtonItem BarPreview;
        private DevExpress.XtraBars.BarLargeButtonItem BarPrint;
        private DevExpress.XtraBars.BarLinkContainerItem barLinkContainerItem1;
    }
}
