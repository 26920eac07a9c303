// DeviceSim: the stand-in for the hardware. Console start: DeviceSim.exe [basePort]; prints its ports.
using System;
using System.Threading;

namespace DeviceSim
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int basePort = args.Length > 0 ? int.Parse(args[0]) : 5006;
            var sim = new Simulator();
            sim.Start(basePort);
            for (int axis = 0; axis < 2; axis++) {
                Console.WriteLine($"Elmo drive axis {axis}: TCP and UDP 127.0.0.1:{sim.DriveTcpPorts[axis]}, serial link TCP 127.0.0.1:{sim.DriveSerialPorts[axis]}");
            }
            Console.WriteLine($"L-Mount board on axis 0's serial link; PWBus axis: TCP 127.0.0.1:{sim.PWBusAxisPort}");
            Console.WriteLine("Running; Ctrl+C ends.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
