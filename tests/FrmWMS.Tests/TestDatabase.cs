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
        public static void Start()
        {
            string file = Path.Combine(Path.GetTempPath(), "FrmWMS.Tests." + Guid.NewGuid().ToString("N") + ".db");
            HostSession.Start(file);
        }
    }
}
