using System;
using System.Globalization;

using FrontEndV1_4.Settings;

namespace FrontEndV1_4.EpsClasses
{
    /// <summary>
    /// DataCap card transactions: builds the TStream request, sends it through the DataCap listener
    /// (cDataCapSwitch; the customer swipes, inserts or keys the card at the device) and reads the
    /// RStream reply into a cCardResponse. EMV devices get the EMV tran codes, other devices the
    /// credit ones with the card read by the secure device.
    /// </summary>
    public static class cDataCap
    {
        private static cDataCapSwitch mSwitch = new cDataCapSwitch();

        /// <summary>
        /// Starts the DataCap listener (a running one this program started is restarted).
        /// </summary>
        public static void Initialize()
        {
            mSwitch.Initialize();
        }

        #region - Sale -
        public static cCardResponse Process_EMVSale(decimal pAmount, long? pReceiptNum)
        {
            return Process(NewTran("EMVSale"), pAmount, pReceiptNum, 1);
        }

        public static cCardResponse Process_CreditSale(decimal pAmount)
        {
            return Process_CreditSale(pAmount, null);
        }

        public static cCardResponse Process_CreditSale(decimal pAmount, long? pReceiptNum)
        {
            return Process(NewTran("Sale"), pAmount, pReceiptNum, 1);
        }
        #endregion

        #region - Return -
        /// <summary>
        /// The amount sent is the size of pAmount; the reply's amount comes back negative.
        /// </summary>
        public static cCardResponse Process_EMVReturn(decimal pAmount, long? pReceiptNum)
        {
            return Process(NewTran("EMVReturn"), pAmount, pReceiptNum, -1);
        }

        public static cCardResponse Process_CreditReturn(decimal pAmount)
        {
            return Process_CreditReturn(pAmount, null);
        }

        public static cCardResponse Process_CreditReturn(decimal pAmount, long? pReceiptNum)
        {
            return Process(NewTran("Return"), pAmount, pReceiptNum, -1);
        }
        #endregion

        #region - Void -
        /// <summary>
        /// Voids the sale with reference pTransNum and approval pApprovalCode.
        /// </summary>
        public static cCardResponse Process_EMVVoidSale(decimal pAmount, long? pReceiptNum, string pTransNum, string pApprovalCode, string pAcqRefData, string pProcessData)
        {
            TStreamTransaction lTran = NewTran("EMVVoidSale");
            lTran.RefNo = pTransNum;
            lTran.AuthCode = pApprovalCode;
            lTran.AcqRefData = pAcqRefData;
            lTran.ProcessData = pProcessData;
            return Process(lTran, pAmount, pReceiptNum, 1);
        }

        public static cCardResponse Process_CreditVoidSale(decimal pAmount, string pTransNum, string pApprovalCode)
        {
            return Process_CreditVoidSale(pAmount, pTransNum, pApprovalCode, null);
        }

        public static cCardResponse Process_CreditVoidSale(decimal pAmount, string pTransNum, string pApprovalCode, long? pReceiptNum)
        {
            TStreamTransaction lTran = NewTran("VoidSale");
            lTran.RefNo = pTransNum;
            lTran.AuthCode = pApprovalCode;
            return Process(lTran, pAmount, pReceiptNum, 1);
        }
        #endregion

        #region - Request -
        private static TStreamTransaction NewTran(string pTranCode)
        {
            TStreamTransaction lTran = new TStreamTransaction();
            lTran.TranCode = pTranCode;
            if (pTranCode.StartsWith("EMV"))
                lTran.SequenceNo = "0010010010";
            else
            {
                lTran.TranType = "Credit";
                if (!pTranCode.StartsWith("Void"))
                    lTran.Account = new TStreamAccount { AcctNo = "SecureDevice" };
            } //if
            return lTran;
        }

        /// <summary>
        /// Fills the common fields (the invoice is the receipt number, else the next Mercury invoice
        /// number), posts the request and reads the reply.
        /// </summary>
        private static cCardResponse Process(TStreamTransaction pTran, decimal pAmount, long? pReceiptNum, int pSign)
        {
            cEpsLogging.WriteStartingTransaction(pReceiptNum);

            pTran.MerchantID = cMercurySettings.MerchantId;
            pTran.SecureDevice = DataCapSettings.Default.SecureDeviceId;
            pTran.InvoiceNo = pReceiptNum.HasValue ? pReceiptNum.Value.ToString(CultureInfo.InvariantCulture) : cMercuryPaymentSwitch.NextInvoiceNumber();
            if (pTran.RefNo == null)
                pTran.RefNo = pTran.InvoiceNo;
            pTran.Memo = cMercurySettings.Memo;
            pTran.Amount = new TranAmount { Purchase = Math.Abs(pAmount).ToString("0.00", CultureInfo.InvariantCulture) };
            pTran.RecordNo = "RecordNumberRequested";
            pTran.Frequency = "OneTime";

            string lRequest = new TStream { Transaction = pTran }.ToXml();
            cEpsLogging.WriteRawRequest(lRequest);
            string lReply = mSwitch.ProcessTransaction(lRequest, 0, "", "");
            cEpsLogging.WriteRawResult(lReply);

            cCardResponse lResponse = RStream.ToCardResponse(lReply, pSign);
            cEpsLogging.WriteResultCmdStatus(lResponse.CmdStatus);
            return lResponse;
        }
        #endregion
    }
}
