/*
 * Builds and prints the X-out slip. PrintXout creates a new report, fills the header labels from
 * cCompany and cWkst, and writes each section as one multi-line label. Each label is made by
 * joining cReportLayout.Line results with newlines. Every figure comes from the cXZdata argument,
 * nothing is data-bound, and the finished report goes to cPrinter.PrintReceipt.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using FrontEndV1_4.Helper_Classes;

namespace FrontEndV1_4.Reports
{
    /// <summary>
    /// The X-out: the station's tender, card, sales and receipt totals of the day so far.
    /// </summary>
    public partial class xrXout : XtraReport
    {
        public xrXout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prints the totals pData on the receipt printer.
        /// </summary>
        public static void PrintXout(cXZdata pData)
        {
            // A fresh instance per call means nothing carries over from a previous print.
            xrXout lReport = new xrXout();
            lReport.xlCompanyName.Text = cCompany.CompanyName;
            lReport.xlAddressInfo.Text = cWkst.AddressInfo;
            lReport.xlStoreName.Text = cCompany.StoreName;
            lReport.xlDate.Text = string.Format("From: {0}{1}To: {2}", pData.dateStart, Environment.NewLine, pData.dateEnd);

            // The total adds eight sums, and custom tenders count only through CustomTenderSum.
            // For example, cash 100 and charge 50 with the rest 0 gives 150. Paid In, Paid Out,
            // Cash Drop and Drawer Open Amount are printed after it but are not part of it.
            decimal lTenderTotal = pData.CashSum + pData.ChargeSum + pData.CheckSum + pData.GiftCardSum + pData.StoreCreditSum +
                pData.ArChargeTotal + pData.LoyaltySum + pData.CustomTenderSum;
            List<string> lTenders = new List<string>();
            lTenders.Add(cReportLayout.Line("Cash", pData.CashSum));
            lTenders.Add(cReportLayout.Line("Credit Card", pData.ChargeSum));
            lTenders.Add(cReportLayout.Line("Check", pData.CheckSum));
            lTenders.Add(cReportLayout.Line("Gift Card", pData.GiftCardSum));
            lTenders.Add(cReportLayout.Line("Store Credit", pData.StoreCreditSum));
            lTenders.Add(cReportLayout.Line("AR Charge", pData.ArChargeTotal));
            lTenders.Add(cReportLayout.Line("Loyalty", pData.LoyaltySum));
            // Each custom tender gets its own line, labelled with its type and count in
            // parentheses. An empty list adds no lines.
            foreach (cXZdataCustomTender lTender in pData.CustomTender)
                lTenders.Add(cReportLayout.Line(string.Format("{0} ({1})", lTender.TenderType, lTender.Count), lTender.Amount));
            // The total line is added after the custom tenders, so it follows every tender it
            // sums.
            lTenders.Add(cReportLayout.Line("Tender Total", lTenderTotal));
            lTenders.Add(cReportLayout.Line("Paid In", pData.PaidInSum));
            lTenders.Add(cReportLayout.Line("Paid Out", pData.PaidOutSum));
            lTenders.Add(cReportLayout.Line("Cash Drop", pData.CashDropSum));
            lTenders.Add(cReportLayout.Line("Drawer Open Amount", pData.DrawerOpenAmount));
            lReport.xlTenders.Text = string.Join(Environment.NewLine, lTenders);

            lReport.xlCards.Text = string.Join(Environment.NewLine,
                cReportLayout.Line(string.Format("Visa ({0})", pData.VisaCount), pData.VisaTotal),
                cReportLayout.Line(string.Format("MasterCard ({0})", pData.MasterCount), pData.MasterTotal),
                cReportLayout.Line(string.Format("Amex ({0})", pData.AmexCount), pData.AmexTotal),
                cReportLayout.Line(string.Format("Discover ({0})", pData.DiscoverCount), pData.DiscoverTotal),
                cReportLayout.Line(string.Format("Other ({0})", pData.CreditOtherCount), pData.CreditOtherTotal));
            lReport.xlSales.Text = string.Join(Environment.NewLine,
                cReportLayout.Line("Net Sales", pData.Net),
                cReportLayout.Line("Tax", pData.TaxSum),
                cReportLayout.Line("Sales Total", pData.SalesTotal),
                cReportLayout.Line("Refunds", pData.RefundSum));
            // Counts are passed as strings already formatted, with units shown as "0.##", while
            // money values go to the decimal overload of Line.
            lReport.xlReceipts.Text = string.Join(Environment.NewLine,
                cReportLayout.Line("Receipts", pData.ReceiptCount.ToString()),
                cReportLayout.Line("Returns", pData.ReturnCount.ToString()),
                cReportLayout.Line("Units Sold", pData.UnitsSold.ToString("0.##")),
                cReportLayout.Line(string.Format("Cancelled ({0})", pData.CancelledCount), pData.CancelledTotal),
                cReportLayout.Line(string.Format("Voided ({0})", pData.VoidCount), pData.VoidTotal));
            // The slip goes to the receipt printer instead of through cReportLayout.Print.
            cPrinter.PrintReceipt(lReport);
        }
    }
}
