// Stand-in for the application server's Wms_ScanPublic operations (packing and boxes): packing a wave's
// sown goods into boxes (by source bill, or by customer and sowing location), deleting a packed box,
// saving a box re-check, and the named queries of the packing, packing-list and count-area move screens.
// Boxes (Wms_MaterialBoxDetail.BoxType): sown goods lie in boxes of type 1, 2, 4 or 5 (SowingQty sown,
// SowBoxQty of it packed); packing puts them into a new box of type 3 and counts SowBoxQty up.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AppServer.LgcWMS
{
    public partial class Wms_ScanPublic
    {
        #region packing
        /// <summary>Sown box lines of the wave: source bill (key 1) and its type (key 2).</summary>
        const string SourceKey = "d.SourceBillNo = @k1 And d.SourceBillTypeID = @k2";

        /// <summary>Sown box lines of the wave: customer (key 1) on its sowing location (key 2).</summary>
        const string CustomerKey = "d.VendCustID = @k1 And d.SowingStorerID = @k2";

        /// <summary>
        /// Goods to pack of a source bill: parameters CompanyID, wave, name, SourceBillNo, SourceBillTypeID,
        /// PersonnelID, UserID, StockID. A row per item and size: Qty sown, SowBoxQty packed, DifQty left,
        /// ConfirmQty (counted into the box on the screen) and BoxWeight 0, with the keys the save needs.
        /// </summary>
        public DataSet Search_WMS_MaterialBoxUp(string[] parameters) { return PackingLines(parameters, SourceKey, "d.SourceBillNo, d.SourceBillTypeID"); }

        /// <summary>Goods to pack of a customer on its sowing location (parameters 3 and 4), as Search_WMS_MaterialBoxUp.</summary>
        public DataSet Search_WMS_MaterialBoxUp_Cust(string[] parameters) { return PackingLines(parameters, CustomerKey, "'' SourceBillNo, '' SourceBillTypeID"); }

        static DataSet PackingLines(string[] p, string key, string source)
        {
            string groups = source.Contains("''") ? "" : source + ", ";
            return Query(@"Select a.*, a.SowingQty Qty, Cast(0 As numeric(24,6)) ConfirmQty, a.SowingQty - a.SowBoxQty DifQty, Cast(0 As numeric(24,6)) BoxWeight,
    @u Operator, @p PersonnelID
From (Select d.CompanyID, d.WaveBillNo, m.StockID, " + source + @", d.VendCustID, d.SowingStorerID, s.StorerCode SowingStorerCode,
        d.MaterialID, d.MaterialCode, d.MaterialShortName, d.SizeID, z.SizeName, t.UnitID, d.BarCode, Max(d.VendCustAddress) VendCustAddress,
        Sum(IsNull(d.SowingQty, 0)) SowingQty, Sum(IsNull(d.SowBoxQty, 0)) SowBoxQty
    From Wms_MaterialBoxDetail d Inner Join Wms_MaterialBoxMaster m On m.CompanyID = d.CompanyID And m.BoxID = d.BoxID
    Left Join SD_Mat_Size z On z.SizeID = d.SizeID Left Join SD_Mat_Material t On t.MaterialID = d.MaterialID
    Left Join Wms_Bas_Storer s On s.CompanyID = d.CompanyID And s.StorerID = d.SowingStorerID
    Where d.CompanyID = @c And d.WaveBillNo = @w And m.StockID = @s And " + key + @" And d.BoxType In ('1','2','4','5') And IsNull(d.SowingQty, 0) > 0
    Group By d.CompanyID, d.WaveBillNo, m.StockID, " + groups + @"d.VendCustID, d.SowingStorerID, s.StorerCode, d.MaterialID, d.MaterialCode,
        d.MaterialShortName, d.SizeID, z.SizeName, t.UnitID, d.BarCode) a
Order By a.MaterialCode, a.SizeID",
                "@c", p[0], "@w", p[1], "@k1", p[3], "@k2", p[4], "@p", p[5], "@u", p[6], "@s", p[7]);
        }

        /// <summary>
        /// Packs a box of a source bill: data table 0 the counted rows of Search_WMS_MaterialBoxUp (ConfirmQty,
        /// BoxWeight, BoxSize). A table with BoxID when saved; with DifQty (MaterialID, SizeID, MaterialCode,
        /// SizeName) when an item is counted beyond what is left to pack; else the message.
        /// </summary>
        public DataSet WMS_MaterialBoxUp(string[] parameters, DataSet data) { return PackBox(data.Tables[0], SourceKey, "SourceBillNo", "SourceBillTypeID"); }

        /// <summary>Packs a box of a customer on its sowing location, as WMS_MaterialBoxUp.</summary>
        public DataSet WMS_MaterialBoxUp_Cust(string[] parameters, DataSet data) { return PackBox(data.Tables[0], CustomerKey, "VendCustID", "SowingStorerID"); }

        DataSet PackBox(DataTable rows, string key, string key1, string key2)
        {
            DataRow[] counted = rows.Select("ConfirmQty > 0");
            if (counted.Length == 0) return Result("Nothing is counted into the box");
            DataRow first = counted[0];
            string company = first["CompanyID"].ToString(), wave = first["WaveBillNo"].ToString(), stock = first["StockID"].ToString();
            DataTable sown = Query(@"Select d.BoxID, d.Sequence, d.SourceBillNo, d.SourceBillTypeID, d.VendCustID, d.VendCustAddress, d.SowingStorerID, d.MaterialID,
    d.MaterialCode, d.MaterialShortName, d.SizeID, d.BarCode, IsNull(d.SowingQty, 0) - IsNull(d.SowBoxQty, 0) Free
From Wms_MaterialBoxDetail d Inner Join Wms_MaterialBoxMaster m On m.CompanyID = d.CompanyID And m.BoxID = d.BoxID
Where d.CompanyID = @c And d.WaveBillNo = @w And m.StockID = @s And " + key + @" And d.BoxType In ('1','2','4','5') And IsNull(d.SowingQty, 0) > IsNull(d.SowBoxQty, 0)
Order By d.BoxID, d.Sequence", "@c", company, "@w", wave, "@s", stock, "@k1", first[key1].ToString(), "@k2", first[key2].ToString()).Tables[0];

            var items = counted.GroupBy(r => new { Mat = r["MaterialID"].ToString(), Size = r["SizeID"].ToString() }).ToList();
            foreach (var item in items)
            {
                DataRow[] lines = sown.Select("MaterialID = '" + item.Key.Mat.Replace("'", "''") + "' And SizeID = '" + item.Key.Size.Replace("'", "''") + "'");
                decimal free = lines.Sum(l => Num(l["Free"]));
                if (item.Sum(r => Num(r["ConfirmQty"])) > free)
                {
                    DataRow r = item.First();
                    return Query("Select @m MaterialID, @z SizeID, @mc MaterialCode, @zn SizeName, @q DifQty",
                        "@m", item.Key.Mat, "@z", item.Key.Size, "@mc", r["MaterialCode"], "@zn", r["SizeName"], "@q", free);
                }
            }

            string boxID = FacPUB.Wordbook.GetMaxCodeByCompany(company, "Wms_MaterialBox", 1, 10);
            var batch = new WriteBatch();
            batch.Add(@"Insert Into Wms_MaterialBoxMaster (CompanyID, BoxID, BoxCode, StockID, PersonnelID, BoxWeight, BoxSize, ModifyDTM)
Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, GetDate())", company, boxID, NewPackBoxCode(company, stock), stock, first["PersonnelID"], Num(first["BoxWeight"]), Convert.ToString(first["BoxSize"]));
            int seq = 0;
            foreach (var item in items)
            {
                decimal left = item.Sum(r => Num(r["ConfirmQty"]));
                var packed = new Dictionary<string, KeyValuePair<DataRow, decimal>>();
                foreach (DataRow line in sown.Select("MaterialID = '" + item.Key.Mat.Replace("'", "''") + "' And SizeID = '" + item.Key.Size.Replace("'", "''") + "'"))
                {
                    decimal take = Math.Min(left, Num(line["Free"]));
                    if (take <= 0) continue;
                    left -= take;
                    batch.Add("Update Wms_MaterialBoxDetail Set SowBoxQty = IsNull(SowBoxQty, 0) + {0} Where CompanyID = {1} And BoxID = {2} And Sequence = {3}", take, company, line["BoxID"], line["Sequence"]);
                    string to = line["SourceBillNo"] + "|" + line["SourceBillTypeID"] + "|" + line["VendCustID"] + "|" + line["SowingStorerID"];
                    KeyValuePair<DataRow, decimal> sofar;
                    packed[to] = new KeyValuePair<DataRow, decimal>(line, (packed.TryGetValue(to, out sofar) ? sofar.Value : 0) + take);
                }
                foreach (var p in packed.Values)
                {
                    DataRow l = p.Key;
                    batch.Add(@"Insert Into Wms_MaterialBoxDetail (CompanyID, BoxID, Sequence, WaveBillNo, BoxType, MaterialID, MaterialCode, MaterialShortName, SizeID, BarCode, Qty,
    SourceBillNo, SourceBillTypeID, VendCustID, VendCustAddress, SowingStorerID, SowingQty, SowBoxQty) Values ({0}, {1}, {2}, {3}, '3', {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, 0, 0)",
                        company, boxID, (++seq).ToString("0000"), wave, l["MaterialID"], l["MaterialCode"], l["MaterialShortName"], l["SizeID"], l["BarCode"], p.Value,
                        l["SourceBillNo"], l["SourceBillTypeID"], l["VendCustID"], l["VendCustAddress"], l["SowingStorerID"]);
                }
            }
            batch.Run();
            DataSet result = Result(boxID);
            result.Tables[0].Columns[0].ColumnName = "BoxID";
            return result;
        }

        /// <summary>A packed box's code: the warehouse's packing box prefix (type 3) and a serial number.</summary>
        static string NewPackBoxCode(string company, string stock)
        {
            string prefix = Scalar("Select Top 1 BoxPrefixCode From Wms_Bas_BoxPrefix Where CompanyID = @c And StockID = @s And AllowUsed = 1 And BoxPrefixType = 3 Order By BoxPrefixCode",
                "@c", company, "@s", stock);
            if (prefix == "") prefix = "PB";
            return prefix + FacPUB.Wordbook.GetMaxCodeByCompany(company, "BoxCode:" + prefix, 1, 8);
        }

        /// <summary>
        /// Deletes a packed box: parameters CompanyID, StockID, UserID, PersonnelID, WaveBillNo, BoxID. Its
        /// goods go back to the sown boxes (SowBoxQty down). No tables when deleted, else the message.
        /// </summary>
        public DataSet WMS_DeleteMaterialBoxUpData(string[] parameters, DataSet data)
        {
            string company = parameters[0], wave = parameters[4], boxID = parameters[5];
            DataTable box = Query(@"Select d.* From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Where m.CompanyID = @c And m.BoxID = @b And m.StockID = @s And d.WaveBillNo = @w And d.BoxType = '3'", "@c", company, "@b", boxID, "@s", parameters[1], "@w", wave).Tables[0];
            if (box.Rows.Count == 0) return Result("The box is not a packed box of wave " + wave);
            if (Scalar("Select Top 1 BoxID From Wms_MaterialOutTranBoxDetail Where CompanyID = @c And BoxID = @b", "@c", company, "@b", boxID) != "")
                return Result("The box has been handed over");
            var batch = new WriteBatch();
            foreach (DataRow r in box.Rows)
            {
                decimal left = Num(r["Qty"]);
                DataTable sown = Query(@"Select BoxID, Sequence, IsNull(SowBoxQty, 0) SowBoxQty From Wms_MaterialBoxDetail
Where CompanyID = @c And WaveBillNo = @w And SourceBillNo = @sb And SourceBillTypeID = @st And VendCustID = @v And SowingStorerID = @ss And MaterialID = @m And SizeID = @z
    And BoxType In ('1','2','4','5') And IsNull(SowBoxQty, 0) > 0 Order By BoxID Desc, Sequence Desc", "@c", company, "@w", wave, "@sb", r["SourceBillNo"], "@st", r["SourceBillTypeID"],
                    "@v", r["VendCustID"], "@ss", r["SowingStorerID"], "@m", r["MaterialID"], "@z", r["SizeID"]).Tables[0];
                foreach (DataRow s in sown.Rows)
                {
                    decimal take = Math.Min(left, Num(s["SowBoxQty"]));
                    if (take <= 0) break;
                    left -= take;
                    batch.Add("Update Wms_MaterialBoxDetail Set SowBoxQty = SowBoxQty - {0} Where CompanyID = {1} And BoxID = {2} And Sequence = {3}", take, company, s["BoxID"], s["Sequence"]);
                }
            }
            batch.Add("Delete From Wms_MaterialStorerMvCnDetail Where CompanyID = {0} And BoxID = {1}", company, boxID);
            batch.Add("Delete From Wms_MaterialBoxDetail Where CompanyID = {0} And BoxID = {1}", company, boxID);
            batch.Add("Delete From Wms_MaterialBoxMaster Where CompanyID = {0} And BoxID = {1}", company, boxID);
            batch.Run();
            return new DataSet();
        }

        /// <summary>
        /// Packing list: parameters CompanyID, wave, name, a source bill or sowing location id. Table 0 a
        /// row per source bill (BillNo = wave, SourceBillNo, SourceBillTypeID, VendCustName, BoxCount, Qty),
        /// table 1 its packed lines by box.
        /// </summary>
        public DataSet Search_WMS_MaterialBoxUpDetailPrint(string[] parameters)
        {
            const string from = @" From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Left Join Bas_InterCompany v On v.VendCustID = d.VendCustID Left Join SD_Mat_Size z On z.SizeID = d.SizeID
Where d.CompanyID = @c And d.WaveBillNo = @w And d.BoxType = '3' And (@k = '' Or d.SourceBillNo = @k Or d.SowingStorerID = @k)";
            return Query(@"Select d.WaveBillNo BillNo, d.SourceBillNo, d.SourceBillTypeID, Max(v.VendCustName) VendCustName, Count(Distinct d.BoxID) BoxCount, Sum(d.Qty) Qty" + from + @"
Group By d.WaveBillNo, d.SourceBillNo, d.SourceBillTypeID Order By d.SourceBillNo
Select d.WaveBillNo BillNo, d.SourceBillNo, d.SourceBillTypeID, m.BoxCode, d.MaterialCode, d.MaterialShortName, z.SizeName, d.Qty" + from + @"
Order By d.SourceBillNo, m.BoxCode, d.Sequence", "@c", parameters[0], "@w", parameters[1], "@k", parameters[3]);
        }
        #endregion

        #region box re-check and count-area move
        /// <summary>
        /// Saves a box re-check: parameters CompanyID, UserID; data table 0 a row per line of the box
        /// (BoxCode, BillNo = wave, MaterialID, SizeID, RecQty counted). The packed Qty is kept beside the
        /// count. No tables (text "") when saved, else the message.
        /// </summary>
        public DataSet Wms_ReCheckBoxMaster(string[] parameters, DataSet data)
        {
            DataTable rows = data.Tables[0];
            if (rows.Rows.Count == 0) return Result("Nothing to re-check");
            string company = parameters[0], boxCode = rows.Rows[0]["BoxCode"].ToString();
            string boxID = Scalar("Select BoxID From Wms_MaterialBoxMaster Where CompanyID = @c And BoxCode = @b", "@c", company, "@b", boxCode);
            if (boxID == "") return Result("Box [" + boxCode + "] does not exist");
            string logID = FacPUB.Wordbook.GetMaxCodeByCompany(company, "Wms_ReCheckBox", 1, 10);
            var batch = new WriteBatch();
            batch.Add("Insert Into Wms_ReCheckBoxMaster (CompanyID, LogID, BoxID, BoxCode, WaveBillNo, Operator, ModifyDTM) Values ({0}, {1}, {2}, {3}, {4}, {5}, GetDate())",
                company, logID, boxID, boxCode, rows.Rows[0]["BillNo"], parameters[1]);
            foreach (DataRow r in rows.Rows)
                batch.Add(@"Insert Into Wms_ReCheckBoxDetail (CompanyID, LogID, MaterialID, SizeID, Qty, RecQty)
Select {0}, {1}, {2}, {3}, IsNull(Sum(Qty), 0), {4} From Wms_MaterialBoxDetail Where CompanyID = {0} And BoxID = {5} And MaterialID = {2} And SizeID = {3} And BoxType = '3'",
                    company, logID, r["MaterialID"], r["SizeID"], Num(r["RecQty"]), boxID);
            batch.Run();
            return new DataSet();
        }

        /// <summary>
        /// Packed boxes of a source bill not yet moved in the count-check area: parameters CompanyID, wave,
        /// name, SourceBillNo, SourceBillTypeID, PersonnelID, UserID, StockID. BoxID, BoxCode, Qty and the
        /// destination (StorerID, StorerCode) left empty for the screen.
        /// </summary>
        public DataSet Search_WMS_MaterialStorerMvCn(string[] parameters)
        {
            return Query(@"Select m.BoxID, m.BoxCode, Cast('' As varchar(20)) StorerID, Cast('' As varchar(20)) StorerCode, Sum(d.Qty) Qty
From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Where m.CompanyID = @c And m.StockID = @s And d.WaveBillNo = @w And d.SourceBillNo = @sb And d.SourceBillTypeID = @st And d.BoxType = '3'
    And Not Exists (Select 1 From Wms_MaterialStorerMvCnDetail x Where x.CompanyID = m.CompanyID And x.BoxID = m.BoxID)
Group By m.BoxID, m.BoxCode Order By m.BoxCode", "@c", parameters[0], "@w", parameters[1], "@sb", parameters[3], "@st", parameters[4], "@s", parameters[7]);
        }
        #endregion
    }

    /// <summary>Count-area box move log bill (FrmWMS_MaterialStorerMvCN3).</summary>
    public partial class WMS_MaterialStorerMvCn : ServerLogic
    {
        /// <summary>
        /// Check of the move bill's save (data: table 0 the master, table 1 the new box rows): a box moved
        /// by another bill already refuses it. An empty table when it may be saved, else the message.
        /// </summary>
        public DataSet SaveBillCheck(string[] parameters, DataSet data)
        {
            foreach (DataRow r in data.Tables[1].Rows)
                if (r.RowState == DataRowState.Added && Query("Select 1 From Wms_MaterialStorerMvCnDetail Where CompanyID = @c And BoxID = @b", "@c", r["CompanyID"], "@b", r["BoxID"]).Tables[0].Rows.Count > 0)
                    return Result("Box [" + r["BoxCode"] + "] has already been moved");
            DataSet ok = new DataSet();
            ok.Tables.Add(new DataTable("Table"));
            return ok;
        }
    }
}
