// Stand-in for the maker's PWLib search for Elmo drives on USB serial ports (by their /dev/serial/by-id names).
using System;
using System.IO;
using System.Linq;

namespace PWLib.Hardware.Elmo
{
    public static class ElmoUsb
    {
        /// <summary>
        ///   The first two serial ports whose USB device is an Elmo drive; throws when there is none.
        /// </summary>
        public static void FindSerialPorts(out string firstPort, out string secondPort)
        {
            const string byId = "/dev/serial/by-id";
            var ports = Directory.Exists(byId)
                ? Directory.GetFiles(byId).Where(p => p.IndexOf("elmo", StringComparison.OrdinalIgnoreCase) >= 0).OrderBy(p => p).ToList()
                : new System.Collections.Generic.List<string>();
            if (ports.Count == 0) {
                throw new Exception("No Elmo drive was found on a USB serial port.");
            }
            firstPort = ports[0];
            secondPort = ports.Count > 1 ? ports[1] : null;
        }
    }
}
