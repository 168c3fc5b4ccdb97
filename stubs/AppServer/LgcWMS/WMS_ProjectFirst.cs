// Stand-in for the application server's WMS_ProjectFirst operations (work tasks): the general receiving
// task of the wizard (ucProjectFirst): inbound source bills, their sizes, put-away locations, staff.
using System.Data;

namespace AppServer.LgcWMS
{
    public partial class WMS_ProjectFirst
    {
        /// <summary>Inbound bills: CompanyID, StockID, bill types (quoted list), where-text on A.</summary>
        public DataSet GetPur_BillTable(string[] a, DataSet data) { return WorkTasks.SourceBills(a[0], a[1], null, a[2], a[3]); }

        /// <summary>Source bills already in a task: CompanyID, bill types.</summary>
        public DataSet GetPurUsedBill(string[] a, DataSet data) { return WorkTasks.UsedBills(a[0], a.Length > 1 ? a[1] : null); }

        /// <summary>CompanyID, temporary task number, #ListTable script.</summary>
        public DataSet GetPurBillSize(string[] a, DataSet data) { return WorkTasks.InBillSizes(a[0], a[1], a[2]); }

        public DataSet Calc_PutShelf(string[] a, DataSet data) { return WorkTasks.PutShelf(a, data, false); }

        public DataSet Calc_PutShelf_Lin(string[] a, DataSet data) { return WorkTasks.PutShelf(a, data, true); }

        /// <summary>CompanyID, StockID, ModelIDs, SubAreaIDs: location stock and location types.</summary>
        public DataSet GetStorerInfo(string[] a, DataSet data) { return WMS_ProjectSecond.StorerInfo(a); }

        public DataSet GetPersonTaskInfo(string[] a, DataSet data) { return WorkTasks.PersonTaskInfo(a); }

        public DataSet SyncBillWmsStatus(string[] a, DataSet data) { return WorkTasks.SyncBillWmsStatus(a); }
    }
}
