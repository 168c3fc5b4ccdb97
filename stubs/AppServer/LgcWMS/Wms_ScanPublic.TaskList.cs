// Stand-in for the application server's Wms_ScanPublic operations (task list): what WMS_ScanParam and
// WMS_ProjectTask ask for every scan screen — the waves and source bills a person may work on, the
// customer-mode task checks, finishing a task, location stock checks — and WMS_GetScanTaskSearchData, the
// router of the named queries: parameters[2] names the query, answered by the method
// `public DataSet Search_<name>(string[] parameters)` of this class (each area's file adds its own). Its
// parameters: CompanyID, wave BillNo, name, then per query (usually SourceBillNo, SourceBillTypeID,
// PersonnelID, UserID, StockID). This file holds the queries of WMS_ProjectTask's start and finish checks
// and of FrmWMS_MessageGird.
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using SqlServer;

namespace AppServer.LgcWMS
{
    public partial class Wms_ScanPublic
    {
        #region Waves and source bills of a person

        /// <summary>Task type of the scan screen (module code) that asks for waves, null for screens without one.</summary>
        private static string ModuleTaskType(string module)
        {
            string code = (module ?? "").ToUpperInvariant();
            if (code.EndsWith("_P")) code = code.Substring(0, code.Length - 2);
            if (code.EndsWith("_CUST")) code = code.Substring(0, code.Length - 5);
            switch (code)
            {
                case "WMS_MATERIALSTYLEREC": case "WMS_MATERIALRECDEL": return "0";
                case "WMS_MATERIALSTYLEMEG": return "1";
                case "WMS_MATERIALPICK": return "2";
                case "WMS_MATERIALSOWSCAN": return "3";
                case "WMS_PUTSHELFLOG": return "4";
                case "WMS_MATERIALBOXUP": return "5";
                case "WMS_MATERIALOUTTRAN": return "6";
                case "WMS_LOADCARTRAN": return "7";
                case "WMS_MATERIALSTORECHECK": return "11";
                case "WMS_MATERIALCRSTOCK": return "13";
                default: return null;
            }
        }

        /// <summary>Detail table whose waves the confirmation screens (no task type) work on.</summary>
        private static string ModuleDetailTable(string module)
        {
            switch ((module ?? "").ToUpperInvariant())
            {
                case "WMS_MATERIALRECCONFIRM": case "SDINVREC_CONFIRM": return "Wms_PickTaskReceiptDetail";
                case "WMS_MATERIALOUTCONFIRM": return "Wms_PickTaskPickDetail";
                case "WMS_MATERIALCRSTOCKCONFIRM": return "Wms_PickTaskCrStockDetail";
                case "WMS_STORECHECKCONFIRM": return "Wms_PickTaskCheckDetail";
                default: return null;
            }
        }

        /// <summary>
        /// Waves a screen offers: parameters CompanyID, module code, PersonnelID ("" = anyone), StockID (one
        /// id or a quoted list; "" = every warehouse). One table with the wave master's columns. A screen
        /// of a task type gets the waves with a task of that type — the person's unfinished ones when a
        /// person is given; a confirmation screen the waves with lines of its stage; others every wave.
        /// </summary>
        public DataSet WMS_GetTaskProjectBillNo(string[] parameters, DataSet data)
        {
            string type = ModuleTaskType(parameters[1]), table = ModuleDetailTable(parameters[1]);
            var p = TaskSql.Params("@CompanyID", parameters[0], "@TaskType", type, "@PersonnelID", parameters[2]);
            string where = "";
            if (parameters[3] != "") where += " And A.StockID In (" + TaskSql.InList("@Stock", parameters[3], p) + ")";
            if (type != null)
                where += " And Exists (Select 1 From Wms_PickTaskPerson B Where B.CompanyID = A.CompanyID And B.BillNo = A.BillNo And B.TaskType = @TaskType"
                    + " And (@PersonnelID = '' Or (B.PersonnelID = @PersonnelID And B.TaskStatus <> 2)))";
            else if (table != null)
                where += " And Exists (Select 1 From " + table + " D Where D.CompanyID = A.CompanyID And D.BillNo = A.BillNo)";
            return SqlDatabase.ExecuteBatch("Select A.* From Wms_PickTaskMaster A Where A.CompanyID = @CompanyID" + where + " Order By A.ProjectDate Desc, A.BillNo Desc", p);
        }

