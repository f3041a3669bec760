using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using FrontEndV1_4.SalesForms;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// Prints or previews the customer receipt (SalesForms.xrReceipt) of a saved receipt.
    /// </summary>
    public class cReceipt
    {
        /// <summary>
        /// Prints the receipt on the receipt printer when PrintingSettings.ReceiptAutoPrint is
        /// set; otherwise it opens in preview, from where it can be printed.
        /// </summary>
        public static void PrintReceipt(ReceiptHeader pHeader, bool pReprint)
        {
            xrReceipt lReport = BuildReceipt(pHeader, pReprint);
            if (Settings.PrintingSettings.Default.ReceiptAutoPrint) cPrinter.PrintReceipt(lReport);
            else new ReportPrintTool(lReport).ShowRibbonPreview();
        }

        /// <summary>
        /// Opens the receipt in preview; pReprint marks it as a reprint.
        /// </summary>
        public static void PreviewReceipt(ReceiptHeader pHeader, bool pReprint)
        {
            new ReportPrintTool(BuildReceipt(pHeader, pReprint)).ShowRibbonPreview();
        }

        private static xrReceipt BuildReceipt(ReceiptHeader pHeader, bool pReprint)
        {
            List<cPrintDetail> lDetails = new List<cPrintDetail>();
            foreach (ReceiptDetail lDetail in cReceiptDetail.getList(pHeader)) lDetails.Add(new cPrintDetail(lDetail));
            List<cPrintTender> lTenders = new List<cPrintTender>();
            foreach (ReceiptTender lTender in cReceiptTender.getEps(pHeader)) lTenders.Add(new cPrintTender(lTender));
            return new xrReceipt(new cPrintHeader(pHeader), lDetails, lTenders, pReprint, false);
        }
    }
}
