namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_Oper_RecBoxAdjust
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_Oper_RecBoxAdjust));
            this.plu_StockID = new HK.Controls.PopupLookUpEdit();
            this.lueBillStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.txt_OperatorName = new DevExpress.XtraEditors.TextEdit();
            this.dteCheckDateE = new DevExpress.XtraEditors.DateEdit();
            this.dteCheckDateS = new DevExpress.XtraEditors.DateEdit();
            this.glu_Operator = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblOperatorName = new System.Windows.Forms.Label();
            this.lblStockName = new System.Windows.Forms.Label();
            this.lblCheckDate = new System.Windows.Forms.Label();
            this.lblBillStatusName = new System.Windows.Forms.Label();
            this.dteBillDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblBillDate = new System.Windows.Forms.Label();
            this.dteBillDateS = new DevExpress.XtraEditors.DateEdit();
            this.lblBillNo = new System.Windows.Forms.Label();
            this.txt_BillNo = new DevExpress.XtraEditors.TextEdit();
            this.dteBillDate = new DevExpress.XtraEditors.DateEdit();
            this.lbl_BillDate = new System.Windows.Forms.Label();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.lbl_StockName = new System.Windows.Forms.Label();
            this.pluWaveBillNo = new HK.Controls.PopupLookUpEdit();
            this.lbl_WaveBillNo = new System.Windows.Forms.Label();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.lbl_Remark = new System.Windows.Forms.Label();
            this.BtnSelBox = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.subTab)).BeginInit();
            this.subTab.SuspendLayout();
            this.detailPage1.SuspendLayout();
            this.detailPage2.SuspendLayout();
            this.pnlDetail1Tool.SuspendLayout();
            this.pnlDetail2.SuspendLayout();
            this.pnlDetail2Tool.SuspendLayout();
            this.pnlDetail1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.billSchedule.SuspendLayout();
            this.billEdit.SuspendLayout();
            this.pnlDataList.SuspendLayout();
            this.pnlDataEdit.SuspendLayout();
            this.pnlFind.SuspendLayout();
            this.pnlEditMast.SuspendLayout();
            this.pnlCheck.SuspendLayout();
            this.pnlEditDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportDetailFieldInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MoveMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkageMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnImportMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBillStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_OperatorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glu_Operator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // subTab
            // 
            this.subTab.SelectedTabPage = this.detailPage1;
            this.subTab.Size = new System.Drawing.Size(879, 393);
            // 
            // detailPage1
            // 
            this.detailPage1.Size = new System.Drawing.Size(872, 363);
            // 
            // detailPage2
            // 
            this.detailPage2.Size = new System.Drawing.Size(872, 363);
            // 
            // pnlDetail1Tool
            // 
            this.pnlDetail1Tool.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlDetail1Tool.Appearance.Options.UseBackColor = true;
            this.pnlDetail1Tool.Controls.Add(this.BtnSelBox);
            this.pnlDetail1Tool.Location = new System.Drawing.Point(0, 328);
            this.pnlDetail1Tool.Size = new System.Drawing.Size(872, 35);
            this.pnlDetail1Tool.Visible = true;
            this.pnlDetail1Tool.Controls.SetChildIndex(this.btnDetail1New, 0);
            this.pnlDetail1Tool.Controls.SetChildIndex(this.btnDetail1Del, 0);
            this.pnlDetail1Tool.Controls.SetChildIndex(this.BtnSelBox, 0);
            // 
            // pnlDetail2
            // 
            this.pnlDetail2.Size = new System.Drawing.Size(872, 363);
            // 
            // pnlDetail2Tool
            // 
            this.pnlDetail2Tool.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlDetail2Tool.Appearance.Options.UseBackColor = true;
            this.pnlDetail2Tool.Location = new System.Drawing.Point(0, 328);
            this.pnlDetail2Tool.Size = new System.Drawing.Size(872, 35);
            // 
            // btnDetail1Del
            // 
            this.btnDetail1Del.Location = new System.Drawing.Point(129, 6);
            this.btnDetail1Del.Size = new System.Drawing.Size(102, 23);
            // 
            // btnDetail1New
            // 
            this.btnDetail1New.Location = new System.Drawing.Point(703, 9);
            this.btnDetail1New.Visible = false;
            // 
            // pnlDetailGrid1
            // 
            this.pnlDetailGrid1.Size = new System.Drawing.Size(872, 328);
            // 
            // pnlDetailGrid2
            // 
            this.pnlDetailGrid2.Size = new System.Drawing.Size(872, 328);
            // 
            // pnlDetail1
            // 
            this.pnlDetail1.Size = new System.Drawing.Size(872, 363);
            // 
            // tabControl
            // 
            this.tabControl.SelectedTabPage = this.billSchedule;
            this.tabControl.Size = new System.Drawing.Size(886, 560);
            // 
            // billSchedule
            // 
            this.billSchedule.Size = new System.Drawing.Size(879, 530);
            // 
            // billEdit
            // 
            this.billEdit.Size = new System.Drawing.Size(879, 530);
            // 
            // pnlDataList
            // 
            this.pnlDataList.Size = new System.Drawing.Size(879, 530);
            // 
            // pnlDataEdit
            // 
            this.pnlDataEdit.Size = new System.Drawing.Size(879, 530);
            // 
            // pnlFind
            // 
            this.pnlFind.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlFind.Appearance.Options.UseBackColor = true;
            this.pnlFind.Controls.Add(this.plu_StockID);
            this.pnlFind.Controls.Add(this.lueBillStatus);
            this.pnlFind.Controls.Add(this.txt_OperatorName);
            this.pnlFind.Controls.Add(this.dteCheckDateE);
            this.pnlFind.Controls.Add(this.dteCheckDateS);
            this.pnlFind.Controls.Add(this.glu_Operator);
            this.pnlFind.Controls.Add(this.lblOperatorName);
            this.pnlFind.Controls.Add(this.lblStockName);
            this.pnlFind.Controls.Add(this.lblCheckDate);
            this.pnlFind.Controls.Add(this.lblBillStatusName);
            this.pnlFind.Controls.Add(this.dteBillDateE);
            this.pnlFind.Controls.Add(this.lblBillDate);
            this.pnlFind.Controls.Add(this.dteBillDateS);
            this.pnlFind.Controls.Add(this.lblBillNo);
            this.pnlFind.Controls.Add(this.txt_BillNo);
            this.pnlFind.Size = new System.Drawing.Size(879, 64);
            // 
            // pnlEditMast
            // 
            this.pnlEditMast.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlEditMast.Appearance.Options.UseBackColor = true;
            this.pnlEditMast.Controls.Add(this.lbl_Remark);
            this.pnlEditMast.Controls.Add(this.txtRemark);
            this.pnlEditMast.Controls.Add(this.pluWaveBillNo);
            this.pnlEditMast.Controls.Add(this.lbl_WaveBillNo);
            this.pnlEditMast.Controls.Add(this.pluStockID);
            this.pnlEditMast.Controls.Add(this.lbl_StockName);
            this.pnlEditMast.Controls.Add(this.dteBillDate);
            this.pnlEditMast.Controls.Add(this.lbl_BillDate);
            this.pnlEditMast.Size = new System.Drawing.Size(879, 67);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_BillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtBillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_BillDate, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.dteBillDate, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_StockName, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.pluStockID, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_WaveBillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.pluWaveBillNo, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.txtRemark, 0);
            this.pnlEditMast.Controls.SetChildIndex(this.lbl_Remark, 0);
            // 
            // pnlCheck
            // 
            this.pnlCheck.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlCheck.Appearance.Options.UseBackColor = true;
            this.pnlCheck.Location = new System.Drawing.Point(0, 470);
            this.pnlCheck.Size = new System.Drawing.Size(879, 60);
            // 
            // pnlEditDetail
            // 
            this.pnlEditDetail.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlEditDetail.Appearance.Options.UseBackColor = true;
            this.pnlEditDetail.Location = new System.Drawing.Point(0, 77);
            this.pnlEditDetail.Size = new System.Drawing.Size(879, 393);
            // 
            // txtBillNo
            // 
            this.txtBillNo.Location = new System.Drawing.Point(79, 8);
            this.txtBillNo.Size = new System.Drawing.Size(178, 21);
            // 
            // lbl_BillNo
            // 
            this.lbl_BillNo.Location = new System.Drawing.Point(19, 12);
            // 
            // pnlEditMastTwo
            // 
            this.pnlEditMastTwo.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlEditMastTwo.Appearance.Options.UseBackColor = true;
            this.pnlEditMastTwo.Location = new System.Drawing.Point(0, 67);
            this.pnlEditMastTwo.Size = new System.Drawing.Size(879, 10);
            // 
            // billSignatureGroup
            // 
            this.billSignatureGroup.Size = new System.Drawing.Size(879, 60);
            // 
            // toolImage
            // 
            this.toolImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolImage.ImageStream")));
            this.toolImage.Images.SetKeyName(0, "");
            this.toolImage.Images.SetKeyName(1, "");
            this.toolImage.Images.SetKeyName(2, "");
            this.toolImage.Images.SetKeyName(3, "");
            this.toolImage.Images.SetKeyName(4, "");
            this.toolImage.Images.SetKeyName(5, "");
            this.toolImage.Images.SetKeyName(6, "");
            this.toolImage.Images.SetKeyName(7, "");
            this.toolImage.Images.SetKeyName(8, "");
            this.toolImage.Images.SetKeyName(9, "");
            this.toolImage.Images.SetKeyName(10, "");
            this.toolImage.Images.SetKeyName(11, "");
            this.toolImage.Images.SetKeyName(12, "");
            this.toolImage.Images.SetKeyName(13, "");
            this.toolImage.Images.SetKeyName(14, "");
            this.toolImage.Images.SetKeyName(15, "");
            this.toolImage.Images.SetKeyName(16, "");
            this.toolImage.Images.SetKeyName(17, "");
            this.toolImage.Images.SetKeyName(18, "");
            this.toolImage.Images.SetKeyName(19, "");
            this.toolImage.Images.SetKeyName(20, "");
            this.toolImage.Images.SetKeyName(21, "");
            this.toolImage.Images.SetKeyName(22, "");
            this.toolImage.Images.SetKeyName(23, "");
            this.toolImage.Images.SetKeyName(24, "");
            this.toolImage.Images.SetKeyName(25, "");
            // 
            // pnlMaster
            // 
            this.pnlMaster.Location = new System.Drawing.Point(0, 102);
            this.pnlMaster.Size = new System.Drawing.Size(886, 560);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Location = new System.Drawing.Point(0, 62);
            this.pnlTitle.Size = new System.Drawing.Size(886, 40);
            // 
            // toolImage2
            // 
            this.toolImage2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolImage2.ImageStream")));
            this.toolImage2.Images.SetKeyName(0, "返回.png");
            this.toolImage2.Images.SetKeyName(1, "首笔.png");
            this.toolImage2.Images.SetKeyName(2, "上笔.png");
            this.toolImage2.Images.SetKeyName(3, "下笔.png");
            this.toolImage2.Images.SetKeyName(4, "末笔.png");
            this.toolImage2.Images.SetKeyName(5, "定位.png");
            this.toolImage2.Images.SetKeyName(6, "查询.png");
            this.toolImage2.Images.SetKeyName(7, "刷新.png");
            this.toolImage2.Images.SetKeyName(8, "打印.png");
            this.toolImage2.Images.SetKeyName(9, "新增.png");
            this.toolImage2.Images.SetKeyName(10, "复制.png");
            this.toolImage2.Images.SetKeyName(11, "删除.png");
            this.toolImage2.Images.SetKeyName(12, "保存.png");
            this.toolImage2.Images.SetKeyName(13, "取消.png");
            this.toolImage2.Images.SetKeyName(14, "审核.png");
            this.toolImage2.Images.SetKeyName(15, "作废.png");
            this.toolImage2.Images.SetKeyName(16, "终止.png");
            this.toolImage2.Images.SetKeyName(17, "调入.png");
            this.toolImage2.Images.SetKeyName(18, "流转.png");
            this.toolImage2.Images.SetKeyName(19, "联查.png");
            this.toolImage2.Images.SetKeyName(20, "帮助.png");
            this.toolImage2.Images.SetKeyName(21, "导出.png");
            this.toolImage2.Images.SetKeyName(22, "XX类复制.ico");
            this.toolImage2.Images.SetKeyName(23, "测试.ico");
            this.toolImage2.Images.SetKeyName(24, "编译.ico");
            this.toolImage2.Images.SetKeyName(25, "授权.ico");
            this.toolImage2.Images.SetKeyName(26, "催办.ico");
            this.toolImage2.Images.SetKeyName(27, "加签.ico");
            this.toolImage2.Images.SetKeyName(28, "审核记录.ico");
            this.toolImage2.Images.SetKeyName(29, "取回.ico");
            this.toolImage2.Images.SetKeyName(30, "反审核.ico");
            this.toolImage2.Images.SetKeyName(31, "回退.ico");
            this.toolImage2.Images.SetKeyName(32, "执行.ico");
            this.toolImage2.Images.SetKeyName(33, "合同变更4.ico");
            this.toolImage2.Images.SetKeyName(34, "合同签回3.ico");
            this.toolImage2.Images.SetKeyName(35, "合同续签3.ico");
            // 
            // toolImage3
            // 
            this.toolImage3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolImage3.ImageStream")));
            this.toolImage3.Images.SetKeyName(0, "返回.png");
            this.toolImage3.Images.SetKeyName(1, "首笔.png");
            this.toolImage3.Images.SetKeyName(2, "上一笔.png");
            this.toolImage3.Images.SetKeyName(3, "下一笔.png");
            this.toolImage3.Images.SetKeyName(4, "末笔.png");
            this.toolImage3.Images.SetKeyName(5, "定位.png");
            this.toolImage3.Images.SetKeyName(6, "查询.png");
            this.toolImage3.Images.SetKeyName(7, "刷新.png");
            this.toolImage3.Images.SetKeyName(8, "打印.png");
            this.toolImage3.Images.SetKeyName(9, "新增.png");
            this.toolImage3.Images.SetKeyName(10, "复制.png");
            this.toolImage3.Images.SetKeyName(11, "删除.png");
            this.toolImage3.Images.SetKeyName(12, "保存.png");
            this.toolImage3.Images.SetKeyName(13, "取消.png");
            this.toolImage3.Images.SetKeyName(14, "审核 .ico");
            this.toolImage3.Images.SetKeyName(15, "作废.png");
            this.toolImage3.Images.SetKeyName(16, "终止.png");
            this.toolImage3.Images.SetKeyName(17, "调入.png");
            this.toolImage3.Images.SetKeyName(18, "流转.png");
            this.toolImage3.Images.SetKeyName(19, "联查.png");
            this.toolImage3.Images.SetKeyName(20, "帮助.ico");
            this.toolImage3.Images.SetKeyName(21, "导出.png");
            this.toolImage3.Images.SetKeyName(22, "XX类复制.ico");
            this.toolImage3.Images.SetKeyName(23, "测试.ico");
            this.toolImage3.Images.SetKeyName(24, "编译.ico");
            this.toolImage3.Images.SetKeyName(25, "授权.ico");
            this.toolImage3.Images.SetKeyName(26, "催办.ico");
            this.toolImage3.Images.SetKeyName(27, "加签.ico");
            this.toolImage3.Images.SetKeyName(28, "审核记录.ico");
            this.toolImage3.Images.SetKeyName(29, "取回.ico");
            this.toolImage3.Images.SetKeyName(30, "反审核.ico");
            this.toolImage3.Images.SetKeyName(31, "回退.ico");
            this.toolImage3.Images.SetKeyName(32, "执行.ico");
            this.toolImage3.Images.SetKeyName(33, "合同变更4.ico");
            this.toolImage3.Images.SetKeyName(34, "合同签回3.ico");
            this.toolImage3.Images.SetKeyName(35, "合同续签3.ico");
            this.toolImage3.Images.SetKeyName(36, "下载.ico");
            this.toolImage3.Images.SetKeyName(37, "文档.ico");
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
            this.plu_StockID.IsAppendCaption = false;
            this.plu_StockID.IsExpandAll = false;
            this.plu_StockID.IsOnlyDetail = false;
            this.plu_StockID.IsOnlySearchWithStart = false;
            this.plu_StockID.Location = new System.Drawing.Point(634, 34);
            this.plu_StockID.MaxLength = 0;
            this.plu_StockID.MoreSelect = false;
            this.plu_StockID.Name = "plu_StockID";
            this.plu_StockID.NameField = "";
            this.plu_StockID.NameValue = "";
            this.plu_StockID.ParentID = "";
            this.plu_StockID.ReadOnly = false;
            this.plu_StockID.RootCode = "";
            this.plu_StockID.RootTitle = "";
            this.plu_StockID.ShowCodeField = true;
            this.plu_StockID.ShowFieldList = "";
            this.plu_StockID.ShowTitleList = "";
            this.plu_StockID.Size = new System.Drawing.Size(180, 21);
            this.plu_StockID.SourceBindPoint = null;
            this.plu_StockID.SourceBindView = null;
            this.plu_StockID.SplitSymbol = ",";
            this.plu_StockID.SubRecordField = "";
            this.plu_StockID.TabIndex = 316;
            this.plu_StockID.TextCodeReadOnly = true;
            this.plu_StockID.TextReadOnly = true;
            // 
            // lueBillStatus
            // 
            this.lueBillStatus.Location = new System.Drawing.Point(634, 10);
            this.lueBillStatus.Name = "lueBillStatus";
            this.lueBillStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBillStatus.Properties.NullText = "";
            this.lueBillStatus.Properties.ShowFooter = false;
            this.lueBillStatus.Properties.ShowHeader = false;
            this.lueBillStatus.Size = new System.Drawing.Size(180, 21);
            this.lueBillStatus.TabIndex = 311;
            this.lueBillStatus.Tag = "";
            // 
            // txt_OperatorName
            // 
            this.txt_OperatorName.Location = new System.Drawing.Point(183, 34);
            this.txt_OperatorName.Name = "txt_OperatorName";
            this.txt_OperatorName.Properties.ReadOnly = true;
            this.txt_OperatorName.Size = new System.Drawing.Size(90, 21);
            this.txt_OperatorName.TabIndex = 313;
            // 
            // dteCheckDateE
            // 
            this.dteCheckDateE.EditValue = null;
            this.dteCheckDateE.Location = new System.Drawing.Point(448, 34);
            this.dteCheckDateE.Name = "dteCheckDateE";
            this.dteCheckDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteCheckDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteCheckDateE.Size = new System.Drawing.Size(90, 21);
            this.dteCheckDateE.TabIndex = 315;
            // 
            // dteCheckDateS
            // 
            this.dteCheckDateS.EditValue = null;
            this.dteCheckDateS.Location = new System.Drawing.Point(358, 34);
            this.dteCheckDateS.Name = "dteCheckDateS";
            this.dteCheckDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteCheckDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteCheckDateS.Size = new System.Drawing.Size(90, 21);
            this.dteCheckDateS.TabIndex = 314;
            // 
            // glu_Operator
            // 
            this.glu_Operator.EditValue = "";
            this.glu_Operator.Location = new System.Drawing.Point(93, 34);
            this.glu_Operator.Name = "glu_Operator";
            this.glu_Operator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.glu_Operator.Properties.DisplayMember = "UserName";
            this.glu_Operator.Properties.NullText = "";
            this.glu_Operator.Properties.ValueMember = "UserID";
            this.glu_Operator.Properties.View = this.gridView7;
            this.glu_Operator.Size = new System.Drawing.Size(90, 21);
            this.glu_Operator.TabIndex = 312;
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
            // lblOperatorName
            // 
            this.lblOperatorName.AutoSize = true;
            this.lblOperatorName.ForeColor = System.Drawing.Color.Black;
            this.lblOperatorName.Location = new System.Drawing.Point(19, 38);
            this.lblOperatorName.Name = "lblOperatorName";
            this.lblOperatorName.Size = new System.Drawing.Size(41, 12);
            this.lblOperatorName.TabIndex = 325;
            this.lblOperatorName.Text = "开单人";
            // 
            // lblStockName
            // 
            this.lblStockName.AutoSize = true;
            this.lblStockName.ForeColor = System.Drawing.Color.Black;
            this.lblStockName.Location = new System.Drawing.Point(555, 38);
            this.lblStockName.Name = "lblStockName";
            this.lblStockName.Size = new System.Drawing.Size(29, 12);
            this.lblStockName.TabIndex = 329;
            this.lblStockName.Text = "仓库";
            // 
            // lblCheckDate
            // 
            this.lblCheckDate.AutoSize = true;
            this.lblCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckDate.ForeColor = System.Drawing.Color.Black;
            this.lblCheckDate.Location = new System.Drawing.Point(289, 38);
            this.lblCheckDate.Name = "lblCheckDate";
            this.lblCheckDate.Size = new System.Drawing.Size(53, 12);
            this.lblCheckDate.TabIndex = 326;
            this.lblCheckDate.Text = "生效日期";
            // 
            // lblBillStatusName
            // 
            this.lblBillStatusName.AutoSize = true;
            this.lblBillStatusName.ForeColor = System.Drawing.Color.Black;
            this.lblBillStatusName.Location = new System.Drawing.Point(555, 14);
            this.lblBillStatusName.Name = "lblBillStatusName";
            this.lblBillStatusName.Size = new System.Drawing.Size(53, 12);
            this.lblBillStatusName.TabIndex = 324;
            this.lblBillStatusName.Text = "单据状态";
            // 
            // dteBillDateE
            // 
            this.dteBillDateE.EditValue = null;
            this.dteBillDateE.Location = new System.Drawing.Point(448, 10);
            this.dteBillDateE.Name = "dteBillDateE";
            this.dteBillDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateE.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateE.TabIndex = 310;
            // 
            // lblBillDate
            // 
            this.lblBillDate.AutoSize = true;
            this.lblBillDate.BackColor = System.Drawing.Color.Transparent;
            this.lblBillDate.ForeColor = System.Drawing.Color.Black;
            this.lblBillDate.Location = new System.Drawing.Point(289, 14);
            this.lblBillDate.Name = "lblBillDate";
            this.lblBillDate.Size = new System.Drawing.Size(53, 12);
            this.lblBillDate.TabIndex = 323;
            this.lblBillDate.Text = "开单日期";
            // 
            // dteBillDateS
            // 
            this.dteBillDateS.EditValue = null;
            this.dteBillDateS.Location = new System.Drawing.Point(358, 10);
            this.dteBillDateS.Name = "dteBillDateS";
            this.dteBillDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDateS.Size = new System.Drawing.Size(90, 21);
            this.dteBillDateS.TabIndex = 309;
            // 
            // lblBillNo
            // 
            this.lblBillNo.AutoSize = true;
            this.lblBillNo.BackColor = System.Drawing.Color.Transparent;
            this.lblBillNo.ForeColor = System.Drawing.Color.Black;
            this.lblBillNo.Location = new System.Drawing.Point(19, 14);
            this.lblBillNo.Name = "lblBillNo";
            this.lblBillNo.Size = new System.Drawing.Size(29, 12);
            this.lblBillNo.TabIndex = 322;
            this.lblBillNo.Text = "单号";
            // 
            // txt_BillNo
            // 
            this.txt_BillNo.Location = new System.Drawing.Point(93, 10);
            this.txt_BillNo.Name = "txt_BillNo";
            this.txt_BillNo.Size = new System.Drawing.Size(180, 21);
            this.txt_BillNo.TabIndex = 308;
            // 
            // dteBillDate
            // 
            this.dteBillDate.EditValue = null;
            this.dteBillDate.Location = new System.Drawing.Point(653, 8);
            this.dteBillDate.Name = "dteBillDate";
            this.dteBillDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteBillDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteBillDate.Size = new System.Drawing.Size(140, 21);
            this.dteBillDate.TabIndex = 239;
            // 
            // lbl_BillDate
            // 
            this.lbl_BillDate.AutoSize = true;
            this.lbl_BillDate.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_BillDate.Location = new System.Drawing.Point(584, 12);
            this.lbl_BillDate.Name = "lbl_BillDate";
            this.lbl_BillDate.Size = new System.Drawing.Size(53, 12);
            this.lbl_BillDate.TabIndex = 240;
            this.lbl_BillDate.Text = "开单日期";
            // 
            // pluStockID
            // 
            this.pluStockID.AllwaysCreateNode = false;
            this.pluStockID.BindCodeField = "";
            this.pluStockID.BindIDField = "";
            this.pluStockID.BindNameField = "";
            this.pluStockID.Caption = "";
            this.pluStockID.CodeField = "";
            this.pluStockID.CodeFieldWidth = 80;
            this.pluStockID.CodeValue = "";
            this.pluStockID.ColumnWidthList = "";
            this.pluStockID.ControlSelectType = "0";
            this.pluStockID.DataFilter = "";
            this.pluStockID.DataModuleCode = "";
            this.pluStockID.DataSource = null;
            this.pluStockID.DetailField = "";
            this.pluStockID.FilterCondition = "";
            this.pluStockID.FormModuleCode = "";
            this.pluStockID.FormTitle = "";
            this.pluStockID.IDField = "";
            this.pluStockID.IDValue = "";
            this.pluStockID.IsAppendCaption = true;
            this.pluStockID.IsExpandAll = false;
            this.pluStockID.IsOnlyDetail = false;
            this.pluStockID.IsOnlySearchWithStart = false;
            this.pluStockID.Location = new System.Drawing.Point(355, 8);
            this.pluStockID.MaxLength = 0;
            this.pluStockID.MoreSelect = false;
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.NameField = "";
            this.pluStockID.NameValue = "";
            this.pluStockID.ParentID = "";
            this.pluStockID.ReadOnly = false;
            this.pluStockID.RootCode = "";
            this.pluStockID.RootTitle = "";
            this.pluStockID.ShowCodeField = true;
            this.pluStockID.ShowFieldList = "";
            this.pluStockID.ShowTitleList = "";
            this.pluStockID.Size = new System.Drawing.Size(198, 21);
            this.pluStockID.SourceBindPoint = null;
            this.pluStockID.SourceBindView = null;
            this.pluStockID.SplitSymbol = ",";
            this.pluStockID.SubRecordField = "";
            this.pluStockID.TabIndex = 247;
            this.pluStockID.TextCodeReadOnly = true;
            this.pluStockID.TextReadOnly = true;
            // 
            // lbl_StockName
            // 
            this.lbl_StockName.AutoSize = true;
            this.lbl_StockName.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_StockName.Location = new System.Drawing.Point(292, 12);
            this.lbl_StockName.Name = "lbl_StockName";
            this.lbl_StockName.Size = new System.Drawing.Size(29, 12);
            this.lbl_StockName.TabIndex = 248;
            this.lbl_StockName.Text = "仓库";
            // 
            // pluWaveBillNo
            // 
            this.pluWaveBillNo.AllwaysCreateNode = false;
            this.pluWaveBillNo.BindCodeField = "";
            this.pluWaveBillNo.BindIDField = "";
            this.pluWaveBillNo.BindNameField = "";
            this.pluWaveBillNo.Caption = "";
            this.pluWaveBillNo.CodeField = "";
            this.pluWaveBillNo.CodeFieldWidth = 0;
            this.pluWaveBillNo.CodeValue = "";
            this.pluWaveBillNo.ColumnWidthList = "";
            this.pluWaveBillNo.ControlSelectType = "0";
            this.pluWaveBillNo.DataFilter = "";
            this.pluWaveBillNo.DataModuleCode = "";
            this.pluWaveBillNo.DataSource = null;
            this.pluWaveBillNo.DetailField = "";
            this.pluWaveBillNo.FilterCondition = "";
            this.pluWaveBillNo.FormModuleCode = "";
            this.pluWaveBillNo.FormTitle = "";
            this.pluWaveBillNo.IDField = "";
            this.pluWaveBillNo.IDValue = "";
            this.pluWaveBillNo.IsAppendCaption = true;
            this.pluWaveBillNo.IsExpandAll = false;
            this.pluWaveBillNo.IsOnlyDetail = false;
            this.pluWaveBillNo.IsOnlySearchWithStart = false;
            this.pluWaveBillNo.Location = new System.Drawing.Point(79, 36);
            this.pluWaveBillNo.MaxLength = 0;
            this.pluWaveBillNo.MoreSelect = false;
            this.pluWaveBillNo.Name = "pluWaveBillNo";
            this.pluWaveBillNo.NameField = "";
            this.pluWaveBillNo.NameValue = "";
            this.pluWaveBillNo.ParentID = "";
            this.pluWaveBillNo.ReadOnly = false;
            this.pluWaveBillNo.RootCode = "";
            this.pluWaveBillNo.RootTitle = "";
            this.pluWaveBillNo.ShowCodeField = true;
            this.pluWaveBillNo.ShowFieldList = "";
            this.pluWaveBillNo.ShowTitleList = "";
            this.pluWaveBillNo.Size = new System.Drawing.Size(178, 21);
            this.pluWaveBillNo.SourceBindPoint = null;
            this.pluWaveBillNo.SourceBindView = null;
            this.pluWaveBillNo.SplitSymbol = ",";
            this.pluWaveBillNo.SubRecordField = "";
            this.pluWaveBillNo.TabIndex = 249;
            this.pluWaveBillNo.TextCodeReadOnly = true;
            this.pluWaveBillNo.TextReadOnly = true;
            // 
            // lbl_WaveBillNo
            // 
            this.lbl_WaveBillNo.AutoSize = true;
            this.lbl_WaveBillNo.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_WaveBillNo.Location = new System.Drawing.Point(19, 40);
            this.lbl_WaveBillNo.Name = "lbl_WaveBillNo";
            this.lbl_WaveBillNo.Size = new System.Drawing.Size(41, 12);
            this.lbl_WaveBillNo.TabIndex = 250;
            this.lbl_WaveBillNo.Text = "波次号";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(355, 36);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(438, 21);
            this.txtRemark.TabIndex = 251;
            // 
            // lbl_Remark
            // 
            this.lbl_Remark.AutoSize = true;
            this.lbl_Remark.Location = new System.Drawing.Point(292, 40);
            this.lbl_Remark.Name = "lbl_Remark";
            this.lbl_Remark.Size = new System.Drawing.Size(29, 12);
            this.lbl_Remark.TabIndex = 252;
            this.lbl_Remark.Text = "备注";
            // 
            // BtnSelBox
            // 
            this.BtnSelBox.Location = new System.Drawing.Point(19, 6);
            this.BtnSelBox.Name = "BtnSelBox";
            this.BtnSelBox.Size = new System.Drawing.Size(102, 23);
            this.BtnSelBox.TabIndex = 0;
            this.BtnSelBox.Text = "选择调整的箱号";
            // 
            // FrmWMS_Oper_RecBoxAdjust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(886, 662);
            this.Name = "FrmWMS_Oper_RecBoxAdjust";
            this.Text = "FrmWMS_Oper_RecBoxAdjust";
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlMaster, 0);
            ((System.ComponentModel.ISupportInitialize)(this.subTab)).EndInit();
            this.subTab.ResumeLayout(false);
            this.detailPage1.ResumeLayout(false);
            this.detailPage2.ResumeLayout(false);
            this.pnlDetail1Tool.ResumeLayout(false);
            this.pnlDetail2.ResumeLayout(false);
            this.pnlDetail2Tool.ResumeLayout(false);
            this.pnlDetail1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.billSchedule.ResumeLayout(false);
            this.billEdit.ResumeLayout(false);
            this.pnlDataList.ResumeLayout(false);
            this.pnlDataEdit.ResumeLayout(false);
            this.pnlFind.ResumeLayout(false);
            this.pnlFind.PerformLayout();
            this.pnlEditMast.ResumeLayout(false);
            this.pnlEditMast.PerformLayout();
            this.pnlCheck.ResumeLayout(false);
            this.pnlCheck.PerformLayout();
            this.pnlEditDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImportDetailFieldInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaveMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTitle)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MoveMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkageMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnImportMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueBillStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_OperatorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCheckDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glu_Operator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteBillDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.DataTable dtProBillNo;
        private HK.Controls.PopupLookUpEdit plu_StockID;
        private DevExpress.XtraEditors.LookUpEdit lueBillStatus;
        private DevExpress.XtraEditors.TextEdit txt_OperatorName;
        private DevExpress.XtraEditors.DateEdit dteCheckDateE;
        private DevExpress.XtraEditors.DateEdit dteCheckDateS;
        private DevExpress.XtraEditors.GridLookUpEdit glu_Operator;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private System.Windows.Forms.Label lblOperatorName;
        private System.Windows.Forms.Label lblStockName;
        private System.Windows.Forms.Label lblCheckDate;
        private System.Windows.Forms.Label lblBillStatusName;
        private DevExpress.XtraEditors.DateEdit dteBillDateE;
        private System.Windows.Forms.Label lblBillDate;
        private DevExpress.XtraEditors.DateEdit dteBillDateS;
        private System.Windows.Forms.Label lblBillNo;
        private DevExpress.XtraEditors.TextEdit txt_BillNo;
        private DevExpress.XtraEditors.DateEdit dteBillDate;
        private System.Windows.Forms.Label lbl_BillDate;
        private HK.Controls.PopupLookUpEdit pluWaveBillNo;
        private System.Windows.Forms.Label lbl_WaveBillNo;
        private HK.Controls.PopupLookUpEdit pluStockID;
        private System.Windows.Forms.Label lbl_StockName;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private System.Windows.Forms.Label lbl_Remark;
        private DevExpress.XtraEditors.SimpleButton BtnSelBox;
    }
}
