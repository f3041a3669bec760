/*
 * Creates, restores and upgrades the application's SQL Server database through SQL Server
 * Management Objects. Each method builds a SQL authentication connection string from the given
 * server, user and password. Creation runs an embedded script and reports failure through its
 * return value plus the shared CreateDatabaseError text. Restore reports failure only through its
 * return value, and upgrade lets exceptions reach the caller.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using System.IO;
using System.Reflection;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using IdeaBlade.Util;

namespace FrontEndV1_4
{
    class UiHelper
    {
        public static string CreateDatabaseError;
        public static string EntitySetEncryptionKey;
        /// <summary>
        /// Returns true once the script has run; on any exception it stores the message in
        /// CreateDatabaseError and returns false. The error text is cleared first, so a message
        /// from an earlier call is not left behind.
        /// </summary>
        internal static bool CreateDatabase(string aUserId, string aPassword, string aServer, string aDatabase)
        {
            TraceFns.WriteLineIf(true, "Attempting to create new Database.");

            string sConString = "Data Source=" + aServer + ";Password=" + aPassword + ";Persist Security Info=True;User ID=" + aUserId + ";Initial Catalog=master";

            SqlConnection myConn = null;
            Server server = null;
            Database database = null;

            CreateDatabaseError = "";

            try
            {
                // read the entire script file into a string
                string sql = string.Empty;
                // If the resource is missing, the stream is null and the StreamReader constructor
                // throws, which ends in the catch and a false result.
                using (Stream stream = Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("WindowsApplication2.Resources.StoreMasterPOS.sql"))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        sql = reader.ReadToEnd();
                    }
                }

                // the script creates the database under its default name,
                // so it is renamed to the one the user assigns.
                string databaseName = "[" + (aDatabase ?? string.Empty).Replace("]", "]]") + "]";
                sql = sql.Replace("[DaldaRix]", databaseName);
                sql = sql.Replace("[DaldaRix]", databaseName);

                myConn = new SqlConnection(sConString);
                // ServerConnection is used to run the script because its ExecuteNonQuery splits
                // the text on GO batch separators, which a plain SqlCommand does not.
                server = new Server(new ServerConnection(myConn));

                // runs the script which creates the database
                server.ConnectionContext.ExecuteNonQuery(sql); 

                // The lookup uses the plain name without brackets; if no database is found it is
                // simply not set online, and the method still returns true.
                database = server.Databases[aDatabase];
                if (database != null)
                {
                    database.SetOnline();
                }

                return true;
            }
            catch (Exception ex)
            {
                UiHelper.CreateDatabaseError = ex.Message;
                return false;
            }
            finally
            {
                myConn = null;
                server = null;
                database = null;
            }
        }

        //restores the database from a backup file
        internal static bool RestoreDatabaseFromScrath(string aUserId, string aPassword, string aServer, string backUpFile)
        {
            string sConString = "Data Source=" + aServer + ";Password=" + aPassword + ";Persist Security Info=True;User ID=" + aUserId + ";Initial Catalog=master";
            try
            {
                // Always restores under the fixed name DaldaRix, moving the logical data and log
                // files to the paths below.
                string sql = "restore database DaldaRix from disk=@fileName with move 'DaldaRix' to @dbPath, move 'DaldaRix_log' to @logPath";

                Server server;
                Database dbs;
                using (SqlConnection myConn = new SqlConnection(sConString))
                {
                    server = new Server(new ServerConnection(myConn));
                    // The first database on the server is used only to find its primary file
                    // folder, where the restored data and log files are placed.
                    dbs = server.Databases[0];
                    string pathMdf = System.IO.Path.Combine(dbs.PrimaryFilePath, "DaldaRix.mdf");
                    string pathLdf = System.IO.Path.Combine(dbs.PrimaryFilePath, "DaldaRix_Log.ldf");

                    using (SqlCommand myCommand = new SqlCommand(sql, myConn))
                    {
                        // The backup file and target paths go in as parameters rather than being
                        // pasted into the statement text.
                        myCommand.Parameters.AddWithValue("@fileName", backUpFile);
                        myCommand.Parameters.AddWithValue("@dbPath", pathMdf);
                        myCommand.Parameters.AddWithValue("@logPath", pathLdf);

                        // Opening an already open SqlConnection throws, so any open state is
                        // closed before the restore opens it again.
                        if (myConn.State == System.Data.ConnectionState.Open)
                        {
                            myConn.Close();
                        }

                        myConn.Open();

                        
                        myCommand.ExecuteNonQuery();
                        myConn.Close();

                    }
                    server.Refresh();
                    server = null;
                    // A fresh Server object is built after the restore so its database list
                    // includes DaldaRix; if that name is still missing, the null result throws and
                    // the method returns false.
                    server = new Server(new ServerConnection(myConn));
                    dbs = null;
                    dbs = server.Databases["DaldaRix"];
                    dbs.SetOnline();
                    dbs.Refresh();
                }

                server = null;
                dbs = null;
                return true;
            }
            catch
            {
                return false;
            }
        }
        //runs an update script against the database
        internal static void UpgradeDB(string aUserId, string aPassword, string aServer, string aDatabase, String updateScript)
        {
            // The update script runs in the target database, because the connection's initial
            // catalog is aDatabase.
            string sConString = "Data Source=" + aServer + ";Password=" + aPassword + ";Persist Security Info=True;User ID=" + aUserId + ";Initial Catalog=" + aDatabase;

            SqlConnection myConn = null;
            Server server = null;
            string sql = updateScript;

            try
            {
                myConn = new SqlConnection(sConString);
                server = new Server(new ServerConnection(myConn));
                server.ConnectionContext.ExecuteNonQuery(sql);
                server.Refresh();
                TraceFns.WriteLineIf(true, "Change Script run successfully.");
            }
            catch (Exception ex)
            {

                // Any failure is passed back to the caller, and the success trace line is written
                // only when the script completes.
                throw ex;
            }
            finally
            {
                myConn = null;
                server = null;
            }
        }
    }
}
