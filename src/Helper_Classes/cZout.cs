using Model;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// Figures of a stored Z-out (Model.Zout) that the report works out.
    /// </summary>
    public class cZout
    {
        /// <summary>
        /// All tenders taken: cash, credit card, check, gift card, store credit, AR charge and
        /// custom tenders.
        /// </summary>
        public static decimal TenderTotal(Zout pData)
        {
            return cConvert.ToDecimal(pData.CashTotal) + cConvert.ToDecimal(pData.CreditCardTotal)
                + cConvert.ToDecimal(pData.CheckTotal) + cConvert.ToDecimal(pData.GiftCardTotal)
                + cConvert.ToDecimal(pData.StoreCredit) + cConvert.ToDecimal(pData.ArChargeTotal)
                + cConvert.ToDecimal(pData.CustomTender);
        }

        /// <summary>
        /// Sales total per receipt, to the cent; 0 when there are no receipts.
        /// </summary>
        public static decimal ReceiptAvg(Zout pData)
        {
            decimal lCount = cConvert.ToDecimal(pData.ReceiptCount);
            if (lCount == 0) return 0;
            return cConvert.ToDecimal(cConvert.ToDecimal(pData.ReceiptsTotal) / lCount, 2);
        }
    }

    /// <summary>
    /// One card charge as a row of the Z-out report's charge listing.
    /// </summary>
    public class cZoutCharge
    {
        public cZoutCharge(ReceiptCharge pCharge)
        {
            this.LocationId = pCharge.LocationId;
            this.CardType = pCharge.CardType;
            this.CardNum = pCharge.MaskedCardNumber;
            this.TimeStamp = pCharge.TimeStamp;
            this.Amount = cConvert.ToDecimal(pCharge.ReceiptTender.Amount);
        }

        public string LocationId { get; set; }
        public string CardType { get; set; }
        public decimal Amount { get; set; }
        public string CardNum { get; set; }
        public System.DateTime? TimeStamp { get; set; }
    }
}
