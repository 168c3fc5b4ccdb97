// Stand-in for the ERP platform's FacPUB.SysParam: the signed-in session. The host (or a test) sets the
// values after sign-in; server dates come from the SQL Server stand-in's clock.
using System;
using SqlServer;

namespace FacPUB
{
    /// <summary>
    /// Session values of the client.
    /// </summary>
    public static class SysParam
    {
        public static string Company { get; set; } = "";
        public static string CompanyName { get; set; } = "";
        public static string UserID { get; set; } = "";
        public static string UserName { get; set; } = "";
        public static string PersonnelID { get; set; } = "";
        public static string WmsPersonnelCode { get; set; } = "";
        public static string WmsPersonnelName { get; set; } = "";
        public static string WmsStockID { get; set; } = "";
        public static string WmsStockCode { get; set; } = "";
        public static string WmsStockName { get; set; } = "";
        /// <summary>Language code; it also prefixes the state-name columns (CNStateName, ENStateName).</summary>
        public static string SystemLanguage { get; set; } = "CN";
        /// <summary>Decimals shown for quantities.</summary>
        public static int QtyDecimal { get; set; }
        /// <summary>True when the client runs on a database of its own (no central server).</summary>
        public static bool StandaloneDatabase { get; set; }

        private static string connectionString;
        /// <summary>Connection text of the database (the stand-in's SQLite file unless set).</summary>
        public static string ConnectionString
        {
            get { return connectionString ?? "Data Source=" + SqlDatabase.DatabaseFile; }
            set { connectionString = value; }
        }

        /// <summary>Server date and time.</summary>
        public static DateTime LongServerDate { get { return SqlDatabase.GetDate(); } }
        /// <summary>Server date and time.</summary>
        public static DateTime StaticServerDate { get { return SqlDatabase.GetDate(); } }
        /// <summary>Server date without time.</summary>
        public static DateTime StaticServerShortDate { get { return SqlDatabase.GetDate().Date; } }
        /// <summary>Business date (the server date).</summary>
        public static DateTime SysDate { get { return SqlDatabase.GetDate().Date; } }
    }
}
