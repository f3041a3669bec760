/*
 * Modal prompt for a page number, prefilled with the page passed in, that returns a cJumpToPage
 * through the static ShowForm. The constructor stores the incoming page in the result, so a
 * cancelled dialog still reports it. The OK handler overwrites the page and sets isContinue only
 * when the typed number is at least 1.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Asks which page of a paged list to show. OK continues with the typed page (1 or more);
    /// Cancel leaves isContinue false.
    /// </summary>
    public class xJumpToPage : XtraForm
    {
        private TextEdit textPage;
        private cJumpToPage mResult = new cJumpToPage();

        public xJumpToPage(int pPageId)
        {
            this.Text = cCompany.CompanyName + " - Jump To Page";
            this.ClientSize = new System.Drawing.Size(260, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            LabelControl lLabel = new LabelControl();
            lLabel.Location = new System.Drawing.Point(12, 15);
            lLabel.Text = "Page:";
            textPage = new TextEdit();
            textPage.Location = new System.Drawing.Point(80, 12);
            textPage.Size = new System.Drawing.Size(80, 20);
            textPage.Text = pPageId.ToString();
            SimpleButton lOk = new SimpleButton();
            lOk.Location = new System.Drawing.Point(90, 45);
            lOk.Size = new System.Drawing.Size(75, 23);
            lOk.Text = "OK";
            lOk.Click += new EventHandler(this.buttonOk_Click);
            SimpleButton lCancel = new SimpleButton();
            lCancel.Location = new System.Drawing.Point(172, 45);
            lCancel.Size = new System.Drawing.Size(75, 23);
            lCancel.Text = "Cancel";
            lCancel.Click += delegate (object sender, EventArgs e) { Close(); };

            this.Controls.AddRange(new Control[] { lLabel, textPage, lOk, lCancel });
            this.AcceptButton = lOk;
            this.CancelButton = lCancel;
            // Set last so that Cancel returns the caller's own page, with isContinue not set by
            // this form.
            mResult.pageId = pPageId;
        }

        /// <summary>
        /// Returns the page to jump to, with isContinue true when OK was pressed.
        /// </summary>
        public static cJumpToPage ShowForm(int pPageId)
        {
            xJumpToPage f = new xJumpToPage(pPageId);
            // Returns once a button closes the form; the result object is read before Dispose.
            f.ShowDialog();
            cJumpToPage lResult = f.mResult;
            f.Dispose();

            return lResult;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Any value below 1, for example from typing 0 or -3, is refused by the check below
            // and leaves the dialog open with mResult untouched.
            int lPage = cConvert.ToInt(textPage.Text);
            if (lPage < 1)
            {
                XtraMessageBox.Show("Enter a page number of 1 or more.");
                return;
            } //if

            mResult.pageId = lPage;
            mResult.isContinue = true;
            Close();
        }
    }
}
