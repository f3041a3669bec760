/*
 * Modal three-button choice whose answer is a cOpenDrawerPrompt value. Each button carries its
 * choice in Tag, and one shared click handler copies that Tag into mResult and closes the form;
 * ShowForm then reads mResult. Because mResult starts as Cancel, closing the window without
 * pressing a button yields Cancel.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Asked before selling when this workstation's drawer is not open: open the drawer, go to
    /// the time clock, or cancel.
    /// </summary>
    public class xOpenDrawerPrompt : XtraForm
    {
        private cOpenDrawerPrompt mResult = cOpenDrawerPrompt.Cancel;

        public xOpenDrawerPrompt()
        {
            this.Text = cCompany.CompanyName + " - Cash Drawer";
            this.ClientSize = new System.Drawing.Size(384, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            LabelControl lLabel = new LabelControl();
            lLabel.Location = new System.Drawing.Point(12, 12);
            lLabel.Text = "The cash drawer is not open.";
            this.Controls.Add(lLabel);

            // The buttons sit in one row at y 50, each 112 wide, at x 12, 136 and 260, which
            // leaves 12 between them.
            AddButton("Open Drawer", cOpenDrawerPrompt.OpenDrawer, 12);
            AddButton("Time Clock", cOpenDrawerPrompt.TimeClock, 136);
            // AddButton returns the button so that Escape can be mapped to the Cancel choice.
            this.CancelButton = AddButton("Cancel", cOpenDrawerPrompt.Cancel, 260);
        }

        /// <summary>
        /// Returns the choice; closing the window counts as Cancel.
        /// </summary>
        public static cOpenDrawerPrompt ShowForm()
        {
            xOpenDrawerPrompt f = new xOpenDrawerPrompt();
            f.ShowDialog();
            cOpenDrawerPrompt lResult = f.mResult;
            f.Dispose();

            return lResult;
        }

        private SimpleButton AddButton(string pText, cOpenDrawerPrompt pChoice, int pLeft)
        {
            SimpleButton lButton = new SimpleButton();
            lButton.Location = new System.Drawing.Point(pLeft, 50);
            lButton.Size = new System.Drawing.Size(112, 45);
            lButton.Text = pText;
            lButton.Tag = pChoice;
            lButton.Click += new EventHandler(this.button_Click);
            this.Controls.Add(lButton);

            return lButton;
        }

        private void button_Click(object sender, EventArgs e)
        {
            // The cast relies on AddButton having stored a cOpenDrawerPrompt in Tag and having
            // wired only SimpleButtons to this handler.
            mResult = (cOpenDrawerPrompt)((SimpleButton)sender).Tag;
            Close();
        }
    }
}
