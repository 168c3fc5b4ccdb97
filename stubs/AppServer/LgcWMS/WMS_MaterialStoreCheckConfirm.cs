// Stand-in for the application server's WMS_MaterialStoreCheckConfirm operations (stock count): what
// FrmWMS_MaterialStoreCheckConfirm asks for — the count waves with counted against book stock per location,
// their export, the checks before confirming, confirming the count (the ERP count bill SD_Inv_CheckDetail
// takes the counted quantities) and updating the location stock to the count; for loop counts (CheckType 2)
// the difference script, the follow-up count plan, the transfer request and the release of frozen
// locations; clearing and importing count results. Counted = Wms_MaterialCheckLog, book =
// Wms_Inv_MaterialStorer on the count's locations (those of Wms_PickTaskCheckDetail and those counted).
// Check detail ConfirmStatus (WMS_CheckStatus): 0 to confirm, 1 confirmed, 2 stock updated.
// Also the count scan's log bill (WMS_MaterialStoreCheck), whose save counts on the counter's task.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SqlServer;

namespace AppServer.LgcWMS
{
    public partial class WMS_MaterialStoreCheckConfirm
    {
        #region Counted against book stock

        /// <summary>
        /// Keys (CompanyID, BillNo, SourceBillNo, StorerID, MaterialID, SizeID) of the count lines of the
        /// waves that pass the condition on K (alias of the keys): what was counted and what is in stock on the
        /// count's locations.
        /// </summary>
        private const string CountKeys = @"(
    Select L.CompanyID, L.WaveBillNo As BillNo, L.SourceBillNo, L.StorerID, L.MaterialID, L.SizeID From Wms_MaterialCheckLog L Where IsNull(L.MaterialID, '') > ''
    Union
    Select X.CompanyID, X.BillNo, X.SourceBillNo, X.StorerID, I.MaterialID, I.SizeID
    From (Select CompanyID, BillNo, SourceBillNo, StorerID From Wms_PickTaskCheckDetail Where IsNull(StorerID, '') > ''
          Union Select CompanyID, WaveBillNo, SourceBillNo, StorerID From Wms_MaterialCheckLog) X
    Inner Join Wms_PickTaskMaster A On A.CompanyID = X.CompanyID And A.BillNo = X.BillNo
    Inner Join Wms_Inv_MaterialStorer I On I.CompanyID = X.CompanyID And I.StockID = A.StockID And I.StorerID = X.StorerID And I.StorerQty <> 0
) K";

