/*
 * Prints the department sales report. The constructor binds the detail labels to fields of the row
 * list mRows. PrintReport refills that same list, sums quantity and amount into the footer labels
 * and hands the report to cReportLayout.Print. The binding points at the list instance itself, so
 * rows must be changed in place. The protected constructor, called with true by the Letter
 * subclass, resizes the page and columns, and mLetter carries that choice to Print.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.Reports
{
    /// <summary>
    /// Sales by department: a line per department with its quantity and amount, then the totals.
    /// </summary>
    public partial class xrSalesByDept : XtraReport
    {
        /// <summary>
        /// This list is both the DataSource and the binding target. Assigning a new list to the
        /// field would leave the report bound to the old one.
        /// </summary>
        private List<cSalesByDeptData> mRows = new List<cSalesByDeptData>();
        private bool mLetter;

        public xrSalesByDept() : this(false) { }

        protected xrSalesByDept(bool pLetter)
        {
            InitializeComponent();
            mLetter = pLetter;
            if (pLetter)
            {
                cReportLayout.SetLetter(this);
                // The pairs chain without gaps. Each start equals the previous start plus its
                // second value: 0+100, 100+450, 550+100, 650+100. The last one ends at 750, the
                // full width of this first call.
                cReportLayout.SetColumn(0F, 750F, xlTitle, xlStore, xlDateRange, xrLine1, xrLine2);
                cReportLayout.SetColumn(0F, 100F, xrLabel1, xCode);
                cReportLayout.SetColumn(100F, 450F, xrLabel2, xDescription, xrLabel5);
                cReportLayout.SetColumn(550F, 100F, xrLabel3, xQuantity, xlTotalQty);
                cReportLayout.SetColumn(650F, 100F, xrLabel4, xExtPrice, xlTotalExt);
            } //if
            this.DataSource = mRows;
            xCode.DataBindings.Add("Text", this.DataSource, "DepartmentCode");
            xDescription.DataBindings.Add("Text", this.DataSource, "Description");
            // "0.##" drops trailing zeros, so 2.50 shows as 2.5 and 3.00 as 3. N2 always shows two
            // decimals, so 1234.5 shows as 1,234.50 in a culture that uses comma grouping.
            xQuantity.DataBindings.Add("Text", this.DataSource, "Quantity", "{0:0.##}");
            xExtPrice.DataBindings.Add("Text", this.DataSource, "ExtPrice", "{0:N2}");
        }

        /// <summary>
        /// Prints the departments of pData for its date range, with the quantity and amount totals.
        /// </summary>
        public void PrintReport(cSalesByDeptResult pData)
        {
            // Clearing first makes a repeated call replace the earlier rows instead of adding to
            // them.
            mRows.Clear();
            mRows.AddRange(pData.reportData);
            decimal lQuantity = 0, lExtPrice = 0;
            // The totals are summed here rather than by report summaries. With no rows they stay 0
            // and print as "0" and "0.00".
            foreach (cSalesByDeptData lRow in mRows)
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
    /// Sales by department on a Letter page.
    /// </summary>
    public class xrSalesByDeptLetter : xrSalesByDept
    {
        public xrSalesByDeptLetter() : base(true) { }
    }
}
