/*
 * Holds the input for one card transaction as string properties over private fields, plus two
 * public fields for an encrypted block and key. The constructor sets every backing field to an
 * empty string except expmonth and expyear, so ExpMonth and ExpYear read null until assigned.
 */
using System.Xml.Serialization;

namespace FrontEndV1_4.EpsClasses
{
    public class cCardInfo
    {
        private string track1;
        private string track2;
        private string cardnum;
        private string expdate;
        private string amount;
        private string transtype;
        private string reftransid;
        private string cardtype;
        private string expmonth;
        private string expyear;
        private string cardcode;
        private string zip;
        private string tax;

        /// <summary>
        /// Empty strings let callers compare or concatenate these values without null checks. Only
        /// the two expiry parts and the two encrypted fields are left null.
        /// </summary>
        public cCardInfo()
        {
            this.track1 = "";
            this.track2 = "";
            this.cardnum = "";
            this.expdate = "";
            this.amount = "";
            this.transtype = "";
            this.reftransid = "";
            this.cardtype = "";
            this.cardcode = "";
            this.zip = "";
            this.tax = "";
        }
        public string Track1
        {
            get { return this.track1; }
            set { this.track1 = value; }
        }
        public string Track2
        {
            get { return this.track2; }
            set { this.track2 = value; }
        }
        public string CardNum
        {
            get { return this.cardnum; }
            set { this.cardnum = value; }
        }
        public string ExpDate
        {
            get { return this.expdate; }
            set { this.expdate = value; }
        }
        public string ExpMonth
        {
            get { return this.expmonth; }
            set { this.expmonth = value; }
        }
        public string ExpYear
        {
            get { return this.expyear; }
            set { this.expyear = value; }
        }
        public string Amount
        {
            get { return this.amount; }
            set { this.amount = value; }
        }
        public string TransType
        {
            get { return this.transtype; }
            set { this.transtype = value; }
        }
        /// <summary>
        /// RefTransType is backed by the reftransid field. There is no separate field holding a
        /// type.
        /// </summary>
        public string RefTransType
        {
            get { return this.reftransid; }
            set { this.reftransid = value; }
        }
        public string CardType
        {
            get { return this.cardtype; }
            set { this.cardtype = value; }
        }
        public string CardCode
        {
            get { return this.cardcode; }
            set { this.cardcode = value; }
        }
        public string Zip
        {
            get { return this.zip; }
            set { this.zip = value; }
        }
        public string Tax
        {
            get { return this.tax; }
            set { this.tax = value; }
        }

        /// <summary>
        /// These two are plain public fields, not properties, and start as null because the
        /// constructor does not touch them.
        /// </summary>
        public string EncryptedBlock;
        public string EncryptedKey;
    }
}
