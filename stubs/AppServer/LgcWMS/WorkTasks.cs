// Stand-in for the application server's work-task (wave) logic shared by WMS_ProjectFirst, -Second, -Third,
// -Adjust and -Check: the ERP source bills handed to the WMS (SD_WMS_SourceBill/-Detail, see
// stubs/Data/demo_worktasks.sql), their size rows, staff with their month's task counts, location stock,
// put-away locations and the status sync of source bills.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SqlServer;

namespace AppServer.LgcWMS
{
    internal static class WorkTasks
    {
        /// <summary>Runs a batch with parameters given as a dictionary.</summary>
        public static DataSet Run(string tsql, Dictionary<string, object> p)
        {
            return SqlDatabase.ExecuteBatch(tsql, p);
        }

        /// <summary>Adds parameters @name0.. for the items of a list ("a,b" or "'a','b'") and gives back "@name0, @name1" ('' when empty).</summary>
        public static string InList(Dictionary<string, object> p, string name, string list)
        {
            string[] items = (list ?? "").Split(',').Select(s => s.Trim().Trim('\'')).Where(s => s != "").ToArray();
            if (items.Length == 0) return "''";
            for (int i = 0; i < items.Length; i++) p["@" + name + i] = items[i];
            return string.Join(", ", items.Select((s, i) => "@" + name + i));
        }

