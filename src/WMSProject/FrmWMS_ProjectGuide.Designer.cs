namespace FrmWMS.WMSProject
{
    partial class FrmWMS_ProjectGuide
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region -- Windows 窗体设计器生成的代码 --
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Welcome2 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_Welcome = new DevExpress.XtraEditors.LabelControl();
            this.pnlGuide = new DevExpress.XtraEditors.XtraScrollableControl();
            this.BtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.BtnStartGuide = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.rdgJobType = new DevExpress.XtraEditors.RadioGroup();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageFirst = new DevExpress.XtraTab.XtraTabPage();
            this.btn1 = new System.Windows.Forms.Button();
            this.tabPageSecond = new DevExpress.XtraTab.XtraTabPage();
            this.pnlGuide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgJobType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageFirst.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Welcome2
            // 
            this.lbl_Welcome2.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lbl_Welcome2.Appearance.Options.UseFont = true;
            this.lbl_Welcome2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_Welcome2.Location = new System.Drawing.Point(43, 116);
            this.lbl_Welcome2.Name = "lbl_Welcome2";
            this.lbl_Welcome2.Size = new System.Drawing.Size(654, 50);
            this.lbl_Welcome2.TabIndex = 14;
            this.lbl_Welcome2.Text = "本向导将帮助你完成“一般收货、收分理货、一般出货、储位盘点”任务分配";
            // 
            // lbl_Welcome
            // 
            this.lbl_Welcome.Appearance.Font = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Bold);
            this.lbl_Welcome.Appearance.Options.UseFont = true;
            this.lbl_Welcome.Location = new System.Drawing.Point(43, 38);
            this.lbl_Welcome.Name = "lbl_Welcome";
            this.lbl_Welcome.Size = new System.Drawing.Size(438, 40);
            this.lbl_Welcome.TabIndex = 13;
            this.lbl_Welcome.Text = "欢迎使用[物流任务分配]向导";
            // 
            // pnlGuide
            // 
            this.pnlGuide.Controls.Add(this.BtnClose);
            this.pnlGuide.Controls.Add(this.BtnStartGuide);
            this.pnlGuide.Controls.Add(this.groupControl1);
            this.pnlGuide.Controls.Add(this.lbl_Welcome);
            this.pnlGuide.Controls.Add(this.lbl_Welcome2);
            this.pnlGuide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGuide.Location = new System.Drawing.Point(196, 0);
            this.pnlGuide.Name = "pnlGuide";
            this.pnlGuide.Size = new System.Drawing.Size(984, 598);
            this.pnlGuide.TabIndex = 16;
            // 
            // BtnClose
            // 
            this.BtnClose.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.BtnClose.Appearance.Options.UseFont = true;
            this.BtnClose.Location = new System.Drawing.Point(313, 446);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(119, 40);
            this.BtnClose.TabIndex = 2;
            this.BtnClose.Text = "关闭向导";
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // BtnStartGuide
            // 
            this.BtnStartGuide.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.BtnStartGuide.Appearance.Options.UseFont = true;
            this.BtnStartGuide.Location = new System.Drawing.Point(94, 446);
            this.BtnStartGuide.Name = "BtnStartGuide";
            this.BtnStartGuide.Size = new System.Drawing.Size(119, 40);
            this.BtnStartGuide.TabIndex = 1;
            this.BtnStartGuide.Text = "启动向导";
            this.BtnStartGuide.Click += new System.EventHandler(this.BtnStartGuide_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.rdgJobType);
            this.groupControl1.Location = new System.Drawing.Point(94, 192);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(338, 217);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "任务类型";
            // 
            // rdgJobType
            // 
            this.rdgJobType.Location = new System.Drawing.Point(97, 36);
            this.rdgJobType.Name = "rdgJobType";
            this.rdgJobType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "一般收货任务"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "收分理货任务"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "一般出货任务"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "储位盘点任务"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "跨仓调整任务"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "储位盘点任务")});
            this.rdgJobType.Size = new System.Drawing.Size(136, 171);
            this.rdgJobType.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabPageFirst;
            this.tabControl.Size = new System.Drawing.Size(1187, 628);
            this.tabControl.TabIndex = 17;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageFirst,
            this.tabPageSecond});
            // 
            // tabPageFirst
            // 
            this.tabPageFirst.Controls.Add(this.pnlGuide);
            this.tabPageFirst.Controls.Add(this.btn1);
            this.tabPageFirst.Name = "tabPageFirst";
            this.tabPageFirst.Size = new System.Drawing.Size(1180, 598);
            this.tabPageFirst.Text = "首页";
            // 
            // btn1
            // 
            this.btn1.BackColor = System.Drawing.Color.Blue;
            this.btn1.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn1.Location = new System.Drawing.Point(0, 0);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(196, 598);
            this.btn1.TabIndex = 13;
            this.btn1.UseVisualStyleBackColor = false;
            // 
            // tabPageSecond
            // 
            this.tabPageSecond.Name = "tabPageSecond";
            this.tabPageSecond.Size = new System.Drawing.Size(976, 598);
            this.tabPageSecond.Text = "向导容器";
            // 
            // FrmWMS_ProjectGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1187, 628);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_ProjectGuide";
            this.ShowInTaskbar = false;
            this.Text = "物流任务分配向导";
            this.pnlGuide.ResumeLayout(false);
            this.pnlGuide.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rdgJobType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageFirst.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraEditors.LabelControl lbl_Welcome2;
        private DevExpress.XtraEditors.LabelControl lbl_Welcome;
        private DevExpress.XtraEditors.XtraScrollableControl pnlGuide;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup rdgJobType;
        private DevExpress.XtraEditors.SimpleButton BtnStartGuide;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabPageFirst;
        private DevExpress.XtraTab.XtraTabPage tabPageSecond;
        private System.Windows.Forms.Button btn1;
        private DevExpress.XtraEditors.SimpleButton BtnClose;

    }
}
