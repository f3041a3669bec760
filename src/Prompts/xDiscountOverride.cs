using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using Model;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Manager override for a discount beyond the cashier's limit: another employee signs in, and
    /// the override is granted when that employee is a system administrator or holds a role that
    /// ranks above the cashier's (a lower priority level).
    /// </summary>
    public class xDiscountOverride : XtraForm
    {
        private TextEdit textUsername;
        private TextEdit textPassword;
        private cOverrideResult mResult = new cOverrideResult();

        public xDiscountOverride()
        {
            this.Text = cCompany.CompanyName + " - Discount Override";
            this.ClientSize = new System.Drawing.Size(361, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            LabelControl lLabelUser = new LabelControl();
            lLabelUser.Location = new System.Drawing.Point(12, 15);
            lLabelUser.Text = "Manager:";
            textUsername = new TextEdit();
            textUsername.Location = new System.Drawing.Point(110, 12);
            textUsername.Size = new System.Drawing.Size(150, 20);
            LabelControl lLabelPassword = new LabelControl();
            lLabelPassword.Location = new System.Drawing.Point(12, 44);
            lLabelPassword.Text = "Password:";
            textPassword = new TextEdit();
            textPassword.Location = new System.Drawing.Point(110, 41);
            textPassword.Size = new System.Drawing.Size(150, 20);
            textPassword.Properties.PasswordChar = '*';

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

            this.Controls.AddRange(new Control[] { lLabelUser, textUsername, lLabelPassword, textPassword, lOk, lCancel });
            this.AcceptButton = lOk;
            this.CancelButton = lCancel;
        }

        /// <summary>
        /// Result is true only when an authorised employee signed in; Cancel leaves it false.
        /// </summary>
        public static cOverrideResult ShowForm2()
        {
            xDiscountOverride f = new xDiscountOverride();
            f.ShowDialog();
            cOverrideResult lResult = f.mResult;
            f.Dispose();

            return lResult;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Employee lManager = cEmployee.getUser_Single(Form1.mPersMgr, textUsername.Text
                , cEmployee.EncryptPassword(textPassword.Text), cConvert.ToString(cCompany.CompanyCode));

            // PriorityCheck is false when the employee holds a role ranked above the cashier.
            if (!cEmployee.isNullEntity(lManager)
                && (cConvert.ToBool(lManager.IsSysadmin) || !cEmployee.PriorityCheck(lManager)))
            {
                mResult.Result = true;
                Close();
            }
            else
            {
                textPassword.Text = "";
                XtraMessageBox.Show("Override not authorized.");
            } //if
        }
    }
}
