/*
 * Shows the change due in large text on a modal window that closes only through its OK button or
 * the window's close box. Math.Abs displays the amount without a sign, so a negative change of
 * −5.25 shows as 5.25.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Shows the change to hand back after a sale is tendered.
    /// </summary>
    public class xChangeDue : XtraForm
    {
        public xChangeDue(decimal pChangeDue)
        {
            this.Text = cCompany.CompanyName + " - Change Due";
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            LabelControl lLabel = new LabelControl();
            lLabel.Font = new System.Drawing.Font(this.Font.FontFamily, 18F);
            lLabel.Location = new System.Drawing.Point(12, 15);
            lLabel.Text = "Change Due: " + cConvert.ToString(cConvert.ToDecimal(Math.Abs(pChangeDue), 2));

            SimpleButton lButton = new SimpleButton();
            lButton.Location = new System.Drawing.Point(100, 70);
            lButton.Size = new System.Drawing.Size(100, 35);
            lButton.Text = "OK";
            lButton.Click += delegate (object sender, EventArgs e) { Close(); };

            this.Controls.Add(lLabel);
            this.Controls.Add(lButton);
            // Enter closes the window. There is no CancelButton, so Escape does nothing.
            this.AcceptButton = lButton;
        }

        /// <summary>
        /// Waits until the cashier closes it.
        /// </summary>
        public static void ShowForm(decimal pChangeDue)
        {
            xChangeDue f = new xChangeDue(pChangeDue);
            f.ShowDialog();
            f.Dispose();
        }
    }
}
