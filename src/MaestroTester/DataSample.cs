using System;
using System.Collections.Generic;

namespace AlraDex.MaestroTester
{
    /// <summary>
    /// One bulk status read of up to three axes.
    /// </summary>
    public class DataSample
    {
        public class AxisData
        {
            public double PosDegs;
            public int PosCounts;
            public int TargetPosCounts;
            public double VelDegsPerSec;
            public int VelCountsPerSec;
            public int TargetVelCountsPerSec;
            public int RawTorque;
            public int FollowingErrorCounts;
            public double FollowingErrorArcsec;
            public bool Input1;
            public bool Input2;
        }

        public DateTime Time;
        public double RoundTripMsec;
        public readonly AxisList Axis = new AxisList();

        /// <summary>
        /// The axes read, in order: an axis is added when the sample's first value of it is set.
        /// </summary>
        public class AxisList : List<AxisData>
        {
            public new AxisData this[int index]
            {
                get
                {
                    while (Count <= index)
                    {
                        Add(new AxisData());
                    }
                    return base[index];
                }
            }
        }
    }
}
