/*
 * Shows a modal prompt whose type string sets its behaviour. "0" shows red text, "1" adds a Cancel
 * button, and any other type shows OK alone. Enter and F12 return OK. Esc returns Cancel only when
 * Cancel is shown, so any other box always reads as OK however it is closed. TopMost keeps it
 * above the other windows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 扫描端提示框：类型 0 警告（红字），1 询问（确定/取消），9 提示
    /// </summary>
    public class FrmWMS_MessageBox : FrmPUB.FrmBase
    {
        #region 参数
        private Label lblMessage;
        private SimpleButton BtnOK;
        private SimpleButton BtnCancel;
        #endregion

        #region 构造函数
        /// <param name="type">0 警告，1 询问，9 提示</param>
        /// <param name="title">标题</param>
        /// <param name="message">提示信息</param>
        public FrmWMS_MessageBox(string type, string title, string message)
        {
            InitializeComponent();
            this.Text = title;
            this.lblMessage.Text = message;
            // Any type other than "0", including "1" and "9", shows black text.
            this.lblMessage.ForeColor = type == "0" ? Color.DarkRed : Color.Black;
            // 只有询问框有取消按钮
            this.BtnCancel.Visible = type == "1";
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(Enter)";
            this.BtnCancel.Text = FrmWMS_GetRes.GetInfo("btnCancel") + "(Esc)";
            this.BtnOK.Click += (sender, e) => this.DialogResult = DialogResult.OK;
            this.BtnCancel.Click += (sender, e) => this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 按键处理
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // This runs before the focused control sees the key, so Enter returns OK even when
            // Cancel has focus.
            if (keyData == Keys.Enter || keyData == Keys.F12)
            {
                this.DialogResult = DialogResult.OK;
                return true;
            }
            if (keyData == Keys.Escape)
            {
                // A box without Cancel answers Esc with OK, so callers get OK or Cancel and never
                // the default None.
                this.DialogResult = this.BtnCancel.Visible ? DialogResult.Cancel : DialogResult.OK;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.BtnOK = new SimpleButton();
            this.BtnCancel = new SimpleButton();
            this.SuspendLayout();
            // lblMessage
            this.lblMessage.Font = new Font("微软雅黑", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(476, 110);
            // BtnOK
            this.BtnOK.Appearance.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new Point(242, 132);
            this.BtnOK.Size = new Size(120, 32);
            // BtnCancel
            this.BtnCancel.Appearance.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnCancel.Appearance.Options.UseFont = true;
            this.BtnCancel.Location = new Point(368, 132);
            this.BtnCancel.Size = new Size(120, 32);
            // FrmWMS_MessageBox
            this.ClientSize = new Size(500, 176);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWMS_MessageBox";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
