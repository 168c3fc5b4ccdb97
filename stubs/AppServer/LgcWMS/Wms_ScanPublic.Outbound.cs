// Stand-in for the application server's Wms_ScanPublic operations (outbound): the handover of a wave's
// packed boxes per source bill, the outbound confirmation that builds the ERP stock-out bills (by source
// bill, or by box after a box handover) and cancels what is left of an ERP out notice, and the named
// queries of these screens; below, the handover bill's save check (WMS_MaterialOutTran), the truck
// loading (WMS_LoadCarTran) and the couriers per shop and warehouse (WMS_BatchShopToExpress).
// Outbound boxes are box lines of BoxType 3. Pick lines' OutStatus: '0' open, '1' being confirmed, '2'
// confirmed (or cancelled). An ERP source bill's WmsStatus becomes 3 when it is shipped or cancelled.
// Shared helpers (WriteBatch, Scalar, ListValues, InList, DateFilter, SourceTables) are in
// Wms_ScanPublic.Receiving.cs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using SqlServer;

namespace AppServer.LgcWMS
{
    public partial class Wms_ScanPublic
    {
        #region handover

        /// <summary>
        /// The wave and source bill of an outbound box: parameters CompanyID, StockID, box code. One row
        /// WaveBillNo, SourceBillNo, SourceBillTypeID; none when the code is no outbound box of the warehouse.
        /// </summary>
        public DataSet OUT_GetWaveInfoByBoxCode(string[] parameters, DataSet data)
        {
            return Query(@"Select Top 1 d.WaveBillNo, d.SourceBillNo, d.SourceBillTypeID From Wms_MaterialBoxMaster m
Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Where m.CompanyID = @c And m.StockID = @s And m.BoxCode = @b And d.BoxType = '3'", "@c", parameters[0], "@s", parameters[1], "@b", parameters[2]);
        }

        /// <summary>
        /// Boxes of a source bill still to hand over (FrmWMS_MaterialOutTran): CompanyID, BoxID, BoxCode, Qty,
        /// IsOut (0), TransPers, ExpressID, ExpressName (empty; the screen fills them).
        /// </summary>
        public DataSet Search_WMS_MaterialOutTran(string[] parameters)
        {
            return Query(@"Select m.CompanyID, m.BoxID, m.BoxCode, Sum(d.Qty) Qty, 0 IsOut, '' TransPers, '' ExpressID, '' ExpressName
From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Where m.CompanyID = @c And d.WaveBillNo = @w And d.SourceBillNo = @s And d.SourceBillTypeID = @t And d.BoxType = '3'
    And Not Exists (Select 1 From Wms_MaterialOutTranDetail o Where o.CompanyID = m.CompanyID And o.BoxID = m.BoxID)
Group By m.CompanyID, m.BoxID, m.BoxCode Order By m.BoxCode", "@c", parameters[0], "@w", parameters[1], "@s", parameters[3], "@t", parameters[4]);
        }

        #endregion

        #region outbound confirmation lists

        /// <summary>
        /// Waves' outbound source bills for confirmation (by bill and by box): parameters CompanyID, waves,
        /// bill date from/to, task date from/to, warehouses, out states, ERP bill states, partners, receiving
        /// warehouses (lists as the lookups give them), source bill text. One table, a row per wave and source
        /// bill: Flag, quantities ordered (Qty), picked (OutQty), packed (BoxMaterialQty), boxes (BoxQty),
        /// boxes handed over (OutTranQty) and loaded (CardQty), the last handover's person and time.
        /// </summary>
        public DataSet WMS_GetPickTaskOutData(string[] parameters, DataSet data)
        {
            var args = new List<object> { "@c", parameters[0] };
            var where = new StringBuilder("t.CompanyID = @c");
            if (parameters[1] != "") where.Append(" And t.BillNo In ").Append(InList(args, ListValues(parameters[1])));
            DateFilter(where, args, "t.BillDate", parameters[2], parameters[3]);
            DateFilter(where, args, "t.ProjectDate", parameters[4], parameters[5]);
            if (parameters[6] != "") where.Append(" And t.StockID In ").Append(InList(args, ListValues(parameters[6])));
            if (parameters[7] != "") where.Append(" And x.OutStatus In ").Append(InList(args, ListValues(parameters[7])));
            if (parameters[9] != "" || parameters[10] != "")
                where.Append(" And c.ObjectValue In ").Append(InList(args, ListValues(parameters[9]).Concat(ListValues(parameters[10])).ToArray()));
            if (parameters[11] != "") { where.Append(" And x.SourceBillNo Like @src"); args.AddRange(new object[] { "@src", "%" + parameters[11] + "%" }); }
            DataSet ds = Query(@"Select Cast(0 As int) Flag, x.CompanyID, t.StockID, k.StockName, x.BillNo, t.BillDate, IsNull(p.PersonnelName, '') PersonnelName, x.OutStatus,
    IsNull((Select Top 1 IsNull(st.ENStateName, st.CNStateName) From Sys_State st Where st.StateFixFlag = 'WMS_OutStatus' And st.StateType = x.OutStatus), x.OutStatus) OutStatusName, IsNull(v.ShortName, IsNull(c.ExchangeObject, '')) ShortName, x.SourceBillNo, x.SourceBillTypeID,
    IsNull((Select Top 1 bt.BillTypeName From Sys_BillType bt Where bt.BillTypeID = x.SourceBillTypeID), x.SourceBillTypeID) BillTypeName, x.Qty, x.OutQty, x.OutQty - x.Qty DifSumQty, IsNull(c.ManualBillNo, '') ManualBillNo
From (Select CompanyID, BillNo, SourceBillNo, SourceBillTypeID, Min(IsNull(OutStatus, '0')) OutStatus, Sum(IsNull(Qty, 0)) Qty, Sum(IsNull(PickQty, 0)) OutQty,
        Max(PersonnelID) PersonnelID
      From Wms_PickTaskPickDetail Group By CompanyID, BillNo, SourceBillNo, SourceBillTypeID) x
Inner Join Wms_PickTaskMaster t On t.CompanyID = x.CompanyID And t.BillNo = x.BillNo
Left Join Wms_PickTaskContainBillList c On c.CompanyID = x.CompanyID And c.BillNo = x.BillNo And c.SourceBillNo = x.SourceBillNo
Left Join Bas_InterCompany v On v.VendCustID = c.ObjectValue
Left Join Bas_Stock k On k.CompanyID = t.CompanyID And k.StockID = t.StockID
Left Join Bas_Personnel p On p.CompanyID = x.CompanyID And p.PersonnelID = x.PersonnelID
Where " + where + " Order By x.BillNo, x.SourceBillNo", args.ToArray());
            DataTable bills = ds.Tables[0];
            foreach (string col in new[] { "BillStatusName", "OutPersonnel" }) bills.Columns.Add(col, typeof(string));
            foreach (string col in new[] { "BoxMaterialQty", "BoxQty", "OutTranQty", "CardQty" }) bills.Columns.Add(col, typeof(decimal));
            bills.Columns.Add("OutTranTime", typeof(DateTime));
            List<string> billStates = ListValues(parameters[8]).ToList();
            foreach (DataRow r in bills.Rows.Cast<DataRow>().ToList())
            {
                object[] key = { "@c", r["CompanyID"], "@w", r["BillNo"], "@s", r["SourceBillNo"], "@t", r["SourceBillTypeID"] };
                string erp, state = "";
                if (SourceTables.TryGetValue(r["SourceBillTypeID"].ToString(), out erp))
                    state = Scalar("Select BillStatus From " + erp + " Where CompanyID = @c And BillNo = @s", key);
                if (billStates.Count > 0 && !billStates.Contains(state)) { r.Delete(); continue; }
                r["BillStatusName"] = Scalar("Select IsNull(ENStateName, CNStateName) From Sys_State Where StateFixFlag = 'billState' And StateType = @b", "@b", state);
                DataRow box = Query(@"Select IsNull(Sum(d.Qty), 0) Qty, Count(Distinct d.BoxID) Boxes,
    Count(Distinct Case When Exists (Select 1 From Wms_MaterialOutTranDetail o Where o.CompanyID = d.CompanyID And o.BoxID = d.BoxID)
        Or Exists (Select 1 From Wms_MaterialOutTranBoxDetail o Where o.CompanyID = d.CompanyID And o.BoxID = d.BoxID) Then d.BoxID End) OutBoxes,
    Count(Distinct Case When Exists (Select 1 From Wms_MaterialLoadCardTranDetail o Where o.CompanyID = d.CompanyID And o.BoxID = d.BoxID) Then d.BoxID End) CardBoxes
From Wms_MaterialBoxDetail d Where d.CompanyID = @c And d.WaveBillNo = @w And d.SourceBillNo = @s And d.SourceBillTypeID = @t And d.BoxType = '3'", key).Tables[0].Rows[0];
                r["BoxMaterialQty"] = box["Qty"];
                r["BoxQty"] = box["Boxes"];
                r["OutTranQty"] = box["OutBoxes"];
                r["CardQty"] = box["CardBoxes"];
                DataTable last = Query(@"Select Top 1 IsNull(p.PersonnelName, m.PersonnelID) PersonnelName, m.ModifyDTM From Wms_MaterialOutTranMaster m
Left Join Bas_Personnel p On p.CompanyID = m.CompanyID And p.PersonnelID = m.PersonnelID
Where m.CompanyID = @c And m.WaveBillNo = @w And m.SourceBillNo = @s And m.SourceBillTypeID = @t Order By m.ModifyDTM Desc", key).Tables[0];
                if (last.Rows.Count > 0) { r["OutPersonnel"] = last.Rows[0]["PersonnelName"]; r["OutTranTime"] = last.Rows[0]["ModifyDTM"]; }
            }
            bills.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// A source bill of a wave in detail: parameters CompanyID, wave, StockID, SourceBillNo. Table 0 its
        /// pick lines per material and size (Qty, OutQty picked, BoxQty packed, DifQty), table 1 its box
        /// lines (IsOutTran handed over, IsCardTran loaded).
        /// </summary>
        public DataSet WMS_GetPickTaskOutData2(string[] parameters, DataSet data)
        {
            return Query(@"Select x.BillNo, x.SourceBillNo, x.SourceBillTypeID, x.MaterialID, m.MaterialCode, z.SizeName, x.Qty, x.OutQty,
    (Select IsNull(Sum(b.Qty), 0) From Wms_MaterialBoxDetail b Where b.CompanyID = x.CompanyID And b.WaveBillNo = x.BillNo And b.SourceBillNo = x.SourceBillNo
        And b.MaterialID = x.MaterialID And b.SizeID = x.SizeID And b.BoxType = '3') BoxQty, x.OutQty - x.Qty DifQty
From (Select CompanyID, BillNo, SourceBillNo, SourceBillTypeID, MaterialID, SizeID, Sum(IsNull(Qty, 0)) Qty, Sum(IsNull(PickQty, 0)) OutQty From Wms_PickTaskPickDetail
      Where CompanyID = @c And BillNo = @w And SourceBillNo = @s Group By CompanyID, BillNo, SourceBillNo, SourceBillTypeID, MaterialID, SizeID) x
Left Join SD_Mat_Material m On m.MaterialID = x.MaterialID Left Join SD_Mat_Size z On z.SizeID = x.SizeID Order By m.MaterialCode, z.SizeCode
Select b.WaveBillNo BillNo, b.SourceBillNo, b.SourceBillTypeID, h.BoxCode, b.MaterialID, m.MaterialCode, z.SizeName, b.Qty,
    Case When Exists (Select 1 From Wms_MaterialOutTranDetail o Where o.CompanyID = b.CompanyID And o.BoxID = b.BoxID)
        Or Exists (Select 1 From Wms_MaterialOutTranBoxDetail o Where o.CompanyID = b.CompanyID And o.BoxID = b.BoxID) Then 1 Else 0 End IsOutTran,
    Case When Exists (Select 1 From Wms_MaterialLoadCardTranDetail o Where o.CompanyID = b.CompanyID And o.BoxID = b.BoxID) Then 1 Else 0 End IsCardTran
From Wms_MaterialBoxDetail b Inner Join Wms_MaterialBoxMaster h On h.CompanyID = b.CompanyID And h.BoxID = b.BoxID
Left Join SD_Mat_Material m On m.MaterialID = b.MaterialID Left Join SD_Mat_Size z On z.SizeID = b.SizeID
Where b.CompanyID = @c And b.WaveBillNo = @w And b.SourceBillNo = @s And b.BoxType = '3' Order By h.BoxCode, m.MaterialCode, z.SizeCode",
                "@c", parameters[0], "@w", parameters[1], "@s", parameters[3]);
        }

        /// <summary>Source bills for confirmation by box: as WMS_GetPickTaskOutData.</summary>
        public DataSet OutBoxConfrim_GetPickTaskOutBox(string[] parameters, DataSet data) { return WMS_GetPickTaskOutData(parameters, data); }

        /// <summary>
        /// A source bill for confirmation by box: parameters as WMS_GetPickTaskOutData2. Table 0 its pick
        /// lines, table 1 a row per box: BoxSelect, BoxID, BoxCode, Qty, OutStatus ('0' not handed over,
        /// '1' handed over by box, '2' on an ERP out bill), who handed it over and when, OutBillNo.
        /// </summary>
        public DataSet OutBoxConfrim_GetPickTaskOutBox2(string[] parameters, DataSet data)
        {
            DataSet ds = WMS_GetPickTaskOutData2(parameters, data);
            ds.Tables.RemoveAt(1);
            DataTable boxes = Query(@"Select Cast(0 As int) BoxSelect, b.WaveBillNo BillNo, b.SourceBillNo, b.SourceBillTypeID, b.BoxID, h.BoxCode, Sum(b.Qty) Qty,
    Case When o.BoxID Is Null Then '0' When IsNull(o.OutBillNo, '') = '' Then '1' Else '2' End OutStatus, IsNull(o.OutBillNo, '') OutBillNo,
    Case When IsNull(o.OutBillNo, '') = '' Then '' Else 'Stock-out bill' End OutBillTypeName, '' NewSourceBillNo, '' NewSourceBillTypeName,
    IsNull(p.PersonnelName, '') PersonnelName, h.ModifyDTM BoxOutTime
From Wms_MaterialBoxDetail b Inner Join Wms_MaterialBoxMaster h On h.CompanyID = b.CompanyID And h.BoxID = b.BoxID
Left Join Wms_MaterialOutTranBoxDetail o On o.CompanyID = b.CompanyID And o.BoxID = b.BoxID And o.SourceBillNo = b.SourceBillNo
Left Join Bas_Personnel p On p.CompanyID = h.CompanyID And p.PersonnelID = h.PersonnelID
Where b.CompanyID = @c And b.WaveBillNo = @w And b.SourceBillNo = @s And b.BoxType = '3'
Group By b.WaveBillNo, b.SourceBillNo, b.SourceBillTypeID, b.BoxID, h.BoxCode, o.BoxID, o.OutBillNo, p.PersonnelName, h.ModifyDTM Order By h.BoxCode",
                "@c", parameters[0], "@w", parameters[1], "@s", parameters[3]).Tables[0];
            boxes.Columns.Add("OutStatusName", typeof(string));
            foreach (DataRow r in boxes.Rows)
                r["OutStatusName"] = Scalar("Select IsNull(ENStateName, CNStateName) From Sys_State Where StateFixFlag = 'WMS_OutBoxStatus' And StateType = @s", "@s", r["OutStatus"]);
            boxes.TableName = "Table1";
            ds.Tables.Add(boxes.Copy());
            return ds;
        }

        /// <summary>
        /// Lines to confirm (WMS_BuildInvOutBill): parameters[3] the client's select of the source bills
        /// (CompanyID, SourceBillNo, SourceBillTypeID), [4] the out state of the lines wanted ('0' open, '1'
        /// being confirmed), [5] PersonnelID, [6] UserID. Table 0 a row per wave and source bill with such
        /// lines (CompanyID, BillNo, SourceBillNo, SourceBillTypeID, StockID, OutOperator, OutPersonnelID),
        /// table 1 their packed quantities per material and size (Qty).
        /// </summary>
        public DataSet Search_GetOutInvConfirmDetail(string[] parameters)
        {
            DataSet result = null;
            foreach (DataRow s in SqlDatabase.ExecuteBatch(parameters[3]).Tables[0].Rows)
            {
                DataSet one = Query(@"Select Distinct d.CompanyID, d.BillNo, d.SourceBillNo, d.SourceBillTypeID, t.StockID, @u OutOperator, @p OutPersonnelID
From Wms_PickTaskPickDetail d Inner Join Wms_PickTaskMaster t On t.CompanyID = d.CompanyID And t.BillNo = d.BillNo
Where d.CompanyID = @c And d.SourceBillNo = @s And d.SourceBillTypeID = @t And IsNull(d.OutStatus, '0') = @o
Select b.CompanyID, b.WaveBillNo BillNo, b.SourceBillNo, b.SourceBillTypeID, b.MaterialID, b.SizeID, Sum(b.Qty) Qty From Wms_MaterialBoxDetail b
Where b.CompanyID = @c And b.SourceBillNo = @s And b.SourceBillTypeID = @t And b.BoxType = '3'
    And Exists (Select 1 From Wms_PickTaskPickDetail d Where d.CompanyID = b.CompanyID And d.BillNo = b.WaveBillNo And d.SourceBillNo = b.SourceBillNo And IsNull(d.OutStatus, '0') = @o)
Group By b.CompanyID, b.WaveBillNo, b.SourceBillNo, b.SourceBillTypeID, b.MaterialID, b.SizeID",
                    "@c", s["CompanyID"], "@s", s["SourceBillNo"], "@t", s["SourceBillTypeID"], "@o", parameters[4], "@p", parameters[5], "@u", parameters[6]);
                if (result == null) result = one;
                else for (int i = 0; i < 2; i++) result.Tables[i].Merge(one.Tables[i]);
            }
            if (result == null) return new DataSet();
            result.Tables[0].TableName = "Master";
            result.Tables[1].TableName = "Detail";
            return result;
        }

        #endregion

        #region outbound confirmation

        /// <summary>
        /// Confirmation, step 1 (table 0 the source bills with open lines): marks their lines as being
        /// confirmed ('1'). No rows back when done, else the message.
        /// </summary>
        public DataSet WMS_MaterialOutConfirm(string[] parameters, DataSet data)
        {
            var batch = new WriteBatch();
            foreach (DataRow r in data.Tables[0].Rows)
            {
                if (Scalar("Select Top 1 1 From Wms_MaterialBoxDetail Where CompanyID = @c And WaveBillNo = @w And SourceBillNo = @s And BoxType = '3'",
                    "@c", r["CompanyID"], "@w", r["BillNo"], "@s", r["SourceBillNo"]) == "")
                    return Result("Source bill " + r["SourceBillNo"] + " has no packed box on wave " + r["BillNo"]);
                SetOutStatus(batch, r, "0", "1");
            }
            batch.Run();
            return new DataSet();
        }

        /// <summary>
        /// Confirmation, step 2, the ERP side (table 0 the source bills being confirmed, table 1 their packed
        /// quantities, table 2 their box codes): an ERP stock-out bill per source bill with the packed
        /// quantities, taken off the ERP stock of the wave's warehouse; the ERP bill is shipped (WmsStatus 3).
        /// No rows back when done, else the message.
        /// </summary>
        public DataSet WMS_MaterialOutConfirmWCF(string[] parameters, DataSet data)
        {
            DataTable bills = data.Tables[0], lines = data.Tables[1];
            if (bills.Rows.Count == 0) return Result("Nothing to confirm");
            var batch = new WriteBatch();
            foreach (DataRow b in bills.Rows)
            {
                var own = lines.Select().Where(l => Same(l["BillNo"], b["BillNo"].ToString()) && Same(l["SourceBillNo"], b["SourceBillNo"].ToString()));
                BuildOutBill(batch, b, b["StockID"].ToString(), b["OutOperator"].ToString(), own);
                ShipSourceBill(batch, b["CompanyID"].ToString(), b["SourceBillNo"].ToString(), b["SourceBillTypeID"].ToString());
            }
            batch.Run();
            return new DataSet();
        }

        /// <summary>
        /// Confirmation, step 3, and the end of a cancelled source bill (table 0 the source bills): their
        /// lines become confirmed ('2'). No rows back when done.
        /// </summary>
        public DataSet WMS_MaterialOutConfirmStatus(string[] parameters, DataSet data)
        {
            var batch = new WriteBatch();
            foreach (DataRow r in data.Tables[0].Rows) SetOutStatus(batch, r, null, "2");
            batch.Run();
            return new DataSet();
        }

        /// <summary>
        /// Cancels what is left of an ERP out notice (parameters CompanyID, SourceBillNo, SourceBillTypeID):
        /// its WmsStatus becomes 3. No rows back when done; else a row Result (-1 the bill is unknown, -2 it is
        /// shipped or cancelled already, -101 with a Message).
        /// </summary>
        public DataSet WMS_MaterialOut_BillCancel(string[] parameters, DataSet data)
        {
            string erp;
            if (!SourceTables.TryGetValue(parameters[2], out erp)) return Query("Select '-101' Result, @m Message", "@m", "Source bill type " + parameters[2] + " cannot be cancelled");
            string status = Scalar("Select IsNull(WmsStatus, 0) From " + erp + " Where CompanyID = @c And BillNo = @s", "@c", parameters[0], "@s", parameters[1]);
            if (status == "") return Result("-1");
            if (status == "3") return Result("-2");
            var batch = new WriteBatch();
            ShipSourceBill(batch, parameters[0], parameters[1], parameters[2]);
            batch.Run();
            return new DataSet();
        }

        /// <summary>
        /// Confirmation by box (parameters CompanyID, StockID, UserID, PersonnelID; table 0 the chosen boxes,
        /// handed over by box): an ERP stock-out bill per source bill with the boxes' quantities; the boxes get
        /// its number (OutBillNo). One row ErrorCode ("1" done), ErrorMsg.
        /// </summary>
        public DataSet WMS_MaterialOutConfirmBox(string[] parameters, DataSet data)
        {
            var batch = new WriteBatch();
            string error = "";
            foreach (var bill in data.Tables[0].Select().GroupBy(r => r["BillNo"] + "\n" + r["SourceBillNo"]))
            {
                DataRow b = bill.First();
                var ids = bill.Select(r => r["BoxID"].ToString()).ToList();
                var args = new List<object> { "@c", parameters[0], "@s", b["SourceBillNo"] };
                DataTable open = Query("Select BoxID From Wms_MaterialOutTranBoxDetail Where CompanyID = @c And SourceBillNo = @s And IsNull(OutBillNo, '') = '' And BoxID In "
                    + InList(args, ids.ToArray()), args.ToArray()).Tables[0];
                if (open.Rows.Count != ids.Count) { error = "Only boxes handed over and not on an out bill can be confirmed"; break; }
                DataTable lines = Query("Select CompanyID, WaveBillNo BillNo, SourceBillNo, SourceBillTypeID, MaterialID, SizeID, Sum(Qty) Qty From Wms_MaterialBoxDetail Where CompanyID = @c And SourceBillNo = @s And BoxType = '3' And BoxID In "
                    + InList(args, ids.ToArray()) + " Group By CompanyID, WaveBillNo, SourceBillNo, SourceBillTypeID, MaterialID, SizeID", args.ToArray()).Tables[0];
                DataRow head = lines.Rows[0];
                string outBill = BuildOutBill(batch, head, Scalar("Select StockID From Wms_PickTaskMaster Where CompanyID = @c And BillNo = @w", "@c", parameters[0], "@w", head["BillNo"]),
                    parameters[2], lines.Select());
                foreach (string id in ids)
                    batch.Add("Update Wms_MaterialOutTranBoxDetail Set OutBillNo = {0} Where CompanyID = {1} And BoxID = {2} And SourceBillNo = {3}", outBill, parameters[0], id, b["SourceBillNo"]);
            }
            if (error == "") batch.Run();
            return Query("Select @code ErrorCode, @msg ErrorMsg", "@code", error == "" ? "1" : "0", "@msg", error);
        }

        /// <summary>
        /// Marks a source bill's pick and out lines of the wave (row: CompanyID, BillNo, SourceBillNo,
        /// SourceBillTypeID) with the out state to, those in state from only (null: any).
        /// </summary>
        static void SetOutStatus(WriteBatch batch, DataRow r, string from, string to)
        {
            foreach (string table in new[] { "Wms_PickTaskPickDetail", "Wms_PickTaskOutDetail" })
                batch.Add("Update " + table + " Set OutStatus = {0} Where CompanyID = {1} And BillNo = {2} And SourceBillNo = {3} And SourceBillTypeID = {4}"
                    + (from == null ? "" : " And IsNull(OutStatus, '0') = {5}"), to, r["CompanyID"], r["BillNo"], r["SourceBillNo"], r["SourceBillTypeID"], from);
        }

        /// <summary>
        /// An ERP stock-out bill of a source bill (head: CompanyID, BillNo = wave, SourceBillNo,
        /// SourceBillTypeID) with the lines' quantities (MaterialID, SizeID, Qty), taken off the ERP stock of
        /// the warehouse. Gives back its number.
        /// </summary>
        static string BuildOutBill(WriteBatch batch, DataRow head, string stock, string user, IEnumerable<DataRow> lines)
        {
            string company = head["CompanyID"].ToString();
            string billNo = "SO" + FacPUB.Wordbook.GetMaxCodeByCompany(company, "WMS_InvOutBill", 1, 8);
            batch.Add("Insert Into SD_Inv_OutMaster (CompanyID, BillNo, BillDate, StockID, WaveBillNo, SourceBillNo, SourceBillTypeID, Operator) Values ({0}, {1}, GetDate(), {2}, {3}, {4}, {5}, {6})",
                company, billNo, stock, head["BillNo"], head["SourceBillNo"], head["SourceBillTypeID"], user);
            int seq = 0;
            foreach (DataRow l in lines)
            {
                batch.Add("Insert Into SD_Inv_OutDetail (CompanyID, BillNo, Sequence, MaterialID, SizeID, Qty) Values ({0}, {1}, {2}, {3}, {4}, {5})",
                    company, billNo, ++seq, l["MaterialID"], l["SizeID"], l["Qty"]);
                batch.Add(@"Update SD_Inv_MaterialDetailSize Set ActualQty = IsNull(ActualQty, 0) - {0} Where CompanyID = {1} And StockID = {2} And MaterialID = {3} And SizeID = {4}
If @@RowCount = 0
    Insert Into SD_Inv_MaterialDetailSize (CompanyID, StockID, MaterialID, SizeID, ActualQty) Values ({1}, {2}, {3}, {4}, -{0})",
                    l["Qty"], company, stock, l["MaterialID"], l["SizeID"]);
            }
            return billNo;
        }

        /// <summary>The ERP source bill is done in the WMS (WmsStatus 3).</summary>
        static void ShipSourceBill(WriteBatch batch, string company, string source, string type)
        {
            string erp;
            if (SourceTables.TryGetValue(type, out erp))
                batch.Add("Update " + erp + " Set WmsStatus = 3 Where CompanyID = {0} And BillNo = {1}", company, source);
        }

        /// <summary>
        /// Marks an ERP out bill done by a task (parameters CompanyID, SourceBillNo, SourceBillTypeID,
        /// TaskType): WmsStatus 3. "0" when done, "-1" when the bill is unknown.
        /// </summary>
        public DataSet WmsUpDateOutBillStatus(string[] parameters, DataSet data)
        {
            string erp;
            if (!SourceTables.TryGetValue(parameters[2], out erp) || Scalar("Select 1 From " + erp + " Where CompanyID = @c And BillNo = @s", "@c", parameters[0], "@s", parameters[1]) == "")
                return Result("-1");
            var batch = new WriteBatch();
            ShipSourceBill(batch, parameters[0], parameters[1], parameters[2]);
            batch.Run();
            return Result("0");
        }

        /// <summary>Label location update, ERP side (WMS_BuildInvOutBill.UpdateMaterialBarCode, which no screen calls): nothing to do, no rows.</summary>
        public DataSet WMS_UpdateMaterialBarCodeWCF(string[] parameters, DataSet data) { return new DataSet(); }

        /// <summary>Label location update, WMS side (as WMS_UpdateMaterialBarCodeWCF): no rows.</summary>
        public DataSet WMS_UpdateMaterialBarCode(string[] parameters, DataSet data) { return new DataSet(); }

        #endregion
    }

    /// <summary>Outbound handover bill (FrmWMS_MaterialOutTran).</summary>
    public partial class WMS_MaterialOutTran
    {
        /// <summary>
        /// Check of the handover's save (table 0 the master, table 1 the boxes): the source bill must not be
        /// handed over yet, nor any of its boxes. An empty table when it may be saved, else the message.
        /// </summary>
        public DataSet SaveBillCheck(string[] parameters, DataSet data)
        {
            DataRow m = data.Tables[0].Rows[0];
            if (Query("Select 1 From Wms_MaterialOutTranMaster Where CompanyID = @c And WaveBillNo = @w And SourceBillNo = @s And SourceBillTypeID = @t And TaskStatus = '1'",
                "@c", m["CompanyID"], "@w", m["WaveBillNo"], "@s", m["SourceBillNo"], "@t", m["SourceBillTypeID"]).Tables[0].Rows.Count > 0)
                return Result("Source bill " + m["SourceBillNo"] + " has been handed over already");
            foreach (DataRow d in data.Tables[1].Rows)
                if (Query("Select 1 From Wms_MaterialOutTranDetail Where CompanyID = @c And BoxID = @b", "@c", d["CompanyID"], "@b", d["BoxID"]).Tables[0].Rows.Count > 0)
                    return Result("Box " + d["BoxCode"] + " has been handed over already");
            DataSet ok = Result("");
            ok.Tables[0].Rows.Clear();
            return ok;
        }
    }

    /// <summary>Truck loading handover (FrmWMS_MaterialLoadCardTran).</summary>
    public partial class WMS_LoadCarTran
    {
        /// <summary>
        /// Saves a truck load (table 0 CompanyID, StockID, PersonnelID, Operator; table 1 the boxes: BoxID,
        /// BoxCode, WaveBillNo, SourceBillNo, SourceBillTypeID, Qty, Driver, CarCode, TransPers): a loading
        /// log per wave and source bill. "1" when saved, else the message.
        /// </summary>
        public DataSet spWMS_LoadCarTranSubmit(string[] parameters, DataSet data)
        {
            DataRow head = data.Tables[0].Rows[0];
            string company = head["CompanyID"].ToString();
            var batch = new WriteBatch();
            foreach (var bill in data.Tables[1].Select().GroupBy(r => r["WaveBillNo"] + "\n" + r["SourceBillNo"] + "\n" + r["SourceBillTypeID"]))
            {
                DataRow first = bill.First();
                string logID = FacPUB.Wordbook.GetMaxCodeByCompany(company, ModuleCode, 1, 10);
                batch.Add(@"Insert Into Wms_MaterialLoadCardTranMaster (CompanyID, LogID, BillTypeID, StockID, WaveBillNo, SourceBillNo, SourceBillTypeID, TransPers, Driver, CarCode,
    PersonnelID, Operator, ModifyDTM, TaskStatus) Values ({0}, {1}, 'WMS_LoadCarTran', {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, GetDate(), '1')",
                    company, logID, head["StockID"], first["WaveBillNo"], first["SourceBillNo"], first["SourceBillTypeID"], first["TransPers"], first["Driver"], first["CarCode"],
                    head["PersonnelID"], head["Operator"]);
                int seq = 0;
                foreach (DataRow r in bill)
                {
                    if (Query("Select 1 From Wms_MaterialLoadCardTranDetail Where CompanyID = @c And BoxID = @b", "@c", company, "@b", r["BoxID"]).Tables[0].Rows.Count > 0)
                        return Result("Box " + r["BoxCode"] + " has been loaded already");
                    batch.Add(@"Insert Into Wms_MaterialLoadCardTranDetail (CompanyID, LogID, Seq, BoxID, BoxCode, Qty, Driver, CarCode, TransPers, ModifyDTM)
    Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, GetDate())", company, logID, ++seq, r["BoxID"], r["BoxCode"], r["Qty"], r["Driver"], r["CarCode"], r["TransPers"]);
                }
            }
            batch.Run();
            return Result("1");
        }
    }

    /// <summary>Couriers per shop and per warehouse (FrmWMS_BatchShopToExpress).</summary>
    public partial class WMS_BatchShopToExpress
    {
        /// <summary>
        /// Couriers and what they serve: parameters CompanyID, customers, couriers (lists as the lookups give
        /// them; "" = all), UserID, language. Table 0 the couriers (vendors of property 4: ExpressID,
        /// ExpressCode, ExpressName), table 1 their customers and vendors (ExpressID, VendCustID,
        /// VendCustCode, VendCustName), table 2 their warehouses (ExpressID, StockID, StockCode, StockName).
        /// </summary>
        public DataSet GetMasterAndDetail(string[] parameters, DataSet data)
        {
            var args = new List<object> { "@c", parameters[0] };
            Func<string, string> inList = list => "(" + string.Join(", ", list.Split(',').Select(v =>
            {
                args.Add("@l" + args.Count); args.Add(v.Trim().Trim('\'').Replace("''", "'")); return (string)args[args.Count - 2];
            })) + ")";
            string custs = parameters[1] == "" ? "" : " And e.ConsigneeID In " + inList(parameters[1]);
            string couriers = parameters[2] == "" ? "" : " And a.VendCustID In " + inList(parameters[2]);
            return Query(@"Select a.VendCustID ExpressID, a.VendCustCode ExpressCode, a.VendCustName ExpressName From Bas_InterCompany a
Inner Join Bas_InterCompanyParam b On b.VendCustID = a.VendCustID And b.CompanyID = @c
Where b.VendProperty Like '%4%' And IsNull(a.AllowUsed, 1) = 1" + couriers + @" Order By a.VendCustCode
Select e.ExpressID, e.ConsigneeID VendCustID, v.VendCustCode, v.VendCustName From Wms_Bas_ConsigneeOfExpress e
Inner Join Bas_InterCompany v On v.VendCustID = e.ConsigneeID Where e.CompanyID = @c And e.ConsigneeType = 0" + custs + @" Order By v.VendCustCode
Select e.ExpressID, e.ConsigneeID StockID, k.StockCode, k.StockName From Wms_Bas_ConsigneeOfExpress e
Inner Join Bas_Stock k On k.CompanyID = e.CompanyID And k.StockID = e.ConsigneeID Where e.CompanyID = @c And e.ConsigneeType = 1 Order By k.StockCode", args.ToArray());
        }

        /// <summary>
        /// Saves the changed bindings: parameters CompanyID, UserID, the client's inserts into #TempExpress
        /// (CompanyID, ConsigneeType, ExpressID, ConsigneeID, ModifyType Add/Mod/Del). No table back when
        /// saved, else a row with the message (a consignee has one courier only).
        /// </summary>
        public DataSet SaveData(string[] parameters, DataSet data)
        {
            try
            {
                DataSet ds = Query(@"Create Table #TempExpress (CompanyID varchar(20), ConsigneeType int, ExpressID varchar(20), ConsigneeID varchar(20), ModifyType varchar(10))
" + parameters[2] + @"
Select Top 1 'Already bound to a courier: ' + t.ConsigneeID Message From #TempExpress t Inner Join Wms_Bas_ConsigneeOfExpress e
    On e.CompanyID = t.CompanyID And e.ConsigneeType = t.ConsigneeType And e.ConsigneeID = t.ConsigneeID
Where t.ModifyType = 'Add' And Not Exists (Select 1 From #TempExpress d Where d.ConsigneeID = t.ConsigneeID And d.ConsigneeType = t.ConsigneeType And d.ModifyType = 'Del')
If @@RowCount = 0
Begin
    Delete e From Wms_Bas_ConsigneeOfExpress e Inner Join #TempExpress t On e.CompanyID = t.CompanyID And e.ConsigneeType = t.ConsigneeType And e.ConsigneeID = t.ConsigneeID
    Where t.ModifyType In ('Del', 'Mod')
    Insert Into Wms_Bas_ConsigneeOfExpress (CompanyID, ConsigneeType, ConsigneeID, ExpressID, Operator, ModifyDTM)
    Select CompanyID, ConsigneeType, ConsigneeID, ExpressID, @u, GetDate() From #TempExpress Where ModifyType In ('Add', 'Mod')
End
Drop Table #TempExpress", "@u", parameters[1]);
                return ds.Tables[0].Rows.Count > 0 ? ds : new DataSet();
            }
            catch (SqlStandInException ex)
            {
                return Result(ex.Message);
            }
        }
    }
}
