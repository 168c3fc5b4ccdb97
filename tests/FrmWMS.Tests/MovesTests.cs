/*
 * Drives the WMS move screens end to end against the demo database: each test opens a screen by
 * its module code, types codes into fields and fires Enter, calls non-public click handlers by
 * reflection, then checks the resulting stock and move-log rows with SQL. xUnit builds a new
 * instance for every test, so the constructor starts the database and creates a dialog capture
 * before each test, and Dispose releases that capture afterwards. Screen, Enter and Call each pump
 * the message loop after acting, so work the screens queue runs before the next step. Rows
 * flattens query results into space-joined strings so whole result sets can be compared as arrays.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using FrmWMS.MaterialScan;
using FrmWMSHost;
using SqlServer;
using Xunit;
using static FrmWMS.Tests.ScreenDriver;

namespace FrmWMS.Tests
{
    /// <summary>
    /// Location and stock moves: movable locations up and down, goods down and up, goods location
    /// move, moves by location and by size, relocation, transfer of boxes; demo data
    /// stubs/Data/demo_moves.sql.
    /// </summary>
    public class MovesTests : IDisposable
    {
        /// <summary>
        /// Holds the messages the screens show during one test; the tests compare its Last with the
        /// expected text.
        /// </summary>
        readonly Dialogs dialogs;

        /// <summary>
        /// Runs before every test because xUnit creates a fresh instance per test method, so each
        /// test gets a started database and its own Dialogs.
        /// </summary>
        public MovesTests()
        {
            TestDatabase.Start();
            dialogs = new Dialogs();
        }

        /// <summary>
        /// xUnit calls this after each test because the class implements IDisposable, releasing
        /// that test's Dialogs.
        /// </summary>
        public void Dispose() { dialogs.Dispose(); }

        [Fact]
        public void PutsAMovableLocationUpAndTakesItDown()
        {
            // Put-up happens as soon as the target code is entered, with no OK; the asserts tie
            // scanned code MV-03 to row L042 and target A-01-02 to L002.
            Form up = Screen("WMS_StorerUp");
            Enter(up, "txtStorerCode", "MV-03");
            Enter(up, "txtNewStorerCode", "A-01-02");
            Assert.Equal("L002", Cell("Select ParentStorerID From Wms_Bas_Storer Where StorerID = 'L042'"));

            Form down = Screen("WMS_StorerDown");
            Enter(down, "txtStorerCode", "MV-03");
            // Taking down needs an explicit OK after the scan, and it leaves the parent as an
            // empty value, which Rows or Cell report as "".
            Call(down, "BtnOK_Click", null, EventArgs.Empty);
            Assert.Equal("", Cell("Select ParentStorerID From Wms_Bas_Storer Where StorerID = 'L042'"));
        }

        [Fact]
        public void KeepsTheMovableLocationsAndShowsWhyWhenPuttingUpFails()
        {
            Form up = Screen("WMS_StorerUp");
            Enter(up, "txtStorerCode", "MV-03");
            // The row is changed after the screen has already listed MV-03, so the check must
            // happen again when the target is entered, not only at the scan.
            SqlDatabase.ExecuteNonQuery("Update Wms_Bas_Storer Set ExtentCode = '0' Where StorerID = 'L042'");
            Enter(up, "txtNewStorerCode", "A-01-02");
            Assert.Equal("Location [L042] is not a movable location", dialogs.Last);
            // After the refusal, the scanned location is still the single row of the detail grid.
            Assert.Equal(1, Get<GridView>(up, "gvDetail").RowCount);
        }

        [Fact]
        public void TakesTwoItemsDownAndPutsThemUpOnAnotherLocation()
        {
            Form down = Screen("Wms_StoreMoveDwLog");
            Enter(down, "txtStorerCode", "PA-01");
            // The first barcode is scanned twice, so its item counts 2 and the other item counts
            // 1.
            foreach (string barcode in new[] { "6901000000011", "6901000000011", "6901000000059" }) Enter(down, "txtBarCode", barcode);
            // The single-select list shows only the line scanned last (focused) as selected.
            Assert.Equal(new[] { 2 }, Get<DevExpress.XtraGrid.Views.Grid.GridView>(down, "gvDetail").GridControl.Controls.OfType<DataGridView>().Single().SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            Call(down, "BtnOK_Click", null, EventArgs.Empty);
            // L040 starts with 6, 4 and 5 of these three lines; taking down 2 of M001 Z1 and 1 of
            // M002 Z2 leaves 4, 4 and 4.
            Assert.Equal(new[] { "M001 Z1 4", "M001 Z2 4", "M002 Z2 4" }, Rows("Select MaterialID, SizeID, StorerQty From Wms_Inv_MaterialStorer Where StorerID = 'L040' Order By MaterialID, SizeID"));

            Form up = Screen("Wms_StoreMoveUpLog");
            Enter(up, "txtStorerCode", "PA-02");
            // Scanned in another order than the take-down, yet L041 still gets the same totals per
            // item, 2 and 1.
            foreach (string barcode in new[] { "6901000000011", "6901000000059", "6901000000011" }) Enter(up, "txtBarCode", barcode);
            Call(up, "BtnOK_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "M001 Z1 2", "M002 Z2 1" }, Rows("Select MaterialID, SizeID, StorerQty From Wms_Inv_MaterialStorer Where StorerID = 'L041' Order By MaterialID"));
            // MoveType 0 rows have L040 as source and an empty target, MoveType 1 rows the
            // reverse; an empty or NULL location becomes an empty field, hence the double space in
            // each string.
            Assert.Equal(new[] { "0 M001 L040  2 2", "0 M002 L040  1 1", "1 M001  L041 2 2", "1 M002  L041 1 1" },
                Rows("Select MoveType, MaterialID, OldStorerID, StorerID, Qty, PutQty From Wms_MaterialStoreMoveLog Order By MoveType, MaterialID"));
        }


        [Fact]
        public void MovesGoodsBetweenLocationsAndHelpListsWhereTheyAre()
        {
            Form move = Screen("Wms_StoreMoveLog");
            Enter(move, "txtStorerCode", "PA-01");
            Enter(move, "txtBarCode", "6901000000028");
            Enter(move, "txtQty", "3");
            // btnStorer_Click closes the take-down at PA-01, and the same barcode and quantity are
            // then entered as put-up at PA-02.
            Call(move, "btnStorer_Click", null, EventArgs.Empty);
            Enter(move, "txtStorerCode", "PA-02");
            Enter(move, "txtBarCode", "6901000000028");
            Enter(move, "txtQty", "3");
            Call(move, "BtnOK_Click", null, EventArgs.Empty);
            // M001 Z2 on L040 falls from the demo 4 to 1, and L041 receives the 3 moved.
            Assert.Equal(new[] { "L040 1", "L041 3" }, Rows("Select StorerID, StorerQty From Wms_Inv_MaterialStorer Where StorerID In ('L040', 'L041') And MaterialID = 'M001' And SizeID = 'Z2' Order By StorerID"));
            Assert.Equal(new[] { "L040 L041 3" }, Rows("Select OldStorerID, StorerID, Qty From Wms_MaterialStoreMoveLog"));

            // The help dialog takes a table of CompanyID, StockID, MaterialID and SizeID rows;
            // this single row asks where M001 Z2 of stock S01 lies.
            DataTable items = new DataTable();
            foreach (string c in new[] { "CompanyID", "StockID", "MaterialID", "SizeID" }) items.Columns.Add(c);
            items.Rows.Add("01", "S01", "M001", "Z2");
            var help = new FrmWMS_MaterialStoreMoveHelp(items, "0");
            string[] where = Rows((DataTable)Get<DevExpress.XtraGrid.GridControl>(help, "grdDetail").DataSource, "StorerCode", "MaterialCode", "SizeName", "Qty");
            // Intersect keeps the expected strings in the order the dialog lists them, so other
            // locations holding the item are ignored while the relative order is still checked.
            Assert.Equal(new[] { "A-01-01 TS100-RED M 12", "PA-01 TS100-RED M 1", "PA-02 TS100-RED M 3" }, where.Intersect(new[] { "A-01-01 TS100-RED M 12", "PA-01 TS100-RED M 1", "PA-02 TS100-RED M 3" }));
        }

        [Fact]
        public void LeavesTheRowsAsTheyAreWhenAnEmptyPutUpQuantityIsEntered()
        {
            Form move = Screen("Wms_StoreMoveLog");
            Enter(move, "txtStorerCode", "PA-01");
            Enter(move, "txtBarCode", "6901000000028");
            Enter(move, "txtQty", "3");
            Call(move, "btnStorer_Click", null, EventArgs.Empty);
            Enter(move, "txtStorerCode", "PA-02");
            Enter(move, "txtBarCode", "6901000000028");
            // An empty put-up quantity is entered after the take-down of 3.
            Enter(move, "txtQty", "");
            // The grid's DataSource is a DataView; ToTable copies its rows so Rows can read
            // DownQty and UpQty by name.
            Assert.Equal(new[] { "3 0" }, Rows(((DataView)Get<GridView>(move, "gvDetail").DataSource).ToTable(), "DownQty", "UpQty"));
        }

        [Fact]
        public void MovesAWholeLocationAndThenOneSize()
        {
            Form inv = Screen("Wms_StoreMoveInv");
            Enter(inv, "txtStorerCode", "PA-01");
            // Entering the target moves every line of PA-01 at once: L040 keeps no positive
            // quantity and L041 receives the demo 6, 4 and 5.
            Enter(inv, "txtNewStorerCode", "PA-02");
            Assert.Empty(Rows("Select MaterialID From Wms_Inv_MaterialStorer Where StorerID = 'L040' And StorerQty > 0"));
            Assert.Equal(new[] { "M001 Z1 6", "M001 Z2 4", "M002 Z2 5" }, Rows("Select MaterialID, SizeID, StorerQty From Wms_Inv_MaterialStorer Where StorerID = 'L041' Order By MaterialID, SizeID"));

            Form size = Screen("Wms_StoreMoveSize");
            Enter(size, "txtStorerCode", "PA-02");
            Enter(size, "txtBarCode", "6901000000059");
            Enter(size, "txtQty", "2");
            // Source, barcode and quantity come first; entering the target performs the move,
            // taking M002 Z2 on L041 from 5 to 3 and putting 2 back on L040.
            Enter(size, "txtNewStorerCode", "PA-01");
            Assert.Equal(new[] { "L040 2", "L041 3" }, Rows("Select StorerID, StorerQty From Wms_Inv_MaterialStorer Where MaterialID = 'M002' And SizeID = 'Z2' And StorerID In ('L040', 'L041') Order By StorerID"));
        }

        [Fact]
        public void RelocatesTheStockOfABox()
        {
            Form move = Screen("WMS_MaterialMove");
            Enter(move, "txtStorerCode", "BOX-001");
            Enter(move, "txtBarCode", "6901000000042");
            // The scanned barcode must focus row handle 1 of the box's detail before scan-all
            // takes every line.
            Assert.Equal(1, Get<GridView>(move, "gvDetail").FocusedRowHandle);
            Call(move, "BtnScanAll_Click", null, EventArgs.Empty);
            Enter(move, "txtNewStorerCode", "PA-02");
            // This screen's result is checked through HKMessageBox.Shown, not through
            // dialogs.Last.
            Assert.Equal("库存移动成功", HKMessageBox.Shown.Last());
            Assert.Empty(Rows("Select MaterialID From Wms_Inv_MaterialStorer Where StorerID = 'L043' And StorerQty > 0"));
            Assert.Equal(new[] { "M001 Z3 2", "M002 Z1 4" }, Rows("Select MaterialID, SizeID, StorerQty From Wms_Inv_MaterialStorer Where StorerID = 'L041' Order By MaterialID, SizeID"));
            // Both relocation log rows carry MoveType 7 from L043 to L041, one per item in
            // MaterialID order: 2 of M001 and 4 of M002.
            Assert.Equal(new[] { "7 L043 L041 2", "7 L043 L041 4" }, Rows("Select MoveType, OldStorerID, StorerID, Qty From Wms_MaterialStoreMoveLog Order By MaterialID"));
        }

        [Fact]
        public void SaysThereIsNothingToMoveBeforeASourceLocationIsLoaded()
        {
            Form move = Screen("WMS_MaterialMove");
            // F3 goes through the form's Form_KeyDown handler with no source location loaded;
            // quantity and target are then entered anyway.
            Call(move, "Form_KeyDown", null, new KeyEventArgs(Keys.F3));
            Enter(move, "txtQty", "2");
            Enter(move, "txtNewStorerCode", "PA-02");
            Assert.Equal("调整库存不能为0！", HKMessageBox.Shown.Last());
            // Clearing the recorded messages makes the next assert see only what F12 itself shows.
            HKMessageBox.Shown.Clear();
            Call(move, "Form_KeyDown", null, new KeyEventArgs(Keys.F12));
            Assert.Equal("调整库存不能为0！", HKMessageBox.Shown.Last());
            // Neither refusal writes a move log row.
            Assert.Empty(Rows("Select LogID From Wms_MaterialStoreMoveLog"));
        }

        [Fact]
        public void TransfersABoxToAnotherWarehouseThroughAMoveRequest()
        {
            Form transfer = Screen("WMS_MaterialTransferStock");
            // Warehouses are picked by code W01 and W02; the request found below is stored with
            // stock IDs S01 and S02.
            PickByCode(Get<HK.Controls.PopupLookUpEdit>(transfer, "pluOutStockID"), "W01");
            PickByCode(Get<HK.Controls.PopupLookUpEdit>(transfer, "pluInStockID"), "W02");
            Enter(transfer, "txtBoxCode", "TX000001");
            Call(transfer, "BtnOK_Click", null, EventArgs.Empty);
            // The request is located by its out and in stock and BillStatus 4; its BillNo keys the
            // following queries.
            string request = (string)Cell("Select BillNo From SD_Inv_MoveReqMaster Where OutStockID = 'S01' And InStockID = 'S02' And BillStatus = 4");
            Assert.Equal(new[] { "M001 Z1 2", "M002 Z2 1" }, Rows("Select MaterialID, SizeID, Qty From SD_Inv_MoveReqDetail Where BillNo = '" + request + "' Order By Sequence"));
            string wave = (string)Cell("Select WaveBillNo From SD_Inv_MoveReqMaster Where BillNo = '" + request + "'");
            // Every box detail row with source type Inv_MovReq must share one box, the request's
            // wave and the request number.
            Assert.Equal(new[] { "TB01 " + wave + " " + request }, Rows("Select Distinct BoxID, WaveBillNo, SourceBillNo From Wms_MaterialBoxDetail Where SourceBillTypeID = 'Inv_MovReq'"));
            Assert.Contains(request, dialogs.Last);

            // Scanning the same box a second time is refused.
            Enter(transfer, "txtBoxCode", "TX000001");
            Assert.Contains("Box [TX000001] is already transferred", dialogs.Last);
        }

        [Fact]
        public void RefusesAnUnknownLocationAndMoreThanTheLocationHolds()
        {
            Form size = Screen("Wms_StoreMoveSize");
            Enter(size, "txtStorerCode", "NOPE");
            // The expected text is the field label, the code in brackets and the IsNotExists
            // resource text.
            Assert.Equal(Get<LabelControl>(size, "lblStorerCode").Text + "[NOPE]" + FrmWMS_GetRes.GetInfo("IsNotExists"), dialogs.Last);
            Enter(size, "txtStorerCode", "PA-01");
            Enter(size, "txtBarCode", "6901000000028");
            // PA-01 holds 4 of M001 Z2 in the demo data, so 5 is refused with the
            // Wms_StoreMoveSize5 text.
            Enter(size, "txtQty", "5");
            Assert.Equal(FrmWMS_GetRes.GetInfo("Wms_StoreMoveSize5"), dialogs.Last);

            Form down = Screen("Wms_StoreMoveDwLog");
            Enter(down, "txtStorerCode", "PA-01");
            Enter(down, "txtBarCode", "6901000000028");
            Enter(down, "txtBarCode", "6901000000028");
            // Stock is cut to 1 after the two scans, so OK finds only 1 left for the 2 taken down.
            SqlDatabase.ExecuteNonQuery("Update Wms_Inv_MaterialStorer Set StorerQty = 1 Where StorerID = 'L040' And MaterialID = 'M001' And SizeID = 'Z2'");
            Call(down, "BtnOK_Click", null, EventArgs.Empty);
            // The refusal text is filled with the item code and the size name.
            Assert.Equal(string.Format(FrmWMS_GetRes.GetInfo("Wms_StoreMoveDwLog11"), "TS100-RED", "M"), dialogs.Last);
            // The failed take-down changes no stock and writes no log row.
            Assert.Equal(1m, Cell("Select StorerQty From Wms_Inv_MaterialStorer Where StorerID = 'L040' And MaterialID = 'M001' And SizeID = 'Z2'"));
            Assert.Empty(Rows("Select LogID From Wms_MaterialStoreMoveLog"));
        }

        #region helpers
        /// <summary>Opens the screen registered under the module code as the host does.</summary>
        static Form Screen(string moduleCode)
        {
            // HostSession.CreateScreen builds the form for the module code; Show raises its Load,
            // and DoEvents lets queued work finish before the test types.
            Form form = HostSession.CreateScreen(moduleCode);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Types a code into a field and presses Enter (the field's KeyPress event).</summary>
        static void Enter(Form form, string field, string text)
        {
            TextEdit edit = Get<TextEdit>(form, field);
            edit.Text = text;
            // OnKeyPress is protected on Control, so it is invoked by reflection to raise KeyPress
            // with a carriage return, the character WinForms passes for the Enter key.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(edit, new object[] { new KeyPressEventArgs('\r') });
            Application.DoEvents();
        }

        /// <summary>Types a code into a lookup and presses Enter.</summary>
        static void PickByCode(HK.Controls.PopupLookUpEdit lookup, string code)
        {
            lookup.CodeTextEdit.Text = code;
            // Raises KeyDown with Keys.Enter on the lookup's code box by the same reflection; no
            // message pump follows here.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lookup.CodeTextEdit, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        static void Call(object owner, string method, params object[] args)
        {
            // Finds public or non-public instance methods by name, so private event handlers can
            // be called with their sender and arguments.
            try { owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
            Application.DoEvents();
        }

        /// <summary>
        /// Returns the first value of the query's first column.
        /// </summary>
        static object Cell(string sql) { return Column(sql)[0]; }

        /// <summary>The rows as texts, values separated by a space (numbers without decimals).</summary>
        static string[] Rows(string sql) { return Rows(SqlDatabase.ExecuteBatch(sql).Tables[0]); }

        /// <summary>
        /// With no column names, every value of each row is joined; decimals print with format "0",
        /// so 4.000 becomes "4", and other values go through Convert.ToString, which turns DBNull
        /// into "".
        /// </summary>
        static string[] Rows(DataTable table, params string[] columns)
        {
            return table.Rows.Cast<DataRow>().Select(r => string.Join(" ", (columns.Length == 0 ? r.ItemArray : columns.Select(c => r[c]))
                .Select(v => v is decimal ? ((decimal)v).ToString("0") : Convert.ToString(v)))).ToArray();
        }
        #endregion
    }
}
