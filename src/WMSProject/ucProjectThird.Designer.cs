namespace FrmWMS.WMSProject
{
    partial class ucProjectThird
    {
        private void InitializeComponent()
        {
            this.tabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.tabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.dteBillDateS = new DevExpress.XtraEditors.DateEdit();
            this.BtnRefreshBill = new DevExpress.XtraEditors.SimpleButton();
            this.rdoSowingType = new DevExpress.XtraEditors.RadioGroup();
            this.rdoPickType = new DevExpress.XtraEditors.RadioGroup();
            this.BtnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.txtBillNo = new DevExpress.XtraEditors.TextEdit();
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.tabPage3, this.tabPage4 });
            this.rdoSowingType.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "按单播种"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "按客户播种") });
            this.rdoPickType.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "摘果式"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "播种式") });
            this.BtnRefreshBill.Text = "刷新";
            this.BtnSelect.Text = "选择";
            ucGuideLayout.AddGrid(this.tabPage1, System.Windows.Forms.DockStyle.Fill, out this.grdBill, out this.gvBill);
            ucGuideLayout.AddBar(this.tabPage1, this.pluStockID, this.dteBillDateS, this.BtnRefreshBill, this.rdoSowingType, this.rdoPickType);
            ucGuideLayout.AddGrid(this.tabPage2, System.Windows.Forms.DockStyle.Fill, out this.grdSowing, out this.gvSowing);
            ucGuideLayout.AddGrid(this.tabPage3, System.Windows.Forms.DockStyle.Fill, out this.grdPickJob, out this.gvPickJob);
            ucGuideLayout.AddBar(this.tabPage3, this.BtnSelect);
            ucGuideLayout.AddGrid(this.tabPage3, System.Windows.Forms.DockStyle.Top, out this.grdPicker, out this.gvPicker);
            ucGuideLayout.AddGrid(this.tabPage4, System.Windows.Forms.DockStyle.Fill, out this.grdPreview, out this.gvPreview);
            ucGuideLayout.AddBar(this.tabPage4, this.txtBillNo);
        }

        private DevExpress.XtraTab.XtraTabPage tabPage3, tabPage4;
        private HK.Controls.PopupLookUpEdit pluStockID;
        private DevExpress.XtraEditors.DateEdit dteBillDateS;
        private DevExpress.XtraEditors.SimpleButton BtnRefreshBill, BtnSelect;
        private DevExpress.XtraEditors.RadioGroup rdoSowingType, rdoPickType;
        private DevExpress.XtraEditors.TextEdit txtBillNo;
        private DevExpress.XtraGrid.GridControl grdBill, grdSowing, grdPicker, grdPickJob, grdPreview;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBill, gvSowing, gvPicker, gvPickJob, gvPreview;
    }
}
