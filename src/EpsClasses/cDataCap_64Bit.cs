/*
 * Drives a local listener process and posts transaction XML to it over HTTP. Initialize adopts a
 * running DSIPDCX_Listener, or copies the executable into a ProgramData folder and starts it on
 * port 5522; the static dataCapListener handle is shared by every method. SendInitXml and
 * CreatePost_M1_O2 first make sure the listener is alive, strip the XML declaration and schema
 * namespaces, post from the <TStream element on, show a swipe prompt while waiting, and return the
 * listener's reply or, on failure, the configured error message. cDataCapSecureDevice maps device
 * ids to display names and tells EMV and PIN pad devices apart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Diagnostics;

namespace FrontEndV1_4.EpsClasses
{
    public class cDataCap_64Bit
    {
        /// <summary>
        /// Null until Initialize runs; after CloseListener it still refers to the killed process,
        /// whose HasExited then causes a restart.
        /// </summary>
        private static Process dataCapListener;
        
        public static void Initialize()
        {
            string processName = "DSIPDCX_Listener";
            bool isRunning = Process.GetProcessesByName(processName).FirstOrDefault() != null;

            if (isRunning)
            {
                // An adopted listener keeps whatever arguments it was started with, so the server
                // list and port built below apply only to a process started here.
                dataCapListener = Process.GetProcessesByName(processName).FirstOrDefault();
            }
            else
            {
                string exeFileName = processName + ".exe";
                string folderName = @"C:\ProgramData\RealTimePOS";

                string sourcepath = Path.Combine(Application.StartupPath, exeFileName);
                string targetpath = Path.Combine(folderName, exeFileName);

                // The copy in the ProgramData folder is replaced only when missing or when the
                // bundled file's product version is higher; an equal or older bundled version
                // leaves it alone.
                if (!File.Exists(targetpath))
                {
                    File.Copy(sourcepath, targetpath);
                }
                else
                {
                    var sourceFileVersion = FileVersionInfo.GetVersionInfo(sourcepath);
                    var targetFileVersion = FileVersionInfo.GetVersionInfo(targetpath);

                    // Parts compare in order, a lower part only when all higher parts are equal.
                    // For example, 2.0 against 1.5 counts as newer, but 1.9 against 2.0 does not.
                    bool isNewerVersion =
                        new Version(sourceFileVersion.ProductMajorPart, sourceFileVersion.ProductMinorPart, sourceFileVersion.ProductBuildPart, sourceFileVersion.ProductPrivatePart)
                        > new Version(targetFileVersion.ProductMajorPart, targetFileVersion.ProductMinorPart, targetFileVersion.ProductBuildPart, targetFileVersion.ProductPrivatePart);

                    if (isNewerVersion)
                    {
                        File.Copy(sourcepath, targetpath, true);
                    }
                }

                dataCapListener = new Process();
                dataCapListener.StartInfo.FileName = targetpath;
                string commandLineOptions = "-min";
                string servers = "";
                if (Settings.DataCapSettings.Default.Server1 != "")
                    servers += Settings.DataCapSettings.Default.Server1;
                if (Settings.DataCapSettings.Default.Server2 != "")
                {
                    if (servers != "")
                        servers += ";";
                    servers += Settings.DataCapSettings.Default.Server2;
                }
                if (Settings.DataCapSettings.Default.Server3 != "")
                {
                    if (servers != "")
                        servers += ";";
                    servers += Settings.DataCapSettings.Default.Server3;
                }
                // Example: Server1 "a", Server2 empty and Server3 "c" give "-min -srvlist:a;c
                // -port:5522"; with no servers it is "-min -port:5522". The port must match the
                // local URL the post methods use.
                if (servers != "")
                    servers = "-srvlist:" + servers;
                if (servers != "")
                    commandLineOptions += " " + servers;

                commandLineOptions += " -port:5522";
                dataCapListener.StartInfo.Arguments = commandLineOptions;

                // With UseShellExecute false the executable at targetpath is started directly.
                dataCapListener.StartInfo.UseShellExecute = false;
                dataCapListener.Start();
            }
        }
        /// <summary>
        /// Kills the tracked listener and ignores any error, such as the process having already
        /// gone; the handle is not cleared.
        /// </summary>
        public static void CloseListener()
        {
            try
            {
                if (dataCapListener != null)
                {
                    dataCapListener.Kill();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Follows the same flow as CreatePost_M1_O2 but sets no timeouts, password, trace or
        /// Invoke-Control headers and writes no log entry; errors go to a message box and the debug
        /// journal.
        /// </summary>
        public static string SendInitXml(string XMLCommand)
        {
            string CardInfo = "";
            string exceptionMessage = "";

            //prompt a saying please swipe card
            Prompts.xDataCapSwipePrompt xDataCapForm = new Prompts.xDataCapSwipePrompt();

            try
            {
                // Both checks are needed: the first covers a listener never started, the second
                // one that crashed or was killed, and Initialize runs again in either case.
                if (dataCapListener == null)
                    Initialize();

                if (dataCapListener.HasExited)
                    Initialize();


                //preprocess the xml before posting on our way to the Datecap Data Gateway
                XMLCommand = XMLCommand.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                XMLCommand = XMLCommand.Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "");

                // The body starts at "<TStream". If the command has no such element, IndexOf gives
                // -1, Substring throws, and the outer catch returns the error message.
                string KeyedCardInfo = XMLCommand.Substring(XMLCommand.IndexOf("<TStream"));

                // create WebRequest object
                StreamWriter myWriter = null;
                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:5522/method1");
                objRequest.Method = "POST";
                objRequest.ContentLength = KeyedCardInfo.Length;
                objRequest.ContentType = "text/xml; charset=utf-8";
                string foo = objRequest.ToString();

                
                // convert KeyedCardInfo XML request data to byte array and set length of the request header to the total length
                try
                {
                    // Encode the bytes
                    byte[] bytes = Encoding.UTF8.GetBytes(KeyedCardInfo);
                    // The earlier ContentLength counted characters; this replaces it with the
                    // UTF-8 byte count, which differs once the XML holds non-ASCII text.
                    // StreamWriter's default UTF-8 encoding writes no byte order mark, so the
                    // written bytes match this count.
                    objRequest.ContentLength = bytes.Length;
                    // post KeyedCardInfo data to the listener
                    myWriter = new StreamWriter(objRequest.GetRequestStream());
                    myWriter.Write(KeyedCardInfo);
                }
                catch (Exception e)
                {
                    // The write error is kept so the outer catch, reached if the finally or
                    // GetResponse then fails, can put it first in the message.
                    exceptionMessage = e.Message;
                }
                finally
                {
                    myWriter.Close();
                }

                //make a new page popup saying pls swipe card or insert card
                //then close it
                xDataCapForm.Show();
                // The prompt appears only after the body is posted and stays up while GetResponse
                // blocks below; it is closed after success or failure alike.
                xDataCapForm.Refresh();
                //end of new datacap form prompt


                // send info to the listener and return response back
                HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();
                using (StreamReader sr = new StreamReader(objResponse.GetResponseStream()))
                {
                    CardInfo = sr.ReadToEnd();
                    // Close and clean up the StreamReader
                    sr.Close();
                }
            }
            catch (Exception e)
            {
                string message = "";
                if (exceptionMessage != "")
                {
                    message += exceptionMessage + Environment.NewLine;
                }

                message += "Exception: " + e.Message + Environment.NewLine;
                message += "StackTrace: " + e.StackTrace;
                Exception iex = e;
                // Walks the whole InnerException chain so the message box shows every nested cause
                // with its stack trace.
                while (iex.InnerException != null)
                {
                    iex = iex.InnerException;
                    message += Environment.NewLine + Environment.NewLine;
                    message += "Inner Exception: " + iex.Message + Environment.NewLine;
                    message += "StackTrace: " + iex.StackTrace;
                }


                XtraMessageBox.Show(message);

                cDebug.journal_Exception(e.Message, e.StackTrace);
                // Callers receive this configured error text in place of listener XML and must
                // tell the two apart themselves.
                CardInfo = Settings.EpsSettings.Default.ErrorMsg;
            }

            //protecting against exceptions
            try
            {
                // Close has its own try so a failure there cannot replace the result already
                // chosen.
                xDataCapForm.Close();
            }
            catch { }

            return CardInfo;
        }
        /// <summary>
        /// Uses the main configured secure device id, which decides the Invoke-Control header.
        /// </summary>
        public static string CreatePost_M1_O2(string XMLCommand, short ProcessControl, string ClientServerPassword, string UserTraceData)
        {
            return CreatePost_M1_O2(XMLCommand, ProcessControl, ClientServerPassword, UserTraceData, Settings.DataCapSettings.Default.SecureDeviceId);
        }

        /// <summary>
        /// Posts one transaction, waits up to ten minutes for the listener's answer and logs how
        /// long that wait took.
        /// </summary>
        public static string CreatePost_M1_O2(string XMLCommand, short ProcessControl, string ClientServerPassword, string UserTraceData, string secureDeviceId)
        {
            string CardInfo = "";
            string exceptionMessage = "";

            //prompt a saying please swipe card
            Prompts.xDataCapSwipePrompt xDataCapForm = new Prompts.xDataCapSwipePrompt();

            try
            {
                //Making sure the port listener is running
                if (dataCapListener == null)
                    Initialize();

                //If the process has exited (a crash or something) restart the listener
                if (dataCapListener.HasExited)
                    Initialize();

                //preprocess the xml before posting on our way to the Datecap Data Gateway
                XMLCommand = XMLCommand.Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "");
                XMLCommand = XMLCommand.Replace(" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "");

                string KeyedCardInfo = XMLCommand.Substring(XMLCommand.IndexOf("<TStream"));

                // create WebRequest object
                StreamWriter myWriter = null;
                HttpWebRequest objRequest = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:5522/method1");
                objRequest.Method = "POST";
                objRequest.ContentLength = KeyedCardInfo.Length;
                objRequest.ContentType = "text/xml; charset=utf-8";
                objRequest.Timeout = 600000; //ten minutes
                objRequest.ReadWriteTimeout = 600000; //ten minutes
                objRequest.KeepAlive = true;
                // The non-short-circuit & evaluates both sides, which still works because
                // comparing a null string to "" gives false rather than throwing; null or empty
                // values add no header.
                if (ClientServerPassword != null & ClientServerPassword != "")
                   objRequest.Headers.Add("Netepay-Password:" + ClientServerPassword);
                if (UserTraceData != null & UserTraceData != "")
                    objRequest.Headers.Add("User-Trace:" + UserTraceData);

                // A device id that is in the device list and starts with "EMV_" selects EMVX; any
                // other id, including one not in the list, selects PDCX.
                if (cDataCapSecureDevice.isEMV(secureDeviceId))
                    objRequest.Headers.Add("Invoke-Control: EMVX");
                else
                    objRequest.Headers.Add("Invoke-Control: PDCX");


                string foo = objRequest.ToString();

                
                // convert KeyedCardInfo XML request data to byte array and set length of the request header to the total length
                try
                {
                    // Encode the bytes
                    byte[] bytes = Encoding.UTF8.GetBytes(KeyedCardInfo);
                    objRequest.ContentLength = bytes.Length;
                    // post KeyedCardInfo data to the listener
                    myWriter = new StreamWriter(objRequest.GetRequestStream());
                    myWriter.Write(KeyedCardInfo);
                }
                catch (Exception e)
                {
                    exceptionMessage = e.Message;
                }
                finally
                {
                    myWriter.Close();
                }

                //make a new page popup saying pls swipe card or insert card
                //then close it
                xDataCapForm.Show();
                xDataCapForm.Refresh();
                //end of new datacap form prompt

                DateTime start = DateTime.Now;

                // send info to the listener and return response back
                HttpWebResponse objResponse = (HttpWebResponse)objRequest.GetResponse();

                // The timer starts after the body is written and the prompt shown, so the logged
                // time covers only waiting for the response.
                cEpsLogging.WriteLogEntry("Total Transaction Time: " + cConvert.ToTimeDuration(DateTime.Now.Subtract(start)));
                string TransTimeMessage = "Timeout: " + objRequest.Timeout.ToString() + ". Total Time: " + DateTime.Now.Subtract(start).TotalMilliseconds.ToString();
                cEpsLogging.WriteLogEntry(TransTimeMessage);

                using (StreamReader sr = new StreamReader(objResponse.GetResponseStream()))
                {
                    CardInfo = sr.ReadToEnd();
                    // Close and clean up the StreamReader
                    sr.Close();
                }
            }
            catch (Exception e)
            {
                string message = "";
                if (exceptionMessage != "")
                {
                    message += exceptionMessage + Environment.NewLine;
                }

                message += "Exception: " + e.Message + Environment.NewLine;
                message += "StackTrace: " + e.StackTrace;
                Exception iex = e;
                while (iex.InnerException != null)
                {
                    iex = iex.InnerException;
                    message += Environment.NewLine + Environment.NewLine;
                    message += "Inner Exception: " + iex.Message + Environment.NewLine;
                    message += "StackTrace: " + iex.StackTrace;
                }

                // Unlike SendInitXml, the full message is written through cEpsLogging before
                // anything is shown.
                cEpsLogging.WriteLogEntry(message);

                string text = message;
                // The special text appears only when the request timed out on a command whose
                // AcctNo is "Prompt", matching its advice to cancel the manual entry window; other
                // failures show the full exception message.
                if (e.Message.Contains("The operation has timed out") & XMLCommand.Contains("<AcctNo>Prompt</AcctNo>"))
                {
                    text = "The transaction attempt has timed out.";
                    text += Environment.NewLine + "RealTimePOS is no longer listening for a response";
                    text += Environment.NewLine + "from the processor. Please cancel out of the Manual";
                    text += Environment.NewLine + "Entry window and try again. Failing to do so will";
                    text += Environment.NewLine + "likely result in double charging the customer.";
                }

                XtraMessageBox.Show(text);

                cDebug.journal_Exception(e.Message, e.StackTrace);
                CardInfo = Settings.EpsSettings.Default.ErrorMsg;
            }

            //protecting against exceptions
            try
            {
                xDataCapForm.Close();
            }
            catch { }

            return CardInfo;
        }

        /// <summary>
        /// Returns a MemoryStream rewound to position 0 that holds s in UTF-8. The writer is
        /// flushed but not disposed, because disposing it would close the stream the caller is
        /// given.
        /// </summary>
        public static Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }
    }

    public class cDataCapSecureDevice
    {
        /// <summary>
        /// The parameterless overload includes the EMV devices.
        /// </summary>
        public static List<cDataCapSecureDeviceId> CreateList()
        {
            return CreateList(true);
        }
        /// <summary>
        /// Builds a new list on every call. The EMV entries, whose ids all start with "EMV_", are
        /// appended after the others only when includeEmv is true.
        /// </summary>
        public static List<cDataCapSecureDeviceId> CreateList(bool includeEmv)
        {
            List<cDataCapSecureDeviceId> lRetVal = new List<cDataCapSecureDeviceId>();

            lRetVal.Add(new cDataCapSecureDeviceId("MTMINIMSRHID", "MagTek Mini MSR HID"));
            lRetVal.Add(new cDataCapSecureDeviceId("MTSURESWIPEHID", "MagTek SureSwipe MSR HID"));
            lRetVal.Add(new cDataCapSecureDeviceId("MTIPADHID", "MagTek IPAD PIN Pad"));
            lRetVal.Add(new cDataCapSecureDeviceId("MTMINIMSR", "MagTek Mini MSR COM"));
            lRetVal.Add(new cDataCapSecureDeviceId("MTMINIMSRVCOM", "MagTek Mini MSR vCOM"));
            lRetVal.Add(new cDataCapSecureDeviceId("MTSURESWIPEVCOM", "MagTek SureSwipe MSR vCOM"));
            lRetVal.Add(new cDataCapSecureDeviceId("IDTMSRHID", "IDTech MSR"));
            lRetVal.Add(new cDataCapSecureDeviceId("IDTSECUREMAGHID", "IDTech SecureMag MSR"));
            lRetVal.Add(new cDataCapSecureDeviceId("PDC", "DataCap PDC w/VFI1000se PIN pad"));
            lRetVal.Add(new cDataCapSecureDeviceId("PDC2", "DataCap PDC w/VFI1000se PIN pad (Blowfish Encryption)"));
            lRetVal.Add(new cDataCapSecureDeviceId("UIC795", "UIC 795 PIN pad"));
            lRetVal.Add(new cDataCapSecureDeviceId("VX805XPI", "Verifone Vx805 CTLS PIN pad running XPI"));
            lRetVal.Add(new cDataCapSecureDeviceId("VX805XPI_CTLS", "Verifone Vx805_CTLS PIN pad running XPI"));
            lRetVal.Add(new cDataCapSecureDeviceId("VX810XPI", "Verifone Vx810 PIN pad running XPI"));
            lRetVal.Add(new cDataCapSecureDeviceId("VERIFONEMX915", "VeriFone MX915 PIN pad"));
            lRetVal.Add(new cDataCapSecureDeviceId("VIVO4500M", "ViVoPay 4500m contactless with MSR"));
            lRetVal.Add(new cDataCapSecureDeviceId("J2650MSRVCOM", "J2 650 POS Internal MSR"));
            lRetVal.Add(new cDataCapSecureDeviceId("EQUINOXL5300", "Equinox L5300 PIN pad"));
            lRetVal.Add(new cDataCapSecureDeviceId("INGENICOISC250", "Ingenico ISC 250 PIN pad"));
            lRetVal.Add(new cDataCapSecureDeviceId("HPRETAILJACKET", "HP Retail Jacket"));

            if (includeEmv)
            {
                lRetVal.Add(new cDataCapSecureDeviceId("EMV_VX805_PAYMENTECH", "Verifone Vx805 for Paymentech EMV"));
                lRetVal.Add(new cDataCapSecureDeviceId("EMV_VX805_MERCURY", "Verifone Vx805 for Mercury EMV"));
                lRetVal.Add(new cDataCapSecureDeviceId("EMV_VX805_VANTIV", "Verifone Vx805 for Vantiv EMV"));
                lRetVal.Add(new cDataCapSecureDeviceId("EMV_VX805_TSYS", "Verifone Vx805 for TSYS EMV"));
                lRetVal.Add(new cDataCapSecureDeviceId("EMV_VX805_RAPIDCONNECT", "Verifone Vx805 for FDMS Rapid Connect EMV"));
                lRetVal.Add(new cDataCapSecureDeviceId("EMV_VX805_HEARTLAND", "Verifone Vx805 for Heartland EMV"));
                lRetVal.Add(new cDataCapSecureDeviceId("EMV_VX805_GLOBAL", "Verifone Vx805 for Global Payments EMV"));
                lRetVal.Add(new cDataCapSecureDeviceId("EMV_VX805_WORLDPAY", "Verifone Vx805 for WorldPay EMV"));
                lRetVal.Add(new cDataCapSecureDeviceId("EMV_VX805_ELAVON", "Verifone Vx805 for Elavon EMV"));
                lRetVal.Add(new cDataCapSecureDeviceId("EMV_IPP320_MERCURY", "Ingenico iPP320 PIN pad EMV"));
                lRetVal.Add(new cDataCapSecureDeviceId("EMV_ICMP_MERCURY", "Ingenico iCMP for Mercury EMV"));
            }
            
            return lRetVal;
        }
        public static cDataCapSecureDeviceId FindDevice()
        {
            return FindDevice(Settings.DataCapSettings.Default.SecureDeviceId);
        }
        /// <summary>
        /// Searches the full list, EMV entries included, by exact case-sensitive id, and returns
        /// null when nothing matches or pDeviceId is null.
        /// </summary>
        public static cDataCapSecureDeviceId FindDevice(string pDeviceId)
        {
            cDataCapSecureDeviceId lRetVal = null;
            List<cDataCapSecureDeviceId> lSecureDeviceList = CreateList();
            Predicate<cDataCapSecureDeviceId> myListPredicate = delegate(cDataCapSecureDeviceId pDevice)
            {
                return pDevice.DeviceId == pDeviceId;
            };
            lRetVal = lSecureDeviceList.Find(myListPredicate);

            return lRetVal;
        }

        public static bool isPinPad()
        {
            return isPinPad(Settings.DataCapSettings.Default.SecureDeviceId);
        }
        public static bool isPinPad(string deviceId)
        {
            cDataCapSecureDeviceId lDevice = FindDevice(deviceId);
            // The display-name test is case-sensitive: an entry whose name contains "PIN pad"
            // counts, while one ending in "EMV" without that phrase does not.
            if (lDevice != null && lDevice.DisplayName.Contains("PIN pad"))
                return true;
            else
                return false;
        }

        public static bool isEMV()
        {
            // Guards the settings value; for null the string overload would also end in false,
            // since the lookup fails and its catch returns false.
            if (Settings.DataCapSettings.Default.SecureDeviceId == null)
            {
                return false;
            }
            return isEMV(Settings.DataCapSettings.Default.SecureDeviceId);
        }

        public static bool isEMV(string deviceId)
        {
            try
            {
                cDataCapSecureDeviceId lDevice = FindDevice(deviceId);
                // When the id is not in the list lDevice is null, this dereference throws, and the
                // catch turns that into false.
                if (lDevice.DeviceId.StartsWith("EMV_"))
                    return true;
            }
            catch { }

            return false;
        }
    }

    /// <summary>
    /// Pairs a device id with its display name. The two-argument constructor takes the id first,
    /// and the parameterless one sets both to "".
    /// </summary>
    public class cDataCapSecureDeviceId
    {
        private string displayname;
        private string deviceid;
        public cDataCapSecureDeviceId()
        {
            displayname = "";
            deviceid = "";
        }
        public cDataCapSecureDeviceId(string pDeviceId, string pDisplayName)
        {
            displayname = pDisplayName;
            deviceid = pDeviceId;
        }
        public string DisplayName
        {
            get { return displayname; }
            set { displayname = value; }
        }
        public string DeviceId
        {
            get { return deviceid; }
            set { deviceid = value; }
        }
    }

    /// <summary>
    /// Holds the outcome of an amount entry, defaulting to not proceeding, swipe entry, not debit
    /// and an amount of zero.
    /// </summary>
    public class cDataCapGetAmount
    {
        private bool proceed;
        private bool isswipe;
        private decimal amount;
        public cDataCapGetAmount()
        {
            proceed = false;
            isswipe = true;
            isDebit = false;
            amount = 0;
        }
        public bool Proceed
        {
            get { return proceed; }
            set { proceed = value; }
        }
        public bool isSwipe
        {
            get { return isswipe; }
            set { isswipe = value; }
        }
        public decimal Amount
        {
            get { return amount; }
            set { amount = value; }
        }

        public bool isDebit { get; set; }
    }
}
