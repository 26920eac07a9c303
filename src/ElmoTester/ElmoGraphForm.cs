/*
 * Plots up to three drive expressions live as ZedGraph curves, against elapsed seconds or against
 * a fourth expression chosen in the X combo. The constructor fills the combos, creates the three
 * curves and applies the default selection. Any selection change clears the curves and restarts
 * the stopwatch through buttonClear_Click. Each 100 ms tick queues the selected expressions in one
 * batch, sends it, and appends one point per active curve. It then optionally drops points older
 * than ten seconds and recomputes the RMS of Y1. The Select*Item methods only record indexes, so
 * ApplySelectedIndexes must run after them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PWLib.Hardware.Elmo;
using ZedGraph;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// A live plot of up to three drive expressions against time or against a fourth one.
    /// </summary>
    public partial class ElmoGraphForm : Form
    {
        private const string TimeItem = "0 (time, s)";
        private const string NoneItem = "None";
        private static readonly string[] Expressions =
        {
            "PX*1.0/CA[18]", "PE*1.0/CA[18]", "((SR>>24)&1)", "((SR>>25)&1)", "((SR>>26)&1)",
            "IB[17]", "IB[18]", "HM[1]", "IQ", "AN[3]", "AN[4]", "AN[5]",
        };

        private readonly ElmoCommSession _elmo;
        private readonly ComboBox[] _combos;
        /// <summary>
        /// These indexes follow the _combos order X, Y1, Y2, Y3: by default X is time, Y1 is the
        /// first expression, and Y2 and Y3 are None.
        /// </summary>
        private readonly int[] _selectedIndexes = { 0, 1, 0, 0 };
        private readonly LineItem[] _lines = new LineItem[3];
        /// <summary>
        /// The stopwatch restarts on every clear, so both time on the X axis and the ten-second
        /// window count from the last clear.
        /// </summary>
        private readonly Stopwatch _time = Stopwatch.StartNew();

        public ElmoGraphForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
            _combos = new[] { comboBoxX, comboBoxY1, comboBoxY2, comboBoxY3 };
            comboBoxX.Items.Add(TimeItem);
            comboBoxX.Items.AddRange(Expressions);
            foreach (var combo in _combos.Skip(1))
            {
                combo.Items.Add(NoneItem);
                combo.Items.AddRange(Expressions);
            }
            var colors = new[] { Color.Red, Color.Blue, Color.Green };
            for (int i = 0; i < 3; i++)
            {
                _lines[i] = graph.GraphPane.AddCurve("", new PointPairList(), colors[i], SymbolType.None);
            }
            graph.GraphPane.Title.IsVisible = false;
            graph.GraphPane.XAxis.MajorGrid.IsVisible = true;
            graph.GraphPane.YAxis.MajorGrid.IsVisible = true;
            // This brings labelRms in line with the checkbox's initial state, since no
            // CheckedChanged has fired yet.
            checkBox_CheckedChanged(null, EventArgs.Empty);
            ApplySelectedIndexes();
        }

        public bool ShowY1Rms
        {
            get { return checkBoxShowY1Rms.Checked; }
            set { checkBoxShowY1Rms.Checked = value; }
        }

        /// <summary>
        /// Only the points of the last ten seconds are kept.
        /// </summary>
        public bool Last10Sec
        {
            get { return checkBoxLast10Sec.Checked; }
            set { checkBoxLast10Sec.Checked = value; }
        }

        public void SelectXItem(string start)
        {
            Select(0, start);
        }

        public void SelectY1Item(string start)
        {
            Select(1, start);
        }

        public void SelectY2Item(string start)
        {
            Select(2, start);
        }

        public void SelectY3Item(string start)
        {
            Select(3, start);
        }

        /// <summary>
        /// Chooses the first entry that starts with the text; ApplySelectedIndexes shows it.
        /// </summary>
        private void Select(int combo, string start)
        {
            // Index 0 holds the time or None entry, so a matching expression sits at its position
            // in Expressions plus one; no match leaves the stored index unchanged.
            int index = _combos[combo].Items.Cast<string>().ToList().FindIndex(item => item.StartsWith(start));
            if (index >= 0)
            {
                _selectedIndexes[combo] = index;
            }
        }

        public void ApplySelectedIndexes()
        {
            for (int i = 0; i < _combos.Length; i++)
            {
                // Each assignment that changes the index fires comboBox_SelectedIndexChanged. The
                // clear it triggers returns early while any combo is still at -1, so in the
                // constructor only the last assignment actually clears the graph.
                _combos[i].SelectedIndex = _selectedIndexes[i];
            }
        }

        private string Selected(int combo)
        {
            return (string)_combos[combo].SelectedItem;
        }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonClear_Click(sender, e);
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            labelRms.Visible = ShowY1Rms;
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            // This returns before _combos is assigned or until every combo has a selection, since
            // Selected would otherwise give null labels.
            if (_combos == null || _combos.Any(combo => combo.SelectedIndex < 0))
            {
                return;
            }
            for (int i = 0; i < 3; i++)
            {
                _lines[i].Clear();
                _lines[i].Label.Text = Selected(i + 1);
                // A curve set to None stays in the pane but is hidden and gets no points.
                _lines[i].IsVisible = Selected(i + 1) != NoneItem;
            }
            graph.GraphPane.XAxis.Title.Text = Selected(0);
            _time.Restart();
            graph.AxisChange();
            graph.Invalidate();
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // The drive is not queried while the form is hidden, while the drive is disconnected,
            // or before the X combo has a selection.
            if (!Visible || !_elmo.IsConnected || Selected(0) == null)
            {
                return;
            }
            try
            {
                _elmo.ClearRequests();
                // A null request stands for time on X or None on a Y, and those are never sent to
                // the drive.
                var x = Selected(0) == TimeItem ? null : _elmo.AddRequest(Selected(0), ElmoRequest.ResponseType.NumberOnly);
                var ys = Enumerable.Range(1, 3).Select(i => Selected(i) == NoneItem ? null : _elmo.AddRequest(Selected(i), ElmoRequest.ResponseType.NumberOnly)).ToArray();
                _elmo.SendReceiveThrow();
                double seconds = _time.Elapsed.TotalSeconds;
                for (int i = 0; i < 3; i++)
                {
                    if (ys[i] == null)
                    {
                        continue;
                    }
                    var points = (PointPairList)_lines[i].Points;
                    // Z keeps the sample time even when X is an expression, so the ten-second trim
                    // works for any X choice. With the box unchecked, points build up until the
                    // next clear.
                    points.Add(new PointPair(x?.ResponseAsDouble ?? seconds, ys[i].ResponseAsDouble) { Z = seconds });
                    if (Last10Sec)
                    {
                        points.RemoveAll(p => p.Z < seconds - 10);
                    }
                }
                if (ys[0] != null && _lines[0].Points.Count > 0)
                {
                    var y1 = (PointPairList)_lines[0].Points;
                    // This is the root mean square over the points kept: Y values 3 and 4 give
                    // sqrt((9 + 16) / 2) ≈ 3.5355. The text is updated even while the label is
                    // hidden.
                    labelRms.Text = string.Format("Y1 RMS: {0:G6}", Math.Sqrt(y1.Average(p => p.Y * p.Y)));
                }
                graph.AxisChange();
                graph.Invalidate();
            }
            catch (Exception ex)
            {
                // An error forces the label visible whatever the RMS checkbox says, and it stays
                // visible until the checkbox changes.
                labelRms.Visible = true;
                labelRms.Text = "Error: " + ex.Message;
            }
        }
    }
}
