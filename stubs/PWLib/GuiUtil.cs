// Stand-in for the maker's PWLib GUI helpers.
using System;
using System.Windows.Forms;
using NLog;

namespace PWLib
{
    public static class GuiUtil
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public static void ErrorDialog(Exception ex)
        {
            Log.Error(ex, ex.Message);
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        ///   FormClosing handler: a window closed by the user or by code is hidden instead, unless the program is ending.
        /// </summary>
        public static void HideUnlessShuttingDown(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None) {
                e.Cancel = true;
                ((Form)sender).Hide();
            }
        }
    }
}
