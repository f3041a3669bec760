using System.ComponentModel;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// Tender types (Cash, Check, Credit Card...) of the current company.
    /// </summary>
    public class cTenderType
    {
        /// <summary>
        /// The company's tender types, in Id order, read through the shared manager.
        /// </summary>
        public static EntityList<TenderType> getDefault()
        {
            return getDefault(Form1.mPersMgr, cPersMgr.DefaultStrategy);
        }

        /// <summary>
        /// The company's tender types in Id order from the given manager and strategy.
        /// </summary>
        public static EntityList<TenderType> getDefault(PersistenceManager pPersMgr, QueryStrategy pStrategy)
        {
            RdbQuery lQuery = new RdbQuery(typeof(TenderType));
            lQuery.AddClause(TenderTypeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            lQuery.AddOrderBy(TenderTypeDataRow.IdEntityColumn, ListSortDirection.Ascending);

            EntityList<TenderType> lList = new EntityList<TenderType>();
            lList.ReplaceRange(pPersMgr.GetEntities<TenderType>(lQuery, pStrategy));
            return lList;
        }

        /// <summary>
        /// The company's "Cash" tender type (the null entity when there is none).
        /// </summary>
        public static TenderType getCash()
        {
            RdbQuery lQuery = new RdbQuery(typeof(TenderType));
            lQuery.AddClause(TenderTypeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            lQuery.AddClause(TenderTypeDataRow.TenderTypeEntityColumn, EntityQueryOp.EQ, "Cash");
            return cPersMgr.GetEntity<TenderType>(lQuery, cPersMgr.DefaultStrategy);
        }

        public static bool isNullEntity(TenderType pItem)
        {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else return false;
        }
    }
}
