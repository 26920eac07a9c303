/*
 * Holds one polled snapshot of an axis: raw values keyed by value ID, scaled position, error and
 * velocity figures, and request/response times. Setting the status word through SetValue also
 * decodes it into the input, enabled, error and motion-state fields, so those mirror the last
 * status word set.
 */
using System;
using System.Collections.Generic;
using PWLib.MotionControl;
using PWLib.Hardware.Efa;

namespace AlraDex.RenriVia
{
    public class DataSample
    {
        public bool Input1;

        public MotorError ErrorCode;

        public MotionState MotionState;

        public bool IsMotorEnabled;

        Dictionary<PWBusAxisValue, double> Values = new Dictionary<PWBusAxisValue, double>();

        public double ScaledPosition;

        public double ScaledPositionAlt;

        public double ScaledPositionError;

        public double ScaledPositionErrorAlt;

        public double ScaledVelocity;

        public double ScaledVelocityAlt;

        public double RoundTripMsec;

        public DateTime RequestSentTime;

        public DateTime ResponseReceivedTime;

        public string Units = "";

        public string AltUnits = "";

        /// <summary>
        /// Only the request time is set here; the response time and round trip stay at their
        /// defaults.
        /// </summary>
        public DataSample(DateTime timestamp)
        {
            RequestSentTime = timestamp;
        }

        public double GetValue(PWBusAxisValue valueID)
        {
            double value;
            // An ID never set returns 0, indistinguishable from a stored zero.
            if (Values.TryGetValue(valueID, out value))
            {
                return value;
            }
            else
                return 0;
        }

        public void SetValue(PWBusAxisValue valueID, double value)
        {
            Values[valueID] = value;

            if (valueID == PWBusAxisValue.StatusWord)
            {
                // The cast to int drops any fractional part before the bits are decoded.
                ParseStatusWord((int)value);
            }
        }

        private void ParseStatusWord(int value)
        {
            PWBusAxisStatusWord statusBits = PWBusAxisClient.ParseStatusWord(value);

            Input1 = statusBits.Input1;

            IsMotorEnabled = statusBits.IsMotorEnabled;

            ErrorCode = statusBits.ErrorCode;

            MotionState = statusBits.MotionState;
        }
    }
}
