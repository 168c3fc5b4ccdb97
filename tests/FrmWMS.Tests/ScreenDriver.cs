using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonCls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using SqlServer;
using StandIn;

namespace FrmWMS.Tests
{
    /// <summary>
    /// Drives a screen as a user would (its fields, lookups and handlers) and reads the database afterwards.
    /// </summary>
    static class ScreenDriver
    {
        /// <summary>Opens a lookup's list and chooses the row whose field holds the value.</summary>
        public static void Pick(GridLookUpEdit lookup, string field, string value)
        {
            lookup.ShowPopup();
            var view = lookup.Properties.View;
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => view.GetRowCellValue(i, field).ToString() == value);
            lookup.ClosePopup();
            Application.DoEvents();
        }

        /// <summary>Opens a look-up editor's list with its "..." button and chooses the row that shows the text.</summary>
        public static void Choose(Dialogs dialogs, HK.Controls.PopupLookUpEdit lookup, string text)
        {
            dialogs.Drive<Form>(list =>
            {
                DataGridView rows = list.Controls.OfType<DataGridView>().Single();
                rows.ClearSelection();
                rows.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => Convert.ToString(c.Value) == text)).Selected = true;
                list.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            lookup.Controls.OfType<Button>().Single(b => b.Text == "...").PerformClick();
            Application.DoEvents();
        }

        /// <summary>Types a text into a field and presses Enter (the field's KeyPress handler).</summary>
        public static void Enter(Form form, string field, string text)
        {
            TextEdit edit = Get<TextEdit>(form, field);
            edit.Text = text;
            Call(form, field + "_KeyPress", edit, new KeyPressEventArgs('\r'));
        }

        /// <summary>Types a text into a lookup's box and presses Enter: the key reaches the box, then the lookup's KeyDown handlers.</summary>
        public static void TypeAndEnter(LookUpEditBase lookup, string text)
        {
            TextBox box = lookup.Controls.OfType<TextBox>().Single();
            box.Focus();
            box.Text = text;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
            Application.DoEvents();
        }

        /// <summary>Clicks into an editor's box (the caret goes after the text it shows) and types a text there.</summary>
        public static void ClickAndType(TextEdit edit, string text)
        {
            TextBox box = edit.Controls.OfType<TextBox>().Single();
            box.Focus();
            box.Select(box.TextLength, 0);
            box.SelectedText = text;
            Application.DoEvents();
        }

        /// <summary>A field of the screen (or of its bases) by name.</summary>
        public static T Get<T>(object owner, string name) where T : class
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Runs a handler of the screen, as its control's event would, and lets the screen catch up.</summary>
        public static void Call(object owner, string method, params object[] args)
        {
            MethodInfo m = owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a == null ? typeof(object) : a.GetType()).ToArray(), null)
                ?? owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { m.Invoke(owner, args); }
            catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
            Application.DoEvents();
        }

        /// <summary>Clicks a cell of a grid with the mouse (down, up, click), as a user ticks a check box; the row's header without a field.</summary>
        public static void ClickCell(GridView view, int rowHandle, string fieldName)
        {
            DataGridView grid = view.GridControl.Controls.OfType<DataGridView>().Single();
            Rectangle cell = grid.GetCellDisplayRectangle(fieldName == null ? -1 : grid.Columns[fieldName].Index, rowHandle, false);
            var e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (string m in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null).Invoke(grid, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>The rows a grid shows.</summary>
        public static int ShownRows(GridView view)
        {
            return view.GridControl.Controls.OfType<DataGridView>().Single().Rows.Count;
        }

        /// <summary>Types texts into a cell of a grid, each replacing the one before, then leaves the cell.</summary>
        public static void TypeInCell(GridView view, int rowHandle, string fieldName, params string[] texts)
        {
            DataGridView grid = view.GridControl.Controls.OfType<DataGridView>().Single();
            grid.CurrentCell = grid.Rows[rowHandle].Cells[fieldName];
            grid.BeginEdit(true);
            foreach (string text in texts) grid.EditingControl.Text = text;
            grid.EndEdit();
            Application.DoEvents();
        }

        /// <summary>The first column of a query's rows.</summary>
        public static object[] Column(string sql)
        {
            return SqlDatabase.ExecuteBatch(sql).Tables[0].Rows.Cast<DataRow>().Select(r => r[0]).ToArray();
        }
    }

    /// <summary>
    /// The workstation's print settings for a test (the demo templates; the label printer or reports),
    /// and the spool files written since the last look. The settings file is removed at the end.
    /// </summary>
    sealed class PrintSettings : IDisposable
    {
        readonly HashSet<string> seen = new HashSet<string>(Directory.GetFiles(StandInSettings.SpoolFolder));

        public PrintSettings() { Write(""); }

        /// <summary>Writes the settings: reports, or the label printer of the kind given (0 TSC, 1 GODEX), and any more key-value pairs.</summary>
        public void Write(string labelPrinter, params string[][] more)
        {
            var table = new DataTable("MagSetTable");
            table.Columns.Add("KeyCode");
            table.Columns.Add("KeyValue");
            foreach (string[] kv in new[] { new[] { "BoxUpPrintTemplateID", "WMS_BoxUp" }, new[] { "BoxUp2PrintTemplateID", "WMS_BoxUp2" },
                new[] { "BoxUpDetailPrintTemplateID", "WMS_BoxUpDetail" }, new[] { "StorerCodeTemplateID", "WMS_StorerCode" }, new[] { "BoxCodeTemplateID", "WMS_BoxCode" },
                new[] { "UsedDevice", labelPrinter != "" ? "true" : "false" }, new[] { "PrintPort", "COM1" }, new[] { "BaudRate", "9600" }, new[] { "PrintDevice", labelPrinter } }.Concat(more))
                table.Rows.Add(kv);
            Directory.CreateDirectory(WMS_PrintBarSet.WmsConfigFileDirectory);
            table.WriteXml(WMS_PrintBarSet.WmsPrintParamSetPath, XmlWriteMode.WriteSchema);
        }

        public IEnumerable<string> NewSpool()
        {
            string[] files = Directory.GetFiles(StandInSettings.SpoolFolder).Where(f => seen.Add(f)).ToArray();
            return files;
        }

        public void Dispose() { File.Delete(WMS_PrintBarSet.WmsPrintParamSetPath); }
    }
}
