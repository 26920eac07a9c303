// DeviceSim: the stand-in for one Elmo servo drive, a register machine with a simple motion model.
//
// Wire format (the same as in stubs/PWLib/Hardware/Elmo/ElmoCommSession.cs): the client sends
// commands, each ended by ';' (a '\r' or '\n' ends one too). For each command the drive answers
// with the echo of the command and ';', then the reply and ';'. A query's reply is the value; an
// assignment or a plain command has an empty reply; a refused command has the reply '?' and an
// error code, e.g. "BG;?21;".
//   "PX;"      -> "PX;1234;"
//   "SP=1000;" -> "SP=1000;;"
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

namespace DeviceSim
{
    public partial class ElmoDrive
    {
        public const int ErrorUnknownCommand = 2;
        public const int ErrorBadSyntax = 3;
        public const int ErrorMotorMustBeOn = 21;
        public const int ErrorMotorMustBeOff = 22;

        private readonly object _lock = new object();
        private readonly Dictionary<string, double> _values = new Dictionary<string, double>();
        private readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private double _lastUpdateSec;

        // Motion state, in counts.
        private double _cmdPos, _cmdVel, _actPos, _actVel;
        private enum Motion { Idle, Jog, PointToPoint, Stopping, Sine }
        private Motion _motion = Motion.Idle;
        private bool _lastSetWasJog;
        private string _jogRegister = "JV";

        /// <summary>
        ///   Bandwidth of the position loop at the default position gain KP[3] = 100; it scales with KP[3]. The actual
        ///   position follows the command through a first-order lag.
        /// </summary>
        public double LoopBandwidthHz = 20;

        public ElmoDrive(int axis)
        {
            // VR is fixed text here, while a real drive answers VR with its own firmware version.
            _strings["VR"] = "Elmo sim 01.01.15.00";
            _strings["SN[4]"] = "SIM" + (1000 + axis);
            double countsPerRev = axis == 0 ? 32000000 : 18880000;
            foreach (var kv in new Dictionary<string, double>
            {
                ["CA[18]"] = countsPerRev, ["ER[2]"] = 1e8, ["ER[3]"] = 1e8, ["FF[1]"] = 0, ["FF[2]"] = 1,
                ["CC"] = -926251, ["HF[2]"] = 1, ["TS"] = axis == 0 ? 101 : 100, ["UM"] = 5, ["MO"] = 0,
                ["AC"] = countsPerRev, ["DC"] = countsPerRev, ["SD"] = countsPerRev * 10, ["SP"] = countsPerRev / 10,
                ["KP[1]"] = 1, ["KI[1]"] = 100, ["KP[2]"] = 0.05, ["KI[2]"] = 50, ["KP[3]"] = 100,
                ["CL[1]"] = 5, ["PL[1]"] = 10, ["PL[2]"] = 3, ["VH[2]"] = countsPerRev, ["VL[2]"] = -countsPerRev,
                ["VH[3]"] = 1e9, ["VL[3]"] = -1e9, ["WS[22]"] = 1000, ["MF"] = 0, ["OV[62]"] = 3, ["IP"] = 0, ["OP"] = 0,
                ["EA[1]"] = 2130706433 + axis, ["EA[2]"] = 4278190080, ["EA[3]"] = 0, ["EA[4]"] = 5006 + axis, ["HO[1]"] = 0, ["HO[2]"] = 0,
            }) {
                _values[kv.Key] = kv.Value;
            }
        }

        /// <summary>
        ///   Commands that this drive refuses as unknown, as an older firmware would.
        /// </summary>
        public readonly HashSet<string> RefusedCommands = new HashSet<string>();

        public double CountsPerRev => Get("CA[18]");

        /// <summary>
        ///   Where the shaft is (counts), whatever the encoder reading was set to.
        /// </summary>
        public double ShaftPosition
        {
            get
            {
                lock (_lock) {
                    Update();
                    return _actPos - _encoderOffset;
                }
            }
        }

