/*
 * Drives ElmoRecorderForm through its private handlers and fields, and checks the plotted curves,
 * the analysis text and the recorder's results. Three tests run against a Sim whose drive is
 * moving or idle, and one uses a bare ElmoCommSession for generated data. Select and RecordAndWait
 * are the shared steps: the parameter combos are set first, then a recording is started and the
 * refresh tick is called by hand until the recorder has its data.
 */
using System.Linq;
using System.Windows.Forms;
using AlraDex.ElmoTester;
using PWLib.Forms;
using PWLib.Hardware.Elmo;
using Xunit;
using ZedGraph;

namespace AlraDex.Tests
{
    public class ElmoRecorderTests
    {
        /// <summary>
        /// Picks the first item whose text starts with the prefix, so "6:" selects an item without
        /// spelling out its full text. A prefix that matches nothing makes FindIndex return -1, and
        /// setting SelectedIndex to -1 clears the selection.
        /// </summary>
        private static void Select(ComboBox combo, string start)
        {
            combo.SelectedIndex = combo.Items.Cast<string>().ToList().FindIndex(item => item.StartsWith(start));
        }

        /// <summary>
        /// Starts the recording through the button handler, then repeats the refresh tick until
        /// WaitingForData turns false, with 5 as the bound passed to Ui.Until.
        /// </summary>
        private static void RecordAndWait(ElmoRecorderForm form)
        {
            Ui.Call(form, "buttonRecord_Click");
            var recorder = Ui.Get<ElmoRecorder>(form, "_recorder");
            Ui.Until(() => !recorder.WaitingForData, () => Ui.Call(form, "timerRefresh_Tick"), 5);
        }

        [Fact]
        public void ARecordingFollowsTheJoggingAxis()
        {
            using (var sim = new Sim())
            using (var form = new ElmoRecorderForm(sim.ConnectTcp())) {
                // The axis is set jogging and given 1.5 s to get under way, so the recording falls
                // inside a steady move.
                sim.Drive0.Execute("MO=1");
                sim.Drive0.Execute("JV=3200000"); // a tenth of a turn a second
                sim.Drive0.Execute("BG");
                System.Threading.Thread.Sleep(1500);
                Select(Ui.Get<ComboBox>(form, "comboBoxParameter1"), "6:");
                Select(Ui.Get<ComboBox>(form, "comboBoxParameter2"), "10:");
                // PX is read just before and just after the recording, so the first recorded
                // position must lie between the two.
                double before = sim.Drive0.Get("PX");
                RecordAndWait(form);
                double after = sim.Drive0.Get("PX");

                var pane = Ui.Get<ZedGraphControl>(form, "graphSamples").GraphPane;
                var position = pane.CurveList.Single(c => c.Label.Text.StartsWith("6:")).Points;
                // The sample count is left as the form sets it, and that yields 128 points.
                Assert.Equal(128, position.Count);
                Assert.InRange(position[0].Y, before, after);
                // 127 intervals of 1.01 ms is about 0.128 s; at 3200000 counts a second that is
                // about 410000 counts, inside 384000 to 448000.
                Assert.InRange(position[127].Y - position[0].Y, 3200000 * 0.12, 3200000 * 0.14); // 127 samples 1.01 ms apart
                // 127 × 1.01 = 128.27, so the X axis counts milliseconds from the first sample.
                Assert.InRange(position[127].X, 128.2, 128.3);
                Assert.True(pane.CurveList.Single(c => c.Label.Text.StartsWith("10:")).IsVisible);
                Assert.Equal("Waveforms", Ui.Get<System.Windows.Forms.Label>(form, "labelRecorderStatus").Text);
            }
        }

        [Fact]
        public void ArtificialDataPeaksAtItsFrequency()
        {
            using (var form = new ElmoRecorderForm(new ElmoCommSession())) {
                Ui.Get<ComboBox>(form, "comboBoxNumSamples").SelectedIndex = 3; // 1024
                // The prompt is answered with three values, and the peak is then expected at 125
                // Hz, the second value typed.
                Ui.Answer<InputPromptDialog>(() => Ui.Call(form, "generateArtificialDataToolStripMenuItem_Click"), dlg => Ui.Type(dlg, 1.0, 125.0, 10.0));
                Assert.Contains("Peak frequency: 125.00 Hz", Ui.Get<TextBox>(form, "textBoxData").Text);
                var spectrumWindow = Ui.Get<PWLibForms.Forms.SpectrumAnalyzerForm>(form, "_spectrumForm");
                // 1024 samples give 1024 / 2 + 1 = 513 spectrum points.
                Assert.Equal(513, Ui.Get<LineItem>(spectrumWindow, "_line").Points.Count); // the window plots the same samples
            }
        }

        [Fact]
        public void SineAnalysisGivesTheGainAndLagOfTheLoop()
        {
            using (var sim = new Sim())
            using (var form = new ElmoRecorderForm(sim.ConnectTcp())) {
                sim.Drive0.Execute("MO=1");
                sim.Drive0.Execute("UF[1]=100000");
                sim.Drive0.Execute("UF[2]=20"); // at the loop's 20 Hz bandwidth: -3 dB and -45 degrees
                sim.Drive0.Execute("XQ##sine");
                // The user program gets 300 ms to start the sine before the parameters are chosen
                // and the recording begins.
                System.Threading.Thread.Sleep(300);
                Select(Ui.Get<ComboBox>(form, "comboBoxParameter1"), "3:");
                Select(Ui.Get<ComboBox>(form, "comboBoxParameter2"), "6:");
                Ui.Get<ComboBox>(form, "comboBoxNumSamples").SelectedIndex = 2; // 512
                // Checking the menu item before recording makes the sine analysis run on this
                // recording. Amplitude1 is then expected within 1% of UF[1].
                Ui.Get<ToolStripMenuItem>(form, "analyzeSineWaveToolStripMenuItem").Checked = true;
                RecordAndWait(form);

                var recorder = Ui.Get<ElmoRecorder>(form, "_recorder");
                Assert.InRange(recorder.Amplitude1, 99000, 101000);
                Assert.InRange(recorder.Quality1, 0.999, 1);
                Assert.InRange(recorder.GainDb, -3.3, -2.7);
                Assert.InRange(recorder.RelativePhaseShiftDegs, -47, -43);
                Assert.Contains("Gain: ", Ui.Get<TextBox>(form, "textBoxData").Text);
            }
        }

        [Fact]
        public void AnInvalidSampleCountIsAnsweredWithItsMessage()
        {
            using (var sim = new Sim())
            using (var form = new ElmoRecorderForm(sim.ConnectTcp())) {
                var combo = Ui.Get<ComboBox>(form, "comboBoxNumSamples");
                // "many" cannot be parsed as a sample count, so the record handler shows the
                // message and the recorder never starts waiting.
                combo.Text = "many";
                Assert.Contains("Invalid value for number of samples", Ui.AnswerMessageBoxes(() => Ui.Call(form, "buttonRecord_Click")));
                Assert.False(Ui.Get<ElmoRecorder>(form, "_recorder").WaitingForData);
            }
        }
    }
}
