/*
 * Lists the boxes loaded for a car within a confirmation time window and prints them as a batch
 * handover report. The constructors build the controls and then call Init. Init fills three
 * lookups from past load records, sets a default time window around now, rebuilds the grid columns
 * and binds an empty table. Refresh checks the car code and both time bounds, runs a stored
 * procedure, binds the rows it returns and records the driver, car and transport person used for
 * that query. Print groups the bound rows by BatchNo into master rows, links them to a copy of the
 * detail rows, and sends both to PrintBatch for direct printing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using HK.Controls;
using FacPUB;
namespace FrmWMS.MaterialScan
{
    public class FrmWMS_MaterialLoadCardTranPrint : FrmWMS_ScanBase
    {
        /// <summary>
        /// CreateExempleTable fills this with a one-row table of company, stock, personnel and user
        /// ids, plus the empty detail table first bound to the grid.
        /// </summary>
        DataSet dsParam=new DataSet();
        /// <summary>
        /// Built once per form, using the same resource key that InitLanguage uses for the form
        /// title.
        /// </summary>
        FacBillExpand.FacExpandBase objExpandBase=new FacBillExpand.FacExpandBase("WMS_LoadCarTran");
        /// <summary>
        /// driver, carCode and transPers hold the values from the last refresh that bound rows and
        /// are stamped on every printed batch row.
        /// </summary>
        private string driver;
        private string carCode;
        private string transPers;
        #region 初始化
        /// <summary>
        /// FrmWMS_MaterialLoadCardTran 的Default构造函数
        /// </summary>
        public FrmWMS_MaterialLoadCardTranPrint()
        {
            // InitializeComponent has to run before Init, because every step of Init works on
            // controls it creates.
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// FrmWMS_MaterialLoadCardTran的构造函数
        /// </summary>
        /// <param name="_ProjectBillNo">项目工程单号</param>
        /// <param name="_SourceBillNo">来源单号</param>
        /// <param name="_SourceBillTypeID">来源单类型</param>
        public FrmWMS_MaterialLoadCardTranPrint(string _ProjectBillNo, string _SourceBillNo, string _SourceBillTypeID)
        {
            InitializeComponent();
            Init();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Focus is set after the form is shown, so typing starts in the driver lookup.
            lueDriver.Focus();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Init runs after the controls exist; InitLanguage runs last so its resource captions
            // replace the designer's fixed text.
            this.KeyDown += FrmWMS_MaterialLoadCardTran_KeyDown;
            InitLue();
            InitDateTime();
            CreateGrideView();
            CreateExempleTable();
            InitLanguage();
        }
        /// <summary>
        /// 初始化时间
        /// </summary>
        private void InitDateTime()
        {
            // Both dates are set to today and the times to one hour before and one hour after now,
            // so at 14:30 the window is 13:30 to 15:30. Refresh later uses only the time-of-day
            // part of the time editors.
            DateTime time = DateTime.Now;
            dteDateBegin.EditValue = time;
            dteDateEnd.EditValue = time;
            DateTime time1 = time.AddHours(-1);
            teeTimeBegin.EditValue = time1;
            teeTimeEnd.EditValue = time.AddHours(1);
        }
        /// <summary>
        /// 初始化下拉框
        /// </summary>
        private void InitLue()
        {
            // Each of the three queries returns every distinct non-blank value for the current
            // company and stock, ordered by the earliest modification time in its group, newest
            // first. A value first recorded recently is listed above one first recorded long ago,
            // even if the older one was used more recently.
            string sqlDriver = @"
SELECT DISTINCT a.Driver str, min (b.ModifyDTM) AS minTime
  FROM Wms_MaterialLoadCardTranDetail a
       INNER JOIN Wms_MaterialLoadCardTranMaster b
          ON a.LogID = b.LogID AND a.CompanyID = b.CompanyID
 WHERE     a.CompanyID = '{0}'
       AND b.StockID = '{1}'
       AND isnull (a.Driver, '') <> ''
GROUP BY a.Driver
ORDER BY minTime DESC ";
            string sqlCarCode = @"
SELECT DISTINCT a.CarCode str, min (b.ModifyDTM) AS minTime
  FROM Wms_MaterialLoadCardTranDetail a
       INNER JOIN Wms_MaterialLoadCardTranMaster b
          ON a.LogID = b.LogID AND a.CompanyID = b.CompanyID
 WHERE     a.CompanyID = '{0}'
       AND b.StockID = '{1}'
       AND isnull (a.CarCode, '') <> ''
GROUP BY a.CarCode
ORDER BY minTime DESC ";
            string sqlTransPer = @"
SELECT DISTINCT a.TransPers str, min (b.ModifyDTM) AS minTime
  FROM Wms_MaterialLoadCardTranDetail a
       INNER JOIN Wms_MaterialLoadCardTranMaster b
          ON a.LogID = b.LogID AND a.CompanyID = b.CompanyID
 WHERE     a.CompanyID = '{0}'
       AND b.StockID = '{1}'
       AND isnull (a.TransPers, '') <> ''
GROUP BY a.TransPers
ORDER BY minTime DESC ";
            // Quotes are doubled before the values go inside the quoted placeholders, so a value
            // O'Neil becomes O''Neil and the SQL string literal stays closed.
            string SqlStrDriver = string.Format(sqlDriver, SqlEscape(FacPUB.SysParam.Company), SqlEscape(FacPUB.SysParam.WmsStockID));
            string SqlStrCarCode = string.Format(sqlCarCode, SqlEscape(FacPUB.SysParam.Company), SqlEscape(FacPUB.SysParam.WmsStockID));
            string SqlStrTransPer = string.Format(sqlTransPer, SqlEscape(FacPUB.SysParam.Company), SqlEscape(FacPUB.SysParam.WmsStockID));
            // Any failure while loading is swallowed, so the lookups stay empty and the form still
            // opens.
            try
            {
                // "str" is used as both the display member and the value member, so a lookup's
                // Text is the stored name or plate itself.
                CommonCls.FrmPublic.SetLookUpEdit(FacPUB.Wordbook.ExecutQuery(SqlStrDriver), lueDriver, "str", "str");
                CommonCls.FrmPublic.SetLookUpEdit(FacPUB.Wordbook.ExecutQuery(SqlStrCarCode), lueCarCode, "str", "str");
                CommonCls.FrmPublic.SetLookUpEdit(FacPUB.Wordbook.ExecutQuery(SqlStrTransPer), lueTransPers, "str", "str");
            }
            catch
            {

            }
        }
        /// <summary>
        /// 创建grid样式
        /// </summary>
        private void CreateGrideView()
        {


            // The designer's columns are discarded and rebuilt with resource captions. The field
            // names must match the columns the stored procedure returns. ModifyDTM is shown under
            // the LoadCarTime caption, and BatchNo is the key that printing groups by.
            gvDetail.Columns.Clear();
            gvDetail.Columns.Add(CreateColumn(GetInfo("BatchNo"), "BatchNo", 150));
            gvDetail.Columns.Add(CreateColumn(GetInfo("LoadCarTime"), "ModifyDTM", 150));
            gvDetail.Columns.Add(CreateColumn(GetInfo("BoxCode"), "BoxCode", 150));
            gvDetail.Columns.Add(CreateColumn(GetInfo("SourceBillNo"), "SourceBillNo", 150));
            gvDetail.Columns.Add(CreateColumn(GetInfo("SourceBillTypeID"), "BillTypeName", 100));
            gvDetail.Columns.Add(CreateColumn(GetInfo("VendCustName"), "VendCustName", 150));
            gvDetail.Columns.Add(CreateColumn(GetInfo("Qty"), "Qty", 80));
            gvDetail.Columns.Add(CreateColumn(GetInfo("LoadCar_Driver"), "Driver", 100));
            gvDetail.Columns.Add(CreateColumn(GetInfo("LoadCar_CarCode"), "CarCode", 120));
            gvDetail.Columns.Add(CreateColumn(GetInfo("LoadCar_TransPers"), "TransPers", 100));
            gvDetail.Columns.Add(CreateColumn(GetInfo("WaveBillNo"), "WaveBillNo", 120));
            // The footer, turned on in the designer, shows a row count under BoxCode and a sum
            // under Qty. The count includes repeated box codes, unlike BoxCount on the printed
            // report.
            gvDetail.Columns["BoxCode"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            // The resource text is itself a format string: a {0} in it is replaced by the
            // placeholder {0:n0}, which the grid then fills with the count.
            gvDetail.Columns["BoxCode"].SummaryItem.DisplayFormat = string.Format(GetInfo("RecordCount"), "{0:n0}");
            gvDetail.Columns["Qty"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // The casts below assume CreateColumn gives Qty a RepositoryItemTextEdit and would
            // throw InvalidCastException otherwise. The "########0" numeric mask, used as the
            // display format, shows whole numbers only.
            gvDetail.Columns["Qty"].SummaryItem.DisplayFormat = "{0:n0}";
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)gvDetail.Columns["Qty"].ColumnEdit).Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)gvDetail.Columns["Qty"].ColumnEdit).Mask.EditMask = "########0";
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)gvDetail.Columns["Qty"].ColumnEdit).Mask.UseMaskAsDisplayFormat = true;

            SetDefaultGridViewOption(gvDetail);
        }

        /// <summary>
        /// Binds an empty table so the grid has a schema before the first refresh. The table has no
        /// rows, so printing returns at once until a refresh binds data.
        /// </summary>
        private void CreateExempleTable()
        {
            #region 表格例子
            DataTable dtDetail = new DataTable();
            dtDetail.Columns.Add("BoxID");
            dtDetail.Columns.Add("BoxCode");
            dtDetail.Columns.Add("WaveBillNo");
            dtDetail.Columns.Add("SourceBillNo");
            dtDetail.Columns.Add("SourceBillTypeID");
            dtDetail.Columns.Add("BillTypeName");
            dtDetail.Columns.Add("VendCustName");
            dtDetail.Columns.Add("Qty");
            dtDetail.Columns.Add("Driver");
            dtDetail.Columns.Add("CarCode");
            dtDetail.Columns.Add("TransPers");
            grdDetail.DataSource = dtDetail;
            #endregion


            #region 表格例子
            // A single parameter row that holds the session's company, stock, personnel and user
            // ids.
            DataTable dtParam = new DataTable();
            dtParam.Columns.Add("CompanyID");
            dtParam.Columns.Add("StockID");
            dtParam.Columns.Add("PersonnelID");
            dtParam.Columns.Add("Operator");
            DataRow rowParam = dtParam.NewRow();
            rowParam["CompanyID"] = SysParam.Company;
            rowParam["StockID"] = SysParam.WmsStockID;
            rowParam["PersonnelID"] = SysParam.PersonnelID;
            rowParam["Operator"] = SysParam.UserID;
            dtParam.Rows.Add(rowParam);
            dsParam.Tables.Add(dtParam);
            // This is the same table instance the grid shows now. Refresh binds a new table, so
            // from then on dsParam keeps this original empty one.
            dsParam.Tables.Add(grdDetail.DataSource as DataTable);
            #endregion

        }

        #endregion
        /// <summary>
        /// 初始化语言
        /// </summary>
        protected override void InitLanguage()
        {
            // The F-key hints are added to the resource text by hand, so they stay the same in
            // every language.
            this.Text = FrmWMS_GetRes.GetInfo("WMS_LoadCarTran");
            lblCaption.Text = GetInfo("WMS_LoadCarTran");
            lblDriver.Text = GetInfo("LoadCar_Driver");// "司机";
            lblCarCode.Text = GetInfo("LoadCar_CarCode");// "车牌号";
            lblTransPers.Text = GetInfo("LoadCar_TransPers");// "送货人";
            lblDateBegin.Text = GetInfo("GTBegDate");
            lblDateEnd.Text = GetInfo("GTEndTime");
            btnSubmit.Text = GetInfo("PrintLabel4") + "(F12)";//打印
            btnESC.Text = GetInfo("btnExit") + "(ESC)";
        }
        /// <summary>
        /// 司机名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDriver_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter (char 13) moves to the car code. The three KeyPress handlers chain
            // driver, car code, transport person, then the begin date.
            if (e.KeyChar == 13)
            {
                lueCarCode.Focus();
            }

        }
        /// <summary>
        /// 车牌号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCarCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                lueTransPers.Focus();
            }
        }
        /// <summary>
        /// 送货人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTransPers_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                dteDateBegin.Focus();
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Focus moves to the button before the editors are read.
            this.btnRefresh.Focus();
            // The car code is the only required filter, and text that is only whitespace counts as
            // empty. A blank driver or transport person is still sent as a quoted string, because
            // SqlParamFomat gives SQL null only for a null string.
            if (isNull(lueCarCode.Text))
            {
                ShowMsgError(GetInfo("LoadCar_CarCode") + HKMsgInfo.GetResString(HKTipInfo.MsgEmptyType));
                return;
            }
            // Each bound needs both its date editor and its time editor, since the two are joined
            // into one timestamp below.
            if (dteDateBegin.EditValue == null || teeTimeBegin.EditValue == null)
            {
                ShowMsgError(lblDateBegin.Text + HKMsgInfo.GetResString(HKTipInfo.MsgEmptyType));
                return;
            }
            if (dteDateEnd.EditValue == null || teeTimeEnd.EditValue == null)
            {
                ShowMsgError(lblDateEnd.Text + HKMsgInfo.GetResString(HKTipInfo.MsgEmptyType));
                return;
            }

            // The statement is built as text, and every argument is inserted as a literal that is
            // already quoted and escaped.
            string sql = @"Exec spWMS_LoadCarTranPrintGet @CompanyID={0}, @StockID={1}, @Driver={2}, @CarCode={3}, @TransPer={4}, @TimeBegin={5}, @TimeEnd ={6}, @FormLang ={7}";
            DateTime time = (DateTime)dteDateBegin.EditValue;
            DateTime time1 = (DateTime)teeTimeBegin.EditValue;
            // ToShortDateString and ToLongTimeString use the current culture, so the format of the
            // text sent to the procedure depends on the machine's regional settings.
            string timestr = time.ToShortDateString() + " " + time1.ToLongTimeString();
            DateTime time2 = (DateTime)dteDateEnd.EditValue;
            DateTime time3 = (DateTime)teeTimeEnd.EditValue;
            string timestr1 = time2.ToShortDateString() + " " + time3.ToLongTimeString();

            // This compares date plus time of day. Begin 15:00 with end 14:00 on the same date
            // returns without a message and leaves the grid and the captured values unchanged.
            if (time.Date + time1.TimeOfDay > time2.Date + time3.TimeOfDay)
            {
                return;
            }
            // The language value goes through SqlEscape and gets its quotes added by hand, because
            // SqlEscape takes an object and does not add quotes.
            string sqlStr = string.Format(sql, SqlParamFomat(FacPUB.SysParam.Company),
                SqlParamFomat(FacPUB.SysParam.WmsStockID),
                SqlParamFomat(lueDriver.Text),
                SqlParamFomat(lueCarCode.Text),
                SqlParamFomat(lueTransPers.Text),
                SqlParamFomat(timestr),
                SqlParamFomat(timestr1),
               "'" + SqlEscape(FacPUB.SysParam.SystemLanguage) + "'");
            // Only a null result is treated as a failure; an empty table is bound like any other.
            var dt = FacPUB.Wordbook.ExecutQuery(sqlStr);
            if (dt == null)
            {
                ShowMsgError(GetInfo("TheOperationFailure"));
            }
            else
            {
                // BestFitColumns resizes the columns to fit the new rows.
                grdDetail.DataSource = dt;
                gvDetail.BestFitColumns();
                // These values are captured with the rows they were queried with, and printing
                // uses them rather than what the boxes show later. An inverted window or a failed
                // query keeps the previous rows and so the previous values too.
                driver = lueDriver.Text;
                carCode = lueCarCode.Text;
                transPers = lueTransPers.Text;
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Works on whatever table the grid shows at the moment, so rows emptied by Alt+C lead
            // to the early return below.
            var dt = grdDetail.DataSource as DataTable;
            if (dt == null || dt.Rows.Count <= 0)
            {
                return;
            }
            // Field<string> needs a string column named BatchNo in the bound table. GroupBy keeps
            // groups in the order their first rows appear.
            var batchs = from r in dt.AsEnumerable() group r by r.Field<string>("BatchNo");
            DataTable dtRpt = new DataTable();
            dtRpt.Columns.Add("BatchNo");
            dtRpt.Columns.Add("driver");
            dtRpt.Columns.Add("carCode");
            dtRpt.Columns.Add("transPers");
            dtRpt.Columns.Add("BoxCount");
            // One master row is made for each distinct batch, so the master BatchNo values are
            // unique, as the relation built below requires.
            foreach (var g in batchs)
            {
                DataRow newRow = dtRpt.NewRow();
                newRow["BatchNo"] = g.Key;
                // These come from the fields captured at the last successful refresh, not from the
                // text the editors show now.
                newRow["driver"] = driver;
                newRow["carCode"] = carCode;
                newRow["transPers"] = transPers;
                // BoxCount is the number of distinct box codes in the batch. Rows for boxes X, X
                // and Y give 2, while the grid footer counts 3.
                var drs = from r in dt.Select("BatchNo ='" + g.Key + "'") group r by r.Field<string>("BoxCode");
                newRow["BoxCount"] = drs.Count();
                dtRpt.Rows.Add(newRow);
            }

            // Working on copies lets the tables be added to the print DataSet and renamed without
            // changing the table the grid is bound to.
            DataTable dtChild1 = dtRpt.Copy();
            DataTable dtChild2 = dt.Copy();
            DataSet dsPrint = new DataSet();
            dsPrint.Tables.Add(dtChild1);
            dsPrint.Tables.Add(dtChild2);
            dtChild1.TableName = "master";
            dtChild2.TableName = "detail";
            // The relation adds a unique constraint on master BatchNo and a foreign key on detail
            // BatchNo. Both hold, because every master row comes from the detail rows themselves.
            dsPrint.Relations.Add("detail2", dsPrint.Tables["master"].Columns["BatchNo"], dsPrint.Tables["detail"].Columns["BatchNo"]);

            string fileName = "";
            // Type 1 selects the direct-print branch. The empty file name means no template path
            // is passed.
            PrintBatch(1, fileName, dsPrint, "");
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnESC_Click(object sender, EventArgs e)
        {
            this.BtnExit_Click(sender, e);
        }
        /// <summary>
        /// 处理快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmWMS_MaterialLoadCardTran_KeyDown(object sender, KeyEventArgs e)
        {
            // The base Form_KeyDown handles the key first, and then this switch maps the function
            // keys.
            Form_KeyDown(sender, e);
            switch (e.KeyCode)
            {
                case Keys.F1:
                    this.lueDriver.Focus();
                    this.lueDriver.SelectAll();
                    break;
                case Keys.F2:
                    this.lueCarCode.Focus();
                    this.lueCarCode.SelectAll();
                    break;
                case Keys.F3:
                    this.lueTransPers.Focus();
                    this.lueTransPers.SelectAll();
                    break;
                case Keys.F4:
                    break;
                case Keys.F5:
                    // The click handlers never read sender or e, so passing null is harmless.
                    btnRefresh_Click(null, null);
                    break;
                case Keys.F6:
                    dteDateBegin.Focus();
                    break;
                case Keys.F7:
                    dteDateEnd.Focus();
                    break;
                case Keys.F8:
                    break;
                case Keys.F9:
                    break;
                case Keys.F10:
                    break;
                case Keys.F11:
                    break;
                case Keys.F12:
                    // F12 prints only while the print button is enabled and visible.
                    if (this.btnSubmit.Enabled && this.btnSubmit.Visible)
                    {
                        btnSubmit_Click(null, null);
                    }
                    break;
                case Keys.Escape:
                    btnESC_Click(null, null);
                    break;
            }
            // Alt+C empties the bound table in place and clears the three lookups' text. The
            // driver, carCode and transPers fields keep their values until the next successful
            // refresh.
            if (e.Alt && e.KeyCode == Keys.C)
            {
                var dt = grdDetail.DataSource as DataTable;
                dt.Clear();
                lueDriver.Text = "";
                lueCarCode.Text = "";
                lueTransPers.Text = "";
                lueDriver.Focus();
            }
        }

        #region 报表
        /// <summary>
        /// Type 2 shows a modal preview and type 1 builds frmPrintPreview with isAffiliation set to
        /// true. Any other value opens the report designer, using the template at filename if that
        /// file exists.
        /// </summary>
        private void PrintBatch(int type, string filename, DataSet dataSource, string _PrintName = "")
        {
            var dialog = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitlePrintLoad"));
            try
            {

                if (type == 2)
                {
                    //打印预览
                    var frmPrint = new frmPrintPreview(dataSource, filename);
                    // The wait dialog is closed before any modal form opens, so it does not stay
                    // on screen over it.
                    dialog.Close(); dialog = null;
                    frmPrint.ShowDialog();
                }
                else if (type == 1)
                {
                    //直接打印
                    bool isAffiliation = true;
                    var frmPrint = new frmPrintPreview(dataSource, filename, isAffiliation, _PrintName);
                    // In this branch the preview form is created but never shown here; all of its
                    // work happens in its constructor.
                    dialog.Close(); dialog = null;
                }
                else
                {
                    //设计打印
                    DevExpress.XtraReports.UI.XtraReport rpt = null;
                    // If the file exists, the report is built from that template; otherwise
                    // PrintTemplate builds a default report from the dataset.
                    if (System.IO.File.Exists(filename))
                    {
                        rpt = HK.Controls.PrintTemplate.GenerateReport(dataSource, filename);
                    }
                    else
                    {
                        rpt = HK.Controls.PrintTemplate.GenerateReport(dataSource);
                    }
                    var frmPrint = new frmCustomDesignForm(null, false);
                    frmPrint.OpenReport(rpt);
                    frmPrint.FileName = filename;
                    frmPrint.WindowState = FormWindowState.Maximized;
                    dialog.Close(); dialog = null;
                    if (frmPrint.ShowDialog() == DialogResult.OK)
                    {
                    }
                }
            }
            finally
            {
            }
        }

        #endregion
        #region 静态方法

        /// <summary>
        /// A null string becomes the unquoted SQL keyword null. Any other string has its quotes
        /// doubled and is wrapped in quotes, so A'B becomes 'A''B'.
        /// </summary>
        private string SqlParamFomat(string str)
        {
            if (str != null)
            {
                string s1 = str.Replace("'", "''");
                return "'" + s1 + "'";
            }
            else
            {

                return "null";
            }
        }

        /// <summary>
        /// Convert.ToString returns an empty string for null. The result is escaped but not
        /// wrapped, so callers must add the quotes themselves.
        /// </summary>
        private static string SqlEscape(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        ///Convert转Int
        /// </summary>
        /// <param name="var"></param>
        /// <returns></returns>
        public static int Convert2Int(object var)
        {

            // Any failed conversion returns 0. The string "12.6" throws FormatException and gives
            // 0, while the double 12.6 rounds to 13.
            try
            {
                return Convert.ToInt32(var);
            }
            catch (Exception)
            {

                return 0;
            }
        }
        /// <summary>
        /// 判断是否为Null
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool isNull(string str)
        {
            // Empty strings and whitespace-only strings both count as null.
            if (string.IsNullOrWhiteSpace(str))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断是否为Null
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static bool isNull(DataTable dt)
        {
            // A table with no rows counts the same as a null table.
            if (dt == null || dt.Rows.Count <= 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 判断是否为Null
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static bool isNull(DataSet ds)
        {
            // Only the first table is checked; a DataSet whose first table is empty counts as null
            // even if a later table has rows.
            if (ds == null || ds.Tables == null || ds.Tables.Count <= 0 || isNull(ds.Tables[0]))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 发出提示
        /// </summary>
        public bool ShowMsgOkCancel(string msg)
        {
            return WMS_ScanParam.ShowAndPlayAsterisk(msg);
        }

        /// <summary>
        ///  发出警告性提示
        /// </summary>
        public static void ShowMsgError(string msg)
        {
            WMS_ScanParam.ShowAndPlayAsterisk("", msg);
        }
        /// <summary>
        /// 获取语言
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        private string GetInfo(string res)
        {
            // Every caption and message on this form is looked up here by resource key.
            return FrmWMS_GetRes.GetInfo(res);
        }

        /// <summary>
        /// 建立表格栏
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public GridColumn CreateColumn(string fieldName, int width)
        {
            // This overload uses the field name as the caption as well.
            return DevColumn.CreateColumn("text", fieldName, fieldName, width, 0, true);
        }
        /// <summary>
        /// 建立表格栏
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public GridColumn CreateColumn(string captian, string fieldName, int width)
        {
            return DevColumn.CreateColumn("text", captian, fieldName, width, 0, true);
        }
        #endregion

        #region 设计器代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Init replaces the grid columns and the date and time values set here: CreateGrideView
        /// rebuilds the columns and InitDateTime resets the values.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDateBegin = new DevExpress.XtraEditors.LabelControl();
            this.teeTimeEnd = new DevExpress.XtraEditors.TimeEdit();
            this.teeTimeBegin = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblDateEnd = new DevExpress.XtraEditors.LabelControl();
            this.dteDateEnd = new DevExpress.XtraEditors.DateEdit();
            this.dteDateBegin = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.lueTransPers = new DevExpress.XtraEditors.LookUpEdit();
            this.lueCarCode = new DevExpress.XtraEditors.LookUpEdit();
            this.lueDriver = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lblCarCode = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblDriver = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblTransPers = new DevExpress.XtraEditors.LabelControl();
            this.grdDetail = new DevExpress.XtraGrid.GridControl();
            this.gvDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.BoxCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcDriver = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcCarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcTransPers = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcSourceBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcVendCustName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcWaveBillNo2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.BoxID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gvcWaveBillNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.btnESC = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlMaster.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teeTimeEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teeTimeBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateBegin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTransPers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDriver.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(917, 46);
            // 
            // lblCaption
            // 
            this.lblCaption.Appearance.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Appearance.Options.UseFont = true;
            this.lblCaption.Location = new System.Drawing.Point(12, 10);
            this.lblCaption.Size = new System.Drawing.Size(147, 28);
            this.lblCaption.Text = "装货交接单打印";
            // 
            // pnlMaster
            // 
            this.pnlMaster.Controls.Add(this.grdDetail);
            this.pnlMaster.Controls.Add(this.panel1);
            this.pnlMaster.Location = new System.Drawing.Point(0, 46);
            this.pnlMaster.Size = new System.Drawing.Size(917, 387);
            // 
            // pnlStatus
            // 
            this.pnlStatus.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            this.pnlStatus.Appearance.Options.UseBackColor = true;
            this.pnlStatus.Location = new System.Drawing.Point(0, 486);
            this.pnlStatus.Size = new System.Drawing.Size(917, 23);
            // 
            // lblStatus
            // 
            this.lblStatus.Size = new System.Drawing.Size(66, 17);
            this.lblStatus.Text = " | Alt + C :";
            // 
            // BtnOK
            // 
            this.BtnOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOK.Appearance.Options.UseFont = true;
            this.BtnOK.Location = new System.Drawing.Point(7822, 12);
            this.BtnOK.Size = new System.Drawing.Size(132, 30);
            this.BtnOK.Text = "装车确认(F12)";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnESC);
            this.pnlBottom.Controls.Add(this.btnSubmit);
            this.pnlBottom.Location = new System.Drawing.Point(0, 433);
            this.pnlBottom.Size = new System.Drawing.Size(917, 53);
            this.pnlBottom.Controls.SetChildIndex(this.BtnOK, 0);
            this.pnlBottom.Controls.SetChildIndex(this.BtnExit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnSubmit, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnESC, 0);
            // 
            // BtnExit
            // 
            this.BtnExit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnExit.Appearance.Options.UseFont = true;
            this.BtnExit.Location = new System.Drawing.Point(8017, 12);
            this.BtnExit.Size = new System.Drawing.Size(100, 30);
            this.BtnExit.Text = "(Esc)";
            // 
            // lblMessageBox
            // 
            this.lblMessageBox.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageBox.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMessageBox.Appearance.Options.UseFont = true;
            this.lblMessageBox.Appearance.Options.UseForeColor = true;
            this.lblMessageBox.Location = new System.Drawing.Point(74, 7);
            this.lblMessageBox.Size = new System.Drawing.Size(0, 25);
            this.lblMessageBox.Text = "";
            // 
            // BtnSelPersGroup
            // 
            this.BtnSelPersGroup.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSelPersGroup.Appearance.Options.UseFont = true;
            this.BtnSelPersGroup.Location = new System.Drawing.Point(13112, 100);
            this.BtnSelPersGroup.Size = new System.Drawing.Size(83, 30);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.lueTransPers);
            this.panel1.Controls.Add(this.lueCarCode);
            this.panel1.Controls.Add(this.lueDriver);
            this.panel1.Controls.Add(this.labelControl7);
            this.panel1.Controls.Add(this.lblCarCode);
            this.panel1.Controls.Add(this.labelControl5);
            this.panel1.Controls.Add(this.lblDriver);
            this.panel1.Controls.Add(this.labelControl4);
            this.panel1.Controls.Add(this.lblTransPers);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(917, 126);
            this.panel1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblDateBegin);
            this.groupBox1.Controls.Add(this.teeTimeEnd);
            this.groupBox1.Controls.Add(this.teeTimeBegin);
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Controls.Add(this.lblDateEnd);
            this.groupBox1.Controls.Add(this.dteDateEnd);
            this.groupBox1.Controls.Add(this.dteDateBegin);
            this.groupBox1.Controls.Add(this.labelControl3);
            this.groupBox1.Location = new System.Drawing.Point(367, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 114);
            this.groupBox1.TabIndex = 59;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "装车确认时间";
            // 
            // lblDateBegin
            // 
            this.lblDateBegin.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDateBegin.Appearance.Options.UseFont = true;
            this.lblDateBegin.Location = new System.Drawing.Point(12, 26);
            this.lblDateBegin.Name = "lblDateBegin";
            this.lblDateBegin.Size = new System.Drawing.Size(76, 25);
            this.lblDateBegin.TabIndex = 46;
            this.lblDateBegin.Text = "开始时间";
            // 
            // teeTimeEnd
            // 
            this.teeTimeEnd.EditValue = new System.DateTime(2014, 3, 21, 0, 0, 0, 0);
            this.teeTimeEnd.Location = new System.Drawing.Point(270, 67);
            this.teeTimeEnd.Name = "teeTimeEnd";
            this.teeTimeEnd.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.teeTimeEnd.Properties.Appearance.Options.UseFont = true;
            this.teeTimeEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teeTimeEnd.Size = new System.Drawing.Size(115, 32);
            this.teeTimeEnd.TabIndex = 8;
            // 
            // teeTimeBegin
            // 
            this.teeTimeBegin.EditValue = new System.DateTime(2014, 3, 21, 0, 0, 0, 0);
            this.teeTimeBegin.Location = new System.Drawing.Point(270, 23);
            this.teeTimeBegin.Name = "teeTimeBegin";
            this.teeTimeBegin.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.teeTimeBegin.Properties.Appearance.Options.UseFont = true;
            this.teeTimeBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teeTimeBegin.Size = new System.Drawing.Size(115, 32);
            this.teeTimeBegin.TabIndex = 6;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(100, 26);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(33, 25);
            this.labelControl2.TabIndex = 48;
            this.labelControl2.Text = "(F6)";
            // 
            // lblDateEnd
            // 
            this.lblDateEnd.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDateEnd.Appearance.Options.UseFont = true;
            this.lblDateEnd.Location = new System.Drawing.Point(12, 70);
            this.lblDateEnd.Name = "lblDateEnd";
            this.lblDateEnd.Size = new System.Drawing.Size(76, 25);
            this.lblDateEnd.TabIndex = 46;
            this.lblDateEnd.Text = "结束时间";
            // 
            // dteDateEnd
            // 
            this.dteDateEnd.EditValue = new System.DateTime(2014, 3, 21, 0, 0, 0, 0);
            this.dteDateEnd.Location = new System.Drawing.Point(140, 67);
            this.dteDateEnd.Name = "dteDateEnd";
            this.dteDateEnd.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.dteDateEnd.Properties.Appearance.Options.UseFont = true;
            this.dteDateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDateEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDateEnd.Size = new System.Drawing.Size(130, 32);
            this.dteDateEnd.TabIndex = 7;
            // 
            // dteDateBegin
            // 
            this.dteDateBegin.EditValue = new System.DateTime(2014, 3, 21, 16, 17, 52, 595);
            this.dteDateBegin.Location = new System.Drawing.Point(140, 23);
            this.dteDateBegin.Name = "dteDateBegin";
            this.dteDateBegin.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.dteDateBegin.Properties.Appearance.Options.UseFont = true;
            this.dteDateBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteDateBegin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteDateBegin.Size = new System.Drawing.Size(130, 32);
            this.dteDateBegin.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(100, 70);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(33, 25);
            this.labelControl3.TabIndex = 48;
            this.labelControl3.Text = "(F7)";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefresh.Appearance.Options.UseFont = true;
            this.btnRefresh.Location = new System.Drawing.Point(784, 52);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(121, 30);
            this.btnRefresh.TabIndex = 10;
            this.btnRefresh.Text = "刷新(F5)";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lueTransPers
            // 
            this.lueTransPers.EditValue = " ";
            this.lueTransPers.Location = new System.Drawing.Point(120, 85);
            this.lueTransPers.Name = "lueTransPers";
            this.lueTransPers.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lueTransPers.Properties.Appearance.Options.UseFont = true;
            this.lueTransPers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTransPers.Properties.NullText = "";
            this.lueTransPers.Properties.ShowHeader = false;
            this.lueTransPers.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lueTransPers.Size = new System.Drawing.Size(225, 32);
            this.lueTransPers.TabIndex = 3;
            // 
            // lueCarCode
            // 
            this.lueCarCode.EditValue = " ";
            this.lueCarCode.Location = new System.Drawing.Point(120, 48);
            this.lueCarCode.Name = "lueCarCode";
            this.lueCarCode.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lueCarCode.Properties.Appearance.Options.UseFont = true;
            this.lueCarCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueCarCode.Properties.NullText = "";
            this.lueCarCode.Properties.ShowHeader = false;
            this.lueCarCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lueCarCode.Size = new System.Drawing.Size(225, 32);
            this.lueCarCode.TabIndex = 2;
            // 
            // lueDriver
            // 
            this.lueDriver.EditValue = "";
            this.lueDriver.Location = new System.Drawing.Point(120, 11);
            this.lueDriver.Name = "lueDriver";
            this.lueDriver.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.lueDriver.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lueDriver.Properties.Appearance.Options.UseFont = true;
            this.lueDriver.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDriver.Properties.NullText = "";
            this.lueDriver.Properties.ShowHeader = false;
            this.lueDriver.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.lueDriver.Size = new System.Drawing.Size(225, 32);
            this.lueDriver.TabIndex = 1;
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Location = new System.Drawing.Point(79, 52);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(33, 25);
            this.labelControl7.TabIndex = 54;
            this.labelControl7.Text = "(F2)";
            // 
            // lblCarCode
            // 
            this.lblCarCode.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCarCode.Appearance.Options.UseFont = true;
            this.lblCarCode.Location = new System.Drawing.Point(15, 52);
            this.lblCarCode.Name = "lblCarCode";
            this.lblCarCode.Size = new System.Drawing.Size(57, 25);
            this.lblCarCode.TabIndex = 52;
            this.lblCarCode.Text = "车牌号";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(79, 15);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(33, 25);
            this.labelControl5.TabIndex = 51;
            this.labelControl5.Text = "(F1)";
            // 
            // lblDriver
            // 
            this.lblDriver.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDriver.Appearance.Options.UseFont = true;
            this.lblDriver.Location = new System.Drawing.Point(15, 15);
            this.lblDriver.Name = "lblDriver";
            this.lblDriver.Size = new System.Drawing.Size(38, 25);
            this.lblDriver.TabIndex = 49;
            this.lblDriver.Text = "司机";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(79, 89);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 25);
            this.labelControl4.TabIndex = 45;
            this.labelControl4.Text = "(F3)";
            // 
            // lblTransPers
            // 
            this.lblTransPers.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTransPers.Appearance.Options.UseFont = true;
            this.lblTransPers.Location = new System.Drawing.Point(15, 89);
            this.lblTransPers.Name = "lblTransPers";
            this.lblTransPers.Size = new System.Drawing.Size(57, 25);
            this.lblTransPers.TabIndex = 43;
            this.lblTransPers.Text = "送货人";
            // 
            // grdDetail
            // 
            this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDetail.Location = new System.Drawing.Point(0, 126);
            this.grdDetail.MainView = this.gvDetail;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Size = new System.Drawing.Size(917, 261);
            this.grdDetail.TabIndex = 31;
            this.grdDetail.TabStop = false;
            this.grdDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDetail});
            // 
            // gvDetail
            // 
            this.gvDetail.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvDetail.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvDetail.Appearance.Row.Options.UseFont = true;
            this.gvDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.BoxCode,
            this.gvcDriver,
            this.gvcCarCode,
            this.gvcTransPers,
            this.gvcQty,
            this.gvcSourceBillNo,
            this.gvcVendCustName,
            this.gvcWaveBillNo2,
            this.BoxID});
            this.gvDetail.GridControl = this.grdDetail;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvDetail.OptionsFilter.AllowFilterEditor = false;
            this.gvDetail.OptionsFilter.AllowMRUFilterList = false;
            this.gvDetail.OptionsView.ColumnAutoWidth = false;
            this.gvDetail.OptionsView.ShowFooter = true;
            this.gvDetail.OptionsView.ShowGroupPanel = false;
            // 
            // BoxCode
            // 
            this.BoxCode.Caption = "箱号";
            this.BoxCode.FieldName = "BoxCode";
            this.BoxCode.Name = "BoxCode";
            this.BoxCode.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.BoxCode.Visible = true;
            this.BoxCode.VisibleIndex = 0;
            this.BoxCode.Width = 111;
            // 
            // gvcDriver
            // 
            this.gvcDriver.Caption = "司机";
            this.gvcDriver.FieldName = "Driver";
            this.gvcDriver.Name = "gvcDriver";
            this.gvcDriver.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gvcDriver.Visible = true;
            this.gvcDriver.VisibleIndex = 4;
            // 
            // gvcCarCode
            // 
            this.gvcCarCode.Caption = "车牌号";
            this.gvcCarCode.FieldName = "CarCode";
            this.gvcCarCode.Name = "gvcCarCode";
            this.gvcCarCode.Visible = true;
            this.gvcCarCode.VisibleIndex = 5;
            this.gvcCarCode.Width = 99;
            // 
            // gvcTransPers
            // 
            this.gvcTransPers.Caption = "送货人";
            this.gvcTransPers.FieldName = "TransPers";
            this.gvcTransPers.Name = "gvcTransPers";
            this.gvcTransPers.Visible = true;
            this.gvcTransPers.VisibleIndex = 6;
            this.gvcTransPers.Width = 76;
            // 
            // gvcQty
            // 
            this.gvcQty.Caption = "货品数量";
            this.gvcQty.DisplayFormat.FormatString = "{0:n1}";
            this.gvcQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gvcQty.FieldName = "Qty";
            this.gvcQty.Name = "gvcQty";
            this.gvcQty.SummaryItem.DisplayFormat = "{0:n0}";
            this.gvcQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gvcQty.Visible = true;
            this.gvcQty.VisibleIndex = 3;
            this.gvcQty.Width = 93;
            // 
            // gvcSourceBillNo
            // 
            this.gvcSourceBillNo.Caption = "来源单号";
            this.gvcSourceBillNo.FieldName = "SourceBillNo";
            this.gvcSourceBillNo.Name = "gvcSourceBillNo";
            this.gvcSourceBillNo.Visible = true;
            this.gvcSourceBillNo.VisibleIndex = 1;
            this.gvcSourceBillNo.Width = 108;
            // 
            // gvcVendCustName
            // 
            this.gvcVendCustName.Caption = "往来单位";
            this.gvcVendCustName.FieldName = "VendCustName";
            this.gvcVendCustName.Name = "gvcVendCustName";
            this.gvcVendCustName.Visible = true;
            this.gvcVendCustName.VisibleIndex = 2;
            this.gvcVendCustName.Width = 102;
            // 
            // gvcWaveBillNo2
            // 
            this.gvcWaveBillNo2.Caption = "波次号";
            this.gvcWaveBillNo2.FieldName = "WaveBillNo";
            this.gvcWaveBillNo2.Name = "gvcWaveBillNo2";
            this.gvcWaveBillNo2.Visible = true;
            this.gvcWaveBillNo2.VisibleIndex = 7;
            this.gvcWaveBillNo2.Width = 99;
            // 
            // BoxID
            // 
            this.BoxID.Caption = "BoxID";
            this.BoxID.FieldName = "BoxID";
            this.BoxID.Name = "BoxID";
            // 
            // gvcWaveBillNo
            // 
            this.gvcWaveBillNo.Caption = "波次号";
            this.gvcWaveBillNo.FieldName = "WaveBillNo";
            this.gvcWaveBillNo.Name = "gvcWaveBillNo";
            this.gvcWaveBillNo.Visible = true;
            this.gvcWaveBillNo.VisibleIndex = 1;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.Appearance.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubmit.Appearance.Options.UseFont = true;
            this.btnSubmit.Location = new System.Drawing.Point(554, 11);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(141, 30);
            this.btnSubmit.TabIndex = 20;
            this.btnSubmit.Text = "打印(F12)";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnESC
            // 
            this.btnESC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnESC.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnESC.Appearance.Options.UseFont = true;
            this.btnESC.Location = new System.Drawing.Point(754, 11);
            this.btnESC.Name = "btnESC";
            this.btnESC.Size = new System.Drawing.Size(103, 31);
            this.btnESC.TabIndex = 30;
            this.btnESC.Text = "退出(ESC)";
            this.btnESC.Click += new System.EventHandler(this.btnESC_Click);
            // 
            // FrmWMS_MaterialLoadCardTranPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 509);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmWMS_MaterialLoadCardTranPrint";
            this.Text = "MaterialLoadCardTranPrint";
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMaster.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teeTimeEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teeTimeBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateBegin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteDateBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueTransPers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueCarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDriver.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl lblCarCode;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblDriver;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblDateBegin;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblTransPers;
        private DevExpress.XtraGrid.GridControl grdDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetail;
        private DevExpress.XtraGrid.Columns.GridColumn BoxCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcDriver;
        private DevExpress.XtraGrid.Columns.GridColumn gvcCarCode;
        private DevExpress.XtraGrid.Columns.GridColumn gvcTransPers;
        private DevExpress.XtraGrid.Columns.GridColumn gvcQty;
        private DevExpress.XtraGrid.Columns.GridColumn gvcSourceBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcVendCustName;
        private DevExpress.XtraGrid.Columns.GridColumn gvcWaveBillNo;
        private DevExpress.XtraGrid.Columns.GridColumn gvcWaveBillNo2;
        private DevExpress.XtraGrid.Columns.GridColumn BoxID;
        private DevExpress.XtraEditors.SimpleButton btnESC;
        private DevExpress.XtraEditors.SimpleButton btnSubmit;
        /// <summary>
        /// InitLue fills these three lookups, and Refresh and the Enter and F-key shortcuts read
        /// their Text.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lueDriver;
        private DevExpress.XtraEditors.LookUpEdit lueTransPers;
        private DevExpress.XtraEditors.LookUpEdit lueCarCode;
        /// <summary>
        /// The date editors supply the date part of each bound, and the matching time editors
        /// supply the time of day.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dteDateBegin;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblDateEnd;
        private DevExpress.XtraEditors.TimeEdit teeTimeBegin;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.TimeEdit teeTimeEnd;
        private DevExpress.XtraEditors.DateEdit dteDateEnd;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;

        #endregion

    }
}
