/*
 * Printer names, layouts, drawer options, greeting lines and pole-display serial parameters, kept
 * per user in one shared synchronized instance. Each default string is converted to the declared
 * type when nothing is stored. An unconfigured terminal therefore reads printer names as "",
 * layouts as "40col" and "Letter", and the serial values as COM1, 9600 baud, 8 data bits, no
 * parity and one stop bit.
 */
using System.Configuration;

namespace FrontEndV1_4.Settings {
    /// <summary>
    /// Printers, layouts, cash drawer and pole display of this terminal.
    /// </summary>
    public sealed partial class PrintingSettings : ApplicationSettingsBase {

        private static PrintingSettings defaultInstance = ((PrintingSettings)(ApplicationSettingsBase.Synchronized(new PrintingSettings())));

        public static PrintingSettings Default {
            get { return defaultInstance; }
        }

        /// <summary>
        /// An empty printer name is the unset state; the class does not check that a name matches
        /// an installed printer.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("")]
        public string ReceiptPrinterName {
            get { return ((string)(this["ReceiptPrinterName"])); }
            set { this["ReceiptPrinterName"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string ReportPrinterName {
            get { return ((string)(this["ReportPrinterName"])); }
            set { this["ReportPrinterName"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("40col")]
        public string ReceiptLayout {
            get { return ((string)(this["ReceiptLayout"])); }
            set { this["ReceiptLayout"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("Letter")]
        public string ReportLayout {
            get { return ((string)(this["ReportLayout"])); }
            set { this["ReportLayout"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool ReceiptAutoPrint {
            get { return ((bool)(this["ReceiptAutoPrint"])); }
            set { this["ReceiptAutoPrint"] = value; }
        }

        /// <summary>
        /// An int offset, 0 when unset. The setter has no range check, so any negative or positive
        /// value written is stored as given.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("0")]
        public int ReceiptPrinterHorzAdjust {
            get { return ((int)(this["ReceiptPrinterHorzAdjust"])); }
            set { this["ReceiptPrinterHorzAdjust"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool EpsPrintItemized {
            get { return ((bool)(this["EpsPrintItemized"])); }
            set { this["EpsPrintItemized"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool OpenDrawerOnCredit {
            get { return ((bool)(this["OpenDrawerOnCredit"])); }
            set { this["OpenDrawerOnCredit"] = value; }
        }

        /// <summary>
        /// OpenDrawerOnCredit and CashDrawerAttached are separate flags and neither setter changes
        /// the other. The stored pair can therefore ask to open a drawer that is marked as not
        /// attached.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("False")]
        public bool CashDrawerAttached {
            get { return ((bool)(this["CashDrawerAttached"])); }
            set { this["CashDrawerAttached"] = value; }
        }

        /// <summary>
        /// "--None" is plain text, not an enum, so an unset display type reads as that exact
        /// string.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("--None")]
        public string PoleDisplayType {
            get { return ((string)(this["PoleDisplayType"])); }
            set { this["PoleDisplayType"] = value; }
        }

        /// <summary>
        /// PoleDisplayScreenId is an int defaulting to 2; nothing here checks it against the
        /// screens present.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("2")]
        public int PoleDisplayScreenId {
            get { return ((int)(this["PoleDisplayScreenId"])); }
            set { this["PoleDisplayScreenId"] = value; }
        }

        /// <summary>
        /// The greeting lines default to "Welcome" and "", both plain text with no length limit
        /// here.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("Welcome")]
        public string GreetingLine1 {
            get { return ((string)(this["GreetingLine1"])); }
            set { this["GreetingLine1"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("")]
        public string GreetingLine2 {
            get { return ((string)(this["GreetingLine2"])); }
            set { this["GreetingLine2"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("COM1")]
        public string PoleDisplay_Port {
            get { return ((string)(this["PoleDisplay_Port"])); }
            set { this["PoleDisplay_Port"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("9600")]
        public int PoleDisplay_Baud {
            get { return ((int)(this["PoleDisplay_Baud"])); }
            set { this["PoleDisplay_Baud"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("8")]
        public int PoleDisplay_DataBits {
            get { return ((int)(this["PoleDisplay_DataBits"])); }
            set { this["PoleDisplay_DataBits"] = value; }
        }

        /// <summary>
        /// Parity and StopBits are System.IO.Ports enums, so their defaults convert by member name,
        /// giving Parity.None and StopBits.One.
        /// </summary>
        [UserScopedSetting(), DefaultSettingValue("None")]
        public System.IO.Ports.Parity PoleDisplay_Parity {
            get { return ((System.IO.Ports.Parity)(this["PoleDisplay_Parity"])); }
            set { this["PoleDisplay_Parity"] = value; }
        }

        [UserScopedSetting(), DefaultSettingValue("One")]
        public System.IO.Ports.StopBits PoleDisplay_StopBits {
            get { return ((System.IO.Ports.StopBits)(this["PoleDisplay_StopBits"])); }
            set { this["PoleDisplay_StopBits"] = value; }
        }
    }
}
