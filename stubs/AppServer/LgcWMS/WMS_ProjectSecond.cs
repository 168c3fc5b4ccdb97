// Stand-in for the application server's WMS_ProjectSecond operations (work tasks): the receive-and-classify
// task of the wizard (ucProjectSecond): receipts, the outbound bills they cover, locations, staff.
using System.Collections.Generic;
using System.Data;

namespace AppServer.LgcWMS
{
    public partial class WMS_ProjectSecond
    {
        /// <summary>Receipts: CompanyID, StockID, bill types (quoted list), where-text on A.</summary>
        public DataSet GetPur_BillTable(string[] a, DataSet data) { return WorkTasks.SourceBills(a[0], a[1], null, a[2], a[3]); }

        public DataSet GetPurUsedBill(string[] a, DataSet data) { return WorkTasks.UsedBills(a[0], a.Length > 1 ? a[1] : null); }

        public DataSet GetPurBillSize(string[] a, DataSet data) { return WorkTasks.InBillSizes(a[0], a[1], a[2]); }

        /// <summary>Outbound bills: CompanyID, StockID, bill types (quoted list), where-text on A.</summary>
        public DataSet GetOut_BillTable(string[] a, DataSet data) { return WorkTasks.SourceBills(a[0], a[1], null, a[2], a[3]); }

        /// <summary>
        /// CompanyID, Sal_Ship bill numbers, other bill numbers (move requests), "", #PriorityTable inserts: the size
        /// rows (in the priority order of their customer or warehouse), then [kinds, total quantity].
        /// </summary>
        public DataSet GetOutBillSize(string[] a, DataSet data)
        {
            DataSet ds = WMS_ProjectThird.OutSizes(new[] { a[0], a[1], a[2] });
            DataTable sizes = ds.Tables[0];
            if (a.Length > 4 && a[4].Trim() != "")
            {
                DataTable priority = WorkTasks.Run(@"Create Table #PriorityTable (ShowNo int, ObjectType int, ObjectTypeName nvarchar(20), ObjectValue varchar(20), ObjectName nvarchar(100), SortNo int)
" + a[4] + " Select ObjectValue, SortNo From #PriorityTable", new Dictionary<string, object>()).Tables[0];
                sizes.Columns.Add("SortNo", typeof(int));
                foreach (DataRow r in sizes.Rows)
                {
                    DataRow[] p = priority.Select("ObjectValue = '" + r["VendCustID"].ToString().Replace("'", "''") + "'");
                    r["SortNo"] = p.Length > 0 ? p[0]["SortNo"] : 9999;
                }
                sizes.DefaultView.Sort = "SortNo, SourceBillNo";
                sizes = sizes.DefaultView.ToTable("Table");
                sizes.Columns.Remove("SortNo");
            }
            DataTable count = new DataTable("Table1");
            count.Columns.Add("Kinds", typeof(int));
            count.Columns.Add("Qty", typeof(decimal));
            count.Rows.Add(ds.Tables[1].DefaultView.ToTable(true, "MaterialID").Rows.Count, sizes.Compute("Sum(BillQty)", "") is decimal q ? q : 0m);
            DataSet result = WorkTasks.Wrap(sizes);
            result.Tables.Add(count);
            return result;
        }

        /// <summary>CompanyID, StockID, ModelIDs ("'','M1'"): the models no location of the warehouse takes (ModelID).</summary>
        public DataSet CheckStorerTypeKind(string[] a, DataSet data)
        {
            var p = new Dictionary<string, object> { { "@CompanyID", a[0] }, { "@StockID", a[1] } };
            return WorkTasks.Run("Select m.ModelID From SD_Mat_Model m Where m.ModelID In (" + WorkTasks.InList(p, "M", a[2]) + @")
  And Not Exists (Select 1 From Wms_Bas_Storer s Where s.CompanyID = @CompanyID And s.StockID = @StockID And s.AllowUsed = 1 And (IsNull(s.ModelID, '') = '' Or s.ModelID = m.ModelID))", p);
        }

        public DataSet GetStorerInfo(string[] a, DataSet data) { return StorerInfo(a); }

        /// <summary>
        /// CompanyID, StockID, ModelIDs, SubAreaIDs: shelves with their stock (StorerID, StorerCode, StorerTypeID = extent
        /// code, ModelID, MaterialID, SizeID, StorerQty, CurUsed, RowOver, CanMiscible, SubAreaID, PassagewayID, CardID, KindID, SeasonID, ExtentCode) and the
        /// location types (StorerTypeID, ModelID, MaxCount) for each model.
        /// </summary>
        internal static DataSet StorerInfo(string[] a)
        {
            var p = new Dictionary<string, object> { { "@CompanyID", a[0] }, { "@StockID", a[1] } };
            string areas = a.Length > 3 && !string.IsNullOrEmpty(a[3]) ? " And s.SubAreaID In (" + WorkTasks.InList(p, "A", a[3]) + ")" : "";
            DataSet ds = WorkTasks.Run(@"Select s.StorerID, s.StorerCode, IsNull(s.ExtentCode, '0') As StorerTypeID, IsNull(s.ModelID, '') As ModelID, IsNull(i.MaterialID, '') As MaterialID,
    IsNull(i.SizeID, '') As SizeID, IsNull(i.StorerQty, 0) As StorerQty, 0.0 As CurUsed, 0 As RowOver, 1 As CanMiscible, s.SubAreaID, s.PassagewayID,
    IsNull(s.CardID, '') As CardID, IsNull(s.KindID, '') As KindID, IsNull(s.SeasonID, '') As SeasonID, IsNull(s.ExtentCode, '0') As ExtentCode
From Wms_Bas_Storer s Left Join Wms_Inv_MaterialStorer i On i.CompanyID = s.CompanyID And i.StorerID = s.StorerID And i.StorerQty > 0
Where s.CompanyID = @CompanyID And s.StockID = @StockID And s.AllowUsed = 1 And IsNull(s.IsFrozen, 0) = 0 And s.StorerKind In ('0', '2')" + areas + @" Order By s.StorerCode
Select Distinct IsNull(s.ExtentCode, '0') As StorerTypeID, m.ModelID, 9999 As MaxCount From Wms_Bas_Storer s, SD_Mat_Model m
Where s.CompanyID = @CompanyID And s.StockID = @StockID", p);
            return ds;
        }

        /// <summary>CompanyID, StockID, material IDs, "1": location stock of the materials.</summary>
        public DataSet GetStorerMatInvInfo(string[] a, DataSet data) { return WorkTasks.Wrap(WorkTasks.StorerStock(a[0], a[1], a[2], "")); }

        public DataSet Calc_PutShelf(string[] a, DataSet data) { return WorkTasks.PutShelf(a, data, false); }

        public DataSet Calc_PutShelf_Lin(string[] a, DataSet data) { return WorkTasks.PutShelf(a, data, true); }

        public DataSet GetPersonTaskInfo(string[] a, DataSet data) { return WorkTasks.PersonTaskInfo(a); }

        public DataSet SyncBillWmsStatus(string[] a, DataSet data) { return WorkTasks.SyncBillWmsStatus(a); }
    }
}
