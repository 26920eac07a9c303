// Stand-in for the maker's PWLib Elmo helpers: flash, encoder offset and set.
namespace PWLib.Hardware.Elmo
{
    public static class ElmoController
    {
        public static void SaveToFlash(ElmoCommSession elmo)
        {
            elmo.SendCommand("SV");
        }

        /// <summary>
        ///   Moves the encoder reading by the given angle, without moving the axis.
        /// </summary>
        public static void OffsetEncoderDegs(ElmoCommSession elmo, double degs)
        {
            int countsPerRev = elmo.GetInt("CA[18]");
            long px = elmo.GetInt("PX");
            SetEncoderCounts(elmo, (int)(px + System.Math.Round(degs / 360.0 * countsPerRev)));
        }

        public static void SetEncoderCounts(ElmoCommSession elmo, int counts)
        {
            elmo.SetValue("PX", counts);
        }
    }
}
