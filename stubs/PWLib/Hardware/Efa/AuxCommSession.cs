// Stand-in for the maker's aux link: the PWBus on the Elmo drive's serial line, through the L-Mount board.
using System.IO.Ports;
using NLog;

namespace PWLib.Hardware.Efa
{
    public class AuxCommSession
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        private readonly int _baudRate;
        private SerialPort _port;

        /// <param name="useNewSerialLibrary">Kept for the callers; both ways read the same port.</param>
        /// <param name="baudRate">-1 for 115200.</param>
        public AuxCommSession(bool useNewSerialLibrary, int baudRate)
        {
            _baudRate = baudRate > 0 ? baudRate : 115200;
        }

        public bool IsConnected => _port != null && _port.IsOpen;
        public PWBusLink Link { get; private set; }

        public void Connect(string portName)
        {
            Disconnect();
            var port = new SerialPort(portName, _baudRate, Parity.None, 8, StopBits.One);
            port.Open();
            _port = port;
            Link = new PWBusLink(port.BaseStream);
            Log.Info("Aux link open on " + portName);
        }

        public void Disconnect()
        {
            if (_port == null) { return; }
            _port.Close();
            Log.Info("Aux link on " + _port.PortName + " closed");
            _port = null;
            Link = null;
        }
    }

    /// <summary>
    ///   The L-Mount board: in aux mode it answers the PWBus instead of passing the line to the Elmo drive.
    /// </summary>
    public class LMountAuxInterface : PWBusBaseController
    {
        private readonly AuxCommSession _aux;

        public LMountAuxInterface(AuxCommSession aux)
            : base(1)
        {
            _aux = aux;
        }

        protected override PWBusLink Link => _aux.Link;

        public void EnterAuxMode()
        {
            SendRawCommand(PWBusLink.CommandEnterAux, new byte[0]);
        }

        public void ExitAuxMode()
        {
            SendRawCommand(PWBusLink.CommandExitAux, new byte[0]);
        }
    }
}
