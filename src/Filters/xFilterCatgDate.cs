using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using Model;

namespace FrontEndV1_4.Filters
{
    /// <summary>
    /// Report filter: the categories to include (all ticked at first) and a date range, whole days
    /// from the start date to the end date. OK returns them with isContinue true.
    /// xFilterDateDept uses the same form for departments.
    /// </summary>
    public class xFilterCatgDate : XtraForm
    {
        private CheckedListBox listCodes;
        private DateEdit dateStart;
        private DateEdit dateEnd;
        /// <summary>
        /// The code of each line of listCodes.
        /// </summary>
        private List<object> mCodes = new List<object>();
        protected cFilters mResult = new cFilters();

        public xFilterCatgDate() : this("Categories")
        {
            foreach (Categories lCategory in cCategory.getActive())
                AddCode(lCategory.CategoryCode, lCategory.Description);
        }

        protected xFilterCatgDate(string pListCaption)
        {
            InitializeComponent(pListCaption);
            this.Text = cCompany.CompanyName + " - Report Filter";
        }

        /// <summary>
        /// Returns the ticked category codes and the date range; isContinue is false on Cancel.
        /// </summary>
        public static cFilters ShowForm()
        {
            return ShowForm(() => new xFilterCatgDate());
        }

        /// <summary>
        /// Shows the filter form pCreate makes and returns its result.
        /// </summary>
        protected static cFilters ShowForm(Func<xFilterCatgDate> pCreate)
        {
            // The report tiles ask for their filter from a BackgroundWorker: the dialog is shown on
            // the thread of the program's open window.
            Form lMain = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (lMain != null && lMain.InvokeRequired) return (cFilters)lMain.Invoke(new Func<cFilters>(() => ShowForm(pCreate)));

            xFilterCatgDate f = pCreate();
            f.ShowDialog();
            cFilters lResult = f.mResult;
            f.Dispose();

            return lResult;
        }

        protected void AddCode(object pCode, string pText)
        {
            mCodes.Add(pCode);
            listCodes.Items.Add(cString.Trim(pText), true);
        }

        /// <summary>
        /// Puts the ticked codes into the result (CategoryCodes here).
        /// </summary>
        protected virtual void SetCodes(List<object> pCodes)
        {
            foreach (object lCode in pCodes)
                mResult.CategoryCodes.Add((string)lCode);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (dateEnd.DateTime.Date < dateStart.DateTime.Date)
            {
                XtraMessageBox.Show("The end date is before the start date.");
                return;
            } //if

            List<object> lCodes = new List<object>();
            foreach (int lIndex in listCodes.CheckedIndices)
                lCodes.Add(mCodes[lIndex]);
            SetCodes(lCodes);
            mResult.dateStart = dateStart.DateTime.Date;
            mResult.dateEnd = dateEnd.DateTime.Date.AddDays(1).AddMilliseconds(-1);
            mResult.isContinue = true;
            Close();
        }

        private void InitializeComponent(string pListCaption)
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(330, 400);

            LabelControl lListLabel = new LabelControl();
            lListLabel.Location = new System.Drawing.Point(12, 10);
            lListLabel.Text = pListCaption;
            listCodes = new CheckedListBox();
            listCodes.CheckOnClick = true;
            listCodes.Location = new System.Drawing.Point(12, 28);
            listCodes.Size = new System.Drawing.Size(306, 260);

            LabelControl lStartLabel = new LabelControl();
            lStartLabel.Location = new System.Drawing.Point(12, 303);
            lStartLabel.Text = "Start Date";
            dateStart = new DateEdit();
            dateStart.Location = new System.Drawing.Point(100, 300);
            dateStart.Size = new System.Drawing.Size(150, 20);
            dateStart.DateTime = DateTime.Today;
            LabelControl lEndLabel = new LabelControl();
            lEndLabel.Location = new System.Drawing.Point(12, 331);
            lEndLabel.Text = "End Date";
            dateEnd = new DateEdit();
            dateEnd.Location = new System.Drawing.Point(100, 328);
            dateEnd.Size = new System.Drawing.Size(150, 20);
            dateEnd.DateTime = DateTime.Today;

            SimpleButton lOk = new SimpleButton();
            lOk.Location = new System.Drawing.Point(156, 365);
            lOk.Size = new System.Drawing.Size(75, 23);
            lOk.Text = "OK";
            lOk.Click += new EventHandler(this.buttonOk_Click);
            SimpleButton lCancel = new SimpleButton();
            lCancel.Location = new System.Drawing.Point(243, 365);
            lCancel.Size = new System.Drawing.Size(75, 23);
            lCancel.Text = "Cancel";
            lCancel.Click += delegate (object sender, EventArgs e) { Close(); };

            this.Controls.AddRange(new Control[] { lListLabel, listCodes, lStartLabel, dateStart, lEndLabel, dateEnd, lOk, lCancel });
            this.AcceptButton = lOk;
            this.CancelButton = lCancel;
        }
    }
}
