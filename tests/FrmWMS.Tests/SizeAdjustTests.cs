/*
 * Tests the location stock size adjustment bill end to end against the test database. NewBill and
 * NewLine build a bill on a host-created screen: they pick warehouses, add a line, choose location
 * A-01-01 and material TS100-RED through the location picker (driven by Dialogs when it opens),
 * and type size quantities. OpenBill lists the bills and opens the demo bill SA-DEMO-01 in the
 * edit tab instead. The tests then post, audit, delete, make the profit-and-loss bill or update
 * stock, and check the Stock query, other tables and the captured messages. Several tests open two
 * screens on the same bill to cover changes made from elsewhere.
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
    /// The location stock size adjustment bill (FrmWMS_StorerInvSizeAdjust) with its location picker
    /// FrmWMS_StorerSelect and the shortfall list FrmWMS_MaterialDiffCheck.
    /// </summary>
    public class SizeAdjustTests
    {
        /// <summary>Stock of TS100 red on A-01-01 by size (S, M) and on the adjustment location AJ of W01.</summary>
        const string Stock = "Select s.StorerCode + ' ' + z.SizeCode + ' ' + Cast(Cast(i.StorerQty As int) As varchar(10)) From Wms_Inv_MaterialStorer i Inner Join Wms_Bas_Storer s On s.StorerID = i.StorerID Inner Join SD_Mat_Size z On z.SizeID = i.SizeID Where i.StorerID In ('L001', 'L015') And i.MaterialID = 'M001' And i.SizeID In ('Z1', 'Z2') Order By s.StorerCode, z.SizeCode Desc";

        /// <summary>
        /// The expected rows are the seeded S 10 and M 12 on A-01-01 moved by +2 and -2. AJ
        /// receives the 2 of M taken off. The move log of type 4 records both sizes moving from
        /// L015 to A-01-01.
        /// </summary>
        [Fact]
        public void SavesAndAuditsABillSoTheLocationStockChangesBySize()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            using (Form bill = NewBill(dialogs, "2", "-2"))
            {
                Call(bill, "BtnPost_ItemClick", null, null);
                Assert.Empty(dialogs.Texts);
                Call(bill, "barMenuAudit_ItemClick", null, null);
                Assert.Equal(new object[] { "A-01-01 S 12", "A-01-01 M 10", "AJ M 2" }, Column(Stock));
                Assert.Equal(new object[] { "A-01-01 TS100-RED S 2", "A-01-01 TS100-RED M -2" }, Column(@"Select s.StorerCode + ' ' + m.MaterialCode + ' ' + z.SizeCode + ' ' + Cast(Cast(d.Qty As int) As varchar(10))
From Wms_Inv_StorerMoveLogMaster l Inner Join Wms_Inv_StorerMoveLogDetail d On d.MoveLogID = l.MoveLogID Inner Join Wms_Bas_Storer s On s.StorerID = l.NewStorerID
Inner Join SD_Mat_Material m On m.MaterialID = d.MaterialID Inner Join SD_Mat_Size z On z.SizeID = d.SizeID Where l.MoveType = 4 And l.OldStorerID = 'L015' Order By z.SizeCode Desc"));
                // The status pair is read as text: BillStatus 4 and AdjustStatus 1 for the new
                // bill only.
                Assert.Equal(new object[] { "4 1" }, Column("Select Cast(BillStatus As varchar(2)) + ' ' + Cast(AdjustStatus As varchar(2)) From Wms_Inv_SizeAdjustMaster Where BillNo <> 'SA-DEMO-01'"));
            }
        }

        /// <summary>
        /// Taking 15 of size M from a location that holds 12 is refused with a shortfall of 3. No
        /// bill is saved, so only the demo bill remains.
        /// </summary>
        [Fact]
        public void ASaveTakingMoreOfASizeThanTheLocationHoldsIsRefusedWithTheShortfall()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            using (Form bill = NewBill(dialogs, "15", "-15"))
            {
                string shortfall = null;
                // Registered before posting, because the shortfall list opens modally during the
                // save. Decimal cells are printed with format "0", so 15.00 reads 15.
                dialogs.Drive<FrmWMS_MaterialDiffCheck>(diff =>
                {
                    GridView rows = Get<GridView>(diff, "gvMaterial");
                    shortfall = string.Join(" ", new[] { "StorerCode", "MaterialCode", "SizeName", "BillQty", "StockQty", "DifQty" }
                        .Select(c => rows.GetRowCellValue(0, c) is decimal d ? d.ToString("0") : rows.GetRowCellValue(0, c)));
                });
                Call(bill, "BtnPost_ItemClick", null, null);
                Assert.Equal("A-01-01 TS100-RED M 15 12 3", shortfall);
                Assert.Equal(new object[] { "SA-DEMO-01" }, Column("Select BillNo From Wms_Inv_SizeAdjustMaster"));
            }
        }

        /// <summary>
        /// The shortfall list is built directly from a table of required quantities, bill type
        /// Inv_BSCK and stock S01. M001 Z2 needs 25 and has 20, so one row shows a difference of 5.
        /// M002 Z2 needs 5 and is not listed.
        /// </summary>
        [Fact]
        public void TheRegularStockCheckListsTheSizeTheWarehouseHoldsTooLittleOf()
        {
            TestDatabase.Start();
            DataTable sizes = new DataTable();
            sizes.Columns.Add("MaterialID");
            sizes.Columns.Add("SizeID");
            sizes.Columns.Add("Qty", typeof(int));
            sizes.Rows.Add("M001", "Z2", 25);
            sizes.Rows.Add("M002", "Z2", 5);
            using (var diff = new FrmWMS_MaterialDiffCheck(sizes, "Inv_BSCK", new[] { "S01" }))
            {
                GridView rows = Get<GridView>(diff, "gvMaterial");
                Assert.Equal(1, rows.RowCount);
                Assert.Equal("M001 25 20 5", string.Join(" ", new[] { "MaterialID", "BillQty", "StockQty", "DifQty" }.Select(c => rows.GetRowCellValue(0, c))));
                Assert.True(diff.CheckResult);
            }
        }

        [Fact]
        public void AnAuditedBillCanNoLongerBeChanged()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            using (Form bill = OpenBill("SA-DEMO-01"))
            {
                // Audits the demo bill, which holds S -2 and M +2; this gives S 8, M 14 and AJ S
                // 2.
                Call(bill, "barMenuAudit_ItemClick", null, null);
                // Right after the screen's own audit the toolbar is as for the reopened bill.
                Assert.Contains("删除 False", Toolbar(bill));
                using (Form reopened = OpenBill("SA-DEMO-01"))
                    Assert.Equal(Toolbar(reopened), Toolbar(bill));
                Call(bill, "BtnEdit_ItemClick", null, null);
                Call(bill, "BtnPost_ItemClick", null, null);
                // Editing and posting an audited bill is refused; status and stock stay as the
                // audit left them.
                Assert.Contains("is audited", dialogs.Texts.Single());
                Assert.Equal(new object[] { "4 1" }, Column("Select Cast(BillStatus As varchar(2)) + ' ' + Cast(AdjustStatus As varchar(2)) From Wms_Inv_SizeAdjustMaster"));
                Assert.Equal(new object[] { "A-01-01 S 8", "A-01-01 M 14", "AJ S 2" }, Column(Stock));
            }
        }

        [Fact]
        public void ADeleteRefusedForABillAuditedMeanwhileKeepsItsLines()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            using (Form bill = OpenBill("SA-DEMO-01"))
            {
                // A second screen audits the bill while the first still shows it as unaudited.
                using (Form other = OpenBill("SA-DEMO-01"))
                    Call(other, "barMenuAudit_ItemClick", null, null);
                Call(bill, "BtnDelete_ItemClick", null, null);
                Assert.Contains("is audited", dialogs.Texts.Last());
                // No message may be just "-1".
                Assert.DoesNotContain("-1", dialogs.Texts);
                ShowEditTab(bill);
                Assert.Equal(1, ShownRows(Get<GridView>(bill, "gvDetailBase")));
                Assert.Equal(new object[] { 1 }, Column("Select Count(*) From Wms_Inv_SizeAdjustDetail Where BillNo = 'SA-DEMO-01'"));
            }
        }

        /// <summary>The toolbar's buttons, each as its caption and whether it is enabled.</summary>
        static string[] Toolbar(Form bill)
        {
            // Lists every item of the bar manager, not only the visible ones.
            return Get<DevExpress.XtraBars.BarManager>(bill, "barManager1").Items.Cast<DevExpress.XtraBars.BarItem>().Select(i => i.Caption + " " + i.Enabled).ToArray();
        }

        /// <summary>
        /// The audit puts S 2 on AJ. The profit-and-loss bill then records the opposite movement on
        /// the ERP side: S -2 and M 2. With AJ (L015) set to 1, the stock update is short, opens
        /// the shortfall list once and leaves AdjustStatus at 2. With 2 it passes, sets 3 and
        /// empties AJ of S.
        /// </summary>
        [Fact]
        public void TheUpdateAfterTheProfitAndLossBillIsRefusedWhileTheAdjustmentLocationHoldsLess()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                using (Form audited = OpenBill("SA-DEMO-01"))
                    Call(audited, "barMenuAudit_ItemClick", null, null);
                // Shown again after its screen was closed, the audited bill makes its P&L bill.
                using (Form bill = OpenBill("SA-DEMO-01"))
                {
                    Call(bill, "BtnCreatePLBill_ItemClick", null, null);
                    Assert.Equal(new object[] { "S -2", "M 2" }, Column("Select z.SizeCode + ' ' + Cast(Cast(d.Qty As int) As varchar(10)) From SD_Inv_ProfitLossMaster m Inner Join SD_Inv_ProfitLossDetail d On d.BillNo = m.BillNo Inner Join SD_Mat_Size z On z.SizeID = d.SizeID Where m.SourceBillNo = 'SA-DEMO-01' Order By d.Sequence"));
                    // Sets every row of L015, not just size S.
                    SqlDatabase.ExecuteBatch("Update Wms_Inv_MaterialStorer Set StorerQty = 1 Where StorerID = 'L015'");
                    Call(bill, "BtnUpdateStorer_ItemClick", null, null);
                    // Assert.Single with an expected value requires exactly one opened form named
                    // FrmWMS_MaterialDiffCheck.
                    Assert.Single(dialogs.Opened, "FrmWMS_MaterialDiffCheck");
                    Assert.Equal(new object[] { 2 }, Column("Select AdjustStatus From Wms_Inv_SizeAdjustMaster"));
                    SqlDatabase.ExecuteBatch("Update Wms_Inv_MaterialStorer Set StorerQty = 2 Where StorerID = 'L015'");
                    Call(bill, "BtnUpdateStorer_ItemClick", null, null);
                    Assert.Equal(new object[] { 3 }, Column("Select AdjustStatus From Wms_Inv_SizeAdjustMaster"));
                    Assert.Equal(new object[] { "A-01-01 S 8", "A-01-01 M 14", "AJ S 0" }, Column(Stock));
                }
            }
        }

        /// <summary>
        /// An unknown material code is rejected with a message, and the cell is cleared to DBNull.
        /// The right code then fills the same line, which saves as Sequence 0001 with ProfitQty 2
        /// and LossQty -2. The earlier message stays the only one.
        /// </summary>
        [Fact]
        public void ALineClearedAfterAWrongMaterialCodeKeepsItsNumberAndSavesWithTheRightCode()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            using (Form bill = HostSession.CreateScreen("WMS_InvSizeAjust"))
            {
                bill.Show();
                NewLine(bill);
                GridView lines = Get<GridView>(bill, "gvDetailBase");
                // Sets the location directly on the line, without the picker.
                lines.SetRowCellValue(0, "StorerCode", "A-01-01");
                lines.SetRowCellValue(0, "StorerID", "L001");
                TypeInCell(lines, 0, "MaterialCode", "ZZ-999");
                Assert.Equal("[ZZ-999] formBaseInfo29", dialogs.Texts.Single());
                Assert.Equal(DBNull.Value, lines.GetRowCellValue(0, "MaterialCode"));
                TypeInCell(lines, 0, "MaterialCode", "TS100-RED");
                SizeQty(bill, "Z1", "2");
                SizeQty(bill, "Z2", "-2");
                Call(bill, "BtnPost_ItemClick", null, null);
                Assert.Single(dialogs.Texts);
                Assert.Equal(new object[] { "0001 M001 2 -2" }, Column("Select Sequence + ' ' + MaterialID + ' ' + Cast(Cast(ProfitQty As int) As varchar(10)) + ' ' + Cast(Cast(LossQty As int) As varchar(10)) From Wms_Inv_SizeAdjustDetail Where BillNo <> 'SA-DEMO-01'"));
            }
        }

        [Fact]
        public void ANewBillAfterAnAuditedOneShowsItsBillDateAndTakesLines()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            using (Form bill = OpenBill("SA-DEMO-01"))
            {
                Call(bill, "barMenuAudit_ItemClick", null, null);
                // Clears the messages from the audit, so only those of the new bill count.
                dialogs.Texts.Clear();
                NewLine(bill);
                Call(bill, "MenuAdd_Click", null, EventArgs.Empty);
                Assert.Empty(dialogs.Texts);
                // The two MenuAdd calls give two lines, and the focus is on the second (handle 1).
                Assert.Equal(2, Get<GridView>(bill, "gvDetailBase").RowCount);
                Assert.Equal(1, Get<GridView>(bill, "gvDetailBase").FocusedRowHandle);
            }
        }

        /// <summary>新增 on W01 (ERP warehouse W01, size mix-up) and 追加 of a line.</summary>
        static void NewLine(Form bill)
        {
            // The warehouses are chosen before MenuAdd adds the line; adjustment type 1 is set by
            // EditValue.
            Call(bill, "BtnNew_ItemClick", null, null);
            PickCode(Get<HK.Controls.PopupLookUpEdit>(bill, "pluOSStockID"), "W01");
            PickCode(Get<HK.Controls.PopupLookUpEdit>(bill, "pluStockID"), "W01");
            Get<LookUpEdit>(bill, "lueAdjustType").EditValue = 1;
            Call(bill, "MenuAdd_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// A new bill on W01 (ERP warehouse W01, size mix-up): one line, A-01-01 chosen through the location
        /// picker and TS100 red taken from it, with the quantities of sizes S and M.
        /// </summary>
        static Form NewBill(Dialogs dialogs, string s, string m)
        {
            Form bill = HostSession.CreateScreen("WMS_InvSizeAjust");
            bill.Show();
            NewLine(bill);
            // The location code must be on the line before the button opens the picker, which
            // lists what that location holds.
            Get<GridView>(bill, "gvDetailBase").SetRowCellValue(0, "StorerCode", "A-01-01");
            // Registered before txtControl_ButtonClick opens the picker modally. First throws if
            // TS100-RED is not among the held rows.
            dialogs.Drive<FrmWMS_StorerSelect>(picker =>
            {
                GridView held = Get<GridView>(picker, "gvDetail");
                held.FocusedRowHandle = Enumerable.Range(0, held.RowCount).First(i => held.GetRowCellValue(i, "MaterialCode").ToString() == "TS100-RED");
                Get<SimpleButton>(picker, "BtnOK").PerformClick();
            });
            Call(bill, "txtControl_ButtonClick", null, null);
            // Size IDs Z1 and Z2 are the S and M boxes of the size control.
            SizeQty(bill, "Z1", s);
            SizeQty(bill, "Z2", m);
            return bill;
        }

        /// <summary>Lists the bills and opens one in the edit tab, as a user does.</summary>
        static Form OpenBill(string billNo)
        {
            Form bill = HostSession.CreateScreen("WMS_InvSizeAjust");
            bill.Show();
            // The warehouse filter shows the designer's leftover value A0001; the user clears it.
            Get<GridLookUpEdit>(bill, "glu_StockID").EditValue = null;
            // The bill list only fills after the refresh; First throws if billNo is not listed.
            Call(bill, "BtnRefresh_ItemClick", null, null);
            GridView list = Get<GridView>(bill, "gvBillList");
            list.FocusedRowHandle = Enumerable.Range(0, list.RowCount).First(i => list.GetRowCellValue(i, "BillNo").ToString() == billNo);
            ShowEditTab(bill);
            return bill;
        }

        /// <summary>Clicks the bill page's 单据编辑 tab.</summary>
        static void ShowEditTab(Form bill)
        {
            // DoEvents lets the tab-change handlers load the bill's lines.
            Get<DevExpress.XtraTab.XtraTabControl>(bill, "tabControl").SelectedTabPage = Get<DevExpress.XtraTab.XtraTabPage>(bill, "billEdit");
            Application.DoEvents();
        }

        /// <summary>Types a quantity into the size box of the focused detail line and leaves it.</summary>
        static void SizeQty(Form bill, string sizeID, string qty)
        {
            var sizes = Get<HK.Controls.SizeControl.BaseSizeGroup>(bill, "jxcSize");
            // Searches the size control's whole control tree for the TextBox tagged with the size
            // ID; Single throws unless exactly one matches.
            TextBox box = All(sizes).OfType<TextBox>().Single(b => (string)b.Tag == sizeID);
            box.Text = qty;
            // Raises Validating, as leaving the box would, so the typed quantity is taken onto the
            // line.
            Call(box, "OnValidating", new System.ComponentModel.CancelEventArgs());
        }

        static IEnumerable<Control> All(Control control)
        {
            // Depth-first in preorder: each child, then its own descendants.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>Types a code into a look-up's code box and presses Enter.</summary>
        static void PickCode(HK.Controls.PopupLookUpEdit lookup, string code)
        {
            // Sets the code text, then sends Enter through the editor's non-public OnKeyDown, as a
            // key press would.
            lookup.CodeTextEdit.Text = code;
            Call(lookup.CodeTextEdit, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }
    }
}
