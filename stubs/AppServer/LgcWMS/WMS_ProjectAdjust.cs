// Stand-in for the application server's WMS_ProjectAdjust operations (work tasks): the cross-warehouse
// adjustment task of the wizard (ucProjectAdjust): move requests between two warehouses, stock, staff.
using System.Data;

namespace AppServer.LgcWMS
{
    public partial class WMS_ProjectAdjust
    {
        /// <summary>
        /// Move requests: CompanyID, bill date from (empty = any), out warehouse, in warehouse, factory, vendor/customer.
        /// </summary>
        public DataSet GetOut_BillTable(string[] a, DataSet data)
        {
            string filter = string.IsNullOrEmpty(a[1]) ? "" : " And A.BillDate >= '" + a[1].Replace("'", "''") + "'";
            DataSet ds = WorkTasks.SourceBills(a[0], a[2], a[3], "'Inv_MovReq'", filter);
            if (a.Length > 5 && !string.IsNullOrEmpty(a[5]))
                foreach (DataRow r in ds.Tables[0].Select("VendCustID <> '" + a[5].Replace("'", "''") + "'")) r.Delete();
            ds.Tables[0].AcceptChanges();
            return ds;
        }

        public DataSet GetOutUsedBill(string[] a, DataSet data) { return WorkTasks.UsedBills(a[0], null); }

        /// <summary>CompanyID, Sal_Ship, Inv_MovReq, Pur_Reject bill numbers, Inv_YZReq: size demand and material summary.</summary>
        public DataSet GetOutBillSize(string[] a, DataSet data) { return WMS_ProjectThird.OutSizes(a); }

        /// <summary>CompanyID, StockID, material IDs, "1", extent codes.</summary>
        public DataSet GetStorerMatInvInfo(string[] a, DataSet data) { return WorkTasks.Wrap(WorkTasks.StorerStock(a[0], a[1], a[2], a.Length > 4 ? a[4] : "")); }

        public DataSet GetPersonTaskInfo(string[] a, DataSet data) { return WorkTasks.PersonTaskInfo(a); }

        public DataSet SyncBillWmsStatus(string[] a, DataSet data) { return WorkTasks.SyncBillWmsStatus(a); }
    }
}
