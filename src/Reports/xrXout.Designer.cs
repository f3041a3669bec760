using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.Reports
{
    partial class xrXout
    {
        #region Designer generated code
        private void InitializeComponent()
        {
            this.xlCompanyName = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 20F), TextAlignment = TextAlignment.TopCenter };
            this.xlAddressInfo = new XRLabel { LocationFloat = new PointFloat(0F, 20F), SizeF = new SizeF(267F, 51F), TextAlignment = TextAlignment.TopCenter };
            this.xlTitle = new XRLabel { LocationFloat = new PointFloat(0F, 71F), SizeF = new SizeF(267F, 25F), Text = "X Out", TextAlignment = TextAlignment.TopCenter };
            this.xlStoreName = new XRLabel { LocationFloat = new PointFloat(0F, 96F), SizeF = new SizeF(267F, 17F) };
            this.xlDate = new XRLabel { LocationFloat = new PointFloat(0F, 113F), SizeF = new SizeF(267F, 34F) };
            this.xrLine1 = new XRLine { LocationFloat = new PointFloat(0F, 150F), SizeF = new SizeF(267F, 2F) };
            this.xrLabel1 = new XRLabel { LocationFloat = new PointFloat(0F, 155F), SizeF = new SizeF(267F, 17F), Text = "Tenders" };
            this.xlTenders = new XRLabel { LocationFloat = new PointFloat(0F, 172F), SizeF = new SizeF(267F, 238F) };
            this.xrLine2 = new XRLine { LocationFloat = new PointFloat(0F, 413F), SizeF = new SizeF(267F, 2F) };
            this.xrLabel2 = new XRLabel { LocationFloat = new PointFloat(0F, 418F), SizeF = new SizeF(267F, 17F), Text = "Credit Cards" };
            this.xlCards = new XRLabel { LocationFloat = new PointFloat(0F, 435F), SizeF = new SizeF(267F, 85F) };
            this.xrLine3 = new XRLine { LocationFloat = new PointFloat(0F, 523F), SizeF = new SizeF(267F, 2F) };
            this.xrLabel3 = new XRLabel { LocationFloat = new PointFloat(0F, 528F), SizeF = new SizeF(267F, 17F), Text = "Sales" };
            this.xlSales = new XRLabel { LocationFloat = new PointFloat(0F, 545F), SizeF = new SizeF(267F, 68F) };
            this.xrLine4 = new XRLine { LocationFloat = new PointFloat(0F, 616F), SizeF = new SizeF(267F, 2F) };
            this.xrLabel4 = new XRLabel { LocationFloat = new PointFloat(0F, 621F), SizeF = new SizeF(267F, 17F), Text = "Receipts" };
            this.xlReceipts = new XRLabel { LocationFloat = new PointFloat(0F, 638F), SizeF = new SizeF(267F, 85F) };
            this.ReportHeader = new ReportHeaderBand { HeightF = 730F };
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.xlCompanyName, this.xlAddressInfo, this.xlTitle, this.xlStoreName, this.xlDate, this.xrLine1, this.xrLabel1, this.xlTenders,
                this.xrLine2, this.xrLabel2, this.xlCards, this.xrLine3, this.xrLabel3, this.xlSales, this.xrLine4, this.xrLabel4, this.xlReceipts });
            this.Bands.AddRange(new Band[] { this.ReportHeader });
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 50, 100);
            this.PageWidth = 267;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
        }
        #endregion

        private ReportHeaderBand ReportHeader;
        private XRLabel xlCompanyName;
        private XRLabel xlAddressInfo;
        private XRLabel xlTitle;
        private XRLabel xlStoreName;
        private XRLabel xlDate;
        private XRLine xrLine1;
        private XRLine xrLine2;
        private XRLine xrLine3;
        private XRLine xrLine4;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;
        private XRLabel xrLabel3;
        private XRLabel xrLabel4;
        private XRLabel xlTenders;
        private XRLabel xlCards;
        private XRLabel xlSales;
        private XRLabel xlReceipts;
    }
}
