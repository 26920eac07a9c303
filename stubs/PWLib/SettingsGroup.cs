// Stand-in for the maker's PWLib settings groups: named settings with defaults, kept in a key=value file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace PWLib.Config
{
    public abstract class SettingBase
    {
        protected SettingBase(string key)
        {
            Key = key;
        }

        public string Key { get; }
        internal abstract string ToText();
        internal abstract void FromText(string text);
    }

    public class Setting<T> : SettingBase
    {
        internal Setting(string key, T defaultValue)
            : base(key)
        {
            Value = defaultValue;
        }

        public T Value { get; set; }

        internal override string ToText() => Convert.ToString(Value, CultureInfo.InvariantCulture);

        internal override void FromText(string text)
        {
            Value = (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    ///   An enum setting, written with the names given for its values.
    /// </summary>
    public class EnumSetting<T> : Setting<T>
    {
        private readonly Dictionary<T, string> _strings;

        internal EnumSetting(string key, T defaultValue, Dictionary<T, string> strings)
            : base(key, defaultValue)
        {
            _strings = strings;
        }

        internal override string ToText() => _strings[Value];

        internal override void FromText(string text)
        {
            Value = _strings.Single(kv => kv.Value == text).Key;
        }
    }

    public class SettingsGroup
    {
        private readonly List<SettingBase> _settings = new List<SettingBase>();

        public string DefaultFilename { get; set; }
        public string DefaultDirectory { get; set; }

        private Configuration File => new Configuration(Path.Combine(DefaultDirectory, DefaultFilename));

        protected void Add<T>(out Setting<T> setting, string key, T defaultValue)
        {
            setting = new Setting<T>(key, defaultValue);
            _settings.Add(setting);
        }

        protected void Add<T>(out EnumSetting<T> setting, string key, T defaultValue, Dictionary<T, string> strings)
        {
            setting = new EnumSetting<T>(key, defaultValue, strings);
            _settings.Add(setting);
        }

        /// <summary>
        ///   Reads the file; a setting that is missing or cannot be read keeps its value.
        /// </summary>
        public void Load()
        {
            var file = File;
            file.Load();
            foreach (var setting in _settings) {
                string text = file.Get(setting.Key, (string)null);
                if (text == null) { continue; }
                try {
                    setting.FromText(text);
                }
                catch (Exception) {
                }
            }
        }

        public void Save()
        {
            var file = File;
            foreach (var setting in _settings) { file.Set(setting.Key, setting.ToText()); }
            file.TrySave();
        }
    }
}
