using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using PWLib.Forms;
using PWLib.Hardware.Elmo;
using ZedGraph;

namespace AlraDex.ElmoTester
{
    /// <summary>
    /// The open loop from a frequency sweep, and the open loop that other gains would give.
    /// The controller is modelled as KP[3]·(KP[2] + KI[2]/s), optionally with a first-order
    /// low-pass filter; the measured open loop L = T/(1-T) (T: the closed loop from the sweep) is
    /// scaled by the new controller over the one it was measured with.
    /// </summary>
    public partial class ElmoGraphicalTuningForm : SingleInstanceForm
    {
        /// <summary>
        /// The gains: KP[2], KI[2], KP[3], and the low-pass cutoff (0: no filter).
        /// </summary>
        private struct Gains
        {
            public double Kp2, Ki2, Kp3, LowPassHz;
        }

        private readonly ElmoCommSession _elmo;
        private double[] _frequencies = new double[0];
        private Complex[] _measuredOpenLoop = new Complex[0];
        private Gains _measuredGains;
        private AutoTuningSettingsForm _autoTuningForm;
        private bool _autoTuning;

        public ElmoGraphicalTuningForm(ElmoCommSession elmo)
        {
            InitializeComponent();
            _elmo = elmo;
            SetupBodePane(graph.GraphPane, "Open loop");
        }

        /// <summary>
        /// Gain and phase against a logarithmic frequency axis.
        /// </summary>
        public static void SetupBodePane(GraphPane pane, string title)
        {
            pane.Title.Text = title;
            pane.XAxis.Title.Text = "Frequency (Hz)";
            pane.XAxis.Type = AxisType.Log;
            pane.YAxis.Title.Text = "Gain (dB)";
            pane.Y2Axis.Title.Text = "Phase (degs)";
            pane.Y2Axis.IsVisible = true;
            pane.XAxis.MajorGrid.IsVisible = pane.YAxis.MajorGrid.IsVisible = true;
        }

        private Gains ShownGains
        {
            get
            {
                return new Gains
                {
                    Kp2 = numericKp2.DoubleValue, Ki2 = numericKi2.DoubleValue, Kp3 = numericKp3.DoubleValue,
                    LowPassHz = checkBoxLowPass.Checked ? numericLowPassHz.DoubleValue : 0,
                };
            }
        }

        private void ShowGains(Gains gains)
        {
            numericKp2.DoubleValue = gains.Kp2;
            numericKi2.DoubleValue = gains.Ki2;
            numericKp3.DoubleValue = gains.Kp3;
            if (gains.LowPassHz > 0)
            {
                numericLowPassHz.DoubleValue = gains.LowPassHz;
            }
        }

        /// <summary>
        /// Takes the sweep's closed loop; the drive's gains now are the ones it was measured with.
        /// </summary>
        public void SetMeasuredResponse(IList<FrequencyResponsePoint> closedLoop)
        {
            buttonRead_Click(null, EventArgs.Empty);
            _measuredGains = ShownGains;
            _measuredGains.LowPassHz = 0;
            _frequencies = closedLoop.Select(p => p.FrequencyHz).ToArray();
            _measuredOpenLoop = closedLoop.Select(p =>
            {
                var t = Complex.FromPolarCoordinates(Math.Pow(10, p.GainDb / 20), p.PhaseDegs * Math.PI / 180);
                return t / (1 - t);
            }).ToArray();
            Plot();
        }

        private static Complex Controller(Gains g, double frequencyHz)
        {
            var s = new Complex(0, 2 * Math.PI * frequencyHz);
            var c = g.Kp3 * (g.Kp2 + g.Ki2 / s);
            return g.LowPassHz > 0 ? c / (1 + s / (2 * Math.PI * g.LowPassHz)) : c;
        }

        private Complex[] Predict(Gains g)
        {
            return _measuredOpenLoop.Select((l, i) => l * Controller(g, _frequencies[i]) / Controller(_measuredGains, _frequencies[i])).ToArray();
        }

        /// <summary>
        /// The frequency where the gain first falls through 1 (interpolated on log frequency), and
        /// 180 degrees plus the phase there (the phase taken within -360..0); NaN when the gain
        /// never falls through 1.
        /// </summary>
        private static void Margins(double[] frequencies, Complex[] openLoop, out double crossoverHz, out double phaseMarginDegs)
        {
            crossoverHz = phaseMarginDegs = double.NaN;
            for (int i = 1; i < openLoop.Length; i++)
            {
                double g0 = Math.Log(openLoop[i - 1].Magnitude), g1 = Math.Log(openLoop[i].Magnitude);
                if (g0 < 0 || g1 >= 0)
                {
                    continue;
                }
                double k = g0 / (g0 - g1);
                crossoverHz = Math.Exp(Math.Log(frequencies[i - 1]) + k * (Math.Log(frequencies[i]) - Math.Log(frequencies[i - 1])));
                double p0 = Phase(openLoop[i - 1]), p1 = Phase(openLoop[i]);
                phaseMarginDegs = 180 + p0 + k * (p1 - p0);
                return;
            }
        }

        private static double Phase(Complex c)
        {
            double degs = c.Phase * 180 / Math.PI;
            return degs > 0 ? degs - 360 : degs;
        }

        private void Plot()
        {
            var pane = graph.GraphPane;
            pane.CurveList.Clear();
            if (_measuredOpenLoop.Length == 0)
            {
                return;
            }
            var predicted = Predict(ShownGains);
            AddCurves("Measured", _measuredOpenLoop, Color.Blue);
            AddCurves("Predicted", predicted, Color.Red);
            double crossover, margin;
            Margins(_frequencies, predicted, out crossover, out margin);
            labelMargins.Text = double.IsNaN(crossover)
                ? "Predicted: no crossover in the measured range"
                : string.Format("Predicted: crossover {0:0.00} Hz, phase margin {1:0.0} degs", crossover, margin);
            graph.AxisChange();
            graph.Invalidate();
        }

