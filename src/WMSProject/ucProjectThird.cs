/*
 * Runs a four-page wizard for outbound tasks, sharing one ProjectThirdBusiness instance across
 * pages. Selected outbound bills become sowing rows on page 1 and a calculated pick detail on page
 * 2, where pickers are assigned. Recheck persons and source bills are also loaded on page 2, ahead
 * of the preview on page 3 and posting after it. CheckDataBeforeNextStep guards leaving pages 0
 * and 2, and NextStep prepares the page being entered.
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
    /// 一般出货任务向导:选择出库单 → 播种储位 → 计算拣货明细并分配拣货员 → 预览并生成任务
    /// </summary>
    public partial class ucProjectThird : ucGuideTaskPage
    {
        /// <summary>
        /// Stays null until UCGuide_Load, which creates it before the handlers are wired and the
        /// first refresh runs.
        /// </summary>
        private ProjectThirdBusiness objProject = null;
        /// <summary>
        /// Quoted, comma-separated bill type IDs, passed as the third filter value in
        /// BtnRefreshBill_Click.
        /// </summary>
        private const string OutBillTypes = "'Sal_Ship','Inv_MovReq','Pur_Reject'";

        public ucProjectThird(Form parentForm, Action action)
            : base(parentForm, action)
        {
            InitializeComponent();
        }

        #region //初始化
        protected override void UCGuide_Load(object sender, EventArgs e)
        {
            base.UCGuide_Load(sender, e);
            objProject = new ProjectThirdBusiness();
            InitControl();
            InitLookUpData();
            // Loads the outbound bill list at once when a stock is already chosen.
            BtnRefreshBill_Click(null, null);
        }

        protected override void InitControl()
        {
            InitFirstStep("WmsThirdStep1", pluStockID);
            dteBillDateS.EditValue = SysParam.StaticServerShortDate.AddDays(-7);
            rdoSowingType.SelectedIndex = 0;
            rdoPickType.SelectedIndex = 0;
            BtnRefreshBill.Click += new EventHandler(BtnRefreshBill_Click);
            BtnSelect.Click += new EventHandler(BtnSelect_Click);
            ucGuideLayout.SetColumns(gvBill, "IsSelect", "BillNo:单号", "BillTypeID:单据类型", "ManualBillNo:单据编号", "BillDate:单据日期", "ExchangeObject:往来对象", "Qty:数量");
            ucGuideLayout.SetColumns(gvSowing, "BillTypeID:单据类型", "ObjectName:播种对象", "ExchangeObject:往来对象", "SowingStorerID:播种储位");
            ucGuideLayout.SetColumns(gvPicker, "IsSelect", "PersonnelCode:人员编码", "PersonnelName:人员名称", "CurQty:本月任务数");
            ucGuideLayout.SetColumns(gvPickJob, "IsSelect", "SourceBillNo:来源单号", "ExpStorerCode:拣货储位", "MaterialCode:货品编码", "SizeID:尺码", "Qty:数量", "PersonnelID:拣货员");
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
            switch (curStep)
            {
                case 0:
                    return ucGuideLayout.CheckSelected(objProject.TableOut_BillList, FrmGetRes.GetInfo("ckDataForExec"));
                case 2:
                    // A missing or empty pick detail blocks the step before the assignment check,
                    // so CheckAssigned is never given an empty table.
                    if (objProject.TablePickDetail == null || objProject.TablePickDetail.Rows.Count == 0)
                    {
                        HKMessageBox.Show(FrmGetRes.GetInfo("ckDataForExec"));
                        return false;
                    }
                    return ucGuideLayout.CheckAssigned(objProject.TablePickDetail, "PersonnelID", FrmWMS_GetRes.GetInfo("ckTaskNoAssign"));
                default:
                    return OtherCheckBeforNextSet(curStep);
            }
        }

        protected override bool NextStep(int curStep)
        {
            switch (curStep + 1)
            {
                case 1:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsThirdStep2");
                    objProject.GetOutBillSizeTable();
                    // Passes false along with both radio indexes.
                    objProject.CreateSowingNo(false, rdoSowingType.SelectedIndex, rdoPickType.SelectedIndex);
                    grdSowing.DataSource = objProject.TableSowingNo;
                    return true;
                case 2:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsThirdStep3");
                    // The project date is set on the object before the calculation, which itself
                    // gets only empty strings.
                    objProject.CurProjectDate = SysParam.StaticServerShortDate.ToString("yyyy-MM-dd");
                    // Only "-1" blocks the step; any other result goes on to the grids.
                    if (objProject.CalculateTaskProject(string.Empty, string.Empty) == "-1") return false;
                    grdPickJob.DataSource = objProject.TablePickDetail;
                    objProject.GetPersonTaskInfo(SysParam.StaticServerDate, 2, objProject.CurOutStockID);
                    // Task type 5 person data and the source bills are loaded here, before
                    // CreatePreview runs on the next page, though neither is bound to a grid.
                    objProject.GetPersonTaskInfo(SysParam.StaticServerDate, 5, objProject.CurOutStockID);
                    objProject.GetSourceBillData();
                    grdPicker.DataSource = objProject.TablePickPersonTaskInfo;
                    return true;
                case 3:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsThirdStep4");
                    objProject.CreatePreview();
                    txtBillNo.Text = objProject.BillNo;
                    grdPreview.DataSource = objProject.TablePersonInfo;
                    return true;
                case 4:
                    // Posting is passed as a method group together with ReturnWelcomePage.
                    return ucGuideLayout.Post(objProject.PostBillData, ReturnWelcomePage);
                default:
                    return OtherCheckBeforNextSet(curStep);
            }
        }
        #endregion

        /// <summary>
        /// 刷新出库单列表
        /// </summary>
        private void BtnRefreshBill_Click(object sender, EventArgs e)
        {
            if (pluStockID.IDValue.Trim() == string.Empty) return;
            ucGuideLayout.Try(() =>
            {
                // The stock ID goes in both as its own argument and as the second filter value,
                // after the company.
                objProject.GetOut_BillTable(pluStockID.IDValue.Trim(), pluStockID.CodeTextEdit.Text.Trim(),
                    new string[] { SysParam.Company, pluStockID.IDValue.Trim(), OutBillTypes, ucGuideLayout.DateFilter(dteBillDateS) });
                grdBill.DataSource = objProject.TableOut_BillList.DefaultView;
                return true;
            });
        }

        /// <summary>
        /// 选择:勾选的拣货员分配给勾选的拣货明细(未勾选明细时分配给所有未分配的明细)
        /// </summary>
        private void BtnSelect_Click(object sender, EventArgs e)
        {
            ucGuideLayout.AssignPerson(objProject.TablePickPersonTaskInfo, objProject.TablePickDetail, "PersonnelID");
        }

        #region//方法重载
        /// <summary>
        /// 当前页可勾选的表(单据或拣货明细)
        /// </summary>
        protected override DataTable CurTable()
        {
            // Pages 2 and 4 return null, as they have no selectable rows.
            return tabControl.SelectedTabPage == tabPage1 ? objProject.TableOut_BillList
                : tabControl.SelectedTabPage == tabPage3 ? objProject.TablePickDetail : null;
        }
        #endregion
    }
}
