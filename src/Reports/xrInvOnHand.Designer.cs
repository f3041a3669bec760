using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.Reports
{
    partial class xrInvOnHand
    {
        #region Designer generated code
        private void InitializeComponent()
        {
            this.xlTitle = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 25F), Text = "Inventory On Hand" };
            this.xlStore = new XRLabel { LocationFloat = new PointFloat(0F, 25F), SizeF = new SizeF(267F, 17F) };
            this.xlDate = new XRLabel { LocationFloat = new PointFloat(0F, 42F), SizeF = new SizeF(267F, 17F) };
            this.xrLabel1 = new XRLabel { LocationFloat = new PointFloat(0F, 75F), SizeF = new SizeF(70F, 17F), Text = "Sku" };
            this.xrLabel2 = new XRLabel { LocationFloat = new PointFloat(70F, 75F), SizeF = new SizeF(137F, 17F), Text = "Description" };
            this.xrLabel3 = new XRLabel { LocationFloat = new PointFloat(207F, 75F), SizeF = new SizeF(60F, 17F), Text = "On Hand", TextAlignment = TextAlignment.TopRight };
            this.xrLine1 = new XRLine { LocationFloat = new PointFloat(0F, 92F), SizeF = new SizeF(267F, 2F) };
            this.xSku = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(70F, 17F) };
            this.xDescription = new XRLabel { LocationFloat = new PointFloat(70F, 0F), SizeF = new SizeF(137F, 17F) };
            this.xOnHandQty = new XRLabel { LocationFloat = new PointFloat(207F, 0F), SizeF = new SizeF(60F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLine2 = new XRLine { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 2F) };
            this.xrLabel4 = new XRLabel { LocationFloat = new PointFloat(70F, 5F), SizeF = new SizeF(137F, 17F), Text = "Total" };
            this.xlTotalQty = new XRLabel { LocationFloat = new PointFloat(207F, 5F), SizeF = new SizeF(60F, 17F), TextAlignment = TextAlignment.TopRight };
            this.ReportHeader = new ReportHeaderBand { HeightF = 100F };
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.xlTitle, this.xlStore, this.xlDate, this.xrLabel1, this.xrLabel2, this.xrLabel3, this.xrLine1 });
            this.Detail = new DetailBand { HeightF = 17F };
            this.Detail.Controls.AddRange(new XRControl[] { this.xSku, this.xDescription, this.xOnHandQty });
            this.ReportFooter = new ReportFooterBand { HeightF = 25F };
            this.ReportFooter.Controls.AddRange(new XRControl[] { this.xrLine2, this.xrLabel4, this.xlTotalQty });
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
        private XRLabel xlDate;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;
        private XRLabel xrLabel3;
        private XRLabel xrLabel4;
        private XRLine xrLine1;
        private XRLine xrLine2;
        private XRLabel xSku;
        private XRLabel xDescription;
        private XRLabel xOnHandQty;
        private XRLabel xlTotalQty;
    }
}
