using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CommonCls;
using FacPUB;
using SqlServer;
using StandIn;

namespace FrmWMSHost
{
    /// <summary>
    /// The ERP shell's part: the database, the signed-in session (SysParam) and the module registry.
    /// </summary>
    public static class HostSession
    {
        /// <summary>Scripts that make a new database, in order, before the demo data (copied beside the program under db/).</summary>
        public static readonly string[] DatabaseScripts = { "schema.sql", "platform.sql", "procedures.sql" };

        /// <summary>
        /// Opens the database (making it from db/ and the layouts of PrintModle/ when the file is missing), signs in and fills the registry.
        /// </summary>
        public static void Start(string databaseFile)
        {
            StandInSettings.DatabaseFile = databaseFile;
            SqlDatabase.DatabaseFile = databaseFile;
            if (!File.Exists(databaseFile))
            {
                string dir = Path.Combine(StandInSettings.BaseDirectory, "db");
                var scripts = new List<string>(Array.ConvertAll(DatabaseScripts, s => Path.Combine(dir, s)));
                string[] demo = Directory.GetFiles(dir, "demo*.sql");
                Array.Sort(demo, StringComparer.Ordinal);
                scripts.AddRange(demo);
                SqlDatabase.CreateDatabase(databaseFile, scripts.ToArray());
                // The demo print templates take their layouts from the module's own, in PrintModle\ beside the program.
                foreach (string layout in Directory.GetFiles(Path.Combine(StandInSettings.BaseDirectory, "PrintModle"), "*.repx"))
                    SqlDatabase.ExecuteNonQuery("Update Bas_PrintTemplate Set Content = @Content Where PrtTmpID = @PrtTmpID",
                        new Dictionary<string, object> { { "@Content", File.ReadAllText(layout) }, { "@PrtTmpID", Path.GetFileNameWithoutExtension(layout) } });
            }
            SignIn(StandInSettings.Setting("Company", "01"), StandInSettings.Setting("UserID", "admin"),
                StandInSettings.Setting("PersonnelID", "P001"), StandInSettings.Setting("StockID", "S01"));
            SysParam.SystemLanguage = StandInSettings.Setting("SystemLanguage", "EN");
            SysParam.StandaloneDatabase = StandInSettings.Setting("StandaloneDatabase", "true") == "true";
            LoadModules();
        }

        /// <summary>
        /// Fills the session values from the company, user, personnel and warehouse rows.
        /// </summary>
        public static void SignIn(string company, string userID, string personnelID, string stockID)
        {
            var p = new Dictionary<string, object> { { "@Company", company }, { "@UserID", userID }, { "@PersonnelID", personnelID }, { "@StockID", stockID } };
            SysParam.Company = company;
            SysParam.CompanyName = Read("Select * From Bas_Company Where CompanyID = @Company", p, "CompanyName");
            SysParam.UserID = userID;
            SysParam.UserName = Read("Select * From Sys_User Where UserID = @UserID", p, "UserName");
            SysParam.PersonnelID = personnelID;
            SysParam.WmsPersonnelCode = Read("Select * From Bas_Personnel Where CompanyID = @Company And PersonnelID = @PersonnelID", p, "PersonnelCode");
            SysParam.WmsPersonnelName = Read("Select * From Bas_Personnel Where CompanyID = @Company And PersonnelID = @PersonnelID", p, "PersonnelName");
            SysParam.WmsStockID = stockID;
            SysParam.WmsStockCode = Read("Select * From Bas_Stock Where CompanyID = @Company And StockID = @StockID", p, "StockCode");
            SysParam.WmsStockName = Read("Select * From Bas_Stock Where CompanyID = @Company And StockID = @StockID", p, "StockName");
        }

        /// <summary>
        /// Loads the module registry (code → caption, class name, argument) from the platform's table.
        /// </summary>
        public static void LoadModules()
        {
            FrmPublic.objModule.Clear();
            DataTable modules = SqlDatabase.ExecuteBatch("Select ModuleCode, ModuleName, ClassName, Argument From Sys_Module Order By SortNo").Tables[0];
            foreach (DataRow row in modules.Rows)
            {
                FrmPublic.objModule.Add(new ModuleItem
                {
                    ModuleCode = row["ModuleCode"].ToString(),
                    ModuleName = row["ModuleName"].ToString(),
                    ClassName = row["ClassName"].ToString(),
                    Argument = row["Argument"].ToString()
                });
            }
        }

        /// <summary>
        /// Creates the screen registered under a module code: through its constructor that takes a module
        /// code where it has one (a scan screen's string constructor takes a task bill instead) (given the registry's argument, else the code itself), else the parameterless one.
        /// </summary>
        public static Form CreateScreen(string moduleCode)
        {
            int index = FrmPublic.objModule.FindbyCode(moduleCode);
            if (index < 0) throw new ArgumentException("No screen is registered under " + moduleCode);
            ModuleItem item = FrmPublic.objModule[index];
            Type type = typeof(FrmWMS.FrmWMSPublic).Assembly.GetType(item.ClassName, true, true);
            ConstructorInfo withCode = type.GetConstructor(new[] { typeof(string) });
            if (withCode != null && string.Equals(withCode.GetParameters()[0].Name, "moduleCode", StringComparison.OrdinalIgnoreCase))
                return (Form)withCode.Invoke(new object[] { string.IsNullOrEmpty(item.Argument) ? item.ModuleCode : item.Argument });
            return (Form)Activator.CreateInstance(type);
        }

        /// <summary>
        /// Creates a screen, showing the error where it fails to open.
        /// </summary>
        public static Form TryCreateScreen(string moduleCode)
        {
            try
            {
                return CreateScreen(moduleCode);
            }
            catch (Exception ex)
            {
                Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                MessageBox.Show(inner.ToString(), moduleCode, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        private static string Read(string sql, IDictionary<string, object> parameters, string column)
        {
            DataTable table = SqlDatabase.ExecuteBatch(sql, parameters).Tables[0];
            return table.Rows.Count > 0 && table.Columns.Contains(column) ? table.Rows[0][column].ToString() : "";
        }
    }
}
