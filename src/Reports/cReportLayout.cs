using System.Drawing.Printing;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.Reports
{
    /// <summary>
    /// Layout and printing shared by the reports: the Letter page, the Letter columns, the
    /// 40-column text lines, and where a report prints.
    /// </summary>
    internal static class cReportLayout
    {
        /// <summary>
        /// Turns a report laid out for the 40-column receipt paper into a Letter page.
        /// </summary>
        public static void SetLetter(XtraReport pReport)
        {
            pReport.PaperKind = PaperKind.Letter;
            pReport.PageWidth = 850;
            pReport.PageHeight = 1100;
            pReport.Margins = new Margins(50, 50, 50, 50);
        }

        /// <summary>
        /// Moves the controls of one column to pX and gives them the width pWidth.
        /// </summary>
        public static void SetColumn(float pX, float pWidth, params XRControl[] pControls)
        {
            foreach (XRControl lControl in pControls)
            {
                lControl.LocationFloat = new DevExpress.Utils.PointFloat(pX, lControl.LocationFloat.Y);
                lControl.SizeF = new System.Drawing.SizeF(pWidth, lControl.SizeF.Height);
            } //foreach
        }

        /// <summary>
        /// One 40-column line: the caption on the left and the amount, with two decimals, on the
        /// right.
        /// </summary>
        public static string Line(string pCaption, decimal pAmount)
        {
            return Line(pCaption, pAmount.ToString("N2"));
        }

        public static string Line(string pCaption, string pValue)
        {
            string lCaption = pCaption ?? "";
            string lValue = pValue ?? "";
            return lCaption.PadRight(System.Math.Max(0, 39 - lValue.Length)) + " " + lValue;
        }

        /// <summary>
        /// A Letter report goes to the report printer, a 40-column one to the receipt printer.
        /// </summary>
        public static void Print(XtraReport pReport, bool pLetter)
        {
            if (pLetter)
                new ReportPrintTool(pReport).Print(Settings.PrintingSettings.Default.ReportPrinterName);
            else
                cPrinter.PrintReceipt(pReport);
        }
    }
}
