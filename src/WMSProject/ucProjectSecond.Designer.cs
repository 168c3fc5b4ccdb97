namespace FrmWMS.WMSProject
{
    partial class ucProjectSecond
    {
        private void InitializeComponent()
        {
            this.tabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage6 = new DevExpress.XtraTab.XtraTabPage();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.dteBillDateS = new DevExpress.XtraEditors.DateEdit();
            this.BtnRefreshBill = new DevExpress.XtraEditors.SimpleButton();
            this.chkClassify = new DevExpress.XtraEditors.CheckEdit();
            this.BtnSplitClassify = new DevExpress.XtraEditors.SimpleButton();
            this.BtnDelClassify = new DevExpress.XtraEditors.SimpleButton();
            this.rpsStorerID = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.rdoSowingType = new DevExpress.XtraEditors.RadioGroup();
            this.rdoPickType = new DevExpress.XtraEditors.RadioGroup();
            this.rdoInRule = new DevExpress.XtraEditors.RadioGroup();
            this.lblMatCount = new System.Windows.Forms.Label();
            this.BtnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.rdoTaskType = new DevExpress.XtraEditors.RadioGroup();
            this.BtnSelectRechecker = new DevExpress.XtraEditors.SimpleButton();
            this.txtBillNo = new DevExpress.XtraEditors.TextEdit();
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.tabPage3, this.tabPage4, this.tabPage5, this.tabPage6 });
            this.rdoSowingType.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "按单播种"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "按客户播种") });
            this.rdoPickType.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "摘果式"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "播种式") });
            this.rdoInRule.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "余量上架"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "余量理货") });
            this.rdoTaskType.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(5, "出库复核"), new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "收货复核"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "理货"), new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "下架"), new DevExpress.XtraEditors.Controls.RadioGroupItem(4, "上架") });
            this.BtnRefreshBill.Text = "刷新";
            this.chkClassify.Text = "理货";
            this.BtnSplitClassify.Text = "拆分";
            this.BtnDelClassify.Text = "删除";
            this.BtnSelect.Text = "选择";
            this.BtnSelectRechecker.Text = "指定复核人";
            ucGuideLayout.AddGrid(this.tabPage1, System.Windows.Forms.DockStyle.Fill, out this.grdPurBill, out this.gvPurBill);
            ucGuideLayout.AddBar(this.tabPage1, this.pluStockID, this.dteBillDateS, this.BtnRefreshBill, this.chkClassify);
            ucGuideLayout.AddGrid(this.tabPage2, System.Windows.Forms.DockStyle.Fill, out this.grdOutBill, out this.gvOutBill);
            ucGuideLayout.AddBar(this.tabPage2, this.rdoSowingType, this.rdoPickType, this.rdoInRule, this.lblMatCount, this.BtnSplitClassify, this.BtnDelClassify);
            ucGuideLayout.AddGrid(this.tabPage2, System.Windows.Forms.DockStyle.Top, out this.grdClassify, out this.gvClassify);
            ucGuideLayout.AddGrid(this.tabPage3, System.Windows.Forms.DockStyle.Fill, out this.grdSowing, out this.gvSowing);
            ucGuideLayout.AddGrid(this.tabPage3, System.Windows.Forms.DockStyle.Top, out this.grdPriority, out this.gvPriority);
            ucGuideLayout.AddGrid(this.tabPage4, System.Windows.Forms.DockStyle.Fill, out this.grdPickJob, out this.gvPickJob);
            ucGuideLayout.AddBar(this.tabPage4, this.BtnSelect);
            ucGuideLayout.AddGrid(this.tabPage4, System.Windows.Forms.DockStyle.Top, out this.grdPicker, out this.gvPicker);
            ucGuideLayout.AddGrid(this.tabPage5, System.Windows.Forms.DockStyle.Fill, out this.grdSourceBill, out this.gvSourceBill);
            ucGuideLayout.AddBar(this.tabPage5, this.rdoTaskType, this.BtnSelectRechecker);
            ucGuideLayout.AddGrid(this.tabPage5, System.Windows.Forms.DockStyle.Top, out this.grdPerson, out this.gvPerson);
            ucGuideLayout.AddGrid(this.tabPage6, System.Windows.Forms.DockStyle.Fill, out this.grdPreview, out this.gvPreview);
            ucGuideLayout.AddBar(this.tabPage6, this.txtBillNo);
        }

        private DevExpress.XtraTab.XtraTabPage tabPage3, tabPage4, tabPage5, tabPage6;
        private HK.Controls.PopupLookUpEdit pluStockID;
        private DevExpress.XtraEditors.DateEdit dteBillDateS;
        private DevExpress.XtraEditors.SimpleButton BtnRefreshBill, BtnSelect, BtnSelectRechecker, BtnSplitClassify, BtnDelClassify;
        private DevExpress.XtraEditors.CheckEdit chkClassify;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rpsStorerID;
        private DevExpress.XtraEditors.RadioGroup rdoSowingType, rdoPickType, rdoInRule, rdoTaskType;
        private System.Windows.Forms.Label lblMatCount;
        private DevExpress.XtraEditors.TextEdit txtBillNo;
        private DevExpress.XtraGrid.GridControl grdPurBill, grdOutBill, grdSowing, grdPriority, grdPickJob, grdPicker, grdSourceBill, grdPerson, grdPreview, grdClassify;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPurBill, gvOutBill, gvSowing, gvPriority, gvPickJob, gvPicker, gvSourceBill, gvPerson, gvPreview, gvClassify;
    }
}
