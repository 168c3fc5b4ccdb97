/*
 * Shows stock-count detail rows (storer code, material, size, barcode, counted quantity) in a
 * read-only grid for the wave and source bill numbers given to the constructor, optionally
 * narrowed to one storer. There are two ways in: Enter in the storer box runs StorerCheck, and the
 * Refresh button or F5 runs btnRefresh_Click. Each one resolves the typed code to an ID through
 * WMS_ScanParam.GetStorerID within WMS_ScanParam.StockID, keeps the ID in StorerID, and then calls
 * BindData to reload the grid from WMS_ScanParam.GetStorerCheckDetail. The two paths differ only
 * on empty input.
 */
using CommonCls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraReports.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using FrmPUB;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// FrmWMS_MaterialStoreCheckQuery
    /// </summary>
    public class FrmWMS_MaterialStoreCheckQuery : FrmWMS_Base
    {
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// BtnExit
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton BtnExit;
        private System.Windows.Forms.Panel pnlFind;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcMaterialShortName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSizeName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraEditors.LabelControl lblStorerCode;
        private DevExpress.XtraEditors.TextEdit txtStorerCode;
        private DevExpress.XtraEditors.LabelControl lblF10;
        private DevExpress.XtraEditors.LabelControl lblMessageBox;
        private DevExpress.XtraGrid.Columns.GridColumn gvcStorerCode;
        /// <summary>
        /// btnRefresh
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton btnRefresh;

        /// <summary>
        /// With the parameterless constructor, waveBillNo and sourceBillNo stay empty, and BindData
        /// passes them unchanged on every query.
        /// </summary>
        private string waveBillNo = String.Empty;//盘点波次号
        private string sourceBillNo = String.Empty;//盘点任务号
        /// <summary>
        /// StorerID is the only filter that BindData reads. Both input paths reset it to empty
        /// before validating, so a failed lookup never leaves the previous storer's ID in place.
        /// </summary>
        private string StorerID = String.Empty;
        private string StorerCode = String.Empty;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// FrmWMS_MaterialStoreCheckQuery
        /// </summary>
        public FrmWMS_MaterialStoreCheckQuery()
        {
            // InitializeComponent must run first, because InitControl attaches handlers and
            // captions to the controls it creates.
            InitializeComponent();
            InitControl();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="_waveBillNo"></param>
        /// <param name="_sourceBillNo"></param>
        public FrmWMS_MaterialStoreCheckQuery(string _waveBillNo, string _sourceBillNo)
        {
            InitializeComponent();
            waveBillNo = _waveBillNo;
            sourceBillNo = _sourceBillNo;
            

            InitControl();
        }

        private void InitControl()
        {
            // KeyPreview is set to true in InitializeComponent, so this form-level handler gets
            // F2, F5 and Esc even while the text box has focus.
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(Form_KeyDown);
            gvcQty.DisplayFormat.FormatType = FormatType.Numeric;
            gvcQty.DisplayFormat.FormatString = "{0:n0}";
            // Sets up the footer for the Qty field, which is visible because the view's ShowFooter
            // is true.
            FuncLib.SetGridFoot(gvDetail, "Qty", 1, 0);
            gvDetail.OptionsBehavior.Editable = false;

            txtStorerCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStorerCode_KeyPress);
            btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            BtnExit.Click += new System.EventHandler(this.BtnExit_Click);

            // Runs after InitializeComponent, so these resource lookups overwrite the designer's
            // default captions and texts.
            this.Text = FrmWMS_GetRes.GetInfo("MaterialStoreCheckQuery");
            this.gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            this.gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            this.gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            this.gvcQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialCheckQty");
            this.gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            this.gvcStorerCode.Caption = FrmWMS_GetRes.GetInfo("WMS_CheckStorer");

            this.lblStorerCode.Text = FrmWMS_GetRes.GetInfo("WMS_CheckStorer");
            this.BtnExit.Text = FrmWMS_GetRes.GetInfo("btnExit") + "(Esc)";
            this.btnRefresh.Text = FrmWMS_GetRes.GetInfo("btnRefresh") + "(F5)";
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            StorerID = String.Empty;
            StorerCode = String.Empty;
            // An empty box is not an error here: StorerID stays empty and BindData runs with an
            // empty storer ID.
            if (txtStorerCode.Text.Trim() != String.Empty)//储位条码不为空
            {//储位ID
                // Single quotes are doubled before the lookup, so "A'1" is passed as "A''1".
                StorerID = WMS_ScanParam.GetStorerID(this.txtStorerCode.Text.Trim().Replace("'", "''"), WMS_ScanParam.StockID);
                if (StorerID == String.Empty)
                {
                    // After an unknown code, the box is cleared and BindData is skipped, so the
                    // grid keeps whatever it showed before.
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + this.txtStorerCode.Text.Trim() + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                    this.txtStorerCode.Text = "";
                    this.txtStorerCode.Focus();
                    return;
                }
                StorerCode = this.txtStorerCode.Text.Trim();
            }

            BindData();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtStorerCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // (char)13 is the carriage return that Enter sends.
            if (e.KeyChar == (char)13)
            {
                StorerCheck();
            }
        }

        /// <summary>
        /// 储位检验和绑定
        /// </summary>
        /// <returns></returns>
        private void StorerCheck()
        {
            // The text is escaped the same way as on the refresh path before it is validated.
            if (!CheckStorerCode(this.txtStorerCode.Text.Trim().Replace("'", "''")))
            {
                return;
            }

            // After a successful bind, focus returns to the box with its text selected, so the
            // next entry replaces it, and the beep confirms the success.
            BindData();
            this.txtStorerCode.Focus();
            this.txtStorerCode.SelectAll();
            FrmWMS_ScanBase.PlayBeep();
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <returns></returns>
        private void BindData()
        {
            // The grid columns bind by FieldName, so the returned table needs StorerCode,
            // MaterialCode, MaterialShortName, SizeName, BarCode and Qty columns for those cells
            // to fill.
            DataTable dt = WMS_ScanParam.GetStorerCheckDetail(waveBillNo, sourceBillNo, StorerID);
            this.grdDetail.DataSource = dt;
            // ColumnAutoWidth is false, so each reload resizes the columns to fit their content
            // instead of stretching them to the grid width.
            this.gvDetail.BestFitColumns();
        }

        /// <summary>
        /// 储位检验
        /// </summary>
        /// <returns></returns>
        private bool CheckStorerCode(string _StorerCode)
        {
            StorerID = String.Empty;
            StorerCode = String.Empty;

            // Unlike the refresh path, Enter with an empty box is rejected with a message, and no
            // query runs.
            if (_StorerCode == string.Empty)
            {
                //储位GTIN条码不能为空！
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.EmptyStr));
                this.txtStorerCode.Text = "";
                this.txtStorerCode.Focus();
                return false;
            }

            //储位ID
            StorerID = WMS_ScanParam.GetStorerID(_StorerCode, WMS_ScanParam.StockID);
            // GetStorerID returns an empty string when the code is not found in the current stock,
            // and that empty string is also what StorerID holds after a failure.
            if (StorerID == String.Empty)
            {
                //储位GTIN条码不存在
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + "[" + _StorerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"));
                this.txtStorerCode.Text = "";
                this.txtStorerCode.Focus();
                return false;
            }
            StorerCode = _StorerCode;
            return true;
        }

        private void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F5 reuses the refresh handler directly, passing the KeyEventArgs as its EventArgs,
            // so the key and the button behave the same.
            switch (e.KeyCode)
            {
                case Keys.F2:
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    break;
                case Keys.F5:
                    btnRefresh_Click(btnRefresh, e);
                    break;
                case Keys.Escape:
                    this.Close();
                    break;
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created, and base.Dispose always runs
            // afterwards.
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BtnExit = new DevExpress.XtraEditors.SimpleButton();
            this.pnlFind = new System.Windows.Forms.Panel();
            this.lblMessageBox = new DevExpress.XtraEditors.LabelControl();
            this.lblF10 = new DevExpress.XtraEditors.LabelControl();
            this.lblStorerCode = new DevExpress.XtraEditors.LabelControl();
            this.txtStorerCode = new DevExpress.XtraEditors.TextEdit();
            this.gvcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.pnlFind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grdDetail);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 61);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(669, 360);
            this.panel3.TabIndex = 4;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 0);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(669, 360);
            this.grdDetail.TabIndex = 0;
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
            this.gvcStorerCode,
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcQty});
            this.gvDetail.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsCustomization.AllowFilter = false;
            this.gvDetail.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvDetail.OptionsFilter.AllowFilterEditor = false;
            this.gvDetail.OptionsFilter.AllowMRUFilterList = false;
            this.gvDetail.OptionsMenu.EnableColumnMenu = false;
            this.gvDetail.OptionsMenu.EnableFooterMenu = false;
            this.gvDetail.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvDetail.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 1;
            this.gvcMaterialCode.Width = 120;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 2;
            this.gvcMaterialShortName.Width = 120;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 3;
            this.gvcSizeName.Width = 68;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "货品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 4;
            this.gvcBarCode.Width = 120;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "盘点数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 5;
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(565, 14);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(94, 30);
            this.BtnExit.TabIndex = 2;
            this.BtnExit.Text = "退出(Esc)";
            // 
            // pnlFind
            // 
            this.pnlFind.Controls.Add(this.btnRefresh);
            this.pnlFind.Controls.Add(this.lblMessageBox);
            this.pnlFind.Controls.Add(this.BtnExit);
            this.pnlFind.Controls.Add(this.lblF10);
            this.pnlFind.Controls.Add(this.lblStorerCode);
            this.pnlFind.Controls.Add(this.txtStorerCode);
            this.pnlFind.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFind.Location = new System.Drawing.Point(0, 0);
            this.pnlFind.Name = "pnlFind";
            this.pnlFind.Size = new System.Drawing.Size(669, 61);
            this.pnlFind.TabIndex = 3;
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMessageBox.Appearance.Options.UseFont = true;
            this.lblMessageBox.Location = new System.Drawing.Point(87, 30);
            this.lblMessageBox.Name = "lblMessageBox";
            this.lblMessageBox.Size = new System.Drawing.Size(38, 25);
            this.lblMessageBox.TabIndex = 39;
            this.lblMessageBox.Text = "提示";
            this.lblMessageBox.Visible = false;
            // 
            // lblF10
            // 
            this.lblF10.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF10.Appearance.Options.UseFont = true;
            this.lblF10.Location = new System.Drawing.Point(92, 15);
            this.lblF10.Name = "lblF10";
            this.lblF10.Size = new System.Drawing.Size(33, 25);
            this.lblF10.TabIndex = 38;
            this.lblF10.Text = "(F2)";
            // 
            // lblStorerCode
            // 
            this.lblStorerCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStorerCode.Appearance.Options.UseFont = true;
            this.lblStorerCode.Location = new System.Drawing.Point(10, 15);
            this.lblStorerCode.Name = "lblStorerCode";
            this.lblStorerCode.Size = new System.Drawing.Size(76, 25);
            this.lblStorerCode.TabIndex = 37;
            this.lblStorerCode.Text = "盘点储位";
            // 
            // txtStorerCode
            // 
            this.txtStorerCode.Location = new System.Drawing.Point(139, 12);
            this.txtStorerCode.Name = "txtStorerCode";
            this.txtStorerCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtStorerCode.Size = new System.Drawing.Size(320, 32);
            this.txtStorerCode.TabIndex = 0;
            // 
            // gvcStorerCode
            // 
            this.gvcStorerCode.Caption = "盘点储位";
            this.gvcStorerCode.FieldName = "StorerCode";
            this.gvcStorerCode.Name = "gvcStorerCode";
            this.gvcStorerCode.Visible = true;
            this.gvcStorerCode.VisibleIndex = 0;
            this.gvcStorerCode.Width = 120;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.btnRefresh.Appearance.Options.UseFont = true;
            this.btnRefresh.Location = new System.Drawing.Point(465, 14);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(94, 30);
            this.btnRefresh.TabIndex = 40;
            this.btnRefresh.Text = "刷新(F5)";
            // 
            // FrmWMS_MaterialStoreCheckQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 421);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnlFind);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWMS_MaterialStoreCheckQuery";
            this.ShowInTaskbar = false;
            this.Text = "查询扫描结果";
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.pnlFind.ResumeLayout(false);
            this.pnlFind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStorerCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
