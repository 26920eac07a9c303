// Stand-in for the maker's PWLib encoder unwinder: the whole turns to add to an absolute encoder's
// reading so that it falls inside the allowed window and agrees with the CW/CCW sensors.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PWLib.MotionControl
{
    public class AbsoluteEncoderUnwinder
    {
        public double MinPosDegs { get; set; }
        public double MaxPosDegs { get; set; }
        /// <summary>Lowest position while the CCW sensor is low.</summary>
        public double MinPosDegsIfCcwLow { get; set; }
        /// <summary>Highest position while the CCW sensor is high.</summary>
        public double MaxPosDegsIfCcwHigh { get; set; }
        /// <summary>Lowest position while the CW sensor is high.</summary>
        public double MinPosDegsIfCwHigh { get; set; }
        /// <summary>Highest position while the CW sensor is low.</summary>
        public double MaxPosDegsIfCwLow { get; set; }

        public AbsoluteEncoderUnwinderResult Unwind(double posDegs, bool ccwSensor, bool cwSensor)
        {
            // Candidate turns that bring the position into the window, nearest to no change first.
            var candidates = Enumerable.Range(-4, 9)
                .Where(n => Failure(posDegs + 360 * n, MinPosDegs, MaxPosDegs, "the window") == null)
                .OrderBy(Math.Abs).ToList();
            if (candidates.Count == 0) { candidates.Add((int)Math.Round(((MinPosDegs + MaxPosDegs) / 2 - posDegs) / 360)); }

            string failure = null;
            foreach (int n in candidates) {
                failure = Check(posDegs + 360 * n, ccwSensor, cwSensor);
                if (failure == null) { return new AbsoluteEncoderUnwinderResult(posDegs, n, null); }
            }
            return new AbsoluteEncoderUnwinderResult(posDegs, candidates[0], Check(posDegs + 360 * candidates[0], ccwSensor, cwSensor));
        }

        private string Check(double pos, bool ccwSensor, bool cwSensor)
        {
            var failures = new List<string>
            {
                Failure(pos, MinPosDegs, MaxPosDegs, "the window"),
                ccwSensor ? Failure(pos, double.MinValue, MaxPosDegsIfCcwHigh, "MaxPosDegsIfCcwHigh (CCW sensor high)")
                          : Failure(pos, MinPosDegsIfCcwLow, double.MaxValue, "MinPosDegsIfCcwLow (CCW sensor low)"),
                cwSensor ? Failure(pos, MinPosDegsIfCwHigh, double.MaxValue, "MinPosDegsIfCwHigh (CW sensor high)")
                         : Failure(pos, double.MinValue, MaxPosDegsIfCwLow, "MaxPosDegsIfCwLow (CW sensor low)"),
            }.Where(f => f != null).ToList();
            return failures.Count == 0 ? null : string.Join("; ", failures);
        }

        private static string Failure(double pos, double min, double max, string what)
        {
            if (pos < min) { return $"{pos:0.00000} is below {what}: {min}"; }
            if (pos > max) { return $"{pos:0.00000} is above {what}: {max}"; }
            return null;
        }
    }

    public class AbsoluteEncoderUnwinderResult
    {
        public AbsoluteEncoderUnwinderResult(double inputPosDegs, int numRevsToUnwind, string failedConstraintInfo)
        {
            InputPosDegs = inputPosDegs;
            NumRevsToUnwind = numRevsToUnwind;
            FailedConstraintInfo = failedConstraintInfo;
        }

        public double InputPosDegs { get; }
        public int NumRevsToUnwind { get; }
        public double UnwoundPosDegs => InputPosDegs + 360.0 * NumRevsToUnwind;
        public bool PassesConstraints => FailedConstraintInfo == null;
        public string FailedConstraintInfo { get; }
        public bool OutputMatchesInput => NumRevsToUnwind == 0;
    }
}
