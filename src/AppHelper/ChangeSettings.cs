using System;

using IdeaBlade.Util;
using Npgsql;

using FrontEndV1_4.Settings;

namespace AppHelper
{
    /// <summary>
    /// The connection key of the data server: the PostgreSQL connection string built from the
    /// server, database, user name and password kept in CompanySettings.
    /// </summary>
    public static class ChangeSettings
    {
        #region - Key -
        /// <summary>
        /// Forgets the built key (the stored parts stay), so BuildKey() makes it again.
        /// </summary>
        public static void ClearSettings()
        {
            CompanySettings.Default.DataServerKey = "";
        }

        /// <summary>
        /// Rebuilds the key from the stored parts. False when no server is stored.
        /// </summary>
        public static bool BuildKey()
        {
            CompanySettings lSet = CompanySettings.Default;
            if (String.IsNullOrEmpty(lSet.DataServer)) return false;

            StoreKey(ConnectionString(lSet.DataUserName, lSet.DataPassword, lSet.DataServer, lSet.DataBase));
            lSet.Save();
            return true;
        }

        /// <summary>
        /// Stores the four parts and the key built from them.
        /// </summary>
        public static bool BuildKey(string pUser, string pPassword, string pServer, string pDatabase)
        {
            CompanySettings lSet = CompanySettings.Default;
            lSet.DataUserName = pUser;
            lSet.DataPassword = pPassword;
            lSet.DataServer = pServer;
            lSet.DataBase = pDatabase;
            return BuildKey();
        }

        /// <summary>
        /// The connection string, or "" when there is none.
        /// </summary>
        public static string ViewKey()
        {
            return CompanySettings.Default.DataServerKey;
        }

        /// <summary>
        /// Points the key, and the persistence layer, at the given database without storing its
        /// parts, so a new PersistenceManager connects there (used to fill a new database).
        /// </summary>
        public static void SetKeyForInsert(string pUser, string pPassword, string pServer, string pDatabase)
        {
            StoreKey(ConnectionString(pUser, pPassword, pServer, pDatabase));
        }

        /// <summary>
        /// Puts back a key and LAN flag saved earlier with ViewKey.
        /// </summary>
        public static void ResetKey(string pKey, bool pIsLAN)
        {
            StoreKey(pKey);
            CompanySettings.Default.isLAN = pIsLAN;
            CompanySettings.Default.Save();
        }

        public static bool CheckSettingIsLAN()
        {
            return CompanySettings.Default.isLAN;
        }
        #endregion

        #region - Test -
        public static bool TestConnection()
        {
            return TestKey(ViewKey()) == 1;
        }

        public static bool TestConnection(string pUser, string pPassword, string pServer, string pDatabase)
        {
            return TestKey(ConnectionString(pUser, pPassword, pServer, pDatabase)) == 1;
        }

        /// <summary>
        /// 1 when the database opens, 0 when the server answers but has no such database, -1
        /// otherwise.
        /// </summary>
        public static int TestConnectionAlt(string pUser, string pPassword, string pServer, string pDatabase)
        {
            return TestKey(ConnectionString(pUser, pPassword, pServer, pDatabase));
        }

        private static int TestKey(string pKey)
        {
            if (String.IsNullOrEmpty(pKey)) return -1;
            try
            {
                using (NpgsqlConnection lConn = new NpgsqlConnection(pKey))
                    lConn.Open();
                return 1;
            }
            catch (PostgresException lEx) when (lEx.SqlState == "3D000")
            {
                return 0;
            }
            catch (Exception lEx)
            {
                TraceFns.WriteLineIf(true, "Data server connection failed: " + lEx.Message);
                return -1;
            }
        }
        #endregion

        #region - Private -
        private static string ConnectionString(string pUser, string pPassword, string pServer, string pDatabase)
        {
            NpgsqlConnectionStringBuilder lBuilder = new NpgsqlConnectionStringBuilder();
            lBuilder.Host = pServer;
            lBuilder.Database = pDatabase;
            lBuilder.Username = pUser;
            lBuilder.Password = pPassword;
            return lBuilder.ConnectionString;
        }

        private static void StoreKey(string pKey)
        {
            CompanySettings.Default.DataServerKey = pKey;
            IdeaBladeConfig lConfig = IdeaBladeConfig.Instance;
            if (!String.IsNullOrEmpty(pKey) && lConfig.RdbKeys.Count > 0)
                lConfig.RdbKeys[0].Connection = pKey;
        }
        #endregion
    }
}
