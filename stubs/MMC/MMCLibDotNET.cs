// Stand-in for Elmo's MMC .NET library (the G-MAS Maestro client): the calls that the Maestro tester makes,
// sent as text lines over TCP to the Maestro of stubs/DeviceSim (protocol in stubs/DeviceSim/Maestro.cs).
// The Maestro's TCP port is MMCConnection.RpcPort (4000, as DeviceSim's default).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using NLog;

namespace ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET
{
    public enum MMC_BOOLEAN_PARAMETER_LIST_ENUM { MMC_PROTOCOL_TYPE_PARAM = 1, MMC_SYNCP_CYCLE_TIME = 2 }
    public enum MMC_CONNECTION_ACCESS_ENUM { MMC_OWNER = 0 }
    public enum MC_FIELD_BUS { MC_ECAT = 1, MC_CAN = 2 }
    public enum MMC_OPERATION_STATE_ENUM { MMC_PREOP_STATE = 1, MMC_OP_STATE = 2 }
    public enum MC_BUFFERED_MODE_ENUM { MC_ABORTING_MODE = 0, MC_BUFFERED_MODE = 1 }
    public enum MC_DIRECTION_ENUM { MC_POSITIVE_DIRECTION = 1, MC_SHORTEST_WAY = 2, MC_NEGATIVE_DIRECTION = 3, MC_CURRENT_DIRECTION = 4 }

    /// <summary>CiA 402 modes of operation.</summary>
    public enum OPM402
    {
        OPM402_NO_MODE = 0, OPM402_PROFILE_POSITION_MODE = 1, OPM402_PROFILE_VELOCITY_MODE = 3, OPM402_PROFILE_TORQUE_MODE = 4,
        OPM402_HOMING_MODE = 6, OPM402_CYCLIC_SYNC_POSITION_MODE = 8, OPM402_CYCLIC_SYNC_VELOCITY_MODE = 9, OPM402_CYCLIC_SYNC_TORQUE_MODE = 10,
    }

    [Flags]
    public enum MC_STATE_SINGLE
    {
        NO_STATE = 0, DISABLED = 0x1, STAND_STILL = 0x2, ERROR_STOP = 0x4, STOPPING = 0x8, HOMING = 0x10,
        DISCRETE_MOTION = 0x20, CONTINUOUS_MOTION = 0x40, SYNCHRONIZED_MOTION = 0x80,
    }

    public enum MMC_PARAMETER_LIST_ENUM
    {
        MMC_USER_POSITION_UNIT_PARAM = 1, MMC_USER_POSITION_OFFSET_PARAM = 2, MMC_TRACK_ERROR_PARAM = 3,
        MMC_MAX_VELOCITY_PARAM = 4, MMC_MAX_ACCELERATION_PARAM = 5, MMC_MAX_DECELERATION_PARAM = 6,
        MMC_SW_LIMIT_POSITIVE_PARAM = 7, MMC_SW_LIMIT_NEGATIVE_PARAM = 8, MMC_MOTION_COUNTS_PER_REV_PARAM = 9,
    }

    public class MMCException : Exception
    {
        public MMCException(int error, string message)
            : base(message)
        {
            MMCError = error;
        }

        public int MMCError { get; }
    }

    /// <summary>
    ///   One connection to the Maestro: a request line, a reply line "OK values..." or "ERR code message".
    /// </summary>
    internal class MaestroLink
    {
        private readonly TcpClient _client;
        private readonly StreamReader _reader;
        private readonly StreamWriter _writer;

        public MaestroLink(TcpClient client)
        {
            _client = client;
            _reader = new StreamReader(client.GetStream(), Encoding.ASCII);
            _writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\n" };
        }

        public string[] Call(string request)
        {
            lock (this) {
                _writer.WriteLine(request);
                string reply = _reader.ReadLine() ?? throw new MMCException(-1, "The Maestro closed the connection");
                var words = reply.Split(' ');
                if (words[0] == "ERR") {
                    throw new MMCException(int.Parse(words[1], CultureInfo.InvariantCulture), string.Join(" ", words.Skip(2)));
                }
                return words.Skip(1).ToArray();
            }
        }

        public void Close() => _client.Close();
    }

