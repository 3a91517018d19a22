using System;
using System.Windows.Forms;

namespace Plugin
{
    /// <summary>
    /// Message boxes for errors and warnings, all under one title that the application may set.
    /// </summary>
    public static class ExceptionUtility
    {
        /// <summary>
        /// Title of every message box; when empty, the application's product name is used.
        /// </summary>
        public static string CustomMessageTitle { get; set; }

        public static string GetMessageTitle()
        {
            return string.IsNullOrEmpty(CustomMessageTitle) ? Application.ProductName : CustomMessageTitle;
        }

        public static void ShowExclamationMessage(string message)
        {
            MessageBox.Show(message, GetMessageTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Shows the exception's message, not its stack, since callers send user texts this way.
        /// </summary>
        public static void ShowExceptionMessage(Exception ex)
        {
            MessageBox.Show(ex.Message, GetMessageTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Reports an exception that a caller caught and does not handle itself.
        /// </summary>
        public static void ExceptionHandler(Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex.ToString());
            ShowExceptionMessage(ex);
        }
    }
}
