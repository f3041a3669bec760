/*
 * Three DataCap server entries and two device ids, kept per user in one shared synchronized
 * instance. Each reads "" until a value is stored, and it is persisted only when Save is called.
 */
using System.Configuration;

namespace FrontEndV1_4.Settings {
    /// <summary>
    /// DataCap servers and PIN pad device ids.
    /// </summary>
    public sealed partial class DataCapSettings : ApplicationSettingsBase {

        private static DataCapSettings defaultInstance = ((DataCapSettings)(ApplicationSettingsBase.Synchronized(new DataCapSettings())));

        public static DataCapSettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Server1 to Server3 are independent entries. Nothing here orders them, picks one or falls
        /// back from one to another.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("")]
        public string Server1 {
            get { return ((string)(this["Server1"])); }
            set { this["Server1"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string Server2 {
            get { return ((string)(this["Server2"])); }
            set { this["Server2"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string Server3 {
            get { return ((string)(this["Server3"])); }
            set { this["Server3"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string SecureDeviceId {
            get { return ((string)(this["SecureDeviceId"])); }
            set { this["SecureDeviceId"] = value; }
        }

        /// <summary>
        /// PrePaid_SecureDeviceId is kept apart from SecureDeviceId, so either id can be set
        /// without touching the other.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("")]
        public string PrePaid_SecureDeviceId {
            get { return ((string)(this["PrePaid_SecureDeviceId"])); }
            set { this["PrePaid_SecureDeviceId"] = value; }
        }
    }
}
