using System;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.Reports
{
    /// <summary>
    /// A one-message page for a printer, such as the receipt printer test.
    /// </summary>
    public partial class xrPrinterMessage : XtraReport
    {
        public xrPrinterMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prints pMessage on the printer pPrinter, moved pHorzAdjust to the right.
        /// </summary>
        public static void PrintMessage(string pMessage, string pPrinter, int pHorzAdjust)
        {
            xrPrinterMessage lReport = new xrPrinterMessage();
            lReport.xlMessage.Text = pMessage;
            lReport.Margins = new System.Drawing.Printing.Margins(Math.Max(0, pHorzAdjust), 0, 50, 100);
            new ReportPrintTool(lReport).Print(pPrinter);
        }
    }
}
