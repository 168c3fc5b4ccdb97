// Stand-in for the application server's put-away operations (put-away): the check of the put-away log
// bill (Wms_PutShelfLog, saved by FrmWMS_MaterialPutShelf and FrmWMS_MaterialPutShelfBox), which puts the
// goods onto the location, and Wms_ScanPublic GetWaveBillNoByBoxCode. Put-away counts on the wave's
// inbound line (Wms_PickTaskInDetail.InQty), on the box line put away by box (Wms_MaterialBoxDetail
// .SowingQty of BoxType '0'), on the person's put-away task (Wms_PickTaskPerson.InQty, task type 4) and
// adds the goods to the location's stock (Wms_Inv_MaterialStorer); a negative quantity takes them back.
using System;
using System.Data;
using SqlServer;

namespace AppServer.LgcWMS
{
    public partial class Wms_ScanPublic
    {
        /// <summary>
        /// The wave a received box belongs to: parameters CompanyID, StockID, box code; one cell, "" when
        /// the box is on no wave of the warehouse.
        /// </summary>
        public DataSet GetWaveBillNoByBoxCode(string[] parameters, DataSet data)
        {
            DataTable t = Query(@"Select Top 1 d.WaveBillNo From Wms_MaterialBoxMaster m
Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID
Where m.CompanyID = @c And m.StockID = @s And m.BoxCode = @b And IsNull(d.WaveBillNo, '') <> ''",
                "@c", parameters[0], "@s", parameters[1], "@b", parameters[2]).Tables[0];
            return Result(t.Rows.Count == 0 ? "" : t.Rows[0][0].ToString());
        }
    }

    /// <summary>Put-away log bill (上架): its save puts the goods onto the location.</summary>
    public partial class Wms_PutShelfLog : ServerLogic
    {
        /// <summary>
        /// Check of the put-away log's save (data table 0 the new log rows: WaveBillNo, WaveSequence, BoxID,
        /// BoxSequence, MaterialID, SizeID, Qty, StockID, StorerID, PersonnelID). Refuses a location that is
        /// not a usable put-away location of the warehouse and a quantity beyond what is left to put away
        /// (or, taken back, beyond what was put away); a one-column table with the message. Otherwise does
        /// the put-away and gives back an empty table.
        /// </summary>
        public DataSet SaveBillCheck(string[] parameters, DataSet data)
        {
            var batch = new WriteBatch();
            foreach (DataRow r in data.Tables[0].Rows)
            {
                if (r.RowState != DataRowState.Added) continue;
                string refusal = PutAway.Add(batch, r["CompanyID"].ToString(), r["StockID"].ToString(), r["WaveBillNo"].ToString(), r["WaveSequence"].ToString(),
                    Convert.ToString(r["BoxID"]), Convert.ToString(r["BoxSequence"]), r["MaterialID"].ToString(), r["SizeID"].ToString(),
                    Convert.ToString(r["StorerID"]), r["PersonnelID"].ToString(), Convert.ToDecimal(r["Qty"]));
                if (refusal != null) return Result(refusal);
            }
            batch.Run();
            DataSet ds = new DataSet();
            ds.Tables.Add(new DataTable("Table"));
            return ds;
        }
    }

