// Stand-in for the maker's PWLib logging helpers, on NLog.
using System.IO;
using NLog;
using NLog.Config;
using NLog.Targets;
using NLog.Time;

namespace PWLib
{
    public static class LogUtil
    {
        public static void UseAccurateLocalTime()
        {
            TimeSource.Current = new AccurateLocalTimeSource();
        }

        /// <summary>
        ///   Writes every log message to the named file in the program's home folder (one target per file); returns its path.
        /// </summary>
        public static string LogEverythingToFile(string fileName)
        {
            string path = Path.Combine(Paths.ZenbeTroHomeDir, fileName);
            if (LogManager.Configuration?.FindTargetByName(fileName) == null) { AddTarget(new FileTarget(fileName) { FileName = path }); }
            return path;
        }

        /// <summary>
        ///   Sends every log message to the target from now on.
        /// </summary>
        public static void AddTarget(Target target)
        {
            var config = LogManager.Configuration ?? new LoggingConfiguration();
            config.AddRuleForAllLevels(target);
            LogManager.Configuration = config;
        }
    }
}
