using System.ComponentModel;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    public class cTimeClock
    {
        /// <summary>
        /// The employee's latest time-clock record when it has no CheckOut yet (the employee is
        /// clocked in); null otherwise.
        /// </summary>
        public static TimeClock getLast_nullCheckOut(long? pEmployeeId)
        {
            RdbQuery lQuery = new RdbQuery(typeof(TimeClock));
            lQuery.AddClause(TimeClockDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            lQuery.AddClause(TimeClockDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, pEmployeeId);
            lQuery.AddOrderBy(TimeClockDataRow.CheckInEntityColumn, ListSortDirection.Descending);
            TimeClock lLast = cPersMgr.GetEntity<TimeClock>(lQuery, QueryStrategy.Normal);

            if (lLast == null || lLast.IsNullEntity || lLast.CheckOut != null) return null;
            return lLast;
        }
    }
}
