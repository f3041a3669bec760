/*
 * Builds one count box for each denomination in mDenominations, from highest to lowest, and
 * recomputes the total from every box whenever any of them changes. OK stores that total in
 * mResult and marks it accepted. Cancel or closing the window leaves mResult as it was created.
 * ShowForm reads mResult back after the modal dialog returns. The layout grows with the number of
 * denominations: each row is 26 pixels tall, and the total and buttons sit below the last row.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Opening count of the cash drawer: the number of each note and coin, totalled as they are
    /// typed. OK accepts the total (zero included) as the drawer's opening amount.
    /// </summary>
    public class xCashDrawerCountPrompt : XtraForm
    {
        private static readonly decimal[] mDenominations = new decimal[] { 100M, 50M, 20M, 10M, 5M, 1M, 0.25M, 0.10M, 0.05M, 0.01M };
        private TextEdit[] textCounts;
        private LabelControl labelTotal;
        /// <summary>
        /// This result is what ShowForm returns. Only buttonOk_Click fills it in.
        /// </summary>
        private cOpenAmountResult mResult = new cOpenAmountResult();

        public xCashDrawerCountPrompt()
        {
            this.Text = cCompany.CompanyName + " - Cash Drawer Count";
            // With ten denominations the client area is 70 + 260 = 330 pixels tall.
            this.ClientSize = new System.Drawing.Size(300, 70 + mDenominations.Length * 26);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            textCounts = new TextEdit[mDenominations.Length];
            for (int i = 0; i < mDenominations.Length; i++)
            {
                LabelControl lLabel = new LabelControl();
                lLabel.Location = new System.Drawing.Point(12, 15 + i * 26);
                lLabel.Text = cConvert.ToString(mDenominations[i]) + " x";
                textCounts[i] = new TextEdit();
                textCounts[i].Location = new System.Drawing.Point(80, 12 + i * 26);
                textCounts[i].Size = new System.Drawing.Size(80, 20);
                // The text is set before TextChanged is hooked up, so the handler never runs while
                // labelTotal is still null. Every later change happens after labelTotal exists.
                textCounts[i].Text = "0";
                // Every box recomputes the full Total, not just its own line, so the label always
                // shows the sum of all the counts.
                textCounts[i].TextChanged += delegate (object sender, EventArgs e) { labelTotal.Text = "Total: " + cConvert.ToString(Total); };
                this.Controls.Add(lLabel);
                this.Controls.Add(textCounts[i]);
            } //for

            // The rows end at 12 + 9 × 26 + 20 = 266, so the buttons at 280 sit just below the
            // last box.
            int lTop = 20 + mDenominations.Length * 26;
            labelTotal = new LabelControl();
            labelTotal.Location = new System.Drawing.Point(12, lTop + 4);
            labelTotal.Text = "Total: " + cConvert.ToString(0M);
            SimpleButton lOk = new SimpleButton();
            lOk.Location = new System.Drawing.Point(130, lTop);
            lOk.Size = new System.Drawing.Size(75, 23);
            lOk.Text = "OK";
            lOk.Click += new EventHandler(this.buttonOk_Click);
            SimpleButton lCancel = new SimpleButton();
            lCancel.Location = new System.Drawing.Point(212, lTop);
            lCancel.Size = new System.Drawing.Size(75, 23);
            lCancel.Text = "Cancel";
            lCancel.Click += delegate (object sender, EventArgs e) { Close(); };

            this.Controls.AddRange(new Control[] { labelTotal, lOk, lCancel });
            this.AcceptButton = lOk;
            this.CancelButton = lCancel;
        }

        /// <summary>
        /// Returns the counted total, accepted on OK; Cancel leaves it not accepted.
        /// </summary>
        public static cOpenAmountResult ShowForm()
        {
            xCashDrawerCountPrompt f = new xCashDrawerCountPrompt();
            f.ShowDialog();
            // The result is read before Dispose, and it stays valid afterwards because it is a
            // separate object.
            cOpenAmountResult lResult = f.mResult;
            f.Dispose();

            return lResult;
        }

        /// <summary>
        /// Sum of count times face value over every denomination.
        /// </summary>
        private decimal Total
        {
            get
            {
                // For example, 3 in the 20 box and 4 in the 0.25 box give 60 + 1.00 = 61.00.
                decimal lTotal = 0;
                for (int i = 0; i < mDenominations.Length; i++)
                    lTotal += cConvert.ToDecimal(textCounts[i].Text) * mDenominations[i];

                return lTotal;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // A total of zero is still accepted.
            mResult.Amount = Total;
            mResult.Accepted = true;
            Close();
        }
    }
}
