/*
 * Company, store and data-server values, kept per user by ApplicationSettingsBase and reached
 * through the shared Default instance. Each property reads and writes the base indexer under its
 * own name and casts the stored object back to its declared type. Values written through a setter
 * stay in memory until Save is called on the instance.
 */
using System.Configuration;

namespace FrontEndV1_4.Settings {
    /// <summary>
    /// The company, store and data-server settings of this workstation. DataServer, DataBase,
    /// DataUserName and DataPassword are the parts of the data-server connection and DataServerKey
    /// the connection string built from them (AppHelper.ChangeSettings).
    /// </summary>
    public sealed partial class CompanySettings : ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the one instance created when the type loads, so calls from several
        /// threads take a lock. Every use of Default sees the same values.
        /// </summary>
        private static CompanySettings defaultInstance = ((CompanySettings)(ApplicationSettingsBase.Synchronized(new CompanySettings())));

        public static CompanySettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// When nothing is stored, the default text is converted to the property type. An
        /// unconfigured workstation therefore reads company code 0, and the string settings below
        /// read "".
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("0")]
        public long CompanyCode {
            // The key must match a property name exactly, or the indexer throws. Renaming a
            // property also leaves values saved under the old name unread.
            get { return ((long)(this["CompanyCode"])); }
            set { this["CompanyCode"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string CurrentStoreNum {
            get { return ((string)(this["CurrentStoreNum"])); }
            set { this["CurrentStoreNum"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string CacheKey {
            get { return ((string)(this["CacheKey"])); }
            set { this["CacheKey"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string ValidationKey {
            get { return ((string)(this["ValidationKey"])); }
            set { this["ValidationKey"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("0")]
        public long InvGroupId {
            get { return ((long)(this["InvGroupId"])); }
            set { this["InvGroupId"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string StoreName {
            get { return ((string)(this["StoreName"])); }
            set { this["StoreName"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string StorePhone {
            get { return ((string)(this["StorePhone"])); }
            set { this["StorePhone"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool isLAN {
            get { return ((bool)(this["isLAN"])); }
            set { this["isLAN"] = value; }
        }

        /// <summary>
        /// The four data-server parts and DataServerKey are stored separately. Changing a part here
        /// does not rebuild DataServerKey, which keeps its own stored text.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("")]
        public string DataServer {
            get { return ((string)(this["DataServer"])); }
            set { this["DataServer"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string DataBase {
            get { return ((string)(this["DataBase"])); }
            set { this["DataBase"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string DataUserName {
            get { return ((string)(this["DataUserName"])); }
            set { this["DataUserName"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string DataPassword {
            get { return ((string)(this["DataPassword"])); }
            set { this["DataPassword"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string DataServerKey {
            get { return ((string)(this["DataServerKey"])); }
            set { this["DataServerKey"] = value; }
        }
    }
}
