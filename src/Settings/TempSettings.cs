/*
 * Four transaction values kept per user in one shared synchronized instance, like the other
 * settings classes. Nothing in the class clears them.
 */
using System.Configuration;

namespace FrontEndV1_4.Settings {
    /// <summary>
    /// Values entered for the next card transaction only.
    /// </summary>
    public sealed partial class TempSettings : ApplicationSettingsBase {

        private static TempSettings defaultInstance = ((TempSettings)(ApplicationSettingsBase.Synchronized(new TempSettings())));

        public static TempSettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// voiceAuth defaults to false and the three manual fields to "", so Reset on Default
        /// returns them to that empty state.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool voiceAuth {
            get { return ((bool)(this["voiceAuth"])); }
            set { this["voiceAuth"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string manualCVV2 {
            get { return ((string)(this["manualCVV2"])); }
            set { this["manualCVV2"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string manualZipCode {
            get { return ((string)(this["manualZipCode"])); }
            set { this["manualZipCode"] = value; }
        }

        /// <summary>
        /// manualTax is text, not a number. It stays as entered, and "" stands for no value.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("")]
        public string manualTax {
            get { return ((string)(this["manualTax"])); }
            set { this["manualTax"] = value; }
        }
    }
}
