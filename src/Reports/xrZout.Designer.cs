using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.Reports
{
    partial class xrZout
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        private void InitializeComponent()
        {
            this.xlCompanyName = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 20F), TextAlignment = TextAlignment.TopCenter };
            this.xlAddressInfo = new XRLabel { LocationFloat = new PointFloat(0F, 20F), SizeF = new SizeF(267F, 51F), TextAlignment = TextAlignment.TopCenter };
            this.xlTitle = new XRLabel { LocationFloat = new PointFloat(0F, 71F), SizeF = new SizeF(267F, 25F), Text = "Z Out", TextAlignment = TextAlignment.TopCenter };
            this.xlStoreName = new XRLabel { LocationFloat = new PointFloat(0F, 96F), SizeF = new SizeF(267F, 17F) };
            this.xlDate = new XRLabel { LocationFloat = new PointFloat(0F, 113F), SizeF = new SizeF(267F, 17F) };
            this.xlDate2 = new XRLabel { LocationFloat = new PointFloat(0F, 130F), SizeF = new SizeF(267F, 17F) };
            this.xrLine1 = new XRLine { LocationFloat = new PointFloat(0F, 147F), SizeF = new SizeF(267F, 2F) };
            this.xrLabel57 = new XRLabel { LocationFloat = new PointFloat(0F, 152F), SizeF = new SizeF(267F, 17F), Text = "Tenders" };
            this.xrLabel1 = new XRLabel { LocationFloat = new PointFloat(0F, 169F), SizeF = new SizeF(170F, 17F), Text = "Cash" };
            this.xlCashSum = new XRLabel { LocationFloat = new PointFloat(170F, 169F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel2 = new XRLabel { LocationFloat = new PointFloat(0F, 186F), SizeF = new SizeF(170F, 17F), Text = "Credit Card" };
            this.xlCreditSum = new XRLabel { LocationFloat = new PointFloat(170F, 186F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel3 = new XRLabel { LocationFloat = new PointFloat(0F, 203F), SizeF = new SizeF(170F, 17F), Text = "Check" };
            this.xlCheckSum = new XRLabel { LocationFloat = new PointFloat(170F, 203F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel4 = new XRLabel { LocationFloat = new PointFloat(0F, 220F), SizeF = new SizeF(170F, 17F), Text = "Gift Card" };
            this.xlGiftCard = new XRLabel { LocationFloat = new PointFloat(170F, 220F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel5 = new XRLabel { LocationFloat = new PointFloat(0F, 237F), SizeF = new SizeF(170F, 17F), Text = "Store Credit" };
            this.xlStoreCredit = new XRLabel { LocationFloat = new PointFloat(170F, 237F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel6 = new XRLabel { LocationFloat = new PointFloat(0F, 254F), SizeF = new SizeF(170F, 17F), Text = "AR Charge" };
            this.xlArCharge = new XRLabel { LocationFloat = new PointFloat(170F, 254F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel7 = new XRLabel { LocationFloat = new PointFloat(0F, 271F), SizeF = new SizeF(170F, 17F), Text = "Custom Tender" };
            this.xlCustomTender = new XRLabel { LocationFloat = new PointFloat(170F, 271F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLine2 = new XRLine { LocationFloat = new PointFloat(170F, 288F), SizeF = new SizeF(97F, 2F) };
            this.xrLabel8 = new XRLabel { LocationFloat = new PointFloat(0F, 293F), SizeF = new SizeF(170F, 17F), Text = "Tender Total" };
            this.xlTenderTotal = new XRLabel { LocationFloat = new PointFloat(170F, 293F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel58 = new XRLabel { LocationFloat = new PointFloat(0F, 310F), SizeF = new SizeF(267F, 17F), Text = "Sales" };
            this.xrLabel9 = new XRLabel { LocationFloat = new PointFloat(0F, 327F), SizeF = new SizeF(170F, 17F), Text = "Net Sales" };
            this.xlNet = new XRLabel { LocationFloat = new PointFloat(170F, 327F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel10 = new XRLabel { LocationFloat = new PointFloat(0F, 344F), SizeF = new SizeF(170F, 17F), Text = "Tax" };
            this.xlTaxSum = new XRLabel { LocationFloat = new PointFloat(170F, 344F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLine3 = new XRLine { LocationFloat = new PointFloat(170F, 361F), SizeF = new SizeF(97F, 2F) };
            this.xrLabel13 = new XRLabel { LocationFloat = new PointFloat(0F, 366F), SizeF = new SizeF(170F, 17F), Text = "Sales Total" };
            this.xlSalesTotal = new XRLabel { LocationFloat = new PointFloat(170F, 366F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel59 = new XRLabel { LocationFloat = new PointFloat(0F, 383F), SizeF = new SizeF(267F, 17F), Text = "Statistics" };
            this.xrLabel12 = new XRLabel { LocationFloat = new PointFloat(0F, 400F), SizeF = new SizeF(170F, 17F), Text = "Drawer Open Amount" };
            this.xlOpenAmt = new XRLabel { LocationFloat = new PointFloat(170F, 400F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel11 = new XRLabel { LocationFloat = new PointFloat(0F, 417F), SizeF = new SizeF(170F, 17F), Text = "Receipt Count" };
            this.xlReceiptCount = new XRLabel { LocationFloat = new PointFloat(170F, 417F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel14 = new XRLabel { LocationFloat = new PointFloat(0F, 434F), SizeF = new SizeF(170F, 17F), Text = "Receipt Average" };
            this.xlReceiptAvg = new XRLabel { LocationFloat = new PointFloat(170F, 434F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel15 = new XRLabel { LocationFloat = new PointFloat(0F, 451F), SizeF = new SizeF(170F, 17F), Text = "Return Count" };
            this.xlReturnCount = new XRLabel { LocationFloat = new PointFloat(170F, 451F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel16 = new XRLabel { LocationFloat = new PointFloat(0F, 468F), SizeF = new SizeF(170F, 17F), Text = "Refunds" };
            this.xlRefundSum = new XRLabel { LocationFloat = new PointFloat(170F, 468F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel17 = new XRLabel { LocationFloat = new PointFloat(0F, 485F), SizeF = new SizeF(170F, 17F), Text = "Units Sold" };
            this.xlUnitsSold = new XRLabel { LocationFloat = new PointFloat(170F, 485F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel69 = new XRLabel { LocationFloat = new PointFloat(0F, 502F), SizeF = new SizeF(170F, 17F), Text = "Units Per Receipt" };
            this.xlUnitsPerRec = new XRLabel { LocationFloat = new PointFloat(170F, 502F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel71 = new XRLabel { LocationFloat = new PointFloat(0F, 519F), SizeF = new SizeF(170F, 17F), Text = "Price Per Unit" };
            this.xlPricePerUnit = new XRLabel { LocationFloat = new PointFloat(170F, 519F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLine4 = new XRLine { LocationFloat = new PointFloat(0F, 536F), SizeF = new SizeF(267F, 2F) };
            this.xrLabel60 = new XRLabel { LocationFloat = new PointFloat(0F, 541F), SizeF = new SizeF(267F, 17F), Text = "Cash Count" };
            this.xrLabel23 = new XRLabel { LocationFloat = new PointFloat(0F, 558F), SizeF = new SizeF(100F, 17F), Text = "Denomination" };
            this.xrLabel24 = new XRLabel { LocationFloat = new PointFloat(100F, 558F), SizeF = new SizeF(50F, 17F), Text = "Count", TextAlignment = TextAlignment.TopRight };
            this.xrLabel55 = new XRLabel { LocationFloat = new PointFloat(170F, 558F), SizeF = new SizeF(97F, 17F), Text = "Amount", TextAlignment = TextAlignment.TopRight };
            this.labelOneDollarCount = new XRLabel { LocationFloat = new PointFloat(0F, 575F), SizeF = new SizeF(100F, 17F) };
            this.xOneCount = new XRLabel { LocationFloat = new PointFloat(100F, 575F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel45 = new XRLabel { LocationFloat = new PointFloat(150F, 575F), SizeF = new SizeF(20F, 17F), Text = "=", TextAlignment = TextAlignment.TopCenter };
            this.xOneAmount = new XRLabel { LocationFloat = new PointFloat(170F, 575F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.labelFiveDollarCount = new XRLabel { LocationFloat = new PointFloat(0F, 592F), SizeF = new SizeF(100F, 17F) };
            this.xFiveCount = new XRLabel { LocationFloat = new PointFloat(100F, 592F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel46 = new XRLabel { LocationFloat = new PointFloat(150F, 592F), SizeF = new SizeF(20F, 17F), Text = "=", TextAlignment = TextAlignment.TopCenter };
            this.xFiveAmount = new XRLabel { LocationFloat = new PointFloat(170F, 592F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.labelTenDollarCount = new XRLabel { LocationFloat = new PointFloat(0F, 609F), SizeF = new SizeF(100F, 17F) };
            this.xTenCount = new XRLabel { LocationFloat = new PointFloat(100F, 609F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel47 = new XRLabel { LocationFloat = new PointFloat(150F, 609F), SizeF = new SizeF(20F, 17F), Text = "=", TextAlignment = TextAlignment.TopCenter };
            this.xTenAmount = new XRLabel { LocationFloat = new PointFloat(170F, 609F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.labelTwentyDollarCount = new XRLabel { LocationFloat = new PointFloat(0F, 626F), SizeF = new SizeF(100F, 17F) };
            this.xTwentyCount = new XRLabel { LocationFloat = new PointFloat(100F, 626F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel48 = new XRLabel { LocationFloat = new PointFloat(150F, 626F), SizeF = new SizeF(20F, 17F), Text = "=", TextAlignment = TextAlignment.TopCenter };
            this.xTwentyAmount = new XRLabel { LocationFloat = new PointFloat(170F, 626F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.labelFiftyDollarCount = new XRLabel { LocationFloat = new PointFloat(0F, 643F), SizeF = new SizeF(100F, 17F) };
            this.xFiftyCount = new XRLabel { LocationFloat = new PointFloat(100F, 643F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel49 = new XRLabel { LocationFloat = new PointFloat(150F, 643F), SizeF = new SizeF(20F, 17F), Text = "=", TextAlignment = TextAlignment.TopCenter };
            this.xFiftyAmount = new XRLabel { LocationFloat = new PointFloat(170F, 643F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.labelOneHundredDollarCount = new XRLabel { LocationFloat = new PointFloat(0F, 660F), SizeF = new SizeF(100F, 17F) };
            this.xHundredCount = new XRLabel { LocationFloat = new PointFloat(100F, 660F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel50 = new XRLabel { LocationFloat = new PointFloat(150F, 660F), SizeF = new SizeF(20F, 17F), Text = "=", TextAlignment = TextAlignment.TopCenter };
            this.xHundredAmount = new XRLabel { LocationFloat = new PointFloat(170F, 660F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.labelOneCentCount = new XRLabel { LocationFloat = new PointFloat(0F, 677F), SizeF = new SizeF(100F, 17F) };
            this.xOneCentCount = new XRLabel { LocationFloat = new PointFloat(100F, 677F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel51 = new XRLabel { LocationFloat = new PointFloat(150F, 677F), SizeF = new SizeF(20F, 17F), Text = "=", TextAlignment = TextAlignment.TopCenter };
            this.xOneCentAmount = new XRLabel { LocationFloat = new PointFloat(170F, 677F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.labelFiveCentCount = new XRLabel { LocationFloat = new PointFloat(0F, 694F), SizeF = new SizeF(100F, 17F) };
            this.xFiveCentCount = new XRLabel { LocationFloat = new PointFloat(100F, 694F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel52 = new XRLabel { LocationFloat = new PointFloat(150F, 694F), SizeF = new SizeF(20F, 17F), Text = "=", TextAlignment = TextAlignment.TopCenter };
            this.xFiveCentAmount = new XRLabel { LocationFloat = new PointFloat(170F, 694F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.labelTenCentCount = new XRLabel { LocationFloat = new PointFloat(0F, 711F), SizeF = new SizeF(100F, 17F) };
            this.xTenCentCount = new XRLabel { LocationFloat = new PointFloat(100F, 711F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel53 = new XRLabel { LocationFloat = new PointFloat(150F, 711F), SizeF = new SizeF(20F, 17F), Text = "=", TextAlignment = TextAlignment.TopCenter };
            this.xTenCentAmount = new XRLabel { LocationFloat = new PointFloat(170F, 711F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.labelTwentyFiveCentCount = new XRLabel { LocationFloat = new PointFloat(0F, 728F), SizeF = new SizeF(100F, 17F) };
            this.xTwentyfiveCount = new XRLabel { LocationFloat = new PointFloat(100F, 728F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel54 = new XRLabel { LocationFloat = new PointFloat(150F, 728F), SizeF = new SizeF(20F, 17F), Text = "=", TextAlignment = TextAlignment.TopCenter };
            this.xTwentyFiveCentAmount = new XRLabel { LocationFloat = new PointFloat(170F, 728F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel26 = new XRLabel { LocationFloat = new PointFloat(0F, 745F), SizeF = new SizeF(170F, 17F), Text = "Other" };
            this.xOtherCount = new XRLabel { LocationFloat = new PointFloat(170F, 745F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLine5 = new XRLine { LocationFloat = new PointFloat(170F, 762F), SizeF = new SizeF(97F, 2F) };
            this.xrLabel43 = new XRLabel { LocationFloat = new PointFloat(0F, 767F), SizeF = new SizeF(170F, 17F), Text = "Total Counted" };
            this.xTotalCounted = new XRLabel { LocationFloat = new PointFloat(170F, 767F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel44 = new XRLabel { LocationFloat = new PointFloat(0F, 784F), SizeF = new SizeF(170F, 17F), Text = "Over/Short" };
            this.xOverShort = new XRLabel { LocationFloat = new PointFloat(170F, 784F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel61 = new XRLabel { LocationFloat = new PointFloat(0F, 801F), SizeF = new SizeF(267F, 17F), Text = "Credit Cards" };
            this.xrLabel64 = new XRLabel { LocationFloat = new PointFloat(100F, 818F), SizeF = new SizeF(50F, 17F), Text = "Count", TextAlignment = TextAlignment.TopRight };
            this.xrLabel65 = new XRLabel { LocationFloat = new PointFloat(170F, 818F), SizeF = new SizeF(97F, 17F), Text = "Total", TextAlignment = TextAlignment.TopRight };
            this.xrLabel27 = new XRLabel { LocationFloat = new PointFloat(0F, 835F), SizeF = new SizeF(100F, 17F), Text = "Visa" };
            this.labelVisaCount = new XRLabel { LocationFloat = new PointFloat(100F, 835F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xVisaTotal = new XRLabel { LocationFloat = new PointFloat(170F, 835F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel30 = new XRLabel { LocationFloat = new PointFloat(0F, 852F), SizeF = new SizeF(100F, 17F), Text = "Discover" };
            this.labelDiscoverCount = new XRLabel { LocationFloat = new PointFloat(100F, 852F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xDiscoverTotal = new XRLabel { LocationFloat = new PointFloat(170F, 852F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel32 = new XRLabel { LocationFloat = new PointFloat(0F, 869F), SizeF = new SizeF(100F, 17F), Text = "Amex" };
            this.labelAmexCount = new XRLabel { LocationFloat = new PointFloat(100F, 869F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xAmexTotal = new XRLabel { LocationFloat = new PointFloat(170F, 869F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel34 = new XRLabel { LocationFloat = new PointFloat(0F, 886F), SizeF = new SizeF(100F, 17F), Text = "MasterCard" };
            this.labelMasterCount = new XRLabel { LocationFloat = new PointFloat(100F, 886F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xMasterCardTotal = new XRLabel { LocationFloat = new PointFloat(170F, 886F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel36 = new XRLabel { LocationFloat = new PointFloat(0F, 903F), SizeF = new SizeF(100F, 17F), Text = "Other" };
            this.labelCreditOtherCount = new XRLabel { LocationFloat = new PointFloat(100F, 903F), SizeF = new SizeF(50F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xCreditOtherTotal = new XRLabel { LocationFloat = new PointFloat(170F, 903F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLine6 = new XRLine { LocationFloat = new PointFloat(170F, 920F), SizeF = new SizeF(97F, 2F) };
            this.xrLabel29 = new XRLabel { LocationFloat = new PointFloat(0F, 925F), SizeF = new SizeF(170F, 17F), Text = "Credit Total" };
            this.xCreditTotal = new XRLabel { LocationFloat = new PointFloat(170F, 925F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel62 = new XRLabel { LocationFloat = new PointFloat(0F, 942F), SizeF = new SizeF(267F, 17F), Text = "Deposit" };
            this.xrLabel31 = new XRLabel { LocationFloat = new PointFloat(0F, 959F), SizeF = new SizeF(170F, 17F), Text = "Cash + Open Amount" };
            this.xCashTotal2 = new XRLabel { LocationFloat = new PointFloat(170F, 959F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel33 = new XRLabel { LocationFloat = new PointFloat(0F, 976F), SizeF = new SizeF(170F, 17F), Text = "Paid In" };
            this.xPaidIn = new XRLabel { LocationFloat = new PointFloat(170F, 976F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel35 = new XRLabel { LocationFloat = new PointFloat(0F, 993F), SizeF = new SizeF(170F, 17F), Text = "Paid Out" };
            this.xPaidOut = new XRLabel { LocationFloat = new PointFloat(170F, 993F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel37 = new XRLabel { LocationFloat = new PointFloat(0F, 1010F), SizeF = new SizeF(170F, 17F), Text = "Cash Drop" };
            this.xCashDrop = new XRLabel { LocationFloat = new PointFloat(170F, 1010F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel39 = new XRLabel { LocationFloat = new PointFloat(0F, 1027F), SizeF = new SizeF(170F, 17F), Text = "Over/Short" };
            this.xOverShort2 = new XRLabel { LocationFloat = new PointFloat(170F, 1027F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel41 = new XRLabel { LocationFloat = new PointFloat(0F, 1044F), SizeF = new SizeF(170F, 17F), Text = "Drawer Carry Over" };
            this.xDrawerCarry = new XRLabel { LocationFloat = new PointFloat(170F, 1044F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLine7 = new XRLine { LocationFloat = new PointFloat(170F, 1061F), SizeF = new SizeF(97F, 2F) };
            this.xrLabel42 = new XRLabel { LocationFloat = new PointFloat(0F, 1066F), SizeF = new SizeF(170F, 17F), Text = "Deposit" };
            this.xDeposit = new XRLabel { LocationFloat = new PointFloat(170F, 1066F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLine9 = new XRLine { LocationFloat = new PointFloat(0F, 1083F), SizeF = new SizeF(267F, 2F) };
            this.xrLabel63 = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 17F), Text = "Card Charges" };
            this.xrLabel66 = new XRLabel { LocationFloat = new PointFloat(0F, 17F), SizeF = new SizeF(170F, 17F), Text = "Time / Card" };
            this.xrLabel56 = new XRLabel { LocationFloat = new PointFloat(170F, 17F), SizeF = new SizeF(97F, 17F), Text = "Amount", TextAlignment = TextAlignment.TopRight };
            this.xCardType = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 17F) };
            this.xTime = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(100F, 17F) };
            this.xCardNum = new XRLabel { LocationFloat = new PointFloat(100F, 0F), SizeF = new SizeF(70F, 17F) };
            this.xAmount = new XRLabel { LocationFloat = new PointFloat(170F, 0F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLine8 = new XRLine { LocationFloat = new PointFloat(170F, 0F), SizeF = new SizeF(97F, 2F) };
            this.xCardType2 = new XRLabel { LocationFloat = new PointFloat(0F, 5F), SizeF = new SizeF(100F, 17F) };
            this.xrLabel18 = new XRLabel { LocationFloat = new PointFloat(100F, 5F), SizeF = new SizeF(70F, 17F), Text = "Total" };
            this.xAmountTotal = new XRLabel { LocationFloat = new PointFloat(170F, 5F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel19 = new XRLabel { LocationFloat = new PointFloat(100F, 22F), SizeF = new SizeF(70F, 17F), Text = "Count" };
            this.xlCountGF1 = new XRLabel { LocationFloat = new PointFloat(170F, 22F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLine10 = new XRLine { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 2F) };
            this.xrLabel20 = new XRLabel { LocationFloat = new PointFloat(100F, 5F), SizeF = new SizeF(70F, 17F), Text = "Total" };
            this.xAmountSum = new XRLabel { LocationFloat = new PointFloat(170F, 5F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLabel21 = new XRLabel { LocationFloat = new PointFloat(100F, 22F), SizeF = new SizeF(70F, 17F), Text = "Count" };
            this.xlCountGF2 = new XRLabel { LocationFloat = new PointFloat(170F, 22F), SizeF = new SizeF(97F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xAmountTotal.Summary = new XRSummary { Running = SummaryRunning.Group, Func = SummaryFunc.Sum };
            this.xlCountGF1.Summary = new XRSummary { Running = SummaryRunning.Group, Func = SummaryFunc.Count };
            this.xAmountSum.Summary = new XRSummary { Running = SummaryRunning.Group, Func = SummaryFunc.Sum };
            this.xlCountGF2.Summary = new XRSummary { Running = SummaryRunning.Group, Func = SummaryFunc.Count };
            this.TopMargin = new TopMarginBand { HeightF = 50F };
            this.BottomMargin = new BottomMarginBand { HeightF = 50F };
            this.ReportHeader = new ReportHeaderBand { HeightF = 1088F };
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.xlCompanyName, this.xlAddressInfo, this.xlTitle, this.xlStoreName, this.xlDate, this.xlDate2, this.xrLine1, this.xrLabel57, this.xrLabel1,
                this.xlCashSum, this.xrLabel2, this.xlCreditSum, this.xrLabel3, this.xlCheckSum, this.xrLabel4, this.xlGiftCard, this.xrLabel5, this.xlStoreCredit,
                this.xrLabel6, this.xlArCharge, this.xrLabel7, this.xlCustomTender, this.xrLine2, this.xrLabel8, this.xlTenderTotal, this.xrLabel58, this.xrLabel9,
                this.xlNet, this.xrLabel10, this.xlTaxSum, this.xrLine3, this.xrLabel13, this.xlSalesTotal, this.xrLabel59, this.xrLabel12, this.xlOpenAmt,
                this.xrLabel11, this.xlReceiptCount, this.xrLabel14, this.xlReceiptAvg, this.xrLabel15, this.xlReturnCount, this.xrLabel16, this.xlRefundSum,
                this.xrLabel17, this.xlUnitsSold, this.xrLabel69, this.xlUnitsPerRec, this.xrLabel71, this.xlPricePerUnit, this.xrLine4, this.xrLabel60,
                this.xrLabel23, this.xrLabel24, this.xrLabel55, this.labelOneDollarCount, this.xOneCount, this.xrLabel45, this.xOneAmount, this.labelFiveDollarCount,
                this.xFiveCount, this.xrLabel46, this.xFiveAmount, this.labelTenDollarCount, this.xTenCount, this.xrLabel47, this.xTenAmount,
                this.labelTwentyDollarCount, this.xTwentyCount, this.xrLabel48, this.xTwentyAmount, this.labelFiftyDollarCount, this.xFiftyCount, this.xrLabel49,
                this.xFiftyAmount, this.labelOneHundredDollarCount, this.xHundredCount, this.xrLabel50, this.xHundredAmount, this.labelOneCentCount,
                this.xOneCentCount, this.xrLabel51, this.xOneCentAmount, this.labelFiveCentCount, this.xFiveCentCount, this.xrLabel52, this.xFiveCentAmount,
                this.labelTenCentCount, this.xTenCentCount, this.xrLabel53, this.xTenCentAmount, this.labelTwentyFiveCentCount, this.xTwentyfiveCount, this.xrLabel54,
                this.xTwentyFiveCentAmount, this.xrLabel26, this.xOtherCount, this.xrLine5, this.xrLabel43, this.xTotalCounted, this.xrLabel44, this.xOverShort,
                this.xrLabel61, this.xrLabel64, this.xrLabel65, this.xrLabel27, this.labelVisaCount, this.xVisaTotal, this.xrLabel30, this.labelDiscoverCount,
                this.xDiscoverTotal, this.xrLabel32, this.labelAmexCount, this.xAmexTotal, this.xrLabel34, this.labelMasterCount, this.xMasterCardTotal,
                this.xrLabel36, this.labelCreditOtherCount, this.xCreditOtherTotal, this.xrLine6, this.xrLabel29, this.xCreditTotal, this.xrLabel62, this.xrLabel31,
                this.xCashTotal2, this.xrLabel33, this.xPaidIn, this.xrLabel35, this.xPaidOut, this.xrLabel37, this.xCashDrop, this.xrLabel39, this.xOverShort2,
                this.xrLabel41, this.xDrawerCarry, this.xrLine7, this.xrLabel42, this.xDeposit, this.xrLine9 });
            this.GroupHeader2 = new GroupHeaderBand { HeightF = 34F, Level = 1 };
            this.GroupHeader2.Controls.AddRange(new XRControl[] { this.xrLabel63, this.xrLabel66, this.xrLabel56 });
            this.GroupHeader1 = new GroupHeaderBand { HeightF = 17F, Level = 0 };
            this.GroupHeader1.Controls.AddRange(new XRControl[] { this.xCardType });
            this.Detail = new DetailBand { HeightF = 17F };
            this.Detail.Controls.AddRange(new XRControl[] { this.xTime, this.xCardNum, this.xAmount });
            this.GroupFooter1 = new GroupFooterBand { HeightF = 39F, Level = 0 };
            this.GroupFooter1.Controls.AddRange(new XRControl[] { this.xrLine8, this.xCardType2, this.xrLabel18, this.xAmountTotal, this.xrLabel19, this.xlCountGF1 });
            this.GroupFooter2 = new GroupFooterBand { HeightF = 39F, Level = 1 };
            this.GroupFooter2.Controls.AddRange(new XRControl[] { this.xrLine10, this.xrLabel20, this.xAmountSum, this.xrLabel21, this.xlCountGF2 });
            this.Bands.AddRange(new Band[] { this.TopMargin, this.ReportHeader, this.GroupHeader2, this.GroupHeader1, this.Detail, this.GroupFooter1, this.GroupFooter2, this.BottomMargin });
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 50, 50);
            this.PageWidth = 267;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
        }
        #endregion
    }
}
