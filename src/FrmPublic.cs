/*
 * Static helpers for the WMS forms. They fill DevExpress lookup editors and grid repository items
 * from queries scoped to the current company and warehouse, walk grouped grid rows, test for empty
 * values, build SQL text from strings, show messages and export a grid to Excel. FrmWMS_GetRes
 * holds one FrmWMSResourceInfo, which reads localized text for the module. UserPre loads a
 * per-user key/value preference table on first read through a lazily created FacExpandBase, caches
 * it, and replaces the cache with the table returned after each save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using FrmPUB;
using HK.Controls.LookUpControl;
using HK.Controls;
using LanguageResource.EntityLibrary;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using FacBillExpand;

namespace FrmWMS
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class FrmWMSPublic
    {
        /// <summary>
        /// 比较两个时间的大小，前者不得大于后者
        /// </summary>
        public static bool EqualsTwoDateTime(DateTime startDT, DateTime endDT, string promptInfoID)
        {
            // The comparison is strict, so equal times pass. Only a start later than the end shows
            // the prompt and returns false; for example, start 10:00 and end 09:00 gives false.
            if (startDT > endDT)
            {
                // The message text is looked up by the caller's resource ID, while the title
                // always uses the fixed ID TitleInfo1.
                CommonCls.HKMessageBox.Show(FrmGetRes.GetInfo(promptInfoID), FrmGetRes.GetInfo("TitleInfo1"),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 查询分组不为相应的索引区域
        /// </summary>
        /// <param name="gvObj"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public static List<int> FindRowsNotGroupIndex(GridView gvObj, int rowIndex)
        { 
            // Data-row handles collect here depth first, in the same order the children are
            // visited.
            List<int> result = new List<int>();
            // A handle that is not a group row is a leaf and is returned on its own.
            if (!gvObj.IsGroupRow(rowIndex))
            {
                result.Add(rowIndex);
            }
            
            else
            {
                // With nested grouping a child can itself be a group row, so each child is
                // expanded recursively. For example, a group with child group (rows 0, 1) and row
                // 2 yields [0, 1, 2].
                int childCount = gvObj.GetChildRowCount(rowIndex);
                for (int i = 0; i < childCount; i++)
                {
                    int childRow = gvObj.GetChildRowHandle(rowIndex, i);
                    result.AddRange(FrmWMSPublic.FindRowsNotGroupIndex(gvObj, childRow).ToArray());
                }
            }
            return result;
        }

        /// <summary>
        /// 绑定本药厂物料仓库
        /// </summary>
        /// <param name="pluControl"></param>
        public static void BindStock(PopupLookUpEdit pluControl)
        { 
            // Every PopupLookUpEdit binder here sets the same run of properties and calls Active()
            // last, after the data source and field mappings are in place.
            pluControl.Caption = "";
            // SF doubles any single quote in the company ID so the value stays inside the quoted
            // literal.
            pluControl.DataSource = FacPUB.Wordbook.ExecutQuery("Select * From vwWMS_Stock Where CompanyID = '" + SF(FacPUB.SysParam.Company) + "'");
            // SplitSymbol separates the entries of ColumnWidthList, ShowFieldList and
            // ShowTitleList, which match by position: two columns, each 100 wide, with code first
            // and name second.
            pluControl.SplitSymbol = ";";
            pluControl.ColumnWidthList = "100;100";
            pluControl.ShowFieldList = "StockCode;StockName";
            pluControl.ShowTitleList = "仓库代码;仓库名称";
            // IDField names the key column of the selected row; CodeField and NameField name the
            // columns the editor displays.
            pluControl.IDField = "StockID";
            pluControl.CodeField = "StockCode";
            pluControl.NameField = "StockName";
            pluControl.MoreSelect = false;
            pluControl.ControlSelectType = "0";
            pluControl.IsAppendCaption = false;
            // Of the stock binders, only BindStock and BindStock4TaskPlan set FormModuleCode.
            pluControl.FormModuleCode = "WMS_ProjectGuide";
            pluControl.Active();
        }

        /// <summary>
        /// 绑定本药厂物料仓库
        /// </summary>
        /// <param name="pluControl"></param>
        public static void BindStock4Sql(PopupLookUpEdit pluControl, string QuerySql)
        {
            pluControl.Caption = "";
            // QuerySql runs exactly as passed in. Its result must contain StockID, StockCode and
            // StockName, or the field mappings below have nothing to resolve.
            pluControl.DataSource = FacPUB.Wordbook.ExecutQuery(QuerySql);
            pluControl.SplitSymbol = ";";
            pluControl.ColumnWidthList = "100;100";
            pluControl.ShowFieldList = "StockCode;StockName";
            pluControl.ShowTitleList = "仓库代码;仓库名称";
            pluControl.IDField = "StockID";
            pluControl.CodeField = "StockCode";
            pluControl.NameField = "StockName";
            pluControl.MoreSelect = false;
            pluControl.ControlSelectType = "0";
            pluControl.IsAppendCaption = false;
            pluControl.Active();
        }

        /// <summary>
        /// 绑定货主仓库
        /// </summary>
        /// <param name="pluControl"></param>
        public static void BindStock4TaskPlan(PopupLookUpEdit pluControl)
        {
            pluControl.Caption = "";
            // The query is the same as in BindStock but keeps only rows with InitStorerFlag = 1.
            pluControl.DataSource = FacPUB.Wordbook.ExecutQuery(" Select * From vwWMS_Stock Where InitStorerFlag = 1 And CompanyID = '" + SF(FacPUB.SysParam.Company) + "' ");
            pluControl.SplitSymbol = ";";
            pluControl.ColumnWidthList = "100;100";
            pluControl.ShowFieldList = "StockCode;StockName";
            pluControl.ShowTitleList = "仓库代码;仓库名称";
            pluControl.IDField = "StockID";
            pluControl.CodeField = "StockCode";
            pluControl.NameField = "StockName";
            pluControl.MoreSelect = false;
            pluControl.ControlSelectType = "0";
            pluControl.IsAppendCaption = false;
            pluControl.FormModuleCode = "WMS_ProjectGuide";
            pluControl.Active();
        }

        /// <summary>
        /// 绑定供应商仓库和本药厂物料仓库
        /// </summary>
        /// <param name="pluControl"></param>
        public static void BindStockALL(PopupLookUpEdit pluControl)
        {
            // UNION ALL with SELECT * needs both views to return the same number of columns with
            // compatible types. It also keeps duplicates, so a stock present in both views is
            // listed twice.
            string sql = @"
SELECT *
FROM   vwWMS_BasStock
WHERE  CompanyID = '{0}' And IsStorer <> 1
UNION ALL
SELECT *
FROM   vwWMS_Stock
WHERE  CompanyID = '{0}'
";
            pluControl.Caption = "";
            // The {0} placeholder appears twice in the query, and the single format argument fills
            // both.
            pluControl.DataSource = FacPUB.Wordbook.ExecutQuery(string.Format(sql, SF(FacPUB.SysParam.Company)));
            pluControl.SplitSymbol = ";";
            pluControl.ColumnWidthList = "100;100";
            pluControl.ShowFieldList = "StockCode;StockName";
            pluControl.ShowTitleList = "仓库代码;仓库名称";
            pluControl.IDField = "StockID";
            pluControl.CodeField = "StockCode";
            pluControl.NameField = "StockName";
            pluControl.MoreSelect = false;
            pluControl.ControlSelectType = "0";
            pluControl.IsAppendCaption = false;
            pluControl.Active();
        }
        /// <summary>
        /// 绑定供应商仓库
        /// </summary>
        /// <param name="pluControl"></param>
        public static void BindBasStock(PopupLookUpEdit pluControl)
        {
            // Same layout as BindStockALL, but only the first of its two views is queried.
            string sql = @" SELECT * FROM vwWMS_BasStock WHERE  CompanyID = '{0}' ";
            pluControl.Caption = "";
            pluControl.DataSource = FacPUB.Wordbook.ExecutQuery(string.Format(sql, SF(FacPUB.SysParam.Company)));
            pluControl.SplitSymbol = ";";
            pluControl.ColumnWidthList = "100;100";
            pluControl.ShowFieldList = "StockCode;StockName";
            pluControl.ShowTitleList = "仓库代码;仓库名称";
            pluControl.IDField = "StockID";
            pluControl.CodeField = "StockCode";
            pluControl.NameField = "StockName";
            pluControl.MoreSelect = false;
            pluControl.ControlSelectType = "0";
            pluControl.IsAppendCaption = false;
            pluControl.Active();
        }

        /// <summary>
        /// 绑定本药厂物料仓库绑定Grid
        /// </summary>
        public static RepositoryItemGridLookUpEdit BindStock4RGLU()
        {
            // The item is a grid-cell editor definition that the caller assigns to grid columns,
            // rather than an editor already placed on a form.
            RepositoryItemGridLookUpEdit store = new RepositoryItemGridLookUpEdit();
            // The default columns are cleared so the dropdown shows only the StockName column
            // added next.
            store.View.Columns.Clear();
            store.View.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "StockName", "StockName", -1, 0, 0, true));
            store.NullText = "";
            // The grid cell stores StockID and displays StockName. NullText "" keeps cells with no
            // value blank.
            store.ValueMember = "StockID";
            store.DisplayMember = "StockName";
            // These three settings remove every filtering UI from the dropdown view.
            store.View.OptionsCustomization.AllowFilter = false;
            store.View.OptionsView.ShowAutoFilterRow = false;
            store.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;


            // Loads the rows of the view for the current company. The grid lookup stores
            // StockID and shows StockName.
            store.DataSource = FacPUB.Wordbook.ExecutQuery("Select * From vwWMS_Stock Where CompanyID = '" + SF(FacPUB.SysParam.Company) + "'");
            return store;

        }

        /// <summary>
        /// 绑定储位
        /// </summary>
        /// <param name="pluControl"></param>
        public static void BindStorer(PopupLookUpEdit pluControl)
        {
            pluControl.Caption = "";
            // Rows are limited by both the company and the warehouse in SysParam.WmsStockID, so
            // only storers of the current warehouse appear. Only the three mapped columns are
            // selected.
            pluControl.DataSource = FacPUB.Wordbook.ExecutQuery("Select StorerID,StorerCode,StorerName From WMS_Bas_Storer Where CompanyID = '" + SF(FacPUB.SysParam.Company) + "' And StockID = '" + SF(FacPUB.SysParam.WmsStockID) + "'");
            pluControl.SplitSymbol = ";";
            pluControl.ColumnWidthList = "100;100";
            pluControl.ShowFieldList = "StorerCode;StorerName";
            pluControl.ShowTitleList = "储位代码;储位名称";
            pluControl.IDField = "StorerID";
            pluControl.CodeField = "StorerCode";
            pluControl.NameField = "StorerName";
            pluControl.MoreSelect = false;
            pluControl.ControlSelectType = "0";
            pluControl.IsAppendCaption = false;
            pluControl.Active();
        }

        /// <summary>
        /// 绑定储位
        /// </summary>
        /// <param name="pluControl"></param>
        public static void BindStorer(PopupLookUpEdit pluControl, DataTable dtStorer, string filter)
        {
            pluControl.Caption = "";
            // The filter is set on the caller's own DefaultView, so it stays on dtStorer after
            // this method returns.
            DataView dv = dtStorer.DefaultView;
            dv.RowFilter = filter;

            // ToTable copies only the rows that pass the filter into a new table, and that copy
            // becomes the editor's source.
            pluControl.DataSource = dv.ToTable();
            // The same filter expression is also handed to the control through DataFilter.
            pluControl.DataFilter = filter;
            pluControl.SplitSymbol = ";";
            pluControl.ColumnWidthList = "100;100";
            pluControl.ShowFieldList = "StorerCode;StorerName";
            pluControl.ShowTitleList = "储位代码;储位名称";
            pluControl.IDField = "StorerID";
            pluControl.CodeField = "StorerCode";
            pluControl.NameField = "StorerName";
            pluControl.MoreSelect = false;
            pluControl.ControlSelectType = "0";
            pluControl.IsAppendCaption = false;
            pluControl.Active();
        }

        /// <summary>
        /// 绑定储位绑定到repositoryItemGridLookUpEdit对象
        /// </summary>
        public static RepositoryItemGridLookUpEdit BindStorer4RIGLUE()
        {
            // Built the same way as BindStock4RGLU, but for storers: the cell stores StorerID and
            // shows StorerCode.
            RepositoryItemGridLookUpEdit store = new RepositoryItemGridLookUpEdit();
            store.View.Columns.Clear();
            store.View.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "StorerCode", "StorerCode", -1, 0, 0, true));
            store.NullText = "";
            store.ValueMember = "StorerID";
            store.DisplayMember = "StorerCode";
            store.View.OptionsCustomization.AllowFilter = false;
            store.View.OptionsView.ShowAutoFilterRow = false;
            store.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;


            // Same company and warehouse query as the first BindStorer overload.
            store.DataSource = FacPUB.Wordbook.ExecutQuery("Select StorerID,StorerCode,StorerName From WMS_Bas_Storer Where CompanyID = '" + SF(FacPUB.SysParam.Company) + "' And StockID = '" + SF(FacPUB.SysParam.WmsStockID) + "'");
            return store;
        }

        /// <summary>
        /// 绑定储位
        /// </summary>
        /// <param name="dtStorer">储位源</param>
        /// <returns></returns>
        public static RepositoryItemGridLookUpEdit BindStorer4RIGLUE(DataTable dtStorer)
        {
            RepositoryItemGridLookUpEdit store = new RepositoryItemGridLookUpEdit();
            store.View.Columns.Clear();
            store.View.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "StorerCode", "StorerCode", -1, 0, 0, true));
            store.NullText = "";
            store.ValueMember = "StorerID";
            store.DisplayMember = "StorerCode";
            store.View.OptionsCustomization.AllowFilter = false;
            store.View.OptionsView.ShowAutoFilterRow = false;
            store.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            // The caller's table is bound as it is, without copying or filtering.
            store.DataSource = dtStorer;

            return store;
        }

        /// <summary>
        /// 绑定储位
        /// </summary>
        /// <param name="dtStorer">储位源</param>
        /// <param name="storerFilter">储位的筛选条件</param>
        /// <returns></returns>
        public static RepositoryItemGridLookUpEdit BindStorer4RIGLUE(DataTable dtStorer, string storerFilter)
        {
            // Working on a copy keeps the RowFilter below off the caller's table, unlike
            // BindStorer(pluControl, dtStorer, filter).
            DataTable dtTemp = dtStorer.Copy();
            dtTemp.DefaultView.RowFilter = storerFilter;
            RepositoryItemGridLookUpEdit store = new RepositoryItemGridLookUpEdit();
            store.View.Columns.Clear();
            store.View.Columns.Add(CommonCls.DevColumn.CreateColumn("text", "储位代码", "StorerCode", -1, 0, 0, true));
            store.NullText = "";
            store.ValueMember = "StorerID";
            store.DisplayMember = "StorerCode";
            store.View.OptionsCustomization.AllowFilter = false;
            store.View.OptionsView.ShowAutoFilterRow = false;
            store.View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            // ToTable keeps only the rows that match storerFilter. An empty filter string keeps
            // every row; for example, "StockID = 'A'" keeps only that warehouse's storers.
            store.DataSource = dtTemp.DefaultView.ToTable();
            
            return store;
        }

        /// <summary>
        /// 绑定客商
        /// </summary>
        /// <param name="pluControl"></param>
        public static void BindVendCust(PopupLookUpEdit pluControl)
        {
            pluControl.Caption = "";
            // Rows of the current company are combined by OR with rows whose CompanyID is the
            // literal '00000000'.
            pluControl.DataSource = FacPUB.Wordbook.ExecutQuery("Select VendCustID,VendCustCode,VendCustName From Bas_InterCompany Where CompanyID = '" + SF(FacPUB.SysParam.Company) + "' OR CompanyID = '00000000' ");
            pluControl.SplitSymbol = ";";
            pluControl.ColumnWidthList = "100;100";
            pluControl.ShowFieldList = "VendCustCode;VendCustName";
            pluControl.ShowTitleList = "代码;名称";
            pluControl.IDField = "VendCustID";
            pluControl.CodeField = "VendCustCode";
            pluControl.NameField = "VendCustName";
            // Unlike the stock and storer binders, this one also sets the Bind*Field properties to
            // the same three columns.
            pluControl.BindIDField = "VendCustID";
            pluControl.BindCodeField = "VendCustCode";
            pluControl.BindNameField = "VendCustName";

            pluControl.MoreSelect = false;
            pluControl.ControlSelectType = "0";
            pluControl.IsAppendCaption = false;
            pluControl.Active();
        }

        /// <summary>
        /// 绑定储位 同章节基础信息储位的绑定方法一致
        /// </summary>
        /// <param name="pluControl"></param>
        public static void Bind(PopupLookUpEdit pluControl, DataTable dataSource, string IDField, string CodeField, string NameField, bool needBind)
        {
            // The caller supplies the table and its column names. ShowFieldList is built from
            // them, so "StorerCode" and "StorerName" become "StorerCode;StorerName".
            pluControl.Caption = "";
            pluControl.DataSource = dataSource;
            pluControl.SplitSymbol = ";";
            pluControl.ColumnWidthList = "100;100";
            pluControl.ShowFieldList = CodeField + ";" + NameField;
            pluControl.ShowTitleList = "代码;名称";
            pluControl.IDField = IDField;
            pluControl.CodeField = CodeField;
            pluControl.NameField = NameField;
            // When needBind is false, the Bind*Field properties keep whatever values the control
            // already had.
            if (needBind)
            {
                pluControl.BindIDField = IDField;
                pluControl.BindCodeField = CodeField;
                pluControl.BindNameField = NameField;
            }
            pluControl.MoreSelect = false;
            pluControl.ControlSelectType = "0";
            pluControl.IsAppendCaption = false;
            pluControl.Active();
        }

        #region 辅助函数

        /// <summary>
        /// 字符串拼装Plus
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string SPF(string str)
        {
            // Returns a complete quoted SQL literal, or the unquoted keyword null for null input.
            // For example, O'Neil becomes 'O''Neil', and null becomes null so the column receives
            // SQL NULL.
            if (str != null)
            {
                string val = str.Replace("'", "''");
                return "'" + val + "'";
            }
            else
            {
                return "null";
            }
        }

        /// <summary>
        /// 字符串拼装Plus
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string SF(string str)
        {
            // Quotes are doubled but none are added, so the caller writes the surrounding quotes.
            // Null becomes an empty string, so the query gets '' rather than NULL.
            if (str != null)
            {
                string val = str.Replace("'", "''");
                return val;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 校验字符串是否为空，为空返回true
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool isNull(string str)
        {
            // Whitespace-only text also counts as empty; for example, "  " returns true.
            if (string.IsNullOrWhiteSpace(str))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 校验数组是否为空，为空返回true
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        public static bool isNull(string[] arr)
        {
            // Only a null or zero-length array counts as empty. An array holding only null or
            // blank strings does not.
            if (arr == null || arr.Length == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 校验数据表是否为空，为空返回true
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool isNull(DataTable dt)
        {
            // A table that has columns but zero rows counts as empty.
            if (dt == null || dt.Rows.Count <= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 校验数据集是否为空，为空返回true
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool isNull(DataSet ds)
        {
            // Only the first table is examined, so a set whose first table is empty is reported
            // empty even if later tables have rows. The checks run in order and short-circuit, so
            // Tables[0] is read only when at least one table exists.
            if (ds == null || ds.Tables.Count <= 0 || isNull(ds.Tables[0]))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 显示确认结果
        /// </summary>
        /// <param name="msg"></param>
        public static void ShowOK(string msg)
        {
            // ShowOK and ShowError differ only in the first argument passed to
            // ShowAndPlayAsterisk: "9" here and "" in ShowError.
            MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk("9", msg);
        }

        /// <summary>
        /// 显示错误测试
        /// </summary>
        /// <param name="msg"></param>
        public static void ShowError(string msg)
        {
            MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk("", msg);
        }

        /// <summary>
        /// 显示确认取消
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool ShowComfirm(string msg)
        {
            // The single-argument overload is the one that returns the user's choice as a bool.
            return MaterialScan.WMS_ScanParam.ShowAndPlayAsterisk(msg);
        }

        /// <summary>
        /// 打印数据
        /// </summary>
        /// <param name="dt"></param>
        public static string Table2String(DataTable dt)
        {
            // A null or row-less table gives the text "null", not an empty string.
            string result = "";
            if (dt == null || dt.Rows.Count <= 0)
            {
                return "null";
            }
            // Values run on without any separator between rows, and each value is followed by ";
            // ". For example, rows (a, b) and (c, d) give "a; b; c; d; ". DBNull values print as
            // empty text.
            foreach (DataRow dr in dt.Rows)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    result += dr[i].ToString() + "; ";
                }
            }
            return result;
        }

        /// <summary>
        /// 获取最大号
        /// </summary>
        /// <param name="CompanyID">企业ID</param>
        /// <param name="objID">对象ID</param>
        /// <param name="occupyCount">申请号数</param>
        /// <returns></returns>
        public static int GetMaxNum(string CompanyID, string objID, int occupyCount)
        {
            // The batch declares an output variable, runs spCRM_GetMaxNum and then selects the
            // variable, so ExecuteScalar reads the procedure's output. The two IDs are passed
            // quoted through SF, and occupyCount is inserted as an unquoted integer.
            string sql = @"
DECLARE @MaxNum INT;
EXEC spCRM_GetMaxNum '{0}', '{1}', {2}, @MaxNum OUTPUT
SELECT @MaxNum
";
            return FacPUB.Wordbook.ExecuteScalar<int>(string.Format(sql, SF(CompanyID), SF(objID), occupyCount));
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="title">导出文件名</param>
        /// <param name="gv">网格视图</param>
        public static void Export2Excel(string title, GridView gv, string SheetName)
        {
            // With no view or no rows, a message is shown and the method returns before any dialog
            // opens.
            if (gv == null || gv.RowCount == 0)
            {
                CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("NoDataForExport"));
                return;
            }
            string fileName = string.Empty;
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            // The suggested file name is the title followed by a ten-digit stamp (two-digit year,
            // month, day, hour, minute) and ".xlsx".
            dialog.FileName = string.Format("{0}{1:yyMMddHHmm}.xlsx", title, DateTime.Now);
            dialog.Title = FrmWMS_GetRes.GetInfo("MenuExport");
            dialog.Filter = "(*.xlsx)|*.xlsx";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                fileName = dialog.FileName;
            }
            // Cancelling the dialog leaves fileName empty, so nothing is exported and no message
            // appears.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return;
            }
            // TextExportMode.Value writes cell values instead of their formatted display text.
            DevExpress.XtraPrinting.XlsxExportOptions xlsxOption = new DevExpress.XtraPrinting.XlsxExportOptions(DevExpress.XtraPrinting.TextExportMode.Value, false);
            xlsxOption.ExportMode = DevExpress.XtraPrinting.XlsxExportMode.SingleFilePageByPage;
            // Without a sheet name, the export options keep their default sheet name.
            if (!string.IsNullOrWhiteSpace(SheetName))
            {
                xlsxOption.SheetName = SheetName;
            }
            // Turning AutoWidth off stops columns from being shrunk to the page width, so they
            // keep their own widths in the file.
            gv.OptionsPrint.AutoWidth = false;
            gv.ExportToXlsx(fileName, xlsxOption);
            CommonCls.HKMessageBox.Show("导出成功!");
        }

        #endregion
    }

    

    /// <summary>
    /// 资源表，为dll提供各自的资源处理
    /// </summary>
    public static class FrmWMS_GetRes
    {
        /// <summary>
        /// Created once, when the class is first used; every GetInfo call shares this single
        /// instance.
        /// </summary>
        private static FrmWMSResourceInfo objResource = new FrmWMSResourceInfo();

        /// <summary>
        /// 获取信息
        /// </summary>
        /// <param name="infoID">信息ID</param>
        /// <returns></returns>
        public static string GetInfo(string infoID)
        {
            return objResource.GetInfo(infoID);
        }
    }

    /// <summary>
    /// 资源处理类
    /// </summary>
    public class FrmWMSResourceInfo
    {

        /// <summary>
        /// 语言资源的实体
        /// </summary>
        private GetLanguageInfo gli;
        /// <summary>
        /// 构造函数，获取相应模块标识下的资源
        /// </summary>
        public FrmWMSResourceInfo()
        {
            // "Frm_WMS" is the module identifier that selects which resource set this instance
            // reads.
            gli = GetLanguageInfo.CreateInstance("Frm_WMS");
        }
        /// <summary>
        /// 根据信息标识获取相对信息
        /// </summary>
        /// <param name="infoID">信息标识</param>
        /// <returns></returns>
        public string GetInfo(string infoID)
        {
            // Returns whatever GetInfoDesc gives for the ID, with no fallback.
            string strInfo = gli.GetInfoDesc(infoID);
            return strInfo;
        }

    }



    /// <summary>
    /// Preference keys are the Pre member names produced by ToString, so renaming a member changes
    /// the key that is stored and looked up.
    /// </summary>
    public static class UserPre
    {
        /// <summary>
        /// 参数
        /// </summary>
        public enum Pre
        {
            /// <summary>
            /// 是否使用货位码自动建议（复核收货的参数）, 默认否
            /// </summary>
            IsGetWayCodeAuto,

            /// <summary>
            /// 单据完成后直接打印, 默认否
            /// </summary>
            IsSimpleBillNeedPrint,

            /// <summary>
            /// 是否判断出库时的出库类型与扫描物料是否相符, 默认否.复核出库开放
            /// </summary>
            CheckTypeSelectID,

            /// <summary>
            /// 设置到出库类型为 当前选择
            /// </summary>
            OutType,

            /// <summary>
            /// 设置所转入仓库，一般物料收货或验收入库设为默认
            /// </summary>
            IsTransferInStockID,

            /// <summary>
            /// 设置所转出仓库，一般数据出库设为默认
            /// </summary>
            IsTransferOutStockID
        }

        /// <summary>
        /// Backing field for LgcScanPublic. It stays null until the property is first read.
        /// </summary>
        private static FacBillExpand.FacExpandBase objLgcScanPublic;

        /// <summary>
        ///  扫码通用方法
        /// </summary>
        public static FacBillExpand.FacExpandBase LgcScanPublic
        {
            get
            {
                // Created on first access, then reused by every later preference load and save.
                if (objLgcScanPublic == null)
                {
                    objLgcScanPublic = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
                }
                return objLgcScanPublic;
            }
        }

        /// <summary>
        /// Passed as the second argument to both the load and save operations, so they work on
        /// preferences stored under "WMS".
        /// </summary>
        private static string flag = "WMS";
        /// <summary>
        /// 用户偏好设置表
        /// </summary>
        private static DataTable dtUserPreference;

        /// <summary>
        /// 获取用户偏好设置表
        /// </summary>
        /// <returns></returns>
        private static DataTable GetUserPreferenceTable()
        {
            // Arguments are company, flag and user ID, in that order. An empty result returns null
            // instead of an empty table.
            DataSet ds = LgcScanPublic.ExecEspecialOperate2("GetUserPreference", new string[] { FacPUB.SysParam.Company, flag, FacPUB.SysParam.UserID });
            if (IsNull(ds))
            {
                return null;
            }
            return ds.Tables[0];
        }

        /// <summary>
        /// 获取Int
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static int GetInt(Pre key)
        {
            // GetString returns "" for a missing key, and ToInt turns that into 0. For example,
            // "12" gives 12 and "abc" gives 0.
            return ToInt(GetString(key));
        }
        /// <summary>
        /// 获取值T
        /// </summary>
        /// <param name="key">键key</param>
        /// <returns></returns>
        public static string GetString(Pre key)
        {
            string K = key.ToString();
            // The table reloads whenever the cache is null or has no rows, so a user with nothing
            // saved triggers a query on every read.
            if (IsNull(dtUserPreference))
            {
                dtUserPreference = GetUserPreferenceTable();
            }
            if (IsNull(dtUserPreference))
            {
                return "";
            }
            // Inside the filter, K names the table's key column; the enum name fills the quoted
            // value. Enum names contain no quotes, so the expression always parses.
            DataRow[] drs = dtUserPreference.Select(string.Format(" K = '{0}' ", K));
            if (drs != null && drs.Length > 0)
            {
                // If a key occurs more than once, the first matching row wins.
                return drs[0]["V"].ToString();
            }

            return "";
        }

        /// <summary>
        /// 获取值出错时赋值默认
        /// </summary>
        /// <param name="key">键key</param>
        /// <param name="defaultValue">默认值，默认为否</param>
        /// <returns></returns>
        public static bool GetBoolean(Pre key, bool defaultValue = false)
        {
            string K = key.ToString();
            if (IsNull(dtUserPreference))
            {
                dtUserPreference = GetUserPreferenceTable();
            }
            if (IsNull(dtUserPreference))
            {
                return defaultValue;
            }
            DataRow[] drs = dtUserPreference.Select(string.Format(" K = '{0}' ", K));
            if (drs != null && drs.Length > 0)
            {
                // Only the exact text "1" means true. Any other stored value, including "true",
                // returns false rather than defaultValue. The default applies only when the key is
                // missing or no table loads.
                if ("1" == drs[0]["V"].ToString())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// 保存值
        /// </summary>
        /// <param name="key">键key</param>
        /// <param name="value">值value</param>
        /// <returns></returns>
        public static bool SaveValue(Pre key, int value)
        {
            // The int is stored as its decimal text; for example, 5 becomes "5".
            return SaveValue(key, value + "");
        }
        /// <summary>
        /// 保存值
        /// </summary>
        /// <param name="key">键key</param>
        /// <param name="value">值value</param>
        /// <returns></returns>
        public static bool SaveValue(Pre key, bool value)
        {
            if (value)
            {
                // Booleans are stored as "1" or "0", which is the form GetBoolean compares
                // against.
                return SaveValue(key, "1");
            }
            else
            {
                return SaveValue(key, "0");
            }

        }

        /// <summary>
        /// 保存值
        /// </summary>
        /// <param name="key">键key</param>
        /// <param name="value">值value</param>
        /// <returns></returns>
        public static bool SaveValue(Pre key, string value)
        {
            string K = key.ToString();
            // The save operation returns the refreshed preference table, which replaces the cache
            // so later reads see the new value without reloading.
            DataSet ds = LgcScanPublic.ExecEspecialOperate2("SaveUserPreference", new string[] { FacPUB.SysParam.Company, flag, FacPUB.SysParam.UserID, K, value });
            if (IsNull(ds))
            {
                // On an empty result the old cache is kept and false is returned.
                return false;
            }
            dtUserPreference = ds.Tables[0];
            return true;
        }

        /// <summary>
        /// 校验dt是否为空
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool IsNull(DataTable dt)
        {
            // Same rule as FrmWMSPublic.isNull(DataTable): null or zero rows counts as empty.
            if (dt == null || dt.Rows.Count <= 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 校验dt是否为空
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool IsNull(DataSet ds)
        {
            // Only the first table is checked, and the checks short-circuit so Tables[0] is read
            // only when at least one table exists.
            if (ds == null || ds.Tables.Count <= 0 || IsNull(ds.Tables[0]))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 转换为int
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int ToInt(string str)
        {
            try
            {
                // Convert.ToInt32 returns 0 for a null string. Empty, non-numeric or out-of-range
                // text throws and is caught, so "" and "2147483648" both give 0.
                return Convert.ToInt32(str);
            }
            catch
            {
                return 0;
            }
        }
    }

}
