using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.Reports
{
    /// <summary>
    /// Employee top sales: a line per employee with the receipts rung up and their sales, highest
    /// first, then the totals.
    /// </summary>
    public partial class xrEmpTopSales : XtraReport
    {
        private List<cEmpTopSalesData> mRows = new List<cEmpTopSalesData>();

        public xrEmpTopSales()
        {
            InitializeComponent();
            this.DataSource = mRows;
            xUserName.DataBindings.Add("Text", this.DataSource, "UserName");
            xReceiptCount.DataBindings.Add("Text", this.DataSource, "ReceiptCount");
            xTotal.DataBindings.Add("Text", this.DataSource, "Total", "{0:N2}");
        }

        /// <summary>
        /// Prints the employees of pData for its date range on the receipt printer.
        /// </summary>
        public void PrintReport(cEmpTopSalesResult pData)
        {
            mRows.Clear();
            mRows.AddRange(pData.reportData);
            long lCount = 0;
            decimal lTotal = 0;
            foreach (cEmpTopSalesData lRow in mRows)
            {
                lCount += lRow.ReceiptCount;
                lTotal += lRow.Total;
            } //foreach
            xlStore.Text = cCompany.StoreName;
            xlDateRange.Text = string.Format("{0:d} - {1:d}", pData.dateRange.StartDate, pData.dateRange.EndDate);
            xlTotalCount.Text = lCount.ToString();
            xlTotal.Text = lTotal.ToString("N2");
            cReportLayout.Print(this, false);
        }
    }
}
