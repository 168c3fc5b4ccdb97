/*
 * Lets the user pick wave bill numbers from the pick tasks of one stock and hands them back to the
 * caller. The constructor fills the stock lookup, and InitControl builds the grid and wires the
 * events. The query button loads the stock's open pick tasks into dtMaster, with every row ticked.
 * The check box, the Space key and the three links all edit the Flag column through
 * dtMaster.DefaultView. OK copies the rows whose Flag is 1 into RetDataTable, joins their BillNo
 * values into RetBillNo and closes with DialogResult.OK. dtMaster stays null until the first query
 * that has a stock selected, and each handler checks for that.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using FacPUB;
using FrmPUB;
using HK.Controls.LookUpControl;
using System;
using System.Data;
using System.Windows.Forms;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_BatchSelWaveBillNo : FrmBase
    {
        /// <summary>
        /// 记录Master数据源
        /// </summary>
        DataTable dtMaster;
        /// <summary>
        /// 返回的数据源
        /// </summary>
        public DataTable RetDataTable;
        /// <summary>
        /// 返回单号
        /// </summary>
        public string RetBillNo = string.Empty;

        /// <summary>
        /// moduleCode picks how the stock lookup is filled. "SDInvRec_ProjectList" uses its own
        /// query and presets from WMS_ScanParam; any other value uses the shared binding under
        /// module "WMS_ProjectGuide" and presets from SysParam.
        /// </summary>
        public FrmWMS_BatchSelWaveBillNo(string moduleCode)
        {
            InitializeComponent();

            if (moduleCode == "SDInvRec_ProjectList")
            {
                pluPurStockID.IDField = "StockID";
                pluPurStockID.CodeField = "StockCode";
                pluPurStockID.NameField = "StockName";
                pluPurStockID.SplitSymbol = ";";
                pluPurStockID.ShowTitleList = FrmGetRes.GetInfo("StockCode") + ";" + FrmGetRes.GetInfo("StockName");
                pluPurStockID.ShowFieldList = "StockCode;StockName";
                pluPurStockID.ColumnWidthList = "100;100";
                // Lists only stocks of the current company that are allowed, not storers, not
                // coded OOSS, and that have at least one Wms_PickTaskMaster row.
                string strSql = @"SELECT StockID, StockCode, StockName FROM Bas_Stock a WHERE CompanyID = '{0}' AND StockCode <> 'OOSS' AND AllowUsed = 1 AND IsStorer <> 1 AND EXISTS (Select Top 1 1 FROM Wms_PickTaskMaster b  WHERE a.StockID = b.StockID)";
                pluPurStockID.DataSource = Wordbook.ExecutQuery(string.Format(strSql, SysParam.Company));
                // Active is called after the field lists and DataSource are set and before the
                // preset ID, code and name are assigned.
                pluPurStockID.Active();
                pluPurStockID.IDValue = WMS_ScanParam.StockID;
                pluPurStockID.CodeValue = WMS_ScanParam.StockCode;
                pluPurStockID.NameValue = WMS_ScanParam.StockName;
            }
            else
            {
                pluPurStockID.FormModuleCode = "WMS_ProjectGuide";
                FrmWMSPublic.BindStock(pluPurStockID);
                // The SysParam stock is preselected only when its name is not blank.
                if (!string.IsNullOrWhiteSpace(SysParam.WmsStockName))
                {
                    pluPurStockID.IDValue = SysParam.WmsStockID;
                    pluPurStockID.CodeTextEdit.Text = SysParam.WmsStockCode;
                    pluPurStockID.NameTextEdit.Text = SysParam.WmsStockName;
                }
            }
            // Runs after the stock lookup is set up; it needs the designer controls created by
            // InitializeComponent.
            InitControl();
        }

        private void InitControl()
        {
            BtnCancel.Text = FrmWMS_GetRes.GetInfo("btnCancel");
            BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK");
            this.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelSourceBillNo1");

            //项目状态
            CommonCls.FrmPublic.SetSysStateLookUpEdit("", "SysState", lueProjectStatus, "StateFixFlag='ProjectStatus'");
            // The status lookup is hidden in the designer, so this value is only preset.
            lueProjectStatus.EditValue = -2;

            // Columns are rebuilt first so that the Flag column exists when the check editor below
            // is attached to it.
            InitGirdColumns();
            
            if (gvDetail.Columns["Flag"] != null)
            {
                // Maps unchecked to 0 and checked to 1, the same values that WritrFlag and
                // SelectData read and write.
                RepositoryItemCheckEdit chkedit = new RepositoryItemCheckEdit();
                chkedit.ValueUnchecked = 0;
                chkedit.ValueChecked = 1;
                gvDetail.Columns["Flag"].ColumnEdit = chkedit;
                chkedit.EditValueChanging += new ChangingEventHandler(chkControl_EditValueChanging);
            }

            this.BtnQuery.Click += new EventHandler(BtnQuery_Click);
            this.BtnOK.Click += new EventHandler(BtnOK_Click);
            this.BtnCancel.Click += new EventHandler(BtnCancel_Click);
            this.grdDetail.KeyDown += grdDetail_KeyDown;

            lklMSCancleAll.LinkClicked += lklMSCancleAll_LinkClicked;
            lklMSReSelect.LinkClicked += lklMSReSelect_LinkClicked;
            lklSelectAll.LinkClicked += lklSelectAll_LinkClicked;
        }

        #region 列表多选   

        /// <summary>
        /// Copies the new check value into the matching dtMaster row as the edit happens. It does
        /// nothing when no data is loaded or the new value is empty.
        /// </summary>
        private void chkControl_EditValueChanging(object sender, ChangingEventArgs e)
        {
            //无数据源时直接返回
            if (dtMaster == null)
                return;
            if (dtMaster.Rows.Count == 0)
                return;

            if (e != null && e.NewValue != null && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                #region 行值改变同时，相应DataTable改变
                // The grid is bound to dtMaster.DefaultView, so the focused data source index
                // points to the same row in that view.
                int nRowIndex = gvDetail.GetFocusedDataSourceRowIndex();
                DataRowView dr = dtMaster.DefaultView[nRowIndex];
                dr["Flag"] = e.NewValue;
                gvDetail.UpdateCurrentRow();
                #endregion
            }
        }
        #endregion
        #region  事件

        private void BtnQuery_Click(object sender, EventArgs e)
        {
            GetData();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (dtMaster == null)
            {
                CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup16"));
                return;
            }
            // Filters the view to ticked rows, copies them, then clears the filter so the grid
            // shows every row again. For flags 1,0,1 RetDataTable gets two rows.
            dtMaster.DefaultView.RowFilter = " Flag = 1 ";
            RetDataTable = dtMaster.DefaultView.ToTable();
            dtMaster.DefaultView.RowFilter = "";
            // When nothing is ticked, a message is shown and the dialog stays open.
            if (FrmWMSPublic.isNull(RetDataTable))
            {
                CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup16"));
            }
            else
            {
                string tmpBillNo = string.Empty;
                // Joins bill numbers with commas in view order; BillNo values A and B give "A,B".
                foreach (DataRow drRow in RetDataTable.Rows)
                {
                    if (string.IsNullOrEmpty(tmpBillNo))
                    {
                        tmpBillNo = drRow["BillNo"].ToString();
                    }
                    else
                    {
                        tmpBillNo = tmpBillNo + "," + drRow["BillNo"].ToString();
                    }
                }
                RetBillNo = tmpBillNo;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 初始化表头列
        /// </summary>
        private void InitGirdColumns()
        {
            //先清空，避免重复
            gvDetail.Columns.Clear();
            // Column field names "Flag" and "BillNo" match the aliases returned by the query in
            // GetData.
            gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "Flag", FrmWMS_GetRes.GetInfo("WMS_BatchSelSourceBillNo5"), "Flag", "string", 70, 0, 0, false));
            gvDetail.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "WaveBillNo", "波次号", "BillNo", "string", 100, 0, 10, true));
        }
        #endregion
        #region 数据加载

        private void GetData()
        {
            // With no stock selected, the previous rows and grid stay as they are.
            if (FrmWMSPublic.isNull(pluPurStockID.IDValue))
            {
                return;
            }
            // The wait dialog is closed in finally, so it is also closed when the query throws.
            WaitDialogForm wait = new WaitDialogForm(FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad3"));
            try
            {
                //转换为导向所需数据源格式后绑定界面
                string strSqlT = @"Select 1 Flag, BillNo From Wms_PickTaskMaster where StockID = {0} and ProjectStatus < 2";

                dtMaster = Wordbook.ExecutQuery(string.Format(strSqlT,
                            FrmWMSPublic.SPF(pluPurStockID.IDValue)));
                if (!FrmWMSPublic.isNull(dtMaster))
                {
                    this.grdDetail.DataSource = dtMaster.DefaultView;
                    gvDetail.BestFitColumns();
                }
                else
                {
                    // The grid is cleared, but dtMaster still holds whatever table the query
                    // returned.
                    this.grdDetail.DataSource = null;
                    gvDetail.BestFitColumns();
                }
            }
            finally
            {
                wait.Close();
                wait = null;
            }
        }
        #endregion
        #region 列表写标记

        /// <summary>
        /// Space toggles the Flag of the focused row.
        /// </summary>
        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                WritrFlag();
            }
        }

        private void WritrFlag()
        {
            //无数据源时直接返回
            if (dtMaster == null)
                return;
            if (dtMaster.Rows.Count == 0)
                return;
            // A negative index means no data row is focused, so nothing changes.
            int nRowIndex = gvDetail.GetFocusedDataSourceRowIndex();
            if (nRowIndex < 0)
                return;
            // A Flag of "0" becomes 1, and any other value becomes 0.
            if (dtMaster.DefaultView[nRowIndex]["Flag"].ToString() == "0")
            {
                dtMaster.DefaultView[nRowIndex]["Flag"] = 1;
                dtMaster.DefaultView[nRowIndex].EndEdit();
            }
            else
            {
                dtMaster.DefaultView[nRowIndex]["Flag"] = 0;
                dtMaster.DefaultView[nRowIndex].EndEdit();
            }
            // Marks every row unchanged after the edit.
            dtMaster.AcceptChanges();
        }

        private void lklSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //全选
            SelectData(1);
        }

        private void lklMSReSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //反选
            SelectData(2);
        }

        private void lklMSCancleAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //全消
            SelectData(0);
        }

        /// <summary>
        /// _type 1 ticks all rows, 0 clears all, and 2 inverts each; flags 1,0,1 with type 2 become
        /// 0,1,0. It only runs when both dtMaster's view and the grid have rows.
        /// </summary>
        private void SelectData(int _type)
        {
            if (dtMaster != null && dtMaster.DefaultView.Count > 0 && gvDetail.RowCount > 0)
            {
                for (int i = 0; i < dtMaster.DefaultView.Count; i++)
                {
                    if (_type != 2)
                    {
                        // Only rows whose Flag differs from the target are edited.
                        if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) != _type)
                        {
                            dtMaster.DefaultView[i]["Flag"] = _type;
                            dtMaster.DefaultView[i].EndEdit();
                        }
                    }
                    else
                    {
                        if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) == 0)
                        {
                            dtMaster.DefaultView[i]["Flag"] = 1;
                        }
                        else
                        {
                            dtMaster.DefaultView[i]["Flag"] = 0;
                        }
                        dtMaster.DefaultView[i].EndEdit();
                    }
                }
            }
        }
        #endregion
    }
}
