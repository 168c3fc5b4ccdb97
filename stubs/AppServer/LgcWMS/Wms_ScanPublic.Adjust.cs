// Stand-in for the application server's Wms_ScanPublic operations (adjustments): the cross-warehouse
// adjustment scan (FrmWMS_MaterialCrStock: its lines and the move to the other warehouse's locations), its
// confirmation (FrmWMS_MaterialCrStockConfirm through WMS_BuildInvOutBill: the ERP transfer bill
// SD_Inv_MoveMaster/SD_Inv_MoveDetail per source bill), the location stock size adjustment bill
// (FrmWMS_StorerInvSizeAdjust: audit and stock update, P&L bill) and the adjustment log
// (FrmWMS_AdjustmentLog). Every location stock change of these jobs is logged in
// Wms_Inv_StorerMoveLogMaster/Detail (MoveType, Sys_State 'WMS_StorerMoveType': 4 size adjustment,
// 5 cross-warehouse adjustment). Cross-warehouse lines (Wms_PickTaskCrStockDetail) OutStatus: 0 open,
// 1 confirmed in the WMS, 2 transfer bill made.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace AppServer.LgcWMS
{
    public partial class Wms_ScanPublic
    {
        #region Cross-warehouse adjustment

        /// <summary>
        /// Lines of a source bill still to move (task 13): parameters CompanyID, wave, name, SourceBillNo,
        /// SourceBillTypeID, PersonnelID, UserID. Flag, the line's keys, OutStorerCode, MaterialCode, MaterialShortName, SizeName,
        /// Qty (left to move), InStorerID, InStorerCode and InQty (chosen by the user), PersonnelID and Operator (the mover, for the log).
        /// </summary>
        public DataSet Search_WMS_MaterialCrStock(string[] parameters)
        {
            return Query(@"Select Cast(0 As int) As Flag, D.CompanyID, D.BillNo, D.Sequence, D.SourceBillNo, D.SourceBillTypeID, D.OutStockID, D.OutStorerID, IsNull(S.StorerCode, '') As OutStorerCode,
    D.InStockID, D.MaterialID, M.MaterialCode, M.MaterialShortName, D.SizeID, Z.SizeName, Z.SizeCode, IsNull(D.Qty, 0) - IsNull(D.ConfirmQty, 0) As Qty,
    '' As InStorerID, '' As InStorerCode, Cast(0 As numeric(24,6)) As InQty, @PersonnelID As PersonnelID, @UserID As Operator
From Wms_PickTaskCrStockDetail D
Left Join Wms_Bas_Storer S On S.CompanyID = D.CompanyID And S.StorerID = D.OutStorerID
Left Join SD_Mat_Material M On M.MaterialID = D.MaterialID Left Join SD_Mat_Size Z On Z.SizeID = D.SizeID
Where D.CompanyID = @CompanyID And D.BillNo = @BillNo And D.SourceBillNo = @SourceBillNo And D.SourceBillTypeID = @SourceBillTypeID
    And IsNull(D.OutStatus, '0') = '0' And IsNull(D.Qty, 0) > IsNull(D.ConfirmQty, 0)
Order By OutStorerCode, M.MaterialCode, Z.SizeCode", "@CompanyID", parameters[0], "@BillNo", parameters[1], "@SourceBillNo", parameters[3], "@SourceBillTypeID", parameters[4],
                "@PersonnelID", parameters[5], "@UserID", parameters[6]);
        }

        /// <summary>
        /// Moves the chosen quantities (table 0: lines of Search_WMS_MaterialCrStock with InQty and InStorerID)
        /// from their locations in the out warehouse to the chosen locations of the in warehouse. No table when
        /// done, else a row with the message (nothing is kept).
        /// </summary>
        public DataSet WMS_MaterialCrStock(string[] parameters, DataSet data)
        {
            var batch = new WriteBatch();
            foreach (DataRow r in data.Tables[0].Rows)
            {
                decimal qty = Convert.ToDecimal(r["InQty"]);
                DataRow line = Query(@"Select IsNull(D.Qty, 0) - IsNull(D.ConfirmQty, 0) As OpenQty,
    (Select IsNull(Sum(I.StorerQty), 0) From Wms_Inv_MaterialStorer I Where I.CompanyID = D.CompanyID And I.StockID = D.OutStockID And I.StorerID = D.OutStorerID And I.MaterialID = D.MaterialID And I.SizeID = D.SizeID) As Stock
From Wms_PickTaskCrStockDetail D Where D.CompanyID = @CompanyID And D.BillNo = @BillNo And D.Sequence = @Sequence And IsNull(D.OutStatus, '0') = '0'",
                    "@CompanyID", r["CompanyID"], "@BillNo", r["BillNo"], "@Sequence", r["Sequence"]).Tables[0].Rows.Cast<DataRow>().FirstOrDefault();
                if (line == null || qty > Convert.ToDecimal(line["OpenQty"]))
                    return Result(r["MaterialCode"] + " " + r["SizeName"] + ": more than is left to move.");
                if (qty > Convert.ToDecimal(line["Stock"]))
                    return Result(r["MaterialCode"] + " " + r["SizeName"] + ": location " + r["OutStorerCode"] + " holds less than " + qty.ToString("0.##") + ".");
                MoveStock(batch, r["CompanyID"], r["OutStockID"], r["OutStorerID"], r["MaterialID"], r["SizeID"], -qty);
                MoveStock(batch, r["CompanyID"], r["InStockID"], r["InStorerID"], r["MaterialID"], r["SizeID"], qty);
                batch.Add("Update Wms_PickTaskCrStockDetail Set ConfirmQty = IsNull(ConfirmQty, 0) + {3}, InStorerID = {4} Where CompanyID = {0} And BillNo = {1} And Sequence = {2}",
                    r["CompanyID"], r["BillNo"], r["Sequence"], qty, r["InStorerID"]);
                AddMoveLog(batch, r["CompanyID"], r["InStockID"], 5, r["BillNo"], r["OutStorerID"], r["InStorerID"], r["PersonnelID"], r["Operator"], r["SourceBillNo"].ToString(), r["MaterialID"], r["SizeID"], qty);
            }
            batch.Run();
            return new DataSet();
        }

        /// <summary>Adds qty (may be negative) to a location's stock of a material size.</summary>
        static void MoveStock(WriteBatch batch, object company, object stock, object storer, object material, object size, decimal qty)
        {
            batch.Add(@"Update Wms_Inv_MaterialStorer Set StorerQty = StorerQty + {5} Where CompanyID = {0} And StockID = {1} And StorerID = {2} And MaterialID = {3} And SizeID = {4}
If @@RowCount = 0 Insert Into Wms_Inv_MaterialStorer (CompanyID, StockID, StorerID, MaterialID, SizeID, Sequence, StorerQty) Values ({0}, {1}, {2}, {3}, {4}, 0, {5})",
                company, stock, storer, material, size, qty);
        }

        /// <summary>Logs a location stock change (Wms_Inv_StorerMoveLogMaster/Detail) of one material size.</summary>
        static void AddMoveLog(WriteBatch batch, object company, object stock, int moveType, object wave, object oldStorer, object newStorer, object personnel, object user, string remark, object material, object size, decimal qty)
        {
            int id = int.Parse(FacPUB.Wordbook.GetMaxCodeByCompany("", "Wms_Inv_StorerMoveLogMaster", 1, 1));
            batch.Add(@"Insert Into Wms_Inv_StorerMoveLogMaster (MoveLogID, CompanyID, StockID, MoveType, WaveBillNo, OldStorerID, NewStorerID, PersonnelID, UserID, Remark, ModifyDTM)
Values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, GetDate())
Insert Into Wms_Inv_StorerMoveLogDetail (MoveLogID, DetailID, MaterialID, SizeID, Qty) Values ({0}, 1, {10}, {11}, {12})",
                id, company, stock, moveType, wave, oldStorer, newStorer, personnel, user, remark, material, size, qty);
        }

        /// <summary>
        /// Cross-warehouse tasks to confirm: parameters CompanyID, waves, bill date from, to, task date from, to,
        /// out warehouses, states (lists as the lookups give them). Table 0 per wave and source bill (Flag,
        /// CompanyID, BillNo, BillDate, OutStatus, OutStatusName, SourceBillNo, SourceBillTypeID, BillTypeName,
        /// OutStockName, InStockName, Qty, OutQty moved, OutOperator); table 1 its lines.
        /// </summary>
        public DataSet WMS_GetPickTaskCrStockData(string[] parameters, DataSet data)
        {
            var args = new List<object> { "@c", parameters[0] };
            var where = new StringBuilder("D.CompanyID = @c");
            if (parameters[1] != "") where.Append(" And D.BillNo In ").Append(InList(args, ListValues(parameters[1])));
            DateFilter(where, args, "T.BillDate", parameters[2], parameters[3]);
            DateFilter(where, args, "T.ProjectDate", parameters[4], parameters[5]);
            if (parameters[6] != "") where.Append(" And D.OutStockID In ").Append(InList(args, ListValues(parameters[6])));
            string status = parameters[7] == "" ? "" : " Where X.OutStatus In " + InList(args, ListValues(parameters[7]));
            string from = " From Wms_PickTaskCrStockDetail D Inner Join Wms_PickTaskMaster T On T.CompanyID = D.CompanyID And T.BillNo = D.BillNo Where " + where;
            DataSet ds = Query(@"Select X.*, IsNull(St.CNStateName, X.OutStatus) As OutStatusName, IsNull(B.BillTypeName, X.SourceBillTypeID) As BillTypeName,
    O.StockName As OutStockName, I.StockName As InStockName, '' As OutOperator
From (Select Cast(0 As int) As Flag, D.CompanyID, D.BillNo, T.BillDate, Min(IsNull(D.OutStatus, '0')) As OutStatus, D.SourceBillNo, D.SourceBillTypeID,
        Max(D.OutStockID) As OutStockID, Max(D.InStockID) As InStockID, Sum(IsNull(D.Qty, 0)) As Qty, Sum(IsNull(D.ConfirmQty, 0)) As OutQty" + from + @"
    Group By D.CompanyID, D.BillNo, T.BillDate, D.SourceBillNo, D.SourceBillTypeID) X
Left Join Sys_State St On St.StateFixFlag = 'WMS_CrStockStatus' And St.StateType = X.OutStatus
Left Join Sys_BillType B On B.BillTypeID = X.SourceBillTypeID
Left Join Bas_Stock O On O.CompanyID = X.CompanyID And O.StockID = X.OutStockID
Left Join Bas_Stock I On I.CompanyID = X.CompanyID And I.StockID = X.InStockID" + status + @"
Order By X.BillNo, X.SourceBillNo
Select D.BillNo, D.SourceBillNo, D.SourceBillTypeID, D.MaterialID, M.MaterialCode, Z.SizeName, IsNull(D.Qty, 0) As Qty, IsNull(D.ConfirmQty, 0) As OutQty" + from.Replace(" Where ", @"
Left Join SD_Mat_Material M On M.MaterialID = D.MaterialID Left Join SD_Mat_Size Z On Z.SizeID = D.SizeID Where ") + " Order By D.BillNo, D.Sequence", args.ToArray());
            ds.Tables[0].TableName = "Master";
            ds.Tables[1].TableName = "Detail";
            return ds;
        }

        /// <summary>
        /// Confirms the moves in the WMS (table 0: CompanyID, BillNo, SourceBillNo, SourceBillTypeID, OutOperator
        /// of the open lines): their lines turn 1. Nothing when done.
        /// </summary>
        public DataSet WMS_MaterialCrStockConfirm(string[] parameters, DataSet data)
        {
            var batch = new WriteBatch();
            foreach (DataRow r in data.Tables[0].Rows)
                batch.Add("Update Wms_PickTaskCrStockDetail Set OutStatus = '1' Where CompanyID = {0} And BillNo = {1} And SourceBillNo = {2} And SourceBillTypeID = {3} And IsNull(OutStatus, '0') = '0'",
                    r["CompanyID"], r["BillNo"], r["SourceBillNo"], r["SourceBillTypeID"]);
            batch.Run();
            return new DataSet();
        }

        /// <summary>
        /// Makes the ERP transfer bills (table 0: source bills confirmed in the WMS; table 1: moved quantities
        /// per material size): one SD_Inv_MoveMaster bill from the out to the in warehouse per source bill, with
        /// its SD_Inv_MoveDetail lines. Nothing when done.
        /// </summary>
        public DataSet WMS_MaterialCrStockConfirmWCF(string[] parameters, DataSet data)
        {
            var batch = new WriteBatch();
            foreach (DataRow r in data.Tables[0].Rows)
            {
                DataRow stocks = Query("Select Max(OutStockID) As OutStockID, Max(InStockID) As InStockID From Wms_PickTaskCrStockDetail Where CompanyID = @c And BillNo = @b And SourceBillNo = @s",
                    "@c", r["CompanyID"], "@b", r["BillNo"], "@s", r["SourceBillNo"]).Tables[0].Rows[0];
                string billNo = "MV" + FacPUB.Wordbook.GetMaxCodeByCompany(r["CompanyID"].ToString(), "SD_Inv_Move", 1, 8);
                batch.Add(@"Insert Into SD_Inv_MoveMaster (CompanyID, BillNo, BillTypeID, BillDate, BillStatus, WmsStatus, OutStockID, InStockID, WaveBillNo, SourceBillNo, SourceBillTypeID, Operator)
Values ({0}, {1}, 'Inv_MovOut', GetDate(), 1, 2, {2}, {3}, {4}, {5}, {6}, {7})", r["CompanyID"], billNo, stocks["OutStockID"], stocks["InStockID"], r["BillNo"], r["SourceBillNo"], r["SourceBillTypeID"], r["OutOperator"]);
                foreach (DataRow d in data.Tables[1].Select("BillNo = '" + r["BillNo"].ToString().Replace("'", "''") + "' And SourceBillNo = '" + r["SourceBillNo"].ToString().Replace("'", "''") + "'"))
                    batch.Add("Insert Into SD_Inv_MoveDetail (CompanyID, BillNo, Sequence, MaterialID, SizeID, Qty) Values ({0}, {1}, {2}, {3}, {4}, {5})",
                        r["CompanyID"], billNo, d["Sequence"], d["MaterialID"], d["SizeID"], d["Qty"]);
            }
            batch.Run();
            return new DataSet();
        }

        /// <summary>Marks the source bills' lines (table 0) as done (2) and their move requests as handled by the WMS (WmsStatus 3). Nothing when done.</summary>
        public DataSet WMS_MaterialCrStockConfirmStatus(string[] parameters, DataSet data)
        {
            var batch = new WriteBatch();
            foreach (DataRow r in data.Tables[0].Rows)
            {
                batch.Add("Update Wms_PickTaskCrStockDetail Set OutStatus = '2' Where CompanyID = {0} And BillNo = {1} And SourceBillNo = {2} And SourceBillTypeID = {3} And OutStatus = '1'",
                    r["CompanyID"], r["BillNo"], r["SourceBillNo"], r["SourceBillTypeID"]);
                batch.Add("Update SD_Inv_MoveReqMaster Set WmsStatus = 3 Where CompanyID = {0} And BillNo = {1}", r["CompanyID"], r["SourceBillNo"]);
            }
            batch.Run();
            return new DataSet();
        }

        #endregion

        #region Adjustment log

        /// <summary>
        /// The adjustment log: parameters move types (quoted list), date from, to, old location code, new location
        /// code, PersonnelID, material code, size name (parts), CompanyID, StockID ("" = all). One table.
        /// </summary>
        public DataSet SearchWmsAdjustLog(string[] parameters, DataSet data)
        {
            var args = new List<object> { "@c", parameters[8] };
            var where = new StringBuilder("L.CompanyID = @c");
            if (parameters[0] != "") where.Append(" And Cast(L.MoveType As varchar(10)) In ").Append(InList(args, ListValues(parameters[0])));
            DateFilter(where, args, "L.ModifyDTM", parameters[1], parameters[2]);
            string[] likes = { "OS.StorerCode", "NS.StorerCode", "", "M.MaterialCode", "Z.SizeName" };
            for (int i = 3; i <= 7; i++)
                if (parameters[i] != "" && i != 5) { where.Append(" And " + likes[i - 3] + " Like @k" + i); args.AddRange(new object[] { "@k" + i, "%" + parameters[i].Trim() + "%" }); }
            if (parameters[5] != "") { where.Append(" And L.PersonnelID = @p"); args.AddRange(new object[] { "@p", parameters[5] }); }
            if (parameters[9] != "") { where.Append(" And L.StockID = @s"); args.AddRange(new object[] { "@s", parameters[9] }); }
            return Query(@"Select K.StockName, IsNull(OS.StorerCode, '') As oldStorerCode, IsNull(NS.StorerCode, '') As StorerCode, IsNull(St.CNStateName, Cast(L.MoveType As varchar(10))) As CNStateName,
    M.MaterialCode, Z.SizeName, D.Qty, D.Qty As PutQty, L.UserID As UserCode, IsNull(U.UserName, '') As UserName, IsNull(P.PersonnelCode, '') As PersonnelCode,
    IsNull(P.PersonnelName, '') As PersonnelName, L.ModifyDTM
From Wms_Inv_StorerMoveLogMaster L
Inner Join Wms_Inv_StorerMoveLogDetail D On D.MoveLogID = L.MoveLogID
Left Join Bas_Stock K On K.CompanyID = L.CompanyID And K.StockID = L.StockID
Left Join Wms_Bas_Storer OS On OS.CompanyID = L.CompanyID And OS.StorerID = L.OldStorerID
Left Join Wms_Bas_Storer NS On NS.CompanyID = L.CompanyID And NS.StorerID = L.NewStorerID
Left Join Sys_State St On St.StateFixFlag = 'WMS_StorerMoveType' And St.StateType = Cast(L.MoveType As varchar(10))
Left Join SD_Mat_Material M On M.MaterialID = D.MaterialID Left Join SD_Mat_Size Z On Z.SizeID = D.SizeID
Left Join Sys_User U On U.UserID = L.UserID
Left Join Bas_Personnel P On P.CompanyID = L.CompanyID And P.PersonnelID = L.PersonnelID
Where " + where + " Order By L.ModifyDTM, L.MoveLogID", args.ToArray());
        }

        #endregion
    }
}
