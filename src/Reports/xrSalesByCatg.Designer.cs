using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.Reports
{
    partial class xrSalesByCatg
    {
        #region Designer generated code
        private void InitializeComponent()
        {
            this.xlTitle = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 25F), Text = "Sales By Category" };
            this.xlStore = new XRLabel { LocationFloat = new PointFloat(0F, 25F), SizeF = new SizeF(267F, 17F) };
            this.xlDateRange = new XRLabel { LocationFloat = new PointFloat(0F, 42F), SizeF = new SizeF(267F, 17F) };
            this.xrLabel1 = new XRLabel { LocationFloat = new PointFloat(0F, 75F), SizeF = new SizeF(50F, 17F), Text = "Code" };
            this.xrLabel2 = new XRLabel { LocationFloat = new PointFloat(50F, 75F), SizeF = new SizeF(110F, 17F), Text = "Category" };
            this.xrLabel3 = new XRLabel { LocationFloat = new PointFloat(160F, 75F), SizeF = new SizeF(45F, 17F), Text = "Qty", TextAlignment = TextAlignment.TopRight };
            this.xrLabel4 = new XRLabel { LocationFloat = new PointFloat(205F, 75F), SizeF = new SizeF(62F, 17F), Text = "Amount", TextAlignment = TextAlignment.TopRight };
            this.xrLine1 = new XRLine { LocationFloat = new PointFloat(0F, 92F), SizeF = new SizeF(267F, 2F) };
            this.xCode = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(50F, 17F) };
            this.xDescription = new XRLabel { LocationFloat = new PointFloat(50F, 0F), SizeF = new SizeF(110F, 17F) };
            this.xQuantity = new XRLabel { LocationFloat = new PointFloat(160F, 0F), SizeF = new SizeF(45F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xExtPrice = new XRLabel { LocationFloat = new PointFloat(205F, 0F), SizeF = new SizeF(62F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLine2 = new XRLine { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 2F) };
            this.xrLabel5 = new XRLabel { LocationFloat = new PointFloat(50F, 5F), SizeF = new SizeF(110F, 17F), Text = "Total" };
            this.xlTotalQty = new XRLabel { LocationFloat = new PointFloat(160F, 5F), SizeF = new SizeF(45F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xlTotalExt = new XRLabel { LocationFloat = new PointFloat(205F, 5F), SizeF = new SizeF(62F, 17F), TextAlignment = TextAlignment.TopRight };
            this.ReportHeader = new ReportHeaderBand { HeightF = 100F };
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.xlTitle, this.xlStore, this.xlDateRange, this.xrLabel1, this.xrLabel2, this.xrLabel3, this.xrLabel4, this.xrLine1 });
            this.Detail = new DetailBand { HeightF = 17F };
            this.Detail.Controls.AddRange(new XRControl[] { this.xCode, this.xDescription, this.xQuantity, this.xExtPrice });
            this.ReportFooter = new ReportFooterBand { HeightF = 25F };
            this.ReportFooter.Controls.AddRange(new XRControl[] { this.xrLine2, this.xrLabel5, this.xlTotalQty, this.xlTotalExt });
            this.Bands.AddRange(new Band[] { this.ReportHeader, this.Detail, this.ReportFooter });
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 50, 100);
            this.PageWidth = 267;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
        }
        #endregion

        private ReportHeaderBand ReportHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        private XRLabel xlTitle;
        private XRLabel xlStore;
        private XRLabel xlDateRange;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;
        private XRLabel xrLabel3;
        private XRLabel xrLabel4;
        private XRLabel xrLabel5;
        private XRLine xrLine1;
        private XRLine xrLine2;
        private XRLabel xCode;
        private XRLabel xDescription;
        private XRLabel xQuantity;
        private XRLabel xExtPrice;
        private XRLabel xlTotalQty;
        private XRLabel xlTotalExt;
    }
}
