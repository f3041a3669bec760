using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Asks for one amount, suggested by the caller. OK accepts the typed amount and Cancel (or
    /// closing the window) leaves the result not accepted. The cash, offline credit and AR payment
    /// prompts derive from this form and add their own controls.
    /// </summary>
    public class xOpenAmount : XtraForm
    {
        protected LabelControl labelPrompt;
        protected TextEdit textAmount;
        protected SimpleButton buttonOk;
        protected SimpleButton buttonCancel;

        /// <summary>
        /// Read by the static ShowForm after the dialog closes; Accepted stays false unless OK
        /// took the amount.
        /// </summary>
        protected cOpenAmountResult mResult;
        private bool mAllowZero;

        public xOpenAmount(decimal pAmount, bool pAllowZero)
        {
            InitializeComponent();

            this.Text = cCompany.CompanyName + " - Amount";
            this.textAmount.Text = cConvert.ToString(pAmount);
            this.mAllowZero = pAllowZero;
            this.mResult = new cOpenAmountResult();
        }

        #region - Show -

        /// <summary>
        /// An amount of zero is refused: the prompt stays open until an amount or Cancel.
        /// </summary>
        public static cOpenAmountResult ShowForm(decimal pAmount)
        {
            return ShowForm(pAmount, false);
        }

        /// <summary>
        /// pAllowZero lets OK accept an amount of zero (an empty drawer, a payout typed later).
        /// </summary>
        public static cOpenAmountResult ShowForm(decimal pAmount, bool pAllowZero)
        {
            return ShowPrompt(new xOpenAmount(pAmount, pAllowZero));
        }

        /// <summary>
        /// The card processors' amount window: returns the accepted amount, or 0 when cancelled.
        /// </summary>
        public static double OpenWindow(double pAmount)
        {
            cOpenAmountResult lResult = ShowForm((decimal)pAmount);

            if (lResult.Accepted)
                return (double)lResult.Amount;
            else
                return 0;
        }

        /// <summary>
        /// Shows a prompt modally, disposes it and returns its result.
        /// </summary>
        protected static cOpenAmountResult ShowPrompt(xOpenAmount pForm)
        {
            pForm.ShowDialog();
            cOpenAmountResult lResult = pForm.mResult;
            pForm.Dispose();

            return lResult;
        }

        #endregion

        #region - Events -

        /// <summary>
        /// Takes pAmount as the result and closes the prompt, unless it is a refused zero.
        /// </summary>
        protected void Accept(decimal pAmount)
        {
            if (pAmount == 0 && !mAllowZero)
            {
                XtraMessageBox.Show("Please enter an amount.");
                return;
            } //if

            mResult.Amount = pAmount;
            mResult.Accepted = true;
            FillResult();
            Close();
        }

        /// <summary>
        /// Lets a derived prompt copy its own fields into mResult when the amount is accepted.
        /// </summary>
        protected virtual void FillResult()
        {
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Accept(cConvert.ToDecimal(textAmount.Text));
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        private void InitializeComponent()
        {
            this.labelPrompt = new LabelControl();
            this.textAmount = new TextEdit();
            this.buttonOk = new SimpleButton();
            this.buttonCancel = new SimpleButton();
            this.SuspendLayout();

            this.labelPrompt.Location = new System.Drawing.Point(12, 15);
            this.labelPrompt.Text = "Amount:";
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
            this.ClientSize = new System.Drawing.Size(361, 140);
            this.Controls.Add(this.labelPrompt);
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
