/*
 * Builds a ReceivingDetail for a receiving header from an Inventory item, copying its description
 * and cost, and tests details for null or null-entity.
 */
using Model;
using IdeaBlade.Util;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace FrontEndV1_4.Helper_Classes
{
    public class cReceivingDetail {

        public static ReceivingDetail CreateNew(ReceivingHeader pHeader, Inventory pItem, decimal quantity) {

            // The detail is keyed by the header's LocationId and ReceivingNum plus the item's
            // ItemNum.
            ReceivingDetail tNewItem = ReceivingDetail.Create(Form1.mPersMgr, pHeader.LocationId, pHeader.ReceivingNum, null, pItem.ItemNum);

            tNewItem.Description = pItem.Description;
            tNewItem.Cost = pItem.Cost;
            // OrigCost starts equal to the copied Cost.
            tNewItem.OrigCost = tNewItem.Cost;
            tNewItem.Quantity = quantity;

            return tNewItem;
        }

        public static bool isNullEntity(ReceivingDetail pItem) {
            if (pItem == null) return true;
            if (pItem.IsNullEntity) return true;

            return false;
        }
    }
}
