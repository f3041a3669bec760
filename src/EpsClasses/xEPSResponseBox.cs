/*
 * Builds a modal dialog that shows the result of a card transaction as five lines of text. The
 * result can come from the program's own cCardResponse or from an AuthorizeNet
 * CardPresentResponse. Each ShowForm overload turns its response into a status word. It passes
 * that word, with the message, approval code, amount and card number, to the constructor. Show
 * then runs the dialog until it closes and disposes it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AuthorizeNet;

namespace FrontEndV1_4.EpsClasses
{
    /// <summary>
    /// Shows the processor's answer to a card transaction (status, message, approval code, amount,
    /// card) until OK.
    /// </summary>
    public class xEPSResponseBox : XtraForm
    {
        private LabelControl labelResponse;
        private SimpleButton buttonOk;

        public xEPSResponseBox(string pStatus, string pMessage, string pAuthCode, string pAmount, string pCardNum)
        {
            InitializeComponent();

            this.Text = cCompany.CompanyName + " - Card " + pStatus;
            this.labelResponse.Text = pStatus + Environment.NewLine + pMessage + Environment.NewLine
                + "Approval: " + pAuthCode + Environment.NewLine + "Amount: " + pAmount + Environment.NewLine + "Card: " + pCardNum;
        }

        #region - Show -
        /// <summary>
        /// The status is CmdStatus, or read from Code when that is empty.
        /// </summary>
        public static void ShowForm(cCardResponse pResponse)
        {
            // An empty CmdStatus falls back to the gateway code, so CmdStatus "" with Code "2"
            // shows "Declined".
            string lStatus = pResponse.CmdStatus != "" ? pResponse.CmdStatus : StatusOf(pResponse.Code);
            Show(new xEPSResponseBox(lStatus, pResponse.ReasonText, pResponse.AuthCode, pResponse.Amount, pResponse.CardNum));
        }

        public static void ShowForm(CardPresentResponse pResponse)
        {
            Show(new xEPSResponseBox(StatusOf(pResponse.ResponseCode), pResponse.Message, pResponse.AuthorizationCode, cConvert.ToString(pResponse.Amount), pResponse.CardNumber));
        }

        /// <summary>
        /// A form shown with ShowDialog is hidden rather than disposed when it closes, so disposal
        /// is done here after the dialog returns.
        /// </summary>
        private static void Show(xEPSResponseBox pForm)
        {
            pForm.ShowDialog();
            pForm.Dispose();
        }

        /// <summary>
        /// Gateway response codes: 1 approved, 2 declined, 3 error, 4 held for review.
        /// </summary>
        private static string StatusOf(string pCode)
        {
            if (pCode == "1") return "Approved";
            if (pCode == "2") return "Declined";
            if (pCode == "4") return "Held for Review";
            // Any other code, including null or "", is shown as Error.
            return "Error";
        }
        #endregion

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.labelResponse = new LabelControl();
            this.buttonOk = new SimpleButton();
            this.SuspendLayout();

            this.labelResponse.Location = new System.Drawing.Point(12, 12);
            this.buttonOk.Location = new System.Drawing.Point(274, 100);
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);

            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(361, 135);
            this.Controls.Add(this.labelResponse);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