        /// <summary>
        ///   True while the drive jogs (BG after JV or JP).
        /// </summary>
        public bool Jogging
        {
            get
            {
                lock (_lock) {
                    Update();
                    return _motion == Motion.Jog;
                }
            }
        }

        /// <summary>
        ///   Runs one command and returns its reply: the value, "" or "?code".
        /// </summary>
        public string Execute(string command)
        {
            lock (_lock) {
                Update();
                try {
                    if (RefusedCommands.Contains(command.Trim())) { throw new DriveError(ErrorUnknownCommand); }
                    return Run(command.Trim());
                }
                catch (DriveError e) {
                    return "?" + e.Code;
                }
            }
        }

        public double Get(string name)
        {
            lock (_lock) {
                Update();
                return Read(name);
            }
        }

        public void Set(string name, double value)
        {
            lock (_lock) {
                Update();
                Write(name, value);
            }
        }

        private string Run(string command)
        {
            int eq = command.IndexOf('=');
            if (eq > 0) {
                string name = Normalize(command.Substring(0, eq));
                Write(name, new Expression(command.Substring(eq + 1), Read).Evaluate());
                return "";
            }

            string recorderReply = RecorderQuery(Normalize(command));
            if (recorderReply != null) { return recorderReply; }

            switch (command.ToUpperInvariant()) {
                case "BG":
                    Begin();
                    return "";
                case "ST":
                    if (_motion != Motion.Idle) { _motion = Motion.Stopping; }
                    return "";
                case "KL":
                    _values["UserProgramRunning"] = 0;
                    if (_motion == Motion.Sine) { _motion = Motion.Stopping; }
                    return "";
                // SV only returns an empty reply and changes nothing. On a real Elmo drive, SV
                // saves the parameters to flash.
                case "SV":
                    return "";
            }
            if (command.StartsWith("XQ##", StringComparison.OrdinalIgnoreCase)) {
                if (command.Equals("XQ##sine", StringComparison.OrdinalIgnoreCase)) { StartSine(); }
                _values["UserProgramRunning"] = 1;
                return "";
            }

            string s;
            if (_strings.TryGetValue(Normalize(command), out s)) { return s; }
            double v = new Expression(command, Read).Evaluate();
            return v == Math.Floor(v) && Math.Abs(v) < 1e15 ? ((long)v).ToString(CultureInfo.InvariantCulture) : v.ToString("R", CultureInfo.InvariantCulture);
        }

        private static string Normalize(string name)
        {
            return name.Trim().ToUpperInvariant().Replace(" ", "");
        }

        private double Read(string name)
        {
            switch (name) {
                case "PX": return Math.Round(_actPos);
                case "DV[3]": return Math.Round(_cmdPos);
                case "PE": return Math.Round(_cmdPos - _actPos);
                case "VX": return Math.Round(_actVel);
                case "DV[2]": return Math.Round(_cmdVel);
                case "SO": return Get0("MO");
                case "SR": return StatusRegister();
                case "IQ": return Math.Round((_cmdPos - _actPos) * 0.0001 + _actVel * 1e-7, 4);
                case "ID": return 0;
                case "IP": return (long)Get0("IP") | SensorInputs();
            }
            if (name.StartsWith("IB[")) {
                return ((long)Read("IP") >> (int.Parse(name.Substring(3, name.Length - 4)) - 1)) & 1;
            }
            if (name == "AN[3]" || name == "AN[4]" || name == "AN[5]") {
                double phase = 2 * Math.PI * (_actPos / CountsPerRev * 4 + (name[3] - '3') / 3.0);
                return Math.Round(Read("IQ") * Math.Sin(phase), 4);
            }
            double v;
            if (_values.TryGetValue(name, out v)) { return v; }
            if (IsKnownArray(name)) { return 0; }
            throw new DriveError(ErrorUnknownCommand);
        }

        private double Get0(string name)
        {
            double v;
            return _values.TryGetValue(name, out v) ? v : 0;
        }

