/*
 * Represents one transfer line while it is being edited, created empty, from a saved
 * TransferDetail, or from an inventory item with a quantity. The Cost and Quantity setters both
 * recompute ExtCost as cost times quantity, so it follows whichever was set last. Text properties
 * read through the linked Inventory, trim the value and return "" when the item or field is
 * missing. BuildList turns a transfer header's saved details into a list of these lines.
 */
namespace FrontEndV1_4.Helper_Classes
{
    using IdeaBlade.Persistence;
    using System.Collections.Generic;

    public class cTransDetailTemp
    {
        /// <summary>
        /// Backing value for Quantity. Constructors that write it directly skip the ExtCost
        /// recalculation.
        /// </summary>
        private decimal quantity;

        public cTransDetailTemp()
        {
            this.Cost = decimal.Zero;
            this.Inventory = null;
            this.ItemNum = null;
            this.OrigQuantity = decimal.Zero;
            this.quantity = decimal.Zero;
            this.TransferDetail = null;
        }

        public cTransDetailTemp(Model.TransferDetail transferDetail)
        {
            // Cost is set while quantity is still 0, so ExtCost is 0 at first. The Quantity setter
            // below then recomputes it with the real cost, e.g. cost 2.50 and quantity 4 give
            // ExtCost 10.00.
            this.Cost = cConvert.ToDecimal(transferDetail.Cost);
            this.Inventory = transferDetail.Inventory;
            this.ItemNum = transferDetail.ItemNum;
            this.OrigQuantity = cConvert.ToDecimal((decimal?)transferDetail.OrigQuantity);
            this.Quantity = cConvert.ToDecimal((decimal?)transferDetail.Quantity);
            this.TransferDetail = transferDetail;
        }

        /// <summary>
        /// Cost is set to 0 and the quantity goes straight into the field, so a new item line
        /// starts with ExtCost 0 until Cost or Quantity is assigned again.
        /// </summary>
        public cTransDetailTemp(Model.Inventory pItem, decimal quantity)
        {
            this.Cost = decimal.Zero;
            this.Inventory = pItem;
            this.ItemNum = pItem.ItemNum;
            this.OrigQuantity = quantity;
            this.quantity = quantity;
            this.TransferDetail = null;
        }

        public string Attribute
        {
            get
            {
                try
                {
                    // Trim on a null Attribute, or reading through a null Inventory, throws, and
                    // the catch turns that into "".
                    return this.Inventory.Attribute.Trim();
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Loads the header's details through cTransferDetail.get_List into an EntityList and wraps
        /// each one in a new line, keeping their order.
        /// </summary>
        public static List<cTransDetailTemp> BuildList(Model.TransferHeader pHeader)
        {
            List<cTransDetailTemp> list = new List<cTransDetailTemp>();
            EntityList<Model.TransferDetail> details = new EntityList<Model.TransferDetail>();
            details.ReplaceRange(cTransferDetail.get_List(pHeader));
            foreach (Model.TransferDetail m in details)
            {
                list.Add(new cTransDetailTemp(m));
            }
            return list;
        }
        private decimal cost { get; set; }
        public decimal Cost
        {
            get
            {
                return this.cost;
            }
            set
            {
                this.cost = value;
                // Uses the current quantity, so setting Cost after Quantity still gives the right
                // product.
                ExtCost = this.cost * quantity;
            }
        }
        /// <summary>
        /// Has a public setter, but a direct assignment is overwritten the next time Cost or
        /// Quantity is set.
        /// </summary>
        public decimal ExtCost { get; set; }
        public string Description
        {
            get
            {
                try
                {
                    return this.Inventory.Description.Trim();
                }
                catch
                {
                    return "";
                }
            }
        }

        public string Description2
        {
            get
            {
                try
                {
                    return this.Inventory.Description2.Trim();
                }
                catch
                {
                    return "";
                }
            }
        }
        public string Description3
        {
            get
            {
                try
                {
                    return this.Inventory.Description3.Trim();
                }
                catch
                {
                    return "";
                }
            }
        }

        public string Description4
        {
            get
            {
                try
                {
                    return this.Inventory.Description4.Trim();
                }
                catch
                {
                    return "";
                }
            }
        }

        public Model.Inventory Inventory { get; set; }
        public long? ItemNum { get; set; }
        public decimal OrigQuantity { get; set; }
        public decimal Quantity
        {
            get
            {
                return this.quantity;
            }
            set
            {
                this.quantity = value;
                // Same recalculation as the Cost setter, so the order in which the two are set
                // does not change the final ExtCost.
                ExtCost = this.cost * quantity;
            }
        }
        public string Size
        {
            get
            {
                try
                {
                    return this.Inventory.Size.Trim();
                }
                catch
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Sku follows the same pattern: trimmed, or "" on any failure.
        /// </summary>
        public string Sku
        {
            get
            {
                try
                {
                    return this.Inventory.Sku.Trim();
                }
                catch
                {
                    return "";
                }
            }
        }

        public Model.TransferDetail TransferDetail { get; set; }
    }
}
