/*
 * Shows a dialog for warehouse scan tasks: a dark-red banner shows the caller's message, a grid
 * lists per-material quantity differences fetched from the server, and a gold bar holds OK and
 * Exit buttons that report through DialogResult. The full constructor runs the steps in order:
 * designer layout, grid columns chosen by task type, event wiring, button layout chosen by message
 * type, and last the data query, whose table name and sort order are also chosen by task type. The
 * task-type code is matched in two places, once for columns and once for the query, and both lists
 * hold the same eleven codes. F9 and Escape act like the buttons because KeyPreview routes keys to
 * the form first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FacBillExpand;
using FacPUB;
using CommonCls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;


namespace FrmWMS.MaterialScan
{
    public class FrmWMS_MessageGird : FrmWMS_Base
    {
        private string msgType = string.Empty;//为1双按钮模式； 为0一按钮模式；为9去关闭按钮模式

        Panel panel2;
        private Label lblShowMsg;
        private Panel panel3;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private GridView gvDetail;
        /// <summary>
        /// These designer-built columns are added in InitializeComponent, but InitGridColumns
        /// clears the view's columns. After that these fields point to columns that are no longer
        /// in the grid, and the columns actually shown are created by DevColumn.CreateColumn.
        /// </summary>
        private GridColumn gvcMaterialCode;
        private GridColumn gvcMaterialShortName;
        private GridColumn gvcSizeName;
        private GridColumn gvcBarCode;
        private GridColumn gvcQty;
        private GridColumn gvcPickQty;
        private GridColumn gvcDifQty;
        private DevExpress.XtraEditors.SimpleButton BtnExit;
        private DevExpress.XtraEditors.SimpleButton BtnOK;
        private GridColumn gvcStorerCode;
        private System.ComponentModel.IContainer components = null;

        #region Windows窗体设计器生成的代码
        /// <summary>
        /// Builds only the designer layout. It does not rebuild columns, wire events, lay out
        /// buttons or load data, so the form shows the designer columns with no rows and the button
        /// handlers do nothing.
        /// </summary>
        public FrmWMS_MessageGird()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// The order matters. msgType must be set before SetResize reads it, columns must exist
        /// before data is bound so BestFitColumns has something to measure, and events are wired
        /// only once, here, so a second InitControl call would attach every handler twice.
        /// </summary>
        public FrmWMS_MessageGird(string type, string taskType, string showmsg, string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            InitializeComponent();
            this.msgType = type;
            this.lblShowMsg.Text = showmsg;
            InitGridColumns(taskType);
            this.InitControl();
            KeyPreview = true;
            SetResize();

            GetMaterialErrorData(taskType, _BillNo, _SourceBillNo, _SourceBillTypeID);
        }

        /// <summary>
        /// Replaces the view's columns with three base columns (code, short name, size) plus a set
        /// of quantity columns chosen by taskType. Any code not matched below gets only the three
        /// base columns. Each quantity column is shown as a whole number with group separators
        /// ("{0:n0}", so 1234 shows as 1,234 in an en-US culture), gets a Sum summary and has cell
        /// merging turned off.
        /// </summary>
        private void InitGridColumns(string taskType)
        {
            // Clearing first discards the designer columns, so captions and widths set in
            // InitializeComponent no longer apply.
            gvDetail.Columns.Clear();
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "MaterialCode", FrmWMS_GetRes.GetInfo("MaterialCode"), "MaterialCode", "string", 50, 0, 10, false));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "MaterialShortName", FrmWMS_GetRes.GetInfo("MaterialShortName"), "MaterialShortName", "string", 50, 0, 15, false));
            gvDetail.Columns.Add(DevColumn.CreateColumn("text", "SizeName", FrmWMS_GetRes.GetInfo("MaterialSizeCode"), "SizeName", "string", 50, 0, 20, false));

            // Pick tasks, both plain and the _Cust variants, show the expected storer code and a
            // required / picked / difference triple. Captions come from resource keys rather than
            // fixed text.
            if (taskType == "2" || taskType == "25" || taskType == "21" || taskType == "251")
            {
                // ExpStorerCode never gets AllowMerge set, so it follows the view's AllowCellMerge
                // option, which the designer turns on. Adjacent rows with the same storer code can
                // therefore merge into one cell.
                gvDetail.Columns.Add(DevColumn.CreateColumn("text", "ExpStorerCode", FrmWMS_GetRes.GetInfo("WMS_MaterialPick3"), "ExpStorerCode", "string", 50, 0, 5, false));
                gvDetail.Columns.Add(DevColumn.CreateColumn("text", "Qty", FrmWMS_GetRes.GetInfo("WMS_MaterialPick25"), "Qty", "int", 50, 0, 30, false));
                gvDetail.Columns.Add(DevColumn.CreateColumn("text", "PickQty", FrmWMS_GetRes.GetInfo("WMS_MaterialPick2"), "PickQty", "int", 50, 0, 35, false));
                gvDetail.Columns.Add(DevColumn.CreateColumn("text", "DifQty", FrmWMS_GetRes.GetInfo("WMS_MaterialPick26"), "DifQty", "int", 50, 0, 40, false));

                if (gvDetail.Columns["Qty"] != null)
                {
                    gvDetail.Columns["Qty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gvDetail.Columns["Qty"].DisplayFormat.FormatString = "{0:n0}";
                    gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
                    gvDetail.Columns["Qty"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                }
                if (gvDetail.Columns["DifQty"] != null)
                {
                    gvDetail.Columns["DifQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gvDetail.Columns["DifQty"].DisplayFormat.FormatString = "{0:n0}";
                    gvDetail.Columns["DifQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gvDetail.Columns["DifQty"].SummaryItem.DisplayFormat = "{0:n0}";
                    gvDetail.Columns["DifQty"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                }
                if (gvDetail.Columns["PickQty"] != null)
                {
                    gvDetail.Columns["PickQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gvDetail.Columns["PickQty"].DisplayFormat.FormatString = "{0:n0}";
                    gvDetail.Columns["PickQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gvDetail.Columns["PickQty"].SummaryItem.DisplayFormat = "{0:n0}";
                    gvDetail.Columns["PickQty"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                }
            }
            else if (taskType == "5" || taskType == "51")
            {
                gvDetail.Columns.Add(DevColumn.CreateColumn("text", "Qty", FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp27"), "Qty", "int", 50, 0, 30, false));
                gvDetail.Columns.Add(DevColumn.CreateColumn("text", "SowBoxQty", FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp29"), "SowBoxQty", "int", 50, 0, 35, false));
                gvDetail.Columns.Add(DevColumn.CreateColumn("text", "DifQty", FrmWMS_GetRes.GetInfo("WMS_MaterialBoxUp30"), "DifQty", "int", 50, 0, 40, false));
                if (gvDetail.Columns["Qty"] != null)
                {
                    gvDetail.Columns["Qty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gvDetail.Columns["Qty"].DisplayFormat.FormatString = "{0:n0}";
                    gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
                    gvDetail.Columns["Qty"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                }
                if (gvDetail.Columns["DifQty"] != null)
                {
                    gvDetail.Columns["DifQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gvDetail.Columns["DifQty"].DisplayFormat.FormatString = "{0:n0}";
                    gvDetail.Columns["DifQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gvDetail.Columns["DifQty"].SummaryItem.DisplayFormat = "{0:n0}";
                    gvDetail.Columns["DifQty"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                }
                if (gvDetail.Columns["SowBoxQty"] != null)
                {
                    gvDetail.Columns["SowBoxQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gvDetail.Columns["SowBoxQty"].DisplayFormat.FormatString = "{0:n0}";
                    gvDetail.Columns["SowBoxQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gvDetail.Columns["SowBoxQty"].SummaryItem.DisplayFormat = "{0:n0}";
                    gvDetail.Columns["SowBoxQty"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                }
            }
            else if (taskType == "13")
            {

                gvDetail.Columns.Add(DevColumn.CreateColumn("text", "Qty", "需调整数", "Qty", "int", 50, 0, 30, false));
                gvDetail.Columns.Add(DevColumn.CreateColumn("text", "ConfirmQty", "已调整数", "ConfirmQty", "int", 50, 0, 35, false));
                gvDetail.Columns.Add(DevColumn.CreateColumn("text", "DifQty", "差异数量", "DifQty", "int", 50, 0, 40, false));
                if (gvDetail.Columns["Qty"] != null)
                {
                    gvDetail.Columns["Qty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gvDetail.Columns["Qty"].DisplayFormat.FormatString = "{0:n0}";
                    gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
                    gvDetail.Columns["Qty"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                }
                if (gvDetail.Columns["DifQty"] != null)
                {
                    gvDetail.Columns["DifQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gvDetail.Columns["DifQty"].DisplayFormat.FormatString = "{0:n0}";
                    gvDetail.Columns["DifQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gvDetail.Columns["DifQty"].SummaryItem.DisplayFormat = "{0:n0}";
                    gvDetail.Columns["DifQty"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                }
                if (gvDetail.Columns["ConfirmQty"] != null)
                {
                    gvDetail.Columns["ConfirmQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gvDetail.Columns["ConfirmQty"].DisplayFormat.FormatString = "{0:n0}";
                    gvDetail.Columns["ConfirmQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gvDetail.Columns["ConfirmQty"].SummaryItem.DisplayFormat = "{0:n0}";
                    gvDetail.Columns["ConfirmQty"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                }
            }

            else if (taskType == "3" || taskType == "32" || taskType == "33" || taskType == "34")
            {
                if (taskType == "3")
                {
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "ExpStorerCode", "播种储位", "ExpStorerCode", "string", 50, 0, 5, false));
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "Qty", "需播数量", "Qty", "int", 50, 0, 30, false));
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "SowingQty", "已播数量", "SowingQty", "int", 50, 0, 35, false));
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "DifQty", "差异数量", "DifQty", "int", 50, 0, 40, false));
                }
                else if (taskType == "33")
                {
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "ExpStorerCode", "播种储位", "ExpStorerCode", "string", 50, 0, 5, false));
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "Qty", "需分数量", "Qty", "int", 50, 0, 30, false));
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "SowingQty", "已分数量", "SowingQty", "int", 50, 0, 35, false));
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "DifQty", "差异数量", "DifQty", "int", 50, 0, 40, false));
                }
                else if (taskType == "32")
                {
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "ExpStorerCode", "拣货储位", "ExpStorerCode", "string", 50, 0, 5, false));
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "Qty", "需拣数量", "Qty", "int", 50, 0, 30, false));
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "SowingQty", "已拣数量", "SowingQty", "int", 50, 0, 35, false));
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "DifQty", "差异数量", "DifQty", "int", 50, 0, 40, false));
                }
                else if (taskType == "34")
                {
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "Qty", "拣货数量", "Qty", "int", 50, 0, 30, false));
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "SowingQty", "播种数量", "SowingQty", "int", 50, 0, 35, false));
                    gvDetail.Columns.Add(DevColumn.CreateColumn("text", "DifQty", "差异数量", "DifQty", "int", 50, 0, 40, false));
                }


                // These blocks sit after the inner if-chain so that one copy formats the columns
                // for whichever of the four sub-types was added.
                if (gvDetail.Columns["Qty"] != null)
                {
                    gvDetail.Columns["Qty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gvDetail.Columns["Qty"].DisplayFormat.FormatString = "{0:n0}";
                    gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
                    gvDetail.Columns["Qty"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;

                }
                if (gvDetail.Columns["DifQty"] != null)
                {
                    gvDetail.Columns["DifQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gvDetail.Columns["DifQty"].DisplayFormat.FormatString = "{0:n0}";
                    gvDetail.Columns["DifQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gvDetail.Columns["DifQty"].SummaryItem.DisplayFormat = "{0:n0}";
                    gvDetail.Columns["DifQty"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                }
                if (gvDetail.Columns["SowingQty"] != null)
                {
                    gvDetail.Columns["SowingQty"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                    gvDetail.Columns["SowingQty"].DisplayFormat.FormatString = "{0:n0}";
                    gvDetail.Columns["SowingQty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                    gvDetail.Columns["SowingQty"].SummaryItem.DisplayFormat = "{0:n0}";
                    gvDetail.Columns["SowingQty"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;

                }
            }


            // Base columns are added for every task type, so merging is turned off on them outside
            // the branches. That leaves merged cells only on ExpStorerCode.
            if (gvDetail.Columns["MaterialCode"] != null)
            {
                gvDetail.Columns["MaterialCode"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            }
            if (gvDetail.Columns["MaterialShortName"] != null)
            {
                gvDetail.Columns["MaterialShortName"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            }
            if (gvDetail.Columns["SizeName"] != null)
            {
                gvDetail.Columns["SizeName"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            }
            if (gvDetail.Columns["BarCode"] != null)
            {
                gvDetail.Columns["BarCode"].OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            }
        }


        /// <summary>
        /// Wires handlers and view options that the designer does not set. The Resize handler is
        /// attached here, after InitializeComponent, so designer sizing does not trigger SetResize
        /// before msgType is known.
        /// </summary>
        protected void InitControl()
        {
            // IsSendWmsTabKey is true whenever the grid does not have focus. The grid's Enter and
            // Leave handlers below switch it off and on.
            IsSendWmsTabKey = true;
            FrmWMS_Base.SetDefaultGridViewOption(gvDetail);
            gvDetail.OptionsView.ShowViewCaption = true;
            // This replaces the designer's caption, which lacks the trailing full-width colon.
            gvDetail.ViewCaption = "差异明细如下：";
            this.KeyDown += new KeyEventHandler(Form_KeyDown);
            BtnExit.Click += new EventHandler(BtnExit_Click);
            BtnOK.Click += new EventHandler(BtnOK_Click);
            this.Resize += new System.EventHandler(FrmWMS_MaterialError_Resize);
            grdDetail.Enter += new EventHandler(grdDetail_Enter);
            grdDetail.Leave += new EventHandler(grdDetail_Leave);
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and returns Cancel to the
        /// caller.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Moves focus to the message label once the form is visible, instead of leaving it on a
        /// button or the grid. F9 and Escape still work because KeyPreview sends keys to
        /// Form_KeyDown whatever has focus.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            lblShowMsg.Focus();
        }

        /// <summary>
        /// Returns OK to the caller. F9 routes here too, so the result is the same whether the user
        /// clicks or presses the key.
        /// </summary>
        protected void BtnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        #region 方法
        /// <summary>
        /// F9:确定，Esc:关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key other than F9 and Escape is ignored here and passes on to the focused
            // control.
            switch (e.KeyCode)
            {
                case Keys.F9:
                    {
                        BtnOK_Click(BtnOK, e);
                        break;
                    }
                case Keys.Escape:
                    {
                        // Escape calls Close directly instead of BtnExit_Click. It therefore still
                        // works in modes where SetResize hides BtnExit, that is, any msgType other
                        // than "1".
                        Close();
                        break;
                    }
            }
        }

        /// <summary>
        /// 从数据库中获取错误货品数据
        /// </summary>
        /// <param name="_taskType"></param>
        /// <param name="_BillNo"></param>
        /// <param name="_SourceBillNo"></param>
        /// <param name="_SourceBillTypeID"></param>
        private void GetMaterialErrorData(string _taskType, string _BillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            // Maps the task type to a server-side table name and a DataView sort expression, asks
            // the server for the rows and binds them. An unmatched code leaves both strings empty,
            // so the query gets an empty table name and the view stays unsorted.
            DataSet ds = new DataSet();
            string tableName = string.Empty;
            string strSort = string.Empty;
            if (_taskType == "2")
            {
                tableName = "WMS_MaterialPickMsg";
                strSort = "ExpStorerCode,MaterialCode,SizeCode";
            }
            else if (_taskType == "5")
            {
                tableName = "WMS_MaterialBoxUpMsg";
                strSort = "MaterialCode,SizeCode";
            }
            else if (_taskType == "25")
            {
                tableName = "WMS_MaterialBoxUpPickMsg";
                strSort = "MaterialCode,SizeCode";
            }
            else if (_taskType == "13")
            {
                tableName = "WMS_MaterialCrStockMsg";
                strSort = "MaterialCode,SizeCode";
            }
            else if (_taskType == "3")
            {
                tableName = "WMS_MaterialSowingMsg";
                // For task "3", rows are ordered by ExpStorerCode, then MaterialCode, then
                // SizeCode. Rows for one storer code therefore sit next to each other, which lets
                // the merged ExpStorerCode cell span them. Sorting by SizeCode also needs that
                // column in the result even though no grid column shows it.
                strSort = "ExpStorerCode,MaterialCode,SizeCode";
            }
            else if (_taskType == "33")
            {
                tableName = "WMS_MaterialSowingfeihuoMsg";
                strSort = "ExpStorerCode,MaterialCode,SizeCode";
            }
            else if (_taskType == "32")
            {
                tableName = "WMS_MaterialSowingIspickmsg";
                strSort = "ExpStorerCode,MaterialCode,SizeCode";
            }
            else if (_taskType == "34")
            {
                tableName = "WMS_MaterialSowingIspicksowfinmsg";
                strSort = "MaterialCode,SizeCode";
            }
            else if (_taskType == "21")
            {
                tableName = "WMS_MaterialPickMsg_Cust";
                strSort = "ExpStorerCode,MaterialCode,SizeCode";
            }
            else if (_taskType == "51")
            {
                tableName = "WMS_MaterialBoxUpMsg_Cust";
                strSort = "MaterialCode,SizeCode";
            }
            else if (_taskType == "251")
            {
                tableName = "WMS_MaterialBoxUpPickMsg_Cust";
                strSort = "MaterialCode,SizeCode";
            }

            // The argument array is positional: company, bill number, table name, source bill
            // number, source bill type, personnel ID, an empty string, and stock ID. Reordering it
            // changes what the server receives.
            FacExpandBase Exp = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            ds = Exp.ExecEspecialOperate2("WMS_GetScanTaskSearchData", new string[] { 
                SysParam.Company, _BillNo,tableName,_SourceBillNo, _SourceBillTypeID,WMS_ScanParam.PersonnelID,"",WMS_ScanParam.StockID});
            // Only the first returned table is shown. Setting Sort throws if the table lacks any
            // column named in strSort.
            if (ds.Tables.Count > 0)
            {
                ds.Tables[0].DefaultView.Sort = strSort;
                // Binding the DefaultView, not the table, keeps the sort order in the grid.
                this.grdDetail.DataSource = ds.Tables[0].DefaultView;
                this.gvDetail.BestFitColumns();
            }
            else
            {
                // With no table returned, the grid is unbound and shows no rows.
                this.grdDetail.DataSource = null;
                this.gvDetail.BestFitColumns();
            }
        }
        #endregion

        /// <summary>
        /// The buttons are anchored bottom-right, so without this handler they would drift right as
        /// the form widens instead of staying centred.
        /// </summary>
        private void FrmWMS_MaterialError_Resize(object sender, EventArgs e)
        {
            SetResize();
        }
        /// <summary>
        /// Centres the buttons in panel3 according to msgType. Example with the designer sizes
        /// (panel width 704, button width 140): mode "1" puts OK at x = 352 − 140 − 3 = 209 and
        /// Exit at x = 352 + 3 = 355, a 6-pixel gap centred on the panel. Other modes put OK alone
        /// at x = 352 − 70 = 282. Both buttons are made visible first so that each branch only
        /// hides the one it does not use.
        /// </summary>
        private void SetResize()
        {
            BtnOK.Visible = true;
            BtnExit.Visible = true;
            // Mode "9" and the fallback branch, which covers "0", run the same code.
            if (msgType == "9")
            {
                BtnExit.Visible = false;
                BtnOK.Location = new Point(panel3.Width / 2 - (BtnOK.Width / 2), BtnOK.Location.Y);
                BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(F9)";
            }
            else if (msgType == "1")
            {
                BtnOK.Location = new Point(panel3.Width / 2 - BtnOK.Width - 3, BtnOK.Location.Y);
                // Exit takes OK's Y so both buttons stay on one row.
                BtnExit.Location = new Point(panel3.Width / 2 + 3, BtnOK.Location.Y);
                // Mode "1" replaces the OK/Cancel captions with text from the resource keys
                // Message1 and Message2, followed by the key hints.
                BtnOK.Text = FrmWMS_GetRes.GetInfo("Message1") + "(F9)";
                BtnExit.Text = FrmWMS_GetRes.GetInfo("Message2") + "(Esc)";
            }
            else
            {
                BtnExit.Visible = false;
                BtnOK.Location = new Point(panel3.Width / 2 - (BtnOK.Width / 2), BtnOK.Location.Y);
                BtnOK.Text = FrmWMS_GetRes.GetInfo("btnOK") + "(F9)";
            }
        }

        /// <summary>
        /// Restores tab-key sending once focus leaves the grid. This is the counterpart of
        /// grdDetail_Enter.
        /// </summary>
        private void grdDetail_Leave(object sender, EventArgs e)
        {
            IsSendWmsTabKey = true;
        }

        private void grdDetail_Enter(object sender, EventArgs e)
        {
            IsSendWmsTabKey = false;
        }

        /// <summary>
        /// InitializeComponent never assigns components, so the null check skips disposing it and
        /// only the base class cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a dark-red message band docked to the top, a gold button bar
        /// docked to the bottom, and the grid filling the space between them. The grid is added to
        /// Controls before the two panels, so the panels are docked first and the grid fills what
        /// remains. Its TabStop is off, and its columns are later replaced by InitGridColumns.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblShowMsg = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.BtnExit = new DevExpress.XtraEditors.SimpleButton();
            this.BtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gvcStorerCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcMaterialShortName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcPickQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDifQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkRed;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblShowMsg);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(704, 58);
            this.panel2.TabIndex = 28;
            // 
            // lblShowMsg
            // 
            this.lblShowMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowMsg.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblShowMsg.ForeColor = System.Drawing.Color.White;
            this.lblShowMsg.Location = new System.Drawing.Point(0, 0);
            this.lblShowMsg.Name = "lblShowMsg";
            this.lblShowMsg.Size = new System.Drawing.Size(702, 56);
            this.lblShowMsg.TabIndex = 0;
            this.lblShowMsg.Text = "提示";
            this.lblShowMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Gold;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.BtnExit);
            this.panel3.Controls.Add(this.BtnOK);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 384);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(704, 39);
            this.panel3.TabIndex = 29;
            // 
            // BtnExit
            // 
            this.BtnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(390, 3);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(140, 30);
            this.BtnExit.TabIndex = 4;
            this.BtnExit.Text = "取消(ESC)";
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(243, 3);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(140, 30);
            this.BtnOK.TabIndex = 3;
            this.BtnOK.Text = "确定(F9)";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 58);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(704, 326);
            this.grdDetail.TabIndex = 30;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Appearance.ViewCaption.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.ViewCaption.Options.UseFont = true;
            this.gvDetail.Appearance.ViewCaption.Options.UseTextOptions = true;
            this.gvDetail.Appearance.ViewCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gvcStorerCode,
            this.gvcMaterialCode,
            this.gvcMaterialShortName,
            this.gvcSizeName,
            this.gvcBarCode,
            this.gvcQty,
            this.gvcPickQty,
            this.gvcDifQty});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsView.AllowCellMerge = true;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            this.gvDetail.OptionsView.ShowViewCaption = true;
            this.gvDetail.ViewCaption = "差异明细如下";
            // 
            // gvcStorerCode
            // 
            this.gvcStorerCode.Caption = "预拣储位";
            this.gvcStorerCode.FieldName = "ExpStorerCode";
            this.gvcStorerCode.Name = "gvcStorerCode";
            this.gvcStorerCode.Visible = true;
            this.gvcStorerCode.VisibleIndex = 0;
            // 
            // gvcMaterialCode
            // 
            this.gvcMaterialCode.Caption = "货号";
            this.gvcMaterialCode.FieldName = "MaterialCode";
            this.gvcMaterialCode.Name = "gvcMaterialCode";
            this.gvcMaterialCode.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcMaterialCode.Visible = true;
            this.gvcMaterialCode.VisibleIndex = 1;
            // 
            // gvcMaterialShortName
            // 
            this.gvcMaterialShortName.Caption = "货品名称";
            this.gvcMaterialShortName.FieldName = "MaterialShortName";
            this.gvcMaterialShortName.Name = "gvcMaterialShortName";
            this.gvcMaterialShortName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcMaterialShortName.Visible = true;
            this.gvcMaterialShortName.VisibleIndex = 2;
            this.gvcMaterialShortName.Width = 119;
            // 
            // gvcSizeName
            // 
            this.gvcSizeName.Caption = "尺码";
            this.gvcSizeName.FieldName = "SizeName";
            this.gvcSizeName.Name = "gvcSizeName";
            this.gvcSizeName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcSizeName.Visible = true;
            this.gvcSizeName.VisibleIndex = 3;
            // 
            // gvcBarCode
            // 
            this.gvcBarCode.Caption = "货品条码";
            this.gvcBarCode.FieldName = "BarCode";
            this.gvcBarCode.Name = "gvcBarCode";
            this.gvcBarCode.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcBarCode.Visible = true;
            this.gvcBarCode.VisibleIndex = 4;
            this.gvcBarCode.Width = 95;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "需拣数量";
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 5;
            this.gvcQty.Width = 90;
            // 
            // gvcPickQty
            // 
            this.gvcPickQty.Caption = "已拣数量";
            this.gvcPickQty.FieldName = "PickQty";
            this.gvcPickQty.Name = "gvcPickQty";
            this.gvcPickQty.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcPickQty.Visible = true;
            this.gvcPickQty.VisibleIndex = 6;
            this.gvcPickQty.Width = 91;
            // 
            // gvcDifQty
            // 
            this.gvcDifQty.Caption = "待拣数量";
            this.gvcDifQty.FieldName = "DifQty";
            this.gvcDifQty.Name = "gvcDifQty";
            this.gvcDifQty.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.gvcDifQty.Visible = true;
            this.gvcDifQty.VisibleIndex = 7;
            this.gvcDifQty.Width = 99;
            // 
            // FrmWMS_MessageGird
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 423);
            this.Controls.Add(this.grdDetail);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "FrmWMS_MessageGird";
            this.ShowInTaskbar = false;
            this.Text = "提示";
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
