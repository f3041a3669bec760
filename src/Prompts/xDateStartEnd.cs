/*
 * Shows a modal dialog with two date editors, each filled from the date part of the range passed
 * in, and returns a cDateRange through the static ShowForm. The constructor sets a default result
 * before any button is wired. The OK handler replaces that result only when the end date is not
 * before the start, so ShowForm reads whichever result stands when the dialog closes. Enter runs
 * OK and Escape runs Cancel through AcceptButton and CancelButton.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Filters;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Asks for a start and an end date, both shown from the range passed in.
    /// </summary>
    public class xDateStartEnd : XtraForm
    {
        private DateEdit dateStart;
        private DateEdit dateEnd;
        private cDateRange mResult;

        public xDateStartEnd(cDateRange pRange)
        {
            this.Text = cCompany.CompanyName + " - Date Range";
            this.ClientSize = new System.Drawing.Size(361, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            // A cancelled dialog hands back a range whose isContinue is false.
            mResult = new cDateRange(pRange.StartDate, pRange.StartDate);

            LabelControl lLabelStart = new LabelControl();
            lLabelStart.Location = new System.Drawing.Point(12, 15);
            lLabelStart.Text = "Start Date:";
            dateStart = new DateEdit();
            dateStart.Location = new System.Drawing.Point(110, 12);
            dateStart.Size = new System.Drawing.Size(150, 20);
            // .Date drops the time of day so the editor shows whole days; the end editor is filled
            // from getEndDate the same way.
            dateStart.DateTime = pRange.StartDate.Date;
            LabelControl lLabelEnd = new LabelControl();
            lLabelEnd.Location = new System.Drawing.Point(12, 44);
            lLabelEnd.Text = "End Date:";
            dateEnd = new DateEdit();
            dateEnd.Location = new System.Drawing.Point(110, 41);
            dateEnd.Size = new System.Drawing.Size(150, 20);
            dateEnd.DateTime = pRange.getEndDate.Date;

            SimpleButton lOk = new SimpleButton();
            lOk.Location = new System.Drawing.Point(274, 10);
            lOk.Size = new System.Drawing.Size(75, 23);
            lOk.Text = "OK";
            lOk.Click += new EventHandler(this.buttonOk_Click);
            SimpleButton lCancel = new SimpleButton();
            lCancel.Location = new System.Drawing.Point(274, 39);
            lCancel.Size = new System.Drawing.Size(75, 23);
            lCancel.Text = "Cancel";
            lCancel.Click += delegate (object sender, EventArgs e) { Close(); };

            this.Controls.AddRange(new Control[] { lLabelStart, dateStart, lLabelEnd, dateEnd, lOk, lCancel });
            // Enter goes through the same date check as clicking OK; Escape closes without
            // touching mResult.
            this.AcceptButton = lOk;
            this.CancelButton = lCancel;
        }

        /// <summary>
        /// Returns the chosen range with isContinue true, or a range with isContinue false when
        /// cancelled.
        /// </summary>
        public static cDateRange ShowForm(cDateRange pRange)
        {
            xDateStartEnd f = new xDateStartEnd(pRange);
            // Blocks until either button calls Close or the window is closed; mResult is read
            // after that and before Dispose.
            f.ShowDialog();
            cDateRange lResult = f.mResult;
            f.Dispose();

            return lResult;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Only the dates are compared, so a start and end on the same day pass; for example,
            // start 5 March and end 4 March shows the message and leaves the dialog open with
            // mResult unchanged.
            if (dateEnd.DateTime.Date < dateStart.DateTime.Date)
            {
                XtraMessageBox.Show("The end date is before the start date.");
                return;
            } //if

            // Both ends are stored as midnight of the chosen days, and isContinue is set only on
            // this path.
            mResult = new cDateRange(dateStart.DateTime.Date, dateEnd.DateTime.Date);
            mResult.isContinue = true;
            Close();
        }
    }
}
