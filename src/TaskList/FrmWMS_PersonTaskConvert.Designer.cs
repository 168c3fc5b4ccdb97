namespace FrmWMS.TaskList
{
    partial class FrmWMS_PersonTaskConvert
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlControl1 = new DevExpress.XtraEditors.PanelControl();
            this.grdSource = new DevExpress.XtraGrid.GridControl();
            this.gvSource = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IsSelectColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkControl = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.BillNoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.pnlControl1.Controls.Add(this.grdSource);
            this.pnlControl1.Controls.Add(this.BtnCancle);
            this.pnlControl1.Controls.Add(this.BtnSure);
            this.pnlControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl1.Location = new System.Drawing.Point(0, 0);
            this.pnlControl1.Name = "pnlControl1";
            this.pnlControl1.Size = new System.Drawing.Size(388, 233);
            this.pnlControl1.TabIndex = 1;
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
            this.IsSelectColumn,
            this.BillNoColumn});
            this.gvSource.GridControl = this.grdSource;
            this.gvSource.Name = "gvSource";
            this.gvSource.OptionsView.ShowGroupPanel = false;
            // 
            // IsSelectColumn
            // 
            this.IsSelectColumn.Caption = "IsSelect";
            this.IsSelectColumn.ColumnEdit = this.chkControl;
            this.IsSelectColumn.FieldName = "IsSelect";
            this.IsSelectColumn.MaxWidth = 50;
            this.IsSelectColumn.MinWidth = 50;
            this.IsSelectColumn.Name = "IsSelectColumn";
            this.IsSelectColumn.OptionsColumn.AllowMove = false;
            this.IsSelectColumn.OptionsColumn.AllowSize = false;
            this.IsSelectColumn.OptionsColumn.ShowCaption = false;
            this.IsSelectColumn.Visible = true;
            this.IsSelectColumn.VisibleIndex = 0;
            this.IsSelectColumn.Width = 50;
            // 
            // chkControl
            // 
            this.chkControl.AutoHeight = false;
            this.chkControl.Name = "chkControl";
            this.chkControl.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // BillNoColumn
            // 
            this.BillNoColumn.Caption = "单号";
            this.BillNoColumn.FieldName = "BillNo";
            this.BillNoColumn.Name = "BillNoColumn";
            this.BillNoColumn.OptionsColumn.AllowEdit = false;
            this.BillNoColumn.OptionsColumn.AllowSize = false;
            this.BillNoColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.BillNoColumn.OptionsColumn.ReadOnly = true;
            this.BillNoColumn.Visible = true;
            this.BillNoColumn.VisibleIndex = 1;
            this.BillNoColumn.Width = 317;
            // 
            // BtnCancle
            // 
            this.BtnCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancle.Location = new System.Drawing.Point(304, 201);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new System.Drawing.Size(75, 23);
            this.BtnCancle.TabIndex = 72;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.Click += new System.EventHandler(this.BtnCancle_Click);
            // 
            // BtnSure
            // 
            this.BtnSure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSure.Location = new System.Drawing.Point(221, 201);
            this.BtnSure.Name = "BtnSure";
            this.BtnSure.Size = new System.Drawing.Size(75, 23);
            this.BtnSure.TabIndex = 71;
            this.BtnSure.Text = "确定";
            this.BtnSure.Click += new System.EventHandler(this.BtnSure_Click);
            // 
            // FrmWMS_PersonTaskConvert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 233);
            this.Controls.Add(this.pnlControl1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(404, 271);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(404, 271);
            this.Name = "FrmWMS_PersonTaskConvert";
            this.Text = "FrmWMS_PersonTaskListDetail";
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
        private DevExpress.XtraGrid.Columns.GridColumn IsSelectColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkControl;
        private DevExpress.XtraGrid.Columns.GridColumn BillNoColumn;
    }
}
