using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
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
        /// <summary>
        ///   A PWBus peer on loopback that answers each request with the bytes that reply makes of it.
        /// </summary>
        private static PWBusAxisClient ClientOf(Func<byte[], byte[]> reply)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() => {
                using (var peer = listener.AcceptTcpClient()) {
                    var buffer = new byte[64];
                    int n;
                    while ((n = peer.GetStream().Read(buffer, 0, buffer.Length)) > 0) {
                        var answer = reply(buffer.Take(n).ToArray());
                        peer.GetStream().Write(answer, 0, answer.Length);
                    }
                }
                listener.Stop();
            }) { IsBackground = true }.Start();
            var client = new PWBusAxisClient();
            client.ConnectTcp("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            return client;
        }

        [Fact]
        public void PacketsCarryAChecksumAndABadOrMissingReplyFails()
        {
            var frame = PWBusLink.Encode(2, 7, PWBusLink.CommandReadValue, new byte[] { 1 });
            Assert.Equal(new byte[] { 0xAA, 2, 7, 0x10, 1, 1, 0xE5 }, frame);

            using (var client = ClientOf(request => {
                var reply = PWBusLink.Encode(0x82, request[2], request[3], new byte[] { 1, 5, 0, 0, 0 });
                reply[6] ^= 1; // corrupted on the way
                return reply;
            })) {
                Assert.Contains("bad checksum", Assert.Throws<PWBusException>(() => client.GetValue(PWBusAxisValue.Position)).Message);
            }
            using (var client = ClientOf(request => PWBusLink.Encode(0x82, (byte)(request[2] + 1), request[3], new byte[] { 1, 5, 0, 0, 0 }))) {
                Assert.Throws<TimeoutException>(() => client.GetValue(PWBusAxisValue.Position)); // only a reply to another request
            }
        }

        [Fact]
        public void AuxWindowEntersAndLeavesAuxModeAndShowsTheVersion()
        {
            using (var sim = new Sim())
            using (var socat = new Socat(sim.Simulator.DriveSerialPorts[0]))
            using (var form = new AuxCommandForm()) {
                var autoDetect = Ui.Get<CheckBox>(form, "checkBoxAutoDetectPort");
                autoDetect.Checked = true;
                Assert.Contains("No Elmo drive was found", Ui.AnswerMessageBoxes(() => Ui.Call(form, "ButtonConnect_Click")));

                autoDetect.Checked = false;
                Ui.Get<ucComPortSelector>(form, "comPortSelectorAxis0").SelectedPort = socat.PortName;
                Ui.Call(form, "ButtonConnect_Click");
                Ui.Call(form, "TimerRefresh_Tick");
                Assert.True(Ui.Get<Button>(form, "buttonDisconnect").Enabled);
                var panel = Ui.Get<ucPWBusBaseControllerInterface>(form, "ucPWBusBaseControllerInterface");
                Assert.Contains(Ui.AllControls(panel), c => c.Text == "Firmware: L-Mount sim 1.0");

                Ui.Call(form, "ButtonEnterAux_Click");
                Assert.True(sim.Simulator.LMount.InAuxMode);
                Ui.Call(form, "ButtonExitAux_Click");
                Assert.False(sim.Simulator.LMount.InAuxMode);

                Ui.Call(form, "ButtonDisconnect_Click");
                Ui.Call(form, "TimerRefresh_Tick");
                Assert.True(Ui.Get<Button>(form, "buttonConnect").Enabled);
            }
        }

        [Fact]
        public void StatusWordFillsTheSampleStatusFields()
        {
            var status = PWBusAxisClient.ParseStatusWord(0x0312);
            Assert.False(status.IsMotorEnabled);
            Assert.True(status.Input1);
            Assert.Equal(MotionState.Moving, status.MotionState);
            Assert.Equal(MotorError.OverTemperature, status.ErrorCode);

            var sample = new DataSample(DateTime.Now);
            sample.SetValue(PWBusAxisValue.StatusWord, 0x0201);
            Assert.True(sample.IsMotorEnabled);
            Assert.False(sample.Input1);
            Assert.Equal(MotionState.Idle, sample.MotionState);
            Assert.Equal(MotorError.OverCurrent, sample.ErrorCode);
            Assert.Equal(0x0201, sample.GetValue(PWBusAxisValue.StatusWord));
        }
    }
}
