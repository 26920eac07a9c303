// Stand-in for the maker's PWBus packet layer (shared by the L-Mount aux board and the PWBus axis client).
//
// Packet format (the same as in stubs/DeviceSim/PWBus.cs):
//   0xAA, address, sequence, command, length, payload (length bytes), checksum
// The checksum makes the bytes from address to checksum add up to 0 (mod 256). A reply has the
// address with bit 7 set, the request's sequence and command, and its own payload; a refused
// request is answered with command 0xFF and the payload [request command, error code].
// Commands: 0x01 firmware version (reply: ASCII text), 0x10 read value (payload [value id];
// reply [value id, int32 little-endian]), 0x20 enter aux mode, 0x21 exit aux mode.
using System;
using System.IO;
using System.Linq;

namespace PWLib.Hardware.Efa
{
    public class PWBusException : Exception
    {
        public PWBusException(string message) : base(message) { }
    }

    public class PWBusLink
    {
        public const byte Sync = 0xAA;
        public const byte CommandFirmwareVersion = 0x01;
        public const byte CommandReadValue = 0x10;
        public const byte CommandEnterAux = 0x20;
        public const byte CommandExitAux = 0x21;
        public const byte CommandError = 0xFF;

        private readonly Stream _stream;
        private byte _sequence;

        public PWBusLink(Stream stream)
        {
            _stream = stream;
        }

        public int TimeoutMs { get; } = 500;

        public static byte Checksum(byte[] frame, int start, int count)
        {
            int sum = 0;
            for (int i = start; i < start + count; i++) { sum += frame[i]; }
            return (byte)(-sum);
        }

        public static byte[] Encode(byte address, byte sequence, byte command, byte[] payload)
        {
            var frame = new byte[6 + payload.Length];
            frame[0] = Sync;
            frame[1] = address;
            frame[2] = sequence;
            frame[3] = command;
            frame[4] = (byte)payload.Length;
            payload.CopyTo(frame, 5);
            frame[frame.Length - 1] = Checksum(frame, 1, frame.Length - 2);
            return frame;
        }

        /// <summary>
        ///   Sends a request and returns its reply's payload; replies to other requests are skipped. Throws on a
        ///   corrupt reply, a refusal, or no reply within TimeoutMs.
        /// </summary>
        public byte[] Transact(byte address, byte command, byte[] payload)
        {
            lock (this) {
                byte sequence = ++_sequence;
                var frame = Encode(address, sequence, command, payload);
                _stream.Write(frame, 0, frame.Length);
                var deadline = DateTime.UtcNow.AddMilliseconds(TimeoutMs);
                while (true) {
                    var header = new byte[5];
                    do {
                        ReadExactly(header, 0, 1, deadline);
                    } while (header[0] != Sync);
                    ReadExactly(header, 1, 4, deadline);
                    var rest = new byte[header[4] + 1];
                    ReadExactly(rest, 0, rest.Length, deadline);
                    var reply = header.Concat(rest).ToArray();
                    if (Checksum(reply, 1, reply.Length - 1) != 0) {
                        throw new PWBusException("Corrupt PWBus reply (bad checksum)");
                    }
                    if (reply[1] != (address | 0x80) || reply[2] != sequence) { continue; }
                    var replyPayload = rest.Take(rest.Length - 1).ToArray();
                    if (reply[3] == CommandError) {
                        throw new PWBusException($"PWBus command 0x{command:X2} refused, error {replyPayload.LastOrDefault()}");
                    }
                    return replyPayload;
                }
            }
        }

        private void ReadExactly(byte[] buffer, int offset, int count, DateTime deadline)
        {
            while (count > 0) {
                int wait = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                if (wait <= 0) { throw new TimeoutException("No PWBus reply within " + TimeoutMs + " ms"); }
                _stream.ReadTimeout = wait;
                int n;
                try {
                    n = _stream.Read(buffer, offset, count);
                }
                catch (Exception ex) when (ex is TimeoutException || ex is IOException) {
                    throw new TimeoutException("No PWBus reply within " + TimeoutMs + " ms");
                }
                if (n == 0) { throw new IOException("The PWBus connection was closed"); }
                offset += n;
                count -= n;
            }
        }
    }

    /// <summary>
    ///   A device on the PWBus: its firmware version and raw commands.
    /// </summary>
    public abstract class PWBusBaseController
    {
        protected PWBusBaseController(byte address)
        {
            Address = address;
        }

        public byte Address { get; }
        protected abstract PWBusLink Link { get; }

        public string GetFirmwareVersion()
        {
            return System.Text.Encoding.ASCII.GetString(Link.Transact(Address, PWBusLink.CommandFirmwareVersion, new byte[0]));
        }

        public byte[] SendRawCommand(byte command, byte[] payload)
        {
            return Link.Transact(Address, command, payload);
        }
    }
}
