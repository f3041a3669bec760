/*
 * Mercury account, counter and server values for cards and, under the Gift_ names, a second group.
 * Both groups are kept per user in one shared synchronized instance. They mirror each other field
 * for field but share no storage, so each has its own merchant id, invoice counter and server
 * pair.
 */
using System.Configuration;

namespace FrontEndV1_4.Settings {
    /// <summary>
    /// Mercury merchant accounts, invoice counters and servers.
    /// </summary>
    public sealed partial class EpsMercurySettings : ApplicationSettingsBase {

        private static EpsMercurySettings defaultInstance = ((EpsMercurySettings)(ApplicationSettingsBase.Synchronized(new EpsMercurySettings())));

        public static EpsMercurySettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Strings default to "", which is what an unconfigured workstation reads for every account
        /// and server field.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("")]
        public string MerchantId {
            get { return ((string)(this["MerchantId"])); }
            set { this["MerchantId"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string UserId {
            get { return ((string)(this["UserId"])); }
            set { this["UserId"] = value; }
        }

        /// <summary>
        /// A long counter that reads 1 when nothing is stored, and nothing here advances it. A
        /// value written through the setter is lost on restart unless Save is called, so a new run
        /// reads the last saved number.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("1")]
        public long InvoiceNumber {
            get { return ((long)(this["InvoiceNumber"])); }
            set { this["InvoiceNumber"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string ServerPri {
            get { return ((string)(this["ServerPri"])); }
            set { this["ServerPri"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string ServerSec {
            get { return ((string)(this["ServerSec"])); }
            set { this["ServerSec"] = value; }
        }

        /// <summary>
        /// A stored flag, false until set; the class only records it.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool ComRegistered {
            get { return ((bool)(this["ComRegistered"])); }
            set { this["ComRegistered"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string Gift_MerchantId {
            get { return ((string)(this["Gift_MerchantId"])); }
            set { this["Gift_MerchantId"] = value; }
        }

        /// <summary>
        /// Gift_InvoiceNumber also starts at 1 and is independent of InvoiceNumber, so both
        /// counters can hold the same number.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("1")]
        public long Gift_InvoiceNumber {
            get { return ((long)(this["Gift_InvoiceNumber"])); }
            set { this["Gift_InvoiceNumber"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string Gift_ServerPri {
            get { return ((string)(this["Gift_ServerPri"])); }
            set { this["Gift_ServerPri"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string Gift_ServerSec {
            get { return ((string)(this["Gift_ServerSec"])); }
            set { this["Gift_ServerSec"] = value; }
        }

        /// <summary>
        /// WebPassword and EncryptedKey are stored as given; the class applies no encryption or
        /// decoding of its own.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("")]
        public string WebPassword {
            get { return ((string)(this["WebPassword"])); }
            set { this["WebPassword"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string EncryptedKey {
            get { return ((string)(this["EncryptedKey"])); }
            set { this["EncryptedKey"] = value; }
        }
    }
}
