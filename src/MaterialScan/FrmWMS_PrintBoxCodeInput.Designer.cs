namespace FrmWMS.MaterialScan
{
    partial class FrmWMS_PrintBoxCodeInput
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
            this.BtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.BtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.plu_StockID = new HK.Controls.PopupLookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBoxCount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_VendCustCode = new DevExpress.XtraEditors.LabelControl();
            this.lbl_StockCode = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lbl_VendCust = new DevExpress.XtraEditors.LabelControl();
            this.plu_VendCust = new HK.Controls.PopupLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCount.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnOK
            // 
            this.BtnOK.Location = new System.Drawing.Point(101, 132);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(75, 23);
            this.BtnOK.TabIndex = 2;
            this.BtnOK.Text = "确定";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(205, 132);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.Text = "取消(Esc)";
            // 
            // plu_StockID
            // 
            this.plu_StockID.BindCodeField = "";
            this.plu_StockID.CodeFieldWidth = 0;
            this.plu_StockID.ControlSelectType = "0";
            this.plu_StockID.DataSource = null;
            this.plu_StockID.DetailField = "";
            this.plu_StockID.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_StockID.FilterCondition = "";
            this.plu_StockID.Location = new System.Drawing.Point(100, 21);
            this.plu_StockID.MoreSelect = false;
            this.plu_StockID.Name = "plu_StockID";
            this.plu_StockID.ReadOnly = false;
            this.plu_StockID.RootTitle = "tree_root";
            this.plu_StockID.ShowCodeField = false;
            this.plu_StockID.Size = new System.Drawing.Size(180, 21);
            this.plu_StockID.SubRecordField = "";
            this.plu_StockID.TabIndex = 0;
            this.plu_StockID.TextCodeReadOnly = true;
            this.plu_StockID.TextReadOnly = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(45, 24);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 14);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "仓库";
            // 
            // txtBoxCount
            // 
            this.txtBoxCount.Location = new System.Drawing.Point(100, 68);
            this.txtBoxCount.Name = "txtBoxCount";
            this.txtBoxCount.Size = new System.Drawing.Size(180, 21);
            this.txtBoxCount.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(45, 71);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "箱号数量";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelControl4);
            this.panel1.Controls.Add(this.lbl_VendCustCode);
            this.panel1.Controls.Add(this.lbl_StockCode);
            this.panel1.Controls.Add(this.labelControl3);
            this.panel1.Controls.Add(this.BtnOK);
            this.panel1.Controls.Add(this.BtnCancel);
            this.panel1.Controls.Add(this.lbl_VendCust);
            this.panel1.Controls.Add(this.labelControl1);
            this.panel1.Controls.Add(this.plu_VendCust);
            this.panel1.Controls.Add(this.plu_StockID);
            this.panel1.Controls.Add(this.labelControl2);
            this.panel1.Controls.Add(this.txtBoxCount);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(393, 209);
            this.panel1.TabIndex = 0;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(12, 183);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(254, 14);
            this.labelControl4.TabIndex = 13;
            this.labelControl4.Text = "说明：仓库自用不用填写供应商，默认代码：00";
            this.labelControl4.Visible = false;
            // 
            // lbl_VendCustCode
            // 
            this.lbl_VendCustCode.Location = new System.Drawing.Point(285, 96);
            this.lbl_VendCustCode.Name = "lbl_VendCustCode";
            this.lbl_VendCustCode.Size = new System.Drawing.Size(14, 14);
            this.lbl_VendCustCode.TabIndex = 13;
            this.lbl_VendCustCode.Text = "00";
            this.lbl_VendCustCode.Visible = false;
            // 
            // lbl_StockCode
            // 
            this.lbl_StockCode.Location = new System.Drawing.Point(286, 24);
            this.lbl_StockCode.Name = "lbl_StockCode";
            this.lbl_StockCode.Size = new System.Drawing.Size(0, 14);
            this.lbl_StockCode.TabIndex = 13;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(285, 71);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(84, 14);
            this.labelControl3.TabIndex = 13;
            this.labelControl3.Text = "(范围:1-10000)";
            // 
            // lbl_VendCust
            // 
            this.lbl_VendCust.Location = new System.Drawing.Point(45, 96);
            this.lbl_VendCust.Name = "lbl_VendCust";
            this.lbl_VendCust.Size = new System.Drawing.Size(36, 14);
            this.lbl_VendCust.TabIndex = 10;
            this.lbl_VendCust.Text = "供应商";
            this.lbl_VendCust.Visible = false;
            // 
            // plu_VendCust
            // 
            this.plu_VendCust.BindCodeField = "";
            this.plu_VendCust.CodeFieldWidth = 0;
            this.plu_VendCust.ControlSelectType = "0";
            this.plu_VendCust.DataSource = null;
            this.plu_VendCust.DetailField = "";
            this.plu_VendCust.DisplayPanelFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plu_VendCust.FilterCondition = "";
            this.plu_VendCust.Location = new System.Drawing.Point(100, 93);
            this.plu_VendCust.MoreSelect = false;
            this.plu_VendCust.Name = "plu_VendCust";
            this.plu_VendCust.ReadOnly = false;
            this.plu_VendCust.RootTitle = "tree_root";
            this.plu_VendCust.ShowCodeField = false;
            this.plu_VendCust.Size = new System.Drawing.Size(180, 21);
            this.plu_VendCust.SubRecordField = "";
            this.plu_VendCust.TabIndex = 0;
            this.plu_VendCust.TextCodeReadOnly = true;
            this.plu_VendCust.TextReadOnly = true;
            this.plu_VendCust.Visible = false;
            // 
            // FrmWMS_PrintBoxCodeInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 209);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWMS_PrintBoxCodeInput";
            this.ShowInTaskbar = false;
            this.Text = "箱号产生";
            ((System.ComponentModel.ISupportInitialize)(this.txtBoxCount.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton BtnOK;
        private DevExpress.XtraEditors.SimpleButton BtnCancel;
        private HK.Controls.PopupLookUpEdit plu_StockID;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtBoxCount;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lbl_VendCust;
        private HK.Controls.PopupLookUpEdit plu_VendCust;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lbl_VendCustCode;
        private DevExpress.XtraEditors.LabelControl lbl_StockCode;
    }
}
