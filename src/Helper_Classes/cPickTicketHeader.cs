/*
 * Builds a printable pick-ticket header from one of several document kinds (purchase order,
 * receipt, receiving, service order, sales order, transfer) together with its detail lines. Each
 * constructor sets a display name prefixed with the document kind, the line count as text and the
 * store name. It then passes the detail list to cPickTicketData.BuildList, which produces the
 * PickTicketDetails rows. Only the purchasing, receipt and receiving constructors fill the
 * customer block, reading it from a related vendor or customer entity. An exception while reading
 * that block is logged, and the fields not yet reached stay null. Callers set the notes fields
 * after construction, and hasDocNotes reports whether any of them has text.
 */
namespace FrontEndV1_4.Helper_Classes
{
    using IdeaBlade.Persistence;
    using System.Collections.Generic;

    public class cPickTicketHeader
    {
        /// <summary>
        /// No constructor assigns these notes, so they stay null unless a caller sets them.
        /// hasDocNotes treats a null note the same as an empty one.
        /// </summary>
        public string Notes1;
        public string Notes2;
        public string Notes3;
        public string Notes4;
        public string NotesLong;
        /// <summary>
        /// Purchase-order version: the vendor supplies the customer block, so a missing Vendor
        /// throws inside the try and is only logged. Details are built through the shared
        /// Form1.mPersMgr.
        /// </summary>
        public cPickTicketHeader(Model.POHeader pHeader, EntityList<Model.PODetail> detailList)
        {
            this.DocName = "Purchasing: " + pHeader.PONum;
            // LineCount is kept as text, e.g. a list of 3 details gives "3".
            this.LineCount = detailList.Count.ToString();
            this.StoreName = pHeader.StoreName;
            try
            {

                this.CustomerCode = pHeader.Vendor.VendorAbvName;
                this.CustomerName = pHeader.Vendor.Contact;
                this.CustomerAddress1 = pHeader.Vendor.Address1;
                this.CustomerAddress2 = pHeader.Vendor.Address2;
                this.CustomerCityStateZip = cAddress.CityStateZip(pHeader.Vendor);
                this.CustomerCompany = pHeader.Vendor.Company;
                this.CustomerPhone = pHeader.Vendor.Phone;
            }
            catch (System.Exception ex)
            {
                cDebug.log_Exception(ex);
            }
            this.PickTicketDetails = cPickTicketData.BuildList(Form1.mPersMgr, detailList);

        }

        /// <summary>
        /// Receipt version: CustomerCode comes straight from the header, outside the try, so it is
        /// set even when the Customer lookup fails. The name uses Last_FirstName.
        /// </summary>
        public cPickTicketHeader(Model.ReceiptHeader pHeader, EntityList<Model.ReceiptDetail> detailList)
        {
            this.DocName = "Receipt: " + pHeader.ReceiptNumFull;
            this.LineCount = detailList.Count.ToString();
            this.StoreName = pHeader.StoreName;
            this.CustomerCode = pHeader.CustomerCode;
            try
            {

                this.CustomerName = pHeader.Customer.Last_FirstName;
                this.CustomerAddress1 = pHeader.Customer.Address1;
                this.CustomerAddress2 = pHeader.Customer.Address2;
                this.CustomerCityStateZip = cAddress.CityStateZip(pHeader.Customer);
                this.CustomerCompany = pHeader.Customer.Company;
                this.CustomerPhone = pHeader.Customer.Phone;
            }
            catch (System.Exception ex)
            {
                cDebug.log_Exception(ex);
            }
            this.PickTicketDetails = cPickTicketData.BuildList(Form1.mPersMgr, detailList);
        }

