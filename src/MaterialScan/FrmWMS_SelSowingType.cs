/*
 * Modal picker for the sowing type. A button or the 1 or 2 key (main row or numpad) stores 1 or 2
 * in SowingType and closes with OK. Esc closes with Cancel and leaves SowingType at 0, so callers
 * should check DialogResult before reading it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 选择播种方式：1 按货品播种，2 播种上架（按储位）
    /// </summary>
    public class FrmWMS_SelSowingType : FrmPUB.FrmBase
    {
        #region 参数
        /// <summary>
        /// 选中的播种方式：1 按货品播种，2 播种上架
        /// </summary>
        public int SowingType = 0;

        private SimpleButton BtnType1;
        private SimpleButton BtnType2;
        #endregion

        #region 构造函数
        public FrmWMS_SelSowingType()
        {
            InitializeComponent();
            this.Text = "选择播种方式";
            this.BtnType1.Text = "1.按货品播种";
            this.BtnType2.Text = "2.播种上架";
            this.BtnType1.Click += (sender, e) => this.SelectType(1);
            this.BtnType2.Click += (sender, e) => this.SelectType(2);
        }
        #endregion

        #region 选择
        private void SelectType(int type)
        {
            // SowingType is set before DialogResult, so it already holds the choice when
            // ShowDialog returns to the caller.
            this.SowingType = type;
            this.DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifier keys, so Shift + 1 matches no case and goes to base
            // processing instead of choosing type 1.
            switch (keyData)
            {
                case Keys.D1:
                case Keys.NumPad1:
                    this.SelectType(1);
                    return true;
                case Keys.D2:
                case Keys.NumPad2:
                    this.SelectType(2);
                    return true;
                case Keys.Escape:
                    this.DialogResult = DialogResult.Cancel;
                    return true;
            }
            // Keys other than 1, 2 and Esc keep their normal handling, such as Tab between the
            // buttons.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.BtnType1 = new SimpleButton();
            this.BtnType2 = new SimpleButton();
            this.SuspendLayout();
            // BtnType1
            this.BtnType1.Appearance.Font = new Font("微软雅黑", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnType1.Appearance.Options.UseFont = true;
            this.BtnType1.Location = new Point(20, 20);
            this.BtnType1.Size = new Size(300, 45);
            // BtnType2
            this.BtnType2.Appearance.Font = new Font("微软雅黑", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnType2.Appearance.Options.UseFont = true;
            this.BtnType2.Location = new Point(20, 75);
            this.BtnType2.Size = new Size(300, 45);
            // FrmWMS_SelSowingType
            this.ClientSize = new Size(340, 140);
            this.Controls.Add(this.BtnType1);
            this.Controls.Add(this.BtnType2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWMS_SelSowingType";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
