// Stand-in for the application server's Wms_ScanPublic operations (picking): picking by location
// (FrmWMS_MaterialPickTask2: its named queries WMS_MaterialPick[_Cust] and the confirmations
// WMS_MaterialPickTask[_Cust]), the virtual-pick query and its deletion (FrmWMS_SearchPickDetail[Delete], on
// the pick log Wms_PickDetailLog), picking groups (FrmWMS_SelPersGroup, FrmWMS_BatchSelPersGroup and its query
// WMS_BatchSelSourceBillNo, on Wms_PickTaskGrpPersonnel) and the staff task statistics
// (FrmWMS_PersonTaskGroup, uploaded into Wms_PersonTaskGroup).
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
        #region Picking by location

        /// <summary>
        /// Pick lines of a wave that a person works on, alias D: of the source bill @SourceBillNo/@SourceBillTypeID
        /// or of customer @VendCustID (on its sowing location @SowingStorerID) when given, and of the person
        /// @PersonnelID or nobody.
        /// </summary>
        private const string PickLinesWhere = "D.CompanyID = @CompanyID And D.BillNo = @BillNo"
            + " And (@SourceBillNo = '' Or (D.SourceBillNo = @SourceBillNo And D.SourceBillTypeID = @SourceBillTypeID))"
            + " And (@VendCustID = '' Or (D.VendCustID = @VendCustID And (@SowingStorerID = '' Or D.SowingStorerID = @SowingStorerID)))"
            + " And (@PersonnelID = '' Or IsNull(D.PersonnelID, '') In ('', @PersonnelID))";

        /// <summary>Name of a task type (column or parameter {0}).</summary>
        private const string TaskTypeNameSql = "Case {0} When '0' Then 'Receiving' When '1' Then 'Receipt detail' When '2' Then 'Picking' When '3' Then 'Sowing'"
            + " When '4' Then 'Put-away' When '5' Then 'Packing' When '6' Then 'Outbound handover' When '7' Then 'Truck loading' When '11' Then 'Count recheck'"
            + " When '13' Then 'Cross-warehouse adjustment' Else {0} End";

        /// <summary>
        /// Picking of a wave by location: parameters CompanyID, wave BillNo, name, SourceBillNo, SourceBillTypeID
        /// ("" = the whole wave), PersonnelID, "", StockID. Table 0: the locations with goods left to pick
        /// (ExpStorerID, ParentStorerCode, ExpStorerCode, IsSel, IsFin); table 1: the lines per location, material
        /// and size (Qty, PickQty, ConfirmQty 0, DifQty left to pick, Operator) with the wave's keys, which the
        /// confirmation gets back.
        /// </summary>
        public DataSet Search_WMS_MaterialPick(string[] parameters) { return PickTaskData(parameters, parameters[3], parameters[4], "", ""); }

        /// <summary>Picking of a customer's lines: as Search_WMS_MaterialPick with VendCustID and SowingStorerID in place of the source bill.</summary>
        public DataSet Search_WMS_MaterialPick_Cust(string[] parameters) { return PickTaskData(parameters, "", "", parameters[3], parameters[4]); }

        private static DataSet PickTaskData(string[] parameters, string sourceBillNo, string sourceBillTypeID, string vendCustID, string sowingStorerID)
        {
            return Query(@"
Select D.ExpStorerID, IsNull(P.StorerCode, '') As ParentStorerCode, IsNull(S.StorerCode, D.ExpStorerCode) As ExpStorerCode, '0' As IsSel, '0' As IsFin
From Wms_PickTaskPickDetail D
Left Join Wms_Bas_Storer S On S.CompanyID = D.CompanyID And S.StorerID = D.ExpStorerID
Left Join Wms_Bas_Storer P On P.CompanyID = S.CompanyID And P.StorerID = S.ParentStorerID
Where " + PickLinesWhere + @"
Group By D.ExpStorerID, P.StorerCode, S.StorerCode, D.ExpStorerCode Having Sum(IsNull(D.Qty, 0) - IsNull(D.PickQty, 0)) > 0
Order By ExpStorerCode
Select @CompanyID As CompanyID, @BillNo As BillNo, @StockID As StockID, @PersonnelID As PersonnelID, @SourceBillNo As SourceBillNo,
    @SourceBillTypeID As SourceBillTypeID, @VendCustID As VendCustID, @SowingStorerID As SowingStorerID,
    D.ExpStorerID, D.MaterialID, D.SizeID, M.MaterialCode, M.MaterialShortName, Z.SizeName, IsNull(MS.BarCode, '') As BarCode,
    Sum(IsNull(D.Qty, 0)) As Qty, Sum(IsNull(D.PickQty, 0)) As PickQty, Sum(IsNull(D.Qty, 0)) * 0 As ConfirmQty,
    Sum(IsNull(D.Qty, 0) - IsNull(D.PickQty, 0)) As DifQty, '' As Operator
From Wms_PickTaskPickDetail D
Left Join SD_Mat_Material M On M.MaterialID = D.MaterialID
Left Join SD_Mat_Size Z On Z.SizeID = D.SizeID
Left Join SD_Mat_MaterialSize MS On MS.MaterialID = D.MaterialID And MS.SizeID = D.SizeID
Where " + PickLinesWhere + @"
Group By D.ExpStorerID, D.MaterialID, D.SizeID, M.MaterialCode, M.MaterialShortName, Z.SizeName, MS.BarCode
Order By M.MaterialCode, Z.SizeName",
                "@CompanyID", parameters[0], "@BillNo", parameters[1], "@StockID", parameters[7], "@PersonnelID", parameters[5],
                "@SourceBillNo", sourceBillNo, "@SourceBillTypeID", sourceBillTypeID, "@VendCustID", vendCustID, "@SowingStorerID", sowingStorerID);
        }

        /// <summary>
        /// Confirms the picking of one location: data = lines of Search_WMS_MaterialPick with ConfirmQty &gt; 0.
        /// Each line's quantity goes onto the wave's pick lines (PickQty, in Sequence order) and the picker's
        /// task (OutQty), and off the location's stock. Nothing when done; a row MaterialCode, SizeName,
        /// StorerCode, StorerQty when the location holds too little; a message when more is confirmed than is
        /// left to pick.
        /// </summary>
        public DataSet WMS_MaterialPickTask(string[] parameters, DataSet data) { return ConfirmPick(data.Tables[0]); }

        /// <summary>Confirms the picking of one location for a customer (lines of Search_WMS_MaterialPick_Cust).</summary>
        public DataSet WMS_MaterialPickTask_Cust(string[] parameters, DataSet data) { return ConfirmPick(data.Tables[0]); }

        private static DataSet ConfirmPick(DataTable lines)
        {
            var sql = new StringBuilder("Begin Tran\n");
            var p = new Dictionary<string, object>();
            int n = 0, t = 0;
            foreach (DataRow line in lines.Rows)
            {
                decimal qty = Convert.ToDecimal(line["ConfirmQty"]);
                if (qty <= 0) continue;
                var keys = new object[] { "@CompanyID", line["CompanyID"], "@BillNo", line["BillNo"], "@PersonnelID", line["PersonnelID"], "@SourceBillNo", line["SourceBillNo"],
                    "@SourceBillTypeID", line["SourceBillTypeID"], "@VendCustID", line["VendCustID"], "@SowingStorerID", line["SowingStorerID"], "@StockID", line["StockID"],
                    "@StorerID", line["ExpStorerID"], "@MaterialID", line["MaterialID"], "@SizeID", line["SizeID"] };
                DataSet ds = Query(@"
Select D.Sequence, D.SourceBillNo, IsNull(D.Qty, 0) - IsNull(D.PickQty, 0) As OpenQty From Wms_PickTaskPickDetail D
Where " + PickLinesWhere + @" And D.ExpStorerID = @StorerID And D.MaterialID = @MaterialID And D.SizeID = @SizeID And IsNull(D.Qty, 0) > IsNull(D.PickQty, 0)
Order By D.Sequence
Select S.StorerCode, IsNull((Select Sum(I.StorerQty) From Wms_Inv_MaterialStorer I Where I.CompanyID = S.CompanyID And I.StockID = @StockID
    And I.StorerID = S.StorerID And I.MaterialID = @MaterialID And I.SizeID = @SizeID), 0) As StorerQty
From Wms_Bas_Storer S Where S.CompanyID = @CompanyID And S.StorerID = @StorerID", keys);
                decimal open = ds.Tables[0].Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["OpenQty"]));
                DataRow storer = ds.Tables[1].Rows[0];
                if (qty > open)
                    return Result(string.Format("{0} {1}: {2:0.##} confirmed, only {3:0.##} left to pick on {4}.", line["MaterialCode"], line["SizeName"], qty, open, storer["StorerCode"]));
                if (Convert.ToDecimal(storer["StorerQty"]) < qty)
                {
                    DataTable shortage = new DataTable("Table");
                    foreach (string column in new[] { "MaterialCode", "SizeName", "StorerCode" }) shortage.Columns.Add(column);
                    shortage.Columns.Add("StorerQty", typeof(decimal));
                    shortage.Rows.Add(line["MaterialCode"], line["SizeName"], storer["StorerCode"], storer["StorerQty"]);
                    DataSet result = new DataSet();
                    result.Tables.Add(shortage);
                    return result;
                }
                for (int i = 0; i < keys.Length; i += 2) p[keys[i] + "_" + n] = keys[i + 1];
                p["@Qty_" + n] = qty;
                sql.AppendFormat("Update Wms_Inv_MaterialStorer Set StorerQty = StorerQty - @Qty_{0} Where CompanyID = @CompanyID_{0} And StockID = @StockID_{0} And StorerID = @StorerID_{0} And MaterialID = @MaterialID_{0} And SizeID = @SizeID_{0}\n", n);
                foreach (DataRow pick in ds.Tables[0].Rows)
                {
                    if (qty <= 0) break;
                    decimal take = Math.Min(qty, Convert.ToDecimal(pick["OpenQty"]));
                    qty -= take;
                    p["@Take_" + ++t] = take;
                    p["@Sequence_" + t] = pick["Sequence"];
                    p["@Source_" + t] = pick["SourceBillNo"];
                    sql.AppendFormat(@"Update Wms_PickTaskPickDetail Set PickQty = IsNull(PickQty, 0) + @Take_{0}, NoConfirmQty = IsNull(Qty, 0) - IsNull(PickQty, 0) - @Take_{0}
    Where CompanyID = @CompanyID_{1} And BillNo = @BillNo_{1} And Sequence = @Sequence_{0}
Update Wms_PickTaskPerson Set OutQty = IsNull(OutQty, 0) + @Take_{0} Where CompanyID = @CompanyID_{1} And BillNo = @BillNo_{1} And TaskType = '2'
    And PersonnelID = @PersonnelID_{1} And (IsNull(SourceBillNo, '') = '' Or SourceBillNo = @Source_{0})
", t, n);
                }
                n++;
            }
            SqlDatabase.ExecuteBatch(sql.Append("Commit Tran").ToString(), p);
            return new DataSet();
        }

        #endregion

        #region Virtual picking

        /// <summary>A value the screen quoted for SQL (FrmWMSPublic.SF), as it was typed.</summary>
        private static string Unquoted(string value) { return (value ?? "").Replace("''", "'"); }

        private const string PickLogFrom = @"From Wms_PickDetailLog L
