namespace FrontEndV1_4.EmpForms
{
    partial class xChangePasswordPrompt
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelUser = new DevExpress.XtraEditors.LabelControl();
            this.labelPassword = new DevExpress.XtraEditors.LabelControl();
            this.labelConfirm = new DevExpress.XtraEditors.LabelControl();
            this.textPassword = new DevExpress.XtraEditors.TextEdit();
            this.textConfirm = new DevExpress.XtraEditors.TextEdit();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.labelUser.Location = new System.Drawing.Point(12, 12);
            this.labelPassword.Location = new System.Drawing.Point(12, 41);
            this.labelPassword.Text = "New Password:";
            this.labelConfirm.Location = new System.Drawing.Point(12, 70);
            this.labelConfirm.Text = "Confirm:";
            this.textPassword.Location = new System.Drawing.Point(110, 38);
            this.textPassword.Properties.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(150, 20);
            this.textPassword.TabIndex = 0;
            this.textConfirm.Location = new System.Drawing.Point(110, 67);
            this.textConfirm.Properties.PasswordChar = '*';
            this.textConfirm.Size = new System.Drawing.Size(150, 20);
            this.textConfirm.TabIndex = 1;
            this.buttonSave.Location = new System.Drawing.Point(274, 36);
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.buttonCancel.Location = new System.Drawing.Point(274, 65);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.AcceptButton = this.buttonSave;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(361, 100);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelConfirm);
            this.Controls.Add(this.textPassword);
            this.Controls.Add(this.textConfirm);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "xChangePasswordPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelUser;
        private DevExpress.XtraEditors.LabelControl labelPassword;
        private DevExpress.XtraEditors.LabelControl labelConfirm;
        private DevExpress.XtraEditors.TextEdit textPassword;
        private DevExpress.XtraEditors.TextEdit textConfirm;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
    }
}
