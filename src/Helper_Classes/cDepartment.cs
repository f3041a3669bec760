/*
 * Loads the current company's active departments, ordered by description, into a new EntityList,
 * either through the shared Form1.mPersMgr or through a given persistence manager.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using FrontEndV1_4;
using System.ComponentModel;

namespace FrontEndV1_4.Helper_Classes
{
    public class cDepartment
    {
        public static EntityList<Model.Departments> getActive()
        {
            return getActive(Form1.mPersMgr);
        }
        public static EntityList<Model.Departments> getActive(PersistenceManager pPersMgr)
        {
            RdbQuery pQuery = new RdbQuery(typeof(Departments));
            pQuery.AddClause( DepartmentsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            // Inactive must equal false; rows with a null Inactive do not match this clause.
            pQuery.AddClause( DepartmentsDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            pQuery.AddOrderBy(DepartmentsDataRow.DescriptionEntityColumn, ListSortDirection.Ascending);

            EntityList<Departments> pList = new EntityList<Departments>();
            pList.ReplaceRange(pPersMgr.GetEntities<Departments>(pQuery, cPersMgr.DefaultStrategy));
            return pList;
        }
    }
}
