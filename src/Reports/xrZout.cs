/*
 * Builds a DevExpress report that summarises one Zout period from a Model.Zout: store and company
 * header, tender and sales figures, a cash denomination count, card totals, a computed deposit,
 * and a list of card charges grouped by LocationId and CardType. The constructor does all of the
 * work in order. It fills the header and summary labels from pData, lets SetDenominationText and
 * SetDenominationAmounts handle the cash-count section, then fetches the charge list, binds it,
 * and sets up the groups. PreviewDoc and PrintDoc each build a fresh report from the same data and
 * send it to a preview dialog or to cPrinter.
 */
using System;
using System.ComponentModel;
using FrontEndV1_4.Helper_Classes;

namespace FrontEndV1_4.Reports
{
    /// <summary>
    /// Summary description for xrZout.
    /// </summary>
    public partial class xrZout : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// The label, line and band fields have no initializers, so they are null until assigned;
        /// the constructor calls InitializeComponent before touching any of them.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel xlAddressInfo;
        private DevExpress.XtraReports.UI.XRLabel xlCompanyName;
        private DevExpress.XtraReports.UI.XRLabel xlTitle;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xlNet;
        private DevExpress.XtraReports.UI.XRLabel xlTaxSum;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel xlSalesTotal;
        private DevExpress.XtraReports.UI.XRLabel xlTenderTotal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLabel xlCustomTender;
        private DevExpress.XtraReports.UI.XRLabel xlGiftCard;
        private DevExpress.XtraReports.UI.XRLabel xlArCharge;
        private DevExpress.XtraReports.UI.XRLabel xlStoreCredit;
        private DevExpress.XtraReports.UI.XRLabel xlCheckSum;
        private DevExpress.XtraReports.UI.XRLabel xlCreditSum;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xlCashSum;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xlDate;
        private DevExpress.XtraReports.UI.XRLabel xlStoreName;
        private DevExpress.XtraReports.UI.XRLabel xrLabel17;
        private DevExpress.XtraReports.UI.XRLabel xlUnitsSold;
        private DevExpress.XtraReports.UI.XRLabel xrLabel16;
        private DevExpress.XtraReports.UI.XRLabel xlRefundSum;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xlReceiptCount;
        /// <summary>
        /// Shows the drawer opening amount, which is also added into the cash total used for the
        /// deposit.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xlOpenAmt;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel14;
        private DevExpress.XtraReports.UI.XRLabel xlReceiptAvg;
        private DevExpress.XtraReports.UI.XRLabel xrLabel15;
        private DevExpress.XtraReports.UI.XRLabel xlReturnCount;
        private DevExpress.XtraReports.UI.XRLine xrLine4;
        private DevExpress.XtraReports.UI.XRLine xrLine5;
        /// <summary>
        /// Shows the sum of every denomination amount plus the other amount, as built by
        /// SetDenominationAmounts.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xTotalCounted;
        private DevExpress.XtraReports.UI.XRLabel xrLabel43;
        private DevExpress.XtraReports.UI.XRLabel xrLabel44;
        /// <summary>
        /// Shows the over/short value, which is pData.CashDiscrepency; xOverShort2 shows the same
        /// number through the constructor.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xOverShort;
        private DevExpress.XtraReports.UI.XRLabel xrLabel26;
        private DevExpress.XtraReports.UI.XRLabel xOtherCount;
        private DevExpress.XtraReports.UI.XRLabel xTwentyfiveCount;
        private DevExpress.XtraReports.UI.XRLabel xTenCentCount;
        private DevExpress.XtraReports.UI.XRLabel xFiveCentCount;
        private DevExpress.XtraReports.UI.XRLabel xOneCentCount;
        private DevExpress.XtraReports.UI.XRLabel xHundredCount;
        private DevExpress.XtraReports.UI.XRLabel xFiftyCount;
        private DevExpress.XtraReports.UI.XRLabel xrLabel45;
        private DevExpress.XtraReports.UI.XRLabel xTwentyCount;
        private DevExpress.XtraReports.UI.XRLabel xFiveCount;
        private DevExpress.XtraReports.UI.XRLabel xOneCount;
        private DevExpress.XtraReports.UI.XRLabel xrLabel24;
        private DevExpress.XtraReports.UI.XRLabel labelTwentyFiveCentCount;
        private DevExpress.XtraReports.UI.XRLabel labelTenCentCount;
        private DevExpress.XtraReports.UI.XRLabel labelFiveCentCount;
        private DevExpress.XtraReports.UI.XRLabel labelOneCentCount;
        private DevExpress.XtraReports.UI.XRLabel labelOneHundredDollarCount;
        private DevExpress.XtraReports.UI.XRLabel labelFiftyDollarCount;
        private DevExpress.XtraReports.UI.XRLabel labelTwentyDollarCount;
        private DevExpress.XtraReports.UI.XRLabel labelTenDollarCount;
        private DevExpress.XtraReports.UI.XRLabel xTenCount;
        private DevExpress.XtraReports.UI.XRLabel xrLabel46;
        private DevExpress.XtraReports.UI.XRLabel xrLabel47;
        private DevExpress.XtraReports.UI.XRLabel xrLabel48;
        private DevExpress.XtraReports.UI.XRLabel xrLabel54;
        private DevExpress.XtraReports.UI.XRLabel xTwentyAmount;
        private DevExpress.XtraReports.UI.XRLabel xFiftyAmount;
        private DevExpress.XtraReports.UI.XRLabel xTenAmount;
        private DevExpress.XtraReports.UI.XRLabel xrLabel62;
        private DevExpress.XtraReports.UI.XRLabel xrLabel63;
        private DevExpress.XtraReports.UI.XRLabel xTenCentAmount;
        private DevExpress.XtraReports.UI.XRLabel xTwentyFiveCentAmount;
        private DevExpress.XtraReports.UI.XRLabel xFiveCentAmount;
        private DevExpress.XtraReports.UI.XRLabel xHundredAmount;
        private DevExpress.XtraReports.UI.XRLabel xOneCentAmount;
        private DevExpress.XtraReports.UI.XRLabel xrLabel55;
        private DevExpress.XtraReports.UI.XRLabel xrLabel56;
        private DevExpress.XtraReports.UI.XRLabel xFiveAmount;
        private DevExpress.XtraReports.UI.XRLabel xOneAmount;
        private DevExpress.XtraReports.UI.XRLabel xrLabel53;
        private DevExpress.XtraReports.UI.XRLabel xrLabel60;
        private DevExpress.XtraReports.UI.XRLabel xrLabel61;
        private DevExpress.XtraReports.UI.XRLabel xrLabel59;
        private DevExpress.XtraReports.UI.XRLabel xrLabel57;
        private DevExpress.XtraReports.UI.XRLabel xrLabel58;
        private DevExpress.XtraReports.UI.XRLabel xrLabel52;
        private DevExpress.XtraReports.UI.XRLabel xrLabel51;
        private DevExpress.XtraReports.UI.XRLabel xrLabel50;
        private DevExpress.XtraReports.UI.XRLabel xrLabel49;
        private DevExpress.XtraReports.UI.XRLabel labelFiveDollarCount;
        private DevExpress.XtraReports.UI.XRLabel labelOneDollarCount;
        private DevExpress.XtraReports.UI.XRLabel xrLabel23;
        private DevExpress.XtraReports.UI.XRLabel xlDate2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel66;
        private DevExpress.XtraReports.UI.XRLabel xrLabel37;
        private DevExpress.XtraReports.UI.XRLine xrLine7;
        /// <summary>
        /// Shows cash sales plus the opening amount. It is formatted with decimal.ToString rather
        /// than cConvert.ToString.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xCashTotal2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel31;
        private DevExpress.XtraReports.UI.XRLabel xrLabel29;
        private DevExpress.XtraReports.UI.XRLabel xCreditOtherTotal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel36;
        private DevExpress.XtraReports.UI.XRLabel xMasterCardTotal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel34;
        private DevExpress.XtraReports.UI.XRLabel xAmexTotal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel32;
        private DevExpress.XtraReports.UI.XRLabel xDiscoverTotal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel30;
        private DevExpress.XtraReports.UI.XRLabel xVisaTotal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel27;
        /// <summary>
        /// Shows the deposit figure computed at the end of the summary part of the constructor.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xDeposit;
        private DevExpress.XtraReports.UI.XRLine xrLine6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel35;
        private DevExpress.XtraReports.UI.XRLabel xrLabel39;
        private DevExpress.XtraReports.UI.XRLabel xrLabel65;
        private DevExpress.XtraReports.UI.XRLabel labelDiscoverCount;
        private DevExpress.XtraReports.UI.XRLabel labelAmexCount;
        private DevExpress.XtraReports.UI.XRLabel labelCreditOtherCount;
        private DevExpress.XtraReports.UI.XRLabel labelVisaCount;
        /// <summary>
        /// Shows the sum of the five card-type totals, computed in the constructor rather than read
        /// from pData.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xCreditTotal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel64;
        private DevExpress.XtraReports.UI.XRLabel xOverShort2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel42;
        private DevExpress.XtraReports.UI.XRLine xrLine9;
        private DevExpress.XtraReports.UI.XRLabel xDrawerCarry;
        private DevExpress.XtraReports.UI.XRLabel xrLabel33;
        private DevExpress.XtraReports.UI.XRLabel xrLabel41;
        private DevExpress.XtraReports.UI.XRLabel xPaidIn;
        private DevExpress.XtraReports.UI.XRLabel xCashDrop;
        private DevExpress.XtraReports.UI.XRLabel xPaidOut;
        private DevExpress.XtraReports.UI.XRLabel labelMasterCount;
        private DevExpress.XtraReports.UI.XRLabel xlPricePerUnit;
        private DevExpress.XtraReports.UI.XRLabel xrLabel71;
        private DevExpress.XtraReports.UI.XRLabel xlUnitsPerRec;
        private DevExpress.XtraReports.UI.XRLabel xrLabel69;
        private DevExpress.XtraReports.UI.XRLabel xAmount;
        private DevExpress.XtraReports.UI.XRLabel xCardNum;
        private DevExpress.XtraReports.UI.XRLabel xTime;
        /// <summary>
        /// The constructor gives this band a group field on CardType.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRLabel xCardType;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRLabel xCardType2;
        private DevExpress.XtraReports.UI.XRLabel xAmountTotal;
        private DevExpress.XtraReports.UI.XRLine xrLine8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel18;
        private DevExpress.XtraReports.UI.XRLabel xlCountGF1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel19;
        /// <summary>
        /// The constructor gives this band a group field on LocationId.
        /// </summary>
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter2;
        private DevExpress.XtraReports.UI.XRLabel xAmountSum;
        private DevExpress.XtraReports.UI.XRLabel xrLabel20;
        private DevExpress.XtraReports.UI.XRLine xrLine10;
        private DevExpress.XtraReports.UI.XRLabel xlCountGF2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel21;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Everything is filled once, here, from pData, which is read without a null check. A
        /// second database read, the charge list, happens near the end, so each new instance
        /// queries it again.
        /// </summary>
        public xrZout(Model.Zout pData)
        {
            InitializeComponent();

            // Sets the name DevExpress uses for this document, for example in the preview window.
            this.DisplayName = "Xout";

            // Company name and address come from the static cCompany and cWkst helpers, not from
            // pData, so they reflect the current workstation settings when the report is built.
            xlCompanyName.Text = cCompany.CompanyName;
            xlAddressInfo.Text = cWkst.AddressInfo;

            // The tender total is computed once, for the displayed total.
            var tenders = cZout.TenderTotal(pData);

            // Store name and the period bounds come from pData. StartTime and TimeStamp also
            // define the window for the charge list below.
            xlStoreName.Text = pData.StoreName;

            // The times are written with String.Format's default formatting, so their look follows
            // the current culture.
            xlDate.Text = String.Format("From: {0}", pData.StartTime);
            xlDate2.Text = String.Format("To: {0}", pData.TimeStamp);

            // Each tender amount is passed through cConvert.ToString, which decides the display
            // format of every money label filled this way.
            xlCashSum.Text = cConvert.ToString(pData.CashTotal);
            xlCreditSum.Text = cConvert.ToString(pData.CreditCardTotal);
            xlCheckSum.Text = cConvert.ToString(pData.CheckTotal);
            xlGiftCard.Text = cConvert.ToString(pData.GiftCardTotal);
            xlStoreCredit.Text = cConvert.ToString(pData.StoreCredit);
            xlArCharge.Text = cConvert.ToString(pData.ArChargeTotal);
            xlCustomTender.Text = cConvert.ToString(pData.CustomTender);

            // The tender total comes from cZout.TenderTotal, not from adding the seven labels
            // above, so the two can be checked against each other on paper.
            xlTenderTotal.Text = cConvert.ToString(tenders);
            xlNet.Text = cConvert.ToString(pData.NetTotal);
            xlTaxSum.Text = cConvert.ToString(pData.TaxTotal);
            xlSalesTotal.Text = cConvert.ToString(pData.ReceiptsTotal);

            // Receipt statistics; the average is computed by cZout.ReceiptAvg from pData rather
            // than stored on it.
            xlOpenAmt.Text = cConvert.ToString(pData.DrawerOpenAmount);
            xlReceiptCount.Text = cConvert.ToString(pData.ReceiptCount);
            xlReceiptAvg.Text = cConvert.ToString(cZout.ReceiptAvg(pData));
            xlReturnCount.Text = cConvert.ToString(pData.ReturnCount);
            xlRefundSum.Text = cConvert.ToString(pData.ReturnTotal);
            xlUnitsSold.Text = cConvert.ToString(pData.UnitsSold);

            // Only sets the currency captions; it has no effect on the amounts that follow.
            SetDenominationText();
            // Receives the over/short value, not the counted total; it is shown again in
            // xOverShort2.
            var counted = SetDenominationAmounts(pData);

            xVisaTotal.Text = cConvert.ToString(pData.VisaTotal);
            xDiscoverTotal.Text = cConvert.ToString(pData.DiscoverTotal);
            xAmexTotal.Text = cConvert.ToString(pData.AmexTotal);
            xMasterCardTotal.Text = cConvert.ToString(pData.MasterTotal);
            xCreditOtherTotal.Text = cConvert.ToString(pData.CreditOtherTotal);

            labelVisaCount.Text = cConvert.ToString(pData.VisaCount);
            labelDiscoverCount.Text = cConvert.ToString(pData.DiscoverCount);
            labelAmexCount.Text = cConvert.ToString(pData.AmexCount);
            labelMasterCount.Text = cConvert.ToString(pData.MasterCount);
            labelCreditOtherCount.Text = cConvert.ToString(pData.CreditOtherCount);

            // Adds the five card totals after converting each with cConvert.ToDecimal, for example
            // 100.00 + 40.00 + 25.00 + 75.00 + 10.00 = 250.00.
            decimal creditTotal = cConvert.ToDecimal(pData.VisaTotal) +
                                  cConvert.ToDecimal(pData.DiscoverTotal) +
                                  cConvert.ToDecimal(pData.AmexTotal) +
                                  cConvert.ToDecimal(pData.MasterTotal) +
                                  cConvert.ToDecimal(pData.CreditOtherTotal);

            xCreditTotal.Text = cConvert.ToString(creditTotal);

            // Starts from cash sales and adds the opening amount, for example 500.00 + 100.00 =
            // 600.00. This sum is both displayed and reused as the first term of the deposit.
            decimal cashTotal = cConvert.ToDecimal(pData.CashTotal);
            cashTotal += cConvert.ToDecimal(pData.DrawerOpenAmount);
            xCashTotal2.Text = (cashTotal).ToString();

            // Paid-in, paid-out, cash drop and carry-over are shown as stored. The same four
            // values feed the deposit below, with carry-over subtracted.
            xPaidIn.Text = cConvert.ToString(pData.PaidIn);
            xPaidOut.Text = cConvert.ToString(pData.PaidOut);
            xCashDrop.Text = cConvert.ToString(pData.CashDrop);
            xDrawerCarry.Text = cConvert.ToString(pData.DrawerCarryOverAmount);
            xOverShort2.Text = counted.ToString();

            // The deposit adds the cash in the drawer (cash sales and the opening amount), paid-in,
            // paid-out and cash drop, then the discrepancy, and subtracts the carry-over left in the
            // drawer. For example, 650.00 + 20.00 + 0 + 0 + (-2.00) - 150.00 gives 518.00.
            // CashDiscrepency is added as it is, without going through cConvert.ToDecimal like the
            // other terms.
            decimal deposit = cashTotal +
                              cConvert.ToDecimal(pData.PaidIn) +
                              cConvert.ToDecimal(pData.PaidOut) +
                              cConvert.ToDecimal(pData.CashDrop);
            deposit += pData.CashDiscrepency;
            deposit -= cConvert.ToDecimal(pData.DrawerCarryOverAmount);

            // Formatted with decimal.ToString like xCashTotal2, not with cConvert.ToString.
            xDeposit.Text = (deposit).ToString();

            // Loads the card charges for this location between the period's start and end times.
            // The data bindings below need its items to expose Amount, CardNum, CardType,
            // TimeStamp and LocationId.
            var rList = cReceiptCharge.getReportList(pData.LocationId, pData.StartTime, pData.TimeStamp);
            // With no charges, every band that belongs to the list is hidden, so only the report
            // header prints. The empty list is still assigned as DataSource so the bindings below
            // have a source.
            if (rList.Count == 0)
            {
                GroupHeader2.Visible = false;
                GroupHeader1.Visible = false;
                Detail.Visible = false;
                GroupFooter1.Visible = false;
                GroupFooter2.Visible = false;
            }
            // Must be set before the DataBindings calls, which pass this.DataSource as their
            // source.
            this.DataSource = rList;

            // Groups the list by LocationId in GroupHeader2 and by CardType in GroupHeader1. The
            // field names must match property names on the list items.
            DevExpress.XtraReports.UI.GroupField field = new DevExpress.XtraReports.UI.GroupField();
            field.FieldName = "LocationId";
            GroupHeader2.GroupFields.Add(field);

            DevExpress.XtraReports.UI.GroupField field2 = new DevExpress.XtraReports.UI.GroupField();
            field2.FieldName = "CardType";
            GroupHeader1.GroupFields.Add(field2);

            // Three labels take the same Amount column; the band each sits in decides whether it
            // shows a row or a group figure. Card number, card type and time fill the rest of each
            // row.
            xAmount.DataBindings.Add("Text", this.DataSource, "Amount");
            xAmountTotal.DataBindings.Add("Text", this.DataSource, "Amount");
            xAmountSum.DataBindings.Add("Text", this.DataSource, "Amount");
            xCardNum.DataBindings.Add("Text", this.DataSource, "CardNum");
            xCardType.DataBindings.Add("Text", this.DataSource, "CardType");
            xCardType2.DataBindings.Add("Text", this.DataSource, "CardType");
            xTime.DataBindings.Add("Text", this.DataSource, "TimeStamp");

            // The two group-footer count labels are bound to the Amount column as well.
            xlCountGF1.DataBindings.Add("Text", this.DataSource, "Amount");
            xlCountGF2.DataBindings.Add("Text", this.DataSource, "Amount");

            /*** Calculation of Avg Units Per Receipt ***/
            xlUnitsSold.Text = cConvert.ToString(pData.UnitsSold);
            // decimal.Round uses banker's rounding, so a midpoint goes to the even digit: 2.345
            // becomes 2.34 and 2.355 becomes 2.36.
            xlUnitsPerRec.Text = cConvert.ToString(decimal.Round(pData.AvgUnitsSold, 2));
            xlPricePerUnit.Text = cConvert.ToString(decimal.Round(pData.AvgPricePerUnit, 2));
        }
        
