/*
 * Opens each tool window of the tester on its own, built directly on a session from
 * sim.ConnectTcp, and drives it through its private handlers and controls. Each test sets the
 * simulated drive, calls a handler, and checks the drive's values or the text the window shows.
 * Degrees are turned into counts with 32000000 counts a turn on drive 0 and 18880000 on drive 1.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AlraDex.ElmoTester;
using PWLib.UserControls;
using Xunit;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace AlraDex.Tests
{
    /// <summary>
    ///   The Elmo tester's tool windows, each against DeviceSim.
    /// </summary>
    public class ElmoToolWindowTests
    {
        /// <summary>
        /// Shorthand for Ui.Get on a form's private control field.
        /// </summary>
        private static T Control<T>(Form form, string name) => Ui.Get<T>(form, name);

        [Fact]
        public void CommandWindowLogsTheReplyOrTheError()
        {
            using (var sim = new Sim())
            using (var form = new ElmoCommandForm(sim.ConnectTcp())) {
                Control<TextBox>(form, "textBoxCommand").Text = "CA[18]";
                Ui.Call(form, "buttonSend_Click");
                Control<TextBox>(form, "textBoxCommand").Text = "BG";
                Ui.Call(form, "buttonSend_Click");
                // Each command is logged after "> ", followed by its reply. BG is refused with
                // drive error 21 because the motor is off, and the error lands in the log as a
                // line.
                Assert.Equal("> CA[18]\n32000000\n> BG\nERROR: Drive error 21 for BG\n", Control<TextBox>(form, "textBoxLog").Text.Replace("\r", ""));
            }
        }

        [Fact]
        public void GraphOfThePositionFillsWhileTheAxisJogs()
        {
            using (var sim = new Sim())
            using (var form = new ElmoGraphForm(sim.ConnectTcp())) {
                form.SelectXItem("0");
                // The partial text "PX*1.0/CA" selects the full item "PX*1.0/CA[18]", as the
                // combo's text shows.
                form.SelectY1Item("PX*1.0/CA");
                form.ShowY1Rms = true;
                form.ApplySelectedIndexes();
                form.Show();
                Assert.Equal("PX*1.0/CA[18]", Control<ComboBox>(form, "comboBoxY1").Text);
                sim.Drive0.Execute("MO=1");
                sim.Drive0.Execute("JV=32000000");
                sim.Drive0.Execute("BG");
                // Five ticks 100 ms apart add one point each, and with the axis jogging both the
                // time and the position rise.
                for (int i = 0; i < 5; i++) {
                    Thread.Sleep(100);
                    Ui.Call(form, "timerRefresh_Tick");
                }
                var points = Control<ZedGraphControl>(form, "graph").GraphPane.CurveList[0].Points;
                Assert.Equal(5, points.Count);
                Assert.True(points[4].Y > points[0].Y && points[4].X > points[0].X);
                Assert.StartsWith("Y1 RMS:", Control<Label>(form, "labelRms").Text);
            }
        }

        [Fact]
        public void GotoWindowMovesToTheTargetInDegrees()
        {
            using (var sim = new Sim())
            using (var form = new ElmoGotoForm(sim.ConnectTcp())) {
                Control<ucDoubleUpDown>(form, "numericTargetDegs").DoubleValue = 10;
                // Without AxisCountsPerRevGetter the window cannot convert degrees, so it asks for
                // a connection instead of moving.
                Assert.Contains("connect to the drive first", Ui.AnswerMessageBoxes(() => Ui.Call(form, "buttonGoto_Click")));

                form.AxisCountsPerRevGetter = () => 32000000;
                sim.Drive0.Execute("MO=1");
                Ui.Call(form, "buttonGoto_Click");
                // 10 degrees of 32000000 counts a turn is 888888.9, rounded to 888889; SP gets the
                // same count.
                Assert.Equal(888889, sim.Drive0.Get("PA"));
                Assert.Equal(888889, sim.Drive0.Get("SP"));
                // 1.8 s lets the move finish, so PX sits within about 100 counts of the target.
                Thread.Sleep(1800);
                Assert.InRange(sim.Drive0.Get("PX"), 888800, 888900);
            }
        }

        [Fact]
        public void MotorFaultWindowListsTheFaults()
        {
            using (var sim = new Sim())
            using (var form = new ElmoMotorFaultForm(sim.ConnectTcp())) {
                Ui.Call(form, "buttonRead_Click");
                Assert.Equal("No fault", Control<TextBox>(form, "textBoxFaults").Text);
                // MF 0x8020 adds the 0x8000 bit to the 0x20 tracking error, and each set bit gets
                // its own line.
                sim.Drive0.Set("MF", 0x8020);
                Ui.Call(form, "buttonRead_Click");
                Assert.Equal("Position tracking error\nOver-temperature", Control<TextBox>(form, "textBoxFaults").Text.Replace("\r", ""));
            }
        }

        [Fact]
        public void IoWindowSetsOutputsAndShowsInputs()
        {
            using (var sim = new Sim())
            using (var form = new ElmoBitControlForm(sim.ConnectTcp())) {
                form.Show();
                // One shared handler serves all output buttons, so the sender passed in picks the
                // output and the level; output 3 high is bit 2, OP 4.
                Ui.Call(form, "buttonOutput_Click", Control<Button>(form, "buttonOutput3High"), EventArgs.Empty);
                Assert.Equal(4, sim.Drive0.Get("OP"));
                // Bit 17 of IP shows as the second of inputs 1-6, so those inputs start at bit 16.
                sim.Drive0.Set("IP", 1 << 17);
                Ui.Call(form, "timerRefresh_Tick");
                Assert.Equal("Outputs: 0000 0100", Control<Label>(form, "labelOutputs").Text);
                Assert.Equal("Inputs 1-6: 0 1 0 0 0 0", Control<Label>(form, "labelInputs").Text);
                Ui.Call(form, "buttonOutput_Click", Control<Button>(form, "buttonOutput3Low"), EventArgs.Empty);
                Assert.Equal(0, sim.Drive0.Get("OP"));
            }
        }

        [Fact]
        public void ProgramWindowRunsAndKillsTheUserProgram()
        {
            using (var sim = new Sim())
            using (var form = new ElmoProgramControlForm(sim.ConnectTcp())) {
                Ui.Call(form, "buttonRun_Click");
                Assert.Equal("Program running: True", Control<Label>(form, "labelStatus").Text);
                Assert.Equal("Checksum (CC): -926251", Control<Label>(form, "labelChecksum").Text);
                Ui.Call(form, "buttonKill_Click");
                Assert.Equal("Program running: False", Control<Label>(form, "labelStatus").Text);
            }
        }

        [Fact]
        public void EncoderWindowOffsetsAndSets()
        {
            using (var sim = new Sim())
            using (var form = new ElmoSetOffsetEncoderForm(sim.ConnectTcp())) {
                // Offsetting by -90 degrees from PX 0 gives a quarter of 32000000, negative:
                // -8000000.
                Control<ucDoubleUpDown>(form, "numericOffsetDegs").DoubleValue = -90;
                Ui.Call(form, "buttonOffset_Click");
                Assert.Equal(-8000000, sim.Drive0.Get("PX"));
                Control<ucDoubleUpDown>(form, "numericSetCounts").DoubleValue = 1234;
                Ui.Call(form, "buttonSet_Click");
                Assert.Equal("PX: 1234", Control<Label>(form, "labelPosition").Text);
            }
        }

        [Fact]
        public void SettingsUploadedFromOneDriveDownloadToTheOther()
        {
            using (var sim = new Sim()) {
                // The settings go from drive 0 to a temporary file and from that file to drive 1.
                string file = Path.GetTempFileName();
                sim.Drive0.Set("KP[2]", 0.125);
                sim.Drive0.Set("VH[3]", 123456);
                using (var form = new ElmoUploadDownloadSettingsForm(sim.ConnectTcp(0))) {
                    Control<TextBox>(form, "textBoxFile").Text = file;
                    Ui.Call(form, "buttonUpload_Click");
                }
                Assert.Contains("KP[2]=0.125", File.ReadAllLines(file));
                using (var form = new ElmoUploadDownloadSettingsForm(sim.ConnectTcp(1))) {
                    Control<TextBox>(form, "textBoxFile").Text = file;
                    Ui.Call(form, "buttonDownload_Click");
                    Assert.Contains("Download done", Control<TextBox>(form, "textBoxLog").Text);
                }
                Assert.Equal(0.125, sim.Simulator.Drives[1].Get("KP[2]"));
                Assert.Equal(123456, sim.Simulator.Drives[1].Get("VH[3]"));
                // TS on drive 1 is 101 after the download.
                Assert.Equal(101, sim.Simulator.Drives[1].Get("TS"));
            }
        }

        [Fact]
        public void ParameterGridWritesEditedGainsAndRefusesText()
        {
            using (var sim = new Sim())
            using (var form = new ElmoTuningForm(sim.ConnectTcp())) {
                Ui.Call(form, "buttonRead_Click");
                var grid = Control<DataGridView>(form, "dataGrid");
                // Column 1 holds the values; row 3 is KI[2] and row 0 is KP[1], as the refusal
                // message names it.
                Assert.Equal("50", grid[1, 3].Value); // KI[2]
                grid[1, 3].Value = "75.5";
                Ui.Call(form, "buttonWrite_Click");
                Assert.Equal(75.5, sim.Drive0.Get("KI[2]"));

                // An empty cell is not a number, so writing shows a message naming the parameter.
                grid[1, 0].Value = "";
                Assert.Contains("KP[1]: not a number", Ui.AnswerMessageBoxes(() => Ui.Call(form, "buttonWrite_Click")));
            }
        }

        [Fact]
        public void EcamWindowReadsAndWritesTheTable()
        {
            using (var sim = new Sim())
            using (var form = new EcamForm(sim.ConnectTcp())) {
                sim.Drive0.Set("ET[3]", 300);
                // Reading 4 entries gives 4 rows starting at ET[1], so row 2 shows ET[3] and row 1
                // writes ET[2].
                Control<ucDoubleUpDown>(form, "numericCount").DoubleValue = 4;
                Ui.Call(form, "buttonRead_Click");
                var grid = Control<DataGridView>(form, "dataGrid");
                Assert.Equal(4, grid.Rows.Count);
                Assert.Equal("300", grid[1, 2].Value);
                grid[1, 1].Value = "-42";
                Ui.Call(form, "buttonWrite_Click");
                Assert.Equal(-42, sim.Drive0.Get("ET[2]"));
            }
        }

        [Fact]
        public void M3WindowMovesToAPort()
        {
            using (var sim = new Sim())
            using (var form = new ElmoM3ControlForm(sim.ConnectTcp(1))) {
                // Drive 1 has the motor off, so the move is refused and the error reaches a
                // message box. With the motor on, port 2 is a quarter of 18880000 counts.
                string refused = Ui.AnswerMessageBoxes(() => Ui.Call(form, "buttonPort_Click", Control<Button>(form, "buttonPort2"), EventArgs.Empty));
                Assert.Contains("Drive error 21 for BG", refused); // the motor is off
                sim.Simulator.Drives[1].Execute("MO=1");
                Ui.Call(form, "buttonPort_Click", Control<Button>(form, "buttonPort2"), EventArgs.Empty);
                Assert.Equal(18880000 / 4, sim.Simulator.Drives[1].Get("PA"));
            }
        }

        [Fact]
        public void Dv3WindowShowsTheLargestDifference()
        {
            using (var sim = new Sim())
            using (var form = new Dv3ErrorTestForm(sim.ConnectTcp())) {
                sim.Drive0.Execute("MO=1");
                sim.Drive0.Execute("JV=3200000");
                sim.Drive0.Execute("BG");
                for (int i = 0; i < 20; i++) { Thread.Sleep(50); Ui.Call(form, "timerRefresh_Tick"); } // polled as its timer does
                string largest = Control<Label>(form, "labelLargest").Text;
                Assert.InRange(double.Parse(largest.Split(':')[1]), 10000, 30000); // about the velocity over the loop's bandwidth
                // After the stop the current difference falls to 0, while the largest value seen
                // during the jog is kept unchanged.
                sim.Drive0.Execute("ST");
                Thread.Sleep(1000);
                Ui.Call(form, "timerRefresh_Tick");
                Assert.Equal("Difference: 0", Control<Label>(form, "labelDifference").Text);
                Assert.Equal(largest, Control<Label>(form, "labelLargest").Text);
            }
        }
    }
}
