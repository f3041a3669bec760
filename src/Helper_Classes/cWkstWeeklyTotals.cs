/*
 * Fetches the weekly total rows of one workstation, matched on company code, current inventory
 * group and location id, newest WeekStart first, and returns them in a new EntityList; the caller
 * picks the QueryStrategy handed to the shared persistence manager.
 */
using System.ComponentModel;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    public class cWkstWeeklyTotals
    {
        /// <summary>
        /// This workstation's weekly rows, latest WeekStart first, so index 0 is the current or
        /// most recent week.
        /// </summary>
        public static EntityList<WkstWeeklyTotal> GetWkstWeeklyTotals(QueryStrategy queryStrategy)
        {
            RdbQuery qry = new RdbQuery(typeof(WkstWeeklyTotal));
            // Clauses added without an operator apply together, so a row must match all three
            // values to be returned.
            qry.AddClause(WkstWeeklyTotalDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            qry.AddClause(WkstWeeklyTotalDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, cCompany.currentInvGroupId);
            qry.AddClause(WkstWeeklyTotalDataRow.LocationIdEntityColumn, EntityQueryOp.EQ, cCompany.LocationId);
            qry.AddOrderBy(WkstWeeklyTotalDataRow.WeekStartEntityColumn, ListSortDirection.Descending);

            EntityList<WkstWeeklyTotal> lList = new EntityList<WkstWeeklyTotal>();
            lList.ReplaceRange(cPersMgr.GetEntities<WkstWeeklyTotal>(qry, queryStrategy));
            return lList;
        }
    }
}
