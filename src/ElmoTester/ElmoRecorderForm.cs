/*
 * Runs recordings through an ElmoRecorder built on the given ElmoCommSession, and plots the
 * results. The Record button, or the Auto option on the refresh timer's ticks, reads the combo
 * boxes and numeric fields and starts a recording. While the recorder reports WaitingForData, each
 * tick polls it. Once the status is Waveforms, PlotRecordedData draws Value1 and the optional
 * Value2, and feeds Value1 to both the spectrum form and an FFT on the lower graph. It also writes
 * the peak frequency and, if enabled, a sine-wave analysis to the text box. _y1MinValue and
 * _line1Points are shared between plotting and the subtract-min option.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using ZedGraph;
using PWLib;
using PWLib.Forms;
using PWLib.Hardware;
using PWLib.Hardware.Elmo;
using PWLib.Maths;
using PWLibForms;
using PWLibForms.Forms;
using PWLibZed;

namespace AlraDex.ElmoTester {
    public partial class ElmoRecorderForm : Form {
        /// <summary>
        /// Connection checked at the start of every timer tick; nothing is polled or started while
        /// it is disconnected.
        /// </summary>
        private ElmoCommSession _elmo;
        /// <summary>
        /// Holds the recording state between BeginRecording and retrieval, so WaitingForData
        /// decides what the next tick does.
        /// </summary>
        private ElmoRecorder _recorder;
        private LineItem _line1, _line2;
        /// <summary>
        /// Filled only by AnalyzeSineWave and hidden again when a new recording is started.
        /// </summary>
        private LineItem _sin1Line;
        private LineItem _spectrumLine;
        /// <summary>
        /// Minimum of Value1 over the last plotted recording, reset to double.MaxValue at the start
        /// of each plot; the subtract-min transformation reads it each time it runs.
        /// </summary>
        private double _y1MinValue = 0;
        /// <summary>
        /// Backing list of _line1, so the subtract-min option can change how Value1 is drawn by
        /// setting a Transformation instead of re-adding points.
        /// </summary>
        private TransformablePointList _line1Points = new TransformablePointList();

        /// <summary>
        /// Created once and reused: the Spectrum analyzer menu item shows this same instance.
        /// </summary>
        private SpectrumAnalyzerForm _spectrumForm;

        /// <summary>
        /// Null means no auto recording has started yet, or an error cleared it; either way the
        /// next tick with Auto checked starts one at once.
        /// </summary>
        private Stopwatch _timeSinceLastAutoRecord = null;

        public ElmoRecorderForm(ElmoCommSession elmoComm) {
            InitializeComponent();

            _elmo = elmoComm;
            _recorder = new ElmoRecorder(_elmo);


            _spectrumForm = new SpectrumAnalyzerForm();
            _spectrumForm.FormClosing += GuiUtil.HideUnlessShuttingDown;

            UpDownAdjust.EnableUpDownNumberAdjustment(numericAutoIntervalMsec);
            UpDownAdjust.EnableUpDownNumberAdjustment(numericSamplingTimeMsec);
            // Must be set before UpdateRecordingStats below, which parses this combo's text; index
            // 0 is "128 # Max allowed via Ethernet", which parses as 128.
            comboBoxNumSamples.SelectedIndex = 0;

            PopulateRecorderVariables();

            SetupGraph();

            UpdateRecordingStats();
        }

        /// <summary>
        /// Adds the known recorder variables to the comboboxes
        /// </summary>
        private void PopulateRecorderVariables() {
            // These numbers are listed first in this order; the loop below adds all other
            // variables after them and skips these numbers, so no variable appears twice.
            int[] knownFirstVars = new int[] { 111, 112, 113, 6, 10, 1, 2, 3, 5 };
            Action<ElmoRecorderVariable> addToCombos = (var) => {
                foreach (ComboBox cb in new ComboBox[] { this.comboBoxParameter1, this.comboBoxParameter2, this.comboBoxTrigger}) {
                    // The "number: description" form is what BeginRecordingWithCurrentSettings
                    // later splits on ':' to get the variable number back.
                    cb.Items.Add(string.Format("{0}: {1}", var.Number, var.Description));
                }
            };

            // Only Value2 and Trigger get "None" at index 0, so their indices are one higher than
            // Parameter1's for the same variable.
            comboBoxParameter2.Items.Add("None");
            comboBoxTrigger.Items.Add("None");
            foreach (var number in knownFirstVars) {
                var var = ElmoRecorderVariable.GetByNumber(number);
                addToCombos(var);
            }
            foreach (var var in ElmoRecorderVariable.Variables) {
                if (Array.IndexOf(knownFirstVars, var.Number) < 0) {
                    addToCombos(var);
                }
            }

            // Index 8 is the last of the known-first list, variable 5; Trigger is left with no
            // selection, so its empty text parses to no trigger.
            comboBoxParameter1.SelectedIndex = 8;
            comboBoxParameter2.SelectedIndex = 0;
        }

        private void SetupGraph() {
            ContextMenuAdditions.AddToGraph(graphSamples);
            ContextMenuAdditions.AddToGraph(graphSpectrum);

            CurveSelector.EnableCurveSelection(this.graphSamples);
            CurveSelector.EnableCurveSelection(this.graphSpectrum);

            var pane = graphSamples.GraphPane;
            graphSamples.IsShowPointValues = true;  // tool tips
            pane.Title.IsVisible = false;
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;
            pane.XAxis.Title.Text = "Time (msec)";
            pane.YAxis.Title.Text = "Value1";
            // Magnitude 0 with format G12 keeps the Value1 labels unscaled, showing raw values.
            pane.YAxis.Scale.Mag = 0;
            pane.YAxis.Scale.Format = "G12";
            pane.Y2Axis.IsVisible = true;
            pane.Y2Axis.Title.Text = "Value2";
            // Curves start with no points; plotting and sine analysis add them later.
            _sin1Line = pane.AddCurve("Sin1", null, Color.Green);
            _sin1Line.Line.IsVisible = true;
            _sin1Line.Line.Width = 2;
            _sin1Line.Symbol.IsVisible = false;
            _line1 = pane.AddCurve("Value1", _line1Points, Color.Red);
            _line1.Line.IsVisible = true;
            _line1.Symbol.IsVisible = false;
            _line2 = pane.AddCurve("Value2", null, Color.Blue);
            _line2.Line.IsVisible = true;
            _line2.Symbol.IsVisible = false;
            _line2.IsY2Axis = true;


            pane = graphSpectrum.GraphPane;
            graphSpectrum.IsShowPointValues = true;
            pane.Title.IsVisible = true;
            pane.Title.Text = "Spectrum";
            pane.XAxis.Title.Text = "Frequency (Hz)";
            pane.YAxis.Title.Text = "Power (dB)";
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;
            _spectrumLine = pane.AddCurve(null, null, Color.Red, SymbolType.None);
            _spectrumLine.Line.IsVisible = true;
        }

        private void RetrieveAndPlotRecordedData() {
            // With this option checked, ForceReadTS is called on each poll, before the data is
            // fetched.
            if (rereadTSValueEachTimeToolStripMenuItem.Checked) {
                _recorder.ForceReadTS();
            }
            ElmoRecorderResponse recorded, recorded2;
            var ret = _recorder.GetRecordedData(out recorded, out recorded2);
            // The status is shown on every poll; only Waveforms goes on to plotting, and any other
            // status leaves the graphs as they were.
            this.labelRecorderStatus.Text = ret.ToString();
            if (ret != ElmoRecorderStatus.Waveforms) {
                return;
            }
            PlotRecordedData(recorded, recorded2);
        }

        /// <summary>
        /// msec ends as the time of the last plotted sample, which sets the x-axis maximum; it
        /// comes from recorded2 when that is present, and stays 0 if recorded has no values.
        /// </summary>
        private void PlotRecordedData(ElmoRecorderResponse recorded, ElmoRecorderResponse recorded2) {
            double msec = 0;
            _line1.Clear();
            _y1MinValue = double.MaxValue;
            _spectrumForm.ClearSamples();
            graphSamples.GraphPane.YAxis.Title.Text = comboBoxParameter1.Text;
            if (subtractMinValueFromValue1ToolStripMenuItem.Checked) {
                graphSamples.GraphPane.YAxis.Title.Text += " (relative to min value)";
            }
            _line1.Label.Text = comboBoxParameter1.Text;
            List<SpectrumAnalyzer.DataSample> samples = new List<SpectrumAnalyzer.DataSample>();
            for (int i = 0; i < recorded.Values.Length; i++) {
                msec = recorded.TimeOfSampleIndexMsec(i);
                var yVal = recorded.Values[i];
                _line1.AddPoint(msec, yVal);
                _y1MinValue = Math.Min(_y1MinValue, yVal);

                // Times are converted from milliseconds to seconds for the spectrum analyzer, e.g.
                // 2.5 ms becomes 0.0025 s.
                samples.Add(new SpectrumAnalyzer.DataSample() {
                    TimeSeconds = msec / 1000,
                    Value= yVal
                });
            }
            _spectrumForm.AddSamples(samples);
            _spectrumForm.Plot();
            // Value2 stays hidden unless a second response exists; generated artificial data
            // always passes null here.
            _line2.IsVisible = false;
            if (recorded2 != null) {
                this.textBoxData.AppendText(recorded2.HeaderToString());
                _line2.IsVisible = true;
                _line2.Clear();
                for (int i = 0; i < recorded2.Values.Length; i++) {
                    msec = recorded2.TimeOfSampleIndexMsec(i);
                    _line2.AddPoint(msec, recorded2.Values[i]);
                }
                if (this.checkBoxValue2OnY2.Checked) {
                    graphSamples.GraphPane.Y2Axis.Title.Text = comboBoxParameter2.Text;
                } else {
                    // When Value2 shares the left axis, its name becomes a second line of that
                    // axis title.
                    graphSamples.GraphPane.YAxis.Title.Text += Environment.NewLine + comboBoxParameter2.Text;
                }
                _line2.Label.Text = comboBoxParameter2.Text;
                
            }
            UpdateY2Settings();
            graphSamples.GraphPane.XAxis.Scale.Min = 0;
            graphSamples.GraphPane.XAxis.Scale.Max = msec;
            graphSamples.AxisChange();
            graphSamples.Invalidate();

            if (this.analyzeSineWaveToolStripMenuItem.Checked) {
                AnalyzeSineWave();
            }

            bool applySineWindow = this.applySineWindowToFFTToolStripMenuItem.Checked;
            var spectrum = SpectrumAnalyzer.Fft(samples, 0, samples.Count, applySineWindow);

            _spectrumLine.Clear();
            double freq = 0;
            double peakFreq = 0;
            double peakPower = double.MinValue;
            // Only bins 0 through Length/2 are plotted: for a Length of 128 that is indices 0 to
            // 64, which is 65 points. Index 0 is included in the peak search, so a strong DC
            // component can be reported as the peak.
            for (int i = 0; i < spectrum.Length/2+1; i++) {
                freq = spectrum.IndexToFreq(i);
                var power = spectrum.Power[i];
                _spectrumLine.AddPoint(freq, power);
                if (power > peakPower) {
                    peakPower = power;
                    peakFreq = freq;
                }
            }
            this.textBoxData.AppendText(string.Format("Peak frequency: {0:0.00} Hz, power = {1:0.0000}{2}",
                peakFreq, peakPower, Environment.NewLine));

            graphSpectrum.GraphPane.XAxis.Scale.Min = 0;
            // freq now holds the frequency of the last plotted bin, which becomes the x-axis
            // maximum.
            graphSpectrum.GraphPane.XAxis.Scale.Max = freq;
            graphSpectrum.AxisChange();
            graphSpectrum.Invalidate();
        }

        private void UpdateY2Settings() {
            bool value2OnY2 = checkBoxValue2OnY2.Checked;
            _line2.IsY2Axis = value2OnY2;
            graphSamples.GraphPane.Y2Axis.IsVisible = value2OnY2;
        }

        private void AnalyzeSineWave() {
            // The results are read from the recorder's properties after this call; the Sin1 curve
            // gets NumRequestedSamples points from GetSin1Point.
            _recorder.GetSineWaveAnalysis();
            this.textBoxData.AppendText(string.Format("Amp1: {0}, phase1: {1:0.00} degs, quality1: {2:0.000}{3}",
                _recorder.Amplitude1, _recorder.PhaseShiftDegs1, _recorder.Quality1, Environment.NewLine));
            this.textBoxData.AppendText(string.Format("Amp2: {0}, phase2: {1:0.00} degs, quality2: {2:0.000}{3}",
                _recorder.Amplitude2, _recorder.PhaseShiftDegs2, _recorder.Quality2, Environment.NewLine));
            this.textBoxData.AppendText(string.Format("Gain: {0} db, Phase shift: {1:0.0} degs",
                _recorder.GainDb, _recorder.RelativePhaseShiftDegs));
            _sin1Line.Clear();
            _sin1Line.IsVisible = true;
            for (int i = 0; i < _recorder.NumRequestedSamples; i++) {
                _recorder.GetSin1Point(i, out double x, out double y);
                _sin1Line.AddPoint(x, y);
            }
            graphSamples.AxisChange();
            graphSamples.Invalidate();
        }

        private void timerRefresh_Tick(object sender, EventArgs e) {
            if (!_elmo.IsConnected) {
                return;
            }
            try {
                // Polling takes priority, so no auto recording starts while one is still waiting
                // for data.
                if (_recorder.WaitingForData) {
                    RetrieveAndPlotRecordedData();
                } else if (checkBoxAuto.Checked &&
                    (_timeSinceLastAutoRecord == null || _timeSinceLastAutoRecord.ElapsedMilliseconds > numericAutoIntervalMsec.IntValue)
                    ) {
                    BeginRecordingWithCurrentSettings();
                    // The stopwatch restarts when a recording begins, not when it ends. With a
                    // 1000 ms interval and 200 ms ticks, the next start comes on the first tick
                    // after more than 1000 ms have passed, once the previous data has arrived.
                    _timeSinceLastAutoRecord = Stopwatch.StartNew();
                }
            } catch (Exception ex) {
                // Any failure while polling or starting turns Auto off, resets the recorder and
                // clears the stopwatch, so errors don't repeat on every tick.
                this.checkBoxAuto.Checked = false;
                _recorder.Reset();
                _timeSinceLastAutoRecord = null;
                MessageBox.Show(ex.ToString());
            }
        }

        private void BeginRecordingWithCurrentSettings() {
            _sin1Line.IsVisible = false;
            // Parameter1 must start with a number; if it doesn't, int.Parse throws to the caller,
            // where the tick handler or Record button shows it.
            int par1Num = int.Parse(comboBoxParameter1.Text.Split(':')[0]);
            // "None" or empty text fails TryParse and becomes -1, meaning no second variable; the
            // same holds for the trigger below.
            if (!int.TryParse(comboBoxParameter2.Text.Split(':')[0], out int par2Num)) {
                par2Num = -1;
            }
            if (!int.TryParse(comboBoxTrigger.Text.Split(':')[0], out int trigNum)) {
                trigNum = -1;
            }
            // Trigger level and pre-trigger percent are only sent to the recorder when a trigger
            // variable is chosen.
            if (trigNum != -1) {
                _recorder.TriggerLevel = this.numericTriggerPoint.DoubleValue;
                _recorder.PreTriggerPercent = this.numericPreTriggerPercent.IntValue;
            }
            // The interval is passed in tenths of a millisecond, e.g. 2.5 ms becomes 25.
            int timeSamplingIntervalTenthMsec = MathUtil.RoundInt(numericSamplingTimeMsec.DoubleValue * 10);


            int numSamples;
            try {
                numSamples = TryGetNumSamples();
            } catch {
                MessageBox.Show("Invalid value for number of samples");
                return;
            }
            _recorder.BeginRecording(par1Num, par2Num, trigNum, timeSamplingIntervalTenthMsec, numSamples);
        }

        private int TryGetNumSamples() {
            // Keeps the text before the first space, '#' or '/': "128 # Max allowed via Ethernet"
            // gives "128". Text that is not a number throws, and every caller catches this.
            var str = this.comboBoxNumSamples.Text.Trim().Split(' ', '#', '/')[0];
            return int.Parse(str);
        }


        private void buttonRecord_Click(object sender, EventArgs e) {
            try {
                BeginRecordingWithCurrentSettings();
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        private void spectrumAnalyzerToolStripMenuItem_Click(object sender, EventArgs e) {
            _spectrumForm.Show();
        }

        private void numericSamplingTime_ValueChanged(object sender, EventArgs e) {
            UpdateRecordingStats();
        }

        private void numericNumSamples_ValueChanged(object sender, EventArgs e) {
            UpdateRecordingStats();
        }

        /// <summary>
        /// Worked example: 0.5 ms with 1024 samples gives 512 ms total. The lowest frequency is
        /// 1000/512, about 2.0 Hz, and the highest is half the sampling rate, 1000/0.5/2 = 1000 Hz.
        /// </summary>
        private void UpdateRecordingStats() {
            int numSamples;
            try {
                numSamples = TryGetNumSamples();
            } catch {
                MessageBox.Show("Invalid value for number of samples");
                return;
            }
            double totalTime = numericSamplingTimeMsec.DoubleValue * numSamples;
            double lowFreq = 1000 / totalTime;
            double highFreq = 1000 / numericSamplingTimeMsec.DoubleValue / 2;
            labelRecordingInfo.Text = string.Format("{0:0.0} ms, {1:0.0}-{2:0.0}Hz",
                totalTime, lowFreq, highFreq
                );
        }

        private void samplesToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowHideGraphs();
        }

        private void spectrumToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowHideGraphs();
        }

        /// <summary>
        /// Both rows are 50 percent; setting a hidden graph's row to 0 gives the other graph the
        /// whole panel, and hiding both leaves both rows at 0.
        /// </summary>
        private void ShowHideGraphs() {
            graphSamples.Visible = samplesToolStripMenuItem.Checked;
            graphSpectrum.Visible = spectrumToolStripMenuItem.Checked;
            if (!(graphSamples.Visible)) {
                tableLayoutGraphs.RowStyles[0].Height = 0;

            } else {
                tableLayoutGraphs.RowStyles[0].Height = 50;
            }
            if (!(graphSpectrum.Visible)) {
                tableLayoutGraphs.RowStyles[1].Height = 0;
            } else {
                tableLayoutGraphs.RowStyles[1].Height = 50;
            }
        }

        private void generateArtificialDataToolStripMenuItem_Click(object sender, EventArgs e) {
            double sampleIntervalMsec = numericSamplingTimeMsec.DoubleValue;
            int numSamples;
            try {
                numSamples = TryGetNumSamples();
            } catch {
                MessageBox.Show("Invalid value for number of samples");
                return;
            }
            // Cancelling the dialog returns null and nothing is generated; the defaults are
            // doubles, which the casts below depend on.
            var inputs = InputPromptDialog.GetMultipleInputs(new string[] { "DC Level:", "Freq (Hz):", "Amplitude:" }, new object[] { 0.0, 100.0, 100.0 });
            if (inputs == null) {
                return;
            }
            double dcLevel = (double)inputs[0];
            double freq = (double)inputs[1];
            double amp = (double)inputs[2];

            var rec = new ElmoRecorderResponse(100, MathUtil.RoundInt(sampleIntervalMsec * 10));
            // Each value is one generated sample at the set interval.
            rec.TimeSampleMultiplier = 1;  // samples at the set interval are created below
            rec.Values = new double[numSamples];
            for (int i = 0; i < numSamples; i++) {
                // With 1 ms samples and 100 Hz, the phase advances 0.2π per sample, giving 10
                // samples per period, offset by the DC level.
                rec.Values[i] = (amp * Math.Sin(i *sampleIntervalMsec/1000.0 * freq * 2 * Math.PI)) + dcLevel;
            }
            PlotRecordedData(rec, null);
        }

        private void SaveDataAsToolStripMenuItem_Click(object sender, EventArgs e) {
            MessageBox.Show("Not yet implemented");
        }

        /// <summary>
        /// Only the axis assignment changes; titles set during plotting stay until the next plot.
        /// </summary>
        private void checkBoxValue2OnY2_CheckedChanged(object sender, EventArgs e) {
            UpdateY2Settings();
            graphSamples.AxisChange();
            graphSamples.Invalidate();
        }

        private void subtractMinValueFromValue1ToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            if (subtractMinValueFromValue1ToolStripMenuItem.Checked) {
                // The lambda reads _y1MinValue each time it runs, so it follows each new
                // recording's minimum: values 5, 7, 9 are drawn as 0, 2, 4.
                _line1Points.Transformation = (pointPair) => new PointPair(pointPair.X, pointPair.Y-_y1MinValue);
            } else {
                _line1Points.Transformation = null;
            }
            graphSamples.AxisChange();
            graphSamples.Invalidate();
        }
    }
}