Left Join Wms_Bas_Storer S On S.CompanyID = L.CompanyID And S.StorerID = L.PickStorerID
Left Join SD_Mat_Material M On M.MaterialID = L.MaterialID
Left Join SD_Mat_Size Z On Z.SizeID = L.SizeID";

        /// <summary>
        /// Virtual picks of a wave: parameters CompanyID, wave BillNo, location code ("" = every location), both
        /// quoted for SQL. One table per location, material and size: StorerCode, MaterialCode, MaterialShortName,
        /// SizeName, BarCode, PickQty (planned), ActualQty (picked).
        /// </summary>
        public DataSet SearchPickDetail(string[] parameters, DataSet data)
        {
            return Query(@"Select S.StorerCode, M.MaterialCode, M.MaterialShortName, Z.SizeName, Max(L.BarCode) As BarCode,
    Sum(IsNull(L.Qty, 0)) As PickQty, Sum(IsNull(L.PickQty, 0)) As ActualQty
" + PickLogFrom + @"
Where L.CompanyID = @CompanyID And L.WaveBillNo = @BillNo And (@StorerCode = '' Or S.StorerCode = @StorerCode)
Group By S.StorerCode, M.MaterialCode, M.MaterialShortName, Z.SizeName Order By S.StorerCode, M.MaterialCode, Z.SizeName",
                "@CompanyID", parameters[0], "@BillNo", Unquoted(parameters[1]), "@StorerCode", Unquoted(parameters[2]));
        }

        /// <summary>
        /// Virtual picks that can be deleted: parameters CompanyID, StockID, PersonnelID, wave BillNo (quoted).
        /// One table: Flag 0, PickStorerID, StorerCode, MaterialID, SizeID, MaterialCode, MaterialShortName,
        /// SizeName, BarCode, PickQty, CanDeleteQty (what was picked).
        /// </summary>
        public DataSet WMS_GetMaterialPickData4DeleteByVirtual(string[] parameters, DataSet data)
        {
            return Query(@"Select 0 As Flag, L.PickStorerID, S.StorerCode, L.MaterialID, L.SizeID, M.MaterialCode, M.MaterialShortName, Z.SizeName, Max(L.BarCode) As BarCode,
    Sum(IsNull(L.PickQty, 0)) As PickQty, Sum(IsNull(L.PickQty, 0)) As CanDeleteQty
" + PickLogFrom + @"
Where L.CompanyID = @CompanyID And L.StockID = @StockID And L.WaveBillNo = @BillNo
Group By L.PickStorerID, S.StorerCode, L.MaterialID, L.SizeID, M.MaterialCode, M.MaterialShortName, Z.SizeName
Having Sum(IsNull(L.PickQty, 0)) > 0 Order By S.StorerCode, M.MaterialCode, Z.SizeName",
                "@CompanyID", parameters[0], "@StockID", parameters[1], "@BillNo", Unquoted(parameters[3]));
        }

        /// <summary>
        /// Deletes virtual picks: parameters CompanyID, StockID, UserID, PersonnelID, wave BillNo (quoted); data =
        /// rows PickStorerID, MaterialID, SizeID, Qty. Each quantity leaves the pick log, the wave's pick lines
        /// (latest Sequence first) and the picking task of the line's person (else the session's: OutQty), and goes
        /// back onto the location's stock. Nothing when done; a row ErrorMsg when more is deleted than was picked.
        /// </summary>
        public DataSet WMS_DeleteMaterialPickDataByVirtual(string[] parameters, DataSet data)
        {
            var sql = new StringBuilder("Begin Tran\n");
            var p = TaskSql.Params("@CompanyID", parameters[0], "@StockID", parameters[1], "@PersonnelID", parameters[3], "@BillNo", Unquoted(parameters[4]));
            int n = 0, t = 0;
            foreach (DataRow row in data.Tables[0].Rows)
            {
                decimal qty = Convert.ToDecimal(row["Qty"]);
                DataSet ds = Query(@"Select IsNull(Sum(PickQty), 0) As PickQty From Wms_PickDetailLog
Where CompanyID = @CompanyID And StockID = @StockID And WaveBillNo = @BillNo And PickStorerID = @StorerID And MaterialID = @MaterialID And SizeID = @SizeID
Select Sequence, IsNull(PickQty, 0) As PickQty, SourceBillNo, IsNull(NullIf(PersonnelID, ''), @PersonnelID) As PersonnelID From Wms_PickTaskPickDetail
Where CompanyID = @CompanyID And BillNo = @BillNo And ExpStorerID = @StorerID And MaterialID = @MaterialID And SizeID = @SizeID And IsNull(PickQty, 0) > 0
Order By Sequence Desc", "@CompanyID", p["@CompanyID"], "@StockID", p["@StockID"], "@BillNo", p["@BillNo"], "@PersonnelID", p["@PersonnelID"],
                    "@StorerID", row["PickStorerID"], "@MaterialID", row["MaterialID"], "@SizeID", row["SizeID"]);
                if (qty <= 0 || qty > Convert.ToDecimal(ds.Tables[0].Rows[0][0]))
                    return Query("Select @Message As ErrorMsg", "@Message", string.Format("Only {0:0.##} of {1} {2} can be deleted.", ds.Tables[0].Rows[0][0], row["MaterialID"], row["SizeID"]));
                p["@StorerID_" + n] = row["PickStorerID"];
                p["@MaterialID_" + n] = row["MaterialID"];
                p["@SizeID_" + n] = row["SizeID"];
                p["@Qty_" + n] = qty;
                sql.AppendFormat(@"Update Wms_PickDetailLog Set PickQty = PickQty - @Qty_{0} Where CompanyID = @CompanyID And StockID = @StockID And WaveBillNo = @BillNo
    And PickStorerID = @StorerID_{0} And MaterialID = @MaterialID_{0} And SizeID = @SizeID_{0}
Update Wms_Inv_MaterialStorer Set StorerQty = StorerQty + @Qty_{0} Where CompanyID = @CompanyID And StockID = @StockID And StorerID = @StorerID_{0} And MaterialID = @MaterialID_{0} And SizeID = @SizeID_{0}
If @@RowCount = 0
    Insert Into Wms_Inv_MaterialStorer (CompanyID, StockID, StorerID, MaterialID, SizeID, Sequence, StorerQty) Values (@CompanyID, @StockID, @StorerID_{0}, @MaterialID_{0}, @SizeID_{0}, 0, @Qty_{0})
", n);
                foreach (DataRow pick in ds.Tables[1].Rows)
                {
                    if (qty <= 0) break;
                    decimal take = Math.Min(qty, Convert.ToDecimal(pick["PickQty"]));
                    qty -= take;
                    p["@Take_" + ++t] = take;
                    p["@Sequence_" + t] = pick["Sequence"];
                    p["@Source_" + t] = pick["SourceBillNo"];
                    p["@Person_" + t] = pick["PersonnelID"];
                    sql.AppendFormat(@"Update Wms_PickTaskPickDetail Set PickQty = PickQty - @Take_{0}, NoConfirmQty = IsNull(NoConfirmQty, 0) + @Take_{0} Where CompanyID = @CompanyID And BillNo = @BillNo And Sequence = @Sequence_{0}
Update Wms_PickTaskPerson Set OutQty = IsNull(OutQty, 0) - @Take_{0} Where CompanyID = @CompanyID And BillNo = @BillNo And TaskType = '2'
    And PersonnelID = @Person_{0} And (IsNull(SourceBillNo, '') = '' Or SourceBillNo = @Source_{0})
", t);
                }
                n++;
            }
            SqlDatabase.ExecuteBatch(sql.Append("Commit Tran").ToString(), p);
            return new DataSet();
        }

        #endregion

        #region Picking groups

        /// <summary>
        /// Co-workers for a person's group: parameters CompanyID, wave BillNo, StockID, SourceBillNo,
        /// SourceBillTypeID, PersonnelID (the group's person), UserID, TaskType, mode (GrpPersonSel or
        /// GrpPersonSel_Cust, whose source slots hold the customer and its sowing location). One table: every
        /// other person of the company (PersonnelID, PersonnelCode, PersonnelName, PerStockID, StockName) with
        /// Flag 1 for those in the group, and the group's keys that WMS_SavePersGroupInfo gets back.
        /// </summary>
        public DataSet WMS_GetPersGroupInfo(string[] parameters, DataSet data)
        {
            return Query(@"Select Case When Exists (Select 1 From Wms_PickTaskGrpPersonnel G Where G.CompanyID = P.CompanyID And G.BillNo = @BillNo And G.TaskType = @TaskType
        And G.GrpPersonnelID = @GrpPersonnelID And G.PersonnelID = P.PersonnelID And IsNull(G.SourceBillNo, '') = @SourceBillNo) Then 1 Else 0 End As Flag,
    P.PersonnelID, P.PersonnelCode, P.PersonnelName, P.StockID As PerStockID, IsNull(S.StockName, '') As StockName,
    P.CompanyID, @BillNo As BillNo, @TaskType As TaskType, @GrpPersonnelID As GrpPersonnelID, @SourceBillNo As SourceBillNo,
    @SourceBillTypeID As SourceBillTypeID, '0' As IsAllProc, @UserID As UserID
From Bas_Personnel P Left Join Bas_Stock S On S.CompanyID = P.CompanyID And S.StockID = P.StockID
Where P.CompanyID = @CompanyID And P.PersonnelID <> @GrpPersonnelID Order By P.PersonnelCode",
                "@CompanyID", parameters[0], "@BillNo", parameters[1], "@SourceBillNo", parameters[3], "@SourceBillTypeID", parameters[4],
                "@GrpPersonnelID", parameters[5], "@UserID", parameters[6], "@TaskType", parameters[7]);
        }

        /// <summary>
        /// Saves a person's group: data = the ticked rows of WMS_GetPersGroupInfo (IsAllProc "1" = for every task
        /// type the person has on the wave). The group becomes these co-workers. Nothing when done.
        /// </summary>
        public DataSet WMS_SavePersGroupInfo(string[] parameters, DataSet data)
        {
            DataRow first = data.Tables[0].Rows[0];
            var p = TaskSql.Params("@CompanyID", first["CompanyID"], "@BillNo", first["BillNo"], "@TaskType", first["TaskType"], "@GrpPersonnelID", first["GrpPersonnelID"],
                "@SourceBillNo", first["SourceBillNo"], "@SourceBillTypeID", first["SourceBillTypeID"], "@IsAllProc", first["IsAllProc"], "@UserID", first["UserID"]);
            var sql = new StringBuilder(@"Begin Tran
Declare @Types Table (TaskType varchar(10))
Insert Into @Types (TaskType) Select @TaskType
Insert Into @Types (TaskType) Select Distinct TaskType From Wms_PickTaskPerson
    Where CompanyID = @CompanyID And BillNo = @BillNo And PersonnelID = @GrpPersonnelID And TaskType <> @TaskType And @IsAllProc = '1'
Delete From Wms_PickTaskGrpPersonnel Where CompanyID = @CompanyID And BillNo = @BillNo And GrpPersonnelID = @GrpPersonnelID
    And IsNull(SourceBillNo, '') = @SourceBillNo And TaskType In (Select TaskType From @Types)
");
            for (int i = 0; i < data.Tables[0].Rows.Count; i++)
            {
                p["@PersonnelID" + i] = data.Tables[0].Rows[i]["PersonnelID"];
                sql.AppendFormat(@"Insert Into Wms_PickTaskGrpPersonnel (CompanyID, BillNo, TaskType, GrpPersonnelID, PersonnelID, SourceBillNo, SourceBillTypeID, IsAllProc, Operator, ModifyDTM)
    Select @CompanyID, @BillNo, TaskType, @GrpPersonnelID, @PersonnelID{0}, @SourceBillNo, @SourceBillTypeID, @IsAllProc, @UserID, GetDate() From @Types
", i);
            }
            SqlDatabase.ExecuteBatch(sql.Append("Commit Tran").ToString(), p);
            return new DataSet();
        }

        /// <summary>
        /// Groups of the waves for batch assignment: parameters CompanyID, waves (a lookup's WhereValue, "" =
        /// all), bill date from/to, task date from/to ("" = open), warehouses (WhereValue), UserID. Four tables:
        /// waves (BillNo); their task types (BillNo, TaskType, TaskTypeName); the persons with a task of a type
        /// (BillNo, TaskType, TaskTypeName, PersonnelID, PersonnelName); the groups' members (CompanyID, BillNo,
        /// TaskType, TaskTypeName, GrpPersonnelID, PersonnelID, PersonnelCode, PersonnelName, SourceBillNo).
        /// </summary>
        public DataSet WMS_GetBatchSelPersGroupInfo(string[] parameters, DataSet data)
        {
            var p = TaskSql.Params("@CompanyID", parameters[0]);
            string where = "";
            if (parameters[1] != "") where += " And A.BillNo In (" + TaskSql.InList("@Wave", parameters[1], p) + ")";
            if (parameters[6] != "") where += " And A.StockID In (" + TaskSql.InList("@Stock", parameters[6], p) + ")";
            string[] dates = { "A.BillDate >= ", "A.BillDate <= ", "A.ProjectDate >= ", "A.ProjectDate <= " };
            for (int i = 0; i < 4; i++)
            {
                DateTime date;
                if (!DateTime.TryParse(parameters[2 + i], out date)) continue;
                p["@Date" + i] = date;
                where += " And " + dates[i] + "@Date" + i;
            }
            string type = string.Format(TaskTypeNameSql, "B.TaskType");
            return SqlDatabase.ExecuteBatch(@"
Select A.BillNo Into #Waves From Wms_PickTaskMaster A Where A.CompanyID = @CompanyID" + where + @"
Select BillNo From #Waves Order By BillNo
Select Distinct B.BillNo, B.TaskType, " + type + @" As TaskTypeName From Wms_PickTaskPerson B
Where B.CompanyID = @CompanyID And B.BillNo In (Select BillNo From #Waves) Order By B.BillNo, B.TaskType
Select Distinct B.BillNo, B.TaskType, " + type + @" As TaskTypeName, B.PersonnelID, P.PersonnelName From Wms_PickTaskPerson B
Left Join Bas_Personnel P On P.CompanyID = B.CompanyID And P.PersonnelID = B.PersonnelID
Where B.CompanyID = @CompanyID And B.BillNo In (Select BillNo From #Waves) Order By B.BillNo, B.TaskType, B.PersonnelID
Select B.CompanyID, B.BillNo, B.TaskType, " + type + @" As TaskTypeName, B.GrpPersonnelID, B.PersonnelID, P.PersonnelCode, P.PersonnelName, IsNull(B.SourceBillNo, '') As SourceBillNo
From Wms_PickTaskGrpPersonnel B Left Join Bas_Personnel P On P.CompanyID = B.CompanyID And P.PersonnelID = B.PersonnelID
Where B.CompanyID = @CompanyID And B.BillNo In (Select BillNo From #Waves) Order By B.BillNo, B.TaskType, B.GrpPersonnelID, P.PersonnelCode", p);
        }

        /// <summary>
        /// Saves batch group changes: parameters CompanyID, UserID, the screen's statements filling
        /// #TempGrpPersonnel (CompanyID, BillNo, TaskType, GrpPersonnelID, PersonnelID, SourceBillNo, ModifyType
        /// Add/Mod/Del). Nothing when done, else the error in one cell.
        /// </summary>
        public DataSet WMS_SaveBatchSelPersGroupInfo(string[] parameters, DataSet data)
        {
            const string key = "G.CompanyID = T.CompanyID And G.BillNo = T.BillNo And G.TaskType = T.TaskType And G.GrpPersonnelID = T.GrpPersonnelID And G.PersonnelID = T.PersonnelID";
            try
            {
                SqlDatabase.ExecuteBatch(@"Create Table #TempGrpPersonnel (CompanyID varchar(20), BillNo varchar(40), TaskType varchar(10), GrpPersonnelID varchar(40),
    PersonnelID varchar(40), SourceBillNo varchar(400), ModifyType varchar(10))
" + parameters[2] + @"
Begin Tran
Delete G From Wms_PickTaskGrpPersonnel G Inner Join #TempGrpPersonnel T On " + key + @" Where T.ModifyType In ('Del', 'Mod')
Insert Into Wms_PickTaskGrpPersonnel (CompanyID, BillNo, TaskType, GrpPersonnelID, PersonnelID, SourceBillNo, SourceBillTypeID, IsAllProc, Operator, ModifyDTM)
Select T.CompanyID, T.BillNo, T.TaskType, T.GrpPersonnelID, T.PersonnelID, T.SourceBillNo, '', '0', @UserID, GetDate() From #TempGrpPersonnel T
Where T.ModifyType In ('Add', 'Mod') And Not Exists (Select 1 From Wms_PickTaskGrpPersonnel G Where " + key + @")
Commit Tran", TaskSql.Params("@UserID", parameters[1]));
                return new DataSet();
            }
            catch (SqlStandInException ex)
            {
                return Result(ex.Error);
            }
        }

        /// <summary>
        /// Source bills of a wave for a group member: parameters CompanyID, wave BillNo, name, the member's
        /// SourceBillNo (comma list), "", TaskType, "", "". One table: Flag (1 = in the list), SourceBillNo,
        /// VendCustName, BillTypeName.
        /// </summary>
        public DataSet Search_WMS_BatchSelSourceBillNo(string[] parameters)
        {
            return Query(@"Select Case When ',' + @List + ',' Like '%,' + C.SourceBillNo + ',%' Then 1 Else 0 End As Flag, C.SourceBillNo,
    IsNull(C.ExchangeObject, '') As VendCustName, IsNull(T.BillTypeName, C.SourceBillTypeID) As BillTypeName
From Wms_PickTaskContainBillList C Left Join Sys_BillType T On T.BillTypeID = C.SourceBillTypeID
Where C.CompanyID = @CompanyID And C.BillNo = @BillNo Order By C.SourceBillNo",
                "@CompanyID", parameters[0], "@BillNo", parameters[1], "@List", parameters[3].Replace(" ", ""));
        }

        #endregion

        #region Staff task statistics

        /// <summary>
        /// Work of the staff in a month: parameters CompanyID, UserID, year, month, StockID, PersonnelID, task
        /// types (comma list; "" = all of each). Work is what a person picked (task 2, per material, from the
        /// pick lines) and the quantities of the person's other tasks (InQty + OutQty) on the waves of the
        /// month. Table 0 for the upload (StockID, PersonnelID, TaskType, SourceBillTypeID, MaterialID, Qty);
        /// table 1 for the grid, with names (StockName, PersonnelName, TaskTypeName, BillTypeName, CardName,
        /// KindName, MaterialCode, Element, Qty).
        /// </summary>
        public DataSet WMS_PersonTaskGroup_Query(string[] parameters, DataSet data)
        {
            DateTime from = new DateTime(int.Parse(parameters[2]), int.Parse(parameters[3]), 1);
            var p = TaskSql.Params("@CompanyID", parameters[0], "@From", from, "@To", from.AddMonths(1), "@StockID", parameters[4], "@PersonnelID", parameters[5]);
            string types = parameters[6] == "" ? "" : " And W.TaskType In (" + TaskSql.InList("@Type", parameters[6], p) + ")";
            return SqlDatabase.ExecuteBatch(@"
Select A.StockID, D.PersonnelID, '2' As TaskType, D.SourceBillTypeID, D.MaterialID, IsNull(D.PickQty, 0) As Qty Into #Work
From Wms_PickTaskPickDetail D Inner Join Wms_PickTaskMaster A On A.CompanyID = D.CompanyID And A.BillNo = D.BillNo
Where D.CompanyID = @CompanyID And A.ProjectDate >= @From And A.ProjectDate < @To And IsNull(D.PickQty, 0) > 0 And IsNull(D.PersonnelID, '') <> ''
Insert Into #Work (StockID, PersonnelID, TaskType, SourceBillTypeID, MaterialID, Qty)
Select A.StockID, B.PersonnelID, B.TaskType, IsNull(B.SourceBillTypeID, ''), '', IsNull(B.InQty, 0) + IsNull(B.OutQty, 0)
From Wms_PickTaskPerson B Inner Join Wms_PickTaskMaster A On A.CompanyID = B.CompanyID And A.BillNo = B.BillNo
Where B.CompanyID = @CompanyID And A.ProjectDate >= @From And A.ProjectDate < @To And B.TaskType <> '2' And IsNull(B.InQty, 0) + IsNull(B.OutQty, 0) > 0
Select W.StockID, W.PersonnelID, W.TaskType, W.SourceBillTypeID, W.MaterialID, Sum(W.Qty) As Qty Into #Stat From #Work W
Where (@StockID = '' Or W.StockID = @StockID) And (@PersonnelID = '' Or W.PersonnelID = @PersonnelID)" + types + @"
Group By W.StockID, W.PersonnelID, W.TaskType, W.SourceBillTypeID, W.MaterialID
Select * From #Stat Order By StockID, PersonnelID, TaskType, MaterialID
Select IsNull(S.StockName, W.StockID) As StockName, IsNull(P.PersonnelName, W.PersonnelID) As PersonnelName, " + string.Format(TaskTypeNameSql, "W.TaskType") + @" As TaskTypeName,
    IsNull(T.BillTypeName, W.SourceBillTypeID) As BillTypeName, IsNull(C.CardName, '') As CardName, IsNull(K.KindName, '') As KindName,
    IsNull(M.MaterialCode, '') As MaterialCode, '' As Element, W.Qty
From #Stat W
Left Join Bas_Stock S On S.CompanyID = @CompanyID And S.StockID = W.StockID
Left Join Bas_Personnel P On P.CompanyID = @CompanyID And P.PersonnelID = W.PersonnelID
Left Join Sys_BillType T On T.BillTypeID = W.SourceBillTypeID
Left Join SD_Mat_Material M On M.MaterialID = W.MaterialID
Left Join SD_Mat_Card C On C.CardID = M.CardID
Left Join SD_Mat_Kind K On K.KindID = M.KindID
Order By StockName, PersonnelName, W.TaskType, MaterialCode", p);
        }

        /// <summary>
        /// Uploads a month's statistics: parameters CompanyID, UserID, year, month, warehouses and personnel
        /// (WhereValue lists, "" = all); data = table 0 of WMS_PersonTaskGroup_Query. The month's rows of those
        /// warehouses and persons in Wms_PersonTaskGroup are replaced. "0" when done.
        /// </summary>
        public DataSet WMS_PersonTaskGroup_Upload(string[] parameters, DataSet data)
        {
            var p = TaskSql.Params("@CompanyID", parameters[0], "@UserID", parameters[1], "@Year", int.Parse(parameters[2]), "@Month", int.Parse(parameters[3]));
            var sql = new StringBuilder("Begin Tran\nDelete From Wms_PersonTaskGroup Where CompanyID = @CompanyID And TaskYear = @Year And TaskMonth = @Month");
            if (parameters[4] != "") sql.Append(" And StockID In (" + TaskSql.InList("@Stock", parameters[4], p) + ")");
            if (parameters[5] != "") sql.Append(" And PersonnelID In (" + TaskSql.InList("@Person", parameters[5], p) + ")");
            int i = 0;
            foreach (DataRow row in data.Tables[0].Rows)
            {
                foreach (string column in new[] { "StockID", "PersonnelID", "TaskType", "SourceBillTypeID", "MaterialID", "Qty" }) p["@" + column + i] = row[column];
                sql.AppendFormat(@"
Insert Into Wms_PersonTaskGroup (CompanyID, TaskYear, TaskMonth, StockID, PersonnelID, TaskType, SourceBillTypeID, MaterialID, Qty, Operator, ModifyDTM)
Values (@CompanyID, @Year, @Month, @StockID{0}, @PersonnelID{0}, @TaskType{0}, @SourceBillTypeID{0}, @MaterialID{0}, @Qty{0}, @UserID, GetDate())", i++);
            }
            SqlDatabase.ExecuteBatch(sql.Append("\nCommit Tran").ToString(), p);
            return Result("0");
        }

        #endregion
    }
}
