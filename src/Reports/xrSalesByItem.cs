using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using FrontEndV1_4.Filters;
using IdeaBlade.Persistence;
using Model;

namespace FrontEndV1_4.Reports
{
    /// <summary>
    /// Sales by item: a line per receipt line with its department, quantity and amount, then the
    /// totals.
    /// </summary>
    public partial class xrSalesByItem : XtraReport
    {
        private List<cSalesByItemData> mRows = new List<cSalesByItemData>();
        private bool mLetter;

        public xrSalesByItem() : this(false) { }

        protected xrSalesByItem(bool pLetter)
        {
            InitializeComponent();
            mLetter = pLetter;
            if (pLetter)
            {
                cReportLayout.SetLetter(this);
                cReportLayout.SetColumn(0F, 750F, xlTitle, xlStore, xlDateRange, xrLine1, xrLine2);
                cReportLayout.SetColumn(0F, 120F, xrLabel1, xCode);
                cReportLayout.SetColumn(120F, 280F, xrLabel2, xDescription, xrLabel5);
                cReportLayout.SetColumn(400F, 150F, xDepartment);
                cReportLayout.SetColumn(550F, 100F, xrLabel3, xQuantity, xlTotalQty);
                cReportLayout.SetColumn(650F, 100F, xrLabel4, xExtPrice, xlTotalExt);
                xDepartment.LocationFloat = new DevExpress.Utils.PointFloat(400F, 0F);
                Detail.HeightF = 17F;
            } //if
            this.DataSource = mRows;
            xCode.DataBindings.Add("Text", this.DataSource, "Barcode");
            xDescription.DataBindings.Add("Text", this.DataSource, "Description");
            xDepartment.DataBindings.Add("Text", this.DataSource, "DepartmentName");
            xQuantity.DataBindings.Add("Text", this.DataSource, "Quantity", "{0:0.##}");
            xExtPrice.DataBindings.Add("Text", this.DataSource, "ExtPrice", "{0:N2}");
        }

        /// <summary>
        /// Prints the receipt lines of the chosen departments and dates.
        /// </summary>
        public static void PrintReport(EntityList<ReceiptDetail> pDetails, cFilters pFilters)
        {
            new xrSalesByItem().PrintDetails(pDetails, pFilters);
        }

        protected void PrintDetails(EntityList<ReceiptDetail> pDetails, cFilters pFilters)
        {
            List<cSalesByItemData> lRows = new List<cSalesByItemData>();
            foreach (ReceiptDetail lDetail in pDetails) lRows.Add(new cSalesByItemData(lDetail));
            PrintReport(lRows, new cDateRange(pFilters.dateStart, pFilters.dateEnd_get));
        }

        /// <summary>
        /// Prints pRows for the date range pDateRange, with the quantity and amount totals.
        /// </summary>
        public void PrintReport(List<cSalesByItemData> pRows, cDateRange pDateRange)
        {
            mRows.Clear();
            mRows.AddRange(pRows);
            decimal lQuantity = 0, lExtPrice = 0;
            foreach (cSalesByItemData lRow in mRows)
            {
                lQuantity += lRow.Quantity;
                lExtPrice += lRow.ExtPrice;
            } //foreach
            xlStore.Text = cCompany.StoreName;
            xlDateRange.Text = string.Format("{0:d} - {1:d}", pDateRange.StartDate, pDateRange.EndDate);
            xlTotalQty.Text = lQuantity.ToString("0.##");
            xlTotalExt.Text = lExtPrice.ToString("N2");
            cReportLayout.Print(this, mLetter);
        }
    }

    /// <summary>
    /// Sales by item on a Letter page.
    /// </summary>
    public class xrSalesByItemLetter : xrSalesByItem
    {
        public xrSalesByItemLetter() : base(true) { }

        /// <summary>
        /// Prints the receipt lines of the chosen departments and dates on a Letter page.
        /// </summary>
        public new static void PrintReport(EntityList<ReceiptDetail> pDetails, cFilters pFilters)
        {
            new xrSalesByItemLetter().PrintDetails(pDetails, pFilters);
        }
    }
}
