/*
 * Typed user-scoped settings for the window's width, height, state and position. Each value is
 * read and written by name through the ApplicationSettingsBase indexer, which falls back to the
 * attribute default when nothing has been saved. Changes persist only after Save is called on
 * Default.
 */
namespace TCELauncher.Properties
{
    using System.Configuration;
    using System.Windows.Forms;

    /// <summary>
    /// The launch pad's window size, position and state, kept for the user between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one shared instance so that Default can be used from more than
        /// one thread.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The default strings are converted to the property type. For example, "Normal" becomes
        /// FormWindowState.Normal.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("320")]
        public int LastWidth
        {
            // The indexer key has to match the property name exactly. A key with no matching
            // property makes the lookup throw SettingsPropertyNotFoundException.
            get { return (int)this["LastWidth"]; }
            set { this["LastWidth"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("400")]
        public int LastHeight
        {
            get { return (int)this["LastHeight"]; }
            set { this["LastHeight"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Normal")]
        public FormWindowState LastState
        {
            get { return (FormWindowState)this["LastState"]; }
            set { this["LastState"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int LastX
        {
            get { return (int)this["LastX"]; }
            set { this["LastX"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int LastY
        {
            get { return (int)this["LastY"]; }
            set { this["LastY"] = value; }
        }
    }
}
