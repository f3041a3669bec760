using System;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using Model;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// Brings the remote data server's schema up to the version this program requires.
    /// </summary>
    public class cUpdateModel
    {
        /// <summary>
        /// Runs, through the server, each DB_Upgrade script above AppSettings.currDBVersion up to
        /// reqDBVersion, and leaves what each returned in Form1.modelUpdateResult.
        /// </summary>
        public static void Update()
        {
            Form1.modelUpdateResult = "Update Model";

            RdbQuery lQuery = new RdbQuery(typeof(DB_Upgrade));
            lQuery.AddClause("Version", EntityQueryOp.GT, Settings.AppSettings.Default.currDBVersion);
            lQuery.AddClause("Version", EntityQueryOp.LE, Settings.AppSettings.Default.reqDBVersion);

            EntityList<DB_Upgrade> lUpgrades = new EntityList<DB_Upgrade>();
            lUpgrades.ReplaceRange(Form1.mPersMgr.GetEntities<DB_Upgrade>(lQuery, QueryStrategy.Normal));
            lUpgrades.ApplySort("Version", System.ComponentModel.ListSortDirection.Ascending, false);

            foreach (DB_Upgrade lUpgrade in lUpgrades)
            {
                string lResult = (string)Form1.mPersMgr.InvokeServerMethod(DB_Upgrade.UpdateSchema, lUpgrade.UpgradeScript);
                Form1.modelUpdateResult += Environment.NewLine + string.Format("Version {0}: {1}", lUpgrade.Version, lResult);
            } //foreach

            cDebug.log_Connection(Form1.modelUpdateResult);
        }
    }
}
