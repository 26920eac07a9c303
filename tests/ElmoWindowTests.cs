/*
 * Drives three Elmo drive windows against an in-process drive simulator, calling their private
 * click handlers by name through Ui and then checking the drive registers that the simulator
 * holds. Any message box a handler raises is answered automatically, and its text is returned so
 * the assertions can read what the user would have been told.
 */
using System.Linq;
using System.Windows.Forms;
using AlraDex.ElmoTester;
using PWLib.Hardware.Elmo;
using Xunit;
using ZedGraph;

namespace AlraDex.Tests
{
    public class ElmoWindowTests
    {
        [Fact]
        public void UnwindThroughTheFormOffsetsTheDriveEncoderByTheTurnsShown()
        {
            using (var sim = new Sim())
            using (var form = new ElmoUnwindEncoderForm(sim.ConnectTcp())) {
                // HF[2] starts at 0 so that the single increment made by the unwind can be checked
                // exactly.
                sim.Drive0.Set("HF[2]", 0);
                sim.Drive0.Set("PX", -16000000); // -180 degs
                form.PosDegs = -180;
                // Unwinding by 1 rev moves PX from -16000000 to 16000000, so one turn is 32000000
                // counts on this drive, and HF[2] records the unwind.
                string asked = Ui.AnswerMessageBoxes(() => Ui.Call(form, "buttonUnwind_Click"));
                Assert.Contains("Unwinding encoder by 1 revs", asked);
                Assert.Equal(16000000, sim.Drive0.Get("PX"));
                Assert.Equal(1, sim.Drive0.Get("HF[2]"));

                // Minus 360 takes the same 32000000 counts back off, so 16000000 becomes -16000000
                // again.
                Ui.Call(form, "buttonMinus360_Click");
                Assert.Equal(-16000000, sim.Drive0.Get("PX"));
            }
        }

        [Fact]
        public void CoggingReadsTheTableAndTheStatus()
        {
            using (var sim = new Sim()) {
                var elmo = new ElmoCommSession();
                using (var form = new CoggingCompensationForm(elmo)) {
                    // Before ConnectTcp the session has no link, so reading the table only reports
                    // that it is not connected.
                    Assert.Contains("Not connected", Ui.AnswerMessageBoxes(() => Ui.Call(form, "buttonReadTable_Click")));

                    elmo.ConnectTcp("127.0.0.1", sim.Simulator.DriveTcpPorts[0], false, true);
                    sim.Drive0.Set("NT[5]", 250);
                    // With NT[5]=250, the assertions expect a 256-point curve whose point at index
                    // 4 is 0.25, which is the stored value divided by 1000.
                    Ui.Call(form, "buttonReadTable_Click");
                    var curve = Ui.Get<ZedGraphControl>(form, "graphCoggingTable").GraphPane.CurveList.Single();
                    Assert.Equal(256, curve.Points.Count);
                    Assert.Equal(0.25, curve.Points[4].Y);

                    // Enabling writes 6 to NF[3], and the status read afterwards must name the
                    // cogging table as the source.
                    Ui.Call(form, "buttonEnable_Click");
                    Assert.Equal(6, sim.Drive0.Get("NF[3]"));
                    Ui.Call(form, "buttonReadStatus_Click");
                    Assert.Contains("Enabled via cogging table", Ui.Get<System.Windows.Forms.Label>(form, "labelStatus").Text);
                }
            }
        }

        [Fact]
        public void EthernetPresetThenConnectClosesOnlyWhenTheHandlerSucceeds()
        {
            using (var sim = new Sim())
            using (var form = new ElmoEthernetConnectionForm()) {
                var elmo = new ElmoCommSession();
                // The handler's return value decides whether the form closes. It accepts only a
                // drive whose CA[18] reads 18880000, which the simulator's second axis gives and
                // its first does not.
                form.ConnectClicked += () => {
                    elmo.ConnectUdp(form.IpAddress, form.Port);
                    return elmo.GetInt("CA[18]") == 18880000;
                };
                form.Show();
                // The preset switches to UDP on port 5001 and disables the request-bundling count.
                Ui.Call(form, "udpAxis1MaestroGatewayToolStripMenuItem_Click");
                Assert.True(form.UseUdp);
                Assert.Equal(5001, form.Port);
                Assert.False(Ui.Get<NumericUpDown>(form, "numericNumRequestsToBundle").Enabled);

                form.IpAddress = "127.0.0.1";
                form.Port = sim.Simulator.DriveUdpPorts[0]; // axis 0: the handler answers false
                Ui.Call(form, "buttonConnectCustom_Click");
                Assert.True(form.Visible);

                form.Port = sim.Simulator.DriveUdpPorts[1];
                Ui.Call(form, "buttonConnectCustom_Click");
                Assert.False(form.Visible);
                Assert.True(elmo.IsConnected);
            }
        }
    }
}