        /// <summary>
        ///   Arrays whose elements read 0 until written.
        /// </summary>
        private static bool IsKnownArray(string name)
        {
            int bracket = name.IndexOf('[');
            if (bracket < 0) { return false; }
            switch (name.Substring(0, bracket)) {
                case "KV": case "KP": case "KI": case "FF": case "HM": case "HF": case "UI": case "UF": case "OB": case "IB":
                case "NF": case "NT": case "ET": case "CA": case "ER": case "CL": case "PL": case "VH": case "VL":
                case "AN": case "RG": case "RV": case "RP": case "RR": case "WS": case "OV": case "SN": case "DV": case "EA": case "HO":
                    return true;
            }
            return false;
        }

        private void Write(string name, double value)
        {
            switch (name) {
                case "PX":
                    double shift = value - _actPos;
                    _encoderOffset += shift;
                    _actPos += shift;
                    _cmdPos += shift;
                    return;
                case "MO":
                    if (value != 0 && Get0("MF") != 0) { throw new DriveError(ErrorMotorMustBeOff); }
                    _values["MO"] = value != 0 ? 1 : 0;
                    if (value == 0) {
                        _motion = Motion.Idle;
                        _cmdVel = 0;
                        _cmdPos = _actPos;
                    }
                    return;
                case "TS":
                case "UM":
                    if (Get0("MO") != 0) { throw new DriveError(ErrorMotorMustBeOff); }
                    break;
                case "JV":
                case "JP":
                    _lastSetWasJog = true;
                    _jogRegister = name;
                    break;
                case "PA":
                    _lastSetWasJog = false;
                    break;
                case "SR": case "VR": case "VX": case "PE": case "SO": case "IQ":
                    throw new DriveError(ErrorBadSyntax);
                case "RR":
                    StartRecorder(value);
                    return;
            }
            if (name.Length == 0 || !char.IsLetter(name[0])) { throw new DriveError(ErrorBadSyntax); }
            if (name.StartsWith("OB[")) {
                int bit = int.Parse(name.Substring(3, name.Length - 4)) - 1;
                int op = (int)Get0("OP");
                _values["OP"] = value != 0 ? op | (1 << bit) : op & ~(1 << bit);
            }
            _values[name] = value;
        }

        private void Begin()
        {
            if (Get0("MO") == 0) { throw new DriveError(ErrorMotorMustBeOn); }
            _motion = _lastSetWasJog ? Motion.Jog : Motion.PointToPoint;
        }

        /// <summary>
        ///   The control cycle: TS microseconds (the recorder samples in whole cycles).
        /// </summary>
        private double CycleSeconds => Math.Max(20, Math.Min(1000, Get0("TS"))) * 1e-6;

        /// <summary>
        ///   Steps the motion model, one control cycle at a time, up to now.
        /// </summary>
        private void Update()
        {
            double now = _clock.Elapsed.TotalSeconds;
            if (now - _lastUpdateSec > 10) { _lastUpdateSec = now - 10; }
            double dt = CycleSeconds;
            while (_lastUpdateSec + dt <= now) {
                _lastUpdateSec += dt;
                Step(dt);
                RecorderStep();
            }
        }

