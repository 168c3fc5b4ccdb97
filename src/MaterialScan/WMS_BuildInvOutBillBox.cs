/*
 * Client side of outbound shipping by box. BuildInvOutBill sends the chosen boxes to the server
 * operation WMS_MaterialOutConfirmBox, together with company, stock, user and personnel.
 * CancelSourceBill calls WMS_BuildInvOutBill.BillCancel once for each source-bill row. The two
 * methods do not depend on each other, so the caller decides their order.
 */
using System;
using System.Data;
using FacBillExpand;
using FacPUB;

namespace FrmWMS.MaterialScan
{
    /// <summary>
    /// 按箱出货：按所选箱生成出库单，出货完成时注销来源出库通知单的未出货部分
    /// </summary>
    public class WMS_BuildInvOutBillBox
    {
        FacExpandBase objExpandBase;

        public WMS_BuildInvOutBillBox()
        {
            // One FacExpandBase is created per instance and reused for every call on it.
            objExpandBase = new FacExpandBase("Wms_ScanPublic", "Wms_ScanPublic", "LgcWMS");
        }

        /// <summary>
        /// 按箱出货确认，生成出库单
        /// </summary>
        /// <param name="dtBox">所选箱（BoxID、BoxCode、SourceBillNo、SourceBillTypeID …）</param>
        /// <param name="isShowmsg">true 时服务端异常也作为结果行返回（由调用方提示），false 时抛出</param>
        /// <returns>结果表：ErrorCode（1 成功）、ErrorMsg</returns>
        public DataTable BuildInvOutBill(DataTable dtBox, bool isShowmsg)
        {
            DataSet dsParam = new DataSet();
            // A DataTable can belong to only one DataSet, so a copy is added; this keeps the
            // caller's table out of dsParam and avoids an exception when it already sits in
            // another set.
            dsParam.Tables.Add(dtBox.Copy());
            try
            {
                DataSet ds = objExpandBase.ExecEspecialOperate2("WMS_MaterialOutConfirmBox",
                    new string[] { SysParam.Company, SysParam.WmsStockID, SysParam.UserID, WMS_ScanParam.PersonnelID }, dsParam);
                // When the server returns no tables, the result is null, so callers must check for
                // null as well as for ErrorCode.
                return (ds != null && ds.Tables.Count > 0) ? ds.Tables[0] : null;
            }
            catch (Exception ex)
            {
                if (!isShowmsg)
                {
                    // With isShowmsg false, the exception is rethrown with its original stack.
                    throw;
                }
                DataTable dtResult = new DataTable();
                dtResult.Columns.Add("ErrorCode");
                dtResult.Columns.Add("ErrorMsg");
                // The error comes back in the same two-column shape as a server result, with
                // ErrorCode "0", so callers read both cases the same way.
                dtResult.Rows.Add("0", ex.Message);
                return dtResult;
            }
        }

        /// <summary>
        /// 出货完成：逐行注销来源出库通知单（BillNo 为波次号），有一行失败即返回 false
        /// </summary>
        /// <param name="dtSource">所选来源单（BillNo、SourceBillNo、SourceBillTypeID）</param>
        public bool CancelSourceBill(DataTable dtSource)
        {
            WMS_BuildInvOutBill objBuild = new WMS_BuildInvOutBill();
            // Stops at the first failure: with three rows where the second fails, the first stays
            // cancelled, the third is never tried, and false is returned. An empty table returns
            // true.
            foreach (DataRow dr in dtSource.Rows)
            {
                if (!objBuild.BillCancel(SysParam.Company, dr["BillNo"].ToString(), dr["SourceBillNo"].ToString(), dr["SourceBillTypeID"].ToString()))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
