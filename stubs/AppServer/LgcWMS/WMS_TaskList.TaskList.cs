// Stand-in for the application server's WMS_TaskList operations (task list): the worker's task list and
// its detail, starting and finishing a person task, the ERP bills' WMS status after a start, and the
// manager's monitor of waves and staff work per stage (TaskListBusiness of FrmWMS_PersonTaskList and
// FrmWMS_MgPersGuide). A person task is a row of Wms_PickTaskPerson (Sequence = the list's RowIndex);
// TaskStatus 0 not started, 1 in progress, 2 finished. Task types: 0 receiving, 1 receipt detail,
// 2 picking, 3 sowing, 4 put-away, 5 packing, 6 outbound handover, 7 truck-load handover, 11 count
// recheck, 13 cross-warehouse adjustment.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SqlServer;

namespace AppServer.LgcWMS
{
    public partial class WMS_TaskList
    {
        /// <summary>Quantity to do and done per wave, task type and source bill, from each stage's detail table.</summary>
        private const string StageQtySql = @"
Select BillNo, '0' As TaskType, SourceBillNo, SourceBillTypeID, Sum(IsNull(Qty,0)) As Qty, Sum(IsNull(InQty,0)) As DoneQty From Wms_PickTaskReceiptDetail Where CompanyID = @CompanyID Group By BillNo, SourceBillNo, SourceBillTypeID
Union All Select BillNo, '2', SourceBillNo, SourceBillTypeID, Sum(IsNull(Qty,0)), Sum(IsNull(PickQty,0)) From Wms_PickTaskPickDetail Where CompanyID = @CompanyID Group By BillNo, SourceBillNo, SourceBillTypeID
Union All Select BillNo, '3', SourceBillNo, SourceBillTypeID, Sum(IsNull(PickQty,0)), Sum(IsNull(SowingQty,0)) From Wms_PickTaskPickDetail Where CompanyID = @CompanyID Group By BillNo, SourceBillNo, SourceBillTypeID
Union All Select BillNo, '4', '', '', Sum(IsNull(Qty,0)), Sum(IsNull(InQty,0)) From Wms_PickTaskInDetail Where CompanyID = @CompanyID Group By BillNo
Union All Select BillNo, '5', SourceBillNo, SourceBillTypeID, Sum(IsNull(Qty,0)), Sum(IsNull(OutQty,0)) From Wms_PickTaskOutDetail Where CompanyID = @CompanyID Group By BillNo, SourceBillNo, SourceBillTypeID
Union All Select BillNo, '13', SourceBillNo, SourceBillTypeID, Sum(IsNull(Qty,0)), Sum(IsNull(ConfirmQty,0)) From Wms_PickTaskCrStockDetail Where CompanyID = @CompanyID Group By BillNo, SourceBillNo, SourceBillTypeID";

