// Stand-in for the ERP application server's logic-module base: what every logic class of LgcWMS and
// LgcSyncWMS shares. FacBillExpand.FacExpandBase creates the logic class per call and calls its
// operations (see the dispatch rule at the top of stubs/Platform/FacBillExpand/FacExpandBase.cs).
// Operations: `public DataSet Name(string[] parameters, DataSet data)`; results that callers read as text
// go back as a one-cell table (Result).
using System;
using System.Collections.Generic;
using System.Data;
using SqlServer;

namespace AppServer
{
    /// <summary>
    /// Base of the logic modules: shared bill operations and helpers.
    /// </summary>
    public abstract class ServerLogic
    {
        /// <summary>Module code the client passed to FacExpandBase.</summary>
        public string ModuleCode { get; set; }

        /// <summary>
        /// Runs the SQL statements it is given (parameters) in one transaction, in order;
        /// "0" on success, otherwise the database error (nothing is kept).
        /// </summary>
        public DataSet PostBillData(string[] parameters, DataSet data)
        {
            try
            {
                SqlDatabase.ExecuteInTransaction(parameters);
                return Result("0");
            }
            catch (Exception ex)
            {
                return Result(ex.Message);
            }
        }

        /// <summary>
        /// Next wave number (the wizard's kinds all write Wms_PickTaskMaster): parameters CompanyID, stock code,
        /// date part (e.g. yyMMdd). The number is stock code + date part + a 4-digit serial counted in one
        /// series per stock and date part, whichever kind asks.
        /// </summary>
        public DataSet GetBillNo(string[] parameters, DataSet data)
        {
            string prefix = parameters[1] + parameters[2];
            return Result(prefix + FacPUB.Wordbook.GetMaxCodeByCompany(parameters[0], "Wms_PickTaskMaster:" + prefix, 1, 4));
        }

        /// <summary>A data set with one table holding one cell (column Result).</summary>
        protected static DataSet Result(object value)
        {
            DataTable table = new DataTable("Table");
            table.Columns.Add("Result", value == null ? typeof(string) : value.GetType());
            table.Rows.Add(value);
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        /// <summary>Runs a T-SQL batch with parameters given as name/value pairs ("@Name", value, ...).</summary>
        protected static DataSet Query(string tsql, params object[] nameValuePairs)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            for (int i = 0; i + 1 < nameValuePairs.Length; i += 2)
                parameters[(string)nameValuePairs[i]] = nameValuePairs[i + 1] ?? DBNull.Value;
            return SqlDatabase.ExecuteBatch(tsql, parameters);
        }
    }
}
