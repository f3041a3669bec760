/*
 * Loads the ReceiptStaff rows of one receipt and checks staff entities for emptiness, following
 * the same patterns as the header helpers.
 */
using Model;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace FrontEndV1_4.Helper_Classes
{
    public class cReceiptStaff
    {
        /// <summary>
        /// Matches on the company plus the header's LocationId and ReceiptNum, the same keys
        /// cReceiptDetail.getList uses to find a header's lines.
        /// </summary>
        public static  EntityList<ReceiptStaff> getList(ReceiptHeader pHeader)
        {
            EntityList<ReceiptStaff> theList = new EntityList<ReceiptStaff>();
            RdbQuery q = new RdbQuery(typeof(ReceiptStaff));

            //  set the default query clauses
            q.AddClause(ReceiptStaffDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);

            q.AddClause(ReceiptStaffDataRow.LocationIdEntityColumn, EntityQueryOp.EQ, pHeader.LocationId);
            q.AddClause(ReceiptStaffDataRow.ReceiptNumEntityColumn, EntityQueryOp.EQ, pHeader.ReceiptNum);

            theList.ReplaceRange(cPersMgr.GetEntities<ReceiptStaff>(q, QueryStrategy.Normal));
            return theList;
        }

        /// <summary>
        /// Uses the same three-way test as cReceiptHeader.isNullEntity: a null reference, a null
        /// entity, or a null CompanyCode.
        /// </summary>
        public static bool isNullEntity(ReceiptStaff pItem)
        {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else if (pItem.CompanyCode == null) return true;
            else return false;
        }
    }
}