        /// <summary>
        /// The worker's tasks: parameters CompanyID, PersonnelID, filter (the screen's " And …" conditions on
        /// A = Wms_PickTaskMaster and B = Wms_PickTaskPerson), StockID. Tables: 0 the tasks (one row per
        /// person task, with the wave's quantities, co-workers and contained bills; SelfFinQty what the person
        /// did, see TaskSql.PersonDoneSql); 1 the ERP bills of the
        /// listed tasks (BillNo, CompanyID, SourceBillNo, BillTypeID, TaskType, in the order
        /// TaskListBusiness adds its rows); 2 the bills each listed wave contains (BillNo, Direction,
        /// SourceBillNo, SourceBillTypeID, ManualBillNo, ExchangeObject).
        /// </summary>
        public DataSet GetTaskListTable(string[] parameters, DataSet data)
        {
            var p = TaskSql.Params("@CompanyID", parameters[0], "@PersonnelID", parameters[1], "@StockID", parameters[3]);
            const string waves = "Exists (Select 1 From Wms_PickTaskPerson X Where X.CompanyID = {0}.CompanyID And X.BillNo = {0}.BillNo And X.PersonnelID = @PersonnelID)";
            DataSet ds = SqlDatabase.ExecuteBatch(@"
Select A.BillNo, A.StockID, B.TaskType, B.TaskStatus, A.CheckType, A.ProjectDate, IsNull(B.SourceBillNo, '') As SourceBillNo,
    IsNull(B.SourceBillTypeID, '') As SourceBillTypeID, B.PersonnelID, B.Sequence As RowIndex, B.BegDate, B.EndDate,
    Case " + TaskSql.PersonDoneSql + @" As SelfFinQty
From Wms_PickTaskMaster A Inner Join Wms_PickTaskPerson B On B.CompanyID = A.CompanyID And B.BillNo = A.BillNo
Where A.CompanyID = @CompanyID And B.PersonnelID = @PersonnelID And A.StockID = @StockID " + parameters[2] + @"
Order By A.ProjectDate Desc, A.BillNo, B.Sequence
Select B.BillNo, B.TaskType, IsNull(B.SourceBillNo, '') As SourceBillNo, IsNull(P.PersonnelName, B.PersonnelID) As PersonnelName
From Wms_PickTaskPerson B Left Join Bas_Personnel P On P.CompanyID = B.CompanyID And P.PersonnelID = B.PersonnelID
Where B.CompanyID = @CompanyID And " + string.Format(waves, "B") + @" Order By B.Sequence
Select C.BillNo, C.Direction, C.SourceBillNo, C.SourceBillTypeID, C.ManualBillNo, C.ExchangeObject
From Wms_PickTaskContainBillList C Where C.CompanyID = @CompanyID And " + string.Format(waves, "C") + @" Order By C.BillNo, C.Sequence
Select Distinct D.BillNo, D.SourceBillNo, S.StorerCode From Wms_PickTaskPickDetail D
Inner Join Wms_Bas_Storer S On S.CompanyID = D.CompanyID And S.StorerID = D.SowingStorerID
Where D.CompanyID = @CompanyID And " + string.Format(waves, "D") + @"
" + StageQtySql, p);
            DataTable tasks = ds.Tables[0], persons = ds.Tables[1], bills = ds.Tables[2], sowing = ds.Tables[3], qty = ds.Tables[4];
            foreach (string column in new[] { "Sequence", "ManualBillNos", "ExchangeObject", "PersonList", "SowingStorerCode" })
                tasks.Columns.Add(column, typeof(string));
            tasks.Columns.Add("TaskQty", typeof(decimal));
            tasks.Columns.Add("FinishedQty", typeof(decimal));
            DataTable erpBills = new DataTable("Table1");
            foreach (string column in new[] { "BillNo", "CompanyID", "SourceBillNo", "BillTypeID", "TaskType" })
                erpBills.Columns.Add(column, typeof(string));
            int sequence = 0;
            foreach (DataRow task in tasks.Rows)
            {
                string billNo = task["BillNo"].ToString(), type = task["TaskType"].ToString(), source = task["SourceBillNo"].ToString();
                Func<DataRow, bool> ofTask = r => TaskSql.Same(r["BillNo"], billNo) && (source == "" || TaskSql.Same(r["SourceBillNo"], source));
                DataRow[] taskBills = bills.Rows.Cast<DataRow>().Where(ofTask).ToArray();
                DataRow[] taskQty = qty.Rows.Cast<DataRow>().Where(r => ofTask(r) && r["TaskType"].ToString() == type).ToArray();
                task["Sequence"] = (++sequence).ToString();
                task["ManualBillNos"] = TaskSql.Join(taskBills.Select(r => r["ManualBillNo"]));
                task["ExchangeObject"] = TaskSql.Join(taskBills.Select(r => r["ExchangeObject"]));
                task["PersonList"] = TaskSql.Join(persons.Rows.Cast<DataRow>().Where(r => ofTask(r) && r["TaskType"].ToString() == type).Select(r => r["PersonnelName"]));
                task["SowingStorerCode"] = TaskSql.Join(sowing.Rows.Cast<DataRow>().Where(ofTask).Select(r => r["StorerCode"]));
                task["TaskQty"] = taskQty.Sum(r => Convert.ToDecimal(r["Qty"]));
                task["FinishedQty"] = taskQty.Sum(r => Convert.ToDecimal(r["DoneQty"]));
                foreach (DataRow bill in source == "" ? taskBills : new DataRow[0])
                    erpBills.Rows.Add(billNo, parameters[0], bill["SourceBillNo"], bill["SourceBillTypeID"], type);
                if (source != "")
                    erpBills.Rows.Add(billNo, parameters[0], source, task["SourceBillTypeID"], type);
            }
            DataSet result = new DataSet();
            ds.Tables.Remove(tasks);
            ds.Tables.Remove(bills);
            result.Tables.Add(tasks);
            result.Tables.Add(erpBills);
            result.Tables.Add(bills);
            return result;
        }

        /// <summary>
        /// Detail of a person task: parameters CompanyID, BillNo, PersonnelID, TaskType, SourceBillNo. Table 0:
        /// the task's lines (Sequence, StorerOrCaseNo, MaterialCode, SizeID, TaskQty, FinishedQty, DifQty);
        /// table 1: what this person did (Sequence, StorerOrCaseNo, MaterialCode, SizeID, Qty).
        /// </summary>
        public DataSet GetTaskDeatailInfo(string[] parameters, DataSet data)
        {
            var p = TaskSql.Params("@CompanyID", parameters[0], "@BillNo", parameters[1], "@PersonnelID", parameters[2], "@SourceBillNo", parameters[4]);
            const string source = " And (@SourceBillNo = '' Or D.SourceBillNo = @SourceBillNo)";
            string lines, done;
            switch (parameters[3])
            {
                case "0":
                case "1":
                    lines = "Select '' As StorerOrCaseNo, D.MaterialID, D.SizeID, D.Qty As TaskQty, IsNull(D.InQty,0) As FinishedQty From Wms_PickTaskReceiptDetail D Where D.CompanyID = @CompanyID And D.BillNo = @BillNo";
                    done = "Select M.BoxCode As StorerOrCaseNo, D.MaterialID, D.SizeID, D.Qty From Wms_MaterialBoxDetail D Inner Join Wms_MaterialBoxMaster M On M.CompanyID = D.CompanyID And M.BoxID = D.BoxID Where D.CompanyID = @CompanyID And D.WaveBillNo = @BillNo And M.PersonnelID = @PersonnelID And D.BoxType In ('0', '1', '6', '7')";
                    break;
                case "2":
                case "3":
                    string doneQty = parameters[3] == "2" ? "PickQty" : "SowingQty";
                    lines = "Select IsNull(D.ExpStorerCode,'') As StorerOrCaseNo, D.MaterialID, D.SizeID, " + (parameters[3] == "2" ? "D.Qty" : "IsNull(D.PickQty,0)") + " As TaskQty, IsNull(D." + doneQty + ",0) As FinishedQty From Wms_PickTaskPickDetail D Where D.CompanyID = @CompanyID And D.BillNo = @BillNo" + source;
                    done = parameters[3] == "2"
                        ? "Select IsNull(S.StorerCode,'') As StorerOrCaseNo, D.MaterialID, D.SizeID, D.PickQty As Qty From Wms_PickDetailLog D Left Join Wms_Bas_Storer S On S.CompanyID = D.CompanyID And S.StorerID = D.PickStorerID Where D.CompanyID = @CompanyID And D.WaveBillNo = @BillNo And D.PersonnelID = @PersonnelID"
                        : "Select D.SowingCode As StorerOrCaseNo, D.MaterialID, D.SizeID, D.Qty From Wms_MaterialSowScanLog D Where D.CompanyID = @CompanyID And D.WaveBillNo = @BillNo And D.PersonnelID = @PersonnelID";
                    break;
                case "4":
                    lines = "Select IsNull(S.StorerCode,'') As StorerOrCaseNo, D.MaterialID, D.SizeID, D.Qty As TaskQty, IsNull(D.InQty,0) As FinishedQty From Wms_PickTaskInDetail D Left Join Wms_Bas_Storer S On S.CompanyID = D.CompanyID And S.StorerID = D.ExpStorerID1 Where D.CompanyID = @CompanyID And D.BillNo = @BillNo";
                    done = "Select D.StorerCode As StorerOrCaseNo, D.MaterialID, D.SizeID, D.Qty From Wms_PutShelfLog D Where D.CompanyID = @CompanyID And D.WaveBillNo = @BillNo And D.PersonnelID = @PersonnelID";
                    break;
                case "13":
                    lines = "Select IsNull(S.StorerCode,'') As StorerOrCaseNo, D.MaterialID, D.SizeID, D.Qty As TaskQty, IsNull(D.ConfirmQty,0) As FinishedQty From Wms_PickTaskCrStockDetail D Left Join Wms_Bas_Storer S On S.CompanyID = D.CompanyID And S.StorerID = D.OutStorerID Where D.CompanyID = @CompanyID And D.BillNo = @BillNo" + source;
                    done = null;
                    break;
                default:
                    lines = "Select '' As StorerOrCaseNo, D.MaterialID, D.SizeID, D.Qty As TaskQty, IsNull(D.OutQty,0) As FinishedQty From Wms_PickTaskOutDetail D Where D.CompanyID = @CompanyID And D.BillNo = @BillNo" + source;
                    done = null;
                    break;
            }
            done = done ?? "Select '' As StorerOrCaseNo, '' As MaterialID, '' As SizeID, 0 As Qty Where 1 = 0";
            DataSet ds = SqlDatabase.ExecuteBatch(
                "Select L.StorerOrCaseNo, IsNull(M.MaterialCode, L.MaterialID) As MaterialCode, L.SizeID, L.TaskQty, L.FinishedQty, L.TaskQty - L.FinishedQty As DifQty From (" + lines + ") L Left Join SD_Mat_Material M On M.MaterialID = L.MaterialID Order By L.StorerOrCaseNo, MaterialCode, L.SizeID\n"
                + "Select L.StorerOrCaseNo, IsNull(M.MaterialCode, L.MaterialID) As MaterialCode, L.SizeID, L.Qty From (" + done + ") L Left Join SD_Mat_Material M On M.MaterialID = L.MaterialID Order By L.StorerOrCaseNo, MaterialCode, L.SizeID", p);
            foreach (DataTable table in ds.Tables)
            {
                table.Columns.Add("Sequence", typeof(string)).SetOrdinal(0);
                for (int i = 0; i < table.Rows.Count; i++) table.Rows[i]["Sequence"] = (i + 1).ToString();
            }
            return ds;
        }

        /// <summary>
        /// Starts a person task: parameters CompanyID, BillNo, PersonnelID, RowIndex, SourceBillNo, TaskType,
        /// SourceBillTypeID. Status 1, BegDate kept from the first start, EndDate cleared; "0" when done.
        /// </summary>
        public DataSet StartTask(string[] parameters, DataSet data)
        {
            return SetTaskStatus(parameters, "TaskStatus = 1, BegDate = IsNull(BegDate, GetDate()), EndDate = Null");
        }

        /// <summary>
        /// Finishes a person task: parameters CompanyID, BillNo, PersonnelID, RowIndex. Status 2, EndDate kept
        /// from the first finish; "0" when done.
        /// </summary>
        public DataSet FinishTask(string[] parameters, DataSet data)
        {
            return SetTaskStatus(parameters, "TaskStatus = 2, BegDate = IsNull(BegDate, GetDate()), EndDate = IsNull(EndDate, GetDate())");
        }

        /// <summary>Sets one person task's status and the wave's ProjectStatus (1 once work began, 2 when every task is finished).</summary>
        private static DataSet SetTaskStatus(string[] parameters, string assignments)
        {
            DataSet ds = SqlDatabase.ExecuteBatch(@"
Update Wms_PickTaskPerson Set " + assignments + @"
Where CompanyID = @CompanyID And BillNo = @BillNo And PersonnelID = @PersonnelID And Sequence = @RowIndex
If @@RowCount = 0
    Select 'No task ' + @RowIndex + ' of ' + @PersonnelID + ' on wave ' + @BillNo As Result
Else
Begin
" + TaskSql.ProjectStatusSql + @"
    Select '0' As Result
End", TaskSql.Params("@CompanyID", parameters[0], "@BillNo", parameters[1], "@PersonnelID", parameters[2], "@RowIndex", parameters[3]));
            return ds;
        }

        /// <summary>
        /// After a start: parameters CompanyID, SystemLanguage, the Insert statements of the started task's ERP
        /// bills into #BillListTable (CompanyID, SourceBillNo, BillTypeID, TaskType). Those bills get WMS status
        /// 2 (in a wave, being worked in the warehouse; 3 = done: received, shipped or cancelled). "0" when done.
        /// </summary>
        public DataSet SyncBillWmsStatus(string[] parameters, DataSet data)
        {
            SqlDatabase.ExecuteBatch("Create Table #BillListTable (BillNo varchar(40), CompanyID varchar(20), SourceBillNo varchar(40), BillTypeID varchar(40), TaskType varchar(10))\n"
                + parameters[2] + "\n" + TaskSql.ErpWmsStatusSql(2, "BillTypeID"), TaskSql.Params("@CompanyID", parameters[0]));
            return Result("0");
        }

        /// <summary>
        /// After the sync: parameters CompanyID, BillNo, PersonnelID, the quoted list of the listed ERP bill
        /// types ('','PO',…), the list's filter. The person's started or finished tasks of the wave on those
        /// bill types (or without a source bill) are marked as reported (SyncStatus 1). "0" when done.
        /// </summary>
        public DataSet UpdatePerTaskStatus(string[] parameters, DataSet data)
        {
            var p = TaskSql.Params("@CompanyID", parameters[0], "@BillNo", parameters[1], "@PersonnelID", parameters[2]);
            SqlDatabase.ExecuteBatch("Update Wms_PickTaskPerson Set SyncStatus = 1 Where CompanyID = @CompanyID And BillNo = @BillNo And PersonnelID = @PersonnelID"
                + " And TaskStatus > 0 And IsNull(SourceBillTypeID, '') In (" + TaskSql.InList("@Type", parameters[3], p) + ")", p);
            return Result("0");
        }

        /// <summary>
        /// Purchase receipts of a wave, to be turned into an inspection bill: parameters CompanyID, BillNo.
        /// Table 0: BillNo, BillTypeID, ManualBillNo, ExchangeObject.
        /// </summary>
        public DataSet GetTaskReceiptInfo(string[] parameters, DataSet data)
        {
            return Query("Select SourceBillNo As BillNo, SourceBillTypeID As BillTypeID, ManualBillNo, ExchangeObject From Wms_PickTaskContainBillList"
                + " Where CompanyID = @CompanyID And BillNo = @BillNo And SourceBillTypeID = 'Pur_Receipt' Order By Sequence", "@CompanyID", parameters[0], "@BillNo", parameters[1]);
        }

        /// <summary>
        /// Inspection bill from a purchase receipt of a finished wave: parameters CompanyID, BillNo (wave),
        /// receipt BillNo, UserID. The ERP's quality module is not here: the receipt is marked as sent to
        /// inspection (WmsStatus 4) and the new inspection number (QC + date + serial) is given back.
        /// </summary>
        public DataSet CreatPURReceiptToMPSCheck(string[] parameters, DataSet data)
        {
            string prefix = "QC" + SqlDatabase.GetDate().ToString("yyMMdd");
            string billNo = prefix + FacPUB.Wordbook.GetMaxCodeByCompany(parameters[0], "MPSCheck:" + prefix, 1, 4);
            Query("Update SD_Pur_ReceiptMaster Set WmsStatus = 4 Where CompanyID = @CompanyID And BillNo = @BillNo", "@CompanyID", parameters[0], "@BillNo", parameters[2]);
            return Result(billNo);
        }

        /// <summary>
        /// The manager's monitor: parameters CompanyID, StockID, filter (" And …" on A = Wms_PickTaskMaster and
        /// B = Wms_PickTaskPerson), partner list ('V1','V2'), in/out warehouse list, source bill number (prefix).
        /// Table 0: one row per wave with tasks: Sequence, StockID, BillNo, ProjectTypeList, ProjectDate,
        /// TaskQty (person tasks), PersonCount, and per stage the share of finished person tasks in percent
        /// (RecRate 0, ClassifyRate 1, PickRate 2, SowingRate 3, UpShelfRate 4, RecheckRate 5, AdjustRate 13,
        /// TotalRate all).
        /// </summary>
        public DataSet GetTaskMonitorInfo(string[] parameters, DataSet data)
        {
            var p = TaskSql.Params("@CompanyID", parameters[0], "@StockID", parameters[1], "@SourceBillNo", parameters[5] + "%");
            string where = "";
            if (parameters[3] != "") where += " And Exists (Select 1 From Wms_PickTaskContainBillList C Where C.CompanyID = A.CompanyID And C.BillNo = A.BillNo And C.ObjectValue In (" + TaskSql.InList("@Vend", parameters[3], p) + "))";
            if (parameters[4] != "") where += " And Exists (Select 1 From Wms_PickTaskContainBillList C Where C.CompanyID = A.CompanyID And C.BillNo = A.BillNo And C.ObjectValue In (" + TaskSql.InList("@Stock", parameters[4], p) + "))";
            if (parameters[5] != "") where += " And Exists (Select 1 From Wms_PickTaskContainBillList C Where C.CompanyID = A.CompanyID And C.BillNo = A.BillNo And C.SourceBillNo Like @SourceBillNo)";
            Func<string, string, string> rate = (name, types) => "Case When Sum(Case When T.TaskType In (" + types + ") Then 1 Else 0 End) = 0 Then 0 Else"
                + " Sum(Case When T.TaskType In (" + types + ") And T.TaskStatus = 2 Then 100.0 Else 0 End) / Sum(Case When T.TaskType In (" + types + ") Then 1 Else 0 End) End As " + name;
            DataSet ds = SqlDatabase.ExecuteBatch(@"
Select A.StockID, A.BillNo, A.ProjectType As ProjectTypeList, A.ProjectDate, Count(1) As TaskQty, Count(Distinct T.PersonnelID) As PersonCount,
    " + rate("RecRate", "'0'") + ", " + rate("ClassifyRate", "'1'") + ", " + rate("PickRate", "'2'") + ", " + rate("SowingRate", "'3'") + @",
    " + rate("UpShelfRate", "'4'") + ", " + rate("RecheckRate", "'5'") + ", " + rate("AdjustRate", "'13'") + @",
    Sum(Case When T.TaskStatus = 2 Then 100.0 Else 0 End) / Count(1) As TotalRate
From Wms_PickTaskMaster A Inner Join Wms_PickTaskPerson T On T.CompanyID = A.CompanyID And T.BillNo = A.BillNo
Where A.CompanyID = @CompanyID And A.StockID = @StockID
    And Exists (Select 1 From Wms_PickTaskPerson B Where B.CompanyID = A.CompanyID And B.BillNo = A.BillNo " + parameters[2] + ")" + where + @"
Group By A.StockID, A.BillNo, A.ProjectType, A.ProjectDate
Order By A.ProjectDate Desc, A.BillNo", p);
            DataTable table = ds.Tables[0];
            table.Columns.Add("Sequence", typeof(string)).SetOrdinal(0);
            for (int i = 0; i < table.Rows.Count; i++) table.Rows[i]["Sequence"] = (i + 1).ToString();
            return ds;
        }

        /// <summary>
        /// Staff work on one wave per stage: parameters CompanyID, BillNo. Eight tables, in the order receipt
        /// (0), classify (1), pick (2), sowing (3), put-away (4), recheck/packing (5), count (11), adjustment
        /// (13): Sequence, PersonnelID, TaskStatus, BegDate, EndDate, FinishedQty (picked quantity for picking,
        /// else as TaskSql.PersonDoneSql), SourceBillTypeID, SourceBillNo, ExchangeObject, SowingStorerCode.
        /// </summary>
        public DataSet GetMgPersTaskListTable(string[] parameters, DataSet data)
        {
            DataSet result = new DataSet();
            foreach (string type in new[] { "0", "1", "2", "3", "4", "5", "11", "13" })
            {
                DataTable table = Query(@"
Select B.Sequence, B.PersonnelID, B.TaskStatus, B.BegDate, B.EndDate,
    Case When B.TaskType = '2' Then (Select IsNull(Sum(D.PickQty), 0) From Wms_PickTaskPickDetail D Where D.CompanyID = B.CompanyID And D.BillNo = B.BillNo
        And D.PersonnelID = B.PersonnelID And (IsNull(B.SourceBillNo, '') = '' Or D.SourceBillNo = B.SourceBillNo))
        " + TaskSql.PersonDoneSql + @" As FinishedQty,
    IsNull(B.SourceBillTypeID, '') As SourceBillTypeID, IsNull(B.SourceBillNo, '') As SourceBillNo,
    IsNull((Select Top 1 C.ExchangeObject From Wms_PickTaskContainBillList C Where C.CompanyID = B.CompanyID And C.BillNo = B.BillNo And C.SourceBillNo = B.SourceBillNo), '') As ExchangeObject,
    IsNull((Select Top 1 S.StorerCode From Wms_PickTaskPickDetail D Inner Join Wms_Bas_Storer S On S.CompanyID = D.CompanyID And S.StorerID = D.SowingStorerID
        Where D.CompanyID = B.CompanyID And D.BillNo = B.BillNo And D.SourceBillNo = B.SourceBillNo), '') As SowingStorerCode
From Wms_PickTaskPerson B Where B.CompanyID = @CompanyID And B.BillNo = @BillNo And B.TaskType = @TaskType Order By B.Sequence",
                    "@CompanyID", parameters[0], "@BillNo", parameters[1], "@TaskType", type).Tables[0];
                table.TableName = "Table" + (result.Tables.Count == 0 ? "" : result.Tables.Count.ToString());
                table.DataSet.Tables.Remove(table);
                result.Tables.Add(table);
            }
            return result;
        }
    }

    /// <summary>Small helpers of the task operations' SQL.</summary>
    internal static class TaskSql
    {
        /// <summary>Sets wave @BillNo's ProjectStatus from its person tasks: 2 all finished, 1 work began, else 0.</summary>
        public const string ProjectStatusSql = @"
Update Wms_PickTaskMaster Set ProjectStatus = Case
    When Not Exists (Select 1 From Wms_PickTaskPerson B Where B.CompanyID = @CompanyID And B.BillNo = @BillNo And B.TaskStatus <> 2) Then 2
    When Exists (Select 1 From Wms_PickTaskPerson B Where B.CompanyID = @CompanyID And B.BillNo = @BillNo And B.TaskStatus > 0) Then 1 Else 0 End
Where CompanyID = @CompanyID And BillNo = @BillNo";

        /// <summary>
        /// The WHEN branches and END of a Case giving what person task B did, from what its scans write: InQty
        /// (receiving, put-away, count), OutQty (picking, sowing), the goods the person packed (5) and those moved
        /// for its source bill (13). (The wizard keeps the recheck and adjustment task's quantity in OutQty.)
        /// </summary>
        public const string PersonDoneSql = @"When B.TaskType In ('2', '3') Then IsNull(B.OutQty, 0)
        When B.TaskType = '5' Then (Select IsNull(Sum(D.Qty), 0) From Wms_MaterialBoxDetail D Inner Join Wms_MaterialBoxMaster M On M.CompanyID = D.CompanyID And M.BoxID = D.BoxID
            Where D.CompanyID = B.CompanyID And D.WaveBillNo = B.BillNo And D.BoxType = '3' And D.SourceBillNo = B.SourceBillNo And M.PersonnelID = B.PersonnelID)
        When B.TaskType = '13' Then (Select IsNull(Sum(D.ConfirmQty), 0) From Wms_PickTaskCrStockDetail D Where D.CompanyID = B.CompanyID And D.BillNo = B.BillNo And D.SourceBillNo = B.SourceBillNo)
        Else IsNull(B.InQty, 0) End";

        /// <summary>ERP bill tables whose WMS status follows the warehouse work, by source bill type.</summary>
        private static readonly string[,] ErpBillTables =
        {
            { "Pur_Receipt", "SD_Pur_ReceiptMaster" }, { "Sal_Reject", "SD_Sal_RejectMaster" }, { "Inv_MovIn", "SD_Inv_MoveMaster" },
            { "Inv_MovOut", "SD_Inv_MoveMaster" }, { "WW_ArrNotice", "PM_WW_ArrNoticeMaster" }, { "Sal_Ship", "SD_Sal_ShipMaster" },
            { "Pur_Reject", "SD_Pur_RejectMaster" }, { "Inv_MovReq", "SD_Inv_MoveReqMaster" }, { "Inv_QtckReq", "SD_Inv_QTOutReqMaster" },
            { "WW_TransRejectNotice", "PM_WW_TransRejectNoticeMaster" }
        };

        /// <summary>
        /// Sets WmsStatus <paramref name="status"/> (where lower) on the ERP bills of company @CompanyID listed in
        /// #BillListTable, each in the master table of its bill type (column <paramref name="typeColumn"/>), and drops #BillListTable.
        /// </summary>
        public static string ErpWmsStatusSql(int status, string typeColumn)
        {
            var sql = new System.Text.StringBuilder();
            for (int i = 0; i < ErpBillTables.GetLength(0); i++)
                sql.AppendLine("Update A Set A.WmsStatus = " + status + " From " + ErpBillTables[i, 1] + " As A Inner Join #BillListTable As B On A.CompanyID = B.CompanyID And A.BillNo = B.SourceBillNo"
                    + " Where B.CompanyID = @CompanyID And B." + typeColumn + " = '" + ErpBillTables[i, 0] + "' And IsNull(A.WmsStatus, 0) < " + status);
            sql.AppendLine("Drop Table #BillListTable");
            return sql.ToString();
        }

        /// <summary>Parameters from name/value pairs ("@Name", value, …); null values become DBNull.</summary>
        public static Dictionary<string, object> Params(params object[] pairs)
        {
            var p = new Dictionary<string, object>();
            for (int i = 0; i + 1 < pairs.Length; i += 2) p[(string)pairs[i]] = pairs[i + 1] ?? DBNull.Value;
            return p;
        }

        /// <summary>
        /// The parameter list "@X0, @X1, …" for a comma list of values, plain (S01,S02) or quoted as a lookup's
        /// WhereValue gives them ('S01','S02'); the values are added to the parameters.
        /// </summary>
        public static string InList(string name, string list, Dictionary<string, object> p)
        {
            string[] values = (list ?? "").Split(',').Select(v => v.Trim()).Select(v => v.Length > 1 && v.StartsWith("'") && v.EndsWith("'") ? v.Substring(1, v.Length - 2).Replace("''", "'") : v).ToArray();
            for (int i = 0; i < values.Length; i++) p[name + i] = values[i];
            return string.Join(", ", values.Select((v, i) => name + i));
        }

        /// <summary>Text compare that ignores case, as the database does.</summary>
        public static bool Same(object a, string b)
        {
            return string.Equals(Convert.ToString(a), b, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The distinct non-empty values joined by ",".</summary>
        public static string Join(IEnumerable<object> values)
        {
            return string.Join(",", values.Select(v => Convert.ToString(v).Trim()).Where(v => v != "").Distinct(StringComparer.OrdinalIgnoreCase));
        }
    }
}
