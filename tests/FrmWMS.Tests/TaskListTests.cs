/*
 * Drives the worker's task list screen and the manager's monitor through the host session, reading
 * private grids, editors and bar items by reflection and checking both the grid rows and the task
 * tables behind them. All five tests call TestDatabase.Start first, so each one gets a new
 * database and disposes forms left open by an earlier test. The Dialogs answerer is disposed
 * together with the screen. A task's state is read straight from Wms_PickTaskPerson, where the
 * grid's RowIndex column matches Sequence. The tests see status 0 before a start, 1 after a start
 * and 2 after a finish.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using FrmWMSHost;
using SqlServer;
using Xunit;
using static FrmWMS.Tests.ScreenDriver;

namespace FrmWMS.Tests
{
    /// <summary>The worker's task list and the manager's monitor, on the demo waves of demo_tasklist.sql.</summary>
    public class TaskListTests
    {
        /// <summary>Answers the dialogs the screens open (see Dialogs); the scan screens a task starts are closed unworked.</summary>
        private static Dialogs Answering()
        {
            // Registers an empty action for FrmWMS_ScanBase screens, so a started task only has to
            // open its scan screen for the test to find it in Opened.
            var dialogs = new Dialogs();
            dialogs.Drive<FrmWMS.MaterialScan.FrmWMS_ScanBase>(scan => { });
            return dialogs;
        }

        /// <summary>
        /// Looks the field up on the form's runtime type. FlattenHierarchy only affects static
        /// members, so a private field declared on a base class is not found here, and Base is used
        /// for those.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy).GetValue(form);
        }

        /// <summary>
        /// Reads a non-public field declared on FrmPUB.FrmGeneralBase itself, where toolbar items
        /// such as BtnLock and BtnRefresh are declared, whatever the form's derived type.
        /// </summary>
        private static T Base<T>(object form, string name)
        {
            return (T)typeof(FrmPUB.FrmGeneralBase).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static object Scalar(string sql)
        {
            // Takes the first column of the first row of the batch's first result set, so it
            // throws when the query returns no row.
            return SqlDatabase.ExecuteBatch(sql).Tables[0].Rows[0][0];
        }

        /// <summary>Focuses the list's row of a wave's person task and presses Enter on the grid (start).</summary>
        private static void Start(Form list, string billNo, string rowIndex)
        {
            GridView view = Field<GridView>(list, "gvTaskMaster");
            // Matches on both bill number and RowIndex because one wave has a row per person task.
            // First throws if the row is not listed under the current filter.
            int handle = Enumerable.Range(0, view.RowCount).First(i => view.GetDataRow(i)["BillNo"].ToString() == billNo && view.GetDataRow(i)["RowIndex"].ToString() == rowIndex);
            // The focused row decides which task the Enter key starts.
            view.FocusedRowHandle = handle;
            Control grid = Field<Control>(list, "grdTaskMaster");
            // Raises Control.OnKeyDown by reflection so the grid's KeyDown handling runs as for a
            // real Enter press, without needing input focus.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        private static string Status(string billNo, string rowIndex)
        {
            // Both values are joined into the SQL text, so they must be plain bill and sequence
            // codes without quotes.
            return Scalar("Select TaskStatus From Wms_PickTaskPerson Where BillNo = '" + billNo + "' And Sequence = '" + rowIndex + "'").ToString();
        }

        [Fact]
        public void PersonTaskList_StartsEachTaskTypeInItsScanScreenAndFinishesOne()
        {
            // A new database from the demo data, so the counts below hold for that data only.
            TestDatabase.Start();
            using (Form list = HostSession.CreateScreen("WMS_PersonTaskList"))
            using (var dialogs = Answering())
            {
                list.Show();
                GridView view = Field<GridView>(list, "gvTaskMaster");
                // P001's open tasks in S01: the finished ones and S02's are not listed by default.
                DataRow[] rows = Enumerable.Range(0, view.RowCount).Select(i => view.GetDataRow(i)).Where(r => r["BillNo"].ToString().StartsWith("TL-")).ToArray();
                // Counting only TL- rows keeps other demo tasks out of the number. Ten matches the
                // ten tasks started below, one row each.
                Assert.Equal(10, rows.Length);
                DataRow receiving = rows.Single(r => r["BillNo"].ToString() == "TL-IN-01" && r["TaskType"].ToString() == "0");
                // PersonList joins the names of all people on the same task with a comma and no
                // space.
                Assert.Equal("Alex Worker,Sam Picker", receiving["PersonList"]);
                // Compared as the decimal 28m, so the column must come back as a decimal.
                Assert.Equal(28m, receiving["TaskQty"]);

                // Each entry is a bill number, a RowIndex and the class name of the scan screen
                // that starting that task must open.
                var screens = new[]
                {
                    new[] { "TL-IN-01", "0001", "FrmWMS_MaterialStyleRec" }, new[] { "TL-IN-01", "0003", "FrmWMS_MaterialStyleMeg" },
                    new[] { "TL-IN-01", "0004", "FrmWMS_MaterialPutShelfBox" }, new[] { "TL-OUT-01", "0001", "FrmWMS_MaterialPickTask2" },
                    new[] { "TL-OUT-01", "0004", "FrmWMS_MaterialSowScan" }, new[] { "TL-OUT-01", "0005", "FrmWMS_MaterialBoxUp" },
                    new[] { "TL-OUT-01", "0006", "FrmWMS_MaterialOutTran" }, new[] { "TL-OUT-01", "0007", "FrmWMS_MaterialLoadCardTran" },
                    new[] { "TL-CHK-01", "0001", "FrmWMS_MaterialStoreCheck" }, new[] { "TL-ADJ-01", "0001", "FrmWMS_MaterialCrStock" },
                };
                foreach (string[] task in screens)
                {
                    // Cleared for each task so that Contains only sees what this start opened.
                    dialogs.Opened.Clear();
                    Start(list, task[0], task[1]);
                    // The failure message lists every dialog text shown so far, to show what the
                    // list reported instead.
                    Assert.True(dialogs.Opened.Contains(task[2]), task[2] + " not opened: " + string.Join(" | ", dialogs.Texts));
                    // Starting sets status 1 in the database even though the scan screen does no
                    // work.
                    Assert.Equal("1", Status(task[0], task[1]));
                }

                // Finishing the put-away task (no finish checks), focused by a click on its row header, marks it finished.
                ScreenDriver.ClickCell(view, Enumerable.Range(0, view.RowCount).First(i => view.GetDataRow(i)["RowIndex"].ToString() == "0004" && view.GetDataRow(i)["BillNo"].ToString() == "TL-IN-01"), null);
                // BtnLock finishes the focused task. Focus was set by the row-header click above
                // (null column).
                Base<BarItem>(list, "BtnLock").PerformClick();
                Assert.Equal("2", Status("TL-IN-01", "0004"));
                // Starting the receiving task reported its purchase receipt as being worked (background sync), not as done (3).
                Assert.Equal(2, Convert.ToInt32(Scalar("Select WmsStatus From SD_Pur_ReceiptMaster Where BillNo = 'TL-PR-01'")));

                // A receipt of two sizes (a mixed box) is listed in the receiving task's detail of what this person did.
                Form rec = HostSession.CreateScreen("WMS_MaterialStyleRec");
                // The receiving scan screen is opened on its own, outside the list, to record a
                // receipt for the wave.
                rec.Show();
                // Chooses the wave first and then its purchase receipt. The scans below are made
                // against that pair.
                Pick(Get<DevExpress.XtraEditors.GridLookUpEdit>(rec, "gluProjectBillNo"), "BillNo", "TL-IN-01");
                Pick(Get<DevExpress.XtraEditors.GridLookUpEdit>(rec, "gluSourceBillNo"), "SourceBillNo", "TL-PR-01");
                // Two scans into the same barcode field make the two receipt lines.
                Enter(rec, "txtBarCode2", "6901000000011");
                Enter(rec, "txtBarCode2", "6901000000028");
                // Calls the OK handler directly to save the receipt.
                Call(rec, "BtnOK_Click", null, EventArgs.Empty);
                // The detail grid is read after this focus change, which is what makes it show the
                // receipt just saved.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => view.GetDataRow(i)["RowIndex"].ToString() == "0001" && view.GetDataRow(i)["BillNo"].ToString() == "TL-IN-01");
                DataView done = (DataView)Field<DevExpress.XtraGrid.GridControl>(list, "grdTaskDetailDif").DataSource;
                // One detail row per size, both with the same box number, joined with a space.
                Assert.Equal("RX00000001 RX00000001", string.Join(" ", done.Cast<DataRowView>().Select(r => r["StorerOrCaseNo"])));
            }
        }

        [Fact]
        public void PersonTaskList_FinishingATaskRemovedMeanwhileReportsNoSuccess()
        {
            TestDatabase.Start();
            using (Form list = HostSession.CreateScreen("WMS_PersonTaskList"))
            using (var dialogs = Answering())
            {
                list.Show();
                GridView view = Field<GridView>(list, "gvTaskMaster");
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => view.GetDataRow(i)["RowIndex"].ToString() == "0004" && view.GetDataRow(i)["BillNo"].ToString() == "TL-IN-01");
                // The row is removed after it is focused but before the finish, so the finish
                // works on a task that no longer exists.
                SqlDatabase.ExecuteNonQuery("Delete From Wms_PickTaskPerson Where BillNo = 'TL-IN-01' And Sequence = '0004'");
                Base<BarItem>(list, "BtnLock").PerformClick();
                // Compares against the save-success resource string rather than a literal. Only
                // its absence is checked.
                Assert.DoesNotContain(CommonCls.HKMsgInfo.GetResString(CommonCls.HKTipSysInfo.TipSaveSucess), dialogs.Texts);
            }
        }

        [Fact]
        public void PersonTaskList_RefusesAnotherWarehousesTaskAndAFinishedOne()
        {
            TestDatabase.Start();
            using (Form list = HostSession.CreateScreen("WMS_PersonTaskList"))
            using (var dialogs = Answering())
            {
                list.Show();
                var stock = Field<HK.Controls.PopupLookUpEdit>(list, "pluStockID");
                // Switching the warehouse filter to S02 and refreshing lists TL-IN-02, another
                // warehouse's wave.
                stock.IDValue = "S02";
                Base<BarItem>(list, "BtnRefresh").PerformClick();
                Start(list, "TL-IN-02", "0001");
                // Refused: the status stays 0 and, as checked next, a message names the bill and
                // no scan screen opens.
                Assert.Equal("0", Status("TL-IN-02", "0001"));
                Assert.Contains(dialogs.Texts, t => t.Contains("[TL-IN-02]!"));
                Assert.DoesNotContain("FrmWMS_MaterialStyleRec", dialogs.Opened);

                stock.IDValue = "S01";
                // Status filter 2 lists the finished tasks that the default filter leaves out.
                Field<DevExpress.XtraEditors.LookUpEdit>(list, "lueTaskStatus").EditValue = "2";
                Base<BarItem>(list, "BtnRefresh").PerformClick();
                // The finished adjustment shows what was moved for its move request.
                GridView view = Field<GridView>(list, "gvTaskMaster");
                DataRow finished = Enumerable.Range(0, view.RowCount).Select(i => view.GetDataRow(i)).Single(r => r["BillNo"].ToString() == "TL-ADJ-01" && r["RowIndex"].ToString() == "0002");
                // Both quantities are converted to int and joined, so the check does not depend on
                // the columns' numeric types.
                Assert.Equal("1 1", Convert.ToInt32(finished["FinishedQty"]) + " " + Convert.ToInt32(finished["SelfFinQty"]));
                // Cleared so that the next Contains only matches the message this start shows.
                dialogs.Texts.Clear();
                Start(list, "TL-ADJ-01", "0002");
                // A finished task is not started again: it stays at 2, the finished-source message
                // is shown and no adjustment screen opens.
                Assert.Equal("2", Status("TL-ADJ-01", "0002"));
                Assert.Contains(dialogs.Texts, t => t.Contains("当前来源单已经完成"));
                Assert.DoesNotContain("FrmWMS_MaterialCrStock", dialogs.Opened);
            }
        }

        [Fact]
        public void PersonTaskList_FinishingAnAdjustmentWithGoodsLeftShowsThemForConfirmation()
        {
            TestDatabase.Start();
            SqlDatabase.ExecuteNonQuery("Update Wms_PickTaskCrStockDetail Set ConfirmQty = 1 Where BillNo = 'TL-ADJ-01' And Sequence = '0001'");
            using (Form list = HostSession.CreateScreen("WMS_PersonTaskList"))
            using (var dialogs = Answering())
            {
                list.Show();
                GridView view = Field<GridView>(list, "gvTaskMaster");
                // Takes the first TL-ADJ-01 row in grid order. The default filter hides the
                // finished 0001's sibling 0002, so this is 0001, the row whose status is read
                // below.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => view.GetDataRow(i)["BillNo"].ToString() == "TL-ADJ-01");
                Base<BarItem>(list, "BtnLock").PerformClick();
                // The goods come up in FrmWMS_MessageGird, and the task is still marked finished.
                Assert.Contains("FrmWMS_MessageGird", dialogs.Opened);
                Assert.Equal("2", Status("TL-ADJ-01", "0001"));
            }
        }

        [Fact]
        public void MgPersGuide_ShowsTheWavesProgressAndStaffWork()
        {
            TestDatabase.Start();
            // Marks both receiving rows of TL-IN-01 as finished with an end date before the
            // monitor loads. This is what gives the 100 receiving rate below.
            SqlDatabase.ExecuteNonQuery("Update Wms_PickTaskPerson Set TaskStatus = 2, EndDate = GetDate() Where BillNo = 'TL-IN-01' And Sequence In ('0001', '0002')");
            using (Form monitor = HostSession.CreateScreen("WMS_MgPersGuide"))
            using (Dialogs dialogs = Answering())
            {
                monitor.Show();
                // Choose picks the warehouse by code W01 through its lookup dialog. The rows come
                // back with StockID S01.
                ScreenDriver.Choose(dialogs, Field<HK.Controls.PopupLookUpEdit>(monitor, "pluStockID"), "W01");
                // The project type is set by its display text, and the listed waves then carry
                // ProjectTypeList 0.
                Field<DevExpress.XtraEditors.LookUpEdit>(monitor, "lueProjectType").Text = "收货";
                Base<BarItem>(monitor, "BtnRefresh").PerformClick();
                GridView waves = Field<GridView>(monitor, "gvTaskMaster");
                // Every listed wave must be of that warehouse and type.
                Assert.All(Enumerable.Range(0, waves.RowCount), i => Assert.Equal("S01 0", waves.GetDataRow(i)["StockID"] + " " + waves.GetDataRow(i)["ProjectTypeList"]));
                DataRow wave = Enumerable.Range(0, waves.RowCount).Select(i => waves.GetDataRow(i)).Single(r => r["BillNo"].ToString() == "TL-IN-01");
                Assert.Equal(100m, Convert.ToDecimal(wave["RecRate"]));
                Assert.Equal(0m, Convert.ToDecimal(wave["UpShelfRate"]));
                // With receiving at 100 and put-away at 0, the total comes out at 50.
                Assert.Equal(50m, Convert.ToDecimal(wave["TotalRate"]));
                Assert.Equal(2, Convert.ToInt32(wave["PersonCount"]));

                // Focusing the wave shows its staff work per stage: both receivers finished.
                waves.FocusedRowHandle = Enumerable.Range(0, waves.RowCount).First(i => waves.GetDataRow(i) == wave);
                // DataSource is read by reflection on the grid's runtime type and must be a
                // DataView.
                var receipt = (DataView)Field<Control>(monitor, "grdReceipt").GetType().GetProperty("DataSource").GetValue(Field<Control>(monitor, "grdReceipt"));
                Assert.Equal(new[] { "P001", "P002" }, receipt.Cast<DataRowView>().Select(r => r["PersonnelID"].ToString()));
                // Both receivers have an EndDate, from the update at the start of the test.
                Assert.All(receipt.Cast<DataRowView>(), r => Assert.NotEqual(DBNull.Value, r["EndDate"]));

                // An outbound wave's pick rate keeps its decimals.
                Field<DevExpress.XtraEditors.LookUpEdit>(monitor, "lueProjectType").Text = "发货";
                Base<BarItem>(monitor, "BtnRefresh").PerformClick();
                DataRow outbound = Enumerable.Range(0, waves.RowCount).Select(i => waves.GetDataRow(i)).Single(r => r["BillNo"].ToString() == "TL-OUT-01");
                // Rounded to two places. A rate of 100/3 kept as a decimal gives 33.33, whereas
                // integer division would give 33.
                Assert.Equal(33.33m, Math.Round(Convert.ToDecimal(outbound["PickRate"]), 2));
            }
        }
    }
}
