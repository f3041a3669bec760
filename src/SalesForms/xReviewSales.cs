/*
 * Shows receipt headers for a chosen date range in a read-only grid and lets the user preview the
 * focused receipt. ShowForm checks the employee's right, fills the list through LoadData, then
 * shows the form modally. The Load handler binds the binding source to that same list, so the rows
 * are already there when the form appears. Changing the range refills the existing list instead of
 * assigning a new one, so the binding stays valid.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using FrontEndV1_4.Prompts;
using FrontEndV1_4.Helper_Classes;
using Model;
using FrontEndV1_4.Filters;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using DevExpress.XtraPrinting;

namespace FrontEndV1_4.SalesForms
{
    public partial class xReviewSales : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl labelDateRange;
        private EntityList<ReceiptHeader> mReceiptHeader;
        private cDateRange dateRange;


        public xReviewSales()
        {
            InitializeComponent();
            this.Text = cCompany.CompanyName + " - Review Sales";
            dateRange = new cDateRange(DateTime.Today, DateTime.Today);
            mReceiptHeader = new EntityList<ReceiptHeader>();
        }

        static public void ShowForm()
        {
            // Without the named right the method returns silently and no form is created.
            if (!cEmployee.hasRight("FrontEnd - General - Review Daily Sales")) { return; }
            xReviewSales xrv = new xReviewSales();
            xrv.LoadData();
            xrv.ShowDialog();
            xrv.Dispose();
        }

        private void xReviewSales_Load(object sender, EventArgs e)
        {
            mReceiptHeaderBS.DataSource = mReceiptHeader;
            SetRangeLabel();
        }

        private void LoadData()
        {
            cProgressBox.Show();
            // Fetches receipts from the range's start date to its end date for the current
            // inventory group. ReplaceRange refills the list the grid is already bound to.
            mReceiptHeader.ReplaceRange(cReceiptHeader.getList(dateRange.StartDate, dateRange.getEndDate,cCompany.currentInvGroupId));
            mReceiptHeaderGV.RefreshData();
            cProgressBox.Close();
        }

        private void SetRangeLabel()
        {
            string lblText = String.Format("{0} to {1}", dateRange.StartDate.ToShortDateString(), dateRange.getEndDate.ToShortDateString());
            this.labelDateRange.Text = lblText;
        }

        private void buttonDateRange_Click(object sender, EventArgs e)
        {
            cDateRange newRange = xDateStartEnd.ShowForm(dateRange);
            // A cancelled prompt leaves the current range and rows unchanged.
            if (newRange.isContinue)
            {
                dateRange = newRange;
                SetRangeLabel();
                LoadData();
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid sorts by date in descending order, so the focused row handle is first
                // mapped to the data source index before it is used to index mReceiptHeader.
                ReceiptHeader rh = mReceiptHeader[mReceiptHeaderGV.GetDataSourceRowIndex(mReceiptHeaderGV.FocusedRowHandle)];
                cReceipt.PreviewReceipt(rh, true);
            }
            catch
            {

            }
        }

        private void mReceiptHeaderGV_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            cProgressBox.Close();
        }
    }
}
