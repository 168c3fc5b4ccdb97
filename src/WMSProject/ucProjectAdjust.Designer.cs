namespace FrmWMS.WMSProject
{
    partial class ucProjectAdjust
    {
        private void InitializeComponent()
        {
            this.tabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.pluInStockID = new HK.Controls.PopupLookUpEdit();
            this.BtnRefreshBill = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.txtBillNo = new DevExpress.XtraEditors.TextEdit();
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.tabPage3 });
            this.BtnRefreshBill.Text = "刷新";
            this.BtnSelect.Text = "选择";
            ucGuideLayout.AddGrid(this.tabPage1, System.Windows.Forms.DockStyle.Fill, out this.grdBill, out this.gvBill);
            ucGuideLayout.AddBar(this.tabPage1, this.pluStockID, this.pluInStockID, this.BtnRefreshBill);
            ucGuideLayout.AddGrid(this.tabPage2, System.Windows.Forms.DockStyle.Fill, out this.grdPickDetail, out this.gvPickDetail);
            ucGuideLayout.AddGrid(this.tabPage2, System.Windows.Forms.DockStyle.Top, out this.grdSourceBill, out this.gvSourceBill);
            ucGuideLayout.AddBar(this.tabPage2, this.BtnSelect);
            ucGuideLayout.AddGrid(this.tabPage2, System.Windows.Forms.DockStyle.Top, out this.grdPerson, out this.gvPerson);
            ucGuideLayout.AddGrid(this.tabPage3, System.Windows.Forms.DockStyle.Fill, out this.grdPreview, out this.gvPreview);
            ucGuideLayout.AddBar(this.tabPage3, this.txtBillNo);
        }

        private DevExpress.XtraTab.XtraTabPage tabPage3;
        private HK.Controls.PopupLookUpEdit pluStockID, pluInStockID;
        private DevExpress.XtraEditors.SimpleButton BtnRefreshBill, BtnSelect;
        private DevExpress.XtraEditors.TextEdit txtBillNo;
        private DevExpress.XtraGrid.GridControl grdBill, grdPickDetail, grdSourceBill, grdPerson, grdPreview;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBill, gvPickDetail, gvSourceBill, gvPerson, gvPreview;
    }
}
