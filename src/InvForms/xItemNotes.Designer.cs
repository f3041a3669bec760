namespace FrontEndV1_4.InvForms
{
    partial class xItemNotes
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
            this.labelItem = new DevExpress.XtraEditors.LabelControl();
            this.memoNotes = new DevExpress.XtraEditors.MemoEdit();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.labelItem.Location = new System.Drawing.Point(12, 12);
            this.memoNotes.Location = new System.Drawing.Point(12, 35);
            this.memoNotes.Size = new System.Drawing.Size(398, 120);
            this.memoNotes.TabIndex = 0;
            this.buttonSave.Location = new System.Drawing.Point(254, 165);
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.buttonCancel.Location = new System.Drawing.Point(335, 165);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(422, 200);
            this.Controls.Add(this.labelItem);
            this.Controls.Add(this.memoNotes);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "xItemNotes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelItem;
        private DevExpress.XtraEditors.MemoEdit memoNotes;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
    }
}
