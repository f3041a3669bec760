/*
 * Gathers what a printed receipt header needs from either a working document header
 * (cDocHeaderTemp) or a saved ReceiptHeader. Both constructors run the same sequence: copy
 * address, cashier and totals, build the store comment from the company motto, compose the
 * customer block and copy the notes. They then walk the tenders to total PaymentAmt, record each
 * tender in Payments and keep the first tender's type and amount. Lookups through related entities
 * that may be absent (customer company, location phone) are wrapped, so a failure leaves an unset
 * or empty value instead of stopping construction. The 40-column properties turn these values into
 * text blocks for a narrow receipt, gated by the same receipt settings cPrintDetail uses.
 */
namespace FrontEndV1_4.Helper_Classes
{
    using System;
    using System.Collections.Generic;

    public class cPrintHeader
    {
        /// <summary>
        /// ReceiptHeader stays null for a working document; only the saved-receipt constructor sets
        /// it.
        /// </summary>
        public cPrintHeader(cDocHeaderTemp pItem)
        {
            this.ReceiptHeader = null;
            Address1 = pItem.Address1;
            CashierName = pItem.Employee.UserName;
            ChangeDue = cConvert.ToDecimal(pItem.ChangeDue);
            CityStateZip = pItem.CityStateZip;
            // The "*StoreName*" and "*CompanyName*" tokens in the motto are replaced with the real
            // store and company names.
            string cmt = cCompany.Motto;
            cmt = cmt.Replace("*StoreName*", pItem.StoreName);
            cmt = cmt.Replace("*CompanyName*", cCompany.CompanyName);
            this.Comment = cmt;
            // The company is read only when a customer code is present. Any failure while reading
            // it is ignored, and CustomerCompany stays null.
            if (pItem.CustomerCode.HasValue)
            {
                try
                {
                    this.CustomerCompany = pItem.Customer.Company;
                }
                catch { ; }
            }
            CustomerName = pItem.CustomerName;
            // The customer block is always two lines; with no company the second line is just
            // "Company: ".
            string custInfo = "Customer: " + CustomerName;
            custInfo += System.Environment.NewLine + "Company: " + CustomerCompany;
            CustInfo_40Col = custInfo;
            // DocType 1 marks a return here; the saved-receipt constructor uses ReceiptType 1 for
            // the same flag.
            this.isReturn = pItem.DocType == 1L;
            Notes1 = pItem.Notes1;
            Notes2 = pItem.Notes2;
            Notes3 = pItem.Notes3;
            Notes4 = pItem.Notes4;
            NotesLong = pItem.NotesLong;
            List<cDocTenderItem> tndrs = pItem.TenderList;
            // PaymentAmt is zeroed before the tender loop adds to it.
            this.PaymentAmt = 0;
            try
            {
                // Phone comes from the location's inventory group; if either link fails, it falls
                // back to "".
                Phone = pItem.CompanyLocation.InvGroup.Phone;
            }
            catch { Phone = ""; }
            ReceiptDateTime = cConvert.ToDateTime(pItem.docStartTime);
            ReceiptNum = pItem.DocNum;
            this.StoreName = pItem.StoreName;
            SubTotal = cConvert.ToDecimal(pItem.SubTotal);
            Tax = cConvert.ToDecimal(pItem.Tax);
            string tndr1 = "";
            decimal tndr1amt = 0;
            foreach (cDocTenderItem t in tndrs)
            {
                this.PaymentAmt += cConvert.ToDecimal(t.Amount);
                this.Payments.Add(new KeyValuePair<string, decimal>(t.TenderType, cConvert.ToDecimal(t.Amount)));
                // Only the first tender with a non-empty type is kept, e.g. tenders Cash 20 and
                // Card 15 give TenderType1 "Cash", TenderType1Amt 20 and PaymentAmt 35.
                if (tndr1 == "")
                {
                    tndr1 = t.TenderType;
                    tndr1amt = cConvert.ToDecimal(t.Amount);
                }
            }
            TenderType1 = tndr1;
            TenderType1Amt = tndr1amt;
            Total = cConvert.ToDecimal(pItem.Total);
            WkstName = pItem.WkstName;
        }

