/*
 * Five receipt print switches, false by default, kept per user in one shared synchronized
 * instance.
 */
using System.Configuration;

namespace FrontEndV1_4.Settings {
    /// <summary>
    /// Item lines printed on the receipt.
    /// </summary>
    public sealed partial class ReceiptSettings : ApplicationSettingsBase {

        private static ReceiptSettings defaultInstance = ((ReceiptSettings)(ApplicationSettingsBase.Synchronized(new ReceiptSettings())));

        public static ReceiptSettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Each switch is independent, so descriptions 2 to 4 can be turned on in any combination.
        /// Nothing here requires PrintDescrip2 before PrintDescrip3.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool PrintDescrip2 {
            get { return ((bool)(this["PrintDescrip2"])); }
            set { this["PrintDescrip2"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool PrintDescrip3 {
            get { return ((bool)(this["PrintDescrip3"])); }
            set { this["PrintDescrip3"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool PrintDescrip4 {
            get { return ((bool)(this["PrintDescrip4"])); }
            set { this["PrintDescrip4"] = value; }
        }

        /// <summary>
        /// A change made through a setter lasts only for the running program until Save is called
        /// on Default.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool PrintSize {
            get { return ((bool)(this["PrintSize"])); }
            set { this["PrintSize"] = value; }
        }

        /// <summary>
        /// PrintAttribute2 is the only attribute switch in this class.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool PrintAttribute2 {
            get { return ((bool)(this["PrintAttribute2"])); }
            set { this["PrintAttribute2"] = value; }
        }
    }
}