        private void Step(double dt)
        {
            if (Get0("MO") != 0) {
                double accel = Math.Max(1, Get0("AC")), decel = Math.Max(1, Get0("DC"));
                switch (_motion) {
                    case Motion.Jog:
                        double jv = Get0(_jogRegister);
                        _cmdVel = Approach(_cmdVel, jv, (Math.Abs(jv) > Math.Abs(_cmdVel) ? accel : decel) * dt);
                        break;
                    case Motion.Stopping:
                        _cmdVel = Approach(_cmdVel, 0, Math.Max(1, Get0("SD")) * dt);
                        if (_cmdVel == 0) { _motion = Motion.Idle; }
                        break;
                    case Motion.Sine:
                        double w = 2 * Math.PI * Get0("UF[2]"), t = _lastUpdateSec - _sineStartSec;
                        double target = _sineCenter + Get0("UF[1]") * Math.Sin(w * t);
                        _cmdPos = target;
                        _cmdVel = Get0("UF[1]") * w * Math.Cos(w * t);
                        break;
                    case Motion.PointToPoint:
                        double togo = Get0("PA") - _cmdPos;
                        double speed = Math.Min(Math.Abs(Get0("SP")), Math.Sqrt(2 * decel * Math.Abs(togo)));
                        _cmdVel = Approach(_cmdVel, Math.Sign(togo) * speed, accel * dt);
                        if (Math.Abs(togo) <= Math.Abs(_cmdVel * dt) + 0.5) {
                            _cmdPos = Get0("PA");
                            _cmdVel = 0;
                            _motion = Motion.Idle;
                        }
                        break;
                }
                if (_motion != Motion.Sine) { _cmdPos += _cmdVel * dt; }
            }
            else {
                _cmdPos = _actPos;
            }
            double before = _actPos;
            _actPos += (_cmdPos - _actPos) * (1 - Math.Exp(-2 * Math.PI * LoopBandwidthHz * Get0("KP[3]") / 100 * dt));
            _actVel = (_actPos - before) / dt;
            CaptureIndex(before - _encoderOffset, _actPos - _encoderOffset);
        }

        /// <summary>
        ///   The encoder reading less the physical position (counts), moved by each write of PX.
        /// </summary>
        private double _encoderOffset;

        /// <summary>
        ///   The index mark: once a turn, at this physical position (counts) and whole turns from it.
        /// </summary>
        public double IndexPosition => CountsPerRev / 8;

        /// <summary>
        ///   The encoder reading at the index mark of the first turn.
        /// </summary>
        public double IndexReading => IndexPosition + _encoderOffset;

        /// <summary>
        ///   The limit sensors: input 1 (CW, IP bit 16) is high from 177.5 degrees up, input 2 (CCW, bit 17) up to 182.5.
        /// </summary>
        private long SensorInputs()
        {
            double degs = (_actPos - _encoderOffset) / CountsPerRev * 360;
            return (degs >= 177.5 ? 1L << 16 : 0) | (degs <= 182.5 ? 1L << 17 : 0);
        }

        /// <summary>
        ///   While HM[1] is armed, crossing the index mark stores the encoder reading there in HM[7] and disarms.
        /// </summary>
        private void CaptureIndex(double fromPhysical, double toPhysical)
        {
            if (Get0("HM[1]") == 0) { return; }
            double turnsFrom = Math.Floor((fromPhysical - IndexPosition) / CountsPerRev);
            double turnsTo = Math.Floor((toPhysical - IndexPosition) / CountsPerRev);
            if (turnsFrom == turnsTo) { return; }
            double index = IndexPosition + Math.Max(turnsFrom, turnsTo) * CountsPerRev;
            _values["HM[7]"] = Math.Round(index + _encoderOffset);
            _values["HM[1]"] = 0;
        }

        private double _sineCenter, _sineStartSec;

        /// <summary>
        ///   The user program's sine: the position command moves UF[1] counts either way of where it is, at UF[2] Hz.
        /// </summary>
        private void StartSine()
        {
            if (Get0("MO") == 0) { throw new DriveError(ErrorMotorMustBeOn); }
            _sineCenter = _cmdPos;
            _sineStartSec = _lastUpdateSec;
            _motion = Motion.Sine;
        }

        private static double Approach(double value, double target, double step)
        {
            return Math.Abs(target - value) <= step ? target : value + Math.Sign(target - value) * step;
        }

