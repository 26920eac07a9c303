using System;

namespace AlraDex.MaestroTester
{
    /// <summary>
    /// One bulk status read of up to three axes.
    /// </summary>
    public class DataSample
    {
        public struct AxisData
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
        public AxisData[] Axis = new AxisData[3];
    }
}
