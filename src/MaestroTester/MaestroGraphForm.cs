/*
 * Plots one chosen quantity for up to three axes against time. The combo box change event and the
 * Clear button both run buttonClear_Click, which empties the curves, resets the time origin and
 * retitles the Y axis. AddData appends one point per axis for each sample, timed from the first
 * sample since the last clear, and redraws only while the form is visible.
 */
using System;
using System.Drawing;
using PWLib.Forms;
using ZedGraph;

namespace AlraDex.MaestroTester
{
    /// <summary>
    /// Plots one value of each axis of the bulk status samples against time.
    /// </summary>
    public partial class MaestroGraphForm : SingleInstanceForm
    {
        /// <summary>
        /// Same order as the array built in AddData, since one combo index picks from both.
        /// </summary>
        private static readonly string[] Values = { "Position (degs)", "Velocity (degs/sec)", "Following error (arcsec)", "Torque" };
        private readonly LineItem[] _lines = new LineItem[3];
        private DateTime? _start;

        public MaestroGraphForm()
        {
            InitializeComponent();
            var pane = graph.GraphPane;
            pane.Title.IsVisible = false;
            pane.XAxis.Title.Text = "Time (s)";
            pane.XAxis.MajorGrid.IsVisible = pane.YAxis.MajorGrid.IsVisible = true;
            var colors = new[] { Color.Red, Color.Blue, Color.Green };
            for (int i = 0; i < 3; i++)
            {
                _lines[i] = pane.AddCurve("a0" + (i + 1), new PointPairList(), colors[i], SymbolType.None);
            }
            // Setting SelectedIndex raises the change event that clears every curve, so the curves
            // must be built first.
            comboBoxValue.Items.AddRange(Values);
            comboBoxValue.SelectedIndex = 0;
        }

        public void AddData(DataSample sample)
        {
            _start = _start ?? sample.Time;
            // Example: a first sample at 12.0 s clock time gives 0, and a later one at 14.5 s
            // gives 2.5.
            double seconds = (sample.Time - _start.Value).TotalSeconds;
            for (int i = 0; i < sample.Axis.Count; i++)
            {
                var axis = sample.Axis[i];
                double[] values = { axis.PosDegs, axis.VelDegsPerSec, axis.FollowingErrorArcsec, axis.RawTorque };
                _lines[i].AddPoint(seconds, values[comboBoxValue.SelectedIndex]);
            }
            _lines[2].Label.IsVisible = _lines[2].Points.Count > 0;
            if (Visible)
            {
                graph.AxisChange();
                graph.Invalidate();
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            foreach (var line in _lines)
            {
                line.Clear();
            }
            _start = null;
            graph.GraphPane.YAxis.Title.Text = comboBoxValue.Text;
            graph.AxisChange();
            graph.Invalidate();
        }
    }
}
