using System;
using System.ComponentModel;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// Payments taken on sales orders.
    /// </summary>
    public class cSOPayment
    {
        /// <summary>
        /// Every sales-order payment taken from dateStart to dateEnd, with its card charges.
        /// </summary>
        public static EntityList<SOPayment> getList(DateTime dateStart, DateTime dateEnd)
        {
            RdbQuery lQuery = new RdbQuery(typeof(SOPayment));
            lQuery.AddClause(SOPaymentDataRow.DateTimeEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
            lQuery.AddSpan(EntityRelations.SOPayment_ReceiptCharge);

            EntityList<SOPayment> lList = new EntityList<SOPayment>();
            lList.ReplaceRange(cPersMgr.GetEntities<SOPayment>(lQuery, QueryStrategy.Normal));
            return lList;
        }

        /// <summary>
        /// The payments of one sales order in the order they were taken (Id order).
        /// </summary>
        public static EntityList<SOPayment> getList(SOHeader pHeader)
        {
            RdbQuery lQuery = new RdbQuery(typeof(SOPayment));
            lQuery.AddClause(SOPaymentDataRow.SOHeaderIdEntityColumn, EntityQueryOp.EQ, pHeader.Id);
            lQuery.AddOrderBy(SOPaymentDataRow.IdEntityColumn, ListSortDirection.Ascending);

            EntityList<SOPayment> lList = new EntityList<SOPayment>();
            lList.ReplaceRange(cPersMgr.GetEntities<SOPayment>(lQuery, QueryStrategy.Normal));
            return lList;
        }
    }
}
