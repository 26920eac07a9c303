/*
 * Collects CSV rows in memory and in the text box as samples arrive, then writes them to the named
 * file under a header line. Time counts from the first recorded sample since the last clear, so
 * the first row is always at zero seconds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PWLib.Forms;

namespace AlraDex.MaestroTester
{
    /// <summary>
    /// Records time, position and velocity of the chosen axis from the bulk status samples while
    /// Record is ticked (an axis that the Maestro does not have records nothing), and saves them as CSV.
    /// </summary>
    public partial class PvtForm : SingleInstanceForm
    {
        private readonly MaestroTesterForm _tester;
        private readonly List<string> _rows = new List<string>();
        private DateTime? _start;

        public PvtForm(MaestroTesterForm tester)
        {
            InitializeComponent();
            _tester = tester;
            comboBoxAxis.Items.AddRange(new object[] { "a01", "a02", "a03" });
            comboBoxAxis.SelectedIndex = 0;
        }

        public void AddData(DataSample sample)
        {
            // Nothing is recorded, and the time origin is not set, while Record is unticked.
            if (!checkBoxRecord.Checked || comboBoxAxis.SelectedIndex >= sample.Axis.Count)
            {
                return;
            }
            _start = _start ?? sample.Time;
            var axis = sample.Axis[comboBoxAxis.SelectedIndex];
            // Invariant culture keeps the decimal point a dot, so no extra comma splits a field;
            // e.g. 1.23456 s, 1000 counts and -50 counts/s give 1.235,1000,-50.
            string row = string.Format(CultureInfo.InvariantCulture, "{0:0.000},{1},{2}", (sample.Time - _start.Value).TotalSeconds, axis.PosCounts, axis.VelCountsPerSec);
            _rows.Add(row);
            textBoxRows.AppendText(row + Environment.NewLine);
            labelRows.Text = _rows.Count + " rows";
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            _rows.Clear();
            _start = null;
            textBoxRows.Clear();
            labelRows.Text = "0 rows";
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The rows stay in memory after saving, so a later save writes them again along
                // with any new ones.
                File.WriteAllLines(textBoxFile.Text.Trim(), new[] { "Time (s),Position (counts),Velocity (counts/s)" }.Concat(_rows));
                labelRows.Text = _rows.Count + " rows saved";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }
    }
}
