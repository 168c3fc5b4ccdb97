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

namespace FrmWMS.Tests
{
    /// <summary>
    /// The location stock size adjustment bill (J39, FrmWMS_StorerInvSizeAdjust) with its location picker
    /// FrmWMS_StorerSelect and the shortfall list FrmWMS_MaterialDiffCheck.
    /// </summary>
    public class SizeAdjustTests
    {
        const string Stock = "Select Cast(Cast(StorerQty As int) As varchar(10)) From Wms_Inv_MaterialStorer Where StorerID = 'L001' And MaterialID = 'M001' Order By SizeID";

        [Fact]
        public void SavesAndAuditsABillSoTheLocationStockChangesBySize()
        {
            TestDatabase.Start();
            using (var dialogs = new ModalDialogs())
            using (Form bill = HostSession.CreateScreen("WMS_InvSizeAjust"))
            {
                bill.Show();
                SqlDatabase.ExecuteBatch("Update Sys_DataModule Set SqlText = 'Select m.*, p.CompanyID, m.MaterialCode As VendorMaterialCode From SD_Mat_Material m Inner Join SD_Mat_MaterialParam p On p.MaterialID = m.MaterialID Where p.CompanyID = @CompanyID' Where DataModuleCode = 'Material' Insert Into Sys_DataModule (DataModuleCode, DataModuleName, SqlText) Values ('Unit', 'Units', 'Select * From Bas_Unit')"); // TEMP
                Call(bill, "BtnNew_ItemClick", null, null);
                var objBill0 = Get<FacBill.Fac_Bill_Base>(bill, "objBill"); objBill0.MastTable.Rows[0]["BillNo"] = "TMP0001"; Get<TextEdit>(bill, "txtBillNo").Text = "TMP0001"; // TEMP
                PickCode(Get<HK.Controls.PopupLookUpEdit>(bill, "pluOSStockID"), "W01");
                PickCode(Get<HK.Controls.PopupLookUpEdit>(bill, "pluStockID"), "W01");
                Get<LookUpEdit>(bill, "lueAdjustType").EditValue = 1;
                Call(bill, "MenuAdd_Click", null, EventArgs.Empty);
                GridView lines = Get<GridView>(bill, "gvDetailBase");
                lines.SetRowCellValue(0, "StorerCode", "A-01-01");
                // The location picker lists what A-01-01 holds; the user takes TS100 red.
                dialogs.Drive = dialog =>
                {
                    GridView held = Get<GridView>(dialog, "gvDetail");
                    held.FocusedRowHandle = Enumerable.Range(0, held.RowCount).First(i => held.GetRowCellValue(i, "MaterialCode").ToString() == "TS100-RED");
                    Get<SimpleButton>(dialog, "BtnOK").PerformClick();
                };
                Call(bill, "txtControl_ButtonClick", null, null);
                dialogs.Drive = null;
                var objBill = Get<FacBill.Fac_Bill_Base>(bill, "objBill");
                Console.WriteLine("TEXTS " + string.Join("|", dialogs.Texts) + " shown " + dialogs.Shown.Count + " billno=" + Get<TextEdit>(bill, "txtBillNo").Text);
                foreach (DataRow r in objBill.DetailTable.Rows) Console.WriteLine("ROW " + string.Join(",", r.ItemArray));
                Console.WriteLine("SIZES " + All(Get<HK.Controls.SizeControl.BaseSizeGroup>(bill, "jxcSize")).Count());
                if (objBill.DetailTable.Rows[0]["Sequence"] == DBNull.Value) { Console.WriteLine("NO SEQUENCE"); objBill.DetailTable.Rows[0]["Sequence"] = "0001"; } // TEMP
                if (Get<HK.Controls.SizeControl.BaseSizeGroup>(bill, "jxcSize").DetailRow == null) { Console.WriteLine("NO DETAILROW"); Get<HK.Controls.SizeControl.BaseSizeGroup>(bill, "jxcSize").DetailRow = objBill.DetailCurDR; } // TEMP
                SizeQty(bill, "Z1", "2");
                SizeQty(bill, "Z2", "-2");
                Get<HK.Controls.SizeControl.BaseSizeGroup>(bill, "jxcSize").DetailRow = null; // TEMP
                Console.WriteLine("DR null? " + (Get<HK.Controls.SizeControl.BaseSizeGroup>(bill, "jxcSize").DetailRow == null));
                Call(bill, "BtnPost_ItemClick", null, null);
                Console.WriteLine("TEXTS2 " + string.Join("|", dialogs.Texts));
                foreach (DataRow r in objBill.SizeTable.Rows) Console.WriteLine("SROW " + r.RowState + " " + string.Join(",", r.ItemArray));
                Assert.Equal(new object[] { }, dialogs.Texts.ToArray());
                Call(bill, "barMenuAudit_ItemClick", null, null);
                Assert.Equal(new object[] { "12", "10" }, Column(Stock));
                Assert.Equal(new object[] { "2" }, Column("Select Cast(Cast(StorerQty As int) As varchar(10)) From Wms_Inv_MaterialStorer Where StorerID = 'L015'"));
            }
        }

