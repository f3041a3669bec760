using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.Reports
{
    partial class xrPickTicket
    {
        #region Designer generated code
        private void InitializeComponent()
        {
            this.xlTitle = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 25F), Text = "Pick Ticket" };
            this.xlDocName = new XRLabel { LocationFloat = new PointFloat(0F, 25F), SizeF = new SizeF(267F, 17F) };
            this.xlStoreName = new XRLabel { LocationFloat = new PointFloat(0F, 42F), SizeF = new SizeF(267F, 17F) };
            this.xlDate = new XRLabel { LocationFloat = new PointFloat(0F, 59F), SizeF = new SizeF(267F, 17F) };
            this.xlCustomer = new XRLabel { LocationFloat = new PointFloat(0F, 76F), SizeF = new SizeF(267F, 68F) };
            this.xlLineCount = new XRLabel { LocationFloat = new PointFloat(0F, 144F), SizeF = new SizeF(267F, 17F) };
            this.xrLabel1 = new XRLabel { LocationFloat = new PointFloat(0F, 165F), SizeF = new SizeF(70F, 17F), Text = "Item" };
            this.xrLabel2 = new XRLabel { LocationFloat = new PointFloat(70F, 165F), SizeF = new SizeF(157F, 17F), Text = "Description / Location" };
            this.xrLabel3 = new XRLabel { LocationFloat = new PointFloat(227F, 165F), SizeF = new SizeF(40F, 17F), Text = "Qty" };
            this.xrLine1 = new XRLine { LocationFloat = new PointFloat(0F, 182F), SizeF = new SizeF(267F, 2F) };
            this.xItem = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(70F, 17F) };
            this.xDescription = new XRLabel { LocationFloat = new PointFloat(70F, 0F), SizeF = new SizeF(157F, 17F) };
            this.xQuantity = new XRLabel { LocationFloat = new PointFloat(227F, 0F), SizeF = new SizeF(40F, 17F) };
            this.xLocations = new XRLabel { LocationFloat = new PointFloat(70F, 17F), SizeF = new SizeF(197F, 17F) };
            this.ReportHeader = new ReportHeaderBand { HeightF = 187F };
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.xlTitle, this.xlDocName, this.xlStoreName, this.xlDate, this.xlCustomer, this.xlLineCount, this.xrLabel1, this.xrLabel2, this.xrLabel3, this.xrLine1 });
            this.Detail = new DetailBand { HeightF = 34F };
            this.Detail.Controls.AddRange(new XRControl[] { this.xItem, this.xDescription, this.xQuantity, this.xLocations });
            this.Bands.AddRange(new Band[] { this.ReportHeader, this.Detail });
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 50, 100);
            this.PageWidth = 267;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
        }
        #endregion

        private ReportHeaderBand ReportHeader;
        private DetailBand Detail;
        private XRLabel xlTitle;
        private XRLabel xlDocName;
        private XRLabel xlStoreName;
        private XRLabel xlDate;
        private XRLabel xlCustomer;
        private XRLabel xlLineCount;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;
        private XRLabel xrLabel3;
        private XRLine xrLine1;
        private XRLabel xItem;
        private XRLabel xDescription;
        private XRLabel xQuantity;
        private XRLabel xLocations;
    }
}
