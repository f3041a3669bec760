/*
 * Lays out one customer receipt from print objects. The constructor picks the layout, fills the
 * header labels and binds the Detail band to the item list. It then joins the totals, payments and
 * card lines into multi-line labels. PrintReceipt_MerchantCopy turns the sale in progress into
 * those print objects and prints a merchant copy.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using FrontEndV1_4.Helper_Classes;
using FrontEndV1_4.Reports;

namespace FrontEndV1_4.SalesForms
{
    /// <summary>
    /// The customer receipt: store, receipt and customer lines, a line per item, the totals and
    /// payments, the card payments, the notes and the store's motto; on the 40-column receipt
    /// paper or on a Letter page after PrintingSettings.ReceiptLayout.
    /// </summary>
    public partial class xrReceipt : XtraReport
    {
        public xrReceipt(cPrintHeader pHeader, List<cPrintDetail> pDetails, List<cPrintTender> pTenders, bool pReprint, bool pMerchantCopy)
        {
            InitializeComponent();
            // Only the exact value "Letter" switches layouts. Any other value keeps the 267-wide
            // receipt and only shifts the left margin by ReceiptPrinterHorzAdjust, raised to 0
            // when negative.
            if (Settings.PrintingSettings.Default.ReceiptLayout == "Letter")
            {
                cReportLayout.SetLetter(this);
                // The single-column labels span 750. The item columns 450, 100, 100 and 100 add up
                // to that same width.
                cReportLayout.SetColumn(0F, 750F, xlStoreName, xlAddress, xlCopy, xlReceiptNum, xlDate, xlCashier, xlCustInfo, xlTotals, xlCards, xlSignature, xlNotes, xlComment, xrLine1, xrLine2);
                cReportLayout.SetColumn(0F, 450F, xlDetailHeader, xDescrip);
                cReportLayout.SetColumn(450F, 100F, xrLabel1, xQuantity);
                cReportLayout.SetColumn(550F, 100F, xrLabel2, xPrice);
                cReportLayout.SetColumn(650F, 100F, xrLabel3, xExtPrice);
            }
            else this.Margins = new System.Drawing.Printing.Margins(Math.Max(0, Settings.PrintingSettings.Default.ReceiptPrinterHorzAdjust), 0, 50, 100);

            xlStoreName.Text = pHeader.StoreName;
            xlAddress.Text = pHeader.Address1 + Environment.NewLine + pHeader.CityStateZip + Environment.NewLine + pHeader.Phone;
            List<string> lCopy = new List<string>();
            if (pHeader.isReturn) lCopy.Add("RETURN");
            if (pReprint) lCopy.Add("REPRINT");
            if (pMerchantCopy) lCopy.Add("MERCHANT COPY");
            // Example: a reprinted return gives "RETURN - REPRINT". With no flags the label is
            // empty.
            xlCopy.Text = string.Join(" - ", lCopy);
            xlReceiptNum.Text = "Receipt: " + pHeader.WkstName + "-" + pHeader.ReceiptNum;
            xlDate.Text = pHeader.ReceiptDateTime.ToString();
            xlCashier.Text = "Cashier: " + pHeader.CashierName;
            // Without a customer name the label keeps its designer text.
            if (!string.IsNullOrEmpty(pHeader.CustomerName)) xlCustInfo.Text = pHeader.CustInfo_40Col;
            xlDetailHeader.Text = pHeader.DetailHeader_40Col;

            // The bindings below refer to this DataSource, so it is set first. The Detail band
            // repeats once per item.
            this.DataSource = pDetails;
            xDescrip.DataBindings.Add("Text", this.DataSource, "Descrip_40Col");
            // Quantity 2 prints as "2" and 1.5 as "1.5". Prices use two decimals with group
            // separators.
            xQuantity.DataBindings.Add("Text", this.DataSource, "Quantity", "{0:0.##}");
            xPrice.DataBindings.Add("Text", this.DataSource, "Price", "{0:N2}");
            xExtPrice.DataBindings.Add("Text", this.DataSource, "ExtPrice", "{0:N2}");

            List<string> lTotals = new List<string>();
            lTotals.Add(cReportLayout.Line("Subtotal", pHeader.SubTotal));
            lTotals.Add(cReportLayout.Line("Tax", pHeader.Tax));
            lTotals.Add(cReportLayout.Line("Total", pHeader.Total));
            // Every payment; the change handed back on a sale (a negative cash tender) prints as Change below.
            foreach (KeyValuePair<string, decimal> lPayment in pHeader.Payments)
                if (pHeader.Total <= 0 || lPayment.Value >= 0) lTotals.Add(cReportLayout.Line(lPayment.Key, lPayment.Value));
            lTotals.Add(cReportLayout.Line("Total Payments", pHeader.PaymentAmt));
            // Printed as an absolute value, so change shows positive whatever sign ChangeDue
            // carries.
            lTotals.Add(cReportLayout.Line("Change", Math.Abs(pHeader.ChangeDue)));
            xlTotals.Text = string.Join(Environment.NewLine, lTotals);

            // Card payments: card, amount, approval and reference; the merchant copy adds the
            // signature line.
            List<string> lCards = new List<string>();
            // Each card overwrites this value, so with several cards the signature shows the last
            // holder's name.
            string lCardHolder = "";
            foreach (cPrintTender lTender in pTenders)
            {
                lCards.Add(cReportLayout.Line(lTender.CardType + " " + lTender.CardNum, lTender.Amount));
                lCards.Add(cReportLayout.Line("Approval: " + lTender.ApprovalCode, "Ref: " + lTender.TransNum));
                // A voided card still prints its lines, followed by VOIDED.
                if (lTender.Voided) lCards.Add("VOIDED");
                lCardHolder = lTender.CardHolderName;
            } //foreach
            xlCards.Text = string.Join(Environment.NewLine, lCards);
            // The signature block is added only to a merchant copy that has at least one card
            // payment.
            if (pMerchantCopy && pTenders.Count > 0)
                xlSignature.Text = Environment.NewLine + "X______________________________________" + Environment.NewLine + lCardHolder + Environment.NewLine +
                    "I agree to pay the above total amount" + Environment.NewLine + "according to the card issuer agreement.";
            xlNotes.Text = pHeader.ReceiptNotes_40Col;
            xlComment.Text = pHeader.Comment;
        }

        /// <summary>
        /// Prints the merchant copy of the sale in progress, with its card payments and the
        /// signature line, on the receipt printer.
        /// </summary>
        public static void PrintReceipt_MerchantCopy(cDocHeaderTemp pDoc, bool pReprint)
        {
            List<cPrintDetail> lDetails = new List<cPrintDetail>();
            foreach (cDocDetailTemp lDetail in pDoc.DetailList) lDetails.Add(new cPrintDetail(lDetail));
            List<cPrintTender> lTenders = new List<cPrintTender>();
            foreach (cDocTenderItem lTender in pDoc.TenderList)
            {
                // Only tenders typed exactly "Credit Card" reach the card section.
                if (lTender.TenderType == "Credit Card") lTenders.Add(new cPrintTender(lTender, pDoc.StoreName, pDoc.WkstName));
            } //foreach
            cPrinter.PrintReceipt(new xrReceipt(new cPrintHeader(pDoc), lDetails, lTenders, pReprint, true));
        }
    }
}
