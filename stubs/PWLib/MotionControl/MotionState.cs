// Stand-in for the maker's PWLib motion states and motor errors, as a PWBus axis reports them.
namespace PWLib.MotionControl
{
    public enum MotionState
    {
        Idle = 0,
        Moving = 1,
        Stopping = 2,
        Homing = 3,
    }

    public enum MotorError
    {
        None = 0,
        FollowingError = 1,
        OverCurrent = 2,
        OverTemperature = 3,
        EncoderFault = 4,
        LimitSwitch = 5,
    }
}