        /// <summary>
        /// Source bills of a wave: parameters CompanyID, wave BillNo ("" = every wave of the warehouse), module
        /// code, PersonnelID ("" = anyone), sowing location id, "1" = only bills sown on that location,
        /// StockID. One table: BillNo, SourceBillNo, SourceBillTypeID, ManualBillNo, BillTypeName, VendCustID,
        /// VendCustCode, VendCustName, VendCustLinkMan, SowingStorerID, SowingStorerCode, InStockID,
        /// InStockName, IsFin and OrderNo (1 when the screen's task is finished for the bill), BoxAll (boxes),
        /// BillStatusName (empty), OrderFieldStr (the sort of the packing screen's lines).
        /// Inbound screens (types 0, 1, 4) get the inbound bills, outbound ones (2, 3, 5, 6, 7) the outbound
        /// bills; with a person, the bills of that person's tasks.
        /// </summary>
        public DataSet WMS_GetTaskProjectSourceBillNo(string[] parameters, DataSet data)
        {
            string type = ModuleTaskType(parameters[2]);
            var p = TaskSql.Params("@CompanyID", parameters[0], "@BillNo", parameters[1], "@TaskType", type ?? "", "@PersonnelID", parameters[3],
                "@SowingStorerID", parameters[4], "@StockID", parameters[6]);
            string where = "";
            if (type == "0" || type == "1" || type == "4") where += " And C.Direction = 0";
            if (type == "2" || type == "3" || type == "5" || type == "6" || type == "7") where += " And C.Direction = 1";
            if (type != null && parameters[3] != "")
                where += " And Exists (Select 1 From Wms_PickTaskPerson B Where B.CompanyID = C.CompanyID And B.BillNo = C.BillNo And B.TaskType = @TaskType"
                    + " And B.PersonnelID = @PersonnelID And (IsNull(B.SourceBillNo, '') = '' Or B.SourceBillNo = C.SourceBillNo))";
            if (parameters[5] == "1")
                where += " And Exists (Select 1 From Wms_PickTaskPickDetail D Where D.CompanyID = C.CompanyID And D.BillNo = C.BillNo And D.SourceBillNo = C.SourceBillNo And D.SowingStorerID = @SowingStorerID)";
            return SqlDatabase.ExecuteBatch(@"
Select X.*, X.IsFin As OrderNo From (
Select C.BillNo, C.SourceBillNo, C.SourceBillTypeID, IsNull(C.ManualBillNo, '') As ManualBillNo, IsNull(T.BillTypeName, C.SourceBillTypeID) As BillTypeName,
    IsNull(C.ObjectValue, '') As VendCustID, IsNull(V.VendCustCode, '') As VendCustCode, IsNull(C.ExchangeObject, V.VendCustName) As VendCustName,
    IsNull(V.LinkMan, '') As VendCustLinkMan, IsNull(W.SowingStorerID, '') As SowingStorerID, IsNull(S.StorerCode, '') As SowingStorerCode,
    IsNull(K.InStockID, '') As InStockID, IsNull(KS.StockName, '') As InStockName,
    Case When Exists (Select 1 From Wms_PickTaskPerson B Where B.CompanyID = C.CompanyID And B.BillNo = C.BillNo And B.TaskType = @TaskType
        And (@PersonnelID = '' Or B.PersonnelID = @PersonnelID) And B.SourceBillNo = C.SourceBillNo And B.TaskStatus = 2) Then 1 Else 0 End As IsFin,
    (Select Count(Distinct X.BoxID) From Wms_MaterialBoxDetail X Where X.CompanyID = C.CompanyID And X.WaveBillNo = C.BillNo And X.SourceBillNo = C.SourceBillNo) As BoxAll,
    '' As BillStatusName, 'MaterialCode, SizeID' As OrderFieldStr
From Wms_PickTaskContainBillList C
Inner Join Wms_PickTaskMaster A On A.CompanyID = C.CompanyID And A.BillNo = C.BillNo
Left Join Sys_BillType T On T.BillTypeID = C.SourceBillTypeID
Left Join Bas_InterCompany V On V.VendCustID = C.ObjectValue
Left Join (Select CompanyID, BillNo, SourceBillNo, Max(SowingStorerID) As SowingStorerID From Wms_PickTaskPickDetail Group By CompanyID, BillNo, SourceBillNo) W
    On W.CompanyID = C.CompanyID And W.BillNo = C.BillNo And W.SourceBillNo = C.SourceBillNo
Left Join Wms_Bas_Storer S On S.CompanyID = C.CompanyID And S.StorerID = W.SowingStorerID
Left Join (Select CompanyID, BillNo, SourceBillNo, Max(InStockID) As InStockID From Wms_PickTaskCrStockDetail Group By CompanyID, BillNo, SourceBillNo) K
    On K.CompanyID = C.CompanyID And K.BillNo = C.BillNo And K.SourceBillNo = C.SourceBillNo
Left Join Bas_Stock KS On KS.CompanyID = C.CompanyID And KS.StockID = K.InStockID
Where C.CompanyID = @CompanyID And (@BillNo = '' Or C.BillNo = @BillNo) And (@StockID = '' Or A.StockID = @StockID)" + where + @") X
Order By X.BillNo, X.SourceBillNo", p);
        }

        /// <summary>
        /// The person's packing work in a warehouse, by customer and sowing location: parameters CompanyID,
        /// StockID, PersonnelID, "". One table: BillNo, VendCustID, VendCustName, VendCustCode, SowingStorerCode.
        /// </summary>
        public DataSet WMS_GetTaskSourceBillNoAll(string[] parameters, DataSet data)
        {
            return Query(@"
Select Distinct A.BillNo, D.VendCustID, IsNull(V.VendCustName, '') As VendCustName, IsNull(V.VendCustCode, '') As VendCustCode, S.StorerCode As SowingStorerCode
From Wms_PickTaskMaster A
Inner Join Wms_PickTaskPerson B On B.CompanyID = A.CompanyID And B.BillNo = A.BillNo
Inner Join Wms_PickTaskPickDetail D On D.CompanyID = A.CompanyID And D.BillNo = A.BillNo And (IsNull(B.SourceBillNo, '') = '' Or D.SourceBillNo = B.SourceBillNo)
Inner Join Wms_Bas_Storer S On S.CompanyID = D.CompanyID And S.StorerID = D.SowingStorerID
Left Join Bas_InterCompany V On V.VendCustID = D.VendCustID
Where A.CompanyID = @CompanyID And A.StockID = @StockID And B.PersonnelID = @PersonnelID And B.TaskType = '5' And B.TaskStatus <> 2
Order By A.BillNo, S.StorerCode", "@CompanyID", parameters[0], "@StockID", parameters[1], "@PersonnelID", parameters[2]);
        }

        #endregion

        #region Task checks and finishing

        /// <summary>
        /// Conditions of WMS_CheckPickTask by check number, on the customer's lines of the wave (alias D:
        /// pick lines of VendCustID, on its sowing location when given) and the task type's person tasks
        /// on the customer's bills (B). Each must hold; its message tells what fails. Check 6 is check 3
        /// (at the end of picking), check 9 is check 5 (at the end of packing).
        /// </summary>
        private static readonly Dictionary<string, string[]> CustomerChecks = new Dictionary<string, string[]>
        {
            { "0", new[] { "Exists (Select 1 From Wms_PickTaskPickDetail D Where " + CustomerLines + ")", "The customer has no lines on this wave." } },
            { "1", new[] { "Exists (Select 1 From Wms_PickTaskPerson B Where " + CustomerTasks + " And B.PersonnelID = @PersonnelID)", "This task of the customer is not assigned to you." } },
            { "2", new[] { "Not Exists (Select 1 From Wms_PickTaskPerson B Where " + CustomerTasks + " And B.TaskStatus = 2)", "This task of the customer is already finished." } },
            { "3", new[] { "Not Exists (Select 1 From Wms_PickTaskPerson B Where " + CustomerTasks + " And B.PersonnelID = @PersonnelID And B.TaskStatus = 2)", "You have already finished this task of the customer." } },
            { "4", new[] { "Exists (Select 1 From Wms_PickTaskPickDetail D Where " + CustomerLines + " And IsNull(D.PickQty, 0) > 0)", "Nothing has been picked for the customer." } },
            { "5", new[] { "Not Exists (Select 1 From Wms_PickTaskPickDetail D Where " + CustomerLines + " And IsNull(D.PickQty, 0) < IsNull(D.Qty, 0))", "The customer's goods are not all picked." } },
            { "7", new[] { "Exists (Select 1 From Wms_MaterialBoxDetail X Where X.CompanyID = @CompanyID And X.WaveBillNo = @BillNo And X.VendCustID = @VendCustID And X.BoxType In ('1','2','4','5'))", "No box has been packed for the customer." } },
            { "8", new[] { "Not Exists (Select 1 From Wms_MaterialBoxDetail X Where X.CompanyID = @CompanyID And X.WaveBillNo = @BillNo And X.VendCustID = @VendCustID And X.BoxType In ('1','2','4','5') And IsNull(X.SowingQty, 0) > IsNull(X.SowBoxQty, 0))", "Sown goods of the customer are not all packed." } },
        };

        private const string CustomerLines = "D.CompanyID = @CompanyID And D.BillNo = @BillNo And D.VendCustID = @VendCustID And (@SowingStorerID = '' Or D.SowingStorerID = @SowingStorerID)";
        private const string CustomerTasks = "B.CompanyID = @CompanyID And B.BillNo = @BillNo And B.TaskType = @TaskType And (IsNull(B.SourceBillNo, '') = '' Or B.SourceBillNo In"
            + " (Select D.SourceBillNo From Wms_PickTaskPickDetail D Where " + CustomerLines + "))";

        /// <summary>
        /// A check of a customer-mode task (picking/packing by customer): parameters CompanyID, wave BillNo,
        /// module code, VendCustID, sowing location id, check number (CustomerChecks), TaskType, StockID,
        /// PersonnelID, UserID. An empty table when the check holds; else a row DataType, ErrorMsg.
        /// </summary>
        public DataSet WMS_CheckPickTask(string[] parameters, DataSet data)
        {
            string[] check; // outside picking (packing), checks 3 and 6 ask whether the task type's tasks of the customer are all done
            if ((parameters[5] == "3" || parameters[5] == "6") && parameters[2].IndexOf("Pick", StringComparison.OrdinalIgnoreCase) < 0)
                check = new[] { "Not Exists (Select 1 From Wms_PickTaskPerson B Where " + CustomerTasks + " And B.TaskStatus <> 2)", "The customer's earlier tasks (picking, sowing) are not all finished." };
            else if (!CustomerChecks.TryGetValue(parameters[5] == "6" ? "3" : parameters[5] == "9" ? "5" : parameters[5], out check)) throw new NotSupportedException("WMS_CheckPickTask: unknown check " + parameters[5]);
            return Query("If " + check[0] + " Select DataType, ErrorMsg From (Select '' As DataType, '' As ErrorMsg) X Where 1 = 0 Else Select @OperType As DataType, @Message As ErrorMsg",
                "@CompanyID", parameters[0], "@BillNo", parameters[1], "@VendCustID", parameters[3], "@SowingStorerID", parameters[4], "@OperType", parameters[5],
                "@TaskType", parameters[6], "@PersonnelID", parameters[8], "@Message", check[1]);
        }

        /// <summary>
        /// Finishes a person's tasks: parameters CompanyID, wave BillNo, SourceBillNo ("" = the whole wave),
        /// SourceBillTypeID, PersonnelID, TaskType. An empty table when done; a one-column row with the
        /// message when the person has no such task.
        /// </summary>
        // the task's source bill, or in customer mode (customer and sowing location in the source-bill slots) the customer's bills
        private const string TaskOfSource = @"(@SourceBillNo = '' Or IsNull(SourceBillNo, '') = '' Or (SourceBillNo = @SourceBillNo And SourceBillTypeID = @SourceBillTypeID)
        Or SourceBillNo In (Select D.SourceBillNo From Wms_PickTaskPickDetail D Where D.CompanyID = @CompanyID And D.BillNo = @BillNo And D.VendCustID = @SourceBillNo And (@SourceBillTypeID = '' Or D.SowingStorerID = @SourceBillTypeID)))";

        public DataSet WMS_SetFinishedTask(string[] parameters, DataSet data)
        {
            return Query(@"
Declare @Found int
Select @Found = Count(1) From Wms_PickTaskPerson Where CompanyID = @CompanyID And BillNo = @BillNo And PersonnelID = @PersonnelID And TaskType = @TaskType
    And " + TaskOfSource + @"
If @Found = 0
    Select 'No task of ' + @PersonnelID + ' on wave ' + @BillNo + ' to finish.' As Message
Else
Begin
    Update Wms_PickTaskPerson Set TaskStatus = 2, EndDate = IsNull(EndDate, GetDate())
    Where CompanyID = @CompanyID And BillNo = @BillNo And PersonnelID = @PersonnelID And TaskType = @TaskType And TaskStatus <> 2
        And " + TaskOfSource + @"
" + TaskSql.ProjectStatusSql + @"
    Select Message From (Select '' As Message) X Where 1 = 0
End", "@CompanyID", parameters[0], "@BillNo", parameters[1], "@SourceBillNo", parameters[2], "@SourceBillTypeID", parameters[3],
                "@PersonnelID", parameters[4], "@TaskType", parameters[5]);
        }

        #endregion

        #region Location stock

        /// <summary>Stock on a location: parameters CompanyID, StockID, location code. One table: MaterialID, SizeID, StorerQty.</summary>
        public DataSet GetStorerInvByStorerCode(string[] parameters, DataSet data)
        {
            return Query(@"Select I.MaterialID, I.SizeID, I.StorerQty From Wms_Inv_MaterialStorer I
Inner Join Wms_Bas_Storer S On S.CompanyID = I.CompanyID And S.StorerID = I.StorerID And S.StockID = I.StockID
Where S.CompanyID = @CompanyID And S.StockID = @StockID And S.StorerCode = @StorerCode And I.StorerQty <> 0 Order By I.MaterialID, I.SizeID",
                "@CompanyID", parameters[0], "@StockID", parameters[1], "@StorerCode", parameters[2]);
        }

        /// <summary>
        /// A location for receiving into (a movable rack): parameters CompanyID, StockID, location code. One
        /// row StorerID, ExtentCode, ParentStorerID, StorerQty (its stock); none when the code is unknown.
        /// </summary>
        public DataSet CheckRecStorerAndInv(string[] parameters, DataSet data)
        {
            return Query(@"Select S.StorerID, S.ExtentCode, IsNull(S.ParentStorerID, '') As ParentStorerID,
    (Select IsNull(Sum(I.StorerQty), 0) From Wms_Inv_MaterialStorer I Where I.CompanyID = S.CompanyID And I.StockID = S.StockID And I.StorerID = S.StorerID) As StorerQty
From Wms_Bas_Storer S Where S.CompanyID = @CompanyID And S.StockID = @StockID And S.StorerCode = @StorerCode",
                "@CompanyID", parameters[0], "@StockID", parameters[1], "@StorerCode", parameters[2]);
        }

        #endregion

        #region Named queries

        /// <summary>Runs the named query parameters[2] (method Search_&lt;name&gt; of this class).</summary>
        public DataSet WMS_GetScanTaskSearchData(string[] parameters, DataSet data)
        {
            MethodInfo query = GetType().GetMethod("Search_" + parameters[2], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase, null, new[] { typeof(string[]) }, null);
            if (query == null)
                throw new NotImplementedException("Application server query not written: Wms_ScanPublic.WMS_GetScanTaskSearchData " + parameters[2]);
            try
            {
                return (DataSet)query.Invoke(this, new object[] { parameters });
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Pick lines of the wave with their material and size (ExpStorerCode, MaterialCode, MaterialShortName,
        /// SizeName, SizeCode, Qty, the done quantity under doneName, DifQty), for the source bill
        /// parameters[3]/[4] ("" = all) or, byCustomer, for customer [3] on sowing location [4].
        /// </summary>
        private static DataSet PickLines(string[] parameters, string storer, string qty, string done, string doneName, string condition, bool byCustomer = false)
        {
            qty = "IsNull(D." + qty + ", 0)";
            done = "IsNull(D." + done + ", 0)";
            return Query("Select IsNull(S.StorerCode, '') As ExpStorerCode, M.MaterialCode, M.MaterialShortName, Z.SizeName, Z.SizeCode, "
                + qty + " As Qty, " + done + " As " + doneName + ", " + qty + " - " + done + " As DifQty"
                + " From Wms_PickTaskPickDetail D Left Join SD_Mat_Material M On M.MaterialID = D.MaterialID Left Join SD_Mat_Size Z On Z.SizeID = D.SizeID"
                + " Left Join Wms_Bas_Storer S On S.CompanyID = D.CompanyID And S.StorerID = D." + storer
                + " Where D.CompanyID = @CompanyID And D.BillNo = @BillNo And "
                + (byCustomer ? "D.VendCustID = @Key1 And (@Key2 = '' Or D.SowingStorerID = @Key2)" : "(@Key1 = '' Or (D.SourceBillNo = @Key1 And D.SourceBillTypeID = @Key2))")
                + " And " + condition + " Order By ExpStorerCode, M.MaterialCode, Z.SizeCode",
                "@CompanyID", parameters[0], "@BillNo", parameters[1], "@Key1", parameters[3], "@Key2", parameters[4]);
        }

        private const string ShortPicked = "IsNull(D.PickQty, 0) < IsNull(D.Qty, 0)";

        /// <summary>The customer and sowing location of a source bill on the wave: VendCustID, SowingStorerID.</summary>
        public DataSet Search_WMS_SourceBillToVendCustID(string[] parameters)
        {
            return Query("Select Top 1 VendCustID, SowingStorerID From Wms_PickTaskPickDetail Where CompanyID = @CompanyID And BillNo = @BillNo And SourceBillNo = @SourceBillNo And SourceBillTypeID = @SourceBillTypeID",
                "@CompanyID", parameters[0], "@BillNo", parameters[1], "@SourceBillNo", parameters[3], "@SourceBillTypeID", parameters[4]);
        }

        /// <summary>Short-picked lines of a source bill (a finished pick may be reopened while there are some).</summary>
        public DataSet Search_WMS_MaterialPickIsNotDif(string[] parameters) { return Search_WMS_MaterialPickMsg(parameters); }

        /// <summary>Short-picked lines of a customer.</summary>
        public DataSet Search_WMS_MaterialPickIsNotDif_Cust(string[] parameters) { return Search_WMS_MaterialPickMsg_Cust(parameters); }

        /// <summary>Picking differences of a source bill (FrmWMS_MessageGird, task 2).</summary>
        public DataSet Search_WMS_MaterialPickMsg(string[] parameters) { return PickLines(parameters, "ExpStorerID", "Qty", "PickQty", "PickQty", ShortPicked); }

        /// <summary>Picking differences of a customer (task 21).</summary>
        public DataSet Search_WMS_MaterialPickMsg_Cust(string[] parameters) { return PickLines(parameters, "ExpStorerID", "Qty", "PickQty", "PickQty", ShortPicked, true); }

        /// <summary>Short-picked lines of a source bill being packed (task 25).</summary>
        public DataSet Search_WMS_MaterialBoxUpPickMsg(string[] parameters) { return Search_WMS_MaterialPickMsg(parameters); }

        /// <summary>Short-picked lines of a customer being packed (task 251).</summary>
        public DataSet Search_WMS_MaterialBoxUpPickMsg_Cust(string[] parameters) { return Search_WMS_MaterialPickMsg_Cust(parameters); }

        /// <summary>Lines of the wave already sown (rows = sowing has started).</summary>
        public DataSet Search_WMS_MaterialSowingIsStart(string[] parameters) { return PickLines(parameters, "SowingStorerID", "PickQty", "SowingQty", "SowingQty", "IsNull(D.SowingQty, 0) > 0"); }

        /// <summary>Lines sown beyond what was picked (rows refuse finishing the sowing).</summary>
        public DataSet Search_WMS_MaterialSowingIsNotDif(string[] parameters) { return Search_WMS_MaterialSowingMsg(parameters); }

        /// <summary>Sowing differences: sown beyond picked, per sowing location (task 3).</summary>
        public DataSet Search_WMS_MaterialSowingMsg(string[] parameters) { return PickLines(parameters, "SowingStorerID", "PickQty", "SowingQty", "SowingQty", "IsNull(D.SowingQty, 0) > IsNull(D.PickQty, 0)"); }

        /// <summary>Picked goods not yet sown (rows refuse finishing the sowing).</summary>
        public DataSet Search_WMS_MaterialSowingIspicksowfin(string[] parameters) { return Search_WMS_MaterialSowingIspicksowfinmsg(parameters); }

        /// <summary>Picked goods not yet sown (task 34).</summary>
        public DataSet Search_WMS_MaterialSowingIspicksowfinmsg(string[] parameters) { return PickLines(parameters, "SowingStorerID", "PickQty", "SowingQty", "SowingQty", "IsNull(D.PickQty, 0) > IsNull(D.SowingQty, 0)"); }

        /// <summary>Lines sown short of the ordered quantity (rows: finishing needs confirmation).</summary>
        public DataSet Search_WMS_MaterialSowingIsNotfeihuo(string[] parameters) { return Search_WMS_MaterialSowingfeihuoMsg(parameters); }

        /// <summary>Lines sown short of the ordered quantity, per sowing location (task 33).</summary>
        public DataSet Search_WMS_MaterialSowingfeihuoMsg(string[] parameters) { return PickLines(parameters, "SowingStorerID", "Qty", "SowingQty", "SowingQty", "IsNull(D.Qty, 0) > IsNull(D.SowingQty, 0)"); }

        /// <summary>Lines of the wave not fully picked, per pick location; SowingQty holds the picked quantity (task 32).</summary>
        public DataSet Search_WMS_MaterialSowingIspickmsg(string[] parameters) { return PickLines(parameters, "ExpStorerID", "Qty", "PickQty", "SowingQty", ShortPicked); }

        /// <summary>Sown goods not yet packed, of a source bill (task 5): Qty sown, SowBoxQty packed.</summary>
        public DataSet Search_WMS_MaterialBoxUpMsg(string[] parameters) { return BoxLines(parameters, "X.SourceBillNo = @Key1 And X.SourceBillTypeID = @Key2"); }

        /// <summary>Sown goods not yet packed, of a customer on its sowing location (task 51).</summary>
        public DataSet Search_WMS_MaterialBoxUpMsg_Cust(string[] parameters) { return BoxLines(parameters, "X.VendCustID = @Key1 And (@Key2 = '' Or X.SowingStorerID = @Key2)"); }

        private static DataSet BoxLines(string[] parameters, string condition)
        {
            return Query(@"Select M.MaterialCode, M.MaterialShortName, Z.SizeName, Z.SizeCode, Sum(IsNull(X.SowingQty, 0)) As Qty, Sum(IsNull(X.SowBoxQty, 0)) As SowBoxQty,
    Sum(IsNull(X.SowingQty, 0) - IsNull(X.SowBoxQty, 0)) As DifQty
From Wms_MaterialBoxDetail X Left Join SD_Mat_Material M On M.MaterialID = X.MaterialID Left Join SD_Mat_Size Z On Z.SizeID = X.SizeID
Where X.CompanyID = @CompanyID And X.WaveBillNo = @BillNo And X.BoxType In ('1','2','4','5') And IsNull(X.SowingQty, 0) > IsNull(X.SowBoxQty, 0) And " + condition + @"
Group By M.MaterialCode, M.MaterialShortName, Z.SizeName, Z.SizeCode Order By M.MaterialCode, Z.SizeCode",
                "@CompanyID", parameters[0], "@BillNo", parameters[1], "@Key1", parameters[3], "@Key2", parameters[4]);
        }

        /// <summary>Goods of a source bill not yet adjusted across warehouses (task 13): Qty, ConfirmQty, DifQty.</summary>
        public DataSet Search_WMS_MaterialCrStockMsg(string[] parameters)
        {
            return Query(@"Select M.MaterialCode, M.MaterialShortName, Z.SizeName, Z.SizeCode, IsNull(D.Qty, 0) As Qty, IsNull(D.ConfirmQty, 0) As ConfirmQty, IsNull(D.Qty, 0) - IsNull(D.ConfirmQty, 0) As DifQty
From Wms_PickTaskCrStockDetail D Left Join SD_Mat_Material M On M.MaterialID = D.MaterialID Left Join SD_Mat_Size Z On Z.SizeID = D.SizeID
Where D.CompanyID = @CompanyID And D.BillNo = @BillNo And D.SourceBillNo = @SourceBillNo And D.SourceBillTypeID = @SourceBillTypeID And IsNull(D.Qty, 0) > IsNull(D.ConfirmQty, 0)
Order By M.MaterialCode, Z.SizeCode", "@CompanyID", parameters[0], "@BillNo", parameters[1], "@SourceBillNo", parameters[3], "@SourceBillTypeID", parameters[4]);
        }

        #endregion
    }
}
