/*
 * Opens every screen in the host's module registry after TestDatabase.Start and collects the
 * failures, so one run reports all of them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCls;
using FrmWMSHost;
using Xunit;

namespace FrmWMS.Tests
{
    /// <summary>
    /// The host's part: the registry it loads from the database and the screens it opens from it.
    /// </summary>
    public class HostTests
    {
        [Fact]
        public void EveryRegisteredScreenOpensFromTheHost()
        {
            TestDatabase.Start();
            var failed = new List<string>();
            using (new Dialogs())
            {
                // Requiring at least 44 modules makes an empty or short registry fail here instead
                // of passing an empty loop.
                Assert.True(FrmPublic.objModule.Count >= 44);
                for (int i = 0; i < FrmPublic.objModule.Count; i++)
                {
                    string code = FrmPublic.objModule[i].ModuleCode;
                    try
                    {
                        using (Form screen = HostSession.CreateScreen(code))
                        {
                            screen.Show();
                            // DoEvents lets pending messages and the idle answering of Dialogs run
                            // before the close.
                            Application.DoEvents();
                            screen.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Records the module code with the inner exception's message where one is
                        // set, then goes on to the next module.
                        failed.Add(code + ": " + (ex.InnerException ?? ex).Message);
                    }
                }
            }
            Assert.True(failed.Count == 0, string.Join(Environment.NewLine, failed));
        }
    }
}
