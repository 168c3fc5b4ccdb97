namespace FrmWMS.MaterialScan
{
    partial class FrmWms_Bill_ExpressDetail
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
            this.dteTaskDateS = new DevExpress.XtraEditors.DateEdit();
            this.dteTaskDateE = new DevExpress.XtraEditors.DateEdit();
            this.lblTaskDate = new System.Windows.Forms.Label();
            this.plu_ConsigneeID = new HK.Controls.PopupLookUpEdit();
            this.lbl_ConsigneeName = new System.Windows.Forms.Label();
            this.plu_ShipperID = new HK.Controls.PopupLookUpEdit();
            this.lbl_ShipperName = new System.Windows.Forms.Label();
            this.lbl_WaveBillNo = new System.Windows.Forms.Label();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txt_WaveBillNo = new DevExpress.XtraEditors.TextEdit();
            this.BtnQuery = new DevExpress.XtraEditors.SimpleButton();
            this.BtnCancle = new DevExpress.XtraEditors.SimpleButton();
            this.BtnSure = new DevExpress.XtraEditors.SimpleButton();
            this.gridExpressDetail = new DevExpress.XtraGrid.GridControl();
            this.gvExpressDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IsSelectColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkControl = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gvBoxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StockNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ConsigneeNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WaveBillNoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CubageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WeightColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BoxCountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WaveBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridExpressDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExpressDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // dteTaskDateS
            // 
            this.dteTaskDateS.EditValue = null;
            this.dteTaskDateS.Location = new System.Drawing.Point(310, 12);
            this.dteTaskDateS.Name = "dteTaskDateS";
            this.dteTaskDateS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTaskDateS.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteTaskDateS.Size = new System.Drawing.Size(90, 21);
            this.dteTaskDateS.TabIndex = 30;
            // 
            // dteTaskDateE
            // 
            this.dteTaskDateE.EditValue = null;
            this.dteTaskDateE.Location = new System.Drawing.Point(406, 11);
            this.dteTaskDateE.Name = "dteTaskDateE";
            this.dteTaskDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteTaskDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteTaskDateE.Size = new System.Drawing.Size(90, 21);
            this.dteTaskDateE.TabIndex = 40;
            // 
            // lblTaskDate
            // 
            this.lblTaskDate.AutoSize = true;
            this.lblTaskDate.BackColor = System.Drawing.Color.Transparent;
            this.lblTaskDate.Location = new System.Drawing.Point(251, 15);
            this.lblTaskDate.Name = "lblTaskDate";
            this.lblTaskDate.Size = new System.Drawing.Size(53, 12);
            this.lblTaskDate.TabIndex = 1066;
            this.lblTaskDate.Text = "复核日期";
            // 
            // plu_ConsigneeID
            // 
            this.plu_ConsigneeID.BindCodeField = "";
            this.plu_ConsigneeID.CodeFieldWidth = 0;
            this.plu_ConsigneeID.ControlSelectType = "0";
            this.plu_ConsigneeID.DataSource = null;
            this.plu_ConsigneeID.DetailField = "";
            this.plu_ConsigneeID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_ConsigneeID.FilterCondition = "";
            this.plu_ConsigneeID.IsAppendCaption = false;
            this.plu_ConsigneeID.Location = new System.Drawing.Point(64, 45);
            this.plu_ConsigneeID.MoreSelect = false;
            this.plu_ConsigneeID.Name = "plu_ConsigneeID";
            this.plu_ConsigneeID.ReadOnly = true;
            this.plu_ConsigneeID.RootTitle = "tree_root";
            this.plu_ConsigneeID.ShowCodeField = false;
            this.plu_ConsigneeID.Size = new System.Drawing.Size(167, 21);
            this.plu_ConsigneeID.SplitSymbol = ";";
            this.plu_ConsigneeID.SubRecordField = "";
            this.plu_ConsigneeID.TabIndex = 20;
            this.plu_ConsigneeID.TextCodeReadOnly = true;
            this.plu_ConsigneeID.TextReadOnly = true;
            // 
            // lbl_ConsigneeName
            // 
            this.lbl_ConsigneeName.AutoSize = true;
            this.lbl_ConsigneeName.ForeColor = System.Drawing.Color.Black;
            this.lbl_ConsigneeName.Location = new System.Drawing.Point(8, 49);
            this.lbl_ConsigneeName.Name = "lbl_ConsigneeName";
            this.lbl_ConsigneeName.Size = new System.Drawing.Size(53, 12);
            this.lbl_ConsigneeName.TabIndex = 1065;
            this.lbl_ConsigneeName.Text = "往来单位";
            // 
            // plu_ShipperID
            // 
            this.plu_ShipperID.BindCodeField = "";
            this.plu_ShipperID.CodeFieldWidth = 0;
            this.plu_ShipperID.ControlSelectType = "0";
            this.plu_ShipperID.DataSource = null;
            this.plu_ShipperID.DetailField = "";
            this.plu_ShipperID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_ShipperID.FilterCondition = "";
            this.plu_ShipperID.IsAppendCaption = false;
            this.plu_ShipperID.Location = new System.Drawing.Point(64, 11);
            this.plu_ShipperID.MoreSelect = false;
            this.plu_ShipperID.Name = "plu_ShipperID";
            this.plu_ShipperID.ReadOnly = true;
            this.plu_ShipperID.RootTitle = "tree_root";
            this.plu_ShipperID.ShowCodeField = false;
            this.plu_ShipperID.Size = new System.Drawing.Size(167, 21);
            this.plu_ShipperID.SplitSymbol = ";";
            this.plu_ShipperID.SubRecordField = "";
            this.plu_ShipperID.TabIndex = 10;
            this.plu_ShipperID.TextCodeReadOnly = true;
            this.plu_ShipperID.TextReadOnly = true;
            // 
            // lbl_ShipperName
            // 
            this.lbl_ShipperName.AutoSize = true;
            this.lbl_ShipperName.ForeColor = System.Drawing.Color.Black;
            this.lbl_ShipperName.Location = new System.Drawing.Point(8, 15);
            this.lbl_ShipperName.Name = "lbl_ShipperName";
            this.lbl_ShipperName.Size = new System.Drawing.Size(53, 12);
            this.lbl_ShipperName.TabIndex = 1064;
            this.lbl_ShipperName.Text = "寄件仓库";
            // 
            // lbl_WaveBillNo
            // 
            this.lbl_WaveBillNo.AutoSize = true;
            this.lbl_WaveBillNo.ForeColor = System.Drawing.Color.Black;
            this.lbl_WaveBillNo.Location = new System.Drawing.Point(251, 49);
            this.lbl_WaveBillNo.Name = "lbl_WaveBillNo";
            this.lbl_WaveBillNo.Size = new System.Drawing.Size(41, 12);
            this.lbl_WaveBillNo.TabIndex = 1062;
            this.lbl_WaveBillNo.Text = "波次号";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txt_WaveBillNo);
            this.panelControl1.Controls.Add(this.BtnQuery);
            this.panelControl1.Controls.Add(this.BtnCancle);
            this.panelControl1.Controls.Add(this.BtnSure);
            this.panelControl1.Controls.Add(this.gridExpressDetail);
            this.panelControl1.Controls.Add(this.plu_ShipperID);
            this.panelControl1.Controls.Add(this.dteTaskDateS);
            this.panelControl1.Controls.Add(this.lbl_WaveBillNo);
            this.panelControl1.Controls.Add(this.dteTaskDateE);
            this.panelControl1.Controls.Add(this.lblTaskDate);
            this.panelControl1.Controls.Add(this.lbl_ShipperName);
            this.panelControl1.Controls.Add(this.plu_ConsigneeID);
            this.panelControl1.Controls.Add(this.lbl_ConsigneeName);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(593, 357);
            this.panelControl1.TabIndex = 1067;
            // 
            // txt_WaveBillNo
            // 
            this.txt_WaveBillNo.Location = new System.Drawing.Point(310, 46);
            this.txt_WaveBillNo.Name = "txt_WaveBillNo";
            this.txt_WaveBillNo.Size = new System.Drawing.Size(186, 21);
            this.txt_WaveBillNo.TabIndex = 1069;
            // 
            // BtnQuery
            // 
            this.BtnQuery.ImageIndex = 7;
            this.BtnQuery.Location = new System.Drawing.Point(505, 10);
            this.BtnQuery.Name = "BtnQuery";
            this.BtnQuery.Size = new System.Drawing.Size(75, 22);
            this.BtnQuery.TabIndex = 1068;
            this.BtnQuery.Text = "查询";
            this.BtnQuery.Click += new System.EventHandler(this.BtnQuery_Click);
            // 
            // BtnCancle
            // 
            this.BtnCancle.Location = new System.Drawing.Point(493, 322);
            this.BtnCancle.Name = "BtnCancle";
            this.BtnCancle.Size = new System.Drawing.Size(75, 23);
            this.BtnCancle.TabIndex = 70;
            this.BtnCancle.Text = "取消";
            this.BtnCancle.Click += new System.EventHandler(this.BtnCancle_Click);
            // 
            // BtnSure
            // 
            this.BtnSure.Location = new System.Drawing.Point(410, 322);
            this.BtnSure.Name = "BtnSure";
            this.BtnSure.Size = new System.Drawing.Size(75, 23);
            this.BtnSure.TabIndex = 60;
            this.BtnSure.Text = "确定";
            this.BtnSure.Click += new System.EventHandler(this.BtnSure_Click);
            // 
            // gridExpressDetail
            // 
            this.gridExpressDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gridExpressDetail.Location = new System.Drawing.Point(0, 79);
            this.gridExpressDetail.MainView = this.gvExpressDetail;
            this.gridExpressDetail.Name = "gridExpressDetail";
            this.gridExpressDetail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkControl,
            this.repositoryItemCheckEdit2});
            this.gridExpressDetail.Size = new System.Drawing.Size(593, 226);
            this.gridExpressDetail.TabIndex = 1067;
            this.gridExpressDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvExpressDetail});
            // 
            // gvExpressDetail
            // 
            this.gvExpressDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IsSelectColumn,
            this.gvBoxCode,
            this.StockNameColumn,
            this.ConsigneeNameColumn,
            this.WaveBillNoColumn,
            this.CubageColumn,
            this.WeightColumn,
            this.BoxCountColumn});
            this.gvExpressDetail.GridControl = this.gridExpressDetail;
            this.gvExpressDetail.Name = "gvExpressDetail";
            this.gvExpressDetail.OptionsView.ShowGroupPanel = false;
            // 
            // IsSelectColumn
            // 
            this.IsSelectColumn.Caption = "选择";
            this.IsSelectColumn.ColumnEdit = this.chkControl;
            this.IsSelectColumn.FieldName = "IsSelect";
            this.IsSelectColumn.MaxWidth = 60;
            this.IsSelectColumn.MinWidth = 60;
            this.IsSelectColumn.Name = "IsSelectColumn";
            this.IsSelectColumn.OptionsColumn.AllowSize = false;
            this.IsSelectColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.IsSelectColumn.Visible = true;
            this.IsSelectColumn.VisibleIndex = 0;
            this.IsSelectColumn.Width = 60;
            // 
            // chkControl
            // 
            this.chkControl.AutoHeight = false;
            this.chkControl.Name = "chkControl";
            this.chkControl.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.chkControl.ValueChecked = ((object)(1D));
            this.chkControl.ValueUnchecked = ((object)(0D));
            // 
            // gvBoxCode
            // 
            this.gvBoxCode.Caption = "箱号";
            this.gvBoxCode.FieldName = "BoxCode";
            this.gvBoxCode.Name = "gvBoxCode";
            this.gvBoxCode.Visible = true;
            this.gvBoxCode.VisibleIndex = 0;
            this.gvBoxCode.Width = 120;
            // 
            // StockNameColumn
            // 
            this.StockNameColumn.Caption = "寄件仓库";
            this.StockNameColumn.FieldName = "StockName";
            this.StockNameColumn.Name = "StockNameColumn";
            this.StockNameColumn.OptionsColumn.AllowEdit = false;
            this.StockNameColumn.Visible = true;
            this.StockNameColumn.VisibleIndex = 1;
            this.StockNameColumn.Width = 88;
            // 
            // ConsigneeNameColumn
            // 
            this.ConsigneeNameColumn.Caption = "往来单位";
            this.ConsigneeNameColumn.FieldName = "ConsigneeName";
            this.ConsigneeNameColumn.Name = "ConsigneeNameColumn";
            this.ConsigneeNameColumn.OptionsColumn.AllowEdit = false;
            this.ConsigneeNameColumn.Visible = true;
            this.ConsigneeNameColumn.VisibleIndex = 2;
            this.ConsigneeNameColumn.Width = 86;
            // 
            // WaveBillNoColumn
            // 
            this.WaveBillNoColumn.Caption = "波次号";
            this.WaveBillNoColumn.FieldName = "WaveBillNo";
            this.WaveBillNoColumn.Name = "WaveBillNoColumn";
            this.WaveBillNoColumn.OptionsColumn.AllowEdit = false;
            this.WaveBillNoColumn.Visible = true;
            this.WaveBillNoColumn.VisibleIndex = 3;
            this.WaveBillNoColumn.Width = 81;
            // 
            // CubageColumn
            // 
            this.CubageColumn.Caption = "体积";
            this.CubageColumn.DisplayFormat.FormatString = "{0:n2}";
            this.CubageColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.CubageColumn.FieldName = "Cubage";
            this.CubageColumn.Name = "CubageColumn";
            this.CubageColumn.OptionsColumn.AllowEdit = false;
            this.CubageColumn.Visible = true;
            this.CubageColumn.VisibleIndex = 4;
            this.CubageColumn.Width = 43;
            // 
            // WeightColumn
            // 
            this.WeightColumn.Caption = "重量";
            this.WeightColumn.DisplayFormat.FormatString = "{0:n2}";
            this.WeightColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.WeightColumn.FieldName = "Weight";
            this.WeightColumn.Name = "WeightColumn";
            this.WeightColumn.OptionsColumn.AllowEdit = false;
            this.WeightColumn.Visible = true;
            this.WeightColumn.VisibleIndex = 5;
            this.WeightColumn.Width = 39;
            // 
            // BoxCountColumn
            // 
            this.BoxCountColumn.Caption = "箱数";
            this.BoxCountColumn.DisplayFormat.FormatString = "{0:n0}";
            this.BoxCountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.BoxCountColumn.FieldName = "BoxCount";
            this.BoxCountColumn.Name = "BoxCountColumn";
            this.BoxCountColumn.OptionsColumn.AllowEdit = false;
            this.BoxCountColumn.Visible = true;
            this.BoxCountColumn.VisibleIndex = 6;
            this.BoxCountColumn.Width = 55;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // FrmWms_Bill_ExpressBoxDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 357);
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(609, 395);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(609, 395);
            this.Name = "FrmWms_Bill_ExpressBoxDetail";
            this.Text = "FrmWms_Bill_ExpressDetail";
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTaskDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WaveBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridExpressDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvExpressDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.DateEdit dteTaskDateS;
        private DevExpress.XtraEditors.DateEdit dteTaskDateE;
        private System.Windows.Forms.Label lblTaskDate;
        private HK.Controls.PopupLookUpEdit plu_ConsigneeID;
        private System.Windows.Forms.Label lbl_ConsigneeName;
        private HK.Controls.PopupLookUpEdit plu_ShipperID;
        private System.Windows.Forms.Label lbl_ShipperName;
        private System.Windows.Forms.Label lbl_WaveBillNo;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton BtnCancle;
        private DevExpress.XtraEditors.SimpleButton BtnSure;
        private DevExpress.XtraGrid.GridControl gridExpressDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvExpressDetail;
        private DevExpress.XtraEditors.SimpleButton BtnQuery;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkControl;
        private DevExpress.XtraGrid.Columns.GridColumn StockNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ConsigneeNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WaveBillNoColumn;
        private DevExpress.XtraGrid.Columns.GridColumn CubageColumn;
        private DevExpress.XtraGrid.Columns.GridColumn WeightColumn;
        private DevExpress.XtraGrid.Columns.GridColumn BoxCountColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn IsSelectColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gvBoxCode;
        private DevExpress.XtraEditors.TextEdit txt_WaveBillNo;
    }
}