        /// <summary>
        /// Saved-receipt version: the steps are the same, but city/state/zip comes from
        /// cReceiptHeader.CityStateZip and the tenders come from cReceiptTender.getList.
        /// </summary>
        public cPrintHeader(Model.ReceiptHeader pItem)
        {
            this.ReceiptHeader = pItem;
            Address1 = pItem.Address1;
            CashierName = pItem.Employee.UserName;
            ChangeDue = cConvert.ToDecimal(pItem.ChangeDue);
            CityStateZip = cReceiptHeader.CityStateZip(pItem);
            string cmt = cCompany.Motto;
            cmt = cmt.Replace("*StoreName*", pItem.StoreName);
            cmt = cmt.Replace("*CompanyName*", cCompany.CompanyName);
            this.Comment = cmt;
            if (pItem.CustomerCode.HasValue)
            {
                try
                {
                    this.CustomerCompany = pItem.Customer.Company;
                }
                catch { ; }
            }
            CustomerName = pItem.CustomerName;
            string custInfo = "Customer: " + CustomerName;
            custInfo += System.Environment.NewLine + "Company: " + CustomerCompany;
            CustInfo_40Col = custInfo;
            this.isReturn = pItem.ReceiptType == 1;
            Notes1 = pItem.Notes1;
            Notes2 = pItem.Notes2;
            Notes3 = pItem.Notes3;
            Notes4 = pItem.Notes4;
            NotesLong = pItem.NotesLong;
            // The tenders are copied into a new EntityList via ReplaceRange and then iterated in
            // that order.
            IdeaBlade.Persistence.EntityList<Model.ReceiptTender> tndrs = new IdeaBlade.Persistence.EntityList<Model.ReceiptTender>();
            tndrs.ReplaceRange(Helper_Classes.cReceiptTender.getList(pItem));
            this.PaymentAmt = 0;
            try
            {
                Phone = pItem.CompanyLocation.InvGroup.Phone;
            }
            catch { Phone = ""; }
            ReceiptDateTime = cConvert.ToDateTime(pItem.ReceiptDateTime);
            ReceiptNum = pItem.ReceiptNum;
            this.StoreName = pItem.StoreName;
            SubTotal = cConvert.ToDecimal(pItem.SubTotal);
            Tax = cConvert.ToDecimal(pItem.Tax);
            string tndr1 = "";
            decimal tndr1amt = 0;
            foreach (Model.ReceiptTender t in tndrs)
            {
                this.PaymentAmt += cConvert.ToDecimal(t.Amount);
                this.Payments.Add(new KeyValuePair<string, decimal>(t.TenderType, cConvert.ToDecimal(t.Amount)));
                if (tndr1 == "")
                {
                    tndr1 = t.TenderType;
                    tndr1amt = cConvert.ToDecimal(t.Amount);
                }
            }
            TenderType1 = tndr1;
            TenderType1Amt = tndr1amt;
            Total = cConvert.ToDecimal(pItem.Total);
            WkstName = pItem.WkstName;
        }

        public Model.ReceiptHeader ReceiptHeader { get; set; }
        public string Address1 { get; set; }
        public string CashierName { get; set; }
        public decimal ChangeDue { get; set; }
        public string CityStateZip { get; set; }
        public string Comment { get; set; }
        public string CustInfo_40Col { get; set; }
        public string CustomerCompany { get; set; }
        public string CustomerName { get; set; }
        /// <summary>
        /// Column headings that match Descrip_40Col line for line, gated by the same settings, with
        /// labels taken from cCompany.
        /// </summary>
        public string DetailHeader_40Col
        {
            get
            {
                string result = "Description";
                if(Settings.ReceiptSettings.Default.PrintDescrip2)
                    result += System.Environment.NewLine + cCompany.Description2Label;
                if (Settings.ReceiptSettings.Default.PrintDescrip3)
                    result += System.Environment.NewLine + cCompany.Description3Label;
                if (Settings.ReceiptSettings.Default.PrintDescrip4)
                    result += System.Environment.NewLine + cCompany.Description4Label;
                if (Settings.ReceiptSettings.Default.PrintSize)
                {
                    string sz = "Size";
                    // "Size" is padded to 14 characters so the attribute label lines up with the
                    // attribute values printed under it.
                    if (sz.Length > 14) sz = sz.Substring(0, 14); else sz = sz.PadRight(14, ' ');
                    result += System.Environment.NewLine + sz + " " + cCompany.AttributeLabel;
                }
                if (Settings.ReceiptSettings.Default.PrintAttribute2)
                    result += System.Environment.NewLine + cCompany.Attribute2Label;
                return result;
            }
        }
        public bool isReturn { get; set; }
        public string Notes1 { get; set; }
        public string Notes2 { get; set; }
        public string Notes3 { get; set; }
        public string Notes4 { get; set; }
        public string NotesLong { get; set; }
        public decimal PaymentAmt { get; set; }
        /// <summary>
        /// Every tender's type and amount, in the order PaymentAmt sums them.
        /// </summary>
        public List<KeyValuePair<string, decimal>> Payments { get; } = new List<KeyValuePair<string, decimal>>();
        public string Phone { get; set; }
        public DateTime ReceiptDateTime { get; set; }
        /// <summary>
        /// Joins the non-empty notes in order, Notes1 through NotesLong, one per line, with no
        /// newline before the first. For example, Notes1 "" and Notes2 "Gift" give just "Gift". Any
        /// exception is swallowed, and the text built so far is returned.
        /// </summary>
        public string ReceiptNotes_40Col
        {
            get
            {
                string notes = "";
                try
                {
                    if (Notes1 != "") notes += Notes1;
                    if (Notes2 != "")
                    {
                        if (notes != "") notes += System.Environment.NewLine;
                        notes += Notes2;
                    }
                    if (Notes3 != "")
                    {
                        if (notes != "") notes += System.Environment.NewLine;
                        notes += Notes3;
                    }
                    if (Notes4 != "")
                    {
                        if (notes != "") notes += System.Environment.NewLine;
                        notes += Notes4;
                    }
                    if (NotesLong != "")
                    {
                        if (notes != "") notes += System.Environment.NewLine;
                        notes += NotesLong;
                    }
                }
                catch { ; }
                return notes;
            }
        }
        /// <summary>
        /// Taken from DocNum for a working document or from ReceiptNum for a saved receipt.
        /// </summary>
        public long ReceiptNum { get; set; }
        public string StoreName { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Tax { get; set; }
        public string TenderType1 { get; set; }
        public decimal TenderType1Amt { get; set; }

        public decimal Total { get; set; }
        public string WkstName { get; set; }
    }
}
