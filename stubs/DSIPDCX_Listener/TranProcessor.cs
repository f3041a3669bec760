// Shared by the DataCap listener (DSIPDCX_Listener) and Mercury web service (MercuryService) stand-ins:
// the card processor behind both. It answers a TStream request with an RStream reply computed from it:
// sales and returns are approved or declined from the card (check digit, expiry) and the amount;
// approved sales are remembered, so voids (by RefNo + AuthCode or RecordNo) and returns by record
// number (token) are checked against them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

static class TranProcessor
{
    class Sale { public string RefNo, AuthCode, RecordNo, Pan, Brand; public decimal Amount, Returned; public bool Voided; }

    /// <summary>
    /// Sales live only in memory, so after a restart a void or return of an earlier sale answers NO
    /// MATCHING SALE, where a real processor still holds it.
    /// </summary>
    static readonly Dictionary<string, Sale> mByRefNo = new Dictionary<string, Sale>(), mByRecordNo = new Dictionary<string, Sale>();
    // Numbers keep growing across restarts, so a number from an earlier run is never matched again.
    static long mNext = (long)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds * 10;
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    /// <summary>
    /// pDeviceCard is the card the device read (DataCap, track 2 form "pan=YYMM"), or null to take
    /// the card from the request's Account element (Mercury).
    /// </summary>
    public static string Process(string pTStream, string pDeviceCard, string pUserTrace)
    {
        lock (mByRefNo)
        {
            XElement t = XElement.Parse(pTStream).Element("Transaction") ?? new XElement("Transaction");
            Func<string, string> V = pName => ((string)t.Element(pName) ?? "").Trim();
            XElement lAccount = t.Element("Account") ?? new XElement("Account");
            string lCode = V("TranCode"), lStatus = "Approved", lText = "AP", lPan = "", lYYMM = "", lEntry = "";
            decimal lAmount;
            decimal.TryParse((string)t.Element("Amount")?.Element("Purchase"), NumberStyles.Number, Inv, out lAmount);
            bool lEmv = lCode.StartsWith("EMV");
            Sale lSale = null;

            if (lCode == "Sale" || lCode == "EMVSale" || lCode == "VoiceAuth" || lCode == "Return" || lCode == "EMVReturn")
            {
                string lAcct = ((string)lAccount.Element("AcctNo") ?? "").Trim();
                if (pDeviceCard != null)
                {
                    Card.ParseTrack(pDeviceCard, out lPan, out lYYMM);
                    lEntry = lEmv ? "CHIP" : lAcct == "Prompt" ? "Keyed" : "Swipe";
                }
                else if (Card.ParseTrack((string)lAccount.Element("Track2") ?? (string)lAccount.Element("Track1"), out lPan, out lYYMM))
                    lEntry = "Swipe";
                else
                {
                    lPan = lAcct; lYYMM = Card.ExpToYYMM((string)lAccount.Element("ExpDate")); lEntry = "Keyed";
                }

                if (lPan == "") { lStatus = "Error"; lText = "NO CARD READ"; }
                else if (lAmount <= 0) { lStatus = "Error"; lText = "INVALID AMOUNT"; }
                else if (lCode == "VoiceAuth" && V("AuthCode") == "") { lStatus = "Error"; lText = "AUTH CODE REQUIRED"; }
                else if (Card.Refuse(lPan, lYYMM) != null) { lStatus = "Declined"; lText = Card.Refuse(lPan, lYYMM); }
            }
            else if (lCode == "VoidSale" || lCode == "EMVVoidSale" || lCode == "VoidSaleByRecordNo" || lCode == "ReturnByRecordNo")
            {
                if (!mByRecordNo.TryGetValue(V("RecordNo"), out lSale)) mByRefNo.TryGetValue(V("RefNo"), out lSale);
                if (lSale != null && V("AuthCode") != "" && V("AuthCode") != lSale.AuthCode) lSale = null;

                if (lSale == null) { lStatus = "Declined"; lText = "NO MATCHING SALE"; }
                else if (lSale.Voided) { lStatus = "Declined"; lText = "ALREADY VOIDED"; }
                else if (lCode == "ReturnByRecordNo" && (lAmount <= 0 || lAmount > lSale.Amount - lSale.Returned)) { lStatus = "Declined"; lText = "AMOUNT EXCEEDS SALE"; }
                if (lSale != null) { lPan = lSale.Pan; lEntry = "RecordNo"; }
                if (lSale != null && lCode != "ReturnByRecordNo") lAmount = lSale.Amount;
            }
            else { lStatus = "Error"; lText = "INVALID TRANCODE"; }

            XElement lReply = new XElement("RStream", new XElement("CmdResponse",
                new XElement("ResponseOrigin", lStatus == "Error" ? "Client" : "Processor"),
                new XElement("DSIXReturnCode", lStatus == "Error" ? "003010" : "000000"),
                new XElement("CmdStatus", lStatus), new XElement("TextResponse", lText),
                new XElement("SequenceNo", V("SequenceNo")), new XElement("UserTrace", pUserTrace ?? "")));
            if (lPan == "" || lStatus == "Error") return lReply.ToString();

            long n = ++mNext;
            bool lOk = lStatus == "Approved";
            string lBrand = lSale != null ? lSale.Brand : Card.Brand(lPan);
            // Every card that passes the check digit and expiry tests with a positive amount is
            // approved, where a real processor depends on the issuer, which can decline for other
            // reasons; the approval code here comes from the running number instead of the issuer.
            string lAuth = !lOk ? "" : lSale != null ? lSale.AuthCode : lCode == "VoiceAuth" ? V("AuthCode") : (n * 7919 % 900000 + 100000).ToString(Inv);
            string lRecordNo = !lOk ? "" : lSale != null ? lSale.RecordNo : Guid.NewGuid().ToString("N").ToUpper();
            XElement lTran = new XElement("TranResponse",
                new XElement("MerchantID", V("MerchantID")), new XElement("AcctNo", Card.Mask(lPan)), new XElement("CardType", lBrand),
                new XElement("TranCode", lCode), new XElement("AuthCode", lAuth), new XElement("CaptureStatus", lOk ? "Captured" : ""),
                new XElement("RefNo", n.ToString(Inv)), new XElement("InvoiceNo", V("InvoiceNo")),
                new XElement("Amount", new XElement("Purchase", lAmount.ToString("0.00", Inv)), new XElement("Authorize", (lOk ? lAmount : 0).ToString("0.00", Inv))),
                new XElement("AcqRefData", lOk ? "K" + lEntry.Substring(0, 1) + "|" + n : ""), new XElement("RecordNo", lRecordNo),
                new XElement("ProcessData", lOk ? "|00|" + n.ToString(Inv) + "|" + lAuth : ""), new XElement("EntryMethod", lEntry),
                new XElement("Date", DateTime.Now.ToString("MM/dd/yy", Inv)), new XElement("Time", DateTime.Now.ToString("HH:mm:ss", Inv)));
            if (lEmv && lSale == null)
            {
                // The EMV fields (AID, TVR, IAD, TSI, ARC) are fixed values chosen from brand and
                // outcome, while on a real chip transaction they come from the card and terminal
                // for that transaction.
                string lAid = lBrand == "VISA" ? "A0000000031010" : lBrand == "M/C" ? "A0000000041010" : lBrand == "AMEX" ? "A00000002501" : "A0000001523010";
                lTran.Add(new XElement("ApplicationLabel", lBrand == "M/C" ? "MASTERCARD" : lBrand + " CREDIT"), new XElement("AID", lAid),
                    new XElement("TVR", lOk ? "0080008000" : "0080048000"), new XElement("IAD", "06010A03" + (lOk ? "A00000" : "200000")),
                    new XElement("TSI", "E800"), new XElement("ARC", lOk ? "00" : "05"), new XElement("CVM", "NONE"));
            } //if
            lReply.Add(lTran);

            if (lOk && (lCode == "Sale" || lCode == "EMVSale" || lCode == "VoiceAuth"))
                mByRefNo[n.ToString(Inv)] = mByRecordNo[lRecordNo] = new Sale { RefNo = n.ToString(Inv), AuthCode = lAuth, RecordNo = lRecordNo, Pan = lPan, Brand = lBrand, Amount = lAmount };
            if (lOk && lSale != null && lCode == "ReturnByRecordNo") lSale.Returned += lAmount;
            else if (lOk && lSale != null) lSale.Voided = true;
            return lReply.ToString();
        }
    }
}
