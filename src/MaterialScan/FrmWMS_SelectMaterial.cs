/*
 * Modal list of the rows that share one barcode. The user picks a row with Enter in the grid, a
 * double-click, the OK button, or keys handled by FrmWMS_DialogHelper. Every path goes through
 * SelectRow, which stores the focused DataRow in drResult and closes with OK. The grid is
 * read-only and shows barcode, item code, short name and size.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 一个条码对应多个货品尺码时选择其中一个，返回 drResult
    /// </summary>
    public class FrmWMS_SelectMaterial : FrmPUB.FrmBase
    {
        #region 参数
        /// <summary>
        /// 选中的货品行
        /// </summary>
        public DataRow drResult = null;

        private Label lblInfo;
        private GridControl grdDetail;
        private GridView gvDetail;
        private SimpleButton BtnOK;
        private SimpleButton BtnCancel;
        #endregion

        #region 构造函数
        public FrmWMS_SelectMaterial(DataTable source) : this(source, 0)
        {
        }

        /// <param name="source">同一条码的货品尺码</param>
        /// <param name="type">0 入库，1 出库（仅用于提示）</param>
        public FrmWMS_SelectMaterial(DataTable source, int type)
        {
            InitializeComponent();
            this.Text = "选择货品";
            // type changes only this prompt: 1 gives the outbound wording, any other value the
            // inbound wording.
            this.lblInfo.Text = (type == 1 ? "出库" : "入库") + "条码对应多个货品，请选择：";
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(F12)";
            this.BtnCancel.Text = FrmWMS_GetRes.GetInfo("btnCancel") + "(Esc)";
            this.gvDetail.OptionsBehavior.Editable = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // The caller's table is bound directly, so drResult is a row of that same table and
            // not a copy.
            this.grdDetail.DataSource = source;
            this.gvDetail.BestFitColumns();

            // Handled is set so Enter selects only once and does nothing further in the grid.
            this.grdDetail.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) { this.SelectRow(); e.Handled = true; } };
            this.gvDetail.DoubleClick += (sender, e) => this.SelectRow();
            this.BtnOK.Click += (sender, e) => this.SelectRow();
            this.BtnCancel.Click += (sender, e) => this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 选择
        private void SelectRow()
        {
            // When no row is focused (for example an empty table), drResult becomes null and the
            // dialog stays open, so OK is never returned without a row.
            this.drResult = this.gvDetail.GetFocusedDataRow();
            if (this.drResult != null)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The helper is given SelectRow as its confirm action, so keyboard confirmation
            // follows the same null check as the button.
            return FrmWMS_DialogHelper.HandleKeys(this, keyData, this.SelectRow) || base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.grdDetail = new GridControl();
            this.gvDetail = new GridView();
            this.BtnOK = new SimpleButton();
            this.BtnCancel = new SimpleButton();
            this.SuspendLayout();
            // lblInfo
            this.lblInfo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.Location = new Point(12, 12);
            this.lblInfo.Size = new Size(596, 26);
            // grdDetail
            this.grdDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdDetail.Location = new Point(12, 42);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Size = new Size(596, 250);
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvDetail });
            // gvDetail
            this.gvDetail.GridControl = this.grdDetail;
            FrmWMS_DialogHelper.AddColumns(this.gvDetail, "BarCode", "条码", "MaterialCode", "货号", "MaterialShortName", "品名", "SizeName", "尺码");
            // BtnOK
            this.BtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnOK.Location = new Point(358, 300);
            this.BtnOK.Size = new Size(120, 32);
            // BtnCancel
            this.BtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnCancel.Location = new Point(488, 300);
            this.BtnCancel.Size = new Size(120, 32);
            // FrmWMS_SelectMaterial
            this.ClientSize = new Size(620, 344);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.grdDetail);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.Name = "FrmWMS_SelectMaterial";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