        /// <summary>Count lines: counted Qty, book StorerQty and DifQty per location, material and size; condition on K.</summary>
        private static DataTable CountLines(string condition, params object[] nameValuePairs)
        {
            DataTable lines = Query(@"Select K.CompanyID, K.BillNo, K.SourceBillNo, IsNull(P.PersonnelName, '') As PersonnelName, K.StorerID, S.StorerCode, K.MaterialID, M.MaterialCode,
    M.MaterialShortName, K.SizeID, Z.SizeName, K.Qty, K.StorerQty, K.Qty - K.StorerQty As DifQty
From (Select K.*,
        (Select IsNull(Sum(L.Qty), 0) From Wms_MaterialCheckLog L Where L.CompanyID = K.CompanyID And L.WaveBillNo = K.BillNo And L.SourceBillNo = K.SourceBillNo
            And L.StorerID = K.StorerID And L.MaterialID = K.MaterialID And L.SizeID = K.SizeID) As Qty,
        (Select IsNull(Sum(I.StorerQty), 0) From Wms_Inv_MaterialStorer I Where I.CompanyID = K.CompanyID And I.StorerID = K.StorerID And I.MaterialID = K.MaterialID And I.SizeID = K.SizeID) As StorerQty,
        (Select Max(L.PersonnelID) From Wms_MaterialCheckLog L Where L.CompanyID = K.CompanyID And L.WaveBillNo = K.BillNo And L.StorerID = K.StorerID) As PersonnelID
    From " + CountKeys + " Where " + condition + @") K
Left Join Wms_Bas_Storer S On S.CompanyID = K.CompanyID And S.StorerID = K.StorerID
Left Join SD_Mat_Material M On M.MaterialID = K.MaterialID
Left Join SD_Mat_Size Z On Z.SizeID = K.SizeID
Left Join Bas_Personnel P On P.CompanyID = K.CompanyID And P.PersonnelID = K.PersonnelID
Order By K.BillNo, S.StorerCode, M.MaterialCode, Z.SizeName", nameValuePairs).Tables[0];
            lines.DataSet.Tables.Remove(lines);
            return lines;
        }

        /// <summary>
        /// Count waves: parameters CompanyID, waves, bill date from, to, warehouses, confirm states (lists as the
        /// lookups give them, "" = all). Table 0 one row per wave and count bill (Flag, CompanyID, BillNo,
        /// BillDate, StockID, StockName, CheckType, InRule, ConfirmStatus, SourceBillNo, SourceBillTypeID, Qty
        /// counted); table 1 their count lines (CountLines). The tables are named Master and Detail (the screen
        /// sends a copy of a master row together with a table of its own query).
        /// </summary>
        public DataSet WMS_GetPickTaskCheckData(string[] parameters, DataSet data)
        {
            var p = TaskSql.Params("@CompanyID", parameters[0]);
            string where = "";
            if (parameters[1] != "") where += " And A.BillNo In (" + TaskSql.InList("@W", parameters[1], p) + ")";
            DateTime d;
            if (DateTime.TryParse(parameters[2], out d)) { where += " And A.BillDate >= @DateS"; p["@DateS"] = d; }
            if (DateTime.TryParse(parameters[3], out d)) { where += " And A.BillDate <= @DateE"; p["@DateE"] = d; }
            if (parameters[4] != "") where += " And A.StockID In (" + TaskSql.InList("@S", parameters[4], p) + ")";
            string status = parameters[5] == "" ? "" : " Where T.ConfirmStatus In (" + TaskSql.InList("@C", parameters[5], p) + ")";
            DataSet ds = SqlDatabase.ExecuteBatch(@"Select * From (
Select Cast(0 As int) As Flag, A.CompanyID, A.BillNo, A.BillDate, A.StockID, S.StockName, IsNull(A.CheckType, '0') As CheckType, IsNull(A.InRule, '0') As InRule,
    Min(IsNull(C.ConfirmStatus, '0')) As ConfirmStatus, C.SourceBillNo, C.SourceBillTypeID,
    (Select IsNull(Sum(L.Qty), 0) From Wms_MaterialCheckLog L Where L.CompanyID = A.CompanyID And L.WaveBillNo = A.BillNo And L.SourceBillNo = C.SourceBillNo) As Qty
From Wms_PickTaskMaster A
Inner Join Wms_PickTaskCheckDetail C On C.CompanyID = A.CompanyID And C.BillNo = A.BillNo
Left Join Bas_Stock S On S.CompanyID = A.CompanyID And S.StockID = A.StockID
Where A.CompanyID = @CompanyID" + where + @"
Group By A.CompanyID, A.BillNo, A.BillDate, A.StockID, S.StockName, A.CheckType, A.InRule, C.SourceBillNo, C.SourceBillTypeID) T" + status + " Order By T.BillNo, T.SourceBillNo", p);
            var q = new List<object> { "@CompanyID", parameters[0] };
            var waves = TaskSql.Params();
            string list = ds.Tables[0].Rows.Count == 0 ? "''" : TaskSql.InList("@W", TaskSql.Join(ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["BillNo"])), waves);
            foreach (var w in waves) q.AddRange(new[] { w.Key, w.Value });
            DataTable lines = CountLines("K.CompanyID = @CompanyID And K.BillNo In (" + list + ")", q.ToArray());
            ds.Tables[0].TableName = "Master";
            lines.TableName = "Detail";
            ds.Tables.Add(lines);
            return ds;
        }

