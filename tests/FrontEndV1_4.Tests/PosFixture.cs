// The shared fixture: everything begins behind the licence check. Validation.exe's stand-in always
// refuses, so the fixture builds the state Form1_Load leaves after a successful validation with the
// program's own code: a PostgreSQL database from the program's schema, the validation cache (the
// company, store, workstation, address, rights and tenders) in a second manager, and then Form1's own
// InitializePersistanceManager and ValidateDataServerInfo. The test's own rows are added by SQL.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using Model;
using Npgsql;
using Xunit;

namespace FrontEndV1_4.Tests
{
    /// <summary>
    /// xUnit creates one PosFixture for every test class marked [Collection("pos")] and disposes it
    /// after the last of them has run.
    /// </summary>
    [CollectionDefinition("pos")]
    public class PosCollection : ICollectionFixture<PosFixture> { }

    /// <summary>
    /// The constructor runs Setup through Ui.Run, and Dispose disposes MainForm the same way.
    /// MainForm, the database and the static settings stay shared by every test in the collection.
    /// </summary>
    public class PosFixture : IDisposable
    {
        public const long Company = 1001;
        public const long Store = 1;
        public const string Wkst = "WKST-1";
        /// <summary>
        /// Every connection string starts here, with a database name appended. Server + "postgres"
        /// reaches the maintenance database used to drop and create the test one.
        /// </summary>
        public const string Server = "Host=127.0.0.1;Username=postgres;Password=postgres;Database=";
        /// <summary>
        /// The FE_TEST_DB environment variable overrides the test database name. Without it, the
        /// name is frontend_test.
        /// </summary>
        public static readonly string DbName = Environment.GetEnvironmentVariable("FE_TEST_DB") ?? "frontend_test";
        public static string ConnString { get { return Server + DbName; } }

