/*
 * Drives the outbound screens end to end against the demo data: handover, truck loading and its
 * print, ERP out-bill confirmation, handover waves, courier binding and express waybills. Each
 * test starts the database itself and opens its own Dialogs in a using block. Dialogs that another
 * screen or task opens are worked through Dialogs.Drive callbacks registered before the action
 * that brings them up. Call invokes handlers by reflection and rethrows the handler's exception,
 * and Spooled counts spool files, so a print is asserted as the count going up. Shared helpers run
 * the handover and loading steps that several tests build on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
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
    /// Outbound: handover, waves for box handover, outbound confirmation, truck loading,
    /// couriers per shop, express waybill, on the demo wave OB-OUT-01 (demo_outbound.sql).
    /// </summary>
    public class OutboundTests
    {
        [Fact]
        public void HandsOverTheBoxesOfASourceBillAndPrintsTheHandover()
        {
            TestDatabase.Start();
            // The using wraps the whole try/finally, so the settings file is deleted before
            // dialogs is disposed.
            using (var dialogs = new Dialogs())
            try
            {
                Form settings = Open("WMS_PrintBarParamSet");
                // The handover print template is chosen and saved; the finally deletes
                // WmsPrintParamSetPath so this setting does not reach other tests.
                Pick(Get<GridLookUpEdit>(settings, "gluOutTranPrintTemplateID"), "PrtTmpID", "WMS_OutTran");
                Get<SimpleButton>(settings, "btnSave").PerformClick();
                Form tran = Open("WMS_MaterialOutTran");
                Enter(tran, "txtBoxCode", "OB-BOX-01");
                // OB-BOX-04 after OB-BOX-01 is refused with the box-code label followed by the
                // no-data text.
                Enter(tran, "txtBoxCode", "OB-BOX-04");
                Assert.Equal(FrmWMS_GetRes.GetInfo("BoxCode") + HKMsgInfo.GetResString(HKTipInfo.HInfoDataIsNoExist), dialogs.Last);
                // Scanning OB-BOX-01 a second time gives the WMS_MaterialOutTran2 text with the
                // code in brackets.
                Enter(tran, "txtBoxCode", "OB-BOX-01");
                Assert.Equal(FrmWMS_GetRes.GetInfo("BoxCode") + "[OB-BOX-01]" + FrmWMS_GetRes.GetInfo("WMS_MaterialOutTran2"), dialogs.Last);
                Enter(tran, "txtTransPers", "Rita Receiver");
                Enter(tran, "txtBoxCode", "OB-BOX-02");
                // Spool file count before BtnOK, the baseline for both print asserts.
                int spooled = Spooled();
                Call(tran, "BtnOK_Click", null, EventArgs.Empty);
                Assert.Equal(spooled + 1, Spooled()); // the handover sheet, printed after the handover
                // TaskStatus is compared as the string "1".
                Assert.Equal(new object[] { "OB-OUT-01", "OB-SS-01", "Rita Receiver", "1" },
                    Row("Select WaveBillNo, SourceBillNo, TransPers, TaskStatus From Wms_MaterialOutTranMaster"));
                Assert.Equal(new object[] { "OB-BOX-01", "OB-BOX-02" }, Column("Select BoxCode From Wms_MaterialOutTranDetail Order By Seq"));

                // Registered before BtnPrint_Click, which brings up the print dialog; the callback
                // fills wave and source bill numbers and calls its Print with 1.
                dialogs.Drive<FrmWMS_PrintOutTran>(print =>
                {
                    Get<TextEdit>(print, "txtProjectNo").Text = "OB-OUT-01";
                    Get<TextEdit>(print, "txtSourceBillNo").Text = "OB-SS-01";
                    Call(print, "Print", 1);
                });
                Call(tran, "BtnPrint_Click", null, EventArgs.Empty);
                // The reprint adds a second spool file.
                Assert.Equal(spooled + 2, Spooled());
            }
            finally { File.Delete(WMS_PrintBarSet.WmsPrintParamSetPath); }
        }

        [Fact]
        public void RefusesABoxOfAWaveOutsideTheOperatorsList()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form tran = Open("WMS_MaterialOutTran");
                Enter(tran, "txtBoxCode", "OB-BOX-04"); // wave OB-OUT-02: no handover task of the operator
                Assert.Equal(FrmWMS_GetRes.GetInfo("ProBillNoISNoOperate"), dialogs.Last);
            }
        }

        [Fact]
        public void HandsOverTheSourceBillTypedAfterAnother()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form tran = Open("WMS_MaterialOutTran");
                Enter(tran, "txtBoxCode", "OB-BOX-01");
                // The source bill is switched from OB-SS-01, chosen by the first box, to OB-SS-02;
                // the saved master and detail then hold only OB-SS-02 and its box.
                TypeAndEnter(Get<GridLookUpEdit>(tran, "gluSourceBillNo"), "OB-SS-02");
                Enter(tran, "txtTransPers", "Rita Receiver");
                Enter(tran, "txtBoxCode", "OB-BOX-03");
                Call(tran, "BtnOK_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { "OB-SS-02" }, Column("Select SourceBillNo From Wms_MaterialOutTranMaster"));
                Assert.Equal(new object[] { "OB-BOX-03" }, Column("Select BoxCode From Wms_MaterialOutTranDetail"));
            }
        }

        [Fact]
        public void HandsOverLoadsAndPrintsTheLoadFromTheTasks()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                HandOverBox03FromTheTask(dialogs);
                Assert.Equal(new object[] { "OB-BOX-03" }, Column("Select BoxCode From Wms_MaterialOutTranDetail"));

                int spooled = Spooled();
                // These locals are filled inside the callbacks and asserted only after
                // CallProjectTask below has run the whole flow.
                string refused = null;
                int found = -1;
                object typeName = null;
                bool typeInked = false;
                dialogs.Drive<FrmWMS_MaterialLoadCardTranPrint>(print =>
                {
                    // Yesterday to tomorrow covers the load saved a moment ago whatever the time
                    // of day.
                    Get<DateEdit>(print, "dteDateBegin").EditValue = DateTime.Today.AddDays(-1); // a window around now at any hour
                    Get<DateEdit>(print, "dteDateEnd").EditValue = DateTime.Today.AddDays(1);
                    ClickAndType(Get<LookUpEdit>(print, "lueCarCode"), "TRUCK-7");
                    ClickAndType(Get<LookUpEdit>(print, "lueTransPers"), "Rita Receiver");
                    // Refresh filters by the date window, car code and deliverer just typed; the
                    // row count and the first row's BillTypeName are kept for the asserts.
                    Call(print, "btnRefresh_Click", null, EventArgs.Empty);
                    found = Get<GridView>(print, "gvDetail").RowCount;
                    typeName = Get<GridView>(print, "gvDetail").GetRowCellValue(0, "BillTypeName");
                    Call(print, "btnSubmit_Click", null, EventArgs.Empty);
                });
                dialogs.Drive<FrmWMS_MaterialLoadCardTran>(load =>
                {
                    TypeDriverCarAndCarrier(load);
                    Enter(load, "txtBoxCode", "OB-BOX-01");
                    // OB-BOX-01 was not handed over in this test, so loading it is refused; the
                    // text is kept for the LoadCar_BoxNotInOutTran assert.
                    refused = dialogs.Last;
                    Enter(load, "txtBoxCode", "OB-BOX-03");
                    // The box's row draws its source bill type (销售发货) in the designer's 12pt row font.
                    DataGridView rows = Get<DevExpress.XtraGrid.GridControl>(load, "grdDetail").Controls.OfType<DataGridView>().Single();
                    // The grid is rendered into a bitmap and the BillTypeName cell of row 0 is
                    // searched for any pixel with brightness below 0.3; drawn text yields such
                    // pixels, an empty light cell does not.
                    var bitmap = new System.Drawing.Bitmap(rows.Width, rows.Height);
                    rows.DrawToBitmap(bitmap, rows.ClientRectangle);
                    System.Drawing.Rectangle cell = rows.GetCellDisplayRectangle(rows.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "BillTypeName").Index, 0, false);
                    typeInked = Enumerable.Range(cell.Left, cell.Width).Any(x => Enumerable.Range(cell.Top, cell.Height).Any(y => bitmap.GetPixel(x, y).GetBrightness() < 0.3f));
                    // Submit saves the load, then print brings up the print dialog the first
                    // callback works.
                    Call(load, "btnSubmit_Click", null, EventArgs.Empty);
                    Call(load, "btnPrint_Click", null, EventArgs.Empty);
                });
                // CallProjectTask with "7" for OB-OUT-01 and OB-SS-01 brings up the screens the
                // callbacks above expect; its completion callback does nothing.
                WMS_ProjectTask.CallProjectTask("7", "OB-OUT-01", "OB-SS-01", "Sal_Ship", () => { });
                Assert.Equal(string.Format(FrmWMS_GetRes.GetInfo("LoadCar_BoxNotInOutTran"), "OB-BOX-01"), refused);
                // The load master takes OB-SS-02 from the loaded box, not the OB-SS-01 passed to
                // the task.
                Assert.Equal(new object[] { "OB-SS-02", "Dan Driver", "TRUCK-7" }, Row("Select SourceBillNo, Driver, CarCode From Wms_MaterialLoadCardTranMaster"));
                Assert.Equal(new object[] { "OB-BOX-03" }, Column("Select BoxCode From Wms_MaterialLoadCardTranDetail"));
                Assert.Equal(1, found); // the saved load's box, by the car code and deliverer typed into the print dialog
                Assert.Equal("Sales shipment", typeName); // its source bill's type by its EN name, the session's language
                // The print adds at least one spool file.
                Assert.True(Spooled() > spooled);
                Assert.True(typeInked);
            }
        }

        [Fact]
        public void SavesTheDriverTypedAfterTheBoxWasScanned()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                LoadBox03OnTruck7(dialogs);
                // Driver, car and carrier typed after the scan still reach the saved detail row.
                Assert.Equal(new object[] { "Dan Driver", "TRUCK-7", "Rita Receiver" }, Row("Select Driver, CarCode, TransPers From Wms_MaterialLoadCardTranDetail"));
            }
        }

        [Fact]
        public void PrintsTheShownRowsWithTheCarCodeTheyWereFoundBy()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                LoadBox03OnTruck7(dialogs);

                var print = new FrmWMS_MaterialLoadCardTranPrint();
                print.Show();
                Get<DateEdit>(print, "dteDateBegin").EditValue = DateTime.Today.AddDays(-1);
                Get<DateEdit>(print, "dteDateEnd").EditValue = DateTime.Today.AddDays(1);
                Get<LookUpEdit>(print, "lueCarCode").Text = "TRUCK-7";
                // The first refresh finds the TRUCK-7 load.
                Call(print, "btnRefresh_Click", null, EventArgs.Empty);
                // Car code and window are changed and refreshed again; the grid keeps the TRUCK-7
                // rows.
                Get<LookUpEdit>(print, "lueCarCode").Text = "TRUCK-9";
                Get<DateEdit>(print, "dteDateBegin").EditValue = DateTime.Today.AddDays(2); // a window ending before it starts: the rows stay
                Call(print, "btnRefresh_Click", null, EventArgs.Empty);
                // Submit must print the car code the shown rows were found by, TRUCK-7, not the
                // TRUCK-9 now typed.
                Call(print, "btnSubmit_Click", null, EventArgs.Empty);
                // The spool file with the latest write time is the job just printed.
                string job = File.ReadAllText(Directory.GetFiles(StandIn.StandInSettings.SpoolFolder).OrderBy(File.GetLastWriteTimeUtc).Last());
                Assert.Contains("<carCode>TRUCK-7</carCode>", job);
            }
        }

        [Fact]
        public void ConfirmsAHandedOverSourceBillIntoAnErpOutBill()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form tran = Open("WMS_MaterialOutTran");
                Enter(tran, "txtBoxCode", "OB-BOX-01");
                Enter(tran, "txtTransPers", "Rita Receiver");
                Enter(tran, "txtBoxCode", "OB-BOX-02");
                Call(tran, "BtnOK_Click", null, EventArgs.Empty);

                Form confirm = Open("WMS_MaterialOutConfirm");
                Call(confirm, "BtnSearch_ItemClick", null, null);
                GridView bills = Get<GridView>(confirm, "gvMaster");
                // The OB-SS-01 row is found by value, not position, and its Flag cell clicked to
                // tick it.
                ClickCell(bills, Enumerable.Range(0, bills.RowCount).Single(i => bills.GetRowCellValue(i, "SourceBillNo").ToString() == "OB-SS-01"), "Flag");
                Call(confirm, "BtnConfim_ItemClick", null, null);
                Assert.Equal(FrmWMS_Base.GetInfo("WMS_MaterialOutConfirm1"), dialogs.Last);
                Assert.Equal(new object[] { "OB-OUT-01", "S01" }, Row("Select WaveBillNo, StockID From SD_Inv_OutMaster Where SourceBillNo = 'OB-SS-01'"));
                // Out detail quantities 2 and 3, in Sequence order, come from the two handed-over
                // boxes.
                Assert.Equal(new object[] { 2m, 3m }, Column("Select Qty From SD_Inv_OutDetail Order By Sequence"));
                // WmsStatus is converted to int so the compare does not depend on the column's
                // numeric type; OB-SS-01 goes to 3 while OB-SS-02 stays 2.
                Assert.Equal(new object[] { 3, 2 }, Column("Select WmsStatus From SD_Sal_ShipMaster Where BillNo In ('OB-SS-01', 'OB-SS-02') Order By BillNo").Select(Convert.ToInt32).Cast<object>().ToArray());
                Assert.Equal(new object[] { "2" }, Column("Select Distinct OutStatus From Wms_PickTaskPickDetail Where SourceBillNo = 'OB-SS-01'"));
                // After the out bill, the stock's actual quantity of M001 Z2 is 18.
                Assert.Equal(18m, Column("Select ActualQty From SD_Inv_MaterialDetailSize Where StockID = 'S01' And MaterialID = 'M001' And SizeID = 'Z2'")[0]);
            }
        }

        [Fact]
        public void ConfirmsABoxHandedOverByBoxIntoAnErpOutBill()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                // As in the normal flow, the handover task of OB-SS-02 is started from the task list first (its screen
                // closed unworked); the start is reported to the ERP in the background (SyncStatus 1 when done).
                dialogs.Drive<FrmWMS_MaterialOutTran>(screen => { });
                Form list = Open("WMS_PersonTaskList");
                GridView tasks = Get<GridView>(list, "gvTaskMaster");
                // The task of OB-OUT-01 with RowIndex 0002 is focused before BtnAudit starts it.
                tasks.FocusedRowHandle = Enumerable.Range(0, tasks.RowCount).Single(i => tasks.GetRowCellValue(i, "BillNo").ToString() == "OB-OUT-01" && tasks.GetRowCellValue(i, "RowIndex").ToString() == "0002");
                Call(list, "BtnAudit_ItemClick", null, null);
                // Polls up to 100 times, 50 ms apart with the message loop pumped, about 5
                // seconds, until SyncStatus reads "1"; the test continues either way.
                for (int i = 0; i < 100 && Column("Select SyncStatus From Wms_PickTaskPerson Where BillNo = 'OB-OUT-01' And Sequence = '0002'")[0].ToString() != "1"; i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                }

                Form tran = Open("WMS_MaterialBoxTran");
                // Pick type index 0 and courier EX02 are set before OB-BOX-03 is scanned and
                // saved.
                Get<RadioGroup>(tran, "rdgPickType").SelectedIndex = 0;
                Get<GridLookUpEdit>(tran, "gluExpress").EditValue = "EX02";
                Enter(tran, "txtBoxCode", "OB-BOX-03");
                Call(tran, "BtnOK_Click", null, EventArgs.Empty);

                Form confirm = Open("WMS_MaterialOutConfirmBox");
                // The search is narrowed to OB-SS-02, its first box row is ticked through
                // BoxSelect and confirmed by box.
                Get<TextEdit>(confirm, "txtSourceBillno").Text = "OB-SS-02";
                Call(confirm, "BtnSearch_ItemClick", null, null);
                ClickCell(Get<GridView>(confirm, "gvBoxDetail"), 0, "BoxSelect");
                Call(confirm, "BtnBoxConfirm_ItemClick", null, null);
                Assert.Equal(FrmWMS_Base.GetInfo("WMS_MaterialOutConfirm1"), dialogs.Last);
                Assert.Equal(new object[] { "SO00000001", "OB-OUT-01", "S01" }, Row("Select BillNo, WaveBillNo, StockID From SD_Inv_OutMaster Where SourceBillNo = 'OB-SS-02'"));
                // The out bill number SO00000001 is written back to the handover box row of OBX03.
                Assert.Equal(new object[] { "SO00000001" }, Column("Select OutBillNo From Wms_MaterialOutTranBoxDetail Where BoxID = 'OBX03'"));
                // After the confirmation, the stock's actual quantity of M003 Z2 is 19.
                Assert.Equal(19m, Column("Select ActualQty From SD_Inv_MaterialDetailSize Where StockID = 'S01' And MaterialID = 'M003' And SizeID = 'Z2'")[0]);
                // The shipment finish (OutFinish) on the bill: its sowing is done, so the wave's tasks close.
                ClickCell(Get<GridView>(confirm, "gvMaster"), 0, "Flag");
                Call(confirm, "BtnConfim_ItemClick", null, null);
                Assert.Equal(new object[] { 2 }, Column("Select TaskStatus From Wms_PickTaskPerson Where BillNo = 'OB-OUT-01' And SourceBillNo = 'OB-SS-02'").Select(Convert.ToInt32).Cast<object>().ToArray());
                Assert.Equal(new object[] { "2" }, Column("Select Distinct OutStatus From Wms_PickTaskPickDetail Where SourceBillNo = 'OB-SS-02'"));
                // The other wave's box (TS100 red S) goes out of the stock S01 holds.
                Enter(tran, "txtBoxCode", "OB-BOX-04");
                Call(tran, "BtnOK_Click", null, EventArgs.Empty);
                Get<TextEdit>(confirm, "txtSourceBillno").Text = "OB-SS-03";
                Call(confirm, "BtnSearch_ItemClick", null, null);
                ClickCell(Get<GridView>(confirm, "gvBoxDetail"), 0, "BoxSelect");
                Call(confirm, "BtnBoxConfirm_ItemClick", null, null);
                Assert.Equal(FrmWMS_Base.GetInfo("WMS_MaterialOutConfirm1"), dialogs.Last);
                // After the second box confirmation, the stock's actual quantity of M001 Z1 is 19.
                Assert.Equal(19m, Column("Select ActualQty From SD_Inv_MaterialDetailSize Where StockID = 'S01' And MaterialID = 'M001' And SizeID = 'Z1'")[0]);
                // Its finish ticked with the mouse in the whole list: the list is reloaded with all its rows.
                Get<TextEdit>(confirm, "txtSourceBillno").Text = "";
                Call(confirm, "BtnSearch_ItemClick", null, null);
                GridView bills = Get<GridView>(confirm, "gvMaster");
                ClickCell(bills, Enumerable.Range(0, bills.RowCount).Single(i => bills.GetRowCellValue(i, "SourceBillNo").ToString() == "OB-SS-03"), "Flag");
                Call(confirm, "BtnConfim_ItemClick", null, null);
                Assert.Equal(FrmWMS_Base.GetInfo("WMS_MaterialOutConfirm1"), dialogs.Last);
                // The count ShownRows gives equals the view's RowCount after the reload.
                Assert.Equal(bills.RowCount, ShownRows(bills));
            }
        }

        [Fact]
        public void AllowsAWaveForBoxHandover()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form waves = Open("WMS_MaterialOutTranBoxBillNo");
                // A new record starts with chkAllowUsed ticked.
                Get<DevExpress.XtraBars.BarItem>(waves, "BtnNew").PerformClick();
                Assert.True(Get<CheckEdit>(waves, "chkAllowUsed").Checked);
                Get<TextEdit>(waves, "txtWaveBillNo").Text = "OB-OUT-01";
                Get<DevExpress.XtraBars.BarItem>(waves, "BtnSave").PerformClick();
                // OB-OUT-02 is listed beside the saved OB-OUT-01 although this test saved only
                // OB-OUT-01.
                Assert.Equal(new object[] { "OB-OUT-01", "OB-OUT-02" }, Column("Select WaveBillNo From Wms_MaterialOutTranBoxBillNo Order By WaveBillNo"));
            }
        }

        [Fact]
        public void BindsACourierToAShop()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form couriers = Open("WMS_BatchSelShopToExp");
                // C101 (first row) clicked and moved with ">", then ">" again: it moves C102, the row in its place that the code selects
                dialogs.Drive<FrmWMS_MaterialCrStockSelStorer>(select =>
                {
                    ClickCell(Get<GridView>(select, "gvUnSelect"), 0, "VendCustCode");
                    Get<SimpleButton>(select, "btnLtoRSingle").PerformClick();
                    Get<SimpleButton>(select, "btnLtoRSingle").PerformClick();
                    Call(select, "BtnSure_Click", null, EventArgs.Empty);
                });
                Call(couriers, "BtnSelCust_Click", null, EventArgs.Empty);
                Call(couriers, "BtnPost_ItemClick", null, null);
                // ConsigneeType is converted from long to int so it compares equal to the expected
                // 0; the row read is OC01, the first by ConsigneeID.
                Assert.Equal(new object[] { "EX01", "OC01", 0 }, Row("Select ExpressID, ConsigneeID, ConsigneeType From Wms_Bas_ConsigneeOfExpress Order By ConsigneeID").Select(v => v is long ? Convert.ToInt32(v) : v).ToArray());
                // Both moved shops end up bound, OC01 and OC02.
                Assert.Equal(new object[] { "OC01", "OC02" }, Column("Select ConsigneeID From Wms_Bas_ConsigneeOfExpress Order By ConsigneeID"));
            }
        }

        [Fact]
        public void SavesAnExpressWaybillForTheBoxesOfAShipment()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form express = Open("WMS_PrintExpressSingle");
                // A new waybill gets two boxes, each added by Enter, and is posted; the master
                // takes courier, consignee and shipper from them.
                Call(express, "BtnNew_ItemClick", null, null);
                Enter(express, "txtBoxCodes", "OB-BOX-01");
                Enter(express, "txtBoxCodes", "OB-BOX-02");
                Call(express, "BtnPost_ItemClick", null, null);
                Assert.Equal(new object[] { "EX01", "OC01", "S01" }, Row("Select ExpressID, ConsigneeID, ShipperID From Wms_ExpressBillMaster"));
                Assert.Equal(new object[] { "OB-BOX-01", "OB-BOX-02" }, Column("Select BoxCode From Wms_ExpressBillDetail Order By BoxCode"));

                // The template is set through IDValue before printing; the print must add exactly
                // one spool file.
                Get<HK.Controls.PopupLookUpEdit>(express, "pluPrintTmp").IDValue = "WMS_ExpressSingle";
                int spooled = Spooled();
                Call(express, "btnPrintEx_Click", null, EventArgs.Empty);
                Assert.Equal(spooled + 1, Spooled());

                // A second waybill; the first, opened from the list, is still the one shown after the list tab (which refreshes).
                Call(express, "BtnNew_ItemClick", null, null);
                Enter(express, "txtBoxCodes", "OB-BOX-04");
                Call(express, "BtnPost_ItemClick", null, null);
                var tabs = Get<DevExpress.XtraTab.XtraTabControl>(express, "tabControl");
                tabs.SelectedTabPageIndex = 0;
                GridView list = Get<GridView>(express, "gvBillList");
                // BillNo is compared as text, so the leading zeros of 0000000001 count.
                list.FocusedRowHandle = Enumerable.Range(0, list.RowCount).First(i => list.GetRowCellValue(i, "BillNo").ToString() == "0000000001");
                tabs.SelectedTabPageIndex = 1;
                tabs.SelectedTabPageIndex = 0;
                tabs.SelectedTabPageIndex = 1;
                Assert.Equal("0000000001", Get<TextEdit>(express, "txtBillNo").Text);
            }
        }

        [Fact]
        public void PrintsALabelPerBoxWithItsBoxCode()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form express = Open("WMS_PrintExpressSingle");
                Call(express, "BtnNew_ItemClick", null, null);
                Enter(express, "txtBoxCodes", "OB-BOX-01");
                Enter(express, "txtBoxCodes", "OB-BOX-02");
                Call(express, "BtnPost_ItemClick", null, null);
                Get<HK.Controls.PopupLookUpEdit>(express, "pluPrintTmp").IDValue = "WMS_ExpressSingle";
                Get<RadioGroup>(express, "rdoPrintBill").SelectedIndex = 1; // a label per box
                Call(express, "btnPrintEx_Click", null, EventArgs.Empty);
                // The job with the latest write time must name both boxes, one label each.
                string job = File.ReadAllText(Directory.GetFiles(StandIn.StandInSettings.SpoolFolder).OrderBy(File.GetLastWriteTimeUtc).Last());
                Assert.Contains("<BoxCode>OB-BOX-01</BoxCode>", job);
                Assert.Contains("<BoxCode>OB-BOX-02</BoxCode>", job);
            }
        }

        [Fact]
        public void AddsABoxToTheWaybillThroughTheDetailDialog()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form express = Open("WMS_PrintExpressSingle");
                Call(express, "BtnNew_ItemClick", null, null);
                Enter(express, "txtBoxCodes", "OB-BOX-01");
                string names = null;
                dialogs.Drive<FrmWms_Bill_ExpressDetail>(detail =>
                {
                    // The end date is moved to tomorrow before the query.
                    Get<DateEdit>(detail, "dteTaskDateE").EditValue = DateTime.Today.AddDays(1);
                    Call(detail, "BtnQuery_Click", null, EventArgs.Empty);
                    var boxes = Get<DevExpress.XtraGrid.Views.Grid.GridView>(detail, "gvExpressDetail");
                    // The first row of wave OB-OUT-02 is ticked by setting IsSelect to 1; its
                    // stock and consignee names are kept for the assert.
                    int row = Enumerable.Range(0, boxes.RowCount).First(i => boxes.GetRowCellValue(i, "WaveBillNo").ToString() == "OB-OUT-02");
                    names = boxes.GetRowCellValue(row, "StockName") + " " + boxes.GetRowCellValue(row, "ConsigneeName");
                    boxes.SetRowCellValue(row, "IsSelect", 1);
                    Call(detail, "BtnSure_Click", null, EventArgs.Empty);
                });
                // This click brings up the detail dialog worked by the callback above, then the
                // waybill is posted.
                Get<SimpleButton>(express, "btnDetailNew").PerformClick();
                Call(express, "BtnPost_ItemClick", null, null);
                Assert.Equal("Main warehouse East Shop Ltd.", names);
                // The posted waybill holds exactly two details, one from each wave.
                Assert.Equal(new object[] { "OB-OUT-01", "OB-OUT-02" }, Column("Select WaveBillNo From Wms_ExpressBillDetail Order By WaveBillNo"));
            }
        }

        [Fact]
        public void ListsTheBoxesOfTodayInTheDetailDialogAsItOpens()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form express = Open("WMS_PrintExpressSingle");
                Call(express, "BtnNew_ItemClick", null, null);
                Enter(express, "txtBoxCodes", "OB-BOX-01");
                string[] waves = null;
                dialogs.Drive<FrmWms_Bill_ExpressDetail>(detail =>
                {
                    var boxes = Get<GridView>(detail, "gvExpressDetail");
                    // Wave numbers are read as the dialog opens, before any query, then the dialog
                    // is cancelled.
                    waves = Enumerable.Range(0, boxes.RowCount).Select(i => boxes.GetRowCellValue(i, "WaveBillNo").ToString()).ToArray();
                    Call(detail, "BtnCancle_Click", null, EventArgs.Empty);
                });
                Get<SimpleButton>(express, "btnDetailNew").PerformClick();
                Assert.Contains("OB-OUT-02", waves);
            }
        }

        #region helpers
        /// <summary>Shows the screen registered under the module code, as the host opens it.</summary>
        static Form Open(string moduleCode)
        {
            // HostSession.CreateScreen builds the form for the module code; Show raises its Load,
            // and DoEvents lets queued work finish before the test goes on.
            Form form = HostSession.CreateScreen(moduleCode);
            form.Show();
            Application.DoEvents();
            return form;
        }

        static void Call(object owner, string method, params object[] args)
        {
            // Finds public or non-public instance methods by name, so private event handlers can
            // be called with their sender and arguments.
            MethodInfo m = owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // ExceptionDispatchInfo rethrows the handler's own exception with its original stack
            // trace; no message pump follows the call here.
            try { m.Invoke(owner, args); }
            catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
        }

        /// <summary>
        /// Returns the first row's values of the first result table; a query with no rows throws at
        /// Rows[0].
        /// </summary>
        static object[] Row(string sql) { return SqlDatabase.ExecuteBatch(sql).Tables[0].Rows[0].ItemArray; }

        /// <summary>Hands over box OB-BOX-03 of OB-SS-02 to Rita Receiver from the handover task of OB-OUT-01.</summary>
        static void HandOverBox03FromTheTask(Dialogs dialogs)
        {
            // Registered first because the task started below brings up the handover screen; the
            // callback types the receiver, scans the box and saves.
            dialogs.Drive<FrmWMS_MaterialOutTran>(tran =>
            {
                Enter(tran, "txtTransPers", "Rita Receiver");
                Enter(tran, "txtBoxCode", "OB-BOX-03");
                Call(tran, "BtnOK_Click", null, EventArgs.Empty);
            });
            // CallProjectTask with "6" for OB-OUT-01 and OB-SS-02; its completion callback does
            // nothing.
            WMS_ProjectTask.CallProjectTask("6", "OB-OUT-01", "OB-SS-02", "Sal_Ship", () => { });
        }

        /// <summary>Hands over box OB-BOX-03, then loads it on the truck-loading screen with driver, car TRUCK-7 and carrier typed after the scan, and saves.</summary>
        static void LoadBox03OnTruck7(Dialogs dialogs)
        {
            HandOverBox03FromTheTask(dialogs);
            Form load = Open("WMS_LoadCarTran");
            // The box is scanned before driver, car and carrier are typed, the order whose saving
            // the callers check.
            Enter(load, "txtBoxCode", "OB-BOX-03");
            TypeDriverCarAndCarrier(load);
            Call(load, "btnSubmit_Click", null, EventArgs.Empty);
        }

        /// <summary>Types driver, car and carrier into the truck-loading screen, each with Enter.</summary>
        static void TypeDriverCarAndCarrier(Form load)
        {
            // Each triple is the lookup's control name, the prefix of its KeyPress handler and the
            // text to type.
            foreach (var field in new[] { new[] { "lueDriver", "txtDriver", "Dan Driver" }, new[] { "lueCarCode", "txtCarCode", "TRUCK-7" }, new[] { "lueTransPers", "txtTransPers", "Rita Receiver" } })
            {
                Get<LookUpEdit>(load, field[0]).Text = field[2];
                // The screen's handler is called directly with a carriage return, as if Enter were
                // pressed in that field.
                Call(load, field[1] + "_KeyPress", null, new KeyPressEventArgs('\r'));
            }
        }

        /// <summary>
        /// Returns 0 while the spool folder does not exist, so a first print still shows as the
        /// count going up by one.
        /// </summary>
        static int Spooled() { return Directory.Exists(StandIn.StandInSettings.SpoolFolder) ? Directory.GetFiles(StandIn.StandInSettings.SpoolFolder).Length : 0; }
        #endregion
    }
}
