using System;
using FrontEndV1_4.Helper_Classes;

namespace FrontEndV1_4.InvForms
{
    /// <summary>
    /// Edits the notes of one receipt line. Save writes them to the line; Cancel leaves it as it
    /// was.
    /// </summary>
    public partial class xItemNotes : DevExpress.XtraEditors.XtraForm
    {
        private cDocDetailTemp mDetail;

        public xItemNotes(cDocDetailTemp pDetail)
        {
            InitializeComponent();

            this.Text = cCompany.CompanyName + " - Item Notes";
            mDetail = pDetail;
            labelItem.Text = pDetail.Barcode + "  " + pDetail.Description;
            memoNotes.Text = pDetail.Notes;
        }

        public static void ShowForm(cDocDetailTemp pDetail)
        {
            xItemNotes f = new xItemNotes(pDetail);
            f.ShowDialog();
            f.Dispose();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            mDetail.Notes = memoNotes.Text;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
