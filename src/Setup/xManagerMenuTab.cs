using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;

namespace FrontEndV1_4.Setup
{
    /// <summary>
    /// Tab page of the manager menu (opened by Form1.showManagerMenu): tiles for transfers, receive
    /// misc, terminal settings and reports, and Close back to the sales screen. Screens on tabs are
    /// reached through Form1's flags; dialogs open directly.
    /// </summary>
    public class xManagerMenuTab : DevExpress.XtraTab.XtraTabPage
    {
        private TileControl tileControl1;
        private TileGroup tileGroup1;
        private TileItem tileReports;

        public xManagerMenuTab()
        {
            this.Text = "ManagerMenu";
            this.tileControl1 = new TileControl();
            this.tileGroup1 = new TileGroup();
            this.tileControl1.Dock = DockStyle.Fill;
            this.tileControl1.ItemSize = 50;
            this.tileControl1.Groups.Add(this.tileGroup1);

            AddTile("Close", delegate { Form1.closeManagerMenu = true; });
            AddTile("Transfers", delegate { Form1.showTransferList = true; });
            AddTile("Receive Misc", delegate { PurchaseForms.xReceiveMisc.CreateNew(); });
            AddTile("Terminal Settings", delegate { xConfigTerm.ShowForm(); });
            // Form1.ReportListShow remembers that the list was opened from here, so its Close tile
            // comes back to this menu.
            this.tileReports = AddTile("Reports", delegate { Form1.reportListShow = true; });

            this.Controls.Add(this.tileControl1);
        }

        /// <summary>
        /// Shows the tiles the current user may use.
        /// </summary>
        public void LoadForm()
        {
            tileReports.Visible = cEmployee.hasRight("FrontEnd - General - Run Reports");
        }

        private TileItem AddTile(string pText, TileItemClickEventHandler pClick)
        {
            TileItem lTile = new TileItem();
            TileItemElement lElement = new TileItemElement();
            lElement.Text = pText;
            lTile.Elements.Add(lElement);
            lTile.ItemSize = TileItemSize.Wide;
            lTile.ItemClick += pClick;
            this.tileGroup1.Items.Add(lTile);

            return lTile;
        }
    }
}
