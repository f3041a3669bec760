/*
 * Hosts an xReportUC, docked to fill a DevExpress tab page titled "ReportList", and passes
 * LoadForm calls on to it.
 */
using System.Windows.Forms;

namespace FrontEndV1_4.Reports
{
    public class xReportTab : DevExpress.XtraTab.XtraTabPage
    {
        private xReportUC mTabPage;

        public xReportTab()
        {
            this.mTabPage = new xReportUC();
            this.mTabPage.Dock = DockStyle.Fill;
            this.Text = "ReportList";
            this.Controls.Add(mTabPage);
        }

        public void LoadForm()
        {
            mTabPage.LoadForm();
        }
    }
}
