// Stand-in for the ERP platform's FacPUB.Wordbook: the client's SQL gateway. Every call hands its SQL to
// the SQL Server stand-in (SqlServer.SqlDatabase); numbering keeps its counters in Sys_MaxNum and titles
// come from Sys_LanguageRes (stubs/Platform/platform.sql).
using System;
using System.Collections.Generic;
using System.Data;
using SqlServer;

namespace FacPUB
{
    /// <summary>
    /// SQL access of the client.
    /// </summary>
    public static class Wordbook
    {
        /// <summary>The first result set of the SQL (an empty table when it returns none).</summary>
        public static DataTable ExecutQuery(string sql)
        {
            DataSet ds = SqlDatabase.ExecuteBatch(sql);
            if (ds.Tables.Count == 0) return new DataTable();
            DataTable dt = ds.Tables[0];
            ds.Tables.Remove(dt);
            dt.TableName = ""; // a table of its own, as a filled DataTable is: several can go into one DataSet
            return dt;
        }

        /// <summary>Every result set of the SQL.</summary>
        public static DataSet ExecutQueryForDS(string sql)
        {
            return SqlDatabase.ExecuteBatch(sql);
        }

        /// <summary>Runs one statement; "" on success, throws the database error otherwise.</summary>
        public static string ExecutSql(string sql)
        {
            SqlDatabase.ExecuteNonQuery(sql);
            return "";
        }

        /// <summary>Runs the statements in one transaction (all or nothing); "" on success, throws otherwise.</summary>
        public static string ExecutSql(IList<string> sqlList)
        {
            SqlDatabase.ExecuteInTransaction(sqlList);
            return "";
        }

        /// <summary>The first cell of the first result set, or null.</summary>
        public static object ExecuteScalar(string sql)
        {
            DataSet ds = SqlDatabase.ExecuteBatch(sql);
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Columns.Count == 0) return null;
            return ds.Tables[0].Rows[0][0];
        }

        /// <summary>The first cell converted to T; default(T) when there is no value.</summary>
        public static T ExecuteScalar<T>(string sql)
        {
            object value = ExecuteScalar(sql);
            if (value == null || value == DBNull.Value) return default(T);
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(value, type);
        }

        /// <summary>The database clock: flag "0" the date only, "1" the time of day as text, otherwise date and time.</summary>
        public static object GetServerDateTime(string flag)
        {
            DateTime now = SqlDatabase.GetDate();
            switch (flag)
            {
                case "0": return now.Date;
                case "1": return now.ToString("HH:mm:ss");
                default: return now;
            }
        }

        /// <summary>
        /// Next number of a bill type within a company, kept in Sys_MaxNum: increases the counter by
        /// <paramref name="step"/> and returns it left-padded with zeros to <paramref name="length"/> digits.
        /// </summary>
        public static string GetMaxCodeByCompany(string companyID, string billTypeID, int step, int length)
        {
            const string sql = @"If Not Exists (Select 1 From Sys_MaxNum Where CompanyID = @CompanyID And BillTypeID = @BillTypeID)
    Insert Into Sys_MaxNum (CompanyID, BillTypeID, MaxNum) Values (@CompanyID, @BillTypeID, 0)
Update Sys_MaxNum Set MaxNum = MaxNum + @Step Where CompanyID = @CompanyID And BillTypeID = @BillTypeID
Select MaxNum From Sys_MaxNum Where CompanyID = @CompanyID And BillTypeID = @BillTypeID";
            DataSet ds = SqlDatabase.ExecuteBatch(sql, new Dictionary<string, object>
            {
                { "@CompanyID", companyID }, { "@BillTypeID", billTypeID }, { "@Step", step < 1 ? 1 : step }
            });
            DataTable dt = ds.Tables[ds.Tables.Count - 1];
            return Convert.ToInt64(dt.Rows[0][0]).ToString().PadLeft(length, '0');
        }

        /// <summary>
        /// Column titles of a data module's fields, joined by ';' in the order given
        /// (Sys_LanguageRes text of "DataModuleCode.Field", else of "Field", else the field name).
        /// </summary>
        public static string GetSingleTitle(string dataModuleCode, string fields)
        {
            List<string> titles = new List<string>();
            foreach (string field in fields.Split(';'))
            {
                DataSet ds = SqlDatabase.ExecuteBatch(
                    "Select ResID, ResText From Sys_LanguageRes Where LanguageCode = @Lang And ResID In (@Full, @Field)",
                    new Dictionary<string, object> { { "@Lang", SysParam.SystemLanguage }, { "@Full", dataModuleCode + "." + field }, { "@Field", field } });
                string title = field;
                foreach (DataRow row in ds.Tables[0].Rows)
                    if (title == field || string.Equals(row["ResID"].ToString(), dataModuleCode + "." + field, StringComparison.OrdinalIgnoreCase))
                        title = row["ResText"].ToString();
                titles.Add(title);
            }
            return string.Join(";", titles);
        }
    }
}
