/*
 * Handles box-by-box handover from the scan field. On the first Enter in a handover, the
 * "WMS_BoxTran" operation is called with the box code and handover type; it returns a header
 * table, kept in dtExchange, and the box list, kept in dtM, which the grid shows. Later scans only
 * tick matching rows in dtM through the IsOut column, stored as "1" or "0" to match the grid's
 * check editor. F9 or OK sends the ticked rows, the header fields, the receiver and the express
 * choice back to the same operation, and on success clears all state for the next handover.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraGrid.Views.Base;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialBoxTran : FrmWMS_ScanBase
    {
        /// <summary>
        /// Server operation wrapper, created in InitControl and used for both the box-list load and
        /// the final submit.
        /// </summary>
        FacBillExpand.FacExpandBase objExpandBase;
        /// <summary>
        /// Box list of the current handover, bound to grdDetail; the isNull check on it decides
        /// whether a scan loads a new list or only marks a box.
        /// </summary>
        DataTable dtM = new DataTable();
        /// <summary>
        /// Header table from the load call; its first row supplies ObjectValue, ObjectCode and
        /// ExchangeObject at confirm time.
        /// </summary>
        DataTable dtExchange = new DataTable();
        /// <summary>
        /// Last scanned code, untrimmed, that CheckData compares against each BoxCode.
        /// </summary>
        string boxCode = "";

        /// <summary>
        /// 缺席构造函数
        /// </summary> 
        public FrmWMS_MaterialBoxTran()
        {
            // InitControl uses controls created here, so it must run after InitializeComponent.
            InitializeComponent();
            InitControl();
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        protected override void InitControl()
        {
            #region 设置下拉列表        

            //物流公司
            string _s = @"
                           SELECT a.VendCustID, a.VendCustCode, ShortName VendCustName
                           FROM   Bas_InterCompany a
                                  INNER JOIN Bas_InterCompanyParam b
                                    ON a.VendCustID = b.VendCustID
                           WHERE  b.CompanyID = '{0}' AND ( b.VendProperty LIKE '%4%' ) ";

            // The company ID is formatted into the SQL, and only partners whose VendProperty
            // contains '4' are listed in the express lookup.
            string sql = string.Format(_s, FacPUB.SysParam.Company);
            DataTable dt = FacPUB.Wordbook.ExecutQuery(sql);
            CommonCls.FrmPublic.SetLookUpEdit(dt, "", this.gluExpress, "VendCustName", "VendCustID", "VendCustName", false, this.lblExpress.Text, "100");
            this.txtBoxCode.Focus();

            #endregion
            objExpandBase = new FacBillExpand.FacExpandBase("WMS_MaterialOutTran", "WMS_MaterialOutTran", "LgcWMS");
            this.txtBoxCode.KeyPress += new KeyPressEventHandler(txtBoxCode_KeyPress);
            this.ActiveControl = this.txtBoxCode;

            // Applies only when the grid has a Qty column; the designer defines only BoxCode and
            // IsOut.
            if (gvDetail.Columns["Qty"] != null)
            {
                gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            FrmWMS_Base.SetDefaultGridViewOption(this.gvDetail);
            txtPers.Text = FacPUB.SysParam.WmsPersonnelName;
            // Column 0 is BoxCode and column 1 is IsOut, by the designer's order; every row holds
            // "0" or "1" in IsOut, so the Count summary counts all rows, not only ticked ones.
            gvDetail.Columns[0].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            gvDetail.Columns[0].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");
            gvDetail.Columns[1].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            gvDetail.Columns[1].SummaryItem.DisplayFormat = "{0:n0}";

            // Preselects the express company used in this operator's most recent handover for this
            // stock and personnel, ordered by ModifyDTM.
            DataTable dtCheck = FacPUB.Wordbook.ExecutQuery(string.Format("SELECT top 1 ExpressID FROM Wms_MaterialOutTranBoxMaster WHERE CompanyID = '{0}'" + "AND StockID = '{1}' AND Operator = '{2}'" + "AND PersonnelID = '{3}' ORDER BY ModifyDTM DESC",
                                               FacPUB.SysParam.Company, FacPUB.SysParam.WmsStockID, FacPUB.SysParam.UserID, FacPUB.SysParam.PersonnelID));
            if (!isNull(dtCheck))
            {
                gluExpress.EditValue = dtCheck.Rows[0]["ExpressID"].ToString();
            }

            // Defaults to the second handover type; the selected index is what reaches the server
            // as pickType.
            rdgPickType.SelectedIndex = 1;
        }
         
        /// <summary>
        /// 箱号事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void txtBoxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter, as sent by a scanner or keyboard, triggers processing.
            if (e.KeyChar == '\r')
            {
                // Index as a string, "0" or "1", or "-1" when nothing is selected.
                string pickType = rdgPickType.SelectedIndex.ToString();
                lblMessageBox.Text = "";
                if (string.IsNullOrEmpty(txtBoxCode.Text.Trim()))
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.TIP_IS_EMPTY));
                    txtBoxCode.Focus();
                }
                else
                {
                    boxCode = txtBoxCode.Text;
                    // A later scan never queries the server, so a box outside the loaded list is
                    // reported as not found until ClearTextValue resets the handover.
                    if (isNull(dtM))
                    {
                        DataSet ds = objExpandBase.ExecEspecialOperate2("WMS_BoxTran", new string[] { FacPUB.SysParam.Company, FacPUB.SysParam.WmsStockID, SF(txtBoxCode.Text), pickType });
                        //判断是否符合交接条件

                        if (!isNull(ds))
                        {
                            // A first cell of "-1" means the box was rejected, and column 1
                            // carries the reason to show.
                            if (ds.Tables[0].Rows[0][0].ToString() == "-1")
                            {
                                CommonCls.HKMessageBox.Show(ds.Tables[0].Rows[0][1].ToString(), "操作提示");
                                txtBoxCode.Focus();
                                this.txtBoxCode.SelectAll();
                                return;
                            }
                            else
                            {
                                // Table 0 is the handover header and table 1 the list of boxes
                                // belonging to it.
                                txtExchangeObject.Text = ds.Tables[0].Rows[0]["ExchangeObject"].ToString();
                                dtExchange = ds.Tables[0];
                                dtM = ds.Tables[1];
                                CheckData(dtM);
                            }
                        }
                        else
                        {
                            CommonCls.HKMessageBox.Show("当前箱号无交接数据", "操作提示");
                            txtBoxCode.Focus();
                            this.txtBoxCode.SelectAll();
                            return;
                        }
                    }
                    else
                    {
                        CheckData(dtM);
                    }
                    // The field is cleared after any CheckData outcome, including its warnings, so
                    // the next scan starts empty.
                    txtBoxCode.Text = "";
                    this.txtBoxCode.Focus();
                    this.SetStatusText();
                    PlayBeep();
                }
            }
        }

        /// <summary>
        /// 是否在交接列表中
        /// </summary>
        /// <param name="dtM"></param>
        private void CheckData(DataTable dtM)
        {
            // The first call after a load has no IsOut column yet, so it adds one and ticks only
            // the scanned box; for boxes A, B and C with B scanned, the flags become "0", "1",
            // "0".
            if (!dtM.Columns.Contains("IsOut"))
            {
                dtM.Columns.Add("IsOut");
                foreach (DataRow Ro in dtM.Rows)
                {
                    Ro["IsOut"] = "0";
                    if (Ro["BoxCode"].ToString() == boxCode) { Ro["IsOut"] = "1"; }
                }
            }
            else
            {
                // Single quotes are doubled so a code containing one cannot break the Select
                // filter expression.
                DataRow[] findR = dtM.Select("BoxCode = '" + boxCode.Replace("'", "''") + "'");
                if (findR.Length > 0)
                {
                    LocateBoxCode(txtBoxCode.Text.Trim());
                    // A box that is already ticked only gets a warning, and its row is left
                    // unchanged.
                    if (findR[0]["IsOut"].ToString() == "1")
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text+"["+txtBoxCode.Text.Trim()+"]"+FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran2"));
                    }
                    else
                    {
                        // The column was added without a type, so it is a string column and the 1
                        // is stored as "1".
                        findR[0]["IsOut"] = 1;
                        findR[0].EndEdit();
                    }
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblBoxCode.Text + HKMsgInfo.GetResString(HKTipInfo.TIP_NO_THIS_REC) + "或者不属于当前交接对象");
                }
            }
            // Rebinding on every scan makes the grid show the newly added IsOut column and the
            // changed flags.
            grdDetail.DataSource = dtM;
            LocateBoxCode(txtBoxCode.Text.Trim());
        }

        /// <summary>
        /// 定位列表位置
        /// </summary>
        /// <param name="_BoxCode"></param>
        private void LocateBoxCode(string _BoxCode)
        {
            // Uses the position in dtM.DefaultView as the grid row handle and stops at the first
            // match.
            for (int i = 0; i < dtM.DefaultView.Count; i++)
            {
                if (dtM.DefaultView[i]["BoxCode"].ToString() == _BoxCode)
                {
                    gvDetail.FocusedRowHandle = i;
                    gvDetail.SelectRow(i);
                    break;
                }
            }
        }

        #region 重写：父窗体/工具栏按钮事件
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Base key handling runs first; then F2, F4 and F9 add this form's shortcuts.
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F2:
                    this.txtBoxCode.Focus();
                    this.txtBoxCode.SelectAll();
                    break;
                case Keys.F4:
                    this.txtTransPers.Focus();
                    this.txtTransPers.SelectAll();
                    break;
                case Keys.F9:
                    // F9 goes through the same enabled and visible checks that a click would need.
                    if (BtnOK.Enabled && BtnOK.Visible) { BtnOK_Click(this.BtnOK, e); }
                    break;
            }
        }

        /// <summary>
        /// 出库确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            if (grdDetail.DataSource != null)
            {
                if (isNull(dtExchange)) { return; }
                if (isNull(dtM)) { return; }
                DataSet dtDetail = new DataSet();
                // The filter is applied to a copy so the bound grid keeps showing every box; with
                // three boxes and two ticked, the detail table sent holds two rows.
                DataTable dtE = dtM.Copy();
                dtE.DefaultView.RowFilter = "IsOut = '1'";
                if (dtE.DefaultView.Count > 0)
                {
                    dtE = dtE.DefaultView.ToTable();
                    dtDetail.Tables.Add(dtE);
                }
                else
                {
                    CommonCls.HKMessageBox.Show("无按箱交接的数据", "操作提示");
                    return;
                }

                // Submitting requires an express choice even when ticked boxes exist.
                if (gluExpress.EditValue == null || gluExpress.EditValue.ToString() == "")
                {
                    CommonCls.HKMessageBox.Show("请选择快递方式", "操作提示");
                }
                else if (!isNull(dtDetail))
                {
                    // Parameters in order: company, stock, user, personnel, receiver, ObjectValue,
                    // ObjectCode, ExchangeObject and express ID, with the ticked rows sent as the
                    // detail dataset.
                    DataSet dt = objExpandBase.ExecEspecialOperate2("WMS_BoxTran", new string[] { FacPUB.SysParam.Company, FacPUB.SysParam.WmsStockID, FacPUB.SysParam.UserID, FacPUB.SysParam.PersonnelID, SF(txtTransPers.Text),dtExchange.Rows[0]["ObjectValue"].ToString(),dtExchange.Rows[0]["ObjectCode"].ToString(),dtExchange.Rows[0]["ExchangeObject"].ToString(),gluExpress.EditValue.ToString() }, dtDetail);
                    if (!isNull(dt))
                    {
                        // "1" in the first cell means success; otherwise column 1 holds the
                        // server's message.
                        if (dt.Tables[0].Rows[0][0].ToString() == "1")
                        {
                            CommonCls.HKMessageBox.Show("交接完成", "操作提示");
                            ClearTextValue();
                        }
                        else
                        {
                            CommonCls.HKMessageBox.Show(dt.Tables[0].Rows[0][1].ToString(), "操作提示");
                        }
                    }
                    else
                    {
                        CommonCls.HKMessageBox.Show("按箱交接失败", "操作提示");
                    }
                }
            }
        }

        /// <summary>
        /// 关闭页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void BtnExit_Click(object sender, EventArgs e)
        {
            if (grdDetail.DataSource != null)
            {
                // The filter is set on dtM's own view, which the grid also shows; answering No
                // resets it so that all rows become visible again.
                dtM.DefaultView.RowFilter = "IsOut = '1'";
                if (dtM.DefaultView.Count > 0)
                {
                    DialogResult isSaver = CommonCls.HKMessageBox.Show("当前有扫描数据,是否关闭当前页面", "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (isSaver == DialogResult.No) { dtM.DefaultView.RowFilter = ""; return; }
                }
            }
            base.BtnExit_Click(sender, e);
        }
        #endregion
        #region 自己的方法
        private void ClearTextValue()
        {
            // Rows are removed from both tables while their columns stay, and the grid is unbound;
            // txtPers and the express choice are kept for the next handover.
            dtM.Clear();
            dtExchange.Clear();
            txtExchangeObject.Text = "";
            txtTransPers.Text = "";
            txtBoxCode.Text = "";
            grdDetail.DataSource = null;
            txtBoxCode.Focus();
        }
        /// <summary>
        /// 清空所有数据
        /// </summary>
        protected override void ClearAllData()
        {
            // Reuses ClearTextValue, so a full clear resets the same fields and tables.
            ClearTextValue();
        }
        #endregion


    }
}
