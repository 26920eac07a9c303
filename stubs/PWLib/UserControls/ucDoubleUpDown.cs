// Stand-in for the maker's PWLib number box: a NumericUpDown read and written as double or int.
using System;
using System.Windows.Forms;

namespace PWLib.UserControls
{
    public class ucDoubleUpDown : NumericUpDown
    {
        /// <summary>
        ///   Values outside Minimum..Maximum are clamped (the designer sets them before the range).
        /// </summary>
        public double DoubleValue
        {
            get { return (double)Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, (decimal)value)); }
        }

        public int IntValue
        {
            get { return (int)Math.Round(Value); }
            set { DoubleValue = value; }
        }
    }
}
