using System;
using System.Threading;
using PWLib.Hardware.Elmo;
using Xunit;

namespace AlraDex.Tests
{
    public class ElmoLinkTests
    {
        [Fact]
        public void EncoderMonitorThreadReadsPxAndRunsAQueuedAction()
        {
            using (var sim = new Sim())
            using (var socat = new Socat(sim.Simulator.DriveSerialPorts[0])) {
                sim.Drive0.Set("PX", 12345);
                // The monitor type is not public, so it is looked up by name and built through its
                // non-public constructor.
                var type = typeof(Program).Assembly.GetType("AlraDex.RenriVia.ElmoEncoderMonitorThread");
                var monitor = Activator.CreateInstance(type, true);
                Ui.Call(monitor, "Connect", socat.PortName);
                Assert.True(Ui.Get<bool>(monitor, "IsConnected"));
                // This gives the monitor thread time to poll PX at least once.
                Thread.Sleep(300);
                Assert.Equal(12345, Ui.Get<int>(monitor, "LastEncoderValue"));

                // The queued action runs on the monitor thread, and the next poll then shows the
                // new PX.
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