        /// <summary>
        /// Builds a new report, which runs the full constructor including the charge query, and
        /// opens it in the DevExpress ribbon print preview dialog.
        /// </summary>
        public static void PreviewDoc(Model.Zout pData)
        {
            xrZout xrep = new xrZout(pData);
            xrep.ShowRibbonPreviewDialog();
        }

        /// <summary>
        /// Builds a new report the same way and hands it straight to cPrinter.PrintReceipt, with no
        /// preview.
        /// </summary>
        public static void PrintDoc(Model.Zout pData)
        {
            xrZout xrep = new xrZout(pData);
            cPrinter.PrintReceipt(xrep);
        }

        /// <summary>
        /// Set the label text to appropriate currency symbol
        /// </summary>
        private void SetDenominationText()
        {
            // Prefixes every caption with the company's currency symbol; with "€" the first
            // caption reads "€1 Count". The face values themselves are fixed and do not change
            // with the currency.
            var currency = cCompany.CurrencySymbol;

            //1, 5, 10, 20, 50, 100
            labelOneDollarCount.Text = currency + "1 Count";
            labelFiveDollarCount.Text = currency + "5 Count";
            labelTenDollarCount.Text = currency + "10 Count";
            labelTwentyDollarCount.Text = currency + "20 Count";
            labelFiftyDollarCount.Text = currency + "50 Count";
            labelOneHundredDollarCount.Text = currency + "100 Count";

            //0.01, 0.05, 0.10, 0.25
            labelOneCentCount.Text = currency + "0.01 Count";
            labelFiveCentCount.Text = currency + "0.05 Count";
            labelTenCentCount.Text = currency + "0.10 Count";
            labelTwentyFiveCentCount.Text = currency + "0.25 Count";
        }

