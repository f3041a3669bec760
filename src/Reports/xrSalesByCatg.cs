/*
 * Prints sales by category either in the 267-wide default layout or, through xrSalesByCatgLetter,
 * on a Letter page. The constructor lays out the columns and binds the detail labels once to
 * mRows; PrintReport refills mRows from the result, sums it for the footer labels and hands the
 * report to cReportLayout.Print with the page choice kept in mLetter.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.Reports
{
    /// <summary>
    /// Sales by category: a line per category with its quantity and amount, then the totals.
    /// </summary>
    public partial class xrSalesByCatg : XtraReport
    {
        /// <summary>
        /// One list for the report's whole life: the data source and the bindings point at this
        /// object, so PrintReport clears and refills it instead of replacing it.
        /// </summary>
        private List<cSalesByCatgData> mRows = new List<cSalesByCatgData>();
        private bool mLetter;

        public xrSalesByCatg() : this(false) { }

        protected xrSalesByCatg(bool pLetter)
        {
            InitializeComponent();
            mLetter = pLetter;
            // The Letter columns span 750: code 0-100, category 100-550, quantity 550-650, amount
            // 650-750, with the Total caption in the category column and each total under its own
            // column.
            if (pLetter)
            {
                cReportLayout.SetLetter(this);
                cReportLayout.SetColumn(0F, 750F, xlTitle, xlStore, xlDateRange, xrLine1, xrLine2);
                cReportLayout.SetColumn(0F, 100F, xrLabel1, xCode);
                cReportLayout.SetColumn(100F, 450F, xrLabel2, xDescription, xrLabel5);
                cReportLayout.SetColumn(550F, 100F, xrLabel3, xQuantity, xlTotalQty);
                cReportLayout.SetColumn(650F, 100F, xrLabel4, xExtPrice, xlTotalExt);
            } //if
            this.DataSource = mRows;
            xCode.DataBindings.Add("Text", this.DataSource, "CategoryCode");
            xDescription.DataBindings.Add("Text", this.DataSource, "Description");
            xQuantity.DataBindings.Add("Text", this.DataSource, "Quantity", "{0:0.##}");
            xExtPrice.DataBindings.Add("Text", this.DataSource, "ExtPrice", "{0:N2}");
        }

        /// <summary>
        /// Prints the categories of pData for its date range, with the quantity and amount totals.
        /// </summary>
        public void PrintReport(cSalesByCatgResult pData)
        {
            mRows.Clear();
            mRows.AddRange(pData.reportData);
            // The footer totals are summed from the same rows the detail band prints, so they
            // match the printed lines.
            decimal lQuantity = 0, lExtPrice = 0;
            foreach (cSalesByCatgData lRow in mRows)
            {
                lQuantity += lRow.Quantity;
                lExtPrice += lRow.ExtPrice;
            } //foreach
            xlStore.Text = cCompany.StoreName;
            xlDateRange.Text = string.Format("{0:d} - {1:d}", pData.dateRange.StartDate, pData.dateRange.EndDate);
            xlTotalQty.Text = lQuantity.ToString("0.##");
            xlTotalExt.Text = lExtPrice.ToString("N2");
            cReportLayout.Print(this, mLetter);
        }
    }

    /// <summary>
    /// Sales by category on a Letter page.
    /// </summary>
    public class xrSalesByCatgLetter : xrSalesByCatg
    {
        public xrSalesByCatgLetter() : base(true) { }
    }
}
