/*
 * Builds DataSets for box, box-code, storage-code, box-detail and outbound-transfer reports, then
 * hands each with a template file and printer name to PrintBatch, which previews, prints or opens
 * a report designer. The constructors route by module code, compared case-insensitively, while the
 * static methods can be called directly. Each data path shows a wait dialog, fetches tables,
 * renames them, adds relations, looks up the company row, resolves the template through
 * GetPrintFileName and the printer through print settings checked against installed printers,
 * closes the dialog and calls PrintBatch. Each wait dialog is also closed in a finally block, so
 * it is gone after an early return or an exception. SqlText and SqlInList escape values that are
 * formatted into SQL text.
 */
using System;
using System.Text;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    ///类功能：出库打印
    /// </summary>
    public class WMS_PrintData
    {


        /// <summary>
        /// 发送过账打印
        /// </summary>
        /// <param name="modulecode">主模块代码</param>
        /// <param name="type">打印类型</param>
        /// <param name="Param">按数组传入数据,数据传入时的顺序必须 公司,billno,保留项一,保留项二</param>
        public WMS_PrintData(string modulecode, int type, params string[] Param)
        {
            // Both sides are upper-cased before comparing, so "wms_materialstylerec" matches as
            // well.
            if (modulecode.ToUpper() == ("WMS_MaterialStyleRec").ToUpper())
            {
                // Param[0] goes on as the bill list and Param[1] as the second argument, so at
                // least two elements are needed or indexing throws; the empty file name makes
                // SendPrintStyleRecData look up the template itself.
                SendPrintStyleRecData(modulecode, type, Param[0].ToString(), Param[1].ToString(), "");
                return;
            }

            else if (modulecode.ToUpper() == ("WMS_MaterialBoxUpDetailPrint").ToUpper())
            {
                // The whole array is forwarded, and SendPrintData reads Param[0] and Param[1] in
                // this branch.
                SendPrintData(modulecode, type, Param);
                return;
            }

            // Reached for any other module code; nothing is printed.
            CommonCls.HKMessageBox.Show("Print Error In WMS_PrintData");
        }

        /// <summary>
        /// Overload for labels whose rows the caller already holds in a DataTable; any module code
        /// other than the two below does nothing and shows no message.
        /// </summary>
        public WMS_PrintData(string modulecode, int type, System.Data.DataTable dtParam)
        {
            if (modulecode.ToUpper() == ("WMS_PrintBoxCode").ToUpper())
            {
                // The two checks are separate ifs, but the codes differ, so at most one call runs;
                // SendPrintBoxCode picks the template from the same module code.
                SendPrintBoxCode(modulecode, type, dtParam);
            }

            //儲位条码打印
            if (modulecode.ToUpper() == ("WMS_PrintStorerCode").ToUpper())
            {
                SendPrintBoxCode(modulecode, type, dtParam);
            }
        }

        #region   ==========   发送出库打印 ==========
        /// <summary>
        /// Exceptions are not caught here and reach the constructor's caller, while the finally
        /// block still closes the wait dialog.
        /// </summary>
        private void SendPrintStyleRecData(string modulecode, int type, string _BillNo, string _InRule, string filename)
        {
            DevExpress.Utils.WaitDialogForm fmWait = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitlePrintLoad"));
            try
            {
                // Trailing commas are dropped, so "B01,B02," becomes "B01,B02" before the data
                // query.
                _BillNo = _BillNo.TrimEnd(new char[] { ',' });

                //获取打印数据
                System.Data.DataSet printData = WMS_ScanParam.GetMaterialRecPrintData(_BillNo, modulecode);
                System.Data.DataSet tempData = new System.Data.DataSet();
                // Table 0 is copied twice to give two separate master tables; Copy also gives
                // tables that belong to no DataSet, which lets them join tempData, since a table
                // can be in only one DataSet.
                System.Data.DataTable dtRec = printData.Tables[0].Copy();
                System.Data.DataTable dtRec2 = printData.Tables[0].Copy();

                dtRec.TableName = "WMS_Rec";
                dtRec2.TableName = "WMS_Rec2";

                tempData.Tables.Add(dtRec);
                tempData.Tables.Add(dtRec2);

                System.Data.DataTable dtRecDetail = printData.Tables[1].Copy();
                dtRecDetail.TableName = "WMS_RecDetail";
                tempData.Tables.Add(dtRecDetail);

                System.Data.DataTable dtCompany = FacPUB.LookUpData.GetBaseData(modulecode, "Company", " CompanyID = '" + FacPUB.SysParam.Company + "' ");
                dtCompany.TableName = "Company";
                tempData.Tables.Add(dtCompany);

                // Relations.Add with single columns creates constraints by default: BoxID must be
                // unique in WMS_Rec, and each BoxID in WMS_Rec2 and WMS_RecDetail must exist in
                // WMS_Rec, or the call throws.
                tempData.Relations.Add("BoxMaster", tempData.Tables["WMS_Rec"].Columns["BoxID"], tempData.Tables["WMS_Rec2"].Columns["BoxID"]);
                tempData.Relations.Add("BoxDetail", tempData.Tables["WMS_Rec"].Columns["BoxID"], tempData.Tables["WMS_RecDetail"].Columns["BoxID"]);

                // The style receipt prints the box label as box-up does. For any other module code,
                // printName and filename stay empty.
                string printName = string.Empty;
                // Through the constructor only WMS_MaterialStyleRec reaches this method, so this
                // first branch is the one that runs.
                if (modulecode.ToUpper() == ("WMS_MaterialBoxUp").ToUpper() || modulecode.ToUpper() == ("WMS_MaterialStyleRec").ToUpper())
                {
                    try
                    {
                        // Any exception while reading the setting, or a printer not installed on
                        // this machine, leaves printName empty, and PrintBatch receives it as it
                        // is.
                        printName = CommonCls.WMS_PrintBarSet.GetPrintSetParam("BoxPrint");
                        if (!CheckPrintName(printName))
                        {
                            printName = string.Empty;
                        }
                    }
                    catch
                    {
                        printName = string.Empty;
                    }

                    if (string.IsNullOrEmpty(filename))
                    {
                        // The constructor always passes an empty file name, so the template is
                        // looked up here; GetPrintFileName shows a message and returns "" when
                        // none is stored.
                        filename = GetPrintFileName("BoxUpPrintTemplateID", "WMS_MaterialBoxUpPrint.repx");
                    }
                }else if (modulecode.ToUpper() == ("WMS_MaterialBoxUp_Cust").ToUpper())
                {
                    // Same printer and template resolution as the branch above, for the
                    // WMS_MaterialBoxUp_Cust code.
                    try
                    {
                        printName = CommonCls.WMS_PrintBarSet.GetPrintSetParam("BoxPrint");
                        if (!CheckPrintName(printName))
                        {
                            printName = string.Empty;
                        }
                    }
                    catch
                    {
                        printName = string.Empty;
                    }

                    if (string.IsNullOrEmpty(filename))
                    {
                        filename = GetPrintFileName("BoxUpPrintTemplateID", "WMS_MaterialBoxUpPrint.repx");
                    }
                }

                // The dialog is closed before PrintBatch, which opens its own; nulling it stops
                // the finally block from closing it again.
                fmWait.Close();
                fmWait = null;

                PrintBatch(type, filename, tempData, printName);
            }
            finally
            {
                if (fmWait != null)
                {
                    fmWait.Close();
                    fmWait = null;
                }
            }
        }

        /// <summary>
        /// The caller supplies the template path and printer name, and the printer name is used
        /// without checking that it is installed; errors are shown through ShowAndPlayAsterisk
        /// instead of being thrown.
        /// </summary>
        public static void PrintMaterialBoxUp(string modulecode, int type, string _BillNo, string filename, string _PrintName)
        {
            DevExpress.Utils.WaitDialogForm fmWait = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitlePrintLoad"));
            try
            {
                _BillNo = _BillNo.TrimEnd(new char[] { ',' });

                //获取打印数据
                System.Data.DataSet printData = WMS_ScanParam.GetMaterialRecPrintData(_BillNo, modulecode);
                System.Data.DataSet tempData = new System.Data.DataSet();
                System.Data.DataTable dtRec = printData.Tables[0].Copy();
                System.Data.DataTable dtRec2 = printData.Tables[0].Copy();

                dtRec.TableName = "WMS_Rec";
                dtRec2.TableName = "WMS_Rec2";

                tempData.Tables.Add(dtRec);
                tempData.Tables.Add(dtRec2);

                System.Data.DataTable dtRecDetail = printData.Tables[1].Copy();
                dtRecDetail.TableName = "WMS_RecDetail";
                tempData.Tables.Add(dtRecDetail);

                System.Data.DataTable dtCompany = FacPUB.LookUpData.GetBaseData(modulecode, "Company", " CompanyID = '" + FacPUB.SysParam.Company + "' ");
                dtCompany.TableName = "Company";
                tempData.Tables.Add(dtCompany);

                tempData.Relations.Add("BoxMaster", tempData.Tables["WMS_Rec"].Columns["BoxID"], tempData.Tables["WMS_Rec2"].Columns["BoxID"]);
                tempData.Relations.Add("BoxDetail", tempData.Tables["WMS_Rec"].Columns["BoxID"], tempData.Tables["WMS_RecDetail"].Columns["BoxID"]);
                // A template is fetched only when filename is empty and the code is one of the two
                // box-up codes; otherwise the given or empty filename is passed through.
                if (modulecode.ToUpper() == ("WMS_MaterialBoxUp").ToUpper())
                {
                    if (string.IsNullOrEmpty(filename))
                    {
                        filename = GetPrintFileName("BoxUpPrintTemplateID", "WMS_MaterialBoxUpPrint.repx");
                    }
                }
                else if (modulecode.ToUpper() == ("WMS_MaterialBoxUp_Cust").ToUpper())
                {
                    if (string.IsNullOrEmpty(filename))
                    {
                        filename = GetPrintFileName("BoxUpPrintTemplateID", "WMS_MaterialBoxUpPrint.repx");
                    }
                }
                fmWait.Close();
                fmWait = null;

                PrintBatch(type, filename, tempData, _PrintName);
            }
            catch (Exception er)
            {
                // Catches failures in data fetching, relation building and printing alike, and
                // shows them after the 打印失败 prefix.
                WMS_ScanParam.ShowAndPlayAsterisk("", "打印失败:" + er.Message);
            }
            finally
            {
                if (fmWait != null)
                {
                    fmWait.Close();
                    fmWait = null;
                }
            }
        }

        /// <summary>
        /// Decides the module code from the wave's sowing type, builds the data set once, then
        /// prints it to one or two printer and template pairs. Data errors and print errors are
        /// reported separately, and neither is thrown.
        /// </summary>
        public static void PrintMaterialBoxUp(int PrintType, string WaveBillNo, string BoxID)
        {
            // System parameter WM0013 equal to "1" turns on the second print further down.
            bool isPrint2 = "1" == CommonCls.Common.GetParameter("WM0013");

            System.Data.DataSet printData = new System.Data.DataSet();
            string modulecode = "WMS_MaterialBoxUp";
            string sqlSQL = " Select SowingType From WMS_PickTaskMaster Where CompanyID = '{0}' and BillNo = '{1}' ";
            // The wave bill number is escaped with SqlText before being formatted into the query;
            // for example A'1 becomes A''1.
            string SowingType = FacPUB.Wordbook.ExecuteScalar<string>(string.Format(sqlSQL, FacPUB.SysParam.Company, SqlText(WaveBillNo)));
            // SowingType "1" switches to WMS_MaterialBoxUp_Cust, which changes both the data query
            // and the company lookup below; any other value, or no row, keeps WMS_MaterialBoxUp.
            if (SowingType == "1")
            {
                modulecode = "WMS_MaterialBoxUp_Cust";
            }
            //获取打印数据
            DevExpress.Utils.WaitDialogForm fmWait = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitlePrintLoad"));
            try
            {
                BoxID = BoxID.TrimEnd(new char[] { ',' });
                // The trimmed BoxID list is passed where the other methods pass a bill number.
                System.Data.DataSet _printData = WMS_ScanParam.GetMaterialRecPrintData(BoxID, modulecode);
                System.Data.DataTable dtRec = _printData.Tables[0].Copy();
                System.Data.DataTable dtRec2 = _printData.Tables[0].Copy();

                dtRec.TableName = "WMS_Rec";
                dtRec2.TableName = "WMS_Rec2";

                printData.Tables.Add(dtRec);
                printData.Tables.Add(dtRec2);

                System.Data.DataTable dtRecDetail = _printData.Tables[1].Copy();
                dtRecDetail.TableName = "WMS_RecDetail";
                printData.Tables.Add(dtRecDetail);

                System.Data.DataTable dtCompany = FacPUB.LookUpData.GetBaseData(modulecode, "Company", " CompanyID = '" + FacPUB.SysParam.Company + "' ");
                dtCompany.TableName = "Company";
                printData.Tables.Add(dtCompany);

                printData.Relations.Add("BoxMaster", printData.Tables["WMS_Rec"].Columns["BoxID"], printData.Tables["WMS_Rec2"].Columns["BoxID"]);
                printData.Relations.Add("BoxDetail", printData.Tables["WMS_Rec"].Columns["BoxID"], printData.Tables["WMS_RecDetail"].Columns["BoxID"]);

                fmWait.Close();
                fmWait = null;
            }
            catch (Exception err)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", "获取打印数据失败:" + err.Message);
                // Returning here skips printing; the finally block below still runs and closes the
                // wait dialog.
                return;
            }
            finally
            {
                if (fmWait != null)
                {
                    fmWait.Close();
                    fmWait = null;
                }
            }
            //执行打印
            try
            {
                string printName = GetPrinterName("BoxPrint");
                string filename = GetPrintFileName("BoxUpPrintTemplateID", "WMS_MaterialBoxUpPrint.repx");

                // If this first print throws, the second print is skipped and the catch reports
                // the error.
                PrintBatch(PrintType, filename, printData, printName);

                // The same data set is reused for the second print, with its own printer setting
                // and template ID; GetPrintFileName writes a fresh temp file for each call.
                if (isPrint2)
                {
                    printName = GetPrinterName("BoxPrint2");
                    filename = GetPrintFileName("BoxUp2PrintTemplateID", "WMS_MaterialBoxUpPrint2.repx");

                    PrintBatch(PrintType, filename, printData, printName);
                }
            }
            catch (Exception err)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", "打印失败:" + err.Message);
            }
        }

        /// <summary>
        /// 打印箱子条码
        /// </summary>
        /// <param name="modulecode"></param>
        /// <param name="type"></param>
        /// <param name="dtPrint"></param>
        private void SendPrintBoxCode(string modulecode, int type, System.Data.DataTable dtPrint)
        {
            DevExpress.Utils.WaitDialogForm fmWait = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitlePrintLoad"));
            try
            {
                System.Data.DataSet tempData = new System.Data.DataSet();
                // The caller's table is renamed in place, and Tables.Add throws if dtPrint already
                // belongs to another DataSet.
                dtPrint.TableName = "WMS_BoxCode";
                tempData.Tables.Add(dtPrint);

                System.Data.DataTable dtCompany = FacPUB.LookUpData.GetBaseData(modulecode, "Company", " CompanyID = '" + FacPUB.SysParam.Company + "' ");
                dtCompany.TableName = "Company";
                tempData.Tables.Add(dtCompany);

                string filename = string.Empty;

                // BoxCodeTemplateID serves WMS_PrintBoxCode and StorerCodeTemplateID serves
                // WMS_PrintStorerCode; any other code leaves filename empty.
                if (modulecode.ToUpper() == ("WMS_PrintBoxCode").ToUpper())
                {
                    filename = GetPrintFileName("BoxCodeTemplateID", "WMS_BoxCode.repx");
                }
                else if (modulecode.ToUpper() == ("WMS_PrintStorerCode").ToUpper())
                {
                    filename = GetPrintFileName("StorerCodeTemplateID", "WMS_StorerCode.repx");
                }

                // With no template nothing is printed; returning inside try still runs finally,
                // which closes the wait dialog.
                if (string.IsNullOrWhiteSpace(filename))
                {
                    return;
                }

                fmWait.Close();
                fmWait = null;

                // No printer name is passed, so PrintBatch gets its default empty string.
                PrintBatch(type, filename, tempData);
            }
            finally
            {
                if (fmWait != null)
                {
                    fmWait.Close();
                    fmWait = null;
                }
            }
        }
        #endregion

        #region   ==========   发送出库打印 ==========
        /// <summary>
        /// 发送过账打印
        /// </summary>
        /// <param name="modulecode">主模块代码</param>
        /// <param name="type">打印类型</param>
        /// <param name="Param">按数组传入数据,数据传入时的顺序必须 公司,billno,保留项一,保留项二</param>
        public static void SendPrintData(string modulecode, int type, string[] Param)
        {
            FacBillExpand.FacExpandBase operAnyTable;
            string filename = string.Empty;//报选模板
            System.Data.DataSet printData = null;
            string printName = string.Empty;//打印机名称

            DevExpress.Utils.WaitDialogForm fmWait = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitlePrintLoad"));
            try
            {
                // Two codes are handled: WMS_MaterialBoxUpDetailPrint reads Param[0] and Param[1],
                // and WMS_MaterialOutTran reads Param[0] to Param[3] as company, stock, wave bill
                // and source bill list; any other code throws.
                if (modulecode.ToUpper() == ("WMS_MaterialBoxUpDetailPrint").ToUpper())
                {
                    operAnyTable = new FacBillExpand.FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");

                    try
                    {
                        printName = CommonCls.WMS_PrintBarSet.GetPrintSetParam("BoxDetailPrint");
                        if (!CheckPrintName(printName))
                        {
                            printName = string.Empty;
                        }
                    }
                    catch
                    {
                        printName = string.Empty;
                    }

                    // The operation gets eight values: the company, Param[0], the module code,
                    // Param[1] and four empty strings; at least two result tables are needed to
                    // build the print set.
                    System.Data.DataSet ds = operAnyTable.ExecEspecialOperate2("WMS_GetScanTaskSearchData", new string[] { FacPUB.SysParam.Company, Param[0].ToString(), modulecode, Param[1].ToString(), "", "", "", "" });

                    if (ds.Tables.Count >= 2)
                    {
                        printData = new System.Data.DataSet();

                        System.Data.DataTable dtMaster = ds.Tables[0].Copy();
                        // BoxMaster is copied again as BoxMaster2 so that a second relation can
                        // start from the same rows.
                        System.Data.DataTable dtMaster2 = dtMaster.Copy();
                        dtMaster.TableName = "BoxMaster";
                        dtMaster2.TableName = "BoxMaster2";
                        printData.Tables.Add(dtMaster);
                        printData.Tables.Add(dtMaster2);

                        System.Data.DataTable dtDetail = ds.Tables[1].Copy();
                        dtDetail.TableName = "BoxDetail";
                        printData.Tables.Add(dtDetail);

                        // Unlike the other paths, the company lookup here passes an empty module
                        // code.
                        System.Data.DataTable dtCompany = FacPUB.LookUpData.GetBaseData("", "Company", " CompanyID = '" + FacPUB.SysParam.Company + "' ");
                        dtCompany.TableName = "Company";
                        printData.Tables.Add(dtCompany);

                        // Box links the master to the detail and Box2 links the master to its copy
                        // on the composite key BillNo, SourceBillNo, SourceBillTypeID; because
                        // constraints are created, that key must be unique in BoxMaster and every
                        // child key must exist there, or Add throws.
                        printData.Relations.Add("Box", new System.Data.DataColumn[] { printData.Tables["BoxMaster"].Columns["BillNo"], printData.Tables["BoxMaster"].Columns["SourceBillNo"], printData.Tables["BoxMaster"].Columns["SourceBillTypeID"] }, new System.Data.DataColumn[] { printData.Tables["BoxDetail"].Columns["BillNo"], printData.Tables["BoxDetail"].Columns["SourceBillNo"], printData.Tables["BoxDetail"].Columns["SourceBillTypeID"] });
                        printData.Relations.Add("Box2", new System.Data.DataColumn[] { printData.Tables["BoxMaster"].Columns["BillNo"], printData.Tables["BoxMaster"].Columns["SourceBillNo"], printData.Tables["BoxMaster"].Columns["SourceBillTypeID"] }, new System.Data.DataColumn[] { printData.Tables["BoxMaster2"].Columns["BillNo"], printData.Tables["BoxMaster2"].Columns["SourceBillNo"], printData.Tables["BoxMaster2"].Columns["SourceBillTypeID"] });

                        filename = GetPrintFileName("BoxUpDetailPrintTemplateID", "WMS_MaterialBoxUpDetailPrint.repx");
                    }
                }
                else if (modulecode.ToUpper() == ("WMS_MaterialOutTran").ToUpper())
                {
                    // The batch returns four result sets in order: transfer headers with
                    // personnel, user and short company names joined in, their detail lines
                    // matched on CompanyID and LogID, the company row, then the stock row.
                    string sqlSQL = @"
SELECT a.*, b.PersonnelName, c.UserName, d.ShortName
FROM   Wms_MaterialOutTranMaster a
       LEFT JOIN Bas_Personnel b ON a.PersonnelID = b.PersonnelID
       LEFT JOIN Sys_User c ON a.Operator = c.UserID
       LEFT JOIN Bas_InterCompany d ON a.ExpressID = d.VendCustID
WHERE  a.CompanyID = '{0}'
AND    a.StockID = '{1}'
AND    a.WaveBillNo = '{2}'
AND    a.SourceBillNo IN ({3})

SELECT b.*
FROM   Wms_MaterialOutTranMaster a
       INNER JOIN Wms_MaterialOutTranDetail b
         ON a.CompanyID = b.CompanyID
         AND a.LogID = b.LogID
WHERE  a.CompanyID = '{0}'
AND    a.StockID = '{1}'
AND    a.WaveBillNo = '{2}'
AND    a.SourceBillNo IN ({3})

SELECT *
FROM   Bas_Company
WHERE  CompanyID = '{0}'

SELECT *
FROM   Bas_Stock
WHERE  CompanyID = '{0}'
AND    StockID = '{1}'
";
                    // Placeholders {0} to {2} get escaped single values and {3} the quoted list
                    // from SqlInList; for example Param[3] "S1,S2" becomes 'S1','S2' inside IN
                    // (...).
                    printData = FacPUB.Wordbook.ExecutQueryForDS(string.Format(sqlSQL, SqlText(Param[0]), SqlText(Param[1]), SqlText(Param[2]), SqlInList(Param[3])));
                    // The tables are renamed master, detail, company and stock by position; a null
                    // result or fewer than four tables throws with the same message as an unknown
                    // module code.
                    if (printData != null && printData.Tables.Count >= 4)
                    {
                        printData.Tables[0].TableName = "master";
                        printData.Tables[1].TableName = "detail";
                        printData.Tables[2].TableName = "company";
                        printData.Tables[3].TableName = "stock";
                    }
                    else
                    {
                        throw new Exception("模块代码[" + modulecode + "]不存在!");
                    }

                    filename = GetPrintFileName("OutTranPrintTemplateID", "WMS_OutTran.repx");

                    #region 获取打印机
                    // Unlike the box-detail branch, this lookup has no catch, so an exception from
                    // the setting or from CheckPrintName reaches the caller.
                    printName = CommonCls.WMS_PrintBarSet.GetPrintSetParam("OutTranPrint");
                    if (!CheckPrintName(printName))
                    {
                        printName = string.Empty;
                    }
                    #endregion
                }
                else
                {
                    // The dialog is closed before the throw, so it is already gone when the caller
                    // handles the error, and the null stops finally from closing it twice.
                    fmWait.Close();
                    fmWait = null;
                    throw new Exception("模块代码[" + modulecode + "]不存在!");
                }

                fmWait.Close();
                fmWait = null;

                PrintBatch(type, filename, printData, printName);
            }
            catch (Exception)
            {
                // The rethrow keeps the original stack; the only effect of this try is the finally
                // cleanup.
                throw;
            }
            finally
            {
                if (fmWait != null)
                {
                    fmWait.Close();
                    fmWait = null;
                }
            }
        }
        #endregion

        #region   ==========   是否可以打印 ==========

        #region   ==========   显示打印 ==========

        /// <summary>
        /// 打印类型 type：1 直接打印，2 预览，其他 打开报表设计器
        /// </summary>
        public static void PrintBatch(int type, string filename, System.Data.DataSet dataSource, string _PrintName = "")
        {
            DevExpress.Utils.WaitDialogForm fmWait = new DevExpress.Utils.WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitlePrintLoad"));
            try
            {
                // Type 2 shows a modal preview; the wait dialog is closed first so it does not
                // stay on screen over the preview.
                if (type == 2)
                {
                    LANDERA.Controls.frmPrintPreview fmPrintPreView = new LANDERA.Controls.frmPrintPreview(dataSource, filename);
                    fmWait.Close();
                    fmWait = null;

                    fmPrintPreView.ShowDialog();
                }
                else if (type == 1)
                {
                    bool isAutoPrint = true;

                    // Type 1 creates the preview form with auto-print on and the printer name;
                    // this code does not show the form, and an empty printer name is passed
                    // through unchanged.
                    LANDERA.Controls.frmPrintPreview fmPrintPreView = new LANDERA.Controls.frmPrintPreview(dataSource, filename, isAutoPrint, _PrintName);

                    fmWait.Close();
                    fmWait = null;
                }
                else
                {
                    DevExpress.XtraReports.UI.XtraReport rpt = null;
                    // When filename is empty or missing, File.Exists is false and a report is
                    // generated from the data set alone, so the designer still opens.
                    if (System.IO.File.Exists(filename))
                        rpt = LANDERA.Controls.PrintTemplate.GenerateReport(dataSource, filename);
                    else
                        rpt = LANDERA.Controls.PrintTemplate.GenerateReport(dataSource);

                    LANDERA.Controls.frmCustomDesignForm dlg = new LANDERA.Controls.frmCustomDesignForm();
                    dlg.OpenReport(rpt);
                    // FileName is set to the template path, which may be empty; the dialog result
                    // is not acted on.
                    dlg.FileName = filename;
                    dlg.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    fmWait.Close();
                    fmWait = null;
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    { }
                }
            }
            finally
            {
                if (fmWait != null)
                {
                    fmWait.Close();
                    fmWait = null;
                }
            }
        }

        /// <summary>
        /// 验证打印机是否存在
        /// </summary>
        /// <param name="_PrintName"></param>
        /// <returns></returns>
        public static bool CheckPrintName(string _PrintName)
        {

            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();

            //默认打印机名称
            string strDefaultPrinter = pd.PrinterSettings.PrinterName;

            // Compares the name case-insensitively with each installed printer; for example
            // "label-01" matches "LABEL-01". A name that is not installed, an empty one included,
            // gives false, and a null name throws once the loop reaches a printer.
            foreach (String strPrinterName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                if (_PrintName.ToUpper() == strPrinterName.ToUpper())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 从打印参数中获取打印模板，将模板内容写入临时文件并返回文件名；如果没有找到模板，则提示并返回空字符串
        /// </summary>
        /// <param name="printTemplateID"></param>
        /// <param name="defaultFileName"></param>
        /// <returns></returns>
        public static string GetPrintFileName(string printTemplateID, string defaultFileName)
        {
            string filename = string.Empty;
            // The setting holds a template ID, not a path; the matching Content from
            // Bas_PrintTemplate is written to a new temp file named by a GUID, giving a fresh
            // .repx file on every call.
            string templateIDCode = CommonCls.WMS_PrintBarSet.GetPrintSetParam(printTemplateID);
            if (!string.IsNullOrWhiteSpace(templateIDCode))
            {
                System.Data.DataTable dt = FacPUB.Wordbook.ExecutQuery("Select * From Bas_PrintTemplate Where PrtTmpID='" + SqlText(templateIDCode) + "'");
                // No rows, no Content column or empty Content leaves filename empty; a DBNull
                // value turns into "" through ToString, so the IsNullOrEmpty check catches it.
                // Only the first row is used.
                if (!(dt == null || dt.Rows.Count == 0 || !dt.Columns.Contains("Content") || dt.Rows[0]["Content"] == null || string.IsNullOrEmpty(dt.Rows[0]["Content"].ToString())))
                {
                    filename = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + ".repx";
                    System.IO.File.WriteAllText(filename, dt.Rows[0]["Content"].ToString(), Encoding.UTF8);
                }
            }
            // File.Exists("") is false, so every failure above ends here: the user sees a
            // not-found message and "" is returned, which SendPrintBoxCode stops on and the other
            // callers pass on to PrintBatch.
            if (!System.IO.File.Exists(filename))
            {
                CommonCls.HKMessageBox.Show(FrmWMS_ScanBase.GetInfo("PrtTemplate") + FrmWMS_ScanBase.GetInfo("IsNotExists"), FrmWMS_ScanBase.GetInfo("formBaseTitle1"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return "";
            }
            return filename;
        }

        public static string GetPrinterName(string PrinterParam)
        {
            string PrinterName;

            try
            {
                // A setting that throws, or that names a printer not installed, yields an empty
                // name, the same rule the other methods apply inline.
                PrinterName = CommonCls.WMS_PrintBarSet.GetPrintSetParam(PrinterParam);
                if (!CheckPrintName(PrinterName))
                {
                    PrinterName = string.Empty;
                }
            }
            catch
            {
                PrinterName = string.Empty;
            }
            return PrinterName;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles single quotes so that a value stays one SQL string literal; for example A'B
            // becomes A''B, and null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 将逗号分隔的值（可带单引号）转换为SQL IN列表
        /// </summary>
        private static string SqlInList(string value)
        {
            if (value == null)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder();
            // Each comma-separated item is trimmed and empty items are dropped; an item already
            // wrapped in quotes is unwrapped and its doubled quotes undone, then every item is
            // escaped and quoted again. For example "'A', B ,,'C''D'" gives 'A','B','C''D'. Input
            // with no non-empty item returns "".
            foreach (string part in value.Split(','))
            {
                string item = part.Trim();
                if (item.Length == 0)
                {
                    continue;
                }
                // The length check keeps a lone quote from being read as a wrapped empty value; it
                // falls through and is escaped as a quote character.
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                if (sb.Length > 0)
                {
                    sb.Append(',');
                }
                sb.Append('\'').Append(SqlText(item)).Append('\'');
            }
            return sb.ToString();
        }

        #endregion

        #endregion
    }
}
