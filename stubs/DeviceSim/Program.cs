// DeviceSim: the stand-in for the hardware. Console start: DeviceSim.exe [basePort]; prints its ports.
using System;
using System.Linq;
using System.Threading;

namespace DeviceSim
{
    public static class Program
    {
        /// <summary>
        ///   DeviceSim.exe [basePort] [--axis3]: the drives from basePort (5006), the Maestro on 4000 (with a03 when --axis3).
        /// </summary>
        public static void Main(string[] args)
        {
            int basePort = args.Length > 0 && args[0] != "--axis3" ? int.Parse(args[0]) : 5006;
            var sim = new Simulator();
            sim.Start(basePort, args.Contains("--axis3"), 4000);
            for (int axis = 0; axis < 2; axis++) {
                Console.WriteLine($"Elmo drive axis {axis}: TCP and UDP 127.0.0.1:{sim.DriveTcpPorts[axis]}, serial link TCP 127.0.0.1:{sim.DriveSerialPorts[axis]}");
            }
            Console.WriteLine($"L-Mount board on axis 0's serial link; PWBus axis: TCP 127.0.0.1:{sim.PWBusAxisPort}");
            Console.WriteLine($"Maestro: TCP 127.0.0.1:{sim.MaestroPort}, axes a01, a02{(args.Contains("--axis3") ? ", a03" : "")}");
            Console.WriteLine("Running; Ctrl+C ends.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
