namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_SelPersGroup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPersonnelCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPersonnelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlShowGrp = new System.Windows.Forms.Panel();
            this.lblShowGroup = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.BtnRef = new DevExpress.XtraEditors.SimpleButton();
            this.pluStockID = new HK.Controls.PopupLookUpEdit();
            this.lblStock = new DevExpress.XtraEditors.LabelControl();
            this.txtPersonnelName = new DevExpress.XtraEditors.TextEdit();
            this.lblPersName = new DevExpress.XtraEditors.LabelControl();
            this.txtPersonnelCode = new DevExpress.XtraEditors.TextEdit();
            this.lblPersCode = new DevExpress.XtraEditors.LabelControl();
            this.chkIsProc = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.pnlShowGrp.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPersonnelName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPersonnelCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsProc.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(491, 38);
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Location = new System.Drawing.Point(7, 5);
            this.lblCaption.Size = new System.Drawing.Size(84, 28);
            this.lblCaption.Text = "选择组员";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Location = new System.Drawing.Point(0, 111);
            this.pnlMaster.Size = new System.Drawing.Size(491, 269);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 450);
            this.pnlStatus.Size = new System.Drawing.Size(491, 23);
            // 
            // lblStatus
            // 
            this.lblStatus.Size = new System.Drawing.Size(203, 17);
            this.lblStatus.Text = "仓库: | 职员名称: | Alt + C :清除数据";
            // 
            // BtnOK
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(287, 6);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.chkIsProc);
            this.pnlBottom.Location = new System.Drawing.Point(0, 410);
            this.pnlBottom.Size = new System.Drawing.Size(491, 40);
            this.pnlBottom.Controls.SetChildIndex(this.chkIsProc, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(386, 6);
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
            this.BtnSelPersGroup.Location = new System.Drawing.Point(369, 4);
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(491, 269);
            this.grdDetail.TabIndex = 12;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcFlag,
            this.gvcPersonnelCode,
            this.gvcPersonnelName});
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
            this.gvcFlag.Width = 68;
            // 
            // gvcPersonnelCode
            // 
            this.gvcPersonnelCode.Caption = "职员代码";
            this.gvcPersonnelCode.FieldName = "PersonnelCode";
            this.gvcPersonnelCode.Name = "gvcPersonnelCode";
            this.gvcPersonnelCode.OptionsColumn.AllowEdit = false;
            this.gvcPersonnelCode.Visible = true;
            this.gvcPersonnelCode.VisibleIndex = 1;
            this.gvcPersonnelCode.Width = 152;
            // 
            // gvcPersonnelName
            // 
            this.gvcPersonnelName.Caption = "职员名称";
            this.gvcPersonnelName.FieldName = "PersonnelName";
            this.gvcPersonnelName.Name = "gvcPersonnelName";
            this.gvcPersonnelName.OptionsColumn.AllowEdit = false;
            this.gvcPersonnelName.Visible = true;
            this.gvcPersonnelName.VisibleIndex = 2;
            this.gvcPersonnelName.Width = 159;
            // 
            // pnlShowGrp
            // 
            this.pnlShowGrp.Controls.Add(this.lblShowGroup);
            this.pnlShowGrp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlShowGrp.Location = new System.Drawing.Point(0, 380);
            this.pnlShowGrp.Name = "pnlShowGrp";
            this.pnlShowGrp.Size = new System.Drawing.Size(491, 30);
            this.pnlShowGrp.TabIndex = 13;
            // 
            // lblShowGroup
            // 
            this.lblShowGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowGroup.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShowGroup.ForeColor = System.Drawing.Color.Blue;
            this.lblShowGroup.Location = new System.Drawing.Point(0, 0);
            this.lblShowGroup.Name = "lblShowGroup";
            this.lblShowGroup.Size = new System.Drawing.Size(491, 30);
            this.lblShowGroup.TabIndex = 0;
            this.lblShowGroup.Text = "持枪人：王二 组员：张山，李四";
            this.lblShowGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelControl3);
            this.panel2.Controls.Add(this.labelControl2);
            this.panel2.Controls.Add(this.labelControl1);
            this.panel2.Controls.Add(this.BtnRef);
            this.panel2.Controls.Add(this.pluStockID);
            this.panel2.Controls.Add(this.lblStock);
            this.panel2.Controls.Add(this.txtPersonnelName);
            this.panel2.Controls.Add(this.lblPersName);
            this.panel2.Controls.Add(this.txtPersonnelCode);
            this.panel2.Controls.Add(this.lblPersCode);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 38);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(491, 73);
            this.panel2.TabIndex = 14;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(322, 43);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(28, 21);
            this.labelControl3.TabIndex = 26;
            this.labelControl3.Text = "(F7)";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(75, 9);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(28, 21);
            this.labelControl2.TabIndex = 25;
            this.labelControl2.Text = "(F2)";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(75, 43);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(28, 21);
            this.labelControl1.TabIndex = 24;
            this.labelControl1.Text = "(F6)";
            // 
            // BtnRef
            // 
            this.BtnRef.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRef.Appearance.Options.UseFont = true;
            this.BtnRef.Location = new System.Drawing.Point(377, 4);
            this.BtnRef.Name = "BtnRef";
            this.BtnRef.Size = new System.Drawing.Size(105, 30);
            this.BtnRef.TabIndex = 23;
            this.BtnRef.Tag = "4444";
            this.BtnRef.Text = "刷新(F5)";
            // 
            // pluStockID
            // 
            this.pluStockID.AllwaysCreateNode = false;
            this.pluStockID.BindCodeField = "";
            this.pluStockID.BindIDField = "";
            this.pluStockID.BindNameField = "";
            this.pluStockID.Caption = "";
            this.pluStockID.CodeField = "";
            this.pluStockID.CodeFieldWidth = 0;
            this.pluStockID.CodeValue = "";
            this.pluStockID.ColumnWidthList = "";
            this.pluStockID.ControlSelectType = "0";
            this.pluStockID.DataFilter = "";
            this.pluStockID.DataModuleCode = "";
            this.pluStockID.DataSource = null;
            this.pluStockID.DetailField = "";
            this.pluStockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pluStockID.FilterCondition = "";
            this.pluStockID.FormModuleCode = "";
            this.pluStockID.FormTitle = "";
            this.pluStockID.IDField = "";
            this.pluStockID.IDValue = "";
            this.pluStockID.IsAppendCaption = true;
            this.pluStockID.IsExpandAll = false;
            this.pluStockID.IsOnlyDetail = false;
            this.pluStockID.IsOnlySearchWithStart = false;
            this.pluStockID.Location = new System.Drawing.Point(110, 5);
            this.pluStockID.Margin = new System.Windows.Forms.Padding(5);
            this.pluStockID.MaxLength = 0;
            this.pluStockID.MoreSelect = false;
            this.pluStockID.Name = "pluStockID";
            this.pluStockID.NameField = "";
            this.pluStockID.NameValue = "";
            this.pluStockID.ParentID = "";
            this.pluStockID.ReadOnly = false;
            this.pluStockID.RootCode = "";
            this.pluStockID.RootTitle = "";
            this.pluStockID.ShowCodeField = false;
            this.pluStockID.ShowFieldList = "";
            this.pluStockID.ShowTitleList = "";
            this.pluStockID.Size = new System.Drawing.Size(245, 28);
            this.pluStockID.SourceBindPoint = null;
            this.pluStockID.SourceBindView = null;
            this.pluStockID.SplitSymbol = ",";
            this.pluStockID.SubRecordField = "";
            this.pluStockID.TabIndex = 22;
            this.pluStockID.TextCodeReadOnly = true;
            this.pluStockID.TextReadOnly = true;
            // 
            // lblStock
            // 
            this.lblStock.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStock.Appearance.Options.UseFont = true;
            this.lblStock.Location = new System.Drawing.Point(8, 9);
            this.lblStock.Name = "lblStock";
            this.lblStock.Size = new System.Drawing.Size(32, 21);
            this.lblStock.TabIndex = 21;
            this.lblStock.Text = "仓库";
            // 
            // txtPersonnelName
            // 
            this.txtPersonnelName.EditValue = "";
            this.txtPersonnelName.Location = new System.Drawing.Point(352, 39);
            this.txtPersonnelName.Name = "txtPersonnelName";
            this.txtPersonnelName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPersonnelName.Properties.Appearance.Options.UseFont = true;
            this.txtPersonnelName.Size = new System.Drawing.Size(130, 28);
            this.txtPersonnelName.TabIndex = 19;
            this.txtPersonnelName.Tag = "";
            // 
            // lblPersName
            // 
            this.lblPersName.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPersName.Appearance.Options.UseFont = true;
            this.lblPersName.Location = new System.Drawing.Point(255, 43);
            this.lblPersName.Name = "lblPersName";
            this.lblPersName.Size = new System.Drawing.Size(64, 21);
            this.lblPersName.TabIndex = 20;
            this.lblPersName.Text = "职员名称";
            // 
            // txtPersonnelCode
            // 
            this.txtPersonnelCode.EditValue = "";
            this.txtPersonnelCode.Location = new System.Drawing.Point(110, 39);
            this.txtPersonnelCode.Name = "txtPersonnelCode";
            this.txtPersonnelCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPersonnelCode.Properties.Appearance.Options.UseFont = true;
            this.txtPersonnelCode.Size = new System.Drawing.Size(130, 28);
            this.txtPersonnelCode.TabIndex = 17;
            this.txtPersonnelCode.Tag = "";
            // 
            // lblPersCode
            // 
            this.lblPersCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPersCode.Appearance.Options.UseFont = true;
            this.lblPersCode.Location = new System.Drawing.Point(8, 43);
            this.lblPersCode.Name = "lblPersCode";
            this.lblPersCode.Size = new System.Drawing.Size(64, 21);
            this.lblPersCode.TabIndex = 18;
            this.lblPersCode.Text = "职员代码";
            // 
            // chkIsProc
            // 
            this.chkIsProc.Location = new System.Drawing.Point(5, 7);
            this.chkIsProc.Name = "chkIsProc";
            this.chkIsProc.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsProc.Properties.Appearance.Options.UseFont = true;
            this.chkIsProc.Properties.Caption = "当前波次按此分组(F8)";
            this.chkIsProc.Size = new System.Drawing.Size(184, 26);
            this.chkIsProc.TabIndex = 4;
            // 
            // FrmWMS_SelPersGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 473);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlShowGrp);
            this.Name = "FrmWMS_SelPersGroup";
            this.Text = "选择组员";
            this.Controls.SetChildIndex(this.pnlStatus, 0);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlShowGrp, 0);
            this.Controls.SetChildIndex(this.pnlTop, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.pnlMaster, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.pnlShowGrp.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPersonnelName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPersonnelCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsProc.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcFlag;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPersonnelCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcPersonnelName;
        private System.Windows.Forms.Panel pnlShowGrp;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.LabelControl lblStock;
        private DevExpress.XtraEditors.TextEdit txtPersonnelName;
        private DevExpress.XtraEditors.LabelControl lblPersName;
        private DevExpress.XtraEditors.TextEdit txtPersonnelCode;
        private DevExpress.XtraEditors.LabelControl lblPersCode;
        private HK.Controls.PopupLookUpEdit pluStockID;
        private DevExpress.XtraEditors.SimpleButton BtnRef;
        private System.Windows.Forms.Label lblShowGroup;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkIsProc;
    }
}
