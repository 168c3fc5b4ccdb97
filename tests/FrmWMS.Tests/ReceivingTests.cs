/*
 * Tests the receiving workflow against the test database by driving real screens and reading the
 * tables afterwards. Each test starts the database, opens a Dialogs scope to capture the messages
 * and modal forms the screens show, and opens screens through the host (Screen, or Open, which
 * also picks wave RCV-W001 and source bill PR-R001). ReceiveBox scans a box code, then its
 * barcodes, then confirms. The ScreenDriver helpers set fields and run handlers by reflection.
 * Results are checked with SQL queries on the box, receipt-detail, task and ERP tables. The Wave
 * constant and the literal in the Boxes query must name the same wave.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraEditors;
using FrmWMS.MaterialScan;
using FrmWMSHost;
using SqlServer;
using Xunit;
using static FrmWMS.Tests.ScreenDriver;

namespace FrmWMS.Tests
{
    /// <summary>Receiving: receiving scan, receipt detail merge, receipt confirmation, box adjustment bill.</summary>
    public class ReceivingTests
    {
        /// <summary>
        /// Wave bill number passed to the screens, the task calls and the deletion screen; the SQL
        /// strings repeat it as a literal, so a change here must be made there too.
        /// </summary>
        const string Wave = "RCV-W001";
        /// <summary>
        /// Distinct, because a box has one detail row per scanned item; ordered by box code, so the
        /// assertions can compare ordered arrays.
        /// </summary>
        const string Boxes = "Select Distinct m.BoxCode From Wms_MaterialBoxMaster m Inner Join Wms_MaterialBoxDetail d On d.CompanyID = m.CompanyID And d.BoxID = m.BoxID Where d.WaveBillNo = 'RCV-W001' Order By m.BoxCode";

        /// <summary>
        /// Box RX000001 gets barcode ...011 twice and ...059 once, and RX000002 gets ...028 once,
        /// so the receipt lines by Sequence read 2, 1, 1. Deleting RX000002 leaves its line in
        /// place at 0 rather than removing it, and the person task total becomes 2 + 0 + 1 = 3.
        /// </summary>
        [Fact]
        public void ReceivesTwoBoxesByScanningAndDeletesOne()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form rec = Open("WMS_MaterialStyleRec");
                ReceiveBox(rec, "RX000001", "6901000000011", "6901000000011", "6901000000059");
                ReceiveBox(rec, "RX000002", "6901000000028");
                Assert.Equal(new[] { "RX000001", "RX000002" }, Column(Boxes));
                Assert.Equal(new object[] { 2m, 1m, 1m }, Column("Select InQty From Wms_PickTaskReceiptDetail Where BillNo = 'RCV-W001' Order By Sequence"));

                // The deletion screen is built directly with the wave, not through the host.
                var del = new FrmWMS_MaterialStyleRecDel(Wave);
                del.Show();
                Enter(del, "txtBoxCode", "RX000002");
                // Call finds the handler by argument types (a null argument counts as object) and
                // falls back to a lookup by name alone.
                Call(del, "BtnOK_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "RX000001" }, Column(Boxes));
                Assert.Equal(new object[] { 2m, 0m, 1m }, Column("Select InQty From Wms_PickTaskReceiptDetail Where BillNo = 'RCV-W001' Order By Sequence"));
                // TaskType '0' selects the receiving task row of the wave.
                Assert.Equal(3m, Column("Select InQty From Wms_PickTaskPerson Where BillNo = 'RCV-W001' And TaskType = '0'")[0]);
            }
        }

        /// <summary>
        /// Uses Screen rather than Open, so the source bill is still empty and is set only by the
        /// typed text plus Enter.
        /// </summary>
        [Fact]
        public void ReceivesAgainstTheSourceBillTypedWithEnter()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form rec = Screen("WMS_MaterialStyleRec");
                Pick(Get<GridLookUpEdit>(rec, "gluProjectBillNo"), "BillNo", Wave);
                // TypeAndEnter raises KeyDown on the look-up's inner TextBox, so the look-up's own
                // Enter handling resolves the typed bill number.
                TypeAndEnter(Get<GridLookUpEdit>(rec, "gluSourceBillNo"), "PR-R001");
                ReceiveBox(rec, "RX000001", "6901000000011", "6901000000059");
                // A single distinct value shows that every detail row of the wave took PR-R001.
                Assert.Equal(new object[] { "PR-R001" }, Column("Select Distinct SourceBillNo From Wms_MaterialBoxDetail Where WaveBillNo = 'RCV-W001'"));
            }
        }

        /// <summary>
        /// An empty box code is refused at once. A barcode of a material that is not on the wave is
        /// refused with that material's code, JN200-BLK. Neither case saves a box.
        /// </summary>
        [Fact]
        public void RefusesAnEmptyBoxCodeAndABarcodeNotOnTheWave()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form rec = Open("WMS_MaterialStyleRec");
                Enter(rec, "txtBoxCode2", "");
                // The expected message is built from the label's caption and the resource text, so
                // it matches whatever language the resources load.
                Assert.Equal(Get<LabelControl>(rec, "lblBoxCode2").Text + HKMsgInfo.GetResString(HKTipInfo.ITEMNOTNULL), dialogs.Last);
                Enter(rec, "txtBoxCode2", "RX000001");
                Enter(rec, "txtBarCode2", "6901000000073");
                Assert.Equal(string.Format(FrmWMS_GetRes.GetInfo("WMS_MaterialRec31"), "JN200-BLK"), dialogs.Last);
                Assert.Empty(Column(Boxes));
            }
        }

        /// <summary>
        /// The spool folder is listed before saving; Single throws unless the save adds exactly one
        /// file. That file holds one &lt;WMS_Rec&gt; element even though two different barcodes
        /// were scanned into the box.
        /// </summary>
        [Fact]
        public void PrintsTheLabelOfABoxOfTwoBinsAfterSaving()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form rec = Open("WMS_MaterialStyleRec");
                Get<CheckEdit>(rec, "chkIsPrint").Checked = true;
                string[] before = Directory.GetFiles(StandIn.StandInSettings.SpoolFolder);
                ReceiveBox(rec, "RX000001", "6901000000011", "6901000000059");
                string label = File.ReadAllText(Directory.GetFiles(StandIn.StandInSettings.SpoolFolder).Except(before).Single());
                Assert.Single(Regex.Matches(label, "<WMS_Rec>"));
                Assert.Contains("RX000001", label);
            }
        }

        /// <summary>
        /// PrintSettings writes a settings file whose label printer is empty (UsedDevice false) and
        /// whose box label template is WMS_BoxCode. NewSpool returns only the files that appeared
        /// after the settings object was built.
        /// </summary>
        [Fact]
        public void PrintsTheLabelAfterSavingWithTheBoxLabelTemplateOfThePrintSettings()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            using (var settings = new PrintSettings())
            {
                Form rec = Open("WMS_MaterialStyleRec");
                Get<CheckEdit>(rec, "chkIsPrint").Checked = true;
                ReceiveBox(rec, "RX000001", "6901000000011");
                string label = File.ReadAllText(settings.NewSpool().Single());
                Assert.Contains("RX000001", label);
                // An empty Template attribute would mean the template from the settings was not
                // applied.
                Assert.DoesNotContain("Template=\"\"", label);
            }
        }

        /// <summary>
        /// Drive registers an action that runs when a form of that type opens. Each action is
        /// therefore set up before the CallProjectTask that opens the form: "0" opens receiving and
        /// "1" opens the merge. The merge scans ...011 twice to location RCV-01 and ...059 once to
        /// RCV-02, giving SowingQty 2 and 1. The merge log stores the location IDs L010 and L030 in
        /// that order.
        /// </summary>
        [Fact]
        public void ReceivesAndMergesABoxFromTheTaskList()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                dialogs.Drive<FrmWMS_MaterialStyleRec>(rec =>
                {
                    Pick(Get<GridLookUpEdit>(rec, "gluSourceBillNo"), "SourceBillNo", "PR-R001");
                    ReceiveBox(rec, "RX000001", "6901000000011", "6901000000011", "6901000000059");
                });
                // Opens the receiving screen for the wave as the task list does; the action
                // registered above runs on it.
                WMS_ProjectTask.CallProjectTask("0", Wave, "", "", () => { });
                dialogs.Drive<FrmWMS_MaterialStyleMeg>(meg =>
                {
                    Enter(meg, "txtBoxCode", "RX000001");
                    Enter(meg, "txtBarCode", "6901000000011");
                    Enter(meg, "txtBarCode", "6901000000011");
                    Enter(meg, "txtStorerCode", "RCV-01");
                    Enter(meg, "txtBarCode", "6901000000059");
                    Enter(meg, "txtStorerCode", "RCV-02");
                });
                WMS_ProjectTask.CallProjectTask("1", Wave, "", "", () => { });
                Assert.Equal(new object[] { 2m, 1m }, Column("Select SowingQty From Wms_MaterialBoxDetail Where WaveBillNo = 'RCV-W001' Order By MaterialID"));
                Assert.Equal(new object[] { "L010", "L030" }, Column("Select ExpStorerID From Wms_MaterialStyleMegLog Where WaveBillNo = 'RCV-W001' Order By LogID"));
            }
        }

        [Fact]
        public void ConfirmsTheReceivedWaveIntoTheErpReceipt()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                // IsNull(Sum(..), 0) yields 0 rather than DBNull when no stock row exists, so
                // before + 1 can be compared.
                const string erpStock = "Select IsNull(Sum(ActualQty), 0) From SD_Inv_MaterialDetailSize Where StockID = 'S01' And MaterialID = 'M001' And SizeID = 'Z1'";
                decimal before = Convert.ToDecimal(Column(erpStock)[0]);
                ReceiveBox(Open("WMS_MaterialStyleRec"), "RX000001", "6901000000011", "6901000000059");
                // The wave's receiving task is marked finished before the confirm screen searches.
                Assert.True(WMS_ScanParam.SetFinishedTask(Wave, "", "", "P001", "0"));
                Form confirm = Screen("WMS_MaterialRecConfirm");
                PickCode(Get<HK.Controls.PopupLookUpEdit>(confirm, "plu_StockID"), "W01");
                Call(confirm, "BtnSearch_ItemClick", null, null);
                DataTable master = (DataTable)Get<object>(confirm, "dtMaster");
                // Sets the selection flag directly in the master table, as ticking the row would;
                // only the PR-R001 row is confirmed.
                master.Rows.Cast<DataRow>().Single(r => r["SourceBillNo"].ToString() == "PR-R001")["Flag"] = 1;
                Call(confirm, "BtnConfim_ItemClick", null, null);
                Assert.Equal(new object[] { "2" }, Column("Select Distinct ReceiptStatus From Wms_PickTaskReceiptDetail Where BillNo = 'RCV-W001'"));
                Assert.Equal(3, Convert.ToInt32(Column("Select WmsStatus From SD_Pur_ReceiptMaster Where BillNo = 'PR-R001'")[0]));
                // Only one unit of M001 size Z1 was scanned (barcode ...011 once), so ERP stock
                // rises by exactly 1.
                Assert.Equal(before + 1, Convert.ToDecimal(Column(erpStock)[0]));
                // The detail grid scrolled sideways by its scroll bar, then 查询 again: the detail still shows its lines.
                Func<string, DataGridView> scrolled = name =>
                {
                    // The DevExpress GridControl here hosts a WinForms DataGridView. Refresh lays
                    // it out before the scroll bar is used.
                    DataGridView g = Get<DevExpress.XtraGrid.GridControl>(confirm, name).Controls.OfType<DataGridView>().Single();
                    g.Refresh();
                    HScrollBar bar = g.Controls.OfType<HScrollBar>().Single();
                    // LargeIncrement is non-public on ScrollBar. Five page steps move the grid far
                    // enough that column 0 has no visible width, which the next line asserts.
                    for (int i = 0; i < 5; i++) typeof(ScrollBar).GetMethod("LargeIncrement", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar, null);
                    Assert.Equal(0, g.GetColumnDisplayRectangle(0, false).Width);
                    return g;
                };
                DataGridView detail = scrolled("grdDetail");
                Call(confirm, "BtnSearch_ItemClick", null, null);
                // Painting into a throwaway bitmap runs the grid's paint path with the refreshed
                // rows, where a stale horizontal offset would show.
                detail.DrawToBitmap(new System.Drawing.Bitmap(detail.Width, detail.Height), detail.ClientRectangle);
                Assert.Equal(3, detail.Rows.Count);
                // The master scrolled sideways, with a cell of its last column focused, then a 查询 that finds nothing: the emptied
                // master shows from its first column.
                Get<DevExpress.XtraEditors.SplitContainerControl>(confirm, "splitContainerControl1").SplitterPosition = 300;
                var masterView = Get<DevExpress.XtraGrid.Views.Grid.GridView>(confirm, "gvMaster");
                masterView.FocusedColumn = masterView.VisibleColumns.Last();
                DataGridView masterGrid = scrolled("grdMaster");
                // A source bill filter that matches no rows, so the search empties the master.
                Get<TextEdit>(confirm, "txtSourceBillno").Text = "ZZZ";
                Call(confirm, "BtnSearch_ItemClick", null, null);
                masterGrid.DrawToBitmap(new System.Drawing.Bitmap(masterGrid.Width, masterGrid.Height), masterGrid.ClientRectangle);
                Assert.Equal(0, masterGrid.Rows.Count);
                Assert.True(masterGrid.GetColumnDisplayRectangle(0, false).Width > 0);
                // Scrolled while empty, then a 查询 that finds rows again.
                scrolled("grdMaster");
                Get<TextEdit>(confirm, "txtSourceBillno").Text = "";
                Call(confirm, "BtnSearch_ItemClick", null, null);
                Assert.NotEqual(0, masterGrid.Rows.Count);
                Assert.True(masterGrid.GetColumnDisplayRectangle(0, false).Width > 0);
            }
        }

        /// <summary>
        /// W04 is a store outside the WMS; the ERP confirm lists only its wave's bill, ERP-W001.
        /// </summary>
        [Fact]
        public void ErpReceivingOffersAStoreOutsideTheWmsWithItsWave()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form confirm = Screen("SDInvRec_Confirm");
                PickCode(Get<HK.Controls.PopupLookUpEdit>(confirm, "plu_StockID"), "W04");
                Call(confirm, "BtnSearch_ItemClick", null, null);
                Assert.Equal(new object[] { "ERP-W001" }, ((DataTable)Get<object>(confirm, "dtMaster")).Rows.Cast<DataRow>().Select(r => r["BillNo"]).ToArray());
            }
        }

        [Fact]
        public void SavesAndAuditsABoxAdjustmentBill()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                ReceiveBox(Open("WMS_MaterialStyleRec"), "RX000001", "6901000000011", "6901000000011");
                // The receipt was confirmed before the box is adjusted: the audit corrects the confirmed lines.
                SqlDatabase.ExecuteBatch("Update Wms_PickTaskReceiptDetail Set ReceiptStatus = '2' Where BillNo = 'RCV-W001'");
                Form adjust = Screen("WMS_Oper_RecBoxAdjust");
                Call(adjust, "BtnNew_ItemClick", null, null);
                PickCode(Get<HK.Controls.PopupLookUpEdit>(adjust, "pluStockID"), "W01");
                // Choose registers the list's driver before clicking "...", because that list
                // opens modally.
                Choose(dialogs, Get<HK.Controls.PopupLookUpEdit>(adjust, "pluWaveBillNo"), Wave);
                // Registered before BtnSelBox_Click, which opens the box picker.
                dialogs.Drive<FrmWMS_Oper_RecBoxSel>(select => { Call(select, "SelectData", 1); Call(select, "ConfirmSelect"); });
                Call(adjust, "BtnSelBox_Click", null, EventArgs.Empty);
                var grid = Get<DevExpress.XtraGrid.Views.Grid.GridView>(adjust, "gvDetailBase");
                // Typed and saved while the cell's editor is still open.
                DataGridView cells = grid.GridControl.Controls.OfType<DataGridView>().Single();
                cells.CurrentCell = cells.Rows[0].Cells["AdjustQty"];
                cells.BeginEdit(true);
                cells.EditingControl.Text = "-1";
                // Posting while the cell editor is still open checks that the pending text -1 is
                // committed by the save.
                Call(adjust, "BtnPost_ItemClick", null, null);
                Assert.Equal(new object[] { -1m }, Column("Select AdjustQty From Wms_Oper_RecBoxAdjDetail"));
                Call(adjust, "barMenuAudit_ItemClick", null, null);
                Assert.Equal(1, Convert.ToInt32(Column("Select BillStatus From Wms_Oper_RecBoxAdjMaster")[0]));
                // An audited bill can be neither edited nor deleted.
                Assert.False(Get<DevExpress.XtraBars.BarItem>(adjust, "BtnEdit").Enabled || Get<DevExpress.XtraBars.BarItem>(adjust, "BtnDelete").Enabled);
                Call(adjust, "BtnRefresh_ItemClick", null, null);
                // BtnRefresh reloads the bill list, whose status name must be the resource text
                // for status 1.
                Assert.Equal(new object[] { FrmPUB.FrmGetRes.GetInfo("BillStatus1") }, Get<FacBill.Fac_Bill_Base>(adjust, "objBill").BillListTable.Rows.Cast<DataRow>().Select(r => r["BillStatusName"]).ToArray());
                Assert.Equal(new object[] { 1m }, Column("Select Qty From Wms_MaterialBoxDetail Where WaveBillNo = 'RCV-W001'"));
                Assert.Equal(new object[] { 1m, 0m, 0m }, Column("Select InQty From Wms_PickTaskReceiptDetail Where BillNo = 'RCV-W001' Order By Sequence"));
                // A new bill after one with boxes: the warehouse can be chosen again.
                Call(adjust, "BtnNew_ItemClick", null, null);
                // After a bill with boxes, a new bill must unlock the warehouse look-up again.
                Assert.False(Get<HK.Controls.PopupLookUpEdit>(adjust, "pluStockID").ReadOnly);
            }
        }

        #region helpers
        /// <summary>Types a code into a look-up's code box and presses Enter.</summary>
        static void PickCode(HK.Controls.PopupLookUpEdit lookup, string code)
        {
            // Sets the code text, then sends Enter through the editor's non-public OnKeyDown, as a
            // key press would.
            lookup.CodeTextEdit.Text = code;
            Call(lookup.CodeTextEdit, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        /// <summary>Shows the screen registered under the module code as the host opens it.</summary>
        static Form Screen(string moduleCode)
        {
            // DoEvents lets the screen's load and show handlers finish before its fields are read.
            Form form = HostSession.CreateScreen(moduleCode);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Opens a scan screen with the demo wave and its receipt chosen.</summary>
        static Form Open(string moduleCode)
        {
            Form form = Screen(moduleCode);
            // The wave is picked by its BillNo column; the first row that matches is chosen.
            Pick(Get<GridLookUpEdit>(form, "gluProjectBillNo"), "BillNo", Wave);
            // Only the receiving screen gets a source bill; any other screen gets just the wave.
            if (form is FrmWMS_MaterialStyleRec) Pick(Get<GridLookUpEdit>(form, "gluSourceBillNo"), "SourceBillNo", "PR-R001");
            return form;
        }

        /// <summary>Scans a box code and the barcodes, then confirms (F12).</summary>
        static void ReceiveBox(Form rec, string boxCode, params string[] barcodes)
        {
            // Order matters: the box code first, then each barcode, then OK. With no barcodes,
            // only the box code is entered before OK.
            Enter(rec, "txtBoxCode2", boxCode);
            foreach (string barcode in barcodes) Enter(rec, "txtBarCode2", barcode);
            Call(rec, "BtnOK_Click", null, EventArgs.Empty);
        }

        #endregion
    }
}
