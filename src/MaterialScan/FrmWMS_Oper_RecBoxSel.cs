/*
 * Shows a checkbox grid of receiving-box detail rows for one wave in one stock and hands the
 * checked rows back to the caller. Rows whose CompanyID, BoxID and Sequence come back from the
 * caller's existsSql query are left out. The constructor loads the rows once into dtDetail and
 * binds them to the grid. Select-all and clear-all write IsSelect straight into those rows.
 * Confirming commits any pending grid edit, collects rows with IsSelect = 1 into drwSelDetail, and
 * closes with OK only if at least one row is checked.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 收货箱调整选箱：列出波次在仓库中的收货箱明细（不含调整单上已有的箱），勾选后返回 drwSelDetail
    /// </summary>
    public class FrmWMS_Oper_RecBoxSel : FrmPUB.FrmBase
    {
        #region 参数
        /// <summary>
        /// 勾选的箱明细
        /// </summary>
        public DataRow[] drwSelDetail = new DataRow[0];

        /// <summary>
        /// The table bound to the grid; grid checkbox edits and SelectData both change these same
        /// rows, so the filter in ConfirmSelect sees both.
        /// </summary>
        private DataTable dtDetail = null;

        private Label lblInfo;
        private GridControl grdDetail;
        private GridView gvDetail;
        private SimpleButton BtnSelectAll;
        private SimpleButton BtnCancelAll;
        private SimpleButton BtnOK;
        private SimpleButton BtnCancel;
        #endregion

        #region 构造函数
        /// <param name="waveBillNo">波次号</param>
        /// <param name="stockID">仓库</param>
        /// <param name="existsSql">已在调整单上的箱（Select CompanyID, BoxID, Sequence …），这些箱明细不再列出</param>
        public FrmWMS_Oper_RecBoxSel(string waveBillNo, string stockID, string existsSql)
        {
            InitializeComponent();
            this.Text = "选择收货箱";
            this.lblInfo.Text = "波次号：" + waveBillNo;
            this.BtnSelectAll.Text = "全选";
            this.BtnCancelAll.Text = "全消";
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(F12)";
            this.BtnCancel.Text = FrmWMS_GetRes.GetInfo("btnCancel") + "(Esc)";

            this.dtDetail = GetRecBoxDetail(waveBillNo, stockID, existsSql);
            this.grdDetail.DataSource = this.dtDetail;
            this.gvDetail.BestFitColumns();

            // 1 and 0 match the check editor's ValueChecked and ValueUnchecked set in
            // InitializeComponent.
            this.BtnSelectAll.Click += (sender, e) => this.SelectData(1);
            this.BtnCancelAll.Click += (sender, e) => this.SelectData(0);
            this.BtnOK.Click += (sender, e) => this.ConfirmSelect();
            this.BtnCancel.Click += (sender, e) => this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 数据
        /// <summary>
        /// 波次在仓库中的收货箱明细（箱类型 0、1、6、7）
        /// </summary>
        private static DataTable GetRecBoxDetail(string waveBillNo, string stockID, string existsSql)
        {
            // IsSelect starts as Int 0 so the check editor's 1/0 values and the "IsSelect = 1"
            // filter compare as numbers. existsSql is wrapped as a derived table, so it must yield
            // CompanyID, BoxID and Sequence columns. For example, if it returns (C1, B1, 2), box
            // B1 sequence 2 is dropped while B1 sequence 1 is still listed.
            string sql = @"
Select Cast(0 As Int) IsSelect, a.CompanyID, a.BoxID, a.Sequence, b.BoxCode, a.MaterialID, a.MaterialCode, a.MaterialShortName,
       a.SizeID, c.SizeName, a.Qty, a.BoxType, a.BoxType BoxTypeName, a.SowingQty, a.SowingStorerID, s.StorerCode SowingStorerCode,
       b.PersonnelID, p.PersonnelName, '' SowPersonnelID, '' SowPersonnelName
From Wms_MaterialBoxDetail a
Inner Join Wms_MaterialBoxMaster b On a.CompanyID = b.CompanyID And a.BoxID = b.BoxID
Left Join SD_Mat_Size c On a.SizeID = c.SizeID
Left Join Wms_Bas_Storer s On a.CompanyID = s.CompanyID And a.SowingStorerID = s.StorerID
Left Join Bas_Personnel p On b.CompanyID = p.CompanyID And b.PersonnelID = p.PersonnelID
Where a.CompanyID = '{0}' And a.WaveBillNo = '{1}' And b.StockID = '{2}' And a.BoxType In ('0','1','6','7')
And Not Exists (Select 1 From ({3}) x Where x.CompanyID = a.CompanyID And x.BoxID = a.BoxID And x.Sequence = a.Sequence)
Order By b.BoxCode, a.Sequence ";
            // Company, wave and stock go through WMS_ScanParam.SF before formatting; existsSql is
            // inserted as SQL text.
            return FacPUB.Wordbook.ExecutQuery(string.Format(sql, WMS_ScanParam.SF(FacPUB.SysParam.Company), WMS_ScanParam.SF(waveBillNo), WMS_ScanParam.SF(stockID), existsSql));
        }

        /// <summary>
        /// 1 全选，0 全消
        /// </summary>
        private void SelectData(int value)
        {
            foreach (DataRow dr in this.dtDetail.Rows)
            {
                dr["IsSelect"] = value;
            }
        }

        private void ConfirmSelect()
        {
            // Commits a checkbox toggled in the focused row but not yet posted; otherwise the last
            // click could be missed by Select.
            this.gvDetail.UpdateCurrentRow();
            this.drwSelDetail = this.dtDetail.Select("IsSelect = 1");
            // With nothing checked, the dialog stays open with a message and the result is an
            // empty array.
            if (this.drwSelDetail.Length == 0)
            {
                CommonCls.HKMessageBox.Show("请勾选需要调整的箱");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys are first offered to HandleKeys with ConfirmSelect as the confirm action; base
            // handling runs only when it returns false.
            return FrmWMS_DialogHelper.HandleKeys(this, keyData, this.ConfirmSelect) || base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Columns are added in array order, each taking VisibleIndex from the current column
        /// count, so positions follow the list; only IsSelect is editable.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.grdDetail = new GridControl();
            this.gvDetail = new GridView();
            this.BtnSelectAll = new SimpleButton();
            this.BtnCancelAll = new SimpleButton();
            this.BtnOK = new SimpleButton();
            this.BtnCancel = new SimpleButton();
            this.SuspendLayout();
            // lblInfo
            this.lblInfo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.Location = new Point(12, 12);
            this.lblInfo.Size = new Size(500, 26);
            // grdDetail
            this.grdDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdDetail.Location = new Point(12, 42);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Size = new Size(776, 350);
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvDetail });
            // gvDetail：只有勾选列可编辑
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            foreach (string[] c in new string[][] { new[] { "IsSelect", "选择" }, new[] { "BoxCode", "箱号" }, new[] { "Sequence", "序号" },
                new[] { "MaterialCode", "货号" }, new[] { "MaterialShortName", "品名" }, new[] { "SizeName", "尺码" }, new[] { "Qty", "数量" },
                new[] { "SowingStorerCode", "播种储位" }, new[] { "PersonnelName", "收货人" } })
            {
                GridColumn column = new GridColumn { FieldName = c[0], Caption = c[1], Visible = true, VisibleIndex = this.gvDetail.Columns.Count };
                column.OptionsColumn.AllowEdit = c[0] == "IsSelect";
                this.gvDetail.Columns.Add(column);
            }
            RepositoryItemCheckEdit chkSelect = new RepositoryItemCheckEdit();
            chkSelect.ValueChecked = 1;
            chkSelect.ValueUnchecked = 0;
            this.gvDetail.Columns["IsSelect"].ColumnEdit = chkSelect;
            // BtnSelectAll
            this.BtnSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.BtnSelectAll.Location = new Point(12, 400);
            this.BtnSelectAll.Size = new Size(80, 32);
            // BtnCancelAll
            this.BtnCancelAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.BtnCancelAll.Location = new Point(100, 400);
            this.BtnCancelAll.Size = new Size(80, 32);
            // BtnOK
            this.BtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnOK.Location = new Point(538, 400);
            this.BtnOK.Size = new Size(120, 32);
            // BtnCancel
            this.BtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnCancel.Location = new Point(668, 400);
            this.BtnCancel.Size = new Size(120, 32);
            // FrmWMS_Oper_RecBoxSel
            this.ClientSize = new Size(800, 444);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.grdDetail);
            this.Controls.Add(this.BtnSelectAll);
            this.Controls.Add(this.BtnCancelAll);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.BtnCancel);
            this.Name = "FrmWMS_Oper_RecBoxSel";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
