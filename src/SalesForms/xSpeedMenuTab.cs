/*
 * Hosts an xSpeedMenu control, filled to the whole page, inside a DevExpress tab titled SpeedMenu;
 * LoadData has that menu start a new receipt.
 */
using DevExpress.XtraTab;
using System.Windows.Forms;

namespace FrontEndV1_4.SalesForms
{
    public class xSpeedMenuTab : XtraTabPage
    {
        private xSpeedMenu mTabPage;

        public xSpeedMenuTab()
        {
            mTabPage = new xSpeedMenu();
            mTabPage.Dock = DockStyle.Fill;

            Text = "SpeedMenu";
            Controls.Add(mTabPage);
        }

        public void LoadData()
        {
            mTabPage.StartNewReceipt();
        }
    }
}
