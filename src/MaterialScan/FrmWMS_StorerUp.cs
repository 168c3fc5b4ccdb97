/*
 * Collects a batch of movable storage locations by scanning and then moves the whole batch onto
 * one target location in a single server call. Pressing Enter in txtStorerCode checks the scanned
 * code, refuses repeats, requires that GetRemovableStorer returns a row and that the location
 * holds stock, then copies that row into dtMaster, which the grid shows. Enter in
 * txtNewStorerCode, the OK button and F12 all reach doSubmit, which checks the target, asks for
 * confirmation, and passes the quoted list of StorerIDs to ExecEspecialOperate("StorerUp").
 * dtMaster is the shared state: ClearAllData empties it after a successful move, and closing the
 * form while it still has rows asks the user first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using FrmPUB;
using FacPUB;
using FacBill;
using CommonCls;

using FacSYS;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 储位调整
    /// </summary>
    public partial class FrmWMS_StorerUp : FrmWMS_ScanBase
    {
        #region 第十七部分 变量定义
        /// <summary>
        /// Built in the constructor and used only by doSubmit, which runs the "StorerUp" operation
        /// through it.
        /// </summary>
        FacBillExpand.FacExpandBase objExpandBase;//物料储位调整Expand

       
        /// <summary>
        /// 储位调整明细表
        /// </summary>
        DataTable dtMaster = null;
        #endregion


        #region 第十八部分 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmWMS_StorerUp()
        {
            InitializeComponent();
            // InitControl must run after InitializeComponent because it sets up gvDetail, binds
            // grdDetail and hooks the text box events, and none of these controls exist before
            // then.
            InitControl();
            InitLanguage();
            objExpandBase = new FacBillExpand.FacExpandBase("WMS_StorerMove", "WMS_StorerMove", "LgcWMS");
        }
        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void InitControl()
        {
            // Screens shorter than 768 pixels get a maximized window so the whole form stays
            // visible; taller screens keep the designed size.
            IsSendWmsTabKey = true;
            //分辨率
            if (Screen.PrimaryScreen.Bounds.Height < 768)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }
            IsSendWmsTabKey = true;
            gvDetail.OptionsView.ColumnAutoWidth = false;
            gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvDetail.OptionsView.ShowGroupPanel = false;
            gvDetail.OptionsView.ShowFooter = true;
            gvDetail.OptionsMenu.EnableColumnMenu = false;
            gvDetail.OptionsCustomization.AllowSort = false;
            gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            gvDetail.OptionsCustomization.AllowFilter = false;
            // The grid is read-only and can't be sorted or filtered, so its rows stay in the order
            // the locations were scanned.
            gvDetail.OptionsBehavior.Editable = false;

            
            this.txtStorerCode.KeyPress += new KeyPressEventHandler(txtStorerCode_KeyPress);
            this.txtNewStorerCode.KeyPress += new KeyPressEventHandler(txtNewStorerCode_KeyPress);
            //储位调整明细表
            dtMaster = Wordbook.ExecutQuery("SELECT *,'' As ParentStorerCode  FROM Wms_Bas_Storer WHERE 1=2 ");
            // The "WHERE 1=2" query returns no rows but gives dtMaster every Wms_Bas_Storer column
            // plus an empty ParentStorerCode column, so scanned rows can be added by ItemArray.
            grdDetail.DataSource = dtMaster.DefaultView;
            // IsSendWmsTabKey is turned off while the grid has focus and back on when focus leaves
            // it.
            this.grdDetail.Enter += new EventHandler(grdDetail_Enter);
            this.grdDetail.Leave += new EventHandler(grdDetail_Leave);
        }

        /// <summary>
        /// 初始化语言项目
        /// </summary>
        protected override void InitLanguage()
        {
            base.InitLanguage();
            this.Text = this.GetInfo("RemovableStorerUp");

            lblCaption.Text = this.GetInfo("RemovableStorerUp");
            lblStorerCode.Text = this.GetInfo("RemovableStorer");
            lblNewStorerCode.Text = this.GetInfo("UpLocation");

            colStorerCode.Caption = this.GetInfo("MaterialStorerCode");
            colStorerName.Caption = this.GetInfo("StorerName");
            colParentStorerCode.Caption = this.GetInfo("StorerLocation");
            // The "(F12)" hint matches the F12 case in Form_KeyDown, which calls the same click
            // handler.
            BtnOK.Text = this.GetInfo("btnOK") + "(F12)";
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetStatusText();
        }

        /// <summary>
        /// 窗体显示
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Focus starts in the scan box, so the first scan goes straight into it.
            this.txtStorerCode.Focus();
            this.txtStorerCode.SelectAll();
        }

        /// <summary>
        /// Runs only on Enter (char 13). Each check that fails shows its message and returns before
        /// anything is added, so a row reaches dtMaster only after the duplicate, code, movable and
        /// stock checks have all passed.
        /// </summary>
        private void txtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                lblMessageBox.Text = "";
                string StorerCode = txtStorerCode.Text.Trim();
                if (!string.IsNullOrEmpty(StorerCode))
                {
                    //检查是否存在明细
                    foreach (DataRow DRow in dtMaster.Rows)
                    {
                        // The match ignores case and uses the scanned text, so scanning "a01" when
                        // "A01" is already listed is refused as a repeat.
                        if (StorerCode.ToUpper() == DRow["StorerCode"].ToString().ToUpper())
                        {
                          
                            WMS_ScanParam.ShowAndPlayAsterisk(this.GetInfo("MaterialStorerCode") + this.GetInfo("IsExists"));
                            
                            txtStorerCode.SelectAll();
                            return;
                        }
                    }

                    string outStorerID = string.Empty, outStorerCode = string.Empty;
                    // Uses the label text in its messages and returns the location's ID and code;
                    // the ID drives the checks that follow.
                    if (!WMS_ScanParam.CheckMaterialStoreCode(lblStorerCode.Text, StorerCode,
                        lblMessageBox, out outStorerID, out outStorerCode))
                    {
                        txtStorerCode.Focus();
                        txtStorerCode.SelectAll();
                        return;
                    }

                    DataTable dtStorer = WMS_ScanParam.GetRemovableStorer(outStorerID);
                    if (dtStorer == null || dtStorer.Rows.Count == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "当前储位不是移动储位");
                        return;
                    }

                    // GetStorerQtyIsNumber is false when no inventory row for this location has a
                    // quantity above zero.
                    if (!this.GetStorerQtyIsNumber(outStorerID))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "当前储位没有库存");
                        this.txtStorerCode.Focus();
                        this.txtStorerCode.SelectAll();
                        return;
                    }

                    // Only the first row is used, and its values go in by position, so they must
                    // follow the same column order as dtMaster.
                    dtMaster.Rows.Add(dtStorer.Rows[0].ItemArray);
                   
                    PlayBeep();
                    

                    // chkMoreUp starts checked, so focus stays in the scan box for the next
                    // location; unchecked, each scan moves focus to the target box.
                    if (chkMoreUp.Checked)
                    {
                        this.txtStorerCode.Focus();
                        this.txtStorerCode.SelectAll();
                    }
                    else
                    {
                        this.txtNewStorerCode.Focus();
                        this.txtNewStorerCode.SelectAll();
                    }
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                        lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.DataIsNullMsg));
                    
                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();
                }
            }
        }

        private void txtNewStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter in the target box submits, the same as the OK button and F12.
                doSubmit();
            }
        }

        /// <summary>上架提交</summary>
        private void doSubmit()
        {
            // A null table does nothing, and an empty batch returns without any message.
            if (dtMaster == null)
            {
                
            }
            else
            {
                if (dtMaster.Rows.Count == 0)
                {
                    return;
                }

                lblMessageBox.Text = "";
                string NewStorerCode = txtNewStorerCode.Text.Trim();
                if (!string.IsNullOrEmpty(NewStorerCode))
                {
                    string OutNewStorerID = string.Empty, OutNewStorerCode = string.Empty;
                    if (!WMS_ScanParam.CheckMaterialStoreCode(lblNewStorerCode.Text, NewStorerCode,
                        lblMessageBox, out OutNewStorerID, out OutNewStorerCode))
                    {
                        txtNewStorerCode.Focus();
                        txtNewStorerCode.SelectAll();
                        return;
                    }

                    // The target must be in the current company and stock, have ExtentCode 0 or 1,
                    // and have AllowUsed = 1; otherwise the message at 547 is shown and nothing
                    // moves.
                    string sql = "SELECT * FROM Wms_Bas_Storer WHERE CompanyID = '{0}' AND StockID = '{1}' AND StorerID = '{2}'  And (ExtentCode = 0 Or ExtentCode = 1) And AllowUsed = 1 ";
                    DataTable dtStorer = Wordbook.ExecutQuery(string.Format(sql, SqlEscape(SysParam.Company),
                            SqlEscape(WMS_ScanParam.StockID),
                             SqlEscape(OutNewStorerID)
                                ));

                    if (dtStorer == null || dtStorer.Rows.Count == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "只有存储区与临时上架存储区才可以上架移动储位");
                        return;
                    }
                    
                    if (string.IsNullOrEmpty(this.txtNewStorerCode.Text.Trim()))
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                            lblNewStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.DataIsNullMsg));
                       
                        txtNewStorerCode.Focus();
                        txtNewStorerCode.SelectAll();
                    }
                    else
                    {
                        // The confirmation shows how many locations are in the batch and the
                        // target code, for example "… : 3" and then the target on a new line.
                        string strMsg = GetInfo("WMS_MaterialStyleRecDel4") + " : " + dtMaster.Rows.Count + " \n";
                        strMsg += GetInfo("UpLocation") + " : " + NewStorerCode;

                        FrmWMS_ScanConfirm confirm = new FrmWMS_ScanConfirm(GetInfo("RemovableStorerUp"), strMsg);
                                                                         
                        PlayBeep();
                        if (confirm.ShowDialog() != DialogResult.OK)
                        {
                            // A cancelled dialog leaves the batch and both inputs as they were.
                            return;
                        }

                        //单据内各储位以逗号分隔
                        StringBuilder sb = new StringBuilder();
                        foreach (DataRow dr in dtMaster.Rows)
                        {
                            sb.Append("'").Append(dr["StorerID"].ToString()).Append("',");
                        }
                        // The batch has at least one row here, so there is always a trailing comma
                        // to remove; IDs 5 and 7 become "'5','7'".
                        sb.Remove(sb.Length - 1, 1);

                        // Argument order is company, user, personnel, stock, target StorerID, and
                        // then the quoted ID list built above.
                        string mm = objExpandBase.ExecEspecialOperate("StorerUp", 
                            new string[] 
                            { SysParam.Company, SysParam.UserID, 
                                SysParam.PersonnelID,WMS_ScanParam.StockID, 
                                OutNewStorerID,sb.ToString()});
                        
                        if (!string.IsNullOrEmpty(mm) && mm != "0")
                        {
                            // The batch is kept, so the user can fix the target and submit again
                            // without scanning every location again.
                            WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, mm);
                            txtNewStorerCode.Focus();
                            txtNewStorerCode.SelectAll();
                            return;
                        }

                        // The batch and both inputs are cleared once ExecEspecialOperate returns
                        // "0" or nothing; any other text is the error shown above.
                        ClearAllData();
                    }
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox,
                        lblNewStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.DataIsNullMsg));
                   
                    txtNewStorerCode.Focus();
                    txtNewStorerCode.SelectAll();
                }
            }
        }

        protected override void ClearAllData()
        {
            // Clear removes the rows but keeps the columns, so scanning can start again at once.
            dtMaster.Clear();
            txtStorerCode.Text = "";
            txtNewStorerCode.Text = "";
            
            txtStorerCode.Focus();
        }

        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            // All three submit paths (button, F12 and Enter in the target box) end in doSubmit.
            doSubmit();
        }

        private void grdDetail_Leave(object sender, EventArgs e)
        {
            IsSendWmsTabKey = true;
        }

        private void grdDetail_Enter(object sender, EventArgs e)
        {
            IsSendWmsTabKey = false;
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="e"></param>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // The base handler runs first; F2 and F9 then move focus to the inputs whose labels
            // show those keys.
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F2:
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    break;
                case Keys.F9:
                    this.txtNewStorerCode.Focus();
                    this.txtNewStorerCode.SelectAll();
                    break;
                case Keys.F12:
                    // F12 submits only while the OK button is both enabled and visible.
                    if (BtnOK.Enabled && BtnOK.Visible)
                    {
                        BtnOK_Click(BtnOK, e);
                    }
                    break;
            }
        }
        protected override void From_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled when CheckCloseingIsMove returns false.
            if (!this.CheckCloseingIsMove("Wms_StoreMoveInvLog3", 0))
            {
                e.Cancel = true;
            }
        }

        private bool CheckCloseingIsMove(string _LanguageID, int type)
        {
            // With an empty batch, closing goes ahead without asking; otherwise a beep and the
            // resource prompt decide, and a false answer keeps the form open.
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                PlayBeep();
                if (!WMS_ScanParam.ShowAndPlayAsterisk(this.GetInfo(_LanguageID)))
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// 设置语言
        /// </summary>
        /// <param name="resStr"></param>
        /// <returns></returns>
        private string GetInfo(string resStr)
        {
            return FrmWMS_GetRes.GetInfo(resStr);
        }

        /// <summary>
        /// 获取储位是否有库存
        /// </summary>
        /// <param name="StorerID">储位ID</param>
        /// <returns>true-有库存，false-无库存</returns>
        private bool GetStorerQtyIsNumber(string StorerID)
        {
            // "TOP 1 1" returns at most one row, and only when some inventory row for this
            // location has StorerQty above zero.
            string sql = @"SELECT TOP 1 1 FROM dbo.Wms_Inv_MaterialStorer WHERE CompanyID = '{0}' AND StockID = '{1}'
                                 AND StorerID = '{2}' AND StorerQty > 0";

            DataTable dt = Wordbook.ExecutQuery(string.Format(sql, SqlEscape(SysParam.Company), SqlEscape(SysParam.WmsStockID), SqlEscape(StorerID)));

            // A result that isNull reports as empty is taken as no stock.
            if (isNull(dt))
            {

                return false;
            }

            return true;
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, so O'K
            // becomes O''K; null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
