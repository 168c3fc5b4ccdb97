using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SqlServer;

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

        /// <summary>The first column of a query's rows.</summary>
        public static object[] Column(string sql)
        {
            return SqlDatabase.ExecuteBatch(sql).Tables[0].Rows.Cast<DataRow>().Select(r => r[0]).ToArray();
        }
    }
}
