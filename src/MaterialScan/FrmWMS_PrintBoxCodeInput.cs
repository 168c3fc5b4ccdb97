/*
 * Modal dialog that collects a warehouse and a box count for box-code generation and hands them
 * back through the public StockID and BoxCount fields. Both constructors bind the warehouse lookup
 * and then call InitControl, which wires the handlers, loads the company's box-prefix table and
 * shows the prefix for the preselected warehouse. Closing either lookup finds its selected ID in
 * that table and shows the matching prefix code. OK validates the input and asks for confirmation
 * before setting DialogResult.OK, and F12 and Esc mirror the two buttons.
 */
using System;
using System.Data;
using System.Windows.Forms;
using HK.Controls;
using CommonCls;
using FrmPUB;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_PrintBoxCodeInput : FrmBase
    {
        /// <summary>
        /// Box-prefix rows for the current company, loaded once in InitControl and filtered by the
        /// two lookup-close handlers.
        /// </summary>
        private DataTable dtBoxPrefix;
        /// <summary>
        /// Both result fields are assigned in BtnOK_Click before the count range check, so callers
        /// should read them only after DialogResult.OK.
        /// </summary>
        public string StockID = string.Empty;
        public int BoxCount = 0;
        public FrmWMS_PrintBoxCodeInput()
        {
            InitializeComponent();
            FrmWMSPublic.BindStock(plu_StockID);
            InitControl();
        }

        public FrmWMS_PrintBoxCodeInput(string moduleCode)
        {
            InitializeComponent();

            // The "SDInvRec_PrintBoxCode" module gets a filtered warehouse list that drops stock
            // code 'OOSS' and storer warehouses; any other module code uses the default binding.
            if (moduleCode == "SDInvRec_PrintBoxCode")
            {
                string filterStr = "StockCode <> 'OOSS' and IsStorer <> 1  ";
                HKControlBind.BindStock(plu_StockID, null, null, filterStr, false, "0", plu_LookUpOpen, plu_LookUpRefresh, plu_LookUpOpenBase, true);
            }
            else
            {
                FrmWMSPublic.BindStock(plu_StockID);
            }

            InitControl();
        }
        //供应商自动抓取  
        private void plu_VendCust_LookUpClose(object sender, LookUpEventArgs e)
        {
            if (!FrmWMS_Base.isNull(this.dtBoxPrefix))
            {
                string vendCustID = plu_VendCust.IDValue;
                // If several rows match, the first row's prefix is used; if none match, the label
                // keeps its previous text, "00" from the designer.
                DataRow[] drs = dtBoxPrefix.Select(" VendCustID = '" + EscapeFilterValue(vendCustID) + "'");
                if (drs != null && drs.Length>0)
                {
                    string prefixCode = drs[0]["BoxPrefixCode"].ToString();
                    lbl_VendCustCode.Text = prefixCode;

                }
            }
        }
        //仓库自动抓取  
        private void plu_StockID_LookUpClose(object sender, LookUpEventArgs e)
        {
            if (!FrmWMS_Base.isNull(this.dtBoxPrefix))
            {
                // This local shadows the public StockID field, so looking up a prefix never
                // changes the returned warehouse.
                string StockID = plu_StockID.IDValue;
                DataRow[] drs = dtBoxPrefix.Select(" StockID = '" + EscapeFilterValue(StockID) + "'");
                if (drs != null && drs.Length > 0)
                {
                    string prefixCode = drs[0]["BoxPrefixCode"].ToString();
                    lbl_StockCode.Text = prefixCode;
                    
                }
            }
        }

        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so that a value containing ' stays inside the quoted literal
            // of a DataTable filter or SQL string; null is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }
        
        private void InitControl()
        {
            this.plu_StockID.LookUpClose += plu_StockID_LookUpClose;
            this.plu_VendCust.LookUpClose += new HK.Controls.LookUpControl.UCLookUpBase.LookUpClosed(plu_VendCust_LookUpClose);
            // Preselects the warehouse held in WMS_ScanParam; the direct handler call below
            // depends on this running first.
            plu_StockID.IDValue = WMS_ScanParam.StockID;
            plu_StockID.CodeValue = WMS_ScanParam.StockCode;
            plu_StockID.NameValue = WMS_ScanParam.StockName;


            this.dtBoxPrefix = FacPUB.Wordbook.ExecutQuery("SELECT BoxPrefixCode, BoxPrefixType, StockID, VendCustID FROM   Wms_Bas_BoxPrefix WHERE  CompanyID = '" + EscapeFilterValue(FacPUB.SysParam.Company) + "'");
            // Called with null arguments to fill the prefix label for the preselected warehouse,
            // so it must come after both the preselection and the table load.
            plu_StockID_LookUpClose(null, null);
            CommonCls.HKControlSet.SetMaskProperty(txtBoxCount, 0, 1, 0);

            this.BtnOK.Click += new EventHandler(this.BtnOK_Click);
            this.BtnCancel.Click += new EventHandler(this.BtnCancel_Click);
            this.txtBoxCount.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
            // KeyPreview lets Form_KeyDown see F12 and Esc even while an editor has focus.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.Form_KeyDown);
            this.txtBoxCount.Text = "10";
            // The resource texts replace the designer captions at runtime.
            this.Text = FrmWMS_GetRes.GetInfo("wmsPrintLabelBox11");
            this.labelControl1.Text = FrmWMS_GetRes.GetInfo("wmsPrintLabelBox6");
            this.labelControl2.Text = FrmWMS_GetRes.GetInfo("wmsPrintLabelBox4");
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("wmsPrintLabelBox9") + "(F12)";
            this.BtnCancel.Text = FrmWMS_GetRes.GetInfo("wmsPrintLabelBox10") + "(Esc)";
            this.labelControl3.Text = FrmWMS_GetRes.GetInfo("wmsPrintLabelBox5");
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.plu_StockID.IDValue.Trim()))
            {
                HKMessageBox.Show(this.labelControl1.Text + HKMsgInfo.GetResString(HKTipInfo.NoInput));
                this.plu_StockID.NameTextEdit.Focus();
            }
            else if (string.IsNullOrEmpty(this.txtBoxCount.Text.Trim()))
            {
                HKMessageBox.Show(this.labelControl2.Text + HKMsgInfo.GetResString(HKTipInfo.NoInput));
                this.txtBoxCount.Focus();
            }
            else
            {
                this.StockID = this.plu_StockID.IDValue.Trim();
                // Convert.ToInt32 throws when the text is not an integer or lies outside the Int32
                // range.
                this.BoxCount = Convert.ToInt32(this.txtBoxCount.Text.Trim());
                // Only counts from 1 to 10000 get through, so 0 and 10001 each show a message,
                // while the default 10 goes on to the confirmation.
                if (this.BoxCount <= 0)
                {
                    HKMessageBox.Show(FrmWMS_GetRes.GetInfo("wmsPrintLabelBox8"));
                } 
                else if (this.BoxCount > 10000)
                {
                    HKMessageBox.Show(FrmWMS_GetRes.GetInfo("wmsPrintLabelBox7"));
                }
                else
                {
                    FrmWMS_ScanBase.PlayBeep();
                    // Answering No leaves the dialog open with DialogResult unchanged.
                    if (HKMessageBox.Show(FrmWMS_GetRes.GetInfo("wmsPrintLabelBox1"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        protected virtual void Form_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // F12 runs the same validation as clicking OK.
                case Keys.F12: this.BtnOK_Click(this.BtnOK, e); break;
                // Close on a modal dialog leaves DialogResult as Cancel, which matches the Cancel
                // button.
                case Keys.Escape: this.Close(); break;
                default: break;
            }
        }
    }
}
