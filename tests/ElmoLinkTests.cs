using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PWLib.Hardware.Elmo;
using Xunit;

namespace AlraDex.Tests
{
    public class ElmoLinkTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ReadsAndWritesOverTcpAndUdp(bool udp)
        {
            using (var sim = new Sim()) {
                var elmo = new ElmoCommSession();
                if (udp) { elmo.ConnectUdp("127.0.0.1", sim.Simulator.DriveUdpPorts[1]); }
                else { elmo.ConnectTcp("127.0.0.1", sim.Simulator.DriveTcpPorts[1], true, true); }

                Assert.Equal(18880000, elmo.GetInt("CA[18]"));
                elmo.SetValue("KP[1]", 2.5);
                Assert.Equal(2.5, elmo.GetDouble("KP[1]"));
                Assert.Equal(2.5, sim.Simulator.Drives[1].Get("KP[1]"));
                Assert.Contains("01.01.15.00", elmo.GetString("VR"));
                elmo.Disconnect();
                Assert.False(elmo.IsConnected);
            }
        }

        [Fact]
        public void OneBundleFillsEachRequestAndADriveErrorIsMarked()
        {
            using (var sim = new Sim()) {
                var elmo = sim.ConnectTcp();
                elmo.ClearRequests();
                var counts = elmo.AddRequest("CA[18]", ElmoRequest.ResponseType.NumberOnly);
                var set = elmo.AddSetValueRequest("SP", 1000);
                var begin = elmo.AddCommandRequest("BG"); // the motor is off
                var hall = elmo.AddRequest("((SR>>24)&1)", ElmoRequest.ResponseType.NumberOnly);
                elmo.SendRequests();
                Assert.True(elmo.CheckResponses(1000));

                Assert.Equal(32000000, counts.ResponseAsInt);
                Assert.True(set.HasReceivedResponse && !set.HasError);
                Assert.True(begin.HasError);
                Assert.Equal(DeviceSim.ElmoDrive.ErrorMotorMustBeOn, begin.ErrorCode);
                Assert.InRange(hall.ResponseAsInt, 0, 1);
                Assert.Equal(1000, sim.Drive0.Get("SP"));

                var ex = Assert.Throws<ElmoException>(() => elmo.SendReceiveThrow());
                Assert.Equal(DeviceSim.ElmoDrive.ErrorMotorMustBeOn, ex.ErrorCode);
                Assert.Throws<ElmoException>(() => elmo.GetInt("NOSUCH"));
            }
        }

        [Fact]
        public void AMissingReplyTimesOutAfterEachAttempt()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int received = 0;
            var silent = new Thread(() => {
                using (var client = listener.AcceptTcpClient()) {
                    var buffer = new byte[100];
                    int n;
                    while ((n = client.GetStream().Read(buffer, 0, buffer.Length)) > 0) {
                        received += Array.FindAll(buffer, b => b == (byte)';').Length;
                        Array.Clear(buffer, 0, n);
                    }
                }
            }) { IsBackground = true };
            silent.Start();

            var elmo = new ElmoCommSession { DefaultTimeoutMsec = 200, NumAttempts = 3 };
            elmo.ConnectTcp("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, false, true);
            var watch = Stopwatch.StartNew();
            var ex = Assert.Throws<TimeoutException>(() => elmo.GetInt("PX"));
            Assert.Contains("PX", ex.Message);
            Assert.InRange(watch.ElapsedMilliseconds, 600, 3000);
            Assert.Equal(3, received);
            elmo.Disconnect();
            listener.Stop();
        }

        [Fact]
        public void SyncCommStreamDropsStaleReplies()
        {
            using (var sim = new Sim()) {
                var elmo = sim.ConnectTcp();
                elmo.ClearRequests();
                elmo.AddRequest("CA[18]", ElmoRequest.ResponseType.NumberOnly);
                elmo.AddRequest("TS", ElmoRequest.ResponseType.NumberOnly);
                elmo.SendRequests(); // replies never read
                Thread.Sleep(100);

                elmo.SyncCommStream();
                Assert.Equal(5, elmo.GetInt("UM"));
            }
        }

        [Fact]
        public void ConnectsOverSerialThroughSocat()
        {
            using (var sim = new Sim())
            using (var socat = new Socat(sim.Simulator.DriveSerialPorts[0])) {
                var elmo = new ElmoCommSession();
                elmo.ConnectSerial(socat.PortName, true);
                elmo.SyncCommStream();
                Assert.Equal(32000000, elmo.GetInt("CA[18]"));
                Assert.False(elmo.HasNativeUsb());
                elmo.Disconnect();
            }
        }

        [Fact]
        public void StatusRegisterAndFaultsDecode()
        {
            var sr = new ElmoStatusRegister((1 << 4) | (1 << 6) | (2 << 14) | (3 << 16) | (1 << 25) | (1 << 28));
            Assert.True(sr.MotorEnabled && sr.FaultOccurred && sr.HallBState && sr.IsSafetyInput1OK);
            Assert.False(sr.HallAState || sr.IsSafetyInput2OK || sr.IsHomeCaptureActive);
            Assert.Equal(ElmoProfilerMode.Position, sr.CurrentProfilerMode);
            Assert.Equal(ElmoRecorderStatus.Waveforms, sr.RecorderStatus);

            Assert.Empty(ElmoDriveFault.GetDescriptions(0));
            Assert.Equal(new[] { "Peak current exceeded", "Unknown fault (bit 31)" }, ElmoDriveFault.GetDescriptions(0x80000002));
        }

        [Fact]
        public void EncoderMonitorThreadReadsPxAndRunsAQueuedAction()
        {
            using (var sim = new Sim())
            using (var socat = new Socat(sim.Simulator.DriveSerialPorts[0])) {
                sim.Drive0.Set("PX", 12345);
                var type = typeof(Program).Assembly.GetType("AlraDex.RenriVia.ElmoEncoderMonitorThread");
                var monitor = Activator.CreateInstance(type, true);
                Ui.Call(monitor, "Connect", socat.PortName);
                Assert.True(Ui.Get<bool>(monitor, "IsConnected"));
                Thread.Sleep(300);
                Assert.Equal(12345, Ui.Get<int>(monitor, "LastEncoderValue"));

                Ui.Call(monitor, "RunOnThread", new Action<ElmoCommSession>(elmo => elmo.SetValue("PX", 777)));
                Thread.Sleep(300);
                Assert.Equal(777, Ui.Get<int>(monitor, "LastEncoderValue"));

                Ui.Call(monitor, "Disconnect");
                Assert.False(Ui.Get<bool>(monitor, "IsConnected"));
                Assert.Null(Ui.Get<Exception>(monitor, "LastException"));
            }
        }
    }
}
