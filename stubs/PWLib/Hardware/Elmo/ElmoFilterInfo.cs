// Stand-in for the maker's PWLib names of the Elmo KV filter slots and filter types.
namespace PWLib.Hardware.Elmo
{
    public static class ElmoFilterInfo
    {
        /// <summary>
        ///   Each filter slot takes five KV entries: its type, then its parameters.
        /// </summary>
        public static string KVIndexToFilterSlotName(int kvIndex)
        {
            int slot = (kvIndex - 25) / 5;
            if (kvIndex < 25 || slot > 7) { return "KV[" + kvIndex + "]"; }
            return slot < 4 ? "Velocity loop filter " + (slot + 1) : "Position loop filter " + (slot - 3);
        }

        public static string FilterTypeName(int filterType)
        {
            switch (filterType) {
                case 0: return "None";
                case 1: return "Low pass";
                case 2: return "Notch";
                case 3: return "Lead-lag";
                case 4: return "Biquad";
                default: return "Unknown type " + filterType;
            }
        }
    }
}
