using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AlraDex.ElmoTester;
using PWLib.Hardware.Elmo;
using PWLib.UserControls;
using PWLibForms.DataAnalyzer;
using PWLibForms.SystemTester;
using Xunit;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace AlraDex.Tests
{
    /// <summary>
    ///   Homing, motion tests, analysis and the system tester, against DeviceSim.
    /// </summary>
    public class ElmoMotionWindowTests
    {
        [Fact]
        public void FindHomeLeavesTheIndexAtTheHomeOffset()
        {
            // A drive that is not yet homed is set up here: HF[2] is 0 before the search and must
            // read 1 afterwards.
            using (var sim = new Sim())
            using (var form = new ElmoHomingForm(sim.ConnectTcp())) {
                sim.Drive0.Execute("MO=1");
                sim.Drive0.Set("HF[2]", 0);
                form.SetAzmNewL600Defaults();
                Ui.Get<ucDoubleUpDown>(form, "numericSpeedDegsPerSec").DoubleValue = 90;
                Ui.Get<ucDoubleUpDown>(form, "numericHomeOffsetDegs").DoubleValue = 10;
                form.FindHome();
                var timer = Ui.Get<System.Windows.Forms.Timer>(form, "timerHoming");
                // The homing timer is ticked by hand until the form stops it, so the test does not
                // depend on the message loop.
                Ui.Until(() => !timer.Enabled, () => Ui.Call(form, "timerHoming_Tick"));

                Assert.Equal(1, sim.Drive0.Get("HF[2]"));
                // The 10 degree offset on a 32000000 count turn is 32000000 * 10 / 360 = 888888.9,
                // so the index must read 888889.
                Assert.Equal(888889, sim.Drive0.IndexReading, 0);
                Assert.Contains("Homed", Ui.Get<TextBox>(form, "textBoxStatus").Text);
            }
        }

        [Fact]
        public void FindNoWrapLogsWhereTheCwSensorChanges()
        {
            using (var sim = new Sim())
            using (var form = new ElmoFindNoWrapForm(sim.ConnectTcp())) {
                Sim.MoveTo(sim.Drive0, 170);
                sim.Drive0.Execute("AC=32000000");
                Ui.Get<ucDoubleUpDown>(form, "numericSpeedDegsPerSec").DoubleValue = 20;
                Ui.Call(form, "buttonStart_Click");
                var log = Ui.Get<TextBox>(form, "textBoxLog");
                Ui.Until(() => log.Text.Contains("CW sensor went high"), () => {
                    // The sensor inputs are fed to the form by hand, from bit 16 (CW) and bit 17
                    // (CCW) of the drive's IP.
                    int ip = (int)sim.Drive0.Get("IP");
                    form.CwSensor = (ip & (1 << 16)) != 0;
                    form.CcwSensor = (ip & (1 << 17)) != 0;
                    Ui.Call(form, "timerRefresh_Tick");
                });
                double degs = double.Parse(log.Text.Split(new[] { "CW sensor went high at " }, StringSplitOptions.None)[1].Split(' ')[0]);
                // The axis starts at 170 degrees, so the CW sensor must switch between 177.5 and
                // 179 degrees.
                Assert.InRange(degs, 177.5, 179);
                Ui.Call(form, "buttonStop_Click");
            }
        }

        [Fact]
        public void PointXPSlewingCountsSlewsBetweenItsTargets()
        {
            using (var sim = new Sim())
            using (var form = new PointXPSlewForm(sim.ConnectTcp())) {
                sim.Drive0.Execute("MO=1");
                form.AxisCountsPerRev = 32000000;
                form.IsAltAxis = false;
                // B defaults to 180 degrees and is brought down to 2 so that the slews stay short.
                Assert.Equal(180, Ui.Get<ucDoubleUpDown>(form, "numericTargetBDegs").DoubleValue);
                Ui.Get<ucDoubleUpDown>(form, "numericTargetBDegs").DoubleValue = 2;
                Ui.Get<ucDoubleUpDown>(form, "numericSpeedDegsPerSec").DoubleValue = 90;
                Ui.Call(form, "buttonStart_Click");
                var slews = Ui.Get<Label>(form, "labelSlews");
                Ui.Until(() => slews.Text == "Slews: 3", () => {
                    // The form is fed the present position by hand on each tick, as its own
                    // readout would feed it.
                    form.PosTicks = (int)sim.Drive0.Get("PX");
                    Ui.Call(form, "timerRefresh_Tick");
                });
                // 2 degrees of 32000000 counts is 177777.8, rounded to 177778, so after three
                // slews the axis is heading back to B.
                Assert.Equal(177778, sim.Drive0.Get("PA")); // on the way to B again
                Ui.Call(form, "buttonStop_Click");
            }
        }

        [Fact]
        public void SignalGeneratorMovesTheAxisInASineAndStops()
        {
            using (var sim = new Sim())
            using (var form = new ElmoWaveGeneratorForm(sim.ConnectTcp())) {
                sim.Drive0.Execute("MO=1");
                Ui.Get<ucDoubleUpDown>(form, "numericAmplitudeDegs").DoubleValue = 1;
                Ui.Get<ucDoubleUpDown>(form, "numericFrequencyHz").DoubleValue = 2;
                Ui.Call(form, "buttonStart_Click");
                double min = double.MaxValue, max = double.MinValue;
                // 60 readings 10 ms apart span about 0.6 s, which is longer than one 0.5 s period
                // at 2 Hz.
                for (int i = 0; i < 60; i++) {
                    Thread.Sleep(10);
                    double px = sim.Drive0.Get("PX");
                    min = Math.Min(min, px);
                    max = Math.Max(max, px);
                }
                // An amplitude of 1 degree is 88889 counts, so the peak-to-peak swing is about 2 *
                // 88889.
                Assert.InRange(max - min, 2 * 88889 * 0.95, 2 * 88889 * 1.01);
                Ui.Call(form, "buttonStop_Click");
                // Stopping must both end the user program and leave the axis at rest.
                Thread.Sleep(200);
                Assert.False(new ElmoStatusRegister((int)sim.Drive0.Get("SR")).IsUserProgramRunning);
                Assert.Equal(0, sim.Drive0.Get("VX"));
            }
        }

        [Fact]
        public void DataAnalysisPlotsACsvFileAgainstItsFirstColumn()
        {
            string file = Path.Combine(Path.GetTempPath(), "EncoderCompare test.csv");
            File.WriteAllLines(file, new[] {
                "Local time,PWBus counts,PWBus degs,Elmo counts",
                "2026-12-14 10:00:00.000,100,1.5,200",
                "2026-12-14 10:00:00.500,110,1.75,210",
            });
            Program.RunProg("dataanalyzer", false);
            var form = Application.OpenForms.OfType<DataAnalysisForm>().Last();
            Ui.AllControls(form).OfType<TextBox>().First().Text = file;
            Ui.AllControls(form).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            var curve = Ui.AllControls(form).OfType<ZedGraphControl>().Single().GraphPane.CurveList.Single();
            Assert.Equal("PWBus counts", curve.Label.Text);
            // X is the time since the first row, so the second row, half a second later, has X =
            // 0.5.
            Assert.Equal(0.5, curve.Points[1].X, 3);
            Assert.Equal(110, curve.Points[1].Y);
            form.Close();
        }

        [Fact]
        public void SystemTesterRunsAScriptUntilItsFirstBadLine()
        {
            using (var sim = new Sim())
            using (var form = new SystemTesterForm(sim.ConnectTcp())) {
                form.Show();
                form.SetAvailableAxes(TestAxisId.Azimuth, TestAxisId.Altitude);
                // The combo box must list the axes in the order that they were given.
                Assert.Equal(new object[] { TestAxisId.Azimuth, TestAxisId.Altitude }, Ui.AllControls(form).OfType<ComboBox>().Single().Items.Cast<object>());
                string script = Path.GetTempFileName();
                File.WriteAllLines(script, new[] { "# a test", "UF[3]=7", "UF[3]*2", "NOSUCH", "UF[3]=9" });
                Ui.AllControls(form).OfType<TextBox>().First().Text = script;
                Ui.AllControls(form).OfType<Button>().Single(b => b.Text == "Run").PerformClick();
                string log = Ui.AllControls(form).OfType<TextBox>().Last().Text;
                Assert.Contains("UF[3]*2 -> 14", log);
                Assert.Contains("Stopped at line 4", log);
                Assert.Equal(7, sim.Drive0.Get("UF[3]"));
            }
        }
    }
}
