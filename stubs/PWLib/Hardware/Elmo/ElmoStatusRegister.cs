// Stand-in for the maker's PWLib Elmo status register (SR) decoder; the bit layout is the one that DeviceSim's drive uses.
namespace PWLib.Hardware.Elmo
{
    public enum ElmoProfilerMode
    {
        Current = 0,
        Velocity = 1,
        Position = 2,
    }

    public enum ElmoRecorderStatus
    {
        Idle = 0,
        WaitingForTrigger = 1,
        Recording = 2,
        Waveforms = 3,
    }

    /// <summary>
    ///   SR bits: 0-3 amplifier status, 4 motor enabled, 6 fault, 11 home capture active, 12 user program running,
    ///   13 current limited, 14-15 profiler mode, 16-17 recorder status, 18 target reached, 23 stopped by a switch,
    ///   24-26 halls A-C, 28 and 29 STO1 and STO2 OK.
    /// </summary>
    public class ElmoStatusRegister
    {
        private readonly int _sr;

        public ElmoStatusRegister(int sr)
        {
            _sr = sr;
        }

        private bool Bit(int bit) => ((_sr >> bit) & 1) != 0;

        public int AmplifierStatus => _sr & 0xF;
        public bool MotorEnabled => Bit(4);
        public bool FaultOccurred => Bit(6);
        public bool IsHomeCaptureActive => Bit(11);
        public bool IsUserProgramRunning => Bit(12);
        public bool IsCurrentLimited => Bit(13);
        public ElmoProfilerMode CurrentProfilerMode => (ElmoProfilerMode)((_sr >> 14) & 3);
        public ElmoRecorderStatus RecorderStatus => (ElmoRecorderStatus)((_sr >> 16) & 3);
        public bool TargetReached => Bit(18);
        public bool StoppedDueToSwitch => Bit(23);
        public bool HallAState => Bit(24);
        public bool HallBState => Bit(25);
        public bool HallCState => Bit(26);
        public bool IsSafetyInput1OK => Bit(28);
        public bool IsSafetyInput2OK => Bit(29);
    }
}
