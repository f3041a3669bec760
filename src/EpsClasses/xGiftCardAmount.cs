/*
 * Asks for an amount up to a ceiling set by the caller and returns it in a cGiftCardGetAmount.
 * ShowForm2 runs the dialog modally and reads mResult once it closes. buttonOk_Click sets Amount
 * and Proceed only when the typed value passes the range check. Cancel, Escape or closing the
 * window return the result as the constructor created it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrontEndV1_4.EpsClasses
{
    /// <summary>
    /// Asks for the amount to put on a card, suggested by the caller. OK gives Proceed with an amount
    /// above zero and not above the one suggested; Cancel gives Proceed false.
    /// </summary>
    public class xGiftCardAmount : XtraForm
    {
        private LabelControl labelAmount;
        private TextEdit textAmount;
        private SimpleButton buttonOk;
        private SimpleButton buttonCancel;

        private cGiftCardGetAmount mResult;
        /// <summary>
        /// The suggested amount is also the upper limit, so editing can lower it but never raise
        /// it.
        /// </summary>
        private decimal mMaxAmount;

        /// <summary>
        /// pAllowEdit lets the cashier change the amount; otherwise it can only be taken or cancelled.
        /// </summary>
        public xGiftCardAmount(decimal pAmount, bool pAllowEdit)
        {
            InitializeComponent();

            this.Text = cCompany.CompanyName + " - Card Amount";
            this.textAmount.Text = cConvert.ToString(pAmount);
            this.textAmount.ReadOnly = !pAllowEdit;
            mMaxAmount = pAmount;
            mResult = new cGiftCardGetAmount();
        }

        public static cGiftCardGetAmount ShowForm2(decimal pAmount, bool pAllowEdit)
        {
            using (xGiftCardAmount lForm = new xGiftCardAmount(pAmount, pAllowEdit))
            {
                lForm.ShowDialog();
                // The result is read inside the using block, before the form is disposed.
                return lForm.mResult;
            } //using
        }

        #region - Events -
        private void buttonOk_Click(object sender, EventArgs e)
        {
            decimal lAmount = cConvert.ToDecimal(textAmount.Text);
            // With a suggested 25.00, typing 30 or 0 shows the message and keeps the dialog open,
            // while typing 10 is accepted.
            if (lAmount <= 0 || lAmount > mMaxAmount)
            {
                XtraMessageBox.Show("Please enter an amount above zero and not above " + cConvert.ToString(mMaxAmount) + ".");
                return;
            } //if

            mResult.Amount = lAmount;
            mResult.Proceed = true;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        private void InitializeComponent()
        {
            this.labelAmount = new LabelControl();
            this.textAmount = new TextEdit();
            this.buttonOk = new SimpleButton();
            this.buttonCancel = new SimpleButton();
            this.SuspendLayout();

            this.labelAmount.Location = new System.Drawing.Point(12, 15);
            this.labelAmount.Text = "Amount:";
            this.textAmount.Location = new System.Drawing.Point(110, 12);
            this.textAmount.Size = new System.Drawing.Size(150, 20);
            this.textAmount.TabIndex = 0;
            this.buttonOk.Location = new System.Drawing.Point(274, 10);
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel.Location = new System.Drawing.Point(274, 39);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);

            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(361, 74);
            this.Controls.Add(this.labelAmount);
            this.Controls.Add(this.textAmount);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
