// Stand-in for the maker's PWLib Elmo request: one command of a bundle, with its echo, reply or error.
using System;
using System.Globalization;

namespace PWLib.Hardware.Elmo
{
    public class ElmoRequest
    {
        public enum ResponseType
        {
            Any,
            /// <summary>The reply is a number (or empty, for an assignment).</summary>
            NumberOnly,
        }

        public ElmoRequest(string command, ResponseType type)
        {
            Command = command;
        }

        public string Command { get; }
        public bool HasReceivedEchoBytes { get; internal set; }
        public bool HasReceivedResponse { get; internal set; }
        public bool HasError { get; internal set; }
        public int ErrorCode { get; internal set; }
        public string ResponseAsString { get; internal set; }

        public double ResponseAsDouble => double.Parse(ResponseAsString, NumberStyles.Float, CultureInfo.InvariantCulture);

        public int ResponseAsInt => (int)Math.Round(ResponseAsDouble);

        internal void Reset()
        {
            HasReceivedEchoBytes = HasReceivedResponse = HasError = false;
            ErrorCode = 0;
            ResponseAsString = null;
        }

        /// <summary>
        ///   Takes the reply token: "?code" marks a drive error.
        /// </summary>
        internal void SetReply(string reply)
        {
            HasReceivedResponse = true;
            ResponseAsString = reply;
            if (reply.StartsWith("?")) {
                HasError = true;
                int code;
                ErrorCode = int.TryParse(reply.Substring(1), out code) ? code : -1;
            }
        }
    }

    /// <summary>
    ///   A command that the drive refused.
    /// </summary>
    public class ElmoException : Exception
    {
        public ElmoException(ElmoRequest request)
            : base($"Drive error {request.ErrorCode} for {request.Command}")
        {
            ErrorCode = request.ErrorCode;
        }

        public int ErrorCode { get; }
    }
}
