/*
 * Reprints or previews the outbound handover sheet for a wave number and source bill numbers
 * prefilled by the caller and editable in the dialog. The print and preview buttons and the F12
 * and F10 keys all call Print with 1 or 2. Print checks that both fields are non-blank and then
 * sends report "WMS_MaterialOutTran" to WMS_PrintData.SendPrintData with its parameters. The
 * dialog stays open after printing; Esc or the exit button closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 补打出库交接单：按波次号和来源单号（多个用逗号分隔）打印或预览
    /// </summary>
    public class FrmWMS_PrintOutTran : FrmPUB.FrmBase
    {
        #region 参数
        private LabelControl lblProjectNo;
        private TextEdit txtProjectNo;
        private LabelControl lblSourceBillNo;
        private TextEdit txtSourceBillNo;
        private SimpleButton BtnPrint;
        private SimpleButton BtnPreview;
        private SimpleButton BtnExit;
        #endregion

        #region 构造函数
        /// <param name="proBillNo">波次号</param>
        /// <param name="sourceBillNo">来源单号</param>
        public FrmWMS_PrintOutTran(string proBillNo, string sourceBillNo)
        {
            InitializeComponent();
            this.Text = "打印出库交接单";
            this.lblProjectNo.Text = "波次号";
            this.lblSourceBillNo.Text = "来源单号";
            this.txtProjectNo.Text = proBillNo;
            this.txtSourceBillNo.Text = sourceBillNo;
            this.BtnPrint.Text = FrmWMS_GetRes.GetInfo("PrintLabel4") + "(F12)";
            this.BtnPreview.Text = "预览(F10)";
            this.BtnExit.Text = FrmWMS_GetRes.GetInfo("btnExit") + "(Esc)";
            this.BtnPrint.Click += (sender, e) => this.Print(1);
            this.BtnPreview.Click += (sender, e) => this.Print(2);
            this.BtnExit.Click += (sender, e) => this.Close();
        }
        #endregion

        #region 打印
        /// <summary>
        /// 打印出库交接单
        /// </summary>
        /// <param name="type">1 直接打印，2 预览</param>
        private void Print(int type)
        {
            // Whitespace-only text counts as empty; nothing is sent.
            if (this.txtProjectNo.Text.Trim() == string.Empty || this.txtSourceBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", "请输入波次号和来源单号");
                return;
            }
            try
            {
                // Parameter order is company, current stock, wave, source bills. The stock comes
                // from WMS_ScanParam.StockID rather than the caller, and comma-separated bill
                // numbers go as one string.
                WMS_PrintData.SendPrintData("WMS_MaterialOutTran", type, new string[] { FacPUB.SysParam.Company, WMS_ScanParam.StockID, this.txtProjectNo.Text.Trim(), this.txtSourceBillNo.Text.Trim() });
            }
            catch (Exception ex)
            {
                // A failure is reported but the dialog stays open, so the user can retry.
                WMS_ScanParam.ShowAndPlayAsterisk("", "打印失败: " + ex.Message);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks the key handled so it does not reach the focused text box;
            // other keys fall through to base.
            switch (keyData)
            {
                case Keys.F12:
                    this.Print(1);
                    return true;
                case Keys.F10:
                    this.Print(2);
                    return true;
                case Keys.Escape:
                    this.Close();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// One Font instance is shared by both labels and both text boxes.
        /// </summary>
        private void InitializeComponent()
        {
            Font font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo = new LabelControl();
            this.txtProjectNo = new TextEdit();
            this.lblSourceBillNo = new LabelControl();
            this.txtSourceBillNo = new TextEdit();
            this.BtnPrint = new SimpleButton();
            this.BtnPreview = new SimpleButton();
            this.BtnExit = new SimpleButton();
            this.SuspendLayout();
            // lblProjectNo
            this.lblProjectNo.Appearance.Font = font;
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new Point(12, 23);
            // txtProjectNo
            this.txtProjectNo.Location = new Point(110, 20);
            this.txtProjectNo.Properties.Appearance.Font = font;
            this.txtProjectNo.Properties.Appearance.Options.UseFont = true;
            this.txtProjectNo.Size = new Size(380, 32);
            // lblSourceBillNo
            this.lblSourceBillNo.Appearance.Font = font;
            this.lblSourceBillNo.Appearance.Options.UseFont = true;
            this.lblSourceBillNo.Location = new Point(12, 63);
            // txtSourceBillNo
            this.txtSourceBillNo.Location = new Point(110, 60);
            this.txtSourceBillNo.Properties.Appearance.Font = font;
            this.txtSourceBillNo.Properties.Appearance.Options.UseFont = true;
            this.txtSourceBillNo.Size = new Size(380, 32);
            // BtnPrint
            this.BtnPrint.Location = new Point(110, 104);
            this.BtnPrint.Size = new Size(120, 32);
            // BtnPreview
            this.BtnPreview.Location = new Point(240, 104);
            this.BtnPreview.Size = new Size(120, 32);
            // BtnExit
            this.BtnExit.Location = new Point(370, 104);
            this.BtnExit.Size = new Size(120, 32);
            // FrmWMS_PrintOutTran
            this.ClientSize = new Size(502, 148);
            this.Controls.Add(this.lblProjectNo);
            this.Controls.Add(this.txtProjectNo);
            this.Controls.Add(this.lblSourceBillNo);
            this.Controls.Add(this.txtSourceBillNo);
            this.Controls.Add(this.BtnPrint);
            this.Controls.Add(this.BtnPreview);
            this.Controls.Add(this.BtnExit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWMS_PrintOutTran";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
