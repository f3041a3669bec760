using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace FrontEndV1_4.Reports
{
    /// <summary>
    /// Inventory on hand: a line per item of the store with its quantity on hand, then the total.
    /// </summary>
    public partial class xrInvOnHand : XtraReport
    {
        private List<cInvOnHandData> mRows = new List<cInvOnHandData>();
        private bool mLetter;

        public xrInvOnHand() : this(false) { }

        protected xrInvOnHand(bool pLetter)
        {
            InitializeComponent();
            mLetter = pLetter;
            if (pLetter)
            {
                cReportLayout.SetLetter(this);
                cReportLayout.SetColumn(0F, 750F, xlTitle, xlStore, xlDate, xrLine1, xrLine2);
                cReportLayout.SetColumn(0F, 150F, xrLabel1, xSku);
                cReportLayout.SetColumn(150F, 450F, xrLabel2, xDescription, xrLabel4);
                cReportLayout.SetColumn(600F, 150F, xrLabel3, xOnHandQty, xlTotalQty);
            } //if
            this.DataSource = mRows;
            xSku.DataBindings.Add("Text", this.DataSource, "Sku");
            xDescription.DataBindings.Add("Text", this.DataSource, "Description");
            xOnHandQty.DataBindings.Add("Text", this.DataSource, "OnHandQty", "{0:0.##}");
        }

        /// <summary>
        /// Prints the items of pData as of now, with the total quantity on hand.
        /// </summary>
        public void PrintReport(cInvOnHandResult pData)
        {
            mRows.Clear();
            mRows.AddRange(pData.reportData);
            decimal lQuantity = 0;
            foreach (cInvOnHandData lRow in mRows) lQuantity += lRow.OnHandQty;
            xlStore.Text = cCompany.StoreName;
            xlDate.Text = DateTime.Now.ToString();
            xlTotalQty.Text = lQuantity.ToString("0.##");
            cReportLayout.Print(this, mLetter);
        }
    }

    /// <summary>
    /// Inventory on hand on a Letter page.
    /// </summary>
    public class xrInvOnHandLetter : xrInvOnHand
    {
        public xrInvOnHandLetter() : base(true) { }
    }
}
