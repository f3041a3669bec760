/*
 * Runs the start-up of the front end and then hosts every screen as a page of one tab control
 * whose headers are hidden. On load it deletes old debug-log backups and starts an external
 * validation program. That program's standard output supplies settings and an encrypted entity
 * cache, which is restored into a second PersistenceManager. The main PersistenceManager is then
 * connected and used to bring the server's company, address, store, workstation, security-rights,
 * tender and tender-type rows and its stored procedures into line with that cache. After a login
 * against the same manager, static flags polled by timerMain drive the switches between the sales
 * screen or speed menu, manager menu, reports and transfer list.
 */
#region Using Directives

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using IdeaBlade.Persistence;
using IdeaBlade.Util;

using Model;

using FrontEndV1_4.Helper_Classes;
using FrontEndV1_4.Prompts;

#endregion //Using Directives

namespace FrontEndV1_4
{
    /// <summary>
    /// Main window. Only tabLogin and tabBlank exist at design time; every other page is created on
    /// first use and added to xtraTabControl1, then reused.
    /// </summary>
    public class Form1 : XtraForm    // Version 1.4
    {

        #region - Constructor -
        /// <summary>
        /// Main PersistenceManager, created in InitializePersistanceManager after validation has
        /// run. Login, the schema upgrade and all of ValidateDataServerInfo query and save through
        /// it. Being public static, code outside this form can reach it without a form reference.
        /// </summary>
        public static IdeaBlade.Persistence.PersistenceManager mPersMgr;
        /// <summary>
        /// Second PersistenceManager that is never connected. It holds only the entity set restored
        /// from the validation program's output, and it is the source of the v* lists and the
        /// manager handed to the SQL connection prompt.
        /// </summary>
        private IdeaBlade.Persistence.PersistenceManager aPersMgr;
        public Form1()
        {
            // Must run first, because the next two lines touch the title and xtraTabControl1, and
            // both are set up here.
            InitializeComponent();

            // Replaces the "Form1" title assigned in InitializeComponent, so it has to come after
            // that call.
            this.Text = "DaldaRix";
            // With headers hidden the user cannot click between pages, so a page changes only when
            // code sets SelectedTabPage. xtraTabControl1_SelectedPageChanging closes the keyboard
            // route as well.
            xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        } //()
        #endregion

        #region - Form Events -

        /// <summary>
        /// Start-up order matters. RunValidationApp fills the settings, the v* lists and the
        /// data-source extension fields before InitializePersistanceManager creates mPersMgr, and
        /// mPersMgr must exist before ValidateDataServerInfo queries through it. Any exception in
        /// that chain is logged with its innermost message, and the form still goes on to the login
        /// page.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            #region - Clean Debug Log Files -

            // CreateDirectory returns without error when the folder already exists. Calling it
            // guarantees GetFiles below does not throw on a first run.
            string lFullLogpath = @"C:\ProgramData\DaldaRix\Logs\HeadOfficev1_4\";
            System.IO.Directory.CreateDirectory(lFullLogpath);
            // Because of the dot right after "Debuglog", this pattern does not match the
            // "Debuglog_1.bak" files. The two loops therefore handle disjoint sets with different
            // retention periods.
            string[] lfilesBak = System.IO.Directory.GetFiles(lFullLogpath, "Debuglog.bak*.xml", System.IO.SearchOption.TopDirectoryOnly);
            foreach (string fileBak in lfilesBak)
            {
                System.IO.FileInfo lFI = new System.IO.FileInfo(fileBak);
                System.DateTime lNow = DateTime.Now;
                // Backups of this family are kept for 90 days after their last write. Example: a
                // file last written on day 0 at 10:00 gets a purge time of day 90 at 10:00.
                int lDaysStore = 90;

                System.DateTime lDateUse = lFI.LastWriteTime;
                DateTime lPurgeDate = lDateUse.AddDays(lDaysStore);

                // A positive Compare means the purge time is still in the future, so the file is
                // kept. A purge time equal to now or already past falls through to Delete.
                if (DateTime.Compare(lPurgeDate, lNow) > 0) continue;

                lFI.Delete();
            } //foreach

            // Second family of backups, kept only 2 days after their last write, by the same
            // comparison as the loop above.
            lfilesBak = System.IO.Directory.GetFiles(lFullLogpath, "Debuglog_1.bak*.xml", System.IO.SearchOption.TopDirectoryOnly);
            foreach (string fileBak in lfilesBak)
            {
                System.IO.FileInfo lFI = new System.IO.FileInfo(fileBak);
                System.DateTime lNow = DateTime.Now;
                int lDaysStore = 2;

                System.DateTime lDateUse = lFI.LastWriteTime;
                DateTime lPurgeDate = lDateUse.AddDays(lDaysStore);

                if (DateTime.Compare(lPurgeDate, lNow) > 0) continue;

                lFI.Delete();
            } //foreach

            #endregion

            try
            {
                // isLAN comes from the settings of an earlier run; ConnectToDataServer sets it
                // during start-up. When it is set, the stored connection key is cleared and
                // rebuilt before validation runs.
                if (Settings.CompanySettings.Default.isLAN)
                {
                    AppHelper.ChangeSettings.ClearSettings();
                    AppHelper.ChangeSettings.BuildKey();
                    string lKey = AppHelper.ChangeSettings.ViewKey();

                    // The condition is the literal true, so this trace line is always written,
                    // whatever the debug settings say.
                    IdeaBlade.Util.TraceFns.WriteLineIf(true, String.IsNullOrEmpty(lKey) ? "Connection key is empty." : "Connection key rebuilt.");
                } //if

                // StartValidation returns the validator's isValid. Only when that is true are
                // mPersMgr created and the server data reconciled; otherwise both steps are
                // skipped and the form still reaches the login page below.
                if (StartValidation())
                {
                    InitializePersistanceManager();

                    ValidateDataServerInfo();
                }
            } //try
            catch (Exception lException)
            {

                String lMsg = lException.Message;
                // Walks the InnerException chain to its end, so only the deepest message is
                // logged. Example: an outer "Exception has been thrown" wrapping a file error logs
                // the file error's text.
                for (Exception lIEx = lException.InnerException; lIEx != null; lIEx = lIEx.InnerException)
                {
                    lMsg = lIEx.Message;
                } //for

                cDebug.log_General(String.Format("Exception Caught: {0}", lMsg));
            } //catch

            // Closes the progress box that RunValidationApp opened with Show.
            cProgressBox.Close();

            // Selecting the login page raises SelectedPageChanged, which sets focusUsername.
            // timerLogin then moves focus into the username box.
            xtraTabControl1.SelectedTabPage = tabLogin;

            // Restores the sales-layout choice that Form1_FormClosing saved at the end of the
            // previous run.
            useSpeedMenu = Settings.TerminalSettings.Default.useSpeedMenu;

            docHeaderTemp = null;

            // Only the login focus timer starts here; timerMain starts after a successful login in
            // buttonLogin_Click.
            timerLogin.Start();            
        } //Form1_Load

        /// <summary>
        /// Creates mPersMgr and connects it, with progress running from 0 to 2 of 2. A failed
        /// connect is logged and recorded in mFirstConnection but not rethrown, so
        /// ValidateDataServerInfo still runs afterwards.
        /// </summary>
        private void InitializePersistanceManager()
        {
            DateTime lS = DateTime.Now;

            #region - Progress Update -
            int lProgress = 0;
            int lMax = 2;
            cProgressBox.UpdateProgress(lProgress, lMax, "Initializing PersMgr");
            #endregion

            // Same singleton that StartValidation switched to remote persistence and that
            // ConnectToDataServer then overwrote from PersistenceSettings. The URL logged next is
            // therefore the one from the saved settings.
            IdeaBlade.Util.IdeaBladeConfig lIBConfig = IdeaBlade.Util.IdeaBladeConfig.Instance;

            cDebug.log_Connection("Remote Base URL (Before PM Create): " + lIBConfig.Remoting.RemoteBaseUrl);

            // useDataSourceExtension and datasourceExtension are set only in the non-offline
            // branch of RunValidationApp. Otherwise they keep their defaults of false and an empty
            // string, and the plain constructor is used.
            if (useDataSourceExtension)
            {       
                mPersMgr = new IdeaBlade.Persistence.PersistenceManager(false, datasourceExtension);
            }
            else
            {
                mPersMgr = new IdeaBlade.Persistence.PersistenceManager(false);
            }

            #region - Progress Update -
            lProgress++;
            cProgressBox.UpdateProgress(lProgress, lMax, "Initializing PersMgr");

            // Connecting happens in its own step inside this try, so a failed connect is logged
            // here and does not end Form1_Load.
            try
            {
                PersistenceManagerConnect();
                mFirstConnection = true;

                #region - Update Model On First Connection -
                try
                {
                    // The model update runs only when remote persistence is on in the config. Any
                    // exception it throws is discarded, and the connection still counts as
                    // successful.
                    if (lIBConfig.Remoting.RemotePersistenceEnabled)
                        cUpdateModel.Update();
                }
                catch
                {

                }
                #endregion


                cDebug.log_Connection("Data PersistenceManager Connected.");
            }
            catch (Exception lException)
            {
                cDebug.log_Connection("Exception Connecting Data PersistenceManager. Message: " + lException.Message);
                mFirstConnection = false;
            }

            lProgress++;
            cProgressBox.UpdateProgress(lProgress, lMax, "Initializing PersMgr");
            #endregion
        }

        /// <summary>
        /// Calls Connect only when the manager is not already connected, so a second call does
        /// nothing.
        /// </summary>
        private void PersistenceManagerConnect()
        {
            if (!mPersMgr.IsConnected)
                mPersMgr.Connect();
        }

        /// <summary>
        /// Forces remote persistence on in the global IdeaBlade config before the validator runs.
        /// ConnectToDataServer, reached from RunValidationApp, later replaces that value with
        /// PersistenceSettings.RemotePersistenceEnabled. Returns the validator's isValid.
        /// </summary>
        private bool StartValidation()
        {
            IdeaBlade.Util.IdeaBladeConfig lIBConfig = IdeaBlade.Util.IdeaBladeConfig.Instance;

            lIBConfig.Remoting.RemotePersistenceEnabled = true;

            return RunValidationApp();
        }

