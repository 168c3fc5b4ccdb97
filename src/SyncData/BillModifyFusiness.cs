/*
 * Builds a list of ERP source bills that no local WMS bill has used yet, and lets one source bill
 * be released from the local database. GetERP_BillTable fetches the ERP list, sends only its
 * BillNo and BillTypeID values to the local side as a temporary table, and drops each bill the
 * local side reports as used. The filtered table is cached in dtSource_BillList and exposed
 * through TableSource_BillList. UpdateSourceBill deletes the local copy first and updates the ERP
 * bill's WMS status only after that delete succeeds.
 */
namespace FrmWMS.SyncData
{
    using CommonCls;
    using FacBillExpand;
    using FacPUB;
    using FrmPUB;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    public class BillModifyFusiness
    {
        public FacBillExpand.FacExpandBase objBill = null;
        /// <summary>
        /// Built like objBill but with the extra argument 1; in this class it serves the ERP-side
        /// operations, while objBill serves the local ones.
        /// </summary>
        protected FacBillExpand.FacExpandBase objBill_HWcf = null;
        /// <summary>
        /// Holds the last result of GetERP_BillTable and is null until that method runs.
        /// </summary>
        private DataTable dtSource_BillList = null;

        public BillModifyFusiness(string formModuleCode)
        {
            this.objBill = new FacBillExpand.FacExpandBase(formModuleCode, "WMS_BillModify", "LgcWMS");
            this.objBill_HWcf = new FacBillExpand.FacExpandBase(formModuleCode, "WMS_BillModify", "LgcWMS", 1);
        }

        /// <summary>
        /// stockCode is not used; arParameter goes unchanged to the ERP query.
        /// </summary>
        public DataTable GetERP_BillTable(string stockCode, string[] arParameter)
        {
            this.dtSource_BillList = this.objBill_HWcf.ExecEspecialOperate2("GetERP_BillTable", arParameter).Tables[0];
            // Works on a copy so that columns can be removed while the original's column
            // collection is enumerated; only BillNo and BillTypeID survive, matched
            // case-insensitively.
            DataTable deleteColumnTable = this.dtSource_BillList.Copy();
            foreach (DataColumn column in this.dtSource_BillList.Columns)
            {
                if ((column.ColumnName.ToLower() != "billno" && column.ColumnName.ToLower() != "billtypeid") && deleteColumnTable.Columns.Contains(column.ColumnName))
                {
                    deleteColumnTable.Columns.Remove(column.ColumnName);
                }
            }
            List<string> source = FuncLib.GetAllRowSaveSql("#BillList", deleteColumnTable);
            // Prepended so the batch creates #BillList before the generated insert statements fill
            // it.
            string str3 = " Create Table #BillList(BillNo nvarchar(40), BillTypeID nvarchar(40)) ";
            source.Insert(0, str3);
            StringBuilder builder = new StringBuilder();
            foreach (string str2 in source)
            {
                builder.Append(str2);
            }
            DataSet set = this.objBill.ExecEspecialOperate2("GetLocalUsedBill", new string[] { FacPUB.SysParam.Company, builder.ToString() });
            if (set.Tables[0].Rows.Count > 0)
            {
                DataTable table = set.Tables[0];
                DataRow[] rowArray = null;
                foreach (DataRow row2 in table.Rows)
                {
                    // Quotes are doubled so the bill number is a valid DataTable.Select string
                    // literal; only the first matching row is removed for each used bill reported.
                    rowArray = this.dtSource_BillList.Select(" BillNo = '" + row2["BillNo"].ToString().Trim().Replace("'", "''") + "'");
                    if (rowArray.Length != 0)
                    {
                        this.dtSource_BillList.Rows.Remove(rowArray[0]);
                    }
                }
            }
            return this.dtSource_BillList;
        }

        private string DelLocalSourceBill(string billNo, string billTypeID)
        {
            return this.objBill.ExecEspecialOperate("DelLocalSourceBill", new string[] { FacPUB.SysParam.Company, billNo, billTypeID });
        }

        private string UpdateERPBillWMSStatus(string billNo, string billTypeID)
        {
            return this.objBill_HWcf.ExecEspecialOperate("UpdateERPBillWMSStatus", new string[] { FacPUB.SysParam.Company, billNo, billTypeID, FacPUB.SysParam.UserID, FacPUB.SysParam.UserName });
        }

        /// <summary>
        /// Returns a localized message and changes nothing unless the system runs on a standalone
        /// database.
        /// </summary>
        public string UpdateSourceBill(string billNo, string billTypeID)
        {
            if (!FacPUB.SysParam.StandaloneDatabase)
            {
                return FrmGetRes.GetInfo("ckCannotOperateOnERPDB");
            }
            string str = "-1";
            str = this.DelLocalSourceBill(billNo, billTypeID);
            if (str != "1")
            {
                return str;
            }
            // Reached only when the local delete returned "1", so a failed delete leaves the ERP
            // status untouched.
            return this.UpdateERPBillWMSStatus(billNo, billTypeID);
        }

        public DataTable TableSource_BillList
        {
            get
            {
                return this.dtSource_BillList;
            }
        }
    }
}
