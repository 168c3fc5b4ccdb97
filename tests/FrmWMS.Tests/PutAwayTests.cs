/*
 * Runs the put-away screens the way a scanner user would and checks the results in the database.
 * Each test opens a screen on a wave through ScanSession, enters codes into its fields, and then
 * queries stock, task and box quantities. Screens that open modally from the task list are handled
 * by a driver registered with Drive, so the registration must come before
 * WMS_ProjectTask.CallProjectTask or the button click that opens them. Refusals are checked in two
 * ways: the last text the session answered (or HKMessageBox.Shown) shows the refusal, and queries
 * show that nothing was written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraEditors;
using FrmWMS.MaterialScan;
using FrmWMSHost;
using SqlServer;
using Xunit;

namespace FrmWMS.Tests
{
    /// <summary>Put-away: put-away scan by item and by box, sow/put-away by box scan.</summary>
    public class PutAwayTests
    {
        [Fact]
        public void PutsTwoItemsAwayFromTheMenuAndABoxFromTheTask()
        {
            using (var scan = new ScanSession())
            {
                Form put = scan.Open("Wms_PutShelfLog", "PA-W001");
                scan.Enter(put, "txtBarCode", "6901000000011", "6901000000011");
                scan.Enter(put, "txtStorerCode", "PUT-01");
                // The assertion reads the stock row by location ID LPUT1 and size Z1, not by the
                // code PUT-01 entered above.
                Assert.Equal(2m, ScanSession.Value("Select StorerQty From Wms_Inv_MaterialStorer Where StorerID = 'LPUT1' And MaterialID = 'M001' And SizeID = 'Z1'"));
                Assert.Equal(2m, ScanSession.Value("Select InQty From Wms_PickTaskInDetail Where BillNo = 'PA-W001' And Sequence = '0001'"));

                // The row count is read while the box screen is still open and is asserted only
                // after CallProjectTask returns.
                int lines = 0;
                // The driver runs only when CallProjectTask below opens FrmWMS_MaterialPutShelfBox
                // modally.
                scan.Drive<FrmWMS_MaterialPutShelfBox>(box =>
                {
                    scan.Enter(box, "txtBoxCode", "PA000001");
                    // Entering the box code fills dtPutSelfLog, which must then hold 2 rows.
                    lines = ScanSession.Get<DataTable>(box, "dtPutSelfLog").Rows.Count;
                    scan.Enter(box, "txtBarCode", "6901000000059", "6901000000059");
                });
                // Task type "4" on wave PA-W001 is what opens the box screen worked by the driver
                // above.
                WMS_ProjectTask.CallProjectTask("4", "PA-W001", "", "", () => { });
                Assert.Equal(2, lines);
                Assert.Equal(2m, ScanSession.Value("Select StorerQty From Wms_Inv_MaterialStorer Where StorerID = 'LPUT2' And MaterialID = 'M002'"));
                Assert.Equal(2m, ScanSession.Value("Select SowingQty From Wms_MaterialBoxDetail Where BoxID = 'PABOX00001' And Sequence = '0002'"));
                // The person total for task type 4 adds both put-aways: 2 units from the menu
                // screen plus 2 from the box gives 4.
                Assert.Equal(4m, ScanSession.Value("Select InQty From Wms_PickTaskPerson Where BillNo = 'PA-W001' And TaskType = '4'"));
            }
        }

        [Fact]
        public void PutsAwayOnTheWaveTypedAfterAnother()
        {
            using (var scan = new ScanSession())
            {
                Form put = scan.Open("Wms_PutShelfLog", "PA-W002");
                ScreenDriver.TypeAndEnter(ScanSession.Get<GridLookUpEdit>(put, "gluProjectBillNo"), "PA-W001");
                scan.Enter(put, "txtBarCode", "6901000000011", "6901000000011");
                scan.Enter(put, "txtStorerCode", "PUT-01");
                Assert.Equal(2m, ScanSession.Value("Select InQty From Wms_PickTaskInDetail Where BillNo = 'PA-W001' And Sequence = '0001'"));
            }
        }

        [Fact]
        public void CountsAnItemPickedFromTheListForABoxTypedWithoutEnter()
        {
            using (var scan = new ScanSession())
            {
                Form box = scan.Open("Wms_PutShelfBox", "PA-W001");
                // Text is set directly, with no Enter, so the box field's KeyPress handler never
                // runs for this code.
                ScanSession.Get<TextEdit>(box, "txtBoxCode").Text = "PA000001";
                scan.Drive<FrmWMS_LookupMaterial>(pick =>
                {
                    ScanSession.Get<TextEdit>(pick, "txtCode").Text = "6901000000059";
                    // Setting Text raises no key event, so the KeyDown handler is called directly
                    // with a null sender and an Enter key.
                    ScreenDriver.Call(pick, "txtCode_KeyDown", null, new KeyEventArgs(Keys.Enter));
                    ScanSession.Get<SimpleButton>(pick, "BtnOK").PerformClick();
                });
                // This click opens FrmWMS_LookupMaterial modally, and the driver registered above
                // then works it. After the pick, the quantity field must show "1".
                ScanSession.Get<SimpleButton>(box, "BtnSelMaterial").PerformClick();
                Assert.Equal("1", ScanSession.Get<TextEdit>(box, "txtQty").Text);
            }
        }

        /// <summary>
        /// Task type "3" on XD-W001 opens the sow/put-away screen. One code is scanned twice and a
        /// second code once.
        /// </summary>
        [Fact]
        public void SowsAndPutsAwayABoxOfTheCrossDockWaveFromTheSowingTask()
        {
            using (var scan = new ScanSession())
            {
                scan.Drive<FrmWMS_MaterialSowPutSelfScan>(form =>
                {
                    scan.Enter(form, "txtBoxCode", "XD000001");
                    scan.Enter(form, "txtBarCode", "6901000000073", "6901000000073", "6901000000080");
                });
                WMS_ProjectTask.CallProjectTask("3", "XD-W001", "", "", () => { });
                // Ordering by Sequence makes the array comparison line up: the box lines end at 2
                // and 1.
                Assert.Equal(new object[] { 2m, 1m }, ScanSession.Column("Select SowingQty From Wms_MaterialBoxDetail Where BoxID = 'XDBOX00001' Order By Sequence"));
                Assert.Equal(1m, ScanSession.Value("Select StorerQty From Wms_Inv_MaterialStorer Where StorerID = 'LPUT2' And MaterialID = 'M003' And SizeID = 'Z3'"));
                Assert.Equal(1m, ScanSession.Value("Select InQty From Wms_PickTaskInDetail Where BillNo = 'XD-W001'"));
            }
        }

        /// <summary>
        /// An unknown location code is refused with the location label's text followed by the
        /// IsNotExists resource text.
        /// </summary>
        [Fact]
        public void RefusesALocationThatDoesNotExist()
        {
            using (var scan = new ScanSession())
            {
                Form put = scan.Open("Wms_PutShelfLog", "PA-W001");
                scan.Enter(put, "txtBarCode", "6901000000011");
                scan.Enter(put, "txtStorerCode", "NOPE-01");
                Assert.Equal(ScanSession.Get<LabelControl>(put, "lblStorerCode").Text + FrmWMS_GetRes.GetInfo("IsNotExists"), scan.Texts.Last());
                // Column returns every row, so an empty result means no put-away log row was
                // written at all.
                Assert.Empty(ScanSession.Column("Select LogID From Wms_PutShelfLog"));
            }
        }

        [Fact]
        public void RefusesMoreThanIsLeftToPutAway()
        {
            using (var scan = new ScanSession())
            {
                Form put = scan.Open("Wms_PutShelfLog", "PA-W001");
                scan.Enter(put, "txtBarCode", "6901000000059", "6901000000059", "6901000000059");
                scan.Enter(put, "txtStorerCode", "PUT-02");
                Assert.Equal("Only 2 left to put away; 3 refused.", HKMessageBox.Shown.Last());
                Assert.Equal(0m, ScanSession.Value("Select InQty From Wms_PickTaskInDetail Where BillNo = 'PA-W001' And Sequence = '0002'"));
                Assert.Empty(ScanSession.Column("Select StorerID From Wms_Inv_MaterialStorer Where StorerID = 'LPUT2'"));
            }
        }

        [Fact]
        public void PutsAwayTheRestOfATemporaryLocationScannedAgain()
        {
            using (var scan = new ScanSession())
            {
                Form put = scan.Open("Wms_PutShelfLog", "PA-W002");
                // The temporary location is scanned and BtnAddQty is clicked before the item and
                // the shelf location are entered.
                scan.Enter(put, "txtTmpStorerCode", "RCV-01");
                ScanSession.Get<SimpleButton>(put, "BtnAddQty").PerformClick();
                scan.Enter(put, "txtBarCode", "6901000000028");
                scan.Enter(put, "txtStorerCode", "PUT-01");
                // Scanning the same temporary location a second time must show 1 still expected.
                scan.Enter(put, "txtTmpStorerCode", "RCV-01");
                Assert.Equal("1", ScanSession.Get<TextEdit>(put, "txtExpQty").Text);
                scan.Enter(put, "txtStorerCode", "PUT-01");
                // After that remaining unit is put away, the wave's InQty totals 4.
                Assert.Equal(4m, ScanSession.Value("Select InQty From Wms_PickTaskInDetail Where BillNo = 'PA-W002'"));
            }
        }

        [Fact]
        public void SowPutAwayScanRefusesAnUnknownLocationAndMoreThanTheBoxHolds()
        {
            using (var scan = new ScanSession())
            {
                // The screen is opened from the host by module code, not through the task list.
                Form form = scan.Open("WMS_MaterialSowPutSelfScan", "XD-W001");
                scan.Enter(form, "txtBoxCode", "XD000001");
                scan.Enter(form, "txtBarCode", "6901000000073");
                scan.Enter(form, "txtSowingStorerCode", "NOPE-01");
                // An unknown sowing location is refused with a message ending in the bracketed
                // code and the IsNotExists text.
                Assert.EndsWith("[NOPE-01]" + FrmWMS_GetRes.GetInfo("IsNotExists"), scan.Texts.Last());
                // Two more scans of the same code draw the WMS_MaterialSowPutSelfScan16 text. The
                // box's first line stays at 2 and the second line stays at 0.
                scan.Enter(form, "txtBarCode", "6901000000073", "6901000000073");
                Assert.Equal(FrmWMS_GetRes.GetInfo("WMS_MaterialSowPutSelfScan16"), scan.Texts.Last());
                Assert.Equal(new object[] { 2m, 0m }, ScanSession.Column("Select SowingQty From Wms_MaterialBoxDetail Where BoxID = 'XDBOX00001' Order By Sequence"));
            }
        }
    }

    /// <summary>
    /// A scan screen session on a fresh demo database: opens screens as the host does, types codes into
    /// fields followed by Enter, and answers the dialogs in the user's place (Dialogs); a driver given for a
    /// screen type works that screen when it opens modally (from the task list) and closes it.
    /// </summary>
    internal sealed class ScanSession : IDisposable
    {
        /// <summary>
        /// The object that answers dialogs and records their texts; Dispose releases it.
        /// </summary>
        readonly Dialogs dialogs;

        public ScanSession()
        {
            // Creating a session starts the test database, so every test creates its session
            // before it touches any data.
            TestDatabase.Start();
            dialogs = new Dialogs();
        }

        /// <summary>The texts of the messages and dialogs answered.</summary>
        public List<string> Texts { get { return dialogs.Texts; } }

        /// <summary>Works the screen of type T when it opens modally.</summary>
        public void Drive<T>(Action<T> drive) where T : Form { dialogs.Drive(drive); }

        /// <summary>Opens the screen registered under the code from the host, with the wave chosen in its lookup.</summary>
        public Form Open(string moduleCode, string wave)
        {
            // The screen is created by the host from its module code and shown. DoEvents lets
            // pending messages be handled before the wave lookup is read.
            Form form = HostSession.CreateScreen(moduleCode);
            form.Show();
            Application.DoEvents();
            GridLookUpEdit lookup = Get<GridLookUpEdit>(form, "gluProjectBillNo");
            lookup.ShowPopup();
            // The method focuses the row whose BillNo equals the wave, for example "PA-W001".
            // First throws InvalidOperationException if no listed row matches.
            lookup.Properties.View.FocusedRowHandle = Enumerable.Range(0, lookup.Properties.View.RowCount).First(i => lookup.Properties.View.GetRowCellValue(i, "BillNo").ToString() == wave);
            lookup.ClosePopup();
            // Closing the popup and pumping messages lets the screen react to the chosen wave
            // before the form is returned.
            Application.DoEvents();
            return form;
        }

        /// <summary>Types each code into the field and presses Enter (the scanner's way).</summary>
        public void Enter(Form form, string field, params string[] codes)
        {
            // Each code is handled on its own: Enter(put, "txtBarCode", "X", "X") sets the text
            // and presses Enter twice. With no codes, nothing happens.
            TextEdit edit = Get<TextEdit>(form, field);
            foreach (string code in codes)
            {
                edit.Text = code;
                // OnKeyPress is protected, so it is called through reflection with '\r'. This
                // raises the field's KeyPress event just as a scanner's Enter would.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(edit, new object[] { new KeyPressEventArgs('\r') });
                Application.DoEvents();
            }
        }

        public static T Get<T>(object owner, string name) where T : class
        {
            // The loop walks from the runtime type down through its base types, because GetField
            // does not return private fields declared on a base class.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                // The first matching field wins. A value of a different type throws
                // InvalidCastException, and a null field returns null.
                if (f != null) return (T)f.GetValue(owner);
            }
            // Thrown only after the walk has passed every base type without finding the name.
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Returns the first column of the first result table, in the query's row order.
        /// </summary>
        public static object[] Column(string sql) { return SqlDatabase.ExecuteBatch(sql).Tables[0].Rows.Cast<DataRow>().Select(r => r[0]).ToArray(); }

        /// <summary>
        /// Single throws unless the query returns exactly one row, so each Value assertion also
        /// checks that the query matched a single row.
        /// </summary>
        public static object Value(string sql) { return Column(sql).Single(); }

        public void Dispose() { dialogs.Dispose(); }
    }
}
