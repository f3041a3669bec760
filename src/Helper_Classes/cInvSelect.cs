using Model;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// An item picked in xInvSelectList with the quantity ordered.
    /// </summary>
    public class cInvSelect
    {
        public cInvSelect(Inventory pItem)
        {
            this.ItemNum = pItem.ItemNum;
            this.Sku = pItem.Sku;
        }

        public long? ItemNum { get; set; }
        public decimal? Qty { get; set; }
        public string Sku { get; set; }
    }
}
