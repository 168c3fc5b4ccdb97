/*
 * Cross-stock adjustment wizard. The first page lists the transfer request bills between the
 * chosen out and in stocks, and the user ticks some of them. Step 1 calculates the pick details,
 * loads the adjustment staff and the source bills, and lets a ticked person be set on the source
 * bills. Step 2 builds the preview from TablePersonInfo, and step 3 posts it. Moving forward is
 * allowed only when a bill is ticked on the first page and, on the second, every source bill has a
 * RecheckID.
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
    /// 跨仓调整任务向导:选择调拨申请单 → 分配库存并指定调账人员 → 预览并生成任务
    /// </summary>
    public partial class ucProjectAdjust : ucGuideTaskPage
    {
        private ProjectAdjustBusiness objProject = null;

        public ucProjectAdjust(Form parentForm, Action action)
            : base(parentForm, action)
        {
            InitializeComponent();
        }

        #region //初始化
        protected override void UCGuide_Load(object sender, EventArgs e)
        {
            base.UCGuide_Load(sender, e);
            objProject = new ProjectAdjustBusiness();
            InitControl();
            InitLookUpData();
        }

        protected override void InitControl()
        {
            InitFirstStep("WmsAdjustStep1", pluStockID);
            BtnRefreshBill.Click += new EventHandler(BtnRefreshBill_Click);
            BtnSelect.Click += new EventHandler(BtnSelect_Click);
            ucGuideLayout.SetColumns(gvBill, "IsSelect", "BillNo:单号", "ManualBillNo:单据编号", "BillDate:单据日期", "InStockName:调入仓库", "Qty:数量");
            ucGuideLayout.SetColumns(gvPerson, "IsSelect", "PersonnelCode:人员编码", "PersonnelName:人员名称", "CurQty:本月任务数");
            ucGuideLayout.SetColumns(gvSourceBill, "IsSelect", "BillNo:单号", "ExchangeObject:调入仓库", "Qty:数量", "RecheckID:调账人员");
            ucGuideLayout.SetColumns(gvPickDetail, "SourceBillNo:来源单号", "MaterialCode:货品编码", "SizeID:尺码", "Qty:数量", "OutStorerID:调出储位");
            ucGuideLayout.SetColumns(gvPreview, "TaskType:任务类型", "PersonnelCode:人员编码", "PersonnelName:人员名称", "SourceBillNo:来源单号");
        }

        protected override void InitLookUpData()
        {
            FrmWMSPublic.BindStock4TaskPlan(pluStockID);
            FrmWMSPublic.BindStock(pluInStockID);
            // Closing either stock lookup reloads the bill list; the refresh does nothing until
            // both stocks are set.
            pluStockID.LookUpClose += (s, e) => BtnRefreshBill_Click(null, null);
            pluInStockID.LookUpClose += (s, e) => BtnRefreshBill_Click(null, null);
        }
        #endregion

        #region //向导模式上一页/下一页
        protected override bool CheckDataBeforeNextStep(int curStep)
        {
            switch (curStep)
            {
                case 0:
                    // At least one transfer request bill must be ticked.
                    return ucGuideLayout.CheckSelected(objProject.TableOut_BillList, FrmGetRes.GetInfo("ckDataForExec"));
                case 1:
                    // Every source bill must carry a RecheckID before the preview.
                    return ucGuideLayout.CheckAssigned(objProject.TableSourceBillInfo, "RecheckID", FrmWMS_GetRes.GetInfo("ckTaskNoAssignPersonnel"));
                default:
                    return OtherCheckBeforNextSet(curStep);
            }
        }

        protected override bool NextStep(int curStep)
        {
            switch (curStep + 1)
            {
                case 1:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsAdjustStep2");
                    // Today's server date goes in as yyyy-MM-dd, with an empty second argument.
                    objProject.CalculateTaskProject(SysParam.StaticServerShortDate.ToString("yyyy-MM-dd"), string.Empty);
                    grdPickDetail.DataSource = objProject.TablePickDetail;
                    // Person data is loaded for CurOutStockID after the pick calculation has run.
                    objProject.GetPersonTaskInfo(SysParam.StaticServerDate, 13, objProject.CurOutStockID);
                    objProject.GetSourceBillData();
                    grdPerson.DataSource = objProject.TableRecheckPersonTaskInfo;
                    grdSourceBill.DataSource = objProject.TableSourceBillInfo;
                    return true;
                case 2:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsAdjustStep3");
                    objProject.CreatePreview();
                    txtBillNo.Text = objProject.BillNo;
                    grdPreview.DataSource = objProject.TablePersonInfo;
                    return true;
                case 3:
                    // The business PostBillData is passed directly; its result string decides
                    // success.
                    return ucGuideLayout.Post(objProject.PostBillData, ReturnWelcomePage);
                default:
                    return OtherCheckBeforNextSet(curStep);
            }
        }
        #endregion

        /// <summary>
        /// 刷新调出仓到调入仓的调拨申请单
        /// </summary>
        private void BtnRefreshBill_Click(object sender, EventArgs e)
        {
            // Both stocks are required; otherwise the current list stays as it is.
            if (pluStockID.IDValue.Trim() == string.Empty || pluInStockID.IDValue.Trim() == string.Empty) return;
            ucGuideLayout.Try(() =>
            {
                // The argument array is company, an empty value, the out stock ID, the in stock ID
                // and two empty values, in that order.
                objProject.GetOut_BillTable(new string[] { SysParam.Company, string.Empty, pluStockID.IDValue.Trim(), pluInStockID.IDValue.Trim(), string.Empty, string.Empty },
                    pluStockID.CodeTextEdit.Text.Trim());
                // Binding the DefaultView keeps the grid on the same table that CheckSelected and
                // CurTable read.
                grdBill.DataSource = objProject.TableOut_BillList.DefaultView;
                return true;
            });
        }

        /// <summary>
        /// 选择:勾选的调账人员指定给勾选的来源单(未勾选来源单时指定给全部)
        /// </summary>
        private void BtnSelect_Click(object sender, EventArgs e)
        {
            // A null result means no person was ticked; the message has already been shown.
            string personnelID = ucGuideLayout.PersonForSourceBills(objProject.TableRecheckPersonTaskInfo, objProject.TableSourceBillInfo);
            if (personnelID == null) return;
            // Both business calls get the same person ID, after the source bills have been ticked.
            objProject.BindingAdjustment(personnelID);
            objProject.SetSourceBillAdjustmentBatch(personnelID);
        }

        #region//方法重载
        /// <summary>
        /// 当前页可勾选的表(调拨申请单或来源单)
        /// </summary>
        protected override DataTable CurTable()
        {
            // The first page ticks request bills and the second ticks source bills; other pages
            // have nothing to tick.
            return tabControl.SelectedTabPage == tabPage1 ? objProject.TableOut_BillList
                : tabControl.SelectedTabPage == tabPage2 ? objProject.TableSourceBillInfo : null;
        }
        #endregion
    }
}
