using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// Changes of an item's quantity on hand in a store (InvStoreQuantity.LocationOHQty), each
    /// recorded in the stock audit (InvQtyAudit) with its reference and source.
    /// </summary>
    public class cQtyUpdate
    {
        /// <summary>
        /// Adds pDelta (negative to take stock out) to the item's quantity in the store, creating
        /// the store row when it is missing, and records the change. The changes stay in
        /// Form1.mPersMgr's cache until the caller saves (cPersMgr.SaveChanges_base).
        /// </summary>
        public static void UpdateQty(long? pItemNum, long? pInvGroupId, long pDelta, string pReference, string pSource)
        {
            UpdateQty(Form1.mPersMgr, pItemNum, pInvGroupId, pDelta, pReference, pSource);
        }

        private static void UpdateQty(PersistenceManager pPersMgr, long? pItemNum, long? pInvGroupId, decimal pDelta, string pReference, string pSource)
        {
            if (pItemNum == null || pInvGroupId == null) return;

            InvStoreQuantity lQty = getRow(pPersMgr, pItemNum, pInvGroupId);
            if (lQty.IsNullEntity)
            {
                lQty = pPersMgr.CreateEntity<InvStoreQuantity>();
                lQty.ItemNum = pItemNum.Value;
                lQty.InvGroupId = pInvGroupId.Value;
                lQty.CompanyCode = cCompany.CompanyCode;
                lQty.Inactive = false;
                lQty.AddToManager();
            } //if
            lQty.LocationOHQty = cConvert.ToDecimal(lQty.LocationOHQty) + pDelta;

            InvQtyAudit lAudit = pPersMgr.CreateEntity<InvQtyAudit>();
            pPersMgr.GenerateId(lAudit, InvQtyAuditDataRow.IdEntityColumn);
            lAudit.CompanyCode = cCompany.CompanyCode;
            lAudit.ItemNum = pItemNum;
            lAudit.InvGroupId = pInvGroupId;
            lAudit.Quantity = pDelta;
            lAudit.Reference = pReference;
            lAudit.Source = pSource;
            lAudit.TimeStamp = DateTime.Now;
            lAudit.AddToManager();
        }

        /// <summary>
        /// Writes the edits of a store row straight to the database, through a manager of its own
        /// (the caller then discards the row's edits): a changed quantity is applied as a change
        /// of quantity (and recorded), other changed values are copied.
        /// </summary>
        public static void UpdateField2(InvStoreQuantity pQty)
        {
            if (pQty.RowState != DataRowState.Modified) return;

            PersistenceManager lPersMgr = new PersistenceManager(Form1.mPersMgr);
            InvStoreQuantity lStored = getRow(lPersMgr, pQty.ItemNum, pQty.InvGroupId);
            if (lStored.IsNullEntity) return;

            foreach (DataColumn lCol in pQty.Table.Columns)
            {
                object lOld = pQty[lCol, DataRowVersion.Original];
                object lNew = pQty[lCol, DataRowVersion.Current];
                if (object.Equals(lOld, lNew)) continue;

                if (lCol.ColumnName == InvStoreQuantityDataRow.LocationOHQtyEntityColumn.ColumnName)
                    UpdateQty(lPersMgr, pQty.ItemNum, pQty.InvGroupId, cConvert.ToDecimal(lNew) - cConvert.ToDecimal(lOld), "Store Quantity Edit", "POS Inventory");
                else
                    lStored[lCol.ColumnName] = lNew;
            } //foreach
            lPersMgr.SaveChanges();
        }

        private static InvStoreQuantity getRow(PersistenceManager pPersMgr, long? pItemNum, long? pInvGroupId)
        {
            RdbQuery lQuery = new RdbQuery(typeof(InvStoreQuantity));
            lQuery.AddClause(InvStoreQuantityDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            lQuery.AddClause(InvStoreQuantityDataRow.ItemNumEntityColumn, EntityQueryOp.EQ, pItemNum);
            lQuery.AddClause(InvStoreQuantityDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, pInvGroupId);
            return pPersMgr.GetEntity<InvStoreQuantity>(lQuery, QueryStrategy.Normal);
        }
    }
}
