// Card payments (one test per processor), choosing the data server, server reconciliation and crash
// reporting.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FrontEndV1_4.EpsClasses;
using FrontEndV1_4.Helper_Classes;
using IdeaBlade.Persistence;
using Xunit;

namespace FrontEndV1_4.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel with each other. These tests rely
    /// on that because they change process-wide state: the payment processor setting, the logged-in
    /// user, the configured connection and the main form's persistence manager.
    /// </summary>
    [Collection("pos")]
    public class PaymentAndServerTests
    {
        /// <summary>
        /// The shared fixture. It logs users in and out, sets the drawer, captures spooled reports,
        /// reads main-form fields and restarts the program.
        /// </summary>
        private readonly PosFixture mFx;
        public PaymentAndServerTests(PosFixture pFx) { mFx = pFx; }

        /// <summary>
        /// The two numbers differ only in their last digit, so only GoodCard passes the card-number
        /// check. Its last four digits, 1111, are what the masked slip and the saved charge must
        /// end with.
        /// </summary>
        private const string GoodCard = "4111111111111111", BadCard = "4111111111111112";

        #region - Card payments -
        [Fact]
        public void Card_NoProcessor_RecordedAndRemoved()
        {
            // Under processor "None", the card tender is recorded with no gateway call, and
            // nothing is sent back when it is removed.
            RunWithProcessor("None", () =>
            {
                cDocHeaderTemp lDoc = StartReceipt();
                var lShown = new List<string>();
                // Each using scopes the dialog-answering timer to one call. Its ticks run on the
                // UI thread while the modal dialogs that AddTender opens pump messages, and
                // disposing it stops it from answering dialogs of later calls.
                using (AnswerCardDialogs(GoodCard, lShown)) lDoc.AddTender(CardTender());
                Assert.Single(lDoc.TenderList);
                // The tender takes the full $21.60 because the amount prompt is accepted as
                // offered.
                Assert.Equal(21.60m, lDoc.TenderList[0].Amount);

                // lShown collects across both the add and this removal, so the check that the
                // swipe dialog appeared covers either call.
                using (AnswerCardDialogs(GoodCard, lShown)) Assert.True(lDoc.RemoveTender(lDoc.TenderList[0]));
                Assert.Contains("xSwipeCard", lShown);
                // Clearing the list leaves the receipt with only the tender added next, whatever
                // RemoveTender did to the list.
                lDoc.TenderList.Clear();

                using (AnswerCardDialogs(GoodCard, lShown)) lDoc.AddTender(CardTender());
                // Saving the generated receipt writes its ReceiptTender row under lDoc.DocNum,
                // which the queries below look up.
                cPersMgr.SaveChanges_base(lDoc.GenerateReceipt());
                Assert.Equal(21.60m, PosFixture.Scalar("SELECT \"Amount\" FROM \"ReceiptTender\" WHERE \"ReceiptNum\" = @p0 AND \"TenderType\" = 'Credit Card'", lDoc.DocNum));
                // Taken offline, the payment has no approval code, so no ReceiptCharge is written.
                Assert.Equal(0L, PosFixture.Scalar("SELECT count(*) FROM \"ReceiptCharge\" c JOIN \"ReceiptTender\" t ON t.\"Id\" = c.\"TenderID\" WHERE t.\"ReceiptNum\" = @p0", lDoc.DocNum));
            });
        }

        [Fact]
        public void Card_AuthorizeNet_ApprovedDeclinedAndRemoved()
        {
            // StartStub returns only after the gateway process has printed its first line. The
            // process must be killed in the finally block whatever happens.
            Process lGateway = StartStub("AuthNetGateway.exe");
            try
            {
                // The login value is reset to empty in the finally block, so later tests run
                // without it.
                Settings.EpsSettings.Default.x_login = "testlogin";
                // No pPresent is passed: this processor gets the card from the typed digits in the
                // swipe dialog.
                RunWithProcessor("Authorize.net", () => PayDeclineRemoveAndSave());
                // The card was keyed: its 16 digits starting with 4 make it a VISA.
                Assert.Equal("VISA", PosFixture.Scalar("SELECT \"CardType\" FROM \"ReceiptCharge\" ORDER BY \"Id\" DESC LIMIT 1"));

                // With the gateway gone, the card is not refunded and its tender stays.
                RunWithProcessor("Authorize.net", () =>
                {
                    cDocHeaderTemp lDoc = StartReceipt();
                    var lShown = new List<string>();
                    using (AnswerCardDialogs(GoodCard, lShown)) lDoc.AddTender(CardTender());
                    // The gateway is killed after the charge was approved. WaitForExit makes sure
                    // it is gone before the removal tries to reach it.
                    lGateway.Kill();
                    lGateway.WaitForExit();
                    // The failed reversal makes RemoveTender return false and leaves the tender in
                    // the list.
                    using (AnswerCardDialogs(GoodCard, lShown)) Assert.False(lDoc.RemoveTender(lDoc.TenderList[0]));
                    Assert.Single(lDoc.TenderList);
                });
            }
            finally
            {
                Settings.EpsSettings.Default.x_login = "";
                // Kill runs only when the process is still up. The second part of the test already
                // killed it, and it may also have ended on its own.
                if (!lGateway.HasExited) lGateway.Kill();
            }
        }

        [Fact]
        public void Card_DataCap_ApprovedDeclinedAndRemoved()
        {
            // The listener runs from C:\ProgramData\RealTimePOS, which under Mono is a folder of that
            // name in the working directory; it reads the presented card from card.txt beside itself.
            string lFolder = @"C:\ProgramData\RealTimePOS";
            // The backslash path is not a path separator under Mono. It becomes a single folder
            // with that literal name in the working directory.
            Directory.CreateDirectory(lFolder);
            // This creates a relative folder "C:" holding "ProgramData". A link named RealTimePOS
            // is then made inside it, pointing to ../../ plus the literal folder name, which
            // resolves back to the working directory. Both spellings of the path then reach the
            // same files. The Exists check follows the link, so a working link is left as it is.
            Directory.CreateDirectory("C:/ProgramData");
            if (!Directory.Exists("C:/ProgramData/RealTimePOS"))
                Process.Start("ln", "-sfn '../../" + lFolder + "' C:/ProgramData/RealTimePOS").WaitForExit();
            // The program copies the listener from its own folder (Application.StartupPath), which in
            // a test run is the runner's folder: the listener is put there as an install would.
            string lShipped = Path.Combine(Application.StartupPath, "DSIPDCX_Listener.exe");
            // The copy runs only when the file is missing. File.Copy without overwrite throws on
            // an existing target, and the check also skips the copy when both folders are the
            // same.
            if (!File.Exists(lShipped))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DSIPDCX_Listener.exe"), lShipped);
            // The manager's login starts the listener (cDataCap.Initialize) as the processor is DataCap.
            RunWithProcessor("DataCap", () =>
            {
                try
                {
                    // The card is written as digits, '=', then the expiry as two-digit year and
                    // month (yyMM). This is the reverse of the MMyy order typed into the swipe
                    // dialog.
                    PayDeclineRemoveAndSave(pCard =>
                    {
                        File.WriteAllText(Path.Combine(lFolder, "card.txt"), pCard + "=" + DateTime.Today.AddYears(2).ToString("yyMM"));
                        // The listener's port must accept a connection before the payment starts.
                        // WaitForPort gives up silently after about ten seconds, so a listener
                        // that never starts shows up as a failed assertion later.
                        WaitForPort(5522);
                    });
                }
                finally
                {
                    // The listener is closed even when an assertion fails, so no process started
                    // by this test outlives it.
                    cDataCap_64Bit.CloseListener();
                }
            });
        }

        [Fact]
        public void Card_MercuryTranSentry_ApprovedDeclinedAndRemoved()
        {
            // The web service process listens on port 5524 by default and answers each
            // CreditTransaction SOAP call. Other operations get a fault with status 500.
            Process lService = StartStub("MercuryService.exe");
            try
            {
                // Like the gateway test, this one keys the card through the dialog, so no pPresent
                // is passed.
                RunWithProcessor("Mercury TranSentry", () => PayDeclineRemoveAndSave());
            }
            finally
            {
                // Killed in finally: the service loops forever and never exits by itself.
                lService.Kill();
            }
        }

        /// <summary>
        /// A card with a bad check digit adds no tender; a good one is approved, removed (the
        /// processor answers the reversal), paid again and saved with its ReceiptCharge row.
        /// pPresent puts the card at a device when the processor reads it there (DataCap).
        /// </summary>
        private void PayDeclineRemoveAndSave(Action<string> pPresent = null)
        {
            cDocHeaderTemp lDoc = StartReceipt();
            var lShown = new List<string>();

            // The card is put at the device before AddTender, because the device is read during
            // that call.
            pPresent?.Invoke(BadCard);
            using (AnswerCardDialogs(BadCard, lShown)) lDoc.AddTender(CardTender());
            Assert.Empty(lDoc.TenderList);
            Assert.DoesNotContain(lShown, s => s.StartsWith("Approved"));

            pPresent?.Invoke(GoodCard);
            // Clearing lShown keeps the declined attempt's messages out of the approval checks
            // below.
            lShown.Clear();
            string lSlip;
            // Spooled captures the reports named xrEpsSlip printed during AddTender. Assert.Single
            // fails unless exactly one slip was printed, and returns its text.
            using (AnswerCardDialogs(GoodCard, lShown)) lSlip = Assert.Single(mFx.Spooled("xrEpsSlip", () => lDoc.AddTender(CardTender())));
            Assert.Single(lDoc.TenderList);
            Assert.Contains(lShown, s => s.StartsWith("Approved"));
            Assert.NotEqual("", lDoc.TenderList[0].AuthCode);
            // The slip shows twelve X's followed by the card's last four digits.
            Assert.Contains("XXXXXXXXXXXX1111", lSlip);

            lShown.Clear();
            // RunReturn with the tender: Authorize.net voids the same-day charge it names, Mercury
            // returns it by its record number (both answer with its approval); DataCap returns the
            // amount to the card the device reads.
            string lFirstAuth = lDoc.TenderList[0].AuthCode;
            using (AnswerCardDialogs(GoodCard, lShown)) Assert.True(lDoc.RemoveTender(lDoc.TenderList[0]));
            // A null pPresent means the keyed processors, whose reversal response echoes the first
            // approval code. The device processor instead reports the refunded amount as a
            // negative total.
            Assert.Contains(lShown, s => s.StartsWith("Approved") && (pPresent == null ? s.Contains("Approval: " + lFirstAuth) : s.Contains("Amount: -21.60")));
            // Clearing the list ensures that the receipt saved below holds only the final tender.
            lDoc.TenderList.Clear();

            using (AnswerCardDialogs(GoodCard, lShown)) lDoc.AddTender(CardTender());
            // Single also checks that the re-payment left exactly one tender.
            string lAuth = lDoc.TenderList.Single().AuthCode;
            cPersMgr.SaveChanges_base(lDoc.GenerateReceipt());
            // A non-empty TransNum together with the approval code shows the ReceiptCharge row was
            // written from the processor's answer. A tender taken offline gets no such row.
            Assert.Equal(1L, PosFixture.Scalar("SELECT count(*) FROM \"ReceiptCharge\" c JOIN \"ReceiptTender\" t ON t.\"Id\" = c.\"TenderID\" WHERE t.\"ReceiptNum\" = @p0 AND c.\"ApprovalCode\" = @p1 AND t.\"Amount\" = 21.60 AND c.\"TransNum\" <> ''", lDoc.DocNum, lAuth));
            Assert.EndsWith("1111", (string)PosFixture.Scalar("SELECT c.\"MaskedCardNumber\" FROM \"ReceiptCharge\" c JOIN \"ReceiptTender\" t ON t.\"Id\" = c.\"TenderID\" WHERE t.\"ReceiptNum\" = @p0", lDoc.DocNum));
        }

        private void RunWithProcessor(string pProcessor, Action pAction)
        {
            // The action runs through Ui.Run with the processor set for its length. The finally
            // block returns the processor to "None" and logs out, so the next test starts from the
            // same state even after a failure.
            Ui.Run(() =>
            {
                Settings.EpsSettings.Default.processor = pProcessor;
                try { pAction(); }
                finally
                {
                    Settings.EpsSettings.Default.processor = "None";
                    // Logout runs only when someone is logged in, since the action can fail before
                    // StartReceipt logs the manager in.
                    if (cEmployee.currentUser != null) mFx.Logout();
                }
            });
        }

        /// <summary>Logs the manager in and rings up one hammer ($20 + 8% tax = $21.60).</summary>
        private cDocHeaderTemp StartReceipt()
        {
            // The drawer is set before login, because StartReceipt then logs the manager in at
            // once.
            mFx.SetDrawer(true, 100m);
            mFx.Login("manager", "secret");
            cDocHeaderTemp lDoc = cDocHeaderTemp.Create_Receipt();
            lDoc.AddDetail("1000", QueryStrategy.Normal, 1, false);
            // CalcTotals must run before TotalDue is read: 20.00 × 1.08 = 21.60.
            lDoc.CalcTotals();
            Assert.Equal(21.60m, lDoc.TotalDue);
            return lDoc;
        }

        private static Model.TenderType CardTender()
        {
            // First throws when no tender type is named "Credit Card", which fails the test at
            // once.
            return cTenderType.getDefault().First(t => t.TenderType == "Credit Card");
        }

        /// <summary>
        /// Answers the card dialogs as a cashier would while the returned timer lives: types the card
        /// and expiry date, accepts the offered amount, reads and closes the response box and messages.
        /// </summary>
        private static IDisposable AnswerCardDialogs(string pCard, List<string> pShown)
        {
            // A Windows Forms timer ticks on the UI thread, and only while a message loop runs.
            // Here that loop is the one of whichever modal dialog the call under test has open.
            // Every 50 ms it scans for dialogs to answer.
            var lTimer = new System.Windows.Forms.Timer { Interval = 50 };
            lTimer.Tick += (s, e) =>
            {
                // The snapshot is taken because clicking OK or closing a form changes
                // Application.OpenForms, and that would break a live enumeration. Hidden forms are
                // skipped.
                foreach (Form lForm in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (lForm is xSwipeCard)
                    {
                        pShown.Add("xSwipeCard");
                        Ui.Field<DevExpress.XtraEditors.TextEdit>(lForm, "textCard").Text = pCard;
                        // The expiry is two years ahead, in MMyy form, so the card is never
                        // treated as expired.
                        Ui.Field<DevExpress.XtraEditors.TextEdit>(lForm, "textExpDate").Text = DateTime.Today.AddYears(2).ToString("MMyy");
                        Ui.Click(lForm, "buttonOk_Click");
                    }
                    else if (lForm is Prompts.xOpenAmount || lForm is xGiftCardAmount)
                        Ui.Click(lForm, "buttonOk_Click");
                    else if (lForm is xEPSResponseBox)
                    {
                        // The response text is recorded before OK is clicked. The "Approved"
                        // checks in the tests match against these recorded texts.
                        pShown.Add(Ui.Field<DevExpress.XtraEditors.LabelControl>(lForm, "labelResponse").Text);
                        Ui.Click(lForm, "buttonOk_Click");
                    }
                    else if (lForm.GetType().Name == "MessageBoxForm")
                    {
                        // Message boxes are matched by the runtime's form type name and read
                        // through its private text field, because the type itself is not
                        // accessible here.
                        pShown.Add(Ui.Field<string>(lForm, "msgbox_text"));
                        lForm.Close();
                    } //if
                } //foreach
            };
            lTimer.Start();
            // The timer is returned as IDisposable, so ending the caller's using block stops and
            // disposes it.
            return lTimer;
        }

        private static void WaitForPort(int pPort)
        {
            // The loop tries up to 100 times, 100 ms apart: about ten seconds in all.
            for (int i = 0; i < 100; i++)
            {
                // The first connection that succeeds ends the wait. The connection is closed at
                // once.
                try { using (new System.Net.Sockets.TcpClient("127.0.0.1", pPort)) return; }
                catch (System.Net.Sockets.SocketException) { Thread.Sleep(100); }
            } //for
        }

        /// <summary>Starts a replacement server that the build copies beside the tests.</summary>
        private static Process StartStub(string pExe)
        {
            // The executable runs under mono from the test output folder. Standard output is
            // redirected so its first line can be read.
            Process lStub = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, pExe)) { UseShellExecute = false, RedirectStandardOutput = true });
            // The web service prints its first line only after its listener has started. Waiting
            // for that line keeps a request from being sent before anything is listening.
            lStub.StandardOutput.ReadLine();
            return lStub;
        }
        #endregion

        #region - Data server -
        [Fact]
        public void DataServer_TestMissingAndSave_StoresAWorkingKey()
        {
            Ui.Run(() =>
            {
                // The stored key is kept so the finally block can put it back.
                string lOldKey = AppHelper.ChangeSettings.ViewKey();
                // The fixture's connection string supplies the host, user and password typed into
                // the form.
                var lDb = new Npgsql.NpgsqlConnectionStringBuilder(PosFixture.ConnString);
                var lMessages = new List<string>();
                bool lCreateShown = false, lSaved;
                // The handler first tests a database that does not exist, which should show the
                // create and restore buttons. It then fills in the real database, tests again and
                // saves.
                Ui.WhenShown<xSqlConnectPrompt>(f =>
                {
                    FillServer(f, lDb.Host, "no_such_database", lDb.Username, lDb.Password);
                    Ui.Click(f, "mTestButton_Click");
                    lCreateShown = Ui.Field<Control>(f, "mCreateDBButton").Visible && Ui.Field<Control>(f, "mRestoreDBButton").Visible;
                    FillServer(f, lDb.Host, lDb.Database, lDb.Username, lDb.Password);
                    Ui.Click(f, "mTestButton_Click");
                    Ui.Click(f, "mSaveButton_Click");
                });
                try
                {
                    // CloseMessages records each message box's text in order and closes it, so
                    // ShowForm does not block.
                    using (Ui.CloseMessages(lMessages))
                        lSaved = xSqlConnectPrompt.ShowForm(List<Model.SecurityRights>("vSecRights"), List<Model.CompanyInfo>("vCompanyInfo"), List<Model.CompanyLocation>("vWkst"),
                            List<Model.InvGroup>("vInvGroup"), List<Model.Employee>("vEmployee"), List<Model.Addresses>("vAddress"), List<Model.Tenders>("vTenders"),
                            List<Model.TenderType>("vTenderType"), null);

                    Assert.True(lCreateShown);
                    // The first message comes from the test of the missing database, the second
                    // from the test of the real one.
                    Assert.Equal(new[] { "There is no database found on the server. Please create the database.", "Test Successful." }, lMessages);
                    Assert.True(lSaved);
                    Assert.True(AppHelper.ChangeSettings.TestConnection());
                    using (var lConn = new Npgsql.NpgsqlConnection(AppHelper.ChangeSettings.ViewKey()))
                    {
                        lConn.Open();
                        Assert.Equal(PosFixture.DbName, new Npgsql.NpgsqlCommand("SELECT current_database()", lConn).ExecuteScalar());
                    }
                }
                finally
                {
                    // An empty old key means no key was stored before, so the settings are cleared
                    // rather than reset to an empty key.
                    if (lOldKey == "") AppHelper.ChangeSettings.ClearSettings();
                    else AppHelper.ChangeSettings.ResetKey(lOldKey, true);
                }
            });
        }

        [Fact]
        public void FirstStart_StoresCompanyStoreAndWorkstationAndReconcilesTheServer()
        {
            // The fixture's second start filled cCompany from the rows its first start stored.
            Assert.Equal("Test Retail", cCompany.aCurrentCompany.CompanyName);
            Assert.Equal("Main Store", cCompany.currentInvGroup.DisplayName);

            // A first start on a new data server that lacks the routines and the column the reconciliation adds.
            string lConn = PosFixture.Server + PosFixture.DbName + "_first";
            PosFixture.CreateDatabase(PosFixture.DbName + "_first");
            // The column is dropped so that the later check can show the reconciliation added it
            // back.
            PosFixture.Exec(lConn, "ALTER TABLE \"TaxGroups\" DROP COLUMN \"IsPerItem\"");
            // Another workstation of the same store is already on the server.
            PosFixture.Exec(lConn, "INSERT INTO \"CompanyLocation\" (\"LocationId\", \"CompanyCode\", \"StoreNum\", \"InvGroupId\", \"AddressId\") VALUES ('WKST-2', @p0, '1', @p1, 7)", PosFixture.Company, PosFixture.Store);
            // mFx.Start replaces the main form's persistence manager, so the old one is kept and
            // restored.
            IdeaBlade.Persistence.PersistenceManager lManager = Form1.mPersMgr;
            Ui.Run(() =>
            {
                try
                {
                    // The first RdbKey is the connection the start opens, so it must point at the
                    // new database before Start runs.
                    IdeaBlade.Util.IdeaBladeConfig.Instance.RdbKeys[0].Connection = lConn;
                    mFx.Start();
                }
                finally
                {
                    // The fixture's connection is restored even if Start fails, so later tests
                    // keep using the shared database.
                    IdeaBlade.Util.IdeaBladeConfig.Instance.RdbKeys[0].Connection = PosFixture.ConnString;
                    Form1.mPersMgr = lManager;
                }
            });

            Assert.Equal("Test Retail", PosFixture.ScalarOn(lConn, "SELECT \"CompanyName\" FROM \"CompanyInfo\" WHERE \"CompanyCode\" = @p0", PosFixture.Company));
            Assert.Equal(1L, PosFixture.ScalarOn(lConn, "SELECT \"AddressId\" FROM \"InvGroup\" WHERE \"DisplayName\" = 'Main Store'"));
            Assert.Equal(1L, PosFixture.ScalarOn(lConn, "SELECT \"AddressId\" FROM \"CompanyLocation\" WHERE \"LocationId\" = @p0", PosFixture.Wkst));
            Assert.Equal(7L, PosFixture.ScalarOn(lConn, "SELECT \"AddressId\" FROM \"CompanyLocation\" WHERE \"LocationId\" = 'WKST-2'"));
            Assert.Equal("1 Main St", PosFixture.ScalarOn(lConn, "SELECT \"Address1\" FROM \"Addresses\" WHERE \"AddressId\" = 1"));
            string[] lProcs = { "procnextidget", "procinvgrouplocationid", "procuniquekey", "procinvqtyauditcreate", "procinvstoreqtycreate", "procinvstoreqtyonhandupdate", "procinvstoreqtysetfieldm" };
            // The cast to object passes the string array as one parameter value for ANY(@p0),
            // instead of letting it fill the params argument list. All 7 names must exist.
            Assert.Equal(7L, PosFixture.ScalarOn(lConn, "SELECT count(DISTINCT proname) FROM pg_proc WHERE proname = ANY(@p0)", (object)lProcs));
            Assert.Equal(1L, PosFixture.ScalarOn(lConn, "SELECT count(*) FROM information_schema.columns WHERE table_name = 'TaxGroups' AND column_name = 'IsPerItem'"));
        }

        /// <summary>
        /// The typed values go straight into the form's private editors, which the Test and Save
        /// handlers then read.
        /// </summary>
        private static void FillServer(xSqlConnectPrompt pForm, string pServer, string pDatabase, string pUser, string pPassword)
        {
            Ui.Field<DevExpress.XtraEditors.ComboBoxEdit>(pForm, "mServer_CE").Text = pServer;
            Ui.Field<DevExpress.XtraEditors.TextEdit>(pForm, "mDataBase_TE").Text = pDatabase;
            Ui.Field<DevExpress.XtraEditors.TextEdit>(pForm, "mUserName_TE").Text = pUser;
            Ui.Field<DevExpress.XtraEditors.TextEdit>(pForm, "mPassword_TE").Text = pPassword;
        }

        /// <summary>
        /// Reads a main-form field by name through the fixture, and casts it to the entity list
        /// that ShowForm expects.
        /// </summary>
        private EntityList<T> List<T>(string pField) where T : Entity
        {
            return (EntityList<T>)mFx.GetField(pField);
        }
        #endregion

        #region - Crash reporting -
        [Fact]
        public void CrashReport_JournalsTheExceptionAndTellsTheUser()
        {
            // The path is built from the common application data folder, with the month and day
            // not zero-padded. For example, month 3 gives a "\3\" folder and a "-3-" part in the
            // file name.
            string lFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\RealTimePOS\Journals\" + DateTime.Today.Year + @"\" + DateTime.Today.Month + @"\";
            string lFile = lFolder + "ExceptionLog_" + DateTime.Today.Year + "-" + DateTime.Today.Month + "-" + DateTime.Today.Day + ".txt";
            // A fresh GUID makes the mark unique, so an entry left in today's log by an earlier
            // run cannot satisfy the check.
            string lMark = "test crash " + Guid.NewGuid();
            var lMessages = new List<string>();
            Ui.Run(() =>
            {
                // The handler type is found by name in the program's assembly and its handler is
                // called by reflection, with a new exception carrying the mark.
                using (Ui.CloseMessages(lMessages))
                    Ui.Call(Activator.CreateInstance(typeof(Form1).Assembly.GetType("FrontEndV1_4.ThreadExceptionHandler")), "Application_ThreadException",
                        this, new ThreadExceptionEventArgs(new InvalidOperationException(lMark)));
                // Application.Exit posts a quit message that would end the next dialog's loop: the
                // test takes it off the queue so later tests' dialogs stay open.
                Application.DoEvents();
            });

            Assert.Contains(lMark, File.ReadAllText(lFile));
            Assert.Equal(new[] { "There has been an unexpected error in the system that is forcing the program to close." }, lMessages);
            // The handler reports the error and asks the program to exit, but the shared main form
            // must still be usable by later tests.
            Assert.False(mFx.MainForm.IsDisposed);
        }
        #endregion
    }
}
