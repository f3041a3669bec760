/*
 * An on/off flag and a base URL for remote persistence, kept per user in one shared synchronized
 * instance.
 */
using System.Configuration;

namespace FrontEndV1_4.Settings {
    /// <summary>
    /// Remote persistence server given by the validation.
    /// </summary>
    public sealed partial class PersistenceSettings : ApplicationSettingsBase {

        private static PersistenceSettings defaultInstance = ((PersistenceSettings)(ApplicationSettingsBase.Synchronized(new PersistenceSettings())));

        public static PersistenceSettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The flag defaults to false and RemoteBaseUrl to "". The two are stored separately, so
        /// turning the flag on does not check that a URL is set.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool RemotePersistenceEnabled {
            get { return ((bool)(this["RemotePersistenceEnabled"])); }
            set { this["RemotePersistenceEnabled"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string RemoteBaseUrl {
            get { return ((string)(this["RemoteBaseUrl"])); }
            set { this["RemoteBaseUrl"] = value; }
        }
    }
}
