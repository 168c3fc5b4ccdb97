namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_AdjustmentLog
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_AdjustmentLog));
            this.lblStock = new System.Windows.Forms.Label();
            this.dteDateS = new DevExpress.XtraEditors.DateEdit();
            this.dteDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblTaskDate = new System.Windows.Forms.Label();
            this.lblTaskType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.grdLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcStockName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcoldStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCNStateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPutQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUserCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPersonnelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPersonnelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcModifyDTM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.plu_StockID = new HK.Controls.PopupLookUpEdit();
            this.txtMaterialCode = new DevExpress.XtraEditors.TextEdit();
            this.txtoldStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.txtStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.txtSize = new DevExpress.XtraEditors.TextEdit();
            this.plu_Personnel = new HK.Controls.PopupLookUpEdit();
            this.pluState = new HK.Controls.PopupLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).BeginInit();
            this.pnlMaster.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaterialCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtoldStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize.Properties)).BeginInit();
            this.SuspendLayout();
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
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.gridControl1);
            this.pnlMaster.Location = new System.Drawing.Point(0, 153);
            this.pnlMaster.Size = new System.Drawing.Size(1089, 467);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pluState);
            this.pnlTop.Controls.Add(this.plu_Personnel);
            this.pnlTop.Controls.Add(this.txtSize);
            this.pnlTop.Controls.Add(this.txtStorerCode);
            this.pnlTop.Controls.Add(this.txtoldStorerCode);
            this.pnlTop.Controls.Add(this.txtMaterialCode);
            this.pnlTop.Controls.Add(this.plu_StockID);
            this.pnlTop.Controls.Add(this.label5);
            this.pnlTop.Controls.Add(this.label4);
            this.pnlTop.Controls.Add(this.label3);
            this.pnlTop.Controls.Add(this.label2);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.lblStock);
            this.pnlTop.Controls.Add(this.dteDateS);
            this.pnlTop.Controls.Add(this.dteDateE);
            this.pnlTop.Controls.Add(this.lblTaskDate);
            this.pnlTop.Controls.Add(this.lblTaskType);
            this.pnlTop.Size = new System.Drawing.Size(1089, 91);
            // 
            // lblStock
            // 
            this.lblStock.AutoSize = true;
            this.lblStock.Location = new System.Drawing.Point(12, 13);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(29, 12);
            this.lblStock.TabIndex = 218;
            this.lblStock.Text = "仓库";
            // 
            // dteDateS
            // 
            this.dteDateS.EditValue = null;
            this.dteDateS.Location = new System.Drawing.Point(320, 8);
            this.dteDateS.Name = "dteDateS";
            this.dteDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDateS.Size = new System.Drawing.Size(90, 21);
            this.dteDateS.TabIndex = 205;
            // 
            // dteDateE
            // 
            this.dteDateE.EditValue = null;
            this.dteDateE.Location = new System.Drawing.Point(410, 8);
            this.dteDateE.Name = "dteDateE";
            this.dteDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDateE.Size = new System.Drawing.Size(90, 21);
            this.dteDateE.TabIndex = 206;
            // 
            // lblTaskDate
            // 
            this.lblTaskDate.AutoSize = true;
            this.lblTaskDate.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskDate.Location = new System.Drawing.Point(256, 12);
            this.lblTaskDate.Name = "lblTaskDate";
            this.lblTaskDate.Size = new System.Drawing.Size(29, 12);
            this.lblTaskDate.TabIndex = 214;
            this.lblTaskDate.Text = "时间";
            // 
            // lblTaskType
            // 
            this.lblTaskType.AutoSize = true;
            this.lblTaskType.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskType.Location = new System.Drawing.Point(12, 39);
            this.lblTaskType.Name = "lblTaskType";
            this.lblTaskType.Size = new System.Drawing.Size(41, 12);
            this.lblTaskType.TabIndex = 212;
            this.lblTaskType.Text = "旧储位";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(256, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 220;
            this.label1.Text = "新储位";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(537, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 222;
            this.label2.Text = "调整方式";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(537, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 224;
            this.label3.Text = "职员";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(256, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 225;
            this.label4.Text = "尺码";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.grdLog;
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1089, 467);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdLog});
            // 
            // grdLog
            // 
            this.grdLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcStockName,
            this.gcoldStorerCode,
            this.gcStorerCode,
            this.gcCNStateName,
            this.gcMaterialCode,
            this.gcSizeName,
            this.gcQty,
            this.gcPutQty,
            this.gcUserCode,
            this.gcUserName,
            this.gcPersonnelCode,
            this.gcPersonnelName,
            this.gcModifyDTM});
            this.grdLog.GridControl = this.gridControl1;
            this.grdLog.Name = "grdLog";
            this.grdLog.OptionsBehavior.Editable = false;
            this.grdLog.OptionsView.ColumnAutoWidth = false;
            this.grdLog.OptionsView.ShowGroupPanel = false;
            // 
            // gcStockName
            // 
            this.gcStockName.Caption = "仓库";
            this.gcStockName.FieldName = "StockName";
            this.gcStockName.Name = "gcStockName";
            this.gcStockName.Visible = true;
            this.gcStockName.VisibleIndex = 0;
            // 
            // gcoldStorerCode
            // 
            this.gcoldStorerCode.Caption = "旧储位";
            this.gcoldStorerCode.FieldName = "oldStorerCode";
            this.gcoldStorerCode.Name = "gcoldStorerCode";
            this.gcoldStorerCode.Visible = true;
            this.gcoldStorerCode.VisibleIndex = 1;
            // 
            // gcStorerCode
            // 
            this.gcStorerCode.Caption = "新储位";
            this.gcStorerCode.FieldName = "StorerCode";
            this.gcStorerCode.Name = "gcStorerCode";
            this.gcStorerCode.Visible = true;
            this.gcStorerCode.VisibleIndex = 2;
            // 
            // gcCNStateName
            // 
            this.gcCNStateName.Caption = "调整方式";
            this.gcCNStateName.FieldName = "CNStateName";
            this.gcCNStateName.Name = "gcCNStateName";
            this.gcCNStateName.Visible = true;
            this.gcCNStateName.VisibleIndex = 3;
            // 
            // gcMaterialCode
            // 
            this.gcMaterialCode.Caption = "货号";
            this.gcMaterialCode.FieldName = "MaterialCode";
            this.gcMaterialCode.Name = "gcMaterialCode";
            this.gcMaterialCode.Visible = true;
            this.gcMaterialCode.VisibleIndex = 4;
            // 
            // gcSizeName
            // 
            this.gcSizeName.Caption = "尺码";
            this.gcSizeName.FieldName = "SizeName";
            this.gcSizeName.Name = "gcSizeName";
            this.gcSizeName.Visible = true;
            this.gcSizeName.VisibleIndex = 5;
            // 
            // gcQty
            // 
            this.gcQty.Caption = "调整数量";
            this.gcQty.FieldName = "Qty";
            this.gcQty.Name = "gcQty";
            this.gcQty.Visible = true;
            this.gcQty.VisibleIndex = 6;
            // 
            // gcPutQty
            // 
            this.gcPutQty.Caption = "上架数量";
            this.gcPutQty.FieldName = "PutQty";
            this.gcPutQty.Name = "gcPutQty";
            this.gcPutQty.Visible = true;
            this.gcPutQty.VisibleIndex = 7;
            // 
            // gcUserCode
            // 
            this.gcUserCode.Caption = "用户代码";
            this.gcUserCode.FieldName = "UserCode";
            this.gcUserCode.Name = "gcUserCode";
            this.gcUserCode.Visible = true;
            this.gcUserCode.VisibleIndex = 8;
            // 
            // gcUserName
            // 
            this.gcUserName.Caption = "用户名称";
            this.gcUserName.FieldName = "UserName";
            this.gcUserName.Name = "gcUserName";
            this.gcUserName.Visible = true;
            this.gcUserName.VisibleIndex = 9;
            // 
            // gcPersonnelCode
            // 
            this.gcPersonnelCode.Caption = "职员代码";
            this.gcPersonnelCode.FieldName = "PersonnelCode";
            this.gcPersonnelCode.Name = "gcPersonnelCode";
            this.gcPersonnelCode.Visible = true;
            this.gcPersonnelCode.VisibleIndex = 10;
            // 
            // gcPersonnelName
            // 
            this.gcPersonnelName.Caption = "职员名称";
            this.gcPersonnelName.FieldName = "PersonnelName";
            this.gcPersonnelName.Name = "gcPersonnelName";
            this.gcPersonnelName.Visible = true;
            this.gcPersonnelName.VisibleIndex = 11;
            // 
            // gcModifyDTM
            // 
            this.gcModifyDTM.Caption = "时间";
            this.gcModifyDTM.DisplayFormat.FormatString = "g";
            this.gcModifyDTM.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcModifyDTM.FieldName = "ModifyDTM";
            this.gcModifyDTM.Name = "gcModifyDTM";
            this.gcModifyDTM.Visible = true;
            this.gcModifyDTM.VisibleIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(12, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 228;
            this.label5.Text = "货号";
            // 
            // plu_StockID
            // 
            this.plu_StockID.BindCodeField = "";
            this.plu_StockID.CodeFieldWidth = 0;
            this.plu_StockID.ControlSelectType = "0";
            this.plu_StockID.DataSource = ((System.Data.DataTable)(null));
            this.plu_StockID.DetailField = "";
            this.plu_StockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_StockID.FilterCondition = "";
            this.plu_StockID.IsExpandAll = true;
            this.plu_StockID.Location = new System.Drawing.Point(71, 8);
            this.plu_StockID.MoreSelect = false;
            this.plu_StockID.Name = "plu_StockID";
            this.plu_StockID.ReadOnly = false;
            this.plu_StockID.RootTitle = "tree_root";
            this.plu_StockID.ShowCodeField = false;
            this.plu_StockID.Size = new System.Drawing.Size(153, 21);
            this.plu_StockID.SubRecordField = "";
            this.plu_StockID.TabIndex = 229;
            this.plu_StockID.TextCodeReadOnly = true;
            this.plu_StockID.TextReadOnly = true;
            // 
            // txtMaterialCode
            // 
            this.txtMaterialCode.Location = new System.Drawing.Point(71, 63);
            this.txtMaterialCode.MenuManager = this.barManager1;
            this.txtMaterialCode.Name = "txtMaterialCode";
            this.txtMaterialCode.Size = new System.Drawing.Size(153, 21);
            this.txtMaterialCode.TabIndex = 230;
            // 
            // txtoldStorerCode
            // 
            this.txtoldStorerCode.Location = new System.Drawing.Point(71, 35);
            this.txtoldStorerCode.MenuManager = this.barManager1;
            this.txtoldStorerCode.Name = "txtoldStorerCode";
            this.txtoldStorerCode.Size = new System.Drawing.Size(153, 21);
            this.txtoldStorerCode.TabIndex = 231;
            // 
            // txtStorerCode
            // 
            this.txtStorerCode.Location = new System.Drawing.Point(320, 35);
            this.txtStorerCode.MenuManager = this.barManager1;
            this.txtStorerCode.Name = "txtStorerCode";
            this.txtStorerCode.Size = new System.Drawing.Size(180, 21);
            this.txtStorerCode.TabIndex = 232;
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(320, 63);
            this.txtSize.MenuManager = this.barManager1;
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(180, 21);
            this.txtSize.TabIndex = 233;
            // 
            // plu_Personnel
            // 
            this.plu_Personnel.BindCodeField = "";
            this.plu_Personnel.CodeFieldWidth = 0;
            this.plu_Personnel.ControlSelectType = "0";
            this.plu_Personnel.DataSource = ((System.Data.DataTable)(null));
            this.plu_Personnel.DetailField = "";
            this.plu_Personnel.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_Personnel.FilterCondition = "";
            this.plu_Personnel.IsExpandAll = true;
            this.plu_Personnel.Location = new System.Drawing.Point(613, 63);
            this.plu_Personnel.MoreSelect = false;
            this.plu_Personnel.Name = "plu_Personnel";
            this.plu_Personnel.ReadOnly = false;
            this.plu_Personnel.RootTitle = "tree_root";
            this.plu_Personnel.ShowCodeField = false;
            this.plu_Personnel.Size = new System.Drawing.Size(153, 21);
            this.plu_Personnel.SubRecordField = "";
            this.plu_Personnel.TabIndex = 234;
            this.plu_Personnel.TextCodeReadOnly = true;
            this.plu_Personnel.TextReadOnly = true;
            // 
            // pluState
            // 
            this.pluState.BindCodeField = "";
            this.pluState.CodeFieldWidth = 0;
            this.pluState.ControlSelectType = "0";
            this.pluState.DataSource = ((System.Data.DataTable)(null));
            this.pluState.DetailField = "";
            this.pluState.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluState.FilterCondition = "";
            this.pluState.IsExpandAll = true;
            this.pluState.Location = new System.Drawing.Point(613, 34);
            this.pluState.MoreSelect = false;
            this.pluState.Name = "pluState";
            this.pluState.ReadOnly = false;
            this.pluState.RootTitle = "tree_root";
            this.pluState.ShowCodeField = false;
            this.pluState.Size = new System.Drawing.Size(153, 21);
            this.pluState.SubRecordField = "";
            this.pluState.TabIndex = 235;
            this.pluState.TextCodeReadOnly = true;
            this.pluState.TextReadOnly = true;
            // 
            // FrmWMS_AdjustmentLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1089, 620);
            this.Name = "FrmWMS_AdjustmentLog";
            this.Text = "FrmWMS_AdjustmentLog";
            this.Load += new System.EventHandler(this.FrmWMS_AdjustmentLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.AuditMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExcelImportMenu)).EndInit();
            this.pnlMaster.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaterialCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtoldStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStock;
        private DevExpress.XtraEditors.DateEdit dteDateS;
        private DevExpress.XtraEditors.DateEdit dteDateE;
        private System.Windows.Forms.Label lblTaskDate;
        private System.Windows.Forms.Label lblTaskType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView grdLog;
        private DevExpress.XtraGrid.Columns.GridColumn gcStockName;
        private DevExpress.XtraGrid.Columns.GridColumn gcoldStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcStorerCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcCNStateName;
        private DevExpress.XtraGrid.Columns.GridColumn gcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gcPutQty;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserName;
        private DevExpress.XtraGrid.Columns.GridColumn gcPersonnelCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcPersonnelName;
        private DevExpress.XtraGrid.Columns.GridColumn gcModifyDTM;
        private System.Windows.Forms.Label label5;
        private HK.Controls.PopupLookUpEdit plu_StockID;
        private DevExpress.XtraEditors.TextEdit txtMaterialCode;
        private DevExpress.XtraEditors.TextEdit txtSize;
        private DevExpress.XtraEditors.TextEdit txtStorerCode;
        private DevExpress.XtraEditors.TextEdit txtoldStorerCode;
        private HK.Controls.PopupLookUpEdit plu_Personnel;
        private HK.Controls.PopupLookUpEdit pluState;
    }
}
