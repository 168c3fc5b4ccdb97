/*
 * Windows form that loads the sowing lines of a chosen wave bill into a read-only grid with summed
 * quantity columns, then prints, previews or reprints them as sowing lists and can also save the
 * sow registration. A bill can be chosen through the constructor argument, by pressing Enter in
 * the lookup, or by closing its popup; each route ends in SetProjectBillNo, which clears state,
 * stores ProBillNo and calls BtnRefresh_Click to reload dtMaster through GetExecSowingdata. The
 * same load fills dtSowStorer and dtSowMat, which GetPrintData combines with dtMaster to split the
 * storage codes into print groups. Print writes the template content from Bas_PrintTemplate to a
 * temporary .repx file and sends one data set per group to batch printing or preview. SaveSowData
 * posts the rows whose ConfirmQty is above 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CommonCls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using FacBillExpand;
using FacPUB;
using FrmPUB;
using FrmWMS;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 打印播种单
    /// </summary>
    public class FrmWMS_PrintSowList : FrmWMS_ScanBase
    {
        #region ==========属性============

        /// <summary>
        /// 扩展业务处理基类
        /// </summary>
        FacExpandBase objExpandBase;

        /// <summary>
        /// 条码播种单表
        /// </summary>
        private DataTable dtMaster = null;
        /// <summary>
        /// Second table returned by GetExecSowingdata; only its row count is used, to preset the
        /// split quantity at one group per 20 rows.
        /// </summary>
        private DataTable dtSowStorer = null;
        /// <summary>
        /// Third table returned by GetExecSowingdata, with one row per MaterialID and SizeID pair;
        /// GetPrintData copies it for each group and appends the per-storage quantities into its
        /// SowingData columns.
        /// </summary>
        private DataTable dtSowMat = null;

        /// <summary>
        /// Module code passed both to the wave bill lookup query and to the sow deletion dialog, so
        /// both work on the same set of bills.
        /// </summary>
        private string billModuleCode = "WMS_MaterialSowScan";

        /// <summary>
        /// Wave bill currently loaded. It is set only in SetProjectBillNo and reset by ClearValue,
        /// and it is used for reloads, deletion, group selection and the printed header.
        /// </summary>
        private string ProBillNo = string.Empty;

        /// <summary>
        /// 是否允许完成播种
        /// </summary>
        private bool isCanFinish = false;

        private System.ComponentModel.IContainer components = null;

        #endregion
        #region ==========界面============

        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;

        /// <summary>
        /// 播种储位
        /// </summary>
        private GridColumn gvcSowingStorerCode;

        /// <summary>
        /// 货号
        /// </summary>
        private GridColumn gvcMaterialCode;
        /// <summary>
        /// 名称
        /// </summary>
        private GridColumn gvcMaterialShortName;
        /// <summary>
        /// 尺码名称
        /// </summary>
        private GridColumn gvcSizeName;
        /// <summary>
        /// 数量
        /// </summary>
        private GridColumn gvcQty;
        DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl2;
        DevExpress.XtraEditors.LabelControl lblProjectNo;

        /// <summary>
        /// 条码
        /// </summary>
        private GridColumn gvcBarCode;
        /// <summary>
        /// 已播数量
        /// </summary>
        private GridColumn gvcSowingQty;

        /// <summary>
        /// Bound to DifQty and hidden in InitControl, yet its value seeds ConfirmQty on every
        /// refresh.
        /// </summary>
        private GridColumn gvcDifQty;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Wave bill lookup; InitControl sets its DataSource to a DataView, and InitProjectBillNo
        /// and the KeyDown handler search that view's table by BillNo.
        /// </summary>
        private GridLookUpEdit gluProjectBillNo;
        private GridView gridLookUpEdit1View;
        private DevExpress.XtraEditors.SimpleButton BtnFinishSow;
        private DevExpress.XtraEditors.SimpleButton BtnRefresh;
        /// <summary>
        /// 预览
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton BtnPrintPreview;
        /// <summary>
        /// Bound to ConfirmQty; Print uses its footer sum text as the total quantity in the report
        /// header.
        /// </summary>
        private GridColumn gvcConfirmQty;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblSplitQty;
        /// <summary>
        /// Number of print groups the storage codes are split into; GetExecSowingdata overwrites it
        /// on each load, and F3 focuses it so the operator can change it before printing.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSplitQty;
        /// <summary>
        /// 拣货数量
        /// </summary>
        private GridColumn gvcPickQty;

        #endregion

        #region ==========业务处理============
        public FrmWMS_PrintSowList()
        {
            InitializeComponent();

            // Created before InitControl because InitControl at once calls GetExecSowingdata,
            // which depends on this object.
            this.objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");

            // Captions are loaded first because InitControl uses lblProjectNo.Text as the lookup
            // column caption.
            this.InitLanguage();

            this.InitControl();

            this.dtMaster = new DataTable();

        }
        /// <summary>
        /// 根据波次号进行播种
        /// </summary>
        /// <param name="_ProjectBillNo"></param>
        public FrmWMS_PrintSowList(string _ProjectBillNo)
        {
            InitializeComponent();

            this.objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");

            this.InitLanguage();

            this.InitControl();

            this.dtMaster = new DataTable();
            // Runs last because it searches the lookup data source that InitControl has just
            // filled.
            this.InitProjectBillNo(_ProjectBillNo);
        }

        /// <summary>
        /// 根据波次号进行播种
        /// </summary>
        /// <param name="_ProjectBillNo"></param>
        void InitProjectBillNo(string _ProjectBillNo)
        {
            // The flag stays "0" on every not-found path and becomes "1" only after the bill was
            // found and SetProjectBillNo did not leave it at "2".
            IsShowWmsDialog = "0";
            DataTable dtBill = (this.gluProjectBillNo.Properties.DataSource as DataView).Table;
            if (dtBill != null && dtBill.Rows.Count > 0)
            {
                // The bill is looked up in the same table the lookup shows, so a number not
                // offered to this operator shows ProBillNoISNoOperate and is not loaded.
                DataRow[] dr = dtBill.Select(" BillNo = '" + _ProjectBillNo + "' ");

                if (dr.Length >0)
                {
                    this.gluProjectBillNo.Text = _ProjectBillNo;
                    this.SetProjectBillNo(dr[0]);
                    if (IsShowWmsDialog == "2")
                    {
                        return;
                    }
                }
                else
                {
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                    return;
                }
            }
            else
            {
                
                // 尚无播种单数据！
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                return;

            }
            IsShowWmsDialog = "1";
        }

        protected override void InitControl()
        {
            // Screens shorter than 768 pixels get a maximized form; taller screens keep the
            // designer size of 814 x 554.
            if (Screen.PrimaryScreen.Bounds.Height < 768)  // 1024 x 768分辨率下全屏
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }
            base.InitControl();
            // Turned off while the grid has focus; see grdDetail_Enter and grdDetail_Leave.
            IsSendWmsTabKey = true;
            // Finishing is offered only when parameter WM0009 is "1". The same flag makes a
            // completed print in BtnOK_Click go on to the finish step.
            isCanFinish = CommonCls.Common.GetParameter("WM0009") == "1";
            this.BtnFinishSow.Visible = isCanFinish;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.OptionsMenu.EnableColumnMenu = false;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvDetail.OptionsCustomization.AllowFilter = false;
            // The grid is read only, so ConfirmQty is never typed in; BtnRefresh_Click fills it
            // from DifQty.
            this.gvDetail.OptionsBehavior.Editable = false;

            #region 汇总

            // Each quantity column shows whole numbers with group separators and a footer sum,
            // e.g. 1234 is shown as "1,234"; Print later reads the ConfirmQty footer text.
            this.gvcQty.DisplayFormat.FormatType = FormatType.Numeric;
            this.gvcQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gvcQty.SummaryItem.DisplayFormat = "{0:n0}";

            this.gvcSowingQty.DisplayFormat.FormatType = FormatType.Numeric;
            this.gvcSowingQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcSowingQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gvcSowingQty.SummaryItem.DisplayFormat = "{0:n0}";

            this.gvcDifQty.DisplayFormat.FormatType = FormatType.Numeric;
            this.gvcDifQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcDifQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gvcDifQty.SummaryItem.DisplayFormat = "{0:n0}";
            this.gvcDifQty.Visible = false;

            this.gvcConfirmQty.DisplayFormat.FormatType = FormatType.Numeric;
            this.gvcConfirmQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcConfirmQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gvcConfirmQty.SummaryItem.DisplayFormat = "{0:n0}";

            this.gvcPickQty.DisplayFormat.FormatType = FormatType.Numeric;
            this.gvcPickQty.DisplayFormat.FormatString = "{0:n0}";
            this.gvcPickQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gvcPickQty.SummaryItem.DisplayFormat = "{0:n0}";

            #endregion

            // Initial load with empty bill, barcode and stock arguments; it fills the grid and the
            // split quantity before any bill is chosen.
            this.dtMaster = this.GetExecSowingdata("", "", "");
            this.grdDetail.DataSource = this.dtMaster.DefaultView;

            //界面明细表头设置列宽；
            gvDetail.BestFitColumns();

            this.pnlBottom.Visible = true;

            // Lists the bills for this module and operator, keyed by BillNo, with Remark shown
            // alongside in columns 100 and 80 wide.
            DataTable dtProjectBill = WMS_ScanParam.GetProjectBill(billModuleCode, WMS_ScanParam.PersonnelID);
            FrmPublic.SetLookUpEdit(dtProjectBill, "", this.gluProjectBillNo, "BillNo;Remark", "BillNo", "BillNo", false, lblProjectNo.Text + ";" + FrmWMS_GetRes.GetInfo("Remark"), "100;80");

            // CloseUp and Enter both end in SetProjectBillNo, so a bill can be picked with the
            // mouse or typed and confirmed.
            this.gluProjectBillNo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.gluProjectBillNo_CloseUp);
            this.gluProjectBillNo.KeyDown +=new KeyEventHandler(gluProjectBillNo_KeyDown);
            gluProjectBillNo.Properties.View.OptionsCustomization.AllowSort = false;

            this.grdDetail.Enter += new EventHandler(grdDetail_Enter);
            this.grdDetail.Leave += new EventHandler(grdDetail_Leave);

            this.BtnFinishSow.Click += new EventHandler(BtnFinishSow_Click);
            this.BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            this.BtnPrintPreview.Click += new EventHandler(BtnPrintPreview_Click);

            // Reprint prints dtMaster by Qty, and delete opens a dialog for ProBillNo; both act on
            // whatever bill is currently loaded.
            this.BtnPrintAgain.Click +=new EventHandler(BtnPrintAgain_Click);
            this.BtnDelete.Click += new EventHandler(BtnDelete_Click);
            
        }

        protected override void InitLanguage()
        {
            base.InitLanguage();

            this.lblCaption.Text = FrmWMS_GetRes.GetInfo("PrintSowList");
            this.lblProjectNo.Text = FrmWMS_GetRes.GetInfo("WMS_MaterialRec1");
            lblSplitQty.Text = GetInfo("SplitQty");

            // The function keys appended to these captions match the cases handled in
            // Form_KeyDown.
            this.BtnRefresh.Text = GetInfo("btnRefresh") + "(F5)";
            this.BtnFinishSow.Text = GetInfo("FinishSow") + "(F9)";//完成播种
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("PrintLabel4") + "(F12)";
            this.BtnPrintAgain.Text = GetInfo("PrintAgain") + "(F10)";//补打
            this.BtnPrintPreview.Text = GetInfo("PrintLabel5") + "(F11)";

            this.gvcMaterialCode.Caption = FrmWMS_GetRes.GetInfo("MaterialCode");
            this.gvcMaterialShortName.Caption = FrmWMS_GetRes.GetInfo("MaterialShortName");
            this.gvcSizeName.Caption = FrmWMS_GetRes.GetInfo("MaterialSizeCode");
            this.gvcQty.Caption = FrmWMS_GetRes.GetInfo("PreMaterialSowScanQty");
            this.gvcBarCode.Caption = FrmWMS_GetRes.GetInfo("MaterialBarCode");
            this.gvcSowingStorerCode.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan4");
            this.gvcSowingQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan11");
            this.gvcDifQty.Caption = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan10");

        }

        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);
            SetStatusText();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Focus goes to the bill lookup only when no bill was preselected through the
            // constructor.
            if (string.IsNullOrEmpty(gluProjectBillNo.Text.Trim()))
            {
                this.gluProjectBillNo.Focus();
            }

        }

        private bool ConfirmData(int type)
        {
            // Returns false without asking when dtMaster is null or has no rows; otherwise the
            // result is the operator's answer to a dialog that shows the ConfirmQty total.
            lblMessageBox.Text = "";

            if (this.dtMaster == null)
            {
                return false;

            }
            else
            {
                if (dtMaster.Rows.Count == 0)
                {
                    return false;
                }
                else
                {
                    // 播种登记，共播种  [	[共计播种 ]件，是否确认完成本次播种？

                    string strSum = this.dtMaster.Compute("Sum(ConfirmQty)", "").ToString();
                    decimal dwChangeQty = Convert.ToDecimal(strSum);

                    // The total is shown without decimals, e.g. a sum of 12.0 becomes "12".
                    string sInfo = FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan23") + " : " + dwChangeQty.ToString("#0");

                    // type is passed on unchanged to the confirmation form; BtnFinishSow passes 0.
                    FrmWMS_ScanConfirm confirmfrm = new FrmWMS_ScanConfirm(FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan22"), sInfo, type);
                    FrmWMS_ScanBase.PlayBeep();
                    if (confirmfrm.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }



                }
            }

        }

        /// <summary>
        /// 完成播种
        /// </summary>
        private void BtnFinishSow_Click(object sender, EventArgs e)
        {
            SowingOKClick(0);
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the lines for ProBillNo and the operator's stock and replaces dtMaster with
            // a new table.
            dtMaster = GetExecSowingdata(ProBillNo, "", WMS_ScanParam.StockID);

            // Each line defaults to sowing its DifQty into the expected storage and is stamped
            // with the current user and personnel; a row with DifQty 4 and expected storage A01
            // gets ConfirmQty 4 and SowingStorerCode A01.
            foreach (DataRow dr in dtMaster.Rows)
            {
                dr["ConfirmQty"] = dr["DifQty"];
                dr["SowingStorerID"] = dr["ExpSowingStorerID"];
                dr["SowingStorerCode"] = dr["ExpSowingStorerCode"];

                dr["Operator"] = SysParam.UserID;
                dr["PersonnelID"] = WMS_ScanParam.PersonnelID;
            }

            // Rebinding is needed because dtMaster now refers to a different table than the one
            // the grid was showing.
            this.grdDetail.DataSource = this.dtMaster.DefaultView;
            //界面明细表头设置列宽；
            gvDetail.BestFitColumns();
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // Works on ProBillNo; the form does not reload its own data after the dialog closes.
            FrmWMS_MaterialPickTaskDel frm = new FrmWMS_MaterialPickTaskDel(billModuleCode, ProBillNo);
            frm.ShowDialog();

        }

        private void BtnPrintAgain_Click(object sender, EventArgs e)
        {
            // Type 3 makes GetPrintData select rows by Qty instead of ConfirmQty, so every line
            // with a positive Qty is printed whatever its ConfirmQty.
            this.Print(3);
        }

        private void BtnPrintPreview_Click(object sender, EventArgs e)
        {
            // Type 2 opens a preview per group instead of printing; nothing happens when dtMaster
            // is null or has no rows.
            if (this.dtMaster == null)
            {
            }
            else if (dtMaster.Rows.Count == 0)
            {
                return;
            }
            else
            {
                Print(2);
            }
        }

        /// <summary>
        /// 打印播种单
        /// </summary>
        protected override void BtnOK_Click(object sender, EventArgs e)
        {
            // Prints only when the bill field is filled, the bill passes CheckProjectBillIsExists,
            // and at least one line has ConfirmQty above 0.
            if (this.dtMaster== null)
            {
                return;

            }
            else
            {
                if (dtMaster.Rows.Count == 0)
                {
                    return;
                }

                if (!this.CheckTextEmpty()) //检查波次单信息是否为空；
                {
                    return;
                }
                if (!this.CheckProjectBillNoIsExists())
                {
                    return;
                }
                DataRow[] drTemp = this.dtMaster.Select("ConfirmQty > 0");
                if (drTemp.Length == 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", "没有播种的数量");
                }
                else
                {
                    // After a completed print, when WM0009 enabled finishing, the finish step
                    // follows, and it asks for confirmation again before saving.
                    if (this.Print(1))
                    {
                        if (isCanFinish)
                        {
                            this.BtnFinishSow_Click(null, null);
                        }
                    }
                }
            }
        }

        #region 方法
        /// <summary>
        /// 播种确认
        /// </summary>
        private void SowingOKClick(int type)
        {
            // Runs the same checks as BtnOK_Click, then the confirmation dialog, then the save;
            // any failed check ends the method without saving.
            if (this.dtMaster == null)
            {
                return;

            }
            else
            {
                if (dtMaster.Rows.Count == 0)
                {
                    return;
                }

                if (!this.CheckTextEmpty()) //检查波次单信息是否为空；
                {
                    return;
                }
                if (!this.CheckProjectBillNoIsExists())
                {
                    return;
                }
                DataRow[] drTemp = this.dtMaster.Select("ConfirmQty > 0");
                if (drTemp.Length == 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", "没有播种的数量");
                    return;
                }
                if (!this.ConfirmData(type))//提示“播种登记，共播种[ 　]件，是否确认完成本次播种？”
                {
                    return;
                }

                //播种确认
                DataTable dtSum = dtMaster.Copy();
                // Filtering a copy leaves the grid's table unchanged; AcceptChanges marks the
                // copied rows as unchanged before they are sent.
                dtSum.DefaultView.RowFilter = "ConfirmQty > 0";
                dtSum.AcceptChanges();

                if (dtSum.DefaultView.Count == 0)
                {
                    WMS_ScanParam.ShowAndPlayAsterisk("", "没有播种的数量");
                    return;
                }
                else
                {
                    // ToTable builds a new table holding only the filtered rows, which SaveSowData
                    // then adds to its own DataSet.
                    this.SaveSowData(dtSum.DefaultView.ToTable());
                    dtSum.DefaultView.RowFilter = "";
                }

            }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveSowData(DataTable dtSum)
        {
            // BtnOK is disabled during the server call and enabled again in finally, even when the
            // call throws.
            if (dtSum != null && dtSum.Rows.Count > 0)
            {
                this.BtnOK.Enabled = false;

                try
                {
                    DataSet dsData = new DataSet();
                    dsData.Tables.Add(dtSum);
                   // The result is read as a message. A first table that has columns shows its
                   // first cell and keeps the form as it is; a first table with no columns shows a
                   // failure text.
                   DataSet dsResult =objExpandBase.ExecEspecialOperate2("WMS_MaterialSowTask", dsData);

                   if (dsResult != null && dsResult.Tables.Count > 0)
                   {
                       if (dsResult.Tables[0].Columns.Count > 0)
                       {
                           WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, dsResult.Tables[0].Rows[0][0].ToString());
                           return;
                       }
                       else
                       {
                           WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, "保存失败!");
                           return;
                       }

                   }

                }
                finally
                {
                    this.BtnOK.Enabled = true;
                }


                // Reached only when the call returned null or no tables; in that case the bill and
                // the grid are cleared.
                this.ClearValue();

            }

        }

        private void ClearValue()
        {
            // Resets everything tied to the loaded bill. The action methods test dtMaster for null
            // because this sets it to null, and SetProjectBillNo reloads the data through
            // BtnRefresh_Click after calling it.
            this.dtMaster = null;
            this.grdDetail.DataSource = null;
            ProBillNo = "";
            this.gluProjectBillNo.Text = "";
            this.gluProjectBillNo.Focus();
        }

        private bool CheckTextEmpty()
        {
            // Text made only of whitespace counts as empty.
            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.VALUEIsNotNull));
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查波次单号(播种单号)
        /// </summary>
        /// <returns></returns>
        private bool CheckProjectBillNoIsExists()
        {
            // On failure the lookup is focused and its text cleared, so the next scan starts from
            // an empty field.
            if (!WMS_ScanParam.CheckProjectBillIsExists(gluProjectBillNo.Text.Trim(), lblProjectNo.Text.Trim(),"Sowing"))
            {
                this.gluProjectBillNo.Focus();
                gluProjectBillNo.SelectAll();
                this.gluProjectBillNo.Text = "";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 波次单
        /// </summary>
        private void gluProjectBillNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter checks the typed number, then finds its row in the lookup table; a bill that
            // passes the check but is not in the lookup clears the form and shows
            // ProBillNoISNoOperate.
            if (e.KeyCode == Keys.Return)
            {
                lblMessageBox.Text = "";
                if (!CheckTextEmpty())
                {
                    gluProjectBillNo.Focus();
                    return;
                }
                if (!CheckProjectBillNoIsExists())
                {
                    return;
                }
                // SqlText doubles single quotes so that a quote in the typed text cannot break the
                // Select filter expression.
                DataRow[] drBill = (this.gluProjectBillNo.Properties.DataSource as DataView).Table.Select(" BillNo = '" + SqlText(gluProjectBillNo.Text.Trim()) + "' ");
                if (drBill.Length > 0)
                {
                    this.SetProjectBillNo(drBill[0]);
                }
                else
                {
                    this.ClearValue();
                    WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"));
                }
            }
        }

        private void gluProjectBillNo_CloseUp(object sender, CloseUpEventArgs e)
        {
            lblMessageBox.Text = "";

            // Only a normal selection loads a bill; closing by Cancel, Immediate or a button click
            // is ignored.
            if (e.CloseMode != PopupCloseMode.Cancel && e.CloseMode != PopupCloseMode.Immediate && e.CloseMode != PopupCloseMode.ButtonClick)
            {
                if (e != null && e.Value != null && e.Value.ToString() != string.Empty)
                {
                    GridLookUpEdit edit = sender as GridLookUpEdit;


                    // The key value is mapped to a data source index, then to a row handle in the
                    // popup view, to get the underlying DataRow.
                    int rowIndex = edit.Properties.View.GetRowHandle(edit.Properties.GetIndexByKeyValue(e.Value));
                    DataRow dr = edit.Properties.View.GetDataRow(rowIndex);
                    if (dr != null)
                    {
                        this.SetProjectBillNo(dr);
                    }

                }
            }

        }

        private void SetProjectBillNo(DataRow dr)
        {
            if (dr != null)
            {

                // ClearValue runs first and wipes both the lookup text and ProBillNo, which are
                // set again from the row before the reload.
                this.ClearValue();
                ProBillNo = dr["BillNo"].ToString();

                this.gluProjectBillNo.Text = ProBillNo;
                this.BtnRefresh_Click(null, null);
            }
        }

        /// <summary>
        /// 执行播种数据
        /// </summary>
        /// <param name="_ProBillNo">拣货单号</param>
        /// <param name="_BarCode">条码</param>
        /// <param name="_StockID"></param>
        private DataTable GetExecSowingdata(string _ProBillNo, string _BarCode, string _StockID)
        {

            // Arguments in order are company, bill, barcode, stock, the operator's personnel ID
            // and a fixed "0".
            DataSet dsData = objExpandBase.ExecEspecialOperate2("WMS_GetMaterialSowingData2", new string[]{SysParam.Company, _ProBillNo, _BarCode, _StockID
            , WMS_ScanParam.PersonnelID//操作员
            , "0"//操作储位
            });

            if (dsData != null && dsData.Tables.Count >= 1)
            {
                // Table 0 becomes the grid data, table 1 the storage list and table 2 the material
                // list used for printing.
                this.dtSowStorer = dsData.Tables[1];
                this.dtSowMat = dsData.Tables[2];
                // Presets the split quantity to one group per 20 storage rows, rounded up: 45 rows
                // give ceil(2.25) = 3, and 0 rows give 0.
                this.txtSplitQty.Text = Math.Ceiling(this.dtSowStorer.Rows.Count/20d).ToString();
                return dsData.Tables[0];
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 当刷新为 F5键  ； 选择波次号  为F4 键
        /// </summary>
        protected override void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Base handling runs first. Each function key then acts only when its button is
            // enabled and visible, so F9 cannot finish when WM0009 hid BtnFinishSow.
            base.Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F1:
                    break;

                //播种标签
                case Keys.F3:
                    this.txtSplitQty.Focus();
                    txtSplitQty.SelectAll();
                    break;
                //波次号
                case Keys.F4:
                    this.gluProjectBillNo.Focus();
                    break;
                //刷新
                case Keys.F5:
                    if (this.BtnRefresh.Enabled && this.BtnRefresh.Visible)
                    {
                        this.BtnRefresh_Click(BtnRefresh, e);
                    }
                    break;
                //完成播种
                case Keys.F9:
                    if (this.BtnFinishSow.Enabled && this.BtnFinishSow.Visible)
                    {
                        this.BtnFinishSow_Click(BtnFinishSow, e);
                    }
                    break;
                case Keys.F10:
                    if (this.BtnPrintAgain.Enabled && this.BtnPrintAgain.Visible)
                    {
                        this.BtnPrintAgain_Click(BtnPrintAgain, e);
                    }
                    break;
                case Keys.F11:
                    if (this.BtnPrintPreview.Enabled && this.BtnPrintPreview.Visible)
                    {
                        this.BtnPrintPreview_Click(null, null);
                    }
                    break;
                case Keys.F12:
                    if (this.BtnOK.Enabled && this.BtnOK.Visible)
                    {
                        this.BtnOK_Click(BtnOK, e);
                    }
                    break;
            }

        }

        #region 焦点事件

        /// <summary>
        /// Tab key sending is switched back on when the grid loses focus, matching the value
        /// InitControl sets.
        /// </summary>
        private void grdDetail_Leave(object sender, EventArgs e)
        {
            IsSendWmsTabKey = true;
        }

        /// <summary>
        /// Tab key sending is off while the grid has focus.
        /// </summary>
        private void grdDetail_Enter(object sender, EventArgs e)
        {
            IsSendWmsTabKey = false;
        }
        #endregion

        /// <summary>
        /// 文本转为SQL字符串常量内容
        /// </summary>
        private static string SqlText(object value)
        {
            // Doubles every single quote, so a'b becomes a''b, which lets the text sit inside a
            // quoted filter or SQL literal.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 打印播种单
        /// </summary>
        /// <param name="type"></param>
        private bool Print(int type)
        {
            // Type 1 prints each group in a batch. Types 2 and 3 open a preview per group. Type 9
            // previews like type 2 and then opens the template designer on the first group.
            DevExpress.Utils.WaitDialogForm waitDlg = new DevExpress.Utils.WaitDialogForm(FrmGetRes.GetInfo("formLoadingData"), "");

            try
            {
                if (dtMaster == null || dtMaster.Rows.Count == 0)
                {
                    waitDlg.Close();
                    WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_ScanBase.GetInfo("没有播种数量!"));
                    return false;
                }


                DataSet data = this.GetPrintData(type);
                if (data == null || data.Tables.Count == 0)
                {
                    waitDlg.Close();
                    WMS_ScanParam.ShowAndPlayAsterisk("", FrmWMS_ScanBase.GetInfo("没有播种数量!"));
                    return false;
                }

                string tmpID = "";
                try
                {
                    // An exception while reading the setting is swallowed, and tmpID falls back to
                    // an empty string.
                    tmpID = CommonCls.WMS_PrintBarSet.GetPrintSetParam("SowPrintTemplateID");
                }
                catch
                {
                    tmpID = "";
                }

                string repxFilePath = "";
                DataTable dtTmpFile = FacPUB.Wordbook.ExecutQuery("Select * From Bas_PrintTemplate Where PrtTmpID='" + SqlText(tmpID) + "'");
                // The template's Content is written to a new, uniquely named .repx file in the
                // temp folder. Without usable Content, repxFilePath stays empty and the
                // File.Exists check below shows the template-missing message.
                if (!(dtTmpFile != null && dtTmpFile.Rows.Count != 0 && dtTmpFile.Columns.Contains("Content") && dtTmpFile.Rows[0]["Content"] != null) || string.IsNullOrEmpty(dtTmpFile.Rows[0]["Content"].ToString()))
                {
                }
                else
                {
                    repxFilePath = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString() + ".repx";
                    System.IO.File.WriteAllText(repxFilePath, dtTmpFile.Rows[0]["Content"].ToString(), System.Text.Encoding.UTF8);
                }

                if (System.IO.File.Exists(repxFilePath)==false)
                {
                    waitDlg.Close();
                    HKMessageBox.Show(FrmWMS_ScanBase.GetInfo("PrtTemplate") + FrmWMS_ScanBase.GetInfo("IsNotExists"),
                       FrmWMS_ScanBase.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // The header row holds the bill, the ConfirmQty footer text (even for a reprint)
                // and the stock name; strStorerCodeList is filled per group later.
                string strMasterSql = "Select '{0}' WaweBillNo, '{1}' SumQtyALL ,'{2}' StockName ,'' strStorerCodeList, getdate() as  PrintTime";
                DataTable dtMasterPrint = FacPUB.Wordbook.ExecutQuery(string.Format(strMasterSql, SqlText(ProBillNo), SqlText(gvcConfirmQty.SummaryText), SqlText(WMS_ScanParam.StockName)));
                dtMasterPrint.TableName = "Master";
                string otherWord = "";
                // Each group gets its own DataSet named PrintData with Master and Detail tables.
                // The header is copied after its storage list is set, so each set carries the list
                // of its own group.
                foreach (DataTable dt in data.Tables)
                {
                    DataSet ds = new DataSet();
                    DataTable dt2 = dt.Copy();
                    dtMasterPrint.Rows[0]["strStorerCodeList"] = dt2.Rows[0]["strStorerCodeList"];
                    ds.DataSetName = "PrintData";
                    dt2.TableName = "Detail";
                    ds.Tables.Add(dtMasterPrint.Copy());
                    ds.Tables.Add(dt2);
                    if (type == 1)
                    {
                        WMS_PrintData.PrintBatch(type, repxFilePath, ds, otherWord);

                    }
                    else
                    {
                        // The wait dialog is closed before the modal preview so it does not stay
                        // on top during the preview.
                        waitDlg.Close();
                        LANDERA.Controls.frmPrintPreview Preview = new LANDERA.Controls.frmPrintPreview(
                            ds, repxFilePath, false/*是否显示统计信息*/, false/*是否通过模板设置打印份数*/, otherWord);
                        Preview.ShowDialog();
                    }
                }
                if (type == 9)//设计打印样式
                {
                    waitDlg.Close();
                    DataSet designDs = new DataSet();
                    DataTable dtDesign = data.Tables[0].Copy();
                    dtMasterPrint.Rows[0]["strStorerCodeList"] = dtDesign.Rows[0]["strStorerCodeList"];
                    designDs.DataSetName = "PrintData";
                    dtDesign.TableName = "Detail";
                    designDs.Tables.Add(dtMasterPrint.Copy());
                    designDs.Tables.Add(dtDesign);

                    DevExpress.XtraReports.UI.XtraReport report = LANDERA.Controls.PrintTemplate.GenerateReport(designDs, repxFilePath);

                    LANDERA.Controls.frmCustomDesignForm frm = new LANDERA.Controls.frmCustomDesignForm(null, false, "");
                    frm.OpenReport(report);
                    frm.FileName = repxFilePath;
                    frm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                       
                    }
                }

                // Setting waitDlg to null keeps finally from closing it again; after an exception,
                // finally closes and disposes it.
                waitDlg.Close();
                waitDlg = null;
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                if (waitDlg != null)
                {
                    waitDlg.Close();
                    waitDlg.Dispose();
                }
            }

            return true;

        }

        /// <summary>
        /// 获取打印信息
        /// </summary>
        /// <param name="type">1:打印   2:预览   3:补打</param>
        /// <returns></returns>
        private DataSet GetPrintData(int type)
        {
            // Type 3 selects and prints by Qty, and every other type by ConfirmQty.
            string confirmField = "ConfirmQty";
            if (type == 3)
            {
                confirmField = "Qty";
            }

            DataSet dsPrint = new DataSet();
            DataTable dt = this.dtMaster.Copy();
            // Rows with a null or zero quantity are dropped, and the distinct storage codes are
            // collected in ascending order; rows for A02, A01 and A02 give the list A01, A02.
            dt.DefaultView.RowFilter = "isnull(" + confirmField + ",0) > 0";//过滤播种数量大于0的
            dt = dt.DefaultView.ToTable();
            dt.DefaultView.Sort = " SowingStorerCode ASC";

            #region 计算查询条件
            System.Collections.ArrayList strList = new System.Collections.ArrayList();
            foreach (DataRowView dvr in dt.DefaultView)
            {
                string storerCode = dvr["SowingStorerCode"].ToString();
                if (!strList.Contains(storerCode))
                {
                    strList.Add(storerCode);
                }
            }
            #endregion
            // Storage codes are split into splitQty consecutive groups of eveCount codes each: 7
            // codes with split quantity 3 give eveCount = ceil(7/3) = 3, so the groups hold codes
            // 0-2, 3-5 and 6.
            int splitQty = FrmWMS_ScanBase.ToInt(txtSplitQty.Text);
            int eveCount = FrmWMS_ScanBase.ToInt(Math.Ceiling(((double)strList.Count / (double)splitQty)).ToString());
            string tmpField = "{0}({1})___";
            for (int i = 0; i < splitQty; i++)
            {
               
                // Each group starts from a fresh copy of the material table, so quantities from
                // one group never carry into another.
                DataTable tmpDt = dtSowMat.Copy();
                
                
                string otherWord = "";
                for (int j = 0; j < eveCount; j++)
                {
                    // Indexes past the end are skipped, so trailing groups can be empty; 4 codes
                    // with split quantity 3 give eveCount 2, and the third group gets no codes.
                    int index = i * eveCount + j;
                    if (index < strList.Count)
                    {
                        string storercode = strList[index].ToString();
                        // Collects the group's codes as "A01 , A02 , "; the result is stored in
                        // strStorerCodeList.
                        otherWord = otherWord + storercode + " , ";
                        DataRow[] matRows = dt.Select(" SowingStorerCode = '" + storercode + "'");
                        foreach (DataRow mat in matRows)
                        {
                            string materialID = mat["MaterialID"].ToString();
                            string sizeID = mat["SizeID"].ToString();
                            string ObjectCode = mat["ObjectCode"].ToString();
                            string ShopCode = mat["ShopCode"].ToString();
                            string num = FrmWMS_ScanBase.ToIntStr(mat[confirmField].ToString());
                            // The material table must hold a row for each MaterialID and SizeID
                            // pair found in the lines; the first matching row receives the
                            // entries.
                            DataRow[] dr = tmpDt.Select(string.Format("MaterialID='{0}' and SizeID='{1}'", materialID, sizeID));
                            // Each line appends "code(qty)___" to three text columns, keyed by
                            // storage code, object code and shop code, and adds qty to SumQty;
                            // from empty text and 0, A01 with 2 and then A02 with 3 give
                            // "A01(2)___A02(3)___" and SumQty 5.
                            dr[0]["SowingData"] = dr[0]["SowingData"].ToString() + string.Format(tmpField, storercode, num);
                            dr[0]["SowingDataObjectCode"] = dr[0]["SowingDataObjectCode"].ToString() + string.Format(tmpField, ObjectCode, num);
                            dr[0]["SowingDataShopCode"] = dr[0]["SowingDataShopCode"].ToString() + string.Format(tmpField, ShopCode, num);
                            dr[0]["SumQty"] = FrmWMS_ScanBase.ToInt(dr[0]["SumQty"].ToString()) + FrmWMS_ScanBase.ToInt(num);
                        }
                    }
                }
                //删除没有播种的数据
                DataRow[] delROw = tmpDt.Select(" isnull(SumQty,0)=0 ");
                // Materials that received no quantity in this group are removed before the table
                // is kept.
                foreach (DataRow rowDel in delROw)
                {
                    tmpDt.Rows.Remove(rowDel);
                }
                // Only groups with at least one material become a table, named by group index, so
                // the names can skip numbers. Print reads strStorerCodeList from row 0, which is
                // why the list is stored on the first row only.
                if (tmpDt.Rows.Count > 0)
                {
                    tmpDt.Columns.Add("strStorerCodeList");
                    tmpDt.Rows[0]["strStorerCodeList"] = otherWord;
                    tmpDt.TableName = "Table" + i;
                    dsPrint.Tables.Add(tmpDt);
                }



            }

            return dsPrint;
        }

        #endregion

        #endregion

        #region 标签
        protected override void BtnSelPersGroup_Click(object sender, EventArgs e)
        {
            // Requires a bill entered and passing the existence check before opening group
            // selection for ProBillNo; the dialog's result is not acted on.
            if (this.gluProjectBillNo.Text.Trim() == string.Empty)
            {
                WMS_ScanParam.ShowAndPlayAsterisk(lblMessageBox, lblProjectNo.Text + HKMsgInfo.GetResString(HKTipInfo.VALUEIsNotNull));
                this.gluProjectBillNo.Focus();
                return;
            }
            if (!this.CheckProjectBillNoIsExists())
            {
                this.gluProjectBillNo.Focus();
                return;
            }
            FrmWMS_SelPersGroup frmSelPersGroup = new FrmWMS_SelPersGroup(ProBillNo, "", "", "3", lblCaption.Text, false, "0");

            if (frmSelPersGroup.ShowDialog() == DialogResult.OK)
            {
                
            }

        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWMS_PrintSowList));
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSowingStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcConfirmQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSowingQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPickQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDifQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraScrollableControl2 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.gluProjectBillNo = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.BtnFinishSow = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblProjectNo = new DevExpress.XtraEditors.LabelControl();
            this.BtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.BtnPrintPreview = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblSplitQty = new DevExpress.XtraEditors.LabelControl();
            this.txtSplitQty = new DevExpress.XtraEditors.TextEdit();
            this.BtnPrintAgain = new DevExpress.XtraEditors.SimpleButton();
            this.BtnDelete = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.xtraScrollableControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplitQty.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(814, 45);
            this.pnlTop.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Size = new System.Drawing.Size(105, 28);
            this.lblCaption.Text = "打印播种单";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.xtraScrollableControl2);
            this.pnlMaster.Size = new System.Drawing.Size(814, 441);
            this.pnlMaster.TabIndex = 1;
            this.pnlMaster.TabStop = false;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 531);
            this.pnlStatus.Size = new System.Drawing.Size(814, 23);
            this.pnlStatus.TabIndex = 3;
            this.pnlStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.Size = new System.Drawing.Size(384, 17);
            this.lblStatus.Text = " | Alt + C :";
            // 
            // BtnOK
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(600, 7);
            this.BtnOK.Size = new System.Drawing.Size(111, 30);
            this.BtnOK.Text = "(&O)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.BtnDelete);
            this.pnlBottom.Controls.Add(this.BtnPrintAgain);
            this.pnlBottom.Controls.Add(this.labelControl4);
            this.pnlBottom.Controls.Add(this.lblSplitQty);
            this.pnlBottom.Controls.Add(this.txtSplitQty);
            this.pnlBottom.Controls.Add(this.BtnPrintPreview);
            this.pnlBottom.Location = new System.Drawing.Point(0, 486);
            this.pnlBottom.Size = new System.Drawing.Size(814, 45);
            this.pnlBottom.TabIndex = 2;
            this.pnlBottom.Controls.SetChildIndex(this.BtnPrintPreview, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.txtSplitQty, 0);
            this.pnlBottom.Controls.SetChildIndex(this.lblSplitQty, 0);
            this.pnlBottom.Controls.SetChildIndex(this.labelControl4, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnPrintAgain, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnDelete, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(714, 7);
            this.BtnExit.Text = "(Esc)";
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMessageBox.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessageBox.Appearance.Options.UseFont = true;
            this.lblMessageBox.Appearance.Options.UseForeColor = true;
            this.lblMessageBox.Location = new System.Drawing.Point(74, 7);
            this.lblMessageBox.Size = new System.Drawing.Size(0, 25);
            this.lblMessageBox.Text = "";
            // 
            // BtnSelPersGroup
            // 
            this.BtnSelPersGroup.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelPersGroup.Appearance.Options.UseFont = true;
            this.BtnSelPersGroup.Location = new System.Drawing.Point(696, 9);
            this.BtnSelPersGroup.Visible = true;
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 43);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(814, 398);
            this.grdDetail.TabIndex = 13;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcMaterialCode,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcSowingStorerCode,
            this.gvcConfirmQty,
            this.gvcSowingQty,
            this.gvcPickQty,
            this.gvcQty,
            this.gvcDifQty,
            this.gvcMaterialShortName});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 0;
            this.gvcMaterialCode.Width = 104;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 1;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "货品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 2;
            this.gvcBarCode.Width = 103;
            // 
            // gvcSowingStorerCode
            // 
            this.gvcSowingStorerCode.Caption = "播种储位";
            this.gvcSowingStorerCode.FieldName = "ExpSowingStorerCode";
            this.gvcSowingStorerCode.Name = "gvcSowingStorerCode";
            this.gvcSowingStorerCode.Visible = true;
            this.gvcSowingStorerCode.VisibleIndex = 3;
            // 
            // gvcConfirmQty
            // 
            this.gvcConfirmQty.Caption = "当前播种数量";
            this.gvcConfirmQty.FieldName = "ConfirmQty";
            this.gvcConfirmQty.Name = "gvcConfirmQty";
            this.gvcConfirmQty.Visible = true;
            this.gvcConfirmQty.VisibleIndex = 4;
            // 
            // gvcSowingQty
            // 
            this.gvcSowingQty.Caption = "已播数量";
            this.gvcSowingQty.FieldName = "SowingQty";
            this.gvcSowingQty.Name = "gvcSowingQty";
            this.gvcSowingQty.Visible = true;
            this.gvcSowingQty.VisibleIndex = 5;
            // 
            // gvcPickQty
            // 
            this.gvcPickQty.Caption = "拣货数量";
            this.gvcPickQty.FieldName = "PickQty";
            this.gvcPickQty.Name = "gvcPickQty";
            this.gvcPickQty.Visible = true;
            this.gvcPickQty.VisibleIndex = 6;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "应播数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 7;
            // 
            // gvcDifQty
            // 
            this.gvcDifQty.Caption = "差异数量";
            this.gvcDifQty.FieldName = "DifQty";
            this.gvcDifQty.Name = "gvcDifQty";
            this.gvcDifQty.Visible = true;
            this.gvcDifQty.VisibleIndex = 8;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货号名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            // 
            // xtraScrollableControl2
            // 
            this.xtraScrollableControl2.AutoScroll = false;
            this.xtraScrollableControl2.Controls.Add(this.gluProjectBillNo);
            this.xtraScrollableControl2.Controls.Add(this.BtnFinishSow);
            this.xtraScrollableControl2.Controls.Add(this.labelControl1);
            this.xtraScrollableControl2.Controls.Add(this.lblProjectNo);
            this.xtraScrollableControl2.Controls.Add(this.BtnRefresh);
            this.xtraScrollableControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraScrollableControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl2.Name = "xtraScrollableControl2";
            this.xtraScrollableControl2.Size = new System.Drawing.Size(814, 43);
            this.xtraScrollableControl2.TabIndex = 0;
            this.xtraScrollableControl2.TabStop = false;
            // 
            // gluProjectBillNo
            // 
            this.gluProjectBillNo.Location = new System.Drawing.Point(140, 6);
            this.gluProjectBillNo.Name = "gluProjectBillNo";
            this.gluProjectBillNo.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gluProjectBillNo.Properties.Appearance.Options.UseFont = true;
            this.gluProjectBillNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gluProjectBillNo.Properties.NullText = "";
            this.gluProjectBillNo.Properties.View = this.gridLookUpEdit1View;
            this.gluProjectBillNo.Size = new System.Drawing.Size(348, 32);
            this.gluProjectBillNo.TabIndex = 0;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // BtnFinishSow
            // 
            this.BtnFinishSow.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnFinishSow.Appearance.Options.UseFont = true;
            this.BtnFinishSow.Location = new System.Drawing.Point(642, 7);
            this.BtnFinishSow.Name = "BtnFinishSow";
            this.BtnFinishSow.Size = new System.Drawing.Size(130, 30);
            this.BtnFinishSow.TabIndex = 2;
            this.BtnFinishSow.Tag = "5";
            this.BtnFinishSow.Text = "完成播种(F6)";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(81, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 25);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "(F4)";
            // 
            // lblProjectNo
            // 
            this.lblProjectNo.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProjectNo.Appearance.Options.UseFont = true;
            this.lblProjectNo.Location = new System.Drawing.Point(20, 10);
            this.lblProjectNo.Name = "lblProjectNo";
            this.lblProjectNo.Size = new System.Drawing.Size(57, 25);
            this.lblProjectNo.TabIndex = 5;
            this.lblProjectNo.Text = "波次号";
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRefresh.Appearance.Options.UseFont = true;
            this.BtnRefresh.ImageList = this.imageList1;
            this.BtnRefresh.Location = new System.Drawing.Point(508, 7);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(93, 30);
            this.BtnRefresh.TabIndex = 1;
            this.BtnRefresh.Tag = "4444";
            this.BtnRefresh.Text = "刷新(F5)";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // BtnPrintPreview
            // 
            this.BtnPrintPreview.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrintPreview.Appearance.Options.UseFont = true;
            this.BtnPrintPreview.Location = new System.Drawing.Point(486, 7);
            this.BtnPrintPreview.Name = "BtnPrintPreview";
            this.BtnPrintPreview.Size = new System.Drawing.Size(111, 30);
            this.BtnPrintPreview.TabIndex = 4;
            this.BtnPrintPreview.Text = "预览(F11)";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(90, 10);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 25);
            this.labelControl4.TabIndex = 39;
            this.labelControl4.Text = "(F3)";
            // 
            // lblSplitQty
            // 
            this.lblSplitQty.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSplitQty.Appearance.Options.UseFont = true;
            this.lblSplitQty.Location = new System.Drawing.Point(12, 10);
            this.lblSplitQty.Name = "lblSplitQty";
            this.lblSplitQty.Size = new System.Drawing.Size(76, 25);
            this.lblSplitQty.TabIndex = 38;
            this.lblSplitQty.Text = "拆分数量";
            // 
            // txtSplitQty
            // 
            this.txtSplitQty.EditValue = "3";
            this.txtSplitQty.Location = new System.Drawing.Point(138, 6);
            this.txtSplitQty.Name = "txtSplitQty";
            this.txtSplitQty.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSplitQty.Properties.Appearance.Options.UseFont = true;
            this.txtSplitQty.Size = new System.Drawing.Size(64, 32);
            this.txtSplitQty.TabIndex = 37;
            // 
            // BtnPrintAgain
            // 
            this.BtnPrintAgain.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrintAgain.Appearance.Options.UseFont = true;
            this.BtnPrintAgain.Location = new System.Drawing.Point(372, 7);
            this.BtnPrintAgain.Name = "BtnPrintAgain";
            this.BtnPrintAgain.Size = new System.Drawing.Size(111, 30);
            this.BtnPrintAgain.TabIndex = 41;
            this.BtnPrintAgain.Text = "补打(F10)";
            // 
            // BtnDelete
            // 
            this.BtnDelete.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDelete.Appearance.Options.UseFont = true;
            this.BtnDelete.Location = new System.Drawing.Point(249, 7);
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(120, 30);
            this.BtnDelete.TabIndex = 43;
            this.BtnDelete.Text = "播种删除(F9)";
            // 
            // FrmWMS_PrintSowList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 554);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_PrintSowList";
            this.Text = "打印播种单";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.xtraScrollableControl2.ResumeLayout(false);
            this.xtraScrollableControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gluProjectBillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplitQty.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton BtnPrintAgain;
        /// <summary>
        /// Supplies the images BtnRefresh uses through its ImageList.
        /// </summary>
        public ImageList imageList1;
        private DevExpress.XtraEditors.SimpleButton BtnDelete;
        #endregion
    }
}
