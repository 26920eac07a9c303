// Stand-in for the maker's PWLib Elmo motor fault (MF) decoder.
using System.Collections.Generic;

namespace PWLib.Hardware.Elmo
{
    public static class ElmoDriveFault
    {
        private static readonly Dictionary<int, string> Descriptions = new Dictionary<int, string>
        {
            [0] = "Feedback loss",
            [1] = "Peak current exceeded",
            [2] = "Inhibit",
            [3] = "Hall sensors inconsistent",
            [4] = "Speed tracking error",
            [5] = "Position tracking error",
            [6] = "Inconsistent database",
            [7] = "Heartbeat failure",
            [8] = "Servo drive fault",
            [9] = "Commutation failure",
            [12] = "Under-voltage",
            [13] = "Over-voltage",
            [14] = "Short circuit",
            [15] = "Over-temperature",
            [16] = "Electrical zero not found",
            [17] = "Speed limit exceeded",
            [21] = "Position limit exceeded",
            [22] = "Motor stuck",
            [29] = "Safe torque off",
        };

        /// <summary>
        ///   One description for each set bit of MF; none when there is no fault.
        /// </summary>
        public static List<string> GetDescriptions(uint motorFault)
        {
            var list = new List<string>();
            for (int bit = 0; bit < 32; bit++) {
                if ((motorFault & (1u << bit)) == 0) { continue; }
                string text;
                list.Add(Descriptions.TryGetValue(bit, out text) ? text : "Unknown fault (bit " + bit + ")");
            }
            return list;
        }
    }
}
