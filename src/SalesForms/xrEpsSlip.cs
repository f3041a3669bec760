using System;
using DevExpress.XtraReports.UI;
using FrontEndV1_4.Helper_Classes;
using FrontEndV1_4.Reports;

namespace FrontEndV1_4.SalesForms
{
    /// <summary>
    /// The card slip (merchant copy) of one card payment, with the signature line.
    /// </summary>
    public partial class xrEpsSlip : XtraReport
    {
        public xrEpsSlip()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prints the slip of pTender, a card payment of the sale pDoc, on the receipt printer.
        /// </summary>
        public static void PrintSlip(cDocHeaderTemp pDoc, cDocTenderItem pTender)
        {
            cPrintTender lTender = new cPrintTender(pTender, pDoc.StoreName, pDoc.WkstName);
            xrEpsSlip lReport = new xrEpsSlip();
            lReport.xlStoreName.Text = lTender.StoreName;
            lReport.xlDate.Text = cConvert.ToString(lTender.TimeStamp);
            lReport.xlCard.Text = cReportLayout.Line("Receipt", pDoc.DocNumFull) + Environment.NewLine +
                cReportLayout.Line(lTender.CardType, lTender.CardNum) + Environment.NewLine +
                cReportLayout.Line("Amount", lTender.Amount) + Environment.NewLine +
                cReportLayout.Line("Approval", lTender.ApprovalCode) + Environment.NewLine +
                cReportLayout.Line("Reference", lTender.TransNum);
            lReport.xlSignature.Text = Environment.NewLine + "X______________________________________" + Environment.NewLine + lTender.CardHolderName +
                Environment.NewLine + "I agree to pay the above total amount" + Environment.NewLine + "according to the card issuer agreement.";
            cPrinter.PrintReceipt(lReport);
        }
    }
}
