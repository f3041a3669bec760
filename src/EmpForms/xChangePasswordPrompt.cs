using System;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using IdeaBlade.Persistence;
using Model;

namespace FrontEndV1_4.EmpForms
{
    /// <summary>
    /// Asks an employee who must change their password for a new one, typed twice. Save stores
    /// its hash and clears MustChangePassword; Cancel leaves both, so the prompt returns at the
    /// next login.
    /// </summary>
    public partial class xChangePasswordPrompt : XtraForm
    {
        private Employee mEmployee;

        public xChangePasswordPrompt(Employee pEmployee)
        {
            InitializeComponent();

            this.Text = cCompany.CompanyName + " - Change Password";
            mEmployee = pEmployee;
            labelUser.Text = pEmployee.UserName;
        }

        public static void ShowForm(Employee pEmployee)
        {
            xChangePasswordPrompt f = new xChangePasswordPrompt(pEmployee);
            f.ShowDialog();
            f.Dispose();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (textPassword.Text == "" || textPassword.Text != textConfirm.Text)
            {
                XtraMessageBox.Show("The passwords are empty or do not match.");
                return;
            } //if

            mEmployee.Password = cEmployee.EncryptPassword(textPassword.Text);
            mEmployee.MustChangePassword = false;

            EntityList<Entity> lSaveList = new EntityList<Entity>();
            lSaveList.Add(mEmployee);
            cPersMgr.SaveChanges_base(lSaveList);
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
