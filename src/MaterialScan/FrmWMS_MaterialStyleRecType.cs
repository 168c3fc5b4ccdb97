/*
 * Offers two receiving modes, storing "0" (mixed box) or "1" (whole box) in SelBoxRecType and
 * closing with OK. Number keys on the top row or the keypad do the same as the buttons. Esc closes
 * with Cancel and leaves SelBoxRecType at its earlier value, "0" by default, so callers must check
 * DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 选择收货方式：0 混箱收货，1 整箱收货（允许整箱收货时）
    /// </summary>
    public class FrmWMS_MaterialStyleRecType : FrmPUB.FrmBase
    {
        #region 参数
        /// <summary>
        /// 选中的收货方式：0 混箱收货，1 整箱收货
        /// </summary>
        public string SelBoxRecType = "0";

        private SimpleButton BtnHxRec;
        private SimpleButton BtnZxRec;
        #endregion

        #region 构造函数
        /// <param name="isCanZXRec">是否允许整箱收货</param>
        public FrmWMS_MaterialStyleRecType(bool isCanZXRec)
        {
            InitializeComponent();
            this.Text = "选择收货方式";
            this.BtnHxRec.Text = "0." + FrmWMS_GetRes.GetInfo("WMS_MaterialRec3");
            this.BtnZxRec.Text = "1." + FrmWMS_GetRes.GetInfo("WMS_MaterialRec2");
            // A disabled button cannot be clicked, and ProcessCmdKey tests the same Enabled flag,
            // so the keyboard follows the same rule.
            this.BtnZxRec.Enabled = isCanZXRec;
            this.BtnHxRec.Click += (sender, e) => this.SelectType("0");
            this.BtnZxRec.Click += (sender, e) => this.SelectType("1");
        }
        #endregion

        #region 选择
        private void SelectType(string type)
        {
            this.SelBoxRecType = type;
            this.DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.D0:
                case Keys.NumPad0:
                    this.SelectType("0");
                    return true;
                case Keys.D1:
                case Keys.NumPad1:
                    if (this.BtnZxRec.Enabled)
                    {
                        this.SelectType("1");
                    }
                    // The key is consumed even when whole-box receiving is off, so pressing 1 then
                    // does nothing.
                    return true;
                case Keys.Escape:
                    this.DialogResult = DialogResult.Cancel;
                    return true;
            }
            // Other keys, such as Enter on a focused button, go on to normal handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.BtnHxRec = new SimpleButton();
            this.BtnZxRec = new SimpleButton();
            this.SuspendLayout();
            // BtnHxRec
            this.BtnHxRec.Appearance.Font = new Font("微软雅黑", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnHxRec.Appearance.Options.UseFont = true;
            this.BtnHxRec.Location = new Point(20, 20);
            this.BtnHxRec.Size = new Size(300, 45);
            // BtnZxRec
            this.BtnZxRec.Appearance.Font = new Font("微软雅黑", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnZxRec.Appearance.Options.UseFont = true;
            this.BtnZxRec.Location = new Point(20, 75);
            this.BtnZxRec.Size = new Size(300, 45);
            // FrmWMS_MaterialStyleRecType
            this.ClientSize = new Size(340, 140);
            this.Controls.Add(this.BtnHxRec);
            this.Controls.Add(this.BtnZxRec);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWMS_MaterialStyleRecType";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
