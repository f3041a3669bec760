/*
 * Processor choices, a settlement cut-off, an error message and Authorize.Net request fields, kept
 * per user in one shared synchronized instance. The x_ values are held as strings, including those
 * that look like flags or numbers, so they are read back exactly as stored, without conversion.
 */
using System.Configuration;

namespace FrontEndV1_4.Settings {
    /// <summary>
    /// Card processors and the Authorize.Net gateway fields.
    /// </summary>
    public sealed partial class EpsSettings : ApplicationSettingsBase {

        private static EpsSettings defaultInstance = ((EpsSettings)(ApplicationSettingsBase.Synchronized(new EpsSettings())));

        public static EpsSettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Both processor settings default to the text "None", not to null or "". A check for an
        /// unset processor has to compare against that text.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("None")]
        public string processor {
            get { return ((string)(this["processor"])); }
            set { this["processor"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("None")]
        public string GiftCard_Processor {
            get { return ((string)(this["GiftCard_Processor"])); }
            set { this["GiftCard_Processor"] = value; }
        }

        /// <summary>
        /// The default text includes a time of day, and the DateTime converter keeps it, so the
        /// unset value carries both a date and that time.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("2009-01-01 22:00:00")]
        public System.DateTime SettlementCutOff {
            get { return ((System.DateTime)(this["SettlementCutOff"])); }
            set { this["SettlementCutOff"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("Error")]
        public string ErrorMsg {
            get { return ((string)(this["ErrorMsg"])); }
            set { this["ErrorMsg"] = value; }
        }

        /// <summary>
        /// The default URL stays in effect until another is stored. x_login and x_tran_key below
        /// read "" until set.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("http://127.0.0.1:5523/gateway/transact.dll")]
        public string AuthNet_Url {
            get { return ((string)(this["AuthNet_Url"])); }
            set { this["AuthNet_Url"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string x_login {
            get { return ((string)(this["x_login"])); }
            set { this["x_login"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string x_tran_key {
            get { return ((string)(this["x_tran_key"])); }
            set { this["x_tran_key"] = value; }
        }

        /// <summary>
        /// x_delim_data, x_relay_response and x_test_request hold the upper-case text TRUE or FALSE
        /// rather than a bool, so readers get a string and its case is kept.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("TRUE")]
        public string x_delim_data {
            get { return ((string)(this["x_delim_data"])); }
            set { this["x_delim_data"] = value; }
        }

        /// <summary>
        /// The delimiter is the single character | stored as a string. x_market_type and
        /// x_cpversion likewise keep "2" and "1.0" as text, so "1.0" is not turned into 1.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("|")]
        public string x_delim_char {
            get { return ((string)(this["x_delim_char"])); }
            set { this["x_delim_char"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("2")]
        public string x_market_type {
            get { return ((string)(this["x_market_type"])); }
            set { this["x_market_type"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("FALSE")]
        public string x_relay_response {
            get { return ((string)(this["x_relay_response"])); }
            set { this["x_relay_response"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("FALSE")]
        public string x_test_request {
            get { return ((string)(this["x_test_request"])); }
            set { this["x_test_request"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("1.0")]
        public string x_cpversion {
            get { return ((string)(this["x_cpversion"])); }
            set { this["x_cpversion"] = value; }
        }
    }
}
