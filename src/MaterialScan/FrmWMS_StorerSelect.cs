/*
 * Modal picker for the stock held in one storage location. LoadStorer resolves a location code to
 * its StorerID with WMS_ScanParam.GetStoreCodeData. It then loads that location's items into
 * dvDetail and focuses the row of the current item. SelectRow maps the focused grid row back to
 * dvDetail and returns it in drwSelDetail. dvDetail is the state the two share: it is null when no
 * location is loaded, and then nothing can be chosen.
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
    /// 选择储位货品：列出储位中的库存货品，选中一行返回 drwSelDetail（StorerID、StorerCode、MaterialID、MaterialCode、MaterialShortName、UnitID …）
    /// </summary>
    public class FrmWMS_StorerSelect : FrmPUB.FrmBase
    {
        #region 参数
        /// <summary>
        /// 选中的储位货品
        /// </summary>
        public DataRowView drwSelDetail = null;

        /// <summary>
        /// StockID limits both lookups to one warehouse; MaterialID is used only to pick the row
        /// focused after loading.
        /// </summary>
        private string StockID = string.Empty;
        private string MaterialID = string.Empty;
        private DataView dvDetail = null;

        private LabelControl lblStorerCode;
        private TextEdit txtStorerCode;
        private Label lblMessage;
        private GridControl grdDetail;
        private GridView gvDetail;
        private SimpleButton BtnOK;
        private SimpleButton BtnCancel;
        #endregion

        #region 构造函数
        /// <param name="stockID">仓库</param>
        /// <param name="storerCode">储位代码</param>
        /// <param name="materialID">当前货品，打开时定位到该货品</param>
        public FrmWMS_StorerSelect(string stockID, string storerCode, string materialID)
        {
            InitializeComponent();
            this.StockID = stockID;
            this.MaterialID = materialID;
            this.Text = "选择储位货品";
            this.lblStorerCode.Text = "储位(F7)";
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(F12)";
            this.BtnCancel.Text = FrmWMS_GetRes.GetInfo("btnCancel") + "(Esc)";
            this.gvDetail.OptionsBehavior.Editable = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;

            // Text typed in the box is trimmed before lookup; the storerCode passed to the
            // constructor is used as given.
            this.txtStorerCode.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) { this.LoadStorer(this.txtStorerCode.Text.Trim()); e.Handled = true; } };
            this.grdDetail.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) { this.SelectRow(); e.Handled = true; } };
            this.gvDetail.DoubleClick += (sender, e) => this.SelectRow();
            this.BtnOK.Click += (sender, e) => this.SelectRow();
            this.BtnCancel.Click += (sender, e) => this.DialogResult = DialogResult.Cancel;

            // The box shows the code passed in; with a null or empty code nothing is queried and
            // the grid stays empty until the user enters one.
            this.txtStorerCode.Text = storerCode;
            if (!string.IsNullOrEmpty(storerCode))
            {
                this.LoadStorer(storerCode);
            }
        }
        #endregion

        #region 查询与选择
        /// <summary>
        /// 读取储位中的库存货品，定位到当前货品
        /// </summary>
        private void LoadStorer(string storerCode)
        {
            this.lblMessage.Text = "";
            DataTable dtStorer = WMS_ScanParam.GetStoreCodeData(storerCode, this.StockID);
            // An unknown code clears both the grid and dvDetail, so SelectRow cannot return a row
            // left over from an earlier location. The text is selected so the next scan replaces
            // it.
            if (dtStorer == null || dtStorer.Rows.Count == 0)
            {
                this.grdDetail.DataSource = null;
                this.dvDetail = null;
                this.lblMessage.Text = "[" + storerCode + "]" + FrmWMS_GetRes.GetInfo("IsNotExists");
                FrmWMS_ScanBase.PlayBeep();
                this.txtStorerCode.SelectAll();
                return;
            }
            // When the code matches several location rows, only the first one's StorerID is used.
            this.dvDetail = WMS_ScanParam.GetStoreMaterialData(dtStorer.Rows[0]["StorerID"].ToString(), this.StockID).DefaultView;
            this.grdDetail.DataSource = this.dvDetail;
            this.gvDetail.BestFitColumns();
            // The first row whose MaterialID matches gets focus; with no match or no rows, the
            // grid keeps its default focused row.
            for (int i = 0; i < this.gvDetail.RowCount; i++)
            {
                if (this.gvDetail.GetDataRow(i)["MaterialID"].ToString() == this.MaterialID)
                {
                    this.gvDetail.FocusedRowHandle = i;
                    break;
                }
            }
            // Focus moves to the grid, so the next Enter selects a row instead of repeating the
            // lookup.
            this.grdDetail.Focus();
        }

        private void SelectRow()
        {
            // The data source index is used rather than the row handle because sorting or
            // filtering in the grid changes handles; handle 0 may then show dvDetail[3]. Nothing
            // focused gives a negative index, and the method returns without closing.
            int index = this.gvDetail.GetFocusedDataSourceRowIndex();
            if (this.dvDetail == null || index < 0 || index >= this.dvDetail.Count)
            {
                return;
            }
            this.drwSelDetail = this.dvDetail[index];
            this.DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The location box is also passed to the helper; its caption shows F7 as the shortcut
            // key.
            return FrmWMS_DialogHelper.HandleKeys(this, keyData, this.SelectRow, this.txtStorerCode) || base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.lblStorerCode = new LabelControl();
            this.txtStorerCode = new TextEdit();
            this.lblMessage = new Label();
            this.grdDetail = new GridControl();
            this.gvDetail = new GridView();
            this.BtnOK = new SimpleButton();
            this.BtnCancel = new SimpleButton();
            this.SuspendLayout();
            // lblStorerCode
            this.lblStorerCode.Appearance.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblStorerCode.Appearance.Options.UseFont = true;
            this.lblStorerCode.Location = new Point(12, 15);
            // txtStorerCode
            this.txtStorerCode.Location = new Point(110, 12);
            this.txtStorerCode.Properties.Appearance.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtStorerCode.Properties.Appearance.Options.UseFont = true;
            this.txtStorerCode.Size = new Size(250, 32);
            // grdDetail
            this.grdDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdDetail.Location = new Point(12, 52);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Size = new Size(596, 300);
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvDetail });
            // gvDetail
            this.gvDetail.GridControl = this.grdDetail;
            FrmWMS_DialogHelper.AddColumns(this.gvDetail, "StorerCode", "储位", "MaterialCode", "货号", "MaterialShortName", "品名", "SizeName", "尺码", "BarCode", "条码", "StorerQty", "库存数量");
            // lblMessage
            this.lblMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblMessage.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblMessage.ForeColor = Color.DarkRed;
            this.lblMessage.Location = new Point(12, 364);
            this.lblMessage.Size = new Size(330, 24);
            // BtnOK
            this.BtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnOK.Location = new Point(358, 360);
            this.BtnOK.Size = new Size(120, 32);
            // BtnCancel
            this.BtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnCancel.Location = new Point(488, 360);
            this.BtnCancel.Size = new Size(120, 32);
            // FrmWMS_StorerSelect
            this.ClientSize = new Size(620, 404);
            this.Controls.Add(this.lblStorerCode);
            this.Controls.Add(this.txtStorerCode);
            this.Controls.Add(this.grdDetail);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.Name = "FrmWMS_StorerSelect";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
