namespace FrmWMS.WMSProject
{
    partial class ucProjectFirst
    {
        private void InitializeComponent()
        {
            this.tabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.dteBillDateS = new DevExpress.XtraEditors.DateEdit();
            this.BtnRefreshBill = new DevExpress.XtraEditors.SimpleButton();
            this.rdoInWhere = new DevExpress.XtraEditors.RadioGroup();
            this.rdoExtentCode = new DevExpress.XtraEditors.RadioGroup();
            this.rdoTaskType = new DevExpress.XtraEditors.RadioGroup();
            this.lblMatCount = new System.Windows.Forms.Label();
            this.txtBillNo = new DevExpress.XtraEditors.TextEdit();
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.tabPage3, this.tabPage4 });
            this.rdoInWhere.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "上架"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "不上架") });
            this.rdoExtentCode.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "一般储位"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "扩展储位") });
            this.rdoTaskType.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "收货复核"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "分类"), new DevExpress.XtraEditors.Controls.RadioGroupItem(4, "上架") });
            this.BtnRefreshBill.Text = "刷新";
            ucGuideLayout.AddGrid(this.tabPage1, System.Windows.Forms.DockStyle.Fill, out this.grdBill, out this.gvBill);
            ucGuideLayout.AddBar(this.tabPage1, this.pluStockID, this.dteBillDateS, this.BtnRefreshBill);
            ucGuideLayout.AddGrid(this.tabPage2, System.Windows.Forms.DockStyle.Fill, out this.grdMaterial, out this.gvMaterial);
            ucGuideLayout.AddBar(this.tabPage2, this.rdoInWhere, this.rdoExtentCode, this.lblMatCount);
            ucGuideLayout.AddGrid(this.tabPage3, System.Windows.Forms.DockStyle.Fill, out this.grdPerson, out this.gvPerson);
            ucGuideLayout.AddBar(this.tabPage3, this.rdoTaskType);
            ucGuideLayout.AddGrid(this.tabPage3, System.Windows.Forms.DockStyle.Top, out this.grdInStorer, out this.gvInStorer);
            ucGuideLayout.AddGrid(this.tabPage4, System.Windows.Forms.DockStyle.Fill, out this.grdPreview, out this.gvPreview);
            ucGuideLayout.AddBar(this.tabPage4, this.txtBillNo);
        }

        private DevExpress.XtraTab.XtraTabPage tabPage3, tabPage4;
        private HK.Controls.PopupLookUpEdit pluStockID;
        private DevExpress.XtraEditors.DateEdit dteBillDateS;
        private DevExpress.XtraEditors.SimpleButton BtnRefreshBill;
        private DevExpress.XtraEditors.RadioGroup rdoInWhere, rdoExtentCode, rdoTaskType;
        private System.Windows.Forms.Label lblMatCount;
        private DevExpress.XtraEditors.TextEdit txtBillNo;
        private DevExpress.XtraGrid.GridControl grdBill, grdMaterial, grdInStorer, grdPerson, grdPreview;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBill, gvMaterial, gvInStorer, gvPerson, gvPreview;
    }
}
