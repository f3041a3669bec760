/*
 * Builds and prints pick tickets on the receipt printer. The receiving overload of PrintReport
 * turns a cPickTicketHeader into one customer block and passes it, with the header's lines, to the
 * general overload. That overload fills a new report's header labels, converts each
 * cPickTicketData into a cLine and binds the detail labels to those lines. cLine takes item,
 * description and quantity from the receiving line when one is attached, otherwise from the data's
 * own fields, and packs the six store locations into one string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using FrontEndV1_4.Helper_Classes;
using IdeaBlade.Persistence;
using Model;

namespace FrontEndV1_4.Reports
{
    /// <summary>
    /// The pick ticket of a document: a line per item with its quantity and its store locations.
    /// </summary>
    public partial class xrPickTicket : XtraReport
    {
        /// <summary>
        /// One printed line, from a sale line or a receiving line of cPickTicketData.
        /// </summary>
        public class cLine
        {
            public cLine(cPickTicketData pData)
            {
                // The cast to object makes this a plain reference test, so no equality operator
                // defined by the entity type takes part in choosing the source.
                if ((object)pData.ReceivingDetail != null)
                {
                    Item = cConvert.ToString(pData.ReceivingDetail.ItemNumber);
                    Description = pData.ReceivingDetail.Description;
                    Quantity = cConvert.ToString(pData.ReceivingDetail.Quantity);
                }
                else
                {
                    Item = pData.Barcode;
                    Description = pData.Description;
                    Quantity = pData.Quantity;
                } //if
                // Each pair is label, a space, then value, and a null part adds nothing, so a pair
                // with neither label nor value is a single space that the Trim filter drops. With
                // Aisle/3, Bin/B2 and four empty pairs, Locations becomes "Aisle 3  Bin B2".
                string[] lLocations = { pData.ItemLoc1Label + " " + pData.ItemLoc1, pData.ItemLoc2Label + " " + pData.ItemLoc2,
                    pData.ItemLoc3Label + " " + pData.ItemLoc3, pData.ItemLoc4Label + " " + pData.ItemLoc4,
                    pData.ItemLoc5Label + " " + pData.ItemLoc5, pData.ItemLoc6Label + " " + pData.ItemLoc6 };
                Locations = string.Join("  ", lLocations.Where(s => s.Trim() != ""));
            }

            public string Item { get; set; }
            public string Description { get; set; }
            public string Quantity { get; set; }
            public string Locations { get; set; }
        }

        public xrPickTicket()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prints the pick ticket of a receiving, with the vendor.
        /// </summary>
        public static void PrintReport(ReceivingHeader pHeader, EntityList<ReceivingDetail> pDetails)
        {
            cPickTicketHeader lHeader = new cPickTicketHeader(pHeader, pDetails);
            // Null or empty parts are skipped, so the block has one line per filled field and no
            // blank lines between them.
            string[] lCustomer = { cConvert.ToString(lHeader.CustomerCode), lHeader.CustomerName, lHeader.CustomerCompany, lHeader.CustomerAddress1,
                lHeader.CustomerAddress2, lHeader.CustomerCityStateZip, lHeader.CustomerPhone };
            PrintReport(lHeader.DocName, lHeader.StoreName, string.Join(Environment.NewLine, lCustomer.Where(s => !string.IsNullOrEmpty(s))), lHeader.PickTicketDetails);
        }

        /// <summary>
        /// Prints the pick ticket of the document pDocName on the receipt printer.
        /// </summary>
        public static void PrintReport(string pDocName, string pStoreName, string pCustomer, List<cPickTicketData> pLines)
        {
            xrPickTicket lReport = new xrPickTicket();
            lReport.xlDocName.Text = pDocName;
            lReport.xlStoreName.Text = pStoreName;
            lReport.xlDate.Text = DateTime.Now.ToString();
            lReport.xlCustomer.Text = pCustomer;
            lReport.xlLineCount.Text = "Lines: " + pLines.Count;
            // The bindings below read lReport.DataSource at the moment they are added, so the
            // cLine list must be assigned first; each call builds a new report, so nothing carries
            // over between tickets.
            lReport.DataSource = pLines.Select(p => new cLine(p)).ToList();
            lReport.xItem.DataBindings.Add("Text", lReport.DataSource, "Item");
            lReport.xDescription.DataBindings.Add("Text", lReport.DataSource, "Description");
            lReport.xQuantity.DataBindings.Add("Text", lReport.DataSource, "Quantity");
            lReport.xLocations.DataBindings.Add("Text", lReport.DataSource, "Locations");
            cPrinter.PrintReceipt(lReport);
        }
    }
}