        /// <summary>Count lines with a difference of the waves: parameters CompanyID, waves "W1,W2". One table for the workbook.</summary>
        public DataSet GetCheckExportDetail(string[] parameters, DataSet data)
        {
            var p = TaskSql.Params("@CompanyID", parameters[0]);
            string list = TaskSql.InList("@W", parameters[1], p);
            var q = p.SelectMany(x => new object[] { x.Key, x.Value }).ToArray();
            DataTable lines = CountLines("K.CompanyID = @CompanyID And K.BillNo In (" + list + ")", q);
            DataTable diff = lines.Clone();
            foreach (DataRow r in lines.Rows) if (Convert.ToDecimal(r["DifQty"]) != 0) diff.ImportRow(r);
            foreach (string c in new[] { "CompanyID", "StorerID", "MaterialID", "SizeID" }) diff.Columns.Remove(c);
            var ds = new DataSet();
            ds.Tables.Add(diff);
            return ds;
        }

        #endregion

        #region Checks

        /// <summary>"1" when the count bill (parameters CompanyID, SourceBillNo, type) already has a wave with its stock updated, else "0".</summary>
        public DataSet ChecktPickTaskCheckBillState(string[] parameters, DataSet data)
        {
            return Query("Select Case When Exists (Select 1 From Wms_PickTaskCheckDetail Where CompanyID = @CompanyID And SourceBillNo = @SourceBillNo And SourceBillTypeID = @Type And ConfirmStatus = '2') Then '1' Else '0' End",
                "@CompanyID", parameters[0], "@SourceBillNo", parameters[1], "@Type", parameters[2]);
        }

        /// <summary>
        /// May the count bill (parameters CompanyID, SourceBillNo, type) update stock: "0" yes; "1" its stock
        /// is already updated; "2" the ERP count bill is missing; "3" it is not in effect (BillStatus 0).
        /// </summary>
        public DataSet ChecktPickTaskCheckStockUpdate(string[] parameters, DataSet data)
        {
            return Query(@"Select Case When Exists (Select 1 From SD_Inv_CheckMaster Where CompanyID = @CompanyID And BillNo = @SourceBillNo And IsNull(IsUpdateStock, 0) = 1) Then '1'
    When Not Exists (Select 1 From SD_Inv_CheckMaster Where CompanyID = @CompanyID And BillNo = @SourceBillNo) Then '2'
    When Exists (Select 1 From SD_Inv_CheckMaster Where CompanyID = @CompanyID And BillNo = @SourceBillNo And IsNull(BillStatus, 0) = 0) Then '3' Else '0' End",
                "@CompanyID", parameters[0], "@SourceBillNo", parameters[1]);
        }

        /// <summary>"1" when the count bill (parameters CompanyID, SourceBillNo, type) needs a first count not yet in effect (FirstAuditBillStatus below 4), else "0".</summary>
        public DataSet CheckPickTaskCheckStockIsAudit(string[] parameters, DataSet data)
        {
            return Query("Select Case When Exists (Select 1 From SD_Inv_CheckMaster Where CompanyID = @CompanyID And BillNo = @SourceBillNo And IsNull(IsNeedSecendCheck, 0) = 1 And IsNull(FirstAuditBillStatus, 0) < 4) Then '1' Else '0' End",
                "@CompanyID", parameters[0], "@SourceBillNo", parameters[1]);
        }

