// Stand-in for the maker's PWLib notifications: logged, and listed by each open NotificationForm.
using System;
using NLog;

namespace PWLib
{
    public static class Notification
    {
        private static readonly Logger Log = LogManager.GetLogger(nameof(Notification));

        /// <summary>
        ///   Raised for each notification, with its level and text.
        /// </summary>
        public static event Action<LogLevel, string> Posted;

        public static void Error(string message, Exception exception = null)
        {
            Log.Error(exception, message);
            Posted?.Invoke(LogLevel.Error, message);
        }

        public static void Warning(string message)
        {
            Log.Warn(message);
            Posted?.Invoke(LogLevel.Warn, message);
        }
    }
}
