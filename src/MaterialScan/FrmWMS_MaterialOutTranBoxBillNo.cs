/*
 * A single-grid maintenance form for records keyed by a wave bill number, with an allow-used flag
 * and a modification time, built on FrmSingleGrid and its ObjSingle data object. The constructor
 * binds the left-panel editors to the master edit view and applies captions, then tunes the
 * editors. CheckData and BeforeCheckData reject empty, over-long or repeated wave bill numbers,
 * and InitFieldValue fills defaults into a new row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using CommonCls;
using FrmPUB;
using FacPUB;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialOutTranBoxBillNo : FrmPUB.FrmSingleGrid
    {
        #region 控件声明
        private DevExpress.XtraEditors.CheckEdit chkAllowUsed;
        private DevExpress.XtraEditors.DateEdit dteModifyDTM;
        private DevExpress.XtraEditors.TextEdit txtWaveBillNo;
        private System.Windows.Forms.Label lbl_ModifyDTM;
        private System.Windows.Forms.Label lbl_WaveBillNo;
        private System.Windows.Forms.Label lbl_AllowUsed;
        #endregion


        public FrmWMS_MaterialOutTranBoxBillNo() : base("WMS_OutTranBoxBillNo")
        {
            // InitializeComponent must run first, because the binding and caption calls below are
            // given the pnlLeft editors it creates.
            InitializeComponent();

            this.ControlBindField(this.pnlLeft, ObjSingle.MastEditView, true);
            this.SetControlLanguage(pnlLeft, ObjSingle.FieldInfoTable);
            this.needBtnEdit = false;
            this.CtlOperateBtns(true); 
            initCtrlProperties();
        }

        #region 相关方法

        protected override void CtlEditControls(bool EnableState)
        {
            // Only acts when the state actually changes. Each editor's ReadOnly is set to
            // EnableState itself, so passing true makes the wave bill number and the checkbox
            // read-only.
            if (this.editControlState != EnableState)
            {
                this.editControlState = EnableState;
                this.txtWaveBillNo.Properties.ReadOnly = EnableState;
                this.chkAllowUsed.Properties.ReadOnly = EnableState;
            }
        }
        protected override void CtlOperateBtns(bool EnableState)
        {
            base.CtlOperateBtns(EnableState);
        }
        protected override void BtnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A click that arrives while the delete button is disabled stops here and never
            // reaches the base delete.
            if (!this.BtnDelete.Enabled)
                return;

            base.BtnDelete_ItemClick(sender, e);
        }
        protected override bool BeforeCheckData()
        {
            if (!base.BeforeCheckData())
            {
                return false;
            }
            //检查数据的唯一性
            ObjSingle.ManagerPoint.EndCurrentEdit();

            // A result of "0" is treated as a repeated WaveBillNo for the current company. The
            // user is told, focus returns to the field and the save stops.
            if (CommonCls.Common.CheckBaseRepeatField(FacPUB.SysParam.Company,ObjSingle.InfoTable, ObjSingle.CurrentRow, "WaveBillNo", ObjSingle.TableState, 0) == "0")
            {
                HKMessageBox.Show(FrmGetRes.GetInfo("ckNameExist"), FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtWaveBillNo.Focus();
                return false;
            }
            return true;
        }


        private void initCtrlProperties()
        {
            // The length check in CheckData reads this same 40-character limit.
            txtWaveBillNo.Properties.MaxLength = 40;

            // The modify time is display-only: read-only, greyed, with its drop-down button
            // hidden. Its value comes from InitFieldValue.
            dteModifyDTM.Properties.ReadOnly = true;
            dteModifyDTM.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            dteModifyDTM.Properties.Buttons[0].Visible = false;
            // Display, edit and mask share one pattern, so the text looks the same whether or not
            // the field has focus.
            dteModifyDTM.Properties.DisplayFormat.FormatString = CommonCls.Common.FullDateTimePattern;
            dteModifyDTM.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dteModifyDTM.Properties.EditFormat.FormatString = CommonCls.Common.FullDateTimePattern;
            dteModifyDTM.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dteModifyDTM.Properties.Mask.EditMask = CommonCls.Common.FullDateTimePattern;



            this.pnlBottom.AutoScroll = true;
        }

        protected override bool CheckData()
        {
            // Trim makes a whitespace-only entry count as empty.
            if (this.txtWaveBillNo.Text.Trim() == string.Empty)
            {
                CommonCls.HKMessageBox.Show(FrmPUB.FrmGetRes.GetInfo("WaveBillNoCannotBeNull"), FrmPUB.FrmGetRes.GetInfo("formBaseTitle1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.txtWaveBillNo.Focus();
                return false;
            }
            //长度校验
            if (FacPUB.FacPublic.StringLenCheck(this.lbl_WaveBillNo.Text, this.txtWaveBillNo.Text, this.txtWaveBillNo.Properties.MaxLength))
            {
                this.txtWaveBillNo.Focus();
                return false;
            }
            return true;
        }

        protected override void InitFieldValue()
        {
            // Without a current row nothing is written. A new row starts with an empty wave bill
            // number, so CheckData blocks saving until one is entered.
            if (this.ObjSingle != null && this.ObjSingle.CurrentRow !=null)
            {
                this.ObjSingle.CurrentRow["WaveBillNo"] = string.Empty;
                this.ObjSingle.CurrentRow["AllowUsed"] = true;
                this.ObjSingle.CurrentRow["ModifyDTM"] = DateTime.Now; 
            }
        }

        #endregion
    }
}
