/*
 * Cycle count wizard. On the first page Refresh loads the storer locations for the chosen stock,
 * sub-area, passway and code range into TablePickDetailNoBillNo. Step 1 loads the counting staff
 * and shows that same table again so persons can be assigned. Step 2 builds the preview, and step
 * 3 posts. One DataTable object backs grdStorer, grdStorerJob and grdPreview, so assignments made
 * in step 1 show up directly in the preview and are what gets posted.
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
    /// 循环盘点任务向导:按仓库/货区/通道/储位范围选择储位 → 分配盘点人员 → 预览并生成任务
    /// </summary>
    public partial class ucPorjectStorerCheck : ucGuideTaskPage
    {
        private ProjectCheckBusiness objProject = null;

        public ucPorjectStorerCheck(Form parentForm, Action action)
            : base(parentForm, action)
        {
            InitializeComponent();
        }

        #region //初始化
        protected override void UCGuide_Load(object sender, EventArgs e)
        {
            base.UCGuide_Load(sender, e);
            objProject = new ProjectCheckBusiness();
            // CheckType is set as soon as the business object is created, before any query runs.
            objProject.CheckType = 2;//循环盘点
            InitControl();
            InitLookUpData();
        }

        protected override void InitControl()
        {
            InitFirstStep("WmsCheckStep1", pluStockID);
            rdoCheckDifType.SelectedIndex = 0;
            BtnRefresh.Click += new EventHandler(BtnRefresh_Click);
            BtnSelect.Click += new EventHandler(BtnSelect_Click);
            // The first grid has no IsSelect column; locations are only picked on the assignment
            // page.
            ucGuideLayout.SetColumns(gvStorer, "StorerCode:储位", "SubAreaCode:货区", "PasswayCode:通道", "StorerQty:库存数量");
            ucGuideLayout.SetColumns(gvStorerJob, "IsSelect", "StorerCode:储位", "SubAreaCode:货区", "PasswayCode:通道", "StorerQty:库存数量", "PersonnelCode:人员编码", "PersonnelName:盘点人员");
            ucGuideLayout.SetColumns(gvPicker, "IsSelect", "PersonnelCode:人员编码", "PersonnelName:人员名称", "CurQty:本月任务数");
            ucGuideLayout.SetColumns(gvPreview, "StorerCode:储位", "PersonnelCode:人员编码", "PersonnelName:盘点人员");
        }

        protected override void InitLookUpData()
        {
            FrmWMSPublic.BindStock4TaskPlan(pluStockID);
            // Closing the stock lookup reloads the sub-area and passway lists for the new stock.
            // The direct call fills them for the default stock.
            pluStockID.LookUpClose += (s, e) => BindAreas();
            BindAreas();
        }

        /// <summary>
        /// 绑定所选仓库的货区和通道
        /// </summary>
        private void BindAreas()
        {
            // Single quotes are doubled so that the stock ID stays one literal inside the filter.
            string filter = "StockID='" + pluStockID.IDValue.Trim().Replace("'", "''") + "'";
            FrmPublic.SetLookUpEdit(ModuleCode, "Wms_Bas_SubArea", gluSubAreaID, "SubAreaCode", "SubAreaID", "SubAreaCode", filter, true);
            FrmPublic.SetLookUpEdit(ModuleCode, "Wms_Bas_Passway", gluPasswayID, "PasswayCode", "PasswayID", "PasswayCode", filter, true);
        }
        #endregion

        #region //向导模式上一页/下一页
        protected override bool CheckDataBeforeNextStep(int curStep)
        {
            switch (curStep)
            {
                case 0:
                    // Moving on requires that Refresh has produced at least one location.
                    if (objProject.TablePickDetailNoBillNo != null && objProject.TablePickDetailNoBillNo.Rows.Count > 0) return true;
                    ucGuideLayout.Warn(FrmGetRes.GetInfo("ckDataForExec"));
                    return false;
                case 1:
                    // Every location row needs a PersonnelID before the preview can be built.
                    return ucGuideLayout.CheckAssigned(objProject.TablePickDetailNoBillNo, "PersonnelID", FrmWMS_GetRes.GetInfo("ckTaskNoAssign"));
                default:
                    return OtherCheckBeforNextSet(curStep);
            }
        }

        protected override bool NextStep(int curStep)
        {
            // The switch is on the step being entered: case 1 runs when leaving step 0.
            switch (curStep + 1)
            {
                case 1:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsCheckStep2");
                    // The radio index, 0 or 1, is stored as CheckDifType before the person data is
                    // loaded.
                    objProject.CheckDifType = rdoCheckDifType.SelectedIndex;
                    // Uses CurStockID, which was stored by the last Refresh rather than read from
                    // the lookup now.
                    objProject.GetPersonTaskInfo(SysParam.StaticServerDate, 11, objProject.CurStockID);
                    grdPicker.DataSource = objProject.TableCheckPersonTaskInfo;
                    grdStorerJob.DataSource = objProject.TablePickDetailNoBillNo;
                    return true;
                case 2:
                    lblStepTitle.Text = FrmWMS_GetRes.GetInfo("WmsCheckStep3");
                    objProject.CreatePreview();
                    txtBillNo.Text = objProject.BillNo;
                    grdPreview.DataSource = objProject.TablePickDetailNoBillNo;
                    return true;
                case 3:
                    return ucGuideLayout.Post(() => objProject.PostBillDataNoBillNo(objProject.TablePickDetailNoBillNo), ReturnWelcomePage);
                default:
                    return OtherCheckBeforNextSet(curStep);
            }
        }
        #endregion

        /// <summary>
        /// 刷新:所选仓库、货区、通道和储位范围内可盘点的储位
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // Nothing is queried until a stock is chosen.
            if (!ucGuideLayout.CheckStock(pluStockID)) return;
            ucGuideLayout.Try(() =>
            {
                // The stock is saved on objProject here, so later steps use the stock that was
                // refreshed even if the lookup changes afterwards.
                objProject.CurStockID = pluStockID.IDValue.Trim();
                objProject.CurStockCode = pluStockID.CodeTextEdit.Text.Trim();
                objProject.CurStockName = pluStockID.NameTextEdit.Text.Trim();
                // Convert.ToString turns an empty lookup value (null) into an empty string, which
                // is passed as is.
                objProject.GetPersonPickDetailNoBillNo(objProject.CurStockID, Convert.ToString(gluPasswayID.EditValue), Convert.ToString(gluSubAreaID.EditValue),
                    txtMinStorerCode.Text.Trim(), txtMaxStorerCode.Text.Trim());
                grdStorer.DataSource = objProject.TablePickDetailNoBillNo;
                return true;
            });
        }

        /// <summary>
        /// 选择:勾选的盘点人员分配给勾选的储位(未勾选储位时分配给所有未分配的储位)
        /// </summary>
        private void BtnSelect_Click(object sender, EventArgs e)
        {
            // The three personnel columns are copied from the ticked person onto the ticked rows,
            // or onto all unassigned rows.
            ucGuideLayout.AssignPerson(objProject.TableCheckPersonTaskInfo, objProject.TablePickDetailNoBillNo, "PersonnelID", "PersonnelCode", "PersonnelName");
        }

        #region//方法重载
        /// <summary>
        /// 当前页可勾选的表(分配人员时的储位)
        /// </summary>
        protected override DataTable CurTable()
        {
            // Only the assignment page has tickable rows for the select buttons.
            return tabControl.SelectedTabPage == tabPage2 ? objProject.TablePickDetailNoBillNo : null;
        }
        #endregion
    }
}