        /// <summary>Adds an int IsSelect column (0) in front, as the wizard's grids tick it.</summary>
        public static DataSet WithSelect(DataSet ds)
        {
            DataTable t = ds.Tables[0];
            if (!t.Columns.Contains("IsSelect")) t.Columns.Add("IsSelect", typeof(int)).SetOrdinal(0);
            foreach (DataRow r in t.Rows) r["IsSelect"] = 0;
            t.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// Source bills of the given types (quoted list) in a warehouse and in no task yet, with the caller's where-text on alias A:
        /// IsSelect, BillNo, BillTypeID, ManualBillNo, BillDate, StockID, InStockID, InStockName, OutStockID,
        /// VendCustID, ObjectValue, ObjectCode, ExchangeObject, Qty.
        /// </summary>
        public static DataSet SourceBills(string company, string stockID, string inStockID, string types, string filter)
        {
            var p = new Dictionary<string, object> { { "@CompanyID", company }, { "@StockID", stockID }, { "@InStockID", inStockID ?? "" } };
            string sql = @"Select A.BillNo, A.BillTypeID, A.ManualBillNo, A.BillDate, A.StockID, A.InStockID, IsNull(s.StockName, '') As InStockName,
    A.StockID As OutStockID, A.VendCustID, Case When A.BillTypeID = 'Inv_MovReq' Then A.InStockID Else A.VendCustID End As ObjectValue,
    IsNull(Case When A.BillTypeID = 'Inv_MovReq' Then s.StockCode Else c.VendCustCode End, '') As ObjectCode,
    IsNull(Case When A.BillTypeID = 'Inv_MovReq' Then s.StockName Else c.ShortName End, '') As ExchangeObject,
    (Select Sum(d.Qty) From SD_WMS_SourceBillDetail d Where d.CompanyID = A.CompanyID And d.BillTypeID = A.BillTypeID And d.BillNo = A.BillNo) As Qty
From SD_WMS_SourceBill A
Left Join Bas_Stock s On s.CompanyID = A.CompanyID And s.StockID = A.InStockID
Left Join Bas_InterCompany c On c.CompanyID = A.CompanyID And c.VendCustID = A.VendCustID
Where A.CompanyID = @CompanyID And A.StockID = @StockID And (@InStockID = '' Or A.InStockID = @InStockID)
  And A.BillTypeID In (" + InList(p, "T", types) + @")
  And Not Exists (Select 1 From Wms_PickTaskContainBillList u Where u.CompanyID = A.CompanyID And u.SourceBillNo = A.BillNo And u.SourceBillTypeID = A.BillTypeID) " + filter + @"
Order By A.BillDate, A.BillNo";
            return WithSelect(Run(sql, p));
        }

        /// <summary>Source bills already in a task (SourceBillNo), optionally of the given types.</summary>
        public static DataSet UsedBills(string company, string types)
        {
            var p = new Dictionary<string, object> { { "@CompanyID", company } };
            string where = string.IsNullOrEmpty(types) ? "" : " And SourceBillTypeID In (" + InList(p, "T", types) + ")";
            return Run("Select Distinct SourceBillNo From Wms_PickTaskContainBillList Where CompanyID = @CompanyID" + where, p);
        }

        /// <summary>Material summary columns of the size rows in #Sizes.</summary>
        private const string MaterialSummary = @"Select z.MaterialID, m.MaterialCode, m.MaterialShortName, m.UnitID, z.SizeID, IsNull(m.ModelID, '') As ModelID,
    IsNull(m.CardID, '') As CardID, IsNull(m.KindID, '') As KindID, IsNull(m.SeasonID, '') As SeasonID, IsNull(m.SeriesID, '') As SeriesID, IsNull(m.ItemID, '') As ItemID,
    Sum(z.Qty) As Qty, Sum(z.Qty) As RemainQty
From #Sizes z Inner Join SD_Mat_Material m On m.MaterialID = z.MaterialID
Group By z.MaterialID, m.MaterialCode, m.MaterialShortName, m.UnitID, z.SizeID, m.ModelID, m.CardID, m.KindID, m.SeasonID, m.SeriesID, m.ItemID
Order By m.MaterialCode, z.SizeID";

        /// <summary>
        /// Size rows of the bills the client's script puts into #ListTable(BillNo, BillTypeID): the receipt
        /// detail of the task (temporary bill number), the material summary and [kinds, total quantity].
        /// </summary>
        public static DataSet InBillSizes(string company, string billNo, string listScript)
        {
            var p = new Dictionary<string, object> { { "@CompanyID", company }, { "@BillNo", billNo } };
            DataSet ds = Run(listScript + @"
Select d.BillNo As SourceBillNo, d.BillTypeID As SourceBillTypeID, h.VendCustID, d.MaterialID, d.SizeID, d.Qty Into #Sizes
From SD_WMS_SourceBillDetail d
Inner Join #ListTable l On l.BillNo = d.BillNo And l.BillTypeID = d.BillTypeID
Inner Join SD_WMS_SourceBill h On h.CompanyID = d.CompanyID And h.BillTypeID = d.BillTypeID And h.BillNo = d.BillNo
Where d.CompanyID = @CompanyID
Select @CompanyID As CompanyID, @BillNo As BillNo, '' As Sequence, '0' As CreateType, 0 As InQty, MaterialID, Qty, '0' As ReceiptStatus, SizeID,
    SourceBillNo, SourceBillTypeID, VendCustID From #Sizes Order By SourceBillNo, MaterialID, SizeID
" + MaterialSummary + @"
Select Count(Distinct MaterialID) As Kinds, IsNull(Sum(Qty), 0) As Qty From #Sizes", p);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++) ds.Tables[0].Rows[i]["Sequence"] = (i + 1).ToString("00000");
            return ds;
        }

        /// <summary>
        /// Size rows of outbound bills given as lists of bill numbers per type: per bill and size (SourceBillNo,
        /// SourceBillTypeID, material, VendCustID, VendCustAddress, ExchangeObject, BillQty, RemainQty, SowingNo,
        /// SowingStorerID), then the material summary.
        /// </summary>
        public static DataSet OutBillSizes(string company, params KeyValuePair<string, string>[] billsByType)
        {
            var p = new Dictionary<string, object> { { "@CompanyID", company } };
            var parts = billsByType.Where(b => !string.IsNullOrEmpty(b.Value)).Select((b, i) =>
            {
                p["@Type" + i] = b.Key;
                return "(d.BillTypeID = @Type" + i + " And d.BillNo In (" + InList(p, "B" + i + "_", b.Value) + "))";
            }).ToList();
            string where = parts.Count == 0 ? "1 = 2" : string.Join(" Or ", parts);
            return Run(@"Select d.BillNo As SourceBillNo, d.BillTypeID As SourceBillTypeID, Case When h.BillTypeID = 'Inv_MovReq' Then h.InStockID Else h.VendCustID End As VendCustID,
    IsNull(c.Address, '') As VendCustAddress, IsNull(Case When h.BillTypeID = 'Inv_MovReq' Then s.StockName Else c.ShortName End, '') As ExchangeObject,
    d.MaterialID, d.SizeID, d.Qty Into #Sizes
From SD_WMS_SourceBillDetail d
Inner Join SD_WMS_SourceBill h On h.CompanyID = d.CompanyID And h.BillTypeID = d.BillTypeID And h.BillNo = d.BillNo
Left Join Bas_InterCompany c On c.CompanyID = h.CompanyID And c.VendCustID = h.VendCustID
Left Join Bas_Stock s On s.CompanyID = h.CompanyID And s.StockID = h.InStockID
Where d.CompanyID = @CompanyID And (" + where + @")
Select @CompanyID As CompanyID, z.SourceBillNo, z.SourceBillTypeID, z.MaterialID, m.MaterialCode, m.MaterialShortName, m.UnitID, z.SizeID,
    z.VendCustID, z.VendCustAddress, z.ExchangeObject, z.Qty As BillQty, z.Qty As RemainQty, '' As SowingNo, '' As SowingStorerID
From #Sizes z Inner Join SD_Mat_Material m On m.MaterialID = z.MaterialID Order By z.SourceBillNo, m.MaterialCode, z.SizeID
" + MaterialSummary, p);
        }

        /// <summary>
        /// Staff of the warehouses (list) with the number of tasks of the type in the period:
        /// IsSelect, PersonnelID, PersonnelCode, PersonnelName, TaskGroupCode, TaskGroupName, StateType (6 = on duty), TaskType, CurQty.
        /// </summary>
        public static DataSet PersonTaskInfo(string[] a)
        {
            var p = new Dictionary<string, object> { { "@CompanyID", a[0] }, { "@From", DateTime.Parse(a[2]) }, { "@To", DateTime.Parse(a[3]).AddDays(1) }, { "@TaskType", a[4] } };
            string stocks = string.IsNullOrEmpty(a[1]) ? "" : " And p.StockID In (" + InList(p, "S", a[1]) + ")";
            DataSet ds = Run(@"Select p.PersonnelID, p.PersonnelCode, p.PersonnelName, '' As TaskGroupCode, '' As TaskGroupName, 6 As StateType, @TaskType As TaskType,
    (Select Count(*) From Wms_PickTaskPerson t Inner Join Wms_PickTaskMaster m On m.CompanyID = t.CompanyID And m.BillNo = t.BillNo
     Where t.CompanyID = p.CompanyID And t.PersonnelID = p.PersonnelID And t.TaskType = @TaskType And m.ProjectDate >= @From And m.ProjectDate < @To) As CurQty
From Bas_Personnel p Where p.CompanyID = @CompanyID" + stocks + " Order By p.PersonnelCode", p);
            DataTable t = ds.Tables[0];
            DataColumn state = t.Columns.Add("State", typeof(int));
            foreach (DataRow r in t.Rows) r[state] = Convert.ToInt32(r["StateType"]);
            t.Columns.Remove("StateType");
            state.ColumnName = "StateType";
            return WithSelect(ds);
        }

        /// <summary>
        /// Stock on usable, not frozen locations of a warehouse for the materials (list), optionally of the given
        /// extent codes: StorerID, StorerCode, StorerKind, ExtentCode, SubAreaID, PassagewayID, ParentStorerID,
        /// ParentStorerCode, MaterialID, SizeID, StorerQty, RemainQty (stock less what open picks hold).
        /// </summary>
        public static DataTable StorerStock(string company, string stockID, string materialIDs, string extentCodes)
        {
            var p = new Dictionary<string, object> { { "@CompanyID", company }, { "@StockID", stockID } };
            string mats = string.IsNullOrEmpty(materialIDs) ? "" : " And i.MaterialID In (" + InList(p, "M", materialIDs) + ")";
            string extents = string.IsNullOrEmpty(extentCodes) ? "" : " And s.ExtentCode In (" + InList(p, "E", extentCodes) + ")";
            DataTable t = Run(@"Select s.StorerID, s.StorerCode, s.StorerKind, s.ExtentCode, s.SubAreaID, s.PassagewayID, IsNull(s.ParentStorerID, '') As ParentStorerID,
    IsNull(ps.StorerCode, s.StorerCode) As ParentStorerCode, i.MaterialID, i.SizeID, i.StorerQty,
    i.StorerQty - IsNull((Select Sum(d.Qty - IsNull(d.PickQty, 0)) From Wms_PickTaskPickDetail d Inner Join Wms_PickTaskMaster m On m.CompanyID = d.CompanyID And m.BillNo = d.BillNo
        Where d.CompanyID = i.CompanyID And d.ExpStorerID = i.StorerID And d.MaterialID = i.MaterialID And d.SizeID = i.SizeID And IsNull(m.ProjectStatus, 0) < 2), 0) As RemainQty
From Wms_Inv_MaterialStorer i
Inner Join Wms_Bas_Storer s On s.CompanyID = i.CompanyID And s.StorerID = i.StorerID
Left Join Wms_Bas_Storer ps On ps.CompanyID = s.CompanyID And ps.StorerID = s.ParentStorerID
Where i.CompanyID = @CompanyID And i.StockID = @StockID And i.StorerQty > 0 And s.AllowUsed = 1 And IsNull(s.IsFrozen, 0) = 0 And s.StorerKind <> '3'" + mats + extents + @"
Order By s.StorerCode", p).Tables[0];
            foreach (DataRow r in t.Select("RemainQty <= 0")) t.Rows.Remove(r);
            t.AcceptChanges();
            return t;
        }

        /// <summary>
        /// Put-away locations for the material rows of data (MaterialID, SizeID, Qty, ...): each row goes to a usable
        /// shelf of the warehouse (in the sub-areas, of the extent code when not 0) that holds the same size, else the
        /// same material, else nothing, else the first one. One table of Wms_PickTaskInDetail rows (without BillNo),
        /// or a one-column table with the error.
        /// </summary>
        public static DataSet PutShelf(string[] a, DataSet data, bool byExtentCode)
        {
            var p = new Dictionary<string, object> { { "@CompanyID", a[0] }, { "@StockID", a[1] }, { "@ExtentCode", a[3] } };
            string areas = string.IsNullOrEmpty(a[2]) ? "" : " And s.SubAreaID In (" + InList(p, "A", a[2].Replace(';', ',')) + ")";
            DataSet ds = Run(@"Select s.StorerID, s.StorerCode, i.MaterialID, i.SizeID From Wms_Bas_Storer s
Left Join Wms_Inv_MaterialStorer i On i.CompanyID = s.CompanyID And i.StorerID = s.StorerID And i.StorerQty > 0
Where s.CompanyID = @CompanyID And s.StockID = @StockID And s.AllowUsed = 1 And IsNull(s.IsFrozen, 0) = 0 And s.StorerKind In ('0', '2')
  And IsNull(s.ExtentCode, '0') <> '4'" + (byExtentCode ? " And s.ExtentCode = @ExtentCode" : "") + areas + " Order By s.StorerCode", p);
            DataTable storers = ds.Tables[0], result = new DataTable("Table");
            if (storers.Rows.Count == 0) { result.Columns.Add("Error"); result.Rows.Add("没有可上架的储位"); return Wrap(result); }
            foreach (string c in new[] { "CompanyID", "Sequence", "MaterialID", "MaterialCode", "MaterialShortName", "UnitID", "SizeID", "Qty", "InQty",
                "ExpStorerID1", "ExpStorerCode", "ExpStorerID2", "ExpStorerID3", "ExpStorerID4", "ExpStorerID5" })
                result.Columns.Add(c, c == "Qty" || c == "InQty" ? typeof(int) : typeof(string));
            foreach (DataRow m in data.Tables[0].Rows)
            {
                string mat = m["MaterialID"].ToString(), size = m["SizeID"].ToString();
                DataRow s = storers.Rows.Cast<DataRow>().FirstOrDefault(r => r["MaterialID"].ToString() == mat && r["SizeID"].ToString() == size)
                    ?? storers.Rows.Cast<DataRow>().FirstOrDefault(r => r["MaterialID"].ToString() == mat)
                    ?? storers.Rows.Cast<DataRow>().FirstOrDefault(r => r["MaterialID"] == DBNull.Value) ?? storers.Rows[0];
                result.Rows.Add(a[0], (result.Rows.Count + 1).ToString("00000"), mat, m["MaterialCode"], m["MaterialShortName"], m["UnitID"], size,
                    Convert.ToInt32(m["Qty"]), 0, s["StorerID"], s["StorerCode"], "", "", "", "");
            }
            return Wrap(result);
        }

        public static DataSet Wrap(DataTable t)
        {
            if (t.DataSet != null) t.DataSet.Tables.Remove(t);
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }

        /// <summary>
        /// Parameters CompanyID, SystemLanguage, the client's #BillListTable inserts (source bills of a posted task):
        /// those bills get WMS status 2 (placed in a wave) in the ERP; "0" when done.
        /// </summary>
        public static DataSet SyncBillWmsStatus(string[] a)
        {
            Run(@"Create Table #BillListTable (CompanyID varchar(20), Sequence varchar(10), SourceBillTypeID varchar(40), SourceBillNo varchar(40),
    WmsStatus int, ManualBillNo varchar(40), ObjectCode varchar(20))
" + a[2] + "\n" + TaskSql.ErpWmsStatusSql(2, "SourceBillTypeID"), new Dictionary<string, object> { { "@CompanyID", a[0] } });
            DataTable t = new DataTable("Table");
            t.Columns.Add("Result");
            t.Rows.Add("0");
            return Wrap(t);
        }
    }
}
