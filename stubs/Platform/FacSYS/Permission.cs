// Stand-in for the ERP platform (FacSYS): function rights of the signed-in user, read from
// Sys_UserRight(UserID, ModuleCode, RightCode); '*' in ModuleCode or RightCode grants every module or right.
using System.Collections.Generic;
using SqlServer;

namespace FacSYS
{
    /// <summary>Function rights.</summary>
    public static class Permission
    {
        /// <summary>True when FacPUB.SysParam.UserID holds <paramref name="right"/> on <paramref name="moduleCode"/>.</summary>
        public static bool FunctionPopedom(string moduleCode, string right)
        {
            return SqlDatabase.ExecuteBatch(
                "Select Count(*) From Sys_UserRight Where UserID = @UserID And (ModuleCode = @ModuleCode Or ModuleCode = '*') And (RightCode = @RightCode Or RightCode = '*')",
                new Dictionary<string, object> { { "@UserID", FacPUB.SysParam.UserID ?? "" }, { "@ModuleCode", moduleCode ?? "" }, { "@RightCode", right ?? "" } })
                .Tables[0].Rows[0][0].ToString() != "0";
        }
    }
}
