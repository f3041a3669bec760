/*
 * Stores three values in private fields and exposes each through a read-write property, with no
 * checks on what is assigned.
 */
namespace FrontEndV1_4
{
    /// <summary>
    /// Holds a setting's display name, its setting name and whether it is checked.
    /// </summary>
    public class cSetting
    {
        private bool ischecked;
        private string settingname;
        private string displayname;
        /// <summary>
        /// Starts unchecked, with empty strings rather than null for both names.
        /// </summary>
        public cSetting()
        {
            ischecked = false;
            settingname = "";
            displayname = "";
        }
        /// <summary>
        /// Parameter order is display name, then setting name, then checked state.
        /// </summary>
        public cSetting(string displayName, string settingName, bool isChecked)
        {
            ischecked = isChecked;
            settingname = settingName;
            displayname = displayName;
        }
        public bool IsChecked { get { return ischecked; } set { ischecked = value; } }
        public string SettingName { get { return settingname; } set { settingname = value; } }
        public string DisplayName { get { return displayname; } set { displayname = value; } }
    }
}
