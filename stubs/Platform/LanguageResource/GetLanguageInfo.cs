// Stand-in for the ERP platform (LanguageResource.EntityLibrary): resource texts in the session language,
// read from Sys_LanguageRes(ResID, LanguageCode, ResText); an id without a text gives back the id itself.
using System.Collections.Generic;
using System.Data;
using SqlServer;

namespace LanguageResource.EntityLibrary
{
    /// <summary>Resource texts of one module.</summary>
    public class GetLanguageInfo
    {
        /// <summary>Module whose resources were asked for (the table keeps one text per id and language).</summary>
        public string ResourceName { get; private set; }

        public static GetLanguageInfo CreateInstance(string resourceName)
        {
            return new GetLanguageInfo { ResourceName = resourceName };
        }

        /// <summary>The text of <paramref name="key"/> in FacPUB.SysParam.SystemLanguage, or the key itself.</summary>
        public string GetInfoDesc(string key)
        {
            if (string.IsNullOrEmpty(key)) return key;
            DataTable table = SqlDatabase.ExecuteBatch("Select Top 1 ResText From Sys_LanguageRes Where ResID = @ResID And LanguageCode = @LanguageCode",
                new Dictionary<string, object> { { "@ResID", key }, { "@LanguageCode", FacPUB.SysParam.SystemLanguage ?? "" } }).Tables[0];
            return table.Rows.Count == 0 || table.Rows[0][0] == System.DBNull.Value ? key : table.Rows[0][0].ToString();
        }
    }
}
