/*
 * Static helpers for InvStoreQuantity rows. Queries limited to the current company code return
 * active rows by item, by item and inventory group, or by department, and other helpers read text
 * from the linked Inventory entity or the current company's location labels. A last routine passes
 * modified rows to cQtyUpdate. Single-row lookups pass their result through isNullEntity, so
 * callers get either a usable entity or null. getOnHandQty builds on the two-argument getActive,
 * and UpdateFields builds on getModified.
 */
using System;
using System.Collections.Generic;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Helper_Classes {
    /// <summary>
    /// cInvStoreQuantity Helper Class
    /// TableName   : InvStoreQuantity
    /// DataRow     : InvStoreQuantityDataRow
    /// EntityType  : InvStoreQuantity
    /// </summary>
    public class cInvStoreQuantity {
        #region==Entity Extended Properties==
        /// <summary>
        /// Any exception while reading through the related Inventory, such as a null storeQuantity
        /// or a missing Inventory, yields an empty string; a null Attribute read without error is
        /// returned as null.
        /// </summary>
        public static string Attribute(InvStoreQuantity storeQuantity) {
            string tempS;

            try {
                tempS = storeQuantity.Inventory.Attribute;
            }
            catch (Exception) {
                tempS = "";
            }
            return tempS;
        }

        /// <summary>
        /// Same fallback as Attribute, reading the Inventory's Description.
        /// </summary>
        public static string Description(InvStoreQuantity storeQuantity) {
            string tempS;

            try {
                tempS = storeQuantity.Inventory.Description;
            }
            catch (Exception) {
                tempS = "";
            }
            return tempS;
        }

        /// <summary>
        /// Returns every active row for the item in the current company across all inventory
        /// groups, queried through Form1.mPersMgr with the Normal strategy; the result is a new
        /// list that the caller can change.
        /// </summary>
        public static EntityList<InvStoreQuantity> getActive(long? itemNum) {
            RdbQuery rdbQry;
            EntityList<InvStoreQuantity> entityList;

            rdbQry = new RdbQuery(typeof(InvStoreQuantity));
            rdbQry.AddClause(InvStoreQuantityDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            rdbQry.AddClause(InvStoreQuantityDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            rdbQry.AddClause(InvStoreQuantityDataRow.ItemNumEntityColumn, EntityQueryOp.EQ, itemNum);

            entityList = new EntityList<Model.InvStoreQuantity>();
            entityList.AddRange(Form1.mPersMgr.GetEntities<InvStoreQuantity>(rdbQry, QueryStrategy.Normal));
            return entityList;
        }

        /// <summary>
        /// Convenience overload that uses QueryStrategy.Normal.
        /// </summary>
        public static InvStoreQuantity getActive(long? itemNum, long? invGroupId) {
            return getActive(itemNum, invGroupId, QueryStrategy.Normal);
        }

        /// <summary>
        /// Filters on company, active flag, item and inventory group; GetEntity's result goes
        /// through isNullEntity, so a null entity or one without a company code comes back as null.
        /// </summary>
        public static InvStoreQuantity getActive(long? itemNum, long? invGroupId, QueryStrategy queryStrategy) {
            RdbQuery rdbQry;
            InvStoreQuantity dataRow;

            rdbQry = new RdbQuery(typeof(InvStoreQuantity));
            rdbQry.AddClause(InvStoreQuantityDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            rdbQry.AddClause(InvStoreQuantityDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            rdbQry.AddClause(InvStoreQuantityDataRow.ItemNumEntityColumn, EntityQueryOp.EQ, itemNum);
            rdbQry.AddClause(InvStoreQuantityDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
            dataRow = cPersMgr.GetEntity<InvStoreQuantity>(rdbQry, queryStrategy);
            if (!isNullEntity(dataRow)) return dataRow;
            return null;
        }

        public static InvStoreQuantity getItem_StorePrice(long? itemNum, long? invGroupId, IdeaBlade.Persistence.QueryStrategy queryStrategy) {
            RdbQuery rdbQry;
            InvStoreQuantity dataRow;

            rdbQry = new RdbQuery(typeof(InvStoreQuantity));
            rdbQry.AddClause(InvStoreQuantityDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            rdbQry.AddClause(InvStoreQuantityDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            rdbQry.AddClause(InvStoreQuantityDataRow.ItemNumEntityColumn, EntityQueryOp.EQ, itemNum);
            rdbQry.AddClause(InvStoreQuantityDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
            // This extra clause compares StorePrice against null with NE; the other filters match
            // getActive.
            rdbQry.AddClause(InvStoreQuantityDataRow.StorePriceEntityColumn, EntityQueryOp.NE, null);
            dataRow = cPersMgr.GetEntity<InvStoreQuantity>(rdbQry, queryStrategy);
            if (!isNullEntity(dataRow)) return dataRow;
            return null;
        }

        /// <summary>
        /// Queries through the supplied manager rather than Form1.mPersMgr and has no item filter,
        /// so it returns all active rows of the group whose related Inventory has the given
        /// department code.
        /// </summary>
        public static EntityList<InvStoreQuantity> getList_Dept(PersistenceManager pPersMgr, long? invGroupId, long? departmentCode, IdeaBlade.Persistence.QueryStrategy queryStrategy) {
            RdbQuery rdbQry;
            RdbSubquery rdbSub;
            EntityList<InvStoreQuantity> entityList;

            rdbQry = new RdbQuery(typeof(InvStoreQuantity));
            rdbQry.AddClause(InvStoreQuantityDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            rdbQry.AddClause(InvStoreQuantityDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            rdbQry.AddClause(InvStoreQuantityDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
            // The subquery follows the Inventory_InvStoreQuantity relation, so the department
            // clause is tested on the Inventory row, not on InvStoreQuantity.
            rdbSub = rdbQry.AddSubquery(EntityRelations.Inventory_InvStoreQuantity);
            rdbSub.AddClause(InventoryDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, departmentCode);

            entityList = new EntityList<Model.InvStoreQuantity>();
            entityList.AddRange(pPersMgr.GetEntities<InvStoreQuantity>(rdbQry, queryStrategy));
            return entityList;
        }

        /// <summary>
        /// Reads the entities held by Form1.mPersMgr whose row state is Modified; no company filter
        /// is applied here.
        /// </summary>
        public static EntityList<InvStoreQuantity> getModified() {
            return Form1.mPersMgr.GetEntities<InvStoreQuantity>(System.Data.DataRowState.Modified);
        }

        /// <summary>
        /// A missing or company-less row gives 0 instead of an exception; otherwise LocationOHQty
        /// is converted with cConvert.ToInt64. For example, with no active row for item 5 in group
        /// 2 the result is 0.
        /// </summary>
        public static long getOnHandQty(long? itemNum, long? invGroupId) {
            InvStoreQuantity storeQuantity;
            long totalOnHandQty;

            storeQuantity = getActive(itemNum, invGroupId);
            if (storeQuantity == null) return 0;

            totalOnHandQty = cConvert.ToInt64(storeQuantity.LocationOHQty);
            return totalOnHandQty;
        }

        /// <summary>
        /// Counterpart of getModified for entities in the Unchanged row state.
        /// </summary>
        public static EntityList<InvStoreQuantity> getUnchanged() {
            return Form1.mPersMgr.GetEntities<InvStoreQuantity>(System.Data.DataRowState.Unchanged);
        }

        /// <summary>
        /// Three cases count as no entity: a null reference, IdeaBlade's null entity object, and an
        /// entity whose CompanyCode has no value.
        /// </summary>
        public static bool isNullEntity(InvStoreQuantity pItem) {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else if (!pItem.CompanyCode.HasValue) return true;
            else return false;
        }

        /// <summary>
        /// Falls back to the literal "ItemLoc1" only when reading the current company's label
        /// throws; a null label read without error is returned as null. The properties for
        /// locations 2 to 6 below follow the same pattern.
        /// </summary>
        public static string label_ItemLoc1 {
            get {
                string tempS = "ItemLoc1";
                try {
                    tempS = cCompany.aCurrentCompany.ItemLoc1Label;
                }
                catch (Exception) { }
                return tempS;
            }
        }

        public static string label_ItemLoc2 {
            get {
                string tempS = "ItemLoc2";
                try {
                    tempS = cCompany.aCurrentCompany.ItemLoc2Label;
                }
                catch (Exception) { }
                return tempS;
            }
        }

        public static string label_ItemLoc3 {
            get {
                string tempS = "ItemLoc3";
                try {
                    tempS = cCompany.aCurrentCompany.ItemLoc3Label;
                }
                catch (Exception) { }
                return tempS;
            }
        }

        public static string label_ItemLoc4 {
            get {
                string tempS = "ItemLoc4";
                try {
                    tempS = cCompany.aCurrentCompany.ItemLoc4Label;
                }
                catch (Exception) { }
                return tempS;
            }
        }

        public static string label_ItemLoc5 {
            get {
                string tempS = "ItemLoc5";
                try {
                    tempS = cCompany.aCurrentCompany.ItemLoc5Label;
                }
                catch (Exception) { }
                return tempS;
            }
        }

        public static string label_ItemLoc6 {
            get {
                string tempS = "ItemLoc6";
                try {
                    tempS = cCompany.aCurrentCompany.ItemLoc6Label;
                }
                catch (Exception) { }
                return tempS;
            }
        }

        /// <summary>
        /// Same fallback as Attribute, reading the Inventory's Size.
        /// </summary>
        public static string Size(InvStoreQuantity storeQuantity) {
            string tempS;

            try {
                tempS = storeQuantity.Inventory.Size;
            }
            catch (Exception) {
                tempS = "";
            }
            return tempS;
        }

        /// <summary>
        /// Same fallback as Attribute, reading the Inventory's Sku.
        /// </summary>
        public static string Sku(InvStoreQuantity storeQuantity) {
            string tempS;

            try {
                tempS = storeQuantity.Inventory.Sku;
            }
            catch (Exception) {
                tempS = "";
            }
            return tempS;
        }

        /// <summary>
        /// Hands each modified quantity row to cQtyUpdate, then discards its local changes and
        /// detaches it from the manager; any exception stops the loop, leaves the remaining rows
        /// modified and is passed on to the caller.
        /// </summary>
        public static void UpdateFields() {
            EntityList<InvStoreQuantity> tList;
            InvStoreQuantity tQty;
            tList = new EntityList<InvStoreQuantity>();
            // The modified rows are copied into a local list first, so detaching each entity
            // inside the loop does not disturb the collection being walked.
            tList.AddRange(getModified());
            while (tList.Count > 0) {
                tQty = tList[0];
                // Each pass takes and removes the first element, so the loop ends once every
                // copied row has been handled.
                tList.Remove(tQty);
                cQtyUpdate.UpdateField2(tQty);
                // RejectChanges runs only after UpdateField2 returns, so the local edits are kept
                // until cQtyUpdate has received the row.
                tQty.RejectChanges();
                tQty.RemoveFromManager();
            }
        }
        #endregion
    }
}
