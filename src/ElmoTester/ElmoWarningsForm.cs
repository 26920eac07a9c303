/*
 * Shows warning text in a read-only, multiline, scrollable text box; the WarningText and
 * WarningColor properties read and write that box's Text and ForeColor directly.
 */
using System.Drawing;
using PWLib.Forms;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// Shows the drive warnings found after connecting.
    /// </summary>
    public partial class ElmoWarningsForm : SingleInstanceForm
    {
        public ElmoWarningsForm()
        {
            InitializeComponent();
        }

        public string WarningText
        {
            get { return textBoxWarnings.Text; }
            set { textBoxWarnings.Text = value; }
        }

        public Color WarningColor
        {
            get { return textBoxWarnings.ForeColor; }
            set { textBoxWarnings.ForeColor = value; }
        }
    }
}
