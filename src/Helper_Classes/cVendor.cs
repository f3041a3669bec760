/*
 * Queries the current company's vendors, dropping inactive ones unless asked to keep them, sorts
 * them by the Company column ascending and returns them in a new EntityList.
 */
using System.ComponentModel;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    public class cVendor
    {
        /// <summary>
        /// The company's vendors by name; inactive ones only when pIncludeInactive is true.
        /// </summary>
        public static EntityList<Vendor> getActive(bool pIncludeInactive)
        {
            RdbQuery lQuery = new RdbQuery(typeof(Vendor));
            lQuery.AddClause(VendorDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            if (!pIncludeInactive)
                lQuery.AddClause(VendorDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            lQuery.AddOrderBy(VendorDataRow.CompanyEntityColumn, ListSortDirection.Ascending);

            EntityList<Vendor> lList = new EntityList<Vendor>();
            // A new list is built on every call, so callers such as lookup editors never share one
            // list object.
            lList.ReplaceRange(cPersMgr.GetEntities<Vendor>(lQuery, QueryStrategy.Normal));
            return lList;
        }
    }
}