        /// <summary>
        /// Shows each counted denomination and its amount, the other amount counted, the total
        /// counted and the Zout's over (+) or short (-) of the cash expected in the drawer;
        /// returns that over/short figure.
        /// </summary>
        private decimal SetDenominationAmounts(Model.Zout pData)
        {
            // Four arrays run in parallel: position i pairs a face value, its count from pData,
            // the label for the count and the label for the amount. A new denomination has to go
            // into all four at the same index. The loop bound is lValues.Length, so a shorter
            // array would throw IndexOutOfRangeException.
            decimal[] lValues = { 1M, 5M, 10M, 20M, 50M, 100M, 0.01M, 0.05M, 0.10M, 0.25M };
            // Counts are held as object and each is converted with cConvert.ToDecimal inside the
            // loop.
            object[] lCounts = { pData.OneCount, pData.FiveCount, pData.TenCount, pData.TwentyCount, pData.FiftyCount, pData.HundredCount,
                pData.OneCentCount, pData.FiveCentCount, pData.TenCentCount, pData.TwentyFiveCentCount };
            DevExpress.XtraReports.UI.XRLabel[] lCountLabels = { xOneCount, xFiveCount, xTenCount, xTwentyCount, xFiftyCount, xHundredCount,
                xOneCentCount, xFiveCentCount, xTenCentCount, xTwentyfiveCount };
            DevExpress.XtraReports.UI.XRLabel[] lAmountLabels = { xOneAmount, xFiveAmount, xTenAmount, xTwentyAmount, xFiftyAmount, xHundredAmount,
                xOneCentAmount, xFiveCentAmount, xTenCentAmount, xTwentyFiveCentAmount };

            // The running total starts from the other amount. For example, an other amount of
            // 2.50, three 20s and four 0.25s give 2.50 + 60.00 + 1.00 = 63.50.
            decimal lCounted = cConvert.ToDecimal(pData.OtherCount);
            for (int i = 0; i < lValues.Length; i++)
            {
                decimal lCount = cConvert.ToDecimal(lCounts[i]);
                // The count and its amount, count × face value, are shown per denomination. Four
                // 0.25 coins show 4 and 1.00.
                lCountLabels[i].Text = cConvert.ToString(lCount);
                lAmountLabels[i].Text = cConvert.ToString(lCount * lValues[i]);
                lCounted += lCount * lValues[i];
            } //for
            // The other amount is shown after the same conversion that seeded the running total.
            xOtherCount.Text = cConvert.ToString(cConvert.ToDecimal(pData.OtherCount));
            xTotalCounted.Text = cConvert.ToString(lCounted);
            // The over/short is taken directly from pData.CashDiscrepency; lCounted feeds only
            // xTotalCounted and has no effect on this value.
            decimal lOverShort = pData.CashDiscrepency;
            xOverShort.Text = cConvert.ToString(lOverShort);
            // The constructor places this value in xOverShort2, and the same CashDiscrepency is
            // added into the deposit.
            return lOverShort;
        }
    }
}
