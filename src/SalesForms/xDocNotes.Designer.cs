namespace FrontEndV1_4.SalesForms
{
    partial class xDocNotes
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
            this.labelNotes1 = new DevExpress.XtraEditors.LabelControl();
            this.labelNotes2 = new DevExpress.XtraEditors.LabelControl();
            this.labelNotes3 = new DevExpress.XtraEditors.LabelControl();
            this.labelNotes4 = new DevExpress.XtraEditors.LabelControl();
            this.labelNotesLong = new DevExpress.XtraEditors.LabelControl();
            this.textNotes1 = new DevExpress.XtraEditors.TextEdit();
            this.textNotes2 = new DevExpress.XtraEditors.TextEdit();
            this.textNotes3 = new DevExpress.XtraEditors.TextEdit();
            this.textNotes4 = new DevExpress.XtraEditors.TextEdit();
            this.memoNotesLong = new DevExpress.XtraEditors.MemoEdit();
            this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.labelNotes1.Location = new System.Drawing.Point(12, 15);
            this.labelNotes2.Location = new System.Drawing.Point(12, 41);
            this.labelNotes3.Location = new System.Drawing.Point(12, 67);
            this.labelNotes4.Location = new System.Drawing.Point(12, 93);
            this.labelNotesLong.Location = new System.Drawing.Point(12, 119);
            this.textNotes1.Location = new System.Drawing.Point(110, 12);
            this.textNotes1.Size = new System.Drawing.Size(300, 20);
            this.textNotes1.TabIndex = 0;
            this.textNotes2.Location = new System.Drawing.Point(110, 38);
            this.textNotes2.Size = new System.Drawing.Size(300, 20);
            this.textNotes2.TabIndex = 1;
            this.textNotes3.Location = new System.Drawing.Point(110, 64);
            this.textNotes3.Size = new System.Drawing.Size(300, 20);
            this.textNotes3.TabIndex = 2;
            this.textNotes4.Location = new System.Drawing.Point(110, 90);
            this.textNotes4.Size = new System.Drawing.Size(300, 20);
            this.textNotes4.TabIndex = 3;
            this.memoNotesLong.Location = new System.Drawing.Point(110, 116);
            this.memoNotesLong.Size = new System.Drawing.Size(300, 100);
            this.memoNotesLong.TabIndex = 4;
            this.buttonSave.Location = new System.Drawing.Point(254, 226);
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 5;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.buttonCancel.Location = new System.Drawing.Point(335, 226);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(422, 261);
            this.Controls.Add(this.labelNotes1);
            this.Controls.Add(this.labelNotes2);
            this.Controls.Add(this.labelNotes3);
            this.Controls.Add(this.labelNotes4);
            this.Controls.Add(this.labelNotesLong);
            this.Controls.Add(this.textNotes1);
            this.Controls.Add(this.textNotes2);
            this.Controls.Add(this.textNotes3);
            this.Controls.Add(this.textNotes4);
            this.Controls.Add(this.memoNotesLong);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "xDocNotes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelNotes1;
        private DevExpress.XtraEditors.LabelControl labelNotes2;
        private DevExpress.XtraEditors.LabelControl labelNotes3;
        private DevExpress.XtraEditors.LabelControl labelNotes4;
        private DevExpress.XtraEditors.LabelControl labelNotesLong;
        private DevExpress.XtraEditors.TextEdit textNotes1;
        private DevExpress.XtraEditors.TextEdit textNotes2;
        private DevExpress.XtraEditors.TextEdit textNotes3;
        private DevExpress.XtraEditors.TextEdit textNotes4;
        private DevExpress.XtraEditors.MemoEdit memoNotesLong;
        private DevExpress.XtraEditors.SimpleButton buttonSave;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
    }
}
