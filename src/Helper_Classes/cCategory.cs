/*
 * Loads the current company's active categories, sorted by description, into a new EntityList. One
 * overload uses the shared Form1.mPersMgr; the other runs the same query on a given persistence
 * manager with cPersMgr.DefaultStrategy.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using FrontEndV1_4;
using System.ComponentModel;

namespace FrontEndV1_4.Helper_Classes
{
    public class cCategory
    {
        public static EntityList<Model.Categories> getActive()
        {
            return getActive(Form1.mPersMgr);
        }
        public static EntityList<Model.Categories> getActive(PersistenceManager pPersMgr)
        {
            RdbQuery pQuery = new RdbQuery(typeof(Categories));
            pQuery.AddClause( CategoriesDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            // Only rows whose Inactive equals false match; unlike the barcode queries there is no
            // Or clause for null.
            pQuery.AddClause( CategoriesDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            pQuery.AddOrderBy(CategoriesDataRow.DescriptionEntityColumn, ListSortDirection.Ascending);

            EntityList<Categories> pList = new EntityList<Categories>();
            pList.ReplaceRange(pPersMgr.GetEntities<Categories>(pQuery, cPersMgr.DefaultStrategy));
            return pList;
        }
    }
}
