namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_MaterialOutTranBoxBillNo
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_MaterialOutTranBoxBillNo));
            this.chkAllowUsed = new DevExpress.XtraEditors.CheckEdit();
            this.dteModifyDTM = new DevExpress.XtraEditors.DateEdit();
            this.txtWaveBillNo = new DevExpress.XtraEditors.TextEdit();
            this.lbl_ModifyDTM = new System.Windows.Forms.Label();
            this.lbl_WaveBillNo = new System.Windows.Forms.Label();
            this.lbl_AllowUsed = new System.Windows.Forms.Label();
            this.pnlLeft.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitControl)).BeginInit();
            this.splitControl.SuspendLayout();
            this.pnlTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitHorizontal)).BeginInit();
            this.splitHorizontal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LockMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlListTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintDetailMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserDataLanMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowUsed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteModifyDTM.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteModifyDTM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaveBillNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.lbl_AllowUsed);
            this.pnlLeft.Controls.Add(this.chkAllowUsed);
            this.pnlLeft.Controls.Add(this.dteModifyDTM);
            this.pnlLeft.Controls.Add(this.txtWaveBillNo);
            this.pnlLeft.Controls.Add(this.lbl_ModifyDTM);
            this.pnlLeft.Controls.Add(this.lbl_WaveBillNo);
            this.pnlLeft.Size = new System.Drawing.Size(563, 371);
            this.pnlLeft.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "3.jpg");
            this.imageList1.Images.SetKeyName(1, "5.jpg");
            this.imageList1.Images.SetKeyName(2, "7.jpg");
            this.imageList1.Images.SetKeyName(3, "9.jpg");
            this.imageList1.Images.SetKeyName(4, "11.jpg");
            this.imageList1.Images.SetKeyName(5, "29.jpg");
            this.imageList1.Images.SetKeyName(6, "31.jpg");
            this.imageList1.Images.SetKeyName(7, "21.jpg");
            this.imageList1.Images.SetKeyName(8, "35.jpg");
            this.imageList1.Images.SetKeyName(9, "39.jpg");
            this.imageList1.Images.SetKeyName(10, "13.jpg");
            this.imageList1.Images.SetKeyName(11, "37.jpg");
            this.imageList1.Images.SetKeyName(12, "23.jpg");
            this.imageList1.Images.SetKeyName(13, "15.jpg");
            this.imageList1.Images.SetKeyName(14, "17.jpg");
            this.imageList1.Images.SetKeyName(15, "19.jpg");
            this.imageList1.Images.SetKeyName(16, "5011.bmp");
            this.imageList1.Images.SetKeyName(17, "5022.bmp");
            this.imageList1.Images.SetKeyName(18, "54.jpg");
            // 
            // pnlMaster
            // 
            this.pnlMaster.Location = new System.Drawing.Point(0, 126);
            this.pnlMaster.Size = new System.Drawing.Size(919, 371);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlGrid.Appearance.Options.UseBackColor = true;
            this.pnlGrid.Location = new System.Drawing.Point(17, 0);
            this.pnlGrid.Size = new System.Drawing.Size(333, 371);
            // 
            // splitControl
            // 
            this.splitControl.Size = new System.Drawing.Size(333, 371);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlBottom.Appearance.Options.UseBackColor = true;
            this.pnlBottom.Size = new System.Drawing.Size(0, 0);
            // 
            // pnlTree
            // 
            this.pnlTree.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlTree.Appearance.Options.UseBackColor = true;
            this.pnlTree.Size = new System.Drawing.Size(11, 371);
            // 
            // pnlTreeTitle
            // 
            this.pnlTreeTitle.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.pnlTreeTitle.Appearance.Options.UseBackColor = true;
            // 
            // splitHorizontal
            // 
            this.splitHorizontal.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.splitHorizontal.Appearance.Options.UseBackColor = true;
            this.splitHorizontal.Size = new System.Drawing.Size(919, 371);
            // 
            // toolImage2
            // 
            this.toolImage2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolImage2.ImageStream")));
            this.toolImage2.Images.SetKeyName(0, "返回.png");
            this.toolImage2.Images.SetKeyName(1, "首笔.png");
            this.toolImage2.Images.SetKeyName(2, "上笔.png");
            this.toolImage2.Images.SetKeyName(3, "下笔.png");
            this.toolImage2.Images.SetKeyName(4, "末笔.png");
            this.toolImage2.Images.SetKeyName(5, "定位.png");
            this.toolImage2.Images.SetKeyName(6, "查询.png");
            this.toolImage2.Images.SetKeyName(7, "刷新.png");
            this.toolImage2.Images.SetKeyName(8, "打印.png");
            this.toolImage2.Images.SetKeyName(9, "导出.png");
            this.toolImage2.Images.SetKeyName(10, "新增.png");
            this.toolImage2.Images.SetKeyName(11, "修改.png");
            this.toolImage2.Images.SetKeyName(12, "复制.png");
            this.toolImage2.Images.SetKeyName(13, "删除.png");
            this.toolImage2.Images.SetKeyName(14, "保存.png");
            this.toolImage2.Images.SetKeyName(15, "取消.png");
            this.toolImage2.Images.SetKeyName(16, "审核.png");
            this.toolImage2.Images.SetKeyName(17, "帮助.png");
            this.toolImage2.Images.SetKeyName(18, "39-有关钱的查询类.ico");
            this.toolImage2.Images.SetKeyName(19, "19-终止.ico");
            // 
            // spLeft2Right
            // 
            this.spLeft2Right.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.spLeft2Right.Appearance.Options.UseBackColor = true;
            this.spLeft2Right.Size = new System.Drawing.Size(6, 371);
            // 
            // toolImage3
            // 
            this.toolImage3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolImage3.ImageStream")));
            this.toolImage3.Images.SetKeyName(0, "返回.png");
            this.toolImage3.Images.SetKeyName(1, "首笔.png");
            this.toolImage3.Images.SetKeyName(2, "上一笔.png");
            this.toolImage3.Images.SetKeyName(3, "下一笔.png");
            this.toolImage3.Images.SetKeyName(4, "末笔.png");
            this.toolImage3.Images.SetKeyName(5, "定位.ico");
            this.toolImage3.Images.SetKeyName(6, "查询.png");
            this.toolImage3.Images.SetKeyName(7, "刷新.ico");
            this.toolImage3.Images.SetKeyName(8, "打印.png");
            this.toolImage3.Images.SetKeyName(9, "导出.ico");
            this.toolImage3.Images.SetKeyName(10, "新增.png");
            this.toolImage3.Images.SetKeyName(11, "修改.png");
            this.toolImage3.Images.SetKeyName(12, "复制.png");
            this.toolImage3.Images.SetKeyName(13, "删除.png");
            this.toolImage3.Images.SetKeyName(14, "大保存.ico");
            this.toolImage3.Images.SetKeyName(15, "取消.ico");
            this.toolImage3.Images.SetKeyName(16, "审核 .ico");
            this.toolImage3.Images.SetKeyName(17, "帮助.ico");
            this.toolImage3.Images.SetKeyName(18, "统一货币类.png");
            this.toolImage3.Images.SetKeyName(19, "锁定.png");
            this.toolImage3.Images.SetKeyName(20, "调入.ico");
            // 
            // HKToolImageList
            // 
            this.HKToolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("HKToolImageList.ImageStream")));
            this.HKToolImageList.Images.SetKeyName(0, "返回.png");
            this.HKToolImageList.Images.SetKeyName(1, "首笔.png");
            this.HKToolImageList.Images.SetKeyName(2, "上笔.png");
            this.HKToolImageList.Images.SetKeyName(3, "下笔.png");
            this.HKToolImageList.Images.SetKeyName(4, "末笔.png");
            this.HKToolImageList.Images.SetKeyName(5, "定位.png");
            this.HKToolImageList.Images.SetKeyName(6, "查询.png");
            this.HKToolImageList.Images.SetKeyName(7, "刷新.png");
            this.HKToolImageList.Images.SetKeyName(8, "打印.png");
            this.HKToolImageList.Images.SetKeyName(9, "导出.png");
            this.HKToolImageList.Images.SetKeyName(10, "新增.png");
            this.HKToolImageList.Images.SetKeyName(11, "修改.png");
            this.HKToolImageList.Images.SetKeyName(12, "复制.png");
            this.HKToolImageList.Images.SetKeyName(13, "删除.png");
            this.HKToolImageList.Images.SetKeyName(14, "保存到数据库.png");
            this.HKToolImageList.Images.SetKeyName(15, "取消.png");
            this.HKToolImageList.Images.SetKeyName(16, "审核.png");
            this.HKToolImageList.Images.SetKeyName(17, "帮助.png");
            this.HKToolImageList.Images.SetKeyName(18, "统一货币类.ico");
            this.HKToolImageList.Images.SetKeyName(19, "锁定.ico");
            this.HKToolImageList.Images.SetKeyName(20, "调入.png");
            this.HKToolImageList.Images.SetKeyName(21, "保存文件.png");
            this.HKToolImageList.Images.SetKeyName(22, "变更.png");
            this.HKToolImageList.Images.SetKeyName(23, "导入.jpg");
            this.HKToolImageList.Images.SetKeyName(24, "反审核.png");
            this.HKToolImageList.Images.SetKeyName(25, "分析.png");
            this.HKToolImageList.Images.SetKeyName(26, "设置.png");
            this.HKToolImageList.Images.SetKeyName(27, "属性.png");
            this.HKToolImageList.Images.SetKeyName(28, "是.png");
            this.HKToolImageList.Images.SetKeyName(29, "否.png");
            this.HKToolImageList.Images.SetKeyName(30, "作废.png");
            this.HKToolImageList.Images.SetKeyName(31, "终止.png");
            this.HKToolImageList.Images.SetKeyName(32, "预览.png");
            this.HKToolImageList.Images.SetKeyName(33, "变更.png");
            this.HKToolImageList.Images.SetKeyName(34, "续签.png");
            this.HKToolImageList.Images.SetKeyName(35, "签回.png");
            this.HKToolImageList.Images.SetKeyName(36, "分析.png");
            this.HKToolImageList.Images.SetKeyName(37, "文档.png");
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(919, 64);
            // 
            // pnlListTop
            // 
            this.pnlListTop.Size = new System.Drawing.Size(333, 51);
            // 
            // chkAllowUsed
            // 
            this.chkAllowUsed.Location = new System.Drawing.Point(83, 51);
            this.chkAllowUsed.Name = "chkAllowUsed";
            this.chkAllowUsed.Properties.Caption = "";
            this.chkAllowUsed.Size = new System.Drawing.Size(120, 19);
            this.chkAllowUsed.TabIndex = 8;
            // 
            // dteModifyDTM
            // 
            this.dteModifyDTM.EditValue = null;
            this.dteModifyDTM.Location = new System.Drawing.Point(83, 77);
            this.dteModifyDTM.Name = "dteModifyDTM";
            this.dteModifyDTM.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteModifyDTM.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteModifyDTM.Size = new System.Drawing.Size(170, 21);
            this.dteModifyDTM.TabIndex = 9;
            // 
            // txtWaveBillNo
            // 
            this.txtWaveBillNo.Location = new System.Drawing.Point(83, 23);
            this.txtWaveBillNo.Name = "txtWaveBillNo";
            this.txtWaveBillNo.Size = new System.Drawing.Size(170, 21);
            this.txtWaveBillNo.TabIndex = 3;
            // 
            // lbl_ModifyDTM
            // 
            this.lbl_ModifyDTM.AutoSize = true;
            this.lbl_ModifyDTM.ForeColor = System.Drawing.Color.Black;
            this.lbl_ModifyDTM.Location = new System.Drawing.Point(13, 80);
            this.lbl_ModifyDTM.Name = "lbl_ModifyDTM";
            this.lbl_ModifyDTM.Size = new System.Drawing.Size(53, 12);
            this.lbl_ModifyDTM.TabIndex = 8;
            this.lbl_ModifyDTM.Text = "修改时间";
            // 
            // lbl_WaveBillNo
            // 
            this.lbl_WaveBillNo.AutoSize = true;
            this.lbl_WaveBillNo.ForeColor = System.Drawing.Color.DarkRed;
            this.lbl_WaveBillNo.Location = new System.Drawing.Point(13, 26);
            this.lbl_WaveBillNo.Name = "lbl_WaveBillNo";
            this.lbl_WaveBillNo.Size = new System.Drawing.Size(41, 12);
            this.lbl_WaveBillNo.TabIndex = 2;
            this.lbl_WaveBillNo.Text = "波次号";
            // 
            // lbl_AllowUsed
            // 
            this.lbl_AllowUsed.AutoSize = true;
            this.lbl_AllowUsed.ForeColor = System.Drawing.Color.Black;
            this.lbl_AllowUsed.Location = new System.Drawing.Point(13, 53);
            this.lbl_AllowUsed.Name = "lbl_AllowUsed";
            this.lbl_AllowUsed.Size = new System.Drawing.Size(53, 12);
            this.lbl_AllowUsed.TabIndex = 6;
            this.lbl_AllowUsed.Text = "允许使用";
            // 
            // FrmWMS_MaterialOutTranBoxBillNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(919, 497);
            this.Name = "FrmWMS_MaterialOutTranBoxBillNo";
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.pnlMaster, 0);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitControl)).EndInit();
            this.splitControl.ResumeLayout(false);
            this.pnlTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitHorizontal)).EndInit();
            this.splitHorizontal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LockMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlListTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintDetailMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserDataLanMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowUsed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteModifyDTM.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteModifyDTM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaveBillNo.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
