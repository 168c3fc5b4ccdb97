// Stand-in for the application server's WMS_ProjectThird operations (work tasks): the general outbound
// task of the wizard (ucProjectThird): outbound source bills, their sizes, the pick detail, staff.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AppServer.LgcWMS
{
    public partial class WMS_ProjectThird
    {
        /// <summary>Outbound bills: CompanyID, StockID, bill types (quoted list), where-text on A.</summary>
        public DataSet GetOut_BillTable(string[] a, DataSet data) { return WorkTasks.SourceBills(a[0], a[1], null, a[2], a[3]); }

        /// <summary>CompanyID, then bill numbers of Sal_Ship, Inv_MovReq, Pur_Reject, Inv_YZReq, Inv_QtckReq, TransRejectNotice.</summary>
        public DataSet GetOutBillSize(string[] a, DataSet data) { return OutSizes(a); }

        internal static DataSet OutSizes(string[] a)
        {
            string[] types = { "Sal_Ship", "Inv_MovReq", "Pur_Reject", "Inv_YZReq", "Inv_QtckReq", "TransRejectNotice" };
            return WorkTasks.OutBillSizes(a[0], types.Select((t, i) => new KeyValuePair<string, string>(t, i + 1 < a.Length ? a[i + 1] : "")).ToArray());
        }

        /// <summary>CompanyID, StockID, material IDs, "1", extent codes: location stock of the materials.</summary>
        public DataSet GetStorerMatInvInfo(string[] a, DataSet data) { return WorkTasks.Wrap(WorkTasks.StorerStock(a[0], a[1], a[2], a.Length > 4 ? a[4] : "")); }

        /// <summary>
        /// Pick detail of the bills in data (BillNo, BillTypeID, SowingStorerID): CompanyID, StockID, extent codes,
        /// sub-areas. Their sizes are taken from the free stock of the warehouse, location by location in code order.
        /// Tables: the quantities no location covers (SourceBillNo, MaterialID, SizeID, Qty), then the pick rows.
        /// </summary>
        public DataSet ProjectCalcPickDetail(string[] a, DataSet data)
        {
            DataTable bills = data.Tables[0];
            var lists = new[] { "Sal_Ship", "Inv_MovReq", "Pur_Reject", "Inv_YZReq", "Inv_QtckReq", "TransRejectNotice" }.Select(t =>
                string.Join(",", bills.Rows.Cast<DataRow>().Where(b => string.Equals(b["BillTypeID"].ToString(), t, StringComparison.OrdinalIgnoreCase)).Select(b => b["BillNo"].ToString())));
            DataTable sizes = OutSizes(new[] { a[0] }.Concat(lists).ToArray()).Tables[0];
            DataTable stock = WorkTasks.StorerStock(a[0], a[1], string.Join(",", sizes.Rows.Cast<DataRow>().Select(r => r["MaterialID"].ToString()).Distinct()), a[2]);
            string areas = (a.Length > 3 ? a[3] : "") ?? "";
            if (areas.Trim() != "")
                foreach (DataRow r in stock.Select("SubAreaID Not In (" + areas + ")")) stock.Rows.Remove(r);
            DataTable shortage = new DataTable("Table");
            foreach (string c in new[] { "SourceBillNo", "MaterialID", "SizeID" }) shortage.Columns.Add(c);
            shortage.Columns.Add("Qty", typeof(decimal));
            DataTable pick = new DataTable("Table1");
            foreach (string c in new[] { "IsSelect", "RecType", "CompanyID", "BillNo", "Sequence", "SowingNo", "MaterialID", "MaterialCode", "MaterialShortName", "UnitID",
                "SizeID", "Qty", "PickQty", "NoConfirmQty", "VendCustID", "VendCustAddress", "SourceBillNo", "SourceBillTypeID", "OutStatus", "PersonnelID", "ExpStorerID",
                "ExpStorerCode", "SowingStorerID", "OutQty", "ExchangeObject", "PassagewayID", "ParentStorerCode", "SubAreaID" })
                pick.Columns.Add(c, c == "IsSelect" || c == "RecType" || c.EndsWith("Qty") ? typeof(int) : typeof(string));
            foreach (DataRow z in sizes.Rows)
            {
                decimal need = Convert.ToDecimal(z["BillQty"]);
                DataRow bill = bills.Rows.Cast<DataRow>().First(b => b["BillNo"].ToString() == z["SourceBillNo"].ToString());
                foreach (DataRow s in stock.Select("MaterialID = '" + z["MaterialID"] + "' And SizeID = '" + z["SizeID"] + "' And RemainQty > 0", "StorerCode"))
                {
                    if (need <= 0) break;
                    decimal qty = Math.Min(need, Convert.ToDecimal(s["RemainQty"]));
                    s["RemainQty"] = Convert.ToDecimal(s["RemainQty"]) - qty;
                    need -= qty;
                    pick.Rows.Add(0, 1, a[0], "", (pick.Rows.Count + 1).ToString("0000"), "", z["MaterialID"], z["MaterialCode"], z["MaterialShortName"], z["UnitID"],
                        z["SizeID"], (int)qty, 0, 0, z["VendCustID"], z["VendCustAddress"], z["SourceBillNo"], z["SourceBillTypeID"], "0", "", s["StorerID"],
                        s["StorerCode"], bill["SowingStorerID"], 0, z["ExchangeObject"], s["PassagewayID"], s["ParentStorerCode"], s["SubAreaID"]);
                }
                if (need > 0) shortage.Rows.Add(z["SourceBillNo"], z["MaterialID"], z["SizeID"], need);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(shortage);
            ds.Tables.Add(pick);
            return ds;
        }

        public DataSet GetPersonTaskInfo(string[] a, DataSet data) { return WorkTasks.PersonTaskInfo(a); }

        public DataSet SyncBillWmsStatus(string[] a, DataSet data) { return WorkTasks.SyncBillWmsStatus(a); }
    }
}
