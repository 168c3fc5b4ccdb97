/*
 * Drives the cross-warehouse adjustment screens against the demo database and checks the tables
 * they write. Each test first calls TestDatabase.Start and opens a Dialogs before the screen. Any
 * dialog driver is registered before the call that opens its dialog. The move scan writes stock,
 * confirmed quantities, the task status and the move log. The confirm screen turns a finished task
 * into a transfer bill, and the log screen filters by move type and exports. Log and All are a
 * query helper and a control walk for the tests.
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
    /// Adjustments: the cross-warehouse adjustment scan and its confirmation on wave ADJ-01 of
    /// demo_adjust.sql, the location stock size adjustment bill and the adjustment log.
    /// </summary>
    public class AdjustTests
    {
        [Fact]
        public void MovesTwoItemsToTheOtherWarehousesLocationAndFinishesTheTask()
        {
            TestDatabase.Start();
            // The Dialogs comes first because its constructor hooks the message boxes and the idle
            // answering. It is disposed last, after the screen: Dispose disposes any forms left
            // open and rethrows errors raised by the drivers.
            using (var dialogs = new Dialogs())
            using (Form move = HostSession.CreateScreen("WMS_MaterialCrStock"))
            {
                // The location picker: every location of the in warehouse to the right, OK.
                dialogs.Drive<FrmWMS_MaterialCrStockSelStorer>(dialog => { Get<SimpleButton>(dialog, "btnLtoRAll").PerformClick(); Get<SimpleButton>(dialog, "BtnSure").PerformClick(); });
                // The picker driver above is registered before Show. Dialogs runs it once the
                // picker is shown modally, then closes it.
                move.Show();
                // The wave typed and Enter: the screen finds it (no message), then it is chosen from the list.
                var wave = Get<GridLookUpEdit>(move, "gluProjectBillNo");
                TypeAndEnter(wave, "ADJ-01");
                // Texts stays empty only if no message box or answered dialog appeared, which is
                // how finding the wave is checked.
                Assert.Empty(dialogs.Texts);
                Pick(wave, "BillNo", "ADJ-01");
                Pick(Get<GridLookUpEdit>(move, "gluSourceBillNo"), "SourceBillNo", "ADJ-MR-01");
                GridView lines = Get<GridView>(move, "gvDetail");
                Assert.Equal(2, lines.RowCount);
                // The order matters. First the lines are ticked. Next the picker, driven to take
                // every location and confirm, fills the in-location list. Right-to-left then puts
                // a chosen location onto the ticked lines. The second test shows the lines staying
                // blank when that list is empty.
                Call(move, "lklSelectAll_LinkClicked", null, null);
                Call(move, "BtnSelInStorer_Click", null, EventArgs.Empty);
                Call(move, "btnRightToLeft_Click", null, EventArgs.Empty);
                // The new quantity under its numeric mask: a letter is refused, then the bin quantity is typed.
                for (int i = 0; i < lines.RowCount; i++) TypeInCell(lines, i, "InQty", "x", Convert.ToInt32(lines.GetRowCellValue(i, "Qty")).ToString());
                Call(move, "BtnOK_Click", null, EventArgs.Empty);

                // After the move, in location L120 holds 3 of M001 and 4 of M002 of size Z2, and
                // L001 and L002 are left with 9 and 11. Quantities are cast to int so they compare
                // as whole-number text.
                Assert.Equal(new object[] { "L001 M001 9", "L002 M002 11", "L120 M001 3", "L120 M002 4" },
                    Column("Select StorerID + ' ' + MaterialID + ' ' + Cast(Cast(StorerQty As int) As varchar(10)) From Wms_Inv_MaterialStorer Where SizeID = 'Z2' And StorerID In ('L001', 'L002', 'L120') Order By StorerID, MaterialID"));
                Assert.Equal(new object[] { 3m, 4m }, Column("Select ConfirmQty From Wms_PickTaskCrStockDetail Where BillNo = 'ADJ-01' Order By Sequence"));
                // TaskStatus 2 is the finished state the confirm test also seeds to start from a
                // finished task.
                Assert.Equal(new object[] { 2 }, Column("Select TaskStatus From Wms_PickTaskPerson Where BillNo = 'ADJ-01'"));
                // There is one log line per moved line, old location code first, then the new code
                // of L120 as the Storer join gives it, the move type name, the quantity, the
                // person and the user.
                Assert.Equal(new object[] { "A-01-01 C-02-01 跨仓调整 3 P001 admin", "A-01-02 C-02-01 跨仓调整 4 P001 admin" },
                    Log());
            }
        }

        [Fact]
        public void AnotherSourceBillIntoAnotherWarehouseDropsTheLocationsChosenBefore()
        {
            TestDatabase.Start();
            // A second move request of the wave, into S01.
            SqlDatabase.ExecuteBatch(@"Insert Into Wms_PickTaskContainBillList (CompanyID, BillNo, Sequence, Direction, ExchangeObject, ManualBillNo, ObjectCode, ObjectValue, SourceBillNo, SourceBillTypeID, SyncStatus)
Values ('01', 'ADJ-01', '0002', 1, 'Main warehouse', 'MQ-9002', '', 'S02', 'ADJ-MR-02', 'Inv_MovReq', 1)
Insert Into SD_Inv_MoveReqMaster (CompanyID, BillNo, BillStatus, BillTypeID, WmsStatus) Values ('01', 'ADJ-MR-02', 1, 'Inv_MovReq', 2)
Insert Into Wms_PickTaskPerson (CompanyID, BillNo, Sequence, TaskType, PersonnelID, SourceBillNo, SourceBillTypeID, TaskStatus, InQty, OutQty, SyncStatus, EndDate)
Values ('01', 'ADJ-01', '0002', '13', 'P001', 'ADJ-MR-02', 'Inv_MovReq', 0, 0, 0, 0, Null)
Insert Into Wms_PickTaskCrStockDetail (CompanyID, BillNo, Sequence, SourceBillNo, SourceBillTypeID, MaterialID, MaterialCode, MaterialShortName, SizeID, UnitID,
    Qty, ConfirmQty, OutStockID, OutStorerID, InStockID, InStorerID, OutStatus)
Values ('01', 'ADJ-01', '0003', 'ADJ-MR-02', 'Inv_MovReq', 'M001', 'TS100-RED', 'TS100 red', 'Z2', 'PCS', 2, 0, 'S02', 'L101', 'S01', '', '0')");
            // Before this, the batch above adds ADJ-MR-02 to wave ADJ-01 as a second move request
            // with its own task row and one detail line, 2 of M001 from L101.
            using (var dialogs = new Dialogs())
            using (Form move = HostSession.CreateScreen("WMS_MaterialCrStock"))
            {
                dialogs.Drive<FrmWMS_MaterialCrStockSelStorer>(dialog => { Get<SimpleButton>(dialog, "btnLtoRAll").PerformClick(); Get<SimpleButton>(dialog, "BtnSure").PerformClick(); });
                move.Show();
                var wave = Get<GridLookUpEdit>(move, "gluProjectBillNo");
                Pick(wave, "BillNo", "ADJ-01");
                var source = Get<GridLookUpEdit>(move, "gluSourceBillNo");
                Pick(source, "SourceBillNo", "ADJ-MR-01");
                // With ADJ-MR-01 as the source, choosing in locations fills gvInStorer through the
                // driven picker.
                Call(move, "BtnSelInStorer_Click", null, EventArgs.Empty);
                // ADJ-MR-02 moves from S02 into S01, the reverse of ADJ-MR-01, whose transfer bill
                // in the confirm test runs from S01 into S02. Switching to it must drop the
                // locations chosen for S02.
                Pick(source, "SourceBillNo", "ADJ-MR-02");
                Call(move, "lklSelectAll_LinkClicked", null, null);
                Call(move, "btnRightToLeft_Click", null, EventArgs.Empty);
                // With no location left to hand out, right-to-left leaves the first line's
                // in-location code empty, and the in-location list holds no rows.
                Assert.Equal("", Get<GridView>(move, "gvDetail").GetRowCellValue(0, "InStorerCode").ToString());
                Assert.Equal(0, Get<GridView>(move, "gvInStorer").RowCount);
            }
        }

        [Fact]
        public void ConfirmsAFinishedCrossWarehouseTaskIntoATransferBill()
        {
            TestDatabase.Start();
            // Every line of ADJ-01 is confirmed in full into L120 and the task is marked finished.
            // This is the state the scan test leaves, so the confirm screen has a finished task to
            // post.
            SqlDatabase.ExecuteBatch(@"Update Wms_PickTaskCrStockDetail Set ConfirmQty = Qty, InStorerID = 'L120' Where BillNo = 'ADJ-01'
Update Wms_PickTaskPerson Set TaskStatus = 2 Where BillNo = 'ADJ-01'");
            using (var dialogs = new Dialogs())
            using (Form confirm = HostSession.CreateScreen("WMS_MaterialCrStockConfirm"))
            {
                confirm.Show();
                Call(confirm, "BtnSearch_ItemClick", null, null);
                GridView tasks = Get<GridView>(confirm, "gvMaster");
                // ADJ-MR-01 and the finished TL-MR-02 ticked with the mouse; the list keeps its three rows after the confirm.
                foreach (string bill in new[] { "ADJ-MR-01", "TL-MR-02" })
                    ClickCell(tasks, Enumerable.Range(0, tasks.RowCount).Single(i => tasks.GetRowCellValue(i, "SourceBillNo").ToString() == bill), "Flag");
                Call(confirm, "BtnConfim_ItemClick", null, null);
                Assert.Equal(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm3"), dialogs.Texts.Last());
                Assert.Equal(3, ShownRows(tasks));
                // Only ADJ-MR-01 yields a transfer bill on wave ADJ-01, out of S01 into S02. Its
                // lines carry 3 and 4 in MaterialID order, taken from ConfirmQty, which the update
                // above set to Qty.
                Assert.Equal(new object[] { "S01 S02 ADJ-MR-01" }, Column("Select OutStockID + ' ' + InStockID + ' ' + SourceBillNo From SD_Inv_MoveMaster Where WaveBillNo = 'ADJ-01'"));
                Assert.Equal(new object[] { 3m, 4m }, Column("Select d.Qty From SD_Inv_MoveDetail d Inner Join SD_Inv_MoveMaster m On m.BillNo = d.BillNo Where m.WaveBillNo = 'ADJ-01' Order By d.MaterialID"));
                // Every detail line of the wave must end with OutStatus '2'. Distinct folds them
                // to one value, so any line left with another status adds an item and fails.
                Assert.Equal(new object[] { "2" }, Column("Select Distinct OutStatus From Wms_PickTaskCrStockDetail Where BillNo = 'ADJ-01'"));
            }
        }

        [Fact]
        public void FindsTheAdjustmentsInTheLogByTypeAndExportsThem()
        {
            TestDatabase.Start();
            // Two log entries are seeded. Type 5 on ADJ-01 moves 3 of M001 Z2 from L001 to L120.
            // Type 4 on SA-01 moves -2 of M001 Z1 from L015 to L001. Only the second should pass
            // the type filter.
            SqlDatabase.ExecuteBatch(@"Insert Into Wms_Inv_StorerMoveLogMaster (MoveLogID, CompanyID, StockID, MoveType, WaveBillNo, OldStorerID, NewStorerID, PersonnelID, UserID, Remark, ModifyDTM)
Select 1, '01', 'S02', 5, 'ADJ-01', 'L001', 'L120', 'P001', 'admin', '', GetDate() Union All Select 2, '01', 'S01', 4, 'SA-01', 'L015', 'L001', 'P001', 'admin', '', GetDate()
Insert Into Wms_Inv_StorerMoveLogDetail (MoveLogID, DetailID, MaterialID, SizeID, Qty) Select 1, 1, 'M001', 'Z2', 3 Union All Select 2, 1, 'M001', 'Z1', -2");
            using (var dialogs = new Dialogs())
            using (Form log = HostSession.CreateScreen("WMS_AdjustmentLog"))
            {
                log.Show();
                var types = Get<HK.Controls.PopupLookUpEdit>(log, "pluState");
                Call(log, "plu_LookUpOpen", types, EventArgs.Empty);
                // The types the lookup offers are sorted as text before comparing, so their order
                // in the DataSource does not matter.
                Assert.Equal(new[] { "4", "5" }, types.DataSource.Rows.Cast<DataRow>().Select(r => r["StateType"].ToString()).OrderBy(t => t));
                // Type 4 is chosen by its ID, then the refresh. The grid then holds only the SA-01
                // row: old code AJ, new code A-01-01, and the quantity -2 printed without
                // decimals.
                types.IDValue = "4";
                Call(log, "BtnRefresh_ItemClick", null, null);
                DataView rows = (DataView)Get<DevExpress.XtraGrid.GridControl>(log, "gridControl1").DataSource;
                Assert.Equal(new[] { "AJ A-01-01 串码调整 TS100-RED S -2" }, rows.Cast<DataRowView>()
                    .Select(r => r["oldStorerCode"] + " " + r["StorerCode"] + " " + r["CNStateName"] + " " + r["MaterialCode"] + " " + r["SizeName"] + " " + ((decimal)r["Qty"]).ToString("0")));
                // Excel: Save in the file dialog as an Excel 2007 file with its proposed name; the screen tells where it wrote.
                dialogs.Drive<Form>(dialog =>
                {
                    // Registered for Form, this driver takes any modal dialog that has no closer
                    // driver, here the save-file dialog. It picks the second file type when that
                    // entry begins with Excel 2007.
                    foreach (ComboBox type in All(dialog).OfType<ComboBox>().Where(c => c.Items.Count > 1 && c.Items[1].ToString().StartsWith("Excel 2007"))) type.SelectedIndex = 1;
                    // The ampersand is stripped because a button's Text may carry one for its
                    // access key.
                    foreach (Button save in All(dialog).OfType<Button>().Where(b => b.Text.Replace("&", "") == "Save")) save.PerformClick();
                });
                Call(log, "BtnExcel_ItemClick", null, null);
                // The last message is resource BillInfo35 followed by the path, so cutting that
                // text's length leaves the file name. The file is then checked and deleted.
                string file = dialogs.Texts.Last().Substring(FacPUB.Resource.GetInfo("BillInfo35").Length);
                Assert.True(System.IO.File.Exists(file), dialogs.Texts.Last());
                System.IO.File.Delete(file);
            }
        }

        /// <summary>The adjustment log rows: old and new location, type, quantity, staff and user.</summary>
        static object[] Log()
        {
            // Each detail is joined to its master, the old and new location codes come from
            // Wms_Bas_Storer, and the type name comes from Sys_State matched on MoveType as text.
            // Rows come in MoveLogID order, with quantities cast to int so 3.00 reads 3. A log
            // line without a matching location or type drops out of the inner joins.
            return Column(@"Select os.StorerCode + ' ' + ns.StorerCode + ' ' + s.CNStateName + ' ' + Cast(Cast(d.Qty As int) As varchar(10)) + ' ' + m.PersonnelID + ' ' + m.UserID From Wms_Inv_StorerMoveLogMaster m
Inner Join Wms_Inv_StorerMoveLogDetail d On d.MoveLogID = m.MoveLogID Inner Join Wms_Bas_Storer os On os.StorerID = m.OldStorerID Inner Join Wms_Bas_Storer ns On ns.StorerID = m.NewStorerID
Inner Join Sys_State s On s.StateFixFlag = 'WMS_StorerMoveType' And s.StateType = Cast(m.MoveType As varchar(10)) Order By m.MoveLogID");
        }

        static IEnumerable<Control> All(Control control)
        {
            // Walks the control tree depth first, each control before its children, without the
            // root itself.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