    /// <summary>Put-away of goods of a wave onto a location (the log bill's check and the sow/put-away scan).</summary>
    internal static class PutAway
    {
        /// <summary>
        /// Adds the statements putting <paramref name="qty"/> of a material and size away onto the location
        /// (taking it back when negative): on the wave's inbound line (<paramref name="sequence"/>, or the
        /// first line of the material and size with room when ""), on the box line when given, the person's
        /// task and the location's stock. The refusal message when it cannot be done, else null.
        /// </summary>
        public static string Add(WriteBatch batch, string company, string stock, string wave, string sequence, string boxID, string boxSequence,
            string mat, string size, string storerID, string personnelID, decimal qty)
        {
            DataTable storer = Q("Select StorerCode, StorerKind, AllowUsed, IsFrozen From Wms_Bas_Storer Where CompanyID = @c And StockID = @s And StorerID = @id",
                "@c", company, "@s", stock, "@id", storerID);
            if (storer.Rows.Count == 0) return "Location [" + storerID + "] does not exist in this warehouse.";
            DataRow st = storer.Rows[0];
            if (st["StorerKind"].ToString() != "2" || !Flag(st["AllowUsed"]) || Flag(st["IsFrozen"]))
                return "Location [" + st["StorerCode"] + "] cannot take put-away goods.";
            DataTable line = Q(@"Select Top 1 Sequence, IsNull(Qty, 0) - IsNull(InQty, 0) As LeftQty, IsNull(InQty, 0) As InQty From Wms_PickTaskInDetail
Where CompanyID = @c And BillNo = @w And MaterialID = @m And SizeID = @z And (Sequence = @q Or (@q = '' And (@n < 0 Or IsNull(Qty, 0) - IsNull(InQty, 0) >= @n)))
Order By Sequence", "@c", company, "@w", wave, "@m", mat, "@z", size, "@q", sequence, "@n", qty);
            if (line.Rows.Count == 0) return "The goods are not on wave " + wave + ".";
            decimal left = Convert.ToDecimal(line.Rows[0]["LeftQty"]), done = Convert.ToDecimal(line.Rows[0]["InQty"]);
            if (qty > left) return "Only " + left.ToString("0") + " left to put away; " + qty.ToString("0") + " refused.";
            if (-qty > done) return "Only " + done.ToString("0") + " put away; " + (-qty).ToString("0") + " cannot be taken back.";
            if (!string.IsNullOrEmpty(boxID))
            {
                DataTable box = Q("Select IsNull(Qty, 0) - IsNull(SowingQty, 0) As LeftQty, IsNull(SowingQty, 0) As DoneQty From Wms_MaterialBoxDetail Where CompanyID = @c And BoxID = @b And Sequence = @q",
                    "@c", company, "@b", boxID, "@q", boxSequence);
                if (box.Rows.Count == 0) return "The box line is not on wave " + wave + ".";
                if (qty > Convert.ToDecimal(box.Rows[0]["LeftQty"]) || -qty > Convert.ToDecimal(box.Rows[0]["DoneQty"]))
                    return "Only " + Convert.ToDecimal(box.Rows[0]["LeftQty"]).ToString("0") + " of the box left to put away; " + qty.ToString("0") + " refused.";
                batch.Add("Update Wms_MaterialBoxDetail Set SowingQty = IsNull(SowingQty, 0) + {0} Where CompanyID = {1} And BoxID = {2} And Sequence = {3}", qty, company, boxID, boxSequence);
            }
            if (qty < 0 && Convert.ToDecimal(Q("Select IsNull(Sum(StorerQty), 0) From Wms_Inv_MaterialStorer Where CompanyID = @c And StockID = @s And StorerID = @id And MaterialID = @m And SizeID = @z",
                "@c", company, "@s", stock, "@id", storerID, "@m", mat, "@z", size).Rows[0][0]) < -qty)
                return "Location [" + st["StorerCode"] + "] does not hold " + (-qty).ToString("0") + " of the goods.";
            batch.Add("Update Wms_PickTaskInDetail Set InQty = IsNull(InQty, 0) + {0} Where CompanyID = {1} And BillNo = {2} And Sequence = {3}", qty, company, wave, line.Rows[0]["Sequence"]);
            batch.Add("Update Wms_PickTaskPerson Set InQty = IsNull(InQty, 0) + {0} Where CompanyID = {1} And BillNo = {2} And TaskType = '4' And PersonnelID = {3}", qty, company, wave, personnelID);
            batch.Add(@"Update Wms_Inv_MaterialStorer Set StorerQty = StorerQty + {0} Where CompanyID = {1} And StockID = {2} And StorerID = {3} And MaterialID = {4} And SizeID = {5}
If @@RowCount = 0
    Insert Into Wms_Inv_MaterialStorer (CompanyID, StockID, StorerID, MaterialID, SizeID, Sequence, StorerQty) Values ({1}, {2}, {3}, {4}, {5}, 0, {0})",
                qty, company, stock, storerID, mat, size);
            return null;
        }

        internal static DataTable Q(string tsql, params object[] nameValuePairs) { return SqlDatabase.ExecuteBatch(tsql, TaskSql.Params(nameValuePairs)).Tables[0]; }

        internal static bool Flag(object value) { return !(value is DBNull) && Convert.ToBoolean(value); }
    }
}
