// Stand-in for the ERP platform (CommonCls): the platform's message box (a WinForms MessageBox that
// returns the user's answer) and its error kinds.
using System.Windows.Forms;

namespace CommonCls
{
    /// <summary>Kinds of error shown by HKMessageBox.Show(HKEnumErrorType, text).</summary>
    public enum HKEnumErrorType { Exception1, fromADO }

    /// <summary>Message box of the platform.</summary>
    public static class HKMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }

        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }

        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon) { return Show(text, "", buttons, icon); }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }

        /// <summary>An error message (program exception or database error).</summary>
        public static DialogResult Show(HKEnumErrorType errorType, string text)
        {
            return Show(text, errorType == HKEnumErrorType.fromADO ? "Database error" : "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