    public static class MMCConnection
    {
        private static readonly Logger Log = LogManager.GetLogger(nameof(MMCConnection));
        private static readonly Dictionary<int, MaestroLink> Links = new Dictionary<int, MaestroLink>();

        /// <summary>
        ///   The Maestro's TCP port.
        /// </summary>
        public static int RpcPort = 4000;

        internal static MaestroLink Link(int handle)
        {
            lock (Links) {
                MaestroLink link;
                if (!Links.TryGetValue(handle, out link)) { throw new MMCException(-2, "No connection with handle " + handle); }
                return link;
            }
        }

        internal static string[] Call(int handle, string request) => Link(handle).Call(request);

        /// <summary>
        ///   0 on success (the handle is set), else an error code.
        /// </summary>
        public static int ConnectRPC(IPAddress remote, IPAddress local, int localPort, out int handle, bool useRpcOver2Ports, int connectTimeoutMs, int replyTimeoutMs)
        {
            handle = -1;
            try {
                var client = new TcpClient(remote.AddressFamily) { NoDelay = true, ReceiveTimeout = Math.Max(replyTimeoutMs, 1000) };
                client.Connect(remote, RpcPort);
                var link = new MaestroLink(client);
                handle = int.Parse(link.Call("HELLO")[0], CultureInfo.InvariantCulture);
                lock (Links) { Links[handle] = link; }
                Log.Info($"Connected to the Maestro at {remote}:{RpcPort}, handle {handle}");
                return 0;
            }
            catch (Exception ex) when (ex is SocketException || ex is IOException) {
                Log.Error(ex, $"No Maestro at {remote}:{RpcPort}");
                return (ex as SocketException)?.ErrorCode ?? -1;
            }
        }

        public static void CloseConnection(int handle)
        {
            MaestroLink link;
            lock (Links) {
                if (!Links.TryGetValue(handle, out link)) { return; }
                Links.Remove(handle);
            }
            link.Close();
            Log.Info("Disconnected from the Maestro, handle " + handle);
        }

        public static uint ReadGlobalBoolParameter(int handle, MMC_BOOLEAN_PARAMETER_LIST_ENUM parameter, int index, byte access)
        {
            return uint.Parse(Call(handle, "GLOBAL " + (int)parameter)[0], CultureInfo.InvariantCulture);
        }

        public static void EnablePreOPMode(int handle) => Call(handle, "PREOP");
        public static void EnableOPMode(int handle) => Call(handle, "OP");

        public static void GetOperationMode(int handle, out byte mode)
        {
            mode = byte.Parse(Call(handle, "MODE")[0], CultureInfo.InvariantCulture);
        }

        public static void ResetControl(int handle) => Call(handle, "RESET");

