// DeviceSim: the stand-in for the hardware on 127.0.0.1. Starts the simulated devices and their listeners;
// started by Program.cs as a console program, or in-process by tests (port 0 picks free ports).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceSim
{
    public class Simulator : IDisposable
    {
        private readonly List<IDisposable> _listeners = new List<IDisposable>();
        private volatile bool _stopping;

        public ElmoDrive[] Drives { get; } = { new ElmoDrive(0), new ElmoDrive(1) };

        /// <summary>
        ///   TCP and UDP ports of each drive's Ethernet link, and the TCP port of each drive's serial link (for socat).
        /// </summary>
        public int[] DriveTcpPorts { get; } = new int[2];
        public int[] DriveUdpPorts { get; } = new int[2];
        public int[] DriveSerialPorts { get; } = new int[2];
        public int PWBusAxisPort { get; private set; }
        public int MaestroPort { get; private set; }
        public Maestro Maestro { get; private set; }

        public LMountBoard LMount { get; private set; }
        public PWBusAxis PWBusAxis { get; private set; }

        /// <summary>
        ///   Starts every listener; with basePort 0 each takes a free port.
        /// </summary>
        public void Start(int basePort = 0, bool maestroAxis3 = false, int maestroPort = 0)
        {
            for (int axis = 0; axis < 2; axis++) {
                var drive = Drives[axis];
                DriveTcpPorts[axis] = ServeTcp(basePort == 0 ? 0 : basePort + axis, stream => ServeElmoText(drive, stream));
                DriveUdpPorts[axis] = ServeUdp(basePort == 0 ? 0 : basePort + axis, data => ElmoReplies(drive, new StringBuilder(data)));
                if (axis == 1) {
                    DriveSerialPorts[axis] = ServeTcp(basePort == 0 ? 0 : basePort + 100 + axis, stream => ServeElmoText(drive, stream));
                }
            }
            LMount = new LMountBoard(Drives[0]);
            DriveSerialPorts[0] = ServeTcp(basePort == 0 ? 0 : basePort + 100, LMount.Serve);
            PWBusAxis = new PWBusAxis(Drives[0]);
            PWBusAxisPort = ServeTcp(basePort == 0 ? 0 : basePort + 200, PWBusAxis.Serve);
            Maestro = new Maestro(Drives, maestroAxis3);
            MaestroPort = ServeTcp(maestroPort, Maestro.Serve);
        }

        public void Dispose()
        {
            _stopping = true;
            lock (_listeners) {
                foreach (var listener in _listeners) { listener.Dispose(); }
            }
        }

        /// <summary>
        ///   Answers the Elmo text protocol (see ElmoDrive.cs) on a stream until it closes.
        /// </summary>
        public static void ServeElmoText(ElmoDrive drive, Stream stream)
        {
            var pending = new StringBuilder();
            var buffer = new byte[4096];
            int n;
            while ((n = stream.Read(buffer, 0, buffer.Length)) > 0) {
                pending.Append(Encoding.ASCII.GetString(buffer, 0, n));
                string replies = string.Concat(ElmoReplies(drive, pending));
                if (replies.Length > 0) {
                    byte[] bytes = Encoding.ASCII.GetBytes(replies);
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        /// <summary>
        ///   Runs each complete command in the buffer, leaving an incomplete one there; returns each one's echo and reply.
        /// </summary>
        public static List<string> ElmoReplies(ElmoDrive drive, StringBuilder pending)
        {
            var replies = new List<string>();
            string text = pending.ToString();
            int start = 0;
            for (int i = 0; i < text.Length; i++) {
                if (text[i] != ';' && text[i] != '\r' && text[i] != '\n') { continue; }
                string command = text.Substring(start, i - start).Trim();
                start = i + 1;
                if (command.Length == 0) { continue; }
                replies.Add(command + ";" + drive.Execute(command) + ";");
            }
            pending.Remove(0, start);
            return replies;
        }

        private void Keep(IDisposable listener)
        {
            lock (_listeners) { _listeners.Add(listener); }
        }

        public int ServeTcp(int port, Action<Stream> serve)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Keep(new Disposer(listener.Stop));
            Run(() => {
                while (!_stopping) {
                    var client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    Keep(client);
                    Run(() => {
                        using (client) {
                            serve(client.GetStream());
                        }
                    });
                }
            });
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        /// <summary>
        ///   Answers each datagram with a datagram for each reply.
        /// </summary>
        private int ServeUdp(int port, Func<string, List<string>> answer)
        {
            var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            Keep(udp);
            Run(() => {
                while (!_stopping) {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] request = udp.Receive(ref from);
                    foreach (string text in answer(Encoding.ASCII.GetString(request))) {
                        byte[] reply = Encoding.ASCII.GetBytes(text);
                        udp.Send(reply, reply.Length, from);
                    }
                }
            });
            return ((IPEndPoint)udp.Client.LocalEndPoint).Port;
        }

        /// <summary>
        ///   Runs the loop on a background thread; a closed socket ends it quietly.
        /// </summary>
        private void Run(Action loop)
        {
            new Thread(() => {
                try {
                    loop();
                }
                catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException) {
                }
            }) { IsBackground = true }.Start();
        }

        private class Disposer : IDisposable
        {
            private readonly Action _dispose;
            public Disposer(Action dispose) { _dispose = dispose; }
            public void Dispose() { _dispose(); }
        }
    }
}
