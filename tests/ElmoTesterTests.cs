/*
 * Exercises ElmoTesterForm as a whole against the simulated drives. It covers connecting over
 * serial or TCP, reading back the drive summary and warnings, commanding the drive from buttons
 * and menus, and opening every tool window. Each test builds a Sim and a form and connects through
 * the form's own ethernet connection form via ConnectTcp. It then works the form by calling its
 * private event handlers by name and reading private fields and grid rows. timerRefresh_Tick is
 * called by the tests themselves, so each poll of the drive happens at a known point between
 * changes made on the simulated drive and the assertions.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AlraDex.ElmoTester;
using PWLib;
using PWLib.Forms;
using PWLib.Hardware.Elmo;
using PWLib.UserControls;
using Xunit;
using Label = System.Windows.Forms.Label;

namespace AlraDex.Tests
{
    /// <summary>
    ///   ElmoTesterForm as Program creates it, against DeviceSim.
    /// </summary>
    public class ElmoTesterTests
    {
        /// <summary>
        /// Reads the form's private "_elmo" session, so tests can check connection state and
        /// options directly on it.
        /// </summary>
        private static ElmoCommSession Session(ElmoTesterForm form) => Ui.Get<ElmoCommSession>(form, "_elmo");

        /// <summary>
        /// Finds the data grid row whose first cell equals the name exactly and returns its second
        /// cell as text. Single throws if the name is missing or appears twice, so a renamed row
        /// fails the test.
        /// </summary>
        private static string Row(ElmoTesterForm form, string name)
        {
            var grid = Ui.Get<DataGridView>(form, "dataGrid");
            return Convert.ToString(grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == name).Cells[1].Value);
        }

        /// <summary>
        /// Fills in the form's ethernet connection form with the loopback address and the simulated
        /// drive's TCP port for the given axis. It then presses the custom-connect handler and
        /// asserts the session is connected, so later steps never run against a dead link.
        /// </summary>
        private static void ConnectTcp(ElmoTesterForm form, Sim sim, int axis = 0)
        {
            var ethernet = Ui.Get<ElmoEthernetConnectionForm>(form, "_connectEthernetForm");
            ethernet.IpAddress = "127.0.0.1";
            ethernet.Port = sim.Simulator.DriveTcpPorts[axis];
            ethernet.UseTcp = true;
            Ui.Call(ethernet, "buttonConnectCustom_Click");
            Assert.True(Session(form).IsConnected);
        }

        /// <summary>
        /// Joins the third column of every row in the notification window's only ListView, one per
        /// line. The fault tests split this text back on '\n' to count each message.
        /// </summary>
        private static string Notifications(ElmoTesterForm form)
        {
            var list = Ui.AllControls(Ui.Get<NotificationForm>(form, "_notificationForm")).OfType<ListView>().Single();
            return string.Join("\n", list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
        }

        [Fact]
        public void SerialConnectShowsTheDriveAndNoWarningsOnAFreshOne()
        {
            using (var sim = new Sim())
            using (var socat = new Socat(sim.Simulator.DriveSerialPorts[0])) {
                // The form is started as Program starts it and taken as the last ElmoTesterForm
                // opened. With auto-detect on, the first connect finds no drive and answers with a
                // message box.
                Program.RunProg("elmotester", false);
                var form = Application.OpenForms.OfType<ElmoTesterForm>().Last();
                Assert.Contains("No Elmo drive was found", Ui.AnswerMessageBoxes(() => Ui.Call(form, "buttonConnectAxis0_Click")));

                // Auto-detect is turned off and axis 0 is pointed at the Socat port, so the second
                // connect reaches the simulated drive.
                Ui.Get<CheckBox>(form, "checkBoxAutoDetectSerialPorts").Checked = false;
                Ui.Get<ucComPortSelector>(form, "comPortSelectorAxis0").SelectedPort = socat.PortName;
                Ui.Call(form, "buttonConnectAxis0_Click");
                Assert.Equal("SIM1000", Row(form, "Serial number"));
                Assert.Contains("01.01.15.00", Row(form, "Firmware"));
                Assert.Equal("-926251", Row(form, "Program checksum"));
                Assert.Equal("32000000", Row(form, "Counts per rev"));
                // A fresh drive has nothing to warn about, so the warnings window stays hidden.
                var warnings = Ui.Get<ElmoWarningsForm>(form, "_warningsForm");
                Assert.Equal("No issues detected", warnings.WarningText);
                Assert.False(warnings.Visible);
                // After a serial connect the session bundles up to 99 requests.
                Assert.Equal(99, Session(form).MaxRequestsToBundle);

                Ui.Call(form, "buttonDisconnect_Click");
                Assert.False(Session(form).IsConnected);
                // The form opened by RunProg is not in a using block, so it is closed here.
                form.Close();
            }
        }

        [Fact]
        public void EthernetSettingsAreSavedAndReadBackAtTheNextStart()
        {
            using (var sim = new Sim())
            using (var form = new ElmoTesterForm()) {
                var ethernet = Ui.Get<ElmoEthernetConnectionForm>(form, "_connectEthernetForm");
                // The bundle count and the Nagle checkbox are set before connecting, so ConnectTcp
                // picks them up.
                ethernet.NumRequestsToBundle = 5;
                Ui.Get<CheckBox>(ethernet, "checkBoxDisableNaglesAlgorithm").Checked = true;
                ConnectTcp(form, sim);
                Assert.Equal(5, Session(form).MaxRequestsToBundle);
                // Reaches through the session's "_link" field into its "_socket" field.
                // Socket.NoDelay being true means Nagle's algorithm is off, as the checkbox asked.
                Assert.True(Ui.Get<System.Net.Sockets.Socket>(Ui.Get<object>(Session(form), "_link"), "_socket").NoDelay);
                Assert.Equal(Color(System.Drawing.Color.Lime), Color(Ui.Get<Button>(form, "buttonConnectIpAddress").BackColor));
                Ui.Call(form, "buttonDisconnect_Click");
            }
            // A second form, built after the first was disposed, must read back the address and
            // protocol saved by the first one.
            using (var form = new ElmoTesterForm()) {
                var ethernet = Ui.Get<ElmoEthernetConnectionForm>(form, "_connectEthernetForm");
                Assert.Equal("127.0.0.1", ethernet.IpAddress);
                Assert.True(ethernet.UseTcp);
                Assert.Contains("UseUdp=False", File.ReadAllText(Path.Combine(Paths.ZenbeTroHomeDir, "ElmoTester.cfg")));
            }
        }

        /// <summary>
        /// Compares colors as ARGB integers, because Color.Equals also compares names and a named
        /// Lime would differ from the same value built another way.
        /// </summary>
        private static int Color(System.Drawing.Color color) => color.ToArgb();

        [Fact]
        public void WarningsNameEachWrongSettingAndResetTheAccelerationFeedForward()
        {
            using (var sim = new Sim())
            using (var form = new ElmoTesterForm()) {
                // Each setting is a wrong value for one warning to find, and all are written
                // before the form connects.
                foreach (var setting in new[] { "FF[1]=2", "TS=90", "UM=2", "CC=7", "HF[2]=0", "ER[2]=1000", "ER[3]=1000", "KV[30]=2" }) {
                    sim.Drive0.Execute(setting);
                }
                ConnectTcp(form, sim);
                // TryShowAnyWarnings is called directly, and each expected fragment below must
                // appear in the one warning text.
                form.TryShowAnyWarnings();
                var warnings = Ui.Get<ElmoWarningsForm>(form, "_warningsForm");
                Assert.True(warnings.Visible);
                foreach (var expected in new[] { "(FF[1]) should be set to 0. Was set to 2", "(TS) should be 101", "UM=2", "Current checksum: 7", "needs to be homed",
                                                 "(ER[2]) is low (1000)", "(ER[3]) is low (1000)", "KV[30] (Velocity loop filter 2) set to 2 (Notch)" }) {
                    Assert.Contains(expected, warnings.WarningText);
                }
                // After the warnings are shown, FF[1] on the drive reads 0 again rather than the 2
                // written above.
                Assert.Equal(0, sim.Drive0.Get("FF[1]"));
            }
        }

        [Fact]
        public void ReadoutShowsTheDriveAndNotifiesEachFaultOnce()
        {
            using (var sim = new Sim())
            using (var form = new ElmoTesterForm()) {
                ConnectTcp(form, sim);
                Ui.Call(form, "buttonMotorOn_Click");
                // OB[2] and HM[7] are set on the drive before one tick, so that tick's readout
                // must show both.
                sim.Drive0.Set("OB[2]", 1);
                sim.Drive0.Set("HM[7]", 16000000);
                Ui.Call(form, "timerRefresh_Tick");
                Assert.Equal("True", Row(form, "Enabled"));
                Assert.Equal("Position", Row(form, "Profiler mode"));
                Assert.Equal("0000 0010", Row(form, "Outputs"));
                Assert.Equal("True (CCW/N.A.)", Row(form, "Input 2"));
                Assert.Equal(Color(System.Drawing.Color.Lime), Color(Ui.Get<Button>(form, "buttonOb2High").BackColor));
                Assert.Equal(Color(System.Drawing.Color.Salmon), Color(Ui.Get<Button>(form, "buttonOb1Low").BackColor));
                Assert.Equal(Color(System.Drawing.Color.Lime), Color(Ui.Get<Button>(form, "buttonPositionMode").BackColor));
                // 16000000 is half of 32000000 counts a turn, so the captured value reads as 180
                // degrees.
                Assert.Equal("16000000 (180.0000 degs)", Ui.Get<Label>(form, "labelCapturedEncoderValue").Text);

                sim.Drive0.Set("MF", 0x20);
                sim.Drive0.Set("OV[62]", 0x22); // STO1 low, error state 2
                // Two ticks see the same faults twice, yet each message is asserted only once, so
                // a repeated fault is not notified again.
                Ui.Call(form, "timerRefresh_Tick");
                Ui.Call(form, "timerRefresh_Tick");
                string notes = Notifications(form);
                Assert.Single(notes.Split('\n'), n => n == "MOTOR FAULT: Position tracking error");
                Assert.Single(notes.Split('\n'), n => n.StartsWith("STO1 Input is low"));
                Assert.Single(notes.Split('\n'), n => n.StartsWith("STO FAILURE") && n.Contains("error state 2"));
                Assert.DoesNotContain("STO2 Input is low", notes);
                Assert.Equal("True", Row(form, "Fault occurred"));
            }
        }

        [Fact]
        public void ACommunicationErrorDisconnectsWithItsMessage()
        {
            using (var form = new ElmoTesterForm()) {
                // The Sim is disposed right after connecting, so the session's link now points at
                // nothing.
                using (var sim = new Sim()) {
                    ConnectTcp(form, sim);
                }
                // The timeout is cut to 200 ms, so the next tick fails quickly; the form then
                // shows the error and disconnects.
                Session(form).DefaultTimeoutMsec = 200;
                Assert.Contains("Communication error", Ui.AnswerMessageBoxes(() => Ui.Call(form, "timerRefresh_Tick")));
                Assert.False(Session(form).IsConnected);
            }
        }

        [Fact]
        public void ButtonsCommandTheDrive()
        {
            using (var sim = new Sim())
            using (var form = new ElmoTesterForm()) {
                ConnectTcp(form, sim);
                var d = sim.Drive0;
                Ui.Call(form, "buttonMotorOn_Click");
                Assert.Equal(1, d.Get("MO"));
                Ui.Call(form, "buttonVelocityMode_Click");
                Assert.Equal(2, d.Get("UM"));
                Assert.Equal(1, d.Get("MO")); // switched off around UM and back on
                Ui.Call(form, "buttonCurrentMode_Click");
                Assert.Equal(1, d.Get("UM"));
                Ui.Call(form, "buttonPositionMode_Click");
                Assert.Equal(5, d.Get("UM"));
                Ui.Call(form, "buttonOb1High_Click");
                Ui.Call(form, "buttonOb2High_Click");
                Ui.Call(form, "buttonOb1Low_Click");
                // Ob1High and Ob2High set bits 0 and 1 (OP 3), and Ob1Low clears bit 0, leaving 2.
                Assert.Equal(2, d.Get("OP"));
                Ui.Call(form, "buttonOb2Low_Click");
                Assert.Equal(0, d.Get("OP"));
                // Each brake menu entry writes its own value to UI[1].
                foreach (var (handler, value) in new[] { ("releaseToolStripMenuItem_Click", 1), ("engageToolStripMenuItem_Click", 2), ("manualBitsToolStripMenuItem_Click", 3), ("autoToolStripMenuItem_Click", 0) }) {
                    Ui.Call(form, handler);
                    Assert.Equal(value, d.Get("UI[1]"));
                }
                Ui.Call(form, "eddyBrakeOnToolStripMenuItem_Click");
                Assert.Equal(99999999, d.Get("VH[1]"));
                Ui.Call(form, "eddyBrakeOffToolStripMenuItem_Click");
                Assert.Equal(0, d.Get("VH[1]"));
                Ui.Call(form, "startUserProgramToolStripMenuItem_Click");
                // The status register read from the drive reports the user program running after
                // the start entry.
                Assert.True(new ElmoStatusRegister((int)d.Get("SR")).IsUserProgramRunning);
                Ui.Call(form, "buttonArmIndexTrigger_Click");
                Assert.Equal(1, d.Get("HM[1]"));
                Ui.Call(form, "buttonClearIndexTrigger_Click");
                Assert.Equal(0, d.Get("HM[1]"));

                // The axis is jogged from the drive side, then stopped from the form; 300 ms gives
                // it time to decelerate before VX is checked.
                d.Execute("JV=3200000");
                d.Execute("BG");
                Ui.Call(form, "buttonStop_Click");
                Thread.Sleep(300);
                Assert.Equal(0, d.Get("VX"));
                Ui.Call(form, "buttonFindHome_Click");
                Assert.True(Ui.Get<ElmoHomingForm>(form, "_homingForm").Visible);
                Assert.Equal(1, d.Get("HM[1]")); // the index capture is armed and the axis searches
                Ui.Call(form, "buttonMotorOff_Click");
                Assert.Equal(0, d.Get("MO"));
            }
        }

        [Fact]
        public void FindHomeAfterAJogMovesAtTheHomingSpeedToTheIndex()
        {
            using (var sim = new Sim())
            using (var form = new ElmoTesterForm()) {
                ConnectTcp(form, sim);
                Ui.Call(form, "buttonMotorOn_Click");
                // The jog handlers take null sender and args. Pressing and releasing moves the
                // axis off the index before homing starts.
                Ui.Call(form, "buttonJogPositiveFast_MouseDown", null, null);
                Ui.Call(form, "buttonJogPositiveFast_MouseUp", null, null);
                var homing = Ui.Get<ElmoHomingForm>(form, "_homingForm");
                Ui.Get<ucDoubleUpDown>(homing, "numericSpeedDegsPerSec").DoubleValue = 90;
                Ui.Call(form, "buttonFindHome_Click");
                var timer = Ui.Get<System.Windows.Forms.Timer>(homing, "timerHoming");
                // Ticks the homing timer by hand until the homing form turns it off, with 8 as the
                // bound passed to Ui.Until.
                Ui.Until(() => !timer.Enabled, () => Ui.Call(homing, "timerHoming_Tick"), 8);
                Assert.Contains("Homed", Ui.Get<TextBox>(homing, "textBoxStatus").Text);
            }
        }

        [Fact]
        public void IndexMarkMonitorListsOnlyTheCapturesOfAnIndexWithTheirDistance()
        {
            using (var sim = new Sim())
            using (var form = new ElmoTesterForm()) {
                ConnectTcp(form, sim);
                var captures = Ui.Get<TextBox>(Ui.Get<IndexMarkCheckerForm>(form, "_indexMarkCheckerForm"), "textBoxCaptures");
                Ui.Call(form, "buttonArmIndexTrigger_Click");
                // A tick after arming and after clearing lets the monitor read both states while
                // the axis stays put.
                Ui.Call(form, "timerRefresh_Tick");
                Ui.Call(form, "buttonClearIndexTrigger_Click");
                Ui.Call(form, "timerRefresh_Tick");
                Assert.Equal("", captures.Text); // no index crossed

                // Each pass arms, ticks, moves one more full turn and ticks again, so each turn
                // crosses the index once. At 45 degrees of 32000000 counts a turn the first
                // capture is 4000000; the second is one turn later at 36000000, 32000000 counts
                // apart.
                foreach (int turn in new[] { 1, 2 }) {
                    Ui.Call(form, "buttonArmIndexTrigger_Click");
                    Ui.Call(form, "timerRefresh_Tick");
                    Sim.MoveTo(sim.Drive0, 360 * turn); // across the index at 45 degs
                    Ui.Call(form, "timerRefresh_Tick");
                }
                Assert.Equal("Capture at 4000000\nCapture at 36000000, 32000000 counts (360.0000 degs) from the previous\n", captures.Text.Replace("\r", ""));
            }
        }

        [Fact]
        public void OscillationDetectorFlagsASineOnThePositionErrorAboveTheThresholdButNotAMove()
        {
            using (var sim = new Sim())
            using (var form = new ElmoTesterForm()) {
                ConnectTcp(form, sim);
                var detector = Ui.Get<ElmoOscillationDetectorForm>(form, "_oscillationDetectorForm");
                Ui.Call(form, "buttonMotorOn_Click");
                // A 90 degree goto is polled every 100 ms for 3 s. The detector must stay quiet
                // through the move and the steady error that follows.
                Ui.Get<ucDoubleUpDown>(form, "numericGotoTargetDegs").DoubleValue = 90;
                Ui.Call(form, "buttonGoto_Click");
                for (var end = DateTime.Now.AddSeconds(3); DateTime.Now < end; Thread.Sleep(100)) {
                    Ui.Call(form, "timerRefresh_Tick");
                    Assert.False(detector.IsOscillating); // the step into a steady following error
                }

                // The user program runs a sine on the drive while the form polls for 3.5 s.
                foreach (string command in new[] { "UF[1]=88889", "UF[2]=2", "XQ##sine" }) { sim.Drive0.Execute(command); }
                for (var end = DateTime.Now.AddSeconds(3.5); DateTime.Now < end; Thread.Sleep(100)) { Ui.Call(form, "timerRefresh_Tick"); }
                Assert.True(detector.IsOscillating); // about 360 arcsec at 2 Hz
                // A threshold of 1000 arcsec is above the sine's size, so one more tick clears the
                // flag.
                Ui.Get<ucDoubleUpDown>(detector, "numericThresholdArcsec").DoubleValue = 1000;
                Ui.Call(form, "timerRefresh_Tick");
                Assert.False(detector.IsOscillating);
            }
        }

        [Fact]
        public void JogAndGotoTurnDegreesIntoCounts()
        {
            using (var sim = new Sim())
            using (var form = new ElmoTesterForm()) {
                ConnectTcp(form, sim, 1); // 18880000 counts a turn
                var d = sim.Simulator.Drives[1];
                Ui.Call(form, "buttonMotorOn_Click");
                // 20 degs/s on 18880000 counts a turn is 18880000 × 20 / 360 = 1048888.9, rounded
                // to 1048889. Medium and slow are a tenth and a hundredth, 104889 and 10489. Each
                // release sets JP back to 0.
                Ui.Get<ucDoubleUpDown>(form, "numericJogVelocityDegsPerSec").DoubleValue = 20;
                Ui.Get<ucDoubleUpDown>(form, "numericJogAccelDegsPerSecSqr").DoubleValue = 20;
                foreach (var (button, jp) in new[] { ("PositiveFast", 1048889), ("NegativeFast", -1048889), ("PositiveMedium", 104889), ("NegativeMedium", -104889), ("PositiveSlow", 10489), ("NegativeSlow", -10489) }) {
                    Ui.Call(form, $"buttonJog{button}_MouseDown", null, null);
                    Assert.Equal(jp, d.Get("JP"));
                    Ui.Call(form, $"buttonJog{button}_MouseUp", null, null);
                    Assert.Equal(0, d.Get("JP"));
                }
                // The 20 degs/s² acceleration converts the same way, to 1048889 counts.
                Assert.Equal(1048889, d.Get("AC"));

                Ui.Get<ucDoubleUpDown>(form, "numericGotoTargetDegs").DoubleValue = 45;
                Ui.Call(form, "buttonGoto_Click");
                // 45 degrees is an eighth of 18880000, so PA is 2360000. The goto speed is the
                // full jog speed in counts.
                Assert.Equal(2360000, d.Get("PA"));
                Assert.Equal(1048889, d.Get("SP"));
                // The reduced-speed entries scale that to 10%, 1% and 0.1%; 1048.9 rounds to 1049.
                foreach (var (handler, speed) in new[] { ("gotoAt10SpeedToolStripMenuItem_Click", 104889), ("gotoAt1SpeedToolStripMenuItem_Click", 10489), ("gotoAt01SpeedToolStripMenuItem_Click", 1049) }) {
                    Ui.Call(form, handler);
                    Assert.Equal(speed, d.Get("SP"));
                }

                // A move window opened from the form asks the form for counts a turn and gets
                // drive 1's 18880000.
                Ui.Call(form, "buttonNewMoveControlWindow_Click");
                var move = Application.OpenForms.OfType<ElmoGotoForm>().Last();
                Assert.Equal(18880000, move.AxisCountsPerRevGetter());
                move.Close();
            }
        }

        [Fact]
        public void SlewingWindowOpenedBeforeConnectingUsesTheDrivesCountsPerRev()
        {
            using (var sim = new Sim())
            using (var form = new ElmoTesterForm()) {
                // The slewing window is opened before any drive is connected. A 90 degree target
                // must still become a quarter of drive 1's 18880000 counts.
                Ui.Call(form, "pointXPSlewingToolStripMenuItem_Click");
                ConnectTcp(form, sim, 1); // 18880000 counts a turn
                var slew = Ui.Get<PointXPSlewForm>(form, "_pxpForm");
                sim.Simulator.Drives[1].Execute("MO=1");
                Ui.Get<ucDoubleUpDown>(slew, "numericTargetADegs").DoubleValue = 90;
                // An empty string means no message box was shown when the slew started.
                Assert.Equal("", Ui.AnswerMessageBoxes(() => Ui.Call(slew, "buttonStart_Click")));
                Assert.Equal(18880000 / 4, sim.Simulator.Drives[1].Get("PA"));
                Ui.Call(slew, "buttonStop_Click");
                slew.Close();
            }
        }

        [Fact]
        public void EveryToolsAndGraphEntryOpensItsWindow()
        {
            using (var sim = new Sim())
            using (var form = new ElmoTesterForm()) {
                ConnectTcp(form, sim);
                var entries = new[] {
                    "graphToolStripMenuItem_Click", "positionVsHallsToolStripMenuItem_Click", "positionVsInputsToolStripMenuItem_Click", "positionVsCurrentToolStripMenuItem_Click",
                    "followingErrorVsTimeToolStripMenuItem_Click", "standardTestsToolStripMenuItem_Click", "motorPhasesToolStripMenuItem_Click", "positionVsFollowingErrorToolStripMenuItem_Click",
                    "tuningToolStripMenuItem_Click", "recorderToolStripMenuItem_Click", "signalGeneratorToolStripMenuItem_Click", "commandWindowToolStripMenuItem_Click",
                    "homingToolStripMenuItem_Click", "systemCheckToolStripMenuItem_Click", "dataAnalysisToolStripMenuItem_Click", "frequencySweepToolStripMenuItem_Click",
                    "graphicalTuningToolStripMenuItem_Click", "uploadDownloadDriveSettingsToolStripMenuItem_Click", "coggingCompensationToolStripMenuItem_Click",
                    "motorFaultInfoToolStripMenuItem_Click", "indexMarkMonitorToolStripMenuItem_Click", "ioControlToolStripMenuItem_Click", "unwindAbsoluteEncoderToolStripMenuItem_Click",
                    "m3ControlToolStripMenuItem_Click", "oscillationDetectorToolStripMenuItem_Click", "EcamUtilityToolStripMenuItem_Click", "AuxCommandsToolStripMenuItem_Click",
                    "checkDV3ErrorToolStripMenuItem_Click", "pointXPSlewingToolStripMenuItem_Click", "findNoWrapToolStripMenuItem_Click", "hallSensorOverrideToolStripMenuItem_Click",
                    "userProgramControlToolStripMenuItem_Click", "ethernetIPSettingsToolStripMenuItem_Click", "setOffsetEncoderToolStripMenuItem_Click",
                    "limitsAndProtectionsToolStripMenuItem_Click", "pWMParametersToolStripMenuItem_Click",
                };
                foreach (string entry in entries) {
                    // Compares the visible forms before and after each entry, so only windows the
                    // entry opened count. Closing them keeps the next entry's comparison clean.
                    var before = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                    Ui.Call(form, entry);
                    var opened = Application.OpenForms.Cast<Form>().Where(f => f.Visible).Except(before).ToList();
                    Assert.True(opened.Count > 0, entry + " opened no window");
                    foreach (var window in opened) { window.Close(); }
                }
            }
        }

        [Fact]
        public void OptionsChangeTheSessionAndSetTsSwitchesTheMotorAround()
        {
            using (var sim = new Sim())
            using (var form = new ElmoTesterForm()) {
                ConnectTcp(form, sim);
                var elmo = Session(form);
                // Each prompt is answered with one number, and the session option it sets is read
                // back.
                Ui.Answer<InputPromptDialog>(() => Ui.Call(form, "setNumberOfRetriesToolStripMenuItem_Click"), dlg => Ui.Type(dlg, 3));
                Assert.Equal(3, elmo.NumAttempts);
                Ui.Answer<InputPromptDialog>(() => Ui.Call(form, "setTimeoutToolStripMenuItem_Click"), dlg => Ui.Type(dlg, 750));
                Assert.Equal(750, elmo.DefaultTimeoutMsec);
                Ui.Answer<InputPromptDialog>(() => Ui.Call(form, "setSleepbeforereceiveToolStripMenuItem_Click"), dlg => Ui.Type(dlg, 2));
                Assert.Equal(2, elmo.SleepBeforeReceiveMsec);
                // Checking the menu item turns on single-write bundling, and a plain read must
                // still get its answer.
                Ui.Get<ToolStripMenuItem>(form, "bundleAllRequestsInSingleWriteToolStripMenuItem").Checked = true;
                Assert.True(elmo.DoSingleWriteForRequests);
                Assert.Equal(32000000, elmo.GetInt("CA[18]"));

                // TS is written while the motor is on. The flash prompt is answered Yes, TS
                // becomes 95, and the motor ends up on again.
                Ui.Call(form, "buttonMotorOn_Click");
                string asked = Ui.AnswerMessageBoxes(
                    () => Ui.Answer<InputPromptDialog>(() => Ui.Call(form, "SetTSValueToolStripMenuItem_Click"), dlg => Ui.Type(dlg, 95)),
                    DialogResult.Yes);
                Assert.Contains("Save all settings to flash?", asked);
                Assert.Equal(95, sim.Drive0.Get("TS"));
                Assert.Equal(1, sim.Drive0.Get("MO"));

                sim.Drive0.RefusedCommands.Add("TS=90"); // the write fails: the error is shown and the motor is on again
                Ui.AnswerMessageBoxes(() => Ui.Answer<InputPromptDialog>(() => Ui.Call(form, "SetTSValueToolStripMenuItem_Click"), dlg => Ui.Type(dlg, 90)));
                Assert.Contains("Drive error", Notifications(form));
                // The refused write leaves TS at the 95 written before.
                Assert.Equal(95, sim.Drive0.Get("TS"));
                Assert.Equal(1, sim.Drive0.Get("MO"));
            }
        }
    }
}
