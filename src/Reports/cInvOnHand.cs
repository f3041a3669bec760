/*
 * Lists on-hand stock for the current store by querying the active InvStoreQuantity rows of the
 * current company and inventory group, with their Inventory records loaded in the same fetch. Rows
 * with a zero on-hand quantity or a non-inventory item are dropped. Each kept row becomes a
 * cInvOnHandData, and the list is sorted by Sku. The count and countTotal fields track the loop
 * for getProgressUnit.
 */
using System;
using System.Collections.Generic;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using FrontEndV1_4.Helper_Classes;

namespace FrontEndV1_4.Reports
{
    /// <summary>
    /// Inventory On Hand: every active item of the current store whose on-hand quantity is not
    /// zero, by Sku.
    /// </summary>
    public class cInvOnHand
    {
        private static int count;
        private static int countTotal;
        public static bool asyncRunning = false;
        public static string progressString = "";

        public static cInvOnHandResult RunReport(PersistenceManager pPersMgr)
        {
            DateTime startTime = DateTime.Now;
            cInvOnHandResult result = new cInvOnHandResult();

            RdbQuery query = new RdbQuery(typeof(InvStoreQuantity));
            query.AddClause(InvStoreQuantityDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            query.AddClause(InvStoreQuantityDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, cCompany.currentInvGroupId);
            query.AddClause(InvStoreQuantityDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            // The span loads the related Inventory together with the quantities, so row.Inventory
            // below does not need a separate fetch for each row.
            query.AddSpan(EntityRelations.Inventory_InvStoreQuantity);
            EntityList<InvStoreQuantity> rows = pPersMgr.GetEntities<InvStoreQuantity>(query, QueryStrategy.Normal);

            count = 0;
            countTotal = rows.Count;
            foreach (InvStoreQuantity row in rows)
            {
                count++;
                // IsNonInventory != true keeps items where the flag is false or null; a negative
                // quantity such as -2 is kept, because only zero is excluded.
                if (cConvert.ToDecimal(row.LocationOHQty) != 0 && row.Inventory.IsNonInventory != true)
                    result.reportData.Add(new cInvOnHandData(row));
            } //foreach
            // An ordinal compare sorts by character code, so "B10" comes before "B9" and upper
            // case comes before lower case.
            result.reportData.Sort((a, b) => string.Compare(a.Sku, b.Sku, StringComparison.Ordinal));

            cDebug.log_Report("Inventory On Hand", startTime);
            return result;
        }

        /// <summary>
        /// Whole percentage of the rows processed (0 before the query returns).
        /// </summary>
        public static int getProgressUnit
        {
            // Rounds down; for example, 5 of 6 rows gives 500 / 6 = 83.
            get { return countTotal <= 0 ? 0 : (100 * count) / countTotal; }
        }
    }

    public class cInvOnHandData
    {
        public cInvOnHandData(InvStoreQuantity pRow)
        {
            // Sku is trimmed here, so the Sku sort compares the trimmed values.
            Sku = cString.Trim(pRow.Inventory.Sku);
            Description = cString.Trim(pRow.Inventory.Description);
            OnHandQty = cConvert.ToDecimal(pRow.LocationOHQty);
        }

        public string Sku { get; set; }
        public string Description { get; set; }
        public decimal OnHandQty { get; set; }
    }

    public class cInvOnHandResult
    {
        public List<cInvOnHandData> reportData = new List<cInvOnHandData>();
    }
}
