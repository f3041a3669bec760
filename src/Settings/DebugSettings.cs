/*
 * Eight independent on/off switches for debug logging, false by default, kept per user in one
 * shared synchronized instance. Nothing here ties the switches together, so turning one on leaves
 * the others as they are.
 */
using System.Configuration;

namespace FrontEndV1_4.Settings {
    /// <summary>
    /// Which parts of the program write to the debug log.
    /// </summary>
    public sealed partial class DebugSettings : ApplicationSettingsBase {

        private static DebugSettings defaultInstance = ((DebugSettings)(ApplicationSettingsBase.Synchronized(new DebugSettings())));

        public static DebugSettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The text "False" is converted by the bool type converter, so a fresh profile has every
        /// switch off. A switch that is set lasts past a restart only after Save is called.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool General {
            get { return ((bool)(this["General"])); }
            set { this["General"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool Connection {
            get { return ((bool)(this["Connection"])); }
            set { this["Connection"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool DatabaseVersion {
            get { return ((bool)(this["DatabaseVersion"])); }
            set { this["DatabaseVersion"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool EPS {
            get { return ((bool)(this["EPS"])); }
            set { this["EPS"] = value; }
        }

        /// <summary>
        /// DebugMercuryXmlLog is a switch of its own, separate from EPS above; setting one does not
        /// set the other.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool DebugMercuryXmlLog {
            get { return ((bool)(this["DebugMercuryXmlLog"])); }
            set { this["DebugMercuryXmlLog"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool SalesDoc {
            get { return ((bool)(this["SalesDoc"])); }
            set { this["SalesDoc"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool Zout {
            get { return ((bool)(this["Zout"])); }
            set { this["Zout"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool Reports {
            get { return ((bool)(this["Reports"])); }
            set { this["Reports"] = value; }
        }
    }
}