        public Form1 MainForm;
        /// <summary>
        /// The folder Spooled compares before and after an action, under the test output directory.
        /// </summary>
        public string SpoolFolder { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printed"); } }

        /// <summary>Runs the action and returns the text of each page it spooled, by report name.</summary>
        public List<string> Spooled(string pReport, Action pAction)
        {
            // The folder is created first so GetFiles does not fail on a first run.
            Directory.CreateDirectory(SpoolFolder);
            // Files already present are remembered, so only files created while pAction runs
            // count.
            var lBefore = new HashSet<string>(Directory.GetFiles(SpoolFolder));
            pAction();
            // A new file counts when its name contains "-" plus the report name. The matches are
            // sorted by full path and their whole texts returned. Assert.Single on the result then
            // demands exactly one such file.
            return Directory.GetFiles(SpoolFolder).Where(f => !lBefore.Contains(f) && Path.GetFileName(f).Contains("-" + pReport))
                .OrderBy(f => f).Select(File.ReadAllText).ToList();
        }

        public PosFixture()
        {
            Ui.Run(Setup);
        }

        private void Setup()
        {
            // Relative paths the program uses resolve against the test output folder from here on.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Directory.CreateDirectory(cCompany.logFilePath);
            // The database is rebuilt before any setting points at it, so each fixture starts from
            // the program's schema alone.
            CreateDatabase();

            // Company code and store number match the Company and Store constants that the cached
            // rows and seeded SQL use.
            Settings.CompanySettings.Default.CompanyCode = Company;
            Settings.CompanySettings.Default.CurrentStoreNum = "1";
            Settings.CompanySettings.Default.isLAN = true;
            Settings.PersistenceSettings.Default.RemotePersistenceEnabled = false;
            Settings.TerminalSettings.Default.useSpeedMenu = false;
            Settings.TerminalSettings.Default.CashDrawerCount = false;
            Settings.PrintingSettings.Default.PoleDisplayType = "--None";
            Settings.EpsSettings.Default.processor = "None";
            // Persistence stays local, and the first IdeaBlade data-source key is pointed at the
            // test database before Form1 is built.
            IdeaBladeConfig.Instance.Remoting.RemotePersistenceEnabled = false;
            IdeaBladeConfig.Instance.RdbKeys[0].Connection = ConnString;

            // Form1 is constructed but never shown. Tests reach its handlers through Call and Ui.
            MainForm = new Form1();
            Start();
            // The first start stores the cached company, store and workstation on the data server;
            // the next start finds them there and fills cCompany from them.
            Call("ValidateDataServerInfo");
            // The test rows go in only after both starts, once Form1 has stored the cached
            // company, store and workstation.
            SeedRows();
        }

        /// <summary>
        /// Order matters: CacheMany gives the name at index i the Id i + 1, so Cash is 1 and Cash
        /// Drop is 9.
        /// </summary>
        public static readonly string[] TenderNames = { "Cash", "Check", "Credit Card", "Gift Card", "AR Charge", "Store Credit", "Paid In", "Paid Out", "Cash Drop" };
        /// <summary>
        /// Each right gets RightsId i + 1 in Start, so Run Reports is 2.
        /// </summary>
        public static readonly string[] Rights =
        {
            "FrontEnd - General - Review Daily Sales", "FrontEnd - General - Run Reports", "FrontEnd - General - View Manager Menu",
            "FrontEnd - Sales - Accept Returns", "FrontEnd - Sales - Set Tax Rate", "FrontEnd - Setup - Change Terminal Settings",
            "FrontEnd - TimeClock - Clock In Other Users", "FrontEnd - Customer - Edit On Account",
        };

        #region - Database -
        /// <summary>A new database from the program's schema.</summary>
        public static void CreateDatabase(string pName = null)
        {
            // Without an argument, the database named by DbName is rebuilt.
            pName = pName ?? DbName;
            // Pooled connections this process still holds are closed first.
            NpgsqlConnection.ClearAllPools();
            // WITH (FORCE) makes PostgreSQL end other sessions on the database so the drop can go
            // ahead.
            Exec(Server + "postgres", "DROP DATABASE IF EXISTS " + pName + " WITH (FORCE)");
            Exec(Server + "postgres", "CREATE DATABASE " + pName);
            // The schema script is read from Form1's assembly resource and sent as one command to
            // the new database.
            using (var lStream = typeof(Form1).Assembly.GetManifestResourceStream("WindowsApplication2.Resources.StoreMasterPOS.sql"))
                Exec(Server + pName, new StreamReader(lStream).ReadToEnd());
        }

        /// <summary>
        /// Opens a connection per call and runs the statement for its effect only.
        /// </summary>
        public static void Exec(string pConn, string pSql, params object[] pArgs)
        {
            using (var lConn = new NpgsqlConnection(pConn))
            {
                lConn.Open();
                using (var lCmd = new NpgsqlCommand(pSql, lConn))
                {
                    // Arguments bind by position as @p0, @p1 and so on. A null argument goes to
                    // the database as SQL NULL through DBNull.Value.
                    for (int i = 0; i < pArgs.Length; i++) lCmd.Parameters.AddWithValue("p" + i, pArgs[i] ?? DBNull.Value);
                    lCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs against the test database. ScalarOn takes any connection string.
        /// </summary>
        public static object Scalar(string pSql, params object[] pArgs)
        {
            return ScalarOn(ConnString, pSql, pArgs);
        }

        public static object ScalarOn(string pConn, string pSql, params object[] pArgs)
        {
            using (var lConn = new NpgsqlConnection(pConn))
            {
                lConn.Open();
                using (var lCmd = new NpgsqlCommand(pSql, lConn))
                {
                    for (int i = 0; i < pArgs.Length; i++) lCmd.Parameters.AddWithValue("p" + i, pArgs[i] ?? DBNull.Value);
                    // ExecuteScalar returns the first column of the first row in the provider's
                    // type. COUNT(*) comes back as long, which is why the tests compare counts
                    // with long values.
                    return lCmd.ExecuteScalar();
                }
            }
        }

        /// <summary>The test's own rows: employees, roles, tax, items with barcodes and stock.</summary>
        private static void SeedRows()
        {
            // Passwords are stored through cEmployee.EncryptPassword, the same function the login
            // test compares against. The plain texts 'secret', 'clerk1' and 'first' are therefore
            // the ones that log in.
            Exec(ConnString, "INSERT INTO \"Employee\" (\"EmployeeId\", \"CompanyCode\", \"UserName\", \"Password\", \"IsSysadmin\", \"MustChangePassword\", \"Inactive\") VALUES (1, @p0, 'manager', @p1, false, false, false), (2, @p0, 'clerk', @p2, false, false, false), (3, @p0, 'newbie', @p3, false, true, false)",
                Company, Helper_Classes.cEmployee.EncryptPassword("secret"), Helper_Classes.cEmployee.EncryptPassword("clerk1"), Helper_Classes.cEmployee.EncryptPassword("first"));
            // All three employees are assigned to store 1.
            Exec(ConnString, "INSERT INTO \"EmployeeAssignStore\" (\"Id\", \"EmployeeId\", \"InvGroupId\") VALUES (1, 1, @p0), (2, 2, @p0), (3, 3, @p0)", Store);
            // Role 1 has PriorityLevel 10 and MaxDiscPerc 50; role 2 has 60 and 10. EmployeeRole
            // below gives role 1 to manager and role 2 to clerk and newbie.
            Exec(ConnString, "INSERT INTO \"Role\" (\"Id\", \"CompanyCode\", \"PriorityLevel\", \"MaxDiscPerc\") VALUES (1, @p0, 10, 50), (2, @p0, 60, 10)", Company);
            Exec(ConnString, "INSERT INTO \"EmployeeRole\" (\"Id\", \"EmployeeId\", \"RoleId\", \"Inactive\") VALUES (1, 1, 1, false), (2, 2, 2, false), (3, 3, 2, false)");
            // Id and RightsId both come from each SecurityRights row's RightsId. Role 1 gets one
            // authorized row per right, and role 2 gets none.
            Exec(ConnString, "INSERT INTO \"RoleRights\" (\"Id\", \"RoleId\", \"RightsId\", \"Authorized\") SELECT \"RightsId\", 1, \"RightsId\", true FROM \"SecurityRights\"");
            // Group 1 has one 8% rate row and group 3 one 20% row marked tax-inclusive. Group 2
            // has no rate rows.
            Exec(ConnString, "INSERT INTO \"TaxGroups\" (\"TaxGroupId\", \"CompanyCode\", \"DisplayName\", \"IsTaxInclusive\", \"IsPerItem\", \"FoodTaxRate\", \"RestockingFee\") VALUES (1, @p0, 'State 8%', false, false, 0, 0), (2, @p0, 'Exempt', false, false, 0, 0), (3, @p0, 'VAT 20% incl', true, false, 0, 0)", Company);
            Exec(ConnString, "INSERT INTO \"TaxGroupItems\" (\"Id\", \"TaxGroupId\", \"Rate\", \"ExemptBelow\") VALUES (1, 1, 8, 0), (2, 3, 20, 0)");
            Exec(ConnString, "INSERT INTO \"Departments\" (\"DepartmentCode\", \"CompanyCode\", \"Description\", \"Inactive\") VALUES (10, @p0, 'Hardware', false), (20, @p0, 'Garden', false)", Company);
            Exec(ConnString, "INSERT INTO \"Categories\" (\"CategoryCode\", \"CompanyCode\", \"Description\", \"Inactive\") VALUES ('TOOLS', @p0, 'Tools', false), ('SEED', @p0, 'Seeds', false)", Company);
            // Three items with prices: 20.00 for the hammer, 15.00 for the saw and 2.50 for the
            // seeds.
            Exec(ConnString, "INSERT INTO \"Inventory\" (\"ItemNum\", \"CompanyCode\", \"Sku\", \"Description\", \"DepartmentCode\", \"CategoryCode\", \"Price\", \"Cost\", \"MinPrice\", \"Inactive\", \"IsLottoPayout\", \"IsPackage\", \"IsARPayment\", \"IsNonInventory\", \"IsUOMSubItem\") VALUES " +
                "(100, @p0, 'HAM-1', 'Claw Hammer', 10, 'TOOLS', 20.00, 9.00, 0, false, false, false, false, false, false), " +
                "(101, @p0, 'SAW-1', 'Hand Saw', 10, 'TOOLS', 15.00, 6.00, 0, false, false, false, false, false, false), " +
                "(102, @p0, 'SEED-1', 'Tomato Seeds', 20, 'SEED', 2.50, 1.00, 0, false, false, false, false, false, false)", Company);
            // Each item has two barcode rows, a numeric code and its SKU. The tests scan the
            // numeric ones, such as '1020' for Tomato Seeds.
            Exec(ConnString, "INSERT INTO \"Barcodes\" (\"Barcode\", \"CompanyCode\", \"ItemNum\", \"Inactive\") VALUES ('1000', @p0, 100, false), ('1010', @p0, 101, false), ('1020', @p0, 102, false), " +
                "('HAM-1', @p0, 100, false), ('SAW-1', @p0, 101, false), ('SEED-1', @p0, 102, false)", Company);
            // On-hand quantities of 10, 5 and 100 in store 1.
            Exec(ConnString, "INSERT INTO \"InvStoreQuantity\" (\"ItemNum\", \"InvGroupId\", \"CompanyCode\", \"LocationOHQty\", \"Inactive\") VALUES (100, @p0, @p1, 10, false), (101, @p0, @p1, 5, false), (102, @p0, @p1, 100, false)", Store, Company);
            Exec(ConnString, "INSERT INTO \"SpeedMenu\" (\"Id\", \"CompanyCode\", \"DisplayName\") VALUES (1, @p0, 'Counter')", Company);
            // Speed menu 1, the one the cached store's SpeedMenuId points at, gets two buttons.
            // 'Hammer' is item 100, which the speed menu test presses.
            Exec(ConnString, "INSERT INTO \"SpeedMenuItem\" (\"Id\", \"SpeedMenuId\", \"ItemNum\", \"Caption\", \"SortOrder\") VALUES (1, 1, 100, 'Hammer', 1), (2, 1, 102, 'Seeds', 2)");
        }
        #endregion

        #region - Validation cache and Form1 -
        /// <summary>
        /// Holds the entities handed to Form1 as the validation cache, apart from Form1's own
        /// manager.
        /// </summary>
        private PersistenceManager mCache;

        /// <summary>
        /// A start on the data server of IdeaBladeConfig's key, as Form1_Load goes on after a successful
        /// validation: the validation cache handed to Form1, then its own manager and reconciliation.
        /// </summary>
        public void Start()
        {
            // A new cache manager on each Start, so every start hands Form1 freshly made entities.
            mCache = new PersistenceManager(false);
            // A new company comes from the validation as a new row, which the first start stores.
            EntityList<CompanyInfo> lCompany = Cache<CompanyInfo>(c => { c.CompanyCode = Company; c.CompanyName = "Test Retail"; c.AllowCashReturn = true; c.AllowCreditReturn = true; });
            lCompany[0].SetAdded();
            // Each name given to SetField must be a private instance field of Form1. Otherwise
            // GetField returns null and SetValue throws NullReferenceException.
            SetField("vCompanyInfo", lCompany);
            SetField("vAddress", Cache<Addresses>(a => { a.AddressId = 1; a.CompanyCode = Company; a.Address1 = "1 Main St"; a.Address2 = ""; a.City = "Springfield"; a.State = "IL"; a.Zip = "62701"; }));
            // The store points at tax group 1 and speed menu 1, both seeded by SeedRows.
            SetField("vInvGroup", Cache<InvGroup>(g => { g.InvGroupId = Store; g.CompanyCode = Company; g.DisplayName = "Main Store"; g.Phone = "555-0100"; g.TaxGroupId = 1; g.SpeedMenuId = 1; g.AllowCash = true; g.AllowCheck = true; g.AllowCredit = true; g.AllowGiftCard = true; }));
            // Wkst is the LocationId that the drawer queries in the tests filter on.
            SetField("vWkst", Cache<CompanyLocation>(w => { w.LocationId = Wkst; w.CompanyCode = Company; w.StoreNum = "1"; w.InvGroupId = Store; w.AllowPOS = true; }));
            SetField("vSecRights", CacheMany<SecurityRights>(Rights.Length, (r, i) => { r.RightsId = i + 1; r.RightsDescription = Rights[i]; }));
            SetField("vTenders", CacheMany<Tenders>(TenderNames.Length, (t, i) => { t.Id = i + 1; t.Tender = TenderNames[i]; }));
            SetField("vTenderType", CacheMany<TenderType>(TenderNames.Length, (t, i) => { t.Id = i + 1; t.TenderId = i + 1; t.CompanyCode = Company; t.TenderType = TenderNames[i]; }));
            SetField("vEmployee", new EntityList<Employee>());
            SetField("vDBUpgrade", new EntityList<DB_Upgrade>());

            // Form1's own manager is initialized first, then ValidateDataServerInfo reconciles the
            // cache with the data server, in the order given in the summary above.
            Call("InitializePersistanceManager");
            Call("ValidateDataServerInfo");
        }

        /// <summary>Entities as the validation cache would hold them: unchanged rows of a separate manager.</summary>
        private EntityList<T> Cache<T>(Action<T> pFill) where T : Entity
        {
            // A count of one, with the index dropped, so pFill fills a single entity.
            return CacheMany<T>(1, (e, i) => pFill(e));
        }

        private EntityList<T> CacheMany<T>(int pCount, Action<T, int> pFill) where T : Entity
        {
            var lList = new EntityList<T>();
            for (int i = 0; i < pCount; i++)
            {
                // Each entity is created in mCache, filled, and added to the manager.
                // AcceptChanges then marks it unchanged, and the list keeps index order.
                T lItem = mCache.CreateEntity<T>();
                pFill(lItem, i);
                lItem.AddToManager();
                lItem.AcceptChanges();
                lList.Add(lItem);
            }
            return lList;
        }

        public void SetField(string pName, object pValue)
        {
            typeof(Form1).GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(MainForm, pValue);
        }

        public object GetField(string pName)
        {
            return typeof(Form1).GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MainForm);
        }

        /// <summary>Runs a private handler of Form1, as a click or the start-up would.</summary>
        public object Call(string pName, params object[] pArgs)
        {
            // Extra arguments are passed on to Ui.Call, as the event handlers' sender and args.
            return Ui.Call(MainForm, pName, pArgs);
        }
        #endregion

        #region - Session -
        /// <summary>
        /// The tests read SelectedTabPage here to see which screen the last step opened.
        /// </summary>
        public DevExpress.XtraTab.XtraTabControl Tabs { get { return Ui.Field<DevExpress.XtraTab.XtraTabControl>(MainForm, "xtraTabControl1"); } }

        /// <summary>Types the user name and password on the login tab and presses Login.</summary>
        public void Login(string pUser, string pPassword)
        {
            // Both boxes are filled before buttonLogin_Click is called directly, as a press of
            // Login would run it.
            Ui.Field<DevExpress.XtraEditors.TextEdit>(MainForm, "textUsername").Text = pUser;
            Ui.Field<DevExpress.XtraEditors.TextEdit>(MainForm, "textPassword").Text = pPassword;
            Ui.Click(MainForm, "buttonLogin_Click");
        }

        public void Logout()
        {
            Call("Logout");
        }

        /// <summary>Sets this workstation's drawer open or closed, as the open-drawer prompt and the Z-out leave it.</summary>
        public void SetDrawer(bool pOpen, decimal pAmount)
        {
            // cWkst is changed and saved before the login. The open-drawer test then reads its
            // result back from CompanyLocation.
            Helper_Classes.cWkst.DrawerIsOpen = pOpen;
            Helper_Classes.cWkst.DrawerOpenAmount = pAmount;
            Helper_Classes.cWkst.Save();
        }
        #endregion

        public void Dispose()
        {
            // MainForm is disposed through Ui.Run, as Setup built it.
            Ui.Run(() => MainForm.Dispose());
        }
    }
}
