/*
 * Drives the picking screens on the demo waves. It covers picking by location from the screen and
 * from the task dialog, the planned-against-picked query with deleting a virtual pick, and saving
 * picking groups one at a time and in bulk. It also covers the staff task statistics and their
 * upload. Each test calls TestDatabase.Start, opens a Dialogs, registers drivers for the dialogs a
 * call will open, then checks the tables with Column. The helpers open a screen as the host does,
 * type and press Enter through a KeyPress handler, and flatten a query into one array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using FrmWMS;
using FrmWMS.MaterialScan;
using FrmWMSHost;
using SqlServer;
using Xunit;
using static FrmWMS.Tests.ScreenDriver;

namespace FrmWMS.Tests
{
    /// <summary>
    /// Picking: by location, the virtual-pick query, picking groups, staff task statistics,
    /// on the demo waves of demo_picking.sql.
    /// </summary>
    public class PickingTests
    {
        [Fact]
        public void PicksLocationsFromTheHostAndFromTheTask()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form pick = Screen("WMS_MaterialPick");
                Pick(Get<GridLookUpEdit>(pick, "gluProjectBillNo"), "BillNo", "PIK-W01");
                Enter(pick, "txtStorerCode", "PK-01-01");
                // After Enter on PK-01-01 and then OK, the first task line gets its 2, and
                // location LPK1 is left with 4.
                Call(pick, "BtnOK_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { 2m, 0m, 0m }, Column("Select PickQty From Wms_PickTaskPickDetail Where BillNo = 'PIK-W01' Order By Sequence"));
                Assert.Equal(new object[] { 4m }, Column("Select StorerQty From Wms_Inv_MaterialStorer Where StorerID = 'LPK1'"));

                // The driver scans PK-01-02 in the task dialog that CallProjectTask opens, and
                // Dialogs closes that dialog once the driver returns.
                dialogs.Drive<FrmWMS_MaterialPickTask2>(task => Enter(task, "txtStorerCode", "PK-01-02"));
                WMS_ProjectTask.CallProjectTask("2", "PIK-W01", "PIK-SS-01", "Sal_Ship", () => { });
                // PK-01-02 fills the other two lines with 1 each and leaves LPK2 with 3 and 2. The
                // person's OutQty becomes 2 + 1 + 1 = 4, with TaskStatus 2, and Column returns
                // both values in one array.
                Assert.Equal(new object[] { 2m, 1m, 1m }, Column("Select PickQty From Wms_PickTaskPickDetail Where BillNo = 'PIK-W01' Order By Sequence"));
                Assert.Equal(new object[] { 3m, 2m }, Column("Select StorerQty From Wms_Inv_MaterialStorer Where StorerID = 'LPK2' Order By MaterialID"));
                Assert.Equal(new object[] { 4m, 2 }, Column("Select OutQty, TaskStatus From Wms_PickTaskPerson Where BillNo = 'PIK-W01' And Sequence = '0001'"));
            }
        }

        [Fact]
        public void RefusesALocationNotOnTheWaveAndPickingALocationTwice()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form pick = Screen("WMS_MaterialPick");
                Pick(Get<GridLookUpEdit>(pick, "gluProjectBillNo"), "BillNo", "PIK-W01");
                Enter(pick, "txtStorerCode", "CLS-01");
                Assert.Equal(FrmWMS_GetRes.GetInfo("WMS_MaterialPick27"), dialogs.Last);
                Enter(pick, "txtStorerCode", "PK-01-01");
                // The same location a second time is refused. OK is never called, so nothing is
                // saved and the wave's picks still sum to 0.
                Enter(pick, "txtStorerCode", "PK-01-01");
                Assert.Equal(FrmWMS_GetRes.GetInfo("WMS_MaterialPick38"), dialogs.Last);
                Assert.Equal(new object[] { 0m }, Column("Select Sum(PickQty) From Wms_PickTaskPickDetail Where BillNo = 'PIK-W01'"));
            }
        }

        [Fact]
        public void ShowsPlannedAgainstPickedAndDeletesAVirtualPick()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form query = Screen("WMS_SearchPickDetail");
                // The handler name is passed because it differs from txtWaveBillNo + _KeyPress in
                // its first letter.
                Enter(query, "txtWaveBillNo", "PIK-V01", "TxtWaveBillNo_KeyPress");
                GridView grid = Get<GridView>(query, "gvDetail");
                // Each row shows planned PickQty against ActualQty: at PK-01-01, 3 of TS100-RED
                // are planned and 2 picked.
                Assert.Equal(new[] { "PK-01-01 TS100-RED 3 2", "PK-01-02 TS100-BLU 2 0" }, Enumerable.Range(0, grid.RowCount)
                    .Select(i => string.Format("{0} {1} {2:0} {3:0}", grid.GetRowCellValue(i, "StorerCode"), grid.GetRowCellValue(i, "MaterialCode"), grid.GetRowCellValue(i, "PickQty"), grid.GetRowCellValue(i, "ActualQty"))));

                dialogs.Drive<FrmWMS_SearchPickDetailDelete>(delete =>
                {
                    DataRowView row = (DataRowView)Get<GridView>(delete, "gvDetail").GetRow(0);
                    row["Flag"] = 1;
                    // EndEdit commits the Flag to the row, so the delete handler sees the first
                    // line ticked.
                    row.EndEdit();
                    Call(delete, "BtnDeleteOne_Click", null, EventArgs.Empty);
                });
                FacPUB.SysParam.PersonnelID = "P002"; // another person deletes P001's picks
                Call(query, "BtnDelete_Click", null, EventArgs.Empty);
                // One of the two picked at LPK1 is deleted: the log line and the task line both
                // fall to 1, the LPK1 stock comes to 7, and P001's OutQty comes to 1.
                Assert.Equal(new object[] { 1m, 1m }, Column("Select PickQty From Wms_PickDetailLog Where WaveBillNo = 'PIK-V01' And PickStorerID = 'LPK1' Union All Select PickQty From Wms_PickTaskPickDetail Where BillNo = 'PIK-V01' And Sequence = '0001'"));
                Assert.Equal(new object[] { 7m }, Column("Select StorerQty From Wms_Inv_MaterialStorer Where StorerID = 'LPK1'"));
                Assert.Equal(new object[] { 1m }, Column("Select OutQty From Wms_PickTaskPerson Where BillNo = 'PIK-V01' And TaskType = '2' And PersonnelID = 'P001'"));
            }
        }

        [Fact]
        public void SavesAPickingGroupAndReadsItBack()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form pick = Screen("WMS_MaterialPick");
                Pick(Get<GridLookUpEdit>(pick, "gluProjectBillNo"), "BillNo", "PIK-W01");
                var ticked = new List<string>();
                dialogs.Drive<FrmWMS_SelPersGroup>(group =>
                {
                    GridView view = Get<GridView>(group, "gvDetail");
                    // Records which staff the dialog shows ticked on each opening.
                    ticked.Add(string.Join(",", Enumerable.Range(0, view.RowCount).Where(i => view.GetRowCellValue(i, "Flag").ToString() == "1").Select(i => view.GetRowCellValue(i, "PersonnelID"))));
                    // On the second opening the driver only records, and Dialogs closes the dialog
                    // after it.
                    if (ticked.Count > 1) return;
                    // Focuses P021 so WritrFlag ticks that row, then OK saves the group.
                    view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => view.GetRowCellValue(i, "PersonnelID").ToString() == "P021");
                    Call(group, "WritrFlag");
                    Call(group, "BtnOK_Click", null, EventArgs.Empty);
                });
                // The dialog is opened twice, so the second opening shows what the first saved:
                // P002 already there, plus P021.
                Call(pick, "BtnSelPersGroup_Click", null, EventArgs.Empty);
                Call(pick, "BtnSelPersGroup_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "P002", "P002,P021" }, ticked);
                Assert.Equal(new object[] { "P002", "P021" }, Column("Select PersonnelID From Wms_PickTaskGrpPersonnel Where BillNo = 'PIK-W01' And GrpPersonnelID = 'P001' Order By PersonnelID"));
            }
        }

        [Fact]
        public void AssignsSourceBillsToAGroupMemberInBulk()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form batch = Screen("WMS_BatchSelPersGroup");
                Call(batch, "BtnSearch_ItemClick", null, null);
                TreeList tree = Get<TreeList>(batch, "treeList");
                TreeListNode wave = tree.Nodes[0].Nodes.First(node => node.GetValue("Column1").ToString() == "PIK-W01");
                // The wave sits under the first root. Its child whose Column2 is 2 is focused, and
                // DoEvents lets the two grids reload for it.
                tree.FocusedNode = wave.Nodes.First(node => node.GetValue("Column2").ToString() == "2");
                Application.DoEvents();
                GridView leaders = Get<GridView>(batch, "gvMaster"), members = Get<GridView>(batch, "gvDetail");
                Assert.Equal("P001 P002", string.Join(" ", Enumerable.Range(0, leaders.RowCount).Select(i => leaders.GetRowCellValue(i, "PersonnelID"))));
                Assert.Equal("P002", members.GetRowCellValue(0, "PersonnelID"));

                dialogs.Drive<FrmWMS_BatchSelSourceBillNo>(select =>
                {
                    Get<GridView>(select, "gvDetail").FocusedRowHandle = 0;
                    Call(select, "WritrFlag");
                    Call(select, "BtnOK_Click", null, EventArgs.Empty);
                });
                Call(batch, "BtnSelSoureBill_Click", null, EventArgs.Empty);
                // Posting stores member P002 under leader P001 with the chosen source bill
                // PIK-SS-01. Column returns both columns of the single row.
                Call(batch, "BtnPost_ItemClick", null, null);
                Assert.Equal(new object[] { "P002", "PIK-SS-01" }, Column("Select PersonnelID, SourceBillNo From Wms_PickTaskGrpPersonnel Where BillNo = 'PIK-W01' And GrpPersonnelID = 'P001'"));
            }
        }

        [Fact]
        public void ListsAndUploadsTheStaffsWork()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form stats = Screen("WMS_PersonTaskGroup");
                Choose(dialogs, Get<HK.Controls.PopupLookUpEdit>(stats, "plu_Personnel"), "Alex Worker");
                Choose(dialogs, Get<HK.Controls.PopupLookUpEdit>(stats, "plu_Type"), "拣货");
                Call(stats, "BtnRefresh_ItemClick", null, null);
                GridView grid = Get<GridView>(stats, "gvDetail");
                // Every row must belong to the chosen person and task type.
                Assert.All(Enumerable.Range(0, grid.RowCount), i => Assert.Equal("Alex Worker Picking", grid.GetRowCellValue(i, "PersonnelName") + " " + grid.GetRowCellValue(i, "TaskTypeName")));
                // The TS100-RED quantities summed on the screen must equal P001's picked M001
                // total in the task table.
                object picked = Enumerable.Range(0, grid.RowCount).Where(i => grid.GetRowCellValue(i, "PersonnelName").ToString() == "Alex Worker"
                    && grid.GetRowCellValue(i, "TaskTypeName").ToString() == "Picking" && grid.GetRowCellValue(i, "MaterialCode").ToString() == "TS100-RED").Sum(i => (decimal)grid.GetRowCellValue(i, "Qty"));
                Assert.Equal(Column("Select Sum(PickQty) From Wms_PickTaskPickDetail Where PersonnelID = 'P001' And MaterialID = 'M001'")[0], picked);

                // BtnPrint_ItemClick uploads the statistics into Wms_PersonTaskGroup.
                // HKMessageBox.Shown holds the messages shown.
                Call(stats, "BtnPrint_ItemClick", null, null);
                Assert.Equal("上传成功!", CommonCls.HKMessageBox.Shown.Last());
                Assert.NotEmpty(Column("Select Qty From Wms_PersonTaskGroup Where PersonnelID = 'P001' And TaskType = '2' And MaterialID = 'M001'"));
            }
        }

        [Fact]
        public void ListsTheStaffWhenTheWarehouseLookupClosesEmpty()
        {
            TestDatabase.Start();
            using (var dialogs = new Dialogs())
            {
                Form stats = Screen("WMS_PersonTaskGroup");
                TextBox stockCode = Get<TextEdit>(Get<HK.Controls.PopupLookUpEdit>(stats, "plu_StockID"), "codeEdit").Controls.OfType<TextBox>().Single();
                stockCode.Text = "";
                // Clears the warehouse code box inside the lookup and sends it Enter through
                // Control's protected OnKeyDown, reached by reflection, as a real key press would.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(stockCode, new object[] { new KeyEventArgs(Keys.Enter) });
                HK.Controls.PopupLookUpEdit staff = Get<HK.Controls.PopupLookUpEdit>(stats, "plu_Personnel");
                Choose(dialogs, staff, "Alex Worker");
                // The staff lookup still offers people after the warehouse lookup closed empty.
                Assert.Equal("Alex Worker", staff.NameValue);
            }
        }

        #region helpers
        /// <summary>Shows the screen registered under the module code as the host opens it.</summary>
        static Form Screen(string moduleCode)
        {
            Form form = HostSession.CreateScreen(moduleCode);
            form.Show();
            // DoEvents lets the screen's load and shown handling run before the test touches its
            // controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>Types a code into a field and presses Enter.</summary>
        static void Enter(Form form, string field, string text, string handler = null)
        {
            TextEdit edit = Get<TextEdit>(form, field);
            edit.Text = text;
            // The handler gets the edit as sender and '\r', the character Enter produces.
            Call(form, handler ?? field + "_KeyPress", edit, new KeyPressEventArgs('\r'));
        }

        static object[] Column(string sql)
        {
            // Runs the batch and lays every column of every row of the first table end to end in
            // row order, so one row of two columns gives two items.
            return SqlDatabase.ExecuteBatch(sql).Tables[0].Rows.Cast<DataRow>().SelectMany(r => r.ItemArray).ToArray();
        }
        #endregion
    }
}
