namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_ScanBase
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
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.lblCaption = new DevExpress.XtraEditors.LabelControl();
            this.BtnSelPersGroup = new DevExpress.XtraEditors.SimpleButton();
            this.pnlMaster = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
            this.lblMessageBox = new DevExpress.XtraEditors.LabelControl();
            this.BtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.BtnExit = new DevExpress.XtraEditors.SimpleButton();
            this.pnlStatus = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblCaption);
            this.pnlTop.Controls.Add(this.BtnSelPersGroup);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(792, 38);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Location = new System.Drawing.Point(12, 5);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(168, 28);
            this.lblCaption.TabIndex = 0;
            // 
            // BtnSelPersGroup
            // 
            this.BtnSelPersGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSelPersGroup.Location = new System.Drawing.Point(662, 4);
            this.BtnSelPersGroup.Name = "BtnSelPersGroup";
            this.BtnSelPersGroup.Size = new System.Drawing.Size(126, 30);
            this.BtnSelPersGroup.TabIndex = 1;
            this.BtnSelPersGroup.TabStop = false;
            this.BtnSelPersGroup.Visible = false;
            // 
            // pnlMaster
            // 
            this.pnlMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMaster.Location = new System.Drawing.Point(0, 38);
            this.pnlMaster.Name = "pnlMaster";
            this.pnlMaster.Size = new System.Drawing.Size(792, 362);
            this.pnlMaster.TabIndex = 1;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblMessageBox);
            this.pnlBottom.Controls.Add(this.BtnOK);
            this.pnlBottom.Controls.Add(this.BtnExit);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 400);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(792, 39);
            this.pnlBottom.TabIndex = 2;
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageBox.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessageBox.Appearance.Options.UseFont = true;
            this.lblMessageBox.Appearance.Options.UseForeColor = true;
            this.lblMessageBox.Location = new System.Drawing.Point(12, 7);
            this.lblMessageBox.Name = "lblMessageBox";
            this.lblMessageBox.Size = new System.Drawing.Size(0, 25);
            this.lblMessageBox.TabIndex = 0;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(548, 4);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(136, 30);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "(F12)";
            // 
            // BtnExit
            // 
            this.BtnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(688, 4);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(100, 30);
            this.BtnExit.TabIndex = 2;
            this.BtnExit.Text = "(Esc)";
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Controls.Add(this.lblStatus);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Location = new System.Drawing.Point(0, 439);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(792, 23);
            this.pnlStatus.TabIndex = 3;
            this.pnlStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(5, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(203, 17);
            this.lblStatus.TabIndex = 0;
            // 
            // FrmWMS_ScanBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 462);
            this.Controls.Add(this.pnlMaster);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlStatus);
            this.KeyPreview = true;
            this.Name = "FrmWMS_ScanBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmWMS_ScanBase";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        protected DevExpress.XtraEditors.PanelControl pnlTop;
        protected DevExpress.XtraEditors.LabelControl lblCaption;
        protected DevExpress.XtraEditors.SimpleButton BtnSelPersGroup;
        protected DevExpress.XtraEditors.XtraScrollableControl pnlMaster;
        protected DevExpress.XtraEditors.PanelControl pnlBottom;
        protected DevExpress.XtraEditors.LabelControl lblMessageBox;
        protected DevExpress.XtraEditors.SimpleButton BtnOK;
        protected DevExpress.XtraEditors.SimpleButton BtnExit;
        protected DevExpress.XtraEditors.XtraScrollableControl pnlStatus;
        protected System.Windows.Forms.Label lblStatus;
    }
}
