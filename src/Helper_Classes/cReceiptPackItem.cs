/*
 * Loads the ReceiptPackItem rows that belong to one receipt line, matched by company and by the
 * line's Id.
 */
using Model;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace FrontEndV1_4.Helper_Classes
{
    public class cReceiptPackItem
    {
        public static EntityList<ReceiptPackItem> getList(ReceiptDetail pItem)
        {
            EntityList<ReceiptPackItem> theList = new EntityList<ReceiptPackItem>();
            RdbQuery q = new RdbQuery(typeof(ReceiptPackItem));

            //  set the default query clauses
            q.AddClause(ReceiptPackItemDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);

            // pItem must not be null, because its Id is read when the clause is built.
            q.AddClause(ReceiptPackItemDataRow.ReceiptDetailIdEntityColumn, EntityQueryOp.EQ, pItem.Id);

            theList.ReplaceRange(cPersMgr.GetEntities<ReceiptPackItem>(q, QueryStrategy.Normal));
            return theList;
        }
    }
}
