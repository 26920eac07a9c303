/*
 * Sends each non-blank, trimmed line as a command through SendIntCmdViaSDO, passing 1000 as its
 * second argument, to the axis chosen by combo index. Each line is logged as "command -> result".
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace AlraDex.MaestroTester
{
    /// <summary>
    /// Runs a list of drive commands, one a line, on an axis over SDO, logging each result.
    /// </summary>
    public partial class MaestroExecForm : Form
    {
        private readonly MaestroTesterForm _tester;

        public MaestroExecForm(MaestroTesterForm tester)
        {
            InitializeComponent();
            _tester = tester;
            comboBoxAxis.Items.AddRange(new object[] { "a01", "a02", "a03" });
            // A DropDownList cannot be emptied by the user, so SelectedIndex stays a valid index.
            comboBoxAxis.SelectedIndex = 0;
        }

        private void buttonRun_Click(object sender, EventArgs e)
        {
            // Combo position 0 (a01) maps to Axis entry 0.
            var axis = _tester.Axis[comboBoxAxis.SelectedIndex];
            if (axis == null)
            {
                textBoxLog.AppendText(comboBoxAxis.Text + " is not connected" + Environment.NewLine);
                return;
            }
            foreach (string command in textBoxCommands.Lines.Select(l => l.Trim()).Where(l => l.Length > 0))
            {
                string result;
                try
                {
                    result = axis.SendIntCmdViaSDO(command, 1000).ToString();
                }
                catch (Exception ex)
                {
                    result = "ERROR: " + ex.Message;
                }
                textBoxLog.AppendText(command + " -> " + result + Environment.NewLine);
            }
        }
    }
}
