/*
 * Holds one gateway reply as a flat set of string values, one private field and one plain get/set
 * property each, with no parsing or validation of its own. cParseResponse fills it: ParseResponse
 * writes forty values in reply order, ParseCP writes nine including Version and CardCodeResponse,
 * and the connection-failure path in HandleResponseCP writes only Code and ReasonText. The
 * constructor starts every field as the empty string, so any value a parse skips reads as ""
 * rather than null.
 */
using System;

namespace FrontEndV1_4.EpsClasses
{
    public class cResponse
    {
        /// <summary>
        /// Sets all 42 fields to "" so callers can compare or concatenate any property without a
        /// null check; a field added below needs a line here to keep that rule.
        /// </summary>
        public cResponse()
        {
            code = "";
            subcode = "";
            reasoncode = "";
            reasontext = "";
            authcode = "";
            avsresponse = "";
            transid = "";
            invnum = "";
            description = "";
            amount = "";
            method = "";
            transtype = "";
            custid = "";
            firstname = "";
            lastname = "";
            company = "";
            address = "";
            city = "";
            state = "";
            zip = "";
            country = "";
            phone = "";
            fax = "";
            email = "";
            shipfirstname = "";
            shiplastname = "";
            shipcompany = "";
            shipaddress = "";
            shipcity = "";
            shipstate = "";
            shipzip = "";
            shipcountry = "";
            tax = "";
            duty = "";
            freight = "";
            taxexempt = "";
            ponum = "";
            md5hash = "";
            ccvresponse = "";
            cavvresponse = "";
            version = "";
            cardcoderesponse  = "";
        }


        /// <summary>
        /// Backing fields, one per property; all are strings, amounts and codes included, so any
        /// numeric use needs a conversion by the reader.
        /// </summary>
        private string code;
        private string subcode;
        private string reasoncode;
        private string reasontext;
        private string authcode;
        private string avsresponse;
        private string transid;
        private string invnum;
        private string description;
        private string amount;
        private string method;
        private string transtype;
        private string custid;
        private string firstname;
        private string lastname;
        private string company;
        private string address;
        private string city;
        private string state;
        private string zip;
        private string country;
        private string phone;
        private string fax;
        private string email;
        private string shipfirstname;
        private string shiplastname;
        private string shipcompany;
        private string shipaddress;
        private string shipcity;
        private string shipstate;
        private string shipzip;
        private string shipcountry;
        private string tax;
        private string duty;
        private string freight;
        private string taxexempt;
        private string ponum;
        private string md5hash;
        private string ccvresponse;
        private string cavvresponse;
        private string version;
        private string cardcoderesponse;

        /// <summary>
        /// Written by both parsers and set to "3" on the connection-failure path, so every response
        /// path in cParseResponse fills it.
        /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        /// <summary>
        /// Filled only by ParseResponse as its second field; after ParseCP it keeps its earlier
        /// value, which is "" on a new object.
        /// </summary>
        public string Subcode
        {
            get { return subcode; }
            set { subcode = value; }
        }
        public string ReasonCode
        {
            get { return reasoncode; }
            set { reasoncode = value; }
        }
        /// <summary>
        /// Also written with a fixed message on the connection-failure path, where ReasonCode is
        /// left unchanged.
        /// </summary>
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
        public string AVSResponse
        {
            get { return avsresponse; }
            set { avsresponse = value; }
        }
        /// <summary>
        /// Seventh field for ParseResponse but eighth for ParseCP, so this property comes from a
        /// different reply position depending on the parser.
        /// </summary>
        public string TransId
        {
            get { return transid; }
            set { transid = value; }
        }
        public string InvNum
        {
            get { return invnum; }
            set { invnum = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        /// <summary>
        /// Kept as raw reply text with no number format checked or applied; "" means the field was
        /// empty or not reached by the parse.
        /// </summary>
        public string Amount
        {
            get { return amount; }
            set { amount = value; }
        }
        public string Method
        {
            get { return method; }
            set { method = value; }
        }
        public string TransType
        {
            get { return transtype; }
            set { transtype = value; }
        }
        public string CustId
        {
            get { return custid; }
            set { custid = value; }
        }
        public string FirstName
        {
            get { return firstname; }
            set { firstname = value; }
        }
        public string LastName
        {
            get { return lastname; }
            set { lastname = value; }
        }
        public string Company
        {
            get { return company; }
            set { company = value; }
        }
        public string Address
        {
            get { return address; }
            set { address = value; }
        }
        public string City
        {
            get { return city; }
            set { city = value; }
        }
        public string State
        {
            get { return state; }
            set { state = value; }
        }
        public string Zip
        {
            get { return zip; }
            set { zip = value; }
        }
        public string Country
        {
            get { return country; }
            set { country = value; }
        }
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }
        public string Fax
        {
            get { return fax; }
            set { fax = value; }
        }
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        public string ShipFirstName
        {
            get { return shipfirstname; }
            set { shipfirstname = value; }
        }
        public string ShipLastName
        {
            get { return shiplastname; }
            set { shiplastname = value; }
        }
        public string ShipCompany
        {
            get { return shipcompany; }
            set { shipcompany = value; }
        }
        public string ShipAddress
        {
            get { return shipaddress; }
            set { shipaddress = value; }
        }
        public string ShipCity
        {
            get { return shipcity; }
            set { shipcity = value; }
        }
        public string ShipState
        {
            get { return shipstate; }
            set { shipstate = value; }
        }
        public string ShipZip
        {
            get { return shipzip; }
            set { shipzip = value; }
        }
        public string ShipCountry
        {
            get { return shipcountry; }
            set { shipcountry = value; }
        }
        /// <summary>
        /// Tax, Duty and Freight are likewise raw strings, taken from ParseResponse positions 33 to
        /// 35.
        /// </summary>
        public string Tax
        {
            get { return tax; }
            set { tax = value; }
        }
        public string Duty
        {
            get { return duty; }
            set { duty = value; }
        }
        public string Freight
        {
            get { return freight; }
            set { freight = value; }
        }
        public string TaxExempt
        {
            get { return taxexempt; }
            set { taxexempt = value; }
        }
        public string PONum
        {
            get { return ponum; }
            set { ponum = value; }
        }
        /// <summary>
        /// Position 38 for ParseResponse and 9 for ParseCP; the text is stored as received and
        /// nothing here compares it with a computed hash.
        /// </summary>
        public string MD5Hash
        {
            get { return md5hash; }
            set { md5hash = value; }
        }
        /// <summary>
        /// Set only by ParseResponse; ParseCP puts its card-code result in CardCodeResponse
        /// instead, so readers must check the property that matches the parser used.
        /// </summary>
        public string CCVResponse
        {
            get { return ccvresponse; }
            set { ccvresponse = value; }
        }
        /// <summary>
        /// Last of the forty ParseResponse fields; a reply with no delimiter after it leaves this
        /// property at "".
        /// </summary>
        public string CAVVResponse
        {
            get { return cavvresponse; }
            set { cavvresponse = value; }
        }
        /// <summary>
        /// Set only by ParseCP, from the first field of its reply.
        /// </summary>
        public string Version
        {
            get { return version; }
            set { version = value; }
        }
        /// <summary>
        /// Seventh field of ParseCP; ParseResponse never writes it.
        /// </summary>
        public string CardCodeResponse
        {
            get { return cardcoderesponse; }
            set { cardcoderesponse = value; }
        }
	}
}
