/*
 * Shows the Z-out figures from a cXZdata and takes the drawer count. It then builds a Zout entity
 * from both, either detached for preview or added, saved, printed and followed by marking the
 * drawer closed. InitializeComponent builds every control in code and reads mData, so the
 * constructor assigns mData first and calls UpdateCounted only after the labels exist. Each count
 * box and the other-amount box re-run UpdateCounted on every text change, so Counted and Over /
 * Short follow the cashier's typing. BuildZout reads the same boxes again, so the saved figures
 * match what was last shown.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using IdeaBlade.Persistence;
using Model;

namespace FrontEndV1_4.SalesForms
{
    /// <summary>
    /// Closing of the workstation (Z-out): shows the figures cXoutZout summed since the last
    /// Z-out, takes the cashier's count of the drawer and the cash left in it for the next day,
    /// then records the Zout, prints it and closes the drawer.
    /// </summary>
    public class xZoutForm : XtraForm
    {
        /// <summary>
        /// Face values in the order of the Zout count columns OneCount .. TwentyFiveCentCount.
        /// </summary>
        private static readonly decimal[] mDenominations = new decimal[] { 1M, 5M, 10M, 20M, 50M, 100M, 0.01M, 0.05M, 0.10M, 0.25M };

        /// <summary>
        /// Read by InitializeComponent for the figure labels and the carry-over default, so it must
        /// be set before the controls are built.
        /// </summary>
        private cXZdata mData;
        /// <summary>
        /// Entry i holds the count for mDenominations[i]; BuildZout maps indices 0 to 9 onto the
        /// named count columns in that same order.
        /// </summary>
        private TextEdit[] textCounts;
        private TextEdit textOther;
        private TextEdit textCarryOver;
        private LabelControl labelCounted;
        private LabelControl labelOverShort;

        public xZoutForm(cXZdata pData)
        {
            // Must come before InitializeComponent, which reads mData while laying out the
            // figures.
            mData = pData;
            InitializeComponent();
            this.Text = cCompany.CompanyName + " - Z Out";
            // The boxes get their starting text before their TextChanged handlers are attached, so
            // no event fills the labels. With every count at 0, Counted shows 0 and Over / Short
            // shows minus CashExpected.
            UpdateCounted();
        }

        /// <summary>
        /// Shows the Z-out; Accept records it, prints it and closes the drawer, Cancel leaves
        /// everything as it was.
        /// </summary>
        public static void ShowForm(cXZdata pData)
        {
            xZoutForm f = new xZoutForm(pData);
            // ShowDialog blocks until Accept or Cancel closes the form, and the form is disposed
            // afterwards.
            f.ShowDialog();
            f.Dispose();
        }

        #region - Figures -

        /// <summary>
        /// Sum of count times face value over every denomination, plus the other amount.
        /// </summary>
        private decimal Counted
        {
            get
            {
                // The other amount seeds the total. Example: three twenties, four quarters and
                // 2.50 other give 2.50 + 60 + 1.00 = 63.50.
                decimal lTotal = cConvert.ToDecimal(textOther.Text);
                for (int i = 0; i < mDenominations.Length; i++)
                    lTotal += cConvert.ToInt64(textCounts[i].Text) * mDenominations[i];

                return lTotal;
            }
        }

        /// <summary>
        /// The cash that should be in the drawer: the opening amount, cash taken, paid in, paid out
        /// and cash drops (the last two are stored negative).
        /// </summary>
        private decimal CashExpected
        {
            // Example: open 100, cash 250, paid in 20, paid out -15 and drop -200 give 155.
            get { return mData.DrawerOpenAmount + mData.CashSum + mData.PaidInSum + mData.PaidOutSum + mData.CashDropSum; }
        }

        private void UpdateCounted()
        {
            labelCounted.Text = "Counted: " + cConvert.ToString(Counted);
            // A positive result means the drawer is over and a negative one means short. BuildZout
            // stores the same difference as CashDiscrepency.
            labelOverShort.Text = "Over / Short: " + cConvert.ToString(Counted - CashExpected);
        }

        /// <summary>
        /// The Zout of the figures and the count. Only an added one gets an Id and joins the
        /// manager; a detached one serves the preview.
        /// </summary>
        private Zout BuildZout(bool pAdd)
        {
            // Only pAdd below decides whether this entity gets an Id and joins the manager.
            Zout lZout = Form1.mPersMgr.CreateEntity<Zout>();
            lZout.CompanyCode = cCompany.CompanyCode;
            lZout.LocationId = cCompany.LocationId;
            lZout.StoreName = cCompany.StoreName;
            lZout.StartTime = mData.dateStart;
            // The next Z-out starts where this one ends (cWkst.LastZoutDate).
            lZout.TimeStamp = mData.dateEnd;

            lZout.CashTotal = mData.CashSum;
            lZout.CheckTotal = mData.CheckSum;
            lZout.CreditCardTotal = mData.ChargeSum;
            lZout.GiftCardTotal = mData.GiftCardSum;
            lZout.StoreCredit = mData.StoreCreditSum;
            lZout.ArChargeTotal = mData.ArChargeTotal;
            lZout.CustomTender = mData.CustomTenderSum;
            lZout.VisaTotal = mData.VisaTotal;
            lZout.VisaCount = mData.VisaCount;
            lZout.MasterTotal = mData.MasterTotal;
            lZout.MasterCount = mData.MasterCount;
            lZout.AmexTotal = mData.AmexTotal;
            lZout.AmexCount = mData.AmexCount;
            lZout.DiscoverTotal = mData.DiscoverTotal;
            lZout.DiscoverCount = mData.DiscoverCount;
            lZout.CreditOtherTotal = mData.CreditOtherTotal;
            lZout.CreditOtherCount = mData.CreditOtherCount;

            lZout.ReceiptsTotal = mData.SalesTotal;
            lZout.ReceiptCount = mData.ReceiptCount;
            lZout.ReturnTotal = mData.RefundSum;
            lZout.ReturnCount = mData.ReturnCount;
            lZout.TaxTotal = mData.TaxSum;
            lZout.NetTotal = mData.Net;
            lZout.UnitsSold = mData.UnitsSold;
            // Both averages return 0 instead of dividing by zero on an empty period. Example: 30
            // units over 10 receipts gives 3.
            lZout.AvgUnitsSold = mData.ReceiptCount == 0 ? 0 : mData.UnitsSold / mData.ReceiptCount;
            lZout.AvgPricePerUnit = mData.UnitsSold == 0 ? 0 : mData.Net / mData.UnitsSold;

            lZout.DrawerOpenAmount = mData.DrawerOpenAmount;
            // The carry-over box has no change handler, because it does not enter Counted or the
            // over/short figure.
            lZout.DrawerCarryOverAmount = cConvert.ToDecimal(textCarryOver.Text);
            lZout.PaidIn = mData.PaidInSum;
            lZout.PaidOut = mData.PaidOutSum;
            lZout.CashDrop = mData.CashDropSum;
            lZout.CashDiscrepency = Counted - CashExpected;

            lZout.OneCount = cConvert.ToInt64(textCounts[0].Text);
            lZout.FiveCount = cConvert.ToInt64(textCounts[1].Text);
            lZout.TenCount = cConvert.ToInt64(textCounts[2].Text);
            lZout.TwentyCount = cConvert.ToInt64(textCounts[3].Text);
            lZout.FiftyCount = cConvert.ToInt64(textCounts[4].Text);
            lZout.HundredCount = cConvert.ToInt64(textCounts[5].Text);
            lZout.OneCentCount = cConvert.ToInt64(textCounts[6].Text);
            lZout.FiveCentCount = cConvert.ToInt64(textCounts[7].Text);
            lZout.TenCentCount = cConvert.ToInt64(textCounts[8].Text);
            lZout.TwentyFiveCentCount = cConvert.ToInt64(textCounts[9].Text);
            lZout.OtherCount = cConvert.ToDecimal(textOther.Text);

            // The preview path skips this branch, so showing a preview saves nothing.
            if (pAdd)
            {
                Form1.mPersMgr.GenerateId(lZout, ZoutDataRow.IdEntityColumn);
                lZout.AddToManager();
            } //if

            return lZout;
        }

        #endregion

        #region - Events -

        private void buttonPreview_Click(object sender, EventArgs e)
        {
            // Uses a detached Zout, so previewing any number of times leaves the manager
            // unchanged.
            Reports.xrZout.PreviewDoc(BuildZout(false));
        }

        /// <summary>
        /// Saves the Zout, prints it, closes the drawer, and has Form1 ask for the drawer to be
        /// opened again before the next sale.
        /// </summary>
        private void buttonAccept_Click(object sender, EventArgs e)
        {
            // Start time for the log entry written after a successful save.
            DateTime lStart = DateTime.Now;
            Zout lZout = BuildZout(true);
            EntityList<Entity> lList = new EntityList<Entity>();
            lList.Add(lZout);
            // Only the new Zout is in the list, so only it is saved here.
            SaveResult lResult = cPersMgr.SaveChanges_base(lList);
            if (!lResult.Ok)
            {
                // The failed Zout is taken out of the manager and the form stays open, so Accept
                // can be tried again with a fresh Zout.
                cPersMgr.RemoveEntity(lZout);
                XtraMessageBox.Show("The Z Out could not be saved.");
                return;
            } //if
            cDebug.log_Zout("Zout saved", lStart);

            // Printing happens only after the save succeeds.
            Reports.xrZout.PrintDoc(lZout);

            // The closed drawer state is persisted before Form1 is flagged, so the next sale needs
            // the drawer opened again.
            cWkst.DrawerIsOpen = false;
            cWkst.Save();
            Form1.checkCashDrawer = true;
            Close();
        }

        #endregion

        private void InitializeComponent()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            // Figures, one line each.
            string[,] lFigures = new string[,] {
                { "From", cConvert.ToString(mData.dateStart) }, { "To", cConvert.ToString(mData.dateEnd) },
                { "Receipts", cConvert.ToString(mData.ReceiptCount) }, { "Sales Total", cConvert.ToString(mData.SalesTotal) },
                { "Net Sales", cConvert.ToString(mData.Net) }, { "Tax", cConvert.ToString(mData.TaxSum) },
                { "Returns", cConvert.ToString(mData.ReturnCount) }, { "Refunds", cConvert.ToString(mData.RefundSum) },
                { "Units Sold", cConvert.ToString(mData.UnitsSold) }, { "Cash", cConvert.ToString(mData.CashSum) },
                { "Credit Card", cConvert.ToString(mData.ChargeSum) }, { "Check", cConvert.ToString(mData.CheckSum) },
                { "Gift Card", cConvert.ToString(mData.GiftCardSum) }, { "Store Credit", cConvert.ToString(mData.StoreCreditSum) },
                { "AR Charge", cConvert.ToString(mData.ArChargeTotal) }, { "Other Tenders", cConvert.ToString(mData.CustomTenderSum) },
                { "Paid In", cConvert.ToString(mData.PaidInSum) }, { "Paid Out", cConvert.ToString(mData.PaidOutSum) },
                { "Cash Drop", cConvert.ToString(mData.CashDropSum) }, { "Drawer Open Amount", cConvert.ToString(mData.DrawerOpenAmount) },
                { "Cash Expected", cConvert.ToString(CashExpected) },
                { "Cancelled", cConvert.ToString(mData.CancelledCount) + " / " + cConvert.ToString(mData.CancelledTotal) },
                { "Voided", cConvert.ToString(mData.VoidCount) + " / " + cConvert.ToString(mData.VoidTotal) } };
            for (int i = 0; i < lFigures.GetLength(0); i++)
            {
                this.Controls.Add(NewLabel(lFigures[i, 0], 12, 12 + i * 20));
                this.Controls.Add(NewLabel(lFigures[i, 1], 140, 12 + i * 20));
            } //for

            // Drawer count.
            EventHandler lChanged = delegate { UpdateCounted(); };
            textCounts = new TextEdit[mDenominations.Length];
            for (int i = 0; i < mDenominations.Length; i++)
            {
                this.Controls.Add(NewLabel(cCompany.CurrencySymbol + cConvert.ToString(mDenominations[i]) + " Count", 330, 15 + i * 26));
                textCounts[i] = NewText("0", 460, 12 + i * 26, lChanged);
            } //for
            int lTop = 12 + mDenominations.Length * 26;
            this.Controls.Add(NewLabel("Other Amount", 330, lTop + 3));
            textOther = NewText("0", 460, lTop, lChanged);
            this.Controls.Add(NewLabel("Carry Over Amount", 330, lTop + 29));
            textCarryOver = NewText(cConvert.ToString(mData.DrawerOpenAmount), 460, lTop + 26, null);
            labelCounted = NewLabel("", 330, lTop + 58);
            labelOverShort = NewLabel("", 330, lTop + 78);
            this.Controls.Add(labelCounted);
            this.Controls.Add(labelOverShort);

            int lBottom = Math.Max(lTop + 110, 24 + lFigures.GetLength(0) * 20);
            SimpleButton lPreview = NewButton("Preview", 250, lBottom, this.buttonPreview_Click);
            SimpleButton lAccept = NewButton("Accept Z Out", 360, lBottom, this.buttonAccept_Click);
            SimpleButton lCancel = NewButton("Cancel", 470, lBottom, delegate { Close(); });
            this.CancelButton = lCancel;
            this.ClientSize = new System.Drawing.Size(580, lBottom + 40);
        }

        /// <summary>
        /// Unlike NewText and NewButton, this does not add the label to Controls; callers do that
        /// themselves.
        /// </summary>
        private LabelControl NewLabel(string pText, int pLeft, int pTop)
        {
            LabelControl lLabel = new LabelControl();
            lLabel.Location = new System.Drawing.Point(pLeft, pTop);
            lLabel.Text = pText;
            return lLabel;
        }

        /// <summary>
        /// Sets Text before attaching pChanged, so the starting value does not trigger it. A null
        /// pChanged leaves the box unwired.
        /// </summary>
        private TextEdit NewText(string pText, int pLeft, int pTop, EventHandler pChanged)
        {
            TextEdit lText = new TextEdit();
            lText.Location = new System.Drawing.Point(pLeft, pTop);
            lText.Size = new System.Drawing.Size(100, 20);
            lText.Text = pText;
            if (pChanged != null) lText.TextChanged += pChanged;
            this.Controls.Add(lText);
            return lText;
        }

        private SimpleButton NewButton(string pText, int pLeft, int pTop, EventHandler pClick)
        {
            SimpleButton lButton = new SimpleButton();
            lButton.Location = new System.Drawing.Point(pLeft, pTop);
            lButton.Size = new System.Drawing.Size(100, 28);
            lButton.Text = pText;
            lButton.Click += pClick;
            this.Controls.Add(lButton);
            return lButton;
        }
    }
}