        /// <summary>
        /// Starts the validation program with settings passed as space-separated Key:value
        /// arguments. It reads the program's standard output one line at a time and acts on lines
        /// by their key prefix until a terminator line appears. After "Cache Follows" or
        /// "*OFFLINE*", the rest of the stream is an encrypted entity cache that is decoded into
        /// aMemArray and restored by ConnectToDataServer. The return value is the last isValid the
        /// program reported, or false.
        /// </summary>
        private bool RunValidationApp()
        {
            DateTime dtStart = DateTime.Now;

            cProgressBox.Show();
            #region - Update Progress -
            int lProgress = 0;
            // The bar moves one step after Start, one before reading, one for each recognised
            // output line and two after the loop.
            int lMax = 14;
            cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
            #endregion

            bool isValid = false;
            String appToStart = "Validation.exe";

            Process myProcess = new Process();
            myProcess.StartInfo.FileName = appToStart;
            // Redirecting the standard streams of a Process requires UseShellExecute to be false.
            myProcess.StartInfo.UseShellExecute = false;
            myProcess.StartInfo.RedirectStandardInput = true;
            myProcess.StartInfo.RedirectStandardOutput = true;

            // bool.ToString gives "True" or "False". Example start of the argument string:
            // "isDemoVersion:False debugConnection:True debugDBVersion:False ", with one trailing
            // space after every pair.
            string mArgs = "isDemoVersion:" + false.ToString() + " ";
            mArgs += "debugConnection:" + Settings.DebugSettings.Default.Connection.ToString() + " ";
            mArgs += "debugDBVersion:" + Settings.DebugSettings.Default.DatabaseVersion.ToString() + " ";
            mArgs += "reqDBVersion:" + Settings.AppSettings.Default.reqDBVersion + " ";
            mArgs += "currDBVersion:" + Settings.AppSettings.Default.currDBVersion + " ";
            // The ValidationKey pair is sent only when the stored key is neither null nor empty;
            // otherwise it is left out of the arguments entirely.
            if ((Settings.CompanySettings.Default.ValidationKey != null) & (Settings.CompanySettings.Default.ValidationKey != ""))
                mArgs += "ValidationKey:" + Settings.CompanySettings.Default.ValidationKey + " ";
            mArgs += "RemotePersistenceEnabled:" + Settings.PersistenceSettings.Default.RemotePersistenceEnabled.ToString() + " ";
            mArgs += "RemoteBaseUrl:" + Settings.PersistenceSettings.Default.RemoteBaseUrl + " ";

            myProcess.StartInfo.Arguments = mArgs;

            // Start sits outside the try below, so a failure to launch the program propagates to
            // Form1_Load's catch and is logged there instead of being shown in a message box.
            myProcess.Start();
            #region - Update Progress -
            lProgress++;
            cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
            #endregion

            try
            {
                StreamReader sOut = myProcess.StandardOutput;
                string s = "";
                // Defaults used for any key the program does not print. In the non-offline branch
                // they are still written to settings, so a missing key resets that setting to 0 or
                // an empty string, except ValidationKey.
                long lCompanyCode = 0;
                string lCurrentStoreNum = "";
                string lCacheKey1 = "";
                long lInvGroupId = 0;
                long lNewDBVersion = 0;
                string lValidationKey = "";
                DateTime lLastConnectionTime = new DateTime(2009, 1, 1);
                Boolean lGetDataSourceExtension = false;
                string lDatasourceExtension = "";
                Boolean lGetRemotePersistenceEnabled = false;
                String lGetRemoteBaseUrl = "";
                // Starts true and becomes false only when the "*OFFLINE*" line is read. It decides
                // whether the parsed values are written to settings.
                Boolean lIsLan = true;

                #region - Update Progress -
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                #endregion

                do
                {
                    // Each line is matched by prefix, and unknown lines are skipped. Replace
                    // removes the key text wherever it occurs in the line. Example:
                    // "CompanyCode:42" becomes "42", which cConvert.ToInt64 turns into 42.
                    s = sOut.ReadLine();

                    if (s.StartsWith("CompanyCode:"))
                    {
                        #region - Update Progress -
                         lProgress++;
                         cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                        #endregion

                        string lTmp = s.Replace("CompanyCode:", "");
                        lCompanyCode = cConvert.ToInt64(lTmp);
                    }
                    else if (s.StartsWith("CurrentStoreNum:"))
                    {
                        #region - Update Progress -
                        lProgress++;
                        cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                        #endregion

                        string lTmp = s.Replace("CurrentStoreNum:", "");
                        lCurrentStoreNum = lTmp;
                    }
                    else if (s.StartsWith("CacheKey:"))
                    {
                        #region - Update Progress -
                        lProgress++;
                        cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                        #endregion

                        string lTmp = s.Replace("CacheKey:", "");
                        lCacheKey1 = lTmp;
                    }
                    else if (s.StartsWith("InvGroupId:"))
                    {
                        #region - Update Progress -
                        lProgress++;
                        cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                        #endregion

                        string lTmp = s.Replace("InvGroupId:", "");
                        lInvGroupId = cConvert.ToInt64(lTmp);
                    }
                    else if (s.StartsWith("reqDBVersion:"))
                    {
                        #region - Update Progress -
                        lProgress++;
                        cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                        #endregion

                        string lTmp = s.Replace("reqDBVersion:", "");
                        lNewDBVersion = cConvert.ToInt64(lTmp);
                    }
                    else if (s.StartsWith("ValidationKey:"))
                    {
                        #region - Update Progress -
                        lProgress++;
                        cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                        #endregion

                        string lTmp = s.Replace("ValidationKey:", "");
                        lValidationKey = lTmp;
                    }
                    else if (s.StartsWith("LastConnectionTime:"))
                    {
                        #region - Update Progress -
                        lProgress++;
                        cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                        #endregion

                        string lTmp = s.Replace("LastConnectionTime:", "");
                        lLastConnectionTime = cConvert.ToDateTime(lTmp);
                    }
                    else if (s.StartsWith("useDataSourceExtension:"))
                    {
                        #region - Update Progress -
                        lProgress++;
                        cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                        #endregion

                        string lTmp = s.Replace("useDataSourceExtension:", "");
                        lGetDataSourceExtension = cConvert.ToBool(lTmp);
                    }
                    else if (s.StartsWith("datasourceExtension:"))
                    {
                        #region - Update Progress -
                        lProgress++;
                        cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                        #endregion

                        string lTmp = s.Replace("datasourceExtension:", "");
                        lDatasourceExtension = lTmp;
                    }
                    else if (s.StartsWith("isValid:"))
                    {
                        #region - Update Progress -
                        lProgress++;
                        cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                        #endregion

                        string lTmp = s.Replace("isValid:", "");
                        isValid = cConvert.ToBool(lTmp);
                    }
                    else if (s.StartsWith("RemotePersistenceEnabled:"))
                    {
                        #region - Update Progress -
                        lProgress++;
                        cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                        #endregion

                        string lTmp = s.Replace("RemotePersistenceEnabled:", "");
                        lGetRemotePersistenceEnabled = cConvert.ToBool(lTmp);
                    }
                    else if (s.StartsWith("RemoteBaseUrl:"))
                    {
                        #region - Update Progress -
                        lProgress++;
                        cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                        #endregion

                        string lTmp = s.Replace("RemoteBaseUrl:", "");
                        lGetRemoteBaseUrl = lTmp;
                    }
                    else if (s.StartsWith("*OFFLINE*"))
                    {
                        #region - Update Progress -
                        lProgress++;
                        cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                        #endregion

                        //Validation ran offline. Not an "isLAN" install. Data Server Info not important.
                        lIsLan = false;
                        break;
                    }
                } while (s != "Cache Follows" & s != "*Invalid*" & s != "*OFFLINE*");
                #region - Update Progress -
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                #endregion
                // An invalid result closes the form, skips the cache restore and returns false, so
                // Form1_Load does not create mPersMgr.
                if (s == "*Invalid*")
                {
                    isValid = false;
                    this.Close();
                } //if
                else
                {
                    // Only output from a non-offline run is persisted. ValidationKey is
                    // overwritten only when the program printed a non-empty one; every other
                    // parsed value replaces the stored value even if it is still the default.
                    if (lIsLan)
                    {
                        Settings.CompanySettings.Default.CompanyCode = lCompanyCode;
                        Settings.CompanySettings.Default.CurrentStoreNum = lCurrentStoreNum;
                        Settings.CompanySettings.Default.CacheKey = lCacheKey1;
                        Settings.CompanySettings.Default.InvGroupId = lInvGroupId;
                        Settings.AppSettings.Default.reqDBVersion = lNewDBVersion;
                        if (lValidationKey != "") Settings.CompanySettings.Default.ValidationKey = lValidationKey;
                        Settings.AuthSettings.Default.LastConnectionTime = lLastConnectionTime;

                        // These two fields feed the PersistenceManager constructor choice in
                        // InitializePersistanceManager, which runs after this method returns.
                        useDataSourceExtension = lGetDataSourceExtension;
                        datasourceExtension = lDatasourceExtension;

                        Settings.PersistenceSettings.Default.RemotePersistenceEnabled = lGetRemotePersistenceEnabled;
                        Settings.PersistenceSettings.Default.RemoteBaseUrl = lGetRemoteBaseUrl;
                        // Only PersistenceSettings and CompanySettings are saved here. The
                        // AppSettings and AuthSettings assignments above stay in memory, although
                        // AppSettings is saved later by the schema step when a version row is
                        // found.
                        Settings.PersistenceSettings.Default.Save();


                        Settings.CompanySettings.Default.Save();
                    } //if

                    // Reached after both "Cache Follows" and "*OFFLINE*". The remaining output is
                    // decrypted with IdeaBlade CryptoFns and Base64-decoded into the bytes
                    // ConnectToDataServer restores.
                    string lArr = sOut.ReadToEnd();
                    string Value = IdeaBlade.Util.CryptoFns.SimpleDESDecrypt(lArr, "");

                    lArr = Value;
                    aMemArray = Convert.FromBase64String(lArr);
                    // The bool result is not used here. ConnectToDataServer closes the form itself
                    // when it cannot get a working database connection.
                    ConnectToDataServer();
                } //if
                #region - Update Progress -
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Running Validation");
                #endregion
            }
            catch (Exception lException)
            {
                string lMessage = lException.Message;
                DevExpress.XtraEditors.XtraMessageBox.Show(lMessage);
            } //catch

            cDebug.log_General("RunValidationApp", dtStart);
            return isValid;
        }

