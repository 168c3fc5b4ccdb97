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
    /// 一般出货任务向导:选择出库单 → 播种储位 → 计算拣货明细并分配拣货员 → 预览并生成任务
    /// </summary>
    public partial class ucProjectThird : ucGuideBase
    {
        private ProjectThirdBusiness objProject = null;
        private System.Action ReturnWelcomePage = null;//返回功能首页回调方法(WMS作业完成后要调用该方法)
        private const string OutBillTypes = "'Sal_Ship','Inv_MovReq','Pur_Reject'";

        public ucProjectThird(Form parentForm, Action action)
            : base(parentForm)
        {
            InitializeComponent();
            this.ReturnWelcomePage = action;
        }

        #region //初始化
        protected override void UCGuide_Load(object sender, EventArgs e)
        {
            base.UCGuide_Load(sender, e);
            objProject = new ProjectThirdBusiness();
            InitControl();
            InitLookUpData();
            BtnRefreshBill_Click(null, null);
        }

        protected override void InitControl()
        {
            this.pnlBottomLeft.Visible = true;
            tabControl.ShowTabHeader = DefaultBoolean.False;
            lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsThirdStep1");
            dteBillDateS.EditValue = SysParam.StaticServerShortDate.AddDays(-7);
            pluStockID.IDValue = SysParam.WmsStockID;
            pluStockID.CodeTextEdit.Text = SysParam.WmsStockCode;
            pluStockID.NameTextEdit.Text = SysParam.WmsStockName;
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
                    if (objProject.TablePickDetail == null || objProject.TablePickDetail.Rows.Count == 0)
                    {
                        HKMessageBox.Show(FrmGetRes.GetInfo("ckDataForExec"));
                        return false;
                    }
                    if (objProject.TablePickDetail.Select("Isnull(PersonnelID,'') = ''").Length > 0)
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckTaskNoAssign"), FrmGetRes.GetInfo("formBaseTitle1"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    return true;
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
                        lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsThirdStep2");
                        objProject.GetOutBillSizeTable();
                        objProject.CreateSowingNo(false, rdoSowingType.SelectedIndex, rdoPickType.SelectedIndex);
                        grdSowing.DataSource = objProject.TableSowingNo;
                        return true;
                    case 2:
                        lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsThirdStep3");
                        objProject.CurProjectDate = SysParam.StaticServerShortDate.ToString("yyyy-MM-dd");
                        if (objProject.CalculateTaskProject(string.Empty, string.Empty) == "-1") return false;
                        grdPickJob.DataSource = objProject.TablePickDetail;
                        objProject.GetPersonTaskInfo(SysParam.StaticServerDate, 2, objProject.CurOutStockID);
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
        /// 刷新出库单列表
        /// </summary>
        private void BtnRefreshBill_Click(object sender, EventArgs e)
        {
            if (pluStockID.IDValue.Trim() == string.Empty) return;
            try
            {
                string filter = dteBillDateS.EditValue == null ? string.Empty
                    : " And A.BillDate >= '" + Convert.ToDateTime(dteBillDateS.EditValue).ToString("yyyy-MM-dd") + "'";
                objProject.GetOut_BillTable(pluStockID.IDValue.Trim(), pluStockID.CodeTextEdit.Text.Trim(),
                    new string[] { SysParam.Company, pluStockID.IDValue.Trim(), OutBillTypes, filter });
                grdBill.DataSource = objProject.TableOut_BillList.DefaultView;
            }
            catch (Exception ex)
            {
                HKMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 选择:勾选的拣货员分配给勾选的拣货明细(未勾选明细时分配给所有未分配的明细)
        /// </summary>
        private void BtnSelect_Click(object sender, EventArgs e)
        {
            DataRow picker = objProject.TablePickPersonTaskInfo == null ? null : objProject.TablePickPersonTaskInfo.Select("IsSelect = 1").FirstOrDefault();
            if (picker == null)
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("ckTaskNoAssignPersonnel"));
                return;
            }
            DataRow[] rows = objProject.TablePickDetail.Select("IsSelect = 1");
            foreach (DataRow dr in rows.Length > 0 ? rows : objProject.TablePickDetail.Select("Isnull(PersonnelID,'') = ''"))
            {
                dr["PersonnelID"] = picker["PersonnelID"];
                dr["IsSelect"] = 0;
            }
        }

        #region//方法重载
        protected override void BtnSelectAll_Click(object sender, EventArgs e) { ucGuideLayout.SetSelect(CurTable(), v => 1); }

        protected override void BtnSelectReverse_Click(object sender, EventArgs e) { ucGuideLayout.SetSelect(CurTable(), v => v == 1 ? 0 : 1); }

        protected override void BtnUnSelectAll_Click(object sender, EventArgs e) { ucGuideLayout.SetSelect(CurTable(), v => 0); }

        /// <summary>
        /// 当前页可勾选的表(单据或拣货明细)
        /// </summary>
        private DataTable CurTable()
        {
            return tabControl.SelectedTabPage == tabPage1 ? objProject.TableOut_BillList
                : tabControl.SelectedTabPage == tabPage3 ? objProject.TablePickDetail : null;
        }
        #endregion
    }
}
