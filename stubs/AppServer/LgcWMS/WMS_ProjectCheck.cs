// Stand-in for the application server's WMS_ProjectCheck operations (work tasks): the location count and
// cycle count tasks of the wizard (ucProjectCheck, ucPorjectStorerCheck): count bills, locations, staff.
using System.Collections.Generic;
using System.Data;

namespace AppServer.LgcWMS
{
    public partial class WMS_ProjectCheck
    {
        /// <summary>
        /// Count bills not yet in a task: CompanyID, "Inv_Check" | "Inv_FirstCheck", StockID, where-text on A,
        /// CheckBound (0 whole warehouse, 1 by material): IsSelect, BillNo, ManualBillNo, StockID, BillDate,
        /// CheckDate, IsNeedSecendCheck, CheckMaterialPropertyEN.
        /// </summary>
        public DataSet GetCheck_BillTable(string[] a, DataSet data)
        {
            var p = new Dictionary<string, object> { { "@CompanyID", a[0] }, { "@StockID", a[2] }, { "@CheckBound", a[4] } };
            return WorkTasks.WithSelect(WorkTasks.Run(@"Select A.BillNo, A.ManualBillNo, A.StockID, A.BillDate, A.CheckDate, A.IsNeedSecendCheck, A.CheckMaterialPropertyEN
From (Select h.CompanyID, h.BillNo, h.ManualBillNo, h.StockID, h.BillDate, h.CheckDate, h.CheckDate As FirstCheckDate, IsNull(m.IsNeedSecendCheck, 0) As IsNeedSecendCheck,
        IsNull(c.CheckBound, 0) As CheckBound, IsNull(c.CheckMaterialPropertyEN, '') As CheckMaterialPropertyEN
      From SD_WMS_SourceBill h
      Inner Join SD_Inv_CheckMaster m On m.CompanyID = h.CompanyID And m.BillNo = h.BillNo
      Left Join SD_Inv_CheckProjectMaster c On c.CompanyID = m.CompanyID And c.BillNo = m.SourceBillNo
      Where h.BillTypeID = 'Inv_Check') A
Where A.CompanyID = @CompanyID And A.StockID = @StockID And A.CheckBound = @CheckBound
  And Not Exists (Select 1 From Wms_PickTaskCheckDetail d Where d.CompanyID = A.CompanyID And d.SourceBillNo = A.BillNo) " + a[3] + @"
Order By A.BillNo", p));
        }

        /// <summary>
        /// Storage locations (StorerKind 2) to count for the bills ('b1','b2'): CompanyID, bill list, StockID, material
        /// condition (where-text on vwSD_MaterialView; empty = every location). One row per bill and location.
        /// </summary>
        public DataSet GetCheckBillDetail(string[] a, DataSet data)
        {
            var p = new Dictionary<string, object> { { "@CompanyID", a[0] }, { "@StockID", a[2] } };
            string bills = WorkTasks.InList(p, "B", a[1]);
            string mats = string.IsNullOrEmpty(a[3]) ? "" : @" And Exists (Select 1 From Wms_Inv_MaterialStorer i Where i.CompanyID = s.CompanyID And i.StorerID = s.StorerID And i.StorerQty > 0
    And i.MaterialID In (Select MaterialID From vwSD_MaterialView Where CompanyID = @CompanyID " + a[3] + "))";
            return WorkTasks.WithSelect(WorkTasks.Run(@"Select h.BillNo, s.StorerID, s.StorerCode, s.SubAreaID, IsNull(sa.SubAreaCode, '') As SubAreaCode, s.PassagewayID As PasswayID,
    IsNull(pw.PasswayCode, '') As PasswayCode, IsNull(ps.StorerCode, s.StorerCode) As ParentStorerCode,
    IsNull((Select Sum(i.StorerQty) From Wms_Inv_MaterialStorer i Where i.CompanyID = s.CompanyID And i.StorerID = s.StorerID), 0) As StorerQty,
    '' As PersonnelID, '' As PersonnelCode, '' As PersonnelName
From SD_WMS_SourceBill h
Inner Join Wms_Bas_Storer s On s.CompanyID = h.CompanyID And s.StockID = @StockID And s.StorerKind = '2' And s.AllowUsed = 1
Left Join Wms_Bas_SubArea sa On sa.CompanyID = s.CompanyID And sa.SubAreaID = s.SubAreaID
Left Join Wms_Bas_Passway pw On pw.CompanyID = s.CompanyID And pw.PasswayID = s.PassagewayID
Left Join Wms_Bas_Storer ps On ps.CompanyID = s.CompanyID And ps.StorerID = s.ParentStorerID
Where h.CompanyID = @CompanyID And h.BillTypeID = 'Inv_Check' And h.BillNo In (" + bills + ")" + mats + " Order By h.BillNo, s.StorerCode", p));
        }

        /// <summary>
        /// Locations of a cycle count: CompanyID, StockID, passage, sub-area, first and last location code (each
        /// empty = any); usable storage locations not in an open count (IsSelect, StorerID, StorerCode, areas,
        /// StorerQty, PersonnelID/Code/Name).
        /// </summary>
        public DataSet GetPickDetailNoBillNo(string[] a, DataSet data)
        {
            var p = new Dictionary<string, object> { { "@CompanyID", a[0] }, { "@StockID", a[1] }, { "@PasswayID", a[2] ?? "" }, { "@SubAreaID", a[3] ?? "" },
                { "@MinCode", a[4] ?? "" }, { "@MaxCode", a[5] ?? "" } };
            return WorkTasks.WithSelect(WorkTasks.Run(@"Select s.StorerID, s.StorerCode, s.SubAreaID, IsNull(sa.SubAreaCode, '') As SubAreaCode, s.PassagewayID As PasswayID,
    IsNull(pw.PasswayCode, '') As PasswayCode,
    IsNull((Select Sum(i.StorerQty) From Wms_Inv_MaterialStorer i Where i.CompanyID = s.CompanyID And i.StorerID = s.StorerID), 0) As StorerQty,
    '' As PersonnelID, '' As PersonnelCode, '' As PersonnelName
From Wms_Bas_Storer s
Left Join Wms_Bas_SubArea sa On sa.CompanyID = s.CompanyID And sa.SubAreaID = s.SubAreaID
Left Join Wms_Bas_Passway pw On pw.CompanyID = s.CompanyID And pw.PasswayID = s.PassagewayID
Where s.CompanyID = @CompanyID And s.StockID = @StockID And s.AllowUsed = 1 And s.StorerKind In ('0', '2')
  And (@PasswayID = '' Or s.PassagewayID = @PasswayID) And (@SubAreaID = '' Or s.SubAreaID = @SubAreaID)
  And (@MinCode = '' Or s.StorerCode >= @MinCode) And (@MaxCode = '' Or s.StorerCode <= @MaxCode)
  And Not Exists (Select 1 From Wms_PickTaskCheckDetail d Where d.CompanyID = s.CompanyID And d.StorerID = s.StorerID And IsNull(d.ConfirmStatus, '0') <> '2')
Order By s.StorerCode", p));
        }

        public DataSet GetPersonTaskInfo(string[] a, DataSet data) { return WorkTasks.PersonTaskInfo(a); }
    }
}
