/*
 * Lets a user bind customers or vendors and warehouses to courier companies in batches. GetData
 * fetches couriers, customer bindings and warehouse bindings in one server call and shows them in
 * a master grid and two detail grids. InitRowFilter narrows both detail views to the focused
 * courier plus any picker filters, and it runs again whenever focus or a picker changes. The two
 * select buttons open a dialog and merge its result into the in-memory tables. Saving turns the
 * tables' pending changes into one SQL batch, and cancelling rolls them back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Linq;
using FacBillExpand;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraGrid;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 类名：FrmWMS_BatchShopToExpress
    /// 描述：商店、仓库运用快递批量绑定
    /// </summary>
    public partial class FrmWMS_BatchShopToExpress : FrmPUB.FrmBase
    { 
        /// <summary>
        /// The order matters: controls and events come first, then grid columns, and objExpandBase
        /// must exist before the initial load because GetData calls through it.
        /// </summary>
        public FrmWMS_BatchShopToExpress()
        {
            InitializeComponent();
            InitControl();
            InitGirdColumns();
            // Server-side operation provider; both GetData ("GetMasterAndDetail") and SaveData
            // ("SaveData") call ExecEspecialOperate2 on it.
            objExpandBase = new FacExpandBase("WMS_BatchShopToExpress", "WMS_BatchShopToExpress", "LgcWMS");
            // Loads data as soon as the form is built, the same way the refresh button does.
            BtnSearch_ItemClick(null, null);
        }

        /// <summary>
        /// Binds the three pickers, sets localized captions and hints, locks the grids' sorting and
        /// filtering, wires button events, and applies the edit permission.
        /// </summary>
        private void InitControl()
        {
            // Extra condition for the courier picker: only vendors that are allowed for use and
            // whose VendProperty matches the given pattern, scoped to the current company.
            string vaa = " and (VendProperty like '%4%')  And AllowUsed = 1 ";
            //绑定供应商
            CommonCls.HKControlBind.BindVendor(pluExpress, null, null, " CompanyID = '" + SqlText(FacPUB.SysParam.Company) + "' " + vaa, true, "0", new Action<object, EventArgs>(this.plu_LookUpOpen),
              new Action<object, EventArgs>(this.plu_LookUpRefresh), new Action<object, EventArgs>(this.plu_LookUpOpenBase));
            // Closing a picker only rebuilds row filters on the loaded views; it does not query
            // the server again.
            pluExpress.LookUpClose += new HK.Controls.LookUpControl.UCLookUpBase.LookUpClosed(plu_Express_LookUpClose);
            //绑定仓库
            CommonCls.HKControlBind.BindStock(pluStock, null, null, " CompanyID = '" + SqlText(FacPUB.SysParam.Company) + "' And AllowUsed = 1 ", true, "0", new Action<object, EventArgs>(this.plu_LookUpOpen),
              new Action<object, EventArgs>(this.plu_LookUpRefresh), new Action<object, EventArgs>(this.plu_LookUpOpenBase), true);
            pluStock.LookUpClose += new HK.Controls.LookUpControl.UCLookUpBase.LookUpClosed(pluStock_LookUpClose);

            //绑定客户供应商弹出控件
            pluCust.Caption = "";
            pluCust.SplitSymbol = ";";//设置分隔符
            pluCust.ColumnWidthList = "100;100";
            //显示的字段
            pluCust.ShowFieldList = "VendCustCode;VendCustName";
            //列头抬头名
            pluCust.ShowTitleList = FrmWMS_GetRes.GetInfo("CustomerCode") + ";" + FrmWMS_GetRes.GetInfo("CustomerName");
            //传出的值
            pluCust.IDField = "VendCustID";
            pluCust.CodeField = "VendCustCode";
            pluCust.NameField = "VendCustName";
            // Multi-select, so IDValue can hold several IDs joined by the ";" separator set above.
            pluCust.MoreSelect = true;//设置单/多选
            pluCust.ControlSelectType = "0";
            // The customer picker gets its rows once here, from GetCustVond's union of customers
            // and vendors.
            pluCust.DataSource = GetCustVond();
            pluCust.Active();
            pluCust.LookUpClose += new HK.Controls.LookUpControl.UCLookUpBase.LookUpClosed(pluCust_LookUpClose);

            BtnExit.Caption = FrmPUB.FrmGetRes.GetInfo("formToolBtn1");
            BtnSearch.Caption = FrmWMS_GetRes.GetInfo("BtnSearch") + "(&R)";  //刷新
            BtnHelp.Caption = FrmPUB.FrmGetRes.GetInfo("formToolBtn26");
            BtnPost.Caption = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup2") + "(&S)";  //保存
            BtnCancel.Caption = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup3");  //"取消"

            BtnSelCust.Text = FrmWMS_GetRes.GetInfo("GTSelect") + FrmWMS_GetRes.GetInfo("Customer") + "/" + FrmWMS_GetRes.GetInfo("Vendor");
            BtnSelStock.Text = FrmWMS_GetRes.GetInfo("GTSelect") + FrmWMS_GetRes.GetInfo("Stock");

            lblExpress.Text = FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup19");
            lblCust.Text = FrmWMS_GetRes.GetInfo("Customer") + "/" + FrmWMS_GetRes.GetInfo("Vendor");
            lblStock.Text = FrmWMS_GetRes.GetInfo("Stock");

            BtnHelp.Hint = BtnHelp.Caption;
            BtnSearch.Hint = BtnSearch.Caption;
            BtnPost.Hint = BtnPost.Caption;
            BtnCancel.Hint = BtnCancel.Caption;
            BtnExit.Hint = BtnExit.Caption;

            // All three grids get the same view options. AllowSort is false, so grid row order
            // follows the DataView, which InitRowFilter relies on when it indexes dvMaster by row
            // handle.
            gvMaster.OptionsView.ColumnAutoWidth = false;   //自动宽度
            gvMaster.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never; //列筛选
            gvMaster.OptionsView.ShowGroupPanel = false;  // 分组面板   
            gvMaster.OptionsMenu.EnableColumnMenu = false;
            gvMaster.OptionsCustomization.AllowSort = false;   //排序
            gvMaster.OptionsView.ShowFooter = true;  //统计行
            gvMaster.OptionsNavigation.EnterMoveNextColumn = true;  //Enter键
            gvMaster.OptionsCustomization.AllowFilter = false;  //自定义过滤
            // Only the master grid is read-only. The detail grids change only through the select
            // dialogs.
            gvMaster.OptionsBehavior.Editable = false;

            gvCust.OptionsView.ColumnAutoWidth = false;   //自动宽度
            gvCust.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never; //列筛选
            gvCust.OptionsView.ShowGroupPanel = false;  // 分组面板   
            gvCust.OptionsMenu.EnableColumnMenu = false;
            gvCust.OptionsCustomization.AllowSort = false;   //排序
            gvCust.OptionsView.ShowFooter = true;  //统计行
            gvCust.OptionsNavigation.EnterMoveNextColumn = true;  //Enter键
            gvCust.OptionsCustomization.AllowFilter = false;  //自定义过滤

            gvStock.OptionsView.ColumnAutoWidth = false;   //自动宽度
            gvStock.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never; //列筛选
            gvStock.OptionsView.ShowGroupPanel = false;  // 分组面板   
            gvStock.OptionsMenu.EnableColumnMenu = false;
            gvStock.OptionsCustomization.AllowSort = false;   //排序
            gvStock.OptionsView.ShowFooter = true;  //统计行
            gvStock.OptionsNavigation.EnterMoveNextColumn = true;  //Enter键
            gvStock.OptionsCustomization.AllowFilter = false;  //自定义过滤

            BtnSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnSearch_ItemClick);
            BtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnExit_ItemClick);
            BtnPost.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BtnPost_ItemClick);
            BtnCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BtnCancel_ItemClick);

            BtnSelCust.Click += new EventHandler(BtnSelCust_Click);
            BtnSelStock.Click += new EventHandler(BtnSelStock_Click);

            // Save and Cancel start disabled and are enabled by CrtOperState(true) once a detail
            // row is added or deleted.
            CrtOperState(false);
            // Without the Edit right the selection panel is hidden and its buttons disabled, so
            // the detail tables cannot be changed from this form.
            ishaveedit = FacSYS.Permission.FunctionPopedom(ModuleCode, "Edit");//保存 操作
            pnlSel.Visible = ishaveedit;
            BtnSelCust.Enabled = ishaveedit;
            BtnSelStock.Enabled = ishaveedit;


        }

        #region 编辑、查询

        /// <summary>
        /// Turns the courier picker's IDs into a master filter. For example, IDValue "A;B" becomes
        /// " ExpressID in ('A','B') ", and an empty or blank value clears the filter.
        /// </summary>
        private void plu_Express_LookUpClose(object sender, HK.Controls.LookUpEventArgs e)
        {
            // Replacing each separator with "','" makes the list fit the IN clause once it is
            // wrapped in the outer quotes.
            string vExpressID = pluExpress.IDValue.Replace(";", "','");
            if (isNull(vExpressID))
                rowFilterMaster = "";
            else
                rowFilterMaster = " ExpressID in ('" + vExpressID + "') ";
            InitRowFilter();
        }

        /// <summary>
        /// Same pattern as the courier picker, but the result filters the customer detail view by
        /// VendCustID.
        /// </summary>
        private void pluCust_LookUpClose(object sender, HK.Controls.LookUpEventArgs e)
        {
            string vExpressID = pluCust.IDValue.Replace(";", "','");
            if (isNull(vExpressID))
                rowFilterCust = "";
            else
                rowFilterCust = " VendCustID in ('" + vExpressID + "') ";
            InitRowFilter();
        }
        /// <summary>
        /// Same pattern again, giving a StockID filter for the warehouse detail view.
        /// </summary>
        private void pluStock_LookUpClose(object sender, HK.Controls.LookUpEventArgs e)
        {
            string vExpressID = pluStock.IDValue.Replace(";", "','");
            if (isNull(vExpressID))
                rowFilterStock = "";
            else
                rowFilterStock = " StockID in ('" + vExpressID + "') ";
            InitRowFilter();
        }
        /// <summary>
        /// Builds code and name columns for the three grids. Column 0 gets a Custom footer summary
        /// and column 1 a row Count formatted with {0:n0}, so 1234 rows show as "1,234".
        /// </summary>
        private void InitGirdColumns()
        {
            // Clearing first keeps designer or earlier columns from piling up next to the ones
            // added here.
            gvMaster.Columns.Clear();
            gvCust.Columns.Clear();
            gvStock.Columns.Clear();
            //快递头
            gvMaster.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "ExpressCode", FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup20"), "ExpressCode", "string", 60, 0, 10, true));
            gvMaster.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "ExpressName", FrmWMS_GetRes.GetInfo("WMS_BatchSelPersGroup21"), "ExpressName", "string", 60, 0, 20, true));
            //客户明细
            gvCust.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "VendCustCode", FrmWMS_GetRes.GetInfo("CustomerCode"), "VendCustCode", "string", 60, 0, 10, true));
            gvCust.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "VendCustName", FrmWMS_GetRes.GetInfo("CustomerName"), "VendCustName", "string", 60, 0, 20, true));
            //仓库明细
            gvStock.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "StockCode", FrmWMS_GetRes.GetInfo("StockCode"), "StockCode", "string", 60, 0, 10, true));
            gvStock.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "StockName", FrmWMS_GetRes.GetInfo("StockName"), "StockName", "string", 60, 0, 20, true));
            #region 统计信息
            //快递统计
            gvMaster.Columns[0].SummaryItem.SummaryType = SummaryItemType.Custom;
            gvMaster.Columns[0].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");
            gvMaster.Columns[1].SummaryItem.SummaryType = SummaryItemType.Count;
            gvMaster.Columns[1].SummaryItem.DisplayFormat = "{0:n0}";
            //客户统计
            gvCust.Columns[0].SummaryItem.SummaryType = SummaryItemType.Custom;
            gvCust.Columns[0].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");
            gvCust.Columns[1].SummaryItem.SummaryType = SummaryItemType.Count;
            gvCust.Columns[1].SummaryItem.DisplayFormat = "{0:n0}";
            //仓库统计
            gvStock.Columns[0].SummaryItem.SummaryType = SummaryItemType.Custom;
            gvStock.Columns[0].SummaryItem.DisplayFormat = FrmPUB.FrmGetRes.GetInfo("RowCount");
            gvStock.Columns[1].SummaryItem.SummaryType = SummaryItemType.Count;
            gvStock.Columns[1].SummaryItem.DisplayFormat = "{0:n0}";

            gvCust.BestFitColumns(); //列宽
            gvMaster.BestFitColumns(); //列宽

            #endregion
            // Each change of the focused courier refilters the two detail views through
            // InitRowFilter.
            gvMaster.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gvMaster_FocusedRowChanged);

        }

        /// <summary>
        /// 获取单据数据并填充表格
        /// </summary>
        private void GetData()
        {
            // Parameter slots: 0 company, 1 customer picker WhereValue, 2 courier picker
            // WhereValue, 3 user, 4 language. Slots 1 and 2 stay "" when their picker has no text.
            string[] vParam = new string[] { "", "", "", "", "" };
            vParam[0] = FacPUB.SysParam.Company;
            if (pluCust.IdTextEdit.Text.Trim() != string.Empty)
            {
                vParam[1] = pluCust.WhereValue;
            }
            if (pluExpress.IdTextEdit.Text.Trim() != string.Empty)
            {
                vParam[2] = pluExpress.WhereValue;
            }
            vParam[3] = FacPUB.SysParam.UserID;
            vParam[4] = FacPUB.SysParam.SystemLanguage;
            // The result is expected to hold couriers in table 0, customer bindings in table 1 and
            // warehouse bindings in table 2.
            DataSet ds = objExpandBase.ExecEspecialOperate2("GetMasterAndDetail", vParam);
            // A null result, fewer than three tables, or an empty courier table all leave every
            // table and view null, so the button handlers and InitRowFilter return early.
            if (ds != null && ds.Tables.Count >= 3)
            {
                dtMaster = ds.Tables[0];
                // With no couriers everything is cleared, and the grids are rebound empty below.
                if (dtMaster.Rows.Count <= 0)
                {
                    dtMaster = null;
                    dtCust = null;
                    dtStock = null;

                    dvMaster = null;
                    dvCust = null;
                    dvStock = null;
                }
                else
                {
                    // Each DefaultView is the DataView that both the grid and the filters use, so
                    // setting RowFilter on it changes what the grid shows.
                    dvMaster = dtMaster.DefaultView;
                    grdMaster.DataSource = dvMaster;
                    gvMaster.BestFitColumns();

                    dtCust = ds.Tables[1];
                    dvCust = dtCust.DefaultView;
                    dtStock = ds.Tables[2];
                    dvStock = dtStock.DefaultView;

                    // Starts the detail filter on the first courier. InitRowFilter then replaces
                    // it with the focused row's ID.
                    rowFilterExpress = " ExpressID ='" + dvMaster[0]["ExpressID"].ToString().Trim() + "' ";
                    InitRowFilter();
                }
            }
            else
            {
                dtMaster = null;
                dtCust = null;
                dtStock = null;

                dvMaster = null;
                dvCust = null;
                dvStock = null;
            }

            // Rebinding here also covers the empty case, where null sources clear the grids left
            // from an earlier load.
            grdMaster.DataSource = dvMaster;
            gvMaster.BestFitColumns();
            grdCust.DataSource = dvCust;
            gvCust.BestFitColumns();
            grdStock.DataSource = dvStock;
            gvStock.BestFitColumns();

            // A fresh load has no pending changes, so Save and Cancel are disabled.
            CrtOperState(false);
        }

        private void gvMaster_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Skips refiltering when no courier or customer table is loaded, since the views
            // InitRowFilter touches would be null.
            if (dtMaster == null || dtCust == null)
            {
                return;
            }
            InitRowFilter();
        }

        /// <summary>
        /// 记录行加载筛选条件
        /// </summary>
        private void InitRowFilter()
        {
            // Every filter string is applied here and only here. Pickers, focus changes and the
            // add methods all end by calling this method.
            if (dtMaster == null)
            {
                return;
            }
            dvMaster.RowFilter = rowFilterMaster;
            // With no focused courier, the always-false "1=2" filter empties both detail grids.
            if (gvMaster.FocusedRowHandle < 0)
            {
                dvStock.RowFilter = "1=2 ";
                dvCust.RowFilter = "1=2 ";
            }
            else
            {
                // The focused row handle is used directly as an index into the filtered dvMaster.
                // This depends on sorting and grouping being off in the master grid.
                DataRowView drvMater = dvMaster[gvMaster.FocusedRowHandle];
                rowFilterExpress = " ExpressID = '" + drvMater["ExpressID"].ToString().Trim() + "' ";
                if (isNull(rowFilterExpress))
                {
                    dvStock.RowFilter = "1=2 ";
                    dvCust.RowFilter = "1=2 ";
                }
                else
                {
                    // Builds the combined filter. For example, courier E1 with the customer picker
                    // set to C1;C2 gives " ExpressID = 'E1'  And  VendCustID in ('C1','C2') ".
                    dvCust.RowFilter = rowFilterExpress;
                    dvStock.RowFilter = rowFilterExpress;
                    if (!isNull(rowFilterCust))
                        dvCust.RowFilter += " And " + rowFilterCust;
                    if (!isNull(rowFilterStock))
                        dvStock.RowFilter += " And " + rowFilterStock;
                }
            }
        }




        #endregion

        #region 按钮事件

        /// <summary>
        /// Opens the warehouse selection dialog for the focused courier. It needs loaded data and a
        /// focused master row.
        /// </summary>
        private void BtnSelStock_Click(Object sender, EventArgs e)
        {
            if (dtMaster == null || dtStock == null)
            {
                return;
            }
            int introw = gvMaster.GetFocusedDataSourceRowIndex();
            if (introw < 0)
            {
                return;
            }
            // The warehouses currently shown for this courier, copied so the dialog can start with
            // them as its current selection.
            DataTable dt = dvStock.ToTable();
            // Candidates are warehouses with no saved courier binding (ConsigneeType 1). The same
            // function is passed to the dialog for reloading.
            DataTable dt1 = GetStockDataAll("");
            if (dt1 == null)
                return;
            string title1 = FrmWMS_GetRes.GetInfo("StockCode");
            string title2 = FrmWMS_GetRes.GetInfo("StockName");
            FrmWMS_MaterialCrStockSelStorer frmqd = new FrmWMS_MaterialCrStockSelStorer(dt1, dt, new string[] { "StockID", "StockCode", "StockName" }, new string[] { title1, title2 }, new Func<string, DataTable>(GetStockDataAll), "", ModuleCode);
            // Only an OK result changes anything. The rows the dialog returns in DtSelected are
            // then merged by AddStockExpress.
            if (frmqd.ShowDialog() == DialogResult.OK)
            {
                DataTable dts = frmqd.DtSelected.DefaultView.ToTable();
                AddStockExpress(dts);
            }
        }
        /// <summary>
        /// Customer counterpart of BtnSelStock_Click, with the same guards and dialog, working on
        /// VendCustID columns and GetCustDataAll.
        /// </summary>
        private void BtnSelCust_Click(Object sender, EventArgs e)
        {
            if (dtMaster == null)
            {
                return;
            }
            if (dtCust == null)
            {
                return;
            }
            int introw = gvMaster.GetFocusedDataSourceRowIndex();
            if (introw < 0)
            {
                return;
            }
            // Follows the current customer filter, so only the customers visible for the focused
            // courier are passed in.
            DataTable dt = dvCust.ToTable();
            DataTable dt1 = GetCustDataAll("");
            if (dt == null)
                return;
            if (dt1 == null)
                return;
            string title1 = FrmWMS_GetRes.GetInfo("CustomerCode");
            string title2 = FrmWMS_GetRes.GetInfo("CustomerName");
            FrmWMS_MaterialCrStockSelStorer frmqd = new FrmWMS_MaterialCrStockSelStorer(dt1, dt, new string[] { "VendCustID", "VendCustCode", "VendCustName" }, new string[] { title1, title2 }, new Func<string, DataTable>(GetCustDataAll), "", ModuleCode);
            if (frmqd.ShowDialog() == DialogResult.OK)
            {
                DataTable dts = frmqd.DtSelected.DefaultView.ToTable();
                AddCustDetail(dts);
            }
        }



        /// <summary>
        /// 添加快递客户
        /// </summary>
        private void AddCustDetail(DataTable dtSel)
        {
            // Makes the customer rows of the focused courier match dtSel. Rows missing from the
            // table are added, and visible rows that dtSel lacks are deleted. Either change
            // enables Save and Cancel.
            int introw = gvMaster.GetFocusedDataSourceRowIndex();
            string rowfilter = string.Empty;
            DataRow[] drs = null;
            string strFocusedid =string.Empty;
            // New rows get the focused courier's ID, so InitRowFilter shows them under that
            // courier.
            strFocusedid = dvMaster[introw]["ExpressID"].ToString();
            // The duplicate check runs against the whole dtCust and not just the focused courier.
            // A customer that already has a row under any courier is not added again.
            foreach (DataRowView item in dtSel.DefaultView)
            {
                rowfilter = " VendCustID =  '" + item["VendCustID"].ToString() + "' ";
                drs = dtCust.Select(rowfilter);
                if (drs.Length == 0)
                {
                    DataRow dr = dtCust.NewRow();
                    dr["ExpressID"] = strFocusedid;
                    dr["VendCustID"] = item["VendCustID"].ToString();
                    dr["VendCustCode"] = item["VendCustCode"].ToString();
                    dr["VendCustName"] = item["VendCustName"].ToString();
                    dr.EndEdit();
                    dtCust.Rows.Add(dr);
                    CrtOperState(true);
                }
            }
            // dtCust.DefaultView is dvCust, so this loop sees only rows that pass the current
            // filter, that is the focused courier's rows. Other couriers' customers are never
            // deleted here.
            foreach (DataRowView item in dtCust.DefaultView)
            {
                rowfilter = " VendCustID =  '" + item["VendCustID"].ToString() +"' ";
                drs = dtSel.Select(rowfilter);
                if (drs.Length == 0)
                {
                    // An added row is removed outright. A loaded row becomes Deleted, drops out of
                    // the view, and later reaches MarkCustUpdateSql as a 'Del' change.
                    item.Delete();  //让数据显示正确
                    CrtOperState(true);
                }
            }
            // Clears the customer picker and its filter so that every row for the courier,
            // including new ones, shows after the refilter.
            pluCust.IDValue = "";
            pluCust.NameValue = "";
            rowFilterCust = "";
            InitRowFilter();
            gvCust.BestFitColumns();
        }
        /// <summary>
        /// 添加仓库快递
        /// </summary>
        private void AddStockExpress(DataTable dtSel)
        {
            // Warehouse counterpart of AddCustDetail, with the same add and delete rules keyed on
            // StockID in dtStock.
            int introw = gvMaster.GetFocusedDataSourceRowIndex();
            string rowfilter = string.Empty;
            DataRow[] drs = null;
            string strFocusedid = string.Empty;
            strFocusedid = dvMaster[introw]["ExpressID"].ToString();
            // As with customers, a StockID already present under any courier is not added a second
            // time.
            foreach (DataRowView item in dtSel.DefaultView)
            {
                rowfilter = " StockID =  '" + item["StockID"].ToString() + "' ";
                drs = dtStock.Select(rowfilter);
                if (drs.Length == 0)
                {
                    DataRow dr = dtStock.NewRow();
                    dr["ExpressID"] = strFocusedid;
                    dr["StockID"] = item["StockID"].ToString();
                    dr["StockCode"] = item["StockCode"].ToString();
                    dr["StockName"] = item["StockName"].ToString();
                    dr.EndEdit();
                    dtStock.Rows.Add(dr);
                    CrtOperState(true);
                }
            }
            // Iterates dvStock, so deletions are limited to rows visible for the focused courier.
            foreach (DataRowView item in dtStock.DefaultView)
            {
                rowfilter = " StockID =  '" + item["StockID"].ToString() + "' ";
                drs = dtSel.Select(rowfilter);
                if (drs.Length == 0)
                {
                    item.Delete();  //让数据显示正确
                    CrtOperState(true);
                }
            }
            // Resets the warehouse picker and its filter so the updated list for the courier shows
            // in full.
            pluStock.IDValue = "";
            pluStock.NameValue = "";
            rowFilterStock = "";
            InitRowFilter();
            gvStock.BestFitColumns();
        }

        /// <summary>
        /// 获取客户供应商
        /// </summary>
        /// <returns></returns>
        private DataTable GetCustVond()
        {
            // Union of customers and vendors for the current company that are allowed for use.
            // DISTINCT collapses the duplicate rows that the union or the state joins can produce.
            string sql = @"
SELECT DISTINCT *
FROM   (SELECT a.CompanyID, a.AllowUsed, a.VendCustID, a.VendCustCode, a.VendCustName, a.ShortName
        FROM   vwSD_CustomerManerage a
               LEFT JOIN (SELECT StateId, StateType, CNStateName AS StateName
                          FROM   Sys_State
                          WHERE  StateFixFlag = 'VendCustType') AS c
                 ON a.VendCustType = c.StateType
               LEFT JOIN (SELECT StateId, StateType, CNStateName AS StateName
                          FROM   Sys_State
                          WHERE  StateFixFlag = 'Flag') AS d
                 ON a.Flag = d.StateType
        UNION ALL
        SELECT a.CompanyID, a.AllowUsed, a.VendCustID, a.VendCustCode, a.VendCustName, a.ShortName
        FROM   vwSD_VendorManerage a
               LEFT JOIN (SELECT StateId, StateType, CNStateName AS StateName
                          FROM   Sys_State
                          WHERE  StateFixFlag = 'LockState') AS p
                 ON a.LockState = p.StateType
               LEFT JOIN (SELECT StateId, StateType, CNStateName AS StateName
                          FROM   Sys_State
                          WHERE  StateFixFlag = 'VendCustType') AS d
                 ON a.VendCustType = d.StateType) a
WHERE  CompanyID = '" + SqlText(FacPUB.SysParam.Company) + @"'
AND    AllowUsed = 1
";
            return FacPUB.Wordbook.ExecutQuery(sql);

        }
        /// <summary>
        /// 获取客户的全部数据
        /// </summary>
        /// <param name="wheresql"></param>
        /// <returns></returns>
        private DataTable GetCustDataAll(string wheresql)
        {
            // Same customer and vendor set as GetCustVond, narrowed to ID, code and name. The LEFT
            // JOIN plus "b.ConsigneeID IS NULL" keeps only parties with no saved courier binding
            // of ConsigneeType 0.
            string sql = @"
SELECT a.VendCustID, a.VendCustCode, a.VendCustName
FROM   (SELECT DISTINCT *
        FROM   (SELECT a.CompanyID, a.AllowUsed, a.VendCustID, a.VendCustCode, a.VendCustName, a.ShortName
                FROM   vwSD_CustomerManerage a
                       LEFT JOIN (SELECT StateId, StateType, CNStateName AS StateName
                                  FROM   Sys_State
                                  WHERE  StateFixFlag = 'VendCustType') AS c
                         ON a.VendCustType = c.StateType
                       LEFT JOIN (SELECT StateId, StateType, CNStateName AS StateName
                                  FROM   Sys_State
                                  WHERE  StateFixFlag = 'Flag') AS d
                         ON a.Flag = d.StateType
                UNION ALL
                SELECT a.CompanyID, a.AllowUsed, a.VendCustID, a.VendCustCode, a.VendCustName, a.ShortName
                FROM   vwSD_VendorManerage a
                       LEFT JOIN (SELECT StateId, StateType, CNStateName AS StateName
                                  FROM   Sys_State
                                  WHERE  StateFixFlag = 'LockState') AS p
                         ON a.LockState = p.StateType
                       LEFT JOIN (SELECT StateId, StateType, CNStateName AS StateName
                                  FROM   Sys_State
                                  WHERE  StateFixFlag = 'VendCustType') AS d
                         ON a.VendCustType = d.StateType) a) a
       LEFT JOIN Wms_Bas_ConsigneeOfExpress b
         ON a.CompanyID = b.CompanyID
         AND a.VendCustID = b.ConsigneeID
         AND b.ConsigneeType = 0
WHERE  a.CompanyID = '" + SqlText(FacPUB.SysParam.Company) + @"'
AND    a.AllowUsed = 1
AND    b.ConsigneeID IS NULL
";

            return FacPUB.Wordbook.ExecutQuery(sql);

        }
        /// <summary>
        /// 获取仓库的全部数据
        /// </summary>
        /// <param name="wheresql"></param>
        /// <returns></returns>
        private DataTable GetStockDataAll(string wheresql)
        {

            // Allowed warehouses of the current company that have no saved courier binding of
            // ConsigneeType 1, found with the same LEFT JOIN / IS NULL anti-join.
            string sql = @"
SELECT a.StockID, a.StockCode, a.StockName
FROM   Bas_Stock a
       LEFT JOIN Wms_Bas_ConsigneeOfExpress b
         ON a.StockID = b.ConsigneeID
         AND a.CompanyID = b.CompanyID
         AND b.ConsigneeType = 1
WHERE  a.CompanyID ='" + SqlText(FacPUB.SysParam.Company) + @"'
AND    a.AllowUsed = 1
AND    b.ConsigneeID IS NULL
";
            return FacPUB.Wordbook.ExecutQuery(sql);
        }


        private void BtnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// RejectChanges drops added rows and restores deleted ones, bringing both detail tables
        /// back to their last loaded or saved state.
        /// </summary>
        private void BtnCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            dtCust.RejectChanges();
            if (dtStock != null)
                dtStock.RejectChanges();
            CrtOperState(false);
        }

        /// <summary>
        /// Save and Cancel are enabled and disabled together, reflecting whether unsaved detail
        /// changes exist.
        /// </summary>
        private void CrtOperState(bool operstate)
        {
            BtnCancel.Enabled = operstate;
            BtnPost.Enabled = operstate;
        }

        /// <summary>
        /// The wait dialog is closed in finally, so it goes away even when GetData throws.
        /// </summary>
        private void BtnSearch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.Utils.WaitDialogForm loading = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleDataLoad"));
            try
            {
                GetData();
            }
            finally
            {
                loading.Close();
                loading = null;
            }
        }

        /// <summary>
        /// Collects the pending changes of both detail tables into one SQL string, customers first.
        /// Both change lists are cleared only after SaveData reports success.
        /// </summary>
        private void BtnPost_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string vSql = "";
            // GetChanges returns only Added, Modified and Deleted rows. The result is null when
            // nothing changed, and that piece is then skipped.
            DataTable charges = dtCust.GetChanges();
            if (charges != null && charges.Rows.Count > 0)
            {
                vSql += MarkCustUpdateSql(charges) + " ";
            }

            DataTable chargesStock = dtStock.GetChanges();
            if (chargesStock != null && chargesStock.Rows.Count > 0)
            {
                vSql += MarkStockUpdateSql(chargesStock);
            }
            // On failure the changes stay pending, so the user can save again or cancel.
            if (SaveData(vSql))
            {
                CrtOperState(false);
                // AcceptChanges makes added rows Unchanged and removes deleted rows, so a second
                // save sends nothing for them.
                dtCust.AcceptChanges();
                dtStock.AcceptChanges();
            }
        }
        /// <summary>
        /// 快递客户
        /// </summary>
        /// <param name="charges"></param>
        /// <returns></returns>
        private string MarkCustUpdateSql(DataTable charges)
        {
            string vSql = string.Empty;
            StringBuilder sb = new StringBuilder();
            // Emits one "Insert Into #TempExpress ... Select" statement per changed row, with
            // ConsigneeType 0 for customers. For example, an added row for courier E1 and customer
            // C9 gives " ... ,0 ConsigneeType ,'E1' ExpressID  ,'C9' VendCustID ,'Add'
            // ModifyType".
            if (charges != null && charges.Rows.Count > 0)
            {
                for (int i = 0; i < charges.Rows.Count; i++)
                {
                    // The insert columns are matched by position, so the VendCustID alias in the
                    // SELECT fills ConsigneeID.
                    sb.Append(" Insert Into #TempExpress(CompanyID,ConsigneeType,ExpressID,ConsigneeID,ModifyType) ");
                    sb.Append(" Select '" + SqlText(FacPUB.SysParam.Company) + "' CompanyID ");
                    sb.Append(" ,0 ConsigneeType");
                    if (charges.Rows[i].RowState == System.Data.DataRowState.Modified)
                    {
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["ExpressID", DataRowVersion.Current].ToString()) + "' ExpressID ");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["VendCustID", DataRowVersion.Current].ToString()) + "' VendCustID");
                        sb.Append(" ,'Mod' ModifyType");
                    }
                    // A deleted row's Current version cannot be read, so its IDs come from the
                    // Original version.
                    if (charges.Rows[i].RowState == System.Data.DataRowState.Deleted)
                    {
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["ExpressID", DataRowVersion.Original].ToString()) + "' ExpressID ");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["VendCustID", DataRowVersion.Original].ToString()) + "' VendCustID");
                        sb.Append(" ,'Del' ModifyType");
                    }
                    if (charges.Rows[i].RowState == System.Data.DataRowState.Added)
                    {
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["ExpressID", DataRowVersion.Current].ToString()) + "' ExpressID ");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["VendCustID", DataRowVersion.Current].ToString()) + "' VendCustID");
                        sb.Append(" ,'Add' ModifyType");
                    }
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// 仓库快递
        /// </summary>
        /// <param name="charges"></param>
        /// <returns></returns>
        private string MarkStockUpdateSql(DataTable charges)
        {
            string vSql = string.Empty;
            StringBuilder sb = new StringBuilder();
            if (charges != null && charges.Rows.Count > 0)
            {
                for (int i = 0; i < charges.Rows.Count; i++)
                {
                    sb.Append(" Insert Into #TempExpress(CompanyID,ConsigneeType,ExpressID,ConsigneeID,ModifyType) ");
                    sb.Append(" Select '" + SqlText(FacPUB.SysParam.Company) + "' CompanyID ");
                    // ConsigneeType 1 marks warehouse bindings, the same value GetStockDataAll
                    // uses to exclude already bound warehouses.
                    sb.Append(" ,1 ConsigneeType");
                    if (charges.Rows[i].RowState == System.Data.DataRowState.Modified)
                    {
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["ExpressID", DataRowVersion.Current].ToString()) + "' ExpressID ");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["StockID", DataRowVersion.Current].ToString()) + "' StockID");
                        sb.Append(" ,'Mod' ModifyType");
                    }
                    if (charges.Rows[i].RowState == System.Data.DataRowState.Deleted)
                    {
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["ExpressID", DataRowVersion.Original].ToString()) + "' ExpressID ");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["StockID", DataRowVersion.Original].ToString()) + "' StockID");
                        sb.Append(" ,'Del' ModifyType");
                    }
                    if (charges.Rows[i].RowState == System.Data.DataRowState.Added)
                    {
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["ExpressID", DataRowVersion.Current].ToString()) + "' ExpressID ");
                        sb.Append(" ,'" + SqlText(charges.Rows[i]["StockID", DataRowVersion.Current].ToString()) + "' StockID");
                        sb.Append(" ,'Add' ModifyType");
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="_sql"></param>
        /// <returns></returns>
        private bool SaveData(string _sql)
        {
            // Sends company, user and the built SQL batch to the "SaveData" operation.
            DataSet ret = objExpandBase.ExecEspecialOperate2("SaveData", new string[] { FacPUB.SysParam.Company, FacPUB.SysParam.UserID, _sql });
            // Any returned table means failure. The first cell is shown as the message if there is
            // a row, otherwise a generic save error; only a null or table-less result counts as
            // success.
            if (ret != null && ret.Tables.Count > 0)
            {
                if (ret.Tables[0].Columns.Count > 0 && ret.Tables[0].Rows.Count > 0)//返回的有表头有数据
                {
                    string vError = ret.Tables[0].Rows[0][0].ToString();
                    CommonCls.HKMessageBox.Show(ret.Tables[0].Rows[0][0].ToString());
                }
                else//返回的有表头无数据
                {
                    CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("Wms_SaveError"));
                }
                return false; //存数据失败
            }
            else//无返回表头
                return true;
        }


        #endregion

        #region LookUp相关

        /// <summary>
        /// Before a picker opens, stores its current IDs in PluOldValue and reloads its rows for
        /// this module through the picker's DataModuleCode and DataFilter.
        /// </summary>
        protected override void plu_LookUpOpen(object sender, EventArgs e)
        {
            HK.Controls.PopupLookUpEdit plu = (HK.Controls.PopupLookUpEdit)sender;
            PluOldValue = plu.IDValue.Trim();
            plu.DataSource = CommonCls.HKEMLookUpData.GetBaseData(ModuleCode, plu.DataModuleCode, plu.DataFilter);
        }

        protected override void plu_LookUpRefresh(object sender, EventArgs e)
        {
            HK.Controls.PopupLookUpEdit plu = (HK.Controls.PopupLookUpEdit)sender;
            // Clears the stored base data for the picker's module code before reloading, so the
            // refresh does not reuse stored rows.
            FacPUB.BaseData.SetBaseData(plu.DataModuleCode, null);
            plu.DataSource = CommonCls.HKEMLookUpData.GetBaseData(ModuleCode, plu.DataModuleCode, plu.DataFilter);
        }

        protected override void plu_LookUpOpenBase(object sender, EventArgs e)
        {
            base.plu_LookUpOpenBase(sender, e);
        }

        #endregion

        #region 常用工具
        /// <summary>
        /// True for null, empty or whitespace-only text. The filter code uses it to decide between
        /// clearing a filter and building one.
        /// </summary>
        public static bool isNull(string str)
        {
            if (string.IsNullOrWhiteSpace(str))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Doubles single quotes for embedding in SQL string literals, so "A'B" becomes "A''B", and
        /// turns null into "".
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        #endregion


    }
}
