/*
 * Drives the stock count scan and the count confirmation screens on count wave CNT-01 and checks
 * the count log, the count task, the count bill and the location stock. Each test calls
 * TestDatabase.Start, opens a Dialogs before the screen and, where it needs a later state, seeds
 * rows with SqlDatabase.ExecuteBatch. CountLocation scans one location as an operator would: the
 * location, then barcode and quantity pairs, then save. On the confirm screen the tests post
 * before confirming. Posting puts the counted quantities into the count bill, and confirming then
 * writes them into the stock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using FrmWMS.MaterialScan;
using FrmWMSHost;
using SqlServer;
using Xunit;
using static FrmWMS.Tests.ScreenDriver;

namespace FrmWMS.Tests
{
    /// <summary>Stock count: the count scan and the count confirmation, on count wave CNT-01 of demo_count.sql.</summary>
    public class CountTests
    {
        [Fact]
        public void CountsTwoLocationsOfTheTaskAndRefusesOneOutsideIt()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            using (Form count = HostSession.CreateScreen("WMS_MaterialStoreCheck"))
            {
                count.Show();
                Pick(Get<GridLookUpEdit>(count, "gluProjectBillNo"), "BillNo", "CNT-01");
                Pick(Get<GridLookUpEdit>(count, "gluSourceBillNo"), "SourceBillNo", "CNT-IC-01");
                // A-01-01 takes 10 and 12 of its two barcodes, and A-01-02 takes 8 and 14. The log
                // assert below shows which material and size each barcode stands for.
                CountLocation(count, "A-01-01", "6901000000011", "10", "6901000000028", "12");
                CountLocation(count, "A-01-02", "6901000000035", "8", "6901000000059", "14");
                Enter(count, "txtStorerCode", "B-01-01");
                // The message carries a prefix before the bracket, so it is compared from the
                // first '['.
                Assert.Equal("[B-01-01]" + FrmWMS_GetRes.GetInfo("IsNotInCheck"), dialogs.Texts.Last().Substring(dialogs.Texts.Last().IndexOf('[')));
                Assert.Equal(new object[] { "A-01-01 M001 Z1 10", "A-01-01 M001 Z2 12", "A-01-02 M001 Z3 8", "A-01-02 M002 Z2 14" },
                    Column("Select StorerCode + ' ' + MaterialID + ' ' + SizeID + ' ' + Cast(Cast(Qty As int) As varchar(10)) From Wms_MaterialCheckLog Where WaveBillNo = 'CNT-01' And PersonnelID = 'P001' Order By StorerCode, MaterialID, SizeID"));
                // The count task holds what was counted (a recount takes a location's part back off it).
                Assert.Equal(new object[] { 44 }, Column("Select Cast(InQty As int) From Wms_PickTaskPerson Where BillNo = 'CNT-01' And TaskType = '11' And PersonnelID = 'P001'"));
            }
        }

        [Fact]
        public void RefusesALocationWhileNoSourceBillIsChosen()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            using (Form count = HostSession.CreateScreen("WMS_MaterialStoreCheck"))
            {
                count.Show();
                Pick(Get<GridLookUpEdit>(count, "gluProjectBillNo"), "BillNo", "CNT-01");
                // The source bill is typed, neither entered nor picked from the list.
                Get<GridLookUpEdit>(count, "gluSourceBillNo").Text = "CNT-IC-01";
                // Without a source bill taken, the location gets the same refusal as one outside
                // the count. EndsWith skips the message's prefix.
                Enter(count, "txtStorerCode", "A-01-01");
                Assert.EndsWith("[A-01-01]" + FrmWMS_GetRes.GetInfo("IsNotInCheck"), dialogs.Last);
            }
        }

        [Fact]
        public void ConfirmsTheCountShowsAndExportsTheDifferenceAndSetsTheStockToTheCount()
        {
            TestDatabase.Start();
            // P001 has counted both locations of CNT-01 (A-01-02 holds 15 of M002 M, 14 were counted) and finished the task.
            SqlDatabase.ExecuteBatch(@"Insert Into Wms_MaterialCheckLog (CompanyID, LogID, WaveBillNo, SourceBillNo, SourceBillTypeID, PersonnelID, StockID, StorerID, StorerCode, MaterialID, SizeID, Qty)
Select '01', '1', 'CNT-01', 'CNT-IC-01', 'Inv_Check', 'P001', 'S01', 'L001', 'A-01-01', 'M001', 'Z1', 10
Union All Select '01', '2', 'CNT-01', 'CNT-IC-01', 'Inv_Check', 'P001', 'S01', 'L001', 'A-01-01', 'M001', 'Z2', 12
Union All Select '01', '3', 'CNT-01', 'CNT-IC-01', 'Inv_Check', 'P001', 'S01', 'L002', 'A-01-02', 'M001', 'Z3', 8
Union All Select '01', '4', 'CNT-01', 'CNT-IC-01', 'Inv_Check', 'P001', 'S01', 'L002', 'A-01-02', 'M002', 'Z2', 14
Update Wms_PickTaskPerson Set TaskStatus = 2 Where BillNo = 'CNT-01'");
            using (var dialogs = new Dialogs())
            using (Form confirm = HostSession.CreateScreen("WMS_StoreCheckConfirm"))
            {
                confirm.Show();
                Call(confirm, "BtnSearch_ItemClick", null, null);
                // The detail view is copied to a table. DifQty is count minus stock: 14 counted
                // against 15 held gives -1 at A-01-02, and every other line has 0.
                DataTable lines = (Get<DevExpress.XtraGrid.GridControl>(confirm, "grdDetail").DataSource as DataView).ToTable();
                Assert.Equal(new[] { "A-01-02 TS100-BLU M -1" }, lines.Rows.Cast<DataRow>().Where(r => (decimal)r["DifQty"] != 0)
                    .Select(r => r["StorerCode"] + " " + r["MaterialCode"] + " " + r["SizeName"] + " " + ((decimal)r["DifQty"]).ToString("0")));
                var waves = Get<DevExpress.XtraGrid.Views.Grid.GridView>(confirm, "gvMaster");
                // CNT-01 is ticked through its Flag cell before export, post and confirm.
                waves.SetRowCellValue(Enumerable.Range(0, waves.RowCount).Single(i => waves.GetRowCellValue(i, "BillNo").ToString() == "CNT-01"), "Flag", 1);
                Call(confirm, "BtnExportDetail_ItemClick", null, null);
                using (var book = new ClosedXML.Excel.XLWorkbook(System.IO.Path.Combine(StandIn.StandInSettings.SpoolFolder, "盘点确认导出数据.xlsx")))
                    Assert.Equal(new[] { "A-01-02" }, book.Worksheet(1).CellsUsed().Select(c => c.GetString()).Where(t => t.StartsWith("A-01-")));

                // Post comes first: every check line of CNT-01 gets ConfirmStatus 1, and count
                // bill CNT-IC-01 takes the counted 14 for M002.
                Call(confirm, "BtnPost_ItemClick", null, null);
                Assert.Equal(new object[] { "1" }, Column("Select Distinct ConfirmStatus From Wms_PickTaskCheckDetail Where BillNo = 'CNT-01'"));
                Assert.Equal(14m, Column("Select CheckQty From SD_Inv_CheckDetail Where BillNo = 'CNT-IC-01' And MaterialID = 'M002'")[0]);
                // Confirm then writes the count into the stock, taking L002 M002 Z2 from 15 to 14.
                // It also sets the wave's ProjectStatus to 2 and the count bill's IsUpdateStock to
                // 1.
                Call(confirm, "BtnConfim_ItemClick", null, null);
                Assert.Equal(14m, Column("Select StorerQty From Wms_Inv_MaterialStorer Where StorerID = 'L002' And MaterialID = 'M002' And SizeID = 'Z2'")[0]);
                Assert.Equal(new object[] { 2 }, Column("Select ProjectStatus From Wms_PickTaskMaster Where BillNo = 'CNT-01'"));
                Assert.Equal(new object[] { 1 }, Column("Select IsUpdateStock From SD_Inv_CheckMaster Where BillNo = 'CNT-IC-01'"));
                Assert.Equal(FrmWMS_GetRes.GetInfo("UpdateStockSuccess"), dialogs.Texts.Last());
            }
        }

        [Fact]
        public void ChecksEverySelectedWaveAfterALoopCountWave()
        {
            TestDatabase.Start();
            // Loop-count wave CNT-00 (nothing open) lists before CNT-01, whose count task is still open.
            SqlDatabase.ExecuteBatch(@"Insert Into Wms_PickTaskMaster (CompanyID, BillNo, BillDate, BillStatus, CheckType, InRule, ProjectStatus, StockID) Values ('01', 'CNT-00', GetDate(), 1, '2', '0', 0, 'S01')
Insert Into Wms_PickTaskCheckDetail (CompanyID, BillNo, Sequence, ConfirmStatus, PersonnelID, SourceBillNo, SourceBillTypeID, StorerCode, StorerID) Values ('01', 'CNT-00', '0001', '0', 'P001', 'CNT-IC-00', 'Inv_Check', 'A-01-01', 'L001')
Insert Into Wms_MaterialCheckLog (CompanyID, LogID, WaveBillNo, SourceBillNo, SourceBillTypeID, PersonnelID, StockID, StorerID, StorerCode, MaterialID, SizeID, Qty)
Values ('01', '1', 'CNT-01', 'CNT-IC-01', 'Inv_Check', 'P001', 'S01', 'L001', 'A-01-01', 'M001', 'Z1', 10)");
            using (var dialogs = new Dialogs())
            using (Form confirm = HostSession.CreateScreen("WMS_StoreCheckConfirm"))
            {
                confirm.Show();
                Call(confirm, "BtnSearch_ItemClick", null, null);
                var waves = Get<DevExpress.XtraGrid.Views.Grid.GridView>(confirm, "gvMaster");
                // Every listed wave is ticked, CNT-00 first, so the post has to get past the
                // loop-count wave and still check CNT-01.
                for (int i = 0; i < waves.RowCount; i++) waves.SetRowCellValue(i, "Flag", 1);
                Call(confirm, "BtnPost_ItemClick", null, null);
                // The last message names CNT-IC-01, the source bill whose task is still open, and
                // CNT-01's lines stay at ConfirmStatus 0.
                Assert.Equal(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialCrStockConfirm11"), "CNT-IC-01"), dialogs.Last);
                Assert.Equal(new object[] { "0" }, Column("Select Distinct ConfirmStatus From Wms_PickTaskCheckDetail Where BillNo = 'CNT-01'"));
            }
        }

        /// <summary>Scans a location, then each barcode with its quantity, and saves (F12, confirmed).</summary>
        static void CountLocation(Form count, string location, params string[] barcodesAndQuantities)
        {
            Enter(count, "txtStorerCode", location);
            // Arguments come as barcode, quantity pairs, so an odd count would index past the end
            // at i + 1.
            for (int i = 0; i < barcodesAndQuantities.Length; i += 2)
            {
                // The quantity is set before the barcode is entered, so it is in place when the
                // barcode's Enter is handled.
                Get<TextEdit>(count, "txtQty").Text = barcodesAndQuantities[i + 1];
                Enter(count, "txtBarCode", barcodesAndQuantities[i]);
            }
            // Saves the location. Dialogs answers the question the save asks with Yes, since its
            // buttons are not OK alone.
            Call(count, "BtnOK_Click", null, EventArgs.Empty);
        }
    }
}
