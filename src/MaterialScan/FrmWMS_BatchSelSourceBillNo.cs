/*
 * Loads the candidate source bills for a task into a grid, lets the user tick them through a 0/1
 * Flag column, and returns the ticked bill numbers to the caller. The constructor fixes the order:
 * the query fields are stored, then InitControl builds the columns and wires the handlers, then
 * GetData runs the query and binds dtMaster.DefaultView. Every way of changing a tick writes to
 * that same DefaultView: the check editor, the space key and the select-all, invert and clear
 * links. BtnOK_Click then filters dtMaster for Flag = 1 and fills RetSourceBillnNo and IsAllPers
 * before closing the dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FrmPUB;
using CommonCls;
using FacPUB;
using FacBillExpand;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_BatchSelSourceBillNo : FrmBase
    {
        private string BillModuleCode = "WMS_BatchSelSourceBillNo";
        private string ProBillNo = string.Empty;
        private string SourceBillNo = string.Empty;
        private string TaskType = string.Empty;
        private FacExpandBase objExpandBase;
        /// <summary>
        /// Comma-joined SourceBillNo values of the ticked rows, such as "A001,A002". It is set only
        /// when OK succeeds, so it stays empty after Cancel.
        /// </summary>
        public string RetSourceBillnNo = string.Empty;
        /// <summary>
        /// "1" when chkIsAll was checked at the moment OK was pressed, otherwise "0".
        /// </summary>
        public string IsAllPers = "0";

        /// <summary>
        /// First table returned by GetData. It stays null when the query returns no table, and
        /// every handler checks for that before touching rows.
        /// </summary>
        private System.Data.DataTable dtMaster;

        public FrmWMS_BatchSelSourceBillNo(string _ProBillNo,string _SourceBillNo,string _TaskType)
        {
            InitializeComponent();
            ProBillNo = _ProBillNo;
            TaskType = _TaskType;
            SourceBillNo = _SourceBillNo;
            objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            // InitControl must run before GetData, so the Flag, SourceBillNo, VendCustName and
            // BillTypeName columns exist when the data is bound.
            InitControl();
            GetData();
        }

        private void InitControl()
        {   
            //表头
            this.BtnCancel.Text = FrmWMS_GetRes.GetInfo("btnCancel");
            this.BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK");
            this.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelSourceBillNo1");
            this.lblSource.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelSourceBillNo2");
            this.lblVendcust.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelSourceBillNo3");
            //初始化Grid
            InitGirdColumns();

            // The Flag column gets a check editor that stores 0 and 1. The Select("Flag = 1") in
            // BtnOK_Click and the "0" comparisons in WritrFlag and SelectData depend on those
            // values.
            if (this.gvDetail.Columns["Flag"] != null)
            {
                DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkControl
                    = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                chkControl.ValueUnchecked = 0;
                chkControl.ValueChecked = 1;
                this.gvDetail.Columns["Flag"].ColumnEdit = chkControl;
                // Pushes each tick into the data row at once, so a click is counted even if the
                // cell is still being edited when OK is pressed.
                chkControl.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(chkControl_EditValueChanging);
            }
            this.BtnOK.Click += new EventHandler(BtnOK_Click);
            this.BtnCancel.Click += new EventHandler(BtnCancel_Click);
            this.grdDetail.DoubleClick += new EventHandler(grdDetail_DoubleClick);
            this.grdDetail.KeyDown += new KeyEventHandler(grdDetail_KeyDown);

            this.lklMSCancleAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lklMSCancleAll_LinkClicked);
            this.lklMSReSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(lklMSReSelect_LinkClicked);
            this.lklSelectAll.LinkClicked += new LinkLabelLinkClickedEventHandler(lklSelectAll_LinkClicked);
        }

        /// <summary>
        /// 控制编辑状态下的数据变化优化
        /// 因为编辑状态变化具有滞后性，所以要手动去控制和优化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkControl_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (dtMaster == null)
                return;

            if (dtMaster.Rows.Count == 0)
                return;
            if (e != null && e.NewValue != null && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                // The grid is bound to dtMaster.DefaultView, so the data-source row index of the
                // focused row indexes that view directly, even when the grid is sorted.
                int iRow = this.gvDetail.GetFocusedDataSourceRowIndex();
                System.Data.DataRowView curRow = dtMaster.DefaultView[iRow];
                curRow["Flag"] = e.NewValue;
                // Commits the grid's current row so it shows the value just written underneath it.
                this.gvDetail.UpdateCurrentRow();
            }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // IsAllPers is updated before the empty-selection check, so it changes even when the
            // dialog stays open.
            if (this.chkIsAll.Checked)
                IsAllPers = "1";
            else
                IsAllPers = "0";
            //取数据
            System.Data.DataRow[] drs = dtMaster == null ? new System.Data.DataRow[0] : dtMaster.Select(" Flag = 1 ");
            // With nothing ticked, a message is shown and the dialog stays open with
            // RetSourceBillnNo unchanged.
            if (drs.Length == 0)
            {
                HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup16"));
                return;
            }
            string retSourceBillno = string.Empty;
            // Example: ticked rows A001 and A002 give "A001" on the first pass and "A001,A002" on
            // the second.
            foreach(System.Data.DataRow drr in drs)
            {
                if (string.IsNullOrEmpty(retSourceBillno))
                    retSourceBillno = drr["SourceBillNo"].ToString();
                else
                    retSourceBillno += ',' + drr["SourceBillNo"].ToString();
            }
            RetSourceBillnNo = retSourceBillno;
            // Setting DialogResult closes the modal dialog and hands the results to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 初始化Grid
        /// </summary>
        private void InitGirdColumns()
        {
            // Clearing first leaves exactly the four columns below in the grid.
            this.gvDetail.Columns.Clear();
            //是否选中
            this.gvDetail.Columns.Add(DevColumn.CreateColumn("text", "Flag", FrmWMS_GetRes.GetInfo("WMS_BatchSelSourceBillNo5"), "Flag", "string", 70, 0, 0, false));
            //单号
            this.gvDetail.Columns.Add(DevColumn.CreateColumn("text", "SourceBillNo", FrmWMS_GetRes.GetInfo("WMS_BatchSelSourceBillNo2"), "SourceBillNo", "string", 100, 0, 10, true));
            //往来单位
            this.gvDetail.Columns.Add(DevColumn.CreateColumn("text", "VendCustName", FrmWMS_GetRes.GetInfo("WMS_BatchSelSourceBillNo3"), "VendCustName", "string", 100, 0, 20, true));
            // 交易类型
            this.gvDetail.Columns.Add(DevColumn.CreateColumn("text", "BillTypeName", FrmWMS_GetRes.GetInfo("WMS_BatchSelSourceBillNo4"), "BillTypeName", "string", 80, 0, 30, true));
        }

        /// <summary>
        /// 取数
        /// </summary>
        private void GetData()
        {
            DevExpress.Utils.WaitDialogForm dialog = new DevExpress.Utils.WaitDialogForm(
               FrmGetRes.GetInfo("formLoadingData"),
               FrmWMS_GetRes.GetInfo("TitleDataLoad3")//数据提取中，请等待...
               );

            try
            {
                // The array passes, in order, the company, ProBillNo, this screen's code,
                // SourceBillNo, an empty slot, TaskType and two more empty slots.
                string[] Params = new string[]{SysParam.Company,ProBillNo,"WMS_BatchSelSourceBillNo",SourceBillNo,"",TaskType,"",""};

                System.Data.DataSet ds = objExpandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData", Params);
                // When no table comes back, the grid is emptied and dtMaster keeps its earlier
                // value, which is null on the first load.
                if (ds.Tables.Count > 0)
                {
                    dtMaster = ds.Tables[0];
                    this.grdDetail.DataSource = dtMaster.DefaultView;
                    this.gvDetail.BestFitColumns();
                }
                else
                {
                    this.grdDetail.DataSource = null;
                    this.gvDetail.BestFitColumns();
                }
            }
            finally
            {
                // The wait dialog is closed even when the query throws; the exception still
                // reaches the constructor.
                dialog.Close();
                dialog = null;
            }
        }        
        
        private void grdDetail_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 按下空格键更改数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the focused row's tick, so the keyboard works like a click on the
            // check box.
            if(e.KeyCode == Keys.Space)
            {
                WritrFlag();
            }
        }

        /// <summary>
        /// 写入更改值
        /// </summary>
        private void WritrFlag()
        {
            if (dtMaster == null)
                return;

            if (dtMaster.Rows.Count == 0)
                return;

            int iRow = this.gvDetail.GetFocusedDataSourceRowIndex();
            // A negative index means no data row is focused, and then nothing changes.
            if (iRow >= 0)
            {
                // Only "0" becomes 1; any other value, including 1 or an empty value, becomes 0.
                if (dtMaster.DefaultView[iRow]["Flag"].ToString() == "0")
                {
                    dtMaster.DefaultView[iRow]["Flag"] = 1;
                    dtMaster.DefaultView[iRow].EndEdit();
                }
                else
                {
                    dtMaster.DefaultView[iRow]["Flag"] = 0;
                    dtMaster.DefaultView[iRow].EndEdit();
                }
                // AcceptChanges marks every row of dtMaster as unchanged after the toggle.
                dtMaster.AcceptChanges();
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklSelectAll_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(1);
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklMSReSelect_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
           SelectData(2);
        }

        /// <summary>
        /// 全清
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklMSCancleAll_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectData(0);
        }

        /// <summary>
        /// _type 0 clears every tick, 1 ticks every row and 2 inverts each row. It walks every row
        /// of dtMaster.DefaultView and does nothing when the view or the grid has no rows.
        /// </summary>
        private void SelectData(int _type)
        {
            if (dtMaster != null)
            {
                if (dtMaster.DefaultView.Count > 0 && this.gvDetail.RowCount > 0)
                {
                    for (int i = 0; i < dtMaster.DefaultView.Count; i++)
                    {
                        if (_type == 2)
                        {
                            // The Flag text is parsed as an integer, so 0 becomes 1 and any other
                            // number becomes 0.
                            if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) == 0)
                                dtMaster.DefaultView[i]["Flag"] = 1;
                            else
                                dtMaster.DefaultView[i]["Flag"] = 0;
                            dtMaster.DefaultView[i].EndEdit();
                        }
                        else
                        {
                            // Only rows whose value differs from _type are written. For example,
                            // select-all leaves rows that already hold 1 untouched.
                            if (Convert.ToInt32(dtMaster.DefaultView[i]["Flag"].ToString()) != _type)
                            {
                                dtMaster.DefaultView[i]["Flag"] = _type;
                                dtMaster.DefaultView[i].EndEdit();
                            }
                        }
                    }
                }
            }
        }
    }
}