        /// <summary>"1" when the transfer requests raised for the loop-count wave (parameters CompanyID, BillNo) are all in effect (BillStatus 4), else a message.</summary>
        public DataSet CheckSDBillNoStatusIs4(string[] parameters, DataSet data)
        {
            return Query(@"Select Case When Exists (Select 1 From SD_Inv_MoveReqMaster Where CompanyID = @CompanyID And WaveBillNo = @BillNo And IsNull(BillStatus, 0) < 4)
    Then 'The transfer request of wave ' + @BillNo + ' is not in effect yet.' Else '1' End", "@CompanyID", parameters[0], "@BillNo", parameters[1]);
        }

        #endregion

        #region Confirming and updating stock

        /// <summary>
        /// Confirms a count (table 0 the wave row, table 1 the counted quantities per material and size): the
        /// ERP count bill's detail becomes the count. "1" when done.
        /// </summary>
        public DataSet WMS_PickTaskCheckConfirm1(string[] parameters, DataSet data)
        {
            DataRow wave = data.Tables[0].Rows[0];
            var batch = new WriteBatch();
            batch.Add("Delete From SD_Inv_CheckDetail Where CompanyID = {0} And BillNo = {1}", wave["CompanyID"], wave["SourceBillNo"]);
            int sequence = 0;
            foreach (DataRow r in data.Tables[1].Rows)
                batch.Add("Insert Into SD_Inv_CheckDetail (CompanyID, BillNo, Sequence, StockID, MaterialID, SizeID, CheckQty) Values ({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                    wave["CompanyID"], wave["SourceBillNo"], (++sequence).ToString("0000"), wave["StockID"], r["MaterialID"], r["SizeID"], r["Qty"]);
            batch.Run();
            return Result("1");
        }

        /// <summary>Marks the count of a wave and count bill (table 0: the wave row) confirmed; "0" when done.</summary>
        public DataSet WMS_PickTaskCheckLocalState(string[] parameters, DataSet data)
        {
            DataRow wave = data.Tables[0].Rows[0];
            Query(@"Update Wms_PickTaskCheckDetail Set ConfirmStatus = '1' Where CompanyID = @CompanyID And BillNo = @BillNo And SourceBillNo = @SourceBillNo
Update Wms_MaterialCheckLog Set ConfirmQty = Qty Where CompanyID = @CompanyID And WaveBillNo = @BillNo And SourceBillNo = @SourceBillNo",
                "@CompanyID", wave["CompanyID"], "@BillNo", wave["BillNo"], "@SourceBillNo", wave["SourceBillNo"]);
            return Result("0");
        }

        /// <summary>
        /// Updates the stock of the ticked waves (table 0: wave rows with Operator) to the count: on each count
        /// location the stock becomes what was counted; the check lines turn 2 (stock updated), the ERP count
        /// bill is marked stock-updated and in effect, the wave finished. "0" when done.
        /// </summary>
        public DataSet WMS_PickTaskCheckConfirm2(string[] parameters, DataSet data)
        {
            foreach (DataRow wave in data.Tables[0].Rows)
            {
                DataTable lines = CountLines("K.CompanyID = @CompanyID And K.BillNo = @BillNo And K.SourceBillNo = @SourceBillNo",
                    "@CompanyID", wave["CompanyID"], "@BillNo", wave["BillNo"], "@SourceBillNo", wave["SourceBillNo"]);
                var batch = new WriteBatch();
                foreach (DataRow r in lines.Rows)
                {
                    batch.Add("Delete From Wms_Inv_MaterialStorer Where CompanyID = {0} And StockID = {1} And StorerID = {2} And MaterialID = {3} And SizeID = {4}",
                        wave["CompanyID"], wave["StockID"], r["StorerID"], r["MaterialID"], r["SizeID"]);
                    if (Convert.ToDecimal(r["Qty"]) != 0)
                        batch.Add("Insert Into Wms_Inv_MaterialStorer (CompanyID, StockID, StorerID, MaterialID, SizeID, Sequence, StorerQty) Values ({0}, {1}, {2}, {3}, {4}, 0, {5})",
                            wave["CompanyID"], wave["StockID"], r["StorerID"], r["MaterialID"], r["SizeID"], r["Qty"]);
                }
                batch.Add("Update Wms_PickTaskCheckDetail Set ConfirmStatus = '2' Where CompanyID = {0} And BillNo = {1} And SourceBillNo = {2}", wave["CompanyID"], wave["BillNo"], wave["SourceBillNo"]);
                batch.Add("Update SD_Inv_CheckMaster Set IsUpdateStock = 1, BillStatus = 4 Where CompanyID = {0} And BillNo = {1}", wave["CompanyID"], wave["SourceBillNo"]);
                batch.Add("Update Wms_PickTaskMaster Set ProjectStatus = 2, ModifyDTM = GetDate() Where CompanyID = {0} And BillNo = {1} And Not Exists "
                    + "(Select 1 From Wms_PickTaskCheckDetail C Where C.CompanyID = {0} And C.BillNo = {1} And IsNull(C.ConfirmStatus, '0') <> '2')", wave["CompanyID"], wave["BillNo"]);
                batch.Run();
            }
            return Result("0");
        }

        #endregion

        #region Loop counts

        /// <summary>
        /// Differences of a loop-count wave (table 0: the wave row): "1" when counted equals book stock, else the
        /// goods condition of the differing materials (a filter on vwSD_MaterialView, as count plans keep it).
        /// </summary>
        public DataSet WMS_LoopPickTaskDiff(string[] parameters, DataSet data)
        {
            DataRow wave = data.Tables[0].Rows[0];
            string[] materials = CountLines("K.CompanyID = @CompanyID And K.BillNo = @BillNo", "@CompanyID", wave["CompanyID"], "@BillNo", wave["BillNo"])
                .Rows.Cast<DataRow>().Where(r => Convert.ToDecimal(r["DifQty"]) != 0).Select(r => r["MaterialID"].ToString()).Distinct().ToArray();
            return Result(materials.Length == 0 ? "1" : " And MaterialID In (" + string.Join(",", materials.Select(m => "'" + m.Replace("'", "''") + "'")) + ")");
        }

        /// <summary>May a count plan be made for the goods condition (parameters CompanyID, condition): "-1" when a plan of the last month has it, else "1".</summary>
        public DataSet WMS_LoopPickTaskCheckProject(string[] parameters, DataSet data)
        {
            return Query("Select Case When Exists (Select 1 From SD_Inv_CheckProjectMaster Where CompanyID = @CompanyID And CheckMaterialPropertyEN = @Condition And IsNull(BillDate, GetDate()) >= DateAdd(month, -1, GetDate())) Then '-1' Else '1' End",
                "@CompanyID", parameters[0], "@Condition", parameters[1]);
        }

        /// <summary>Makes the follow-up count plan of a loop-count wave (table 0: wave row with MatCondition); table NewBillNo.</summary>
        public DataSet WMS_LoopPickTaskDataConfirm(string[] parameters, DataSet data)
        {
            DataRow wave = data.Tables[0].Rows[0];
            string billNo = "CP" + FacPUB.Wordbook.GetMaxCodeByCompany(wave["CompanyID"].ToString(), "SD_Inv_CheckProject", 1, 8);
            return Query(@"Insert Into SD_Inv_CheckProjectMaster (CompanyID, BillNo, BillDate, CheckBound, CheckMaterialPropertyEN) Values (@CompanyID, @NewBillNo, GetDate(), 0, @Condition)
Select @NewBillNo As NewBillNo", "@CompanyID", wave["CompanyID"], "@NewBillNo", billNo, "@Condition", wave["MatCondition"]);
        }

        /// <summary>Sets a loop-count wave's state (parameters result, CompanyID, BillNo): "1" = done (stock updated, 2), else confirmed (1). "0" when done.</summary>
        public DataSet WMS_LoopPickTaskCheckLocalState(string[] parameters, DataSet data)
        {
            Query("Update Wms_PickTaskCheckDetail Set ConfirmStatus = @Status Where CompanyID = @CompanyID And BillNo = @BillNo",
                "@Status", parameters[0] == "1" ? "2" : "1", "@CompanyID", parameters[1], "@BillNo", parameters[2]);
            return Result("0");
        }

        /// <summary>Releases the frozen locations of a count wave (parameters CompanyID, BillNo, StockID); "1" when done.</summary>
        public DataSet WMS_UpdateStorerIsFrozen(string[] parameters, DataSet data)
        {
            Query(@"Update Wms_Bas_Storer Set IsFrozen = 0 Where CompanyID = @CompanyID And StockID = @StockID
    And StorerID In (Select StorerID From Wms_PickTaskCheckDetail Where CompanyID = @CompanyID And BillNo = @BillNo)",
                "@CompanyID", parameters[0], "@BillNo", parameters[1], "@StockID", parameters[2]);
            return Result("1");
        }

        /// <summary>The warehouse that takes count differences of a warehouse (parameters CompanyID, StockID): the warehouse itself.</summary>
        public DataSet GetCheckDiffStockID(string[] parameters, DataSet data)
        {
            return Result(parameters[1]);
        }

        /// <summary>
        /// Differences of a loop-count wave (table 0: wave row with DiffStockID): table 0 per material and size
        /// (CompanyID, StockID, DiffStockID, MaterialID, SizeID, DifQty), table 1 per location; both empty when
        /// there is none.
        /// </summary>
        public DataSet WMS_LoopPickTaskCheckDiffResult(string[] parameters, DataSet data)
        {
            DataRow wave = data.Tables[0].Rows[0];
            DataTable lines = CountLines("K.CompanyID = @CompanyID And K.BillNo = @BillNo", "@CompanyID", wave["CompanyID"], "@BillNo", wave["BillNo"]);
            DataTable byLocation = lines.Clone();
            foreach (DataRow r in lines.Rows) if (Convert.ToDecimal(r["DifQty"]) != 0) byLocation.ImportRow(r);
            DataTable byMaterial = new DataTable("Table");
            foreach (string c in new[] { "CompanyID", "StockID", "DiffStockID", "MaterialID", "SizeID" }) byMaterial.Columns.Add(c);
            byMaterial.Columns.Add("DifQty", typeof(decimal));
            foreach (var g in byLocation.Rows.Cast<DataRow>().GroupBy(r => r["MaterialID"] + "\t" + r["SizeID"]))
                byMaterial.Rows.Add(wave["CompanyID"], wave["StockID"], wave["DiffStockID"], g.First()["MaterialID"], g.First()["SizeID"], g.Sum(r => Convert.ToDecimal(r["DifQty"])));
            byLocation.TableName = "Table1";
            var ds = new DataSet();
            ds.Tables.Add(byMaterial);
            ds.Tables.Add(byLocation);
            return ds;
        }

        /// <summary>Raises the ERP transfer request of a loop count's differences (parameters CompanyID, UserID, BillNo; data: the differences); table BillNo.</summary>
        public DataSet WMS_LoopPickTaskCheckTransReq(string[] parameters, DataSet data)
        {
            string billNo = "MQ" + FacPUB.Wordbook.GetMaxCodeByCompany(parameters[0], "SD_Inv_MoveReq", 1, 8);
            return Query(@"Insert Into SD_Inv_MoveReqMaster (CompanyID, BillNo, BillStatus, BillTypeID, WmsStatus, WaveBillNo) Values (@CompanyID, @NewBillNo, 1, 'Inv_MovReq', 0, @BillNo)
Select @NewBillNo As BillNo", "@CompanyID", parameters[0], "@NewBillNo", billNo, "@BillNo", parameters[2]);
        }

        #endregion

        #region Clearing and importing

        /// <summary>Deletes the count results of locations of a wave (parameters CompanyID, BillNo, "'StorerID','StorerID'"); "1" when done.</summary>
        public DataSet ClearCheckDetail(string[] parameters, DataSet data)
        {
            var p = TaskSql.Params("@CompanyID", parameters[0], "@BillNo", parameters[1]);
            SqlDatabase.ExecuteBatch("Delete From Wms_MaterialCheckLog Where CompanyID = @CompanyID And WaveBillNo = @BillNo And StorerID In (" + TaskSql.InList("@L", parameters[2], p) + ")", p);
            return Result("1");
        }

        /// <summary>
        /// Imports count results into a wave (parameters CompanyID, BillNo, PersonnelID, StockID, UserID; table 0
        /// SourceBillNo, StorerCode, BarCode, Qty); "1" when done, else a row ErrorMsg (nothing is kept).
        /// </summary>
        public DataSet WMS_InsertExcel(string[] parameters, DataSet data)
        {
            var batch = new WriteBatch();
            foreach (DataRow r in data.Tables[0].Rows)
            {
                DataTable found = Query(@"Select S.StorerID, S.StorerCode, B.MaterialID, M.MaterialCode, M.MaterialShortName, M.UnitID, B.SizeID, Z.SizeName, C.SourceBillTypeID
From Wms_Bas_Storer S, SD_Mat_MaterialSize B
Inner Join SD_Mat_Material M On M.MaterialID = B.MaterialID Left Join SD_Mat_Size Z On Z.SizeID = B.SizeID
Inner Join Wms_PickTaskCheckDetail C On C.CompanyID = @CompanyID And C.BillNo = @BillNo And C.SourceBillNo = @SourceBillNo
Where S.CompanyID = @CompanyID And S.StockID = @StockID And S.StorerCode = @StorerCode And B.BarCode = @BarCode",
                    "@CompanyID", parameters[0], "@BillNo", parameters[1], "@SourceBillNo", r["SourceBillNo"], "@StockID", parameters[3], "@StorerCode", r["StorerCode"], "@BarCode", r["BarCode"]).Tables[0];
                decimal qty;
                if (found.Rows.Count == 0 || !decimal.TryParse(Convert.ToString(r["Qty"]), out qty))
                    return Query("Select @Message As ErrorMsg", "@Message", "Row not valid: " + r["SourceBillNo"] + " " + r["StorerCode"] + " " + r["BarCode"] + " " + r["Qty"]);
                DataRow f = found.Rows[0];
                string logID = parameters[0] + FacPUB.Wordbook.GetMaxCodeByCompany(parameters[0], "WMS_StoreCheckLog", 1, 10);
                batch.Add("Insert Into Wms_MaterialCheckLog (CompanyID, LogID, BillTypeID, WaveBillNo, SourceBillNo, SourceBillTypeID, PersonnelID, StockID, StorerID, StorerCode, MaterialID, MaterialCode, "
                    + "MaterialShortName, UnitID, SizeID, SizeName, BarCode, Qty, ConfirmQty, Operator, ModifyDTM) Values ({0}, {1}, 'WMS_StoreCheckLog', {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, {15}, {16}, 0, {17}, GetDate())",
                    parameters[0], logID, parameters[1], r["SourceBillNo"], f["SourceBillTypeID"], parameters[2], parameters[3], f["StorerID"], f["StorerCode"],
                    f["MaterialID"], f["MaterialCode"], f["MaterialShortName"], f["UnitID"], f["SizeID"], f["SizeName"], r["BarCode"], qty, parameters[4]);
            }
            batch.Run();
            return Result("1");
        }

        #endregion
    }

    /// <summary>Count log bill of the count scan (FrmWMS_MaterialStoreCheck): its save counts on the counter's task.</summary>
    public partial class WMS_MaterialStoreCheck : ServerLogic
    {
        /// <summary>
        /// Check of the count log's save (data table 0 the new log rows: WaveBillNo, SourceBillNo, PersonnelID,
        /// Qty): adds the counted quantity to the person's count task (TaskType 11 InQty, which a recount takes
        /// back); an empty table.
        /// </summary>
        public DataSet SaveBillCheck(string[] parameters, DataSet data)
        {
            var batch = new WriteBatch();
            foreach (DataRow r in data.Tables[0].Rows)
                if (r.RowState == DataRowState.Added)
                    batch.Add("Update Wms_PickTaskPerson Set InQty = IsNull(InQty, 0) + {0} Where CompanyID = {1} And BillNo = {2} And TaskType = '11' And SourceBillNo = {3} And PersonnelID = {4}",
                        r["Qty"], r["CompanyID"], r["WaveBillNo"], r["SourceBillNo"], r["PersonnelID"]);
            batch.Run();
            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable("Table"));
            return ds;
        }
    }
}