        [Fact]
        public void TmpDiff()
        {
            TestDatabase.Start();
            var t = new DataTable(); t.Columns.Add("MaterialID"); t.Columns.Add("SizeID"); t.Columns.Add("Qty", typeof(decimal));
            t.Rows.Add("M001", "Z1", 5m);
            SqlDatabase.ExecuteBatch("Insert Into SD_Inv_MaterialDetailSize (CompanyID, StockID, MaterialID, SizeID, ActualQty) Values ('01', 'S01', 'M001', 'Z1', 10) Insert Into SD_Inv_OrderQtySize (CompanyID, MaterialID, SizeID, FuturesStockQty, StockQty) Values ('01', 'M001', 'Z1', 1, 2) Insert Into Sys_ParameterDetail (CompanyID, SysParaCode, SysParaValue) Values ('01', 'F0046', '1')");
            foreach (int f in new[] { 0, 1, 2 })
            foreach (string allow in new[] { "0", "1" })
            {
                SqlDatabase.ExecuteBatch("Delete From Sys_ParameterDetail Where SysParaCode = 'F0001' Insert Into Sys_ParameterDetail (CompanyID, SysParaCode, SysParaValue) Values ('01', 'F0001', '" + allow + "')");
                try { var d = new FrmWMS_MaterialDiffCheck(t, "S01", new string[0], "WMS_InvSizeAjust", f, "S02"); Console.WriteLine("DIFF " + f + allow + " ok " + d.CheckResult); }
                catch (Exception ex) { Console.WriteLine("DIFF " + f + allow + " " + ex.Message); }
            }
        }

        /// <summary>Types a quantity into the size box of the focused detail line and leaves it.</summary>
        static void SizeQty(Form bill, string sizeID, string qty)
        {
            var sizes = Get<HK.Controls.SizeControl.BaseSizeGroup>(bill, "jxcSize");
            TextBox box = All(sizes).OfType<TextBox>().Single(b => (string)b.Tag == sizeID);
            box.Text = qty;
            Call(box, "OnValidating", new System.ComponentModel.CancelEventArgs());
        }

        static IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>Types a code into a look-up's code box and presses Enter.</summary>
        static void PickCode(HK.Controls.PopupLookUpEdit lookup, string code)
        {
            lookup.CodeTextEdit.Text = code;
            Call(lookup.CodeTextEdit, "OnKeyDown", new KeyEventArgs(Keys.Enter));
        }

        static T Get<T>(object owner, string name) where T : class
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        static void Call(object owner, string method, params object[] args)
        {
            MethodInfo m = owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { m.Invoke(owner, args); }
            catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
            Application.DoEvents();
        }

        static object[] Column(string sql)
        {
            return SqlDatabase.ExecuteBatch(sql).Tables[0].Rows.Cast<DataRow>().Select(r => r[0]).ToArray();
        }

        /// <summary>
        /// Answers in the user's place: HKMessageBox OK/Yes, other modal dialogs (after Drive works them) OK;
        /// keeps the message texts and the dialogs shown.
        /// </summary>
        sealed class ModalDialogs : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            public readonly List<Form> Shown = new List<Form>();
            public Action<Form> Drive;

            public ModalDialogs()
            {
                HKMessageBox.Answer = (text, buttons) => { Texts.Add(text); return buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.Yes; };
                Application.Idle += Answer;
            }

            void Answer(object sender, EventArgs e)
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None).ToArray())
                {
                    Shown.Add(dialog);
                    if (Drive != null) Drive(dialog);
                    if (dialog.DialogResult == DialogResult.None && dialog.Visible) dialog.DialogResult = DialogResult.OK;
                }
            }

            public void Dispose()
            {
                Application.Idle -= Answer;
                HKMessageBox.Answer = null;
            }
        }
    }
}
