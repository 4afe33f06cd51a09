using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Common.ConfigurationReader
{
    /// <summary>
    /// Kind of profile file: a settings INI file, a device-definition SIF file, or a data-type CFG file.
    /// All three use the INI layout.
    /// </summary>
    public enum ConfigType
    {
        IniFile,
        SIF,
        Cfg
    }

    /// <summary>
    /// One [section] of a profile with its key=value items.
    /// </summary>
    public class Section
    {
        private Dictionary<string, string> keyValueItem = new Dictionary<string, string>();

        public Section(string name)
        {
            this.Name = name;
        }

        public string Name { get; set; }

        public Dictionary<string, string> KeyValueItem
        {
            get { return keyValueItem; }
        }
    }

    /// <summary>
    /// A profile (settings file) made of sections; Name is the path it is read from and written to.
    /// </summary>
    public interface IProfile
    {
        string Name { get; set; }
        Dictionary<string, Section> Sections { get; }
        Section GetSection(string section);
        string GetValue(string section, string key, string defaultValue);
        int GetValue(string section, string key, int defaultValue);
        void SetValue(string section, string key, object value);
        void Read();
        void Write();
        void Refresh();
    }

    /// <summary>
    /// A profile in INI layout: "[section]" lines, "key=value" lines, ";" comments. Lines of a
    /// section without "=" (device lines of SIF files) are skipped.
    /// </summary>
    public class IniFile : IProfile
    {
        private Dictionary<string, Section> sections = new Dictionary<string, Section>(StringComparer.OrdinalIgnoreCase);

        public string Name { get; set; }

        public Dictionary<string, Section> Sections
        {
            get { return sections; }
        }

        public Section GetSection(string section)
        {
            Section found;
            return sections.TryGetValue(section, out found) ? found : null;
        }

        public string GetValue(string section, string key, string defaultValue)
        {
            Section found = GetSection(section);
            string value;
            if (found != null && found.KeyValueItem.TryGetValue(key, out value))
            {
                return value;
            }
            return defaultValue;
        }

        public int GetValue(string section, string key, int defaultValue)
        {
            int value;
            return int.TryParse(GetValue(section, key, (string)null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public void SetValue(string section, string key, object value)
        {
            Section found = GetSection(section);
            if (found == null)
            {
                found = new Section(section);
                sections[section] = found;
            }
            found.KeyValueItem[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public void Read()
        {
            if (string.IsNullOrEmpty(Name) || !File.Exists(Name))
            {
                return;
            }
            Section current = null;
            foreach (string raw in File.ReadAllLines(Name, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                {
                    continue;
                }
                if (line.StartsWith("[") && line.IndexOf(']') > 0)
                {
                    string name = line.Substring(1, line.IndexOf(']') - 1);
                    if (!sections.TryGetValue(name, out current))
                    {
                        current = new Section(name);
                        sections.Add(name, current);
                    }
                    continue;
                }
                int equals = line.IndexOf('=');
                if (current != null && equals > 0)
                {
                    current.KeyValueItem[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
        }

        public void Write()
        {
            StringBuilder text = new StringBuilder();
            foreach (Section section in sections.Values)
            {
                text.AppendLine("[" + section.Name + "]");
                foreach (KeyValuePair<string, string> item in section.KeyValueItem)
                {
                    text.AppendLine(item.Key + "=" + item.Value);
                }
                text.AppendLine();
            }
            File.WriteAllText(Name, text.ToString(), Encoding.UTF8);
        }

        public void Refresh()
        {
            sections.Clear();
            Read();
        }
    }

    /// <summary>
    /// Profiles by name; a name not registered gives null.
    /// </summary>
    public class ProfileCollection : Dictionary<string, IProfile>
    {
        public ProfileCollection() : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        public new IProfile this[string name]
        {
            get
            {
                IProfile profile;
                return TryGetValue(name, out profile) ? profile : null;
            }
            set
            {
                base[name] = value;
            }
        }
    }

    /// <summary>
    /// The registry of profiles the program reads settings from.
    /// </summary>
    public class Configuration
    {
        private static readonly Configuration defaultConfiguration = new Configuration();
        private readonly ProfileCollection profiles = new ProfileCollection();

        public static Configuration Default
        {
            get { return defaultConfiguration; }
        }

        public ProfileCollection Profiles
        {
            get { return profiles; }
        }

        /// <summary>
        /// Registers a profile of the given type under name (once); its Name starts as name and
        /// is set by the caller to the full path. Returns whether the profile is registered.
        /// </summary>
        public bool SetProfileInfo(ConfigType type, string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            if (!profiles.ContainsKey(name))
            {
                profiles.Add(name, new IniFile() { Name = name });
            }
            return true;
        }
    }
}
