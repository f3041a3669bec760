/*
 * Holds the outcome of an amount prompt or card transaction: an amount, an accepted flag, a
 * percentage flag and a set of card and gateway reply fields. Each of the three constructors
 * assigns every field. The no-argument and amount constructors blank the reply fields, while the
 * reply constructor copies them from a cCardResponse. All three stamp local and UTC time at
 * construction and start with IsPerc false, so callers set that flag afterwards.
 */
using System;
using FrontEndV1_4.EpsClasses;

namespace FrontEndV1_4.Prompts {
    public class cOpenAmountResult {

        /// <summary>
        /// Backing fields for Amount, Accepted and IsPerc; the properties read and write them with
        /// no checks.
        /// </summary>
        private decimal amount;
        private bool accepted;
        /// <summary>
        /// Set false by every constructor, so only the IsPerc setter can make it true.
        /// </summary>
        private bool isperc;

        public string AcqRefData;
        public string AID;        
        public string ApplicationLabel;
        public string ARC;
        public string AuthCode;
        public string Balance;
        public string CardHolderName;
        public string CardNum;
        public string CmdStatus;
        public string Code;
        public string CVM;
        public string Date;
        public string EntryMethod;
        public string FullAmount;
        public int GateWayRspCode;
        public string IAD;
        public string InvoiceNumber;
        public bool IsSwipe;
        public string PrintDataString;
        public string ProcessData;
        public string ReasonCode;
        public string ReasonText;
        public string RefNum;
        /// <summary>
        /// Null unless the reply constructor copies an image from the reply.
        /// </summary>
        public System.Drawing.Bitmap SignatureImage;
        public string Time;
        /// <summary>
        /// Taken from the clock when the object is built, not parsed from the Date and Time
        /// strings.
        /// </summary>
        public DateTime TimeStamp;
        public DateTime TimeStampUtc;
        public string Token;
        public string TransId;
        public string TSI;
        public string TVR;

        /// <summary>
        /// Gives an unaccepted result with zero amount and empty strings in place of reply data.
        /// </summary>
        public cOpenAmountResult() {
            amount = 0;
            accepted = false;
            isperc = false;

            CardType = "";
            AcqRefData = "";
            AID = "";
            ApplicationLabel = "";
            ARC = "";
            AuthCode = "";
            Balance = "";
            CardHolderName = "";
            CardNum = "";
            CmdStatus = "";
            Code = "";
            CVM = "";
            Date = "";
            EntryMethod = "";
            FullAmount = "";
            GateWayRspCode = 0;
            IAD = "";
            InvoiceNumber = "";
            IsSwipe = false;
            PrintDataString = "";
            ProcessData = "";
            ReasonCode = "";
            ReasonText = "";
            RefNum = "";
            SignatureImage = null;
            Time = "";
            TimeStamp = DateTime.Now;
            TimeStampUtc = DateTime.UtcNow;
            Token = "";
            TransId = "";
            TSI = "";
            TVR = "";
        }

        /// <summary>
        /// Copies reply fields one to one, and Amount is converted from the reply's Amount through
        /// cConvert.ToDecimal. Accepted stays false whatever the reply holds, so the caller must
        /// set it.
        /// </summary>
        public cOpenAmountResult(cCardResponse aReply) {
            amount = cConvert.ToDecimal(aReply.Amount);
            accepted = false;
            isperc = false;
            CardType = aReply.CardType;
            AcqRefData = aReply.AcqRefData;
            AID = aReply.AID;
            ApplicationLabel = aReply.ApplicationLabel;
            ARC = aReply.ARC;
            AuthCode = aReply.AuthCode;
            Balance = aReply.Balance;
            CardHolderName = aReply.CardHolderName;
            CardNum = aReply.CardNum;
            CmdStatus = aReply.CmdStatus;
            Code = aReply.Code;
            CVM = aReply.CVM;
            Date = aReply.Date;
            EntryMethod = aReply.EntryMethod;
            FullAmount = aReply.FullAmount;
            GateWayRspCode = aReply.GatewayRspCode;
            IAD = aReply.IAD;
            InvoiceNumber = aReply.InvoiceNumber;
            IsSwipe = aReply.IsSwipe;
            PrintDataString = aReply.PrintDataString;
            ProcessData = aReply.ProcessData;
            ReasonCode = aReply.ReasonCode;
            ReasonText = aReply.ReasonText;
            RefNum = aReply.RefNum;
            SignatureImage = aReply.SignatureImage;
            Time = aReply.Time;
            // These record when this result was built; the reply's own Date and Time strings are
            // kept separately above.
            TimeStamp = DateTime.Now;
            TimeStampUtc = DateTime.UtcNow;
            Token = aReply.Token;
            TransId = aReply.TransId;
            TSI = aReply.TSI;
            TVR = aReply.TVR;
        }

        /// <summary>
        /// Sets the amount and decision directly and blanks every reply field as the default
        /// constructor does; for example (12.50m, true) gives Amount 12.50, Accepted true and an
        /// empty CardNum.
        /// </summary>
        public cOpenAmountResult(decimal pAmount, bool pAccepted) {
            amount = pAmount;
            accepted = pAccepted;
            isperc = false;
            CardType = "";
            AcqRefData = "";
            AID = "";
            ApplicationLabel = "";
            ARC = "";
            AuthCode = "";
            Balance = "";
            CardHolderName = "";
            CardNum = "";
            CmdStatus = "";
            Code = "";
            CVM = "";
            Date = "";
            EntryMethod = "";
            FullAmount = "";
            GateWayRspCode = 0;
            IAD = "";
            InvoiceNumber = "";
            IsSwipe = false;
            PrintDataString = "";
            ProcessData = "";
            ReasonCode = "";
            ReasonText = "";
            RefNum = "";
            SignatureImage = null;
            Time = "";
            TimeStamp = DateTime.Now;
            TimeStampUtc = DateTime.UtcNow;
            Token = "";
            TransId = "";
            TSI = "";
            TVR = "";
        }

        /// <summary>
        /// Any value is stored as given, including zero or negative, with no rounding.
        /// </summary>
        public decimal Amount {

            get { return amount; }
            set { amount = value; }
        }

        public bool Accepted {
            get { return accepted; }
            set { accepted = value; }
        }

        /// <summary>
        /// A plain flag with no link to Amount inside this class, so code that reads Amount must
        /// check it itself.
        /// </summary>
        public bool IsPerc {

            get { return isperc; }
            set { isperc = value; }
        }

        /// <summary>
        /// An auto-property, so each constructor assigns it explicitly; the reply constructor takes
        /// the reply's CardType as is.
        /// </summary>
        public string CardType { get; set; }
    }
}
