/*
 * Keeps one synchronized settings instance holding two database version numbers and a last-update
 * time, all user-scoped with defaults.
 */
using System.Configuration;

namespace FrontEndV1_4.Settings {
    /// <summary>
    /// Database versions required by the program and found on the data server.
    /// </summary>
    public sealed partial class AppSettings : ApplicationSettingsBase {

        /// <summary>
        /// ApplicationSettingsBase.Synchronized wraps the instance so access from several threads
        /// is serialized. Default returns this one instance every time.
        /// </summary>
        private static AppSettings defaultInstance = ((AppSettings)(ApplicationSettingsBase.Synchronized(new AppSettings())));

        public static AppSettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User-scoped, so a changed value belongs to the current user's settings.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("0")]
        public long reqDBVersion {
            get { return ((long)(this["reqDBVersion"])); }
            set { this["reqDBVersion"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("0")]
        public long currDBVersion {
            get { return ((long)(this["currDBVersion"])); }
            set { this["currDBVersion"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("2009-01-01")]
        public System.DateTime currDBLastUpdate {
            get { return ((System.DateTime)(this["currDBLastUpdate"])); }
            set { this["currDBLastUpdate"] = value; }
        }
    }
}
