/*
 * Runs the sowing screens and the push to the LD sowing system, and checks their effects in the
 * database. Scan tests open the sowing screens from the menu or through the sowing task with
 * ScanSession, then compare SowingQty on the wave's pick lines, in Sequence order, and on its
 * boxes. Handlers with no field event to drive them are run by the local Invoke helper. Push tests
 * use the nested Push class, which starts LdSowingServer, opens FrmWMS_SendSowingInfo from the
 * host, and points the spool folder at a temporary directory that is removed on dispose.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraEditors;
using FrmWMS.MaterialScan;
using StandIn;
using StandIn.LdSowing;
using Xunit;

namespace FrmWMS.Tests
{
    /// <summary>Sowing: sowing scans, the sowing list, the push to the LD sowing system.</summary>
    public class SowingTests
    {
        [Fact]
        public void SowsTwoItemsFromTheSowingTaskAndABoxFromTheMenu()
        {
            using (var scan = new ScanSession())
            {
                scan.Drive<FrmWMS_MaterialSowScan>(form => scan.Enter(form, "txtBarCode", "6901000000028", "6901000000028"));
                WMS_ProjectTask.CallProjectTask("3", "SW-W001", "", "", () => { });
                Assert.Equal(new object[] { 2m, 0m, 0m }, ScanSession.Column("Select SowingQty From Wms_PickTaskPickDetail Where BillNo = 'SW-W001' Order By Sequence"));
                Assert.Equal(2m, ScanSession.Value("Select SowingQty From Wms_MaterialBoxDetail Where BoxID = 'SWBOX00001' And Sequence = '0001'"));

                // Sowing by box from the menu is added on top: a box, one scan and location SOW-01
                // raise the second line from 0 to 1.
                Form box = scan.Open("WMS_MaterialSowScan2", "SW-W001");
                scan.Enter(box, "txtBoxCode", "SW000001");
                scan.Enter(box, "txtBarCode", "6901000000059");
                scan.Enter(box, "txtSowingStorerCode", "SOW-01");
                Assert.Equal(new object[] { 2m, 1m, 0m }, ScanSession.Column("Select SowingQty From Wms_PickTaskPickDetail Where BillNo = 'SW-W001' Order By Sequence"));
                // Value needs exactly one scan log row for the wave, and that row must carry Qty
                // 1.
                Assert.Equal(1m, ScanSession.Value("Select Qty From Wms_MaterialSowScanLog Where WaveBillNo = 'SW-W001'"));
            }
        }

        [Fact]
        public void SowingByBoxWorksOnTheWaveTypedAfterAnother()
        {
            using (var scan = new ScanSession())
            {
                Form box = scan.Open("WMS_MaterialSowScan2", "SW-W001");
                // The screen opens on SW-W001, then XD-W001 is entered. SW-W001's lines must all
                // stay 0, which shows the work went to the entered wave.
                ScreenDriver.TypeAndEnter(ScanSession.Get<GridLookUpEdit>(box, "gluProjectBillNo"), "XD-W001");
                scan.Enter(box, "txtBoxCode", "SW000001");
                scan.Enter(box, "txtBarCode", "6901000000059");
                scan.Enter(box, "txtSowingStorerCode", "SOW-01");
                Assert.Equal(new object[] { 0m, 0m, 0m }, ScanSession.Column("Select SowingQty From Wms_PickTaskPickDetail Where BillNo = 'SW-W001' Order By Sequence"));
            }
        }

        [Fact]
        public void TheSowingTaskOfAWaveThatLeavesTheTypeOpenAsksForIt()
        {
            using (var scan = new ScanSession())
            {
                bool putAway = false;
                // The type is chosen by calling SelectType with the int 2; Call uses the
                // argument's type to pick the overload.
                scan.Drive<FrmWMS_SelSowingType>(select => ScreenDriver.Call(select, "SelectType", 2));
                // The flag becomes true only if the sowing task actually opens the sow/put-away
                // screen after the type is chosen.
                scan.Drive<FrmWMS_MaterialSowPutSelfScan>(form => putAway = true);
                WMS_ProjectTask.CallProjectTask("3", "PIK-V01", "", "", () => { });
                Assert.True(putAway);
            }
        }

        [Fact]
        public void PrintsTheSowingListToTheSpoolAndFinishesTheSowing()
        {
            // The current spool folder is kept for restoring later, and a new empty temporary
            // folder receives the print output.
            string spool = StandInSettings.SpoolFolder, temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string settings = WMS_PrintBarSet.WmsPrintParamSetPath;
            try
            {
                StandInSettings.SpoolFolder = temp;
                Directory.CreateDirectory(WMS_PrintBarSet.WmsConfigFileDirectory);
                var set = new DataTable("MagSetTable");
                set.Columns.Add("KeyCode");
                set.Columns.Add("KeyValue");
                // The settings file holds only the sowing print template key. It is written with
                // its schema so the table can be read back with its column layout.
                set.Rows.Add("SowPrintTemplateID", "SOWLIST");
                set.WriteXml(settings, XmlWriteMode.WriteSchema);
                using (var scan = new ScanSession())
                {
                    Form list = scan.Open("WMS_PrintSowList", "SW-W001");
                    Invoke(list, "BtnOK_Click");
                    // Single requires exactly one printed file matching "*-print-*.xml" in the new
                    // folder.
                    string printed = File.ReadAllText(Directory.GetFiles(temp, "*-print-*.xml").Single());
                    // The printed text must list SOW-01 with 2 and SOW-02 with 1, in that order,
                    // each followed by "___".
                    Assert.Contains("SOW-01(2)___SOW-02(1)___", printed);
                    Invoke(list, "BtnFinishSow_Click");
                    // Finishing the sowing leaves the lines at 2, 1 and 1, where an untouched
                    // session reads 0, 0 and 0.
                    Assert.Equal(new object[] { 2m, 1m, 1m }, ScanSession.Column("Select SowingQty From Wms_PickTaskPickDetail Where BillNo = 'SW-W001' Order By Sequence"));
                }
            }
            finally
            {
                // The finally block restores the spool folder and removes the settings file and
                // temporary folder even when an assertion fails.
                StandInSettings.SpoolFolder = spool;
                File.Delete(settings);
                Directory.Delete(temp, true);
            }
        }

        [Fact]
        public void TheSowingListFinishesTheWaveTypedAfterAnother()
        {
            using (var scan = new ScanSession())
            {
                Form list = scan.Open("WMS_PrintSowList", "SW-W001");
                ScreenDriver.TypeAndEnter(ScanSession.Get<GridLookUpEdit>(list, "gluProjectBillNo"), "XD-W001");
                // The entered wave must be stored in ProBillNo, so finishing it must not touch
                // SW-W001.
                Assert.Equal("XD-W001", ScreenDriver.Get<string>(list, "ProBillNo"));
                Invoke(list, "BtnFinishSow_Click");
                Assert.Equal(new object[] { 0m, 0m, 0m }, ScanSession.Column("Select SowingQty From Wms_PickTaskPickDetail Where BillNo = 'SW-W001' Order By Sequence"));
            }
        }

        [Fact]
        public void TakesOneSownItemBackFromTheSowingList()
        {
            using (var scan = new ScanSession())
            {
                // Two units are sown first, so there is something to take back.
                scan.Drive<FrmWMS_MaterialSowScan>(form => scan.Enter(form, "txtBarCode", "6901000000028", "6901000000028"));
                WMS_ProjectTask.CallProjectTask("3", "SW-W001", "", "", () => { });
                scan.Drive<FrmWMS_MaterialPickTaskDel>(delete =>
                {
                    // ClickCell ticks the Flag cell of the first row with mouse events before the
                    // one-line delete runs.
                    ScreenDriver.ClickCell(ScanSession.Get<DevExpress.XtraGrid.Views.Grid.GridView>(delete, "gvDetail"), 0, "Flag");
                    Invoke(delete, "BtnDeleteOne_Click");
                });
                // BtnDelete on the sowing list opens the delete screen that the driver above
                // works.
                Invoke(scan.Open("WMS_PrintSowList", "SW-W001"), "BtnDelete_Click");
                // Taking one back from 2 leaves 1 on the first pick line and on the box line, and
                // the person row's OutQty reads 1.
                Assert.Equal(new object[] { 1m, 0m, 0m }, ScanSession.Column("Select SowingQty From Wms_PickTaskPickDetail Where BillNo = 'SW-W001' Order By Sequence"));
                Assert.Equal(1m, ScanSession.Value("Select SowingQty From Wms_MaterialBoxDetail Where BoxID = 'SWBOX00001' And Sequence = '0001'"));
                Assert.Equal(1m, ScanSession.Value("Select OutQty From Wms_PickTaskPerson Where BillNo = 'SW-W001' And TaskType = '3'"));
            }
        }

        [Fact]
        public void PushesTheSowingOrdersToTheLdSystemAndThePickRowsToTheServer()
        {
            using (var push = new Push())
            {
                push.Send();
                // One order file is written per wave and sowing location, named
                // "wave_location.json". Sorting makes the comparison independent of directory
                // order.
                Assert.Equal(new[] { "SW-W001_SOW-01.json", "SW-W001_SOW-02.json" }, Directory.GetFiles(LdSowingServer.OrderFolder).Select(Path.GetFileName).OrderBy(f => f));
                Assert.Contains("\"barcode\":\"6901000000059\"", File.ReadAllText(Path.Combine(LdSowingServer.OrderFolder, "SW-W001_SOW-01.json")));
                // Both location orders are logged as sent, and the pick rows produce one
                // successful send log row.
                Assert.Equal(2, Convert.ToInt32(ScanSession.Value("Select Count(*) From Wms_LogSendSowingInfo Where WaveBillNo = 'SW-W001' And ISOK = 1")));
                Assert.Equal(1, Convert.ToInt32(ScanSession.Value("Select Count(*) From Wms_LogSendOutStorer Where WaveBillNo = 'SW-W001' And ISOK = 1")));
            }
        }

        [Fact]
        public void PushesACrossDockWaveWithItsOutLinesAndAWaveWithBothKindsOfLinesOnce()
        {
            using (var push = new Push())
            {
                push.Send("'PIK-V01', 'XD-W001'");
                // The cross-dock wave's order for SOW-01 carries quantity 2.0 for the scanned
                // code.
                Assert.Contains("\"qty\":2.0,\"barcode\":\"6901000000073\"", File.ReadAllText(Path.Combine(LdSowingServer.OrderFolder, "XD-W001_SOW-01.json")));
                // The order for PIK-V01 must list the code exactly once, even though the wave has
                // lines of both kinds.
                Assert.Single(Regex.Matches(File.ReadAllText(Path.Combine(LdSowingServer.OrderFolder, "PIK-V01_SOW-01.json")), "6901000000059"));
            }
        }

        [Fact]
        public void AnOrderTheLdSystemHasAlreadyStartedCountsAsSent()
        {
            using (var push = new Push())
            {
                push.Send();
                // The second push hits orders the server has already started.
                push.Send();
                // Value needs a single row, so the repeat push keeps one log row for SOW-01, and
                // that row now carries ORDER_ALREADY_STARTED. The count of successful rows stays
                // at 2.
                Assert.Contains("ORDER_ALREADY_STARTED", ScanSession.Value("Select ErrorMsg From Wms_LogSendSowingInfo Where SowingStorerCode = 'SOW-01'").ToString());
                Assert.Equal(2, Convert.ToInt32(ScanSession.Value("Select Count(*) From Wms_LogSendSowingInfo Where WaveBillNo = 'SW-W001' And ISOK = 1")));
            }
        }

        [Fact]
        public void SowingScanRefusesAnItemNotOnTheWave()
        {
            using (var scan = new ScanSession())
            {
                Form form = scan.Open("WMS_MaterialSowScan", "SW-W001");
                scan.Enter(form, "txtBarCode", "6901000000073");
                // The refusal text is the barcode label, the bracketed code, then the
                // WMS_MaterialSowScan15 resource text. No pick line changes.
                Assert.Equal(ScanSession.Get<LabelControl>(form, "lblBarCode").Text + "[6901000000073]" + FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan15"), scan.Texts.Last());
                Assert.Equal(new object[] { 0m, 0m, 0m }, ScanSession.Column("Select SowingQty From Wms_PickTaskPickDetail Where BillNo = 'SW-W001' Order By Sequence"));
            }
        }

        [Fact]
        public void SowingScanWorksOnTheWaveTypedAfterAnother()
        {
            using (var scan = new ScanSession())
            {
                Form form = scan.Open("WMS_MaterialSowScan", "SW-W001");
                // A code of SW-W001 scanned after XD-W001 is entered gets the same refusal,
                // because the scan is checked against the entered wave.
                ScreenDriver.TypeAndEnter(ScanSession.Get<GridLookUpEdit>(form, "gluProjectBillNo"), "XD-W001");
                scan.Enter(form, "txtBarCode", "6901000000028");
                Assert.Equal(ScanSession.Get<LabelControl>(form, "lblBarCode").Text + "[6901000000028]" + FrmWMS_GetRes.GetInfo("WMS_MaterialSowScan15"), scan.Texts.Last());
            }
        }

        [Fact]
        public void ASowingTaskOfBothTypesAsksWhichSowingToOpen()
        {
            using (var scan = new ScanSession())
            {
                // This setup sets PickType '1' on XD-W001 and gives it a pick line with SowingQty
                // 0. Value below then relies on this being the wave's only pick line.
                SqlServer.SqlDatabase.ExecuteNonQuery("Update Wms_PickTaskMaster Set PickType = '1' Where BillNo = 'XD-W001'"
                    + " Insert Into Wms_PickTaskPickDetail (CompanyID, BillNo, Sequence, MaterialID, SizeID, Qty, PickQty, SowingQty, SowingStorerID, OutStatus)"
                    + " Values ('01', 'XD-W001', '0001', 'M001', 'Z1', 1, 1, 0, 'L012', '0')");
                // The dialog is answered with sowing type 1 and OK, so the sowing scan screen
                // opens next and the driver below works it.
                scan.Drive<FrmWMS_SelSowingType>(select => { select.SowingType = 1; select.DialogResult = DialogResult.OK; });
                scan.Drive<FrmWMS_MaterialSowScan>(form => scan.Enter(form, "txtBarCode", "6901000000011"));
                WMS_ProjectTask.CallProjectTask("3", "XD-W001", "", "", () => { });
                Assert.Equal(1m, ScanSession.Value("Select SowingQty From Wms_PickTaskPickDetail Where BillNo = 'XD-W001'"));
            }
        }

        /// <summary>
        /// The handler is looked up by name alone, so it must not be overloaded. It is called with
        /// a null sender and EventArgs.Empty.
        /// </summary>
        static void Invoke(Form form, string handler)
        {
            MethodInfo m = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // The reflection wrapper is unwrapped, so the test fails with the handler's own
            // exception.
            try { m.Invoke(form, new object[] { null, EventArgs.Empty }); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
            Application.DoEvents();
        }

        /// <summary>FrmWMS_SendSowingInfo from the host with the LD replacement listening and its orders in a temporary folder.</summary>
        sealed class Push : IDisposable
        {
            /// <summary>
            /// Supplies the database and dialog answering for the push screen.
            /// </summary>
            readonly ScanSession scan;
            /// <summary>
            /// Captured when the field is initialised, before the constructor replaces the spool
            /// folder, so Dispose can restore it.
            /// </summary>
            readonly string spool = StandInSettings.SpoolFolder;
            readonly Form form;

            public Push()
            {
                // The LD server is started before the push screen exists, so every push has a
                // listener.
                LdSowingServer.Start();
                scan = new ScanSession();
                StandInSettings.SpoolFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                form = FrmWMSHost.HostSession.CreateScreen("WMS_SendSowingInfo");
                form.Show();
                ScanSession.Get<LookUpEdit>(form, "lueSynStatus").EditValue = 3;
            }

            /// <summary>Queries, ticks the rows of the waves (quoted, comma-separated; SW-W001 unless given) and pushes.</summary>
            public void Send(string waves = "'SW-W001'")
            {
                // The query runs first to fill dtMaster. The filter then reads, for example,
                // "WaveBillNo In ('PIK-V01', 'XD-W001')" and ticks IsSelect on every matching row
                // before the push.
                Invoke(form, "BtnQuery_Click");
                foreach (DataRow r in ScanSession.Get<DataTable>(form, "dtMaster").Select("WaveBillNo In (" + waves + ")")) r["IsSelect"] = 1;
                Invoke(form, "BtnOK_Click");
            }

            /// <summary>
            /// The session is released first. The temporary spool folder is deleted while
            /// StandInSettings.SpoolFolder still points at it, and only then is the saved path put
            /// back.
            /// </summary>
            public void Dispose()
            {
                scan.Dispose();
                Directory.Delete(StandInSettings.SpoolFolder, true);
                StandInSettings.SpoolFolder = spool;
            }
        }
    }
}
