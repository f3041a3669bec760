using System.CodeDom.Compiler;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace FrontEndV1_4.Settings {
    /// <summary>
    /// Time of the last successful validation.
    /// </summary>
    [CompilerGenerated(), GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    public sealed partial class AuthSettings : ApplicationSettingsBase {

        private static AuthSettings defaultInstance = ((AuthSettings)(ApplicationSettingsBase.Synchronized(new AuthSettings())));

        public static AuthSettings Default {
            get { return defaultInstance; }
        }

        [UserScopedSetting(), DefaultSettingValue("2009-01-01")]
        public System.DateTime LastConnectionTime {
            get { return ((System.DateTime)(this["LastConnectionTime"])); }
            set { this["LastConnectionTime"] = value; }
        }
    }
}
