using System;
using System.Globalization;

using Model;

using FrontEndV1_4.Settings;

namespace FrontEndV1_4.EpsClasses
{
    /// <summary>
    /// Mercury (TranSentry) card transactions over the MercuryPay web service: the card is swiped or
    /// typed in xSwipeCard, the TStream request goes to CreditTransaction (MercuryPay64Bit client,
    /// endpoint from the program's config) and the RStream reply becomes a cCardResponse. A cancelled
    /// card entry sends nothing and gives an empty response (CmdStatus "").
    /// </summary>
    public class cMercuryPaymentSwitch
    {
        #region - Transactions -
        public static cCardResponse ProcessSale(decimal pAmount)
        {
            return ProcessCard("Sale", pAmount, 1, false);
        }

        /// <summary>
        /// A sale approved by phone: the approval code is typed with the card.
        /// </summary>
        public static cCardResponse ProcessVoiceAuth(decimal pAmount)
        {
            return ProcessCard("VoiceAuth", pAmount, 1, true);
        }

        /// <summary>
        /// A return to the card swiped or typed; the reply's amount comes back negative.
        /// </summary>
        public static cCardResponse ProcessReturn(decimal pAmount)
        {
            return ProcessCard("Return", pAmount, -1, false);
        }

        /// <summary>
        /// A return against the original sale's token (record number), without the card; an empty
        /// token returns to a card instead.
        /// </summary>
        public static cCardResponse ProcessReturn(decimal pAmount, string pToken)
        {
            if (String.IsNullOrEmpty(pToken))
                return ProcessReturn(pAmount);

            TStreamTransaction lTran = NewTran("ReturnByRecordNo", pAmount);
            lTran.RecordNo = pToken;
            return Send(lTran, -1);
        }

        public static cCardResponse ProcessVoid(ReceiptCharge pOriginal, decimal pAmount)
        {
            TStreamTransaction lTran = NewTran("VoidSaleByRecordNo", pAmount);
            lTran.InvoiceNo = pOriginal.InvoiceNumber;
            lTran.RefNo = pOriginal.TransNum;
            lTran.RecordNo = pOriginal.Token;
            lTran.AuthCode = pOriginal.ApprovalCode;
            lTran.AcqRefData = pOriginal.AcqRefData;
            lTran.ProcessData = pOriginal.ProcessData;
            return Send(lTran, 1);
        }
        #endregion

        #region - Request -
        /// <summary>
        /// The Mercury invoice number to use, counting the setting on by one.
        /// </summary>
        internal static string NextInvoiceNumber()
        {
            long lInvoice = cMercurySettings.InvoiceNumber;
            cMercurySettings.InvoiceNumber = lInvoice + 1;
            cMercurySettings.Save();
            return lInvoice.ToString(CultureInfo.InvariantCulture);
        }

        private static TStreamTransaction NewTran(string pTranCode, decimal pAmount)
        {
            TStreamTransaction lTran = new TStreamTransaction();
            lTran.MerchantID = cMercurySettings.MerchantId;
            lTran.TranType = "Credit";
            lTran.TranCode = pTranCode;
            lTran.InvoiceNo = NextInvoiceNumber();
            lTran.RefNo = lTran.InvoiceNo;
            lTran.Memo = cMercurySettings.Memo;
            lTran.Amount = new TranAmount { Purchase = Math.Abs(pAmount).ToString("0.00", CultureInfo.InvariantCulture) };
            lTran.RecordNo = "RecordNumberRequested";
            lTran.Frequency = "OneTime";
            return lTran;
        }

        private static cCardResponse ProcessCard(string pTranCode, decimal pAmount, int pSign, bool pVoiceAuth)
        {
            cCardInfo lCard = new cCardInfo();
            string lAuthCode;
            using (xSwipeCard lForm = new xSwipeCard(lCard, pVoiceAuth))
            {
                lForm.ShowDialog();
                lAuthCode = lForm.AuthCode;
            } //using

            if ((lCard.Track1 == "" && lCard.Track2 == "" && lCard.CardNum == "") || (pVoiceAuth && lAuthCode == cMercurySettings.VoiceAuthCancelString))
                return new cCardResponse();

            TStreamTransaction lTran = NewTran(pTranCode, pAmount);
            lTran.Account = new TStreamAccount();
            if (lCard.Track2 != "")
                lTran.Account.Track2 = lCard.Track2;
            else if (lCard.Track1 != "")
                lTran.Account.Track1 = lCard.Track1;
            else
            {
                lTran.Account.AcctNo = lCard.CardNum;
                lTran.Account.ExpDate = lCard.ExpDate;
            } //if
            if (pVoiceAuth)
                lTran.AuthCode = lAuthCode;

            return Send(lTran, pSign);
        }

        private static cCardResponse Send(TStreamTransaction pTran, int pSign)
        {
            string lReply;
            try
            {
                // Called off the form's thread: a reply the client hands back to a waiting form thread
                // could wait out the timeout.
                lReply = System.Threading.Tasks.Task.Run(() =>
                {
                    using (MercuryPay64Bit.wsSoapClient lClient = new MercuryPay64Bit.wsSoapClient())
                        return lClient.CreditTransaction(new TStream { Transaction = pTran }.ToXml(), cMercurySettings.WebPassword);
                }).Result;
            }
            catch (Exception ex)
            {
                cEpsLogging.WriteLogEntry("Mercury CreditTransaction failed: " + ex.Message);
                lReply = EpsSettings.Default.ErrorMsg;
            }
            cEpsLogging.WriteRawResult(lReply);

            cCardResponse lResponse = RStream.ToCardResponse(lReply, pSign);
            cEpsLogging.WriteResultCmdStatus(lResponse.CmdStatus);
            return lResponse;
        }
        #endregion
    }
}
