using System.Linq;
using System.Windows.Forms;
using AlraDex.ElmoTester;
using PWLib.Hardware.Elmo;
using PWLib.MotionControl;
using Xunit;
using ZedGraph;

namespace AlraDex.Tests
{
    public class ElmoWindowTests
    {
        /// <summary>
        ///   The limits that ElmoUnwindEncoderForm sets (centre 180).
        /// </summary>
        private static readonly AbsoluteEncoderUnwinder Unwinder = new AbsoluteEncoderUnwinder
        {
            MinPosDegs = -174, MaxPosDegs = 534, MinPosDegsIfCcwLow = 179, MaxPosDegsIfCcwHigh = 186, MinPosDegsIfCwHigh = 174, MaxPosDegsIfCwLow = 181,
        };

        [Theory]
        [InlineData(100.0, true, false, 0)]   // inside the window and both sensor bounds
        [InlineData(-260.0, true, false, 1)]  // below the window
        [InlineData(-180.0, false, false, 1)] // CCW low: at least 179; CW low: at most 181
        [InlineData(540.0, false, true, -1)]  // above the window; CW high: at least 174
        [InlineData(-170.0, false, true, 1)]  // in the window, but CCW low and CW high need at least 179
        public void UnwinderFindsTheTurnsThatMeetEveryBound(double pos, bool ccw, bool cw, int revs)
        {
            var result = Unwinder.Unwind(pos, ccw, cw);
            Assert.Equal(revs, result.NumRevsToUnwind);
            Assert.True(result.PassesConstraints);
            Assert.Null(result.FailedConstraintInfo);
            Assert.Equal(pos + 360 * revs, result.UnwoundPosDegs);
            Assert.Equal(revs == 0, result.OutputMatchesInput);
        }

        [Fact]
        public void UnwinderNamesTheBoundThatNoTurnMeets()
        {
            var result = Unwinder.Unwind(190, false, false); // needs 179..181: no whole turn gets there
            Assert.False(result.PassesConstraints);
            Assert.Equal(0, result.NumRevsToUnwind);
            Assert.Equal("190.00000 is above MaxPosDegsIfCwLow (CW sensor low): 181", result.FailedConstraintInfo);
        }

        [Fact]
        public void UnwindThroughTheFormOffsetsTheDriveEncoderByTheTurnsShown()
        {
            using (var sim = new Sim())
            using (var form = new ElmoUnwindEncoderForm(sim.ConnectTcp())) {
                sim.Drive0.Set("HF[2]", 0);
                sim.Drive0.Set("PX", -16000000); // -180 degs
                form.PosDegs = -180;
                string asked = Ui.AnswerMessageBoxes(() => Ui.Call(form, "buttonUnwind_Click"));
                Assert.Contains("Unwinding encoder by 1 revs", asked);
                Assert.Equal(16000000, sim.Drive0.Get("PX"));
                Assert.Equal(1, sim.Drive0.Get("HF[2]"));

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
                    Assert.Contains("Not connected", Ui.AnswerMessageBoxes(() => Ui.Call(form, "buttonReadTable_Click")));

                    elmo.ConnectTcp("127.0.0.1", sim.Simulator.DriveTcpPorts[0], false, true);
                    sim.Drive0.Set("NT[5]", 250);
                    Ui.Call(form, "buttonReadTable_Click");
                    var curve = Ui.Get<ZedGraphControl>(form, "graphCoggingTable").GraphPane.CurveList.Single();
                    Assert.Equal(256, curve.Points.Count);
                    Assert.Equal(0.25, curve.Points[4].Y);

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
                form.ConnectClicked += () => {
                    elmo.ConnectUdp(form.IpAddress, form.Port);
                    return elmo.GetInt("CA[18]") == 18880000;
                };
                form.Show();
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
