/*
 * General receiving wizard. The first page lists the receiving bills of the chosen stock since a
 * start date, and the user ticks some. Step 1 totals their materials, and step 2 calculates the
 * putaway storers when putaway is chosen. Step 2 also loads the staff for the three task types,
 * and a radio group switches which person list is shown. Step 3 builds the preview and step 4
 * posts it. The checks before moving on require a ticked bill, a ticked receiving-check person
 * and, when putting away, a ticked putaway person.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraEditors;
using FacPUB;
using FrmPUB;
using HK.Controls;

namespace FrmWMS.WMSProject
{
    /// <summary>
    /// 一般收货任务向导:选择入库单 → 上架规则 → 分配人员 → 预览并生成任务
    /// </summary>
    public partial class ucProjectFirst : ucGuideTaskPage
    {
        private ProjectFirstBusiness objProject = null;
        /// <summary>
        /// A quoted, comma-separated list of bill types, passed in the filter array for an SQL IN
        /// list.
        /// </summary>
        private const string InBillTypes = "'Pur_Receipt','Sal_Reject','Inv_MovOut'";

        public ucProjectFirst(Form parentForm, Action action)
            : base(parentForm, action)
        {
            InitializeComponent();
        }

        #region //初始化
        protected override void UCGuide_Load(object sender, EventArgs e)
        {
            base.UCGuide_Load(sender, e);
            objProject = new ProjectFirstBusiness();
            InitControl();
            InitLookUpData();
            // Loads the bill list at once for the default stock that InitFirstStep put in the
            // lookup.
            BtnRefreshBill_Click(null, null);
        }

        protected override void InitControl()
        {
            InitFirstStep("WmsFirstStep1", pluStockID);
            // By default, bills from the last seven days are listed.
            dteBillDateS.EditValue = SysParam.StaticServerShortDate.AddDays(-7);
            rdoInWhere.SelectedIndex = 0;
            rdoExtentCode.SelectedIndex = 0;
            rdoTaskType.SelectedIndex = 0;
            // Changing the task type only swaps which person table the grid shows; ticks stay in
            // each table.
            rdoTaskType.SelectedIndexChanged += (s, e) => BindPerson();
            BtnRefreshBill.Click += new EventHandler(BtnRefreshBill_Click);
            ucGuideLayout.SetColumns(gvBill, "IsSelect", "BillNo:单号", "BillTypeID:单据类型", "ManualBillNo:单据编号", "BillDate:单据日期", "ExchangeObject:往来对象", "Qty:数量");
            ucGuideLayout.SetColumns(gvMaterial, "MaterialCode:货品编码", "MaterialShortName:货品名称", "SizeID:尺码", "Qty:数量");
            ucGuideLayout.SetColumns(gvInStorer, "MaterialCode:货品编码", "MaterialShortName:货品名称", "SizeID:尺码", "Qty:数量", "ExpStorerCode:上架储位");
            ucGuideLayout.SetColumns(gvPerson, "IsSelect", "PersonnelCode:人员编码", "PersonnelName:人员名称", "CurQty:本月任务数");
            ucGuideLayout.SetColumns(gvPreview, "TaskType:任务类型", "PersonnelCode:人员编码", "PersonnelName:人员名称");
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
            switch (curStep)
            {
                case 0:
                    // A stock must be chosen and at least one bill ticked.
                    return ucGuideLayout.CheckStock(pluStockID) && ucGuideLayout.CheckSelected(objProject.TablePur_BillList, FrmGetRes.GetInfo("ckDataForExec"));
                case 2:
                    // A receiving-check person is always required. A putaway person is required
                    // only when rdoInWhere is 0, which is putaway.
                    return ucGuideLayout.CheckSelected(objProject.TableCheckPersonTaskInfo, FrmWMS_GetRes.GetInfo("ckTaskNoAssignPersonnel"))
                        && (rdoInWhere.SelectedIndex != 0 || ucGuideLayout.CheckSelected(objProject.TableInPersonTaskInfo, FrmWMS_GetRes.GetInfo("ckTaskNoAssignPersonnel")));
                default:
                    return OtherCheckBeforNextSet(curStep);
            }
        }

        protected override bool NextStep(int curStep)
        {
            switch (curStep + 1)
            {
                case 1:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsFirstStep2");
                    objProject.GetPurBillSizeTable();
                    grdMaterial.DataSource = objProject.DTMaterialCollect;
                    // Shows the first and second entries of MatCountInfo as "a / b".
                    lblMatCount.Text = string.Format("{0} / {1}", objProject.MatCountInfo[0], objProject.MatCountInfo[1]);
                    return true;
                case 2:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsFirstStep3");
                    objProject.InWhere = rdoInWhere.SelectedIndex;
                    // Earlier results are cleared before the calculation, so going back and
                    // forward does not reuse them. A failed calculation keeps the wizard on this
                    // step.
                    objProject.ClearCalcResult();
                    if (objProject.InWhere == 0 && !objProject.CalculateTaskProject(rdoExtentCode.SelectedIndex, string.Empty))
                        return false;
                    grdInStorer.DataSource = objProject.TableInStorerSize;
                    // The values 0, 1 and 4 are the ones used in rdoTaskType's items, so each
                    // choice there has a person table loaded.
                    foreach (int taskType in new[] { 0, 1, 4 })
                        objProject.GetPersonTaskInfo(SysParam.StaticServerDate, taskType, objProject.CurInStockID);
                    BindPerson();
                    return true;
                case 3:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsFirstStep4");
                    objProject.ProjectDate = SysParam.StaticServerShortDate.ToString("yyyy-MM-dd");
                    objProject.CreatePreview();
                    txtBillNo.Text = objProject.BillNo;
                    grdPreview.DataSource = objProject.TablePersonInfo;
                    return true;
                case 4:
                    return ucGuideLayout.Post(objProject.PostBillData, ReturnWelcomePage);
                default:
                    return OtherCheckBeforNextSet(curStep);
            }
        }
        #endregion

        /// <summary>
        /// 按任务类型显示可分配人员(0 收货复核 1 分类 4 上架)
        /// </summary>
        private void BindPerson()
        {
            // The item's value is read rather than its index, because the third item is 4, not 2.
            // An index of -1 falls back to the first item, so index 2 gives value 4 and the
            // putaway table.
            int taskType = Convert.ToInt32(rdoTaskType.Properties.Items[Math.Max(rdoTaskType.SelectedIndex, 0)].Value);
            grdPerson.DataSource = taskType == 0 ? objProject.TableCheckPersonTaskInfo : taskType == 1 ? objProject.TableClassifyPersonTaskInfo : objProject.TableInPersonTaskInfo;
        }

        /// <summary>
        /// 刷新入库单列表
        /// </summary>
        private void BtnRefreshBill_Click(object sender, EventArgs e)
        {
            // Without a stock there is nothing to query.
            if (pluStockID.IDValue.Trim() == string.Empty) return;
            ucGuideLayout.Try(() =>
            {
                objProject.GetPur_BillTable(pluStockID.IDValue.Trim(), pluStockID.CodeTextEdit.Text.Trim(),
                    new string[] { SysParam.Company, pluStockID.IDValue.Trim(), InBillTypes, ucGuideLayout.DateFilter(dteBillDateS) });
                grdBill.DataSource = objProject.TablePur_BillList.DefaultView;
                return true;
            });
        }

        #region//方法重载
        /// <summary>
        /// 当前页可勾选的表(单据或人员)
        /// </summary>
        protected override DataTable CurTable()
        {
            return tabControl.SelectedTabPage == tabPage1 ? objProject.TablePur_BillList
                : tabControl.SelectedTabPage == tabPage3 ? grdPerson.DataSource as DataTable : null;
        }
        #endregion
    }
}
