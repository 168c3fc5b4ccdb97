using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
    public class WorkTasksTests
    {
        /// <summary>Texts of the message boxes shown (each is answered at once: Yes / OK).</summary>
        private readonly List<string> messages = new List<string>();
        private readonly Timer answer = new Timer { Interval = 50 };

        public WorkTasksTests()
        {
            TestDatabase.Start();
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    messages.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)).Concat(Texts(f))));
                    f.DialogResult = f.Controls.Cast<Control>().Any(c => c.Text.Contains("Yes")) ? DialogResult.Yes : DialogResult.OK;
                    f.Close();
                }
            };
            answer.Start();
        }

        private static IEnumerable<string> Texts(Control c)
        {
            return new[] { c.Text }.Concat(c.Controls.Cast<Control>().SelectMany(Texts)).Where(t => !string.IsNullOrEmpty(t));
        }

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
            Application.DoEvents();
            RadioGroup jobType = (RadioGroup)Field(guide, "rdgJobType");
            jobType.SelectedIndex = kind;
            Assert.Equal(kind, jobType.SelectedIndex);
            ((SimpleButton)Field(guide, "BtnStartGuide")).PerformClick();
            Control page = (Control)Field(guide, "ucObj");
            Application.DoEvents();
            return page;
        }

        /// <summary>Presses the page's Next button.</summary>
        private static void Next(Control page)
        {
            SimpleButton next = All(page).OfType<SimpleButton>().First(b => b.Text == "下一步");
            next.PerformClick();
            Application.DoEvents();
        }

        private static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        private static int Step(Control page)
        {
            return ((DevExpress.XtraTab.XtraTabControl)Field(page, "tabControl")).SelectedTabPageIndex;
        }

        /// <summary>Ticks the rows of a table (all, or those the filter selects).</summary>
        private static void Tick(object table, string filter = "")
        {
            foreach (DataRow r in ((DataTable)table).Select(filter)) r["IsSelect"] = 1;
        }

        private static object Prop(object o, string name)
        {
            return o.GetType().GetProperty(name).GetValue(o, null);
        }

        /// <summary>The task bill that holds the source bill.</summary>
        private static string TaskOf(string sourceBillNo)
        {
            DataTable t = Db("Select BillNo From Wms_PickTaskContainBillList Where SourceBillNo = '" + sourceBillNo + "'");
            Assert.Equal(1, t.Rows.Count);
            return t.Rows[0][0].ToString();
        }

        [Fact]
        public void GeneralReceivingCreatesReceiptTask()
        {
            Control page = StartWizard(out Form guide, 0);
            object business = Field(page, "objProject");
            Tick(Prop(business, "TablePur_BillList"), "BillNo = 'PR-W001'");
            Next(page);
            Next(page);
            Assert.Equal(2, Step(page));
            Tick(Prop(business, "TableCheckPersonTaskInfo"), "PersonnelID = 'P001'");
            Tick(Prop(business, "TableInPersonTaskInfo"), "PersonnelID = 'P002'");
            Next(page);
            Next(page);
            string bill = TaskOf("PR-W001");
            Assert.Equal(3, Db("Select * From Wms_PickTaskReceiptDetail Where BillNo = '" + bill + "'").Rows.Count);
            Assert.Equal(3, Db("Select * From Wms_PickTaskInDetail Where BillNo = '" + bill + "'").Rows.Count);
            Assert.Equal("0:P001 4:P002", string.Join(" ", Db("Select TaskType, PersonnelID From Wms_PickTaskPerson Where BillNo = '" + bill + "' Order By Sequence").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1])));
            Assert.Equal("2", Db("Select WmsStatus From SD_Pur_ReceiptMaster Where BillNo = 'PR-W001'").Rows[0][0].ToString());
            Assert.Equal(0, ((DevExpress.XtraTab.XtraTabControl)Field(guide, "tabControl")).SelectedTabPageIndex);
            guide.Close();
        }

        [Fact]
        public void GeneralOutboundCreatesPickTask()
        {
            Control page = StartWizard(out Form guide, 2);
            object business = Field(page, "objProject");
            Tick(Prop(business, "TableOut_BillList"), "BillNo = 'SS-W001'");
            Next(page);
            Next(page);
            Assert.Equal(2, Step(page));
            Tick(Prop(business, "TablePickPersonTaskInfo"), "PersonnelID = 'P002'");
            ((SimpleButton)Field(page, "BtnSelect")).PerformClick();
            Next(page);
            Next(page);
            string bill = TaskOf("SS-W001");
            Assert.Equal("L001:M001:3:P002 L002:M002:2:P002", string.Join(" ", Db("Select ExpStorerID, MaterialID, Qty, PersonnelID From Wms_PickTaskPickDetail Where BillNo = '" + bill
                + "' Order By MaterialID").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + Convert.ToInt32(r[2]) + ":" + r[3])));
            Assert.Equal("2:P002 5:P002", string.Join(" ", Db("Select TaskType, PersonnelID From Wms_PickTaskPerson Where BillNo = '" + bill + "' Order By Sequence").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1])));
            Assert.Equal("2", Db("Select WmsStatus From SD_Sal_ShipMaster Where BillNo = 'SS-W001'").Rows[0][0].ToString());
            guide.Close();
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
            Assert.Contains(messages, m => m.Contains("ckTaskNoAssignPersonnel"));
            Tick(Prop(business, "TableRecheckPersonTaskInfo"), "PersonnelID = 'P001'");
            ((SimpleButton)Field(page, "BtnSelect")).PerformClick();
            Next(page);
            Next(page);
            string bill = TaskOf("MR-W002");
            Assert.Equal("L004:M003:3", string.Join(" ", Db("Select OutStorerID, MaterialID, Qty From Wms_PickTaskCrStockDetail Where BillNo = '" + bill + "'")
                .Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + Convert.ToInt32(r[2]))));
            Assert.Equal("13:P001", string.Join(" ", Db("Select TaskType, PersonnelID From Wms_PickTaskPerson Where BillNo = '" + bill + "'").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1])));
            Assert.Equal("2", Db("Select WmsStatus From SD_Inv_MoveReqMaster Where BillNo = 'MR-W002'").Rows[0][0].ToString());
            guide.Close();
        }
    }
}
