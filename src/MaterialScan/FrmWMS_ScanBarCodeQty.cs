/*
 * Resolves a scanned bar code to a material and size, then accepts a nonzero quantity, returning
 * both in public fields when DialogResult is OK. One constructor takes the page detail table,
 * which is searched first. The other takes a count-range condition the material must satisfy. Both
 * wire Enter in the bar-code box to SetBarCode, and Enter in the quantity box or the OK button to
 * ConfirmQty. MaterialID doubles as state: it is cleared before each lookup and set only on
 * success, so ConfirmQty re-runs the lookup whenever it is empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 扫描条码并录入数量（负数表示减少），确定后返回货品尺码和数量
    /// </summary>
    public class FrmWMS_ScanBarCodeQty : FrmPUB.FrmBase
    {
        #region 参数
        /// <summary>
        /// Result fields, meaningful only after the dialog returns OK.
        /// </summary>
        public string BarCode = string.Empty;
        public string MaterialID = string.Empty;
        public string MaterialCode = string.Empty;
        public string MaterialShortName = string.Empty;
        public string SizeID = string.Empty;
        public string SizeName = string.Empty;
        public string UnitID = string.Empty;
        /// <summary>
        /// 录入数量，负数表示减少
        /// </summary>
        public decimal Qty = 0;

        /// <summary>
        /// 作业单号（波次号），用于查询作业单的新条码
        /// </summary>
        private string ProBillNo = string.Empty;
        /// <summary>
        /// 页面明细，条码先在其中查找
        /// </summary>
        private DataTable dtSource = null;
        /// <summary>
        /// 盘点范围条件，不为空时货品须在范围内
        /// </summary>
        private string MaterialCondition = string.Empty;

        private LabelControl lblBarCode;
        private TextEdit txtBarCode;
        private Label lblMaterialInfo;
        private LabelControl lblQty;
        private TextEdit txtQty;
        private Label lblMessage;
        private SimpleButton BtnOK;
        private SimpleButton BtnCancel;
        #endregion

        #region 构造函数
        /// <param name="proBillNo">作业单号</param>
        /// <param name="source">页面明细（BarCode、MaterialID、SizeID …）</param>
        public FrmWMS_ScanBarCodeQty(string proBillNo, DataTable source)
        {
            InitializeComponent();
            this.ProBillNo = proBillNo;
            this.dtSource = source;
            this.InitControl();
        }

        /// <param name="proBillNo">作业单号</param>
        /// <param name="materialCondition">盘点范围条件</param>
        public FrmWMS_ScanBarCodeQty(string proBillNo, string materialCondition)
        {
            InitializeComponent();
            this.ProBillNo = proBillNo;
            this.MaterialCondition = materialCondition;
            this.InitControl();
        }

        private void InitControl()
        {
            this.Text = "录入条码数量";
            this.lblBarCode.Text = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            this.lblQty.Text = "数量";
            this.lblMaterialInfo.Text = "";
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(F12)";
            this.BtnCancel.Text = FrmWMS_GetRes.GetInfo("btnCancel") + "(Esc)";
            this.txtBarCode.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) { this.SetBarCode(); e.Handled = true; } };
            this.txtQty.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) { this.ConfirmQty(); e.Handled = true; } };
            this.BtnOK.Click += (sender, e) => this.ConfirmQty();
            this.BtnCancel.Click += (sender, e) => this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 条码和数量
        /// <summary>
        /// 查找条码：先在页面明细中找，再查货品资料；一个条码多个货品时选择
        /// </summary>
        private bool SetBarCode()
        {
            // Clearing MaterialID first means a failed lookup leaves it empty, which makes
            // ConfirmQty retry the lookup.
            this.lblMessage.Text = "";
            this.MaterialID = string.Empty;
            string code = this.txtBarCode.Text.Trim();
            // An empty code fails silently, with no message or beep.
            if (code == string.Empty)
            {
                return false;
            }
            DataRow dr = null;
            // Page rows are searched only when the table has a BarCode column, using an ordinal
            // case-insensitive match. All matching rows go to GetRepeateBarCodeMaterialSize, which
            // yields one row or null.
            if (this.dtSource != null && this.dtSource.Columns.Contains("BarCode"))
            {
                dr = WMS_ScanParam.GetRepeateBarCodeMaterialSize(this.dtSource.Rows.Cast<DataRow>()
                    .Where(r => string.Equals(r["BarCode"].ToString(), code, StringComparison.OrdinalIgnoreCase)).ToArray(), 0);
            }
            // Falls back to GetMaterialData for the work bill when the page table is absent, lacks
            // BarCode, or yields no row.
            if (dr == null)
            {
                dr = WMS_ScanParam.GetRepeateBarCodeMaterialSize(WMS_ScanParam.GetMaterialData(this.ProBillNo, 1, code), 0);
            }
            if (dr == null)
            {
                return this.ShowError("[" + code + "]" + FrmWMS_GetRes.GetInfo("IsNotExists"), this.txtBarCode);
            }
            // The range check applies only when MaterialCondition is set; the page-table
            // constructor leaves it empty.
            if (!string.IsNullOrEmpty(this.MaterialCondition) && !WMS_ScanParam.CheckCheckMaterialCondition(dr["MaterialID"].ToString(), this.MaterialCondition))
            {
                return this.ShowError("[" + code + "]不在盘点范围内", this.txtBarCode);
            }
            // MaterialID and SizeID are read directly, so the row must have them; the other
            // columns go through Value because the page table may not.
            this.BarCode = code;
            this.MaterialID = dr["MaterialID"].ToString();
            this.SizeID = dr["SizeID"].ToString();
            this.MaterialCode = Value(dr, "MaterialCode");
            this.MaterialShortName = Value(dr, "MaterialShortName");
            this.SizeName = Value(dr, "SizeName");
            this.UnitID = Value(dr, "UnitID");
            this.lblMaterialInfo.Text = this.MaterialCode + " " + this.MaterialShortName + " " + this.SizeName;
            // Focus moves to the quantity box with its text selected, ready for the next entry.
            this.txtQty.Focus();
            this.txtQty.SelectAll();
            return true;
        }

        /// <summary>
        /// Returns empty when the column is missing; DBNull also becomes empty through ToString.
        /// </summary>
        private static string Value(DataRow dr, string column)
        {
            return dr.Table.Columns.Contains(column) ? dr[column].ToString() : string.Empty;
        }

        /// <summary>
        /// 数量须为非0数字，负数表示减少
        /// </summary>
        private void ConfirmQty()
        {
            // If no material is resolved yet, the current bar-code text is looked up first, and
            // confirming stops if that fails.
            if (this.MaterialID == string.Empty && !this.SetBarCode())
            {
                return;
            }
            decimal qty;
            // "-3" is accepted as a decrease of 3; "0", blank or non-numeric text keeps the dialog
            // open.
            if (!decimal.TryParse(this.txtQty.Text.Trim(), out qty) || qty == 0)
            {
                this.ShowError(this.lblQty.Text + "必须是不为0的数字", this.txtQty);
                return;
            }
            // Qty is set only after validation, just before closing with OK.
            this.Qty = qty;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Always returns false so SetBarCode can return its result directly.
        /// </summary>
        private bool ShowError(string message, TextEdit txt)
        {
            this.lblMessage.Text = message;
            FrmWMS_ScanBase.PlayBeep();
            txt.Focus();
            txt.SelectAll();
            return false;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Both text boxes are passed to HandleKeys along with ConfirmQty; unhandled keys go to
            // base.
            return FrmWMS_DialogHelper.HandleKeys(this, keyData, this.ConfirmQty, this.txtBarCode, this.txtQty) || base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            Font font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblBarCode = new LabelControl();
            this.txtBarCode = new TextEdit();
            this.lblMaterialInfo = new Label();
            this.lblQty = new LabelControl();
            this.txtQty = new TextEdit();
            this.lblMessage = new Label();
            this.BtnOK = new SimpleButton();
            this.BtnCancel = new SimpleButton();
            this.SuspendLayout();
            // lblBarCode
            this.lblBarCode.Appearance.Font = font;
            this.lblBarCode.Appearance.Options.UseFont = true;
            this.lblBarCode.Location = new Point(12, 23);
            // txtBarCode
            this.txtBarCode.Location = new Point(110, 20);
            this.txtBarCode.Properties.Appearance.Font = font;
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Size = new Size(300, 32);
            // lblMaterialInfo
            this.lblMaterialInfo.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblMaterialInfo.Location = new Point(110, 56);
            this.lblMaterialInfo.Size = new Size(300, 22);
            // lblQty
            this.lblQty.Appearance.Font = font;
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Location = new Point(12, 87);
            // txtQty
            this.txtQty.Location = new Point(110, 84);
            this.txtQty.Properties.Appearance.Font = font;
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Size = new Size(150, 32);
            // lblMessage
            this.lblMessage.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblMessage.ForeColor = Color.DarkRed;
            this.lblMessage.Location = new Point(12, 124);
            this.lblMessage.Size = new Size(398, 22);
            // BtnOK
            this.BtnOK.Location = new Point(160, 154);
            this.BtnOK.Size = new Size(120, 32);
            // BtnCancel
            this.BtnCancel.Location = new Point(290, 154);
            this.BtnCancel.Size = new Size(120, 32);
            // FrmWMS_ScanBarCodeQty
            this.ClientSize = new Size(422, 198);
            this.Controls.Add(this.lblBarCode);
            this.Controls.Add(this.txtBarCode);
            this.Controls.Add(this.lblMaterialInfo);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWMS_ScanBarCodeQty";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
