using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Shown (not modal) while the DataCap listener waits for the customer at the card reader or PIN
    /// pad; the caller closes it when the answer comes.
    /// </summary>
    public class xDataCapSwipePrompt : XtraForm
    {
        private LabelControl labelPrompt;

        public xDataCapSwipePrompt()
        {
            this.labelPrompt = new LabelControl();
            this.labelPrompt.Location = new System.Drawing.Point(20, 25);
            this.labelPrompt.Text = "Please swipe, insert or tap the card on the PIN pad.";

            this.Text = cCompany.CompanyName + " - Card";
            this.ClientSize = new System.Drawing.Size(380, 70);
            this.Controls.Add(this.labelPrompt);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
        }
    }
}
