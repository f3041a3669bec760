using System;
using DevExpress.XtraEditors;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Cash tender: the amount prompt with quick buttons for the exact amount due and common
    /// notes. Any amount above the due becomes change on the receipt.
    /// </summary>
    public class xCashAmtPrompt : xOpenAmount
    {
        private decimal mAmountDue;

        public xCashAmtPrompt(decimal pAmount, bool pAllowZero) : base(pAmount, pAllowZero)
        {
            this.Text = cCompany.CompanyName + " - Cash";
            this.labelPrompt.Text = "Cash Tendered:";
            this.mAmountDue = pAmount;

            decimal[] lNotes = new decimal[] { 0, 10, 20, 50, 100 };
            for (int i = 0; i < lNotes.Length; i++)
            {
                SimpleButton lButton = new SimpleButton();
                lButton.Location = new System.Drawing.Point(12 + i * 68, 105);
                lButton.Size = new System.Drawing.Size(62, 26);
                lButton.Tag = lNotes[i];
                lButton.Text = (lNotes[i] == 0) ? "Exact" : cConvert.ToString(lNotes[i]);
                lButton.Click += new EventHandler(this.buttonQuick_Click);
                this.Controls.Add(lButton);
            } //for
        }

        /// <summary>
        /// Returns the accepted cash amount, or a result not accepted when cancelled.
        /// </summary>
        public static new cOpenAmountResult ShowForm(decimal pAmount, bool pAllowZero)
        {
            return ShowPrompt(new xCashAmtPrompt(pAmount, pAllowZero));
        }

        private void buttonQuick_Click(object sender, EventArgs e)
        {
            decimal lNote = (decimal)((SimpleButton)sender).Tag;
            Accept(lNote == 0 ? mAmountDue : lNote);
        }
    }
}
