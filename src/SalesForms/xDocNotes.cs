/*
 * A modal dialog opened through ShowForm copies the five note fields of the header object it is
 * given into editors, with captions taken from cCompany settings. Only the Save handler writes the
 * editor text back into that same object, so the caller sees the edits without any return value.
 */
using System;
using FrontEndV1_4.Helper_Classes;

namespace FrontEndV1_4.SalesForms
{
    /// <summary>
    /// Edits the receipt's notes, each labelled with the company's own caption. Save writes them
    /// to the receipt in progress; Cancel leaves it as it was.
    /// </summary>
    public partial class xDocNotes : DevExpress.XtraEditors.XtraForm
    {
        private cDocHeaderTemp docHeader;

        public xDocNotes(cDocHeaderTemp pHeader)
        {
            InitializeComponent();

            this.Text = cCompany.CompanyName + " - Receipt Notes";
            docHeader = pHeader;

            labelNotes1.Text = cCompany.ReceiptNotes1Label;
            labelNotes2.Text = cCompany.ReceiptNotes2Label;
            labelNotes3.Text = cCompany.ReceiptNotes3Label;
            labelNotes4.Text = cCompany.ReceiptNotes4Label;
            labelNotesLong.Text = cCompany.ReceiptNotesLongLabel;

            textNotes1.Text = docHeader.Notes1;
            textNotes2.Text = docHeader.Notes2;
            textNotes3.Text = docHeader.Notes3;
            textNotes4.Text = docHeader.Notes4;
            memoNotesLong.Text = docHeader.NotesLong;
        }

        public static void ShowForm(cDocHeaderTemp pHeader)
        {
            xDocNotes f = new xDocNotes(pHeader);
            f.ShowDialog();
            // ShowDialog returns once a handler calls Close; a form shown modally is not disposed
            // by closing, so it is disposed here.
            f.Dispose();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Writes straight into the object the caller passed, replacing every note, including
            // ones the user left unchanged.
            docHeader.Notes1 = textNotes1.Text;
            docHeader.Notes2 = textNotes2.Text;
            docHeader.Notes3 = textNotes3.Text;
            docHeader.Notes4 = textNotes4.Text;
            docHeader.NotesLong = memoNotesLong.Text;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
