// Stand-in for the application server's Wms_ScanPublic operations (location and stock moves): goods taken
// down from a location and put up on another (FrmWMS_MaterialStoreDown/Up, through the operator's pending
// move log), whole-location and per-size moves (FrmWMS_MaterialStoreInvMove/SizeMove), the stock-per-location
// help (FrmWMS_MaterialStoreMoveHelp) and the transfer of boxes to another warehouse through a move request
// (FrmWMS_MaterialTransferStock). Stock is Wms_Inv_MaterialStorer; every move is logged in
// Wms_MaterialStoreMoveLog (MoveType: 0 taken down, 1 put up, 2 whole location, 3 by size, 7 relocation).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AppServer.LgcWMS
{
    public partial class Wms_ScanPublic
    {
        #region Goods moves

        /// <summary>
        /// Posts a goods move (data: the screen's rows with DwUpQty > 0: CompanyID, OperType, StorerID, StockID,
        /// PersonnelID, Operator, NewStorerID, BarCode, MaterialID, MaterialCode, SizeID, SizeName, DwUpQty).
        /// OperType 0 takes DwUpQty down from StorerID into the operator's pending log, 1 puts pending goods up
        /// on StorerID, 2 and 3 move DwUpQty from StorerID to NewStorerID. A data set without tables on
        /// success; a row MaterialCode, SizeName, StorerQty when a line has less than asked (stock, or pending
        /// goods for 1); else a one-cell message. Nothing is kept on failure.
        /// </summary>
        public DataSet WMS_UpdateStorerMove(string[] parameters, DataSet data)
        {
            DataTable rows = data.Tables[0];
            if (rows.Rows.Count == 0) return Result("Nothing to move");
            DataRow first = rows.Rows[0];
            string operType = first["OperType"].ToString(), company = first["CompanyID"].ToString(), stock = first["StockID"].ToString();
            string personnel = first["PersonnelID"].ToString(), user = first["Operator"].ToString();
            string billType = operType == "0" ? "Wms_StoreMoveDwLog" : operType == "1" ? "Wms_StoreMoveUpLog" : "Wms_StoreMoveInv";
            var batch = new WriteBatch();
            foreach (DataRow r in rows.Rows)
            {
                decimal qty = Convert.ToDecimal(r["DwUpQty"]);
                string storer = r["StorerID"].ToString(), material = r["MaterialID"].ToString(), size = r["SizeID"].ToString();
                if (StockMoves.StorerCode(company, stock, storer) == null) return Result("Location [" + storer + "] does not exist");
                decimal have = operType == "1" ? PendingQty(company, stock, personnel, material, size) : StockMoves.Qty(company, stock, storer, material, size);
                if (have < qty) return Shortage(r, have);
                string newStorer = null;
                if (operType == "2" || operType == "3")
                {
                    newStorer = r["NewStorerID"].ToString();
                    if (StockMoves.StorerCode(company, stock, newStorer) == null) return Result("Location [" + newStorer + "] does not exist");
                }
                if (operType != "1") StockMoves.Add(batch, company, stock, storer, material, size, -qty);
                if (operType != "0") StockMoves.Add(batch, company, stock, newStorer ?? storer, material, size, qty);
                if (operType == "1")
                    foreach (DataRow log in Query(@"Select LogID, Qty - IsNull(PutQty, 0) As Pending From Wms_MaterialStoreMoveLog
Where CompanyID = @CompanyID And StockID = @StockID And PersonnelID = @PersonnelID And MaterialID = @MaterialID And SizeID = @SizeID
    And MoveType = '0' And Qty > IsNull(PutQty, 0) Order By LogID",
                        "@CompanyID", company, "@StockID", stock, "@PersonnelID", personnel, "@MaterialID", material, "@SizeID", size).Tables[0].Rows)
                    {
                        if (qty <= 0) break;
                        decimal put = Math.Min(qty, Convert.ToDecimal(log["Pending"]));
                        batch.Add("Update Wms_MaterialStoreMoveLog Set PutQty = IsNull(PutQty, 0) + {0} Where CompanyID = {1} And LogID = {2}", put, company, log["LogID"]);
                        qty -= put;
                    }
                StockMoves.Log(batch, r, operType, billType, operType == "0" ? "" : newStorer ?? storer, operType == "1" ? "" : storer,
                    Convert.ToDecimal(r["DwUpQty"]), personnel, user);
            }
            batch.Run();
            return new DataSet();
        }

        /// <summary>Goods an operator took down and has not put up yet, of one material and size.</summary>
        static decimal PendingQty(string company, string stock, string personnel, string material, string size)
        {
            return Convert.ToDecimal(Query(@"Select IsNull(Sum(Qty - IsNull(PutQty, 0)), 0) From Wms_MaterialStoreMoveLog
Where CompanyID = @CompanyID And StockID = @StockID And PersonnelID = @PersonnelID And MaterialID = @MaterialID And SizeID = @SizeID And MoveType = '0'",
                "@CompanyID", company, "@StockID", stock, "@PersonnelID", personnel, "@MaterialID", material, "@SizeID", size).Tables[0].Rows[0][0]);
        }

        /// <summary>The reply naming a line that has less than asked: MaterialCode, SizeName, StorerQty.</summary>
        static DataSet Shortage(DataRow line, decimal have)
        {
            DataTable t = new DataTable("Table");
            t.Columns.Add("MaterialCode");
            t.Columns.Add("SizeName");
            t.Columns.Add("StorerQty", typeof(decimal));
            t.Rows.Add(line["MaterialCode"], line["SizeName"], have);
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }

        /// <summary>
        /// Where the given items are stocked (data: rows with MaterialID, SizeID, and CompanyID, StockID when
        /// the caller has them; MoveOperType 0 per size, 1 per material): a table StorerCode, MaterialCode,
        /// MaterialShortName, SizeName, BarCode, Qty of the warehouse's locations holding them.
        /// </summary>
        public DataSet WMS_GetStorerMoveHelp(string[] parameters, DataSet data)
        {
            DataTable items = data.Tables[0];
            DataTable result = null;
            foreach (DataRow r in items.Rows)
            {
                bool bySize = Convert.ToString(r["MoveOperType"]) != "1";
                string company = items.Columns.Contains("CompanyID") ? r["CompanyID"].ToString() : FacPUB.SysParam.Company;
                string stock = items.Columns.Contains("StockID") ? r["StockID"].ToString() : FacPUB.SysParam.WmsStockID;
                DataTable t = Query(string.Format(@"Select s.StorerCode, c.MaterialCode, c.MaterialShortName, {0} As SizeName, {1} As BarCode, Sum(a.StorerQty) As Qty
From Wms_Inv_MaterialStorer a
Inner Join Wms_Bas_Storer s On s.CompanyID = a.CompanyID And s.StorerID = a.StorerID
Left Join SD_Mat_Material c On c.MaterialID = a.MaterialID
Left Join SD_Mat_MaterialSize b On b.MaterialID = a.MaterialID And b.SizeID = a.SizeID
Left Join SD_Mat_Size d On d.SizeID = a.SizeID
Where a.CompanyID = @CompanyID And a.StockID = @StockID And a.MaterialID = @MaterialID And (@BySize = 0 Or a.SizeID = @SizeID) And a.StorerQty > 0
Group By s.StorerCode, c.MaterialCode, c.MaterialShortName{2}
Order By s.StorerCode", bySize ? "d.SizeName" : "''", bySize ? "b.BarCode" : "''", bySize ? ", d.SizeName, b.BarCode" : ""),
                    "@CompanyID", company, "@StockID", stock, "@MaterialID", r["MaterialID"].ToString(), "@SizeID", Convert.ToString(r["SizeID"]), "@BySize", bySize ? 1 : 0).Tables[0];
                if (result == null) result = t.Clone();
                foreach (DataRow x in t.Rows)
                    if (!result.Rows.Cast<DataRow>().Any(y => y.ItemArray.SequenceEqual(x.ItemArray))) result.ImportRow(x);
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(result ?? Query("Select '' As StorerCode, '' As MaterialCode, '' As MaterialShortName, '' As SizeName, '' As BarCode, 0 As Qty Where 1 = 0").Tables[0].Copy());
            return ds;
        }

        #endregion

        #region Transfer of boxes to another warehouse

        /// <summary>
        /// A box for transfer (parameters CompanyID, StockID, BoxCode): its ErrorMsg when it is not in the
        /// warehouse or is already on a move request; else the warehouse's boxes of its prefix not yet
        /// transferred: BoxID, BoxCode, Qty, IsSelect (0).
        /// </summary>
        public DataSet MaterialTransferStock_GetBoxDetialIsTransfer(string[] parameters, DataSet data)
        {
            string company = parameters[0], stock = parameters[1], boxCode = parameters[2];
            DataTable box = Query("Select BoxID From Wms_MaterialBoxMaster Where CompanyID = @CompanyID And StockID = @StockID And BoxCode = @BoxCode",
                "@CompanyID", company, "@StockID", stock, "@BoxCode", boxCode).Tables[0];
            if (box.Rows.Count == 0) return Error("Box [" + boxCode + "] is not in this warehouse");
            if (Transferred(company, box.Rows[0][0].ToString())) return Error("Box [" + boxCode + "] is already transferred");
            DataSet boxes = Query(@"Select m.BoxID, m.BoxCode, Sum(d.Qty) As Qty
From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Where m.CompanyID = @CompanyID And m.StockID = @StockID And Substring(m.BoxCode, 1, 2) = Substring(@BoxCode, 1, 2)
    And Not Exists (Select 1 From Wms_MaterialBoxDetail x Where x.CompanyID = m.CompanyID And x.BoxID = m.BoxID And x.SourceBillTypeID = 'Inv_MovReq')
Group By m.BoxID, m.BoxCode Order By m.BoxCode", "@CompanyID", company, "@StockID", stock, "@BoxCode", boxCode);
            boxes.Tables[0].Columns.Add("IsSelect", typeof(int));
            foreach (DataRow r in boxes.Tables[0].Rows) r["IsSelect"] = 0;
            return boxes;
        }

        static bool Transferred(string company, string boxID)
        {
            return Query("Select 1 From Wms_MaterialBoxDetail Where CompanyID = @CompanyID And BoxID = @BoxID And SourceBillTypeID = 'Inv_MovReq'",
                "@CompanyID", company, "@BoxID", boxID).Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// Whether the warehouse holds the boxes' contents (parameters CompanyID, StockID; data: BoxCode): an
        /// ErrorMsg naming the first item short; else the contents MaterialID, MaterialCode, SizeID, Qty.
        /// </summary>
        public DataSet MaterialTransferStock_CheckStorerInv(string[] parameters, DataSet data)
        {
            string company = parameters[0], stock = parameters[1];
            DataTable need = null;
            foreach (DataRow b in data.Tables[0].Rows)
            {
                DataTable t = Query(@"Select d.MaterialID, d.MaterialCode, d.SizeID, IsNull(s.SizeName, '') As SizeName, Sum(d.Qty) As Qty
From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Left Join SD_Mat_Size s On s.SizeID = d.SizeID
Where m.CompanyID = @CompanyID And m.StockID = @StockID And m.BoxCode = @BoxCode
Group By d.MaterialID, d.MaterialCode, d.SizeID, s.SizeName", "@CompanyID", company, "@StockID", stock, "@BoxCode", b["BoxCode"].ToString()).Tables[0];
                if (need == null) need = t.Clone();
                foreach (DataRow r in t.Rows)
                {
                    DataRow same = need.Rows.Cast<DataRow>().FirstOrDefault(x => x["MaterialID"].Equals(r["MaterialID"]) && x["SizeID"].Equals(r["SizeID"]));
                    if (same == null) need.ImportRow(r);
                    else same["Qty"] = Convert.ToDecimal(same["Qty"]) + Convert.ToDecimal(r["Qty"]);
                }
            }
            if (need == null || need.Rows.Count == 0) return Error("The boxes hold nothing");
            foreach (DataRow r in need.Rows)
            {
                decimal have = Convert.ToDecimal(Query("Select IsNull(Sum(StorerQty), 0) From Wms_Inv_MaterialStorer Where CompanyID = @CompanyID And StockID = @StockID And MaterialID = @MaterialID And SizeID = @SizeID",
                    "@CompanyID", company, "@StockID", stock, "@MaterialID", r["MaterialID"], "@SizeID", r["SizeID"]).Tables[0].Rows[0][0]);
                if (have < Convert.ToDecimal(r["Qty"]))
                    return Error("Not enough stock of " + r["MaterialCode"] + " " + r["SizeName"] + ": " + have.ToString("0") + " in the warehouse, " + Convert.ToDecimal(r["Qty"]).ToString("0") + " in the boxes");
            }
            need.Columns.Remove("SizeName");
            DataSet ds = new DataSet();
            ds.Tables.Add(need);
            return ds;
        }

        /// <summary>
        /// Writes the move request of the contents (parameters CompanyID, remark, UserID, OutStockID, InStockID,
        /// BillNo, a new number when empty; data: MaterialID, SizeID, Qty): a table BillNo.
        /// </summary>
        public DataSet MaterialTransferStock_CreateMoveReqBill(string[] parameters, DataSet data)
        {
            string company = parameters[0];
            if (string.IsNullOrEmpty(parameters[3]) || string.IsNullOrEmpty(parameters[4]) || parameters[3] == parameters[4])
                return Error("The move request needs two different warehouses");
            string billNo = string.IsNullOrEmpty(parameters[5]) ? "MQ" + FacPUB.Wordbook.GetMaxCodeByCompany(company, "SD_Inv_MoveReq", 1, 8) : parameters[5];
            var batch = new WriteBatch();
            batch.Add(@"Insert Into SD_Inv_MoveReqMaster (CompanyID, BillNo, BillStatus, BillTypeID, WmsStatus, OutStockID, InStockID, BillDate, Operator, Remark)
Values ({0}, {1}, 0, 'Inv_MovReq', 0, {2}, {3}, GetDate(), {4}, {5})", company, billNo, parameters[3], parameters[4], parameters[2], parameters[1]);
            int seq = 0;
            foreach (DataRow r in data.Tables[0].Rows)
                batch.Add("Insert Into SD_Inv_MoveReqDetail (CompanyID, BillNo, Sequence, MaterialID, SizeID, Qty) Values ({0}, {1}, {2}, {3}, {4}, {5})",
                    company, billNo, (++seq).ToString("0000"), r["MaterialID"], r["SizeID"], r["Qty"]);
            batch.Run();
            DataSet ds = Result(billNo);
            ds.Tables[0].Columns[0].ColumnName = "BillNo";
            return ds;
        }

        /// <summary>
        /// Makes the outbound wave of a move request for the boxes (parameters CompanyID, request BillNo,
        /// source bill type, UserID, PersonnelID, StockID; data: BoxID, BoxCode): the boxes' lines go on the
        /// wave and the boxes to the request. A table BillNo (the wave) or an ErrorMsg.
        /// </summary>
        public DataSet MaterialTransferStock_CreatePickTaskBillNoTransfer(string[] parameters, DataSet data)
        {
            string company = parameters[0], reqBillNo = parameters[1], billType = parameters[2], stock = parameters[5];
            DataTable req = Query(@"Select r.InStockID, IsNull(s.StockName, '') As StockName From SD_Inv_MoveReqMaster r
Left Join Bas_Stock s On s.CompanyID = r.CompanyID And s.StockID = r.InStockID Where r.CompanyID = @CompanyID And r.BillNo = @BillNo",
                "@CompanyID", company, "@BillNo", reqBillNo).Tables[0];
            if (req.Rows.Count == 0) return Error("Move request [" + reqBillNo + "] not found");
            string wave = "TW" + FacPUB.Wordbook.GetMaxCodeByCompany(company, "WMS_TransferWave", 1, 8);
            var batch = new WriteBatch();
            batch.Add(@"Insert Into Wms_PickTaskMaster (CompanyID, BillNo, BillDate, BillStatus, BillTypeID, CheckType, Classify, CreateBoxType, InRule, ModifyDTM,
    Operator, PickType, ProjectDate, ProjectStatus, ProjectType, Remark, SowingType, StockID)
Values ({0}, {1}, GetDate(), 1, '', '0', '0', '0', '0', GetDate(), {2}, '0', GetDate(), 0, '2', 'WMS transfer', '0', {3})", company, wave, parameters[3], stock);
            batch.Add(@"Insert Into Wms_PickTaskContainBillList (CompanyID, BillNo, Sequence, Direction, ExchangeObject, ManualBillNo, ObjectCode, ObjectValue, SourceBillNo, SourceBillTypeID, SyncStatus)
Values ({0}, {1}, '0001', 1, {2}, '', '', {3}, {4}, {5}, 1)", company, wave, req.Rows[0]["StockName"], req.Rows[0]["InStockID"], reqBillNo, billType);
            int seq = 0;
            foreach (DataRow b in data.Tables[0].Rows)
            {
                string boxID = b["BoxID"].ToString();
                if (Transferred(company, boxID)) return Error("Box [" + b["BoxCode"] + "] is already transferred");
                foreach (DataRow d in Query(@"Select d.MaterialID, d.MaterialCode, d.MaterialShortName, d.SizeID, m.UnitID, d.Qty From Wms_MaterialBoxDetail d
Left Join SD_Mat_Material m On m.MaterialID = d.MaterialID Where d.CompanyID = @CompanyID And d.BoxID = @BoxID Order By d.Sequence",
                    "@CompanyID", company, "@BoxID", boxID).Tables[0].Rows)
                    batch.Add(@"Insert Into Wms_PickTaskOutDetail (CompanyID, BillNo, Sequence, MaterialCode, MaterialID, MaterialShortName, OutQty, OutStatus, Qty, SizeID, SourceBillNo, SourceBillTypeID, SowingNo, SowingStorerID, UnitID, VendCustAddress, VendCustID)
Values ({0}, {1}, {2}, {3}, {4}, {5}, 0, '0', {6}, {7}, {8}, {9}, '', '', {10}, '', {11})", company, wave, (++seq).ToString("0000"), d["MaterialCode"], d["MaterialID"],
                        d["MaterialShortName"], d["Qty"], d["SizeID"], reqBillNo, billType, d["UnitID"], req.Rows[0]["InStockID"]);
                batch.Add("Update Wms_MaterialBoxDetail Set WaveBillNo = {0}, SourceBillNo = {1}, SourceBillTypeID = {2}, VendCustID = {3} Where CompanyID = {4} And BoxID = {5}",
                    wave, reqBillNo, billType, req.Rows[0]["InStockID"], company, boxID);
            }
            batch.Add("Update SD_Inv_MoveReqMaster Set WaveBillNo = {0} Where CompanyID = {1} And BillNo = {2}", wave, company, reqBillNo);
            batch.Run();
            DataSet ds = Result(wave);
            ds.Tables[0].Columns[0].ColumnName = "BillNo";
            return ds;
        }

        /// <summary>
        /// Approves the move request and hands it to the warehouse (parameters CompanyID, BillNo, UserID,
        /// UserName): "1", else the message.
        /// </summary>
        public DataSet MaterialTransferStock_UpdateMoveReqBill(string[] parameters, DataSet data)
        {
            DataTable t = Query(@"Update SD_Inv_MoveReqMaster Set BillStatus = 4, WmsStatus = 1 Where CompanyID = @CompanyID And BillNo = @BillNo
Select @@RowCount", "@CompanyID", parameters[0], "@BillNo", parameters[1]).Tables[0];
            return Result(Convert.ToInt32(t.Rows[0][0]) == 0 ? "Move request [" + parameters[1] + "] not found" : "1");
        }

        /// <summary>A one-row table ErrorMsg.</summary>
        static DataSet Error(string message)
        {
            DataSet ds = Result(message);
            ds.Tables[0].Columns[0].ColumnName = "ErrorMsg";
            return ds;
        }

        #endregion
    }

    /// <summary>Stock on locations and the move log, shared by the move operations.</summary>
    static class StockMoves
    {
        /// <summary>Stock of one material and size on a location.</summary>
        public static decimal Qty(string company, string stock, string storer, string material, string size)
        {
            return Convert.ToDecimal(SqlServer.SqlDatabase.ExecuteBatch(@"Select IsNull(Sum(StorerQty), 0) From Wms_Inv_MaterialStorer
Where CompanyID = @CompanyID And StockID = @StockID And StorerID = @StorerID And MaterialID = @MaterialID And SizeID = @SizeID",
                new Dictionary<string, object> { { "@CompanyID", company }, { "@StockID", stock }, { "@StorerID", storer }, { "@MaterialID", material }, { "@SizeID", size } }).Tables[0].Rows[0][0]);
        }

        /// <summary>The code of a location of the warehouse, null when there is none.</summary>
        public static string StorerCode(string company, string stock, string storer)
        {
            DataTable t = SqlServer.SqlDatabase.ExecuteBatch("Select StorerCode From Wms_Bas_Storer Where CompanyID = @CompanyID And StockID = @StockID And StorerID = @StorerID",
                new Dictionary<string, object> { { "@CompanyID", company }, { "@StockID", stock }, { "@StorerID", storer } }).Tables[0];
            return t.Rows.Count == 0 ? null : t.Rows[0][0].ToString();
        }

        /// <summary>Adds (or, negative, takes) a quantity to a location's stock line, creating the line.</summary>
        public static void Add(WriteBatch batch, string company, string stock, string storer, string material, string size, decimal qty)
        {
            batch.Add(@"Update Wms_Inv_MaterialStorer Set StorerQty = StorerQty + {0} Where CompanyID = {1} And StockID = {2} And StorerID = {3} And MaterialID = {4} And SizeID = {5}
If @@RowCount = 0
    Insert Into Wms_Inv_MaterialStorer (CompanyID, StockID, StorerID, MaterialID, SizeID, Sequence, StorerQty) Values ({1}, {2}, {3}, {4}, {5}, 0, {0})",
                qty, company, stock, storer, material, size);
        }

        /// <summary>
        /// Logs a move of a line (columns CompanyID, StockID, MaterialID, SizeID, MaterialCode, MaterialShortName,
        /// BarCode) from oldStorer to storer (either may be "": the operator's hands); a take-down (0) is pending
        /// until put up (PutQty).
        /// </summary>
        public static void Log(WriteBatch batch, DataRow line, string moveType, string billType, string storer, string oldStorer, decimal qty, string personnel, string user)
        {
            string company = line["CompanyID"].ToString();
            batch.Add(@"Insert Into Wms_MaterialStoreMoveLog (CompanyID, LogID, BillTypeID, MoveType, PersonnelID, StockID, MaterialID, MaterialCode, MaterialShortName, UnitID,
    SizeID, BarCode, Qty, PutQty, StorerID, StorerCode, OldStorerID, OldStorerCode, Operator, OperatorName, ModifyDTM)
Select {0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, (Select UnitID From SD_Mat_Material Where MaterialID = {6}), {9}, {10}, {11}, {12},
    {13}, (Select StorerCode From Wms_Bas_Storer Where CompanyID = {0} And StorerID = {13}), {14}, (Select StorerCode From Wms_Bas_Storer Where CompanyID = {0} And StorerID = {14}),
    {15}, (Select UserName From Sys_User Where UserID = {15}), GetDate()",
                company, FacPUB.Wordbook.GetMaxCodeByCompany(company, "Wms_StoreMoveLog", 1, 10), billType, moveType, personnel, line["StockID"],
                line["MaterialID"], line.Table.Columns.Contains("MaterialCode") ? line["MaterialCode"] : null, line.Table.Columns.Contains("MaterialShortName") ? line["MaterialShortName"] : null,
                line["SizeID"], line.Table.Columns.Contains("BarCode") ? line["BarCode"] : null, qty, moveType == "0" ? 0m : qty, storer, oldStorer, user);
        }
    }
}
