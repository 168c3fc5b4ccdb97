/*
 * Loads a user's WMS task lists and details, and starts and finishes tasks. GetTaskListTable
 * caches three tables (tasks, their ERP bills, and source bills contained in each task) and
 * remembers the filter; StartTask stores the current bill and source fields and calls the server.
 * When the start returns "0", a BackgroundWorker sends the affected source bills to
 * SyncBillWmsStatus, and when that also returns "0" the personal task status is updated for the
 * bill types in the cached ERP list. GetTaskListTable therefore has to run before StartTask,
 * because the worker reads its cached tables.
 */
namespace FrmWMS.TaskList
{
    using CommonCls;
    using FacBill;
    using FacBillExpand;
    using FacPUB;
    using FrmPUB;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class TaskListBusiness
    {
        public FacBillExpand.FacExpandBase objBill = null;
        /// <summary>
        /// Built like objBill but with the extra argument 1; here it runs only the
        /// SyncBillWmsStatus call.
        /// </summary>
        protected FacBillExpand.FacExpandBase objBill_HWcf = null;
        /// <summary>
        /// This field and the next two, along with BillNo, are set by StartTask and read later on
        /// the worker thread.
        /// </summary>
        private string CurSourceBillNo = string.Empty;
        private string CurSourceBillTypeID = string.Empty;
        private string CurTaskType = string.Empty;
        private DataTable dtContainBillInfo = null;
        private DataTable dtTaskDetailDifInfo = null;
        private DataTable dtTaskDetailInfo = null;
        private DataTable dtTaskERPBillList = null;
        private DataTable dtTaskList = null;
        private DataSet dsTaskList = null;
        private DataTable dtTaskBill = null;
        /// <summary>
        /// Copied from whereArray[2] in GetTaskListTable and passed again to UpdatePerTaskStatus.
        /// </summary>
        protected string taskFilter = string.Empty;

        public TaskListBusiness(string formModuleCode)
        {
            this.objBill = new FacBillExpand.FacExpandBase(formModuleCode, "WMS_TaskList", "LgcWMS");
            this.objBill_HWcf = new FacBillExpand.FacExpandBase(formModuleCode, "WMS_TaskList", "LgcWMS", 1);
        }

        /// <summary>
        /// Turns each exception into a short code, so the completion handler sees a result string
        /// instead of an error and does nothing unless the result is "0".
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = this.SyncSourceBillWmsStatus();
            }
            catch (WebException)
            {
                e.Result = "WebEx";
            }
            catch (ThreadAbortException)
            {
                e.Result = "ThreadEx";
            }
            catch (Exception)
            {
                e.Result = "Ex";
            }
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Both the sync result and the update below are checked only for "0"; any exception
            // from UpdatePerTaskStatus is swallowed and its return value is ignored.
            if (e.Result.ToString().Trim() == "0")
            {
                if (this.dtTaskERPBillList != null)
                {
                    try
                    {
                        string wmsTaskType = this.GetWmsTaskType();
                        string[] whereArray = new string[] { FacPUB.SysParam.Company, this.BillNo, FacPUB.SysParam.PersonnelID, wmsTaskType, this.taskFilter };
                        this.objBill.ExecEspecialOperate("UpdatePerTaskStatus", whereArray);
                    }
                    catch
                    {
                    }
                }
            }
        }

        private string SyncSourceBillWmsStatus()
        {
            StringBuilder builder = new StringBuilder();
            // Clone copies only the columns, so billTable starts empty and has the same layout as
            // the ERP bill list.
            DataTable billTable = this.dtTaskERPBillList.Clone();
            if (billTable.Columns.Contains("BillNo") && !billTable.Columns["BillNo"].ExtendedProperties.ContainsKey("ReadOnly"))
            {
                billTable.Columns["BillNo"].ExtendedProperties.Add("ReadOnly", true);
            }
            foreach (DataRow row in billTable.Rows)
            {
                billTable.ImportRow(row);
            }
            DataRow[] rowArray = null;
            // Task types "0" and "1" take the contained source bills with Direction 0, type "3"
            // takes those with Direction 1, and any other type sends just the single source bill
            // stored by StartTask.
            if ((this.CurTaskType == "0") || (this.CurTaskType == "1"))
            {
                rowArray = this.dtContainBillInfo.Select(" BillNo = '" + this.BillNo.Replace("'", "''") + "' And Direction = 0 ");
                foreach (DataRow row in rowArray)
                {
                    // Assumes the ERP bill list has five columns in this order: an empty first
                    // value, company, source bill number, source bill type and task type.
                    billTable.Rows.Add(new object[] { string.Empty, FacPUB.SysParam.Company, row["SourceBillNo"], row["SourceBillTypeID"], this.CurTaskType });
                }
            }
            else if (this.CurTaskType == "3")
            {
                rowArray = this.dtContainBillInfo.Select(" BillNo = '" + this.BillNo.Replace("'", "''") + "' And Direction = 1 ");
                foreach (DataRow row in rowArray)
                {
                    billTable.Rows.Add(new object[] { string.Empty, FacPUB.SysParam.Company, row["SourceBillNo"], row["SourceBillTypeID"], this.CurTaskType });
                }
            }
            else
            {
                billTable.Rows.Add(new object[] { string.Empty, FacPUB.SysParam.Company, this.CurSourceBillNo, this.CurSourceBillTypeID, this.CurTaskType });
            }
            // Each generated statement is followed by a space, so the statements stay separate
            // when they are sent as one string.
            List<string> sqlList = FuncLib.GetAllRowSaveSql("#BillListTable", billTable);
            foreach (string sql in sqlList)
            {
                builder.Append(sql);
                builder.Append(" ");
            }
            string[] whereArray = new string[] { FacPUB.SysParam.Company, FacPUB.SysParam.SystemLanguage, builder.ToString().Trim() };
            return this.objBill_HWcf.ExecEspecialOperate("SyncBillWmsStatus", whereArray);
        }

        public string CreatPURReceiptToMPSCheck(string[] whereArray)
        {
            return this.objBill.ExecEspecialOperate("CreatPURReceiptToMPSCheck", whereArray);
        }

        /// <summary>
        /// Returns the distinct trimmed BillTypeID values as quoted SQL literals headed by an empty
        /// literal; for example, types A, A and B give '','A','B', and an empty list gives just ''.
        /// </summary>
        private string GetWmsTaskType()
        {
            IEnumerable<string> enumerable = from x1 in this.dtTaskERPBillList.AsEnumerable() group x1 by x1["BillTypeID"].ToString().Trim() into x1 select x1.Key;
            StringBuilder builder = new StringBuilder();
            builder.Append("'',");
            if ((enumerable != null) && (enumerable.Count<string>() > 0))
            {
                foreach (string str in enumerable)
                {
                    builder.Append("'" + str.Replace("'", "''") + "',");
                }
            }
            string jsonText = builder.ToString().Trim(new char[] { ',' });
            return jsonText;
        }

        public void GetMgPersTaskListTable(string[] whereArray)
        {
            this.dsTaskList = this.objBill.ExecEspecialOperate2("GetMgPersTaskListTable", whereArray);
        }

        public DataSet GetTaskReceiptInfo(string[] whereArray)
        {
            return this.objBill.ExecEspecialOperate2("GetTaskReceiptInfo", whereArray);
        }

        /// <summary>
        /// The result set must hold at least two tables: details first and differences second.
        /// </summary>
        public void GetTaskDeatailInfo(string[] whereArray)
        {
            DataSet set = this.objBill.ExecEspecialOperate2("GetTaskDeatailInfo", whereArray);
            this.dtTaskDetailInfo = set.Tables[0];
            this.dtTaskDetailDifInfo = set.Tables[1];
        }

        /// <summary>
        /// whereArray needs at least three entries; the returned set must contain three tables in
        /// the order tasks, ERP bills, contained bills.
        /// </summary>
        public void GetTaskListTable(string[] whereArray)
        {
            this.taskFilter = whereArray[2];
            DataSet set = this.objBill.ExecEspecialOperate2("GetTaskListTable", whereArray);
            this.dtTaskList = set.Tables[0];
            this.dtTaskERPBillList = set.Tables[1];
            this.dtContainBillInfo = set.Tables[2];
        }

        public void GetTaskMonitorInfo(string[] whereArray)
        {
            DataSet set = this.objBill.ExecEspecialOperate2("GetTaskMonitorInfo", whereArray);
            this.dtTaskBill = set.Tables[0];
        }

        public string FinishTask(string[] whereArray)
        {
            return this.objBill.ExecEspecialOperate("FinishTask", whereArray);
        }

        /// <summary>
        /// Reads whereArray[1], [4], [5] and [6], so the array needs at least seven entries; it
        /// returns as soon as the server answers, without waiting for the background sync.
        /// </summary>
        public string StartTask(string[] whereArray)
        {
            this.BillNo = whereArray[1];
            this.CurSourceBillNo = whereArray[4];
            this.CurTaskType = whereArray[5];
            this.CurSourceBillTypeID = whereArray[6];
            string str = this.objBill.ExecEspecialOperate("StartTask", whereArray);
            // The sync runs only after a successful start, and a failure there is never reported
            // to the caller.
            if (str == "0")
            {
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(this.bgWorker_DoWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
                worker.RunWorkerAsync();
            }
            return str;
        }

        /// <summary>
        /// Holds the task bill number from the last StartTask and is used to filter contained bills
        /// and update task status.
        /// </summary>
        protected string BillNo { get; set; }

        public DataTable TableTaskBill
        {
            get
            {
                return this.dtTaskBill;
            }
        }

        public DataTable TableTaskDetailDifInfo
        {
            get
            {
                return this.dtTaskDetailDifInfo;
            }
        }

        public DataTable TableTaskDetailInfo
        {
            get
            {
                return this.dtTaskDetailInfo;
            }
        }

        public DataTable TableTaskERPBillList
        {
            get
            {
                return this.dtTaskERPBillList;
            }
        }

        public DataTable TableTaskList
        {
            get
            {
                return this.dtTaskList;
            }
        }

        public DataSet DataSetTaskList
        {
            get
            {
                return this.dsTaskList;
            }
        }
    }
}
