/*
 * Runs a closed-loop frequency sweep as a timer-driven state machine. The start click reads the
 * counts per revolution, builds a log-spaced frequency list and starts the first point. Each tick
 * then waits for the sine to settle, starts a recording, and polls until waveforms arrive. It then
 * fits them, appends a point, replots, and either starts the next frequency or ends. _index,
 * _recording and _settledTime carry the state between ticks, and End is the one exit that stops
 * the timer and sends KL.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;
using PWLib.Maths;
using ZedGraph;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// One frequency of a measured response: the gain and phase of the position against its
    /// command.
    /// </summary>
    public class FrequencyResponsePoint
    {
        public double FrequencyHz;
        public double GainDb;
        public double PhaseDegs;
    }

    /// <summary>
    /// Measures the closed position loop: at each frequency the signal generator's sine runs, the
    /// position command (recorder variable 3) and the position (6) are recorded, and the sine fit
    /// gives their gain and phase. The result goes to the graphical tuning window.
    /// </summary>
    public partial class FrequencySweepForm : SingleInstanceForm
    {
        /// <summary>
        /// Used both for the recorder's sample count and for the sample interval, so that 512
        /// samples span four periods.
        /// </summary>
        private const int NumSamples = 512;
        private readonly ElmoCommSession _elmo;
        private readonly ElmoGraphicalTuningForm _graphicalTuningForm;
        private readonly ElmoRecorder _recorder;
        private readonly List<FrequencyResponsePoint> _points = new List<FrequencyResponsePoint>();
        private double[] _frequencies;
        /// <summary>
        /// Position in _frequencies of the point being measured.
        /// </summary>
        private int _index;
        private int _countsPerRev;
        private DateTime _settledTime;
        /// <summary>
        /// False while waiting for the settle time, and true once a recording has been started for
        /// the current point.
        /// </summary>
        private bool _recording;

        public FrequencySweepForm(ElmoCommSession elmo, ElmoGraphicalTuningForm graphicalTuningForm)
        {
            InitializeComponent();
            _elmo = elmo;
            _graphicalTuningForm = graphicalTuningForm;
            _recorder = new ElmoRecorder(elmo);
            ElmoGraphicalTuningForm.SetupBodePane(graph.GraphPane, "Closed position loop");
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            try
            {
                _countsPerRev = _elmo.GetInt("CA[18]");
                int n = numericPoints.IntValue;
                double start = numericStartHz.DoubleValue, stop = numericStopHz.DoubleValue;
                // The log spacing divides by start and raises stop / start to a power, so start
                // must be positive and below stop.
                if (start <= 0 || stop <= start)
                {
                    throw new ArgumentException("The start frequency must be above 0 and below the stop frequency.");
                }
                // Geometric spacing from start to stop. For example, start 2, stop 100 and n 10
                // give a ratio of 50, so i = 1 gives 2 × 50^(1/9) ≈ 3.09 Hz. n - 1 is at least 1
                // because the points control has a minimum of 2.
                _frequencies = Enumerable.Range(0, n).Select(i => start * Math.Pow(stop / start, i / (n - 1.0))).ToArray();
                _points.Clear();
                _index = 0;
                StartPoint();
                timerSweep.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        /// <summary>
        /// Starts the sine at the next frequency; recording waits two periods (at least 0.2 s) for it
        /// to settle.
        /// </summary>
        private void StartPoint()
        {
            double f = _frequencies[_index];
            _elmo.ClearRequests();
            _elmo.AddCommandRequest("KL");
            // Converts the amplitude from degrees to counts. For example, 0.05 degrees at 360000
            // counts per revolution gives 50 counts.
            _elmo.AddSetValueRequest("UF[1]", MathUtil.RoundInt(numericAmplitudeDegs.DoubleValue / 360.0 * _countsPerRev));
            _elmo.AddSetValueRequest("UF[2]", f);
            _elmo.AddCommandRequest("XQ##sine");
            _elmo.SendReceiveThrow();
            // Two periods, or at least 0.2 s. A 1 Hz point waits 2 s, and a 100 Hz point waits
            // 0.02 s, which is raised to 0.2 s.
            _settledTime = DateTime.Now.AddSeconds(Math.Max(0.2, 2 / f));
            _recording = false;
            labelProgress.Text = string.Format("{0}/{1}: {2:0.00} Hz", _index + 1, _frequencies.Length, f);
        }

        /// <summary>
        /// The recording covers four periods.
        /// </summary>
        private void timerSweep_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!_recording)
                {
                    if (DateTime.Now < _settledTime)
                    {
                        return;
                    }
                    // The interval is in tenths of a millisecond. At 2 Hz it is 40000 / 2 / 512 ≈
                    // 39. At high frequencies it is held at 1, so the recording then spans more
                    // than four periods.
                    int intervalTenthMsec = Math.Max(1, MathUtil.RoundInt(4 * 10000.0 / _frequencies[_index] / NumSamples));
                    _recorder.BeginRecording(3, 6, -1, intervalTenthMsec, NumSamples);
                    _recording = true;
                    return;
                }
                ElmoRecorderResponse command, position;
                // Polled on each 50 ms tick until the recorder reports waveforms.
                if (_recorder.GetRecordedData(out command, out position) != ElmoRecorderStatus.Waveforms)
                {
                    return;
                }
                _recorder.GetSineWaveAnalysis();
                _points.Add(new FrequencyResponsePoint { FrequencyHz = _frequencies[_index], GainDb = _recorder.GainDb, PhaseDegs = _recorder.RelativePhaseShiftDegs });
                Plot();
                // Advances before starting the next point. After the last point, the index equals
                // the length and the sweep ends.
                if (++_index < _frequencies.Length)
                {
                    StartPoint();
                    return;
                }
                End("Done");
                // Only a completed sweep is handed on; a stop or an error leaves the tuning window
                // unchanged.
                _graphicalTuningForm.SetMeasuredResponse(_points);
            }
            catch (Exception ex)
            {
                // Stopping the timer here keeps a failing step from repeating on every tick.
                End("Stopped: " + ex.Message);
            }
        }

        /// <summary>
        /// Stops the timer before sending KL so that no tick runs in between. A KL failure is shown
        /// in the status text instead of being thrown.
        /// </summary>
        private void End(string status)
        {
            timerSweep.Stop();
            labelProgress.Text = status;
            try
            {
                _elmo.SendCommand("KL");
            }
            catch (Exception ex)
            {
                labelProgress.Text += " (" + ex.Message + ")";
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            End("Stopped");
        }

        private void Plot()
        {
            var pane = graph.GraphPane;
            // Rebuilds both curves from all the points measured so far.
            pane.CurveList.Clear();
            pane.AddCurve("Gain", _points.Select(p => p.FrequencyHz).ToArray(), _points.Select(p => p.GainDb).ToArray(), Color.Blue, SymbolType.Circle);
            // Phase is drawn against the second Y axis, so it keeps its own scale separate from
            // gain.
            pane.AddCurve("Phase", _points.Select(p => p.FrequencyHz).ToArray(), _points.Select(p => p.PhaseDegs).ToArray(), Color.Red, SymbolType.Square).IsY2Axis = true;
            graph.AxisChange();
            graph.Invalidate();
        }
    }
}
