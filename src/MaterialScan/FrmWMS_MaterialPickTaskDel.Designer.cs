namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_MaterialPickTaskDel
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtProjectBillNo = new DevExpress.XtraEditors.TextEdit();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcCanDeleteQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPickQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSowingQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPickStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSowingStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSourceBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcExchangeObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.BtnDeleteAll = new DevExpress.XtraEditors.SimpleButton();
            this.LinkCSelect = new DevExpress.XtraEditors.HyperLinkEdit();
            this.LinkUSelect = new DevExpress.XtraEditors.HyperLinkEdit();
            this.LinkASelect = new DevExpress.XtraEditors.HyperLinkEdit();
            this.BtnDeleteOne = new DevExpress.XtraEditors.SimpleButton();
            this.BtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.rdgMoveWhere = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkCSelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkUSelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkASelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgMoveWhere.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(765, 45);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(84, 28);
            this.lblCaption.Text = "拣货删除";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Size = new System.Drawing.Size(765, 393);
            this.pnlMaster.TabIndex = 2;
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 483);
            this.pnlStatus.Size = new System.Drawing.Size(765, 23);
            this.pnlStatus.TabIndex = 4;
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
            this.BtnOK.Location = new System.Drawing.Point(1904, 10);
            this.BtnOK.Size = new System.Drawing.Size(139, 30);
            this.BtnOK.Text = "删除一次(F12)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.LinkCSelect);
            this.pnlBottom.Controls.Add(this.LinkUSelect);
            this.pnlBottom.Controls.Add(this.LinkASelect);
            this.pnlBottom.Controls.Add(this.BtnClose);
            this.pnlBottom.Controls.Add(this.BtnDeleteOne);
            this.pnlBottom.Controls.Add(this.BtnDeleteAll);
            this.pnlBottom.Location = new System.Drawing.Point(0, 438);
            this.pnlBottom.Size = new System.Drawing.Size(765, 45);
            this.pnlBottom.TabIndex = 3;
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnDeleteAll, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnDeleteOne, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnClose, 0);
            this.pnlBottom.Controls.SetChildIndex(this.LinkASelect, 0);
            this.pnlBottom.Controls.SetChildIndex(this.LinkUSelect, 0);
            this.pnlBottom.Controls.SetChildIndex(this.LinkCSelect, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(1006, 10);
            this.BtnExit.Text = "取消(Esc)";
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
            // BtnSelPersGroup
            // 
            this.BtnSelPersGroup.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelPersGroup.Appearance.Options.UseFont = true;
            this.BtnSelPersGroup.Location = new System.Drawing.Point(986, 7);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(99, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "(F4)";
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(36, 10);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 7;
            this.lblProjectNo.Text = "波次号";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdgMoveWhere);
            this.panel1.Controls.Add(this.txtProjectBillNo);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.lblProjectNo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(765, 43);
            this.panel1.TabIndex = 0;
            // 
            // txtProjectBillNo
            // 
            this.txtProjectBillNo.EditValue = "";
            this.txtProjectBillNo.Location = new System.Drawing.Point(151, 6);
            this.txtProjectBillNo.Name = "txtProjectBillNo";
            this.txtProjectBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtProjectBillNo.Properties.Appearance.Options.UseFont = true;
            this.txtProjectBillNo.Size = new System.Drawing.Size(188, 32);
            this.txtProjectBillNo.TabIndex = 9;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.grdDetail.Location = new System.Drawing.Point(0, 43);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2});
            this.grdDetail.Size = new System.Drawing.Size(765, 350);
            this.grdDetail.TabIndex = 1;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcCanDeleteQty,
            this.gvcPickQty,
            this.gvcSowingQty,
            this.gvcPickStorerCode,
            this.gvcSowingStorerCode,
            this.gvcSourceBillNo,
            this.gvcExchangeObject,
            this.gvcMaterialID});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcFlag
            // 
            this.gvcFlag.Caption = "选择";
            this.gvcFlag.FieldName = "Flag";
            this.gvcFlag.Name = "gvcFlag";
            this.gvcFlag.Visible = true;
            this.gvcFlag.VisibleIndex = 0;
            this.gvcFlag.Width = 50;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.OptionsColumn.AllowEdit = false;
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 1;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.OptionsColumn.AllowEdit = false;
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 2;
            this.gvcMaterialShortName.Width = 88;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowEdit = false;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 3;
            this.gvcSizeName.Width = 88;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.OptionsColumn.AllowEdit = false;
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 4;
            this.gvcBarCode.Width = 88;
            // 
            // gvcCanDeleteQty
            // 
            this.gvcCanDeleteQty.Caption = "可删除数量";
            this.gvcCanDeleteQty.FieldName = "CanDeleteQty";
            this.gvcCanDeleteQty.Name = "gvcCanDeleteQty";
            this.gvcCanDeleteQty.OptionsColumn.AllowEdit = false;
            this.gvcCanDeleteQty.Visible = true;
            this.gvcCanDeleteQty.VisibleIndex = 5;
            this.gvcCanDeleteQty.Width = 110;
            // 
            // gvcPickQty
            // 
            this.gvcPickQty.Caption = "拣货数量";
            this.gvcPickQty.FieldName = "PickQty";
            this.gvcPickQty.Name = "gvcPickQty";
            this.gvcPickQty.OptionsColumn.AllowEdit = false;
            this.gvcPickQty.Visible = true;
            this.gvcPickQty.VisibleIndex = 6;
            this.gvcPickQty.Width = 110;
            // 
            // gvcSowingQty
            // 
            this.gvcSowingQty.Caption = "播种数量";
            this.gvcSowingQty.FieldName = "SowingQty";
            this.gvcSowingQty.Name = "gvcSowingQty";
            this.gvcSowingQty.OptionsColumn.AllowEdit = false;
            this.gvcSowingQty.Visible = true;
            this.gvcSowingQty.VisibleIndex = 7;
            this.gvcSowingQty.Width = 110;
            // 
            // gvcPickStorerCode
            // 
            this.gvcPickStorerCode.Caption = "拣货储位";
            this.gvcPickStorerCode.FieldName = "ExpStorerCode";
            this.gvcPickStorerCode.Name = "gvcPickStorerCode";
            this.gvcPickStorerCode.OptionsColumn.AllowEdit = false;
            this.gvcPickStorerCode.Visible = true;
            this.gvcPickStorerCode.VisibleIndex = 8;
            this.gvcPickStorerCode.Width = 110;
            // 
            // gvcSowingStorerCode
            // 
            this.gvcSowingStorerCode.Caption = "播种储位";
            this.gvcSowingStorerCode.FieldName = "SowingStorerCode";
            this.gvcSowingStorerCode.Name = "gvcSowingStorerCode";
            this.gvcSowingStorerCode.OptionsColumn.AllowEdit = false;
            this.gvcSowingStorerCode.Visible = true;
            this.gvcSowingStorerCode.VisibleIndex = 9;
            this.gvcSowingStorerCode.Width = 110;
            // 
            // gvcSourceBillNo
            // 
            this.gvcSourceBillNo.Caption = "来源单号";
            this.gvcSourceBillNo.FieldName = "SourceBillNo";
            this.gvcSourceBillNo.Name = "gvcSourceBillNo";
            this.gvcSourceBillNo.OptionsColumn.AllowEdit = false;
            this.gvcSourceBillNo.Visible = true;
            this.gvcSourceBillNo.VisibleIndex = 10;
            this.gvcSourceBillNo.Width = 110;
            // 
            // gvcExchangeObject
            // 
            this.gvcExchangeObject.Caption = "往来单位";
            this.gvcExchangeObject.FieldName = "ExchangeObject";
            this.gvcExchangeObject.Name = "gvcExchangeObject";
            this.gvcExchangeObject.OptionsColumn.AllowEdit = false;
            this.gvcExchangeObject.Visible = true;
            this.gvcExchangeObject.VisibleIndex = 11;
            this.gvcExchangeObject.Width = 110;
            // 
            // gvcMaterialID
            // 
            this.gvcMaterialID.Caption = "货号ID";
            this.gvcMaterialID.FieldName = "MaterialID";
            this.gvcMaterialID.Name = "gvcMaterialID";
            this.gvcMaterialID.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = 1D;
            this.repositoryItemCheckEdit1.ValueUnchecked = 0D;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // BtnDeleteAll
            // 
            this.BtnDeleteAll.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.BtnDeleteAll.Appearance.Options.UseFont = true;
            this.BtnDeleteAll.Location = new System.Drawing.Point(516, 10);
            this.BtnDeleteAll.Name = "BtnDeleteAll";
            this.BtnDeleteAll.Size = new System.Drawing.Size(139, 30);
            this.BtnDeleteAll.TabIndex = 67;
            this.BtnDeleteAll.Text = "删除全部(F11)";
            // 
            // LinkCSelect
            // 
            this.LinkCSelect.EditValue = "全消(C)";
            this.LinkCSelect.Location = new System.Drawing.Point(109, 19);
            this.LinkCSelect.Name = "LinkCSelect";
            this.LinkCSelect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LinkCSelect.Properties.Appearance.Options.UseBackColor = true;
            this.LinkCSelect.Properties.AutoHeight = false;
            this.LinkCSelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LinkCSelect.Size = new System.Drawing.Size(46, 20);
            this.LinkCSelect.TabIndex = 71;
            // 
            // LinkUSelect
            // 
            this.LinkUSelect.EditValue = "反选(A)";
            this.LinkUSelect.Location = new System.Drawing.Point(59, 19);
            this.LinkUSelect.Name = "LinkUSelect";
            this.LinkUSelect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LinkUSelect.Properties.Appearance.Options.UseBackColor = true;
            this.LinkUSelect.Properties.AutoHeight = false;
            this.LinkUSelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LinkUSelect.Size = new System.Drawing.Size(46, 20);
            this.LinkUSelect.TabIndex = 70;
            // 
            // LinkASelect
            // 
            this.LinkASelect.EditValue = "全选(A)";
            this.LinkASelect.Location = new System.Drawing.Point(9, 19);
            this.LinkASelect.Name = "LinkASelect";
            this.LinkASelect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.LinkASelect.Properties.Appearance.Options.UseBackColor = true;
            this.LinkASelect.Properties.AutoHeight = false;
            this.LinkASelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LinkASelect.Size = new System.Drawing.Size(46, 20);
            this.LinkASelect.TabIndex = 69;
            // 
            // BtnDeleteOne
            // 
            this.BtnDeleteOne.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.BtnDeleteOne.Appearance.Options.UseFont = true;
            this.BtnDeleteOne.Location = new System.Drawing.Point(371, 10);
            this.BtnDeleteOne.Name = "BtnDeleteOne";
            this.BtnDeleteOne.Size = new System.Drawing.Size(139, 30);
            this.BtnDeleteOne.TabIndex = 67;
            this.BtnDeleteOne.Text = "删除一次(F12)";
            // 
            // BtnClose
            // 
            this.BtnClose.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.BtnClose.Appearance.Options.UseFont = true;
            this.BtnClose.Location = new System.Drawing.Point(661, 10);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(87, 30);
            this.BtnClose.TabIndex = 67;
            this.BtnClose.Text = "取消(Esc)";
            // 
            // rdgMoveWhere
            // 
            this.rdgMoveWhere.EditValue = 0D;
            this.rdgMoveWhere.Location = new System.Drawing.Point(431, 5);
            this.rdgMoveWhere.Name = "rdgMoveWhere";
            this.rdgMoveWhere.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdgMoveWhere.Properties.Appearance.Options.UseBackColor = true;
            this.rdgMoveWhere.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0D, "库存移动到临时储位"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1D, "库存返回原储位")});
            this.rdgMoveWhere.Size = new System.Drawing.Size(317, 34);
            this.rdgMoveWhere.TabIndex = 48;
            // 
            // FrmWMS_MaterialPickTaskDel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 506);
            this.Name = "FrmWMS_MaterialPickTaskDel";
            this.Text = "拣货删除";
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
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkCSelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkUSelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LinkASelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgMoveWhere.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblProjectNo;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPickQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSourceBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialID;
        private DevExpress.XtraGrid.Columns.GridColumn gvcExchangeObject;
        private DevExpress.XtraGrid.Columns.GridColumn gvcCanDeleteQty;
        private DevExpress.XtraEditors.SimpleButton BtnDeleteAll;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPickStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraEditors.TextEdit txtProjectBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSowingQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSowingStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcFlag;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        protected DevExpress.XtraEditors.HyperLinkEdit LinkCSelect;
        protected DevExpress.XtraEditors.HyperLinkEdit LinkUSelect;
        protected DevExpress.XtraEditors.HyperLinkEdit LinkASelect;
        private DevExpress.XtraEditors.SimpleButton BtnDeleteOne;
        private DevExpress.XtraEditors.SimpleButton BtnClose;
        private DevExpress.XtraEditors.RadioGroup rdgMoveWhere;
    }
}
