/*
 * Shows the receiving differences as a master and detail dialog and returns the user's yes or no
 * as the DialogResult. The data constructor filters the caller's two tables and copies the
 * matching rows into tables the form owns. InitControl then sets up both grids, wires the events
 * and binds the data. The detail grid only shows rows whose BillNo, SourceBillNo and
 * SourceBillTypeID match one master row: the first master row when the form opens, and then
 * whichever row gets focus.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FrmPUB;
using DevExpress.XtraGrid.Columns;

namespace FrmWMS.MaterialScan
{
    public partial class FrmWMS_MaterialRecConfirmDifMsg : FrmBase
    {
        //定义对象
        private System.Data.DataTable dtMaster = null;
        /// <summary>
        /// DefaultView of dtMaster, assigned once the data is bound; the focus handler reads master
        /// rows by index from it.
        /// </summary>
        private System.Data.DataView dvMaster = null;
        private System.Data.DataTable dtDetail = null;
        /// <summary>
        /// Stays null until BindDetailData runs, so BindSizeDetailData must check it.
        /// </summary>
        private System.Data.DataView dvDetail = null;

        /// <summary>
        /// 设计器构造函数
        /// </summary>
        public FrmWMS_MaterialRecConfirmDifMsg()
        {
            // Builds the controls only. No data is bound and no button or grid handlers are wired.
            InitializeComponent();

        }

        public FrmWMS_MaterialRecConfirmDifMsg(DataTable dtM, DataTable dtD)
        {
            InitializeComponent();
            // Keeps master rows with Flag = 1 whose quantities differ. For example, Qty 10 with
            // InQty 8 is kept, and Qty 10 with InQty 10 is dropped. The caller's DefaultView keeps
            // this filter after the call.
            dtM.DefaultView.RowFilter =" Flag = 1 and Qty <> InQty ";
            dtD.DefaultView.RowFilter =" Qty <> InQty ";
            // ToTable copies only the rows that pass the filter, so later filters here do not
            // touch the caller's tables.
            this.dtMaster = dtM.DefaultView.ToTable();
            this.dtDetail = dtD.DefaultView.ToTable();
            this.InitControl();
        }
       
        #region 控件事件
        /// <summary>
        ///  初始化主从表格
        /// </summary>
        
        private void InitControl()
        {
            gvDetail.OptionsView.ColumnAutoWidth = false;
            gvDetail.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvDetail.OptionsView.ShowGroupPanel = false;
            gvDetail.OptionsMenu.EnableColumnMenu = false;
            gvDetail.OptionsCustomization.AllowSort = false;
            gvDetail.OptionsView.ShowFooter = true;
            gvDetail.OptionsNavigation.EnterMoveNextColumn= true;
            gvDetail.OptionsCustomization.AllowFilter = false;
            gvDetail.OptionsBehavior.Editable = false;

            //主表相关属性
            gvMaster.OptionsView.ColumnAutoWidth = false;
            gvMaster.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gvMaster.OptionsView.ShowGroupPanel = false;
            gvMaster.OptionsMenu.EnableColumnMenu = false;
            gvMaster.OptionsCustomization.AllowSort = false;
            gvMaster.OptionsView.ShowFooter = true;
            gvMaster.OptionsNavigation.EnterMoveNextColumn = true;
            gvMaster.OptionsCustomization.AllowFilter = false;

            // Handlers are attached here and not in the designer, so only the data constructor
            // gets working buttons.
            this.BtnOK.Click += new EventHandler(BtnOK_Click);
            this.BtnCancel.Click += new EventHandler(BtnCancel_Click);

            // Attached before BindDetailData. If binding raises the event, the detail view is
            // still null, and BindSizeDetailData returns early.
            this.gvMaster.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gvMaster_FocusedRowChanged);

            //详细表格设置
            if (gvDetail.Columns["InQty"] != null)
            {
                this.gvDetail.Columns["InQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                // n0 shows whole numbers with group separators, so 1234 shows as 1,234 under a
                // culture that uses commas.
                gvDetail.Columns["InQty"].SummaryItem.DisplayFormat = "{0:n0}";
            }
            if (gvDetail.Columns["Qty"] != null)
            {
                this.gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            }

            gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcQty.DisplayFormat.FormatString = "{0:n0}";

            gvcInQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvcInQty.DisplayFormat.FormatString = "{0:n0}";

            //主表格设置
            if (gvMaster.Columns["StockName"] != null && gvMaster.Columns["BillNo"] != null)
            {
                // The BillNo footer takes its display format from the resource text keyed
                // "RowCount". The StockName footer next to it shows the row count.
                this.gvMaster.Columns["BillNo"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                gvMaster.Columns["BillNo"].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");

                this.gvMaster.Columns["StockName"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                gvMaster.Columns["StockName"].SummaryItem.DisplayFormat = "{0:n0}";
            }

        

            if (gvDetail.Columns["MaterialID"] != null && gvDetail.Columns["MaterialCode"] != null)
            {
                this.gvDetail.Columns["MaterialID"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                gvDetail.Columns["MaterialID"].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");

                this.gvDetail.Columns["MaterialCode"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
                gvDetail.Columns["MaterialCode"].SummaryItem.DisplayFormat = "{0:n0}";
            }

        
            // Must come last, after the summaries and handlers are set up.
            BindDetailData();
        }

        /// <summary>
        /// 刷新详细表的数据
        /// </summary>
        private void BindDetailData()
        {
            if (this.dtMaster != null)
            {
                dvMaster = this.dtMaster.DefaultView;
                // The master grid is bound first, because the RowCount check below depends on it.
                grdMaster.DataSource = dvMaster;
                this.gvMaster.BestFitColumns();
            }
          

            if (this.dtDetail != null)
            {
                dvDetail = this.dtDetail.DefaultView;

                String sRowFilter = string.Empty;
                // The first master row is used only when the master grid has rows and the detail
                // view is not empty.
                if (gvMaster.RowCount > 0 && dvDetail.Count >0)
                {
                    DataRowView drSelected = dvMaster[0];
                    // Values are trimmed and put in quotes. For example, BillNo "W01 ",
                    // SourceBillNo "S9" and type 3 give: BillNo ='W01' and SourceBillNo = 'S9' and
                    // SourceBillTypeID = '3'.
                    sRowFilter = " BillNo ='" + drSelected["BillNo"].ToString().Trim() + "' and SourceBillNo = '" +
                        drSelected["SourceBillNo"].ToString().Trim() + "' and SourceBillTypeID = '" + drSelected["SourceBillTypeID"].ToString().Trim() + "' ";

                    BindSizeDetailData(sRowFilter);
                }
                else
                {
                    // 1=2 is never true, so the detail grid binds but shows no rows.
                    sRowFilter = " 1=2 ";
                    BindSizeDetailData(sRowFilter);

                }
            }
           
        }
        /// <summary>
        /// 根据表头筛选条件筛选子表格的过滤条件
        /// </summary>
        /// <param name="rowFilter"></param>
        private void BindSizeDetailData(String rowFilter)
        {
            // Guards calls that come before BindDetailData has assigned the detail view.
            if (dvDetail == null) return;

            // Setting RowFilter on the shared view replaces the previous filter, so only one
            // master row's details show at a time.
            dvDetail.RowFilter = rowFilter;
            grdDetail.DataSource = dvDetail;
            this.gvDetail.BestFitColumns();
        }

        /// <summary>
        /// 表头行焦点换行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvMaster_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (dtMaster == null || dtDetail == null) return;

            // A negative handle means no data row has focus, so the detail grid is cleared.
            if (e.FocusedRowHandle < 0 )
            {
                this.BindSizeDetailData("1=2");
                return;
            }

            if (dtMaster.Columns.Contains("BillNo") && dtDetail.Columns.Contains("BillNo")&&
                dtMaster.Columns.Contains("SourceBillNo")  )
            {
                // Uses the row handle as an index into dvMaster, so the grid order and the view
                // order have to match. Sorting is turned off above.
                DataRowView drSelected = dvMaster[e.FocusedRowHandle];

                //加载 尺码
                string sRowFilter = string.Empty;
                // The master view is still editable, so this keeps the SourceBillNo column
                // read-only.
                gvcSourceBillNo.OptionsColumn.AllowEdit= false;
                sRowFilter = " BillNo ='" + drSelected["BillNo"].ToString().Trim() + "' and SourceBillNo = '" +
                    drSelected["SourceBillNo"].ToString().Trim() + "' and SourceBillTypeID = '" + drSelected["SourceBillTypeID"].ToString().Trim() + "' ";

                //加载 尺码
                BindSizeDetailData(sRowFilter);
            }
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult closes it and returns
            // Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 确认按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Returning OK means the user agreed to confirm the receipt despite the differences
            // listed.
            this.DialogResult = DialogResult.OK;
        }
        #endregion 
    }
}
