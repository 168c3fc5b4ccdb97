namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_Update
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labUpdateStatus = new DevExpress.XtraEditors.LabelControl();
            this.myProgressBar = new System.Windows.Forms.ProgressBar();
            this.labDownLoadPath = new System.Windows.Forms.Label();
            this.txtDownLoadPath = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(297, 190);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "升级";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(408, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "关闭";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labUpdateStatus
            // 
            this.labUpdateStatus.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labUpdateStatus.Appearance.Options.UseFont = true;
            this.labUpdateStatus.Location = new System.Drawing.Point(15, 84);
            this.labUpdateStatus.Name = "labUpdateStatus";
            this.labUpdateStatus.Size = new System.Drawing.Size(123, 25);
            this.labUpdateStatus.TabIndex = 2;
            this.labUpdateStatus.Text = "labelControl1";
            // 
            // myProgressBar
            // 
            this.myProgressBar.Location = new System.Drawing.Point(15, 134);
            this.myProgressBar.Name = "myProgressBar";
            this.myProgressBar.Size = new System.Drawing.Size(468, 23);
            this.myProgressBar.TabIndex = 3;
            // 
            // labDownLoadPath
            // 
            this.labDownLoadPath.AutoSize = true;
            this.labDownLoadPath.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDownLoadPath.Location = new System.Drawing.Point(12, 23);
            this.labDownLoadPath.Name = "labDownLoadPath";
            this.labDownLoadPath.Size = new System.Drawing.Size(219, 13);
            this.labDownLoadPath.TabIndex = 4;
            this.labDownLoadPath.Text = "更新地址(例:ftp://10.20.30.57/)";
            // 
            // txtDownLoadPath
            // 
            this.txtDownLoadPath.Location = new System.Drawing.Point(15, 51);
            this.txtDownLoadPath.Name = "txtDownLoadPath";
            this.txtDownLoadPath.Size = new System.Drawing.Size(468, 21);
            this.txtDownLoadPath.TabIndex = 5;
            // 
            // FrmWMS_Update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 237);
            this.Controls.Add(this.txtDownLoadPath);
            this.Controls.Add(this.labDownLoadPath);
            this.Controls.Add(this.myProgressBar);
            this.Controls.Add(this.labUpdateStatus);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpdate);
            this.Name = "FrmWMS_Update";
            this.Text = "系统升级";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labUpdateStatus;
        private System.Windows.Forms.ProgressBar myProgressBar;
        private System.Windows.Forms.Label labDownLoadPath;
        private System.Windows.Forms.TextBox txtDownLoadPath;
    }
}
