using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using PWLib.Hardware.Elmo;

namespace AlraDex.Tests
{
    /// <summary>
    ///   DeviceSim started in-process on free loopback ports.
    /// </summary>
    public sealed class Sim : IDisposable
    {
        public readonly DeviceSim.Simulator Simulator = new DeviceSim.Simulator();

        public Sim()
        {
            Simulator.Start();
        }

        public DeviceSim.ElmoDrive Drive0 => Simulator.Drives[0];

        /// <summary>
        ///   Puts the axis at the physical angle quickly.
        /// </summary>
        public static void MoveTo(DeviceSim.ElmoDrive drive, double degs)
        {
            drive.Execute("MO=1");
            drive.Execute("AC=1e12");
            drive.Execute("DC=1e12");
            drive.Execute("SP=1e10");
            drive.Execute("PA=" + Math.Round(degs / 360 * drive.CountsPerRev));
            drive.Execute("BG");
            Thread.Sleep(400);
        }

        public ElmoCommSession ConnectTcp(int axis = 0)
        {
            var elmo = new ElmoCommSession();
            elmo.ConnectTcp("127.0.0.1", Simulator.DriveTcpPorts[axis], false, true);
            return elmo;
        }

        public void Dispose()
        {
            Simulator.Dispose();
        }
    }

    /// <summary>
    ///   A serial port name: socat links a pty to a TCP port (the program opens it through the pty shim).
    /// </summary>
    public sealed class Socat : IDisposable
    {
        private static int _count;
        private readonly Process _process;

        public Socat(int tcpPort)
        {
            PortName = $"/tmp/ttySimTest{Process.GetCurrentProcess().Id}_{Interlocked.Increment(ref _count)}";
            _process = Process.Start(new ProcessStartInfo("socat", $"pty,link={PortName},raw,echo=0 tcp:127.0.0.1:{tcpPort}") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(PortName); i++) { Thread.Sleep(20); }
        }

        public string PortName { get; }

        public void Dispose()
        {
            if (!_process.HasExited) { _process.Kill(); }
            _process.WaitForExit();
        }
    }
}
