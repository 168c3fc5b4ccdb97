using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonCls;

namespace FrmWMS.Tests
{
    /// <summary>
    /// Answers in the user's place while a test drives the screens: the platform's message boxes (OK, Yes to a
    /// question) and, when the message loop idles, the newest modal dialog not seen yet: a driver given for its
    /// type (else one for a base type) works it and then closes it; any other is answered OK (Yes where a message box of the module asks).
    /// Keeps the texts shown; Dispose stops answering, disposes the forms left open and reports the drivers' errors.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly Dictionary<Type, Action<Form>> drivers = new Dictionary<Type, Action<Form>>();
        readonly List<Exception> errors = new List<Exception>();
        /// <summary>The texts of the message boxes and of the dialogs answered, newest last.</summary>
        public readonly List<string> Texts = new List<string>();
        /// <summary>The types of the dialogs opened.</summary>
        public readonly List<string> Opened = new List<string>();

        /// <summary>The one answering now: a new one (or the next test's start) stops it, should a failing test have left it undisposed.</summary>
        static Dialogs active;

        public Dialogs()
        {
            StopAnswering();
            active = this;
            HKMessageBox.Answer = (text, buttons) => { Texts.Add(text); return buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.Yes; };
            Application.Idle += Answer;
        }

        /// <summary>The text of the last message or dialog answered.</summary>
        public string Last { get { return Texts.LastOrDefault(); } }

        public void Drive<T>(Action<T> drive) where T : Form { drivers[typeof(T)] = f => drive((T)f); }

        void Answer(object sender, EventArgs e)
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
            if (dialog == null) return;
            seen.Add(dialog);
            Opened.Add(dialog.GetType().Name);
            Action<Form> drive;
            if (!drivers.TryGetValue(dialog.GetType(), out drive))
                drive = drivers.Where(d => d.Key.IsInstanceOfType(dialog)).Select(d => d.Value).FirstOrDefault();
            if (drive != null)
            {
                dialog.BeginInvoke(new Action(() =>
                {
                    try { drive(dialog); }
                    catch (Exception ex) { errors.Add(ex); }
                    dialog.Close();
                }));
                return;
            }
            Texts.Add(string.Join(" ", All(dialog).OfType<Label>().Select(l => l.Text).Where(t => t != "")));
            dialog.DialogResult = dialog.GetType().Name.Contains("MessageBox") && All(dialog).Any(c => c.Text.Contains("Yes")) ? DialogResult.Yes : DialogResult.OK;
        }

        static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }

        public static void StopAnswering()
        {
            if (active != null) Application.Idle -= active.Answer;
            active = null;
            HKMessageBox.Answer = null;
        }

        public void Dispose()
        {
            if (active == this) StopAnswering();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            if (errors.Count > 0) throw new AggregateException(errors);
        }
    }
}
