namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_MaterialBoxCheck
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkIsMaterial = new DevExpress.XtraEditors.CheckEdit();
            this.gluProjectBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.BtnSelMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.lblBarCode = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcBoxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlSourceBill = new System.Windows.Forms.Panel();
            this.lblVendCustName = new DevExpress.XtraEditors.LabelControl();
            this.gluSourceBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblF10 = new DevExpress.XtraEditors.LabelControl();
            this.lblSourceBillNo = new DevExpress.XtraEditors.LabelControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.BtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsMaterial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.pnlSourceBill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(743, 38);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(189, 28);
            this.lblCaption.Text = "查询货品所在的箱号";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.panel3);
            this.pnlMaster.Controls.Add(this.pnlSourceBill);
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Location = new System.Drawing.Point(0, 38);
            this.pnlMaster.Size = new System.Drawing.Size(743, 312);
            this.pnlMaster.TabIndex = 1;
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 389);
            this.pnlStatus.Size = new System.Drawing.Size(743, 23);
            this.pnlStatus.TabIndex = 3;
            this.pnlStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Size = new System.Drawing.Size(66, 17);
            this.lblStatus.Text = " | Alt + C :";
            // 
            // BtnOK
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(539, 3);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 350);
            this.pnlBottom.Size = new System.Drawing.Size(743, 39);
            this.pnlBottom.TabIndex = 2;
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(638, 3);
            this.BtnExit.Text = "(Esc)";
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageBox.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessageBox.Appearance.Options.UseFont = true;
            this.lblMessageBox.Appearance.Options.UseForeColor = true;
            this.lblMessageBox.Location = new System.Drawing.Point(74, 7);
            this.lblMessageBox.Size = new System.Drawing.Size(0, 25);
            this.lblMessageBox.Text = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkIsMaterial);
            this.panel1.Controls.Add(this.gluProjectBillNo);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.lblProjectNo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(743, 39);
            this.panel1.TabIndex = 0;
            // 
            // chkIsMaterial
            // 
            this.chkIsMaterial.Location = new System.Drawing.Point(495, 6);
            this.chkIsMaterial.Name = "chkIsMaterial";
            this.chkIsMaterial.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkIsMaterial.Properties.Appearance.Options.UseFont = true;
            this.chkIsMaterial.Properties.Caption = "按货号查询(&W)";
            this.chkIsMaterial.Size = new System.Drawing.Size(208, 30);
            this.chkIsMaterial.TabIndex = 70;
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(135, 5);
            this.gluProjectBillNo.Name = "gluProjectBillNo";
            this.gluProjectBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluProjectBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluProjectBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.gluProjectBillNo.Properties.NullText = "";
            this.gluProjectBillNo.Properties.View = this.gridLookUpEdit1View;
            this.gluProjectBillNo.Size = new System.Drawing.Size(347, 32);
            this.gluProjectBillNo.TabIndex = 0;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(94, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 69;
            this.labelControl1.Text = "(F4)";
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(17, 9);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 67;
            this.lblProjectNo.Text = "波次号";
            // 
            // BtnSelMaterial
            // 
            this.BtnSelMaterial.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelMaterial.Appearance.Options.UseFont = true;
            this.BtnSelMaterial.Location = new System.Drawing.Point(352, 4);
            this.BtnSelMaterial.Name = "BtnSelMaterial";
            this.BtnSelMaterial.Size = new System.Drawing.Size(130, 30);
            this.BtnSelMaterial.TabIndex = 1;
            this.BtnSelMaterial.Text = "选择货号(F6)";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(94, 7);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 25);
            this.labelControl4.TabIndex = 65;
            this.labelControl4.Text = "(F7)";
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "";
            this.txtBarCode.Location = new System.Drawing.Point(135, 3);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new System.Drawing.Size(211, 32);
            this.txtBarCode.TabIndex = 0;
            // 
            // lblBarCode
            // 
            this.lblBarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new System.Drawing.Point(15, 7);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(76, 25);
            this.lblBarCode.TabIndex = 64;
            this.lblBarCode.Text = "货品条码";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 115);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(743, 197);
            this.grdDetail.TabIndex = 0;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcBoxCode,
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.AllowCellMerge = true;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcBoxCode
            // 
            this.gvcBoxCode.Caption = "箱号";
            this.gvcBoxCode.FieldName = "BoxCode";
            this.gvcBoxCode.Name = "gvcBoxCode";
            this.gvcBoxCode.Visible = true;
            this.gvcBoxCode.VisibleIndex = 0;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 1;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货号名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 2;
            this.gvcMaterialShortName.Width = 120;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 3;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "货品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 4;
            this.gvcBarCode.Width = 98;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 5;
            this.gvcQty.Width = 130;
            // 
            // pnlSourceBill
            // 
            this.pnlSourceBill.Controls.Add(this.lblVendCustName);
            this.pnlSourceBill.Controls.Add(this.gluSourceBillNo);
            this.pnlSourceBill.Controls.Add(this.lblF10);
            this.pnlSourceBill.Controls.Add(this.lblSourceBillNo);
            this.pnlSourceBill.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSourceBill.Location = new System.Drawing.Point(0, 39);
            this.pnlSourceBill.Name = "pnlSourceBill";
            this.pnlSourceBill.Size = new System.Drawing.Size(743, 37);
            this.pnlSourceBill.TabIndex = 1;
            // 
            // lblVendCustName
            // 
            this.lblVendCustName.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVendCustName.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblVendCustName.Appearance.Options.UseFont = true;
            this.lblVendCustName.Appearance.Options.UseForeColor = true;
            this.lblVendCustName.Location = new System.Drawing.Point(497, 7);
            this.lblVendCustName.Name = "lblVendCustName";
            this.lblVendCustName.Size = new System.Drawing.Size(95, 26);
            this.lblVendCustName.TabIndex = 1;
            this.lblVendCustName.Text = "往来单位：";
            // 
            // gluSourceBillNo
            // 
            this.gluSourceBillNo.Location = new System.Drawing.Point(135, 3);
            this.gluSourceBillNo.Name = "gluSourceBillNo";
            this.gluSourceBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluSourceBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluSourceBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
            this.gluSourceBillNo.Properties.NullText = "";
            this.gluSourceBillNo.Properties.View = this.gridView1;
            this.gluSourceBillNo.Size = new System.Drawing.Size(347, 32);
            this.gluSourceBillNo.TabIndex = 0;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // lblF10
            // 
            this.lblF10.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF10.Appearance.Options.UseFont = true;
            this.lblF10.Location = new System.Drawing.Point(96, 5);
            this.lblF10.Name = "lblF10";
            this.lblF10.Size = new System.Drawing.Size(33, 25);
            this.lblF10.TabIndex = 8;
            this.lblF10.Text = "(F2)";
            // 
            // lblSourceBillNo
            // 
            this.lblSourceBillNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSourceBillNo.Appearance.Options.UseFont = true;
            this.lblSourceBillNo.Location = new System.Drawing.Point(16, 6);
            this.lblSourceBillNo.Name = "lblSourceBillNo";
            this.lblSourceBillNo.Size = new System.Drawing.Size(76, 25);
            this.lblSourceBillNo.TabIndex = 3;
            this.lblSourceBillNo.Text = "来源单号";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.BtnRefresh);
            this.panel3.Controls.Add(this.BtnSelMaterial);
            this.panel3.Controls.Add(this.lblBarCode);
            this.panel3.Controls.Add(this.txtBarCode);
            this.panel3.Controls.Add(this.labelControl4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 76);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(743, 39);
            this.panel3.TabIndex = 2;
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRefresh.Appearance.Options.UseFont = true;
            this.BtnRefresh.Location = new System.Drawing.Point(497, 4);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(130, 30);
            this.BtnRefresh.TabIndex = 2;
            this.BtnRefresh.Text = "刷新(F11)";
            // 
            // FrmWMS_MaterialBoxCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 412);
            this.Name = "FrmWMS_MaterialBoxCheck";
            this.Text = "查询货品所在的箱号";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsMaterial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.pnlSourceBill.ResumeLayout(false);
            this.pnlSourceBill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluSourceBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton BtnSelMaterial;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtBarCode;
        private DevExpress.XtraEditors.LabelControl lblBarCode;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBoxCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraEditors.GridLookUpEdit gluProjectBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblProjectNo;
        private System.Windows.Forms.Panel pnlSourceBill;
        private DevExpress.XtraEditors.LabelControl lblVendCustName;
        private DevExpress.XtraEditors.GridLookUpEdit gluSourceBillNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl lblF10;
        private DevExpress.XtraEditors.LabelControl lblSourceBillNo;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.SimpleButton BtnRefresh;
        private DevExpress.XtraEditors.CheckEdit chkIsMaterial;
    }
}
