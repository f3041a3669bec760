/*
 * Exposes the payment-gateway settings as static properties that read and write straight through
 * to the shared EpsMercurySettings.Default settings object, so every caller sees the same values
 * and nothing is cached here. Assignments change only the in-memory settings until Save is called,
 * which persists all of them together. Derived getters build server strings from the stored
 * primary and secondary entries, and the Gift_ group mirrors the credit group with its own
 * merchant, invoice and servers. The two check properties make sure three ActiveX controls exist
 * in a fixed Windows folder, copying any missing ones from the program's startup folder.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;

using AuthorizeNet;

namespace FrontEndV1_4.EpsClasses
{
    public class cMercurySettings
    {
        #region Properties
        public static string MerchantId
        {
            get
            {
                return FrontEndV1_4.Settings.EpsMercurySettings.Default.MerchantId;
            }
            set
            {
                FrontEndV1_4.Settings.EpsMercurySettings.Default.MerchantId = value;
            }
        }
        public static string UserId
        {
            get
            {
                return FrontEndV1_4.Settings.EpsMercurySettings.Default.UserId;
            }
            set
            {
                FrontEndV1_4.Settings.EpsMercurySettings.Default.UserId = value;
            }
        }
        /// <summary>
        /// Unlike Gift_InvoiceNumber, no lower bound is enforced here; a stored zero or negative
        /// value is returned as it is.
        /// </summary>
        public static Int64 InvoiceNumber
        {
            get
            {
                return FrontEndV1_4.Settings.EpsMercurySettings.Default.InvoiceNumber;
            }
            set
            {
                FrontEndV1_4.Settings.EpsMercurySettings.Default.InvoiceNumber = value;
            }
        }
        /// <summary>
        /// Joins the primary and secondary server with a semicolon, adding the secondary only when
        /// it is not the empty string: primary "P" and secondary "S" give "P;S", while primary "P"
        /// and secondary "" give just "P". The stored values are used raw, without the scheme
        /// prefix that the Formated properties add.
        /// </summary>
        public static string CreditServer
        {
            get
            {
                String lServer = FrontEndV1_4.Settings.EpsMercurySettings.Default.ServerPri;
                if (FrontEndV1_4.Settings.EpsMercurySettings.Default.ServerSec != "") lServer = lServer + ";" + FrontEndV1_4.Settings.EpsMercurySettings.Default.ServerSec;
                return lServer; 
            }
        }
        public static string ServerPri
        {
            get
            {
                return FrontEndV1_4.Settings.EpsMercurySettings.Default.ServerPri;
            }
            set
            {
                FrontEndV1_4.Settings.EpsMercurySettings.Default.ServerPri = value;
            }
        }
        public static string ServerPriFormated
        {
            get
            {
                String lServer = "";
                if ((!ServerPri.StartsWith("https://"))) lServer += "https://";
                lServer += ServerPri;
                return lServer; 
            }
        }
        public static string ServerSec
        {
            get
            {
                return FrontEndV1_4.Settings.EpsMercurySettings.Default.ServerSec;
            }
            set
            {
                FrontEndV1_4.Settings.EpsMercurySettings.Default.ServerSec = value;
            }
        }
        /// <summary>
        /// Same rule as ServerPriFormated applied to ServerSec; nothing checks for an empty
        /// secondary here, so a blank ServerSec still comes back as the bare prefix and callers
        /// treating the secondary as optional should test ServerSec itself.
        /// </summary>
        public static string ServerSecFormated
        {
            get
            {
                String lServer = "";
                if ((!ServerSec.StartsWith("https://"))) lServer += "https://";
                lServer += ServerSec;
                return lServer; 
            }
        }
        public static bool ComRegistered
        {
            get
            {
                return FrontEndV1_4.Settings.EpsMercurySettings.Default.ComRegistered;
            }
            set
            {
                FrontEndV1_4.Settings.EpsMercurySettings.Default.ComRegistered = value;
            }
        }
        public static string Gift_MerchantId
        {
            get
            {
                return FrontEndV1_4.Settings.EpsMercurySettings.Default.Gift_MerchantId;
            }
            set
            {
                FrontEndV1_4.Settings.EpsMercurySettings.Default.Gift_MerchantId = value;
            }
        }
        /// <summary>
        /// The getter clamps the stored number: a value of zero or below, such as 0 or -5, is
        /// overwritten with 1 in the settings and 1 is returned, so reading has a side effect that
        /// stays in memory until Save is called.
        /// </summary>
        public static Int64 Gift_InvoiceNumber
        {
            get
            {
                if (FrontEndV1_4.Settings.EpsMercurySettings.Default.Gift_InvoiceNumber <= 0)
                    FrontEndV1_4.Settings.EpsMercurySettings.Default.Gift_InvoiceNumber = 1;
                return FrontEndV1_4.Settings.EpsMercurySettings.Default.Gift_InvoiceNumber;
            }
            set
            {
                FrontEndV1_4.Settings.EpsMercurySettings.Default.Gift_InvoiceNumber = value;
            }
        }
        /// <summary>
        /// Built like CreditServer from the Gift_ entries: "P" and "S" give "P;S", and an empty
        /// secondary leaves just the primary.
        /// </summary>
        public static string GiftServer
        {
            get
            {
                String lServer = FrontEndV1_4.Settings.EpsMercurySettings.Default.Gift_ServerPri;
                if (FrontEndV1_4.Settings.EpsMercurySettings.Default.Gift_ServerSec != "") lServer = lServer + ";" + FrontEndV1_4.Settings.EpsMercurySettings.Default.Gift_ServerSec;
                return lServer; 
            }
        }
        public static string Gift_ServerPri
        {
            get
            {
                return FrontEndV1_4.Settings.EpsMercurySettings.Default.Gift_ServerPri;
            }
            set
            {
                FrontEndV1_4.Settings.EpsMercurySettings.Default.Gift_ServerPri = value;
            }
        }
        /// <summary>
        /// Adds the prefix to Gift_ServerPri under the same case-sensitive StartsWith test as
        /// ServerPriFormated.
        /// </summary>
        public static string Gift_ServerPriFormated
        {
            get
            {
                String lServer = "";
                if ((!Gift_ServerPri.StartsWith("https://"))) lServer += "https://";
                lServer += Gift_ServerPri;
                return lServer; 
            }
        }
        public static string Gift_ServerSec
        {
            get
            {
                return FrontEndV1_4.Settings.EpsMercurySettings.Default.Gift_ServerSec;
            }
            set
            {
                FrontEndV1_4.Settings.EpsMercurySettings.Default.Gift_ServerSec = value;
            }
        }
        /// <summary>
        /// Like ServerSecFormated, returns the bare prefix when Gift_ServerSec is empty.
        /// </summary>
        public static string Gift_ServerSecFormated
        {
            get
            {
                String lServer = "";
                if ((!Gift_ServerSec.StartsWith("https://"))) lServer += "https://";
                lServer += Gift_ServerSec;
                return lServer; 
            }
        }
        public static string WebPassword
        {
            get
            {
                return FrontEndV1_4.Settings.EpsMercurySettings.Default.WebPassword;
            }
            set
            {
                FrontEndV1_4.Settings.EpsMercurySettings.Default.WebPassword = value;
            }
        }
        /// <summary>
        /// The setter discards the assigned value and stores an empty string, so assigning anything
        /// through this property clears the key rather than setting it.
        /// </summary>
        public static string EncryptedKey
        {
            get
            {
                return FrontEndV1_4.Settings.EpsMercurySettings.Default.EncryptedKey;
            }
            set
            {
                FrontEndV1_4.Settings.EpsMercurySettings.Default.EncryptedKey = "";
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Persists the shared settings object, including changes made through the setters here and
        /// the reset done by the Gift_InvoiceNumber getter; without this call those in-memory
        /// changes are not written to the settings store.
        /// </summary>
        public static void Save()
        {
            FrontEndV1_4.Settings.EpsMercurySettings.Default.Save();
        }
        /// <summary>
        /// Creates the control folder if needed, then copies each of the three .ocx files from
        /// Application.StartupPath only when the target is missing, with overwrite off, so an
        /// existing file is kept whatever it contains. Returns true when every step succeeds. Any
        /// exception, such as a missing source file or no write access to the folder, skips the
        /// remaining copies, shows a message box and returns false; files copied before the failure
        /// stay in place.
        /// </summary>
        public static bool CheckDataCap
        {
            get
            {
                bool lResult = false;
                try
                {
                    string lAppPath = Application.StartupPath;
                    if (!Directory.Exists("C:\\WINDOWS\\DatacapControls"))
                    {
                        Directory.CreateDirectory("C:\\WINDOWS\\DatacapControls");
                    }
                    if (!File.Exists("C:\\WINDOWS\\DatacapControls\\DSIClientX.ocx"))
                    {
                        string lSource = Path.Combine(lAppPath, "DSIClientX.ocx");
                        File.Copy(lSource, "C:\\WINDOWS\\DatacapControls\\DSIClientX.ocx", false);
                    }
                    if (!File.Exists("C:\\WINDOWS\\DatacapControls\\IngenicoRBAX.ocx"))
                    {
                        string lSource = Path.Combine(lAppPath, "IngenicoRBAX.ocx");
                        File.Copy(lSource, "C:\\WINDOWS\\DatacapControls\\IngenicoRBAX.ocx", false);
                    }
                    if (!File.Exists("C:\\WINDOWS\\DatacapControls\\Ver1000X.ocx"))
                    {
                        string lSource = Path.Combine(lAppPath, "Ver1000X.ocx");
                        File.Copy(lSource, "C:\\WINDOWS\\DatacapControls\\Ver1000X.ocx", false);
                    }
                    lResult = true;
                }
                catch
                {
                    string lMsg = "Datacap controls not found at C:\\WINDOWS\\DatacapControls." + Environment.NewLine;
                    lMsg += "Cannot copy from program data folder." + Environment.NewLine;
                    lMsg += "Please ensure that these controls are installed." + Environment.NewLine + Environment.NewLine;
                    lMsg += "Datacap controls can be downloaded from http://www.datacapepay.com/dsiclient.htm";
                    DevExpress.XtraEditors.XtraMessageBox.Show(lMsg);
                }
                return lResult;
            }
        }
        /// <summary>
        /// Runs the same create-and-copy steps as CheckDataCap with the same true or false result,
        /// but shows nothing on failure, so callers must report a false result themselves.
        /// </summary>
        public static bool CheckDataCapSilent
        {
            get
            {
                bool lResult = false;
                try
                {
                    string lAppPath = Application.StartupPath;
                    if (!Directory.Exists("C:\\WINDOWS\\DatacapControls"))
                    {
                        Directory.CreateDirectory("C:\\WINDOWS\\DatacapControls");
                    }
                    if (!File.Exists("C:\\WINDOWS\\DatacapControls\\DSIClientX.ocx"))
                    {
                        string lSource = Path.Combine(lAppPath, "DSIClientX.ocx");
                        File.Copy(lSource, "C:\\WINDOWS\\DatacapControls\\DSIClientX.ocx", false);
                    }
                    if (!File.Exists("C:\\WINDOWS\\DatacapControls\\IngenicoRBAX.ocx"))
                    {
                        string lSource = Path.Combine(lAppPath, "IngenicoRBAX.ocx");
                        File.Copy(lSource, "C:\\WINDOWS\\DatacapControls\\IngenicoRBAX.ocx", false);
                    }
                    if (!File.Exists("C:\\WINDOWS\\DatacapControls\\Ver1000X.ocx"))
                    {
                        string lSource = Path.Combine(lAppPath, "Ver1000X.ocx");
                        File.Copy(lSource, "C:\\WINDOWS\\DatacapControls\\Ver1000X.ocx", false);
                    }
                    lResult = true;
                }
                catch
                {
                    string lMsg = "Datacap controls not found at C:\\WINDOWS\\DatacapControls." + Environment.NewLine;
                    lMsg += "Cannot copy from program data folder." + Environment.NewLine;
                    lMsg += "Please ensure that these controls are installed." + Environment.NewLine + Environment.NewLine;
                    lMsg += "Datacap controls can be downloaded from http://www.datacapepay.com/dsiclient.htm";
                }
                return lResult;
            }
        }
        /// <summary>
        /// Builds a label of at most 20 characters from a fixed 13-character prefix plus
        /// cProgram.ProgramVersion, so only the first 7 characters of the version remain: a version
        /// of "1.4.12345.6" ends up as the prefix followed by "1.4.123". Any exception while
        /// building it is swallowed and the empty string is returned.
        /// </summary>
        public static string Memo
        {
            get
            {
                String result = "";
                try
                {
                    result = "RealTimePOS, " + cProgram.ProgramVersion;
                    if (result.Length > 20) result = result.Substring(0, 20);
                }
                catch
                { }
                return result;
            }
        }
        /// <summary>
        /// Fixed marker text returned on every read; it is not kept in the settings, so Save does
        /// not touch it.
        /// </summary>
        public static string VoiceAuthCancelString
        {
            get { return "*Cancel*"; }
        }
        #endregion
    }
}
