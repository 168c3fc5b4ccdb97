namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_BatchSelWaveBillNo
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_BatchSelWaveBillNo));
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lklMSReSelect = new System.Windows.Forms.LinkLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lklMSCancleAll = new System.Windows.Forms.LinkLabel();
            this.lklSelectAll = new System.Windows.Forms.LinkLabel();
            this.BtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.BtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pluPurStockID = new HK.Controls.PopupLookUpEdit();
            this.lueProjectStatus = new DevExpress.XtraEditors.LookUpEdit();
            this.lblProjectStatusName = new System.Windows.Forms.Label();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.lbl_stock = new DevExpress.XtraEditors.LabelControl();
            this.lblSource = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.BtnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl1.SuspendLayout();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueProjectStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.lklMSReSelect);
            this.xtraScrollableControl1.Controls.Add(this.lklMSCancleAll);
            this.xtraScrollableControl1.Controls.Add(this.lklSelectAll);
            this.xtraScrollableControl1.Controls.Add(this.BtnCancel);
            this.xtraScrollableControl1.Controls.Add(this.BtnOK);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 407);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(423, 57);
            this.xtraScrollableControl1.TabIndex = 0;
            // 
            // lklMSReSelect
            // 
            this.lklMSReSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklMSReSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSReSelect.ImageIndex = 4;
            this.lklMSReSelect.ImageList = this.imageList1;
            this.lklMSReSelect.Location = new System.Drawing.Point(60, 5);
            this.lklMSReSelect.Name = "lklMSReSelect";
            this.lklMSReSelect.Size = new System.Drawing.Size(51, 18);
            this.lklMSReSelect.TabIndex = 484;
            this.lklMSReSelect.TabStop = true;
            this.lklMSReSelect.Text = "反选";
            this.lklMSReSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            // lklMSCancleAll
            // 
            this.lklMSCancleAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklMSCancleAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklMSCancleAll.ImageIndex = 0;
            this.lklMSCancleAll.ImageList = this.imageList1;
            this.lklMSCancleAll.Location = new System.Drawing.Point(117, 5);
            this.lklMSCancleAll.Name = "lklMSCancleAll";
            this.lklMSCancleAll.Size = new System.Drawing.Size(51, 18);
            this.lklMSCancleAll.TabIndex = 483;
            this.lklMSCancleAll.TabStop = true;
            this.lklMSCancleAll.Text = "全清";
            this.lklMSCancleAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lklSelectAll
            // 
            this.lklSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lklSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lklSelectAll.ImageIndex = 3;
            this.lklSelectAll.ImageList = this.imageList1;
            this.lklSelectAll.Location = new System.Drawing.Point(3, 5);
            this.lklSelectAll.Name = "lklSelectAll";
            this.lklSelectAll.Size = new System.Drawing.Size(51, 18);
            this.lklSelectAll.TabIndex = 482;
            this.lklSelectAll.TabStop = true;
            this.lklSelectAll.Text = "全选";
            this.lklSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(334, 29);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.Text = "取消";
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(252, 29);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 0;
            this.BtnOK.Text = "确定";
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.Controls.Add(this.pluPurStockID);
            this.xtraScrollableControl2.Controls.Add(this.lueProjectStatus);
            this.xtraScrollableControl2.Controls.Add(this.lblProjectStatusName);
            this.xtraScrollableControl2.Controls.Add(this.textEdit1);
            this.xtraScrollableControl2.Controls.Add(this.lbl_stock);
            this.xtraScrollableControl2.Controls.Add(this.BtnQuery);
            this.xtraScrollableControl2.Controls.Add(this.lblSource);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(423, 39);
            this.xtraScrollableControl2.TabIndex = 1;
            // 
            // pluPurStockID
            // 
            this.pluPurStockID.BindCodeField = "";
            this.pluPurStockID.CodeFieldWidth = 0;
            this.pluPurStockID.ControlSelectType = "0";
            this.pluPurStockID.DataSource = null;
            this.pluPurStockID.DetailField = "";
            this.pluPurStockID.DisplayPanelFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluPurStockID.FilterCondition = "";
            this.pluPurStockID.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluPurStockID.Location = new System.Drawing.Point(80, 8);
            this.pluPurStockID.Margin = new System.Windows.Forms.Padding(5);
            this.pluPurStockID.MoreSelect = false;
            this.pluPurStockID.Name = "pluPurStockID";
            this.pluPurStockID.ReadOnly = false;
            this.pluPurStockID.RootTitle = "tree_root";
            this.pluPurStockID.Size = new System.Drawing.Size(180, 22);
            this.pluPurStockID.SubRecordField = "";
            this.pluPurStockID.TabIndex = 220;
            this.pluPurStockID.TextCodeReadOnly = true;
            this.pluPurStockID.TextReadOnly = true;
            // 
            // lueProjectStatus
            // 
            this.lueProjectStatus.Location = new System.Drawing.Point(80, 65);
            this.lueProjectStatus.Name = "lueProjectStatus";
            this.lueProjectStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueProjectStatus.Properties.NullText = "";
            this.lueProjectStatus.Properties.ShowFooter = false;
            this.lueProjectStatus.Properties.ShowHeader = false;
            this.lueProjectStatus.Size = new System.Drawing.Size(180, 21);
            this.lueProjectStatus.TabIndex = 218;
            this.lueProjectStatus.Tag = "";
            this.lueProjectStatus.Visible = false;
            // 
            // lblProjectStatusName
            // 
            this.lblProjectStatusName.AutoSize = true;
            this.lblProjectStatusName.BackColor = System.Drawing.Color.Transparent;
            this.lblProjectStatusName.Location = new System.Drawing.Point(18, 69);
            this.lblProjectStatusName.Name = "lblProjectStatusName";
            this.lblProjectStatusName.Size = new System.Drawing.Size(53, 12);
            this.lblProjectStatusName.TabIndex = 219;
            this.lblProjectStatusName.Text = "波次状态";
            this.lblProjectStatusName.Visible = false;
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(80, 35);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(180, 21);
            this.textEdit1.TabIndex = 2;
            this.textEdit1.Visible = false;
            // 
            // lbl_stock
            // 
            this.lbl_stock.Location = new System.Drawing.Point(21, 12);
            this.lbl_stock.Name = "lbl_stock";
            this.lbl_stock.Size = new System.Drawing.Size(24, 14);
            this.lbl_stock.TabIndex = 0;
            this.lbl_stock.Text = "仓库";
            // 
            // lblSource
            // 
            this.lblSource.Location = new System.Drawing.Point(21, 37);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(36, 14);
            this.lblSource.TabIndex = 0;
            this.lblSource.Text = "波次号";
            this.lblSource.Visible = false;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 39);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(423, 368);
            this.grdDetail.TabIndex = 2;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // BtnQuery
            // 
            this.BtnQuery.Location = new System.Drawing.Point(316, 8);
            this.BtnQuery.Name = "BtnQuery";
            this.BtnQuery.Size = new System.Drawing.Size(75, 23);
            this.BtnQuery.TabIndex = 0;
            this.BtnQuery.Text = "查询";
            // 
            // FrmWMS_BatchSelWaveBillNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 464);
            this.Controls.Add(this.grdDetail);
            this.Controls.Add(this.xtraScrollableControl2);
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "FrmWMS_BatchSelWaveBillNo";
            this.ShowInTaskbar = false;
            this.Text = "选择来源单";
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueProjectStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.SimpleButton BtnCancel;
        private DevExpress.XtraEditors.SimpleButton BtnOK;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl lblSource;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.LinkLabel lklMSReSelect;
        private System.Windows.Forms.LinkLabel lklMSCancleAll;
        private System.Windows.Forms.LinkLabel lklSelectAll;
        private DevExpress.XtraEditors.LookUpEdit lueProjectStatus;
        private System.Windows.Forms.Label lblProjectStatusName;
        private HK.Controls.PopupLookUpEdit pluPurStockID;
        private DevExpress.XtraEditors.LabelControl lbl_stock;
        private DevExpress.XtraEditors.SimpleButton BtnQuery;
    }
}
