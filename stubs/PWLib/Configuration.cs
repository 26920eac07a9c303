// Stand-in for the maker's PWLib configuration store: a plain key=value file under Paths.ZenbeTroHomeDir.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using NLog;

namespace PWLib.Config
{
    public class Configuration
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public Configuration(string fileName)
        {
            FilePath = Path.Combine(Paths.ZenbeTroHomeDir, fileName);
        }

        public string FilePath { get; }

        /// <summary>
        ///   Reads the file; a missing file leaves the configuration empty.
        /// </summary>
        public void Load()
        {
            _values.Clear();
            if (!File.Exists(FilePath)) { return; }
            foreach (string line in File.ReadAllLines(FilePath)) {
                int eq = line.IndexOf('=');
                if (eq > 0) { _values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim(); }
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllLines(FilePath, _values.OrderBy(kv => kv.Key).Select(kv => kv.Key + "=" + kv.Value));
        }

        /// <summary>
        ///   Saves, logging instead of throwing when the file cannot be written.
        /// </summary>
        public bool TrySave()
        {
            try {
                Save();
                return true;
            }
            catch (Exception ex) {
                Log.Warn(ex, "Could not save " + FilePath);
                return false;
            }
        }

        public string Get(string key, string defaultValue)
        {
            string value;
            return _values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public bool Get(string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(Get(key, (string)null), out value) ? value : defaultValue;
        }

        public int GetInt(string key, int defaultValue)
        {
            int value;
            return int.TryParse(Get(key, (string)null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public void Set(string key, object value)
        {
            _values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
