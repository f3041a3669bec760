using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.SalesForms
{
    partial class xrReceipt
    {
        #region Designer generated code
        private void InitializeComponent()
        {
            this.xlStoreName = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 20F) };
            this.xlAddress = new XRLabel { LocationFloat = new PointFloat(0F, 20F), SizeF = new SizeF(267F, 51F) };
            this.xlCopy = new XRLabel { LocationFloat = new PointFloat(0F, 71F), SizeF = new SizeF(267F, 17F) };
            this.xlReceiptNum = new XRLabel { LocationFloat = new PointFloat(0F, 88F), SizeF = new SizeF(267F, 17F) };
            this.xlDate = new XRLabel { LocationFloat = new PointFloat(0F, 105F), SizeF = new SizeF(267F, 17F) };
            this.xlCashier = new XRLabel { LocationFloat = new PointFloat(0F, 122F), SizeF = new SizeF(267F, 17F) };
            this.xlCustInfo = new XRLabel { LocationFloat = new PointFloat(0F, 139F), SizeF = new SizeF(267F, 34F) };
            this.xlDetailHeader = new XRLabel { LocationFloat = new PointFloat(0F, 178F), SizeF = new SizeF(150F, 17F) };
            this.xrLabel1 = new XRLabel { LocationFloat = new PointFloat(150F, 178F), SizeF = new SizeF(35F, 17F), Text = "Qty", TextAlignment = TextAlignment.TopRight };
            this.xrLabel2 = new XRLabel { LocationFloat = new PointFloat(185F, 178F), SizeF = new SizeF(40F, 17F), Text = "Price", TextAlignment = TextAlignment.TopRight };
            this.xrLabel3 = new XRLabel { LocationFloat = new PointFloat(225F, 178F), SizeF = new SizeF(42F, 17F), Text = "Amount", TextAlignment = TextAlignment.TopRight };
            this.xrLine1 = new XRLine { LocationFloat = new PointFloat(0F, 195F), SizeF = new SizeF(267F, 2F) };
            this.xDescrip = new XRLabel { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(150F, 17F) };
            this.xQuantity = new XRLabel { LocationFloat = new PointFloat(150F, 0F), SizeF = new SizeF(35F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xPrice = new XRLabel { LocationFloat = new PointFloat(185F, 0F), SizeF = new SizeF(40F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xExtPrice = new XRLabel { LocationFloat = new PointFloat(225F, 0F), SizeF = new SizeF(42F, 17F), TextAlignment = TextAlignment.TopRight };
            this.xrLine2 = new XRLine { LocationFloat = new PointFloat(0F, 0F), SizeF = new SizeF(267F, 2F) };
            this.xlTotals = new XRLabel { LocationFloat = new PointFloat(0F, 5F), SizeF = new SizeF(267F, 102F) };
            this.xlCards = new XRLabel { LocationFloat = new PointFloat(0F, 107F), SizeF = new SizeF(267F, 34F) };
            this.xlSignature = new XRLabel { LocationFloat = new PointFloat(0F, 141F), SizeF = new SizeF(267F, 85F) };
            this.xlNotes = new XRLabel { LocationFloat = new PointFloat(0F, 226F), SizeF = new SizeF(267F, 17F) };
            this.xlComment = new XRLabel { LocationFloat = new PointFloat(0F, 243F), SizeF = new SizeF(267F, 17F) };
            this.ReportHeader = new ReportHeaderBand { HeightF = 200F };
            this.ReportHeader.Controls.AddRange(new XRControl[] { this.xlStoreName, this.xlAddress, this.xlCopy, this.xlReceiptNum, this.xlDate, this.xlCashier, this.xlCustInfo, this.xlDetailHeader, this.xrLabel1, this.xrLabel2, this.xrLabel3, this.xrLine1 });
            this.Detail = new DetailBand { HeightF = 17F };
            this.Detail.Controls.AddRange(new XRControl[] { this.xDescrip, this.xQuantity, this.xPrice, this.xExtPrice });
            this.ReportFooter = new ReportFooterBand { HeightF = 265F };
            this.ReportFooter.Controls.AddRange(new XRControl[] { this.xrLine2, this.xlTotals, this.xlCards, this.xlSignature, this.xlNotes, this.xlComment });
            this.Bands.AddRange(new Band[] { this.ReportHeader, this.Detail, this.ReportFooter });
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 50, 100);
            this.PageWidth = 267;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
        }
        #endregion

        private ReportHeaderBand ReportHeader;
        private DetailBand Detail;
        private ReportFooterBand ReportFooter;
        private XRLabel xlStoreName;
        private XRLabel xlAddress;
        private XRLabel xlCopy;
        private XRLabel xlReceiptNum;
        private XRLabel xlDate;
        private XRLabel xlCashier;
        private XRLabel xlCustInfo;
        private XRLabel xlDetailHeader;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;
        private XRLabel xrLabel3;
        private XRLine xrLine1;
        private XRLabel xDescrip;
        private XRLabel xQuantity;
        private XRLabel xPrice;
        private XRLabel xExtPrice;
        private XRLine xrLine2;
        private XRLabel xlTotals;
        private XRLabel xlCards;
        private XRLabel xlSignature;
        private XRLabel xlNotes;
        private XRLabel xlComment;
    }
}
