using DevExpress.XtraEditors;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Card payment taken without a processor: the amount, the card type (kept on the tender as
    /// its offline card type, which the X/Z-out totals group by) and the approval code.
    /// </summary>
    public class xCreditOfflinePrompt : xOpenAmount
    {
        private ComboBoxEdit comboCardType;
        private TextEdit textAuthCode;

        public xCreditOfflinePrompt(decimal pAmount) : base(pAmount, false)
        {
            this.Text = cCompany.CompanyName + " - Credit Card (Offline)";

            LabelControl lLabelType = new LabelControl();
            lLabelType.Location = new System.Drawing.Point(12, 45);
            lLabelType.Text = "Card Type:";
            comboCardType = new ComboBoxEdit();
            comboCardType.Location = new System.Drawing.Point(110, 42);
            comboCardType.Size = new System.Drawing.Size(150, 20);
            comboCardType.Properties.Items.AddRange(new object[] { "Visa", "MasterCard", "Amex", "Discover", "Other" });
            comboCardType.SelectedIndex = 0;

            LabelControl lLabelAuth = new LabelControl();
            lLabelAuth.Location = new System.Drawing.Point(12, 75);
            lLabelAuth.Text = "Approval Code:";
            textAuthCode = new TextEdit();
            textAuthCode.Location = new System.Drawing.Point(110, 72);
            textAuthCode.Size = new System.Drawing.Size(150, 20);

            this.Controls.Add(lLabelType);
            this.Controls.Add(comboCardType);
            this.Controls.Add(lLabelAuth);
            this.Controls.Add(textAuthCode);
        }

        /// <summary>
        /// Returns the accepted amount with CardType and AuthCode, or a result not accepted.
        /// </summary>
        public static new cOpenAmountResult ShowForm(decimal pAmount)
        {
            return ShowPrompt(new xCreditOfflinePrompt(pAmount));
        }

        protected override void FillResult()
        {
            mResult.CardType = comboCardType.Text;
            mResult.AuthCode = textAuthCode.Text;
        }
    }
}
