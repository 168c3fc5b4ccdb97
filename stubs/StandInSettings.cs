// Stand-in settings: where the stand-ins of this folder keep their files (database, spool folder) and
// which local addresses replace outside servers. Read from the program's app.config (appSettings),
// falling back to defaults beside the program; the host and the tests may set them.
using System;
using System.Configuration;
using System.IO;

namespace StandIn
{
    /// <summary>
    /// Settings shared by the stand-ins.
    /// </summary>
    public static class StandInSettings
    {
        private static string databaseFile;
        private static string spoolFolder;

        /// <summary>SQLite file behind the SQL Server stand-in (appSettings "DatabaseFile").</summary>
        public static string DatabaseFile
        {
            get { return databaseFile ?? (databaseFile = Path.Combine(BaseDirectory, Setting("DatabaseFile", "FrmWMS.db"))); }
            set { databaseFile = value; }
        }

        /// <summary>Folder where printers, reports and previews write what they get (appSettings "SpoolFolder").</summary>
        public static string SpoolFolder
        {
            get
            {
                if (spoolFolder == null) spoolFolder = Path.Combine(BaseDirectory, Setting("SpoolFolder", "spool"));
                Directory.CreateDirectory(spoolFolder);
                return spoolFolder;
            }
            set { spoolFolder = value; }
        }

        /// <summary>Folder of the running program.</summary>
        public static string BaseDirectory
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>An appSettings value, or the default where it is not set.</summary>
        public static string Setting(string key, string defaultValue)
        {
            string value = null;
            try { value = ConfigurationManager.AppSettings[key]; } catch (ConfigurationErrorsException) { }
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