        /// <summary>
        /// Reads the saved remote-persistence settings first, then restores aMemArray into a fresh
        /// aPersMgr and copies each entity type from that cache into its v* list. It applies the
        /// remote settings to the IdeaBlade config afterwards, so they take effect even if the
        /// restore failed. In LAN mode (remote persistence off) it makes sure a working connection
        /// key exists, prompting the user when needed. It returns false after closing the form when
        /// the user cannot supply one.
        /// </summary>
        private bool ConnectToDataServer()
        {
            Boolean lRPE = false;
            String lRUrl = "";

            // Both values come from PersistenceSettings, which RunValidationApp has just
            // overwritten and saved in its non-offline branch.
            lRPE = ValidateGetRemotePersistenceEnabled();
            lRUrl = ValidateGetRemoteBaseUrl();
        
            try
            {
                // Each call builds a new manager and restores the byte array into it through a
                // MemoryStream, so the cache reflects only the latest validator output.
                aPersMgr = new IdeaBlade.Persistence.PersistenceManager(false);

                MemoryStream lMemStream = new MemoryStream(aMemArray);
                aPersMgr.RestoreEntitySet(lMemStream, IdeaBlade.Persistence.RestoreStrategy.Normal, true);

                // Lists are created on first use and then reused. ReplaceRange swaps out their
                // whole contents, so repeated calls do not accumulate entities.
                if (vCompanyInfo == null) vCompanyInfo = new EntityList<CompanyInfo>();
                if (vInvGroup == null) vInvGroup = new EntityList<InvGroup>();
                if (vWkst == null) vWkst = new EntityList<CompanyLocation>();
                if (vAddress == null) vAddress = new EntityList<Addresses>();
                if (vDBUpgrade == null) vDBUpgrade = new EntityList<DB_Upgrade>();
                if (vEmployee == null) vEmployee = new EntityList<Employee>();
                if (vSecRights == null) vSecRights = new EntityList<SecurityRights>();
                if (vTenders == null) vTenders = new EntityList<Tenders>();
                if (vTenderType == null) vTenderType = new EntityList<TenderType>();
                // CacheOnly reads only what RestoreEntitySet put into aPersMgr and makes no server
                // trip, which suits a manager that is never connected.
                vCompanyInfo.ReplaceRange(aPersMgr.GetEntities<CompanyInfo>(IdeaBlade.Persistence.QueryStrategy.CacheOnly));
                vInvGroup.ReplaceRange(aPersMgr.GetEntities<InvGroup>(IdeaBlade.Persistence.QueryStrategy.CacheOnly));
                vWkst.ReplaceRange(aPersMgr.GetEntities<CompanyLocation>(IdeaBlade.Persistence.QueryStrategy.CacheOnly));
                vAddress.ReplaceRange(aPersMgr.GetEntities<Addresses>(IdeaBlade.Persistence.QueryStrategy.CacheOnly));
                vDBUpgrade.ReplaceRange(aPersMgr.GetEntities<DB_Upgrade>(IdeaBlade.Persistence.QueryStrategy.CacheOnly));
                vEmployee.ReplaceRange(aPersMgr.GetEntities<Employee>(IdeaBlade.Persistence.QueryStrategy.CacheOnly));
                vSecRights.ReplaceRange(aPersMgr.GetEntities<SecurityRights>(IdeaBlade.Persistence.QueryStrategy.CacheOnly));
                vTenders.ReplaceRange(aPersMgr.GetEntities<Tenders>(IdeaBlade.Persistence.QueryStrategy.CacheOnly));
                // Tender types are taken through cTenderType.getDefault over the restored cache,
                // not through a plain GetEntities call like the other types.
                vTenderType.ReplaceRange(cTenderType.getDefault(aPersMgr, IdeaBlade.Persistence.QueryStrategy.CacheOnly));
            } //try
            catch (Exception lException)
            {
                // A restore or copy failure is only logged. The method still goes on to configure
                // the data server connection below.
                cDebug.log_General(lException.Message);
            } //catch

         
            //Initialize the IdeaBlade Configuration to connect to the Data Server
            IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.Connection, "Checking Data Server Settings set in IdeaBladeConfig Instance.");

            IdeaBlade.Util.IdeaBladeConfig lIBConfig = IdeaBlade.Util.IdeaBladeConfig.Instance;

            // Overrides the forced true that StartValidation set, so later PersistenceManager
            // instances follow the saved setting.
            lIBConfig.Remoting.RemotePersistenceEnabled = lRPE;
            lIBConfig.Remoting.RemoteBaseUrl = lRUrl;

            IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.Connection, "Data Server Settings set in IdeaBladeConfig Instance.");
            IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.Connection, "Data Server Url: " + IdeaBlade.Persistence.PersistenceService.RemoteBaseURL);
            
            // Remote persistence off means a direct database connection (LAN mode). The stored
            // connection key must be present and must pass TestConnection before start-up goes on.
            if (!lIBConfig.Remoting.RemotePersistenceEnabled)
            {
                IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.Connection, "Data Server is LAN. Validating Connection String.");

                Settings.CompanySettings.Default.isLAN = true;

                string lKey = AppHelper.ChangeSettings.ViewKey();
                // With no stored key the SQL connection prompt opens at once, receiving the cached
                // lists and aPersMgr. If the prompt reports failure, the program shows a message
                // and closes.
                if (lKey == "")
                {
                    if (!xSqlConnectPrompt.ShowForm(vSecRights, vCompanyInfo, vWkst, vInvGroup, vEmployee, vAddress, vTenders, vTenderType, aPersMgr))
                    {
                        string lMsg = "Invalid Database Connection" + Environment.NewLine;
                        lMsg += "Exiting Program";

                        DevExpress.XtraEditors.XtraMessageBox.Show(lMsg);
                        this.Close();
                        return false;
                    } //if
                } //if
                else
                {
                    // A stored key that fails TestConnection produces one "Invalid Database
                    // Connection" message and then the same prompt. A second failure appends
                    // "Exiting Program" to that message and closes the form.
                    if (!AppHelper.ChangeSettings.TestConnection())
                    {
                        string lMsg = "Invalid Database Connection";
                        DevExpress.XtraEditors.XtraMessageBox.Show(lMsg);
                        if (!xSqlConnectPrompt.ShowForm(vSecRights, vCompanyInfo, vWkst, vInvGroup, vEmployee, vAddress, vTenders, vTenderType, aPersMgr))
                        {
                            lMsg += Environment.NewLine;
                            lMsg += "Exiting Program";
                            DevExpress.XtraEditors.XtraMessageBox.Show(lMsg);
                            this.Close();
                            return false;
                        } //if
                    } //if
                } //if/else
                // Writes the key, possibly just changed by the prompt, into the config's first
                // RdbKey. This happens before InitializePersistanceManager creates mPersMgr; with
                // no RdbKeys defined nothing is written.
                if (lIBConfig.RdbKeys.Count > 0)
                {
                    lIBConfig.RdbKeys[0].Connection = AppHelper.ChangeSettings.ViewKey();
                } //if
            } //if
            else
            {
                Settings.CompanySettings.Default.isLAN = false;
            } //if/else
            
            return true;
        }

        /// <summary>
        /// Returns the stored flag as it stands after RunValidationApp's save; the validation
        /// program is not asked again.
        /// </summary>
        private Boolean ValidateGetRemotePersistenceEnabled()
        {
            
            return Settings.PersistenceSettings.Default.RemotePersistenceEnabled;
        }

        /// <summary>
        /// Returns the stored URL as it stands after RunValidationApp's save.
        /// </summary>
        private String ValidateGetRemoteBaseUrl()
        {
            
            return Settings.PersistenceSettings.Default.RemoteBaseUrl;
        }

        /// <summary>
        /// Reconciles the server with the validator's cache in a fixed order: schema, company,
        /// address, store, workstation, security rights, tenders, tender types, stored procedures.
        /// Progress runs from 0 to 10. ValidateAddress must run before the store and workstation
        /// steps because they write vAddressId into AddressId. Most steps swallow their own errors;
        /// anything else ends the remaining steps through the outer catch, which is silent, and
        /// only the total time is traced.
        /// </summary>
        private void ValidateDataServerInfo()
        {
            DateTime dtStart = DateTime.Now;
            // lS is reset after every section so that each trace line reports that section's
            // duration alone, while dtStart times the whole method.
            DateTime lS = DateTime.Now;

            #region - Update Progress -
            int lProgress = 0;
            int lMax = 10;
            cProgressBox.UpdateProgress(lProgress, lMax, "Validating Local Data");
            #endregion

            try
            {
                #region - Validate DB Schema -
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Validating DB Schema");
                {
                    #region - Per Production -
                    // Runs only when the stored current version is below the required one, which
                    // RunValidationApp took from the program's reqDBVersion line. Example: current
                    // 12 and required 14 runs the upgrade; 14 and 14 skips it.
                    if (Settings.AppSettings.Default.currDBVersion < Settings.AppSettings.Default.reqDBVersion)
                    {
                        EntityList<DB_Version> lDBVersionList = new EntityList<DB_Version>();
                        // QueryStrategy.Normal reads the version rows from the server. The first
                        // row's Version and TimeStamp are copied into AppSettings and saved before
                        // any script runs.
                        lDBVersionList.ReplaceRange(mPersMgr.GetEntities<DB_Version>(IdeaBlade.Persistence.QueryStrategy.Normal));

                        if (lDBVersionList.Count > 0)
                        {
                            Settings.AppSettings.Default.currDBVersion = lDBVersionList[0].Version;
                            Settings.AppSettings.Default.currDBLastUpdate = cConvert.ToDateTime(lDBVersionList[0].TimeStamp);
                            Settings.AppSettings.Default.Save();
                        }

                        if (vDBUpgrade.Count > 0)
                        {
                            string lConnString = AppHelper.ChangeSettings.ViewKey();

                            try
                            {
                                System.Data.OleDb.OleDbConnection lConn = new System.Data.OleDb.OleDbConnection(lConnString);
                                System.Data.OleDb.OleDbCommand lCmd = null;

                                // Each cached DB_Upgrade script runs in list order through the
                                // UpdateSchema server method. A failing script is ignored, so
                                // later scripts still run.
                                foreach (DB_Upgrade lUpgrade in vDBUpgrade)
                                {
                                    string lCommand = lUpgrade.UpgradeScript;

                                    try
                                    {
                                        string lResult = (string)mPersMgr.InvokeServerMethod(DB_Upgrade.UpdateSchema, lCommand);
                                    }
                                    catch
                                    {
                                    }

                                } //foreach

                                // After the scripts, the version rows are saved back through
                                // mPersMgr and the first row is copied into AppSettings again.
                                if (lDBVersionList.Count > 0)
                                {
                                    mPersMgr.SaveChanges(lDBVersionList);

                                    Settings.AppSettings.Default.currDBVersion = lDBVersionList[0].Version;
                                    Settings.AppSettings.Default.currDBLastUpdate = cConvert.ToDateTime(lDBVersionList[0].TimeStamp);
                                    Settings.AppSettings.Default.Save();
                                }

                            }
                            catch
                            { }
                        } //if,vDBUpgrade,Count > 0 
                    } //if
                    #endregion
                }

                IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "Validate Database Schema Time: " + cConvert.ToTimeDuration(lS));
                lS = DateTime.Now;
                #endregion -- LOCAL SCHEMA VALIDATION --

                #region - Validate Company Info -
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Validating Company Info");
                // Skipped when the cache held no company. Otherwise the server's current company
                // is compared field by field with the cached one; when the server has none, the
                // cached company is saved to it.
                if (vCompanyInfo.Count > 0)
                {
                    if (mCompanyList == null) mCompanyList = new EntityList<CompanyInfo>();

                    mCompanyList.ReplaceRange(cCompanyInfo.getCurrent());

                    if (mCompanyList.Count > 0)
                    {
                        CompanyInfo lCompany = mCompanyList[0];

                        ConfirmCompanyInfoData(lCompany);
                    } //if
                    else
                    {
                        CompanyInfo lCompany = vCompanyInfo[0];

                        // The cached entity from aPersMgr is saved through mPersMgr. A save
                        // failure is caught, and its message is read but not logged.
                        mCompanyList.Add(lCompany);

                        try
                        {
                            mPersMgr.SaveChanges(mCompanyList);
                        } //try
                        catch (Exception lException)
                        {
                            string lMessage = lException.Message;
                        } //catch
                    } //if/else
                } //if, vCompanyInfo, Count>0
                IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "Validate Company Time: " + cConvert.ToTimeDuration(lS));
                lS = DateTime.Now;
                #endregion

                #region - Validate Address -
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Validating Address");
                // When the cache held no address, ValidateAddress is skipped and vAddressId keeps
                // its default of 0. The store and workstation steps below then write 0 into
                // AddressId.
                if (vAddress.Count > 0)
                {
                    ValidateAddress();
                }
                IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "Validate Address Time: " + cConvert.ToTimeDuration(lS));
                lS = DateTime.Now;
                #endregion

                #region - Validate Store Info -
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Validating Store Info");
                if (vInvGroup.Count > 0)
                {
                    // The cached store gets the resolved address id before the lookup, so it
                    // carries that id if it has to be imported below.
                    vInvGroup[0].AddressId = vAddressId;

                    var lQ = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(InvGroup));
                    lQ.AddClause("CompanyCode", IdeaBlade.Persistence.EntityQueryOp.EQ, vInvGroup[0].CompanyCode);
                    lQ.AddClause("DisplayName", IdeaBlade.Persistence.EntityQueryOp.EQ, vInvGroup[0].DisplayName);
                    lQ.AddClause(Model.InvGroupDataRow.InvGroupIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, vInvGroup[0].InvGroupId);
                    // The three clauses are joined with EntityBooleanOp.Or, unlike the workstation
                    // lookup below, which joins its clauses with And.
                    lQ.AddOperator(IdeaBlade.Persistence.EntityBooleanOp.Or);

                    // A miss is detected with cInvGroup.isNullEntity, not with a null check.
                    InvGroup lInvGroup = mPersMgr.GetEntity<InvGroup>(lQ, IdeaBlade.Persistence.QueryStrategy.Normal); 

                    if (!cInvGroup.isNullEntity(lInvGroup))
                    {
                        ConfirmStoreData(lInvGroup);
                    }
                    else  //else - if company info not found on server
                    {
                        // When the server has no matching store, the cached one is imported and
                        // queried back. A Modified row is reverted, which leaves it Unchanged, so
                        // the next check marks it Added. The address id is set again after that
                        // because RejectChanges restores the original values. The insert is then
                        // attempted, and any failure is ignored.
                        mPersMgr.ImportEntities(vInvGroup, IdeaBlade.Persistence.MergeStrategy.KeepCurrentValues);
                        try
                        {
                            lInvGroup = mPersMgr.GetEntity<InvGroup>(lQ, IdeaBlade.Persistence.QueryStrategy.Normal);
                            if (lInvGroup.RowState == DataRowState.Modified) lInvGroup.RejectChanges();
                            if (lInvGroup.RowState == DataRowState.Unchanged) lInvGroup.SetAdded();
                            lInvGroup.AddressId = vAddressId;

                            var lList = new EntityList<InvGroup>();
                            lList.Add(lInvGroup);
                            var result = cPersMgr.SaveChanges_base(lList);
                        }
                        catch
                        {
                        }
                    } //if/else
                } //if v_InvGroup, Count >0
                IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "Validate Store Time: " + cConvert.ToTimeDuration(lS));
                lS = DateTime.Now;
                #endregion

                #region - Validate Wkst Info -
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Validating Wkst Info");
                if (vWkst.Count > 0)
                {
                    // The workstation key is the cached row's CompanyCode, StoreNum and
                    // LocationId. All three must match, because the clauses are joined with And.
                    long? lCompanyCode = vWkst[0].CompanyCode;
                    string lStoreNum = vWkst[0].StoreNum;
                    string lLocationId = vWkst[0].LocationId;
                    EntityList<CompanyLocation> lWkst = new EntityList<CompanyLocation>();
                    var lQ = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(CompanyLocation));
                    lQ.AddClause("CompanyCode", IdeaBlade.Persistence.EntityQueryOp.EQ, lCompanyCode);
                    lQ.AddClause("StoreNum", IdeaBlade.Persistence.EntityQueryOp.EQ, lStoreNum);
                    lQ.AddClause(Model.CompanyLocationDataRow.LocationIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, lLocationId);
                    lQ.AddOperator(IdeaBlade.Persistence.EntityBooleanOp.And);

                    lWkst.ReplaceRange(mPersMgr.GetEntities<CompanyLocation>(lQ, IdeaBlade.Persistence.QueryStrategy.Normal));

                    if (lWkst.Count > 0)
                    {
                        TraceFns.WriteLineIf(true, "Workstation record identified on Data Server.");
                        ConfirmWkstData(lWkst[0]);
                    }
                    else  //else - if company info not found on server
                    {
                        // ValidationKeyHO is captured before the import so it can be put back
                        // after RejectChanges reverts the row to its original values.
                        string lValKeyHO = vWkst[0].ValidationKeyHO;

                        mPersMgr.ImportEntities(vWkst, IdeaBlade.Persistence.MergeStrategy.KeepCurrentValues);
                        try
                        {
                            lWkst.ReplaceRange(mPersMgr.GetEntities<CompanyLocation>(lQ, IdeaBlade.Persistence.QueryStrategy.Normal));
                            // A Modified row is reverted, marked Added and given the captured key
                            // again. Because it is now Added, the Unchanged check below does not
                            // fire; a row that arrived Unchanged is marked Added there instead.
                            if (lWkst[0].RowState == DataRowState.Modified)
                            {
                                TraceFns.WriteLineIf(true, "New Workstation record identified. Setting RowState to Added.");
                                lWkst[0].RejectChanges();
                                lWkst[0].SetAdded();
                                lWkst[0].ValidationKeyHO = lValKeyHO;
                            } //if
                            if (lWkst[0].RowState == DataRowState.Unchanged)
                            {
                                TraceFns.WriteLineIf(true, "New Workstation record identified. Setting RowState to Added.");
                                lWkst[0].SetAdded();
                            } //if

                            // Address id is set after any RejectChanges so the revert cannot undo
                            // it. The row is then saved directly through mPersMgr.
                            lWkst[0].AddressId = vAddressId;

                            var lSaveResult = mPersMgr.SaveChanges(lWkst);
                        }
                        catch (Exception lExcep)
                        {
                            TraceFns.WriteLineIf(true, "Validating Workstation on Data Server Failed. Exception: " + lExcep.Message);
                        } //try/catch
                    } //if/else
                } //if v_Wkst, Count>0
                IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "Validate Workstation Time: " + cConvert.ToTimeDuration(lS));
                lS = DateTime.Now;
                #endregion

                #region - SecurityRights -
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Validating Security Rights");

                EntityList<SecurityRights> lSecRightsCheck = new EntityList<SecurityRights>();
                // Loads every SecurityRights row from the server into mPersMgr's cache. The
                // per-right CacheOnly lookups in the loop then search that cache with no server
                // trip for each item.
                lSecRightsCheck.ReplaceRange(mPersMgr.GetEntities<SecurityRights>(IdeaBlade.Persistence.QueryStrategy.Normal));

                EntityList<SecurityRights> lSecRightsSave = new EntityList<SecurityRights>();
                foreach (var lSecRights in vSecRights)
                {
                    EntityList<SecurityRights> lCheckForRightsId = new EntityList<SecurityRights>();
                    var lQr = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(SecurityRights));
                    lQr.AddClause("RightsId", IdeaBlade.Persistence.EntityQueryOp.EQ, lSecRights.RightsId);
                    lCheckForRightsId.ReplaceRange(mPersMgr.GetEntities<SecurityRights>(lQr, IdeaBlade.Persistence.QueryStrategy.CacheOnly));

                    // Only rights whose RightsId is not found are marked Added and saved. Rights
                    // that already exist on the server are not updated from the cache.
                    if (lCheckForRightsId.Count == 0)
                    {
                        lSecRightsSave.Add(lSecRights);
                        lSecRights.SetAdded();
                    } //if
                } //foreach

                if (lSecRightsSave.Count > 0)
                {
                    try
                    {
                        mPersMgr.SaveChanges(lSecRightsSave);
                    }
                    catch
                    { }
                } //if
                IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "Validate Security Rights Time: " + cConvert.ToTimeDuration(lS));
                lS = DateTime.Now;
                #endregion

                #region - Tenders -
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Validating Tenders");

                EntityList<Tenders> lTendersSave = new EntityList<Tenders>();
                // Loads all tenders into mPersMgr's cache so the CacheOnly lookup by Id in the
                // loop can find server rows.
                mPersMgr.GetEntities<Tenders>(IdeaBlade.Persistence.QueryStrategy.Normal);

                foreach (var lTender in vTenders)
                {
                    var lQr = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(Tenders));
                    lQr.AddClause("Id", IdeaBlade.Persistence.EntityQueryOp.EQ, lTender.Id);
                    Tenders lExist = mPersMgr.GetEntity<Tenders>(lQr, IdeaBlade.Persistence.QueryStrategy.CacheOnly);


                    // An existing tender gets the cached Tender text when it differs, and it is
                    // added to the save list even when nothing changed. A missing one is imported,
                    // looked up again and marked Added when it arrives Unchanged.
                    if (!cTenders.isNullEntity(lExist))
                    {
                        if (lExist.Tender != lTender.Tender)  lExist.Tender = lTender.Tender;
                        lTendersSave.Add(lExist);
                    }
                    else
                    {
                        EntityList<Tenders> lCheckForTenders = new EntityList<Tenders>();
                        lCheckForTenders.Add(lTender);

                        mPersMgr.ImportEntities(lCheckForTenders, IdeaBlade.Persistence.MergeStrategy.KeepCurrentValues);
                        try
                        {
                            lExist = mPersMgr.GetEntity<Tenders>(lQr, IdeaBlade.Persistence.QueryStrategy.CacheOnly);
                            if (lExist.RowState == DataRowState.Unchanged) lExist.SetAdded();
                            lTendersSave.Add(lExist);
                        }
                        catch
                        {
                        }
                    } //if/else
                } //foreach

                if (lTendersSave.Count > 0)
                {
                    try
                    {
                        TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "Saving Validate Tenders Changes");
                        mPersMgr.SaveChanges(lTendersSave);
                    }
                    catch
                    { }
                } //if
                IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "Validate Tenders Time: " + cConvert.ToTimeDuration(lS));
                lS = DateTime.Now;

                #endregion

                #region - Tender Types -
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Validating Tenders");

                cTenderType.getDefault();

                EntityList<TenderType> lTendersTypeSave = new EntityList<TenderType>();

                // Same pattern for tender types. Only the TenderType text is synced on existing
                // rows, and new rows are stamped with cCompany.CompanyCode before saving.
                foreach (var lTender in vTenderType)
                {
                    var lQr = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(TenderType));
                    lQr.AddClause("Id", IdeaBlade.Persistence.EntityQueryOp.EQ, lTender.Id);
                    TenderType lExist = mPersMgr.GetEntity<TenderType>(lQr, IdeaBlade.Persistence.QueryStrategy.CacheOnly);

                    if (!cTenderType.isNullEntity(lExist))
                    {
                        if (lExist.TenderType != lTender.TenderType) lExist.TenderType = lTender.TenderType;
                        lTendersTypeSave.Add(lExist);
                    }
                    else
                    {
                        EntityList<TenderType> lCheckForTenders = new EntityList<TenderType>();
                        lCheckForTenders.Add(lTender);

                        mPersMgr.ImportEntities(lCheckForTenders, IdeaBlade.Persistence.MergeStrategy.KeepCurrentValues);
                        try
                        {
                            lExist = mPersMgr.GetEntity<TenderType>(lQr, IdeaBlade.Persistence.QueryStrategy.CacheOnly);
                            if (lExist.RowState == DataRowState.Unchanged) lExist.SetAdded();
                            lExist.CompanyCode = cCompany.CompanyCode;
                            lTendersTypeSave.Add(lExist);
                        }
                        catch
                        {
                        }
                    } //if/else
                } //foreach

                if (lTendersTypeSave.Count > 0)
                {
                    try
                    {
                        TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "Saving Validate Tenders Changes");
                        IdeaBlade.Persistence.SaveResult lSaveResult= mPersMgr.SaveChanges(lTendersTypeSave);
                        // When some entities fail to save, the exception message is read into a
                        // local and not logged, so the step still counts as finished.
                        if (lSaveResult.EntitiesWithErrors.Count > 0)
                        {
                            string lErrMsg = lSaveResult.Exception.Message;
                        }
                    }
                    catch
                    { }
                } //if
                IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "Validate Tender Types Time: " + cConvert.ToTimeDuration(lS));
                lS = DateTime.Now;

                #endregion

                #region - Stored Procedures -
                // Each named procedure is checked through the CheckStoredProcExists server method,
                // and an "Is Null" reply creates it from the matching cStoredProc script. Results
                // build up in storedProcResult, for example "Check procNextIdGet: Is Null"
                // followed by a "Create procNextIdGet:" line, and are traced at the end. One
                // exception stops the remaining checks, and nothing is traced.
                try
                {

                    #region - Update Progress -
                    lProgress++;
                    cProgressBox.UpdateProgress(lProgress, lMax, "Validating Local Data");
                    #endregion 

                    storedProcResult = "Validate Stored Procedures";

                    string lResult = (string)mPersMgr.InvokeServerMethod(Model.DB_Upgrade.CheckStoredProcExists, "procNextIdGet");
                    storedProcResult += Environment.NewLine + string.Format("Check {0}: {1}", "procNextIdGet", lResult);
                    if (lResult == "Is Null")
                    {
                        lResult = (string)mPersMgr.InvokeServerMethod(Model.DB_Upgrade.AddStoredProc, cStoredProc.procNextIdGet);
                        storedProcResult += Environment.NewLine + string.Format("Create {0}: {1}", "procNextIdGet", lResult);
                    }

                    lResult = (string)mPersMgr.InvokeServerMethod(Model.DB_Upgrade.CheckStoredProcExists, "procInvGroupLocationId");
                    storedProcResult += Environment.NewLine + string.Format("Check {0}: {1}", "procInvGroupLocationId", lResult);
                    if (lResult == "Is Null")
                    {
                        lResult = (string)mPersMgr.InvokeServerMethod(Model.DB_Upgrade.AddStoredProc, cStoredProc.procInvGroupLocationId);
                        storedProcResult += Environment.NewLine + string.Format("Create {0}: {1}", "procInvGroupLocationId", lResult);
                    }

                    lResult = (string)mPersMgr.InvokeServerMethod(Model.DB_Upgrade.CheckStoredProcExists, "procUniqueKey");
                    storedProcResult += Environment.NewLine + string.Format("Check {0}: {1}", "procUniqueKey", lResult);
                    if (lResult == "Is Null")
                    {
                        lResult = (string)mPersMgr.InvokeServerMethod(Model.DB_Upgrade.AddStoredProc, cStoredProc.procUniqueKey);
                        storedProcResult += Environment.NewLine + string.Format("Create {0}: {1}", "procUniqueKey", lResult);
                    }

                    lResult = (string)mPersMgr.InvokeServerMethod(Model.DB_Upgrade.CheckStoredProcExists, "procInvQtyAuditCreate");
                    storedProcResult += Environment.NewLine + string.Format("Check {0}: {1}", "procInvQtyAuditCreate", lResult);
                    if (lResult == "Is Null")
                    {
                        lResult = (string)mPersMgr.InvokeServerMethod(Model.DB_Upgrade.AddStoredProc, cStoredProc.procInvQtyAuditCreate);
                        storedProcResult += Environment.NewLine + string.Format("Create {0}: {1}", "procInvQtyAuditCreate", lResult);
                    }
                    lResult = (string)mPersMgr.InvokeServerMethod(Model.DB_Upgrade.CheckStoredProcExists, "procInvStoreQtyCreate");
                    storedProcResult += Environment.NewLine + string.Format("Check {0}: {1}", "procInvStoreQtyCreate", lResult);
                    if (lResult == "Is Null")
                    {
                        lResult = (string)mPersMgr.InvokeServerMethod(Model.DB_Upgrade.AddStoredProc, cStoredProc.procInvStoreQtyCreate);
                        storedProcResult += Environment.NewLine + string.Format("Create {0}: {1}", "procInvStoreQtyCreate", lResult);
                    }

                    lResult = (string)mPersMgr.InvokeServerMethod(Model.DB_Upgrade.CheckStoredProcExists, "procInvStoreQtyOnHandUpdate");
                    storedProcResult += Environment.NewLine + string.Format("Check {0}: {1}", "procInvStoreQtyOnHandUpdate", lResult);
                    if (lResult == "Is Null")
                    {
                        lResult = (string)mPersMgr.InvokeServerMethod(Model.DB_Upgrade.AddStoredProc, cStoredProc.procInvStoreQtyOnHandUpdate);
                        storedProcResult += Environment.NewLine + string.Format("Create {0}: {1}", "procInvStoreQtyOnHandUpdate", lResult);
                    }


                    lResult = (string)mPersMgr.InvokeServerMethod(Model.DB_Upgrade.CheckStoredProcExists, "procInvStoreQtySetFieldM");
                    storedProcResult += Environment.NewLine + string.Format("Check {0}: {1}", "procInvStoreQtySetFieldM", lResult);
                    if (lResult == "Is Null")
                    {
                        lResult = (string)mPersMgr.InvokeServerMethod(Model.DB_Upgrade.AddStoredProc, cStoredProc.procInvStoreQtySetFieldM);
                        storedProcResult += Environment.NewLine + string.Format("Create {0}: {1}", "procInvStoreQtySetFieldM", lResult);
                    }


                    //Try to Create TaxGroupItems_IsPerItem
                    try
                    {
                        // Unlike the procedures above, this schema script runs every time, with no
                        // existence check; any failure is ignored.
                        lResult = (string)mPersMgr.InvokeServerMethod(DB_Upgrade.UpdateSchema, cStoredProc.TaxGroupItems_IsPerItem);
                        storedProcResult += Environment.NewLine + string.Format("Create TaxGroupItems_IsPerItem: {0}", lResult);
                    }
                    catch
                    {

                    }

                    TraceFns.WriteLineIf(true, storedProcResult);
                }
                catch
                {
                }

                #region - Update Progress -
                // Last progress step; after it the bar reads 10 of 10 when every section ran.
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Validating Local Data");
                #endregion
                #endregion

            }
            catch
            {
            }

            IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "ValidateDataServerInfo Total Time: " + cConvert.ToTimeDuration(dtStart));
        } //ValidateDataServerInfo

        /// <summary>
        /// The cached company from the validator wins every comparison. Each differing field is
        /// copied onto the server entity, and the entity is saved only when at least one field
        /// changed. cCompany.aCurrentCompany is set to this entity only when it is still null.
        /// </summary>
        private void ConfirmCompanyInfoData(CompanyInfo pCompany)
        {
            DateTime lS = DateTime.Now;
            if (vCompanyInfo.Count > 0)
            {
                //Update Validation on Main DB if wrong
                bool lUpdateDB = false;

                CompanyInfo lCompMain = vCompanyInfo[0];

                #region - Check/Update Props -


                if (pCompany.AllowMultiPO != lCompMain.AllowMultiPO)
                {
                    pCompany.AllowMultiPO = lCompMain.AllowMultiPO;
                    lUpdateDB = true;
                } //if

                if (pCompany.AllowMultiVendor != lCompMain.AllowMultiVendor)
                {
                    pCompany.AllowMultiVendor = lCompMain.AllowMultiVendor;
                    lUpdateDB = true;
                } //if

                if (pCompany.MaintenanceThrough != lCompMain.MaintenanceThrough)
                {
                    pCompany.MaintenanceThrough = lCompMain.MaintenanceThrough;
                    lUpdateDB = true;
                } //if

                if (pCompany.EnableSalesOrders != lCompMain.EnableSalesOrders)
                {
                    pCompany.EnableSalesOrders = lCompMain.EnableSalesOrders;
                    lUpdateDB = true;
                } //if

                if (pCompany.EnableEstimates != lCompMain.EnableEstimates)
                {
                    pCompany.EnableEstimates = lCompMain.EnableEstimates;
                    lUpdateDB = true;
                } //if

                if (pCompany.EnableServiceOrders != lCompMain.EnableServiceOrders)
                {
                    pCompany.EnableServiceOrders = lCompMain.EnableServiceOrders;
                    lUpdateDB = true;
                } //if

                if (pCompany.EnableTransfers != lCompMain.EnableTransfers)
                {
                    pCompany.EnableTransfers = lCompMain.EnableTransfers;
                    lUpdateDB = true;
                } //if

                if (pCompany.WebOrderAllowed != lCompMain.WebOrderAllowed)
                {
                    pCompany.WebOrderAllowed = lCompMain.WebOrderAllowed;
                    lUpdateDB = true;
                } //if

                // A null or empty StartDayOfWeek becomes "Sunday", but lUpdateDB is not set. That
                // default reaches the database only when another field also changed.
                if ((pCompany.StartDayOfWeek == null) | (pCompany.StartDayOfWeek == ""))
                {
                    pCompany.StartDayOfWeek = DayOfWeek.Sunday.ToString();
                } //if

                if (pCompany.PingIpAddress != lCompMain.PingIpAddress)
                {
                    pCompany.PingIpAddress = lCompMain.PingIpAddress;
                    lUpdateDB = true;
                } //if

                if (pCompany.AllowRtLoyalty != lCompMain.AllowRtLoyalty)
                {
                    pCompany.AllowRtLoyalty = lCompMain.AllowRtLoyalty;
                    lUpdateDB = true;
                }

                if (pCompany.EnableBi != lCompMain.EnableBi)
                {
                    pCompany.EnableBi = lCompMain.EnableBi;
                    lUpdateDB = true;
                }
                #endregion

                if (lUpdateDB)
                {
                    EntityList<CompanyInfo> lListUpdateDB = new EntityList<CompanyInfo>();
                    lListUpdateDB.Add(pCompany);

                    try
                    {
                        cPersMgr.SaveChanges_base(lListUpdateDB);
                    }
                    catch (Exception lException)
                    {
                        string lMessage = lException.Message;
                    }

                } //if

                if (cCompany.aCurrentCompany == null) cCompany.aCurrentCompany = pCompany;
            } //if

            IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "ConfirmCompanyInfoData Time: " + cConvert.ToTimeDuration(lS));
        }

        /// <summary>
        /// Writes the cached store's id, name and phone into CompanySettings without saving them.
        /// It syncs the server store's address id and three fields from the cache and saves only
        /// when something changed. cCompany.currentInvGroup is set only when still null.
        /// </summary>
        private void ConfirmStoreData(InvGroup pInvGroup)
        {
            DateTime lS = DateTime.Now;

            if (vInvGroup.Count > 0)
            {
                //Update Validation on Main DB if wrong
                bool lUpdateDB = false;

                InvGroup lSgroup = vInvGroup[0];

                Settings.CompanySettings.Default.InvGroupId = lSgroup.InvGroupId;
                Settings.CompanySettings.Default.StoreName = lSgroup.DisplayName;
                Settings.CompanySettings.Default.StorePhone = lSgroup.Phone;

                if (pInvGroup.AddressId != vAddressId)
                {
                    pInvGroup.AddressId = vAddressId;
                    lUpdateDB = true;
                } //if

                if (pInvGroup.DisplayName != lSgroup.DisplayName)
                {
                    pInvGroup.DisplayName = lSgroup.DisplayName;
                    lUpdateDB = true;
                } //if

                if (pInvGroup.IsWarehouse != lSgroup.IsWarehouse)
                {
                    pInvGroup.IsWarehouse = lSgroup.IsWarehouse;
                    lUpdateDB = true;
                } //if

                if (pInvGroup.Phone != lSgroup.Phone)
                {
                    pInvGroup.Phone = lSgroup.Phone;
                    lUpdateDB = true;
                } //if

                
                // The flag is copied from the server row, not the cached one. It becomes true only
                // when the row's value is exactly true; anything else gives false.
                if ((pInvGroup.CanReceiveDefectiveTransfers == true))
                    cCompany.canReceiveTransferDefective = true;
                else
                    cCompany.canReceiveTransferDefective = false;
                

                #region - Save Back -
                if (lUpdateDB)
                {
                    EntityList<InvGroup> lListUpdateDB = new EntityList<InvGroup>();
                    lListUpdateDB.Add(pInvGroup);

                    try
                    {
                        cPersMgr.SaveChanges_base(lListUpdateDB);
                    }
                    catch
                    { }
                } //if
                #endregion

                if (cCompany.currentInvGroup == null) cCompany.currentInvGroup = pInvGroup;
            } //if, 
            IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "ConfirmStoreData Time: " + cConvert.ToTimeDuration(lS));
        }

        /// <summary>
        /// Same reconciliation for the workstation, with the cached row winning each differing
        /// field. It saves directly through mPersMgr.
        /// </summary>
        private void ConfirmWkstData(CompanyLocation pWkst)
        {
            DateTime lS = DateTime.Now;
            if (vWkst.Count > 0)
            {
                //Update Validation on Main DB if wrong
                bool lUpdateDB = false;

                CompanyLocation lWkst = vWkst[0];

                #region - Check/Update Props -
                if (pWkst.ActiveFromDate != lWkst.ActiveFromDate)
                {
                    pWkst.ActiveFromDate = lWkst.ActiveFromDate;
                    lUpdateDB = true;
                } //if

                if (pWkst.ActiveToDate != lWkst.ActiveToDate)
                {
                    pWkst.ActiveToDate = lWkst.ActiveToDate;
                    lUpdateDB = true;
                } //if

                if (pWkst.AddressId != vAddressId)
                {
                    pWkst.AddressId = vAddressId;
                    lUpdateDB = true;
                } //if

                if (pWkst.AllowHeadOffice != lWkst.AllowHeadOffice)
                {
                    pWkst.AllowHeadOffice = lWkst.AllowHeadOffice;
                    lUpdateDB = true;
                } //if

                if (pWkst.Inactive != lWkst.Inactive)
                {
                    pWkst.Inactive = lWkst.Inactive;
                    lUpdateDB = true;
                } //if

                if (pWkst.InvGroupId != lWkst.InvGroupId)
                {
                    pWkst.InvGroupId = lWkst.InvGroupId;
                    lUpdateDB = true;
                } //if
 
                if (pWkst.Phone != lWkst.Phone)
                {
                    pWkst.Phone = lWkst.Phone;
                    lUpdateDB = true;
                } //if

                if (pWkst.TimesActivated != lWkst.TimesActivated)
                {
                    pWkst.TimesActivated = lWkst.TimesActivated;
                    lUpdateDB = true;
                } //if

                if (pWkst.ClearKey != lWkst.ClearKey)
                {
                    pWkst.ClearKey = lWkst.ClearKey;
                    lUpdateDB = true;
                } //if

                if (pWkst.AllowPOS != lWkst.AllowPOS)
                {
                    pWkst.AllowPOS = lWkst.AllowPOS;
                    lUpdateDB = true;
                } //if

                if (pWkst.AllowPI != lWkst.AllowPI)
                {
                    pWkst.AllowPI = lWkst.AllowPI;
                    lUpdateDB = true;
                } //if

                if (pWkst.ValidationKey != lWkst.ValidationKey)
                {
                    pWkst.ValidationKey = lWkst.ValidationKey;
                    lUpdateDB = true;
                } //if
                #endregion

                #region - Save Back-
                if (lUpdateDB)
                {
                    EntityList<CompanyLocation> lListUpdateDB = new EntityList<CompanyLocation>();
                    lListUpdateDB.Add(pWkst);

                    try
                    {
                        mPersMgr.SaveChanges(lListUpdateDB);
                    }
                    catch
                    {
                    }
                } //if
                #endregion

                // The address id is published every time. The current workstation and LocationId
                // are set only when LocationId is still null, so a second call keeps the first
                // workstation.
                cCompany.currentAddressId = vAddressId;
                if (cCompany.LocationId == null)
                {
                    cCompany.currentWkst = pWkst;
                    cCompany.LocationId = pWkst.LocationId;
                } //if
            } //if, 
            IdeaBlade.Util.TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "ConfirmWkstData Time: " + cConvert.ToTimeDuration(lS));
        }

        /// <summary>
        /// Resolves vAddressId. When a server address matches the cached Address1 and Address2, its
        /// id is used. Otherwise the cached id is kept and the cached address is imported with
        /// Overwrite, brought to the Added state and saved.
        /// </summary>
        private void ValidateAddress()
        {
            #region - Validate Address -
            EntityList<Addresses> aAddressList = new EntityList<Addresses>();

            var lQ = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(Addresses));
            lQ.AddClause("Address1", IdeaBlade.Persistence.EntityQueryOp.EQ, vAddress[0].Address1);
            lQ.AddClause("Address2", IdeaBlade.Persistence.EntityQueryOp.EQ, vAddress[0].Address2);

            Addresses lVaAddress = mPersMgr.GetEntity<Addresses>(lQ, IdeaBlade.Persistence.QueryStrategy.Normal);
            if (!cAddress.isNullEntity(lVaAddress))
            {
                vAddressId = lVaAddress.AddressId;
            }
            else
            {
                vAddressId = vAddress[0].AddressId;

                mPersMgr.ImportEntities(vAddress, IdeaBlade.Persistence.MergeStrategy.Overwrite);

                lVaAddress = vAddress[0];

                // A Modified row is reverted, which leaves it Unchanged, so the next check marks
                // it Added. A row in any other state, such as Added, is kept as it is.
                if (lVaAddress.RowState == DataRowState.Modified)
                {
                    TraceFns.WriteLineIf(true, "New Address record identified. Rejecting Changes to Match Data Server.");
                    lVaAddress.RejectChanges();
                } //if

                if (lVaAddress.RowState == DataRowState.Unchanged)
                {
                    TraceFns.WriteLineIf(true, "New Address record identified. Setting RowState to Added.");
                    lVaAddress.SetAdded();
                } //if

                // Rows still Unchanged are left out, so only rows that need an insert reach the
                // save.
                if (lVaAddress.RowState != DataRowState.Unchanged) aAddressList.Add(lVaAddress);
            } //if/else

            if (aAddressList.Count > 0)
            {
                string lCity = aAddressList[0].City;
                lCity = aAddressList[0].State;
                lCity = aAddressList[0].Zip;

                try
                {
                    TraceFns.WriteLineIf(Settings.DebugSettings.Default.General, "Saving Validate Address Changes");
                    cPersMgr.SaveChanges_base(aAddressList);
                }
                catch (Exception lExcep)
                {
                    TraceFns.WriteLineIf(true, "Validating Address on Data Server Failed. Exception: " + lExcep.Message);
                } //try/catch
            } //if,
            #endregion
        }

        /// <summary>
        /// Enter (character 13) in the username box moves focus to the password box.
        /// </summary>
        private void textUsername_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = (char)13;
            if (e.KeyChar == key)
            {
                textPassword.Focus();
            }
        }

        /// <summary>
        /// Enter in the password box runs the same handler as the Login button, with a placeholder
        /// sender.
        /// </summary>
        private void textPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = (char)13;
            if (e.KeyChar == key)
            {
                buttonLogin_Click(new Object(), new EventArgs());
            }
        }

        /// <summary>
        /// Looks the employee up through mPersMgr by username, encrypted password and the company
        /// code as text. On success it clears both boxes and records the current user, forcing a
        /// password change when flagged. It starts the payment listener when online payments use
        /// that processor for cards or gift cards, loads the role and shows the sales screen.
        /// Progress runs from 0 to 3, and the box is closed on both outcomes.
        /// </summary>
        private void buttonLogin_Click(object sender, EventArgs e)
        {

            #region - Progress -
            int lProgress = 0;
            int lMax = 3;

            cProgressBox.Show();
            cProgressBox.UpdateProgress(lProgress, lMax, "Logging In - Validating User");
            #endregion

            loginUsername = textUsername.Text;
            loginPassword = textPassword.Text;
            // The company code is used as the login domain. Example: company code 42 gives the
            // domain "42".
            loginDomain = (cConvert.ToString(cCompany.CompanyCode));

            Model.Employee lEmployee = cEmployee.getUser_Single(mPersMgr, loginUsername, cEmployee.EncryptPassword(loginPassword), loginDomain);
            if (!cEmployee.isNullEntity(lEmployee))
            {
                #region - Progress -
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Logging In - Validating User");
                #endregion

                textUsername.Text = "";
                textPassword.Text = "";
                cEmployee.EmployeeId = lEmployee.EmployeeId;
                cEmployee.currentUser = lEmployee;

                #region - Change Password -
                if (lEmployee.MustChangePassword == true)
                {
                    FrontEndV1_4.EmpForms.xChangePasswordPrompt.ShowForm(lEmployee);
                } //if
                #endregion

                #region - Start DataCap Service -
                if (EpsClasses.cEpsSettings.UseOnline())
                {
                    // The listener starts only when online processing is on and either processor
                    // setting equals this literal name.
                    if (Settings.EpsSettings.Default.processor == "DataCap" || Settings.EpsSettings.Default.GiftCard_Processor == "DataCap")
                    {
                        cProgressBox.UpdateProgress(lProgress, lMax, "Logging In - Starting DataCap Listener");
                        EpsClasses.cDataCap.Initialize();
                    } //if
                }
                #endregion

                #region - Progress -
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Logging In - Loading Permissions");
                #endregion

                cRole.getCurrent();

                #region - Progress -
                lProgress++;
                cProgressBox.UpdateProgress(lProgress, lMax, "Logging In - Loading Sales Screen");
                #endregion

                ShowSalesScreen();
                // Starting a timer that is already running leaves it running, so logging in again
                // after a logout is fine.
                timerMain.Start();
            } //if
            else
            {
                XtraMessageBox.Show("Invalid Login");
            } //if/else

            cProgressBox.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing raises Form1_FormClosing, which saves the sales-layout choice.
            this.Close();
        }

        #endregion

        #region - Private Events -

        /// <summary>
        /// Sends the user either to the speed menu or to the sales tab. A failed cash-drawer check
        /// logs out instead. The tab is created once and reused, and LoadData runs only when
        /// switching to it from another page, so reselecting the page already shown does not reload
        /// it.
        /// </summary>
        private void ShowSalesScreen()
        {
            if (useSpeedMenu)
            {
                ShowSpeedMenu();
            }
            else
            {
                cProgressBox.UpdateProgress("Loading Sales Screen - Checking Open Drawer");

                if (!CheckCashDrawer())
                {
                    Logout();
                }
                else
                {
                    if (tabSalesScreen == null)
                    {
                        cProgressBox.UpdateProgress("Loading Sales Screen - Initializing Screen");

                        this.Refresh();
                        tabSalesScreen = new SalesForms.xSalesScreenTab();
                        xtraTabControl1.TabPages.Add(tabSalesScreen);
                    } //if

                    if (xtraTabControl1.SelectedTabPage != tabSalesScreen)
                    {
                        cProgressBox.UpdateProgress("Showing Sales Screen");

                        xtraTabControl1.SelectedTabPage = tabSalesScreen;
                        tabSalesScreen.LoadData();
                    } //if
                } //if
            } //if
        }

        /// <summary>
        /// Used when returning from the manager menu or reports. It skips the drawer check and
        /// LoadData, so the sales page keeps its current state.
        /// </summary>
        private void ShowSalesScreen_Return()
        {
            if (useSpeedMenu)
            {
                ShowSpeedMenu_Return();
            }
            else
            {
                if (tabSalesScreen == null)
                {
                    this.Refresh();
                    tabSalesScreen = new SalesForms.xSalesScreenTab();
                    xtraTabControl1.TabPages.Add(tabSalesScreen);
                } //if

                if (xtraTabControl1.SelectedTabPage != tabSalesScreen)
                {
                    xtraTabControl1.SelectedTabPage = tabSalesScreen;
                } //if
            } //if
        }

        /// <summary>
        /// Speed-menu counterpart of the sales tab path, with the same drawer check, one-time
        /// creation and reload only on switch.
        /// </summary>
        private void ShowSpeedMenu()
        {
            cProgressBox.UpdateProgress("Loading Speed Menu - Checking Open Drawer");

            if (!CheckCashDrawer())
            {
                Logout();
            }
            else
            {
                if (tabSpeedMenu == null)
                {
                    cProgressBox.UpdateProgress("Loading Speed Menu - Initializing Screen");

                    this.Refresh();
                    tabSpeedMenu = new SalesForms.xSpeedMenuTab();
                    xtraTabControl1.TabPages.Add(tabSpeedMenu);
                } //if

                if (xtraTabControl1.SelectedTabPage != tabSpeedMenu)
                {
                    cProgressBox.UpdateProgress("Showing Speed Menu");

                    xtraTabControl1.SelectedTabPage = tabSpeedMenu;
                    tabSpeedMenu.LoadData();
                } //if
            } //if
        }

        /// <summary>
        /// Return path for the speed menu with no drawer check and no reload.
        /// </summary>
        private void ShowSpeedMenu_Return()
        {
            if (tabSpeedMenu == null)
            {
                this.Refresh();
                tabSpeedMenu = new SalesForms.xSpeedMenuTab();
                xtraTabControl1.TabPages.Add(tabSpeedMenu);
            } //if

            if (xtraTabControl1.SelectedTabPage != tabSpeedMenu)
            {
                xtraTabControl1.SelectedTabPage = tabSpeedMenu;
            } //if
        }

        /// <summary>
        /// Created on first request and reused afterwards. LoadForm runs each time the page is
        /// switched to.
        /// </summary>
        private void ShowManagerMenu()
        {
            if (tabManagerMenu == null)
            {
                this.Refresh();
                tabManagerMenu = new Setup.xManagerMenuTab();
                xtraTabControl1.TabPages.Add(tabManagerMenu);
            } //if

            if (xtraTabControl1.SelectedTabPage != tabManagerMenu)
            {
                xtraTabControl1.SelectedTabPage = tabManagerMenu;
                tabManagerMenu.LoadForm();
            } //if
        }

        /// <summary>
        /// Returns true at once when cWkst.CheckDrawerIsNotOpen is false. Otherwise the user picks
        /// an action. Opening the drawer asks for an amount: a full count when CashDrawerCount is
        /// set, otherwise an amount prefilled with the carry-over. An accepted amount is saved and
        /// the method returns true. A cancelled amount, the time clock choice and any other choice
        /// all return false, and callers then log out.
        /// </summary>
        private bool CheckCashDrawer()
        {
            if (cWkst.CheckDrawerIsNotOpen())
            {
                Prompts.cOpenDrawerPrompt lDrawerPrompt = Prompts.xOpenDrawerPrompt.ShowForm();

                if (lDrawerPrompt == Prompts.cOpenDrawerPrompt.OpenDrawer)
                {
                    decimal lDrawerCarryOver;
                    lDrawerCarryOver = 0.0M;

                    lDrawerCarryOver = cWkst.DrawerCarryOverAmt;

                    Prompts.cOpenAmountResult lOpenAmount = new Prompts.cOpenAmountResult();
                    if (Settings.TerminalSettings.Default.CashDrawerCount)
                        lOpenAmount = Prompts.xCashDrawerCountPrompt.ShowForm();
                    else
                        lOpenAmount = Prompts.xOpenAmount.ShowForm(lDrawerCarryOver, true);

                    if (lOpenAmount.Accepted)
                    {
                        cWkst.DrawerIsOpen = true;
                        cWkst.DrawerOpenAmount = lOpenAmount.Amount;

                        cWkst.Save();
                    }
                    else
                    {
                        return false;
                    } //if
                }
                else if (lDrawerPrompt == Prompts.cOpenDrawerPrompt.TimeClock)
                {
                    EmpForms.xTimeClock.ShowForm();
                    return false;
                }
                else
                {
                    return false;
                } //if
            } //if

            return true;
        }

        /// <summary>
        /// Goes back to the manager menu only if reports were opened from it; otherwise it returns
        /// to the sales page without reloading.
        /// </summary>
        private void ReportListClose()
        {
            if (reportListPrev == "ManagerMenu")
                ShowManagerMenu();
            else
                ShowSalesScreen_Return();
        }

        /// <summary>
        /// reportListPrev is recorded only when actually switching to reports. If reports is
        /// already showing, the earlier value stays.
        /// </summary>
        private void ReportListShow()
        {
            if (tabReports == null)
            {
                this.Refresh();
                tabReports = new Reports.xReportTab();
                xtraTabControl1.TabPages.Add(tabReports);
            } //if

            if (xtraTabControl1.SelectedTabPage != tabReports)
            {
                if (xtraTabControl1.SelectedTabPage == tabManagerMenu)
                    reportListPrev = "ManagerMenu";
                else
                    reportListPrev = "";

                xtraTabControl1.SelectedTabPage = tabReports;
                tabReports.LoadForm();
            } //if
        }

        /// <summary>
        /// Clears the static user, employee id and security rights, then shows the login page. The
        /// page change sets focusUsername. timerMain keeps running.
        /// </summary>
        private void Logout()
        {
            Helper_Classes.cEmployee.currentUser = null;
            Helper_Classes.cEmployee.EmployeeId = null;
            Helper_Classes.cEmployee.secRights.Clear();
            xtraTabControl1.SelectedTabPage = tabLogin;
        }

        private void xtraTabControl1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Only raises the flag; timerLogin_Tick does the actual focusing on its next ticks.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            bool lIsLogin = (xtraTabControl1.SelectedTabPage == tabLogin);

            if (lIsLogin)
            {
                focusUsername = true;
            } //if

        }

        /// <summary>
        /// Control.ModifierKeys is the live keyboard state. Any page change while Ctrl or Shift is
        /// held is cancelled, whether it comes from the keyboard or from code.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            //do not allow hidden tabs to be shown with keyboard
            if ((ModifierKeys & Keys.Control) == Keys.Control)
            {
                e.Cancel = true;
            } //if

            //do not allow hidden tabs to be shown with keyboard
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                e.Cancel = true;
            } //if
        }

        #endregion

        #region - Event Codes -

        #region - TimerMain -
        /// <summary>
        /// Public static request flags. Code anywhere can set them without a reference to this
        /// form, and timerMain_Tick serves them on the UI thread.
        /// </summary>
        public static bool startLogout = false;
        public static bool showManagerMenu = false;
        public static bool closeManagerMenu = false;
        public static bool showTransferList = false;

        public static bool checkCashDrawer = false;

        public static bool reportListClose = false;
        public static bool reportListShow = false;

        public static bool switchSalesLayout = false;

        /// <summary>
        /// Each flag is cleared before its action runs, so one request runs once. A failed drawer
        /// check logs out and returns early, and flags after it wait for the next tick.
        /// </summary>
        private void timerMain_Tick(object sender, EventArgs e)
        {
            if (startLogout)
            {
                startLogout = false;
                Logout();
            }

            if (showManagerMenu)
            {
                showManagerMenu = false;
                ShowManagerMenu();
            }

            if (closeManagerMenu)
            {
                closeManagerMenu = false;
                ShowSalesScreen_Return();
            }

            if (showTransferList)
            {
                showTransferList = false;
                ShowTransferList();
            }

            if (checkCashDrawer)
            {
                checkCashDrawer = false;
                if (!CheckCashDrawer())
                {
                    Logout();
                    return;
                }
            }

            if (reportListClose)
            {
                reportListClose = false;
                ReportListClose();
            }
            if (reportListShow)
            {
                reportListShow = false;
                ReportListShow();
            }

            if (switchSalesLayout)
            {
                switchSalesLayout = false;
                // Flips the layout and shows the matching page. The new choice is saved at close
                // and restored at the next load.
                useSpeedMenu = !useSpeedMenu;
                ShowSalesScreen();
            }
        }
        #endregion

        #region - TimerLogin -
        /// <summary>
        /// Set when the login page is selected and cleared once the username editor is active.
        /// </summary>
        private bool focusUsername = false;
        /// <summary>
        /// Focus can take two ticks: one tick calls Focus, and a later tick sees the editor active
        /// and clears the flag. Nothing happens while another page is showing.
        /// </summary>
        private void timerLogin_Tick(object sender, EventArgs e)
        {
            if (xtraTabControl1.SelectedTabPage == tabLogin)
            {
                if (focusUsername)
                {
                    if (!(textUsername.IsEditorActive))
                        textUsername.Focus();
                    else
                        focusUsername = false;
                } //if
            } //if
        }
        #endregion

        /// <summary>
        /// Created on first request and reused; LoadForm runs only when switching to it.
        /// </summary>
        private void ShowTransferList()
        {
            if (tabTransferList == null)
            {
                cProgressBox.UpdateProgress("Loading TransferList");

                this.Refresh();
                tabTransferList = new InvForms.xTransferListTab();
                xtraTabControl1.TabPages.Add(tabTransferList);
            } //if

            if (xtraTabControl1.SelectedTabPage != tabTransferList)
            {
                cProgressBox.UpdateProgress("Showing Transfer List");

                xtraTabControl1.SelectedTabPage = tabTransferList;
                tabTransferList.LoadForm();
            } //if
        }

        /// <summary>
        /// Persists the sales-layout choice that Form1_Load reads back at the next start.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Settings.TerminalSettings.Default.useSpeedMenu = useSpeedMenu;
            Settings.TerminalSettings.Default.Save();
        }
        #endregion - Event Codes -

        #region

        //Startup
        private string storedProcResult = "";
        #region - Data Server -
        #region - Persistence Manager -
        /// <summary>
        /// True after a successful connect in InitializePersistanceManager, false after a failed
        /// one.
        /// </summary>
        private Boolean mFirstConnection = false;
        #endregion

        /// <summary>
        /// The server's current company list, created once and refilled by ReplaceRange during
        /// validation.
        /// </summary>
        private IdeaBlade.Persistence.EntityList<Model.CompanyInfo> mCompanyList;

        #endregion

        #region - Validation -
        #region - Use Data Source Extension -
        /// <summary>
        /// Chooses which PersistenceManager constructor InitializePersistanceManager uses; only the
        /// validation program's output sets it.
        /// </summary>
        private Boolean useDataSourceExtension = false;
        #endregion

        #endregion

        #region - Login -
        private bool useSpeedMenu = false;
        #endregion

        #region - Login Code -
        public static string modelUpdateResult = "";
        public static bool qtyStoredProcEnabled = false;
		#endregion

        #region - Data Stage -
        #region - Current Data -
        /// <summary>
        /// Cleared in Form1_Load; public static so it is reachable without a form reference.
        /// </summary>
        public static cDocHeaderTemp docHeaderTemp = null;

        /// <summary>
        /// Cached copies from aPersMgr, filled in ConnectToDataServer. The validation steps compare
        /// the server against them, and they are passed to the SQL connection prompt.
        /// </summary>
        private EntityList<CompanyInfo> vCompanyInfo;
        private EntityList<InvGroup> vInvGroup;
        private EntityList<CompanyLocation> vWkst;
        private EntityList<Addresses> vAddress;
        private EntityList<SecurityRights> vSecRights;
        private EntityList<Tenders> vTenders;
        private EntityList<TenderType> vTenderType;
        private EntityList<Employee> vEmployee;
        private EntityList<DB_Upgrade> vDBUpgrade;

        /// <summary>
        /// Address id chosen by ValidateAddress. It is written into the store and workstation rows
        /// and published as cCompany.currentAddressId.
        /// </summary>
        private long vAddressId;
        /// <summary>
        /// Decoded cache bytes produced by RunValidationApp and restored by ConnectToDataServer.
        /// </summary>
        private byte[] aMemArray;
        #endregion - Current Data -

        #region - Login Info -
        private string loginUsername;
        private string loginPassword;
        /// <summary>
        /// Company code as text, used as the domain in the employee lookup.
        /// </summary>
        private string loginDomain;
        #endregion - Login Info -
        #endregion - Data Stage -

        #region - Preferences -
        public static Boolean cardswipeManual = false;
        /// <summary>
        /// Set from the validation program's output together with useDataSourceExtension.
        /// </summary>
        private string datasourceExtension = "";
        /// <summary>
        /// "ManagerMenu" when reports were opened from the manager menu, otherwise empty;
        /// ReportListClose reads it.
        /// </summary>
        private string reportListPrev = "";
        #endregion

        #region - Global Form Varialbes -
        /// <summary>
        /// Pages are null until first requested; after that each is created once and kept in
        /// xtraTabControl1.
        /// </summary>
        private SalesForms.xSalesScreenTab tabSalesScreen;
        private SalesForms.xSpeedMenuTab tabSpeedMenu;
        private Setup.xManagerMenuTab tabManagerMenu;
        private InvForms.xTransferListTab tabTransferList;
        private Reports.xReportTab tabReports;
        #endregion - Form Display Varialbes -
        #endregion

        #region - Designer -

        /// <summary>
        /// Owns both timers, so Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabLogin;
        private DevExpress.XtraEditors.PanelControl panelLogin;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonLogin;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textPassword;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textUsername;
        private DevExpress.XtraTab.XtraTabPage tabBlank;
        /// <summary>
        /// No Interval is set, so both timers use the WinForms default of 100 milliseconds.
        /// </summary>
        private System.Windows.Forms.Timer timerMain;
        private System.Windows.Forms.Timer timerLogin;

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then hands off to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. tabBlank starts selected until Form1_Load switches to the login page.
        /// Both timers are created stopped, and the "Form1" title set here is replaced in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabBlank = new DevExpress.XtraTab.XtraTabPage();
            this.tabLogin = new DevExpress.XtraTab.XtraTabPage();
            this.panelLogin = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonLogin = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textUsername = new DevExpress.XtraEditors.TextEdit();
            this.timerMain = new System.Windows.Forms.Timer(this.components);
            this.timerLogin = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLogin)).BeginInit();
            this.panelLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUsername.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabBlank;
            this.xtraTabControl1.Size = new System.Drawing.Size(1062, 629);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabLogin,
            this.tabBlank});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            this.xtraTabControl1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl1_SelectedPageChanging);
            this.xtraTabControl1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xtraTabControl1_KeyPress);
            // 
            // tabBlank
            // 
            this.tabBlank.Name = "tabBlank";
            this.tabBlank.Size = new System.Drawing.Size(1056, 601);
            this.tabBlank.Text = "Blank";
            // 
            // tabLogin
            // 
            this.tabLogin.Controls.Add(this.panelLogin);
            this.tabLogin.Name = "tabLogin";
            this.tabLogin.Size = new System.Drawing.Size(1056, 601);
            this.tabLogin.Text = "Login";
            // 
            // panelLogin
            // 
            this.panelLogin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLogin.Controls.Add(this.labelControl4);
            this.panelLogin.Controls.Add(this.buttonCancel);
            this.panelLogin.Controls.Add(this.buttonLogin);
            this.panelLogin.Controls.Add(this.labelControl3);
            this.panelLogin.Controls.Add(this.textPassword);
            this.panelLogin.Controls.Add(this.labelControl2);
            this.panelLogin.Controls.Add(this.textUsername);
            this.panelLogin.Location = new System.Drawing.Point(422, 228);
            this.panelLogin.Name = "panelLogin";
            this.panelLogin.Size = new System.Drawing.Size(188, 120);
            this.panelLogin.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(19, 14);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(59, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Please Login";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(98, 82);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonLogin
            // 
            this.buttonLogin.Location = new System.Drawing.Point(19, 82);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(75, 23);
            this.buttonLogin.TabIndex = 5;
            this.buttonLogin.Text = "Login";
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(21, 62);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(46, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Password";
            // 
            // textPassword
            // 
            this.textPassword.Location = new System.Drawing.Point(73, 59);
            this.textPassword.Name = "textPassword";
            this.textPassword.Properties.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(100, 20);
            this.textPassword.TabIndex = 4;
            this.textPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textPassword_KeyPress);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(19, 36);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Username";
            // 
            // textUsername
            // 
            this.textUsername.Location = new System.Drawing.Point(73, 33);
            this.textUsername.Name = "textUsername";
            this.textUsername.Size = new System.Drawing.Size(100, 20);
            this.textUsername.TabIndex = 2;
            this.textUsername.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textUsername_KeyPress);
            // 
            // timerMain
            // 
            this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
            // 
            // timerLogin
            // 
            this.timerLogin.Tick += new System.EventHandler(this.timerLogin_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1062, 629);
            this.Controls.Add(this.xtraTabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1078, 668);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabLogin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLogin)).EndInit();
            this.panelLogin.ResumeLayout(false);
            this.panelLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUsername.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    } //cls
} //ns
