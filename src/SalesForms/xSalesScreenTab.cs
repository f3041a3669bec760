using DevExpress.XtraTab;
using System.Windows.Forms;

namespace FrontEndV1_4.SalesForms
{
    /// <summary>
    /// Tab page that hosts a single xSalesScreen filling the whole page.
    /// </summary>
    public class xSalesScreenTab : XtraTabPage
    {
        private xSalesScreen mTabPage;

        public xSalesScreenTab()
        {
            mTabPage = new xSalesScreen();
            mTabPage.Dock = DockStyle.Fill;

            Text = "SalesScreen";
            Controls.Add(mTabPage);
        }

        /// <summary>
        /// Each call starts a new receipt on the hosted screen.
        /// </summary>
        public void LoadData()
        {
            mTabPage.StartNewReceipt();
        }
    }
}
