/*
 * Collects card data into the caller's cCardInfo, either from a magnetic reader that types into
 * the card box or from a typed number with a four-digit expiry. buttonOk_Click picks the path.
 * Text holding '^' or '=' is treated as track data and split by Track, and any other text is
 * reduced to digits and checked. The voice authorization code is copied to AuthCode only on OK;
 * otherwise it keeps the cancel marker set in the constructor. ShowFormHPS wraps the dialog and
 * rebuilds whatever was captured as one track 1 string.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrontEndV1_4.EpsClasses
{
    /// <summary>
    /// Takes a card: a swipe (the reader types the track data and Enter) or a typed card number with
    /// its expiry date (MMYY). OK fills the cCardInfo given: a swipe sets Track1 and/or Track2 (without
    /// their sentinels), a typed number sets CardNum, ExpDate (MMYY), ExpMonth and ExpYear. Cancel
    /// leaves it empty.
    /// </summary>
    public class xSwipeCard : XtraForm
    {
        private LabelControl labelCard;
        private LabelControl labelExpDate;
        private LabelControl labelAuthCode;
        private TextEdit textCard;
        private TextEdit textExpDate;
        private TextEdit textAuthCode;
        private SimpleButton buttonOk;
        private SimpleButton buttonCancel;

        private cCardInfo mCardInfo;
        /// <summary>
        /// This also decides whether OK copies the typed code to AuthCode, and the box is visible
        /// only when it is true.
        /// </summary>
        private bool mAskAuthCode;

        public xSwipeCard(cCardInfo pCardInfo) : this(pCardInfo, false)
        {
        }

        /// <summary>
        /// pAskAuthCode also asks for a voice authorization code (AuthCode).
        /// </summary>
        public xSwipeCard(cCardInfo pCardInfo, bool pAskAuthCode)
        {
            InitializeComponent();

            this.Text = cCompany.CompanyName + " - Card";
            mCardInfo = pCardInfo;
            mAskAuthCode = pAskAuthCode;
            labelAuthCode.Visible = pAskAuthCode;
            textAuthCode.Visible = pAskAuthCode;
            // Preset so that a cancelled dialog, or one that does not ask for the code, reports
            // the cancel marker.
            AuthCode = cMercurySettings.VoiceAuthCancelString;
        }

        /// <summary>
        /// The voice authorization code typed, or cMercurySettings.VoiceAuthCancelString when cancelled.
        /// </summary>
        public string AuthCode { get; private set; }

        #region - Show -
        /// <summary>
        /// Returns the card as track 1 text ("%B number ^ name ^ YYMM ... ?"), built from the number
        /// and expiry date when they were typed; "" when cancelled.
        /// </summary>
        public static string ShowFormHPS()
        {
            cCardInfo lCard = new cCardInfo();
            using (xSwipeCard lForm = new xSwipeCard(lCard))
                lForm.ShowDialog();

            // The order matters: track 1 wins, then track 2, then a typed number.
            if (lCard.Track1 != "")
                return "%" + lCard.Track1 + "?";
            if (lCard.Track2 != "")
            {
                // Track 2 reads number=YYMM..., so 12345678=2512101 gives %B12345678^^2512?; the
                // expiry is taken after the last '='.
                string[] lParts = lCard.Track2.Split('=');
                return "%B" + lParts[0] + "^^" + cConvert.getSubstring(lParts.Last(), 0, 4) + "?";
            } //if
            if (lCard.CardNum != "")
                return "%B" + lCard.CardNum + "^^" + lCard.ExpYear + lCard.ExpMonth + "?";
            return "";
        }
        #endregion

        #region - Events -
        private void buttonOk_Click(object sender, EventArgs e)
        {
            string lText = textCard.Text.Trim();
            // '^' separates track 1 fields and '=' separates track 2 fields, so either one marks
            // reader input rather than a typed number.
            if (lText.Contains("^") || lText.Contains("="))
            {
                mCardInfo.Track1 = Track(lText, '%');
                mCardInfo.Track2 = Track(lText, ';');
                // When no start sentinel is found, the whole text is kept as the track its
                // separator points to.
                if (mCardInfo.Track1 == "" && mCardInfo.Track2 == "")
                {
                    if (lText.Contains("^"))
                        mCardInfo.Track1 = lText;
                    else
                        mCardInfo.Track2 = lText;
                } //if
            }
            else
            {
                // Spaces and dashes are dropped, so 1234-5678-9012 becomes 12 digits.
                string lNumber = new string(lText.Where(char.IsDigit).ToArray());
                string lExp = new string(textExpDate.Text.Where(char.IsDigit).ToArray());
                if (lNumber.Length < 12 || lExp.Length != 4)
                {
                    XtraMessageBox.Show("Please swipe the card, or type its number and expiry date (MMYY).");
                    return;
                } //if

                mCardInfo.CardNum = lNumber;
                mCardInfo.ExpDate = lExp;
                mCardInfo.ExpMonth = lExp.Substring(0, 2);
                mCardInfo.ExpYear = lExp.Substring(2, 2);
            } //if

            // This is read only on OK; Cancel leaves the preset marker.
            if (mAskAuthCode)
                AuthCode = textAuthCode.Text.Trim();
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The track that starts with pStart, up to its end sentinel '?'; "" when there is none.
        /// </summary>
        private static string Track(string pText, char pStart)
        {
            int lStart = pText.IndexOf(pStart);
            if (lStart < 0)
                return "";
            // The end sentinel is searched for from the start sentinel on, so in %...?;...? each
            // track stops at its own '?'. When '?' is missing, the rest of the text is taken.
            int lEnd = pText.IndexOf('?', lStart);
            return lEnd < 0 ? pText.Substring(lStart + 1) : pText.Substring(lStart + 1, lEnd - lStart - 1);
        }
        #endregion

        private void InitializeComponent()
        {
            this.labelCard = new LabelControl();
            this.labelExpDate = new LabelControl();
            this.labelAuthCode = new LabelControl();
            this.textCard = new TextEdit();
            this.textExpDate = new TextEdit();
            this.textAuthCode = new TextEdit();
            this.buttonOk = new SimpleButton();
            this.buttonCancel = new SimpleButton();
            this.SuspendLayout();

            this.labelCard.Location = new System.Drawing.Point(12, 15);
            this.labelCard.Text = "Swipe card or type number:";
            this.textCard.Location = new System.Drawing.Point(170, 12);
            this.textCard.Size = new System.Drawing.Size(200, 20);
            this.textCard.TabIndex = 0;
            this.labelExpDate.Location = new System.Drawing.Point(12, 41);
            this.labelExpDate.Text = "Expiry date (MMYY):";
            this.textExpDate.Location = new System.Drawing.Point(170, 38);
            this.textExpDate.Size = new System.Drawing.Size(60, 20);
            this.textExpDate.TabIndex = 1;
            this.labelAuthCode.Location = new System.Drawing.Point(12, 67);
            this.labelAuthCode.Text = "Voice authorization code:";
            this.textAuthCode.Location = new System.Drawing.Point(170, 64);
            this.textAuthCode.Size = new System.Drawing.Size(100, 20);
            this.textAuthCode.TabIndex = 2;
            this.buttonOk.Location = new System.Drawing.Point(214, 96);
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel.Location = new System.Drawing.Point(295, 96);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);

            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 131);
            this.Controls.Add(this.labelCard);
            this.Controls.Add(this.textCard);
            this.Controls.Add(this.labelExpDate);
            this.Controls.Add(this.textExpDate);
            this.Controls.Add(this.labelAuthCode);
            this.Controls.Add(this.textAuthCode);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
