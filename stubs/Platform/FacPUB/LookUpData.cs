// Stand-in for the ERP platform's FacPUB.LookUpData and FacPUB.BaseData: base data by data-module code.
// A data-module code (Stock, Material, Storer, Personnel, ...) names a query in Sys_DataModule
// (stubs/Platform/platform.sql); the caller's condition filters its rows. A query may use @CompanyID,
// @StockID and @Language, which take the session's values. Sys_FieldLookUp names the data module of a
// screen's field (the look-up editors that the platform sets up).
using System.Collections.Generic;
using System.Data;
using SqlServer;

namespace FacPUB
{
    /// <summary>
    /// Lookup rows of the data modules.
    /// </summary>
    public static class LookUpData
    {
        /// <summary>Rows of a data module that meet the filter (SQL condition; empty = all); no data module, no rows (null).</summary>
        public static DataTable GetBaseData(string moduleCode, string dataModuleCode, string filter)
        {
            return string.IsNullOrEmpty(dataModuleCode) ? null : BaseData.Query(dataModuleCode, filter, null);
        }

        /// <summary>The look-up that the screen's module gives a field (Sys_FieldLookUp: DataModuleCode, DataFilter,
        /// with the data module's IDField, CodeField and NameField), or null.</summary>
        public static DataRow GetFieldLookUp(string moduleCode, string fieldName)
        {
            DataTable lookUp = SqlDatabase.ExecuteBatch("Select f.DataModuleCode, f.DataFilter, d.IDField, d.CodeField, d.NameField From Sys_FieldLookUp f"
                + " Inner Join Sys_DataModule d On d.DataModuleCode = f.DataModuleCode Where f.ModuleCode = @Module And f.FieldName = @Field",
                new Dictionary<string, object> { { "@Module", moduleCode ?? "" }, { "@Field", fieldName } }).Tables[0];
            return lookUp.Rows.Count == 0 ? null : lookUp.Rows[0];
        }

        /// <summary>The first row whose field equals the value, or null.</summary>
        public static DataRowView GetDataRecord(string moduleCode, string dataModuleCode, string fieldName, string value)
        {
            DataTable dt = BaseData.Query(dataModuleCode, "[" + fieldName + "] = @Value", value);
            return dt.Rows.Count == 0 ? null : dt.DefaultView[0];
        }

        /// <summary>The named column of the first row whose field equals the value ("" when there is none).</summary>
        public static string GetDataRecord(string moduleCode, string dataModuleCode, string fieldName, string value, string returnField)
        {
            DataRowView row = GetDataRecord(moduleCode, dataModuleCode, fieldName, value);
            return row == null ? "" : row[returnField].ToString();
        }

        /// <summary>The sizes of a material's size group (data module MaterialSize).</summary>
        public static DataTable GetMaterialSize(string materialID)
        {
            return BaseData.Query("MaterialSize", "MaterialID = @Value", materialID);
        }
    }

    /// <summary>
    /// Base data of the data modules, with tables a screen has put in place of the query.
    /// </summary>
    public static class BaseData
    {
        private static readonly Dictionary<string, DataTable> replaced = new Dictionary<string, DataTable>(System.StringComparer.OrdinalIgnoreCase);

        /// <summary>Materials meeting the conditions (each an " and ..." clause).</summary>
        public static DataTable GetMaterial(IList<string> where)
        {
            return Query("Material", "1 = 1 " + string.Join(" ", where), null);
        }

        /// <summary>Drops what was kept for the data module, so the next read queries the database.</summary>
        public static void RefreshData(string dataModuleCode)
        {
            replaced.Remove(dataModuleCode);
        }

        /// <summary>Puts a table in place of the data module's query (null: query the database again).</summary>
        public static void SetBaseData(string dataModuleCode, DataTable table)
        {
            if (table == null) replaced.Remove(dataModuleCode);
            else replaced[dataModuleCode] = table;
        }

        /// <summary>Runs the data module's query with a filter; value fills @Value in the filter.</summary>
        internal static DataTable Query(string dataModuleCode, string filter, string value)
        {
            DataTable table;
            if (replaced.TryGetValue(dataModuleCode, out table))
            {
                DataView view = new DataView(table);
                view.RowFilter = string.IsNullOrWhiteSpace(filter) ? "" : filter.Replace("@Value", "'" + (value ?? "").Replace("'", "''") + "'");
                return view.ToTable();
            }
            DataTable module = SqlDatabase.ExecuteBatch("Select SqlText From Sys_DataModule Where DataModuleCode = @Code",
                new Dictionary<string, object> { { "@Code", dataModuleCode } }).Tables[0];
            if (module.Rows.Count == 0) throw new System.ArgumentException("Data module not registered in Sys_DataModule: " + dataModuleCode);
            string sql = "Select * From (" + module.Rows[0]["SqlText"] + ") T";
            if (!string.IsNullOrWhiteSpace(filter)) sql += " Where " + filter;
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            if (sql.Contains("@CompanyID")) parameters["@CompanyID"] = SysParam.Company;
            if (sql.Contains("@StockID")) parameters["@StockID"] = SysParam.WmsStockID;
            if (sql.Contains("@Language")) parameters["@Language"] = SysParam.SystemLanguage;
            if (sql.Contains("@Value")) parameters["@Value"] = value ?? "";
            DataSet ds = SqlDatabase.ExecuteBatch(sql, parameters);
            DataTable result = ds.Tables[0];
            ds.Tables.Remove(result);
            return result;
        }
    }
}
