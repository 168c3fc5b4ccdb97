/*
 * Runs a six-page wizard that builds warehouse tasks from chosen purchase receipts and outbound
 * bills, keeping every working table in one ProjectSecondBusiness instance.
 * CheckDataBeforeNextStep validates the page being left, and NextStep fills the page being entered
 * from what earlier pages left in objProject. Page 1 gets the classify rows and outbound bills,
 * page 2 the sowing and priority tables, page 3 the calculated pick jobs and pickers, page 4 the
 * person tables and source bills, and page 5 the preview, before posting. Button and grid handlers
 * edit those shared tables in place between steps.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonCls;
using FacPUB;
using FrmPUB;

namespace FrmWMS.WMSProject
{
    /// <summary>
    /// 收分理货任务向导:选择采购入库单(及是否理货) → 选择出库单(理货时指定理货储位) → 播种储位与优先级 → 计算并分配拣货员 → 复核人及作业人员 → 预览并生成任务
    /// </summary>
    public partial class ucProjectSecond : ucGuideTaskPage
    {
        /// <summary>
        /// Holds every table the pages read and write. It stays null until UCGuide_Load, so the
        /// step methods and handlers all rely on the control having loaded first.
        /// </summary>
        private ProjectSecondBusiness objProject = null;
        /// <summary>
        /// Quoted, comma-separated list of bill type IDs, passed as the third filter value when
        /// NextStep loads the outbound bill list.
        /// </summary>
        private const string OutBillTypes = "'Sal_Ship','Inv_MovReq'";

        public ucProjectSecond(Form parentForm, Action action)
            : base(parentForm, action)
        {
            InitializeComponent();
        }

        #region //初始化
        protected override void UCGuide_Load(object sender, EventArgs e)
        {
            base.UCGuide_Load(sender, e);
            // Created before InitControl, InitLookUpData and the first refresh, because the
            // handlers they wire and the refresh all read objProject's tables.
            objProject = new ProjectSecondBusiness();
            InitControl();
            InitLookUpData();
            // Fills the purchase bill grid at once; if no stock is chosen yet, the refresh returns
            // without loading.
            BtnRefreshBill_Click(null, null);
        }

        protected override void InitControl()
        {
            InitFirstStep("WmsSecondStep1", pluStockID);
            // The default date filter starts seven days before the server date.
            dteBillDateS.EditValue = SysParam.StaticServerShortDate.AddDays(-7);
            rdoSowingType.SelectedIndex = 0;
            rdoPickType.SelectedIndex = 0;
            rdoInRule.SelectedIndex = 0;
            rdoTaskType.SelectedIndex = 0;
            // BindPerson only swaps which of objProject's person tables the grid shows; those
            // tables are filled in NextStep case 4.
            rdoTaskType.SelectedIndexChanged += (s, e) => BindPerson();
            BtnRefreshBill.Click += new EventHandler(BtnRefreshBill_Click);
            BtnSelect.Click += new EventHandler(BtnSelect_Click);
            BtnSelectRechecker.Click += new EventHandler(BtnSelectRechecker_Click);
            BtnSplitClassify.Click += new EventHandler(BtnSplitClassify_Click);
            BtnDelClassify.Click += new EventHandler(BtnDelClassify_Click);
            // Copies the storer's IDs into a classify row after a storer code is picked.
            gvClassify.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(gvClassify_CellValueChanged);
            ucGuideLayout.SetColumns(gvPurBill, "IsSelect", "BillNo:单号", "ManualBillNo:单据编号", "BillDate:单据日期", "ExchangeObject:往来对象", "Qty:数量");
            ucGuideLayout.SetColumns(gvOutBill, "IsSelect", "BillNo:单号", "BillTypeID:单据类型", "ManualBillNo:单据编号", "BillDate:单据日期", "ExchangeObject:往来对象", "Qty:数量");
            ucGuideLayout.SetColumns(gvClassify, "MaterialCode:货品编码", "MaterialShortName:货品名称", "SizeID:尺码", "Qty:数量", "StorerCode:理货储位");
            // Qty is editable with the default editor, and StorerCode goes through rpsStorerID,
            // whose lookup data is set in NextStep case 1.
            ucGuideLayout.SetEditable(gvClassify.Columns["Qty"], null);
            ucGuideLayout.SetEditable(gvClassify.Columns["StorerCode"], rpsStorerID);
            ucGuideLayout.SetColumns(gvSowing, "BillTypeID:单据类型", "ObjectName:播种对象", "ExchangeObject:往来对象", "SowingStorerID:播种储位");
            ucGuideLayout.SetColumns(gvPriority, "ShowNo:序号", "ObjectTypeName:对象类型", "ObjectName:对象", "SortNo:优先级");
            ucGuideLayout.SetColumns(gvPickJob, "IsSelect", "SourceBillNo:来源单号", "ExpStorerCode:拣货储位", "MaterialCode:货品编码", "SizeID:尺码", "Qty:数量", "PersonnelID:拣货员");
            ucGuideLayout.SetColumns(gvPicker, "IsSelect", "PersonnelCode:人员编码", "PersonnelName:人员名称", "CurQty:本月任务数");
            ucGuideLayout.SetColumns(gvSourceBill, "IsSelect", "BillNo:来源单号", "BillTypeID:单据类型", "ExchangeObject:往来对象", "Qty:数量", "RecheckID:复核人");
            ucGuideLayout.SetColumns(gvPerson, "IsSelect", "PersonnelCode:人员编码", "PersonnelName:人员名称", "CurQty:本月任务数");
            ucGuideLayout.SetColumns(gvPreview, "TaskType:任务类型", "PersonnelCode:人员编码", "PersonnelName:人员名称", "SourceBillNo:来源单号");
        }

        protected override void InitLookUpData()
        {
            FrmWMSPublic.BindStock4TaskPlan(pluStockID);
            pluStockID.LookUpClose += (s, e) => BtnRefreshBill_Click(null, null);
        }
        #endregion

        #region //向导模式上一页/下一页
        protected override bool CheckDataBeforeNextStep(int curStep)
        {
            // Looked up once and shared by the person checks in case 4.
            string noPerson = FrmWMS_GetRes.GetInfo("ckTaskNoAssignPersonnel");
            switch (curStep)
            {
                case 0:
                    // Leaving page 0 needs a chosen stock and at least one selected purchase bill.
                    return ucGuideLayout.CheckStock(pluStockID) && ucGuideLayout.CheckSelected(objProject.TablePur_BillList, FrmGetRes.GetInfo("ckDataForExec"));
                case 1:
                    // Storer assignment on the classify rows is checked only when classifying is
                    // ticked; otherwise selecting outbound bills is enough.
                    return ucGuideLayout.CheckSelected(objProject.TableOut_BillList, FrmGetRes.GetInfo("ckDataForExec"))
                        && (!chkClassify.Checked || ucGuideLayout.CheckAssigned(objProject.TableClassifyMat, "StorerID", FrmWMS_GetRes.GetInfo("StorerCode") + HKMsgInfo.GetResString(HKTipInfo.StrEmpty)));
                case 3:
                    return ucGuideLayout.CheckAssigned(objProject.TablePickJobDetail, "PersonnelID", FrmWMS_GetRes.GetInfo("ckTaskNoAssign"));
                case 4:
                    // The && chain stops at the first failing check, so only its message shows.
                    // Classify persons are required only when classifying, out persons only when
                    // out job rows exist, and in persons only when in storer size rows exist.
                    return ucGuideLayout.CheckAssigned(objProject.TableSourceBillInfo, "RecheckID", noPerson)
                        && ucGuideLayout.CheckSelected(objProject.TableCheckPersonTaskInfo, noPerson)
                        && (!chkClassify.Checked || ucGuideLayout.CheckSelected(objProject.TableClassifyPersonTaskInfo, noPerson))
                        && (objProject.TableOutJobDetail.Rows.Count == 0 || ucGuideLayout.CheckSelected(objProject.TableOutPersonTaskInfo, noPerson))
                        && (objProject.TableInStorerSize.Rows.Count == 0 || ucGuideLayout.CheckSelected(objProject.TableInPersonTaskInfo, noPerson));
                default:
                    // Pages 2 and 5 have no checks of their own here.
                    return OtherCheckBeforNextSet(curStep);
            }
        }

        protected override bool NextStep(int curStep)
        {
            // Switching on curStep + 1 makes each case prepare the page being entered; case 6 lies
            // past the preview page and posts.
            switch (curStep + 1)
            {
                case 1:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsSecondStep2");
                    objProject.GetClassifyInfo(chkClassify.Checked, chkClassify.Checked);
                    // The storer lookup offers only StorerKind '2' rows, sorted by code and copied
                    // into a new table.
                    FrmPublic.SetLookUpEdit(new DataView(objProject.TableBasStorer, "StorerKind = '2'", "StorerCode", DataViewRowState.CurrentRows).ToTable(), "", rpsStorerID, "StorerCode;StorerName", "StorerCode", "StorerCode", false);
                    grdClassify.DataSource = objProject.TableClassifyMat;
                    // The classify grid and its split and delete buttons show only when
                    // classifying is ticked.
                    grdClassify.Visible = BtnSplitClassify.Visible = BtnDelClassify.Visible = chkClassify.Checked;
                    // The stock comes from objProject.CurOutStockID. Filter order is company,
                    // stock, bill types, then the date condition.
                    objProject.GetOut_BillTable(new string[] { SysParam.Company, objProject.CurOutStockID, OutBillTypes, ucGuideLayout.DateFilter(dteBillDateS) });
                    grdOutBill.DataSource = objProject.TableOut_BillList.DefaultView;
                    // Shows the first and second MatCountInfo values as "first / second".
                    lblMatCount.Text = string.Format("{0} / {1}", objProject.MatCountInfo[0], objProject.MatCountInfo[1]);
                    return true;
                case 2:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsSecondStep3");
                    objProject.CreateSowingAndPriority(rdoSowingType.SelectedIndex);
                    grdSowing.DataSource = objProject.TableSowingNo;
                    grdPriority.DataSource = objProject.TablePriority;
                    return true;
                case 3:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsSecondStep4");
                    // A result of "0" means success; any other string is shown as a message and
                    // keeps the wizard on its page. The last two arguments are the inbound-rule
                    // and pick-type indexes.
                    string result = objProject.CalculateTaskProject(SysParam.StaticServerShortDate.ToString("yyyy-MM-dd"), 0, 0, string.Empty, rdoInRule.SelectedIndex, rdoPickType.SelectedIndex);
                    if (result != "0")
                    {
                        HKMessageBox.Show(result);
                        return false;
                    }
                    objProject.GetPickOutJobDetail();
                    // Task type 2 fills the picker table bound below.
                    objProject.GetPersonTaskInfo(SysParam.StaticServerDate, 2, objProject.CurOutStockID);
                    grdPickJob.DataSource = objProject.TablePickJobDetail;
                    grdPicker.DataSource = objProject.TablePickPersonTaskInfo;
                    return true;
                case 4:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsSecondStep5");
                    // Loads person data for each task type offered by rdoTaskType. This must run
                    // before BindPerson so that the grid gets filled tables.
                    foreach (int taskType in new[] { 0, 1, 3, 4, 5 })
                        objProject.GetPersonTaskInfo(SysParam.StaticServerDate, taskType, objProject.CurOutStockID);
                    objProject.GetSourceBillData();
                    grdSourceBill.DataSource = objProject.TableSourceBillInfo;
                    BindPerson();
                    return true;
                case 5:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsSecondStep6");
                    objProject.CreatePreview();
                    txtBillNo.Text = objProject.BillNo;
                    grdPreview.DataSource = objProject.TablePersonInfo;
                    return true;
                case 6:
                    // Past the preview page, posting with PostBillData(0) is handed to
                    // ucGuideLayout.Post together with ReturnWelcomePage.
                    return ucGuideLayout.Post(() => objProject.PostBillData(0), ReturnWelcomePage);
                default:
                    return OtherCheckBeforNextSet(curStep);
            }
        }
        #endregion

        /// <summary>
        /// 刷新采购入库单列表
        /// </summary>
        private void BtnRefreshBill_Click(object sender, EventArgs e)
        {
            // With no stock chosen, nothing is loaded and the grid keeps its previous data.
            if (pluStockID.IDValue.Trim() == string.Empty) return;
            ucGuideLayout.Try(() =>
            {
                objProject.GetPur_BillTable(ucGuideLayout.DateFilter(dteBillDateS), pluStockID.IDValue.Trim(), pluStockID.CodeTextEdit.Text.Trim());
                grdPurBill.DataSource = objProject.TablePur_BillList.DefaultView;
                return true;
            });
        }

        /// <summary>
        /// 按任务类型显示可分配人员(5 出库复核 0 收货复核 1 理货 3 下架 4 上架)
        /// </summary>
        private void BindPerson()
        {
            // The radio item's value is used, not its index, because the items are ordered 5, 0,
            // 1, 3, 4. Math.Max turns an unselected index of -1 into the first item, so value 5 is
            // used.
            int taskType = Convert.ToInt32(rdoTaskType.Properties.Items[Math.Max(rdoTaskType.SelectedIndex, 0)].Value);
            // Any value other than 5, 0, 1 or 3 falls through to the inbound (4) person table.
            grdPerson.DataSource = taskType == 5 ? objProject.TableRecheckPersonTaskInfo : taskType == 0 ? objProject.TableCheckPersonTaskInfo
                : taskType == 1 ? objProject.TableClassifyPersonTaskInfo : taskType == 3 ? objProject.TableOutPersonTaskInfo : objProject.TableInPersonTaskInfo;
        }

        /// <summary>
        /// 选择:勾选的拣货员分配给勾选的拣货明细(未勾选明细时分配给所有未分配的明细)
        /// </summary>
        private void BtnSelect_Click(object sender, EventArgs e)
        {
            ucGuideLayout.AssignPerson(objProject.TablePickPersonTaskInfo, objProject.TablePickJobDetail, "PersonnelID");
        }

        /// <summary>
        /// 指定复核人:勾选的出库复核人员指定给勾选的来源单(未勾选来源单时指定给全部)
        /// </summary>
        private void BtnSelectRechecker_Click(object sender, EventArgs e)
        {
            // A null result means there is nothing to assign, and both tables are left as they
            // were.
            string recheckerID = ucGuideLayout.PersonForSourceBills(objProject.TableRecheckPersonTaskInfo, objProject.TableSourceBillInfo);
            if (recheckerID == null) return;
            objProject.BindingRechecker(recheckerID);
            objProject.SetSourceBillRecheckerBatch(recheckerID);
        }

        /// <summary>
        /// 拆分:在当前理货行前加一行同货品尺码的理货行(数量 0),以便分到多个理货储位
        /// </summary>
        private void BtnSplitClassify_Click(object sender, EventArgs e)
        {
            // Without a focused row, nothing is split.
            DataRow dr = gvClassify.GetFocusedDataRow();
            if (dr != null) objProject.SplitClassifyRow(dr);
        }

        /// <summary>
        /// 选择理货储位(编码)后带出储位ID、分区和通道
        /// </summary>
        private void gvClassify_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Other columns are ignored; the null check covers events with no column.
            if (e.Column == null || e.Column.FieldName != "StorerCode") return;
            DataRow dr = gvClassify.GetDataRow(e.RowHandle);
            // Single quotes are doubled so that the code can sit inside the Select filter. With no
            // match the row keeps its old IDs; with several matches the last one wins.
            foreach (DataRow storer in objProject.TableBasStorer.Select("StorerKind = '2' And StorerCode = '" + Convert.ToString(e.Value).Replace("'", "''") + "'"))
                foreach (string column in new[] { "StorerID", "SubAreaID", "PassagewayID" })
                    dr[column] = storer[column];
        }

        /// <summary>
        /// 删除当前理货行(同货品尺码的最后一行不能删除)
        /// </summary>
        private void BtnDelClassify_Click(object sender, EventArgs e)
        {
            DataRow dr = gvClassify.GetFocusedDataRow();
            if (dr == null) return;
            // A result of "0" means the delete was refused and a warning is shown. AcceptChanges
            // runs in both cases.
            if (objProject.DelClassifyRow(dr) == "0")
                ucGuideLayout.Warn(FrmWMS_GetRes.GetInfo("DeleteFailed"));
            objProject.TableClassifyMat.AcceptChanges();
        }

        #region//方法重载
        /// <summary>
        /// 当前页可勾选的表(入库单、出库单、拣货明细或来源单)
        /// </summary>
        protected override DataTable CurTable()
        {
            // Tab pages 3 and 6 return null, as they have no selectable rows.
            return tabControl.SelectedTabPage == tabPage1 ? objProject.TablePur_BillList
                : tabControl.SelectedTabPage == tabPage2 ? objProject.TableOut_BillList
                : tabControl.SelectedTabPage == tabPage4 ? objProject.TablePickJobDetail
                : tabControl.SelectedTabPage == tabPage5 ? objProject.TableSourceBillInfo : null;
        }
        #endregion
    }
}
