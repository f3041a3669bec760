using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.SalesForms
{
    partial class xrEpsSlip
    {
        #region Designer generated code
        private void InitializeComponent()
        {
            this.xlStoreName = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 20F) };
            this.xlDate = new XRLabel { LocationFloat = new PointFloat(0F, 20F), SizeF = new SizeF(267F, 17F) };
            this.xrLine1 = new XRLine { LocationFloat = new PointFloat(0F, 40F), SizeF = new SizeF(267F, 2F) };
            this.xlCard = new XRLabel { LocationFloat = new PointFloat(0F, 45F), SizeF = new SizeF(267F, 85F) };
            this.xlSignature = new XRLabel { LocationFloat = new PointFloat(0F, 130F), SizeF = new SizeF(267F, 85F) };
            this.xrLabel1 = new XRLabel { LocationFloat = new PointFloat(0F, 215F), SizeF = new SizeF(267F, 17F), Text = "MERCHANT COPY" };
            this.ReportHeader = new ReportHeaderBand { HeightF = 235F };
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.xlStoreName, this.xlDate, this.xrLine1, this.xlCard, this.xlSignature, this.xrLabel1 });
            this.Bands.AddRange(new Band[] { this.ReportHeader });
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 50, 100);
            this.PageWidth = 267;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
        }
        #endregion

        private ReportHeaderBand ReportHeader;
        private XRLabel xlStoreName;
        private XRLabel xlDate;
        private XRLine xrLine1;
        private XRLabel xlCard;
        private XRLabel xlSignature;
        private XRLabel xrLabel1;
    }
}
