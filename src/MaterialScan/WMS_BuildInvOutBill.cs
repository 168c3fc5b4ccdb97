/*
 * Runs the outbound material workflows for warehouse scanning: confirming outbound notices,
 * cancelling them, moving label positions, setting task status, and building cross-stock transfer
 * bills. It does this by calling named stored procedures through two FacExpandBase executors. One
 * runs the local service and the other is built with the extra argument 1, which the code's
 * comments label WCF. Most methods follow one rule: a procedure that returns a non-empty first
 * table has failed, and a null or empty result means success. Multi-step methods stop and return
 * false at the first failure. The _SourceValue strings are SELECT texts that yield CompanyID,
 * SourceBillNo and SourceBillTypeID rows, and they are spliced into queries as derived tables.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using CommonCls;
using FacPUB;
using FacBillExpand;
using DevExpress.Utils;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 材料出库通知单相关业务生成
    /// </summary>
    public class WMS_BuildInvOutBill
    {
        /// <summary>
        /// Executor for the local service procedures. It stays null when the class is built with
        /// type 2.
        /// </summary>
        FacExpandBase objExpandBase;
        /// <summary>
        /// Executor built with the extra argument 1. It stays null when the class is built with
        /// type 1, until UpDateOutBillStatus assigns it.
        /// </summary>
        FacExpandBase objExpandBaseWcf;

        /// <summary>
        /// Builds both executors, the same as type 0, so every method has the executor it uses.
        /// </summary>
        public WMS_BuildInvOutBill()
        {
            objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            objExpandBaseWcf = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS", 1);
        }
        /// <summary>
        /// 0 全部调用
        /// 1 调用本地法
        /// 2  调用WCF法
        /// </summary>
        /// <param name="type"></param>
        public WMS_BuildInvOutBill(int type)
        {
            // Type 0 builds both executors and type 1 builds only the local one. Any other value,
            // not only 2, builds only objExpandBaseWcf. Callers must pick a type that covers the
            // methods they call: BuildInvOutBill and BuildCrStockOutInMovBill use both executors.
            if (type == 0)
            {
                objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
                objExpandBaseWcf = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS", 1);
            }
            else if (type == 1)
            {
                objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
            }
            else
            {
                objExpandBaseWcf = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS", 1);
            }
        }

        /// <summary>
        /// 生成出库确认单   -20160718 开发
        /// </summary>
        /// <param name="_SourceValue"></param>
        /// <param name="isShowmsg"></param>
        public bool BuildInvOutBill(string _SourceValue, bool isShowmsg)
        {
            //1,本地计算生成
            DataSet Param_Data = null;
            // Status "0" returns only the search procedure's data. Status "1", used below, also
            // appends a table of box codes, so the two datasets differ in shape.
            Param_Data = GetOutInvConfirmDetail(_SourceValue.ToString(), "0");
            DataSet ds = null;
            // Step one is the local confirm procedure. Any returned row is treated as an error
            // report.
            ds = objExpandBase.ExecEspecialOperate2("WMS_MaterialOutConfirm", Param_Data);//service--存储过程
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (isShowmsg)
                {
                    // A one-column result is read as a message: its first cell is appended to the
                    // generic failure text. With more columns, only the generic text is shown.
                    if (ds.Tables[0].Columns.Count == 1)
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialOutConfirm9")
                            + ","
                            + FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm12")
                            + ds.Tables[0].Rows[0][0].ToString(),
                            FrmPUB.FrmGetRes.GetInfo("TitleInfo1")
                            , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialOutConfirm9"));
                    }
                }
                // Returns false whether or not a message was shown; isShowmsg only controls the
                // UI.
                return false;
            }

            //2，同步计算给调拨生成时用

            Param_Data = GetOutInvConfirmDetail(_SourceValue.ToString(), "1");
            // Only this WCF call is wrapped in try. An exception becomes a false return plus the
            // exception message, while exceptions from the local calls propagate to the caller.
            try
            {
                ds = objExpandBaseWcf.ExecEspecialOperate2("WMS_MaterialOutConfirmWCF", Param_Data);//wcf-存储过程
            }
            catch (Exception ex)
            {
                if (isShowmsg)
                {
                    CommonCls.HKMessageBox.Show(ex.Message);
                }
                return false;
            }

            // Unlike the other steps, this one renders the whole error table through Table2String
            // instead of only the first cell.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (isShowmsg)
                {
                    CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialOutConfirm8")
                    + FrmWMSPublic.Table2String(ds.Tables[0]));
                    return false;
                }
                else
                    return false;
            }


            // Copies only the first table of the status "1" dataset. The copy is needed because a
            // DataTable that already belongs to one DataSet cannot be added to another; Add would
            // throw ArgumentException.
            DataTable Param = Param_Data.Tables[0].Copy();
            DataSet ds_Param = new DataSet();
            ds_Param.Tables.Add(Param);

            // The status update runs only after both earlier steps came back empty.
            ds = objExpandBase.ExecEspecialOperate2("WMS_MaterialOutConfirmStatus", ds_Param);//service--存储过程
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (isShowmsg)
                {
                    if (ds.Tables[0].Columns.Count == 1)
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialOutConfirm10")
                            + ","
                            + FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm12")
                            + ds.Tables[0].Rows[0][0].ToString(),
                            FrmPUB.FrmGetRes.GetInfo("TitleInfo1")
                            , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialOutConfirm10"));
                    }
                }
                return false;

            }

            // True only when all three procedures returned null or an empty first table.
            return true;
        }
        /// <summary>
        /// 该方法可以注销出库通知单   -20160718 开发
        /// </summary>
        /// <param name="CompanyID"></param>
        /// <param name="ProBillNo"></param>
        /// <param name="SourceBillNo"></param>
        /// <param name="SourceBillTypeID"></param>
        /// <returns></returns>
        public bool BillCancel(string CompanyID, string ProBillNo, string SourceBillNo, string SourceBillTypeID)
        {
            // Builds a one-row SELECT of literal key values, escaped with SqlText, so it can serve
            // later as _SourceValue. For example, CompanyID A'B becomes 'A''B' CompanyID.
            string _SourceValue = @" Select  '" + SqlText(CompanyID) + "' CompanyID,'" + SqlText(SourceBillNo) + "' SourceBillNo,'" + SqlText(SourceBillTypeID) + "' SourceBillTypeID " ;
            
            //注销出库通知单Wcf存储过程
            string[] Param = { CompanyID, SourceBillNo, SourceBillTypeID };
            // The cancel procedure receives the three raw strings as an array, not the SELECT
            // text. Any returned row means the cancel was refused.
            DataSet ds = objExpandBaseWcf.ExecEspecialOperate2("WMS_MaterialOut_BillCancel", Param);//service--存储过程

            if (ds != null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count > 0)
            {
                string ds_backValue = ds.Tables[0].Rows[0][0].ToString();
                string strMess = "";
                // The first cell is a code. -1, -2 and -3 map to resource messages, and -101 takes
                // its text from the second column. Any other code leaves strMess empty, but the
                // method still shows the notice and returns false.
                switch (ds_backValue)
                {
                    case "-1": strMess = FrmWMS_GetRes.GetInfo("OutTran_BillCancelError1"); break;
                    case "-2": strMess = FrmWMS_GetRes.GetInfo("OutTran_BillCancelError2"); break;
                    case "-3": strMess = FrmWMS_GetRes.GetInfo("OutTran_BillCancelError3"); break;
                    case "-101": strMess = ds.Tables[0].Rows[0][1].ToString(); ; break;
                }
                WMS_ScanParam.ShowAndPlayAsterisk("", strMess);
                return false;
            }

            // After a successful cancel, one master row is written to Wms_MaterialOutTranMaster.
            // ModifyDTM comes from the database clock via getdate().
            string strSql = @"Insert Into Wms_MaterialOutTranMaster (CompanyID,LogID,BillTypeID,StockID,WaveBillNo,SourceBillNo,SourceBillTypeID,TransPers,PersonnelID,Operator,ModifyDTM,TaskStatus,ExpressID) ";
            strSql += " Values('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}',getdate(),'{10}','{11}') ";

            string sBillTypeID = "WMS_MaterialOutTran";
            // Takes a new bill number for the WMS_MaterialOutTran bill type from the company's
            // code sequence.
            string sBillNo = FacPUB.Wordbook.GetMaxCodeByCompany(FacPUB.SysParam.Company, sBillTypeID, 1, 10);
            // Placeholder mapping: {0} company, {1} new bill number, {2} bill type, {3} current
            // WMS stock, and {4} ProBillNo stored as WaveBillNo. {5} and {6} are the source keys.
            // TransPers, PersonnelID and ExpressID are empty, Operator is the current user, and
            // TaskStatus is "1".
            string sSql = string.Format(strSql, SqlText(CompanyID), sBillNo, sBillTypeID, FacPUB.SysParam.WmsStockID, SqlText(ProBillNo), SqlText(SourceBillNo), SqlText(SourceBillTypeID), "", "", FacPUB.SysParam.UserID, "1", "");
            // An insert failure is shown to the user but does not stop the method. The status
            // restore below still runs and the method still returns true.
            try
            {
                FacPUB.Wordbook.ExecutSql(sSql);
            }
            catch (Exception ex)
            {
                WMS_ScanParam.ShowAndPlayAsterisk("", (FrmWMS_GetRes.GetInfo("OutTran_BillCancelError4")+ ex.Message));
            }
            //恢复出库通知单中产品信息
            DataSet ds_out_Param = GetOutInvConfirmDetail(_SourceValue, "0");
            // Copy for the same reason as in BuildInvOutBill: the table already belongs to
            // ds_out_Param.
            DataTable dtParam = ds_out_Param.Tables[0].Copy();
            DataSet ds_Param = new DataSet();
            ds_Param.Tables.Add(dtParam);
            // The status procedure's result is not examined, so this step cannot turn the return
            // value to false.
            objExpandBase.ExecEspecialOperate2("WMS_MaterialOutConfirmStatus", ds_Param);//service--存储过程     

            return true;
        }
        /// <summary>
        /// 修改标签位置信息   -20160718 开发
        /// </summary>
        /// <param name="dtParam"></param>
        /// <param name="isShowmsg"></param>
        /// <returns></returns>
        public bool UpdateMaterialBarCode(DataTable dtParam, bool isShowmsg)
        {
            // The wait dialog stays open across both procedure calls. The finally block closes it
            // on success, on an early false return, and on an exception.
            WaitDialogForm msgDialog = new WaitDialogForm(FrmPUB.FrmGetRes.GetInfo("formLoadingData"), FrmWMS_GetRes.GetInfo("TitleUpdateBarCodeLoad"));
            try
            {
                DataSet ds = new DataSet();
                DataSet _Param_Data = new DataSet();
                // The caller's table is added directly, without a copy. It must not already belong
                // to another DataSet, and afterwards it belongs to _Param_Data.
                _Param_Data.Tables.Add(dtParam);
                // The WCF update runs first and the local one second, the reverse of the confirm
                // methods. Both failures use the same UpdateMaterialBarCode1 text.
                ds = objExpandBaseWcf.ExecEspecialOperate2("WMS_UpdateMaterialBarCodeWCF", _Param_Data);

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    if (isShowmsg)
                    {
                        if (ds.Tables[0].Columns.Count == 1)
                        {
                            HKMessageBox.Show(FrmWMS_GetRes.GetInfo("UpdateMaterialBarCode1")
                                + ","
                                + FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm12")
                                + ds.Tables[0].Rows[0][0].ToString(),
                                FrmPUB.FrmGetRes.GetInfo("TitleInfo1")
                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            HKMessageBox.Show(FrmWMS_GetRes.GetInfo("UpdateMaterialBarCode1"));
                        }
                    }
                    return false;
                }

                // The same dataset is passed on, so the local procedure sees exactly the rows the
                // WCF step accepted.
                ds = objExpandBase.ExecEspecialOperate2("WMS_UpdateMaterialBarCode", _Param_Data);//service--存储过程
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    if (isShowmsg)
                    {
                        if (ds.Tables[0].Columns.Count == 1)
                        {
                            HKMessageBox.Show(FrmWMS_GetRes.GetInfo("UpdateMaterialBarCode1")
                                + ","
                                + FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm12")
                                + ds.Tables[0].Rows[0][0].ToString(),
                                FrmPUB.FrmGetRes.GetInfo("TitleInfo1")
                                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            HKMessageBox.Show(FrmWMS_GetRes.GetInfo("UpdateMaterialBarCode1"));
                        }
                    }
                    return false;
                }
            }
            finally
            {
                // Closing here covers every return path in the try block, including return false.
                msgDialog.Close();
                msgDialog = null;
            }
            // Reached only when both procedures returned null or an empty first table.
            return true;
        }
        /// <summary>
        /// 待出库单管理作业中手动更新任务状态    -20160718 开发
        /// </summary>
        /// <returns></returns>
        public bool UpDateOutBillStatus(string _SourceBillNo, string _SourceBillTypeID, string _TaskType, string IsinOut, bool isShowmsg)
        {

            // The dialog is closed in finally, so it also closes when the try block returns true
            // or false directly.
            WaitDialogForm msgDialog = new WaitDialogForm(FrmWMS_GetRes.GetInfo("TitleDataLoadLoadCard2"), FrmWMS_GetRes.GetInfo("TitleDataLoadLoadCard"));

            try
            {
                // Rebuilds the WCF executor on every call and stores it in the field. This lets
                // the method work even when the class was built with type 1, and later calls on
                // this instance then find the field set.
                objExpandBaseWcf = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS", 1);
                // This call returns a single string code instead of a DataSet. The company comes
                // from SysParam, not from a parameter.
                string backvalue = objExpandBaseWcf.ExecEspecialOperate("WmsUpDateOutBillStatus",
                       new string[] { FacPUB.SysParam.Company, _SourceBillNo, _SourceBillTypeID, _TaskType });
                // "0" is the only success code. "-1" shows a fixed message, and any other value is
                // appended to the message as detail.
                if (backvalue == "0") { return true; }
                else if (backvalue == "-1")
                {
                    if (isShowmsg)
                    {
                        // IsinOut selects the message wording: "0" uses UpDateOutBillStatus3 and
                        // "1" uses UpDateOutBillStatus1. Any other value shows nothing but still
                        // returns false.
                        if (IsinOut == "0")
                        {
                            CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("UpDateOutBillStatus3"));
                        }
                        else if (IsinOut == "1")
                        {
                            CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("UpDateOutBillStatus1"));
                        }
                    }
                    return false;
                }
                else
                {
                    if (isShowmsg)
                    {
                        if (IsinOut == "0")
                        {
                            CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("UpDateOutBillStatus3") + "," + FrmWMS_GetRes.GetInfo("UpDateOutBillStatus2") + backvalue);
                        }
                        else if (IsinOut == "1")
                        {
                            CommonCls.HKMessageBox.Show(FrmWMS_GetRes.GetInfo("UpDateOutBillStatus1") + "," + FrmWMS_GetRes.GetInfo("UpDateOutBillStatus2") + backvalue);
                        }
                    }
                    return false;
                }
            }
            finally
            {
                msgDialog.Close();
                msgDialog = null;
            }

        }
        /// <summary>
        /// 生成仓库转储单   -2016.9.21 开发
        /// </summary>
        /// <param name="_SourceValue"></param>
        /// <param name="isShowmsg"></param>
        /// <returns></returns>
        public bool BuildCrStockOutInMovBill(string _SourceValue, bool isShowmsg)
        {
            //1，本地计算生成
            DataSet Param_Data = null;
            // Same three-step pattern as BuildInvOutBill, but with the cross-stock procedures and
            // GetCrStockConfirmDetail. Here the WCF step is not wrapped in try, so its exceptions
            // reach the caller.
            Param_Data = GetCrStockConfirmDetail(_SourceValue.ToString(),"0");
            DataSet ds = null;
            ds = objExpandBase.ExecEspecialOperate2("WMS_MaterialCrStockConfirm", Param_Data);//service--存储过程
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (isShowmsg)
                {
                    if (ds.Tables[0].Columns.Count == 1)
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm4")
                            + ","
                            + FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm12")
                            + ds.Tables[0].Rows[0][0].ToString(),
                            FrmPUB.FrmGetRes.GetInfo("TitleInfo1")
                            , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm4"));
                    }
                }
                return false;
            }

            //2，同步计算给仓库转储单生成时用
            
            Param_Data = GetCrStockConfirmDetail(_SourceValue.ToString(), "1");//Wcf
            // The status "1" dataset carries the header table plus the grouped quantity table
            // built in GetCrStockConfirmDetail.
            ds = objExpandBaseWcf.ExecEspecialOperate2("WMS_MaterialCrStockConfirmWCF", Param_Data);//wcf-存储过程

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (isShowmsg)
                {
                    if (ds.Tables[0].Columns.Count == 1)
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm5")
                            + ","
                            + FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm12")
                            + ds.Tables[0].Rows[0][0].ToString(),
                            FrmPUB.FrmGetRes.GetInfo("TitleInfo1")
                            , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm5"));
                    }
                }
                return false;
            }


            // Only the header table is copied for the status update; the quantity table is not
            // sent.
            DataTable Param = Param_Data.Tables[0].Copy();
            DataSet ds_Param = new DataSet();
            ds_Param.Tables.Add(Param);

            // Runs only after the local and WCF steps both returned no rows.
            ds = objExpandBase.ExecEspecialOperate2("WMS_MaterialCrStockConfirmStatus", ds_Param);//service--存储过程
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (isShowmsg)
                {
                    if (ds.Tables[0].Columns.Count == 1)
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm6")
                            + ","
                            + FrmWMS_GetRes.GetInfo("WMS_MaterialRecConfirm12")
                            + ds.Tables[0].Rows[0][0].ToString(),
                            FrmPUB.FrmGetRes.GetInfo("TitleInfo1")
                            , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        HKMessageBox.Show(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm6"));
                    }
                }
                return false;

            }

            // True only when all three steps returned null or an empty first table.
            return true;
        }
        /// <summary>
        /// 获取仓库转储确认信息    -2016.9.21   开发
        /// </summary>
        /// <param name="_SourceValue"></param>
        /// <param name="_OutStatus">1 为 查询发出容器信息</param>
        /// <returns></returns>
        public DataSet GetCrStockConfirmDetail(string _SourceValue,string _OutStatus)
        {
            // Unlike GetOutInvConfirmDetail, this method builds its queries directly instead of
            // calling a search procedure. It returns one table for status "0" and two for status
            // "1".
            DataSet dsInfo = new DataSet();
            StringBuilder strSql = new StringBuilder();
            //表头查询语句
            strSql.Clear();
            // The inner query picks distinct bill keys. The outer query adds the current user as
            // OutOperator, so every header row carries the same operator value.
            strSql.Append(@" Select Distinct a.CompanyID, a.BillNo,a.SourceBillNo, a.SourceBillTypeID," +
                           "'" + SqlText(FacPUB.SysParam.UserID) + "' OutOperator ");
            strSql.Append(@" From ( ");
            strSql.Append(@" Select Distinct a.CompanyID, a.BillNo,a.SourceBillNo, a.SourceBillTypeID  ");
            strSql.Append(@" From Wms_PickTaskCrStockDetail a ");
            strSql.Append(@" Inner Join (" + _SourceValue + ") b On a.CompanyID = b.CompanyID and a.SourceBillNo = b.SourceBillNo and a.SourceBillTypeID = b.SourceBillTypeID ");
            // IsNull maps a NULL OutStatus to '0', so rows never marked count as not yet sent out.
            strSql.Append(" Where IsNull(a.OutStatus,'0') = '" + SqlText(_OutStatus) + "' ");
            strSql.Append(@" ) a ");
            DataTable dtMaster = FacPUB.Wordbook.ExecutQuery(strSql.ToString());
            dsInfo.Tables.Add(dtMaster);

            //表身查询语句

            if (_OutStatus == "1")
            {
                // The detail query sums ConfirmQty per company, source bill, bill, material and
                // size, keeping only rows above zero. For example, rows of 3 and 2 for material M1
                // in size S give one row with Qty 5. Sequence is numbered 1..n over the whole
                // result, ordered by MaterialID.
                strSql.Clear();
                strSql.Append(@" Select a.CompanyID,a.SourceBillNo,a.SourceBillTypeID,a.BillNo,Row_number() Over(Order By a.MaterialID) Sequence, a.MaterialID,a.SizeID, Sum(IsNull(a.ConfirmQty,0)) Qty ");
                strSql.Append(@" from Wms_PickTaskCrStockDetail a ");
                strSql.Append(@" Inner Join (" + _SourceValue + ") sb On a.CompanyID = sb.CompanyID and a.SourceBillNo = sb.SourceBillNo and a.SourceBillTypeID = sb.SourceBillTypeID ");
                strSql.Append(@" Where  a.ConfirmQty > 0  ");
                strSql.Append(@" Group by a.CompanyID,a.SourceBillNo,a.SourceBillTypeID,a.BillNo,a.MaterialID,a.SizeID  ");
                DataTable dtBarCode = FacPUB.Wordbook.ExecutQuery(strSql.ToString());
                dsInfo.Tables.Add(dtBarCode);

            }
            // Callers read the header from Tables[0] and, for status "1", the quantities from
            // Tables[1].
            return dsInfo;
        }
        
        /// <summary>
        /// 获取出库待处理数据
        /// </summary>
        /// <param name="_SourceValue"></param>
        /// <param name="_OutStatus"></param>
        /// <returns></returns>
        private DataSet GetOutInvConfirmDetail(string _SourceValue, string _OutStatus)
        {
            // The search procedure is called with the action name GetOutInvConfirmDetail, an empty
            // second argument, the source SELECT text, the status, and the scanning context
            // (personnel, user, stock).
            DataSet Param_Data = objExpandBase.ExecEspecialOperate2("WMS_GetScanTaskSearchData",
                new string[] { FacPUB.SysParam.Company, "", "GetOutInvConfirmDetail", _SourceValue, _OutStatus,
                  WMS_ScanParam.PersonnelID,FacPUB.SysParam.UserID,WMS_ScanParam.StockID});

            //如果是Wcf存储过程,则返回拆箱箱码
            if (_OutStatus == "1")
            {
                // Runs the source SELECT on its own to see whether it yields any keys. With no
                // rows, only the procedure's tables are returned.
                DataTable dtParam = FacPUB.Wordbook.ExecutQuery(_SourceValue);
                if (FrmWMSPublic.isNull(dtParam))
                { }
                else
                {
                    string _CompanyID = dtParam.Rows[0]["CompanyID"].ToString();
                    string _SourceBillNo = dtParam.Rows[0]["SourceBillNo"].ToString();
                    string _SourceBillTypeID = dtParam.Rows[0]["SourceBillTypeID"].ToString();

                    // Loads the source keys into temp table #SourceBillNo, then selects the
                    // distinct box codes of BoxType 3 boxes tied to those source bills. The reads
                    // use NOLOCK.
                    string strSql = @"SELECT * INTO #SourceBillNo FROM   ( " + _SourceValue + " ) a" + @"
                                      SELECT DISTINCT a.CompanyID, a.SourceBillNo, a.SourceBillTypeID AS SourceBillType, b.BoxCode
FROM   Wms_MaterialBoxDetail a WITH(NOLOCK)
       INNER JOIN Wms_MaterialBoxMaster b WITH(NOLOCK)
         ON a.CompanyID = b.CompanyID
         AND a.BoxID = b.BoxID
       INNER JOIN #SourceBillNo c
         ON a.CompanyID = c.CompanyID
         AND a.SourceBillNo = c.SourceBillNo
         AND a.SourceBillTypeID = c.SourceBillTypeID
WHERE  a.BoxType = 3
";
                    DataTable dtBarCode = FacPUB.Wordbook.ExecutQuery(string.Format(strSql, _CompanyID, _SourceBillNo, _SourceBillTypeID));
                    // The box code table is appended after whatever tables the procedure returned,
                    // so the header stays at Tables[0].
                    Param_Data.Tables.Add(dtBarCode);

                }
            }


            // For status "0" this is exactly the procedure's dataset.
            return Param_Data;

        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Meant for values placed inside single-quoted SQL literals. Null becomes an empty
            // string and each ' is doubled, so O'Neil becomes O''Neil.
            return value == null ? "" : value.Replace("'", "''");
        }

    }
}