        /// <summary>
        /// Receiving version mirrors the purchase-order one and draws the customer block from the
        /// vendor.
        /// </summary>
        public cPickTicketHeader(Model.ReceivingHeader pHeader, EntityList<Model.ReceivingDetail> detailList)
        {
            this.DocName = "Receiving: " + pHeader.ReceivingNum;
            this.LineCount = detailList.Count.ToString();
            this.StoreName = pHeader.StoreName;
            try
            {
                this.CustomerCode = pHeader.Vendor.VendorAbvName;
                this.CustomerName = pHeader.Vendor.Contact;
                this.CustomerAddress1 = pHeader.Vendor.Address1;
                this.CustomerAddress2 = pHeader.Vendor.Address2;
                this.CustomerCityStateZip = cAddress.CityStateZip(pHeader.Vendor);
                this.CustomerCompany = pHeader.Vendor.Company;
                this.CustomerPhone = pHeader.Vendor.Phone;
            }
            catch (System.Exception ex)
            {
                cDebug.log_Exception(ex);
            }
            this.PickTicketDetails = cPickTicketData.BuildList(Form1.mPersMgr, detailList);
        }

        /// <summary>
        /// Service and sales order versions fill no customer fields, so those properties stay null.
        /// </summary>
        public cPickTicketHeader(Model.ServiceHeader pHeader, EntityList<Model.ServiceDetail> detailList)
        {
            this.DocName = "Service Order: " + pHeader.ServiceNum_Wkst;
            this.LineCount = detailList.Count.ToString();
            this.StoreName = pHeader.StoreName;
            this.PickTicketDetails = cPickTicketData.BuildList(Form1.mPersMgr, detailList);
        }

        public cPickTicketHeader(Model.SOHeader pHeader, EntityList<Model.SODetail> detailList)
        {
            this.DocName = "Sales Order: " + pHeader.SoNumFull;
            this.LineCount = detailList.Count.ToString();
            this.StoreName = pHeader.StoreName;
            this.PickTicketDetails = cPickTicketData.BuildList(Form1.mPersMgr, detailList);
        }

        /// <summary>
        /// Same as the other service-order constructor, except that details are built through the
        /// supplied PersistenceManager instead of Form1.mPersMgr.
        /// </summary>
        public cPickTicketHeader(PersistenceManager pPersMgr, Model.ServiceHeader pHeader, EntityList<Model.ServiceDetail> detailList)
        {
            this.DocName = "Service Order: " + pHeader.ServiceNum_Wkst;
            this.LineCount = detailList.Count.ToString();
            this.StoreName = pHeader.StoreName;
            this.PickTicketDetails = cPickTicketData.BuildList(pPersMgr, detailList);
        }

        /// <summary>
        /// showDestination picks the store that is shown: true gives StoreNameDest and false gives
        /// StoreNameSource. The flag is also passed on to BuildList.
        /// </summary>
        public cPickTicketHeader(Model.TransferHeader pHeader, EntityList<Model.TransferDetail> detailList, bool showDestination)
        {
            this.DocName = "Transfer Order: " + pHeader.TransferNum;
            this.LineCount = detailList.Count.ToString();
            string SN = pHeader.StoreNameSource;
            if (showDestination)
                SN = pHeader.StoreNameDest;
            this.StoreName = SN;
            this.PickTicketDetails = cPickTicketData.BuildList(Form1.mPersMgr, detailList, showDestination);
        }

        public string DocName { get; set; }
        public string LineCount { get; set; }
        public string StoreName { get; set; }
        public List<cPickTicketData> PickTicketDetails { get; set; }
        #region Customer
        /// <summary>
        /// Typed object, so it can hold either a vendor abbreviation or the receipt header's
        /// customer code.
        /// </summary>
        public object CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string CustomerCompany { get; set; }
        public string CustomerAddress1 { get; set; }
        public string CustomerAddress2 { get; set; }
        public string CustomerCityStateZip { get; set; }
        public string CustomerPhone { get; set; }
        #endregion

        /// <summary>
        /// True when any note is neither null nor "". Null notes count as empty.
        /// </summary>
        public bool hasDocNotes
        {
            get
            {
                // Checks run in field order and stop at the first note with text.
                if (!string.IsNullOrEmpty(this.Notes1)) return true;
                if (!string.IsNullOrEmpty(this.Notes2)) return true;
                if (!string.IsNullOrEmpty(this.Notes3)) return true;
                if (!string.IsNullOrEmpty(this.Notes4)) return true;
                if (!string.IsNullOrEmpty(this.NotesLong)) return true;
                return false;
            }
        }
    }
}
