using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.Reports
{
    partial class xrPrinterMessage
    {
        #region Designer generated code
        private void InitializeComponent()
        {
            this.xlMessage = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 51F) };
            this.ReportHeader = new ReportHeaderBand { HeightF = 55F };
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.xlMessage });
            this.Bands.AddRange(new Band[] { this.ReportHeader });
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 50, 100);
            this.PageWidth = 267;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
        }
        #endregion

        private ReportHeaderBand ReportHeader;
        private XRLabel xlMessage;
    }
}
