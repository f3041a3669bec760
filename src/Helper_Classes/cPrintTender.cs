/*
 * Holds the tender details printed on a receipt. It is built either from a saved ReceiptTender and
 * its first card charge, or from a working tender item plus the store and workstation names passed
 * in. CardNum masks the card by placing the stored last four digits after a fixed run of X
 * characters.
 */
namespace FrontEndV1_4.Helper_Classes
{
    using System;

    public class cPrintTender
    {
        public cPrintTender(Model.ReceiptTender pTender)
        {
            Amount = cConvert.ToDecimal(pTender.Amount);
            // Only the first charge is used. With no charges, only Amount and an empty
            // ApprovalCode are set, and the other card fields keep their defaults.
            if (pTender.ReceiptCharges.Count > 0)
            {
                Model.ReceiptCharge rc = pTender.ReceiptCharges[0];
                ApprovalCode = rc.ApprovalCode;
                CardHolderName = rc.CardHolderName;
                CardLast4 = rc.CardLast4;
                CardType = rc.CardType;
                StoreName = rc.StoreName;
                TimeStamp = rc.TimeStamp;
                TransNum = rc.TransNum;
                Voided = cConvert.ToBool(rc.Voided);
                WkstName = rc.WkstName;
            }
            else ApprovalCode = "";
        }
        public cPrintTender(cDocTenderItem pTender, string storeName, string wkstName)
        {
            Amount = cConvert.ToDecimal(pTender.Amount);
            ApprovalCode = pTender.AuthCode;
            CardHolderName = pTender.CardHolderName;
            CardLast4 = pTender.CardLast4;
            CardType = pTender.CardType;
            StoreName = storeName;
            TimeStamp = pTender.TimeStamp;
            TransNum = pTender.RefNum;
            // A working tender is never marked voided.
            Voided = false;
            WkstName = wkstName;
        }

        public string WkstName { get; set; }
        public string StoreName { get; set; }
        public decimal Amount { get; set; }
        public string CardLast4 { get; set; }
        public string CardNum
        {
            get
            {
                string result = "";
                try
                {
                    // e.g. CardLast4 "1234" gives twelve X characters followed by "1234".
                    result = "XXXXXXXXXXXX" + CardLast4;
                }
                catch { ; }
                return result;
            }
        }
        public bool Voided { get; set; }
        public string CardType { get; set; }
        public string TransNum { get; set; }
        public string CardHolderName { get; set; }
        public string ApprovalCode { get; set; }
        public DateTime? TimeStamp { get; set; }
        public System.Drawing.Bitmap Signature { get; set; }
    }
}
