/*
 * Runs a three-page wizard that builds a stock-check task for one warehouse. Page one queries
 * candidate check bills and requires exactly one of them to be ticked. Page two hands storage
 * locations to staff, or, when no matching location stock exists, lets the user tick staff
 * directly. Page three previews the result and posts it. All working data lives in the objProject
 * business object and its tables (TableCheck_BillList, TableCheckPersonTaskInfo, TablePickDetail,
 * TablePersonInfo); these are bound to the grids and edited in place by the handlers.
 * CheckDataBeforeNextStep validates the page being left, OperationActionForNext prepares the page
 * being entered, and the IsMatStorer flag set during page-two setup decides which of the two
 * assignment modes every later step uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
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
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using FacPUB;
using HK.Controls.LookUpControl;
using FrmPUB;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Linq.Expressions;
using System.Data.SqlClient;
using DevExpress.XtraEditors.DXErrorProvider;
using HK.Controls;

using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;
using DevExpress.XtraGrid;

namespace FrmWMS.WMSProject
{
    public partial class ucProjectCheck : ucGuideBase
    {
        /// <summary>
        /// Holds the wizard's tables, the chosen warehouse, the mode flag and the generated bill
        /// number; it is null until the end of UCGuide_Load, so every handler that reads it relies
        /// on running after load.
        /// </summary>
        private ProjectCheckBusiness objProject = null;
        /// <summary>
        /// Called only from OperationActionForPrior when the user steps back from the first page,
        /// where the target index curStep - 1 is -1.
        /// </summary>
        private System.Action ReturnWelcomePage = null;//返回功能首页回调方法(WMS作业完成后要调用该方法)
        /// <summary>
        /// Becomes TableCheckPersonTaskInfo.DefaultView filtered to StateType = 6 when page two is
        /// entered; indexes from gvPicker.GetFocusedDataSourceRowIndex are applied to it, and the
        /// page-two buttons return early while it is still null or empty.
        /// </summary>
        private DataView dvPicker = null;//分配捡货员的视图
        /// <summary>
        /// Assigned on page two in location mode so that it refers to the same default view the job
        /// grid shows.
        /// </summary>
        private DataView dvPickDetail = null;//捡货明细
        /// <summary>
        /// SQL text taken from the chosen bill's CheckMaterialPropertyEN when checking by material
        /// condition (bound index 1), otherwise empty; it is inserted directly after a WHERE clause
        /// in CreateGridColumn_PickerAndJob, so it must be empty or start with a connector such as
        /// AND.
        /// </summary>
        private string MatCondition = string.Empty;

        /// <summary>
        /// The caller passes the form that hosts the control and the callback used to return to the
        /// function's start page.
        /// </summary>
        public ucProjectCheck(Form parentForm, Action action)
            : base(parentForm)
        {
            // Builds the designer controls first, because everything else in this class addresses
            // them.
            InitializeComponent();
            this.ReturnWelcomePage = action;
        }
        #region //初始化

        /// <summary>
        /// Setup order matters: grid columns, control defaults and event wiring, lookups, captions,
        /// and only then the business object that all of the wired handlers read.
        /// </summary>
        protected override void UCGuide_Load(object sender, EventArgs e)
        {
            // The base load runs first, so the settings below override whatever it applies to
            // shared controls.
            base.UCGuide_Load(sender, e);
            //创建Grid表格列头
            CreateGridColumn_CheckBill();
            // InitControl removes the second check-type radio item, so InitLanguage afterwards
            // relabels only the remaining item at index 0.
            InitControl();//初始化控件
            InitLookUpData();
            InitLanguage();
            // Created last; a refresh fired before this point would find objProject null.
            objProject = new ProjectCheckBusiness();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with texts from the resource lookup, keyed by
        /// name.
        /// </summary>
        protected override void InitLanguage()
        {
            base.InitLanguage();
            lblWaveNo.Text = FrmWMS_GetRes.GetInfo("TitleWaveNo");
            lbl_StockName.Text = FrmWMS_GetRes.GetInfo("CheckStockName");
            lblBillNo.Text = FrmWMS_GetRes.GetInfo("GTBillNo");
            lblBillDate.Text = FrmWMS_GetRes.GetInfo("GTBillDate");
            lblCheckDate.Text = FrmWMS_GetRes.GetInfo("GTCheckDate");
            // Only Items[0] exists at this point, because InitControl has already removed the
            // first-check option.
            rdoCheckType.Properties.Items[0].Description = FrmWMS_GetRes.GetInfo("CheckBill");

            // The title shown above the pages is reset to the step-one title here, and each
            // navigation method changes it again.
            lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsCheckStep1");
            lblLocatePicker.Text = FrmWMS_GetRes.GetInfo("LocatePicker");
            BtnFSelectAll.Text = FrmWMS_GetRes.GetInfo("SelectAll");
            BtnFInverse.Text = FrmWMS_GetRes.GetInfo("SelectInverse");
            BtnFUnSelect.Text = FrmWMS_GetRes.GetInfo("SelectAllUnSelect");
            BtnSelect.Text = FrmWMS_GetRes.GetInfo("Select");
            BtnCancel.Text = FrmWMS_GetRes.GetInfo("Cancel");
        }

        /// <summary>
        /// Sets the wizard's starting state, the default filters and the event hookups that the
        /// designer does not make.
        /// </summary>
        protected override void InitControl()
        {
            //向导模式上一页/下一页初始化设定
            this.pnlBottomLeft.Visible = true;
            // Tab headers are hidden, so the user moves between pages with the wizard buttons
            // instead of clicking tabs.
            tabControl.ShowTabHeader = DefaultBoolean.False;
            // Back is enabled on the first page because stepping back from it returns to the start
            // page through ReturnWelcomePage.
            BtnBackward.Enabled = true;

            // Default bill-date range is the seven days up to the server date: with server date D
            // the range is D-7 to D; the check-date editors stay empty and so add no filter.
            dteBillDateS.EditValue = FacPUB.SysParam.StaticServerShortDate.AddDays(-7);
            dteBillDateE.EditValue = FacPUB.SysParam.StaticServerShortDate;

            // The warehouse picker starts on the system's WMS warehouse, so a refresh works
            // without any user choice.
            pluStockID.IDValue = FacPUB.SysParam.WmsStockID;
            pluStockID.CodeTextEdit.Text = FacPUB.SysParam.WmsStockCode;
            pluStockID.NameTextEdit.Text = FacPUB.SysParam.WmsStockName;
            // The bill number shown on page three is produced by objProject.CreatePreview and is
            // not meant to be typed.
            txtBillNo.Properties.ReadOnly = true;
            // Only the first panel of splitPerson, which holds the selected-bill grid, is shown;
            // its second panel holds nothing.
            splitPerson.PanelVisibility = SplitPanelVisibility.Panel1;

            // Typing in the staff locate box jumps to a matching staff row as each character
            // changes.
            txtLocatePicker.EditValueChanging += new ChangingEventHandler(txtLocatePicker_EditValueChanging);
            BtnRefreshBill.Click += new EventHandler(BtnRefreshBill_Click);
            //捡货员
            gvPicker.FocusedRowChanged += new FocusedRowChangedEventHandler(gvPicker_FocusedRowChanged);
            gvPickJob.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(gvPickJob_CustomDrawGroupRow);
            // Drops the first-check option, leaving the plain check-bill choice as the only radio
            // item.
            rdoCheckType.Properties.Items.RemoveAt(1);
            // Changing either radio group empties the bill list, because the rows were fetched
            // with the previous type and bound values (pArray[1] and pArray[4]).
            rdoCheckBound.SelectedIndexChanged += new EventHandler(rdoCheckBound_SelectedIndexChanged);
            rdoCheckType.SelectedIndexChanged += new EventHandler(rdoCheckType_SelectedIndexChanged);
            this.lnkSubArea.Click += new EventHandler(lnkSubArea_Click);
            this.lnkPassway.Click += new EventHandler(lnkPassway_Click);
            this.lnkSourceBillNo.Click += new EventHandler(lnkSourceBillNo_Click);
            // Adds the expand and collapse items to the job grid's context menu.
            InitMenu();
        }

        /// <summary>
        /// Rows fetched for the old bound would otherwise stay selectable; clearing the table
        /// empties the grid through its default view, and the null check covers the time before the
        /// first refresh.
        /// </summary>
        void rdoCheckBound_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objProject.TableCheck_BillList != null)
                objProject.TableCheck_BillList.Clear();
        }

        /// <summary>
        /// Same reason as the bound handler: bill rows depend on the check type used in the query.
        /// </summary>
        private void rdoCheckType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (objProject.TableCheck_BillList != null)
                objProject.TableCheck_BillList.Clear();
        }

        /// <summary>
        /// e.NewValue is used because during EditValueChanging the editor still holds the old text.
        /// </summary>
        private void txtLocatePicker_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (gvPicker.RowCount > 0)
            {
                LocateRow(gvPicker, e.NewValue.ToString().Trim());
            }
        }

        /// <summary>
        /// Both warehouse pickers are filled here; the step-one list comes from BindStock4TaskPlan
        /// and the page-two list from BindStock.
        /// </summary>
        protected override void InitLookUpData()
        {
            FrmWMSPublic.BindStock4TaskPlan(pluStockID);
            // Closing the step-one warehouse lookup reloads the bill list at once for the new
            // warehouse.
            pluStockID.LookUpClose += new UCLookUpBase.LookUpClosed(pluStockID_LookUpClose);
            FrmWMSPublic.BindStock(pluPickStockID);
            // Closing the page-two warehouse lookup reloads the staff list for that warehouse.
            this.pluPickStockID.LookUpClose += new UCLookUpBase.LookUpClosed(pluPickStockID_LookUpClose);
        }

        /// <summary>
        /// The refresh runs with null arguments because BtnRefreshBill_Click reads neither of them.
        /// </summary>
        void pluStockID_LookUpClose(object sender, LookUpEventArgs e)
        {
            BtnRefreshBill_Click(null, null);
        }

    
        #endregion

        /// <summary>
        /// Moves focus to the first row whose PersonnelCode or PersonnelName display text contains
        /// the given text; the match is case-sensitive, empty text goes back to row 0, and no match
        /// leaves focus where it was.
        /// </summary>
        private void LocateRow(GridView gvControl, string sColumnValue)
        {
            if (gvControl.RowCount > 0)
            {
                if (sColumnValue == string.Empty)
                {
                    gvControl.FocusedRowHandle = 0;
                    return;
                }
                // Scans row handles from 0 upward and stops at the first hit; for example "03"
                // matches code "P0301" before a later name that also contains "03".
                for (int i = 0; i < gvControl.RowCount; i++)
                {
                    if (gvControl.GetRowCellDisplayText(i, "PersonnelCode").Contains(sColumnValue) || gvControl.GetRowCellDisplayText(i, "PersonnelName").Contains(sColumnValue))
                    {
                        gvControl.FocusedRowHandle = i;
                        break;
                    }
                }
            }
        }
        #region //向导模式上一页/下一页
        /// <summary>
        /// After the base class changes page, Back is re-enabled whenever the first page is
        /// showing, so the user can still leave to the start page.
        /// </summary>
        protected override void BtnNavigation(int direction, int curStep)
        {
            base.BtnNavigation(direction, curStep);
            //特殊情况的控制
            if (this.tabControl.SelectedTabPageIndex == 0)
            {
                BtnBackward.Enabled = true;
            }
        }

        /// <summary>
        /// Validates the page being left, indexed by curStep; any break with success = false keeps
        /// the wizard on the current page.
        /// </summary>
        protected override bool CheckDataBeforeNextStep(int curStep)
        {
            bool success = true;
            DataRow[] arrDr = null;
            switch (curStep)
            {
                // Step one checks, in order: a warehouse, a loaded and non-empty bill list,
                // exactly one ticked bill, no open cycle check, no stock outside storage
                // locations, no pending recount, and no conflict from CheckBoundStorerQty.
                case 0:
                    #region 
                    // IDValue is trimmed, so a warehouse made only of spaces counts as empty.
                    if (pluStockID.IDValue.Trim() == string.Empty)
                    {
                        HKMessageBox.Show(lbl_StockName.Text + HKMsgInfo.GetResString(HKTipInfo.StrEmpty));
                        pluStockID.NameTextEdit.Focus();
                        success = false;
                        break;
                    }
                    else
                    {
                        // The chosen warehouse is copied into the business object for later SQL,
                        // and the page-two warehouse picker is pre-set to the same warehouse
                        // before it loads staff.
                        objProject.CurStockID = pluStockID.IDValue.Trim();
                        objProject.CurStockCode = pluStockID.CodeTextEdit.Text.Trim();
                        objProject.CurStockName = pluStockID.NameTextEdit.Text.Trim();
                        this.pluPickStockID.IDValue = objProject.CurStockID;
                        this.pluPickStockID.CodeTextEdit.Text = objProject.CurStockCode;
                        this.pluPickStockID.NameTextEdit.Text = objProject.CurStockName;
                    }

                    // The grid row count is checked as well as the table, so a bill list hidden by
                    // a grid filter is treated the same as an empty one.
                    if (objProject.TableCheck_BillList == null || objProject.TableCheck_BillList.Rows.Count <= 0 ||
                        gvCheckBillList.RowCount == 0)
                    {
                        HKMessageBox.Show(FrmGetRes.GetInfo("ckDataForExec"), FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); success = false; break;
                    }
                    else
                    {
                        // Selection is read from the table's IsSelect column, not from the grid,
                        // so rows hidden by a grid filter still count.
                        arrDr = objProject.TableCheck_BillList.Select(" IsSelect = 1 ");
                        if (arrDr.Length == 0)
                        {
                            HKMessageBox.Show(FrmGetRes.GetInfo("ckDataForExec"), FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            success = false;
                            break;
                        }
                        else if (arrDr.Length != 1)
                        {
                            HKMessageBox.Show("不能多选单据", FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            success = false;
                            break;
                        }
                        else
                        {
                            // Finds any pick-task check detail for this company and warehouse
                            // whose confirm status is not '2' on a master whose CheckType is '2';
                            // one such row is enough to refuse (the message says an unfinished
                            // cycle check exists). Null columns count as '0'.
                            string sql = @"
SELECT TOP 1 1 FROM dbo.Wms_PickTaskCheckDetail A
INNER JOIN dbo.Wms_PickTaskMaster B ON B.CompanyID = A.CompanyID AND B.BillNo = A.BillNo
WHERE A.CompanyID = '{0}' AND B.StockID = '{1}' AND ISNULL(A.ConfirmStatus,'0') <> '2' AND ISNULL(B.CheckType,'0') = '2'
";
                            // The warehouse id has single quotes doubled before it is formatted
                            // into the SQL text.
                            DataTable tmpTable = FacPUB.Wordbook.ExecutQuery(string.Format(sql, SysParam.Company, this.pluStockID.IDValue.Trim().Replace("'", "''")));

                            if (tmpTable != null && tmpTable.Rows.Count > 0)
                            {
                                HKMessageBox.Show("存在循环盘点未结束，不能开始储位盘点", FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                success = false;
                                break;
                            }


                            // Refuses when any location in the warehouse whose StorerKind is not
                            // '2' still holds a positive quantity.
                            string sql1 = @"
SELECT TOP 1 1 FROM dbo.Wms_Inv_MaterialStorer A 
INNER JOIN dbo.Wms_Bas_Storer B ON B.CompanyID = A.CompanyID AND B.StockID = A.StockID AND B.StorerID = A.StorerID
WHERE A.CompanyID = '{0}' AND A.StockID = '{1}' AND B.StorerKind <> '2' AND A.StorerQty > 0
";
                            DataTable tmpTable1 = FacPUB.Wordbook.ExecutQuery(string.Format(sql1, SysParam.Company, this.pluStockID.IDValue.Trim().Replace("'", "''")));

                            if (tmpTable1 != null && tmpTable1.Rows.Count > 0)
                            {
                                HKMessageBox.Show("存储储位外的储位存在库存,不能开始储位盘点", FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                success = false;
                                break;
                            }

                            // Because exactly one bill is ticked, this finds at most one row, so
                            // the message lists a single bill number followed by the recount
                            // notice.
                            DataRow[] TempRows = objProject.TableCheck_BillList.Select(" IsSelect = 1 AND IsNeedSecendCheck = 1");
                            if (TempRows.Length > 0)
                            {
                                string PassSourceBillNo = string.Empty;
                                foreach (DataRow dr in TempRows)
                                {
                                    // Bill numbers are joined with commas and the trailing comma
                                    // is trimmed: rows C1 and C2 would give "C1,C2".
                                    PassSourceBillNo = PassSourceBillNo + dr["BillNo"].ToString() + ",";
                                }
                                PassSourceBillNo = PassSourceBillNo.TrimEnd(',');
                                HKMessageBox.Show(PassSourceBillNo + "存在复盘", FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                success = false;
                                break;
                            }
                            else
                            {
                                // MatCondition is reset before the checks, so a failed pass leaves
                                // it empty rather than holding an old bill's condition.
                                bool boolCheck = false;
                                MatCondition = "";
                                for (int i = 0; i < arrDr.Length; i++)
                                {
                                    // The bound index and the bill's material condition go to the
                                    // business object; a true result means a conflict, and the
                                    // loop stops at the first one.
                                    boolCheck = objProject.CheckBoundStorerQty(rdoCheckBound.SelectedIndex, arrDr[i]["CheckMaterialPropertyEN"].ToString().Trim());
                                    if (boolCheck == true)
                                    {
                                        break;
                                    }
                                }
                                if (boolCheck == true)
                                {
                                    HKMessageBox.Show(FrmWMS_GetRes.GetInfo("CheckBoundStorerQty"), FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    success = false;
                                    break;
                                }
                                else
                                {
                                    // Only the material-bound mode keeps a condition; arrDr[0] is
                                    // the single ticked bill.
                                    if (rdoCheckBound.SelectedIndex == 1)
                                    {
                                        MatCondition = arrDr[0]["CheckMaterialPropertyEN"].ToString();
                                    }
                                    success = true;
                                }
                            }

                        }
                    }
                    #endregion
                    // Ends the step-one case; success can be true only when every check above
                    // passed.
                    break;
                // Step two differs by mode: in location mode every location row must have an
                // owner, and in staff mode at least one staff row must be ticked.
                case 1:
                    {
                        if (objProject.IsMatStorer == 0)
                        {
                            // In location mode an empty detail table means there is nothing to
                            // count, and the step is refused.
                            if (objProject.TablePickDetail == null || objProject.TablePickDetail.Rows.Count == 0)
                            {
                                HKMessageBox.Show("盘点储位不能为空", FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                success = false;
                                break;
                            }
                            // Any row still marked IsSelect = 0 has no person, so the step is
                            // refused until every location is handed out.
                            arrDr = objProject.TablePickDetail.Select(" IsSelect = 0 ");
                            if (arrDr.Length > 0)
                            {
                                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckTaskNoAssign"), FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                success = false;
                                break;
                            }
                        }
                        else
                        {
                            // Staff mode reads the IsSelect column that
                            // CreateGridColumn_PickerAndJob adds to the staff grid only in this
                            // mode.
                            arrDr = objProject.TableCheckPersonTaskInfo.Select(" IsSelect = 1 ");
                            if (arrDr.Length == 0)
                            {
                                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckTaskNoAssignPersonnel"), FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                success = false;
                                break;
                            }
                        }
                        // Reached only when neither branch broke out with a failure.
                        success = true;
                    }
                    break;
                // Any other step is delegated to the shared hook OtherCheckBeforNextSet.
                default:
                    success = OtherCheckBeforNextSet(curStep);
                    break;
            }
            return success;
        }

        /// <summary>
        /// Prepares the page being entered (curStep + 1); any exception is shown and fails the
        /// step, and the finally block closes the wait dialog if one was opened.
        /// </summary>
        protected override bool OperationActionForNext(int curStep)
        {
            bool success = true;
            WaitDialogForm w = null;
            try
            {
                switch (curStep + 1)
                {
                    case 1:
                        // Radio indexes are copied into the business object before the page-two
                        // data is loaded.
                        this.objProject.CheckType = rdoCheckType.SelectedIndex;
                        this.objProject.CheckBound = rdoCheckBound.SelectedIndex;
                        lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsCheckStep2");
                        // Must run before the loads below: besides building columns it sets
                        // objProject.IsMatStorer, which every later branch reads.
                        CreateGridColumn_PickerAndJob();//创建grid列头，先于grdPicker、grdPickJob绑定
                        // Loads staff for the server date and the page-two warehouse, which step
                        // one has just set to the chosen warehouse.
                        objProject.GetPersonTaskInfo(SysParam.StaticServerDate, 11, pluPickStockID.IDValue);//获取捡货员信息
                        dvPicker = objProject.TableCheckPersonTaskInfo.DefaultView;
                        // The view shows only rows with StateType = 6, and dvPicker is the same
                        // object as the table's DefaultView, so indexes into either agree.
                        dvPicker.RowFilter = @"StateType = 6 ";
                        this.grdPicker.DataSource = dvPicker;

                        //货区,通道都做为条件绑定
                        FrmPublic.SetLookUpEdit(ModuleCode, "Wms_Bas_SubArea", gluSubAreaID, "SubAreaCode", "SubAreaID"
                            , "SubAreaCode", "StockID='" + this.objProject.CurStockID + "'", true);
                        // Sub-area and passway lookups are both limited to the current warehouse,
                        // so the link buttons can match only locations in it.
                        FrmPublic.SetLookUpEdit(ModuleCode, "Wms_Bas_Passway", gluPasswayID, "PasswayCode", "PasswayID"
                            , "PasswayCode", "StockID='" + this.objProject.CurStockID + "'", true);

                        // The source-bill lookup is built from a copy of the ticked bill rows
                        // only, so later changes to the bill list do not affect it.
                        FrmPublic.SetLookUpEdit(new DataView(objProject.TableCheck_BillList, "IsSelect = 1", "", DataViewRowState.CurrentRows).ToTable(), gluSourceBillNo, "BillNo", FrmWMS_GetRes.GetInfo("GTBillNo"), "BillNo"
                          , "BillNo", true, true);
                        // Location mode hides the bottom-left panel, loads the location rows
                        // filtered by MatCondition, binds them and opens all groups.
                        if (objProject.IsMatStorer == 0)
                        {
                            this.pnlBottomLeft.Visible = false;
                            objProject.GetPersonPickDetail(MatCondition);
                            this.grdPickJob.DataSource = objProject.TablePickDetail.DefaultView;
                            dvPickDetail = objProject.TablePickDetail.DefaultView;
                            this.gvPickJob.ExpandAllGroups();
                        }
                        else
                        {
                            // Staff mode clears any location rows left from an earlier pass so
                            // they cannot reach the preview or the post.
                            this.pnlBottomLeft.Visible = true;
                            if (objProject.TablePickDetail != null)
                            {
                                objProject.TablePickDetail.Clear();
                            }
                        }
                        // Calls the focus handler by hand so the job grid's per-person filter
                        // matches whichever staff row is focused on arrival.
                        gvPicker_FocusedRowChanged(null, new FocusedRowChangedEventArgs(this.gvPicker.FocusedRowHandle, this.gvPicker.FocusedRowHandle));
                        success = true;
                        break;
                    // Page three: the preview is built, then the grids are bound to its tables.
                    case 2:
                        this.pnlBottomLeft.Visible = false;
                        lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsCheckStep3");
                        CreateGridColumn_JobBill();
                        // CreatePreview must run before BillNo is read, since the number shown
                        // comes from it.
                        objProject.CreatePreview();
                        txtBillNo.Text = objProject.BillNo;
                        if (objProject.IsMatStorer == 0)
                        {
                            // Clears the per-person filter left by page two, so the preview lists
                            // all location rows for every person.
                            objProject.TablePickDetail.DefaultView.RowFilter = string.Empty;
                            grdStorerDetail.DataSource = objProject.TablePickDetail;
                        }
                        else
                        {
                            // Staff mode shows TablePersonInfo, which has no BillNo or StorerID,
                            // matching the shorter column set in CreateGridColumn_JobBill.
                            grdStorerDetail.DataSource = objProject.TablePersonInfo;
                        }

                        // Normally shows the ticked bills; when the list is empty a single
                        // placeholder row with an empty bill number and the current warehouse is
                        // shown instead.
                        if (objProject.TableCheck_BillList != null && objProject.TableCheck_BillList.Rows.Count > 0)
                        {
                            grdCheckBill.DataSource = new DataView(objProject.TableCheck_BillList, "IsSelect = 1", "", DataViewRowState.CurrentRows); ;
                        }
                        else
                        {
                            DataTable dtBill = new DataTable();
                            dtBill.Columns.Add("BillNo");
                            dtBill.Columns.Add("StockID");
                            DataRow dr = dtBill.NewRow();
                            dr[0] = "";
                            dr[1] = this.objProject.CurStockID;
                            dtBill.Rows.Add(dr);
                            grdCheckBill.DataSource = dtBill;
                        }
                        success = true;
                        break;
                    // Posting: a wait dialog covers the save, a result of "0" means success and
                    // closes the host form, and any other text is shown as the error and keeps the
                    // wizard open.
                    case 3:
                        w = new WaitDialogForm(HKMsgInfo.GetResString(HKTipSysInfo.SaveWaitInfo), HKMsgInfo.GetResString(HKTipSysInfo.WaitPlease));
                        w.Show();
                        string p_result = objProject.PostBillData();
                        if (p_result != "0")
                        {
                            HKMessageBox.Show(p_result);
                            success = false;
                        }
                        else
                        {
                            HKMessageBox.Show(HKMsgInfo.GetResString(HKTipSysInfo.OperateSucceeded));
                            this.ParentForm.Close();
                            success = true;
                        }
                        break;
                    default:
                        success = OtherCheckBeforNextSet(curStep);
                        break;
                }
            }
            catch (Exception Exc)
            {
                HKMessageBox.Show(Exc.Message);
                success = false;
            }
            finally
            {
                if (w != null)
                {
                    w.Close();
                    w = null;
                }
            }
            return success;
        }

        /// <summary>
        /// Runs when going back and switches on the target page (curStep - 1), restoring the title
        /// and the bottom-left panel to fit that page and mode.
        /// </summary>
        protected override bool OperationActionForPrior(int curStep)
        {
            bool success = true;
            switch (curStep - 1)
            {
                case -1:
                    // -1 means the user left the first page backwards, so control returns to the
                    // function's start page through the stored callback.
                    this.ReturnWelcomePage.Invoke();
                    success = true;
                    break;
                case 0:
                    this.pnlBottomLeft.Visible = true;
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsCheckStep1");
                    success = true;
                    break;
                case 1:
                    // Page two shows the bottom-left panel only in staff mode, the same way
                    // OperationActionForNext set it.
                    if (objProject.IsMatStorer == 0)
                    {
                        this.pnlBottomLeft.Visible = false;
                    }
                    else
                    {
                        this.pnlBottomLeft.Visible = true;
                    }
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsCheckStep2");
                    success = true;
                    break;
                // The title is reset to the page-three text when returning to that page.
                case 2:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsCheckStep3");
                    success = true;

                    break;
                // Any other target page is delegated to the shared hook OtherCheckBeforNextSet.
                default:
                    success = OtherCheckBeforNextSet(curStep);
                    break;
            }
            return success;
        }
        #endregion

        #region//单据列表
        /// <summary>
        /// 创建盘点单据列表的Grid列头
        /// </summary>
        private void CreateGridColumn_CheckBill()
        {

            // Rebuilds the step-one bill grid from scratch: a tick column bound to IsSelect, then
            // bill number, manual number, warehouse and the two dates.
            gvCheckBillList.OptionsView.ShowGroupPanel = false;
            //询问列菜单
            gvCheckBillList.OptionsMenu.EnableColumnMenu = false;
            //询问表尾菜单
            gvCheckBillList.OptionsMenu.EnableFooterMenu = false;
            //显示表尾
            gvCheckBillList.OptionsView.ShowFooter = true;
            //清空列
            gvCheckBillList.Columns.Clear();
            //序号
            gvCheckBillList.Columns.Add(DevColumn.CreateColumn("check", "IsSelect", FrmWMS_GetRes.GetInfo("GTSelect"), "IsSelect", "Int", 30, 0, 5, false));
            //单号
            gvCheckBillList.Columns.Add(DevColumn.CreateColumn("text", "BillNo", FrmWMS_GetRes.GetInfo("GTBillNo"), "BillNo", 140, 0, 15, true));
            //单据编号
            gvCheckBillList.Columns.Add(DevColumn.CreateColumn("text", "ManualBillNo", FrmWMS_GetRes.GetInfo("GTManualBillNo"), "ManualBillNo", 140, 0, 20, true));
            //仓库
            gvCheckBillList.Columns.Add(DevColumn.CreateColumn("text", "StockID", FrmWMS_GetRes.GetInfo("GTCheckStockName"), "StockID", 100, 0, 25, true));
            //单据日期
            gvCheckBillList.Columns.Add(DevColumn.CreateColumn("date", "BillDate", FrmWMS_GetRes.GetInfo("GTBillDate"), "BillDate", 80, 0, 40, true));
            //生效日期
            gvCheckBillList.Columns.Add(DevColumn.CreateColumn("date", "CheckDate", FrmWMS_GetRes.GetInfo("GTCheckDate"), "CheckDate", 80, 0, 45, true));
            //表头居中
            for (int i = 0; i < gvCheckBillList.Columns.Count; i++)
            {
                // Every header is centred after all columns exist, so columns added later would
                // need the same loop.
                gvCheckBillList.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }

            //仓库
            RepositoryItemGridLookUpEdit rigluStock = new RepositoryItemGridLookUpEdit();
            // The StockID column shows warehouse names through a grid lookup editor instead of raw
            // ids.
            if (gvCheckBillList.Columns["StockID"] != null)
            {
                FrmPublic.SetLookUpEdit(string.Empty, "Stock", rigluStock, "StockName", "StockID", "StockName", string.Empty, false);
                gvCheckBillList.Columns["StockID"].ColumnEdit = rigluStock;
            }


            // Sets up the grid footer through the shared helper once all columns exist.
            CommonCls.FuncLib.SetGridFoot(gvCheckBillList, "");
        }
        #endregion
        #region//步骤二：分配盘点任务

        /// <summary>
        /// 创建拣货员和拣货单的Grid列头
        /// </summary>
        private void CreateGridColumn_PickerAndJob()
        {
            #region 表格 设置拣货员
            // Staff grid setup; grouping and editing are enabled because the rows are grouped by
            // task group and, in staff mode, ticked in place.
            gvPicker.OptionsView.ShowGroupPanel = true;
            //询问列菜单
            gvPicker.OptionsMenu.EnableColumnMenu = false;
            //询问表尾菜单
            gvPicker.OptionsMenu.EnableFooterMenu = false;
            //显示表尾
            gvPicker.OptionsView.ShowFooter = true;
            //允许单元格编辑
            gvPicker.OptionsBehavior.Editable = true;
            //允许升序排序
            gvPicker.OptionsCustomization.AllowSort = true;

            gvPicker.OptionsView.ColumnAutoWidth = false;
            gvPicker.OptionsCustomization.AllowColumnMoving = true;
            gvPicker.OptionsBehavior.AutoExpandAllGroups = true;//加载时展开所有组
            gvPicker.GroupPanelText = "请拖动至此进行分组";
            //清空列
            gvPicker.Columns.Clear();

            // GetSingleTitle returns captions joined by ';'; index 0 labels the code column and
            // index 1 the name column.
            string[] fileds = FacPUB.Wordbook.GetSingleTitle("Personnel", "PersonnelCode;PersonnelName").Split(';');

            // Defaults to location mode; only a material-bound check with no matching location
            // stock switches to staff mode, so a whole-warehouse check stays in location mode.
            objProject.IsMatStorer = 0;
            if (rdoCheckBound.SelectedIndex == 1)   //按货品
            {
                // Looks for positive stock on a usable location of StorerKind '2' for any material
                // that matches MatCondition in vwSD_MaterialView; the condition is appended raw
                // after the company filter.
                string sql = @"SELECT TOP 1 1 FROM dbo.Wms_Inv_MaterialStorer A 
INNER JOIN dbo.Wms_Bas_Storer B ON B.CompanyID = A.CompanyID AND B.StockID = A.StockID AND B.StorerID = A.StorerID
WHERE A.CompanyID = '{0}' AND A.StockID = '{1}' AND A.StorerQty > 0 AND B.StorerKind = '2' AND B.AllowUsed = 1 AND A.MaterialID IN(
SELECT DISTINCT MaterialID FROM vwSD_MaterialView WHERE CompanyID = '{0}' {2}
)";
                DataTable tmpTable = FacPUB.Wordbook.ExecutQuery(string.Format(sql, SysParam.Company, (this.objProject.CurStockID ?? string.Empty).Replace("'", "''"), MatCondition));

                // Found stock means there are locations to hand out (mode 0); none means staff are
                // picked directly (mode 1).
                if (tmpTable != null && tmpTable.Rows.Count > 0)
                {
                    objProject.IsMatStorer = 0;
                }
                else
                {
                    objProject.IsMatStorer = 1;
                }
            }

            // Only staff mode gets a tick column, since its step-two check reads IsSelect from the
            // staff table.
            if (objProject.IsMatStorer == 1)
            {
                gvPicker.Columns.Add(DevColumn.CreateColumn("check", "IsSelect", FrmPUB.FrmGetRes.GetInfo("GTSelect"), "IsSelect", "Int", 60, 0, 5, false));             
            }
            gvPicker.Columns.Add(DevColumn.CreateColumn("text", "PersonnelCode", fileds[0], "PersonnelCode", 100, 0, 10, true));
            gvPicker.Columns.Add(DevColumn.CreateColumn("text", "PersonnelName", fileds[1], "PersonnelName", 100, 0, 15, true));
            gvPicker.Columns.Add(DevColumn.CreateColumn("text", "TaskGroupCode", "作业分组代码", "TaskGroupCode", 100, 0, 20, true));
            gvPicker.Columns.Add(DevColumn.CreateColumn("text", "TaskGroupName", "作业分组名称", "TaskGroupName", 100, 0, 25, true));
            gvPicker.Columns.Add(DevColumn.CreateColumn("text", "CurQty", "数量", "CurQty", 60, 0, 25, true));

            gvPicker.GroupSummary.Clear();
            // Grouping by TaskGroupCode puts group rows in the staff grid, which is why the
            // assignment handlers refuse a group row as the target.
            gvPicker.Columns["TaskGroupCode"].GroupIndex = 0;
            //表头居中
            for (int i = 0; i < gvPicker.Columns.Count; i++)
            {
                gvPicker.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }

            // Formats quantities with thousands separators and no decimals, so 12345 shows as
            // 12,345.
            if (gvPicker.Columns["CurQty"] != null)
            {
                gvPicker.Columns["CurQty"].DisplayFormat.FormatType = FormatType.Numeric;
                gvPicker.Columns["CurQty"].DisplayFormat.FormatString = "{0:n0}";
            }
            CommonCls.FuncLib.SetGridFoot(gvPicker, "");
            #endregion

            #region //设置拣货单明细
            // The job grid is configured only in location mode; in staff mode its panel is hidden
            // below.
            if (objProject.IsMatStorer == 0)
            {
                //拣货单
                gvPickJob.OptionsView.ShowGroupPanel = true;
                //询问列菜单
                gvPickJob.OptionsMenu.EnableColumnMenu = false;
                //询问表尾菜单
                gvPickJob.OptionsMenu.EnableFooterMenu = false;
                //显示表尾
                gvPickJob.OptionsView.ShowFooter = true;
                //允许单元格编辑
                gvPickJob.OptionsBehavior.Editable = true;
                //允许升序排序
                gvPickJob.OptionsCustomization.AllowSort = true;
                //清空列
                gvPickJob.Columns.Clear();
                // Multi-row selection is what BtnSelect_Click and BtnCancel_Click act on through
                // GetSelectedRows.
                gvPickJob.OptionsSelection.MultiSelect = true;
                gvPickJob.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
                //设置列自动列宽
                gvPickJob.OptionsView.ColumnAutoWidth = false;
                //允许分组
                gvPickJob.OptionsCustomization.AllowGroup = true;
                //允许列拖动
                gvPickJob.OptionsCustomization.AllowColumnMoving = true;
                gvPickJob.GroupPanelText = FrmWMS_GetRes.GetInfo("DragTheColumnAndGroup");

                gvPickJob.Appearance.GroupRow.Options.UseFont = true;
                RepositoryItemCheckEdit tmpCheck = null;
                //复选框
                gvPickJob.Columns.Add(DevColumn.CreateColumn("check", "IsSelect", FrmPUB.FrmGetRes.GetInfo("GTSelect"), "IsSelect", "Int", 60, 0, 5, false));
                gvPickJob.Columns.Add(DevColumn.CreateColumn("text", "BillNo", FrmWMS_GetRes.GetInfo("GTSourceBillNo"), "BillNo", 140, 0, 10, true));
                gvPickJob.Columns.Add(DevColumn.CreateColumn("text", "SubAreaCode", FrmWMS_GetRes.GetInfo("SubareaID"), "SubAreaCode", 100, 0, 11, true));
                gvPickJob.Columns.Add(DevColumn.CreateColumn("text", "PasswayCode", FrmWMS_GetRes.GetInfo("Passageway"), "PasswayCode", 100, 0, 12, true));
                gvPickJob.Columns.Add(DevColumn.CreateColumn("text", "StorerCode", FrmPUB.FrmGetRes.GetInfo("GTStorer"), "StorerCode", 125, 0, 15, true));
                gvPickJob.Columns.Add(DevColumn.CreateColumn("text", "ParentStorerCode", "父储位" , "ParentStorerCode", 125, 0, 15, true));
                //表头居中
                for (int i = 0; i < gvPickJob.Columns.Count; i++)
                {
                    gvPickJob.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                }
                // These three columns, the usual grouping keys, get dark red headers and stay
                // movable.
                string[] hideCol = { "BillNo", "SubAreaCode", "PasswayCode" };
                foreach (string colName in hideCol)
                {
                    if (gvPickJob.Columns[colName] != null)
                    {
                        gvPickJob.Columns[colName].OptionsColumn.AllowMove = true;
                        gvPickJob.Columns[colName].AppearanceHeader.ForeColor = System.Drawing.Color.DarkRed;
                    }
                }

                // Ticking or unticking a location row runs tmpCheck_EditValueChanging, which
                // writes or clears the focused person on that row.
                tmpCheck = gvPickJob.Columns["IsSelect"].ColumnEdit as RepositoryItemCheckEdit;
                tmpCheck.EditValueChanging += new ChangingEventHandler(tmpCheck_EditValueChanging);

                //单据编号
                gvPickJob.ClearGrouping();
                // Groups are cleared and a row count on BillNo is added, which
                // gvPickJob_CustomDrawGroupRow puts into each group caption.
                gvPickJob.GroupSummary.Clear();

                GridGroupSummaryItem item = new GridGroupSummaryItem();
                item.FieldName = "BillNo";
                item.SummaryType = DevExpress.Data.SummaryItemType.Count;
                item.DisplayFormat = "{0:n0}";
                gvPickJob.GroupSummary.Add(item);

                //总计
                (gvPickJob.Columns["IsSelect"]).SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                ((GridColumn)gvPickJob.Columns["IsSelect"]).SummaryItem.DisplayFormat = GetRes.GetInfo("RowCount");//对应的值用 SummaryItem.SummaryValue 取得
                (gvPickJob.Columns["StorerCode"]).SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                ((GridColumn)gvPickJob.Columns["StorerCode"]).SummaryItem.DisplayFormat = "{0:n0}";//对应的值用 SummaryItem.SummaryValue 取得
                // Location mode shows staff on the left and locations on the right; staff mode
                // shows only the staff panel.
                splitTow.PanelVisibility = SplitPanelVisibility.Both;
            }
            else
            {
                splitTow.PanelVisibility = SplitPanelVisibility.Panel1;
            }
            #endregion
        }

        /// <summary>
        /// Rewrites each job-grid group caption as caption, value, a count label and the group's
        /// row count; errors while drawing are swallowed so the grid still paints.
        /// </summary>
        private void gvPickJob_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            try
            {
                GridGroupRowInfo info = e.Info as GridGroupRowInfo;
                if (info == null) return;
                // The text of the BillNo count summary added in CreateGridColumn_PickerAndJob, for
                // example "12" for a bill group of twelve locations.
                string strfooterValue = gvPickJob.GetGroupSummaryText(info.RowHandle);
                DataRowView drWave = null;
                switch (info.Column.FieldName)
                {
                    case "BillNo":
                        // A bill group for C1 with 12 rows reads "caption:C1 <count label> 12".
                        info.GroupText = info.Column.Caption + ":" + info.EditValue.ToString().Trim() + " " + FrmWMS_GetRes.GetInfo("StorerCount") + " " + strfooterValue;
                        break;
                    //拣货分区
                    case "SubAreaCode":
                        // Sub-area and passway groups look the code up again; when no record is
                        // found, four spaces stand in for the value.
                        drWave = FacPUB.LookUpData.GetDataRecord("", "Wms_Bas_SubArea", "SubAreaCode", info.EditValue.ToString().Trim());
                        if (drWave != null)
                        {
                            info.GroupText = info.Column.Caption + ":" + drWave["SubAreaCode"].ToString() + " " + FrmWMS_GetRes.GetInfo("StorerCount") + " " + strfooterValue;
                        }
                        else
                        {
                            info.GroupText = info.Column.Caption + ":" + "    " + FrmWMS_GetRes.GetInfo("StorerCount") + " " + strfooterValue;
                        }
                        break;
                    //拣货通道
                    case "PasswayCode":
                        // Passway groups follow the same pattern as sub-area groups, using the
                        // passway table and code.
                        drWave = FacPUB.LookUpData.GetDataRecord("", "Wms_Bas_Passway", "PasswayCode", info.EditValue.ToString().Trim());
                        if (drWave != null)
                        {
                            info.GroupText = info.Column.Caption + ":" + drWave["PasswayCode"].ToString() + " " + FrmWMS_GetRes.GetInfo("StorerCount") + " " + strfooterValue;
                        }
                        else
                        {
                            info.GroupText = info.Column.Caption + ":" + "    " + FrmWMS_GetRes.GetInfo("StorerCount") + " " + strfooterValue;
                        }
                        break;
                }
            }
            catch { }
        }


        #endregion
        #region//步骤三：生成拣货任务预览
        /// <summary>
        /// 创建拣货单预览的Grid列头
        /// </summary>
        private void CreateGridColumn_JobBill()
        {
            // Builds the page-three grids: the ticked source bills on top and, below, the
            // per-person detail whose columns depend on the mode.
            gvCheckBill.OptionsView.ShowGroupPanel = true;
            //询问列菜单
            gvCheckBill.OptionsMenu.EnableColumnMenu = false;
            //询问表尾菜单
            gvCheckBill.OptionsMenu.EnableFooterMenu = false;
            //显示表尾
            gvCheckBill.OptionsView.ShowFooter = true;
            //允许单元格编辑
            gvCheckBill.OptionsBehavior.Editable = true;
            //允许升序排序
            gvCheckBill.OptionsCustomization.AllowSort = true;
            //设置列自动列宽
            gvCheckBill.OptionsView.ColumnAutoWidth = false;
            //清空列
            gvCheckBill.Columns.Clear();
            gvCheckBill.GroupPanelText = FrmWMS_GetRes.GetInfo("TitleCheckSourceBillNoInfo");

            // Only bill number and warehouse are shown, which matches the placeholder table built
            // in OperationActionForNext.
            gvCheckBill.Columns.Add(DevColumn.CreateColumn("text", "BillNo", FrmWMS_GetRes.GetInfo("GTSourceBillNo"), "BillNo", 140, 0, 15, true));
            gvCheckBill.Columns.Add(DevColumn.CreateColumn("text", "StockID", FrmWMS_GetRes.GetInfo("GTCheckStockName"), "StockID", 125, 0, 25, true));
            //表头居中
            for (int i = 0; i < gvCheckBill.Columns.Count; i++)
            {
                gvCheckBill.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }

            //仓库
            RepositoryItemGridLookUpEdit rigluStock = new RepositoryItemGridLookUpEdit();
            // As on step one, warehouse ids are shown as names through a lookup editor.
            if (gvCheckBill.Columns["StockID"] != null)
            {
                FrmPublic.SetLookUpEdit(string.Empty, "Stock", rigluStock, "StockName", "StockID", "StockName", string.Empty, false);
                gvCheckBill.Columns["StockID"].ColumnEdit = rigluStock;
            }


            // Sets up the bill grid footer through the shared helper.
            CommonCls.FuncLib.SetGridFoot(gvCheckBill, "");
            //生成拣货任务预览明细信息
            string[] fileds = FacPUB.Wordbook.GetSingleTitle("Personnel", "PersonnelCode;PersonnelName").Split(';');

            #region 表格 生成仓库人员信息
            // Person-detail grid; its data source is TablePickDetail in location mode and
            // TablePersonInfo in staff mode.
            gvStorerDetail.OptionsView.ShowGroupPanel = true;
            //询问列菜单
            gvStorerDetail.OptionsMenu.EnableColumnMenu = false;
            //询问表尾菜单
            gvStorerDetail.OptionsMenu.EnableFooterMenu = false;
            //显示表尾
            gvStorerDetail.OptionsView.ShowFooter = true;
            //允许单元格编辑
            gvStorerDetail.OptionsBehavior.Editable = true;
            //允许升序排序
            gvStorerDetail.OptionsCustomization.AllowSort = true;
            gvStorerDetail.OptionsView.ColumnAutoWidth = false;
            //清空列
            gvStorerDetail.Columns.Clear();

           gvStorerDetail.GroupPanelText   = FrmWMS_GetRes.GetInfo("TitlePersonInfo");
            gvStorerDetail.Columns.Add(DevColumn.CreateColumn("text", "PersonnelCode", fileds[0], "PersonnelCode", 70, 0, 10, true));
            gvStorerDetail.Columns.Add(DevColumn.CreateColumn("text", "PersonnelName", fileds[1], "PersonnelName", 80, 0, 15, true));
            // Bill and location columns are added only in location mode, since TablePersonInfo has
            // no such columns.
            if (objProject.IsMatStorer == 0)
            {
                gvStorerDetail.Columns.Add(DevColumn.CreateColumn("text", "BillNo", FrmWMS_GetRes.GetInfo("GTSourceBillNo"), "BillNo", 140, 0, 25, true));
                gvStorerDetail.Columns.Add(DevColumn.CreateColumn("text", "StorerID", FrmPUB.FrmGetRes.GetInfo("GTStorer"), "StorerID", 125, 0, 35, true));
            }
            //表头居中
            for (int i = 0; i < gvStorerDetail.Columns.Count; i++)
            {
                gvStorerDetail.Columns[i].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }

            if (objProject.IsMatStorer == 0)
            {
                // Limits the location lookup to the current warehouse.
                string wherecmn = " StockID = '" + this.objProject.CurStockID + "' ";

                if (gvStorerDetail.Columns["StorerID"] != null)
                {
                    RepositoryItemGridLookUpEdit riglu = new RepositoryItemGridLookUpEdit();
                    FrmPublic.SetLookUpEdit(ModuleCode, "Storer", riglu, "StorerCode", "StorerID"
                        , "StorerCode", wherecmn, true);
                    // The lookup's data source is then replaced with every location of this
                    // company and warehouse, queried directly with the warehouse id's quotes
                    // doubled.
                    DataTable tmpTable = FacPUB.Wordbook.ExecutQuery("Select * From Wms_Bas_Storer Where CompanyID='"
                        + FacPUB.SysParam.Company + "' And StockID='" + (this.objProject.CurStockID ?? string.Empty).Replace("'", "''") + "'");
                    riglu.DataSource = tmpTable;
                    gvStorerDetail.Columns["StorerID"].ColumnEdit = riglu;
                }
            }                
            // Sets up the detail grid footer through the shared helper.
            CommonCls.FuncLib.SetGridFoot(gvStorerDetail, "");
            #endregion
        }

        #endregion



        #region//方法重载
        /// <summary>
        /// 全选
        /// </summary>
        protected override void BtnSelectAll_Click(object sender, EventArgs e)
        {
            // Acts on whichever page is showing: step one ticks every bill, step two every staff
            // row; each EndEdit commits the row so the grid shows the change.
            if (this.tabControl.SelectedTabPage.Equals(tabPage1))
            {
                // Ticking all bills is allowed here, but CheckDataBeforeNextStep will still refuse
                // more than one.
                if (gvCheckBillList.RowCount == 0) return;
                DataView tmpView = this.objProject.TableCheck_BillList.DefaultView;
                for (int i = 0; i < tmpView.Count; i++)
                {
                    tmpView[i]["IsSelect"] = 1;
                    tmpView[i].EndEdit();
                }
            }

            if (this.tabControl.SelectedTabPage.Equals(tabPage2))
            {
                if (gvPicker.RowCount == 0) return;
                DataView tmpView = this.objProject.TableCheckPersonTaskInfo.DefaultView;
                for (int i = 0; i < tmpView.Count; i++)
                {
                    tmpView[i]["IsSelect"] = 1;
                    tmpView[i].EndEdit();
                }
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        protected override void BtnSelectReverse_Click(object sender, EventArgs e)
        {
            // Flips IsSelect on each row of the current page's table: rows holding 1 become 0, all
            // others become 1.
            if (this.tabControl.SelectedTabPage.Equals(tabPage1))
            {
                if (gvCheckBillList.RowCount == 0) return;
                DataView tmpView = this.objProject.TableCheck_BillList.DefaultView;
                for (int i = 0; i < tmpView.Count; i++)
                {
                    if (tmpView[i]["IsSelect"].Equals(1))
                    {
                        tmpView[i]["IsSelect"] = 0;
                    }
                    else
                    {
                        tmpView[i]["IsSelect"] = 1;
                    }
                    tmpView[i].EndEdit();
                }
            }

            if (this.tabControl.SelectedTabPage.Equals(tabPage2))
            {
                if (gvPicker.RowCount == 0) return;
                DataView tmpView = this.objProject.TableCheckPersonTaskInfo.DefaultView;
                for (int i = 0; i < tmpView.Count; i++)
                {
                    if (tmpView[i]["IsSelect"].Equals(1))
                    {
                        tmpView[i]["IsSelect"] = 0;
                    }
                    else
                    {
                        tmpView[i]["IsSelect"] = 1;
                    }
                    tmpView[i].EndEdit();
                }
            }
        }

        /// <summary>
        /// Clears IsSelect on every row of the current page's table; an empty grid returns early.
        /// </summary>
        protected override void BtnUnSelectAll_Click(object sender, EventArgs e)
        {
            if (this.tabControl.SelectedTabPage.Equals(tabPage1))
            {
                if (gvCheckBillList.RowCount == 0) return;
                DataView tmpView = this.objProject.TableCheck_BillList.DefaultView;
                for (int i = 0; i < tmpView.Count; i++)
                {
                    tmpView[i]["IsSelect"] = 0;
                    tmpView[i].EndEdit();
                }
            }

            if (this.tabControl.SelectedTabPage.Equals(tabPage2))
            {
                if (gvPicker.RowCount == 0) return;
                DataView tmpView = this.objProject.TableCheckPersonTaskInfo.DefaultView;
                for (int i = 0; i < tmpView.Count; i++)
                {
                    tmpView[i]["IsSelect"] = 0;
                    tmpView[i].EndEdit();
                }
            }
        }
        #endregion

        #region//刷新

        /// <summary>
        /// Clears the old list before validating, so a failed validation leaves the grid empty
        /// rather than showing stale bills.
        /// </summary>
        private void BtnRefreshBill_Click(object sender, EventArgs e)
        {
            if (objProject.TableCheck_BillList != null)
            {
                objProject.TableCheck_BillList.Clear();
            }
            if (!CheckBeforeRefreshBill())
                return;
            try
            {
                // Query arguments passed to GetCheck_BillTable: company, source bill table name by
                // check type, warehouse id, extra WHERE text, and the bound index as text.
                string[] pArray = new string[5];
                pArray[0] = FacPUB.SysParam.Company;
                if (rdoCheckType.SelectedIndex == 0)
                {
                    pArray[1] = "Inv_Check";
                }
                else
                {
                    pArray[1] = "Inv_FirstCheck";
                }
                pArray[2] = pluStockID.IDValue.Trim();
                pArray[3] = ConstructSearchBillFilter();
                pArray[4] = rdoCheckBound.SelectedIndex.ToString().Trim();

                // The warehouse code goes along separately from the argument array.
                objProject.GetCheck_BillTable(pArray, pluStockID.CodeTextEdit.Text.Trim());
                // The grid binds the table's default view, which the select buttons and the radio
                // handlers also use.
                grdCheckBillList.DataSource = objProject.TableCheck_BillList.DefaultView;
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 构造查询过滤字符串
        /// </summary>
        /// <returns></returns>
        private string ConstructSearchBillFilter()
        {
            // Builds extra WHERE text against alias A from the filled-in fields only; for example
            // bill number "12" gives " And (A.BillNo like '%12%' or A.ManualBillNo like '%12%' )".
            StringBuilder wapa = new StringBuilder();
            if (txtBillNof.Text.Trim() != string.Empty)
            {
                // Single quotes in the typed number are doubled before it goes into the LIKE
                // pattern.
                string billNoText = txtBillNof.Text.Trim().Replace("'", "''");
                wapa.Append(" And (A.BillNo like '%" + billNoText + "%' or A.ManualBillNo like '%" + billNoText + "%' )");
            }


            if (!string.IsNullOrEmpty(dteBillDateS.Text.Trim()))
            {
                wapa.Append(" And A.BillDate >='" + dteBillDateS.Text + "'");
            }
            if (!string.IsNullOrEmpty(dteBillDateE.Text.Trim()))
            {
                // End dates get " 23:59:59" so the whole last day is included: an end date of day
                // D keeps bills up to the end of D.
                wapa.Append(" And A.BillDate <= '" + dteBillDateE.Text + " 23:59:59'");
            }
            // Plain check bills filter on CheckDate; the other type filters on FirstCheckDate and
            // keeps only bills marked for a second check.
            if (rdoCheckType.SelectedIndex == 0)
            {
                if (!string.IsNullOrEmpty(dteCheckDateS.Text.Trim()))
                {
                    wapa.Append(" And A.CheckDate >='" + dteCheckDateS.Text + "'");
                }
                if (!string.IsNullOrEmpty(dteCheckDateE.Text.Trim()))
                {
                    wapa.Append(" And A.CheckDate <= '" + dteCheckDateE.Text + " 23:59:59'");
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(dteCheckDateS.Text.Trim()))
                {
                    wapa.Append(" And A.FirstCheckDate >='" + dteCheckDateS.Text + "'");
                }
                if (!string.IsNullOrEmpty(dteCheckDateE.Text.Trim()))
                {
                    wapa.Append(" And A.FirstCheckDate <= '" + dteCheckDateE.Text + " 23:59:59'");
                }
                wapa.Append(" And A.IsNeedSecendCheck=1");
            }

            return wapa.ToString();
        }



        private bool CheckBeforeRefreshBill()
        {
            // Moving focus to the panel and back makes the focused editor post its pending text
            // before the values below are read.
            Control curCtrl = this.GetFocusedControl();
            if (curCtrl != null)
            {
                this.pnlCheckSearch.Focus();
                curCtrl.Focus();
            }
            // A refresh needs a warehouse, because it is a required argument of the query.
            if (pluStockID.IDValue.Trim() == string.Empty)
            {
                HKMessageBox.Show(lbl_StockName.Text + HKMsgInfo.GetResString(HKTipInfo.StrEmpty));
                pluStockID.NameTextEdit.Focus();
                return false;
            }

            // Each date range is checked only when both ends are set; a failure moves focus to the
            // end date and stops the refresh.
            if (dteBillDateS.EditValue != null && dteBillDateE.EditValue != null)
            {
                if (!CommonCls.FuncLib.EqualsTwoDateTime(Convert.ToDateTime(dteBillDateS.EditValue), Convert.ToDateTime(dteBillDateE.EditValue), "TimeEqualInfo"))
                {
                    dteBillDateE.Focus();
                    return false;
                }
            }
            if (dteCheckDateS.EditValue != null && dteCheckDateE.EditValue != null)
            {
                if (!CommonCls.FuncLib.EqualsTwoDateTime(Convert.ToDateTime(dteCheckDateS.EditValue), Convert.ToDateTime(dteCheckDateE.EditValue), "TimeEqualInfo"))
                {
                    dteCheckDateE.Focus();
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region//步骤二事件方法
        /// <summary>
        /// A data row sets the job-grid filter to that person; a group row or no focus (negative
        /// handle) passes an empty id, which shows unassigned locations only.
        /// </summary>
        private void gvPicker_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e != null && e.FocusedRowHandle >= 0)
            {
                // The staff table's DefaultView is dvPicker itself, so the data source index from
                // gvPicker fits it.
                string PickerID = this.objProject.TableCheckPersonTaskInfo.DefaultView[this.gvPicker.GetFocusedDataSourceRowIndex()]["PersonnelID"].ToString().Trim();
                BindingPickerJob(PickerID);
            }
            else
            {
                BindingPickerJob("");
            }
        }


        //定位捡货员
        protected void BindingPickerJob(string pickerID)
        {
            if (objProject.TablePickDetail == null) return;
            // Shows unassigned rows plus rows of the given person; with an empty id both tests
            // compare with '', leaving only unassigned rows.
            objProject.TablePickDetail.DefaultView.RowFilter = @" (Isnull(PersonnelID,'') = '' Or Isnull(PersonnelID,'') = '" + pickerID + @"') ";
        }

        /// <summary>
        /// Writes into the focused staff row's CurQty the sum of StorerQty over the location rows
        /// assigned to that person.
        /// </summary>
        private void CalcAssignQty()
        {
            if (this.objProject.TablePickDetail == null)
            {
                lblCurQty.Text = string.Empty;
            }
            else
            {
                int pickerViewIndex = this.gvPicker.GetFocusedDataSourceRowIndex();
                // A negative index means no data row is focused, so nothing is updated.
                if (pickerViewIndex < 0) return;
                // Compute returns DBNull when no rows match; its text is empty, so the check below
                // turns it into 0. Rows with 5 and 7 give 12.
                object Result = this.objProject.TablePickDetail.Compute("Sum(StorerQty)", " Isnull(PersonnelID,'') = '" + dvPicker[pickerViewIndex]["PersonnelID"] + "' ");

                if (Result == null || Result.ToString().Trim() == string.Empty)
                {
                    Result = 0;
                }
                dvPicker[pickerViewIndex]["CurQty"] = Result;
                dvPicker[pickerViewIndex].EndEdit();
            }
        }

        /// <summary>
        /// Runs as a location tick box changes: the focused location row takes the focused person,
        /// or loses its person when unticked, and the person's total is then recalculated.
        /// </summary>
        void tmpCheck_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (this.objProject.TableCheckPersonTaskInfo == null || this.gvPicker.RowCount == 0 || this.objProject.TablePickDetail == null || this.gvPickJob.RowCount == 0)
                return;
            string PickerID = string.Empty;
            string PickerCode = string.Empty;
            string PickerName = string.Empty;
            string strBarCode = string.Empty;
            int[] rows = gvPicker.GetSelectedRows();
            if (rows == null || rows.Length == 0)
                return;
            // Only the first selected staff row is tested; when it is a task-group row the tick is
            // cancelled and a message asks for a person instead of a group.
            bool flag = gvPicker.IsGroupRow(rows[0]);
            if (flag == true)
            {
                HKMessageBox.Show("不能分配到组,必须分配到职员");
                e.Cancel = true;
            }
            else
            {
                if (this.gvPickJob.GetFocusedDataSourceRowIndex() < 0) return;
                DataRowView drPickJob = this.objProject.TablePickDetail.DefaultView[this.gvPickJob.GetFocusedDataSourceRowIndex()];
                PickerID = this.objProject.TableCheckPersonTaskInfo.DefaultView[this.gvPicker.GetFocusedDataSourceRowIndex()]["PersonnelID"].ToString();
                PickerCode = this.objProject.TableCheckPersonTaskInfo.DefaultView[this.gvPicker.GetFocusedDataSourceRowIndex()]["PersonnelCode"].ToString();
                PickerName = this.objProject.TableCheckPersonTaskInfo.DefaultView[this.gvPicker.GetFocusedDataSourceRowIndex()]["PersonnelName"].ToString();
                // A null or false new value clears the person fields; the IsSelect value itself is
                // committed by the grid's editor afterwards.
                if (e.NewValue == null || Convert.ToBoolean(e.NewValue) == false)
                {
                    drPickJob["PersonnelID"] = "";
                    drPickJob["PersonnelCode"] = "";
                    drPickJob["PersonnelName"] = "";
                }
                else
                {
                    drPickJob["PersonnelID"] = PickerID;
                    drPickJob["PersonnelCode"] = PickerCode;
                    drPickJob["PersonnelName"] = PickerName;
                }
                drPickJob.EndEdit();
                CalcAssignQty();
            }
        }


        /// <summary>
        /// 选择
        /// </summary>
        private void BtnSelect_Click(object sender, EventArgs e)
        {
            // Hands the selected location rows to the focused person; when the first selected job
            // row is a group row, all rows under that group are assigned instead.
            if (dvPicker == null || dvPicker.Count == 0)
            {
                return;
            }
            int[] rows = gvPicker.GetSelectedRows();
            int[] gvboxrows = gvPickJob.GetSelectedRows();
            if (rows == null || rows.Length == 0)
                return;
            if (gvboxrows == null || gvboxrows.Length == 0)
                return;
            // Only the first selected row of each grid decides whether it is treated as a group
            // row.
            bool flag = gvPicker.IsGroupRow(rows[0]);
            bool boxflag = gvPickJob.IsGroupRow(gvboxrows[0]);
            if (flag == true)
            {
                HKMessageBox.Show("不能分配到组,必须分配到职员");
            }
            else
            {//GridSelection
                if (boxflag == false)
                {
                    int gvPickerIndex = gvPicker.GetFocusedDataSourceRowIndex();

                    // Each selected data row is ticked and stamped with the focused person's id,
                    // code and name; handles without a DataRow are skipped.
                    foreach (int i in gvPickJob.GetSelectedRows())
                    {
                        DataRow dr = this.gvPickJob.GetDataRow(i);
                        if (dr == null)
                            continue;
                            dr["IsSelect"] = 1;
                            dr["PersonnelID"] = dvPicker[gvPickerIndex]["PersonnelID"];
                            dr["PersonnelCode"] = dvPicker[gvPickerIndex]["PersonnelCode"];
                            dr["PersonnelName"] = dvPicker[gvPickerIndex]["PersonnelName"];
                            dr.EndEdit(); 
                    } 
                }
                else
                {
                    // The group's data rows come from FrmWMSPublic.FindRowsNotGroupIndex for that
                    // group handle.
                    List<int> boxrow = FrmWMSPublic.FindRowsNotGroupIndex(gvPickJob, gvboxrows[0]);
                    int gvPickerIndex = gvPicker.GetFocusedDataSourceRowIndex();
                    for (int i = 0; i < boxrow.Count; i++)
                    {
                        DataRow dr = this.gvPickJob.GetDataRow(boxrow[i]);
                        if (dr == null)
                            continue;
                        dr["IsSelect"] = 1;
                        dr["PersonnelID"] = dvPicker[gvPickerIndex]["PersonnelID"];
                        dr["PersonnelCode"] = dvPicker[gvPickerIndex]["PersonnelCode"];
                        dr["PersonnelName"] = dvPicker[gvPickerIndex]["PersonnelName"];
                        dr.EndEdit(); 
                    }
                }
                // Recomputes the focused person's assigned total once, after all rows are written.
                CalcAssignQty();
            }
        }

        /// <summary>
        /// 取消
        /// </summary> 
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // Reverses BtnSelect_Click: the selected rows, or a selected group's rows, are
            // unticked and their person fields blanked; no staff check is needed because no person
            // is written.
            if (dvPicker == null || dvPicker.Count == 0)
            {
                return;
            }
            int[] gvboxrows = gvPickJob.GetSelectedRows();
            if (gvboxrows == null || gvboxrows.Length == 0)
                return;
            bool boxflag = gvPickJob.IsGroupRow(gvboxrows[0]);
            if (boxflag == false)
            {

                int gvPickerIndex = gvPicker.GetFocusedDataSourceRowIndex();
                foreach (int i in gvPickJob.GetSelectedRows())
                {
                    DataRow dr = this.gvPickJob.GetDataRow(i);
                    if (dr == null)
                        continue;
                    dr["IsSelect"] = 0;
                    dr["PersonnelID"] = "";
                    dr["PersonnelCode"] = "";
                    dr["PersonnelName"] = "";
                    dr.EndEdit(); 
                }
            }
            else
            {
                // As in BtnSelect_Click, the first selected handle being a group row widens the
                // action to that group's rows.
                List<int> boxrow = FrmWMSPublic.FindRowsNotGroupIndex(gvPickJob, gvboxrows[0]);
                int gvPickerIndex = gvPicker.GetFocusedDataSourceRowIndex();
                for (int i = 0; i < boxrow.Count; i++)
                {
                    DataRow dr = this.gvPickJob.GetDataRow(boxrow[i]);
                    if (dr == null)
                        continue;
                    dr["IsSelect"] = 0;
                    dr["PersonnelID"] = "";
                    dr["PersonnelCode"] = "";
                    dr["PersonnelName"] = "";
                    dr.EndEdit(); 
                }
            }
            // The total is recalculated for the focused person, whose rows may have just been
            // cleared.
            CalcAssignQty();
        }
        /// <summary>
        /// 全选
        /// </summary> 
        private void BtnFSelectAll_Click(object sender, EventArgs e)
        {
            // Assigns every visible location row to the focused person, refusing when the focused
            // staff row is a group.
            if (dvPicker == null || dvPicker.Count == 0)
            {
                return;
            }
            int[] rows = gvPicker.GetSelectedRows();
            if (rows == null || rows.Length == 0)
                return;
            bool flag = gvPicker.IsGroupRow(rows[0]);
            if (flag == true)
            {
                HKMessageBox.Show("不能分配到组,必须分配到职员");
            }
            else
            {
                SelectData(1);
                CalcAssignQty();
            }
        }

        /// <summary>
        /// 反选
        /// </summary> 
        private void BtnFInverse_Click(object sender, EventArgs e)
        {
            // Flips every visible location row between unassigned and assigned to the focused
            // person; a group row as the focused staff row is refused.
            if (dvPicker == null || dvPicker.Count == 0)
            {
                return;
            }
            int[] rows = gvPicker.GetSelectedRows();
            if (rows == null || rows.Length == 0)
                return;
            bool flag = gvPicker.IsGroupRow(rows[0]);
            if (flag == true)
            {
                HKMessageBox.Show("不能分配到组,必须分配到职员");
            }
            else
            {
                SelectData(2);
                CalcAssignQty();
            }
        }

        /// <summary>
        /// 全消
        /// </summary> 
        private void BtnFUnSelect_Click(object sender, EventArgs e)
        {
            // Clears every visible location row; no group check is needed because no person is
            // written.
            if (dvPicker == null || dvPicker.Count == 0)
            {
                return;
            }
            SelectData(0);
            CalcAssignQty();
        }

        /// <summary>
        /// Mode 0 clears and mode 1 assigns the focused person on rows whose IsSelect differs; mode
        /// 2 flips each row. Because the job grid shows only unassigned rows and the focused
        /// person's rows, only those are affected.
        /// </summary>
        private void SelectData(int _type)
        {
            if (dvPicker != null && this.objProject.TablePickDetail.DefaultView.Count > 0 && this.gvPickJob.RowCount > 0)
            {
                int pickerViewIndex = this.gvPicker.GetFocusedDataSourceRowIndex();
                for (int i = 0; i < this.gvPickJob.RowCount; i++)
                {
                    if (this.gvPickJob.GetDataRow(i) == null)
                        continue;
                    if (_type != 2)
                    {
                        // Rows already at the target value are left alone, so select-all keeps its
                        // rows and unselect-all skips empty ones.
                        if (Convert.ToInt32(this.gvPickJob.GetDataRow(i)["IsSelect"].ToString()) != _type)
                        {
                            this.gvPickJob.GetDataRow(i)["IsSelect"] = _type;
                            if (this.gvPickJob.GetDataRow(i) == null)
                                continue;
                            this.gvPickJob.GetDataRow(i)["PersonnelID"] = _type == 1 ? dvPicker[pickerViewIndex]["PersonnelID"] : "";
                            this.gvPickJob.GetDataRow(i)["PersonnelCode"] = _type == 1 ? dvPicker[pickerViewIndex]["PersonnelCode"] : "";
                            this.gvPickJob.GetDataRow(i)["PersonnelName"] = _type == 1 ? dvPicker[pickerViewIndex]["PersonnelName"] : "";
                            this.gvPickJob.GetDataRow(i).EndEdit();
                        }
                    }
                    else
                    {
                        // In flip mode, rows [0,1,0] become [1,0,1]: unassigned rows take the
                        // focused person and the focused person's rows are released.
                        if (Convert.ToInt32(this.gvPickJob.GetDataRow(i)["IsSelect"].ToString()) == 0)
                        {
                            this.gvPickJob.GetDataRow(i)["IsSelect"] = 1;
                            if (this.gvPickJob.GetDataRow(i) == null)
                                continue;
                            this.gvPickJob.GetDataRow(i)["PersonnelID"] = dvPicker[pickerViewIndex]["PersonnelID"];
                            this.gvPickJob.GetDataRow(i)["PersonnelCode"] = dvPicker[pickerViewIndex]["PersonnelCode"];
                            this.gvPickJob.GetDataRow(i)["PersonnelName"] = dvPicker[pickerViewIndex]["PersonnelName"];
                        }
                        else
                        {
                            this.gvPickJob.GetDataRow(i)["IsSelect"] = 0;
                            if (this.gvPickJob.GetDataRow(i) == null)
                                continue;
                            this.gvPickJob.GetDataRow(i)["PersonnelID"] = "";
                            this.gvPickJob.GetDataRow(i)["PersonnelCode"] = "";
                            this.gvPickJob.GetDataRow(i)["PersonnelName"] = "";
                        }
                        if (this.gvPickJob.GetDataRow(i) == null)
                            return;
                        this.gvPickJob.GetDataRow(i).EndEdit();
                    }
                }
                // Refreshes the grid once after the loop so group captions and totals reflect all
                // the changes.
                gvPickJob.RefreshData();
            }

        }
        #endregion
        #region//右关键菜单事件
        /// <summary>
        /// Puts the shared context menu on the job grid; expand is added first and collapse second,
        /// and menuItem_Click tells them apart by those positions.
        /// </summary>
        private void InitMenu()
        {
            this.grdPickJob.ContextMenuStrip = GridMenu;

            ToolStripMenuItem Menu = AddToolStripMenuItem(FrmPUB.FrmGetRes.GetInfo("TitleExpand"));
            Menu.Click += new EventHandler(menuItem_Click);
            Menu = AddToolStripMenuItem(FrmPUB.FrmGetRes.GetInfo("TitleCollapse"));
            Menu.Click += new EventHandler(menuItem_Click);
        }

        /// <summary>
        /// Identifies the clicked item by comparing the sender with menu positions 0 and 1, and
        /// acts only while page two is showing and the job grid has rows.
        /// </summary>
        private void menuItem_Click(object sender, EventArgs e)
        {
            if (sender.Equals(GridMenu.Items[0]))
            {
                if (this.tabControl.SelectedTabPage.Equals(tabPage2))
                {
                    if (gvPickJob.RowCount == 0)
                    {
                        return;
                    }
                    gvPickJob.ExpandAllGroups();
                }
            }
            else if (sender.Equals(GridMenu.Items[1]))
            {
                if (this.tabControl.SelectedTabPage.Equals(tabPage2))
                {
                    if (gvPickJob.RowCount == 0)
                    {
                        return;
                    }
                    gvPickJob.CollapseAllGroups();
                }
            }
        }
        #endregion

        #region//

        /// <summary>
        /// Assigns every unassigned location row in the chosen sub-area to the focused person;
        /// errors inside are swallowed.
        /// </summary>
        private void lnkSubArea_Click(object sender, EventArgs e)
        {
            if (this.gluSubAreaID.EditValue == null || this.gluSubAreaID.EditValue.ToString() == string.Empty)
            {
                HKMessageBox.Show(this.lnkSubArea.Text + HKMsgInfo.GetResString(HKTipInfo.StrEmpty));
                this.gluSubAreaID.Focus();
                return;
            }
            try
            {
                if (dvPicker == null || dvPicker.Count == 0)
                {
                    return;
                }
                int pickerViewIndex = this.gvPicker.GetFocusedDataSourceRowIndex();

                // Selects from the whole table, so rows hidden by the grid's filter are included;
                // the value is the SubAreaID bound to the lookup.
                DataRow[] drs = this.objProject.TablePickDetail.Select(" IsSelect = 0 And SubAreaID = '" + this.gluSubAreaID.EditValue.ToString().Trim() + "'");

                foreach (DataRow dr in drs)
                {
                    dr["IsSelect"] = 1;
                    dr["PersonnelID"] = dvPicker[pickerViewIndex]["PersonnelID"];
                    dr["PersonnelCode"] = dvPicker[pickerViewIndex]["PersonnelCode"];
                    dr["PersonnelName"] = dvPicker[pickerViewIndex]["PersonnelName"];
                    dr.EndEdit();
                }
            }
            catch { }

        }

        /// <summary>
        /// Needs both a sub-area and a passway, then assigns the unassigned rows that match both to
        /// the focused person.
        /// </summary>
        private void lnkPassway_Click(object sender, EventArgs e)
        {
            if (this.gluSubAreaID.EditValue == null || this.gluSubAreaID.EditValue.ToString() == string.Empty)
            {
                HKMessageBox.Show(this.lnkSubArea.Text + HKMsgInfo.GetResString(HKTipInfo.StrEmpty));
                this.gluSubAreaID.Focus();
                return;
            }
            if (this.gluPasswayID.EditValue == null || this.gluPasswayID.EditValue.ToString() == string.Empty)
            {
                HKMessageBox.Show(this.lnkPassway.Text + HKMsgInfo.GetResString(HKTipInfo.StrEmpty));
                this.gluPasswayID.Focus();
                return;
            }
            try
            {
                if (dvPicker == null || dvPicker.Count == 0)
                {
                    return;
                }
                int pickerViewIndex = this.gvPicker.GetFocusedDataSourceRowIndex();

                // Both ids are compared as text inside the filter expression, the same way the
                // sub-area button does.
                DataRow[] drs = this.objProject.TablePickDetail.Select(" IsSelect = 0 And SubAreaID = '" + this.gluSubAreaID.EditValue.ToString().Trim() + "' And PasswayID = '" + this.gluPasswayID.EditValue.ToString().Trim() + "'");

                foreach (DataRow dr in drs)
                {
                    dr["IsSelect"] = 1;
                    dr["PersonnelID"] = dvPicker[pickerViewIndex]["PersonnelID"];
                    dr["PersonnelCode"] = dvPicker[pickerViewIndex]["PersonnelCode"];
                    dr["PersonnelName"] = dvPicker[pickerViewIndex]["PersonnelName"];
                    dr.EndEdit();
                }
            }
            catch { }
        }

        /// <summary>
        /// Assigns every unassigned location row of the chosen source bill to the focused person;
        /// the choices are the bills ticked on step one.
        /// </summary>
        private void lnkSourceBillNo_Click(object sender, EventArgs e)
        {
            if (this.gluSourceBillNo.EditValue == null || this.gluSourceBillNo.EditValue.ToString() == string.Empty)
            {
                HKMessageBox.Show(this.lnkSourceBillNo.Text + HKMsgInfo.GetResString(HKTipInfo.StrEmpty));
                this.gluSourceBillNo.Focus();
                return;
            }
            try
            {
                if (dvPicker == null || dvPicker.Count == 0)
                {
                    return;
                }
                int pickerViewIndex = this.gvPicker.GetFocusedDataSourceRowIndex();

                // The lookup's value member here is BillNo, so the match is on the bill number.
                DataRow[] drs = this.objProject.TablePickDetail.Select(" IsSelect = 0 And BillNo = '" + this.gluSourceBillNo.EditValue.ToString().Trim() + "'");

                foreach (DataRow dr in drs)
                {
                    dr["IsSelect"] = 1;
                    dr["PersonnelID"] = dvPicker[pickerViewIndex]["PersonnelID"];
                    dr["PersonnelCode"] = dvPicker[pickerViewIndex]["PersonnelCode"];
                    dr["PersonnelName"] = dvPicker[pickerViewIndex]["PersonnelName"];
                    dr.EndEdit();
                }
            }
            catch { }
        }
        #endregion




        /// <summary>
        /// Reloads the staff table for the newly chosen page-two warehouse; any error is shown in a
        /// message.
        /// </summary>
        void pluPickStockID_LookUpClose(object sender, LookUpEventArgs e)
        {
            try
            {
                this.objProject.GetPersonTaskInfo(SysParam.StaticServerDate, 11, pluPickStockID.IDValue);//获取捡货员信息
            }
            catch (Exception Exc)
            {
                HKMessageBox.Show(Exc.Message);
            }
        }





    }
}
