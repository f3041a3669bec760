using System;
using System.Drawing.Printing;

using DevExpress.XtraReports.UI;

namespace FrontEndV1_4
{
    /// <summary>
    /// The printers of this computer and the receipt printer chosen in PrintingSettings.
    /// </summary>
    public class cPrinter
    {
        public static PrinterSettings.StringCollection InstalledPrinters
        {
            get { return PrinterSettings.InstalledPrinters; }
        }

        public static string ReceiptPrinterName
        {
            get { return Settings.PrintingSettings.Default.ReceiptPrinterName; }
        }

        /// <summary>
        /// True when the receipt printer is set and installed here.
        /// </summary>
        public static bool isValid
        {
            get
            {
                try
                {
                    foreach (string lName in InstalledPrinters)
                        if (lName == ReceiptPrinterName) return true;
                }
                catch
                {
                }
                return false;
            }
        }

        /// <summary>
        /// Prints the report on the receipt printer; without a valid printer, or when printing
        /// fails, the report opens in preview so it can still be printed.
        /// </summary>
        public static void PrintReceipt(XtraReport pReport)
        {
            if (isValid)
            {
                try
                {
                    pReport.Print(ReceiptPrinterName);
                    return;
                }
                catch (Exception lException)
                {
                    cDebug.log_Exception(lException);
                }
            } //if
            pReport.ShowPreview();
        }
    }
}
