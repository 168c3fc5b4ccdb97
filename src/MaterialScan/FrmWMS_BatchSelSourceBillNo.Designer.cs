namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_BatchSelSourceBillNo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_BatchSelSourceBillNo));
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lklMSReSelect = new System.Windows.Forms.LinkLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lklMSCancleAll = new System.Windows.Forms.LinkLabel();
            this.lklSelectAll = new System.Windows.Forms.LinkLabel();
            this.chkIsAll = new DevExpress.XtraEditors.CheckEdit();
            this.BtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.BtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.lblVendcust = new DevExpress.XtraEditors.LabelControl();
            this.lblSource = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsAll.Properties)).BeginInit();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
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
            this.xtraScrollableControl1.Controls.Add(this.chkIsAll);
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
            // chkIsAll
            // 
            this.chkIsAll.Location = new System.Drawing.Point(3, 31);
            this.chkIsAll.Name = "chkIsAll";
            this.chkIsAll.Properties.Caption = "当前所有组员按此设置";
            this.chkIsAll.Size = new System.Drawing.Size(179, 19);
            this.chkIsAll.TabIndex = 4;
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
            this.xtraScrollableControl2.Controls.Add(this.textEdit2);
            this.xtraScrollableControl2.Controls.Add(this.textEdit1);
            this.xtraScrollableControl2.Controls.Add(this.lblVendcust);
            this.xtraScrollableControl2.Controls.Add(this.lblSource);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(423, 64);
            this.xtraScrollableControl2.TabIndex = 1;
            // 
            // textEdit2
            // 
            this.textEdit2.Location = new System.Drawing.Point(82, 34);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Size = new System.Drawing.Size(263, 21);
            this.textEdit2.TabIndex = 3;
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(82, 7);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(263, 21);
            this.textEdit1.TabIndex = 2;
            // 
            // lblVendcust
            // 
            this.lblVendcust.Location = new System.Drawing.Point(23, 37);
            this.lblVendcust.Name = "lblVendcust";
            this.lblVendcust.Size = new System.Drawing.Size(48, 14);
            this.lblVendcust.TabIndex = 1;
            this.lblVendcust.Text = "往来单位";
            // 
            // lblSource
            // 
            this.lblSource.Location = new System.Drawing.Point(23, 9);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(48, 14);
            this.lblSource.TabIndex = 0;
            this.lblSource.Text = "来源单号";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 64);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(423, 343);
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
            // FrmWMS_BatchSelSourceBillNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(423, 464);
            this.Controls.Add(this.grdDetail);
            this.Controls.Add(this.xtraScrollableControl2);
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "FrmWMS_BatchSelSourceBillNo";
            this.ShowInTaskbar = false;
            this.Text = "选择来源单";
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkIsAll.Properties)).EndInit();
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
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
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl lblVendcust;
        private DevExpress.XtraEditors.LabelControl lblSource;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraEditors.CheckEdit chkIsAll;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.LinkLabel lklMSReSelect;
        private System.Windows.Forms.LinkLabel lklMSCancleAll;
        private System.Windows.Forms.LinkLabel lklSelectAll;

    }
}
