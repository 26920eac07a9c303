// Stand-in for the maker's PWBus axis client: reads an axis's values over serial or TCP.
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using PWLib.MotionControl;

namespace PWLib.Hardware.Efa
{
    public enum PWBusAxisValue
    {
        Position = 1,
        PositionError = 2,
        Velocity = 3,
        StatusWord = 4,
    }

    public class PWBusAxisStatusWord
    {
        public bool IsMotorEnabled;
        public bool Input1;
        public MotionState MotionState;
        public MotorError ErrorCode;
    }

    public class PWBusAxisClient : PWBusBaseController
    {
        private IDisposable _connection;
        private PWBusLink _link;

        public PWBusAxisClient(byte address = 2)
            : base(address)
        {
        }

        protected override PWBusLink Link => _link ?? throw new InvalidOperationException("Not connected to the PWBus axis");
        public bool IsConnected => _link != null;

        public void ConnectSerial(string portName)
        {
            var port = new SerialPort(portName, 115200, Parity.None, 8, StopBits.One);
            port.Open();
            Connected(port, port.BaseStream);
        }

        public void ConnectTcp(string host, int port)
        {
            var client = new TcpClient(host, port) { NoDelay = true };
            Connected(client, client.GetStream());
        }

        private void Connected(IDisposable connection, Stream stream)
        {
            Disconnect();
            _connection = connection;
            _link = new PWBusLink(stream);
        }

        public void Disconnect()
        {
            _connection?.Dispose();
            _connection = null;
            _link = null;
        }

        /// <summary>
        ///   Position and position error in counts, velocity in counts per second, or the status word.
        /// </summary>
        public double GetValue(PWBusAxisValue value)
        {
            var reply = Link.Transact(Address, PWBusLink.CommandReadValue, new[] { (byte)value });
            if (reply.Length != 5 || reply[0] != (byte)value) { throw new PWBusException("Unexpected reply to reading " + value); }
            return BitConverter.ToInt32(reply, 1);
        }

        /// <summary>
        ///   Status word bits: 0 motor enabled, 1 input 1, 4-7 motion state, 8-15 error code.
        /// </summary>
        public static PWBusAxisStatusWord ParseStatusWord(int statusWord)
        {
            return new PWBusAxisStatusWord
            {
                IsMotorEnabled = (statusWord & 1) != 0,
                Input1 = (statusWord & 2) != 0,
                MotionState = (MotionState)((statusWord >> 4) & 0xF),
                ErrorCode = (MotorError)((statusWord >> 8) & 0xFF),
            };
        }
    }
}
