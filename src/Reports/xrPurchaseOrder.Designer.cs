using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.Reports
{
    partial class xrPurchaseOrder
    {
        #region Designer generated code
        private void InitializeComponent()
        {
            this.xlTitle = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 25F), Text = "Purchase Order" };
            this.xlDocName = new XRLabel { LocationFloat = new PointFloat(0F, 25F), SizeF = new SizeF(267F, 17F) };
            this.xlStoreName = new XRLabel { LocationFloat = new PointFloat(0F, 42F), SizeF = new SizeF(267F, 17F) };
            this.xlDate = new XRLabel { LocationFloat = new PointFloat(0F, 59F), SizeF = new SizeF(267F, 17F) };
            this.xlVendor = new XRLabel { LocationFloat = new PointFloat(0F, 76F), SizeF = new SizeF(267F, 34F) };
            this.xrLabel1 = new XRLabel { LocationFloat = new PointFloat(0F, 115F), SizeF = new SizeF(60F, 17F), Text = "Item" };
            this.xrLabel2 = new XRLabel { LocationFloat = new PointFloat(60F, 115F), SizeF = new SizeF(100F, 17F), Text = "Description" };
            this.xrLabel3 = new XRLabel { LocationFloat = new PointFloat(160F, 115F), SizeF = new SizeF(30F, 17F), Text = "Qty", TextAlignment = TextAlignment.TopRight };
            this.xrLabel4 = new XRLabel { LocationFloat = new PointFloat(190F, 115F), SizeF = new SizeF(37F, 17F), Text = "Cost", TextAlignment = TextAlignment.TopRight };
            this.xrLabel5 = new XRLabel { LocationFloat = new PointFloat(227F, 115F), SizeF = new SizeF(40F, 17F), Text = "Ext", TextAlignment = TextAlignment.TopRight };
            this.xrLine1 = new XRLine { LocationFloat = new PointFloat(0F, 132F), SizeF = new SizeF(267F, 2F) };
            this.xItemNumber = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(60F, 17F) };
            this.xDescription = new XRLabel { LocationFloat = new PointFloat(60F, 0F), SizeF = new SizeF(100F, 17F) };
            this.xQuantity = new XRLabel { LocationFloat = new PointFloat(160F, 0F), SizeF = new SizeF(30F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xCost = new XRLabel { LocationFloat = new PointFloat(190F, 0F), SizeF = new SizeF(37F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xExtCost = new XRLabel { LocationFloat = new PointFloat(227F, 0F), SizeF = new SizeF(40F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLine2 = new XRLine { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 2F) };
            this.xlTotals = new XRLabel { LocationFloat = new PointFloat(0F, 5F), SizeF = new SizeF(267F, 51F) };
            this.ReportHeader = new ReportHeaderBand { HeightF = 137F };
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.xlTitle, this.xlDocName, this.xlStoreName, this.xlDate, this.xlVendor, this.xrLabel1, this.xrLabel2, this.xrLabel3, this.xrLabel4, this.xrLabel5, this.xrLine1 });
            this.Detail = new DetailBand { HeightF = 17F };
            this.Detail.Controls.AddRange(new XRControl[] { this.xItemNumber, this.xDescription, this.xQuantity, this.xCost, this.xExtCost });
            this.ReportFooter = new ReportFooterBand { HeightF = 60F };
            this.ReportFooter.Controls.AddRange(new XRControl[] { this.xrLine2, this.xlTotals });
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
        private XRLabel xlDocName;
        private XRLabel xlStoreName;
        private XRLabel xlDate;
        private XRLabel xlVendor;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;
        private XRLabel xrLabel3;
        private XRLabel xrLabel4;
        private XRLabel xrLabel5;
        private XRLine xrLine1;
        private XRLabel xItemNumber;
        private XRLabel xDescription;
        private XRLabel xQuantity;
        private XRLabel xCost;
        private XRLabel xExtCost;
        private XRLine xrLine2;
        private XRLabel xlTotals;
    }
}
