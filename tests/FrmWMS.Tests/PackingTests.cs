/*
 * Drives the warehouse packing, box handover, box re-check, box label, count-area move and
 * location-print screens through the host against the demo database, then checks the rows,
 * messages and spool files they produce. Each test calls TestDatabase.Start first and wraps its
 * work in a Dialogs scope, so the messages and opened dialogs seen during the test can be
 * asserted. The label and print tests also hold a PrintSettings scope, whose NewSpool yields the
 * print jobs written. Screens come from HostSession.CreateScreen and are shown before their
 * controls are touched. Private fields and handlers are reached by name through the statically
 * imported ScreenDriver helpers.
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
using StandIn;
using Xunit;
using static FrmWMS.Tests.ScreenDriver;

namespace FrmWMS.Tests
{
    /// <summary>
    /// Packing and boxes on the demo waves of demo_packing.sql: packing, handover by box, box
    /// re-check, box labels, count-area box move, and the print templates.
    /// </summary>
    public class PackingTests
    {
        /// <summary>
        /// The wave picked by OpenOnSourceBill on every screen opened there, and the wave number
        /// expected on the count-area move; the customer-packed test names its second wave,
        /// PK-OUT-02, directly.
        /// </summary>
        const string Wave = "PK-OUT-01";

        [Fact]
        public void PacksTwoItemsIntoANewBoxFromTheHostAndFromThePackingTask()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                // Packs one unit of each of two items through the host screen: Pack scans each
                // barcode once and then confirms, which fills the first new box.
                Form box = OpenOnSourceBill("WMS_MaterialBoxUp", "PK-SS-01");
                Pack(box, "6901000000028", "6901000000059");

                // Drive is registered before CallProjectTask opens the packing-task screen, so
                // this lambda acts on that screen once it appears.
                dialogs.Drive<FrmWMS_MaterialBoxUp>(task =>
                {
                    // with differences only, the red line leaves the list when it is fully packed
                    Get<CheckEdit>(task, "chkIsDifQty").Checked = true;
                    // One unit of the first item is scanned before the check.
                    Enter(task, "txtBarCode", "6901000000028");
                    // A single remaining row means the fully packed line has left the filtered
                    // list; the rows are counted on the DataGridView inside the grid control.
                    Assert.Equal(1, Get<DevExpress.XtraGrid.GridControl>(task, "grdDetail").Controls.OfType<DataGridView>().Single().Rows.Count);
                    // Scans the second item twice, so the second box holds 1 of the first item and
                    // 2 of the second.
                    Pack(task, "6901000000059", "6901000000059");
                });
                // Opening the project task of type 5 for the wave and source bill shows the
                // packing-task screen driven above; the empty callback adds nothing after it.
                WMS_ProjectTask.CallProjectTask("5", Wave, "PK-SS-01", "Sal_Ship", () => { });

                // Two distinct box codes show that the host and the task each created their own
                // box, numbered one after the other.
                Assert.Equal(new object[] { "PK00000001", "PK00000002" }, Column("Select Distinct m.BoxCode From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.BoxID = m.BoxID Where d.SourceBillNo = 'PK-SS-01' And d.BoxType = '3' Order By m.BoxCode"));
                // Ordered by box and then item: box PK00000001 holds 1 and 1 from the host's
                // packing, box PK00000002 holds 1 and 2 from the task's three scans.
                Assert.Equal(new object[] { 1m, 1m, 1m, 2m }, Column("Select d.Qty From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.BoxID = m.BoxID Where d.BoxType = '3' And d.SourceBillNo = 'PK-SS-01' Order By m.BoxCode, d.MaterialID"));
                // The sowing quantities on each line of box PKS01, in sequence order, after both
                // packings.
                Assert.Equal(new object[] { 2m, 3m }, Column("Select SowBoxQty From Wms_MaterialBoxDetail Where BoxID = 'PKS01' Order By Sequence"));
            }
        }

        [Fact]
        public void PacksTheCustomersTaskOfAWavePackedByCustomer()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                // Reads the source bill of the third picking line of the customer-packed wave, so
                // the task opens on that customer's bill; the assertion below expects it to be
                // PK-SS-03.
                object source = Column("Select SourceBillNo From Wms_PickTaskPerson Where BillNo = 'PK-OUT-02' And Sequence = '0003'")[0];
                // Two scans of one item give the quantity of 2 checked below.
                dialogs.Drive<FrmWMS_MaterialBoxUp>(task => Pack(task, "6901000000011", "6901000000011"));
                WMS_ProjectTask.CallProjectTask("5", "PK-OUT-02", source.ToString(), "Sal_Ship", () => { });
                Assert.Equal(new object[] { 2m }, Column("Select Qty From Wms_MaterialBoxDetail Where BoxType = '3' And SourceBillNo = 'PK-SS-03'"));
            }
        }

        [Fact]
        public void RefusesAnItemThatIsNotOnTheSourceBill()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form box = OpenOnSourceBill("WMS_MaterialBoxUp", "PK-SS-01");
                // The item's barcode is not on PK-SS-01, so the refusal is the field's label text
                // followed by the WmsIsExistsOperate message.
                Enter(box, "txtBarCode", "6901000000073");
                Assert.Equal(Get<LabelControl>(box, "lblBarCode").Text + FrmWMS_ScanBase.GetInfo("WmsIsExistsOperate"), dialogs.Last);
                // A zero sum of ConfirmQty over the grid's underlying table shows that the refused
                // scan counted nothing.
                Assert.Equal(0m, ((DataView)Get<DevExpress.XtraGrid.GridControl>(box, "grdDetail").DataSource).Table.Compute("Sum(ConfirmQty)", ""));
            }
        }

        [Fact]
        public void RefusesAnItemThatAnotherScreenPackedMeanwhile()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                // Both screens load the same source bill before either one packs, so the first
                // screen's list was read before the second one packed.
                var screens = new[] { OpenOnSourceBill("WMS_MaterialBoxUp", "PK-SS-01"), OpenOnSourceBill("WMS_MaterialBoxUp", "PK-SS-01") };
                Pack(screens[1], "6901000000028", "6901000000028");
                // The first screen still lists the item, but the scan is refused with the
                // WMS_MaterialBoxUp4 message because the other screen packed it already.
                Enter(screens[0], "txtBarCode", "6901000000028");
                Assert.Equal(FrmWMS_ScanBase.GetInfo("WMS_MaterialBoxUp4"), dialogs.Last);
            }
        }

        [Fact]
        public void RefusesAPackageWhoseItemIsNotOnTheSourceBill()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                // A package barcode standing for six units of the item that is absent from the
                // bill; scanning it must be refused exactly as the item's own barcode is.
                SqlDatabase.ExecuteBatch("Insert Into Wms_Bas_Package (CompanyID, PackageBarCode, BarCode, RuleNum) Values ('01', 'PKG073', '6901000000073', 6)");
                Form box = OpenOnSourceBill("WMS_MaterialBoxUp", "PK-SS-01");
                Enter(box, "txtBarCode", "PKG073");
                Assert.Equal(Get<LabelControl>(box, "lblBarCode").Text + FrmWMS_ScanBase.GetInfo("WmsIsExistsOperate"), dialogs.Last);
            }
        }

        [Fact]
        public void AsksForTheRequiredBoxSizeWhenItWasCleared()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                // Inserts parameter WM0020 with the value BoxSize, under which confirming with the
                // box size cleared shows the required-box-type message.
                SqlDatabase.ExecuteBatch("Insert Into Sys_ParameterDetail (CompanyID, SysParaCode, SysParaValue) Values ('01', 'WM0020', 'BoxSize')");
                Form box = OpenOnSourceBill("WMS_MaterialBoxUp", "PK-SS-01");
                Enter(box, "txtBarCode", "6901000000028");
                Get<LookUpEdit>(box, "lueBoxSize").EditValue = null; // cleared: the editor allows null input
                // The confirm handler is called directly, and the assertion reads the last message
                // HKMessageBox recorded.
                Call(box, "BtnOK_Click", null, EventArgs.Empty);
                Assert.Equal("箱类型必填", HKMessageBox.Shown.Last());
            }
        }

        [Fact]
        public void HandsOverTwoBoxesOfACustomerToItsCourier()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form tran = HostSession.CreateScreen("WMS_MaterialBoxTran");
                tran.Show();
                var express = Get<GridLookUpEdit>(tran, "gluExpress");
                // The courier EXP1 is chosen by its VendCustID value before any box is scanned.
                Pick(express, "VendCustID", "EXP1");
                // Scanning PK00000901 marks that box for handover.
                Enter(tran, "txtBoxCode", "PK00000901");
                // The list is locked: a box is marked by its scan, and a click on its tick changes nothing.
                GridView boxes = Get<GridView>(tran, "gvDetail");
                // Finds the grid row of the other box by its BoxCode; Single throws unless it is
                // listed exactly once.
                int other = Enumerable.Range(0, boxes.RowCount).Single(i => boxes.GetRowCellValue(i, "BoxCode").ToString() == "PK00000902");
                ClickCell(boxes, other, "IsOut");
                var tick = (DataGridViewCheckBoxCell)boxes.GridControl.Controls.OfType<DataGridView>().Single().Rows[other].Cells["IsOut"];
                Assert.False(tick.EditingCellValueChanged); // what Mono's check box cell shows in place of its value
                // Scanning the second box marks it too, so both boxes of the customer go to the
                // courier.
                Enter(tran, "txtBoxCode", "PK00000902");
                Assert.Equal("Harbour Express", express.Controls.OfType<TextBox>().Single().Text); // the courier's name, not its code
                Call(tran, "BtnOK_Click", null, EventArgs.Empty);
                Assert.Equal("交接完成", HKMessageBox.Shown.Last());
                // PKB01 and PKB02 are the box IDs of PK00000901 and PK00000902 in the demo data,
                // each with one handover detail row.
                Assert.Equal(new object[] { "PKB01", "PKB02" }, Column("Select BoxID From Wms_MaterialOutTranBoxDetail Order By BoxID"));
                Assert.Equal("EXP1", Column("Select ExpressID From Wms_MaterialOutTranBoxMaster")[0]);
            }
        }

        [Fact]
        public void RefusesAnEmptyBoxCodeAndABoxHandedOverAlready()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form tran = HostSession.CreateScreen("WMS_MaterialBoxTran");
                tran.Show();
                // An empty scan is refused with the field's label text followed by the empty-field
                // tip.
                Enter(tran, "txtBoxCode", "");
                Assert.Equal(Get<LabelControl>(tran, "lblBoxCode").Text + HKMsgInfo.GetResString(HKTipInfo.TIP_IS_EMPTY), dialogs.Last);
                // Records PKB01, the box ID of PK00000901, as handed over already, so scanning
                // that box next is refused.
                SqlDatabase.ExecuteBatch("Insert Into Wms_MaterialOutTranBoxDetail (CompanyID, BoxID) Values ('01', 'PKB01')");
                Enter(tran, "txtBoxCode", "PK00000901");
                Assert.Equal("Box [PK00000901] has already been handed over or is not packed", HKMessageBox.Shown.Last());
            }
        }

        [Fact]
        public void ReChecksAPackedBoxWithOneDifference()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form check = HostSession.CreateScreen("WMS_ReCheckBoxDetail");
                check.Show();
                Enter(check, "txtBoxCode", "PK00000901");
                // Scans a single unit of an item into the re-check, against the 2 packed in the
                // box, which gives the one difference.
                Enter(check, "txtBarCode", "6901000000073");
                Call(check, "BtnOK_Click", null, EventArgs.Empty);
                // The difference opens the difference dialog, found by its form name among the
                // dialogs opened.
                Assert.Contains("FrmWMS_ReCheckBoxDetailDif", dialogs.Opened);
                // Shared tail of the two queries below, joining the re-check log's master and
                // detail rows of the box by LogID.
                const string saved = " From Wms_ReCheckBoxMaster m Inner Join Wms_ReCheckBoxDetail d On d.LogID = m.LogID Where m.BoxCode = 'PK00000901'";
                Assert.Equal(new object[] { 2m }, Column("Select d.Qty" + saved));
                Assert.Equal(new object[] { 1m }, Column("Select d.RecQty" + saved));
            }
        }

        [Fact]
        public void PrintsTheLabelOfAPackedBoxAndDeletesAnother()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            using (var settings = new PrintSettings())
            {
                Form label = HostSession.CreateScreen("WMS_PrintLabel2");
                label.Show();
                // The refresh fills the master grid, whose DataSource table carries a Flag column
                // used as the row tick.
                Call(label, "btnRefresh_Click", null, EventArgs.Empty);
                DataTable boxes = (DataTable)Get<DevExpress.XtraGrid.GridControl>(label, "grdMaster").DataSource;
                // Ticks only PK00000901 through Flag, so the print takes that box alone.
                foreach (DataRow r in boxes.Rows) r["Flag"] = r["BoxCode"].ToString() == "PK00000901" ? 1 : 0;
                Call(label, "BtnPrint_Click", null, EventArgs.Empty);
                // Single requires that the print wrote exactly one new spool file.
                string spool = settings.NewSpool().Single();
                Assert.Contains("PK00000901", File.ReadAllText(spool));
                Assert.DoesNotContain("PK00000902", File.ReadAllText(spool));

                // Refreshing reloads the list after the print, so the rows are read afresh from
                // the new DataSource before the second selection.
                Call(label, "btnRefresh_Click", null, EventArgs.Empty);
                boxes = (DataTable)Get<DevExpress.XtraGrid.GridControl>(label, "grdMaster").DataSource;
                foreach (DataRow r in boxes.Rows) r["Flag"] = r["BoxCode"].ToString() == "PK00000902" ? 1 : 0;
                Call(label, "BtnDeleteBox_Click", null, EventArgs.Empty);
                // Only PK00000901 remains among the PK boxes after PK00000902 is deleted, and the
                // next line checks the sowing quantity left on PKS02.
                Assert.Equal(new object[] { "PK00000901" }, Column("Select BoxCode From Wms_MaterialBoxMaster Where BoxCode Like 'PK%'"));
                Assert.Equal(2m, Column("Select SowBoxQty From Wms_MaterialBoxDetail Where BoxID = 'PKS02'")[0]);
            }
        }

        [Fact]
        public void KeepsABoxWeightTypedInEditModeWhenEnterIsPressedInTheWeightField()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form label = HostSession.CreateScreen("WMS_PrintLabel2");
                label.Show();
                Call(label, "btnRefresh_Click", null, EventArgs.Empty);
                // The first click opens edit mode and the second saves it; the Enter in between
                // must not drop the typed weight.
                Call(label, "btnEditBox_Click", null, EventArgs.Empty);
                EnterOnLabel(label, "txtBoxWeight", "2.5");
                Call(label, "btnEditBox_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { 2.5m }, Column("Select BoxWeight From Wms_MaterialBoxMaster Where BoxCode = 'PK00000901'"));
            }
        }

        [Fact]
        public void SavesTheBoxWeightOnEnterInTheWeightFieldWithAutoWeighTicked()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form label = HostSession.CreateScreen("WMS_PrintLabel2");
                label.Show();
                Call(label, "btnRefresh_Click", null, EventArgs.Empty);
                // With auto-weigh ticked, Enter in the weight field saves the weight by itself,
                // with no second edit click.
                Get<CheckBox>(label, "chkWeight").Checked = true;
                Call(label, "btnEditBox_Click", null, EventArgs.Empty);
                EnterOnLabel(label, "txtBoxWeight", "2.5");
                Assert.Equal(new object[] { 2.5m }, Column("Select BoxWeight From Wms_MaterialBoxMaster Where BoxCode = 'PK00000901'"));
            }
        }

        [Fact]
        public void OpensTheScalePortWhenABoxIsScannedWithAutoWeighTicked()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            using (var settings = new PrintSettings())
            {
                // Writes workstation settings for an empty device with the weight device turned
                // on, at a named port and baud rate.
                settings.Write("", new[] { "UsedWeightDevice", "True" }, new[] { "WeightPort", "COM9" }, new[] { "WeightPortBaudRate", "9600" }); // no such port here: opening it fails with a message
                Form label = HostSession.CreateScreen("WMS_PrintLabel2");
                label.Show();
                Get<CheckBox>(label, "chkWeight").Checked = true;
                EnterOnLabel(label, "txtBoxCode", "PK00000901");
                // Some dialog text names the port, which shows that the box scan tried to open the
                // scale.
                Assert.Contains(dialogs.Texts, t => t.Contains("COM9"));
            }
        }

        [Fact]
        public void PrintsTheSecondLabelByHandAfterAPrintOnScan()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            using (var settings = new PrintSettings())
            {
                // WM0013 set to 1, together with the auto-print tick, makes the box scan print a
                // label.
                SqlDatabase.ExecuteBatch("Insert Into Sys_ParameterDetail (CompanyID, SysParaCode, SysParaValue) Values ('01', 'WM0013', '1')");
                Form label = HostSession.CreateScreen("WMS_PrintLabel2");
                label.Show();
                Get<CheckBox>(label, "chkAutoPtrint").Checked = true;
                EnterOnLabel(label, "txtBoxCode", "PK00000901");
                Assert.Single(settings.NewSpool());

                Call(label, "btnRefresh_Click", null, EventArgs.Empty);
                Call(label, "BtnPrint_Click", null, EventArgs.Empty);
                // A count of 2 shows that NewSpool returns every spool file written in this scope,
                // the scan's and the hand print's.
                Assert.Equal(2, settings.NewSpool().Count());
            }
        }

        [Fact]
        public void LeavesTheLastBoxAloneWhenAnEditIsSavedOnTheClearedScreenAfterAPrint()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            using (var settings = new PrintSettings())
            {
                Form label = HostSession.CreateScreen("WMS_PrintLabel2");
                label.Show();
                Call(label, "btnRefresh_Click", null, EventArgs.Empty);
                Call(label, "BtnPrint_Click", null, EventArgs.Empty);
                // The print clears the screen, so the edit opened and saved here has no box loaded
                // and must change neither box.
                Call(label, "btnEditBox_Click", null, EventArgs.Empty);
                Get<TextEdit>(label, "txtBoxWeight").Text = "2.5";
                Call(label, "btnEditBox_Click", null, EventArgs.Empty);
                // Code and size per box ID show that both boxes, the last printed one included,
                // kept their values.
                Assert.Equal(new object[] { "PK00000901 S 40x30x20", "PK00000902 S 40x30x20" }, Column("Select BoxCode + ' ' + BoxSize From Wms_MaterialBoxMaster Where BoxID In ('PKB01', 'PKB02') Order By BoxID"));
            }
        }

        [Fact]
        public void MovesTheBoxesOfAWaveInTheCountCheckArea()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form move = OpenOnSourceBill("WMS_MaterialStorerMvCn", "PK-SS-02");
                // A location scanned first applies to the boxes scanned after it; DS-01 is stored
                // as location ID L050.
                Enter(move, "txtStorerCode", "DS-01");
                Enter(move, "txtBoxCode", "PK00000901");
                Enter(move, "txtBoxCode", "PK00000902");
                Call(move, "BtnOK_Click", null, EventArgs.Empty);
                // The move's master row records the wave picked in OpenOnSourceBill.
                Assert.Equal(new object[] { Wave }, Column("Select WaveBillNo From Wms_MaterialStorerMvCnMaster"));
                Assert.Equal(new object[] { "L050", "L050" }, Column("Select StorerID From Wms_MaterialStorerMvCnDetail Order By BoxCode"));
            }
        }

        [Fact]
        public void KeepsTheDestinationOfABoxScannedAfterAFailedDestinationScan()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form move = OpenOnSourceBill("WMS_MaterialStorerMvCn", "PK-SS-02");
                Enter(move, "txtStorerCode", "DS-01");
                Enter(move, "txtBoxCode", "PK00000901");
                // The unknown location code fails, and the box scanned after it must still go to
                // the earlier DS-01.
                Enter(move, "txtStorerCode", "NOPE");
                Enter(move, "txtBoxCode", "PK00000901");
                Call(move, "BtnOK_Click", null, EventArgs.Empty);
                // Exactly one detail row shows that scanning the same box again added no second
                // row.
                Assert.Equal(new object[] { "PK00000901 L050" }, Column("Select BoxCode + ' ' + StorerID From Wms_MaterialStorerMvCnDetail"));
            }
        }

        [Fact]
        public void PrintsTheBarcodesOfTwoLocationsFromTheTemplates()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            using (var settings = new PrintSettings())
            {
                foreach (string device in new[] { "0", "1" }) // TSC, GODEX (the reports: PrintSyncTests)
                {
                    // Writes the workstation settings for this device type before the screen is
                    // created, so each pass prints through its own device.
                    settings.Write(device);
                    Form print = HostSession.CreateScreen("WMS_PrintStorerCode");
                    print.Show();
                    // The bar-item handlers are called with null sender and null args.
                    Call(print, "BtnRefresh_ItemClick", null, null);
                    // The private dtMaster table holds the listed locations; ticking Flag selects
                    // A-02-01 and DS-01 only.
                    DataTable rows = (DataTable)Get<object>(print, "dtMaster");
                    foreach (DataRow r in rows.Rows) r["Flag"] = r["StorerCode"].ToString() == "A-02-01" || r["StorerCode"].ToString() == "DS-01" ? 1 : 0;
                    Call(print, "BtnPrint_ItemClick", null, null);
                    string spool = File.ReadAllText(settings.NewSpool().Single());
                    Assert.Contains("A-02-01", spool);
                    Assert.Contains("DS-01", spool);
                    // No template placeholder may be left unfilled in the job.
                    Assert.DoesNotContain("[StorerCode", spool);
                }
                // After both passes, no message may have reported a missing model file or a
                // missing print template.
                Assert.DoesNotContain(HKMessageBox.Shown, t => t == FrmWMS_GetRes.GetInfo("NotFoundModelFile") || t == FrmWMS_ScanBase.GetInfo("PrtTemplate") + FrmWMS_ScanBase.GetInfo("IsNotExists"));
            }
        }

        #region helpers
        /// <summary>Counts the items' barcodes into the box and confirms it (F12).</summary>
        /// <summary>Opens a screen from the host and picks the wave and then the source bill from their lists.</summary>
        static Form OpenOnSourceBill(string moduleCode, string sourceBillNo)
        {
            Form screen = HostSession.CreateScreen(moduleCode);
            screen.Show();
            // Pick selects by the named value column, so every screen opened here works on the
            // Wave constant.
            Pick(Get<GridLookUpEdit>(screen, "gluProjectBillNo"), "BillNo", Wave);
            Pick(Get<GridLookUpEdit>(screen, "gluSourceBillNo"), "SourceBillNo", sourceBillNo);
            return screen;
        }

        /// <summary>Types a text into the label screen's box code or box weight field and presses Enter: both fields share one KeyDown handler.</summary>
        static void EnterOnLabel(Form label, string field, string text)
        {
            TextEdit edit = Get<TextEdit>(label, field);
            edit.Text = text;
            // The edited field itself is passed as sender, because one handler serves both fields.
            Call(label, "txtBoxCode_KeyDown", edit, new KeyEventArgs(Keys.Return));
        }

        /// <summary>
        /// Scans each barcode in order, one unit per scan, then calls the confirm handler;
        /// repeating a barcode adds a unit, as the quantities of 2 in the tests show.
        /// </summary>
        static void Pack(Form box, params string[] barcodes)
        {
            foreach (string barcode in barcodes) Enter(box, "txtBarCode", barcode);
            Call(box, "BtnOK_Click", null, EventArgs.Empty);
        }

        #endregion
    }
}
