/*
 * Loads the active PackagesItem rows of one package group for the current company, either the
 * single row flagged as default or all of them. In both cases a span brings the related Inventory
 * rows back with the same query. getDefault passes its result through isNullEntity, so a lookup
 * with no match gives the caller null rather than a null entity object.
 */
using System.Collections.Generic;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Helper_Classes {
    /// <summary>
    /// cPackagesItem Helper Class
    /// TableName   : PackagesItem
    /// DataRow     : PackagesItemDataRow
    /// EntityType  : PackagesItem
    /// </summary>
    public class cPackagesItem {
        #region==Entity Extended Properties==
        /// <summary>
        /// Returns null when the group has no active default item; pGroup must not be null because
        /// its Id is read directly.
        /// </summary>
        public static Model.PackagesItem getDefault(PackagesGroup pGroup) {
            RdbQuery rdbQry;
            Model.PackagesItem iItem;

            rdbQry = new RdbQuery(typeof(Model.PackagesItem));
            rdbQry.AddClause(PackagesItemDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            rdbQry.AddClause(PackagesItemDataRow.PackagesGroupIdEntityColumn, EntityQueryOp.EQ, pGroup.Id);
            rdbQry.AddClause(PackagesItemDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            rdbQry.AddClause(PackagesItemDataRow.IsDefaultItemEntityColumn, EntityQueryOp.EQ, true);
            // The span on Inventory_PackagesItem asks the query to return the linked Inventory
            // rows together with the package items.
            rdbQry.AddSpan(EntityRelations.Inventory_PackagesItem);
            iItem = cPersMgr.GetEntity<Model.PackagesItem>(rdbQry, IdeaBlade.Persistence.QueryStrategy.Normal);
            if (!isNullEntity(iItem)) return iItem;
            return null;
        }

        /// <summary>
        /// Same filters as getDefault without the default flag, so every active item of the group
        /// is returned, possibly none.
        /// </summary>
        public static EntityList<Model.PackagesItem> getList(PackagesGroup pGroup) {
            EntityList<Model.PackagesItem> entityList;
            RdbQuery rdbQry;

            entityList = new EntityList<Model.PackagesItem>();
            rdbQry = new RdbQuery(typeof(Model.PackagesItem));
            rdbQry.AddClause(PackagesItemDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            rdbQry.AddClause(PackagesItemDataRow.PackagesGroupIdEntityColumn, EntityQueryOp.EQ, pGroup.Id);
            rdbQry.AddClause(PackagesItemDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            rdbQry.AddSpan(EntityRelations.Inventory_PackagesItem);
            entityList.AddRange(cPersMgr.GetEntities<Model.PackagesItem>(rdbQry, IdeaBlade.Persistence.QueryStrategy.Normal));
            return entityList;
        }

        public static bool isNullEntity(Model.PackagesItem pItem) {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else if (!pItem.CompanyCode.HasValue) return true;
            else return false;
        }
        #endregion
    }
}
