// Stand-in for Microsoft SQL Server: runs the module's T-SQL batches on one SQLite file (Mono.Data.Sqlite).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServer
{
    /// <summary>A statement the stand-in could not run; Message holds the error and the SQL.</summary>
    public class SqlStandInException : Exception
    {
        /// <summary>The statement that failed (null while not yet known).</summary>
        public string Sql { get; private set; }
        /// <summary>The error alone (what ERROR_MESSAGE() gives in a CATCH block).</summary>
        public string Error { get; private set; }
        public SqlStandInException(string error, string sql, Exception inner = null)
            : base(error + (string.IsNullOrEmpty(sql) ? "" : Environment.NewLine + "SQL: " + sql), inner) { Error = error; Sql = sql; }
    }

    /// <summary>The database: T-SQL batches in, result sets out.</summary>
    public static class SqlDatabase
    {
        private static string databaseFile;

        /// <summary>SQLite file (defaults to StandInSettings.DatabaseFile).</summary>
        public static string DatabaseFile
        {
            get { return databaseFile ?? StandIn.StandInSettings.DatabaseFile; }
            set { databaseFile = value; }
        }

        private static readonly object gate = new object();

        /// <summary>Creates a new database file (an existing one is replaced) and runs each T-SQL script in it (batches separated by GO lines).</summary>
        public static void CreateDatabase(string file, params string[] scriptFiles)
        {
            lock (gate)
            {
                if (File.Exists(file)) File.Delete(file);
                using (var s = new Session(file))
                    foreach (var script in scriptFiles)
                        foreach (var batch in Batches(File.ReadAllText(script)))
                            s.RunBatch(batch, null);
            }
        }

        /// <summary>Runs a T-SQL batch; gives back every result set in order (Table, Table1, …).</summary>
        public static DataSet ExecuteBatch(string tsql, IDictionary<string, object> parameters = null)
        {
            lock (gate)
                using (var s = new Session(DatabaseFile))
                {
                    foreach (var batch in Batches(tsql)) s.RunBatch(batch, parameters);
                    var ds = new DataSet();
                    for (int i = 0; i < s.Results.Count; i++)
                    {
                        s.Results[i].TableName = i == 0 ? "Table" : "Table" + i;
                        ds.Tables.Add(s.Results[i]);
                    }
                    return ds;
                }
        }

        /// <summary>Runs a T-SQL batch; gives back the rows affected by its INSERT/UPDATE/DELETE statements (-1 when none ran).</summary>
        public static int ExecuteNonQuery(string tsql, IDictionary<string, object> parameters = null)
        {
            lock (gate)
                using (var s = new Session(DatabaseFile))
                {
                    foreach (var batch in Batches(tsql)) s.RunBatch(batch, parameters);
                    return s.Affected;
                }
        }

        /// <summary>Runs the batches in one transaction: all or nothing (throws on the first failure).</summary>
        public static void ExecuteInTransaction(IList<string> batches)
        {
            lock (gate)
                using (var s = new Session(DatabaseFile))
                {
                    s.BeginOuter();
                    foreach (var b in batches)
                        foreach (var batch in Batches(b)) s.RunBatch(batch, null);
                    s.CommitOuter();
                }
        }

        /// <summary>The database clock.</summary>
        public static DateTime GetDate() { return DateTime.Now; }

        private static IEnumerable<string> Batches(string script)
        {
            return Regex.Split(script ?? "", @"^[ \t]*GO[ \t]*;?[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase).Where(b => b.Trim().Length > 0);
        }
    }
}
