// Stand-in for the maker's PWLib Elmo drive link: the drive's text protocol over serial, TCP or UDP.
//
// Wire format (the same as in stubs/DeviceSim/ElmoDrive.cs): each command is sent ended by ';'. For
// each command the drive answers with the echo of the command and ';', then the reply and ';'. A
// query's reply is the value; an assignment or a plain command has an empty reply; a refused
// command has the reply '?' and an error code, e.g. "BG;?21;".
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NLog;

namespace PWLib.Hardware.Elmo
{
    public class ElmoCommSession
    {
        private readonly ILogger _log;
        private readonly object _sync = new object();
        private readonly List<ElmoRequest> _requests = new List<ElmoRequest>();
        private readonly StringBuilder _received = new StringBuilder();
        private readonly byte[] _readBuffer = new byte[65536];
        private Link _link;

        public ElmoCommSession()
            : this(null)
        {
        }

        public ElmoCommSession(ILogger log)
        {
            _log = log ?? LogManager.GetLogger(nameof(ElmoCommSession));
        }

        public bool IsConnected => _link != null;
        public int MaxRequestsToBundle { get; set; } = 99;
        public bool DoSingleWriteForRequests { get; set; }
        public int DefaultTimeoutMsec { get; set; } = 500;
        public int NumAttempts { get; set; } = 1;
        public int SleepBeforeReceiveMsec { get; set; }
        /// <summary>Requests sent since the connection was made.</summary>
        public int NumRequests { get; private set; }
        public double LastRoundTripTimeMsec { get; private set; }

        public void ConnectSerial(string portName, bool useNewSerialLibrary)
        {
            var port = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
            port.Open();
            Connected(new SerialLink(port, useNewSerialLibrary), "serial port " + portName);
        }

        /// <summary>
        ///   The delayed-ACK option has no setting on this platform's sockets and is left alone.
        /// </summary>
        public void ConnectTcp(string ipAddress, int port, bool disableDelayedAck, bool noDelay)
        {
            var client = new TcpClient();
            client.Connect(ipAddress, port);
            client.NoDelay = noDelay;
            Connected(new SocketLink(client.Client), $"TCP {ipAddress}:{port}");
        }

        public void ConnectUdp(string ipAddress, int port)
        {
            var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.Connect(ipAddress, port);
            Connected(new SocketLink(socket), $"UDP {ipAddress}:{port}");
        }

        private void Connected(Link link, string where)
        {
            Disconnect();
            _link = link;
            _link.Name = where;
            NumRequests = 0;
            _received.Clear();
            _log.Info("Connected to the Elmo drive on " + where);
        }

        public void Disconnect()
        {
            var link = _link;
            _link = null;
            if (link != null) {
                link.Close();
                _log.Info("Disconnected from the Elmo drive on " + link.Name);
            }
        }

        /// <summary>
        ///   True when the serial port is the drive's own USB port (a CDC ACM device).
        /// </summary>
        public bool HasNativeUsb()
        {
            return (_link as SerialLink)?.Port.PortName.Contains("ACM") == true;
        }

        /// <summary>
        ///   Drops whatever the drive sent unasked, then checks that a query is answered; throws when it is not.
        /// </summary>
        public void SyncCommStream()
        {
            lock (_sync) {
                Drain();
                GetString("SN[4]");
            }
        }

        public string GetString(string command)
        {
            return Transact(command).ResponseAsString;
        }

        public int GetInt(string command)
        {
            return Transact(command).ResponseAsInt;
        }

        public double GetDouble(string command)
        {
            return Transact(command).ResponseAsDouble;
        }

        public void SetValue(string name, double value)
        {
            Transact(name + "=" + FormatValue(value));
        }

        public void SendCommand(string command)
        {
            Transact(command);
        }

        private ElmoRequest Transact(string command)
        {
            lock (_sync) {
                var request = new ElmoRequest(command, ElmoRequest.ResponseType.Any);
                SendReceive(new[] { request });
                if (request.HasError) { throw new ElmoException(request); }
                return request;
            }
        }

        public void ClearRequests()
        {
            _requests.Clear();
        }

        public ElmoRequest AddRequest(string command, ElmoRequest.ResponseType responseType)
        {
            var request = new ElmoRequest(command, responseType);
            _requests.Add(request);
            return request;
        }

        public ElmoRequest AddSetValueRequest(string name, double value)
        {
            return AddRequest(name + "=" + FormatValue(value), ElmoRequest.ResponseType.NumberOnly);
        }

        public ElmoRequest AddCommandRequest(string command)
        {
            return AddRequest(command, ElmoRequest.ResponseType.Any);
        }

        /// <summary>
        ///   Sends every added request without waiting for the replies (CheckResponses reads them).
        /// </summary>
        public void SendRequests()
        {
            lock (_sync) {
                Send(_requests);
            }
        }

        /// <summary>
        ///   Reads replies into the sent requests for up to timeoutMs; true when every one has its reply.
        /// </summary>
        public bool CheckResponses(int timeoutMs)
        {
            lock (_sync) {
                return Receive(_requests, timeoutMs);
            }
        }

