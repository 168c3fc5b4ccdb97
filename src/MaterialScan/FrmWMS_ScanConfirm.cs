/*
 * Modal confirm dialog for the scan pages: the buttons set DialogResult to OK or Cancel, and key
 * handling is passed to FrmWMS_DialogHelper.HandleKeys with an OK action.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 扫描端确认窗口：确定(F12/回车)返回 OK，取消(Esc)返回 Cancel
    /// </summary>
    public class FrmWMS_ScanConfirm : FrmPUB.FrmBase
    {
        #region 参数
        /// <summary>
        /// 0 按钮确认；1 扫描后自动弹出的确认，回车不确认（扫描枪的回车不会误确认），需按F12
        /// </summary>
        private int ConfirmType = 0;

        private Label lblMessage;
        private SimpleButton BtnOK;
        private SimpleButton BtnCancel;
        #endregion

        #region 构造函数
        /// <summary>
        /// Defaults to type 0, where Enter confirms like F12.
        /// </summary>
        public FrmWMS_ScanConfirm(string title, string message) : this(title, message, 0)
        {
        }

        public FrmWMS_ScanConfirm(string title, string message, int type)
        {
            InitializeComponent();
            this.ConfirmType = type;
            this.Text = title;
            this.lblMessage.Text = message;
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(F12)";
            this.BtnCancel.Text = FrmWMS_GetRes.GetInfo("btnCancel") + "(Esc)";
            // Setting DialogResult closes a form shown with ShowDialog and hands that value back
            // to the caller.
            this.BtnOK.Click += (sender, e) => this.DialogResult = DialogResult.OK;
            this.BtnCancel.Click += (sender, e) => this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 按键处理
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // With ConfirmType 0, Enter is rewritten to F12 before the helper sees it, so it
            // confirms; with type 1, Enter passes unchanged. When the helper returns false, normal
            // key processing continues.
            return FrmWMS_DialogHelper.HandleKeys(this, keyData == Keys.Enter && this.ConfirmType == 0 ? Keys.F12 : keyData, () => this.DialogResult = DialogResult.OK) || base.ProcessCmdKey(ref msg, keyData);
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
            this.lblMessage.Font = new Font("微软雅黑", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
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
            // FrmWMS_ScanConfirm
            this.ClientSize = new Size(500, 176);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWMS_ScanConfirm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
