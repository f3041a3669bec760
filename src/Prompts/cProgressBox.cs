/*
 * Keeps a single progress window in a static field, shared by every caller. Show creates the
 * window again only after Close or disposal. The UpdateProgress overloads do nothing while no
 * window is open, so callers need not check first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// The progress window shown during long steps: a message and a bar. Only one is open at a
    /// time; updates while it is closed do nothing.
    /// </summary>
    public static class cProgressBox
    {
        private static xProgressBox mForm;

        public static void Show()
        {
            if (mForm == null || mForm.IsDisposed)
                mForm = new xProgressBox();
            mForm.Show();
            // Refresh paints the window at once, before the long step runs.
            mForm.Refresh();
        }

        /// <summary>
        /// Shows step pProgress of pMax with its message.
        /// </summary>
        public static void UpdateProgress(int pProgress, int pMax, string pMessage)
        {
            if (mForm == null || mForm.IsDisposed) return;
            // Maximum is set first, so the clamped Value always fits it. For example, (7, 5) shows
            // 5 of 5, and (3, 0) raises the maximum to 1 and shows 1 of 1.
            mForm.mProgressBar.Maximum = Math.Max(pMax, 1);
            mForm.mProgressBar.Value = Math.Max(0, Math.Min(pProgress, mForm.mProgressBar.Maximum));
            UpdateProgress(pMessage);
        }

        public static void UpdateProgress(string pMessage)
        {
            if (mForm == null || mForm.IsDisposed) return;
            mForm.mMessage_LC.Text = pMessage;
            mForm.Refresh();
        }

        public static void Close()
        {
            if (mForm != null && !mForm.IsDisposed)
                mForm.Close();
            // Clearing the field means the next Show builds a new window.
            mForm = null;
        }

        private class xProgressBox : XtraForm
        {
            public LabelControl mMessage_LC = new LabelControl();
            public ProgressBar mProgressBar = new ProgressBar();

            public xProgressBox()
            {
                this.Text = "DaldaRix";
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                // With no control box the user can't close the window; only cProgressBox.Close
                // removes it.
                this.ControlBox = false;
                this.ShowInTaskbar = false;
                this.TopMost = true;
                this.StartPosition = FormStartPosition.CenterScreen;
                this.ClientSize = new Size(360, 76);
                mMessage_LC.Location = new Point(12, 12);
                mMessage_LC.Size = new Size(336, 18);
                mProgressBar.Location = new Point(12, 40);
                mProgressBar.Size = new Size(336, 23);
                this.Controls.Add(mMessage_LC);
                this.Controls.Add(mProgressBar);
            }
        }
    }
}
