/*
 * One user-scoped date, read and written through the ApplicationSettingsBase indexer of a single
 * shared instance.
 */
using System.Configuration;

namespace FrontEndV1_4.Settings {
    /// <summary>
    /// Time of the last successful validation.
    /// </summary>
    public sealed partial class AuthSettings : ApplicationSettingsBase {

        private static AuthSettings defaultInstance = ((AuthSettings)(ApplicationSettingsBase.Synchronized(new AuthSettings())));

        public static AuthSettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// With no stored value, the default text is converted to a DateTime. The indexer key must
        /// equal the property name.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("2009-01-01")]
        public System.DateTime LastConnectionTime {
            get { return ((System.DateTime)(this["LastConnectionTime"])); }
            set { this["LastConnectionTime"] = value; }
        }
    }
}
