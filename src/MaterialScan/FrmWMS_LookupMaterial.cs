/*
 * Lets the user pick one material-size row. With a table passed in, searching filters that table's
 * rows by a case-insensitive substring of BarCode or MaterialCode. Without one, it queries by work
 * bill and code, then falls back to the material found by MaterialCode and lists its sizes. Enter
 * in the text box searches, and Enter on the grid, double-click, OK or F12 select the focused row.
 * The optional CheckReciptMaterialSize delegate can refuse a row. An accepted row is stored in
 * drResult, and the dialog closes with OK.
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
    /// 选择货品：按条码或货号查询货品尺码，或在页面传入的明细中查找，选中一行返回 drResult
    /// </summary>
    public class FrmWMS_LookupMaterial : FrmPUB.FrmBase
    {
        #region 参数
        /// <summary>
        /// 收货检查货品尺码：返回 false 时不能选择该行
        /// </summary>
        public delegate bool Check_ReciptMaterial(string materialID, string materialCode, string materialShortName, string sizeID, string sizeName, string showType, out string materialType);

        /// <summary>
        /// 选中前的收货货品检查（可为空）
        /// </summary>
        public Check_ReciptMaterial CheckReciptMaterialSize = null;

        /// <summary>
        /// 选中的货品行（BarCode、MaterialID、SizeID …）
        /// </summary>
        public DataRow drResult = null;

        /// <summary>
        /// 作业单号（波次号），用于查询作业单的新条码
        /// </summary>
        private string ProBillNo = string.Empty;

        /// <summary>
        /// 页面传入的明细，为空时从货品资料查询
        /// </summary>
        private DataTable dtSource = null;

        private LabelControl lblCode;
        private TextEdit txtCode;
        private Label lblMessage;
        private GridControl grdDetail;
        private GridView gvDetail;
        private SimpleButton BtnOK;
        private SimpleButton BtnCancel;
        #endregion

        #region 构造函数
        /// <summary>
        /// Chains to the barcode constructor with empty strings, so no search runs and the grid
        /// starts empty.
        /// </summary>
        public FrmWMS_LookupMaterial() : this(string.Empty, string.Empty)
        {
        }

        /// <param name="proBillNo">作业单号</param>
        /// <param name="source">可选的货品明细（需有 BarCode、MaterialID、MaterialCode、SizeID 列）</param>
        public FrmWMS_LookupMaterial(string proBillNo, DataTable source)
        {
            // Must come before InitControl, which sets text and handlers on the controls created
            // here.
            InitializeComponent();
            this.ProBillNo = proBillNo;
            this.dtSource = source;
            this.InitControl();
            // The caller's table is shown whole until the first search. A row picked now is a row
            // of the caller's table itself.
            this.grdDetail.DataSource = source;
        }

        /// <param name="proBillNo">作业单号</param>
        /// <param name="barCode">条码，不为空时列出该条码对应的货品尺码</param>
        public FrmWMS_LookupMaterial(string proBillNo, string barCode)
        {
            InitializeComponent();
            this.ProBillNo = proBillNo;
            this.InitControl();
            // With no barcode, the grid stays empty until the user searches.
            if (!string.IsNullOrEmpty(barCode))
            {
                this.txtCode.Text = barCode;
                this.SearchMaterial(barCode);
            }
        }

        private void InitControl()
        {
            this.Text = "选择货品";
            this.lblCode.Text = "条码/货号(F7)";
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(F12)";
            this.BtnCancel.Text = FrmWMS_GetRes.GetInfo("btnCancel") + "(Esc)";
            this.gvDetail.OptionsBehavior.Editable = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;

            this.txtCode.KeyDown += new KeyEventHandler(this.txtCode_KeyDown);
            this.grdDetail.KeyDown += new KeyEventHandler(this.grdDetail_KeyDown);
            this.gvDetail.DoubleClick += (sender, e) => this.SelectRow();
            this.BtnOK.Click += (sender, e) => this.SelectRow();
            this.BtnCancel.Click += (sender, e) => this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 查询与选择
        /// <summary>
        /// 查询：有传入明细时按条码或货号包含输入内容筛选；否则先按条码、再按货号查询货品尺码
        /// </summary>
        private void SearchMaterial(string code)
        {
            this.lblMessage.Text = "";
            DataTable dt;
            if (this.dtSource != null)
            {
                // Clone copies only the schema, so the filtered rows go into a separate table and
                // dtSource keeps all its rows. A row picked after a search belongs to this copy,
                // not to the caller's table.
                dt = this.dtSource.Clone();
                foreach (DataRow dr in this.dtSource.Rows)
                {
                    // An empty code keeps every row. For example, "123" matches barcode "A1234".
                    if (code == string.Empty || Contains(dr, "BarCode", code) || Contains(dr, "MaterialCode", code))
                    {
                        dt.ImportRow(dr);
                    }
                }
            }
            else
            {
                dt = WMS_ScanParam.GetMaterialData(this.ProBillNo, 1, code);
                if (dt == null || dt.Rows.Count == 0)
                {
                    // This fallback runs only when the first query found nothing. If no material
                    // matches either, dt stays null or empty and the not-found message follows.
                    DataRowView drvMaterial = FacPUB.LookUpData.GetDataRecord("", "Material", "MaterialCode", code);
                    if (drvMaterial != null)
                    {
                        dt = WMS_ScanParam.GetMaterialSizeData(drvMaterial["MaterialID"].ToString());
                    }
                }
            }
            this.grdDetail.DataSource = dt;
            if (dt == null || dt.Rows.Count == 0)
            {
                this.lblMessage.Text = "[" + code + "]" + FrmWMS_GetRes.GetInfo("IsNotExists");
                FrmWMS_ScanBase.PlayBeep();
                // Selecting the text lets the next scan replace the code that failed.
                this.txtCode.SelectAll();
                return;
            }
            this.gvDetail.BestFitColumns();
            // Focus moves to the grid so Enter selects the focused row.
            this.grdDetail.Focus();
        }

        private static bool Contains(DataRow dr, string column, string code)
        {
            // A missing column counts as no match, so a source without MaterialCode is still
            // filtered by BarCode.
            return dr.Table.Columns.Contains(column) && dr[column].ToString().IndexOf(code, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// 选中当前行；设置了收货检查时，检查不通过则不返回
        /// </summary>
        private void SelectRow()
        {
            // Returns null when the grid is empty, so nothing is selected.
            DataRow dr = this.gvDetail.GetFocusedDataRow();
            if (dr == null)
            {
                return;
            }
            if (this.CheckReciptMaterialSize != null)
            {
                string materialType;
                // The row must have these five columns whenever a check is set. The materialType
                // output is not used. A refused row leaves the dialog open.
                if (!this.CheckReciptMaterialSize(dr["MaterialID"].ToString(), dr["MaterialCode"].ToString(), dr["MaterialShortName"].ToString(),
                    dr["SizeID"].ToString(), dr["SizeName"].ToString(), "1", out materialType))
                {
                    return;
                }
            }
            this.drResult = dr;
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region 按键处理
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Input is trimmed before the search. When a table was passed in, blank input
                // shows all its rows again.
                this.SearchMaterial(this.txtCode.Text.Trim());
                e.Handled = true;
            }
        }

        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.SelectRow();
                e.Handled = true;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only txtCode is passed, so F7 focuses it while F8 is not handled here. F12 selects
            // the focused row and Esc cancels.
            return FrmWMS_DialogHelper.HandleKeys(this, keyData, this.SelectRow, this.txtCode) || base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.lblCode = new LabelControl();
            this.txtCode = new TextEdit();
            this.lblMessage = new Label();
            this.grdDetail = new GridControl();
            this.gvDetail = new GridView();
            this.BtnOK = new SimpleButton();
            this.BtnCancel = new SimpleButton();
            this.SuspendLayout();
            // lblCode
            this.lblCode.Appearance.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblCode.Appearance.Options.UseFont = true;
            this.lblCode.Location = new Point(12, 15);
            // txtCode
            this.txtCode.Location = new Point(150, 12);
            this.txtCode.Properties.Appearance.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtCode.Properties.Appearance.Options.UseFont = true;
            this.txtCode.Size = new Size(300, 32);
            // grdDetail
            this.grdDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdDetail.Location = new Point(12, 52);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Size = new Size(596, 300);
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvDetail });
            // gvDetail
            this.gvDetail.GridControl = this.grdDetail;
            FrmWMS_DialogHelper.AddColumns(this.gvDetail, "BarCode", "条码", "MaterialCode", "货号", "MaterialShortName", "品名", "SizeName", "尺码");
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
            // FrmWMS_LookupMaterial
            this.ClientSize = new Size(620, 404);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.grdDetail);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.Name = "FrmWMS_LookupMaterial";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
