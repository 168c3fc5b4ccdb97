/*
 * Lists mismatched box lines supplied by the caller in a read-only grid, then closes with OK to
 * complete the recheck or Cancel to go back. The caller's DataTable is bound directly, so it must
 * carry the field names given to AddColumns below.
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
    /// 复核箱明细差异提示：列出箱内数量与复核数量不一致的货品，确定(F12)继续完成，取消(Esc)返回
    /// </summary>
    public class FrmWMS_ReCheckBoxDetailDif : FrmPUB.FrmBase
    {
        #region 参数
        private Label lblInfo;
        private GridControl grdDetail;
        private GridView gvDetail;
        private SimpleButton BtnOK;
        private SimpleButton BtnCancel;
        #endregion

        #region 构造函数
        /// <param name="diff">有差异的明细（MaterialCode、MaterialShortName、SizeName、BarCode、Qty、RecQty）</param>
        public FrmWMS_ReCheckBoxDetailDif(DataTable diff)
        {
            InitializeComponent();
            this.Text = "复核差异";
            this.lblInfo.Text = "以下货品箱内数量与复核数量不一致，是否确认完成复核？";
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(F12)";
            this.BtnCancel.Text = FrmWMS_GetRes.GetInfo("btnCancel") + "(Esc)";
            // Editing is off; the user only reviews the differences.
            this.gvDetail.OptionsBehavior.Editable = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.grdDetail.DataSource = diff;
            this.gvDetail.BestFitColumns();

            this.BtnOK.Click += (sender, e) => this.DialogResult = DialogResult.OK;
            this.BtnCancel.Click += (sender, e) => this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 按键处理
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // HandleKeys receives a callback that sets OK; unhandled keys go to base.
            return FrmWMS_DialogHelper.HandleKeys(this, keyData, () => this.DialogResult = DialogResult.OK) || base.ProcessCmdKey(ref msg, keyData);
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
            this.lblInfo.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = Color.DarkRed;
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
            FrmWMS_DialogHelper.AddColumns(this.gvDetail, "MaterialCode", "货号", "MaterialShortName", "品名", "SizeName", "尺码", "BarCode", "条码", "Qty", "箱内数量", "RecQty", "复核数量");
            // BtnOK
            this.BtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnOK.Location = new Point(358, 300);
            this.BtnOK.Size = new Size(120, 32);
            // BtnCancel
            this.BtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnCancel.Location = new Point(488, 300);
            this.BtnCancel.Size = new Size(120, 32);
            // FrmWMS_ReCheckBoxDetailDif
            this.ClientSize = new Size(620, 344);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.grdDetail);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.Name = "FrmWMS_ReCheckBoxDetailDif";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
