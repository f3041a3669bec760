using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using IdeaBlade.Persistence;
using Model;

namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Paid in, paid out and cash drop at this workstation. Each is kept as a ReceiptTender of the
    /// workstation with receipt number 0, whose TenderType names the adjustment
    /// (cReceiptTender.getWkstDate_tillAdjust finds them for the X/Z-out). Money leaving the
    /// drawer (paid out, cash drop) is stored as a negative amount.
    /// </summary>
    public class cTillAdjust
    {
        private static readonly eTillAdjust[] mTypes = new eTillAdjust[] { eTillAdjust.PaidIn, eTillAdjust.PaidOut, eTillAdjust.CashDrop };

        /// <summary>
        /// Asks for the kind, amount and reason; OK records, saves and prints the adjustment.
        /// </summary>
        public static void ShowTillAdjust()
        {
            XtraForm lForm = new XtraForm();
            lForm.Text = cCompany.CompanyName + " - Till Adjust";
            lForm.ClientSize = new System.Drawing.Size(361, 110);
            lForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            lForm.MaximizeBox = false;
            lForm.MinimizeBox = false;
            lForm.StartPosition = FormStartPosition.CenterScreen;

            ComboBoxEdit lType = new ComboBoxEdit();
            lType.Location = new System.Drawing.Point(110, 12);
            lType.Size = new System.Drawing.Size(150, 20);
            foreach (eTillAdjust lItem in mTypes)
                lType.Properties.Items.Add(TenderName(lItem));
            lType.SelectedIndex = 0;
            TextEdit lAmount = new TextEdit();
            lAmount.Location = new System.Drawing.Point(110, 41);
            lAmount.Size = new System.Drawing.Size(150, 20);
            TextEdit lReason = new TextEdit();
            lReason.Location = new System.Drawing.Point(110, 70);
            lReason.Size = new System.Drawing.Size(150, 20);

            SimpleButton lOk = new SimpleButton();
            lOk.Location = new System.Drawing.Point(274, 10);
            lOk.Size = new System.Drawing.Size(75, 23);
            lOk.Text = "OK";
            lOk.Click += delegate (object sender, EventArgs e)
            {
                decimal lValue = cConvert.ToDecimal(lAmount.Text);
                if (lValue <= 0 || lType.SelectedIndex < 0)
                {
                    XtraMessageBox.Show("Please enter an amount.");
                    return;
                } //if

                ReceiptTender lTender = Record(mTypes[lType.SelectedIndex], lValue, cString.Trim(lReason.Text));
                lForm.Close();
                Reports.xrTillAdjust.PrintReport(lTender);
            };
            SimpleButton lCancel = new SimpleButton();
            lCancel.Location = new System.Drawing.Point(274, 39);
            lCancel.Size = new System.Drawing.Size(75, 23);
            lCancel.Text = "Cancel";
            lCancel.Click += delegate (object sender, EventArgs e) { lForm.Close(); };

            lForm.Controls.AddRange(new Control[] { Label("Type:", 15), lType, Label("Amount:", 44), lAmount
                , Label("Reason:", 73), lReason, lOk, lCancel });
            lForm.AcceptButton = lOk;
            lForm.CancelButton = lCancel;

            lForm.ShowDialog();
            lForm.Dispose();
        }

        /// <summary>
        /// Creates and saves the adjustment as a tender of this workstation, signed by direction.
        /// </summary>
        private static ReceiptTender Record(eTillAdjust pType, decimal pAmount, string pReason)
        {
            string lName = TenderName(pType);

            ReceiptTender lTender = ReceiptTender.Create(Form1.mPersMgr, cCompany.CompanyCode, cCompany.LocationId
                , 0, DateTime.Now, cEmployee.EmployeeId);
            lTender.Amount = (pType == eTillAdjust.PaidIn) ? pAmount : -pAmount;
            lTender.TenderType = lName;
            lTender.Reason = pReason;

            foreach (TenderType lType in cTenderType.getDefault())
            {
                if (lType.TenderType == lName)
                    lTender.TenderId = lType.TenderId;
            } //foreach

            EntityList<Entity> lSaveList = new EntityList<Entity>();
            lSaveList.Add(lTender);
            cPersMgr.SaveChanges_base(lSaveList);

            return lTender;
        }

        /// <summary>
        /// The tender type name an adjustment is stored and reported under.
        /// </summary>
        private static string TenderName(eTillAdjust pType)
        {
            switch (pType)
            {
                case eTillAdjust.PaidIn: return "Paid In";
                case eTillAdjust.PaidOut: return "Paid Out";
                case eTillAdjust.CashDrop: return "Cash Drop";
                default: return "";
            }
        }

        private static LabelControl Label(string pText, int pTop)
        {
            LabelControl lLabel = new LabelControl();
            lLabel.Location = new System.Drawing.Point(12, pTop);
            lLabel.Text = pText;
            return lLabel;
        }
    }
}
