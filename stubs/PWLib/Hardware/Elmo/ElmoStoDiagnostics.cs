// Stand-in for the maker's PWLib decoder of the Elmo STO diagnostics (OV[62]).
namespace PWLib.Hardware.Elmo
{
    /// <summary>
    ///   OV[62] bits: 0 STO1 input, 1 STO2 input, 4-7 error state (0 and 1 are normal).
    /// </summary>
    public class ElmoStoDiagnostics
    {
        private readonly int _value;

        public ElmoStoDiagnostics(int value)
        {
            _value = value;
        }

        public bool Sto1 => (_value & 1) != 0;
        public bool Sto2 => (_value & 2) != 0;
        public int ErrorState => (_value >> 4) & 0xF;

        public override string ToString()
        {
            return $"STO1 {(Sto1 ? "high" : "low")}, STO2 {(Sto2 ? "high" : "low")}, error state {ErrorState} (OV[62]={_value})";
        }
    }
}
