/*
 * A help dialog built on FrmWMS_ScanBase that shows the stock rows returned by the
 * "WMS_GetStorerMoveHelp" operation in a read-only grid. The constructor keeps the caller's table
 * and a mode, then loads data at once. Each load copies that table and stamps every row with the
 * current mode in a MoveOperType column. It then sends the copy inside a DataSet through
 * objExpandBase.ExecEspecialOperate2 and binds the first returned table to the grid. The two
 * buttons, or F2 and F3, set the mode to "0" or "1" and reload.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace FrmWMS.MaterialScan
{
    public class FrmWMS_MaterialStoreMoveHelp : FrmWMS_ScanBase
    {
        private FacBillExpand.FacExpandBase objExpandBase;
        private DataTable dtMaster = null;
        /// <summary>
        /// The caller's rows. Each load works on a copy, so the caller's table never gets the added
        /// column or the changed values.
        /// </summary>
        private DataTable dtSum = null;
        /// <summary>
        /// The mode sent with every row: "0" from BtnHelpS/F2 and "1" from BtnHelpM/F3. The
        /// constructor's argument sets the first value.
        /// </summary>
        private string OperType="0";
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private GridColumn gvcStorerCode;
        private GridColumn gvcMaterialCode;
        private GridColumn gvcMaterialShortName;
        private GridColumn gvcSizeName;
        private GridColumn gvcBarCode;
        private GridColumn gvcQty;
        private Panel panel1;
        private SimpleButton BtnHelpM;
        private SimpleButton BtnHelpS;

        #region 初始化定义

        /// <summary>
        /// 构造函数定义
        /// </summary>
        public FrmWMS_MaterialStoreMoveHelp(DataTable dt,string _OperType)
        {
            // The column and button fields are created here, so this must run before InitControl
            // and InitLanguage use them.
            InitializeComponent();
            InitControl();
            InitLanguage();
            objExpandBase = new FacBillExpand.FacExpandBase("Wms_ScanPublic","Wms_ScanPublic", "LgcWMS");
            dtSum = dt;
            OperType = _OperType;
            // Runs last because the load reads both objExpandBase and dtSum.
            this.GetHelpStorerData();

        }

        protected override void InitControl()
        {
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.OptionsMenu.EnableColumnMenu = false;
            this.gvDetail.OptionsCustomization.AllowSort = true;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvDetail.OptionsCustomization.AllowFilter = false;
            this.gvDetail.OptionsBehavior.Editable = false;
            this.gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // Whole-number display with group separators, e.g. 12345 shows as "12,345" in an en-US
            // culture.
            this.gvcQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvDetail.BestFitColumns();

            this.BtnHelpM.Click += new EventHandler(this.BtnHelpM_Click);
            this.BtnHelpS.Click += new EventHandler(this.BtnHelpS_Click);

            // With OK hidden, the F12 branch in Form_KeyDown is skipped, because it checks
            // Visible.
            this.BtnOK.Visible = false;
        }

        private void BtnHelpS_Click(object sender, EventArgs e)
        {
            OperType = "0";
            this.GetHelpStorerData();
        }

        private void BtnHelpM_Click(object sender, EventArgs e)
        {
            OperType = "1";
            this.GetHelpStorerData();
        }

        #endregion

        #region 窗体语言转换

        protected override void InitLanguage()
        {
            base.InitLanguage();
            this.gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            this.gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            this.gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            this.gvcQty.Caption = FrmWMS_GetRes.GetInfo("Wms_StoreMoveDwLog1");
            this.gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
        }

        #endregion

        #region 窗体事件

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.BtnOK.Focus();
        }

        #endregion

        #region 存储过程

        /// <summary>
        /// 获取扫描库存帮助资料
        /// </summary>
        private void GetHelpStorerData()
        {
            DevExpress.Utils.WaitDialogForm progressForm = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
            // The finally block closes the wait dialog even when the copy, the remote call or the
            // binding throws. The exception still reaches the caller.
            try
            {
                DataTable dt = dtSum.Copy();
                // A copy of a table that already has MoveOperType keeps that column, and its
                // values are overwritten below.
                if (!dt.Columns.Contains("MoveOperType"))
                {
                    dt.Columns.Add("MoveOperType", typeof(string));
                }
                foreach (DataRow dr in dt.Rows)
                {
                    dr["MoveOperType"] = OperType;
                    dr.EndEdit();
                }
                // After this call the rows go out with an Unchanged state rather than Modified.
                dt.AcceptChanges();
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                DataSet dsTemp = new DataSet();
                dsTemp = this.objExpandBase.ExecEspecialOperate2("WMS_GetStorerMoveHelp", ds);
                // The result replaces the grid's previous source. A returned DataSet with no
                // tables makes Tables[0] throw.
                this.grdDetail.DataSource = dsTemp.Tables[0];
                // Widths are refit after each load because the new rows can have longer values.
                this.gvDetail.BestFitColumns();
            }
            finally
            {
                progressForm.Close();
                progressForm = null;
            }
        }

        #endregion

        #region 键盘事件

        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Base key handling runs before the F2, F3 and F12 shortcuts. Each shortcut acts only
            // while its button is both enabled and visible.
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F2:
                    if (BtnHelpS.Enabled && BtnHelpS.Visible)
                    {
                        this.BtnHelpS_Click(this.BtnHelpS, e);
                    }
                    break;
                case Keys.F3:
                    if (BtnHelpM.Enabled && BtnHelpM.Visible)
                    {
                        this.BtnHelpM_Click(this.BtnHelpS, e);
                    }
                    break;
                case Keys.F12:
                    if (BtnOK.Enabled && BtnOK.Visible)
                    {
                        this.BtnOK_Click(this.BtnOK, e);
                    }
                    break;
            }
        }

        #endregion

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

        /// <summary>
        /// Only the storer column allows cell merging, so adjacent rows with the same storer code
        /// show as one merged cell. The other columns stay per row.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnHelpM = new DevExpress.XtraEditors.SimpleButton();
            this.BtnHelpS = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(684, 45);
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(126, 28);
            this.lblCaption.Text = "储位调整帮助";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Size = new System.Drawing.Size(684, 312);
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 402);
            this.pnlStatus.Size = new System.Drawing.Size(684, 23);
            this.pnlStatus.TabStop = false;
            this.pnlStatus.Visible = false;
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
            this.BtnOK.Location = new System.Drawing.Point(480, 9);
            this.BtnOK.Text = "确定(F12)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 357);
            this.pnlBottom.Size = new System.Drawing.Size(684, 45);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(579, 9);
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
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 43);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(684, 269);
            this.grdDetail.TabIndex = 2;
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
            this.gvcStorerCode,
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
            // gvcStorerCode
            // 
            this.gvcStorerCode.Caption = "储位";
            this.gvcStorerCode.FieldName = "StorerCode";
            this.gvcStorerCode.Name = "gvcStorerCode";
            this.gvcStorerCode.Visible = true;
            this.gvcStorerCode.VisibleIndex = 0;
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
            this.gvcQty.Caption = "库存数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 5;
            this.gvcQty.Width = 130;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtnHelpM);
            this.panel1.Controls.Add(this.BtnHelpS);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 43);
            this.panel1.TabIndex = 0;
            // 
            // BtnHelpM
            // 
            this.BtnHelpM.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnHelpM.Appearance.Options.UseFont = true;
            this.BtnHelpM.Location = new System.Drawing.Point(206, 7);
            this.BtnHelpM.Name = "BtnHelpM";
            this.BtnHelpM.Size = new System.Drawing.Size(188, 30);
            this.BtnHelpM.TabIndex = 80;
            this.BtnHelpM.Text = "按货号查询(F3)";
            // 
            // BtnHelpS
            // 
            this.BtnHelpS.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnHelpS.Appearance.Options.UseFont = true;
            this.BtnHelpS.Location = new System.Drawing.Point(12, 7);
            this.BtnHelpS.Name = "BtnHelpS";
            this.BtnHelpS.Size = new System.Drawing.Size(188, 30);
            this.BtnHelpS.TabIndex = 79;
            this.BtnHelpS.Text = "按货号尺码查询(F2)";
            // 
            // FrmWMS_MaterialStoreMoveHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 425);
            this.Name = "FrmWMS_MaterialStoreMoveHelp";
            this.Text = "储位调整帮助";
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
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
