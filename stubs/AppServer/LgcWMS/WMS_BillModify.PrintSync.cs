// Stand-in for the application server's WMS_BillModify operations (releasing source bills, FrmWMS_BillModify
// through BillModifyFusiness): the ERP source bills the WMS holds are the rows of SD_WMS_SourceBill (-Detail),
// as the ERP handed them over; the bills' WmsStatus lives in the ERP master of each type. A bill in a wave
// (Wms_PickTaskContainBillList) is used and can't be released; releasing deletes the WMS's copy and gives the
// ERP bill back (WmsStatus 0).
using System.Collections.Generic;
using System.Data;

namespace AppServer.LgcWMS
{
    public partial class WMS_BillModify
    {
        /// <summary>
        /// Held bills: parameters [0] CompanyID, [1] quoted type list, [7] StockID, [8] exchange stock, [9] VendCustID
        /// ('' = any), [10] the client's filter on alias A. Columns IsSelect, BillTypeID, BillNo, ManualBillNo, StockID,
        /// ExchangeStockID, VendCustID, BillDate, CheckDate, Qty, UpdateStatus.
        /// </summary>
        public DataSet GetERP_BillTable(string[] parameters, DataSet data)
        {
            var p = new Dictionary<string, object> { { "@CompanyID", parameters[0] }, { "@StockID", parameters[7] ?? "" }, { "@InStockID", parameters[8] ?? "" }, { "@VendCustID", parameters[9] ?? "" } };
            return WorkTasks.Run(@"Select Cast(0 As int) As IsSelect, A.BillTypeID, A.BillNo, A.ManualBillNo, A.StockID, A.InStockID As ExchangeStockID, A.VendCustID, A.BillDate, A.CheckDate,
    (Select Sum(d.Qty) From SD_WMS_SourceBillDetail d Where d.CompanyID = A.CompanyID And d.BillTypeID = A.BillTypeID And d.BillNo = A.BillNo) As Qty, Cast(0 As int) As UpdateStatus
From SD_WMS_SourceBill A
Where A.CompanyID = @CompanyID And (@StockID = '' Or A.StockID = @StockID) And (@InStockID = '' Or A.InStockID = @InStockID) And (@VendCustID = '' Or A.VendCustID = @VendCustID)
  And A.BillTypeID In (" + WorkTasks.InList(p, "T", parameters[1]) + ") " + parameters[10] + @"
Order By A.BillDate, A.BillNo", p);
        }

        /// <summary>Of the bills the client's script puts into #BillList(BillNo, BillTypeID) (parameter 1), those in a wave: BillNo.</summary>
        public DataSet GetLocalUsedBill(string[] parameters, DataSet data)
        {
            return Query(parameters[1] + @"
Select Distinct b.BillNo From #BillList b
Inner Join Wms_PickTaskContainBillList c On c.CompanyID = @CompanyID And c.SourceBillNo = b.BillNo And c.SourceBillTypeID = b.BillTypeID", "@CompanyID", parameters[0]);
        }

        /// <summary>Deletes the WMS's copy of a source bill (CompanyID, BillNo, BillTypeID): "1", else the message.</summary>
        public DataSet DelLocalSourceBill(string[] parameters, DataSet data)
        {
            DataTable wave = Query("Select Top 1 BillNo From Wms_PickTaskContainBillList Where CompanyID = @c And SourceBillNo = @b And SourceBillTypeID = @t",
                "@c", parameters[0], "@b", parameters[1], "@t", parameters[2]).Tables[0];
            if (wave.Rows.Count > 0) return Result("Source bill " + parameters[1] + " is in wave " + wave.Rows[0][0] + " and can't be released");
            Query(@"Delete From SD_WMS_SourceBillDetail Where CompanyID = @c And BillNo = @b And BillTypeID = @t
Delete From SD_WMS_SourceBill Where CompanyID = @c And BillNo = @b And BillTypeID = @t", "@c", parameters[0], "@b", parameters[1], "@t", parameters[2]);
            return Result("1");
        }

        /// <summary>Gives the ERP bill back (CompanyID, BillNo, BillTypeID, UserID, UserName): its WmsStatus becomes 0; "1".</summary>
        public DataSet UpdateERPBillWMSStatus(string[] parameters, DataSet data)
        {
            string table;
            if (ErpMasters.TryGetValue(parameters[2], out table))
                Query("Update " + table + " Set WmsStatus = 0 Where CompanyID = @c And BillNo = @b", "@c", parameters[0], "@b", parameters[1]);
            return Result("1");
        }

        /// <summary>ERP master table of each source bill type the screen offers (others have none here).</summary>
        private static readonly Dictionary<string, string> ErpMasters = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase)
        {
            { "Pur_Receipt", "SD_Pur_ReceiptMaster" }, { "Pur_Reject", "SD_Pur_RejectMaster" }, { "Sal_Ship", "SD_Sal_ShipMaster" },
            { "Sal_Reject", "SD_Sal_RejectMaster" }, { "Inv_MovReq", "SD_Inv_MoveReqMaster" }, { "Inv_MovOut", "SD_Inv_MoveMaster" }
        };
    }
}
