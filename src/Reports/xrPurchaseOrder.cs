/*
 * Prints a receiving as a purchase order on the receipt printer. PrintReport fills the header
 * labels from the ReceivingHeader, binds the detail labels straight to the ReceivingDetail list,
 * then walks that same list itself to build the totals block in one footer label.
 */
using System;
using DevExpress.XtraReports.UI;
using IdeaBlade.Persistence;
using Model;

namespace FrontEndV1_4.Reports
{
    /// <summary>
    /// The purchase order of a receiving: vendor and invoice, a line per item with quantity and
    /// cost, then the quantity, freight and cost totals.
    /// </summary>
    public partial class xrPurchaseOrder : XtraReport
    {
        public xrPurchaseOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prints the receiving pHeader with its lines pDetails on the receipt printer.
        /// </summary>
        public static void PrintReport(ReceivingHeader pHeader, EntityList<ReceivingDetail> pDetails)
        {
            xrPurchaseOrder lReport = new xrPurchaseOrder();
            lReport.xlDocName.Text = "Receiving: " + pHeader.ReceivingNum;
            lReport.xlStoreName.Text = pHeader.StoreName;
            lReport.xlDate.Text = cConvert.ToString(pHeader.ReceiveDateTime);
            lReport.xlVendor.Text = "Vendor: " + pHeader.VendorCode + Environment.NewLine + "Invoice: " + pHeader.InvoiceNum;
            // The entity list is used as the data source directly, so the binding names below have
            // to match ReceivingDetail properties.
            lReport.DataSource = pDetails;
            lReport.xItemNumber.DataBindings.Add("Text", lReport.DataSource, "ItemNumber");
            lReport.xDescription.DataBindings.Add("Text", lReport.DataSource, "Description");
            lReport.xQuantity.DataBindings.Add("Text", lReport.DataSource, "Quantity", "{0:0.##}");
            lReport.xCost.DataBindings.Add("Text", lReport.DataSource, "Cost", "{0:N2}");
            lReport.xExtCost.DataBindings.Add("Text", lReport.DataSource, "ExtCost", "{0:N2}");

            // Totals are summed here rather than by the report, each field going through
            // cConvert.ToDecimal.
            decimal lQuantity = 0, lCost = 0;
            foreach (ReceivingDetail lDetail in pDetails)
            {
                lQuantity += cConvert.ToDecimal(lDetail.Quantity);
                lCost += cConvert.ToDecimal(lDetail.ExtCost);
            } //foreach
            decimal lFreight = cConvert.ToDecimal(pHeader.TotalFreight);
            // Freight is added only into Total Cost: lines with ExtCost 10.00 and 5.50 and freight
            // 2.00 give Freight 2.00 and Total Cost 17.50.
            lReport.xlTotals.Text = cReportLayout.Line("Quantity", cConvert.ToString(lQuantity)) + Environment.NewLine +
                cReportLayout.Line("Freight", lFreight) + Environment.NewLine + cReportLayout.Line("Total Cost", lCost + lFreight);
            cPrinter.PrintReceipt(lReport);
        }
    }
}
