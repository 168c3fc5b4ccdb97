// Stand-in for the application server's Wms_ScanPublic operations (receiving): saving received boxes
// (by box, by style, into a movable location), deleting received boxes, box label and print data, the
// receipt confirmation into the ERP, and the merge log's and the box adjustment bill's save checks.
// Receipt lines (Wms_PickTaskReceiptDetail): ReceiptStatus '0' open, '1' being confirmed, '2' confirmed;
// CreateType '0' from the source bill, '1' received without a source bill, '2' received outside the
// source bill's lines (or given a source bill later). Received boxes: BoxType = receipt type (0 whole
// box, 1 mixed box), plus 6 in waves that classify (merged later on their planned bin, SowingStorerID).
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
        #region receiving scan
        /// <summary>Saves the scanned rows (data table 0, GetMaterialData2's columns) as received boxes.</summary>
        public DataSet spWMS_UpdateReceiptDetail(string[] parameters, DataSet data) { return SaveReceivedBoxes(data.Tables[0], 0, false); }

        /// <summary>As spWMS_UpdateReceiptDetail, for waves that classify: each line gets its planned merge bin.</summary>
        public DataSet spWMS_UpdateStyleRecDetail(string[] parameters, DataSet data) { return SaveReceivedBoxes(data.Tables[0], 6, false); }

        /// <summary>As spWMS_UpdateReceiptDetail, received into a movable location (BoxCode = its code, in-rule 5/6).</summary>
        public DataSet spWMS_UpdateReceiptDetail2(string[] parameters, DataSet data) { return SaveReceivedBoxes(data.Tables[0], 0, true); }

        /// <summary>
        /// One box per box code (a new system code where the row has none); its lines are counted on the
        /// wave's receipt lines and the person's task. Gives back a table with BoxID (the new boxes as a
        /// quoted list, as GetMaterialRecBoxMaster and WMS_GetMaterialPrintData take it), else the message.
        /// </summary>
        DataSet SaveReceivedBoxes(DataTable rows, int boxTypeBase, bool intoStorer)
        {
            DataRow[] scanned = rows.Select("Qty > 0");
            if (scanned.Length == 0) return Result("Nothing to receive");
            DataRow first = scanned[0];
            string company = first["CompanyID"].ToString(), wave = first["BillNo"].ToString(), stock = first["StockID"].ToString();
            if (Query("Select 1 From Wms_PickTaskMaster Where CompanyID = @c And BillNo = @w", "@c", company, "@w", wave).Tables[0].Rows.Count == 0)
                return Result("Wave " + wave + " does not exist");
            var batch = new WriteBatch();
            DataTable lines = ReceiptLines(company, wave);
            var boxIDs = new List<string>();
            foreach (var box in scanned.GroupBy(r => r["BoxCode"].ToString().Trim().ToUpper()))
            {
                string boxCode = box.Key, storerID = "";
                if (intoStorer)
                {
                    storerID = Scalar("Select StorerID From Wms_Bas_Storer Where CompanyID = @c And StockID = @s And StorerCode = @b", "@c", company, "@s", stock, "@b", boxCode);
                    if (storerID == "") return Result("Location [" + boxCode + "] does not exist");
                    if (Scalar("Select Top 1 m.BoxID From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID Where m.CompanyID = @c And d.WaveBillNo = @w And m.BoxCode = @b",
                        "@c", company, "@w", wave, "@b", boxCode) != "")
                        return Result("Location [" + boxCode + "] is already used by this wave");
                }
                else if (boxCode == "")
                {
                    boxCode = NewBoxCode(company, stock);
                    batch.Add("Insert Into Wms_Bas_BoxDetail (CompanyID, BoxCode, StockID, PrintStatus, PrintCount, BoxStatus, BoxType, Operator, ModifyDTM) Values ({0}, {1}, {2}, 0, 0, 1, 0, {3}, GetDate())",
                        company, boxCode, stock, first["Operator"]);
                }
                else if (Scalar("Select Top 1 BoxID From Wms_MaterialBoxMaster Where CompanyID = @c And BoxCode = @b", "@c", company, "@b", boxCode) != "")
                    return Result("Violation of UNIQUE KEY constraint 'IX_WMS_MaterialBoxCodeIsExists': box code " + boxCode);
                else
                    batch.Add("Update Wms_Bas_BoxDetail Set BoxStatus = 1 Where CompanyID = {0} And BoxCode = {1}", company, boxCode);

                string boxID = "RB" + FacPUB.Wordbook.GetMaxCodeByCompany(company, "Wms_MaterialBox:RB", 1, 10);
                boxIDs.Add("'" + boxID + "'");
                batch.Add("Insert Into Wms_MaterialBoxMaster (CompanyID, BoxID, BoxCode, StockID, PersonnelID, RecSourceBillNo, RecSourceBillTypeID, ModifyDTM) Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, GetDate())",
                    company, boxID, boxCode, stock, first["PersonnelID"], first["SourceBillNo"], first["SourceBillTypeID"]);
                int seq = 0;
                foreach (DataRow r in box)
                {
                    decimal qty = Convert.ToDecimal(r["Qty"]);
                    string mat = r["MaterialID"].ToString(), size = r["SizeID"].ToString();
                    string bin = boxTypeBase == 6 ? PlannedMergeBin(company, wave, mat, size) : "";
                    batch.Add(@"Insert Into Wms_MaterialBoxDetail (CompanyID, BoxID, Sequence, WaveBillNo, BoxType, MaterialID, MaterialCode, MaterialShortName, SizeID, BarCode, Qty,
    SourceBillNo, SourceBillTypeID, VendCustID, SowingStorerID, SowingQty, SowBoxQty) Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, 0, 0)",
                        company, boxID, (++seq).ToString("0000"), wave, (boxTypeBase + Convert.ToInt32(r["ReceiptType"])).ToString(), mat, r["MaterialCode"], r["MaterialShortName"],
                        size, r["BarCode"], qty, r["SourceBillNo"], r["SourceBillTypeID"], r["VendCustID"], bin);
                    CountReceived(batch, lines, company, wave, r["SourceBillNo"].ToString(), r["SourceBillTypeID"].ToString(), r["VendCustID"].ToString(), mat, size, qty, r["PersonnelID"].ToString());
                    if (intoStorer) AddStorerStock(batch, company, stock, storerID, mat, size, qty);
                }
            }
            WriteReceiptLines(batch, lines);
            batch.Run();
            DataSet result = Result(string.Join(",", boxIDs));
            result.Tables[0].Columns[0].ColumnName = "BoxID";
            return result;
        }

        /// <summary>
        /// Deletes a received box of the wave: parameters CompanyID, WaveBillNo, BoxCode, PersonnelID, UserID.
        /// No rows back when deleted, else the message.
        /// </summary>
        public DataSet WMS_DeleteStyleRecDetail(string[] parameters, DataSet data)
        {
            string company = parameters[0], wave = parameters[1];
            DataTable box = Query(@"Select m.BoxID, m.StockID, m.PersonnelID, d.Sequence, d.MaterialID, d.SizeID, d.Qty, d.SowingQty, d.SourceBillNo, d.SourceBillTypeID, d.VendCustID
From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Where m.CompanyID = @c And m.BoxCode = @b And d.WaveBillNo = @w And d.BoxType In ('0', '1', '6', '7')", "@c", company, "@b", parameters[2], "@w", wave).Tables[0];
            if (box.Rows.Count == 0) return Result("Box [" + parameters[2] + "] is not a received box of wave " + wave);
            string refusal = CheckRemovable(company, wave, box.Rows.Cast<DataRow>());
            if (refusal != null) return Result(refusal);
            var batch = new WriteBatch();
            DataTable lines = ReceiptLines(company, wave);
            foreach (DataRow r in box.Rows) RemoveBoxLine(batch, lines, company, wave, r);
            WriteReceiptLines(batch, lines);
            batch.Add("Update Wms_Bas_BoxDetail Set BoxStatus = 0 Where CompanyID = {0} And BoxCode = {1}", company, parameters[2]);
            batch.Run();
            return new DataSet();
        }

        /// <summary>
        /// The received lines in a movable location for the wave: parameters CompanyID, StockID, WaveBillNo,
        /// StorerCode.
        /// </summary>
        public DataSet Rec_GetBoxDetail4Storer(string[] parameters, DataSet data)
        {
            return Query(@"Select d.BoxID, d.Sequence, d.MaterialID, d.MaterialCode, d.MaterialShortName, z.SizeName, d.Qty, m.ModifyDTM, p.PersonnelName OperateNode
From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Left Join SD_Mat_Size z On z.SizeID = d.SizeID Left Join Bas_Personnel p On p.CompanyID = m.CompanyID And p.PersonnelID = m.PersonnelID
Where m.CompanyID = @c And m.StockID = @s And d.WaveBillNo = @w And m.BoxCode = @b Order By d.BoxID, d.Sequence",
                "@c", parameters[0], "@s", parameters[1], "@w", parameters[2], "@b", parameters[3]);
        }

        /// <summary>
        /// Deletes one received line in a movable location: parameters CompanyID, BoxID, Sequence,
        /// PersonnelID, UserID; "0" or the message.
        /// </summary>
        public DataSet Rec_DeleteBoxDetail4Storer(string[] parameters, DataSet data)
        {
            string company = parameters[0];
            DataTable line = Query(@"Select m.BoxID, m.BoxCode, m.StockID, m.PersonnelID, d.WaveBillNo, d.Sequence, d.MaterialID, d.SizeID, d.Qty, d.SowingQty, d.SourceBillNo, d.SourceBillTypeID, d.VendCustID
From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Where m.CompanyID = @c And m.BoxID = @b And d.Sequence = @q", "@c", company, "@b", parameters[1], "@q", parameters[2]).Tables[0];
            if (line.Rows.Count == 0) return Result("Received line not found");
            DataRow r = line.Rows[0];
            string wave = r["WaveBillNo"].ToString();
            string refusal = CheckRemovable(company, wave, new[] { r });
            if (refusal != null) return Result(refusal);
            var batch = new WriteBatch();
            DataTable lines = ReceiptLines(company, wave);
            RemoveBoxLine(batch, lines, company, wave, r);
            WriteReceiptLines(batch, lines);
            string storerID = Scalar("Select StorerID From Wms_Bas_Storer Where CompanyID = @c And StockID = @s And StorerCode = @b", "@c", company, "@s", r["StockID"], "@b", r["BoxCode"]);
            if (storerID != "") AddStorerStock(batch, company, r["StockID"].ToString(), storerID, r["MaterialID"].ToString(), r["SizeID"].ToString(), -Convert.ToDecimal(r["Qty"]));
            batch.Run();
            return Result("0");
        }

        /// <summary>
        /// Rewrites a received box's contents (data table 0: the box's lines with BoxID, Sequence,
        /// MaterialID, SizeID, MaterialCode, MaterialShortName, BarCode, Qty and the checked NewQty).
        /// No tables back when saved, else the message.
        /// </summary>
        public DataSet WMS_ModifyBoxCodeError(string[] parameters, DataSet data)
        {
            DataTable rows = data.Tables[0];
            if (rows.Rows.Count == 0) return new DataSet();
            string company = rows.Rows[0]["CompanyID"].ToString(), boxID = rows.Rows.Cast<DataRow>().Select(r => r["BoxID"].ToString()).FirstOrDefault(b => b != "");
            DataTable box = Query(@"Select m.PersonnelID, d.* From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Where m.CompanyID = @c And m.BoxID = @b Order By d.Sequence", "@c", company, "@b", boxID).Tables[0];
            if (box.Rows.Count == 0) return Result("Box not found");
            DataRow head = box.Rows[0];
            string wave = head["WaveBillNo"].ToString();
            if (box.Rows.Cast<DataRow>().Any(r => Num(r["SowingQty"]) > 0)) return Result("The box has been merged or sown already");
            var batch = new WriteBatch();
            DataTable lines = ReceiptLines(company, wave);
            int seq = box.Rows.Cast<DataRow>().Max(r => Convert.ToInt32(r["Sequence"]));
            foreach (DataRow r in rows.Rows)
            {
                decimal diff = Num(r["NewQty"]) - Num(r["Qty"]);
                if (diff == 0) continue;
                string mat = r["MaterialID"].ToString(), size = r["SizeID"].ToString();
                if (r["Sequence"].ToString() == "")
                    batch.Add(@"Insert Into Wms_MaterialBoxDetail (CompanyID, BoxID, Sequence, WaveBillNo, BoxType, MaterialID, MaterialCode, MaterialShortName, SizeID, BarCode, Qty,
    SourceBillNo, SourceBillTypeID, VendCustID, SowingStorerID, SowingQty, SowBoxQty) Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, 0, 0)",
                        company, boxID, (++seq).ToString("0000"), wave, head["BoxType"], mat, r["MaterialCode"], r["MaterialShortName"], size, r["BarCode"], diff,
                        head["SourceBillNo"], head["SourceBillTypeID"], head["VendCustID"], head["SowingStorerID"]);
                else
                    batch.Add("Update Wms_MaterialBoxDetail Set Qty = Qty + {0} Where CompanyID = {1} And BoxID = {2} And Sequence = {3}", diff, company, boxID, r["Sequence"]);
                CountReceived(batch, lines, company, wave, head["SourceBillNo"].ToString(), head["SourceBillTypeID"].ToString(), head["VendCustID"].ToString(), mat, size, diff, head["PersonnelID"].ToString());
            }
            batch.Add("Delete From Wms_MaterialBoxDetail Where CompanyID = {0} And BoxID = {1} And Qty <= 0", company, boxID);
            WriteReceiptLines(batch, lines);
            batch.Run();
            return new DataSet();
        }

        /// <summary>
        /// Box label data: parameters CompanyID, WaveBillNo, module code, source bills (a quoted list, or
        /// customers for the _Cust modules), source type, BoxCode, material (code or id). Table 0 the
        /// boxes (Flag, BoxID, BoxCode, WaveBillNo, SourceBillNo, SourceBillTypeID, VendCustID,
        /// VendCustName, SowingStorerID), table 1 their lines. Packing modules list packed boxes (type 3),
        /// the others received boxes.
        /// </summary>
        public DataSet WMS_GetPrintBoxLabelData(string[] parameters, DataSet data)
        {
            string module = parameters[2].ToUpper();
            var args = new List<object> { "@c", parameters[0], "@w", parameters[1] };
            var where = new StringBuilder(module.StartsWith("WMS_MATERIALBOXUP") ? " And d.BoxType = '3'" : " And d.BoxType In ('0', '1', '6', '7')");
            string[] sources = ListValues(parameters[3]);
            if (sources.Length > 0) where.Append(module.EndsWith("_CUST") ? " And d.VendCustID In " : " And d.SourceBillNo In ").Append(InList(args, sources));
            if (parameters[5] != "") { where.Append(" And m.BoxCode = @b"); args.AddRange(new object[] { "@b", parameters[5] }); }
            if (parameters[6] != "") { where.Append(" And (d.MaterialCode = @m Or d.MaterialID = @m)"); args.AddRange(new object[] { "@m", parameters[6] }); }
            return Query(BoxLinesSql("d.WaveBillNo = @w" + where), args.ToArray());
        }

        /// <summary>
        /// Print data of boxes: parameters CompanyID, the boxes (a list of BoxIDs) or with type "0" the
        /// waves (a list of bill numbers), type (module code or "0"). Table 0 the boxes, table 1 their lines.
        /// </summary>
        public DataSet WMS_GetMaterialPrintData(string[] parameters, DataSet data)
        {
            var args = new List<object> { "@c", parameters[0] };
            string list = InList(args, ListValues(parameters[1]));
            return Query(BoxLinesSql((parameters[2] == "0" ? "d.WaveBillNo In " : "d.BoxID In ") + list), args.ToArray());
        }

        /// <summary>
        /// Boxes (table 0, one row per box; a mixed box shows the least of its lines' wave, source bill, partner and
        /// bin) and their lines (table 1) of the box details matching the condition.
        /// </summary>
        static string BoxLinesSql(string condition)
        {
            const string from = @" From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Left Join Bas_InterCompany v On v.VendCustID = d.VendCustID Left Join Wms_Bas_Storer s On s.CompanyID = d.CompanyID And s.StorerID = d.SowingStorerID
Left Join Bas_Personnel p On p.CompanyID = m.CompanyID And p.PersonnelID = m.PersonnelID Left Join Bas_Stock k On k.CompanyID = m.CompanyID And k.StockID = m.StockID
Left Join SD_Mat_Size z On z.SizeID = d.SizeID Where m.CompanyID = @c And ";
            return "Select Cast(0 As int) Flag, m.BoxID, m.BoxCode, Min(d.WaveBillNo) WaveBillNo, Min(d.SourceBillNo) SourceBillNo, Min(d.SourceBillTypeID) SourceBillTypeID,"
                + " Min(d.VendCustID) VendCustID, Min(v.VendCustName) VendCustName, Min(d.SowingStorerID) SowingStorerID, Min(s.StorerCode) SowingStorerCode,"
                + " k.StockName, p.PersonnelName, m.ModifyDTM" + from + condition + " Group By m.BoxID, m.BoxCode, k.StockName, p.PersonnelName, m.ModifyDTM Order By m.BoxCode" + Environment.NewLine
                + "Select m.BoxID, m.BoxCode, d.WaveBillNo, d.Sequence, d.BoxType, d.MaterialID, d.MaterialCode, d.MaterialShortName, d.SizeID, z.SizeName, d.BarCode, d.Qty, d.SowingQty,"
                + " d.SourceBillNo, d.SourceBillTypeID, v.VendCustName, s.StorerCode SowingStorerCode, p.PersonnelName OperateNode" + from + condition + " Order By m.BoxCode, d.Sequence";
        }

        /// <summary>
        /// Contents of a received box for merging (WMS_MaterialStyleMeg): parameters CompanyID, WaveBillNo,
        /// query name, "", "", BoxCode, "", StockID. Per material, size and planned bin: Qty, MegQty (merged),
        /// DifQty (still to merge).
        /// </summary>
        public DataSet Search_WMS_MaterialStyleMeg(string[] parameters)
        {
            return Query(@"Select d.BoxID, d.WaveBillNo, d.MaterialID, d.MaterialCode, d.MaterialShortName, d.SizeID, z.SizeName, a.UnitID, d.BarCode,
    d.SowingStorerID ExpStorerID, s.StorerCode ExpStorerCode, '' StorerID, '' SowingNo, Sum(d.Qty) Qty, Sum(IsNull(d.SowingQty, 0)) MegQty, Sum(d.Qty - IsNull(d.SowingQty, 0)) DifQty
From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Left Join SD_Mat_Material a On a.MaterialID = d.MaterialID Left Join SD_Mat_Size z On z.SizeID = d.SizeID
Left Join Wms_Bas_Storer s On s.CompanyID = d.CompanyID And s.StorerID = d.SowingStorerID
Where m.CompanyID = @c And m.BoxCode = @b And (@w = '' Or d.WaveBillNo = @w) And (@s = '' Or m.StockID = @s) And d.BoxType In ('6', '7')
Group By d.BoxID, d.WaveBillNo, d.MaterialID, d.MaterialCode, d.MaterialShortName, d.SizeID, z.SizeName, a.UnitID, d.BarCode, d.SowingStorerID, s.StorerCode
Order By d.MaterialCode, d.SizeID", "@c", parameters[0], "@w", parameters[1], "@b", parameters[5], "@s", parameters[7]);
        }
        #endregion

        #region receipt confirmation
        /// <summary>
        /// Received waves for confirmation: parameters CompanyID, waves, bill date from/to, task date
        /// from/to, warehouses, receipt states, partners, out warehouses (lists as the lookups give them),
        /// source bill text. Table 0 one row per wave and source bill (a line received without a source
        /// bill stands alone, by its Sequence), table 1 the receipt lines.
        /// </summary>
        public DataSet WMS_GetPickTaskRecData(string[] parameters, DataSet data)
        {
            var args = new List<object> { "@c", parameters[0] };
            var where = new StringBuilder("a.CompanyID = @c");
            if (parameters[1] != "") where.Append(" And a.BillNo In ").Append(InList(args, ListValues(parameters[1])));
            DateFilter(where, args, "t.BillDate", parameters[2], parameters[3]);
            DateFilter(where, args, "t.ProjectDate", parameters[4], parameters[5]);
            if (parameters[6] != "") where.Append(" And t.StockID In ").Append(InList(args, ListValues(parameters[6])));
            if (parameters[7] != "") where.Append(" And IsNull(a.ReceiptStatus, '0') In ").Append(InList(args, ListValues(parameters[7])));
            if (parameters[8] != "" || parameters[9] != "") where.Append(" And a.VendCustID In ").Append(InList(args, ListValues(parameters[8]).Concat(ListValues(parameters[9])).ToArray()));
            if (parameters[10] != "") { where.Append(" And a.SourceBillNo Like @src"); args.AddRange(new object[] { "@src", "%" + parameters[10] + "%" }); }
            string from = @" From Wms_PickTaskReceiptDetail a Inner Join Wms_PickTaskMaster t On t.CompanyID = a.CompanyID And t.BillNo = a.BillNo
Left Join Bas_Stock k On k.CompanyID = t.CompanyID And k.StockID = t.StockID Left Join SD_Mat_Material m On m.MaterialID = a.MaterialID
Left Join SD_Mat_Size z On z.SizeID = a.SizeID Where " + where;
            string key = "Case When a.CreateType = '1' Then a.Sequence Else '' End";
            DataSet ds = Query(@"Select Cast(0 As int) Flag, a.CompanyID, a.BillNo, k.StockName, t.BillDate, t.ProjectStatus, " + key + @" Sequence, Min(IsNull(a.CreateType, '0')) CreateType,
    a.SourceBillNo, a.SourceBillTypeID, a.VendCustID, Min(IsNull(a.ReceiptStatus, '0')) ReceiptStatus, Sum(IsNull(a.Qty, 0)) Qty, Sum(IsNull(a.InQty, 0)) InQty,
    Sum(IsNull(a.InQty, 0) - IsNull(a.Qty, 0)) DifSumQty" + from + @"
Group By a.CompanyID, a.BillNo, k.StockName, t.BillDate, t.ProjectStatus, " + key + @", a.SourceBillNo, a.SourceBillTypeID, a.VendCustID Order By a.BillNo, a.SourceBillNo
Select a.CompanyID, a.BillNo, a.Sequence, a.CreateType, a.SourceBillNo, a.SourceBillTypeID, a.MaterialID, m.MaterialCode, m.MaterialShortName, a.SizeID, z.SizeName,
    IsNull(a.Qty, 0) Qty, IsNull(a.InQty, 0) InQty, IsNull(a.InQty, 0) - IsNull(a.Qty, 0) DifQty
" + from + " Order By a.BillNo, a.Sequence", args.ToArray());
            DataTable master = ds.Tables[0];
            foreach (string c in new[] { "ShortName", "BillTypeName", "ReceiptStatusName", "ManualBillNo", "InOperator" }) master.Columns.Add(c, typeof(string));
            master.Columns.Add("BoxQty", typeof(int));
            foreach (DataRow r in master.Rows)
            {
                string type = r["SourceBillTypeID"].ToString(), vc = r["VendCustID"].ToString();
                r["ShortName"] = type.StartsWith("Inv_Mov", StringComparison.OrdinalIgnoreCase)
                    ? Scalar("Select StockName From Bas_Stock Where CompanyID = @c And StockID = @v", "@c", r["CompanyID"], "@v", vc)
                    : Scalar("Select ShortName From Bas_InterCompany Where VendCustID = @v", "@v", vc);
                r["BillTypeName"] = Scalar("Select Case When IsNull(BillTypeNameEN, '') = '' Then BillTypeName Else BillTypeNameEN End From Sys_BillType Where BillTypeID = @t", "@t", type);
                r["ReceiptStatusName"] = Scalar("Select Case When IsNull(ENStateName, '') = '' Then CNStateName Else ENStateName End From Sys_State Where StateFixFlag = 'WMS_ReceiptStatus' And StateType = @s", "@s", r["ReceiptStatus"]);
                r["ManualBillNo"] = Scalar("Select Top 1 ManualBillNo From Wms_PickTaskContainBillList Where CompanyID = @c And BillNo = @w And SourceBillNo = @s", "@c", r["CompanyID"], "@w", r["BillNo"], "@s", r["SourceBillNo"]);
                r["BoxQty"] = Query(@"Select Distinct m.BoxID From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Where m.CompanyID = @c And d.WaveBillNo = @w And IsNull(d.SourceBillNo, '') = @s And d.BoxType In ('0', '1', '6', '7')", "@c", r["CompanyID"], "@w", r["BillNo"], "@s", r["SourceBillNo"]).Tables[0].Rows.Count;
            }
            master.AcceptChanges();
            return ds;
        }

        /// <summary>
        /// Confirmation, step 1 (data: the open received lines of the chosen source bills, per wave,
        /// material and size): checks them and marks them as being confirmed ('1'). No rows back when
        /// done, else the message.
        /// </summary>
        public DataSet WMS_MaterialRecConfirm(string[] parameters, DataSet data)
        {
            DataTable rows = data.Tables[0];
            DataRow free = rows.Rows.Cast<DataRow>().FirstOrDefault(r => r["CreateType"].ToString() == "1" || r["SourceBillNo"].ToString() == "");
            if (free != null) return Result("Wave " + free["BillNo"] + " has received lines without a source bill");
            var batch = new WriteBatch();
            foreach (DataRow r in rows.Rows)
                batch.Add("Update Wms_PickTaskReceiptDetail Set ReceiptStatus = '1' Where CompanyID = {0} And BillNo = {1} And SourceBillNo = {2} And SourceBillTypeID = {3} And MaterialID = {4} And SizeID = {5} And IsNull(ReceiptStatus, '0') = '0'",
                    r["CompanyID"], r["BillNo"], r["SourceBillNo"], r["SourceBillTypeID"], r["MaterialID"], r["SizeID"]);
            batch.Run();
            return new DataSet();
        }

        /// <summary>
        /// Confirmation, step 2 (table 0 the source bills, table 1 their lines being confirmed): the ERP
        /// stock-in of the received quantities (the ERP stock of the wave's warehouse grows by them, a
        /// purchase receipt's WmsStatus becomes 3, received). Gives back NewBillNo, else the message.
        /// </summary>
        public DataSet WMS_MaterialRecConfirmWCF(string[] parameters, DataSet data)
        {
            DataTable bills = data.Tables[0], lines = data.Tables[1];
            if (bills.Rows.Count == 0) return Result("Nothing to confirm");
            var batch = new WriteBatch();
            foreach (DataRow l in lines.Select("InQty <> 0"))
            {
                string stock = Scalar("Select StockID From Wms_PickTaskMaster Where CompanyID = @c And BillNo = @w", "@c", l["CompanyID"], "@w", l["BillNo"]);
                batch.Add(@"Update SD_Inv_MaterialDetailSize Set ActualQty = IsNull(ActualQty, 0) + {0} Where CompanyID = {1} And StockID = {2} And MaterialID = {3} And SizeID = {4}
If @@RowCount = 0
    Insert Into SD_Inv_MaterialDetailSize (CompanyID, StockID, MaterialID, SizeID, ActualQty) Values ({1}, {2}, {3}, {4}, {0})",
                    l["InQty"], l["CompanyID"], stock, l["MaterialID"], l["SizeID"]);
            }
            foreach (DataRow b in bills.Select("SourceBillTypeID = 'Pur_Receipt'"))
                batch.Add("Update SD_Pur_ReceiptMaster Set WmsStatus = 3 Where CompanyID = {0} And BillNo = {1}", b["CompanyID"], b["SourceBillNo"]);
            batch.Run();
            DataSet result = Result("RI" + FacPUB.Wordbook.GetMaxCodeByCompany(bills.Rows[0]["CompanyID"].ToString(), "WMS_RecConfirmInBill", 1, 8));
            result.Tables[0].Columns[0].ColumnName = "NewBillNo";
            return result;
        }

        /// <summary>
        /// Confirmation, step 3 (the source bills of the lines being confirmed): the lines become
        /// confirmed ('2'). No rows back when done.
        /// </summary>
        public DataSet WMS_MaterialRecConfirmStatus(string[] parameters, DataSet data)
        {
            var batch = new WriteBatch();
            foreach (DataRow r in data.Tables[0].Rows)
                batch.Add("Update Wms_PickTaskReceiptDetail Set ReceiptStatus = '2' Where CompanyID = {0} And BillNo = {1} And SourceBillNo = {2} And SourceBillTypeID = {3} And ReceiptStatus = '1'",
                    r["CompanyID"], r["BillNo"], r["SourceBillNo"], r["SourceBillTypeID"]);
            batch.Run();
            return new DataSet();
        }

        /// <summary>
        /// Takes a source bill out of a wave where nothing was received or picked for it yet: parameters
        /// CompanyID, BillNo, SourceBillNo. One row: "1" when done, else "0" and the message.
        /// </summary>
        public DataSet DeleteSourceBillFromWave(string[] parameters, DataSet data)
        {
            string company = parameters[0], wave = parameters[1], source = parameters[2];
            string type = Scalar("Select SourceBillTypeID From Wms_PickTaskContainBillList Where CompanyID = @c And BillNo = @w And SourceBillNo = @s",
                "@c", company, "@w", wave, "@s", source);
            DataTable table = new DataTable("Table");
            table.Columns.Add("Result");
            table.Columns.Add("Message");
            if (type == "") table.Rows.Add("0", "Source bill " + source + " is not in wave " + wave);
            else if (Scalar(@"Select Top 1 1 From Wms_PickTaskReceiptDetail Where CompanyID = @c And BillNo = @w And SourceBillNo = @s And IsNull(InQty, 0) <> 0
Union All Select Top 1 1 From Wms_PickTaskPickDetail Where CompanyID = @c And BillNo = @w And SourceBillNo = @s And IsNull(PickQty, 0) <> 0
Union All Select Top 1 1 From Wms_MaterialBoxDetail Where CompanyID = @c And WaveBillNo = @w And SourceBillNo = @s", "@c", company, "@w", wave, "@s", source) != "")
                table.Rows.Add("0", "Goods of source bill " + source + " have been received or picked in wave " + wave);
            else
            {
                var batch = new WriteBatch();
                foreach (string t in new[] { "Wms_PickTaskReceiptDetail", "Wms_PickTaskOutDetail", "Wms_PickTaskPickDetail", "Wms_PickTaskPerson", "Wms_PickTaskContainBillList" })
                    batch.Add("Delete From " + t + " Where CompanyID = {0} And BillNo = {1} And SourceBillNo = {2}", company, wave, source);
                string erp;
                if (SourceTables.TryGetValue(type, out erp))
                    batch.Add("Update " + erp + " Set WmsStatus = 0 Where CompanyID = {0} And BillNo = {1}", company, source);
                batch.Run();
                table.Rows.Add("1", "");
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>ERP master table of each source bill type (its WmsStatus marks the bill as in the WMS).</summary>
        static readonly Dictionary<string, string> SourceTables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Pur_Receipt", "SD_Pur_ReceiptMaster" }, { "Pur_Reject", "SD_Pur_RejectMaster" }, { "Sal_Ship", "SD_Sal_ShipMaster" },
            { "Sal_Reject", "SD_Sal_RejectMaster" }, { "Inv_MovReq", "SD_Inv_MoveReqMaster" }, { "Inv_MovOut", "SD_Inv_MoveMaster" }, { "Inv_MovIn", "SD_Inv_MoveMaster" }
        };
        #endregion

        #region shared
        /// <summary>A box line may go while it is not merged or sown and its receipt lines are not confirmed.</summary>
        static string CheckRemovable(string company, string wave, IEnumerable<DataRow> boxLines)
        {
            foreach (DataRow r in boxLines)
            {
                if (Num(r["SowingQty"]) > 0) return "The box has been merged or sown already";
                if (Scalar("Select Top 1 1 From Wms_PickTaskReceiptDetail Where CompanyID = @c And BillNo = @w And MaterialID = @m And SizeID = @s And IsNull(SourceBillNo, '') = @b And IsNull(ReceiptStatus, '0') <> '0'",
                    "@c", company, "@w", wave, "@m", r["MaterialID"], "@s", r["SizeID"], "@b", r["SourceBillNo"]) != "")
                    return "The receipt of source bill " + r["SourceBillNo"] + " has been confirmed already";
            }
            return null;
        }

        /// <summary>Deletes a box line (and its box when it was the last) and takes its quantity off the receipt lines.</summary>
        static void RemoveBoxLine(WriteBatch batch, DataTable lines, string company, string wave, DataRow r)
        {
            batch.Add("Delete From Wms_MaterialBoxDetail Where CompanyID = {0} And BoxID = {1} And Sequence = {2}", company, r["BoxID"], r["Sequence"]);
            batch.Add("Delete From Wms_MaterialBoxMaster Where CompanyID = {0} And BoxID = {1} And Not Exists (Select 1 From Wms_MaterialBoxDetail d Where d.CompanyID = {0} And d.BoxID = {1})", company, r["BoxID"]);
            CountReceived(batch, lines, company, wave, r["SourceBillNo"].ToString(), r["SourceBillTypeID"].ToString(), r["VendCustID"].ToString(),
                r["MaterialID"].ToString(), r["SizeID"].ToString(), -Convert.ToDecimal(r["Qty"]), r["PersonnelID"].ToString());
        }

        /// <summary>The wave's receipt lines, to count received quantities on (WriteReceiptLines saves them).</summary>
        internal static DataTable ReceiptLines(string company, string wave)
        {
            DataTable lines = Query("Select * From Wms_PickTaskReceiptDetail Where CompanyID = @c And BillNo = @w Order By Sequence", "@c", company, "@w", wave).Tables[0];
            lines.AcceptChanges();
            return lines;
        }

        /// <summary>
        /// Counts a received quantity (negative: taken back) on the open receipt lines of the material and
        /// size (of the source bill when there is one; with <paramref name="anyStatus"/>, as a box adjustment
        /// does, the confirmed lines too), each up to its quantity and the rest on the last;
        /// without such a line a new one is added (CreateType '2' with a source bill, '1' without). Lines
        /// of neither the source bill nor received goods left empty go. Also counts it on the person's task.
        /// </summary>
        internal static void CountReceived(WriteBatch batch, DataTable lines, string company, string wave, string source, string sourceType, string vendCust,
            string mat, string size, decimal qty, string personnelID, bool anyStatus = false)
        {
            var open = lines.Rows.Cast<DataRow>().Where(l => l.RowState != DataRowState.Deleted && Same(l["MaterialID"], mat) && Same(l["SizeID"], size)
                && (anyStatus || l["ReceiptStatus"] is DBNull || l["ReceiptStatus"].ToString() == "0")
                && (source == "" || Same(l["SourceBillNo"], source) && Same(l["SourceBillTypeID"], sourceType))).ToList();
            decimal rest = qty;
            if (qty > 0)
            {
                foreach (DataRow l in open)
                {
                    decimal take = l == open.Last() ? rest : Math.Min(rest, Math.Max(0, Num(l["Qty"]) - Num(l["InQty"])));
                    l["InQty"] = Num(l["InQty"]) + take;
                    rest -= take;
                }
                if (rest > 0)
                {
                    int seq = lines.Rows.Cast<DataRow>().Where(l => l.RowState != DataRowState.Deleted).Select(l => Convert.ToInt32(l["Sequence"])).DefaultIfEmpty(0).Max() + 1;
                    DataRow n = lines.NewRow();
                    n["CompanyID"] = company; n["BillNo"] = wave; n["Sequence"] = seq.ToString("0000"); n["CreateType"] = source == "" ? "1" : "2";
                    n["MaterialID"] = mat; n["SizeID"] = size; n["Qty"] = 0m; n["InQty"] = rest; n["ReceiptStatus"] = "0";
                    n["SourceBillNo"] = source; n["SourceBillTypeID"] = sourceType; n["VendCustID"] = vendCust;
                    lines.Rows.Add(n);
                }
            }
            else
            {
                open.Reverse();
                foreach (DataRow l in open)
                {
                    decimal take = Math.Min(-rest, Num(l["InQty"]));
                    l["InQty"] = Num(l["InQty"]) - take;
                    rest += take;
                    if (Num(l["InQty"]) == 0 && Num(l["Qty"]) == 0 && l["CreateType"].ToString() != "0") l.Delete();
                }
            }
            batch.Add("Update Wms_PickTaskPerson Set InQty = IsNull(InQty, 0) + {0} Where CompanyID = {1} And BillNo = {2} And PersonnelID = {3} And TaskType = '0'", qty, company, wave, personnelID);
        }

        /// <summary>Writes the counted receipt lines.</summary>
        internal static void WriteReceiptLines(WriteBatch batch, DataTable lines)
        {
            foreach (DataRow l in lines.Rows)
            {
                if (l.RowState == DataRowState.Modified)
                    batch.Add("Update Wms_PickTaskReceiptDetail Set InQty = {0} Where CompanyID = {1} And BillNo = {2} And Sequence = {3}", l["InQty"], l["CompanyID"], l["BillNo"], l["Sequence"]);
                else if (l.RowState == DataRowState.Deleted)
                    batch.Add("Delete From Wms_PickTaskReceiptDetail Where CompanyID = {0} And BillNo = {1} And Sequence = {2}",
                        l["CompanyID", DataRowVersion.Original], l["BillNo", DataRowVersion.Original], l["Sequence", DataRowVersion.Original]);
                else if (l.RowState == DataRowState.Added)
                    batch.Add(@"Insert Into Wms_PickTaskReceiptDetail (CompanyID, BillNo, Sequence, CreateType, MaterialID, SizeID, Qty, InQty, ReceiptStatus, SourceBillNo, SourceBillTypeID, VendCustID)
    Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11})", l["CompanyID"], l["BillNo"], l["Sequence"], l["CreateType"], l["MaterialID"], l["SizeID"],
                        l["Qty"], l["InQty"], l["ReceiptStatus"], l["SourceBillNo"], l["SourceBillTypeID"], l["VendCustID"]);
            }
        }

        /// <summary>Adds stock of a material and size on a location.</summary>
        static void AddStorerStock(WriteBatch batch, string company, string stock, string storerID, string mat, string size, decimal qty)
        {
            batch.Add(@"Update Wms_Inv_MaterialStorer Set StorerQty = StorerQty + {0} Where CompanyID = {1} And StockID = {2} And StorerID = {3} And MaterialID = {4} And SizeID = {5}
If @@RowCount = 0
    Insert Into Wms_Inv_MaterialStorer (CompanyID, StockID, StorerID, MaterialID, SizeID, Sequence, StorerQty) Values ({1}, {2}, {3}, {4}, {5}, 0, {0})",
                qty, company, stock, storerID, mat, size);
        }

        /// <summary>The wave's planned merge bin of a material and size (a row without size covers every size).</summary>
        static string PlannedMergeBin(string company, string wave, string mat, string size)
        {
            return Scalar("Select Top 1 StorerID From Wms_PickTaskStyleStorerDetail Where CompanyID = @c And BillNo = @w And MaterialID = @m And (SizeID = @s Or IsNull(SizeID, '') = '') Order By SizeID Desc",
                "@c", company, "@w", wave, "@m", mat, "@s", size);
        }

        /// <summary>A system box code: the warehouse's receiving box prefix (type 2 or 4) and a serial number.</summary>
        static string NewBoxCode(string company, string stock)
        {
            string prefix = Scalar("Select Top 1 BoxPrefixCode From Wms_Bas_BoxPrefix Where CompanyID = @c And StockID = @s And AllowUsed = 1 And BoxPrefixType In (2, 4) Order By BoxPrefixCode",
                "@c", company, "@s", stock);
            if (prefix == "") prefix = "RB";
            return prefix + FacPUB.Wordbook.GetMaxCodeByCompany(company, "BoxCode:" + prefix, 1, 8);
        }

        static void DateFilter(StringBuilder where, List<object> args, string column, string from, string to)
        {
            DateTime d;
            if (DateTime.TryParse(from, out d)) { where.Append(" And " + column + " >= @f" + args.Count); args.AddRange(new object[] { "@f" + args.Count, d }); }
            if (DateTime.TryParse(to, out d)) { where.Append(" And " + column + " <= @t" + args.Count); args.AddRange(new object[] { "@t" + args.Count, d }); }
        }

        /// <summary>The values of a list as the lookups give it ('A','B' or A,B).</summary>
        static string[] ListValues(string list)
        {
            return (list ?? "").Split(',').Select(v => v.Trim().Trim('\'').Replace("''", "'")).Where(v => v != "").ToArray();
        }

        /// <summary>"(@l0, @l1, ...)" with the values added to the query's name/value pairs.</summary>
        static string InList(List<object> args, string[] values)
        {
            if (values.Length == 0) return "('')";
            var names = new List<string>();
            foreach (string v in values) { string n = "@l" + args.Count; names.Add(n); args.Add(n); args.Add(v); }
            return "(" + string.Join(", ", names) + ")";
        }

        internal static string Scalar(string sql, params object[] nameValuePairs)
        {
            DataTable t = Query(sql, nameValuePairs).Tables[0];
            return t.Rows.Count == 0 ? "" : Convert.ToString(t.Rows[0][0]);
        }

        static decimal Num(object value) { return value == null || value is DBNull ? 0 : Convert.ToDecimal(value); }

        static bool Same(object value, string text) { return string.Equals(Convert.ToString(value), text, StringComparison.OrdinalIgnoreCase); }

        #endregion
    }

    /// <summary>T-SQL statements with their values as parameters, run in one transaction.</summary>
    sealed class WriteBatch
    {
        readonly StringBuilder sql = new StringBuilder();
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>Adds a statement whose {0}, {1}, ... are the given values.</summary>
        public void Add(string statement, params object[] args)
        {
            var names = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                names[i] = "@v" + values.Count;
                values[(string)names[i]] = args[i] ?? DBNull.Value;
            }
            sql.AppendLine(string.Format(statement, names));
        }

        public void Run()
        {
            if (sql.Length > 0) SqlDatabase.ExecuteBatch("Begin Transaction" + Environment.NewLine + sql + "Commit Transaction", values);
        }
    }

    /// <summary>Receipt merge (合款) log bill: its save counts the merged quantity on the box's lines.</summary>
    public partial class WMS_MaterialStyleMeg : ServerLogic
    {
        /// <summary>
        /// Check of the merge log's save (data table 0 the new log rows: BoxID, MaterialID, SizeID,
        /// ExpStorerID, Qty, negative when taken back): counts each on the box lines merged to that bin.
        /// </summary>
        public DataSet SaveBillCheck(string[] parameters, DataSet data)
        {
            var batch = new WriteBatch();
            foreach (DataRow r in data.Tables[0].Rows)
                if (r.RowState == DataRowState.Added)
                    batch.Add(@"Update Wms_MaterialBoxDetail Set SowingQty = IsNull(SowingQty, 0) + {0}
Where CompanyID = {1} And BoxID = {2} And MaterialID = {3} And SizeID = {4} And IsNull(SowingStorerID, '') = {5}
    And Sequence = (Select Top 1 d.Sequence From Wms_MaterialBoxDetail d Where d.CompanyID = {1} And d.BoxID = {2} And d.MaterialID = {3} And d.SizeID = {4}
        And IsNull(d.SowingStorerID, '') = {5} And ({0} < 0 Or d.Qty - IsNull(d.SowingQty, 0) >= {0}) And ({0} > 0 Or IsNull(d.SowingQty, 0) >= -{0}) Order By d.Sequence)",
                        r["Qty"], r["CompanyID"], r["BoxID"], r["MaterialID"], r["SizeID"], Convert.ToString(r["ExpStorerID"]));
            batch.Run();
            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable("Table"));
            return ds;
        }
    }

    /// <summary>Received-box adjustment bill: its audit puts the adjusted quantities on the boxes and the wave.</summary>
    public partial class WMS_Oper_RecBoxAdjust : ServerLogic
    {
        /// <summary>
        /// Check of the bill's save (data: the changed rows of the master, the box lines and the locations):
        /// a saved adjustment may not take a box line below zero; the audit (BillStatus 0 to 1) adds each
        /// line's AdjustQty to its box line and to the wave's received quantities (its receipt lines, confirmed
        /// or not). No rows back when it may
        /// be saved, else the message.
        /// </summary>
        public DataSet SaveBillCheck(string[] parameters, DataSet data)
        {
            string company = parameters[0], billNo = parameters[1];
            DataRow master = data.Tables[0].Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState == DataRowState.Modified);
            bool audit = master != null && Convert.ToString(master["BillStatus", DataRowVersion.Original]) == "0" && Convert.ToString(master["BillStatus"]) == "1";
            DataTable lines = Query(@"Select a.AdjustQty, d.*, m.PersonnelID From Wms_Oper_RecBoxAdjDetail a
Inner Join Wms_MaterialBoxDetail d On d.CompanyID = a.CompanyID And d.BoxID = a.BoxID And d.Sequence = a.BoxSeq
Inner Join Wms_MaterialBoxMaster m On m.CompanyID = d.CompanyID And m.BoxID = d.BoxID Where a.CompanyID = @c And a.BillNo = @b", "@c", company, "@b", billNo).Tables[0];
            foreach (DataRow r in (data.Tables.Count > 1 ? data.Tables[1].Select("", "", DataViewRowState.Added | DataViewRowState.ModifiedCurrent) : new DataRow[0]))
            {
                string qty = Scalar("Select Qty From Wms_MaterialBoxDetail Where CompanyID = @c And BoxID = @b And Sequence = @s", "@c", company, "@b", r["BoxID"], "@s", r["BoxSeq"]);
                if (qty == "" || Convert.ToDecimal(qty) + Convert.ToDecimal(r["AdjustQty"]) < 0)
                    return Result("Box " + r["BoxCode"] + " line " + r["BoxSeq"] + ": the adjustment takes it below zero");
            }
            if (audit && lines.Rows.Count > 0)
            {
                var batch = new WriteBatch();
                string wave = lines.Rows[0]["WaveBillNo"].ToString();
                DataTable receipt = Wms_ScanPublic.ReceiptLines(company, wave);
                foreach (DataRow r in lines.Rows)
                {
                    decimal adjust = Convert.ToDecimal(r["AdjustQty"]);
                    batch.Add("Update Wms_MaterialBoxDetail Set Qty = Qty + {0} Where CompanyID = {1} And BoxID = {2} And Sequence = {3}", adjust, company, r["BoxID"], r["Sequence"]);
                    Wms_ScanPublic.CountReceived(batch, receipt, company, wave, r["SourceBillNo"].ToString(), r["SourceBillTypeID"].ToString(), r["VendCustID"].ToString(),
                        r["MaterialID"].ToString(), r["SizeID"].ToString(), adjust, r["PersonnelID"].ToString(), true);
                }
                Wms_ScanPublic.WriteReceiptLines(batch, receipt);
                batch.Run();
            }
            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable("Table"));
            return ds;
        }

        static string Scalar(string sql, params object[] nameValuePairs) { return Wms_ScanPublic.Scalar(sql, nameValuePairs); }
    }
}
