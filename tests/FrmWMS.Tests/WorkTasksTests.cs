/*
 * Runs the task-creation wizard for each job kind (RadioGroup index 0 to 5) and the wave bill
 * page, then checks the rows each post writes into the Wms_PickTask tables and the WMS status of
 * the source bills. Every test gets a new database and a new Dialogs answerer from the
 * constructor, which Dispose stops afterwards. Helpers reach the screens' private controls and
 * their business object's DataTables by reflection, tick rows by setting IsSelect and press the
 * page's next button. They pump the message loop after each step so handlers have run before the
 * next check. Steps are counted by the wizard's selected tab index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraEditors;
using FrmWMSHost;
using SqlServer;
using Xunit;

namespace FrmWMS.Tests
{
    /// <summary>
    /// Work tasks: the task-creation wizard (FrmWMS_ProjectGuide) of each kind on the demo bills, and the wave
    /// bill page (FrmWMS_TaskProjectList).
    /// </summary>
    public class WorkTasksTests : IDisposable
    {
        /// <summary>
        /// Created after TestDatabase.Start, which stops any earlier answerer, so only the drivers
        /// this test registers are active.
        /// </summary>
        readonly Dialogs dialogs;

        /// <summary>
        /// xUnit creates a new instance for every test, so this runs before each one.
        /// </summary>
        public WorkTasksTests()
        {
            TestDatabase.Start();
            dialogs = new Dialogs();
        }

        /// <summary>
        /// Stops the dialog answering at the end of each test.
        /// </summary>
        public void Dispose() { dialogs.Dispose(); }

        /// <summary>
        /// Walks from the runtime type up through its base types, so private fields declared on a
        /// base class are found too. A name that is found on no type throws MissingFieldException
        /// naming the form's type.
        /// </summary>
        private static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        private static void Call(object o, string method, params object[] args)
        {
            // Looks only at the runtime type, and the name must be unique there because GetMethod
            // throws AmbiguousMatchException on overloads.
            o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        private static DataTable Db(string sql)
        {
            return SqlDatabase.ExecuteBatch(sql).Tables[0];
        }

        /// <summary>Opens the guide from the host and starts the wizard of the kind; gives back the page.</summary>
        private static Control StartWizard(out Form guide, int kind)
        {
            guide = HostSession.CreateScreen("WMS_ProjectGuide");
            guide.Show();
            // Lets the load and any queued messages run before the controls are touched.
            Application.DoEvents();
            RadioGroup jobType = (RadioGroup)Field(guide, "rdgJobType");
            jobType.SelectedIndex = kind;
            // Makes sure the group took the index before the wizard is started.
            Assert.Equal(kind, jobType.SelectedIndex);
            ((SimpleButton)Field(guide, "BtnStartGuide")).PerformClick();
            // Read after the click, which puts the wizard page into ucObj.
            Control page = (Control)Field(guide, "ucObj");
            Application.DoEvents();
            return page;
        }

        /// <summary>Presses the page's Next button.</summary>
        private static void Next(Control page)
        {
            // Found by its text among all nested controls. First throws if the current step has no
            // such button.
            SimpleButton next = All(page).OfType<SimpleButton>().First(b => b.Text == "下一步");
            next.PerformClick();
            Application.DoEvents();
        }

        private static IEnumerable<Control> All(Control c)
        {
            // Depth-first, each control before its children, through every level of nesting.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        private static int Step(Control page)
        {
            // The wizard's current step is the selected tab page index of its tabControl, counted
            // from 0.
            return ((DevExpress.XtraTab.XtraTabControl)Field(page, "tabControl")).SelectedTabPageIndex;
        }

        /// <summary>Ticks the rows of a table (all, or those the filter selects).</summary>
        private static void Tick(object table, string filter = "")
        {
            // Select with the empty default filter returns every row.
            foreach (DataRow r in ((DataTable)table).Select(filter)) r["IsSelect"] = 1;
        }

        private static object Prop(object o, string name)
        {
            return o.GetType().GetProperty(name).GetValue(o, null);
        }

        /// <summary>The task bill that holds the source bill.</summary>
        private static string TaskOf(string sourceBillNo)
        {
            // Wms_PickTaskContainBillList links each source bill to its task bill. The assertion
            // requires exactly one link, so a bill held in two waves fails here.
            DataTable t = Db("Select BillNo From Wms_PickTaskContainBillList Where SourceBillNo = '" + sourceBillNo + "'");
            Assert.Equal(1, t.Rows.Count);
            return t.Rows[0][0].ToString();
        }

        /// <summary>Posts a general receiving wave of PR-W001 (check P001, put-away P002); gives back the guide.</summary>
        private static Form PostReceiving()
        {
            Control page = StartWizard(out Form guide, 0);
            object business = Field(page, "objProject");
            Tick(Prop(business, "TablePur_BillList"), "BillNo = 'PR-W001'");
            // Two presses pass the bill step and the following one, landing on staff step 2, which
            // the assertion checks.
            Next(page);
            Next(page);
            Assert.Equal(2, Step(page));
            // Check and put-away staff are ticked in their own tables. These become the TaskType 0
            // and 4 rows read in GeneralReceivingCreatesReceiptTask.
            Tick(Prop(business, "TableCheckPersonTaskInfo"), "PersonnelID = 'P001'");
            Tick(Prop(business, "TableInPersonTaskInfo"), "PersonnelID = 'P002'");
            // The last two presses go through the preview and post the wave.
            Next(page);
            Next(page);
            return guide;
        }

        /// <summary>Posts a general outbound wave of SS-W001 (picker P002); gives back the guide.</summary>
        private static Form PostOutbound()
        {
            Control page = StartWizard(out Form guide, 2);
            object business = Field(page, "objProject");
            Tick(Prop(business, "TableOut_BillList"), "BillNo = 'SS-W001'");
            Next(page);
            Next(page);
            Assert.Equal(2, Step(page));
            // The picker is ticked and then assigned with BtnSelect. The post gives P002 task
            // types 2 and 5.
            Tick(Prop(business, "TablePickPersonTaskInfo"), "PersonnelID = 'P002'");
            ((SimpleButton)Field(page, "BtnSelect")).PerformClick();
            Next(page);
            Next(page);
            return guide;
        }

        [Fact]
        public void GeneralReceivingCreatesReceiptTask()
        {
            Form guide = PostReceiving();
            string bill = TaskOf("PR-W001");
            Assert.Equal(3, Db("Select * From Wms_PickTaskReceiptDetail Where BillNo = '" + bill + "'").Rows.Count);
            // Receipt and put-away details both get three rows.
            Assert.Equal(3, Db("Select * From Wms_PickTaskInDetail Where BillNo = '" + bill + "'").Rows.Count);
            // Sequence order: the check person with TaskType 0, then the put-away person with
            // TaskType 4.
            Assert.Equal("0:P001 4:P002", string.Join(" ", Db("Select TaskType, PersonnelID From Wms_PickTaskPerson Where BillNo = '" + bill + "' Order By Sequence").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1])));
            // Read right after the post with no wait, unlike the receive-and-classify test.
            Assert.Equal("2", Db("Select WmsStatus From SD_Pur_ReceiptMaster Where BillNo = 'PR-W001'").Rows[0][0].ToString());
            // After the post the guide is back on its first tab.
            Assert.Equal(0, ((DevExpress.XtraTab.XtraTabControl)Field(guide, "tabControl")).SelectedTabPageIndex);
            guide.Close();
        }

        /// <summary>Receive+classify from its pick step on: P002 picks, P001 rechecks, checks the receipt and does the
        /// task of the staff table given; P002 puts away; then the preview and the post.</summary>
        private static void AssignStaffAndPost(Control page, object business, string staffTable)
        {
            Tick(Prop(business, "TablePickPersonTaskInfo"), "PersonnelID = 'P002'");
            ((SimpleButton)Field(page, "BtnSelect")).PerformClick();
            // This Next goes from the pick step to the step where recheck, check, per-test and
            // put-away staff are chosen.
            Next(page);
            Tick(Prop(business, "TableRecheckPersonTaskInfo"), "PersonnelID = 'P001'");
            ((SimpleButton)Field(page, "BtnSelectRechecker")).PerformClick();
            Tick(Prop(business, "TableCheckPersonTaskInfo"), "PersonnelID = 'P001'");
            // Only this table differs between callers: TableOutPersonTaskInfo in the cross-dock
            // test and TableClassifyPersonTaskInfo in the classify one.
            Tick(Prop(business, staffTable), "PersonnelID = 'P001'");
            Tick(Prop(business, "TableInPersonTaskInfo"), "PersonnelID = 'P002'");
            Next(page);
            Next(page);
        }

        [Fact]
        public void ReceiveAndClassifyCrossDocksReceiptToShipments()
        {
            Control page = StartWizard(out Form guide, 1);
            object business = Field(page, "objProject");
            Tick(Prop(business, "TablePur_BillList"), "BillNo = 'PR-W001'");
            Next(page);
            // Two shipments share the wave with the receipt.
            Tick(Prop(business, "TableOut_BillList"), "BillNo In ('SS-W001', 'SS-W003')");
            Next(page);
            Next(page);
            // This kind has one more step than general receiving, so the staff steps start at 3.
            Assert.Equal(3, Step(page));
            AssignStaffAndPost(page, business, "TableOutPersonTaskInfo");
            Assert.Equal(0, ((DevExpress.XtraTab.XtraTabControl)Field(guide, "tabControl")).SelectedTabPageIndex);
            string bill = TaskOf("SS-W003");
            // The receipt and both shipments land in one task bill.
            Assert.Equal(bill, TaskOf("PR-W001"));
            // Only M002 is picked from stock: 4 is SS-W001's 2 plus SS-W003's 2 at L002. M001's 3
            // gets no pick row.
            Assert.Equal("L002:M002:4:P002", string.Join(" ", Db("Select ExpStorerID, MaterialID, Qty, PersonnelID From Wms_PickTaskPickDetail Where BillNo = '" + bill
                + "'").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + Convert.ToInt32(r[2]) + ":" + r[3])));
            Assert.Equal("SS-W001:M001:3 SS-W001:M002:2 SS-W003:M002:2", string.Join(" ", Db("Select SourceBillNo, MaterialID, Qty From Wms_PickTaskOutDetail Where BillNo = '" + bill
                + "' Order By SourceBillNo, MaterialID").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + Convert.ToInt32(r[2]))));
            Assert.Equal(2, Db("Select * From Wms_PickTaskInDetail Where BillNo = '" + bill + "'").Rows.Count);
            // Every person row in sequence, with TaskType 5 (the type WaveBillPageChangesRechecker
            // reads as the rechecker) appearing twice for P001.
            Assert.Equal("0:P001 2:P002 3:P001 4:P002 5:P001 5:P001", string.Join(" ", Db("Select TaskType, PersonnelID From Wms_PickTaskPerson Where BillNo = '" + bill + "' Order By Sequence").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1])));
            // The source bills' WMS status follows in the background sync.
            for (int i = 0; i < 100 && Db("Select WmsStatus From SD_Pur_ReceiptMaster Where BillNo = 'PR-W001'").Rows[0][0].ToString() != "2"; i++) System.Threading.Thread.Sleep(50);
            Assert.Equal("2", Db("Select WmsStatus From SD_Pur_ReceiptMaster Where BillNo = 'PR-W001'").Rows[0][0].ToString());
            guide.Close();
        }

        [Fact]
        public void ReceiveWithClassifySowsShipmentFromClassifyLocation()
        {
            Control page = StartWizard(out Form guide, 1);
            object business = Field(page, "objProject");
            Tick(Prop(business, "TablePur_BillList"), "BillNo In ('PR-W001', 'PR-W002')");
            ((CheckEdit)Field(page, "chkClassify")).Checked = true;
            Next(page);
            Tick(Prop(business, "TableOut_BillList"), "BillNo = 'SS-W001'");
            // classify rows JN200 M, TS100-BLU M, TS100-RED S (5), TS100-RED M: TS100-RED S is split (the new row comes
            // in front), 3 on CLS-01 and 2 on CLS-02
            var classify = (DevExpress.XtraGrid.Views.Grid.GridView)Field(page, "gvClassify");
            // Focus picks the row the split button works on.
            classify.FocusedRowHandle = 2;
            ((SimpleButton)Field(page, "BtnSplitClassify")).PerformClick();
            // TS100-RED M is split too, and its new row clicked and deleted again: the grid takes the next click
            ScreenDriver.ClickCell(classify, 4, "MaterialCode");
            ((SimpleButton)Field(page, "BtnSplitClassify")).PerformClick();
            // The click on row 4 focuses the split's new row, which the delete button then
            // removes.
            ScreenDriver.ClickCell(classify, 4, "MaterialCode");
            ((SimpleButton)Field(page, "BtnDelClassify")).PerformClick();
            ScreenDriver.ClickCell(classify, 3, "MaterialCode");
            // After the delete, a click must still move the focus.
            Assert.Equal(3, classify.FocusedRowHandle);
            // The two parts of the split size S row get 2 and 3, which add back up to the original
            // 5.
            classify.SetRowCellValue(2, "Qty", 2);
            classify.SetRowCellValue(3, "Qty", 3);
            // CLS-01 chosen from the list on row 0 and left by a row header click, then the list opened on row 1 and on row 0
            // and left without a choice: the cells stay as they were
            ScreenDriver.ClickCell(classify, 0, "StorerCode");
            // The second click on the same cell opens its editor, a ComboBox inside the grid's
            // single DataGridView.
            ScreenDriver.ClickCell(classify, 0, "StorerCode");
            var cell = (ComboBox)classify.GridControl.Controls.OfType<DataGridView>().Single().EditingControl;
            // FindStringExact returns -1 when the code is not listed, which would leave the combo
            // with no selection.
            cell.SelectedIndex = cell.FindStringExact("CLS-01");
            ScreenDriver.ClickCell(classify, 1, null);
            // Opens the list on rows 1 and 0 and leaves each time without a choice. The click on
            // row 2 ends the last edit.
            foreach (int row in new[] { 1, 1, 0, 0, 2 }) ScreenDriver.ClickCell(classify, row, "StorerCode");
            // Row 0 keeps CLS-01 with its StorerID L011, and row 1 stays empty in both columns.
            Assert.Equal("CLS-01:L011|:", string.Join("|", new[] { 0, 1 }.Select(i => classify.GetRowCellValue(i, "StorerCode") + ":" + classify.GetRowCellValue(i, "StorerID"))));
            Next(page);
            // Next refuses while any row has no StorerCode: the message is shown and the wizard
            // stays on step 1.
            Assert.Equal("StorerCode can not be empty!|1", dialogs.Last + "|" + Step(page));
            // Every row gets CLS-01 except row 2, the 2-unit part of the split, which gets CLS-02.
            for (int i = 0; i < classify.RowCount; i++) classify.SetRowCellValue(i, "StorerCode", i == 2 ? "CLS-02" : "CLS-01");
            Next(page);
            Next(page);
            // As in the cross-dock test, the staff steps start at 3.
            Assert.Equal(3, Step(page));
            AssignStaffAndPost(page, business, "TableClassifyPersonTaskInfo");
            string bill = TaskOf("SS-W001");
            Assert.Equal(bill, TaskOf("PR-W002"));
            // The master's Classify flag is saved as 1.
            Assert.Equal("1", Db("Select Classify From Wms_PickTaskMaster Where BillNo = '" + bill + "'").Rows[0][0].ToString());
            // Each split part keeps its own row per storer code, so M001 size Z1 appears on both
            // CLS-01 and CLS-02.
            Assert.Equal("M001:Z1:CLS-01 M001:Z1:CLS-02 M001:Z2:CLS-01 M002:Z2:CLS-01 M003:Z2:CLS-01", string.Join(" ", Db("Select MaterialID, SizeID, StorerCode From Wms_PickTaskStyleStorerDetail Where BillNo = '"
                + bill + "' Order By MaterialID, SizeID, StorerCode").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + r[2])));
            // the shipment is sown from one classify row per material, the one with the least quantity; the rest is picked from stock
            Assert.Equal("L001:M001:1:L016:P002 L018:M001:2:L016:P002 L011:M002:2:L016:P002", string.Join(" ", Db("Select ExpStorerID, MaterialID, Qty, SowingStorerID, PersonnelID From Wms_PickTaskPickDetail Where BillNo = '"
                + bill + "' Order By MaterialID, ExpStorerID").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + Convert.ToInt32(r[2]) + ":" + r[3] + ":" + r[4])));
            // No outbound detail rows: the whole shipment goes through pick and sow rows.
            Assert.Equal(0, Db("Select * From Wms_PickTaskOutDetail Where BillNo = '" + bill + "'").Rows.Count);
            // the rest is put away onto free shelves of the materials' card, kind and model
            Assert.Equal("M001:Z1:3:L052 M001:Z2:5:L052 M002:Z2:2:L051 M003:Z2:6:L053", string.Join(" ", Db("Select MaterialID, SizeID, Sum(Qty), IsNull(ExpStorerID1, '') From Wms_PickTaskInDetail Where BillNo = '" + bill
                + "' Group By MaterialID, SizeID, ExpStorerID1 Order By MaterialID, SizeID").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + Convert.ToInt32(r[2]) + ":" + r[3])));
            guide.Close();
            Form tasks = HostSession.CreateScreen("WMS_PersonTaskList");
            tasks.Show();
            var list = (DevExpress.XtraGrid.Views.Grid.GridView)Field(tasks, "gvTaskMaster");
            // The person task list then shows this wave's tasks of types 0, 1 and 5, sorted by
            // their raw values.
            Assert.Equal("0 1 5", string.Join(" ", Enumerable.Range(0, list.RowCount).Select(i => list.GetDataRow(i)).Where(r => r["BillNo"].ToString() == bill).Select(r => r["TaskType"]).OrderBy(t => t)));
            tasks.Close();
        }

        [Fact]
        public void GeneralOutboundCreatesPickTask()
        {
            Form guide = PostOutbound();
            string bill = TaskOf("SS-W001");
            // M001's 3 comes from L001 and M002's 2 from L002, both picked by P002.
            Assert.Equal("L001:M001:3:P002 L002:M002:2:P002", string.Join(" ", Db("Select ExpStorerID, MaterialID, Qty, PersonnelID From Wms_PickTaskPickDetail Where BillNo = '" + bill
                + "' Order By MaterialID").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + Convert.ToInt32(r[2]) + ":" + r[3])));
            Assert.Equal("2:P002 5:P002", string.Join(" ", Db("Select TaskType, PersonnelID From Wms_PickTaskPerson Where BillNo = '" + bill + "' Order By Sequence").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1])));
            // The shipment's WMS status is already 2 when read right after the post.
            Assert.Equal("2", Db("Select WmsStatus From SD_Sal_ShipMaster Where BillNo = 'SS-W001'").Rows[0][0].ToString());
            guide.Close();
        }

        [Fact]
        public void WavesOfTwoKindsOnOneDayGetTheirOwnNumbers()
        {
            PostReceiving().Close();
            PostOutbound().Close();
            // Two posts of different kinds on the same day must get different task bill numbers.
            Assert.NotEqual(TaskOf("PR-W001"), TaskOf("SS-W001"));
            // The masters' ProjectType tells them apart: 0 for receiving, 2 for outbound.
            Assert.Equal(new[] { "0", "2" }, Db("Select ProjectType From Wms_PickTaskMaster Where BillNo In ('" + TaskOf("PR-W001") + "', '" + TaskOf("SS-W001") + "') Order By ProjectType")
                .Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        [Fact]
        public void CrossWarehouseAdjustCreatesAdjustTask()
        {
            Control page = StartWizard(out Form guide, 4);
            object business = Field(page, "objProject");
            ((HK.Controls.PopupLookUpEdit)Field(page, "pluInStockID")).IDValue = "S02";
            ((SimpleButton)Field(page, "BtnRefreshBill")).PerformClick();
            Tick(Prop(business, "TableOut_BillList"), "BillNo = 'MR-W002'");
            Next(page);
            Next(page);
            Assert.Equal(1, Step(page));
            // With no staff chosen, Next stays on step 1 and the message box records a text
            // containing ckTaskNoAssignPersonnel.
            Assert.Contains(HKMessageBox.Shown, m => m.Contains("ckTaskNoAssignPersonnel"));
            // The person is ticked in the recheck table and saved as TaskType 13.
            Tick(Prop(business, "TableRecheckPersonTaskInfo"), "PersonnelID = 'P001'");
            ((SimpleButton)Field(page, "BtnSelect")).PerformClick();
            Next(page);
            Next(page);
            string bill = TaskOf("MR-W002");
            // A single line moves 3 of M003 out of L004.
            Assert.Equal("L004:M003:3", string.Join(" ", Db("Select OutStorerID, MaterialID, Qty From Wms_PickTaskCrStockDetail Where BillNo = '" + bill + "'")
                .Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + Convert.ToInt32(r[2]))));
            Assert.Equal("13:P001", string.Join(" ", Db("Select TaskType, PersonnelID From Wms_PickTaskPerson Where BillNo = '" + bill + "'").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1])));
            Assert.Equal("2", Db("Select WmsStatus From SD_Inv_MoveReqMaster Where BillNo = 'MR-W002'").Rows[0][0].ToString());
            guide.Close();
        }

        [Fact]
        public void LocationCountCreatesCountTask()
        {
            Control page = StartWizard(out Form guide, 3);
            object business = Field(page, "objProject");
            var stock = (HK.Controls.PopupLookUpEdit)Field(page, "pluStockID");
            stock.IDValue = "S03";
            // The ID and the code text are set together, without the lookup dialog.
            stock.CodeTextEdit.Text = "W03";
            ((SimpleButton)Field(page, "BtnRefreshBill")).PerformClick();
            Tick(Prop(business, "TableCheck_BillList"), "BillNo = 'CK-W001'");
            Next(page);
            Assert.Equal(1, Step(page));
            // D-01-01 and D-01-02 given to P031 leave P032's list: the grid shows P032's one row and takes clicks
            var counters = (DevExpress.XtraGrid.Views.Grid.GridView)Field(page, "gvPicker");
            var jobs = (DevExpress.XtraGrid.Views.Grid.GridView)Field(page, "gvPickJob");
            // Clicks jobs 0 and 1 in turn, and BtnSelect assigns each to the focused counter.
            for (int i = 0; i < 2; i++)
            {
                ScreenDriver.ClickCell(jobs, i, "StorerCode");
                ((SimpleButton)Field(page, "BtnSelect")).PerformClick();
            }
            ScreenDriver.ClickCell(counters, 1, "PersonnelCode");
            // Focusing counter row 1 leaves only one job in its list.
            Assert.Equal(1, jobs.GridControl.Controls.OfType<DataGridView>().Single().Rows.Count);
            ScreenDriver.ClickCell(jobs, 0, "StorerCode");
            // Back on counter 0, BtnFSelectAll gives it the rest, so all three locations end up
            // with P031.
            ScreenDriver.ClickCell(counters, 0, "PersonnelCode");
            ((SimpleButton)Field(page, "BtnFSelectAll")).PerformClick();
            Next(page);
            Next(page);
            // A location-count post disposes the guide instead of returning it to the first tab,
            // as the other kinds checked here do.
            Assert.True(guide.IsDisposed);
            // The task bill is taken from the count detail, not from Wms_PickTaskContainBillList.
            string bill = Db("Select BillNo From Wms_PickTaskCheckDetail Where SourceBillNo = 'CK-W001'").Rows[0][0].ToString();
            Assert.Equal("L301:P031 L302:P031 L303:P031", string.Join(" ", Db("Select StorerID, PersonnelID From Wms_PickTaskCheckDetail Where BillNo = '" + bill + "' Order By StorerID").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1])));
            Assert.Equal("11:P031", string.Join(" ", Db("Select TaskType, PersonnelID From Wms_PickTaskPerson Where BillNo = '" + bill + "'").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1])));
            Assert.Equal(2, Db("Select * From Wms_Inv_RecheckStorerDetail Where BillNo = '" + bill + "'").Rows.Count);
        }

        [Fact]
        public void CycleCountCreatesCountTaskAndFreezesLocations()
        {
            Control page = StartWizard(out Form guide, 5);
            object business = Field(page, "objProject");
            Next(page);
            // Next before a warehouse is chosen and refreshed stays on step 0 and records the
            // ckDataForExec message key.
            Assert.Equal(0, Step(page));
            Assert.Contains("ckDataForExec", HKMessageBox.Shown);
            var stock = (HK.Controls.PopupLookUpEdit)Field(page, "pluStockID");
            stock.IDValue = "S03";
            stock.CodeTextEdit.Text = "W03";
            ((RadioGroup)Field(page, "rdoCheckDifType")).SelectedIndex = 1;
            ((SimpleButton)Field(page, "BtnRefresh")).PerformClick();
            Next(page);
            Tick(Prop(business, "TableCheckPersonTaskInfo"), "PersonnelID = 'P032'");
            ((SimpleButton)Field(page, "BtnSelect")).PerformClick();
            Next(page);
            Next(page);
            Assert.Equal(0, ((DevExpress.XtraTab.XtraTabControl)Field(guide, "tabControl")).SelectedTabPageIndex);
            DataTable master = Db("Select BillNo, CheckType, ProjectType From Wms_PickTaskMaster Where StockID = 'S03'");
            // The cycle count's master carries CheckType 2 and ProjectType 3.
            Assert.Equal("2 3", master.Rows[0][1] + " " + master.Rows[0][2]);
            string bill = master.Rows[0][0].ToString();
            Assert.Equal("L301:P032 L302:P032 L303:P032", string.Join(" ", Db("Select StorerID, PersonnelID From Wms_PickTaskCheckDetail Where BillNo = '" + bill + "' Order By StorerID").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1])));
            Assert.Equal("11:P032", string.Join(" ", Db("Select TaskType, PersonnelID From Wms_PickTaskPerson Where BillNo = '" + bill + "'").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1])));
            // The post freezes all three S03 locations.
            Assert.Equal(3, Convert.ToInt32(Db("Select Count(*) From Wms_Bas_Storer Where StockID = 'S03' And IsFrozen = 1").Rows[0][0]));
            guide.Close();
        }

        /// <summary>Opens the wave bill page from the host on a demo wave.</summary>
        private static Form OpenWave(string billNo, string moduleCode = "WMS_TaskProjectList")
        {
            Form list = HostSession.CreateScreen(moduleCode);
            list.Show();
            Application.DoEvents();
            // OpenBill is called by reflection with the bill number, loading the wave into the
            // page.
            Call(list, "OpenBill", billNo);
            return list;
        }

        /// <summary>Opens TL-IN-01 and chooses P021 on its receiving staff tab with the select dialog (not saved).</summary>
        private Form OpenWaveWithP021ChosenForReceiving()
        {
            Form list = OpenWave("TL-IN-01");
            ((DevExpress.XtraTab.XtraTabControl)Field(list, "subTab")).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)Field(list, "detailPage4");
            Application.DoEvents();
            // The driver runs when the select dialog opens: it moves P021 to the right-hand list
            // and confirms.
            dialogs.Drive<FrmPUB.FrmPubSelectData>(picker =>
            {
                var left = (DataGridView)Field(picker, "left");
                // Clearing the selection first means only P021 is moved.
                left.ClearSelection();
                left.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem)["PersonnelID"].ToString() == "P021").Selected = true;
                // The buttons are Button controls found by their text in the dialog's one
                // FlowLayoutPanel. Single throws if a text appears twice.
                foreach (string button in new[] { ">>", "确定" }) picker.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Button>().Single(b => b.Text == button).PerformClick();
            });
            // This handler opens the select dialog that the driver above answers.
            Call(list, "BtnSelectReceipt_Click", null, EventArgs.Empty);
            Application.DoEvents();
            return list;
        }

        /// <summary>Double-clicks a wave of the list, as the user opens it.</summary>
        private static void OpenFromList(DevExpress.XtraGrid.Views.Grid.GridView listed, int row)
        {
            // The click focuses the row. OnDoubleClick on the inner DataGridView then runs the
            // grid's open handling.
            ScreenDriver.ClickCell(listed, row, "BillNo");
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(listed.GridControl.Controls.OfType<DataGridView>().Single(), new object[] { EventArgs.Empty });
        }

        [Fact]
        public void WaveBillPageListsTheWavesOfTheChosenWarehouseAndType()
        {
            Form list = HostSession.CreateScreen("WMS_TaskProjectList");
            list.Show();
            Application.DoEvents();
            ScreenDriver.Choose(dialogs, (HK.Controls.PopupLookUpEdit)Field(list, "plu_StockID"), "W01");
            ((LookUpEdit)Field(list, "lueProjectType")).Text = "发货";
            ((DevExpress.XtraBars.BarItem)Field(list, "BtnRefresh")).PerformClick();
            // Reads the loaded list from the bill object rather than the grid, so every wave it
            // holds is checked.
            DataRow[] waves = ((FacBill.Fac_Bill_Base)Field(list, "objBill")).BillListTable.Select();
            Assert.Contains(waves, w => w["BillNo"].ToString() == "WT-OUT-01");
            // Every wave has warehouse S01 and ProjectType 2 for the outbound type chosen.
            Assert.All(waves, w => Assert.Equal("S01 2", w["StockID"] + " " + w["ProjectType"]));
            Call(list, "OpenBill", "WT-OUT-01");
            // Opening the bill loads its warehouse into the header lookup, which shows it by name.
            Assert.Equal("Main warehouse", ((HK.Controls.PopupLookUpEdit)Field(list, "pluStockID")).NameValue);
            list.Close();
        }

        [Fact]
        public void ErpReceivingWaveBillPageShowsReceivingWithoutPutAway()
        {
            Form list = OpenWave("TL-IN-01", "SDInvRec_ProjectList");
            // This module of the page shows the receiving staff tab (detailPage4) but hides
            // detailPage5.
            Assert.True(((DevExpress.XtraTab.XtraTabPage)Field(list, "detailPage4")).PageVisible);
            Assert.False(((DevExpress.XtraTab.XtraTabPage)Field(list, "detailPage5")).PageVisible);
            list.Close();
        }

        [Fact]
        public void WaveBillPageDeletesWaveAndFreesItsBills()
        {
            Form list = HostSession.CreateScreen("WMS_TaskProjectList");
            list.Show();
            Application.DoEvents();
            ScreenDriver.Choose(dialogs, (HK.Controls.PopupLookUpEdit)Field(list, "plu_StockID"), "W01");
            ((DevExpress.XtraBars.BarItem)Field(list, "BtnRefresh")).PerformClick();
            var listed = (DevExpress.XtraGrid.Views.Grid.GridView)Field(list, "gvBillList");
            // Single: the wave must be listed exactly once.
            int row = Enumerable.Range(0, listed.RowCount).Single(i => listed.GetRowCellValue(i, "BillNo").ToString() == "WT-OUT-01");
            OpenFromList(listed, row);
            ((DevExpress.XtraBars.BarItem)Field(list, "BtnDelete")).PerformClick();
            // Deleting drops the wave from the grid at once.
            Assert.DoesNotContain("WT-OUT-01", Enumerable.Range(0, listed.RowCount).Select(i => listed.GetRowCellValue(i, "BillNo")));
            // the wave listed in its place opens at the first double-click
            OpenFromList(listed, row);
            Assert.Equal(listed.GetRowCellValue(row, "BillNo"), ((FacBill.Fac_Bill_Base)Field(list, "objBill")).BillNo);
            Assert.True(((DevExpress.XtraBars.BarItem)Field(list, "BtnDelete")).Enabled); // a wave of BillStatus 1 too: the page does not audit
            // None of the four task tables keeps a row of the deleted wave.
            Assert.Equal(0, Db("Select BillNo From Wms_PickTaskMaster Where BillNo = 'WT-OUT-01' Union All Select BillNo From Wms_PickTaskPerson Where BillNo = 'WT-OUT-01'"
                + " Union All Select BillNo From Wms_PickTaskPickDetail Where BillNo = 'WT-OUT-01' Union All Select BillNo From Wms_PickTaskContainBillList Where BillNo = 'WT-OUT-01'").Rows.Count);
            // The shipment the wave held goes back to WMS status 0.
            Assert.Equal("0", Db("Select WmsStatus From SD_Sal_ShipMaster Where BillNo = 'SS-W002'").Rows[0][0].ToString());
            list.Close();
        }

        [Fact]
        public void WaveBillPageSavesStaffChosenOnTheOpenWave()
        {
            Form list = OpenWaveWithP021ChosenForReceiving();
            ((DevExpress.XtraBars.BarItem)Field(list, "BtnPost")).PerformClick();
            // BtnPost saves the unsaved choice, and P021 comes after P001 and P002 in sequence.
            Assert.Equal("P001 P002 P021", string.Join(" ", Db("Select PersonnelID From Wms_PickTaskPerson Where BillNo = 'TL-IN-01' And TaskType = '0' Order By Sequence").Rows.Cast<DataRow>().Select(r => r[0])));
            list.Close();
        }

        [Fact]
        public void WaveBillPageSavesStaffChosenBeforeAnotherIsDeleted()
        {
            Form list = OpenWaveWithP021ChosenForReceiving();
            var staff = (DevExpress.XtraGrid.Views.Grid.GridView)Field(list, "gvReceiptPerson");
            staff.FocusedRowHandle = Enumerable.Range(0, staff.RowCount).Single(i => staff.GetDataRow(i)["PersonnelID"].ToString() == "P002");
            // P002 is deleted after P021 was added but before a save, so both changes must reach
            // the database in one post.
            Call(list, "BtnReceiptDel_Click", null, EventArgs.Empty);
            ((DevExpress.XtraBars.BarItem)Field(list, "BtnPost")).PerformClick();
            Assert.Equal("P001 P021", string.Join(" ", Db("Select PersonnelID From Wms_PickTaskPerson Where BillNo = 'TL-IN-01' And TaskType = '0' Order By Sequence").Rows.Cast<DataRow>().Select(r => r[0])));
            list.Close();
        }

        [Fact]
        public void WaveBillPageChangesRechecker()
        {
            Form list = OpenWave("WT-OUT-01");
            ((DevExpress.XtraTab.XtraTabControl)Field(list, "subTab")).SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)Field(list, "detailPage6");
            Application.DoEvents();
            var grid = ((Control)Field(list, "grdRecheckPerson")).Controls.OfType<DataGridView>().First();
            // Double-clicking the PersonnelCode cell of row 0 opens the candidate grid gvSelect.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["PersonnelCode"].Index, 0) });
            var candidates = (DevExpress.XtraGrid.Views.Grid.GridView)Field(list, "gvSelect");
            candidates.FocusedRowHandle = Enumerable.Range(0, candidates.RowCount).First(i => candidates.GetDataRow(i)["PersonnelID"].ToString() == "P002");
            ((SimpleButton)Field(list, "BtnSelectOK")).PerformClick();
            // The new rechecker is saved by BtnSelectOK alone, without BtnPost.
            Assert.Equal("P002", Db("Select PersonnelID From Wms_PickTaskPerson Where BillNo = 'WT-OUT-01' And TaskType = '5'").Rows[0][0].ToString());
            list.Close();
        }
    }
}
