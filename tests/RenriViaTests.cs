/*
 * Drives the RenriVia main form and its encoder compare window. Start runs the program entry for
 * renrivia and picks the newest RenriViaForm. The first test follows a PWBus sample from the
 * simulator's Ethernet port into the compare form. The second checks that settings left in a
 * closed form come back on the next start through RenriVia.cfg. The third connects the compare
 * form straight to drive 1 over a socat pty and checks the offset, CSV logging, queued actions and
 * handling of a failed read.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AlraDex.RenriVia;
using PWLib;
using PWLib.UserControls;
using Xunit;

namespace AlraDex.Tests
{
    public class RenriViaTests
    {
        private static RenriViaForm Start()
        {
            Program.RunProg("renrivia", false);
            // Last picks the form just opened when earlier instances are still listed in
            // OpenForms.
            return Application.OpenForms.OfType<RenriViaForm>().Last();
        }

        [Fact]
        public void ASampleIsShownAndItsPositionGoesToTheEncoderCompare()
        {
            using (var sim = new Sim()) {
                var form = Start();
                Ui.Get<RadioButton>(form, "radioButtonEthernet").Checked = true;
                Ui.Get<TextBox>(form, "textBoxIpAddress").Text = "127.0.0.1";
                Ui.Get<NumericUpDown>(form, "numericTcpPort").Value = sim.Simulator.PWBusAxisPort;
                Ui.Call(form, "buttonConnect_Click");
                Assert.Contains("PWBus axis sim", Ui.Get<TextBox>(form, "textBoxSample").Text);
                Ui.Call(form, "buttonEncoderCompare_Click");
                var compare = Application.OpenForms.OfType<ElmoEncoderCompareForm>().Single();

                Sim.MoveTo(sim.Drive0, 180); // half a turn
                // Zeroing PX after the move means the 1818624 counts expected below cannot come
                // from the drive's own position register; 1818624 is half of 3637248, the
                // full-turn count these figures imply.
                sim.Drive0.Set("PX", 0); // the drive's encoder only
                Ui.Call(form, "timerRefresh_Tick");
                Assert.Contains("Position: 1818624 counts (180.00000 degs)", Ui.Get<TextBox>(form, "textBoxSample").Text);
                // After the tick, the compare form must hold the same count that the sample text
                // shows.
                Assert.Equal(1818624, Ui.Get<int>(compare, "_efaCounts"));
                Ui.Call(form, "buttonDisconnect_Click");
                compare.Dispose();
                form.Close();
            }
        }

        [Fact]
        public void SettingsAreKeptForTheNextStart()
        {
            var form = Start();
            Ui.Get<RadioButton>(form, "radioButtonEthernet").Checked = true;
            Ui.Get<TextBox>(form, "textBoxIpAddress").Text = "127.0.0.2";
            Ui.Get<NumericUpDown>(form, "numericTcpPort").Value = 4321;
            Ui.Get<ucComPortSelector>(form, "comPortSelector").SelectedPort = "/tmp/ttyPWBus";
            form.Close();
            Assert.Contains("ConnectionMethod=ethernet", File.ReadAllLines(Path.Combine(Paths.ZenbeTroHomeDir, "RenriVia.cfg")));

            form = Start();
            Assert.True(Ui.Get<RadioButton>(form, "radioButtonEthernet").Checked);
            Assert.Equal("127.0.0.2", Ui.Get<TextBox>(form, "textBoxIpAddress").Text);
            Assert.Equal(4321, Ui.Get<NumericUpDown>(form, "numericTcpPort").Value);
            Assert.Equal("/tmp/ttyPWBus", Ui.Get<ucComPortSelector>(form, "comPortSelector").SelectedPort);
            form.Close();
        }

        [Fact]
        public void EncoderCompareZeroesTheOffsetAndRecordsACsvLineASample()
        {
            using (var sim = new Sim())
            using (var socat = new Socat(sim.Simulator.DriveSerialPorts[1]))
            using (var compare = new ElmoEncoderCompareForm()) {
                // The compare then sets 270 degs from Elmo against 180 degs from PWBus: a 90 degs
                // gap, times 3600, gives the 324000 arcsec checked below.
                sim.Simulator.Drives[1].Set("PX", 24000000); // 270 degs on the form's 32000000 counts a turn
                Ui.Get<ucComPortSelector>(compare, "comPortSelectorElmo").SelectedPort = socat.PortName;
                Ui.Call(compare, "buttonConnect_Click");
                // Gives the compare form's connection time to read the Elmo position before the
                // first PWBus update needs it.
                Thread.Sleep(300);
                compare.UpdatePWBusPosition(1818624); // 180 degs
                var status = Ui.Get<TextBox>(compare, "textBoxStatus");
                Assert.Contains("324000.00 arcsec", status.Text); // 90 degs apart

                Ui.Call(compare, "buttonZeroError_Click");
                compare.UpdatePWBusPosition(1818624);
                // Zeroing the error sets the offset to the 90 degs gap, so the same PWBus count
                // then shows a zero delta.
                Assert.Equal(90, Ui.Get<ucDoubleUpDown>(compare, "numericEfaOffsetDegs").DoubleValue, 4);
                Assert.Contains("0.00 arcsec", status.Text);

                string dir = Path.Combine(Paths.ZenbeTroHomeDir, "ElmoEncoderCompare");
                Ui.Get<CheckBox>(compare, "checkBoxWriteToCsv").Checked = true;
                // Only the two updates made while the box is checked are logged, giving the header
                // plus two rows; the second row's field after local time is the 1818625 count.
                compare.UpdatePWBusPosition(1818624);
                compare.UpdatePWBusPosition(1818625);
                Ui.Get<CheckBox>(compare, "checkBoxWriteToCsv").Checked = false;
                compare.UpdatePWBusPosition(1818625); // closes the file
                // Single throws if the folder holds more than one matching CSV.
                string file = Directory.GetFiles(dir, "EncoderCompare *.csv").Single();
                Assert.Matches(@"EncoderCompare \d{4}-\d\d-\d\d \d\d-\d\d-\d\d\.csv$", file);
                var lines = File.ReadAllLines(file);
                Assert.Equal("Local time,PWBus counts,PWBus degs,Elmo counts,Elmo degs,Delta arcsec,Delta degs", lines[0]);
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("1818625,", lines[2].Split(new[] { ',' }, 2)[1]);

                // Set encoder while an earlier queued action still runs: it runs next, with the typed value.
                var monitor = Ui.Get<object>(compare, "_elmoThread");
                var running = new ManualResetEvent(false);
                // The queued action signals once it starts and then holds the monitor thread for
                // 300 ms, so the Set encoder click lands while it is still running.
                Ui.Call(monitor, "RunOnThread", new Action<PWLib.Hardware.Elmo.ElmoCommSession>(elmo => { running.Set(); Thread.Sleep(300); }));
                Assert.True(running.WaitOne(2000));
                Ui.Get<ucDoubleUpDown>(compare, "numericSetElmoEncoderValue").DoubleValue = 12345;
                Ui.Call(compare, "buttonSetElmoEncoder_Click");
                Ui.Until(() => sim.Simulator.Drives[1].Get("PX") == 12345, () => { });

                // A failed read stops the monitor: the port is closed and the form offers Connect again.
                Ui.Call(compare, "timerRefresh_Tick");
                Assert.False(Ui.Get<Button>(compare, "buttonConnect").Enabled);
                sim.Simulator.Drives[1].RefusedCommands.Add("PX");
                // Refusing PX makes the drive's reads fail; ticking until Connect is enabled again
                // waits for the monitor to notice and drop its session.
                Ui.Until(() => Ui.Get<Button>(compare, "buttonConnect").Enabled, () => Ui.Call(compare, "timerRefresh_Tick"));
                Assert.Null(Ui.Get<object>(monitor, "_elmo"));
                Ui.Call(compare, "buttonDisconnect_Click");
            }
        }
    }
}
