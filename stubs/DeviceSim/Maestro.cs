// DeviceSim: the stand-in for an Elmo G-MAS "Maestro" controller; its axes a01 and a02 are the two simulated
// drives (a03 a third one, only when asked for), g04 a node with parameters only.
//
// Protocol (the same as in stubs/MMC/MMCLibDotNET.cs): one request line, one reply line, ASCII over TCP.
// A reply is "OK" and its values, or "ERR code message". Requests:
//   HELLO -> handle;  GLOBAL 1 (protocol: 1 EtherCAT) | GLOBAL 2 (cycle time, us);  PREOP, OP, MODE (1 pre-op, 2 op);
//   RESET;  TIME (round-trip date);  ENDIAN (0 little);  MBREAD start count;  MBWRITE start values...;
//   BULK n -> one word per axis: pos,target,error,vel,targetvel,torque,inputs,enabled,error,state,statusreg,mcs,emcy,
//   control,status,mode,comm;
//   <node> OPEN (ERR -9 for an axis that is not there);  <node> PARAM id index;  <node> SETPARAM id index value
//   (one value a parameter, whatever the index; an axis's parameter that a drive register holds is that register);
//   <axis> POWERON | POWEROFF | STOP | HALT | RESET;  <axis> MOVEABS pos vel acc dec (ERR 1009 at the target already);
//   <axis> MOVEVEL vel acc dec;  <axis> GET POS|VEL|TORQUE|AXISMODE|INPUTS|OPMODE|SYNCTIME|ERROR|STATUSREG|STATE;
//   <axis> SDO command (the drive's reply, a number; 0 for a command without one);  <axis> UPLOAD index sub.
// Positions that an axis reports or takes include its user position offset (parameter 2). A command that the
// drive refuses is ERR 2000 + the drive's error code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace DeviceSim
{
    public class Maestro
    {
        private readonly Dictionary<string, ElmoDrive> _axes = new Dictionary<string, ElmoDrive>();
        private readonly Dictionary<string, double> _parameters = new Dictionary<string, double>();
        private readonly short[] _modbus = new short[1000];
        private readonly DateTime _started = DateTime.Now;
        private int _nextHandle;

        public Maestro(ElmoDrive[] drives, bool withAxis3)
        {
            _axes["a01"] = drives[0];
            _axes["a02"] = drives[1];
            if (withAxis3) { _axes["a03"] = new ElmoDrive(2); }
        }

        public int OperationMode { get; private set; } = 1;
        public int Resets { get; private set; }
        public short[] Modbus => _modbus;

        public void Serve(Stream stream)
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\n" };
            string line;
            while ((line = reader.ReadLine()) != null) {
                string reply;
                try {
                    reply = "OK " + Answer(line.Trim());
                }
                catch (MaestroError e) {
                    reply = "ERR " + e.Code + " " + e.Message;
                }
                catch (Exception) {
                    reply = "ERR -1 Bad request: " + line;
                }
                writer.WriteLine(reply.TrimEnd());
            }
        }

        private class MaestroError : Exception
        {
            public MaestroError(int code, string message) : base(message) { Code = code; }
            public int Code { get; }
        }

        private static double Number(string text) => double.Parse(text, CultureInfo.InvariantCulture);
        private static string Text(double value) => value.ToString("R", CultureInfo.InvariantCulture);

        private string Answer(string line)
        {
            var w = line.Split(' ');
            switch (w[0]) {
                case "HELLO": return (Interlocked.Increment(ref _nextHandle)).ToString(CultureInfo.InvariantCulture);
                case "GLOBAL": return w[1] == "1" ? "1" : "1000";
                case "PREOP": OperationMode = 1; return "";
                case "OP": OperationMode = 2; return "";
                case "MODE": return OperationMode.ToString(CultureInfo.InvariantCulture);
                case "RESET": Resets++; OperationMode = 1; return "";
                case "TIME": return DateTime.Now.ToString("o", CultureInfo.InvariantCulture);
                case "ENDIAN": return "0";
                case "MBREAD": return string.Join(" ", _modbus.Skip(int.Parse(w[1])).Take(int.Parse(w[2])));
                case "MBWRITE":
                    for (int i = 2; i < w.Length; i++) { _modbus[int.Parse(w[1]) + i - 2] = short.Parse(w[i], CultureInfo.InvariantCulture); }
                    return "";
                case "BULK": return string.Join(" ", _axes.Take(int.Parse(w[1])).Select(a => Bulk(a.Value, Offset(a.Key))));
            }
            return NodeAnswer(w[0], w.Skip(1).ToArray());
        }

        private string NodeAnswer(string node, string[] w)
        {
            if (!_axes.ContainsKey(node) && node != "g04") { throw new MaestroError(-9, "Node " + node + " not found"); }
            ElmoDrive drive;
            _axes.TryGetValue(node, out drive);
            string register = drive == null ? null : Register(w.ElementAtOrDefault(1));
            switch (w[0]) {
                case "OPEN": return "";
                case "PARAM":
                    double value;
                    if (register != null) { return Text(drive.Get(register)); }
                    return Text(_parameters.TryGetValue(node + " " + w[1], out value) ? value : DefaultParameter(int.Parse(w[1])));
                case "SETPARAM":
                    if (register != null) { drive.Set(register, Number(w[3])); }
                    else { _parameters[node + " " + w[1]] = Number(w[3]); }
                    return "";
            }
            if (drive == null) { throw new MaestroError(-9, node + " is not an axis"); }
            switch (w[0]) {
                case "POWERON": return Drive(drive, "MO=1");
                case "POWEROFF": return Drive(drive, "MO=0");
                case "STOP":
                case "HALT": return Drive(drive, "ST");
                case "RESET": drive.Set("MF", 0); return "";
                case "MOVEABS":
                    double target = Number(w[1]) - Offset(node);
                    if (Math.Round(target) == drive.Get("PX")) { throw new MaestroError(1009, "Already at the target position"); }
                    return Drive(drive, "SP=" + w[2], "AC=" + w[3], "DC=" + w[4], "PA=" + Text(target), "BG");
                case "MOVEVEL": return Drive(drive, "AC=" + w[2], "DC=" + w[3], "JV=" + w[1], "BG");
                case "SDO":
                    string reply = Drive(drive, string.Join(" ", w.Skip(1)));
                    double number;
                    if (reply.Length == 0) { return "0"; }
                    if (!double.TryParse(reply, NumberStyles.Float, CultureInfo.InvariantCulture, out number)) { throw new MaestroError(-1, "Not a number: " + reply); }
                    return reply;
                case "UPLOAD": return ((long)(DateTime.Now - _started).TotalMilliseconds * 1000).ToString(CultureInfo.InvariantCulture);
                case "GET": return Get(drive, w[1], Offset(node));
            }
            throw new MaestroError(-1, "Unknown request " + w[0]);
        }

        private static double DefaultParameter(int id)
        {
            switch (id) {
                case 1: return 1;        // user position unit
                case 3: return 10000;    // tracking error
                default: return 0;
            }
        }

        /// <summary>
        ///   The drive register that holds an axis parameter, or null for one that the Maestro keeps.
        /// </summary>
        private static string Register(string id)
        {
            switch (id) {
                case "4": return "VH[2]";    // max velocity
                case "7": return "VH[3]";    // software limits
                case "8": return "VL[3]";
                case "9": return "CA[18]";   // motion counts per revolution
                default: return null;
            }
        }

        private double Offset(string node)
        {
            double offset;
            return _parameters.TryGetValue(node + " 2", out offset) ? offset : 0;
        }

        /// <summary>
        ///   Runs drive commands; the last one's reply is the answer. A refused command is an error.
        /// </summary>
        private static string Drive(ElmoDrive drive, params string[] commands)
        {
            string reply = "";
            foreach (string command in commands) {
                reply = drive.Execute(command);
                if (reply.StartsWith("?")) { throw new MaestroError(2000 + int.Parse(reply.Substring(1)), "The drive refused " + command + ": error " + reply.Substring(1)); }
            }
            return reply;
        }

        private static uint State(ElmoDrive drive)
        {
            if (drive.Get("MF") != 0) { return 0x4; }
            if (drive.Get("MO") == 0) { return 0x1; }
            if (drive.Get("VX") == 0) { return 0x2; }
            return drive.Jogging ? 0x40u : 0x20u;
        }

        private static int StatusWord(ElmoDrive drive)
        {
            int word = drive.Get("MO") != 0 ? 0x37 : 0x50;
            if (drive.Get("MF") != 0) { word |= 0x8; }
            if (drive.Get("VX") == 0) { word |= 0x400; }
            return word;
        }

        private static int OpMode(ElmoDrive drive)
        {
            double um = drive.Get("UM");
            return um == 5 ? 8 : um == 2 ? 9 : 10;
        }

        private static string Get(ElmoDrive drive, string what, double offset)
        {
            switch (what) {
                case "POS": return Text(drive.Get("PX") + offset);
                case "VEL": return Text(drive.Get("VX"));
                case "TORQUE": return Text(drive.Get("IQ"));
                case "AXISMODE": return "0";
                case "INPUTS": return Text(drive.Get("IP"));
                case "OPMODE": return OpMode(drive).ToString(CultureInfo.InvariantCulture);
                case "SYNCTIME": return "1000";
                case "ERROR": return drive.Get("MF") != 0 ? "1002 34321" : "0 0";
                case "STATUSREG": return Text(drive.Get("SR")) + " 0 0";
                case "STATE": return $"{State(drive)} {(drive.Get("MF") != 0 ? 1002 : 0)} {StatusWord(drive)}";
            }
            throw new MaestroError(-1, "Unknown value " + what);
        }

        private static string Bulk(ElmoDrive drive, double offset)
        {
            long[] v =
            {
                (long)(drive.Get("PX") + offset), (long)(drive.Get("DV[3]") + offset), (long)drive.Get("PE"), (long)drive.Get("VX"), (long)drive.Get("DV[2]"),
                (long)Math.Round(drive.Get("IQ") * 1000), (long)drive.Get("IP"), (long)drive.Get("MO"), drive.Get("MF") != 0 ? 1 : 0,
                State(drive), (long)drive.Get("SR"), 0, drive.Get("MF") != 0 ? 0x8611 : 0, drive.Get("MO") != 0 ? 0xF : 0x6,
                StatusWord(drive), OpMode(drive), 0,
            };
            return string.Join(",", v);
        }
    }
}
