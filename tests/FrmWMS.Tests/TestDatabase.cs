using System;
using System.IO;
using FrmWMSHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FrmWMS.Tests
{
    /// <summary>
    /// Starts the host's session on a new temporary database made from db/ and the demo data.
    /// </summary>
    public static class TestDatabase
    {
        private static string lastFile;

        public static void Start()
        {
            if (lastFile != null) File.Delete(lastFile);
            lastFile = Path.Combine(Path.GetTempPath(), "FrmWMS.Tests." + Guid.NewGuid().ToString("N") + ".db");
            HostSession.Start(lastFile);
        }
    }
}
