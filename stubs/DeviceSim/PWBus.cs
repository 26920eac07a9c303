// DeviceSim: the PWBus devices: the L-Mount board on drive 0's serial link, and a PWBus axis on its own TCP port.
//
// Packet format (the same as in stubs/PWLib/Hardware/Efa/PWBusLink.cs):
//   0xAA, address, sequence, command, length, payload (length bytes), checksum
// The checksum makes the bytes from address to checksum add up to 0 (mod 256). A reply has the
// address with bit 7 set, the request's sequence and command, and its own payload; a refused
// request is answered with command 0xFF and the payload [request command, error code].
// Commands: 0x01 firmware version (reply: ASCII text), 0x10 read value (payload [value id];
// reply [value id, int32 little-endian]), 0x20 enter aux mode, 0x21 exit aux mode.
// The L-Mount board (address 1) answers frames at any time; in aux mode it stops passing the
// Elmo text protocol to the drive. The PWBus axis (address 2) reports drive 0's shaft position scaled
// to its own counts per revolution; values: 1 position, 2 position error, 3 velocity, 4 status
// word (bit 0 motor enabled, 1 input 1, 4-7 motion state, 8-15 error code).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DeviceSim
{
    public class PWBusFrameReader
    {
        private readonly List<byte> _frame = new List<byte>();

        /// <summary>
        ///   Takes one byte; returns a whole frame when this byte completes one, else null. Bytes outside frames go to
        ///   outside.
        /// </summary>
        public byte[] Add(byte b, Action<byte> outside)
        {
            if (_frame.Count == 0 && b != 0xAA) {
                outside(b);
                return null;
            }
            _frame.Add(b);
            if (_frame.Count < 5 || _frame.Count < 6 + _frame[4]) { return null; }
            var frame = _frame.ToArray();
            _frame.Clear();
            return frame;
        }

        public static byte[] Encode(byte address, byte sequence, byte command, byte[] payload)
        {
            var frame = new byte[] { 0xAA, address, sequence, command, (byte)payload.Length }.Concat(payload).Concat(new byte[1]).ToArray();
            frame[frame.Length - 1] = (byte)-frame.Skip(1).Take(frame.Length - 2).Sum(x => x);
            return frame;
        }

        /// <summary>
        ///   The reply to a frame addressed to the device; null for a corrupt frame or one for another address.
        /// </summary>
        public static byte[] Answer(byte[] frame, byte address, Func<byte, byte[], byte[]> handle)
        {
            if (frame.Skip(1).Sum(x => x) % 256 != 0 || frame[1] != address) { return null; }
            byte command = frame[3];
            try {
                return Encode((byte)(address | 0x80), frame[2], command, handle(command, frame.Skip(5).Take(frame[4]).ToArray()));
            }
            catch (ArgumentException) {
                return Encode((byte)(address | 0x80), frame[2], 0xFF, new byte[] { command, 1 });
            }
        }
    }

    /// <summary>
    ///   The L-Mount board between the serial line and drive 0.
    /// </summary>
    public class LMountBoard
    {
        private readonly ElmoDrive _drive;

        public LMountBoard(ElmoDrive drive)
        {
            _drive = drive;
        }

        public bool InAuxMode { get; private set; }

        public void Serve(Stream stream)
        {
            var reader = new PWBusFrameReader();
            var text = new StringBuilder();
            var buffer = new byte[4096];
            int n;
            while ((n = stream.Read(buffer, 0, buffer.Length)) > 0) {
                for (int i = 0; i < n; i++) {
                    var frame = reader.Add(buffer[i], b => { if (!InAuxMode) { text.Append((char)b); } });
                    var reply = frame == null ? null : PWBusFrameReader.Answer(frame, 1, Handle);
                    if (reply != null) { stream.Write(reply, 0, reply.Length); }
                }
                byte[] replies = Encoding.ASCII.GetBytes(string.Concat(Simulator.ElmoReplies(_drive, text)));
                stream.Write(replies, 0, replies.Length);
            }
        }

        private byte[] Handle(byte command, byte[] payload)
        {
            switch (command) {
                case 0x01: return Encoding.ASCII.GetBytes("L-Mount sim 1.0");
                case 0x20: InAuxMode = true; return new byte[0];
                case 0x21: InAuxMode = false; return new byte[0];
                default: throw new ArgumentException("unknown command");
            }
        }
    }

    /// <summary>
    ///   A PWBus axis whose encoder follows drive 0's shaft, scaled to its own counts per revolution.
    /// </summary>
    public class PWBusAxis
    {
        private readonly ElmoDrive _drive;

        public PWBusAxis(ElmoDrive drive)
        {
            _drive = drive;
        }

        public double CountsPerRev = 3637248;

        public void Serve(Stream stream)
        {
            var reader = new PWBusFrameReader();
            var buffer = new byte[4096];
            int n;
            while ((n = stream.Read(buffer, 0, buffer.Length)) > 0) {
                for (int i = 0; i < n; i++) {
                    var frame = reader.Add(buffer[i], b => { });
                    var reply = frame == null ? null : PWBusFrameReader.Answer(frame, 2, Handle);
                    if (reply != null) { stream.Write(reply, 0, reply.Length); }
                }
            }
        }

        private byte[] Handle(byte command, byte[] payload)
        {
            if (command == 0x01) { return Encoding.ASCII.GetBytes("PWBus axis sim 1.0"); }
            if (command != 0x10 || payload.Length != 1) { throw new ArgumentException("unknown command"); }
            double scale = CountsPerRev / _drive.CountsPerRev;
            int value;
            switch (payload[0]) {
                case 1: value = (int)Math.Round(_drive.ShaftPosition * scale); break;
                case 2: value = (int)Math.Round(_drive.Get("PE") * scale); break;
                case 3: value = (int)Math.Round(_drive.Get("VX") * scale); break;
                case 4: value = StatusWord(); break;
                default: throw new ArgumentException("unknown value");
            }
            return new[] { payload[0] }.Concat(BitConverter.GetBytes(value)).ToArray();
        }

        private int StatusWord()
        {
            int word = _drive.Get("MO") != 0 ? 1 : 0;
            if ((((long)_drive.Get("IP") >> 16) & 1) != 0) { word |= 2; }
            if (_drive.Get("VX") != 0) { word |= 1 << 4; }
            if (_drive.Get("MF") != 0) { word |= 1 << 8; }
            return word;
        }
    }
}
