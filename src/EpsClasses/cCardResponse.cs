/*
 * Carries the result of a card transaction: processor codes, amounts, identifiers, a masked card
 * number, an optional signature bitmap and receipt fields. The constructor blanks the field-backed
 * strings to "" and GatewayRspCode to 0, sets IsSwipe false and PrintDataString to "", and leaves
 * EntryMethod, the receipt properties from Date to CVM, and SignatureImage null. SetMaskedCardNum
 * and isDecline are the only members with logic of their own.
 */
using System;
using System.Xml.Serialization;

namespace FrontEndV1_4.EpsClasses
{
    public class cCardResponse
    {
        private string cardnum;
        private string code;
        private string reasoncode;
        private string reasontext;
        private string authcode;
        private string amount;
        private string fullamount;
        private string transid;
        private string cardtype;
        private int gatewayrspcode;
        private string refnum;
        private string token;
        private string cmdstatus;
        private string balance;
        private string acqrefdata;
        private string processdata;
        private string invoicenum;
        private string cardholdername;

        public cCardResponse()
        {
            cardnum = "";
            code = "";
            reasoncode = "";
            reasontext = "";
            authcode = "";
            amount = "";
            fullamount = "";
            transid = "";
            cardtype = "";
            gatewayrspcode = 0;
            refnum = "";
            token = "";
            cmdstatus = "";
            balance = "";
            acqrefdata = "";
            processdata = "";
            invoicenum = "";
            cardholdername = "";

            IsSwipe = false;
            PrintDataString = "";
        }

        public string CardNum
        {
            get { return cardnum; }
            set { cardnum = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string ReasonCode
        {
            get { return reasoncode; }
            set { reasoncode = value; }
        }
        public string ReasonText
        {
            get { return reasontext; }
            set { reasontext = value; }
        }
        public string AuthCode
        {
            get { return authcode; }
            set { authcode = value; }
        }
        public string Amount
        {
            get { return amount; }
            set { amount = value; }
        }
        public string FullAmount
        {
            get { return fullamount; }
            set { fullamount = value; }
        }
        public string TransId
        {
            get { return transid; }
            set { transid = value; }
        }
        public string CardType
        {
            get { return cardtype; }
            set { cardtype = value; }
        }
        public int GatewayRspCode
        {
            get { return gatewayrspcode; }
            set { gatewayrspcode = value; }
        }
        public string RefNum
        {
            get { return refnum; }
            set { refnum = value; }
        }
        public string Token
        {
            get { return token; }
            set { token = value; }
        }
        public string CmdStatus
        {
            get { return cmdstatus; }
            set { cmdstatus = value; }
        }
        public string Balance
        {
            get { return balance; }
            set { balance = value; }
        }
        public string AcqRefData
        {
            get { return acqrefdata; }
            set { acqrefdata = value; }
        }
        public string ProcessData
        {
            get { return processdata; }
            set { processdata = value; }
        }
        public string InvoiceNumber
        {
            get { return invoicenum; }
            set { invoicenum = value; }
        }
        public string CardHolderName
        {
            get { return cardholdername; }
            set { cardholdername = value; }
        }

        public System.Drawing.Bitmap SignatureImage { get; set; }

        /// <summary>
        /// Keeps the last four characters and pads the front with 'X' up to the original length,
        /// capped at 16. Example: a 19-character number ending "6789" is trimmed by the loop to
        /// "6789", len becomes 16, and twelve X's are prepended. Input of four or fewer characters
        /// is stored unchanged, and null throws on the first line.
        /// </summary>
        public void SetMaskedCardNum(string pCardNum)
        {
            int len = pCardNum.Length;
            string mask = "";
            // Drops one leading character per pass until at most four remain; the body is empty
            // because all the work is in the loop header.
            for (; pCardNum.Length > 4; pCardNum = pCardNum.Substring(1)) {/*do nothing*/  }

            // The cap only limits the padding: a 20-character input still yields 16 characters,
            // not 20.
            if (len > 16)
                len = 16;

            for (int i = pCardNum.Length; i < len; i++)
                mask += "X";
            mask += pCardNum;
            cardnum = mask;
        }

        /// <summary>
        /// Compares CmdStatus to "declined" ignoring case. If CmdStatus has been set to null,
        /// ToLower throws, the catch swallows it and the property reports false.
        /// </summary>
        public bool isDecline
        {
            get
            {
                try
                {
                    if (cmdstatus.ToLower() == "declined")
                        return true;
                }
                catch { }

                return false;
            }
        }

        public bool IsSwipe { get; set; }
        public string PrintDataString { get; set; }
        public string EntryMethod { get; set; }


        /// <summary>
        /// These receipt values start null, so code formatting them has to allow for missing
        /// entries.
        /// </summary>
        public string Date { get; set; }
        public string Time { get; set; }
        public string ApplicationLabel { get; set; }
        public string AID { get; set; }
        public string TVR { get; set; }
        public string IAD { get; set; }
        public string TSI { get; set; }
        public string ARC { get; set; }
        public string CVM { get; set; }
    }
}
