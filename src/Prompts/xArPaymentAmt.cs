using Model;
using DevExpress.XtraEditors;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Amount paid on a customer's account, suggested as the customer's whole balance.
    /// </summary>
    public class xArPaymentAmt : xOpenAmount
    {
        public xArPaymentAmt(Customer pCustomer) : base(cConvert.ToDecimal(pCustomer.OnAccountBalance), false)
        {
            this.Text = cCompany.CompanyName + " - AR Payment";
            this.labelPrompt.Text = "Payment:";

            LabelControl lBalance = new LabelControl();
            lBalance.Location = new System.Drawing.Point(12, 45);
            lBalance.Text = string.Format("{0}  Balance: {1}", pCustomer.Last_FirstName
                , cConvert.ToString(cConvert.ToDecimal(pCustomer.OnAccountBalance)));
            this.Controls.Add(lBalance);
        }

        /// <summary>
        /// Returns the accepted payment, or a result not accepted when cancelled.
        /// </summary>
        public static cOpenAmountResult ShowForm(Customer pCustomer)
        {
            return ShowPrompt(new xArPaymentAmt(pCustomer));
        }
    }
}
