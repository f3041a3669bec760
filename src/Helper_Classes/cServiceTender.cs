using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// Payments taken on service orders.
    /// </summary>
    public class cServiceTender
    {
        /// <summary>
        /// Every service-order payment taken from dateStart to dateEnd, with its card charges.
        /// </summary>
        public static EntityList<ServiceTender> getList(DateTime dateStart, DateTime dateEnd)
        {
            RdbQuery lQuery = new RdbQuery(typeof(ServiceTender));
            lQuery.AddClause(ServiceTenderDataRow.DateTimeEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
            lQuery.AddSpan(EntityRelations.ServiceTender_ReceiptCharge);

            EntityList<ServiceTender> lList = new EntityList<ServiceTender>();
            lList.ReplaceRange(cPersMgr.GetEntities<ServiceTender>(lQuery, QueryStrategy.Normal));
            return lList;
        }
    }
}
