// Stand-in for the application server's WMS_Update operations (client update, module WMS_SyncData; src/
// MaterialScan/WMS_Update.cs): the versions of Sys_WMSVersion, the builds the server publishes (Side 'Server')
// and those this client recorded (Side 'Local'), the newest by VersionDate counting. Operation names are
// numbers ("1" → Op_1, per the dispatch rule).
using System.Data;

namespace AppServer.LgcSyncWMS
{
    public partial class WMS_Update
    {
        private const string Newest = "Select Top 1 VersionType, VersionNo, BuildOperaror, BuildMachine From Sys_WMSVersion Where Side = @Side Order By VersionDate Desc";

        /// <summary>
        /// Without a version in data: the local version (VersionType, VersionNo, BuildOperaror, BuildMachine).
        /// With the client's version in data (table 0, VersionNo): "true" when the server has a newer one, else "false".
        /// </summary>
        public DataSet Op_1(string[] parameters, DataSet data)
        {
            if (data == null || data.Tables.Count == 0 || !data.Tables[0].Columns.Contains("VersionNo"))
                return Query(Newest, "@Side", "Local");
            DataTable server = Query(Newest, "@Side", "Server").Tables[0];
            string client = data.Tables[0].Rows.Count == 0 ? "" : data.Tables[0].Rows[0]["VersionNo"].ToString();
            return Result(server.Rows.Count > 0 && server.Rows[0]["VersionNo"].ToString() != client ? "true" : "false");
        }

        /// <summary>The newest version the server publishes: VersionType, VersionNo, BuildOperaror, BuildMachine.</summary>
        public DataSet Op_2(string[] parameters, DataSet data)
        {
            return Query(Newest, "@Side", "Server");
        }

        /// <summary>Records the version in data (table 0, as Op_2 gives it) as this client's: "true", or "false" when there is none.</summary>
        public DataSet Op_3(string[] parameters, DataSet data)
        {
            if (data == null || data.Tables.Count == 0 || data.Tables[0].Rows.Count == 0) return Result("false");
            DataRow r = data.Tables[0].Rows[0];
            Query("Insert Into Sys_WMSVersion (Side, VersionType, VersionNo, BuildOperaror, BuildMachine, VersionDate) Values ('Local', @Type, @No, @Operator, @Machine, GetDate())",
                "@Type", r["VersionType"], "@No", r["VersionNo"], "@Operator", r["BuildOperaror"], "@Machine", r["BuildMachine"]);
            return Result("true");
        }
    }
}