        private void AddCurves(string name, Complex[] openLoop, Color color)
        {
            var pane = graph.GraphPane;
            pane.AddCurve(name + " gain", _frequencies, openLoop.Select(l => 20 * Math.Log10(l.Magnitude)).ToArray(), color, SymbolType.None);
            var phase = pane.AddCurve(name + " phase", _frequencies, openLoop.Select(Phase).ToArray(), color, SymbolType.None);
            phase.IsY2Axis = true;
            phase.Line.Style = System.Drawing.Drawing2D.DashStyle.Dash;
        }

        private void gains_ValueChanged(object sender, EventArgs e)
        {
            Plot();
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            try
            {
                ShowGains(new Gains { Kp2 = _elmo.GetDouble("KP[2]"), Ki2 = _elmo.GetDouble("KI[2]"), Kp3 = _elmo.GetDouble("KP[3]") });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            try
            {
                _elmo.SetValue("KP[2]", numericKp2.DoubleValue);
                _elmo.SetValue("KI[2]", numericKi2.DoubleValue);
                _elmo.SetValue("KP[3]", numericKp3.DoubleValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text);
            }
        }

        private void buttonAutoTune_Click(object sender, EventArgs e)
        {
            if (_autoTuningForm == null)
            {
                _autoTuningForm = new AutoTuningSettingsForm { Owner = this };
                _autoTuningForm.StartClicked += AutoTune;
            }
            _autoTuningForm.Show();
        }

        /// <summary>
        /// How good the gains are: the crossover frequency, when the phase margin reaches the
        /// target (45 degrees, or 60); plus the gain at the lowest frequency (dB) when low-frequency
        /// sensitivity is optimised. Below the target margin the score is negative.
        /// </summary>
        private double Score(Gains g, AutoTuningSettingsForm settings)
        {
            var openLoop = Predict(g);
            double crossover, margin;
            Margins(_frequencies, openLoop, out crossover, out margin);
            double target = settings.IncreasePhaseMarginBeforeSolving ? 60 : 45;
            if (double.IsNaN(crossover))
            {
                return -1e9;
            }
            if (margin < target)
            {
                return -1000 + margin;
            }
            return crossover + (settings.OptimizeLowFreqSensitivity ? 20 * Math.Log10(openLoop[0].Magnitude) : 0);
        }

        /// <summary>
        /// A random search. "Start new solution" draws each searched value from a hundredth to a
        /// hundred times the shown one and keeps the best draw; "Find better solution" starts from
        /// the shown gains and takes a step from the best so far, keeping it only if it scores
        /// higher. The options choose what is searched (the integral gain, the low-pass filter, or
        /// the filter only), the target margin, the seed, and a final search of the position gain.
        /// Start while a search runs does nothing.
        /// </summary>
        private void AutoTune()
        {
            if (_autoTuning)
            {
                return;
            }
            _autoTuning = true;
            try
            {
                Search(_autoTuningForm, _autoTuningForm.OnlyAcceptImprovements);
            }
            finally
            {
                _autoTuning = false;
            }
        }

        private void Search(AutoTuningSettingsForm settings, bool onlyAcceptImprovements)
        {
            if (_measuredOpenLoop.Length == 0)
            {
                settings.Progress = "Status: run a frequency sweep first";
                return;
            }
            var random = settings.UseSameRandomNumberGeneratorSeed ? new Random(12345) : new Random();
            var start = ShownGains;
            bool useFilter = settings.UseSelectedFilters && checkBoxLowPass.Checked;
            if (!useFilter)
            {
                start.LowPassHz = 0;
            }
            bool filterOnly = settings.OptimizePositionFiltersOnly && useFilter;
            Gains best = start;
            double bestScore = onlyAcceptImprovements ? Score(start, settings) : double.NegativeInfinity;
            Func<double, double, double> vary = (value, spread) => value * Math.Exp(spread * (2 * random.NextDouble() - 1));
            for (int i = 1; i <= settings.NumIterationsToRun && !settings.StopRequested; i++)
            {
                var from = onlyAcceptImprovements ? best : start;
                double spread = onlyAcceptImprovements ? 0.3 : Math.Log(100);
                var candidate = from;
                if (!filterOnly)
                {
                    candidate.Kp2 = vary(from.Kp2, spread);
                    candidate.Kp3 = vary(from.Kp3, spread);
                    if (settings.OptimizeIntegral)
                    {
                        candidate.Ki2 = vary(from.Ki2, spread);
                    }
                }
                if (useFilter)
                {
                    candidate.LowPassHz = vary(from.LowPassHz, spread);
                }
                double score = Score(candidate, settings);
                if (score > bestScore)
                {
                    best = candidate;
                    bestScore = score;
                }
                settings.Progress = string.Format("Status: iteration {0}/{1}, best score {2:0.00}", i, settings.NumIterationsToRun, bestScore);
                Application.DoEvents();
            }
            if (settings.OptimizePositionGain && !filterOnly)
            {
                var baseGains = best;
                for (double factor = 0.5; factor <= 2; factor *= 1.05)
                {
                    var candidate = baseGains;
                    candidate.Kp3 = baseGains.Kp3 * factor;
                    double score = Score(candidate, settings);
                    if (score > bestScore)
                    {
                        best = candidate;
                        bestScore = score;
                    }
                }
            }
            ShowGains(best);
            settings.Progress = settings.StopRequested ? "Status: stopped" : string.Format("Status: done, score {0:0.00}", bestScore);
            Plot();
        }
    }
}
