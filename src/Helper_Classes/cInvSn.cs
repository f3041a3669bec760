/*
 * Fetches the serial-number rows tied to one receipt detail, matched either on the detail that
 * received them or on the detail recorded as their return. Both queries are scoped to the current
 * company code, run with the Normal strategy through cPersMgr and copy the results into a new
 * EntityList. isNullEntity gives the same three-way absence test the other helpers use.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using Model;

namespace FrontEndV1_4.Helper_Classes
{
    public class cInvSn
    {
        public static EntityList<InvSN> getList(ReceiptDetail pDetail)
        {
            EntityList<InvSN> _Value = new EntityList<InvSN>();

            RdbQuery _RdbQuery = new RdbQuery(typeof(InvSN));
            _RdbQuery.AddClause(InvSNDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            _RdbQuery.AddClause(InvSNDataRow.ReceiptDetailIdEntityColumn, EntityQueryOp.EQ, pDetail.Id);
            _Value.ReplaceRange(cPersMgr.GetEntities<InvSN>(_RdbQuery, QueryStrategy.Normal));

            return _Value;
        }

        /// <summary>
        /// Same as getList except that pDetail.Id is matched against the return receipt detail
        /// column, so the two lists can differ for the same detail.
        /// </summary>
        public static EntityList<InvSN> getList_Return(ReceiptDetail pDetail)
        {
            EntityList<InvSN> retList = new EntityList<InvSN>();

            RdbQuery rdbQuery = new RdbQuery(typeof(InvSN));
            rdbQuery.AddClause(InvSNDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            rdbQuery.AddClause(InvSNDataRow.ReceiptDetailIdReturnEntityColumn, EntityQueryOp.EQ, pDetail.Id);
            retList.ReplaceRange(cPersMgr.GetEntities<InvSN>(rdbQuery, QueryStrategy.Normal));

            return retList;
        }

        public static bool isNullEntity(InvSN pItem)
        {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else if (pItem.CompanyCode == null) return true;
            else return false;
        }
    }
}
