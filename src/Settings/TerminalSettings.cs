/*
 * Sales-screen options and five customer-info line choices, kept per user in one shared
 * synchronized instance. Each default is converted to the declared type when nothing is stored,
 * and the setters store any value without checks.
 */
using System.Configuration;

namespace FrontEndV1_4.Settings {
    /// <summary>
    /// Behaviour of this terminal's sales screen.
    /// </summary>
    public sealed partial class TerminalSettings : ApplicationSettingsBase {

        private static TerminalSettings defaultInstance = ((TerminalSettings)(ApplicationSettingsBase.Synchronized(new TerminalSettings())));

        /// <summary>
        /// Default returns the same synchronized instance on every call, so a value set through it
        /// is seen by every reader in the program.
        /// </summary>
        public static TerminalSettings Default {
            get { return defaultInstance; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool useSpeedMenu {
            get { return ((bool)(this["useSpeedMenu"])); }
            set { this["useSpeedMenu"] = value; }
        }

        /// <summary>
        /// CashDrawerCount holds a bool, false until set.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool CashDrawerCount {
            get { return ((bool)(this["CashDrawerCount"])); }
            set { this["CashDrawerCount"] = value; }
        }

        /// <summary>
        /// SellBelowOnHand and NotifyNotEnoughOnHand both default to true and are stored
        /// separately, so one can be turned off while the other stays on.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("True")]
        public bool SellBelowOnHand {
            get { return ((bool)(this["SellBelowOnHand"])); }
            set { this["SellBelowOnHand"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("True")]
        public bool NotifyNotEnoughOnHand {
            get { return ((bool)(this["NotifyNotEnoughOnHand"])); }
            set { this["NotifyNotEnoughOnHand"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool ConsolidateLikeItems {
            get { return ((bool)(this["ConsolidateLikeItems"])); }
            set { this["ConsolidateLikeItems"] = value; }
        }

        /// <summary>
        /// Each CustInfoLine holds a text choice, defaulting in order to Address1, Address2,
        /// CityStateZip, Phone and Email. Nothing here checks that a stored value is one of those
        /// or that the five differ, so duplicates are kept as written.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("Address1")]
        public string CustInfoLine1 {
            get { return ((string)(this["CustInfoLine1"])); }
            set { this["CustInfoLine1"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("Address2")]
        public string CustInfoLine2 {
            get { return ((string)(this["CustInfoLine2"])); }
            set { this["CustInfoLine2"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("CityStateZip")]
        public string CustInfoLine3 {
            get { return ((string)(this["CustInfoLine3"])); }
            set { this["CustInfoLine3"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("Phone")]
        public string CustInfoLine4 {
            get { return ((string)(this["CustInfoLine4"])); }
            set { this["CustInfoLine4"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("Email")]
        public string CustInfoLine5 {
            get { return ((string)(this["CustInfoLine5"])); }
            set { this["CustInfoLine5"] = value; }
        }
    }
}
