using System;
using System.Windows.Forms;
using StandIn;

namespace FrmWMSHost
{
    /// <summary>
    /// FrmWMSHost [ModuleCode]: lists the registered screens, or opens the one given.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // As the ERP shell does, an error that a screen does not catch is shown, and the program goes on.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (sender, e) =>
            {
                Console.Error.WriteLine(e.Exception);
                MessageBox.Show(e.Exception.Message, "FrmWMSHost", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            try
            {
                HostSession.Start(StandInSettings.DatabaseFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "FrmWMSHost", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
            // The outside servers' stand-ins (LD sowing system, update server) serve on this machine.
            try
            {
                StandIn.LdSowing.LdSowingServer.Start();
                StandIn.UpdateServer.UpdateFtpServer.Start();
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Another host on this machine already serves them.
            }
            if (args.Length == 0)
            {
                Application.Run(new FrmScreenList());
                return 0;
            }
            Form screen = HostSession.TryCreateScreen(args[0]);
            if (screen == null) return 1;
            Application.Run(screen);
            return 0;
        }
    }
}