        /// <summary>
        ///   SR bits: 0-3 amplifier status, 4 motor enabled, 6 fault, 11 home capture active,
        ///   12 user program running, 13 current limited, 14-15 profiler mode (0 current, 1 velocity, 2 position),
        ///   16-17 recorder status, 18 target reached, 23 stopped by a switch, 24-26 halls A-C, 28-29 STO1, STO2 OK.
        /// </summary>
        private double StatusRegister()
        {
            long sr = 0;
            if (Get0("MO") != 0) { sr |= 1 << 4; }
            if (Get0("MF") != 0) { sr |= 1 << 6; }
            if (Get0("HM[1]") != 0) { sr |= 1 << 11; }
            if (Get0("UserProgramRunning") != 0) { sr |= 1 << 12; }
            int um = (int)Get0("UM");
            sr |= (long)(um == 1 ? 0 : um == 2 ? 1 : 2) << 14;
            sr |= (long)Get0("RecorderStatus") << 16;
            if (_motion == Motion.Idle) { sr |= 1 << 18; }
            double electrical = ((_actPos / CountsPerRev * 4) % 1 + 1) % 1;
            for (int hall = 0; hall < 3; hall++) {
                if (((electrical + hall / 3.0) % 1) < 0.5) { sr |= 1L << (24 + hall); }
            }
            int ov62 = (int)Get0("OV[62]");
            if ((ov62 & 1) != 0) { sr |= 1L << 28; }
            if ((ov62 & 2) != 0) { sr |= 1L << 29; }
            return sr;
        }

        private class DriveError : Exception
        {
            public DriveError(int code) { Code = code; }
            public int Code { get; }
        }

        /// <summary>
        ///   Evaluates a drive expression: numbers, registers such as PX or CA[18], + - * / &amp; | &lt;&lt; &gt;&gt; and brackets.
        /// </summary>
        private class Expression
        {
            private readonly string _text;
            private readonly Func<string, double> _read;
            private int _pos;

            public Expression(string text, Func<string, double> read)
            {
                _text = text.Replace(" ", "");
                _read = read;
            }

            public double Evaluate()
            {
                double v = Or();
                if (_pos != _text.Length) { throw new DriveError(ErrorBadSyntax); }
                return v;
            }

            private bool Take(string op)
            {
                if (string.CompareOrdinal(_text, _pos, op, 0, op.Length) != 0) { return false; }
                _pos += op.Length;
                return true;
            }

            private double Or()
            {
                double v = And();
                while (Take("|")) { v = (long)v | (long)And(); }
                return v;
            }

            private double And()
            {
                double v = Shift();
                while (Take("&")) { v = (long)v & (long)Shift(); }
                return v;
            }

            private double Shift()
            {
                double v = Sum();
                while (true) {
                    if (Take(">>")) { v = (long)v >> (int)Sum(); }
                    else if (Take("<<")) { v = (long)v << (int)Sum(); }
                    else { return v; }
                }
            }

            private double Sum()
            {
                double v = Product();
                while (true) {
                    if (Take("+")) { v += Product(); }
                    else if (Take("-")) { v -= Product(); }
                    else { return v; }
                }
            }

            private double Product()
            {
                double v = Unary();
                while (true) {
                    if (Take("*")) { v *= Unary(); }
                    else if (Take("/")) {
                        double d = Unary();
                        if (d == 0) { throw new DriveError(ErrorBadSyntax); }
                        v /= d;
                    }
                    else { return v; }
                }
            }

            private double Unary()
            {
                if (Take("-")) { return -Unary(); }
                if (Take("(")) {
                    double v = Or();
                    if (!Take(")")) { throw new DriveError(ErrorBadSyntax); }
                    return v;
                }
                int start = _pos;
                if (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.')) {
                    while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.' || _text[_pos] == 'e' || _text[_pos] == 'E')) { _pos++; }
                    double number;
                    if (!double.TryParse(_text.Substring(start, _pos - start), NumberStyles.Float, CultureInfo.InvariantCulture, out number)) {
                        throw new DriveError(ErrorBadSyntax);
                    }
                    return number;
                }
                while (_pos < _text.Length && char.IsLetter(_text[_pos])) { _pos++; }
                if (_pos == start) { throw new DriveError(ErrorBadSyntax); }
                if (Take("[")) {
                    while (_pos < _text.Length && char.IsDigit(_text[_pos])) { _pos++; }
                    if (!Take("]")) { throw new DriveError(ErrorBadSyntax); }
                }
                return _read(_text.Substring(start, _pos - start).ToUpperInvariant());
            }
        }
    }
}
