// Stand-in for the maker's PWLibMaestro: the Maestro's bulk status of its axes, error texts and CiA 402 status word flags.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;

namespace PWLibMaestro
{
    [Flags]
    public enum MaestroStatusWordFlags
    {
        ReadyToSwitchOn = 0x1, SwitchedOn = 0x2, OperationEnabled = 0x4, Fault = 0x8, VoltageEnabled = 0x10, QuickStop = 0x20,
        SwitchOnDisabled = 0x40, Warning = 0x80, Remote = 0x200, TargetReached = 0x400, InternalLimitActive = 0x800,
    }

    public class MaestroAxisStatus
    {
        public int PosCounts, TargetPosCounts, FollowingErrorCounts, VelCountsPerSec, TargetVelCountsPerSec, Torque;
        public bool Input1, Input2, IsMotorEnabled, HasError, EmergencyStopPressed;
        public uint AxisStatus, DigitalInputs, StatusRegister, McsLimitRegister;
        public ushort LastEmergencyCode, ControlWord, StatusWord;
        public OPM402 MotionMode;
        public int AxisCommError;

        public string AxisStatusString => PWLib.EnumUtil.ToFlagString((MC_STATE_SINGLE)AxisStatus, Environment.NewLine);
        public string EmergencyCodeDescription => MaestroErrorCodes.GetString(LastEmergencyCode);
    }

    public class MaestroStatus
    {
        public MaestroAxisStatus[] Axis;
    }

    public class MaestroClient
    {
        private readonly int _handle;

        public MaestroClient(int handle)
        {
            _handle = handle;
        }

        /// <summary>
        ///   The status of the first axisCount axes in one request.
        /// </summary>
        public MaestroStatus GetBulkStatus(int axisCount)
        {
            var values = MMCConnection.Call(_handle, "BULK " + axisCount);
            return new MaestroStatus { Axis = values.Select(Parse).ToArray() };
        }

        /// <summary>
        ///   One axis: pos,target,error,vel,targetvel,torque,inputs,enabled,error flag,state,statusreg,mcs,emcy,control,status,mode,comm.
        /// </summary>
        private static MaestroAxisStatus Parse(string text)
        {
            var v = text.Split(',').Select(x => long.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            return new MaestroAxisStatus
            {
                PosCounts = (int)v[0], TargetPosCounts = (int)v[1], FollowingErrorCounts = (int)v[2], VelCountsPerSec = (int)v[3],
                TargetVelCountsPerSec = (int)v[4], Torque = (int)v[5], DigitalInputs = (uint)v[6],
                Input1 = (v[6] & (1 << 16)) != 0, Input2 = (v[6] & (1 << 17)) != 0, EmergencyStopPressed = (v[6] & (1 << 18)) != 0,
                IsMotorEnabled = v[7] != 0, HasError = v[8] != 0, AxisStatus = (uint)v[9], StatusRegister = (uint)v[10],
                McsLimitRegister = (uint)v[11], LastEmergencyCode = (ushort)v[12], ControlWord = (ushort)v[13], StatusWord = (ushort)v[14],
                MotionMode = (OPM402)v[15], AxisCommError = (int)v[16],
            };
        }
    }

    public static class MaestroErrorCodes
    {
        private static readonly Dictionary<int, string> Descriptions = new Dictionary<int, string>
        {
            [-9] = "Axis not found on the Maestro",
            [-2] = "No connection with this handle",
            [1001] = "The axis is disabled",
            [1002] = "The axis is in error stop",
            [1009] = "The target position is the present position",
            [2002] = "The drive refused the command: unknown command",
            [2003] = "The drive refused the command: bad syntax",
            [2021] = "The drive refused the command: the motor must be on",
            [2022] = "The drive refused the command: the motor must be off",
            [0x7121] = "Motor stuck",
            [0x8611] = "Position tracking error",
            [0x5441] = "Safe torque off (STO) is active",
        };

        public static string GetString(int code)
        {
            string text;
            return Descriptions.TryGetValue(code, out text) ? text : "Unknown error code " + code;
        }
    }
}
