/*
 * Asks for a coupon code in a modal window and returns a cCouponValidationResult that is created
 * with the window. Only the OK button fills in the result: IsContinue becomes true and
 * ValidationCode gets the typed code. Cancel or closing the window keeps the defaults, false and
 * null. ShowForm reads the result after the dialog returns and before disposing the window.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Asks for the validation code printed on a coupon.
    /// </summary>
    public class xCouponValidationPrompt : XtraForm
    {
        private TextEdit textCode;
        /// <summary>
        /// Its defaults, IsContinue false and ValidationCode null, are what the caller gets when OK
        /// is never pressed.
        /// </summary>
        private cCouponValidationResult mResult = new cCouponValidationResult();

        public xCouponValidationPrompt()
        {
            this.Text = cCompany.CompanyName + " - Coupon Validation";
            this.ClientSize = new System.Drawing.Size(361, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            LabelControl lLabel = new LabelControl();
            lLabel.Location = new System.Drawing.Point(12, 15);
            lLabel.Text = "Validation Code:";
            textCode = new TextEdit();
            textCode.Location = new System.Drawing.Point(110, 12);
            textCode.Size = new System.Drawing.Size(150, 20);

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

            this.Controls.AddRange(new Control[] { lLabel, textCode, lOk, lCancel });
            this.AcceptButton = lOk;
            this.CancelButton = lCancel;
        }

        /// <summary>
        /// IsContinue is true only when OK was pressed; ValidationCode is the typed code.
        /// </summary>
        public static cCouponValidationResult ShowForm()
        {
            xCouponValidationPrompt f = new xCouponValidationPrompt();
            f.ShowDialog();
            // The result is taken before Dispose. It is a separate object, so it stays usable
            // after the form is gone.
            cCouponValidationResult lResult = f.mResult;
            f.Dispose();

            return lResult;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // OK does not check the code, so an empty code still returns IsContinue true.
            mResult.IsContinue = true;
            mResult.ValidationCode = cString.Trim(textCode.Text);
            Close();
        }
    }
}
