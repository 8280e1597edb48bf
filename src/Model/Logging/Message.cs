using System;
using System.Windows.Forms;

namespace Model.Logging
{
    /// <summary>
    /// Logs a message and shows it to the user in a message box.
    /// </summary>
    public static class Message
    {
        /// <summary>
        /// Set only by tests: receives (icon, text) instead of a modal box and answers for it.
        /// </summary>
        public static Func<MessageBoxIcon, string, DialogResult> Shown;

        public static DialogResult Info(string text)
        {
            Logger.Info(text);
            return Show(text, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Error(string text)
        {
            Logger.Error(text);
            return Show(text, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult Error(string text, Exception e)
        {
            Logger.Error(text, e);
            return Show(text, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult Fatal(string text, Exception e)
        {
            Logger.Error(text, e);
            return Show(text, "Lỗi nghiêm trọng", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Stop);
        }

        private static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (Shown != null)
            {
                return Shown(icon, text);
            }
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
