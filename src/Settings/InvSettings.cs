/*
 * An inventory page size and the last system-created sku, kept per user in one shared synchronized
 * instance.
 */
using System.Configuration;

namespace FrontEndV1_4.Settings {
    /// <summary>
    /// Inventory lists and the last sku the program created.
    /// </summary>
    public sealed partial class InvSettings : ApplicationSettingsBase {

        private static InvSettings defaultInstance = ((InvSettings)(ApplicationSettingsBase.Synchronized(new InvSettings())));

        public static InvSettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// With nothing stored, "50" converts to the int 50. Nothing here rejects zero or negative
        /// values written through the setter.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("50")]
        public int InvPageSize {
            get { return ((int)(this["InvPageSize"])); }
            set { this["InvPageSize"] = value; }
        }

        /// <summary>
        /// Holds text that reads "" until set, so an unset value is empty, not null.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("")]
        public string LastSysCreatedSku {
            get { return ((string)(this["LastSysCreatedSku"])); }
            set { this["LastSysCreatedSku"] = value; }
        }
    }
}
