namespace FrmWMS.WMSProject
{
    partial class ucPorjectStorerCheck
    {
        private void InitializeComponent()
        {
            this.tabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.gluSubAreaID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gluPasswayID = new DevExpress.XtraEditors.GridLookUpEdit();
            this.txtMinStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.txtMaxStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.BtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.rdoCheckDifType = new DevExpress.XtraEditors.RadioGroup();
            this.BtnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.txtBillNo = new DevExpress.XtraEditors.TextEdit();
            this.tabControl.TabPages.Add(this.tabPage3);
            this.rdoCheckDifType.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "不冻结储位"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "冻结储位") });
            this.BtnRefresh.Text = "刷新";
            this.BtnSelect.Text = "选择";
            ucGuideLayout.AddGrid(this.tabPage1, System.Windows.Forms.DockStyle.Fill, out this.grdStorer, out this.gvStorer);
            ucGuideLayout.AddBar(this.tabPage1, this.txtMinStorerCode, this.txtMaxStorerCode, this.BtnRefresh, this.rdoCheckDifType);
            ucGuideLayout.AddBar(this.tabPage1, this.pluStockID, this.gluSubAreaID, this.gluPasswayID);
            ucGuideLayout.AddGrid(this.tabPage2, System.Windows.Forms.DockStyle.Fill, out this.grdStorerJob, out this.gvStorerJob);
            ucGuideLayout.AddBar(this.tabPage2, this.BtnSelect);
            ucGuideLayout.AddGrid(this.tabPage2, System.Windows.Forms.DockStyle.Top, out this.grdPicker, out this.gvPicker);
            ucGuideLayout.AddGrid(this.tabPage3, System.Windows.Forms.DockStyle.Fill, out this.grdPreview, out this.gvPreview);
            ucGuideLayout.AddBar(this.tabPage3, this.txtBillNo);
        }

        private DevExpress.XtraTab.XtraTabPage tabPage3;
        private HK.Controls.PopupLookUpEdit pluStockID;
        private DevExpress.XtraEditors.GridLookUpEdit gluSubAreaID, gluPasswayID;
        private DevExpress.XtraEditors.TextEdit txtMinStorerCode, txtMaxStorerCode, txtBillNo;
        private DevExpress.XtraEditors.SimpleButton BtnRefresh, BtnSelect;
        private DevExpress.XtraEditors.RadioGroup rdoCheckDifType;
        private DevExpress.XtraGrid.GridControl grdStorer, grdStorerJob, grdPicker, grdPreview;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStorer, gvStorerJob, gvPicker, gvPreview;
    }
}
