/*
 * Asks for a positive quantity, with the title, caption and default text set by the caller. OK,
 * F12 and Enter all run ConfirmQty. It either stores the parsed value in SelBoxUnitQty and closes
 * with OK, or shows an error, beeps and reselects the text. Esc closes with Cancel and leaves
 * SelBoxUnitQty at 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 录入数量（整箱收货的每箱数量，或页面的手工数量），确定返回 SelBoxUnitQty
    /// </summary>
    public class FrmWMS_MaterialStyleRecUnitQty : FrmPUB.FrmBase
    {
        #region 参数
        /// <summary>
        /// 录入的数量（大于0）
        /// </summary>
        public decimal SelBoxUnitQty { get; private set; }

        private LabelControl lblQty;
        private TextEdit txtQty;
        private Label lblMessage;
        private SimpleButton BtnOK;
        private SimpleButton BtnCancel;
        #endregion

        #region 构造函数
        /// <summary>
        /// Defaults to the whole-box quantity prompt with an empty starting value.
        /// </summary>
        public FrmWMS_MaterialStyleRecUnitQty() : this("整箱数量", "每箱数量", "")
        {
        }

        /// <param name="title">窗口标题</param>
        /// <param name="caption">数量标签</param>
        /// <param name="defaultValue">默认数量</param>
        public FrmWMS_MaterialStyleRecUnitQty(string title, string caption, string defaultValue)
        {
            InitializeComponent();
            this.Text = title;
            this.lblQty.Text = caption;
            this.txtQty.Text = defaultValue;
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(F12)";
            this.BtnCancel.Text = FrmWMS_GetRes.GetInfo("btnCancel") + "(Esc)";
            this.BtnOK.Click += (sender, e) => this.ConfirmQty();
            this.BtnCancel.Click += (sender, e) => this.DialogResult = DialogResult.Cancel;
            // Focus is set once the form is shown, when the box can take it. Selecting all lets
            // typing replace the default.
            this.Shown += (sender, e) => { this.txtQty.Focus(); this.txtQty.SelectAll(); };
        }
        #endregion

        #region 确认
        /// <summary>
        /// 数量须为大于0的数字
        /// </summary>
        private void ConfirmQty()
        {
            decimal qty;
            // Parsing uses the current culture. For example, "12" gives 12, while "0", "-3", "abc"
            // or blank keep the dialog open.
            if (!decimal.TryParse(this.txtQty.Text.Trim(), out qty) || qty <= 0)
            {
                // The message is built from the caption, so it names the quantity being asked for.
                this.lblMessage.Text = this.lblQty.Text + "必须是大于0的数字";
                FrmWMS_ScanBase.PlayBeep();
                this.txtQty.Focus();
                this.txtQty.SelectAll();
                return;
            }
            this.SelBoxUnitQty = qty;
            this.DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is turned into F12 so it confirms the same way. No input boxes are passed, so
            // F7 and F8 are not handled. The base handler still gets the original key.
            return FrmWMS_DialogHelper.HandleKeys(this, keyData == Keys.Enter ? Keys.F12 : keyData, this.ConfirmQty) || base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.lblQty = new LabelControl();
            this.txtQty = new TextEdit();
            this.lblMessage = new Label();
            this.BtnOK = new SimpleButton();
            this.BtnCancel = new SimpleButton();
            this.SuspendLayout();
            // lblQty
            this.lblQty.Appearance.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Location = new Point(12, 23);
            // txtQty
            this.txtQty.Location = new Point(130, 20);
            this.txtQty.Properties.Appearance.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Properties.Appearance.Options.UseFont = true;
            this.txtQty.Size = new Size(200, 32);
            // lblMessage
            this.lblMessage.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblMessage.ForeColor = Color.DarkRed;
            this.lblMessage.Location = new Point(12, 60);
            this.lblMessage.Size = new Size(330, 22);
            // BtnOK
            this.BtnOK.Location = new Point(92, 90);
            this.BtnOK.Size = new Size(120, 32);
            // BtnCancel
            this.BtnCancel.Location = new Point(222, 90);
            this.BtnCancel.Size = new Size(120, 32);
            // FrmWMS_MaterialStyleRecUnitQty
            this.ClientSize = new Size(354, 134);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWMS_MaterialStyleRecUnitQty";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
