// Stand-in for the maker's small PWLib helpers: numbers, bits, strings, enums, time stamps, paths and the network.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace PWLib.Maths
{
    public static class MathUtil
    {
        public static int RoundInt(double value)
        {
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }
    }

    /// <summary>
    ///   Statistics of the values added within the last MaxAgeSeconds.
    /// </summary>
    public class RollingStatsCalculator
    {
        private readonly Queue<KeyValuePair<DateTime, double>> _values = new Queue<KeyValuePair<DateTime, double>>();

        public double MaxAgeSeconds { get; set; } = 1;

        public void Add(double value)
        {
            var now = DateTime.UtcNow;
            _values.Enqueue(new KeyValuePair<DateTime, double>(now, value));
            while ((now - _values.Peek().Key).TotalSeconds > MaxAgeSeconds) { _values.Dequeue(); }
        }

        public double Rms => _values.Count == 0 ? 0 : Math.Sqrt(_values.Average(kv => kv.Value * kv.Value));
    }
}

namespace PWLib.Datastruct
{
    public static class BitfieldHelper
    {
        public static bool IsBitSet(int bit, long value)
        {
            return ((value >> bit) & 1) != 0;
        }
    }
}

namespace PWLib
{
    public static partial class StringUtil
    {
        /// <summary>
        ///   The value in binary, numberOfBits long (0: as long as needed), a space every interval bits.
        /// </summary>
        public static string ToBinaryString(long value, int numberOfBits, int interval)
        {
            string bits = Convert.ToString(value, 2);
            if (numberOfBits > 0) {
                bits = bits.Length > numberOfBits ? bits.Substring(bits.Length - numberOfBits) : bits.PadLeft(numberOfBits, '0');
            }
            else if (interval > 0 && bits.Length % interval != 0) {
                bits = bits.PadLeft(bits.Length + interval - bits.Length % interval, '0');
            }
            if (interval <= 0) { return bits; }
            var sb = new StringBuilder();
            for (int i = 0; i < bits.Length; i++) {
                if (i > 0 && (bits.Length - i) % interval == 0) { sb.Append(' '); }
                sb.Append(bits[i]);
            }
            return sb.ToString();
        }

        public static string ConvertToPlatformNewlines(string text)
        {
            return Regex.Replace(text, "\r\n|\r|\n", Environment.NewLine);
        }
    }

    public static class EnumUtil
    {
        /// <summary>
        ///   The names of the flags set in the value, joined; the value's own name when no flag is set.
        /// </summary>
        public static string ToFlagString(Enum value, string separator)
        {
            long bits = Convert.ToInt64(value);
            var names = Enum.GetValues(value.GetType()).Cast<Enum>()
                .Select(v => new { Name = v.ToString(), Bits = Convert.ToInt64(v) })
                .Where(v => v.Bits != 0 && (v.Bits & (v.Bits - 1)) == 0 && (bits & v.Bits) == v.Bits)
                .Select(v => v.Name).Distinct().ToList();
            return names.Count == 0 ? value.ToString() : string.Join(separator, names);
        }
    }

    public class Timestamp
    {
        private readonly DateTime _time;

        private Timestamp(DateTime time)
        {
            _time = time;
        }

        public static Timestamp Now => new Timestamp(DateTime.Now);

        public string YearToSecond_FilenameSafe() => _time.ToString("yyyy-MM-dd HH-mm-ss");

        public string YearToMillisecond() => _time.ToString("yyyy-MM-dd HH:mm:ss.fff");
    }

    public static class PathUtil
    {
        public static void EnsureDirectoryExistsForFile(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        }
    }

    /// <summary>
    ///   Writes comma-separated lines; values in the invariant culture, text quoted where it must be.
    /// </summary>
    public class CsvWriter
    {
        private StreamWriter _writer;

        public void Open(string path, bool append)
        {
            _writer = new StreamWriter(path, append) { AutoFlush = true };
        }

        public void WriteHeader(params string[] names)
        {
            WriteLine(names);
        }

        public void WriteLine(params object[] values)
        {
            _writer.WriteLine(string.Join(",", values.Select(Format)));
        }

        public void Close()
        {
            _writer?.Dispose();
            _writer = null;
        }

        private static string Format(object value)
        {
            string text = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            return text.IndexOfAny(new[] { ',', '"', '\n' }) < 0 ? text : "\"" + text.Replace("\"", "\"\"") + "\"";
        }
    }
}

namespace PWLib.Net
{
    public static class SocketUtils
    {
        /// <summary>
        ///   The local address that routes to the remote one (nothing is sent).
        /// </summary>
        public static IPAddress GetLocalIPAddress(IPAddress remote)
        {
            using (var socket = new Socket(remote.AddressFamily, SocketType.Dgram, ProtocolType.Udp)) {
                socket.Connect(remote, 9);
                return ((IPEndPoint)socket.LocalEndPoint).Address;
            }
        }
    }
}

namespace PWLib.Astro
{
    /// <summary>
    ///   An angle kept within one turn, from -180 to +180 degrees.
    /// </summary>
    public struct Angle
    {
        private Angle(double revs)
        {
            Revs = revs - Math.Floor(revs + 0.5);
        }

        public double Revs { get; }
        public double Degs => Revs * 360;
        public double TotalArcsec => Degs * 3600;

        public static Angle FromRevs(double revs) => new Angle(revs);
        public static Angle FromDegs(double degs) => new Angle(degs / 360);
        public static Angle operator +(Angle a, Angle b) => new Angle(a.Revs + b.Revs);
        public static Angle operator -(Angle a, Angle b) => new Angle(a.Revs - b.Revs);
    }
}
