using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonCls;
using FrmWMSHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FrmWMS.Tests
{
    /// <summary>
    /// Starts the host's session on a new temporary database made from db/ and the demo data (removed at the next
    /// start or at exit), after clearing what an earlier test may have left: open forms, a dialog answerer, message box texts.
    /// </summary>
    public static class TestDatabase
    {
        private static string lastFile;

        public static void Start()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Dialogs.StopAnswering();
            HKMessageBox.Shown.Clear();
            if (lastFile != null) File.Delete(lastFile);
            else AppDomain.CurrentDomain.ProcessExit += (s, e) => File.Delete(lastFile);
            lastFile = Path.Combine(Path.GetTempPath(), "FrmWMS.Tests." + Guid.NewGuid().ToString("N") + ".db");
            HostSession.Start(lastFile);
        }
    }
}
