// Stand-in for the ERP platform (CommonCls): the platform's message box (a WinForms MessageBox that
// returns the user's answer) and its error kinds. Tests may set Answer to reply in the user's place.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CommonCls
{
    /// <summary>Kinds of error shown by HKMessageBox.Show(HKEnumErrorType, text).</summary>
    public enum HKEnumErrorType { Exception1, fromADO }

    /// <summary>Message box of the platform.</summary>
    public static class HKMessageBox
    {
        /// <summary>When set (by a test), gives the answer instead of showing the box.</summary>
        public static Func<string, MessageBoxButtons, DialogResult> Answer;

        /// <summary>The texts shown since the last Clear, newest last.</summary>
        public static readonly List<string> Shown = new List<string>();

        public static DialogResult Show(string text) { return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None); }

        public static DialogResult Show(string text, string caption) { return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None); }

        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(text, "", buttons, icon); }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Shown.Add(text);
            return Answer != null ? Answer(text, buttons) : MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>An error message (program exception or database error).</summary>
        public static DialogResult Show(HKEnumErrorType errorType, string text)
        {
            return Show(text, errorType == HKEnumErrorType.fromADO ? "Database error" : "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
