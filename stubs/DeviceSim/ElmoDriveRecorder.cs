// DeviceSim: the recorder of the simulated Elmo drive (answers stubs/PWLib/Hardware/Elmo/ElmoRecorder.cs).
//
// Commands, on the drive's text protocol:
//   RV[1]=n, RV[2]=n  variables to record (numbers below; 0 none)
//   RG=g              record every g control cycles (a cycle is TS microseconds)
//   RL=n              number of samples
//   RP[1]=n           trigger variable (0: start at once), RP[2]=level, RP[3]=pre-trigger percent
//   RR=1              start; RR=0 stop
//   RS                status: 0 idle, 1 waiting for the trigger, 2 recording, 3 data ready
//   RI=i then RD[c]   up to 128 values of channel c from sample i, comma separated
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DeviceSim
{
    public partial class ElmoDrive
    {
        /// <summary>
        ///   The recorder's variables by number.
        /// </summary>
        private static readonly Dictionary<int, string> RecorderVariables = new Dictionary<int, string>
        {
            [1] = "IQ", [2] = "ID", [3] = "DV[3]", [5] = "VX", [6] = "PX", [10] = "PE", [111] = "DV[2]", [112] = "IP", [113] = "SR",
        };
        private const int RecorderChunk = 128;

        private readonly List<double>[] _channels = { new List<double>(), new List<double>() };
        private int _cyclesToNextSample;
        private double _lastTriggerValue = double.NaN;
        private int _status;

        private void StartRecorder(double value)
        {
            _channels[0].Clear();
            _channels[1].Clear();
            _cyclesToNextSample = 0;
            _lastTriggerValue = double.NaN;
            _status = 0;
            if (value == 0) { return; }
            int length = (int)Get0("RL");
            if (length < 1 || !RecorderVariables.ContainsKey((int)Get0("RV[1]"))) {
                throw new DriveError(ErrorBadSyntax);
            }
            _status = Get0("RP[1]") == 0 ? 2 : 1;
        }

        private void RecorderStep()
        {
            _values["RecorderStatus"] = _status;
            if (_status != 1 && _status != 2) { return; }
            if (--_cyclesToNextSample > 0) { return; }
            _cyclesToNextSample = Math.Max(1, (int)Get0("RG"));

            int length = (int)Get0("RL");
            for (int c = 0; c < 2; c++) {
                string name;
                if (RecorderVariables.TryGetValue((int)Get0($"RV[{c + 1}]"), out name)) { _channels[c].Add(Read(name)); }
            }
            if (_status == 1) {
                int keep = length * (int)Get0("RP[3]") / 100;
                foreach (var channel in _channels) {
                    if (channel.Count > keep) { channel.RemoveRange(0, channel.Count - keep); }
                }
                double level = Get0("RP[2]"), value = Read(RecorderVariables[(int)Get0("RP[1]")]);
                if (!double.IsNaN(_lastTriggerValue) && (_lastTriggerValue < level) != (value < level)) { _status = 2; }
                _lastTriggerValue = value;
            }
            else if (_channels[0].Count >= length) {
                _status = 3;
            }
            _values["RecorderStatus"] = _status;
        }

        private string RecorderQuery(string command)
        {
            if (command == "RS") { return _status.ToString(CultureInfo.InvariantCulture); }
            if (command != "RD[1]" && command != "RD[2]") { return null; }
            var channel = _channels[command[3] - '1'];
            return string.Join(",", channel.Skip((int)Get0("RI")).Take(RecorderChunk).Select(v => v.ToString("G10", CultureInfo.InvariantCulture)));
        }
    }
}
