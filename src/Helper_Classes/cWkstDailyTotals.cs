/*
 * Looks up workstation daily total records for the current company code, inventory group id and
 * location id, which both methods read from cCompany's static members each time they run. Those
 * values must be set before either method is called. The first method orders matches by DayStart
 * and passes the query to cPersMgr.GetEntity for one entity. The second filters on an exact
 * DayStart and returns the list from cPersMgr.GetEntities.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using Model;
using IdeaBlade.Persistence.Rdb;

namespace FrontEndV1_4.Helper_Classes
{
    public class cWkstDailyTotals
    {
        public static Model.WkstDailyTotal GetWkstDailyTotals(QueryStrategy queryStrategy)
        {
            RdbQuery qry = new RdbQuery(typeof(Model.WkstDailyTotal));
            qry.AddClause(Model.WkstDailyTotalDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            qry.AddClause(Model.WkstDailyTotalDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, cCompany.currentInvGroupId);
            qry.AddClause(Model.WkstDailyTotalDataRow.LocationIdEntityColumn, EntityQueryOp.EQ, cCompany.LocationId);
            // Descending order puts the latest DayStart first in the query handed to GetEntity.
            qry.AddOrderBy(Model.WkstDailyTotalDataRow.DayStartEntityColumn, System.ComponentModel.ListSortDirection.Descending);
            return cPersMgr.GetEntity<Model.WkstDailyTotal>(qry, queryStrategy);
        }

        public static EntityList<Model.WkstDailyTotal> GetWkstDailyTotals(DateTime dayStart, QueryStrategy queryStrategy)
        {
            RdbQuery qry = new RdbQuery(typeof(Model.WkstDailyTotal));
            qry.AddClause(Model.WkstDailyTotalDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            qry.AddClause(Model.WkstDailyTotalDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, cCompany.currentInvGroupId);
            qry.AddClause(Model.WkstDailyTotalDataRow.LocationIdEntityColumn, EntityQueryOp.EQ, cCompany.LocationId);
            // This is an exact equality test, so dayStart must match the stored value including
            // its time part.
            qry.AddClause(Model.WkstDailyTotalDataRow.DayStartEntityColumn, EntityQueryOp.EQ, dayStart);
            return cPersMgr.GetEntities<Model.WkstDailyTotal>(qry, queryStrategy);
        }   
    }
}
