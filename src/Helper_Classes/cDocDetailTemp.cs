using System.Collections.Generic;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// One line of the receipt in progress and the row type of the sales grid. Price is per unit;
    /// DiscAmt and DiscPerc are read from OrigPrice and Price, and setting either one sets Price.
    /// ReceiptDetail is null until GenerateReceipt stores the line.
    /// </summary>
    public class cDocDetailTemp
    {
        #region - Constructors -
        /// <summary>
        /// A new line for an item found by the scanned code, at the price worked out by the caller.
        /// </summary>
        public cDocDetailTemp(Inventory pItem, string pBarcode, decimal pQuantity, bool pUsePriceLevel, long pPriceLevel, decimal pPrice)
        {
            this.Inventory = pItem;
            this.ItemNum = pItem.ItemNum;
            this.Barcode = pBarcode;
            this.Description = pItem.Description;
            this.Notes = "";
            this.OrigPrice = pPrice;
            this.Price = pPrice;
            this.Quantity = pQuantity;
            this.PackItems = new List<cDocPackItem>();
        }

        /// <summary>
        /// A copy of a line, used when one unit is split off for a coupon. The copy has no stored
        /// ReceiptDetail, so it is saved as a line of its own.
        /// </summary>
        public cDocDetailTemp(cDocDetailTemp pDetail)
        {
            this.Inventory = pDetail.Inventory;
            this.ItemNum = pDetail.ItemNum;
            this.Barcode = pDetail.Barcode;
            this.Description = pDetail.Description;
            this.Notes = pDetail.Notes;
            this.OrigPrice = pDetail.OrigPrice;
            this.Price = pDetail.Price;
            this.Quantity = pDetail.Quantity;
            this.SaleCouponId = pDetail.SaleCouponId;
            this.Tax = pDetail.Tax;
            this.PackItems = new List<cDocPackItem>();
            foreach (cDocPackItem lPack in pDetail.PackItems)
            {
                // The copy's components are stored with the copy's own line.
                cDocPackItem lItem = new cDocPackItem();
                lItem.InvGroupId = lPack.InvGroupId;
                lItem.ItemNum = lPack.ItemNum;
                lItem.PackagesGroup = lPack.PackagesGroup;
                lItem.PackagesItems = lPack.PackagesItems;
                lItem.currentItem = lPack.currentItem;
                lItem.Quantity = lPack.Quantity;
                this.PackItems.Add(lItem);
            } //foreach
        }

        /// <summary>
        /// A line rebuilt from a stored receipt line, keeping the stored record (and its pack
        /// items) so a later save updates them.
        /// </summary>
        private cDocDetailTemp(ReceiptDetail pDetail)
        {
            this.Inventory = pDetail.Inventory;
            this.ItemNum = pDetail.ItemNum;
            this.Barcode = pDetail.Barcode;
            this.Description = pDetail.Description;
            this.Notes = cConvert.ToString(pDetail.Notes);
            this.OrigPrice = cConvert.ToDecimal(pDetail.OrigPrice);
            this.Price = cConvert.ToDecimal(pDetail.Price);
            this.Quantity = cConvert.ToDecimal(pDetail.Quantity);
            this.ReceiptDetail = pDetail;
            this.PackItems = new List<cDocPackItem>();
            foreach (ReceiptPackItem lPack in cReceiptPackItem.getList(pDetail))
            {
                cDocPackItem lItem = new cDocPackItem();
                lItem.ItemNum = lPack.ItemNum;
                lItem.InvGroupId = pDetail.InvGroupId;
                lItem.Quantity = cConvert.ToDecimal(lPack.Quantity);
                lItem.ReceiptPackItem = lPack;
                this.PackItems.Add(lItem);
            } //foreach
        }

        /// <summary>
        /// The stored lines of a receipt as sale lines.
        /// </summary>
        public static List<cDocDetailTemp> BuildList(ReceiptHeader pHeader)
        {
            List<cDocDetailTemp> lList = new List<cDocDetailTemp>();
            foreach (ReceiptDetail lDetail in cReceiptDetail.getList(pHeader))
            {
                lList.Add(new cDocDetailTemp(lDetail));
            } //foreach
            return lList;
        }
        #endregion

        #region - Line values -
        public string Barcode { get; set; }
        public string Description { get; set; }
        public Inventory Inventory { get; set; }
        public long? ItemNum { get; set; }
        public string Notes { get; set; }
        public decimal OrigPrice { get; set; }
        public List<cDocPackItem> PackItems { get; set; }
        public decimal Price { get; set; }
        public decimal Quantity { get; set; }
        public ReceiptDetail ReceiptDetail { get; set; }
        public long? SaleCouponId { get; set; }
        public decimal Tax { get; set; }

        /// <summary>
        /// Discount per unit, OrigPrice minus Price; setting it sets Price.
        /// </summary>
        public decimal DiscAmt
        {
            get { return this.OrigPrice - this.Price; }
            set { this.Price = this.OrigPrice - value; }
        }

        /// <summary>
        /// Discount as a percent of OrigPrice (20 for 20%), 0 when OrigPrice is 0; setting it sets
        /// Price.
        /// </summary>
        public decimal DiscPerc
        {
            get { return this.OrigPrice == 0 ? 0 : cConvert.ToDecimal(this.DiscAmt * 100 / this.OrigPrice, 2); }
            set { this.Price = this.OrigPrice - (this.OrigPrice * value / 100); }
        }

        /// <summary>
        /// Price times Quantity, rounded to cents.
        /// </summary>
        public decimal ExtPrice
        {
            get { return cConvert.ToDecimal(this.Price * this.Quantity, 2); }
        }

        /// <summary>
        /// OrigPrice times Quantity, rounded to cents.
        /// </summary>
        public decimal OrigExtPrice
        {
            get { return cConvert.ToDecimal(this.OrigPrice * this.Quantity, 2); }
        }
        #endregion

        #region - Item values -
        public string Attribute { get { return this.Inventory == null ? "" : this.Inventory.Attribute; } }
        public string Description2 { get { return this.Inventory == null ? "" : this.Inventory.Description2; } }
        public string Description3 { get { return this.Inventory == null ? "" : this.Inventory.Description3; } }
        public string Description4 { get { return this.Inventory == null ? "" : this.Inventory.Description4; } }
        public string Size { get { return this.Inventory == null ? "" : this.Inventory.Size; } }

        public bool isArPayment { get { return this.Inventory != null && this.Inventory.IsARPayment == true; } }
        public bool isFoodItem { get { return this.Inventory != null && this.Inventory.IsFoodItem == true; } }
        public bool isGiftCard { get { return this.Inventory != null && this.Inventory.IsGiftCard == true; } }
        public bool isLottoPayout { get { return this.Inventory != null && this.Inventory.IsLottoPayout == true; } }
        public bool isPackage { get { return this.Inventory != null && this.Inventory.IsPackage == true; } }

        /// <summary>
        /// Items are taxed unless marked non-taxable.
        /// </summary>
        public bool isTaxable { get { return this.Inventory != null && this.Inventory.IsNonTaxable != true; } }
        #endregion
    }
}
