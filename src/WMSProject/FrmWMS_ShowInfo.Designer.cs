namespace FrmWMS.WMSProject
{
    partial class FrmWMS_ShowInfo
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
            this.grdDataInfo = new DevExpress.XtraGrid.GridControl();
            this.gvDataInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlTop = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pnlBottom = new DevExpress.XtraEditors.XtraScrollableControl();
            this.BtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.BtnOutPut = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdDataInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDataInfo)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdDataInfo
            // 
            this.grdDataInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDataInfo.Location = new System.Drawing.Point(0, 46);
            this.grdDataInfo.MainView = this.gvDataInfo;
            this.grdDataInfo.Name = "grdDataInfo";
            this.grdDataInfo.Size = new System.Drawing.Size(658, 393);
            this.grdDataInfo.TabIndex = 4;
            this.grdDataInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDataInfo});
            // 
            // gvDataInfo
            // 
            this.gvDataInfo.GridControl = this.grdDataInfo;
            this.gvDataInfo.Name = "gvDataInfo";
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(658, 46);
            this.pnlTop.TabIndex = 3;
            this.pnlTop.Visible = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.BtnClose);
            this.pnlBottom.Controls.Add(this.BtnOutPut);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 439);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(658, 46);
            this.pnlBottom.TabIndex = 5;
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(565, 10);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(59, 23);
            this.BtnClose.TabIndex = 373;
            this.BtnClose.Text = "返回";
            // 
            // BtnOutPut
            // 
            this.BtnOutPut.Location = new System.Drawing.Point(477, 10);
            this.BtnOutPut.Name = "BtnOutPut";
            this.BtnOutPut.Size = new System.Drawing.Size(59, 23);
            this.BtnOutPut.TabIndex = 369;
            this.BtnOutPut.Text = "导出";
            // 
            // FrmWMS_ShowInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(658, 485);
            this.Controls.Add(this.grdDataInfo);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWMS_ShowInfo";
            this.ShowInTaskbar = false;
            this.Text = "信息浏览";
            ((System.ComponentModel.ISupportInitialize)(this.grdDataInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDataInfo)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl grdDataInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDataInfo;
        private DevExpress.XtraEditors.XtraScrollableControl pnlTop;
        private DevExpress.XtraEditors.XtraScrollableControl pnlBottom;
        private DevExpress.XtraEditors.SimpleButton BtnClose;
        private DevExpress.XtraEditors.SimpleButton BtnOutPut;

    }
}
