/*
 * Collects scanned location codes into an in-memory table shown in the grid, then sends their IDs
 * to the server as one batch. Pressing Enter in the code box rejects a code already in the table,
 * validates it with WMS_ScanParam.CheckMaterialStoreCode, and looks up its row through
 * GetRemovableStorer by the returned location ID. If a row comes back, the first one is appended
 * to dtMaster. F12 or the OK button runs doSubmit, which needs at least one row with a nonempty
 * ParentStorerID and a confirmation, then passes a quoted, comma-separated ID list to the
 * "StorerDown" operation. Closing the form is cancelled when rows remain and the warning call
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CommonCls;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 移动储位下架
    /// </summary>
    public partial class FrmWMS_StorerDown : FrmWMS_ScanBase
    {
        /// <summary>
        /// Built at the end of the constructor and used only by doSubmit to run the "StorerDown"
        /// operation.
        /// </summary>
        private FacBillExpand.FacExpandBase objExpandBase;
        /// <summary>
        /// Holds the scanned rows; the grid is bound to its DefaultView, so any RowFilter set on
        /// that view also changes what the grid shows.
        /// </summary>
        private DataTable dtMaster = null;

        public FrmWMS_StorerDown()
        {
            InitializeComponent();

            InitControl();

            InitLanguage();
              

            objExpandBase = new FacBillExpand.FacExpandBase("WMS_StorerMove", "WMS_StorerMove", "LgcWMS");
        }

        protected override void InitControl()
        {
            IsSendWmsTabKey = true;

            //设置窗体大小
            if (Screen.PrimaryScreen.Bounds.Height <= 768)
            {
                // Screens 768 pixels tall or less get a maximized window. For example, a 1366x768
                // display maximizes, while a 1920x1080 display keeps the normal size.
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }


          
            //编辑移动储区grid设置
            {
                this.IsSendWmsTabKey = true;
                this.gvDetail.OptionsView.ColumnAutoWidth = false;
                this.gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
                this.gvDetail.OptionsView.ShowGroupPanel = false;
                this.gvDetail.OptionsView.ShowFooter = true;
                this.gvDetail.OptionsMenu.EnableColumnMenu = false;
                this.gvDetail.OptionsCustomization.AllowSort = false;
                this.gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
                this.gvDetail.OptionsCustomization.AllowFilter = false;
                this.gvDetail.OptionsBehavior.Editable = false;

                txtStorerCode.KeyPress += new KeyPressEventHandler(txtStorerCode_KeyPress);
               
                // WHERE 1=2 returns no rows, only the column layout of Wms_Bas_Storer plus an
                // empty ParentStorerCode column. Rows added later by ItemArray are copied by
                // position, so they must follow this column order.
                dtMaster = FacPUB.Wordbook.ExecutQuery("SELECT *,'' As ParentStorerCode  FROM Wms_Bas_Storer WHERE 1=2 ");
                this.grdDetail.DataSource = dtMaster.DefaultView;

                // While the grid has focus, IsSendWmsTabKey is off; leaving the grid turns it back
                // on.
                this.grdDetail.Enter += new EventHandler(grdDetail_Enter);
                this.grdDetail.Leave += new EventHandler(grdDetail_Leave);

            }

          

        }
        protected override void InitLanguage()
        {
            base.InitLanguage();
            this.Text = this.GetInfo("RemovableStorerDown");
           
            lblCaption.Text = this.GetInfo("RemovableStorerDown"); 
            lblStorerCode.Text = this.GetInfo("RemovableStorer");   //移动储位

            //grid
            colStorerCode.Caption =this.GetInfo("MaterialStorerCode");
            colStorerName.Caption =this.GetInfo("StorerName"); 
            colParentStorerCode.Caption = this.GetInfo("StorerLocation");

             

           // The F12 suffix matches the shortcut handled in Form_KeyDown.
           BtnOK.Text = this.GetInfo("btnOK")+"(F12)";
      
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
           
            SetStatusText();
        }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Puts the cursor in the code box once the form is visible, so the first scan lands
            // there.
            txtStorerCode.Focus();
            txtStorerCode.SelectAll();
        }

        void txtStorerCode_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Only Enter (carriage return) starts processing; other keys just type into the box.
            if (e.KeyChar == '\r')
            {
                lblMessageBox.Text = ""; 
                string storerCode = txtStorerCode.Text.Trim();

                if (!string.IsNullOrEmpty(storerCode))
                {

                    foreach (DataRow row in dtMaster.Rows)
                    {
                        // The comparison ignores case, so "a01" counts as a duplicate of "A01"
                        // already in the table.
                        if (storerCode.ToUpper() == row["StorerCode"].ToString().ToUpper())
                        {
                            WMS_ScanParam.ShowAndPlayAsterisk(GetInfo("MaterialStorerCode") + GetInfo("IsExists")); 
                            txtStorerCode.SelectAll();
                            return;
                        }
                    }

                    string locationID = string.Empty;
                    string storerID = string.Empty;
                    // On failure the check has already written its message. The form only
                    // refocuses the box and stops, leaving the table unchanged.
                    if (!WMS_ScanParam.CheckMaterialStoreCode(lblStorerCode.Text, storerCode, lblMessageBox,out locationID,out storerID)) 
                    {
                        txtStorerCode.Focus();
                        txtStorerCode.SelectAll();
                        return;
                    }

                    DataTable dt = WMS_ScanParam.GetRemovableStorer(locationID);
                    // A null or empty result means the location is not a removable one, and
                    // nothing is added.
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "当前储位不是移动储位"); 
                        return;
                    }
                    // Only the first returned row is added, copied by position into dtMaster's
                    // columns.
                    dtMaster.Rows.Add(dt.Rows[0].ItemArray);
                    PlayBeep();
                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();
                }
                else
                {
                    // Blank or whitespace-only input shows the field label followed by the "cannot
                    // be empty" message.
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblStorerCode.Text + HKMsgInfo.GetResString(HKTipInfo.Field_Cannot_NULL));
                    txtStorerCode.Focus();
                    txtStorerCode.SelectAll();
                }



            }
        }

        private void doSubmit()
        {
            if (dtMaster == null)
            {
                return;
            }


            if (dtMaster.Rows.Count == 0)
            { return; }
            else
            {

                // Keeps only rows whose ParentStorerID is neither null nor empty. The view count
                // then gives the number of rows that will actually be sent.
                dtMaster.DefaultView.RowFilter = " isnull(ParentStorerID,'')>''";
                //是否有数据
                if (dtMaster.DefaultView.Count == 0)
                {
                    dtMaster.DefaultView.RowFilter = "";
                    //上架移动储位的父级储位代码不能为空
                    WMS_ScanParam.ShowAndPlayAsterisk("", string.Format(GetInfo("WMS_MaterialSowPutSelfScan19"), GetInfo("PutShelf"))); 
                    return;
                }

                lblMessageBox.Text = ""; 
                string strInfo = GetInfo("WMS_MaterialStyleRecDel4") + " : " + dtMaster.DefaultView.Count;
                // The confirmation text is built while the filter is active, so the count it shows
                // is the number of rows that will be sent, not all rows in the table.
                FrmWMS_ScanConfirm confrmMsg = new FrmWMS_ScanConfirm(GetInfo("RemovableStorerDown"), strInfo);
                // From here on DefaultView shows every row again, so the ID list below skips
                // rows without a parent location.
                dtMaster.DefaultView.RowFilter = "";
                PlayBeep();
                if (confrmMsg.ShowDialog() != DialogResult.OK)
                { return; }

 

                StringBuilder sbStorerIDS = new StringBuilder();
                foreach (DataRowView drv in dtMaster.DefaultView)
                {
                    if (string.IsNullOrEmpty(drv["ParentStorerID"].ToString()))
                    { continue; }
                    // Each ID is wrapped in single quotes. For example, IDs S1 and S2 become
                    // 'S1','S2', before the last comma is removed.
                    sbStorerIDS.Append("'").Append(drv["StorerID"].ToString()).Append("',");
                }
                // Drops the trailing comma. This cannot underflow because the filtered count was
                // checked above zero, so at least one ID was appended.
                sbStorerIDS.Remove(sbStorerIDS.Length - 1, 1);

                // Arguments are passed by position: company, user ID, personnel ID, stock ID, then
                // the ID list.
                string strErrMsg = objExpandBase.ExecEspecialOperate("StorerDown",
                  new string[] {FacPUB.SysParam.Company, 
              FacPUB.SysParam.UserID, FacPUB.SysParam.PersonnelID, 
              FacPUB.SysParam.WmsStockID,sbStorerIDS.ToString()});

                // "0" or nothing means success and clears the list; any other text is an error,
                // shown with the list kept.
                if (!string.IsNullOrEmpty(strErrMsg) && strErrMsg != "0")
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, strErrMsg);
                    return;
                }
                ClearAllData();  

            }
        }

        protected override void ClearAllData()
        {
            // Clears the rows and also resets the view filter, so the grid shows all rows of the
            // next batch.
            dtMaster.Clear();
            dtMaster.DefaultView.RowFilter = "";
            txtStorerCode.Text = "";
            txtStorerCode.Focus();

        }

        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            doSubmit();
        }

        void grdDetail_Leave(object sender, EventArgs e)
        {
            IsSendWmsTabKey = true;
        }

        void grdDetail_Enter(object sender, EventArgs e)
        {
            IsSendWmsTabKey = false;
        }

        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            base.Form_KeyDown(sender, e);

            switch (e.KeyCode)
            {
                case Keys.F2:
                    this.txtStorerCode.Focus();
                    this.txtStorerCode.SelectAll();
                    break;

                case Keys.F12:
                    // The shortcut is ignored when the OK button is disabled or hidden.
                    if (BtnOK.Enabled && BtnOK.Visible)
                    {
                        BtnOK_Click(BtnOK, e);
                    }
                    break;

            }

        }

        protected override void From_FormClosing(object sender, FormClosingEventArgs e)
        {

            // The close is cancelled only when the check returns false.
            if (!CheckCloseingIsMove("Wms_StoreMoveInvLog3", 0))
            {
                e.Cancel = true;
                return;
            }

        }

        #region Check

        //检查当前是否是正要或是扫描中的单据
        private bool CheckCloseingIsMove(string _LanguageID, int type)
        {

            // An empty or null table lets the form close without any prompt. Otherwise, the result
            // of the warning call decides whether closing continues.
            if (dtMaster != null && dtMaster.Rows.Count > 0)
            {
                PlayBeep();
                if (!WMS_ScanParam.ShowAndPlayAsterisk(GetInfo(_LanguageID)))
                { return false; }

            }

            return true;
        }

        #endregion

        /// <summary>
        /// Looks up display text by resource key; every caption and message on this form goes
        /// through this lookup.
        /// </summary>
        private string GetInfo(string resStr)
        {
            return FrmWMS_GetRes.GetInfo(resStr);
        }
    }
}
