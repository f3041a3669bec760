/*
 * Reads the lines of one transfer of the current company from the data server, in Id order, and
 * tells whether a transfer line is absent.
 */
using System.ComponentModel;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    public class cTransferDetail
    {
        /// <summary>
        /// The lines of one transfer, in Id order.
        /// </summary>
        public static EntityList<TransferDetail> get_List(TransferHeader pHeader)
        {
            RdbQuery lQuery = new RdbQuery(typeof(TransferDetail));
            lQuery.AddClause(TransferDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            // Matching CompanyCode as well as TransferId keeps another company's transfer with the
            // same TransferId out of the list.
            lQuery.AddClause(TransferDetailDataRow.TransferIdEntityColumn, EntityQueryOp.EQ, pHeader.TransferId);
            lQuery.AddOrderBy(TransferDetailDataRow.IdEntityColumn, ListSortDirection.Ascending);

            EntityList<TransferDetail> lList = new EntityList<TransferDetail>();
            lList.ReplaceRange(cPersMgr.GetEntities<TransferDetail>(lQuery, QueryStrategy.Normal));
            return lList;
        }

        /// <summary>
        /// A line counts as absent when it is null or the persistence null entity, which a read
        /// returns when nothing matches.
        /// </summary>
        public static bool isNullEntity(TransferDetail pItem)
        {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else return false;
        }
    }
}
