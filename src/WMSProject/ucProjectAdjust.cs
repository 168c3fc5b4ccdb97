using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CommonCls;
using DevExpress.Utils;
using FacPUB;
using FrmPUB;

namespace FrmWMS.WMSProject
{
    /// <summary>
    /// 跨仓调整任务向导:选择调拨申请单 → 分配库存并指定调账人员 → 预览并生成任务
    /// </summary>
    public partial class ucProjectAdjust : ucGuideBase
    {
        private ProjectAdjustBusiness objProject = null;
        private System.Action ReturnWelcomePage = null;//返回功能首页回调方法(WMS作业完成后要调用该方法)

        public ucProjectAdjust(Form parentForm, Action action)
            : base(parentForm)
        {
            InitializeComponent();
            this.ReturnWelcomePage = action;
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
            this.pnlBottomLeft.Visible = true;
            tabControl.ShowTabHeader = DefaultBoolean.False;
            lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsAdjustStep1");
            pluStockID.IDValue = SysParam.WmsStockID;
            pluStockID.CodeTextEdit.Text = SysParam.WmsStockCode;
            pluStockID.NameTextEdit.Text = SysParam.WmsStockName;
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
                    return ucGuideLayout.CheckSelected(objProject.TableOut_BillList, FrmGetRes.GetInfo("ckDataForExec"));
                case 1:
                    if (objProject.TableSourceBillInfo.Select("Isnull(RecheckID,'') = ''").Length == 0) return true;
                    HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckTaskNoAssignPersonnel"), FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                default:
                    return OtherCheckBeforNextSet(curStep);
            }
        }

        protected override bool OperationActionForNext(int curStep)
        {
            try
            {
                switch (curStep + 1)
                {
                    case 1:
                        lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsAdjustStep2");
                        objProject.CalculateTaskProject(SysParam.StaticServerShortDate.ToString("yyyy-MM-dd"), string.Empty);
                        grdPickDetail.DataSource = objProject.TablePickDetail;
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
                        return ucGuideLayout.Post(objProject.PostBillData, ReturnWelcomePage);
                    default:
                        return OtherCheckBeforNextSet(curStep);
                }
            }
            catch (Exception Exc)
            {
                HKMessageBox.Show(Exc.Message);
                return false;
            }
        }

        protected override bool OperationActionForPrior(int curStep)
        {
            if (curStep == 0) this.ReturnWelcomePage.Invoke();
            return true;
        }
        #endregion

        /// <summary>
        /// 刷新调出仓到调入仓的调拨申请单
        /// </summary>
        private void BtnRefreshBill_Click(object sender, EventArgs e)
        {
            if (pluStockID.IDValue.Trim() == string.Empty || pluInStockID.IDValue.Trim() == string.Empty) return;
            try
            {
                objProject.GetOut_BillTable(new string[] { SysParam.Company, string.Empty, pluStockID.IDValue.Trim(), pluInStockID.IDValue.Trim(), string.Empty, string.Empty },
                    pluStockID.CodeTextEdit.Text.Trim());
                grdBill.DataSource = objProject.TableOut_BillList.DefaultView;
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 选择:勾选的调账人员指定给勾选的来源单(未勾选来源单时指定给全部)
        /// </summary>
        private void BtnSelect_Click(object sender, EventArgs e)
        {
            DataRow person = objProject.TableRecheckPersonTaskInfo == null ? null : objProject.TableRecheckPersonTaskInfo.Select("IsSelect = 1").FirstOrDefault();
            if (person == null)
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckTaskNoAssignPersonnel"));
                return;
            }
            string personnelID = person["PersonnelID"].ToString();
            if (ucGuideLayout.Selected(objProject.TableSourceBillInfo) == 0) ucGuideLayout.SetSelect(objProject.TableSourceBillInfo, v => 1);
            objProject.BindingAdjustment(personnelID);
            objProject.SetSourceBillAdjustmentBatch(personnelID);
        }

        #region//方法重载
        protected override void BtnSelectAll_Click(object sender, EventArgs e) { ucGuideLayout.SetSelect(CurTable(), v => 1); }

        protected override void BtnSelectReverse_Click(object sender, EventArgs e) { ucGuideLayout.SetSelect(CurTable(), v => v == 1 ? 0 : 1); }

        protected override void BtnUnSelectAll_Click(object sender, EventArgs e) { ucGuideLayout.SetSelect(CurTable(), v => 0); }

        /// <summary>
        /// 当前页可勾选的表(调拨申请单或来源单)
        /// </summary>
        private DataTable CurTable()
        {
            return tabControl.SelectedTabPage == tabPage1 ? objProject.TableOut_BillList
                : tabControl.SelectedTabPage == tabPage2 ? objProject.TableSourceBillInfo : null;
        }
        #endregion
    }
}
