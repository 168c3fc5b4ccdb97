namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_MaterialStoreCheckDelBox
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnresverall = new DevExpress.XtraEditors.SimpleButton();
            this.btncancleall = new DevExpress.XtraEditors.SimpleButton();
            this.btnselectall = new DevExpress.XtraEditors.SimpleButton();
            this.grdSource = new DevExpress.XtraGrid.GridControl();
            this.gvSource = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcIsSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkControl = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.BtnCancle = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSure = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlControl1)).BeginInit();
            this.pnlControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkControl)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControl1
            // 
            this.pnlControl1.Controls.Add(this.btnresverall);
            this.pnlControl1.Controls.Add(this.btncancleall);
            this.pnlControl1.Controls.Add(this.btnselectall);
            this.pnlControl1.Controls.Add(this.grdSource);
            this.pnlControl1.Controls.Add(this.BtnCancle);
            this.pnlControl1.Controls.Add(this.BtnSure);
            this.pnlControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl1.Location = new System.Drawing.Point(0, 0);
            this.pnlControl1.Name = "pnlControl1";
            this.pnlControl1.Size = new System.Drawing.Size(388, 232);
            this.pnlControl1.TabIndex = 1;
            // 
            // btnresverall
            // 
            this.btnresverall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnresverall.Location = new System.Drawing.Point(123, 200);
            this.btnresverall.Name = "btnresverall";
            this.btnresverall.Size = new System.Drawing.Size(48, 23);
            this.btnresverall.TabIndex = 76;
            this.btnresverall.Text = "反选";
            // 
            // btncancleall
            // 
            this.btncancleall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btncancleall.Location = new System.Drawing.Point(69, 200);
            this.btncancleall.Name = "btncancleall";
            this.btncancleall.Size = new System.Drawing.Size(48, 23);
            this.btncancleall.TabIndex = 75;
            this.btncancleall.Text = "全消";
            // 
            // btnselectall
            // 
            this.btnselectall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnselectall.Location = new System.Drawing.Point(20, 200);
            this.btnselectall.Name = "btnselectall";
            this.btnselectall.Size = new System.Drawing.Size(43, 23);
            this.btnselectall.TabIndex = 74;
            this.btnselectall.Text = "全选";
            // 
            // grdSource
            // 
            this.grdSource.Location = new System.Drawing.Point(0, 0);
            this.grdSource.MainView = this.gvSource;
            this.grdSource.Name = "grdSource";
            this.grdSource.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkControl});
            this.grdSource.Size = new System.Drawing.Size(388, 195);
            this.grdSource.TabIndex = 73;
            this.grdSource.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSource});
            // 
            // gvSource
            // 
            this.gvSource.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcIsSelect,
            this.gvcStorerCode});
            this.gvSource.GridControl = this.grdSource;
            this.gvSource.Name = "gvSource";
            this.gvSource.OptionsView.ShowAutoFilterRow = true;
            this.gvSource.OptionsView.ShowGroupPanel = false;
            // 
            // gvcIsSelect
            // 
            this.gvcIsSelect.Caption = "选择";
            this.gvcIsSelect.FieldName = "IsSelect";
            this.gvcIsSelect.MaxWidth = 50;
            this.gvcIsSelect.MinWidth = 50;
            this.gvcIsSelect.Name = "gvcIsSelect";
            this.gvcIsSelect.Visible = true;
            this.gvcIsSelect.VisibleIndex = 0;
            this.gvcIsSelect.Width = 50;
            // 
            // gvcStorerCode
            // 
            this.gvcStorerCode.Caption = "储位";
            this.gvcStorerCode.FieldName = "StorerCode";
            this.gvcStorerCode.Name = "gvcStorerCode";
            this.gvcStorerCode.OptionsColumn.AllowEdit = false;
            this.gvcStorerCode.OptionsColumn.AllowSize = false;
            this.gvcStorerCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gvcStorerCode.OptionsColumn.ReadOnly = true;
            this.gvcStorerCode.Visible = true;
            this.gvcStorerCode.VisibleIndex = 1;
            this.gvcStorerCode.Width = 317;
            // 
            // chkControl
            // 
            this.chkControl.AutoHeight = false;
            this.chkControl.Name = "chkControl";
            this.chkControl.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // BtnCancle
            // 
            this.BtnCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancle.Location = new System.Drawing.Point(304, 200);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new System.Drawing.Size(75, 23);
            this.BtnCancle.TabIndex = 72;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.Click += new System.EventHandler(this.BtnCancle_Click);
            // 
            // BtnSure
            // 
            this.BtnSure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSure.Location = new System.Drawing.Point(221, 200);
            this.BtnSure.Name = "BtnSure";
            this.BtnSure.Size = new System.Drawing.Size(75, 23);
            this.BtnSure.TabIndex = 71;
            this.BtnSure.Text = "确定";
            this.BtnSure.Click += new System.EventHandler(this.BtnSure_Click);
            // 
            // FrmWMS_MaterialStoreCheckDelBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 232);
            this.Controls.Add(this.pnlControl1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(404, 271);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(404, 271);
            this.Name = "FrmWMS_MaterialStoreCheckDelBox";
            this.Text = "选择箱号";
            ((System.ComponentModel.ISupportInitialize)(this.pnlControl1)).EndInit();
            this.pnlControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlControl1;
        private DevExpress.XtraEditors.SimpleButton BtnCancle;
        private DevExpress.XtraEditors.SimpleButton BtnSure;
        private DevExpress.XtraGrid.GridControl grdSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSource;
        private DevExpress.XtraGrid.Columns.GridColumn gvcIsSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkControl;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStorerCode;
        private DevExpress.XtraEditors.SimpleButton btnselectall;
        private DevExpress.XtraEditors.SimpleButton btncancleall;
        private DevExpress.XtraEditors.SimpleButton btnresverall;
    }
}