        /// <summary>
        ///   Sends the added requests, MaxRequestsToBundle at a time, and reads their replies; throws when a reply is
        ///   missing after NumAttempts tries or the drive refused a command.
        /// </summary>
        public void SendReceiveThrow()
        {
            lock (_sync) {
                SendReceive(_requests);
                var refused = _requests.FirstOrDefault(r => r.HasError);
                if (refused != null) { throw new ElmoException(refused); }
            }
        }

        private void SendReceive(IList<ElmoRequest> requests)
        {
            var watch = Stopwatch.StartNew();
            int chunk = Math.Max(1, MaxRequestsToBundle);
            for (int first = 0; first < requests.Count; first += chunk) {
                var bundle = requests.Skip(first).Take(chunk).ToList();
                for (int attempt = 1; ; attempt++) {
                    Send(bundle.Where(r => !r.HasReceivedResponse).ToList());
                    if (Receive(bundle, DefaultTimeoutMsec)) { break; }
                    string missing = bundle.First(r => !r.HasReceivedResponse).Command;
                    if (attempt >= NumAttempts) {
                        _log.Error($"No reply to {missing} within {DefaultTimeoutMsec} ms ({attempt} attempts)");
                        throw new TimeoutException($"No reply from the drive to {missing} within {DefaultTimeoutMsec} ms ({attempt} attempts)");
                    }
                    _log.Warn($"No reply to {missing} within {DefaultTimeoutMsec} ms; trying again");
                    Drain();
                }
            }
            LastRoundTripTimeMsec = watch.Elapsed.TotalMilliseconds;
        }

        private void Send(IList<ElmoRequest> requests)
        {
            var link = _link ?? throw new InvalidOperationException("Not connected to the drive");
            foreach (var request in requests) { request.Reset(); }
            if (DoSingleWriteForRequests) {
                link.Write(Encoding.ASCII.GetBytes(string.Concat(requests.Select(r => r.Command + ";"))));
            }
            else {
                foreach (var request in requests) { link.Write(Encoding.ASCII.GetBytes(request.Command + ";")); }
            }
            NumRequests += requests.Count;
            if (SleepBeforeReceiveMsec > 0) { Thread.Sleep(SleepBeforeReceiveMsec); }
        }

        /// <summary>
        ///   Fills the requests in order from the received tokens: each waits for its echo, then its reply.
        ///   Tokens before an expected echo are stale and dropped.
        /// </summary>
        private bool Receive(IList<ElmoRequest> requests, int timeoutMs)
        {
            var link = _link ?? throw new InvalidOperationException("Not connected to the drive");
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            foreach (var request in requests.Where(r => !r.HasReceivedResponse)) {
                while (!request.HasReceivedResponse) {
                    string token = NextToken(link, deadline);
                    if (token == null) { return false; }
                    if (!request.HasReceivedEchoBytes) {
                        request.HasReceivedEchoBytes = token == request.Command.Trim();
                    }
                    else {
                        request.SetReply(token);
                    }
                }
            }
            return true;
        }

        private string NextToken(Link link, DateTime deadline)
        {
            while (true) {
                string text = _received.ToString();
                int end = text.IndexOf(';');
                if (end >= 0) {
                    _received.Remove(0, end + 1);
                    return text.Substring(0, end).Trim();
                }
                int wait = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                if (wait <= 0) { return null; }
                int n = link.Read(_readBuffer, wait);
                _received.Append(Encoding.ASCII.GetString(_readBuffer, 0, n));
            }
        }

        /// <summary>
        ///   Drops what has been received and what arrives within a short while.
        /// </summary>
        private void Drain()
        {
            while (_link.Read(_readBuffer, 20) > 0) { }
            _received.Clear();
        }

        private static string FormatValue(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private abstract class Link
        {
            public string Name;
            public abstract void Write(byte[] bytes);
            /// <summary>Reads what arrives within timeoutMs; 0 when nothing did.</summary>
            public abstract int Read(byte[] buffer, int timeoutMs);
            public abstract void Close();
        }

        private class SocketLink : Link
        {
            private readonly Socket _socket;

            public SocketLink(Socket socket)
            {
                _socket = socket;
            }

            public override void Write(byte[] bytes)
            {
                _socket.Send(bytes);
            }

            public override int Read(byte[] buffer, int timeoutMs)
            {
                if (!_socket.Poll(timeoutMs * 1000, SelectMode.SelectRead)) { return 0; }
                int n = _socket.Receive(buffer);
                if (n == 0 && _socket.SocketType == SocketType.Stream) { throw new IOException("The drive closed the connection"); }
                return n;
            }

            public override void Close()
            {
                _socket.Close();
            }
        }

        private class SerialLink : Link
        {
            private readonly bool _useBaseStream;

            public SerialLink(SerialPort port, bool useBaseStream)
            {
                Port = port;
                _useBaseStream = useBaseStream;
            }

            public SerialPort Port { get; }

            public override void Write(byte[] bytes)
            {
                Port.Write(bytes, 0, bytes.Length);
            }

            public override int Read(byte[] buffer, int timeoutMs)
            {
                Port.ReadTimeout = Math.Max(1, timeoutMs);
                try {
                    return _useBaseStream ? Port.BaseStream.Read(buffer, 0, buffer.Length) : Port.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException) {
                    return 0;
                }
            }

            public override void Close()
            {
                Port.Close();
            }
        }
    }
}
