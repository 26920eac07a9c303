/*
 * Runs the Maestro tester window the way Program starts it, against a simulated controller and
 * drives. Each test checks what a handler does to the simulator and to the window's log, grid and
 * fields. The nested Session starts the simulator, points the RPC port at it, opens the form,
 * turns off its automatic timers and connects. Disposing the Session disconnects, closes the form
 * and stops the simulator, in that order. Grid cells are read by row title and axis column, with
 * columns 1 to 3 holding the first to third axis.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AlraDex.MaestroTester;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using PWLib.Forms;
using PWLibForms.Forms;
using Xunit;
using ZedGraph;

namespace AlraDex.Tests
{
    /// <summary>
    ///   MaestroTesterForm as Program creates it, against DeviceSim's Maestro.
    /// </summary>
    public class MaestroTests
    {
        /// <summary>
        /// Owns one simulator and one tester form for a single test. Tests hold it in a using
        /// block, so teardown runs even when an assertion fails.
        /// </summary>
        private sealed class Session : IDisposable
        {
            public readonly DeviceSim.Simulator Sim = new DeviceSim.Simulator();
            public readonly MaestroTesterForm Form;

            public Session(bool axis3 = false, bool connect = true)
            {
                Sim.Start(0, axis3);
                // Set before the form is created and connects, so its RPC calls reach the
                // simulator's Maestro.
                MMCConnection.RpcPort = Sim.MaestroPort;
                Program.RunProg("maestrotester", false);
                // The form is not handed back by RunProg, so it is looked up in OpenForms; Last
                // picks the newest if earlier ones remain.
                Form = Application.OpenForms.OfType<MaestroTesterForm>().Last();
                // Auto bulk status and auto op mode are switched off so the timer cannot change
                // the grid or buttons between a test's clicks. Tests that need them turn them back
                // on.
                Ui.Get<CheckBox>(Form, "checkBoxAutoBulkStatus").Checked = false;
                Ui.Get<CheckBox>(Form, "checkBoxAutoGetOpMode").Checked = false;
                Ui.Get<TextBox>(Form, "textBoxIP").Text = "127.0.0.1";
                if (connect) { Ui.Call(Form, "buttonConnect_Click"); }
            }

            public DeviceSim.ElmoDrive A01 => Sim.Drives[0];
            public string Log => Ui.Get<TextBox>(Form, "textBoxLog").Text;
            public void Click(string handler) => Ui.Call(Form, handler);
            public T Get<T>(string name) => Ui.Get<T>(Form, name);

            /// <summary>
            /// Single throws when no row, or more than one row, has this title, so a missing row
            /// fails at once. Convert.ToString turns a null cell into an empty string.
            /// </summary>
            public string Cell(string row, int column)
            {
                var grid = Get<DataGridView>("dataGridStatus");
                return Convert.ToString(grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == row).Cells[column].Value);
            }

            public void Dispose()
            {
                // Disconnecting before the simulator is disposed lets the form end its session
                // while the controller still answers.
                Ui.Call(Form, "buttonDisconnect_Click");
                Form.Close();
                Sim.Dispose();
            }
        }

        [Fact]
        public void ConnectReadsTheControllerAndDisconnects()
        {
            // Starting without a connection lets the test try a bad address first and then check
            // what a real connect reports.
            using (var s = new Session(connect: false)) {
                s.Get<NumericUpDown>("numericVelocity").Value = 10;
                s.Get<RadioButton>("radioCounts").Checked = true; // no counts per rev yet: the values stay
                s.Get<RadioButton>("radioDegs").Checked = true;
                // Back in degrees the velocity is still 10, so neither switch rescaled it.
                Assert.Equal(10, s.Get<NumericUpDown>("numericVelocity").Value);

                Ui.Get<TextBox>(s.Form, "textBoxIP").Text = "127.0.0.x";
                // '127.0.0.x' does not parse as an address, so connect stops with a message before
                // it reaches the controller.
                Assert.Contains("Error parsing remote IP address", Ui.AnswerMessageBoxes(() => s.Click("buttonConnect_Click")));

                Ui.Get<TextBox>(s.Form, "textBoxIP").Text = "127.0.0.1";
                s.Click("buttonConnect_Click");
                Assert.Equal("127.0.0.1", Ui.Get<TextBox>(s.Form, "textBoxLocalIP").Text);
                Assert.Contains("Connection type: EtherCAT", s.Log);
                Assert.Contains("Note: Axis3 not found on system", s.Log);
                // The Counts per rev row has one column per axis, and columns 1 to 3 must read
                // 32000000, 18880000 and 360.
                Assert.Equal("32000000", s.Cell("Counts per rev", 1));
                Assert.Equal("18880000", s.Cell("Counts per rev", 2));
                Assert.Equal("360", s.Cell("Counts per rev", 3));
                Assert.False(s.Get<Button>("buttonConnect").Enabled);

                s.Click("buttonDisconnect_Click");
                // A handle of -1 is how the form marks that it has no connection.
                Assert.Equal(-1, s.Form.MaestroHandle);
                Assert.True(s.Get<Button>("buttonConnect").Enabled);
            }
        }

        [Fact]
        public void WithoutCountsPerRevTheUserMayContinueUnscaledOrDisconnect()
        {
            using (var s = new Session(connect: false)) {
                // Refusing CA[18] makes the counts-per-rev SDO read fail, and that failure raises
                // the prompt.
                s.A01.RefusedCommands.Add("CA[18]");
                // Accepting the prompt keeps the connection with a scale of 1. Cancelling it, as
                // in the second connect below, disconnects and leaves the handle at -1.
                Ui.Answer<ThemedMessageBox>(() => s.Click("buttonConnect_Click"), box => {
                    Assert.Contains("Unable to retrieve counts per revolution via SDO", box.Message);
                    ((Button)box.AcceptButton).PerformClick();
                });
                Assert.NotEqual(-1, s.Form.MaestroHandle);
                Assert.Equal("1", s.Cell("Counts per rev", 1));
                s.Click("buttonDisconnect_Click");

                Ui.Answer<ThemedMessageBox>(() => s.Click("buttonConnect_Click"), box => ((Button)box.CancelButton).PerformClick());
                Assert.Equal(-1, s.Form.MaestroHandle);
            }
        }

        [Fact]
        public void OperationModesSwitchAndAreReadBack()
        {
            using (var s = new Session()) {
                // Op mode puts the simulated Maestro into operation mode 2, which the read-back
                // reports as Operational and marks with a lime button.
                s.Click("buttonOpMode_Click");
                Assert.Equal(2, s.Sim.Maestro.OperationMode);
                s.Click("buttonGetOperationalMode_Click");
                Assert.Contains("Current mode: Operational", s.Log);
                Assert.Equal(System.Drawing.Color.Lime.ToArgb(), s.Get<Button>("buttonOpMode").BackColor.ToArgb());
                s.Click("buttonPreOp_Click");
                Assert.Equal(System.Drawing.Color.Lime.ToArgb(), s.Get<Button>("buttonPreOp").BackColor.ToArgb());

                // With auto op mode on, one timer tick is enough to read the mode back and colour
                // the button again after the pre-op step.
                s.Get<CheckBox>("checkBoxAutoGetOpMode").Checked = true;
                Ui.Call(s.Form, "buttonOpMode_Click");
                s.Click("timerAutoStatus_Tick");
                Assert.Equal(System.Drawing.Color.Lime.ToArgb(), s.Get<Button>("buttonOpMode").BackColor.ToArgb());
            }
        }

        [Fact]
        public void AxisButtonsCommandTheSelectedDrive()
        {
            using (var s = new Session()) {
                // Altitude selects a02, the simulator's second drive, so every command below must
                // land on Drives[1].
                s.Get<RadioButton>("radioAltitude").Checked = true;
                var a02 = s.Sim.Drives[1];
                s.Click("buttonMotorOn_Click");
                Assert.Equal(1, a02.Get("MO"));
                // Setting MF to 0x20 gives reset a value to clear, and reset must bring it back to
                // 0.
                a02.Set("MF", 0x20);
                s.Click("buttonReset_Click");
                Assert.Equal(0, a02.Get("MF"));
                s.Click("buttonJogPositive_Click");
                // The sleeps give the simulated drive time to move. A jog is checked only for the
                // sign of VX, and a halt for VX reaching 0 within 300 ms.
                Thread.Sleep(200);
                Assert.True(a02.Get("VX") > 0);
                s.Click("buttonStop_Click");
                s.Click("buttonJogNegative_Click");
                Thread.Sleep(200);
                Assert.True(a02.Get("VX") < 0);
                s.Click("buttonHalt_Click");
                Thread.Sleep(300);
                Assert.Equal(0, a02.Get("VX"));
                s.Click("buttonOffsetAxis_Click");
                // Offset axis is checked through a fresh MMCSingleAxis on the form's handle, which
                // must read a user position offset of 1.0.
                Assert.Equal(1.0, new MMCSingleAxis("a02", s.Form.MaestroHandle).GetParameter(MMC_PARAMETER_LIST_ENUM.MMC_USER_POSITION_OFFSET_PARAM, 1));
                s.Click("buttonMotorOff_Click");
                Assert.Equal(0, a02.Get("MO"));
            }
        }

        [Fact]
        public void GotoTakesDegreesOrCountsAndIgnoresTheSamePosition()
        {
            using (var s = new Session()) {
                s.Click("buttonMotorOn_Click");
                s.Get<NumericUpDown>("numericGotoPos").Value = 90;
                s.Get<NumericUpDown>("numericVelocity").Value = 10;
                s.Get<CheckBox>("checkBoxUseDecel").Checked = true;
                s.Get<NumericUpDown>("numericDeceleration").Value = 7;
                s.Click("buttonGoto_Click");
                // With 32000000 counts per rev, 32000000/360 is 88888.9, which the form rounds to
                // 88889 counts a degree. So 90 degs give 8000010 rather than 8000000, 10 degs/s
                // give 888890 and a deceleration of 7 gives 622223.
                Assert.Equal(8000010, s.A01.Get("PA"));              // 90 degs at a whole 88889 counts a degree
                Assert.Equal(888890, s.A01.Get("SP"));               // 10 degs/s at 88889 counts a degree
                Assert.Equal(7 * 88889, s.A01.Get("DC"));

                // Switching to counts rescales the fields by the same 88889, so 90 becomes
                // 8000010.
                s.Get<RadioButton>("radioCounts").Checked = true;       // the fields turn into counts
                Assert.Equal(90 * 88889, s.Get<NumericUpDown>("numericGotoPos").Value);
                // Cycling MO leaves the drive standing, so after PX=1234 a goto to 1234 asks for
                // no move. The form must log the resulting error 1009 as benign.
                s.A01.Execute("MO=0"); // stopped where it is
                s.A01.Execute("MO=1");
                s.A01.Set("PX", 1234);
                s.Get<NumericUpDown>("numericGotoPos").Value = 1234;
                s.Click("buttonGoto_Click");
                Assert.Contains("Ignoring benign error code 1009", s.Log);
            }
        }

        [Fact]
        public void BulkStatusShowsAGotoBeforeAnyJogAndAfterOneAsADiscreteMotion()
        {
            using (var s = new Session()) {
                s.Click("buttonMotorOn_Click");
                s.Get<NumericUpDown>("numericGotoPos").Value = 10;
                s.Click("buttonGoto_Click");
                // The pause gives the move time to start before the bulk read.
                Thread.Sleep(100);
                s.Click("buttonBulkStatus_Click");
                Assert.Contains("DISCRETE_MOTION", s.Cell("Status", 1));

                // After a jog the status reads continuous motion, and a later goto must switch it
                // back to discrete.
                s.Click("buttonJogPositive_Click");
                s.Click("buttonBulkStatus_Click");
                Assert.Contains("CONTINUOUS_MOTION", s.Cell("Status", 1));
                s.Click("buttonGoto_Click");
                Thread.Sleep(100);
                s.Click("buttonBulkStatus_Click");
                Assert.Contains("DISCRETE_MOTION", s.Cell("Status", 1));
            }
        }

        [Fact]
        public void ErrorsAreLoggedWithTheDescriptionOfTheirCode()
        {
            using (var s = new Session()) {
                s.Get<NumericUpDown>("numericGotoPos").Value = 10;
                s.Click("buttonGoto_Click"); // the motor is off
                // The drive refuses BG with error 21, and the log must show an MMCException
                // followed by the description for that code. CRLF is converted to
                // Environment.NewLine so the expected text matches the log's line breaks.
                Assert.Contains("MMCException: The drive refused BG: error 21\r\nThe drive refused the command: the motor must be on".Replace("\r\n", Environment.NewLine), s.Log);
                Assert.Contains("Exec time:", s.Log);
            }
        }

        [Fact]
        public void StatusAndBulkStatusShowTheAxes()
        {
            using (var s = new Session()) {
                s.Click("buttonMotorOn_Click");
                // PX 8000000 is a quarter of 32000000 counts, so bulk status shows 90.00000 degs;
                // the later 4000000 shows as 45.00000.
                s.A01.Set("PX", 8000000);
                s.Click("buttonGetStatus_Click");
                string status = s.Get<TextBox>("textBoxStatus").Text;
                Assert.Contains("Pos: 8000000", status);
                Assert.Contains("State: STAND_STILL", status);
                Assert.Contains("Op mode: OPM402_CYCLIC_SYNC_POSITION_MODE", status);

                s.Click("buttonBulkStatus_Click");
                Assert.Equal("Enabled", s.Cell("Motor state", 1));
                Assert.Equal("90.00000", s.Cell("Position (degs)", 1));
                // a02 was never turned on, so its column reads Disabled.
                Assert.Equal("Disabled", s.Cell("Motor state", 2));
                Assert.Contains("OperationEnabled", s.Cell("Status word", 1));

                // The benchmark option repeats the bulk read 100 times and logs how long that
                // took.
                s.Get<CheckBox>("checkBoxBenchmarkBulk").Checked = true;
                s.Click("buttonBulkStatus_Click");
                Assert.Contains("100 loops in", s.Log);

                s.Get<CheckBox>("checkBoxBenchmarkBulk").Checked = false;
                // With both auto options on, a single timer tick refreshes both the status text
                // and the grid from the new PX.
                s.Get<CheckBox>("checkBoxAutoStatus").Checked = true;
                s.Get<CheckBox>("checkBoxAutoBulkStatus").Checked = true;
                s.A01.Set("PX", 4000000);
                s.Click("timerAutoStatus_Tick");
                Assert.Equal("45.00000", s.Cell("Position (degs)", 1));
                Assert.Contains("Pos: 4000000", s.Get<TextBox>("textBoxStatus").Text);

                // The link opens an input prompt, and typing 200 into it sets the auto-status
                // timer's interval.
                Ui.Answer<InputPromptDialog>(() => Ui.Call(s.Form, "linkBulkStatusInterval_LinkClicked", null, null), dlg => Ui.Type(dlg, 200));
                Assert.Equal(200, s.Get<System.Windows.Forms.Timer>("timerAutoStatus").Interval);
            }
        }

        [Fact]
        public void ElmoCommandsGoToTheDriveBySdoAndGetSync()
        {
            using (var s = new Session()) {
                // In the default mode the text is sent to a01 as written, so the assignment sets
                // UF[4] to 42.
                s.Get<TextBox>("textBoxSdoCommand").Text = "UF[4]=42";
                s.Click("buttonElmoGet_Click");
                Assert.Equal(42, s.A01.Get("UF[4]"));
                // In get-sync mode the drive evaluates UF[4]*2, and the log shows the command
                // together with its result, 84.
                s.Get<RadioButton>("radioElmoGetSync").Checked = true;
                s.Get<TextBox>("textBoxSdoCommand").Text = "UF[4]*2";
                s.Click("buttonElmoGet_Click");
                Assert.Contains("Send: UF[4]*2, Result: 84", s.Log);
                // Benchmarking repeats the get 100 times.
                s.Get<CheckBox>("checkBoxBenchmarkElmoGet").Checked = true;
                s.Click("buttonElmoGet_Click");
                Assert.Contains("for 100 loops", s.Log);
            }
        }

        [Fact]
        public void CommandsMenuAsksTheController()
        {
            using (var s = new Session()) {
                // Every menu entry is clicked first and its output checked afterwards, since each
                // one only appends to the log.
                foreach (var entry in new[] { "benchmarkSingleCommandToolStripMenuItem_Click", "getEndiannessToolStripMenuItem_Click", "getControllerTimeToolStripMenuItem_Click",
                                              "getSyncTimeToolStripMenuItem_Click", "getCycleTimeToolStripMenuItem_Click", "sDOGetTimestampToolStripMenuItem_Click" }) {
                    s.Click(entry);
                }
                // The controller time is checked only for the current year's digits, while the
                // sync and cycle times are expected to be 1000.
                foreach (var expected in new[] { "Running GetOperationMode() 100 times", "Endianness: 0", DateTime.Now.Year.ToString(), "Selected axis Sync time: 1000", "Cycle time: 1000", "Timestamp: " }) {
                    Assert.Contains(expected, s.Log);
                }
                // Reboot asks for confirmation: Cancel leaves the reset count at 0, and OK raises
                // it to 1.
                Ui.AnswerMessageBoxes(() => s.Click("rebootMaestroControllerToolStripMenuItem_Click"), DialogResult.Cancel);
                Assert.Equal(0, s.Sim.Maestro.Resets);
                Ui.AnswerMessageBoxes(() => s.Click("rebootMaestroControllerToolStripMenuItem_Click"), DialogResult.OK);
                Assert.Equal(1, s.Sim.Maestro.Resets);
            }
        }

        [Fact]
        public void ToolsWindowsWork()
        {
            using (var s = new Session()) {
                // PX 8000000 makes a01 read 90 degs in both bulk reads, which the graph and the
                // PVT recorder take as samples.
                s.A01.Set("PX", 8000000);
                s.Click("graphToolStripMenuItem_Click");
                s.Click("pVTTableToolStripMenuItem_Click");
                var pvt = Application.OpenForms.OfType<PvtForm>().Last();
                Ui.Get<CheckBox>(pvt, "checkBoxRecord").Checked = true;
                s.Click("buttonBulkStatus_Click");
                s.Click("buttonBulkStatus_Click");
                var graph = Application.OpenForms.OfType<MaestroGraphForm>().Last();
                var curves = Ui.AllControls(graph).OfType<ZedGraphControl>().Single().GraphPane.CurveList;
                // The second point of a01's curve must be 90 to 3 decimals, and the a03 curve must
                // stay empty.
                Assert.Equal(90, curves[0].Points[1].Y, 3);
                Assert.Equal(0, curves[2].Points.Count); // no a03
                // The saved CSV must have three lines for the two recorded reads, and the last
                // must end with a01's 8000000 counts and a 0.
                string csv = Path.GetTempFileName();
                Ui.Get<TextBox>(pvt, "textBoxFile").Text = csv;
                Ui.Call(pvt, "buttonSave_Click");
                var lines = File.ReadAllLines(csv);
                Assert.Equal(3, lines.Length);
                Assert.EndsWith(",8000000,0", lines[2]);

                s.Click("customBulkGetToolStripMenuItem_Click");
                var bulk = Application.OpenForms.OfType<CustomBulkGetForm>().Last();
                Ui.Get<CheckedListBox>(bulk, "checkedListParameters").SetItemChecked(2, true); // MMC_TRACK_ERROR_PARAM
                Ui.Call(bulk, "buttonRead_Click");
                // The first row must show the parameter name, two readings of 10000.0 and '(no
                // axis)' in its last cell.
                var row = Ui.Get<DataGridView>(bulk, "dataGrid").Rows[0];
                Assert.Equal(new object[] { "MMC_TRACK_ERROR_PARAM", 10000.0, 10000.0, "(no axis)" }, row.Cells.Cast<DataGridViewCell>().Select(c => c.Value));

                s.Click("runCommandsToolStripMenuItem_Click");
                var exec = Application.OpenForms.OfType<MaestroExecForm>().Last();
                // The three commands run one per line. The assignment returns 0, UF[5]+1 then
                // reads 4, and the unknown NOSUCH is logged as error 2 without stopping the run.
                // Carriage returns are removed before comparing.
                Ui.Get<TextBox>(exec, "textBoxCommands").Text = "UF[5]=3\r\nUF[5]+1\r\nNOSUCH";
                Ui.Call(exec, "buttonRun_Click");
                Assert.Equal("UF[5]=3 -> 0\nUF[5]+1 -> 4\nNOSUCH -> ERROR: The drive refused NOSUCH: error 2\n", Ui.Get<TextBox>(exec, "textBoxLog").Text.Replace("\r", ""));

                s.Click("buttonGetParams_Click");
                s.Click("getParamsForTimeSyncToolStripMenuItem_Click");
                // The two parameter windows are told apart by their order: the newest must be
                // titled for g04, and the first must show 1.0 in its first row.
                var parameters = Application.OpenForms.OfType<MaestroGetParameterForm>().ToList();
                Assert.Equal("Parameters of g04", parameters.Last().Text);
                Assert.Equal(1.0, Ui.Get<DataGridView>(parameters[0], "dataGrid").Rows[0].Cells[1].Value);

                s.Click("modbusToolStripMenuItem_Click");
                var modbus = Application.OpenForms.OfType<ModbusForm>().Last();
                // Writing '7 -8' from register 10 fills registers 10 and 11 of the simulated
                // Maestro, and reading them back must log register 11 as -8.
                Ui.Get<NumericUpDown>(modbus, "numericStart").Value = 10;
                Ui.Get<TextBox>(modbus, "textBoxValues").Text = "7 -8";
                Ui.Call(modbus, "buttonWrite_Click");
                Assert.Equal(new short[] { 7, -8 }, s.Sim.Maestro.Modbus.Skip(10).Take(2));
                Ui.Call(modbus, "buttonRead_Click");
                Assert.Contains("11: -8", Ui.Get<TextBox>(modbus, "textBoxLog").Text);

                string xml = Path.GetTempFileName();
                // A minimal personality file: the tree root must show the element with its
                // attribute, and the Resolution node sits two levels down, under Axis.
                File.WriteAllText(xml, "<Personality version=\"2\"><Axis name=\"a01\"><Resolution>32000000</Resolution></Axis></Personality>");
                s.Click("readGMASPersonalityFileToolStripMenuItem_Click");
                var personality = Application.OpenForms.OfType<MaestroPersonalityForm>().Last();
                Ui.Get<TextBox>(personality, "textBoxFile").Text = xml;
                Ui.Call(personality, "buttonOpen_Click");
                var root = Ui.Get<TreeView>(personality, "treeView").Nodes[0];
                Assert.Equal("Personality version=\"2\"", root.Text);
                Assert.Equal("Resolution: 32000000", root.Nodes[0].Nodes[0].Text);
                // Every window this test opened, apart from the session's own form, is found by
                // namespace and disposed so it does not outlast the test.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != s.Form && f.GetType().Namespace == typeof(MaestroTesterForm).Namespace).ToList()) {
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void AThirdAxisIsUsedWhenTheControllerHasIt()
        {
            // With a third axis in the simulator, the missing-axis note must not appear in the
            // log.
            using (var s = new Session(axis3: true)) {
                Assert.DoesNotContain("Axis3 not found", s.Log);
                s.Click("buttonBulkStatus_Click");
                Assert.Equal("Disabled", s.Cell("Motor state", 3));
                // Virtual axis selects the third column, which reads Disabled until Motor on is
                // sent to it.
                s.Get<RadioButton>("radioVirtualAxis").Checked = true;
                s.Click("buttonMotorOn_Click");
                s.Click("buttonBulkStatus_Click");
                Assert.Equal("Enabled", s.Cell("Motor state", 3));
            }
        }
    }
}