        public static void GetMaestroTime(int handle, out DateTime time)
        {
            time = DateTime.Parse(Call(handle, "TIME")[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        /// <summary>
        ///   0 little-endian, 1 big-endian.
        /// </summary>
        public static int GetGMASEndianness(int handle)
        {
            return int.Parse(Call(handle, "ENDIAN")[0], CultureInfo.InvariantCulture);
        }

        public static short[] ModbusReadRegisters(int handle, int start, int count)
        {
            return Call(handle, $"MBREAD {start} {count}").Select(v => short.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        }

        public static void ModbusWriteRegisters(int handle, int start, short[] values)
        {
            Call(handle, $"MBWRITE {start} " + string.Join(" ", values));
        }
    }

    /// <summary>
    ///   A node on the Maestro's bus, addressed by name.
    /// </summary>
    public class MMCNode
    {
        public MMCNode(string name, int handle)
        {
            Name = name;
            Handle = handle;
            Call("OPEN");
        }

        public string Name { get; }
        public int Handle { get; }

        internal string[] Call(string request) => MMCConnection.Call(Handle, Name + " " + request);

        public double GetParameter(MMC_PARAMETER_LIST_ENUM parameter, int index)
        {
            return double.Parse(Call($"PARAM {(int)parameter} {index}")[0], CultureInfo.InvariantCulture);
        }

        public void SetParameter(double value, MMC_PARAMETER_LIST_ENUM parameter, int index)
        {
            Call(string.Format(CultureInfo.InvariantCulture, "SETPARAM {0} {1} {2}", (int)parameter, index, value));
        }
    }

    /// <summary>
    ///   One axis; the move settings are sent with each move.
    /// </summary>
    public class MMCSingleAxis : MMCNode
    {
        public MMCSingleAxis(string name, int handle)
            : base(name, handle)
        {
        }

        public double Velocity { get; set; }
        public double Acceleration { get; set; }
        public double Deceleration { get; set; }
        public double Jerk { get; set; }
        public MC_DIRECTION_ENUM Direction { get; set; } = MC_DIRECTION_ENUM.MC_POSITIVE_DIRECTION;

        private double Number(string request) => double.Parse(Call(request)[0], CultureInfo.InvariantCulture);

        public void PowerOn(MC_BUFFERED_MODE_ENUM mode) => Call("POWERON");
        public void PowerOff(MC_BUFFERED_MODE_ENUM mode) => Call("POWEROFF");
        public void Stop(MC_BUFFERED_MODE_ENUM mode) => Call("STOP");
        public void Halt(MC_BUFFERED_MODE_ENUM mode) => Call("HALT");
        public void Reset() => Call("RESET");

        /// <summary>
        ///   Throws MMCException 1009 when the axis is already at the position.
        /// </summary>
        public int MoveAbsolute(double position, MC_BUFFERED_MODE_ENUM mode)
        {
            Call(string.Format(CultureInfo.InvariantCulture, "MOVEABS {0} {1} {2} {3}", position, Velocity, Acceleration, Deceleration));
            return 0;
        }

        public void MoveVelocity(float velocity, MC_BUFFERED_MODE_ENUM mode)
        {
            Call(string.Format(CultureInfo.InvariantCulture, "MOVEVEL {0} {1} {2}", velocity, Acceleration, Deceleration));
        }

        public double GetActualPosition() => Number("GET POS");
        public double GetActualVelocity() => Number("GET VEL");
        public double GetActualTorque() => Number("GET TORQUE");
        public uint GetAxisMode() => (uint)Number("GET AXISMODE");
        public uint GetDigInputs() => (uint)Number("GET INPUTS");
        public OPM402 GetOpMode() => (OPM402)(int)Number("GET OPMODE");
        public ushort GetSyncTime() => (ushort)Number("GET SYNCTIME");

        public ushort GetAxisError(ref ushort emergencyError)
        {
            var values = Call("GET ERROR");
            emergencyError = ushort.Parse(values[1], CultureInfo.InvariantCulture);
            return ushort.Parse(values[0], CultureInfo.InvariantCulture);
        }

        public void GetStatusRegister(ref uint statusRegister, ref uint mcsLimitRegister, ref byte endOfMotionReason)
        {
            var values = Call("GET STATUSREG");
            statusRegister = uint.Parse(values[0], CultureInfo.InvariantCulture);
            mcsLimitRegister = uint.Parse(values[1], CultureInfo.InvariantCulture);
            endOfMotionReason = byte.Parse(values[2], CultureInfo.InvariantCulture);
        }

        /// <summary>
        ///   The axis state (MC_STATE_SINGLE flags), its error id and the drive's status word.
        /// </summary>
        public uint ReadStatus(ref ushort axisErrorId, ref ushort statusWord)
        {
            var values = Call("GET STATE");
            axisErrorId = ushort.Parse(values[1], CultureInfo.InvariantCulture);
            statusWord = ushort.Parse(values[2], CultureInfo.InvariantCulture);
            return uint.Parse(values[0], CultureInfo.InvariantCulture);
        }

        /// <summary>
        ///   Sends a drive command over SDO and returns its reply as a number.
        /// </summary>
        public int SendIntCmdViaSDO(string command, int timeoutMs) => (int)Number("SDO " + command);

        public void ElmoGetSyncParam(byte[] command, ref int result)
        {
            result = (int)Number("SDO " + Encoding.ASCII.GetString(command));
        }

        public void UploadSDO(ushort index, byte subIndex, out uint value, int timeoutMs)
        {
            value = (uint)Number($"UPLOAD {index} {subIndex}");
        }
    }
}
