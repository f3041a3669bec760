/*
 * Looks up the active PackagesGroup rows of one inventory item for the current company, and
 * supplies the null-entity test used for single group rows.
 */
using System.Collections.Generic;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Helper_Classes {
    /// <summary>
    /// cPackagesGroup Helper Class
    /// TableName   : PackagesGroup
    /// DataRow     : PackagesGroupDataRow
    /// EntityType  : PackagesGroup
    /// </summary>
    public class cPackagesGroup {
        #region==Entity Extended Properties==
        public static EntityList<PackagesGroup> getList(Inventory pItem) {
            EntityList<PackagesGroup> entityList;
            RdbQuery rdbQry;

            entityList = new EntityList<PackagesGroup>();
            rdbQry = new RdbQuery(typeof(PackagesGroup));
            rdbQry.AddClause(PackagesGroupDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            // pItem must not be null because its ItemNum is read directly; the result is a new
            // list the caller owns and may be empty.
            rdbQry.AddClause(PackagesGroupDataRow.ItemNumEntityColumn, EntityQueryOp.EQ, pItem.ItemNum);
            rdbQry.AddClause(PackagesGroupDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            entityList.AddRange(cPersMgr.GetEntities<PackagesGroup>(rdbQry, IdeaBlade.Persistence.QueryStrategy.Normal));
            return entityList;
        }

        /// <summary>
        /// A null reference, the null entity object or a missing CompanyCode all count as no group.
        /// </summary>
        public static bool isNullEntity(PackagesGroup pItem) {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else if (!pItem.CompanyCode.HasValue) return true;
            else return false;
        }
        #endregion
    }
}
