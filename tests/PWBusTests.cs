/*
 * Exercises the auxiliary command window and the status word decoding. The window test runs
 * against the in-process simulator. It first tries auto-detection with nothing to find. It then
 * connects by hand through a socat pty linked to drive 0's serial port and toggles aux mode,
 * checking the simulated L-Mount after each click. The status word test needs no simulator.
 */
using System;
using System.Windows.Forms;
using AlraDex.ElmoTester;
using AlraDex.RenriVia;
using PWLib.Hardware.Efa;
using PWLib.MotionControl;
using PWLib.UserControls;
using PWLibForms.Controls;
using Xunit;

namespace AlraDex.Tests
{
    public class PWBusTests
    {
        [Fact]
        public void AuxWindowEntersAndLeavesAuxModeAndShowsTheVersion()
        {
            using (var sim = new Sim())
            using (var socat = new Socat(sim.Simulator.DriveSerialPorts[0]))
            using (var form = new AuxCommandForm()) {
                var autoDetect = Ui.Get<CheckBox>(form, "checkBoxAutoDetectPort");
                autoDetect.Checked = true;
                // Auto-detection finds no drive here, so connecting raises a message box;
                // AnswerMessageBoxes closes it and returns its text for the check.
                Assert.Contains("No Elmo drive was found", Ui.AnswerMessageBoxes(() => Ui.Call(form, "ButtonConnect_Click")));

                // The test calls the refresh tick before each check of Enabled, so the button
                // states reflect the latest connection change.
                Ui.Call(form, "TimerRefresh_Tick");
                Assert.False(Ui.Get<Button>(form, "buttonEnterAux").Enabled || Ui.Get<Button>(form, "buttonExitAux").Enabled);

                autoDetect.Checked = false;
                Ui.Get<ucComPortSelector>(form, "comPortSelectorAxis0").SelectedPort = socat.PortName;
                Ui.Call(form, "ButtonConnect_Click");
                Ui.Call(form, "TimerRefresh_Tick");
                Assert.True(Ui.Get<Button>(form, "buttonDisconnect").Enabled);
                var panel = Ui.Get<ucPWBusBaseControllerInterface>(form, "ucPWBusBaseControllerInterface");
                // The firmware text is searched across every nested control of the panel, not only
                // its direct children.
                Assert.Contains(Ui.AllControls(panel), c => c.Text == "Firmware: L-Mount sim 1.0");

                Ui.Call(form, "ButtonEnterAux_Click");
                Assert.True(sim.Simulator.LMount.InAuxMode);
                Ui.Call(form, "ButtonExitAux_Click");
                Assert.False(sim.Simulator.LMount.InAuxMode);

                Ui.Call(form, "ButtonDisconnect_Click");
                Ui.Call(form, "TimerRefresh_Tick");
                Assert.True(Ui.Get<Button>(form, "buttonConnect").Enabled);
                Assert.False(Ui.Get<Button>(form, "buttonEnterAux").Enabled || Ui.Get<Button>(form, "buttonExitAux").Enabled);
            }
        }

        [Fact]
        public void StatusWordFillsTheSampleStatusFields()
        {
            var sample = new DataSample(DateTime.Now);
            // One status word must yield all four decoded fields at once, and the raw word must
            // read back unchanged.
            sample.SetValue(PWBusAxisValue.StatusWord, 0x0201);
            Assert.True(sample.IsMotorEnabled);
            Assert.False(sample.Input1);
            Assert.Equal(MotionState.Idle, sample.MotionState);
            Assert.Equal(MotorError.OverCurrent, sample.ErrorCode);
            Assert.Equal(0x0201, sample.GetValue(PWBusAxisValue.StatusWord));
        }
    }
}
