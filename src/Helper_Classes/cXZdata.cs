/*
 * Carries the figures of one X-out or Z-out period as plain settable properties, plus a list of
 * per-type entries for tenders without a property of their own. The constructor fixes the period
 * and starts that list empty; cXZdataCustomTender takes only its tender type from a ReceiptTender,
 * SOPayment or ServiceTender, leaving its amount and count for the caller to add to.
 */
using System;
using System.Collections.Generic;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// The totals of an X-out or Z-out over dateStart to dateEnd, summed by cXoutZout and shown by
    /// xrXout and xZoutForm. Every total starts at 0.
    /// </summary>
    public class cXZdata
    {
        public cXZdata(DateTime pDateStart, DateTime pDateEnd)
        {
            this.dateStart = pDateStart;
            this.dateEnd = pDateEnd;
            // Starting with an empty list lets callers add custom tender entries straight away
            // without checking for null.
            this.CustomTender = new List<cXZdataCustomTender>();
        }

        public DateTime dateStart { get; set; }
        public DateTime dateEnd { get; set; }

        #region - Tenders -
        public decimal ArChargeTotal { get; set; }
        public decimal CashSum { get; set; }
        public decimal CashDropSum { get; set; }
        public decimal ChargeSum { get; set; }
        public decimal CheckSum { get; set; }
        public decimal GiftCardSum { get; set; }
        public decimal LoyaltySum { get; set; }
        public decimal PaidInSum { get; set; }
        public decimal PaidOutSum { get; set; }
        public decimal StoreCreditSum { get; set; }
        /// <summary>
        /// A single total next to the per-type CustomTender list; nothing in this class keeps the
        /// two in step, so whoever fills one must fill the other.
        /// </summary>
        public decimal CustomTenderSum { get; set; }
        public List<cXZdataCustomTender> CustomTender { get; set; }
        #endregion

        #region - Cards -
        public long AmexCount { get; set; }
        public decimal AmexTotal { get; set; }
        public long DiscoverCount { get; set; }
        public decimal DiscoverTotal { get; set; }
        public long MasterCount { get; set; }
        public decimal MasterTotal { get; set; }
        public long VisaCount { get; set; }
        public decimal VisaTotal { get; set; }
        public long CreditOtherCount { get; set; }
        public decimal CreditOtherTotal { get; set; }
        #endregion

        #region - Receipts -
        /// <summary>
        /// Counts are long and money values decimal; cancelled and void receipts each keep
        /// subtotal, tax and total apart.
        /// </summary>
        public long CancelledCount { get; set; }
        public decimal CancelledSubTotal { get; set; }
        public decimal CancelledTax { get; set; }
        public decimal CancelledTotal { get; set; }
        public long VoidCount { get; set; }
        public decimal VoidSubTotal { get; set; }
        public decimal VoidTax { get; set; }
        public decimal VoidTotal { get; set; }
        public decimal DrawerOpenAmount { get; set; }
        public decimal Net { get; set; }
        public long ReceiptCount { get; set; }
        public decimal RefundSum { get; set; }
        public long ReturnCount { get; set; }
        public decimal SalesTotal { get; set; }
        public decimal TaxSum { get; set; }
        public decimal UnitsSold { get; set; }
        #endregion
    }

    /// <summary>
    /// The sum and count of one tender type that has no total of its own in cXZdata.
    /// </summary>
    public class cXZdataCustomTender
    {
        /// <summary>
        /// Each constructor copies only TenderType, so Amount and Count start at 0 and the caller
        /// accumulates them.
        /// </summary>
        public cXZdataCustomTender(ReceiptTender pTender) { this.TenderType = pTender.TenderType; }
        public cXZdataCustomTender(SOPayment pTender) { this.TenderType = pTender.TenderType; }
        public cXZdataCustomTender(ServiceTender pTender) { this.TenderType = pTender.TenderType; }

        public string TenderType { get; set; }
        public decimal Amount { get; set; }
        public long Count { get; set; }
    }
}
