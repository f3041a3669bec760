/*
 * A modal dialog that collects SQL Server connection details, checks them against the server and,
 * when the database is missing, either creates and seeds it or restores it from a backup file.
 * ShowForm builds the form from entity lists held by the caller, shows it, and returns the shared
 * static mReturn once the dialog has closed. Every button handler first copies the four text
 * fields into mServer, mDatabase, mUsername and mPassword through CheckEnteredSettings. Database
 * creation and restore run on backgroundWorker1, and the isCreateNewDB or isRestoreDB flag tells
 * DoWork which job to run. Creation calls PopulateTables, TestLogin and UpdateData in that order,
 * and the saved connection key is switched back at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using FrontEndV1_4.Settings;
using System.Configuration;
using AppHelper;
using Model;
using System.Linq;

namespace FrontEndV1_4
{
    /// <summary>
    /// Summary description for xSqlConnectPrompt.
    /// </summary>
    public class xSqlConnectPrompt : DevExpress.XtraEditors.XtraForm
    {
        //Parameter Variables
        private static bool mReturn;
        /// <summary>
        /// Filled only by CheckEnteredSettings from the four input controls; every database call in
        /// this form reads these copies rather than the controls.
        /// </summary>
        private string mServer;
        private string mDatabase;
        private string mUsername;
        private String mPassword;

        //PersistenceManager
        private PersistenceManager mPersMgr;
        /// <summary>
        /// The persistence manager for the new database, made by TestLogin and used by UpdateData
        /// to insert the seed entities; mPersMgr is only read from its cache, for upgrade scripts.
        /// </summary>
        private PersistenceManager sPersMgr;

        //EntityLists
        private EntityList<SecurityRights> vSecRights;
        /// <summary>
        /// The seed lists come from the caller and are imported into sPersMgr by UpdateData; the
        /// first CompanyInfo entry supplies the company code that filters addresses and employees
        /// and is stamped on tender types.
        /// </summary>
        private EntityList<CompanyInfo> vCompanyInfo;
        private EntityList<CompanyLocation> vWkst;
        private EntityList<InvGroup> vInvGroup;
        private EntityList<Employee> vEmployee;
        private EntityList<Addresses> vAddress;
        private EntityList<TenderType> vTenderType;
        private EntityList<Tenders> vTenders;
        /// <summary>
        /// Rebuilt on each PopulateTables call to hold the upgrade scripts that still have to run,
        /// in ascending Version order.
        /// </summary>
        private EntityList<DB_Upgrade> vDbUpgrade;

        // For Table Update
        private string conSetting;
        private bool isLAN;
        /// <summary>
        /// These flags choose the job in backgroundWorker1_DoWork and are cleared in
        /// RunWorkerCompleted; the success flags are set by UpdateData and RestoreCompleteDatabase
        /// on the worker thread.
        /// </summary>
        private bool isCreateNewDB = false;
        private bool isRestoreDB = false;
        private bool createDBSuccess = false;
        private bool restoreDBSuccess = false;

        private DevExpress.XtraEditors.ComboBoxEdit mServer_CE;
        private DevExpress.XtraEditors.TextEdit mDataBase_TE;
        private DevExpress.XtraEditors.TextEdit mUserName_TE;
        private DevExpress.XtraEditors.TextEdit mPassword_TE;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton mSaveButton;
        private DevExpress.XtraEditors.SimpleButton mTestButton;
        private DevExpress.XtraEditors.SimpleButton mCancelButton;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton mCreateDBButton;
        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraEditors.LabelControl lblProcessing;
        private DevExpress.XtraEditors.SimpleButton mRestoreDBButton;
        private DevExpress.XtraEditors.SimpleButton mUseCacheFileButton;

        /// <summary>
        /// The dialog's result is read from the static mReturn after ShowDialog returns and the
        /// form has been disposed, so it is true only if Save stored a key or Use Cache File was
        /// clicked, and false after Cancel.
        /// </summary>
        public static bool ShowForm(
            EntityList<SecurityRights> vSecRights, 
            EntityList<CompanyInfo> vCompanyInfo, 
            EntityList<CompanyLocation> vWkst,
            EntityList<InvGroup> vInvGroup,
            EntityList<Employee> vEmployee,
            EntityList<Addresses> vAddr,
            EntityList<Tenders> vTender,
            EntityList<TenderType> vTenderType,
            PersistenceManager validationPersMgr)
        {
            xSqlConnectPrompt vSrvForm = new xSqlConnectPrompt(
                vSecRights,
                vCompanyInfo,
                vWkst,
                vInvGroup,
                vEmployee,
                vAddr,
                vTender,
                vTenderType,
                validationPersMgr);
            vSrvForm.ShowDialog();
            vSrvForm.Dispose();
            return mReturn;
        }

        /// <summary>
        /// Resets the static mReturn to false so that a result from an earlier dialog does not
        /// carry over, then keeps references to the caller's lists and persistence manager.
        /// </summary>
        public xSqlConnectPrompt(
            EntityList<SecurityRights> vSecRights,
            EntityList<CompanyInfo> vCompanyInfo,
            EntityList<CompanyLocation> vWkst,
            EntityList<InvGroup> vInvGroup,
            EntityList<Employee> vEmployee,
            EntityList<Addresses> vAddr,
            EntityList<Tenders> vTender,
            EntityList<TenderType> vTenderType,
            PersistenceManager validationPersMgr)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.Text = "DaldaRix";

            //
            // Initialize Parameters
            //
            mReturn = false;
            this.vSecRights = vSecRights;
            this.vCompanyInfo = vCompanyInfo;
            this.vWkst = vWkst;
            this.vInvGroup = vInvGroup;
            this.vEmployee = vEmployee;
            this.vAddress = vAddr;
            this.vTenders = vTender;
            this.vTenderType = vTenderType;
            mPersMgr = validationPersMgr;
        }

        #region Form Events

        /// <summary>
        /// Fills the server combo box from the network browse and captures the current connection
        /// settings so they can be restored later.
        /// </summary>
        private void xSqlConnectPrompt_Load(object sender, EventArgs e)
        {
            this.Text = "DaldaRix";
            this.Text += " - Database Configuration";
            mServer_CE.Properties.Items.Clear();

            //Get a list of all the database servers on the network and populate the combobox
            ArrayList arServerNames = new ArrayList();
            DataTable dt = new DataTable();
            // GetDataSources browses the network and can take several seconds, during which the
            // form is not yet shown.
            // Mono has no SQL Server browser (NotImplementedException): the list stays empty and the
            // server name is typed in.
            try { dt = SqlDataSourceEnumerator.Instance.GetDataSources(); }
            catch (NotImplementedException) { }
            // Each row yields one entry, read by column name so column order does not matter; for
            // example ServerName "HOST" with InstanceName "SQLEXPRESS" becomes "HOST\SQLEXPRESS",
            // and an empty instance leaves just "HOST".
            foreach (DataRow dRow in dt.Rows)
            {
                String strServer = "";
                String strInstance = "";

                foreach (DataColumn dCol in dt.Columns)
                {
                    if (dCol.ColumnName == "ServerName") strServer = cConvert.ToString(dRow[dCol]);
                    else if (dCol.ColumnName == "InstanceName") strInstance = cConvert.ToString(dRow[dCol]);
                }

                if (strInstance != "") strServer = strServer + "\\" + strInstance;
                arServerNames.Add(strServer);

                mServer_CE.Properties.Items.Add(strServer);
            }

            // The first server found is preselected; with none found the box stays empty and
            // CheckEnteredSettings will report that no server exists unless one is typed in.
            if (mServer_CE.Properties.Items.Count > 0)
            {
                mServer_CE.SelectedIndex = 0;
            }

            // Must run before any create, because TestLogin overwrites the stored key and
            // UpdateData needs these values to put it back.
            conSetting = ChangeSettings.ViewKey();
            isLAN = FrontEndV1_4.Settings.CompanySettings.Default.isLAN;
            bool vTemp = ChangeSettings.CheckSettingIsLAN();
        }

        #endregion

        #region Button Events

        /// <summary>
        /// The connection is tested again before saving, since the fields may have changed after
        /// Test; the form closes only when both the test and BuildKey run, and mReturn holds
        /// BuildKey's result.
        /// </summary>
        private void mSaveButton_Click(object sender, EventArgs e)
        {
            if (CheckEnteredSettings() == true)
            {
                //Testing Connection before save again
                if (ChangeSettings.TestConnection(mUsername, mPassword, mServer, mDatabase))
                {
                    //Save Settings
                    mReturn = ChangeSettings.BuildKey(mUsername, mPassword, mServer, mDatabase);
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Closing through Cancel leaves ShowForm returning false.
        /// </summary>
        private void mCancelButton_Click(object sender, EventArgs e)
        {
            //Tell app that there was no change
            mReturn = false;
            this.Close();
        }

        /// <summary>
        /// TestConnectionAlt gives three outcomes: -1 for a failed connection, 0 for a reachable
        /// server without the database, and any other value for success.
        /// </summary>
        private void mTestButton_Click(object sender, EventArgs e)
        {
            if (CheckEnteredSettings() == true)
            {
                int vResult = ChangeSettings.TestConnectionAlt(mUsername, mPassword, mServer, mDatabase);
                if (vResult == -1) //Test Failed
                {
                    XtraMessageBox.Show("Test Failed. Please verify your connection information.");

                }
                else if (vResult == 0)
                {
                    // The create and restore buttons are hidden by the designer and are shown only
                    // in this case, where the server answers but the named database is absent.
                    this.mCreateDBButton.Visible = true;
                    this.mRestoreDBButton.Visible = true;

                    XtraMessageBox.Show("There is no database found on the server. Please create the database.");
                }
                else
                {
                    XtraMessageBox.Show("Test Successful.");
                }
            }
        }

        #endregion

        #region "Form Methods"

        /// <summary>
        /// Copies the controls into the fields and returns true only when all four are non-empty.
        /// </summary>
        private bool CheckEnteredSettings()
        {
            mServer = mServer_CE.Text;
            mDatabase = mDataBase_TE.Text;
            mUsername = mUserName_TE.Text;
            mPassword = mPassword_TE.Text;

            if (mServer != "" & mDatabase != "" & mUsername != "" & mPassword != "") { return true; }
            else
            {
                string msg = "";
                // Only the first empty field in the order server, database, user name is reported;
                // false is returned whenever any of the four is empty.
                if (mServer == "")
                {
                    msg += "There is no Sql Server Instance found on the network." + Environment.NewLine +
                           "Please visit http://www.microsoft.com/en-us/download/details.aspx?id=1695 to download and install Sql Server.";
                    XtraMessageBox.Show(msg);
                }
                else if (mDatabase == "")
                {
                    msg += "Please provide a Database name";
                    XtraMessageBox.Show(msg);
                }
                else if (mUsername == "")
                {
                    msg += "User name is required.";
                    XtraMessageBox.Show(msg);
                }

                return false;
            }
        }

        /// <summary>
        /// Brings the database structure up to AppSettings.Default.reqDBVersion by running the
        /// DB_Upgrade scripts that are newer than the version stored in DB_Version. Every exception
        /// is traced and rethrown, so a caller on the worker thread ends with it in
        /// RunWorkerCompleted's e.Error.
        /// </summary>
        private void PopulateTables()
        {
            TraceFns.WriteLineIf(true, "Trying to popluate database with required entities.");

            // The connection uses SQL Server authentication with the entered user name and
            // password and targets the entered database as its initial catalog.
            string strConnection = @"Data Source=" + mServer + ";Password=" + mPassword +
                                   ";Persist Security Info=True;User ID=" + mUsername + ";Initial Catalog=" + mDatabase;

            SqlConnection cn = new SqlConnection(strConnection);
            SqlCommand cmd = null;
            SqlCommand cmdVersion = null;

            try
            {
                //Open Sql Connection
                cn.Open();

                // Get Current Version of Database
                TraceFns.WriteLineIf(true, "Checking current version of database.");
                // Only the first row is read and its second column is the version; an empty table
                // leaves vVersion at 0, so every script up to the required version is selected.
                string strVersion = "Select Id, Version From [dbo].DB_Version";
                cmdVersion = new SqlCommand(strVersion, cn);
                SqlDataReader rdreader = cmdVersion.ExecuteReader(CommandBehavior.SingleRow);
                long vVersion = 0;
                if (rdreader.HasRows)
                {
                    if (rdreader.Read())
                    {
                        vVersion = Convert.ToInt64(rdreader[1]); // Version
                    }
                }
                rdreader.Dispose();

                TraceFns.WriteLineIf(true, "Checking if database needs to be upgraded.");
                vDbUpgrade = new EntityList<DB_Upgrade>();
                // Scripts are taken from mPersMgr's cache only, never from the server, with
                // Version > current and <= required; for example current 3 and required 5 select
                // versions 4 and 5, sorted so 4 runs first.
                if (AppSettings.Default.reqDBVersion > vVersion)
                {
                    TraceFns.WriteLineIf(true, "Pulling Change Scripts.");
                    RdbQuery qryDbUpgrade = new RdbQuery(typeof(DB_Upgrade));
                    qryDbUpgrade.AddClause("Version", EntityQueryOp.GT, vVersion);
                    qryDbUpgrade.AddClause("Version", EntityQueryOp.LE, AppSettings.Default.reqDBVersion);
                    vDbUpgrade.ReplaceRange(mPersMgr.GetEntities<DB_Upgrade>(qryDbUpgrade, QueryStrategy.CacheOnly));
                    vDbUpgrade.ApplySort("Version", System.ComponentModel.ListSortDirection.Ascending, false);
                    TraceFns.WriteLineIf(true, "Change Scripts Found: " + vDbUpgrade.Count.ToString());
                }

                TraceFns.WriteLineIf(true, "Applying any needed upgrades to the database structure.");
                // When no upgrade is needed vDbUpgrade is empty and the loop does nothing; the
                // Version check repeats the query's lower bound.
                foreach (Model.DB_Upgrade vScript in vDbUpgrade)
                {
                    if (vScript.Version > vVersion)
                    {
                        TraceFns.WriteLineIf(true, "Attempting to run change script version: " + vScript.Version.ToString());
                        // A failing script is traced and the exception is passed on, so no later
                        // script runs on an incomplete structure.
                        try
                        {
                            UiHelper.UpgradeDB(mUsername, mPassword, mServer, mDatabase, vScript.UpgradeScript);
                        }
                        catch (Exception ex)
                        {
                            TraceFns.WriteLineIf(true, "Error Running Change Script: " + ex.Message + "---------" + ex.StackTrace);
                            throw;
                        }
                    }
                }

                TraceFns.WriteLineIf(true, "Creating any additional default entities in the database.");
                string strCommand = string.Empty;
                string strFields = string.Empty;
                string strValues = string.Empty;

                // The command is created and typed but no statement is run on it before the method
                // finishes.
                cmd = cn.CreateCommand();
                cmd.CommandType = CommandType.Text;

                TraceFns.WriteLineIf(true, "Done Creating any additional default entities in the database.");
            }
            catch (SqlException ex)
            {
                string errorMsg = ex.Message;
                TraceFns.WriteLineIf(true, "Exception on populating new database. Message: " + errorMsg);
                throw;
            }
            catch (Exception ex)
            {
                string errorMsg = ex.Message;
                TraceFns.WriteLineIf(true, "Exception on populating new database. Message: " + errorMsg);
                throw;
            }
            finally
            {
                // Runs on success and failure alike, so the reader's commands and the connection
                // are released even when a script throws.
                if (cmd != null) cmd.Dispose();
                if (cmdVersion != null) cmdVersion.Dispose();

                cn.Close();
                cn.Dispose();
            }
        }

        #region Create and Restore Database Methods

        /// <summary>
        /// Starts database creation on the worker thread after three gates: no job already running,
        /// SQL Server Management Objects present, and all four fields filled in.
        /// </summary>
        private void mCreateDBButton_Click(object sender, EventArgs e)
        {
            if (this.backgroundWorker1.IsBusy) return;
            if (CheckSmoInstalled())
            {
                if (CheckEnteredSettings())
                {
                    isCreateNewDB = true;
                    // The flag has to be set before RunWorkerAsync, because DoWork reads it on the
                    // worker thread. A click while the worker is busy is ignored.
                    this.backgroundWorker1.RunWorkerAsync();
                    this.lblProcessing.Visible = true;
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread from DoWork. The three steps depend on one another:
        /// PopulateTables needs the new empty database, TestLogin makes sPersMgr against it, and
        /// UpdateData inserts the seed entities through sPersMgr.
        /// </summary>
        private void CreateAndPopulateDatabase()
        {
            TraceFns.WriteLineIf(true, "Starting Create and Populate Database.");
            // Only the server login is needed to create the database; mDatabase names the one to
            // create.
            bool result = UiHelper.CreateDatabase(mUsername, mPassword, mServer, mDatabase);

            TraceFns.WriteLineIf(true, "Create blank database result:" + result.ToString());

            // An exception from PopulateTables stops here, so TestLogin and UpdateData do not run
            // and createDBSuccess stays as it was.
            if (result == true)
            {
                //Populate Database
                PopulateTables();

                //Test Login
                TestLogin();

                //Update Data
                UpdateData();

            }
            else
            {
                //Display Error and Options
                string msg = ("Database creation failed. Please try again.");
                // UiHelper.CreateDatabaseError adds the detail of the last failed create to the
                // message when it is not empty.
                if (UiHelper.CreateDatabaseError != "")
                {
                    msg += Environment.NewLine;
                    msg = msg + "Error: " + UiHelper.CreateDatabaseError;
                }
                XtraMessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Returns true when either registry key for SQL Server Management Objects is found;
        /// otherwise asks whether to open a web search for the feature pack and returns false
        /// whatever the answer.
        /// </summary>
        private bool CheckSmoInstalled()
        {
            try
            {
                // The class-registration key is checked first; the HKLM shared-components key is
                // the fallback when that class is not registered.
                RegistryKey rkListClass = Registry.ClassesRoot.OpenSubKey("Microsoft.SqlServer.Management.Smo.Database", false);

                if (rkListClass == null)
                {
                    RegistryKey rkList = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Microsoft SQL Server\\SharedManagementObjects\\CurrentVersion", false);
                    if (rkList == null)
                    {
                        string msg = "SQL Server Management Objects not installed.";
                        msg += Environment.NewLine + "Cannot create a new database without these libraries installed.";
                        msg += Environment.NewLine + "Please install before continuing.";
                        msg += Environment.NewLine + "These libraries are available in Sql Server Feature Pack available from Microsoft.";
                        msg += Environment.NewLine + "Do you want to search Microsoft's website for the Sql Server Feature Pack?";

                        DialogResult option = XtraMessageBox.Show(msg, "Prerequisite Not Found", MessageBoxButtons.YesNo);
                        if (option == System.Windows.Forms.DialogResult.Yes)
                        {
                            Process.Start("http://search.microsoft.com/en-us/DownloadResults.aspx?q=sql+server+feature+pack&x=0&y=0");
                        }

                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // A registry access error is shown and counted as not installed, so no creation
                // starts.
                string msg = "Error checking if SQL Server Management Objects installed.";
                msg += Environment.NewLine + "Error: " + ex.Message;

                XtraMessageBox.Show(msg);

                return false;
            }
        }

        /// <summary>
        /// e.Argument is the backup path passed by the restore button; the create button passes
        /// none, so backupFile is null on that path and is not used there.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string backupFile = (string)e.Argument;
            // Create takes priority if both flags were somehow set; with neither set the worker
            // does nothing.
            if (isCreateNewDB)
            {
                this.CreateAndPopulateDatabase();
            }
            else if (isRestoreDB)
            {
                RestoreCompleteDatabase(backupFile);
            }
        }

        /// <summary>
        /// Runs on the UI thread when the worker ends, whether DoWork returned or threw.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.lblProcessing.Visible = false;
            // An exception thrown out of DoWork, such as one rethrown by PopulateTables, arrives
            // here and is shown by its message only.
            if (e.Error != null) XtraMessageBox.Show(e.Error.Message);
            if (createDBSuccess) XtraMessageBox.Show("Database is created successfully.");
            if (restoreDBSuccess) XtraMessageBox.Show("Database is restored successfully.");

            // After a success the create and restore buttons are hidden again, so the user goes on
            // with Test or Save.
            if (createDBSuccess || restoreDBSuccess)
            {
                this.mCreateDBButton.Visible = false;
                this.mRestoreDBButton.Visible = false;
            }

            // Clearing both flags lets the next click choose its job afresh.
            isCreateNewDB = false;
            isRestoreDB = false;
        }

        /// <summary>
        /// Stores a connection key for the new database in the settings and connects a fresh
        /// PersistenceManager with it, which is the sPersMgr UpdateData then uses.
        /// </summary>
        private void TestLogin()
        {
            try
            {
                //Create a connection key to db and save it to Setting so session can use the key for connecting
                ChangeSettings.SetKeyForInsert(mUsername, mPassword, mServer, mDatabase);

                //Test Connect
                sPersMgr = new PersistenceManager(false);
                // A failure is traced and shown in a message box but not rethrown, so
                // CreateAndPopulateDatabase still goes on to UpdateData.
                sPersMgr.Connect();
                TraceFns.WriteLineIf(true, "Test Login Successful");
            }
            catch (Exception ex)
            {
                // The stack trace goes only to the trace output; the user sees just the message.
                TraceFns.WriteLineIf(true, "Error Attempting Test Login: " + ex.Message + "---------" + ex.StackTrace);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies each caller list into the new database: import into sPersMgr's cache with
        /// OverwriteChanges, mark rows as added so SaveChanges inserts them rather than updating,
        /// then save. Any exception sets createDBSuccess false and is shown; the stored key is
        /// always restored.
        /// </summary>
        private void UpdateData()
        {
            try
            {
                TraceFns.WriteLineIf(true, "Adding Needed Company Entities");

                //Add Company Info
                EntityList<CompanyInfo> vResult = new EntityList<CompanyInfo>();
                long companyCode = 0;

                // companyCode stays 0 when vCompanyInfo is empty, which affects the address and
                // employee filters below.
                if (vCompanyInfo.Count > 0)
                {
                    // The company code comes from the first CompanyInfo entry only.
                    companyCode = vCompanyInfo[0].CompanyCode;
                    EntityList<CompanyInfo> vTemp = new EntityList<CompanyInfo>();
                    RdbQuery qryTemp = new RdbQuery(typeof(CompanyInfo));
                    qryTemp.AddClause(CompanyInfoDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, vCompanyInfo[0].CompanyCode);
                    // The Normal query reads matching rows from the new database into the cache
                    // before the import, so the import merges over them.
                    vTemp.ReplaceRange(sPersMgr.GetEntities<CompanyInfo>(qryTemp, QueryStrategy.Normal));

                    // After the import the same query is answered from cache only, and all results
                    // are marked added, whatever their row state.
                    sPersMgr.ImportEntities(vCompanyInfo, MergeStrategy.OverwriteChanges);
                    vResult.ReplaceRange(sPersMgr.GetEntities<CompanyInfo>(qryTemp, QueryStrategy.CacheOnly));

                    foreach (CompanyInfo vRow in vResult) { vRow.SetAdded(); }

                    sPersMgr.SaveChanges(vResult);

                    TraceFns.WriteLineIf(true, "CompanyInfo Added");
                }
                else
                {
                    TraceFns.WriteLineIf(true, "No CompanyInfo to Add");
                }


                //Add Security Rights
                EntityList<SecurityRights> vRights = new EntityList<SecurityRights>();
                // The query has no clauses, so every SecurityRights entity in the cache is read
                // back, marked added and saved.
                if (vSecRights.Count > 0)
                {
                    RdbQuery qryRights = new RdbQuery(typeof(SecurityRights));
                    sPersMgr.ImportEntities(vSecRights, MergeStrategy.OverwriteChanges);
                    vRights.ReplaceRange(sPersMgr.GetEntities<SecurityRights>(qryRights, QueryStrategy.CacheOnly));

                    foreach (SecurityRights vRow in vRights) { vRow.SetAdded(); }

                    sPersMgr.SaveChanges(vRights);

                    TraceFns.WriteLineIf(true, "SecurityRights Added");
                }
                else
                {
                    TraceFns.WriteLineIf(true, "No SecurityRights to Add");
                }

                //Add Addresses and Zip Codes
                EntityList<Addresses> vAdd = new EntityList<Addresses>();
                // Unlike the lists above, vAddress itself is saved after the import rather than a
                // list read back from the cache.
                if (vAddress.Count > 0)
                {
                    sPersMgr.ImportEntities(vAddress, MergeStrategy.OverwriteChanges);

                    foreach (Addresses vRow in vAddress)
                    {
                        // Only unchanged rows are marked added; rows already added, modified or
                        // deleted keep their state for the save.
                        if (vRow.RowState == DataRowState.Unchanged) vRow.SetAdded();

                        // An address tied to another company keeps no company link; for example
                        // with companyCode 7 an address with code 3 is saved with a null code, and
                        // with no CompanyInfo every address not carrying 0 is unlinked.
                        if (vRow.CompanyCode != companyCode)
                        {
                            vRow.CompanyCode = null;
                        }
                    }

                    sPersMgr.SaveChanges(vAddress);

                    TraceFns.WriteLineIf(true, "Zip Codes and Addresses Added");
                }
                else
                {
                    TraceFns.WriteLineIf(true, "No ZipCodes or Addresses to Add");
                }

                //Add InvGroup
                if (vInvGroup.Count > 0)
                {
                    // Inventory groups and company locations are imported, marked added when
                    // unchanged and saved straight from the caller's lists.
                    sPersMgr.ImportEntities(vInvGroup, MergeStrategy.OverwriteChanges);

                    foreach (InvGroup vRow in vInvGroup)
                    {
                        if (vRow.RowState == DataRowState.Unchanged) vRow.SetAdded();
                    }

                    sPersMgr.SaveChanges(vInvGroup);

                    TraceFns.WriteLineIf(true, "InvGroups Added");
                }
                else
                {
                    TraceFns.WriteLineIf(true, "No InvGroups to Add");
                }

                //Add Wkst
                EntityList<CompanyLocation> vResult2 = new EntityList<CompanyLocation>();
                // vResult2 is created but the caller's vWkst list is what gets imported and saved.
                if (vWkst.Count > 0)
                {
                    sPersMgr.ImportEntities(vWkst, MergeStrategy.OverwriteChanges);

                    foreach (CompanyLocation vRow in vWkst)
                    {
                        if (vRow.RowState == DataRowState.Unchanged) vRow.SetAdded();
                    }

                    sPersMgr.SaveChanges(vWkst);

                    TraceFns.WriteLineIf(true, "CompanyLocations Added");
                }
                else
                {
                    TraceFns.WriteLineIf(true, "No CompanyLocations to Add");
                }

                //Add Employee
                EntityList<Employee> vResult3 = new EntityList<Employee>();
                if (vEmployee.Count > 0)
                {
                    try
                    {

                        //Removing all employees except the ones with the CompanyCode from CompanyInfo
                        Predicate<Employee> predicate2 = delegate(Employee pEmployee)
                        {
                            // Keeps employees whose CompanyCode equals the first company's code.
                            return (pEmployee.CompanyCode == companyCode);
                        };

                        // Do the search
                        List<Employee> EmpList = vEmployee.FindAll(predicate2);

                        // When no employee matches, the list is left as it came in instead of
                        // being emptied; an exception during filtering is ignored in the same way.
                        if (EmpList.Count > 0)
                            vEmployee.ReplaceRange(EmpList);
                    }
                    catch { }

                    // The keys of vEmployee[0] are read after the filter, so they belong to the
                    // first matching employee when one exists.
                    EntityList<Employee> vTemp = new EntityList<Employee>();
                    RdbQuery qryTemp = new RdbQuery(typeof(Employee));
                    // The employee that matches the first entry's CompanyCode and EmployeeId is
                    // fetched first. Every Employee then in the cache, including all imported
                    // ones, is read back and saved.
                    qryTemp.AddClause("CompanyCode", EntityQueryOp.EQ, vEmployee[0].CompanyCode);
                    qryTemp.AddClause("EmployeeId", EntityQueryOp.EQ, vEmployee[0].EmployeeId);
                    vTemp.ReplaceRange(sPersMgr.GetEntities<Employee>(qryTemp, QueryStrategy.Normal));

                    sPersMgr.ImportEntities(vEmployee, MergeStrategy.OverwriteChanges);
                    // The query without clauses returns every Employee in the cache after the
                    // import, which is the list that is marked added and saved.
                    vResult3.ReplaceRange(sPersMgr.GetEntities<Employee>(new RdbQuery(typeof(Employee)), QueryStrategy.CacheOnly));

                    foreach (Employee vRow in vResult3)
                    {
                        if (vRow.RowState == DataRowState.Unchanged) vRow.SetAdded();
                    }

                    sPersMgr.SaveChanges(vResult3);

                    TraceFns.WriteLineIf(true, "Employees Added");
                }
                else
                {
                    TraceFns.WriteLineIf(true, "No Employees to Add");
                }

                //Add Tenders
                if (vTenders.Count > 0)
                {
                    // The query without clauses returns every Tenders entity held in the cache
                    // after the import.
                    EntityList<Tenders> vTenders1 = new EntityList<Tenders>();
                    RdbQuery qryTender = new RdbQuery(typeof(Tenders));
                    sPersMgr.ImportEntities(vTenders, MergeStrategy.OverwriteChanges);
                    vTenders1.ReplaceRange(sPersMgr.GetEntities<Tenders>(qryTender, QueryStrategy.CacheOnly));

                    foreach (Tenders vRow in vTenders1)
                    {
                        if (vRow.RowState == DataRowState.Unchanged) vRow.SetAdded();
                    }

                    sPersMgr.SaveChanges(vTenders1);

                    TraceFns.WriteLineIf(true, "Tenders Added");
                }
                else
                {
                    TraceFns.WriteLineIf(true, "No Tenders to Add");
                }

                //Add Tender Types
                if (vTenderType.Count > 0)
                {
                    EntityList<TenderType> vResult4 = new EntityList<TenderType>();
                    RdbQuery qryTender = new RdbQuery(typeof(TenderType));
                    sPersMgr.ImportEntities(vTenderType, MergeStrategy.OverwriteChanges);
                    vResult4.ReplaceRange(sPersMgr.GetEntities<TenderType>(qryTender, QueryStrategy.CacheOnly));

                    foreach (TenderType vRow in vResult4)
                    {
                        if (vRow.RowState == DataRowState.Unchanged) vRow.SetAdded();
                        // Every tender type is stamped with the first company's code; this indexes
                        // vCompanyInfo[0], so with no CompanyInfo it throws and the outer catch
                        // sets createDBSuccess false.
                        vRow.CompanyCode = vCompanyInfo[0].CompanyCode;
                    }

                    sPersMgr.SaveChanges(vResult4);

                    TraceFns.WriteLineIf(true, "TenderTypes Added");
                }
                else
                {
                    TraceFns.WriteLineIf(true, "No TenderTypes to Add");
                }

                //Logout
                sPersMgr.Logout();
                // The session is closed only when every step above succeeded; on an exception the
                // catch and finally run without logging out.
                sPersMgr.Disconnect();

                // Reported as a success message by RunWorkerCompleted on the UI thread.
                createDBSuccess = true;
            }
            catch (Exception ex)
            {
                // A failed seed keeps the create and restore buttons visible after the worker
                // ends.
                createDBSuccess = false;
                string errorMsg = ex.Message;
                TraceFns.WriteLineIf(true, "Error Updating Data: " + ex.Message + "---------" + ex.StackTrace);
                MessageBox.Show(errorMsg + Environment.NewLine + ex.StackTrace);
            }
            finally
            {
                //Change Key back to the cache file
                ChangeSettings.ResetKey(conSetting, isLAN);
            }
        }

        /// <summary>
        /// Asks for a .bak file and starts the restore on the worker thread with the path as the
        /// worker argument; a cancelled dialog starts nothing.
        /// </summary>
        private void mRestoreDBButton_Click(object sender, EventArgs e)
        {
            if (this.backgroundWorker1.IsBusy) return;
            if (CheckEnteredSettings())
            {
                string chosenFile = "";
                // The file dialog is disposed before the worker starts.
                using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
                {
                    openFileDialog1.Filter = "SQL Server database backup files|*.bak";
                    if (openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        chosenFile = openFileDialog1.FileName;
                    }
                }

                // An empty path means the dialog was cancelled, so the flag is not set and no work
                // begins.
                if (chosenFile != "")
                {
                    //Restore
                    isRestoreDB = true;
                    this.backgroundWorker1.RunWorkerAsync(chosenFile);
                    this.lblProcessing.Visible = true;
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread; the result goes into restoreDBSuccess, which
        /// RunWorkerCompleted reports, and a failure is shown here as well.
        /// </summary>
        private void RestoreCompleteDatabase(string backUpFile)
        {
            // Only the server login and the backup path are passed.
            restoreDBSuccess = UiHelper.RestoreDatabaseFromScrath(mUsername, mPassword, mServer, backUpFile);
            if (!restoreDBSuccess)
            {
                XtraMessageBox.Show("Database restore failed. Please try again.");
            }
        }

        #endregion

        /// <summary>
        /// Closes with mReturn true without testing or saving anything, so ShowForm reports
        /// success.
        /// </summary>
        private void mUseCacheFileButton_Click(object sender, EventArgs e)
        {
            //Good Setting, Pass Back Test Credentials
            mReturn = true;

            //Close the Form
            this.Close();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
				{
					components.Dispose();
				}

            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mServer_CE = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mDataBase_TE = new DevExpress.XtraEditors.TextEdit();
            this.mUserName_TE = new DevExpress.XtraEditors.TextEdit();
            this.mPassword_TE = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.mSaveButton = new DevExpress.XtraEditors.SimpleButton();
            this.mTestButton = new DevExpress.XtraEditors.SimpleButton();
            this.mCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.mCreateDBButton = new DevExpress.XtraEditors.SimpleButton();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lblProcessing = new DevExpress.XtraEditors.LabelControl();
            this.mRestoreDBButton = new DevExpress.XtraEditors.SimpleButton();
            this.mUseCacheFileButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mServer_CE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDataBase_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mUserName_TE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPassword_TE.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mServer_CE
            // 
            this.mServer_CE.Location = new System.Drawing.Point(98, 70);
            this.mServer_CE.Name = "mServer_CE";
            this.mServer_CE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mServer_CE.Size = new System.Drawing.Size(231, 20);
            this.mServer_CE.TabIndex = 0;
            // 
            // mDataBase_TE
            // 
            this.mDataBase_TE.EditValue = "DaldaRix";
            this.mDataBase_TE.Location = new System.Drawing.Point(98, 96);
            this.mDataBase_TE.Name = "mDataBase_TE";
            this.mDataBase_TE.Size = new System.Drawing.Size(100, 20);
            this.mDataBase_TE.TabIndex = 1;
            // 
            // mUserName_TE
            // 
            this.mUserName_TE.Location = new System.Drawing.Point(98, 144);
            this.mUserName_TE.Name = "mUserName_TE";
            this.mUserName_TE.Size = new System.Drawing.Size(173, 20);
            this.mUserName_TE.TabIndex = 2;
            // 
            // mPassword_TE
            // 
            this.mPassword_TE.Location = new System.Drawing.Point(98, 170);
            this.mPassword_TE.Name = "mPassword_TE";
            this.mPassword_TE.Properties.PasswordChar = '*';
            this.mPassword_TE.Size = new System.Drawing.Size(173, 20);
            this.mPassword_TE.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(60, 73);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(32, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Server";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(46, 99);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(46, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Database";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(40, 147);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(52, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "User Name";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(46, 173);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(46, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Password";
            // 
            // mSaveButton
            // 
            this.mSaveButton.Location = new System.Drawing.Point(105, 239);
            this.mSaveButton.Name = "mSaveButton";
            this.mSaveButton.Size = new System.Drawing.Size(75, 23);
            this.mSaveButton.TabIndex = 8;
            this.mSaveButton.Text = "Save";
            this.mSaveButton.Click += new System.EventHandler(this.mSaveButton_Click);
            // 
            // mTestButton
            // 
            this.mTestButton.Location = new System.Drawing.Point(136, 210);
            this.mTestButton.Name = "mTestButton";
            this.mTestButton.Size = new System.Drawing.Size(100, 23);
            this.mTestButton.TabIndex = 9;
            this.mTestButton.Text = "Test Connection";
            this.mTestButton.Click += new System.EventHandler(this.mTestButton_Click);
            // 
            // mCancelButton
            // 
            this.mCancelButton.Location = new System.Drawing.Point(186, 239);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 10;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl5.Location = new System.Drawing.Point(12, 12);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(354, 52);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = "This is the first time you have run the Single-Store version of DaldaRix HeadO" +
    "ffice.\r\nIn order to continue, please specify which sql server install you are us" +
    "ing to hold your database.";
            // 
            // mCreateDBButton
            // 
            this.mCreateDBButton.Location = new System.Drawing.Point(208, 96);
            this.mCreateDBButton.Name = "mCreateDBButton";
            this.mCreateDBButton.Size = new System.Drawing.Size(94, 23);
            this.mCreateDBButton.TabIndex = 12;
            this.mCreateDBButton.Text = "Create Database";
            this.mCreateDBButton.Visible = false;
            this.mCreateDBButton.Click += new System.EventHandler(this.mCreateDBButton_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // lblProcessing
            // 
            this.lblProcessing.Appearance.Font = new System.Drawing.Font("Tahoma", 14F);
            this.lblProcessing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProcessing.Location = new System.Drawing.Point(126, 117);
            this.lblProcessing.Name = "lblProcessing";
            this.lblProcessing.Size = new System.Drawing.Size(135, 43);
            this.lblProcessing.TabIndex = 13;
            this.lblProcessing.Text = "Processing....";
            this.lblProcessing.Visible = false;
            // 
            // mRestoreDBButton
            // 
            this.mRestoreDBButton.Location = new System.Drawing.Point(308, 96);
            this.mRestoreDBButton.Name = "mRestoreDBButton";
            this.mRestoreDBButton.Size = new System.Drawing.Size(94, 23);
            this.mRestoreDBButton.TabIndex = 14;
            this.mRestoreDBButton.Text = "Restore Database";
            this.mRestoreDBButton.Visible = false;
            this.mRestoreDBButton.Click += new System.EventHandler(this.mRestoreDBButton_Click);
            // 
            // mUseCacheFileButton
            // 
            this.mUseCacheFileButton.Location = new System.Drawing.Point(277, 210);
            this.mUseCacheFileButton.Name = "mUseCacheFileButton";
            this.mUseCacheFileButton.Size = new System.Drawing.Size(100, 23);
            this.mUseCacheFileButton.TabIndex = 15;
            this.mUseCacheFileButton.Text = "Use Cache File";
            this.mUseCacheFileButton.Visible = false;
            this.mUseCacheFileButton.Click += new System.EventHandler(this.mUseCacheFileButton_Click);
            // 
            // xSqlConnectPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 288);
            this.ControlBox = false;
            this.Controls.Add(this.mUseCacheFileButton);
            this.Controls.Add(this.mRestoreDBButton);
            this.Controls.Add(this.lblProcessing);
            this.Controls.Add(this.mCreateDBButton);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mTestButton);
            this.Controls.Add(this.mSaveButton);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.mPassword_TE);
            this.Controls.Add(this.mUserName_TE);
            this.Controls.Add(this.mDataBase_TE);
            this.Controls.Add(this.mServer_CE);
            this.MaximumSize = new System.Drawing.Size(458, 326);
            this.MinimumSize = new System.Drawing.Size(385, 326);
            this.Name = "xSqlConnectPrompt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xSqlConnectPrompt";
            this.Load += new System.EventHandler(this.xSqlConnectPrompt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mServer_CE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDataBase_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mUserName_TE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPassword_TE.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
