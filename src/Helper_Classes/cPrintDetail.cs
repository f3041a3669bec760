/*
 * Holds one printable receipt line, copied from either a working document line (cDocDetailTemp) or
 * a saved ReceiptDetail. Money and quantity values pass through cConvert.ToDecimal. Descrip_40Col
 * then builds the multi-line description block for a narrow receipt layout, using the receipt
 * settings to choose which extra lines appear.
 */
namespace FrontEndV1_4.Helper_Classes
{
    public class cPrintDetail
    {
        /// <summary>
        /// Built from a working line, so ReceiptDetail stays null, which tells the two sources
        /// apart. SerialNumbers starts empty in both constructors.
        /// </summary>
        public cPrintDetail(cDocDetailTemp pItem)
        {
            this.ReceiptDetail = null;
            Attribute = pItem.Attribute;
            // Attribute2 is read through the related Inventory entity rather than from the line
            // itself.
            Attribute2 = pItem.Inventory.Attribute2;
            Barcode = pItem.Barcode;
            Description = pItem.Description;
            Description2 = pItem.Description2;
            Description3 = pItem.Description3;
            Description4 = pItem.Description4;
            DiscAmt = cConvert.ToDecimal(pItem.DiscAmt);
            DiscPerc = cConvert.ToDecimal(pItem.DiscPerc);
            ExtPrice = cConvert.ToDecimal(pItem.ExtPrice);
            Notes = pItem.Notes;
            Price = cConvert.ToDecimal(pItem.Price);
            Quantity = cConvert.ToDecimal(pItem.Quantity);
            SerialNumbers = "";
            Size = pItem.Size;
        }

        /// <summary>
        /// Built from a saved receipt line, which is kept in ReceiptDetail. The discount amount
        /// comes from its DiscAmount field.
        /// </summary>
        public cPrintDetail(Model.ReceiptDetail pItem)
        {
            this.ReceiptDetail = pItem;
            Attribute = pItem.Attribute;
            Attribute2 = pItem.Inventory.Attribute2;
            Barcode = pItem.Barcode;
            Description = pItem.Description;
            Description2 = pItem.Description2;
            Description3 = pItem.Description3;
            Description4 = pItem.Description4;
            DiscAmt = cConvert.ToDecimal(pItem.DiscAmount);
            DiscPerc = cConvert.ToDecimal(pItem.DiscPerc);
            ExtPrice = cConvert.ToDecimal(pItem.ExtPrice);
            Notes = pItem.Notes;
            Price = cConvert.ToDecimal(pItem.Price);
            Quantity = cConvert.ToDecimal(pItem.Quantity);
            SerialNumbers = "";
            Size = pItem.Size;
        }

        public Model.ReceiptDetail ReceiptDetail { get; set; }
        public string Attribute { get; set; }
        public string Attribute2 { get; set; }
        public string Barcode { get; set; }
        public string Description { get; set; }
        public string Description2 { get; set; }
        public string Description3 { get; set; }
        public string Description4 { get; set; }
        public decimal DiscAmt { get; set; }
        public decimal DiscPerc { get; set; }
        public decimal ExtPrice { get; set; }
        public string Notes { get; set; }
        public decimal Price { get; set; }
        public decimal Quantity { get; set; }
        public string SerialNumbers { get; set; }
        public string Size { get; set; }

        /// <summary>
        /// Description is always the first line. Each later piece is appended after a newline only
        /// when its receipt setting is on.
        /// </summary>
        public string Descrip_40Col
        {
            get
            {
                string result = Description;
                // An extra description line is added only when its setting is on and its text is
                // not "".
                if (Settings.ReceiptSettings.Default.PrintDescrip2 & Description2 != "")
                    result += System.Environment.NewLine + Description2;
                if (Settings.ReceiptSettings.Default.PrintDescrip3 & Description3 != "")
                    result += System.Environment.NewLine + Description3;
                if (Settings.ReceiptSettings.Default.PrintDescrip4 & Description4 != "")
                    result += System.Environment.NewLine + Description4;
                if (Settings.ReceiptSettings.Default.PrintSize)
                {
                    string sz = Size;
                    // Size is cut or padded to exactly 14 characters so the attribute starts in
                    // the same column, e.g. "M" becomes "M" plus 13 spaces, then one space and the
                    // attribute.
                    if (sz.Length > 14) sz = sz.Substring(0, 14); else sz = sz.PadRight(14, ' ');
                    result += System.Environment.NewLine + sz + " " + Attribute;
                }
                if (Settings.ReceiptSettings.Default.PrintAttribute2)
                    result += System.Environment.NewLine + Attribute2;
                // Notes come last, indented by three spaces.
                if (Notes != "")
                {
                    result += System.Environment.NewLine + "   " + Notes;
                }
                return result;
            }
        }
    }
}
