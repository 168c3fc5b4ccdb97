/*
 * Drives the location-print, print-settings, held-bill release and client-update screens against
 * the demo database and checks spool files, messages and table rows. xUnit builds a new instance
 * for each test: the constructor calls TestDatabase.Start, opens a Dialogs scope and points
 * StandInSettings.SpoolFolder at a new temporary folder. Dispose then ends the scope, deletes that
 * folder, restores the saved folder and deletes the workstation print settings file. Screens are
 * opened through Screen, controls are found by name through Find, and private fields and handlers
 * are reached by reflection through Get and Call.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using FacPUB;
using FrmWMS.MaterialScan;
using FrmWMSHost;
using SqlServer;
using StandIn;
using StandIn.UpdateServer;
using Xunit;

namespace FrmWMS.Tests
{
    /// <summary>
    /// Printing, settings, sync and update: location barcodes, this workstation's print settings,
    /// releasing held ERP source bills and the client update from the update server; demo data
    /// stubs/Data/demo_printsync.sql.
    /// </summary>
    public class PrintSyncTests : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor body replaces the folder, so Dispose
        /// can put the original back.
        /// </summary>
        readonly string spool = StandInSettings.SpoolFolder;
        readonly Dialogs dialogs;

        public PrintSyncTests()
        {
            TestDatabase.Start();
            dialogs = new Dialogs();
            // A GUID-named folder under the temp path keeps each test's jobs apart, so a single
            // file found there is this test's job.
            StandInSettings.SpoolFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        }

        public void Dispose()
        {
            dialogs.Dispose();
            // Removes the folder together with any jobs in it before the previous folder is
            // restored.
            Directory.Delete(StandInSettings.SpoolFolder, true);
            StandInSettings.SpoolFolder = spool;
            // Removes the print settings XML that SaveSettings or the settings screen may have
            // written, so no template choice carries into the next test.
            File.Delete(WMS_PrintBarSet.WmsPrintParamSetPath);
        }

        [Fact]
        public void PrintsTheBarcodesOfTwoLocations()
        {
            // Selects the location template by writing the settings file directly rather than
            // through the settings screen.
            SaveSettings("StorerCodeTemplateID", "WMS_StorerCode");
            Form screen = Screen("WMS_PrintStorerCode");
            Find<TextEdit>(screen, "txtStorerB").Text = "A-01-01";
            Find<TextEdit>(screen, "txtStorerE").Text = "A-01-02";
            // Refresh lists the range from A-01-01 to A-01-02, and select-all ticks both rows
            // before the print.
            Get<BarItem>(screen, "BtnRefresh").PerformClick();
            Call(screen, "lklSelectAll_LinkClicked", null, null);
            Get<BarItem>(screen, "BtnPrint").PerformClick();

            string job = File.ReadAllText(Directory.GetFiles(StandInSettings.SpoolFolder).Single());
            Assert.Contains("<StorerCode>A-01-01</StorerCode>", job);
            Assert.Contains("<StorerCode>A-01-02</StorerCode>", job);
            Assert.DoesNotContain("[StorerCode", job);
            // Rows joins each row's columns with spaces: L001 and L002 were printed once, so they
            // read 1 1, while L003, which was not printed, stays 0 0.
            Assert.Equal(new[] { "L001 1 1", "L002 1 1", "L003 0 0" }, Rows("Select StorerID, PrintStatus, PrintCount From Wms_Bas_Storer Where StorerID In ('L001', 'L002', 'L003') Order By StorerID"));
        }

        [Fact]
        public void PrintingWithNoLocationTickedOnlyTellsTheUser()
        {
            Form screen = Screen("WMS_PrintStorerCode");
            Find<TextEdit>(screen, "txtStorerB").Text = "A-01-01";
            Get<BarItem>(screen, "BtnRefresh").PerformClick();
            // Printing right after a refresh, with no row ticked, must write no job.
            Get<BarItem>(screen, "BtnPrint").PerformClick();

            // Exactly one message was shown, and it is the no-location message.
            Assert.Equal(new[] { FrmWMS_GetRes.GetInfo("NoPrintStorerCode") }, HKMessageBox.Shown);
            Assert.Empty(Directory.GetFiles(StandInSettings.SpoolFolder));
        }

        [Fact]
        public void SavesThePrintSettingsAndShowsThemOnReopening()
        {
            Form screen = Screen("WMS_PrintBarParamSet");
            Find<GridLookUpEdit>(screen, "gluStorerCodeTemplateID").EditValue = "WMS_StorerCode";
            Find<ComboBoxEdit>(screen, "cmbBoxPrint").Text = "Office printer";
            Find<SimpleButton>(screen, "btnSave").PerformClick();
            // Closing before reopening means the second screen must load the values from the saved
            // file.
            screen.Close();

            Form again = Screen("WMS_PrintBarParamSet");
            Assert.Equal("WMS_StorerCode", Find<GridLookUpEdit>(again, "gluStorerCodeTemplateID").EditValue);
            Assert.Equal("Office printer", Find<ComboBoxEdit>(again, "cmbBoxPrint").Text);
            // GetPrintSetParam returns the same saved value by its key.
            Assert.Equal("WMS_StorerCode", WMS_PrintBarSet.GetPrintSetParam("StorerCodeTemplateID"));
        }

        [Fact]
        public void PrintsATestLabelOnTheLabelPrinter()
        {
            Form screen = Screen("WMS_PrintBarParamSet");
            // Turns on the label printer at COM1 before the test print, whose job lands in the
            // spool folder.
            Find<CheckEdit>(screen, "chkUsedDevice").Checked = true;
            Find<LookUpEdit>(screen, "luePrintPort").EditValue = "COM1";
            Find<SimpleButton>(screen, "btnPrintTest").PerformClick();

            Assert.Contains("PRINT TEST", File.ReadAllText(Directory.GetFiles(StandInSettings.SpoolFolder).Single()));
        }

        [Fact]
        public void ReleasesAHeldErpBillSoThatItNoLongerLists()
        {
            // The WMS runs on a database of its own (the release refuses otherwise); the host does not set it yet.
            SysParam.StandaloneDatabase = true;
            // The finally block turns the flag off again even when an assertion fails, so later
            // tests see the default.
            try
            {
                Form screen = Screen("WMS_BillModify");
                Get<BarItem>(screen, "BtnRefresh").PerformClick();
                DevExpress.XtraGrid.Views.Grid.GridView grid = Get<DevExpress.XtraGrid.Views.Grid.GridView>(screen, "gvBillInfo");
                // Finds the row of PR-BM01; Single throws unless it is listed exactly once.
                int row = Enumerable.Range(0, grid.RowCount).Single(i => grid.GetRowCellValue(i, "BillNo").ToString() == "PR-BM01");
                // Ticking IsSelect marks the bill, which BtnAudit then releases.
                grid.SetRowCellValue(row, "IsSelect", 1);
                Get<BarItem>(screen, "BtnAudit").PerformClick();

                // After the release the grid drops PR-BM01 but keeps PR-W001, the receipt's
                // WmsStatus reads 0, and its SD_WMS_SourceBill row is gone.
                Assert.DoesNotContain("PR-BM01", Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRowCellValue(i, "BillNo").ToString()));
                Assert.Contains("PR-W001", Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRowCellValue(i, "BillNo").ToString()));
                Assert.Equal(new[] { "0" }, Rows("Select WmsStatus From SD_Pur_ReceiptMaster Where BillNo = 'PR-BM01'"));
                Assert.Empty(Rows("Select BillNo From SD_WMS_SourceBill Where BillNo = 'PR-BM01'"));
            }
            finally { SysParam.StandaloneDatabase = false; }
        }

        [Fact]
        public void ABillInAWaveIsNotOfferedForRelease()
        {
            // Puts SR-BM01 into wave W-BM, so that only SR-W001 is still offered among the
            // Sal_Reject bills.
            SqlDatabase.ExecuteNonQuery("Insert Into Wms_PickTaskContainBillList (CompanyID, BillNo, SourceBillNo, SourceBillTypeID) Values ('01', 'W-BM', 'SR-BM01', 'Sal_Reject')");
            Form screen = Screen("WMS_BillModify");
            // Only the Sal_Reject bill type is ticked for the query.
            Find<CheckEdit>(screen, "chkPur_Receipt").Checked = false;
            Find<CheckEdit>(screen, "chkSal_Reject").Checked = true;
            Get<BarItem>(screen, "BtnRefresh").PerformClick();

            DevExpress.XtraGrid.Views.Grid.GridView grid = Get<DevExpress.XtraGrid.Views.Grid.GridView>(screen, "gvBillInfo");
            Assert.Equal(new[] { "SR-W001" }, Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRowCellValue(i, "BillNo").ToString()));
        }

        [Fact]
        public void SelectAllAndClearAllBeforeAQueryDoNothing()
        {
            Form screen = Screen("WMS_BillModify");
            // Pressed before any query, the select-all and clear-all buttons must neither throw
            // nor add rows.
            Get<BarItem>(screen, "BtnAdd").PerformClick();
            Get<BarItem>(screen, "BtnDelete").PerformClick();
            Assert.Equal(0, Get<DevExpress.XtraGrid.Views.Grid.GridView>(screen, "gvBillInfo").RowCount);
        }

        [Fact]
        public void UpdatesTheClientFromTheUpdateServerAndRecordsTheVersion()
        {
            UpdateFtpServer.Start();
            string updated = Path.Combine(Application.StartupPath, "UpdateNotes.txt");
            try
            {
                Form screen = Screen("WMS_Update");
                Find<SimpleButton>(screen, "btnUpdate").PerformClick();

                Assert.Equal(new[] { FrmWMS_GetRes.GetInfo("SystemUpdateSuccess") }, HKMessageBox.Shown);
                // The installed notes file must have the same text as the server's copy.
                Assert.Equal(File.ReadAllText(Path.Combine(UpdateFtpServer.Folder, "UpdateNotes.txt")), File.ReadAllText(updated));
                // The newest Local version row now reads 1.0.1.
                Assert.Equal(new[] { "1.0.1" }, Rows("Select Top 1 VersionNo From Sys_WMSVersion Where Side = 'Local' Order By VersionDate Desc"));
            }
            finally { File.Delete(updated); }
        }

        [Fact]
        public void AnUnreachableUpdateServerEndsInAMessage()
        {
            string settings = Path.Combine(Application.StartupPath, "AutoUpdate.xml"), original = File.ReadAllText(settings);
            // Swaps the server's port for port 1 in the settings text, so the update cannot
            // connect.
            File.WriteAllText(settings, original.Replace(":" + UpdateFtpServer.Port + "/", ":1/"));
            try
            {
                Form screen = Screen("WMS_Update");
                Find<SimpleButton>(screen, "btnUpdate").PerformClick();

                Assert.Single(HKMessageBox.Shown);
                // Exactly one Local row remains and it still reads 1.0.0, so no version was
                // recorded.
                Assert.Equal(new[] { "1.0.0" }, Rows("Select VersionNo From Sys_WMSVersion Where Side = 'Local'"));
            }
            finally { File.WriteAllText(settings, original); }
        }

        [Fact]
        public void AFailedDownloadCopiesNoFileLeftFromBeforeAndRecordsNoVersion()
        {
            string settings = Path.Combine(Application.StartupPath, "AutoUpdate.xml"), original = File.ReadAllText(settings);
            string download = Path.Combine(Path.GetTempPath(), "UpdateDownload"), updated = Path.Combine(Application.StartupPath, "UpdateNotes.txt");
            File.WriteAllText(settings, original.Replace(":" + UpdateFtpServer.Port + "/", ":1/"));
            Directory.CreateDirectory(download);
            // A leftover partial file in the download folder must not be copied into the startup
            // folder when the download fails.
            File.WriteAllText(Path.Combine(download, "UpdateNotes.txt"), "partial");
            try
            {
                Form screen = Screen("WMS_Update");
                Find<SimpleButton>(screen, "btnUpdate").PerformClick();

                Assert.Single(HKMessageBox.Shown);
                Assert.False(File.Exists(updated));
                Assert.Equal(new[] { "1.0.0" }, Rows("Select VersionNo From Sys_WMSVersion Where Side = 'Local'"));
            }
            finally
            {
                File.WriteAllText(settings, original);
                if (Directory.Exists(download)) Directory.Delete(download, true);
                File.Delete(updated);
            }
        }

        #region helpers
        /// <summary>
        /// Writes a single key and value as the MagSetTable XML with its schema, replacing any
        /// existing file, so only that key is set.
        /// </summary>
        static void SaveSettings(string key, string value)
        {
            DataTable table = new DataTable("MagSetTable");
            table.Columns.Add("KeyCode");
            table.Columns.Add("KeyValue");
            table.Rows.Add(key, value);
            Directory.CreateDirectory(WMS_PrintBarSet.WmsConfigFileDirectory);
            table.WriteXml(WMS_PrintBarSet.WmsPrintParamSetPath, XmlWriteMode.WriteSchema);
        }

        static Form Screen(string moduleCode)
        {
            Form form = HostSession.CreateScreen(moduleCode);
            form.Show();
            // DoEvents lets the shown form process its pending window messages before the test
            // touches it.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Searches all nested controls by name; Single throws unless exactly one control matches.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control { return (T)form.Controls.Find(name, true).Single(); }

        /// <summary>
        /// Walks from the runtime type up through its base types, because GetField does not return
        /// private fields declared on a base class; throws ArgumentException naming the field when
        /// no type has it.
        /// </summary>
        static T Get<T>(object owner, string field)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new ArgumentException(field);
        }

        static void Call(object owner, string method, params object[] args)
        {
            // Unlike Get, only the runtime type is searched. A TargetInvocationException is
            // unwrapped so the test sees the handler's own exception.
            try { owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
            // DoEvents after the call lets messages queued by the handler run before the asserts.
            Application.DoEvents();
        }

        static string[] Rows(string sql)
        {
            // Runs the SQL and flattens each row of the first table into its values joined by
            // spaces; Convert.ToString turns DBNull into an empty string.
            return SqlDatabase.ExecuteBatch(sql).Tables[0].Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(Convert.ToString))).ToArray();
        }
        #endregion
    }
}
