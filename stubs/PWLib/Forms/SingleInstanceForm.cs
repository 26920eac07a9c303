// Stand-in for the maker's PWLib single-instance form: closing hides it while the program runs, so Show() brings the same window back.
using System.Windows.Forms;

namespace PWLib.Forms
{
    public class SingleInstanceForm : Form
    {
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            GuiUtil.HideUnlessShuttingDown(this, e);
        }
    }
}
