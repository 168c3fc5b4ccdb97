// Stand-in for the application server's Wms_ScanPublic operations (size adjustment) and the bill logic
// WMS_InvSizeAjust: the location stock size adjustment bill of FrmWMS_StorerInvSizeAdjust
// (Wms_Inv_SizeAdjustMaster/Detail/Size; a detail line is a location and material, its size rows the
// quantities found more (+) or less (-) there). Its save is refused when a location holds less of a size
// than the bill takes (the shortfall rows go to FrmWMS_MaterialDiffCheck) and once the bill is audited.
// The audit changes each location's stock by size and parks the quantities taken on the warehouse's
// adjustment location AJ until the ERP's P&L bill (SD_Inv_ProfitLossMaster/Detail) writes them off; the
// update after that bill takes them from AJ. Every stock change is logged in Wms_Inv_StorerMoveLogMaster/
// Detail, MoveType 4 (size adjustment), old location AJ. AdjustStatus: 0 open, 1 audited, 2 P&L bill made,
// 3 location stock updated.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AppServer.LgcWMS
{
    public partial class Wms_ScanPublic
    {
        #region Location stock size adjustment

        /// <summary>
        /// Audit ("0") or update after the P&amp;L bill ("1") of a size adjustment bill: parameters CompanyID,
        /// BillNo, UserID, mode. No table when done; else a row with the message, or (update) the shortfall
        /// rows of the adjustment location (DifType ...).
        /// </summary>
        public DataSet WMS_UpdateSizeAdjustStorer(string[] parameters, DataSet data)
        {
            string company = parameters[0], billNo = parameters[1];
            bool audit = parameters[3] == "0";
            DataRow bill = Query("Select OSStockID, IsNull(AdjustStatus, 0) As AdjustStatus From Wms_Inv_SizeAdjustMaster Where CompanyID = @c And BillNo = @b",
                "@c", company, "@b", billNo).Tables[0].Rows.Cast<DataRow>().FirstOrDefault();
            if (bill == null) return Result("Bill " + billNo + " does not exist");
            if (Convert.ToInt32(bill["AdjustStatus"]) != (audit ? 0 : 2))
                return Result(audit ? "Bill " + billNo + " is audited already" : "Bill " + billNo + " has no P&L bill or its location stock is updated already");
            string stock = bill["OSStockID"].ToString();
            string aj = Scalar("Select StorerID From Wms_Bas_Storer Where CompanyID = @c And StockID = @s And StorerCode = 'AJ'", "@c", company, "@s", stock);
            if (aj == "") return Result("The warehouse has no adjustment location AJ");
            DataTable lines = Query(@"Select D.StorerID, Z.MaterialID, Z.SizeID, Z.Qty From Wms_Inv_SizeAdjustDetail D
Inner Join Wms_Inv_SizeAdjustSize Z On Z.CompanyID = D.CompanyID And Z.BillNo = D.BillNo And Z.Sequence = D.Sequence
Where D.CompanyID = @c And D.BillNo = @b And IsNull(Z.Qty, 0) <> 0 Order By D.Sequence, Z.SizeID", "@c", company, "@b", billNo).Tables[0];
            // The audit takes the losses from the locations, the update takes them from AJ.
            DataTable dif = SizeAdjustShortfalls(company, stock, lines.Rows.Cast<DataRow>().Select(r => new[] { audit ? r["StorerID"] : aj, r["MaterialID"], r["SizeID"], r["Qty"] }));
            if (dif.Rows.Count > 0)
            {
                if (!audit) return dif.DataSet;
                DataRow d = dif.Rows[0];
                return Result("Location [" + d["StorerCode"] + "] holds " + ((decimal)d["StockQty"]).ToString("0.##") + " of " + d["MaterialCode"] + " " + d["SizeName"] + ", the bill takes " + ((decimal)d["BillQty"]).ToString("0.##"));
            }
            var batch = new WriteBatch();
            foreach (DataRow r in lines.Rows)
            {
                decimal qty = Convert.ToDecimal(r["Qty"]);
                if (audit)
                {
                    MoveStock(batch, company, stock, r["StorerID"], r["MaterialID"], r["SizeID"], qty);
                    AddMoveLog(batch, company, stock, 4, billNo, aj, r["StorerID"], "", parameters[2], "串码调整", r["MaterialID"], r["SizeID"], qty);
                }
                if (qty > 0) continue;
                MoveStock(batch, company, stock, aj, r["MaterialID"], r["SizeID"], audit ? -qty : qty);
                if (!audit) AddMoveLog(batch, company, stock, 4, billNo, aj, aj, "", parameters[2], "串码调整损益", r["MaterialID"], r["SizeID"], qty);
            }
            batch.Add(audit
                ? "Update Wms_Inv_SizeAdjustMaster Set AdjustStatus = 1, BillStatus = 4, Checker = {2}, CheckDate = GetDate() Where CompanyID = {0} And BillNo = {1}"
                : "Update Wms_Inv_SizeAdjustMaster Set AdjustStatus = 3 Where CompanyID = {0} And BillNo = {1}", company, billNo, parameters[2]);
            batch.Run();
            return new DataSet();
        }

        /// <summary>
        /// Whether the ERP P&amp;L bill of a size adjustment bill exists: parameters CompanyID, BillNo, bill type,
        /// operate type ("0" before making it, "1" before the location stock update); "1" yes, "0" no.
        /// </summary>
        public DataSet WMS_CheckCreatePLBillWCF(string[] parameters, DataSet data)
        {
            return Result(Scalar("Select Top 1 BillNo From SD_Inv_ProfitLossMaster Where CompanyID = @c And SourceBillNo = @b And SourceBillTypeID = @t",
                "@c", parameters[0], "@b", parameters[1], "@t", parameters[2]) == "" ? "0" : "1");
        }

        /// <summary>
        /// Makes the ERP P&amp;L bill of a size adjustment bill: table 0 its master and detail lines (CompanyID,
        /// BillNo, Operator, StockID the ERP warehouse, ManualBillNo, BillTypeID, Sequence, ...), table 1 its
        /// size rows (Sequence, MaterialID, SizeID, Qty). No row when made, else a row with the message.
        /// </summary>
        public DataSet WMS_CreatePLBillWCF(string[] parameters, DataSet data)
        {
            DataRow head = data.Tables[0].Rows.Cast<DataRow>().FirstOrDefault();
            if (head == null) return Result("The bill has no lines");
            string company = head["CompanyID"].ToString(), plNo = "PL" + FacPUB.Wordbook.GetMaxCodeByCompany(company, "SD_Inv_ProfitLoss", 1, 8);
            var batch = new WriteBatch();
            batch.Add(@"Insert Into SD_Inv_ProfitLossMaster (CompanyID, BillNo, BillDate, BillStatus, BillTypeID, StockID, SourceBillNo, SourceBillTypeID, ManualBillNo, Operator)
Values ({0}, {1}, GetDate(), 0, 'Inv_ProfitLoss', {2}, {3}, {4}, {5}, {6})", company, plNo, head["StockID"], head["BillNo"], head["BillTypeID"], head["ManualBillNo"], head["Operator"]);
            int seq = 0;
            foreach (DataRow r in data.Tables[1].Rows)
                if (Convert.ToDecimal(r["Qty"]) != 0)
                    batch.Add("Insert Into SD_Inv_ProfitLossDetail (CompanyID, BillNo, Sequence, MaterialID, SizeID, Qty) Values ({0}, {1}, {2}, {3}, {4}, {5})",
                        company, plNo, ++seq, r["MaterialID"], r["SizeID"], r["Qty"]);
            batch.Run();
            return new DataSet();
        }

        /// <summary>Marks the P&amp;L bill of a size adjustment bill made (AdjustStatus 2): parameters CompanyID, BillNo. No row when done.</summary>
        public DataSet WMS_SizeAdjustPLStatus(string[] parameters, DataSet data)
        {
            Query("Update Wms_Inv_SizeAdjustMaster Set AdjustStatus = 2 Where CompanyID = @c And BillNo = @b And AdjustStatus In (0, 1)", "@c", parameters[0], "@b", parameters[1]);
            return new DataSet();
        }

        /// <summary>
        /// The quantities a location holds less of than is taken: takes as (StorerID, MaterialID, SizeID, Qty),
        /// the negative quantities summed per location, material and size. A table of DifType (0), StorerCode,
        /// MaterialID, MaterialCode, SizeID, SizeCode, SizeName, BillQty, StockQty, DifQty.
        /// </summary>
        internal static DataTable SizeAdjustShortfalls(string company, string stock, IEnumerable<object[]> takes)
        {
            DataTable dif = null;
            foreach (var take in takes.GroupBy(t => string.Join("\n", t.Take(3)).ToUpperInvariant()))
            {
                object[] t = take.First();
                decimal qty = -take.Sum(x => Convert.ToDecimal(x[3]));
                if (qty <= 0) continue;
                DataTable row = Query(@"Select 0 As DifType, S.StorerCode, M.MaterialID, M.MaterialCode, Z.SizeID, Z.SizeCode, Z.SizeName, Q.BillQty, Q.StockQty, Q.BillQty - Q.StockQty As DifQty
From (Select Cast(@q As numeric(24,6)) As BillQty, Cast(IsNull((Select Sum(I.StorerQty) From Wms_Inv_MaterialStorer I Where I.CompanyID = @c And I.StockID = @k And I.StorerID = @s
    And I.MaterialID = @m And I.SizeID = @z), 0) As numeric(24,6)) As StockQty) Q
Inner Join Wms_Bas_Storer S On S.CompanyID = @c And S.StorerID = @s Inner Join SD_Mat_Material M On M.MaterialID = @m Inner Join SD_Mat_Size Z On Z.SizeID = @z
Where Q.StockQty < Q.BillQty", "@q", qty, "@c", company, "@k", stock, "@s", t[0], "@m", t[1], "@z", t[2]).Tables[0];
                if (dif == null) dif = row; else dif.Merge(row);
            }
            if (dif == null) dif = new DataTable("Table");
            if (dif.DataSet == null) new DataSet().Tables.Add(dif);
            return dif;
        }

        #endregion
    }

    /// <summary>Location stock size adjustment bill (WMS_InvSizeAjust).</summary>
    public partial class WMS_InvSizeAjust : ServerLogic
    {
        /// <summary>
        /// Check of the bill's save (parameters CompanyID, BillNo, module; data the changed rows of the master,
        /// detail and size tables): refused (a row with the message) once the bill is audited, except for its
        /// own status change; refused with the shortfall rows (DifType ...) when a location holds less of a
        /// size than the saved bill would take. An empty table lets the save go on.
        /// </summary>
        public DataSet SaveBillCheck(string[] parameters, DataSet data)
        {
            string company = parameters[0], billNo = parameters[1];
            DataTable master = data.Tables[0], details = data.Tables[1], sizes = data.Tables[2];
            DataRow saved = Query("Select OSStockID, IsNull(BillStatus, 0) As BillStatus From Wms_Inv_SizeAdjustMaster Where CompanyID = @c And BillNo = @b",
                "@c", company, "@b", billNo).Tables[0].Rows.Cast<DataRow>().FirstOrDefault();
            bool linesChanged = details.Rows.Count > 0 || sizes.Rows.Count > 0;
            if (saved != null && Convert.ToInt32(saved["BillStatus"]) != 0
                && (linesChanged || master.Rows.Cast<DataRow>().Any(r => r.RowState == DataRowState.Deleted || Convert.ToString(r["BillStatus"]) == "0")))
                return Result("Bill " + billNo + " is audited: its location stock is adjusted, the bill can no longer be changed");
            DataTable empty = new DataTable("Table");
            new DataSet().Tables.Add(empty);
            if (!linesChanged) return empty.DataSet;
            DataRow head = master.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted);
            string stock = head != null ? head["OSStockID"].ToString() : saved["OSStockID"].ToString();
            // The bill's lines as they will be saved: the saved ones with the changes applied.
            DataTable lines = Apply(Query("Select Sequence, StorerID From Wms_Inv_SizeAdjustDetail Where CompanyID = @c And BillNo = @b", "@c", company, "@b", billNo).Tables[0], details, "Sequence");
            DataTable qtys = Apply(Query("Select Sequence, SizeID, MaterialID, Qty From Wms_Inv_SizeAdjustSize Where CompanyID = @c And BillNo = @b", "@c", company, "@b", billNo).Tables[0], sizes, "Sequence", "SizeID");
            var takes = from z in qtys.Rows.Cast<DataRow>()
                        join d in lines.Rows.Cast<DataRow>() on z["Sequence"].ToString() equals d["Sequence"].ToString()
                        where z["Qty"] != DBNull.Value
                        select new[] { d["StorerID"], z["MaterialID"], z["SizeID"], z["Qty"] };
            DataTable dif = Wms_ScanPublic.SizeAdjustShortfalls(company, stock, takes.ToList());
            return dif.Rows.Count > 0 ? dif.DataSet : empty.DataSet;
        }

        /// <summary>Applies changed rows to saved rows (the columns of the saved table), matching them on the keys.</summary>
        static DataTable Apply(DataTable saved, DataTable changes, params string[] keys)
        {
            foreach (DataRow c in changes.Rows)
            {
                DataRowVersion version = c.RowState == DataRowState.Added ? DataRowVersion.Current : DataRowVersion.Original;
                foreach (DataRow s in saved.Rows.Cast<DataRow>().Where(s => keys.All(k => string.Equals(s[k].ToString(), c[k, version].ToString(), StringComparison.OrdinalIgnoreCase))).ToArray())
                    saved.Rows.Remove(s);
                if (c.RowState != DataRowState.Deleted)
                    saved.Rows.Add(saved.Columns.Cast<DataColumn>().Select(col => c[col.ColumnName] == DBNull.Value ? null : c[col.ColumnName]).ToArray());
            }
            return saved;
        }
    }
}
