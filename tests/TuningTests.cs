/*
 * Checks the frequency sweep and graphical tuning forms with synthetic and simulated loops.
 * ClosedLoop builds a 60-point closed-loop response that SetMeasuredResponse feeds into the tuning
 * form. Margins reads back the numbers in its margins label, crossover first and phase margin
 * second. The tests change gains and check the predicted margins, run a real sweep that hands its
 * result to tuning, and repeat a seeded auto-tune.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using AlraDex.ElmoTester;
using PWLib.UserControls;
using Xunit;
using Label = System.Windows.Forms.Label;

namespace AlraDex.Tests
{
    public class TuningTests
    {
        /// <summary>
        ///   The closed loop T = L/(1+L) of an open loop L = (20 Hz / jf) / (1 + jf / poleHz).
        /// </summary>
        private static List<FrequencyResponsePoint> ClosedLoop(double poleHz)
        {
            // i/20 gives twenty points per decade: i = 0 is 1 Hz, i = 20 is 10 Hz, and i = 59 is
            // about 891 Hz.
            return Enumerable.Range(0, 60).Select(i => Math.Pow(10, i / 20.0)).Select(f => {
                // An imaginary part of -20/f equals 20/(jf), an integrator whose gain is 1 at 20
                // Hz; the pole term adds lag above poleHz.
                var l = new Complex(0, -20 / f) / new Complex(1, f / poleHz);
                var t = l / (1 + l);
                return new FrequencyResponsePoint { FrequencyHz = f, GainDb = 20 * Math.Log10(t.Magnitude), PhaseDegs = t.Phase * 180 / Math.PI };
            }).ToList();
        }

        private static double[] Margins(ElmoGraphicalTuningForm form)
        {
            string text = Ui.Get<Label>(form, "labelMargins").Text;
            // Words that don't parse as numbers are dropped, so only the label's numeric values
            // remain, in their order.
            return text.Split(' ').Select(w => double.TryParse(w, out double v) ? v : double.NaN).Where(v => !double.IsNaN(v)).ToArray();
        }

        [Fact]
        public void ASweepMeasuresTheLoopAndHandsItToGraphicalTuning()
        {
            using (var sim = new Sim()) {
                var elmo = sim.ConnectTcp();
                using (var tuning = new ElmoGraphicalTuningForm(elmo))
                using (var sweep = new FrequencySweepForm(elmo, tuning)) {
                    sim.Drive0.Execute("MO=1");
                    Ui.Get<ucDoubleUpDown>(sweep, "numericStartHz").DoubleValue = 5;
                    Ui.Get<ucDoubleUpDown>(sweep, "numericStopHz").DoubleValue = 40;
                    Ui.Get<ucDoubleUpDown>(sweep, "numericPoints").DoubleValue = 2;
                    Ui.Call(sweep, "buttonStart_Click");
                    var timer = Ui.Get<System.Windows.Forms.Timer>(sweep, "timerSweep");
                    Ui.Until(() => !timer.Enabled, () => Ui.Call(sweep, "timerSweep_Tick"));
                    var points = Ui.Get<List<FrequencyResponsePoint>>(sweep, "_points");
                    Assert.Equal(2, points.Count);
                    // For a loop crossing at 20 Hz, T = 1/(1 + jf/20): at 5 Hz |T| =
                    // 1/sqrt(1.0625), about -0.26 dB; at 40 Hz it is 1/sqrt(5), about -6.99 dB,
                    // with -63.4 degs phase.
                    Assert.InRange(points[0].GainDb, -0.4, -0.1);   // 5 Hz through the 20 Hz loop
                    Assert.InRange(points[1].GainDb, -7.3, -6.7);   // 40 Hz
                    Assert.InRange(points[1].PhaseDegs, -66, -61);
                    Assert.Equal("Done", Ui.Get<Label>(sweep, "labelProgress").Text);
                    Assert.Contains("Predicted: crossover", Ui.Get<Label>(tuning, "labelMargins").Text);
                }
            }
        }

        [Fact]
        public void PredictedOpenLoopFollowsTheEditedGainsAndIsWrittenBack()
        {
            using (var sim = new Sim())
            using (var tuning = new ElmoGraphicalTuningForm(sim.ConnectTcp())) {
                sim.Drive0.Set("KI[2]", 0);
                // With the pole at 1e9 Hz, the measured loop behaves as a pure 20 Hz integrator
                // over the whole sweep.
                tuning.SetMeasuredResponse(ClosedLoop(1e9)); // an integrator: 20 Hz, 90 degrees
                Assert.Equal(new[] { 20.0, 90.0 }, Margins(tuning).Select(v => Math.Round(v, 1)));

                Ui.Get<ucDoubleUpDown>(tuning, "numericKp3").DoubleValue = 200;
                Assert.Equal(new[] { 40.0, 90.0 }, Margins(tuning).Select(v => Math.Round(v, 1)));

                Ui.Get<ucDoubleUpDown>(tuning, "numericKi2").DoubleValue = 2 * Math.PI * 40 * 0.05; // a PI zero at 40 Hz
                // x² = (sqrt(5) - 1)/2 = 0.618 gives x = 0.786 and f = 40/0.786 = 50.9 Hz; the
                // phase margin is 90 - atan(0.786) = 90 - 38.2 = 51.8 degs.
                Assert.Equal(new[] { 50.9, 51.8 }, Margins(tuning).Select(v => Math.Round(v, 1))); // x·sqrt(1+x²) = 1 at x = 40/f

                Ui.Call(tuning, "buttonWrite_Click");
                Assert.Equal(200, sim.Drive0.Get("KP[3]"));
            }
        }

        [Fact]
        public void AutoTuneRepeatsWithTheSameSeedAndFindBetterNeverWorsens()
        {
            using (var sim = new Sim())
            using (var tuning = new ElmoGraphicalTuningForm(sim.ConnectTcp())) {
                tuning.SetMeasuredResponse(ClosedLoop(100));
                Ui.Call(tuning, "buttonAutoTune_Click");
                var settings = Ui.Get<AutoTuningSettingsForm>(tuning, "_autoTuningForm");
                settings.NumIterationsToRun = 200;
                Ui.Get<CheckBox>(settings, "checkBoxUseSameRandomNumberGeneratorSeed").Checked = true;
                Ui.Get<CheckBox>(settings, "checkBoxOptimizeIntegral").Checked = true;
                var kp3 = Ui.Get<ucDoubleUpDown>(tuning, "numericKp3");
                var ki2 = Ui.Get<ucDoubleUpDown>(tuning, "numericKi2");

                Ui.Call(settings, "buttonStart_Click");
                // The gains from the first seeded run are kept so a second run can be compared
                // against them.
                double firstKp3 = kp3.DoubleValue, firstKi2 = ki2.DoubleValue;
                Assert.StartsWith("Status: done", settings.Progress);
                Ui.Call(tuning, "buttonRead_Click");
                Ui.Call(settings, "buttonStart_Click");
                // The second run follows a read of the gains, and matching results show that the
                // same seed gives the same search.
                Assert.Equal(firstKp3, kp3.DoubleValue);
                Assert.Equal(firstKi2, ki2.DoubleValue);

                var before = Margins(tuning);
                Ui.Call(settings, "buttonFindBetterSolution_Click");
                var after = Margins(tuning);
                // Find better must not lower the crossover and must keep at least 45 degs of phase
                // margin.
                Assert.True(after[0] >= before[0] && after[1] >= 45);
            }
        }
    }
}
