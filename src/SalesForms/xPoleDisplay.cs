/*
 * Shows the running sale on a borderless customer-facing window on a second screen: a grid of item
 * lines, a multi-line message panel, and subtotal, tax and total boxes. The static
 * cPoleDisplayScreen class holds the one xPoleDisplay instance in aForm, creates and places it on
 * demand through CheckFormOpen, and forwards each call to it. The form keeps its lines in
 * lineData, a list of cPoleDisplayLine bound to the grid. Every change to that list is followed by
 * SetTotal, which recomputes all three boxes from the lines, and by a grid refresh. Lines whose
 * text contains "*VOID*" count negatively in the totals.
 */
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using IdeaBlade.Util;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FrontEndV1_4.SalesForms
{
    public partial class xPoleDisplay : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Backing list for the grid through lineDataBS; SetTotal sums exactly the items in it.
        /// </summary>
        public List<cPoleDisplayLine> lineData;
        /// <summary>
        /// Set true only by cPoleDisplayScreen.ShowForm after a successful show, and false by
        /// CloseForm.
        /// </summary>
        public static bool isOpen;
        private decimal subTotal;
        private decimal taxTotal;
        private decimal grandTotal;

        public xPoleDisplay()
        {
            // The column field names must match the cPoleDisplayLine property names, or the cells
            // stay blank. By VisibleIndex the columns show text, then quantity, then price.
            InitializeComponent();
            this.Text = "Customer Display";
            lineData = new List<cPoleDisplayLine>();
            lineDataBS.DataSource = lineData;
            gridColumn1.FieldName = "TextToDisplay";
            gridColumn1.Caption = "";
            gridColumn2.FieldName = "ExtPrice";
            gridColumn2.Caption = "";
            gridColumn3.FieldName = "Quantity";
            gridColumn3.Caption = "";
            labelControl1.Text = "";
            taxTotal = 0;
        }

        /// <summary>
        /// Adds a line with no tax and no linked detail, so its with-tax amount equals its price.
        /// </summary>
        public void AddLine(string textLine1, decimal priceLine1, decimal quantity)
        {
            lineData.Add(new cPoleDisplayLine(textLine1, priceLine1, quantity));
            SetTotal();
            // The grid is bound to a plain List, which sends no change notice, so the view must be
            // refreshed by hand; MoveLast then scrolls to the newest line.
            gridView1.RefreshData();
            gridView1.MoveLast();
        }

        public void AddLine(string textLine1, decimal priceLine1, decimal quantity, cDocDetailTemp pDetail)
        {
            lineData.Add(new cPoleDisplayLine(textLine1, priceLine1, quantity, pDetail));
            SetTotal();
            gridView1.RefreshData();
            gridView1.MoveLast();
        }

        public void AddLine(string textLine1, decimal priceLine1, decimal quantity, ReceiptDetail pDetail)
        {
            lineData.Add(new cPoleDisplayLine(textLine1, priceLine1, quantity, pDetail));
            SetTotal();
            gridView1.RefreshData();
            gridView1.MoveLast();
        }

        /// <summary>
        /// Finds a line by its text among lines with no ReceiptDetail, then updates it in place or
        /// adds it. A price of zero drops an existing match or skips adding a new one, so a line
        /// set to 0.00 vanishes from the display.
        /// </summary>
        public void AddUpdateLine(string textLine1, decimal priceLine1, decimal quantity)
        {
            Predicate<cPoleDisplayLine> match = delegate (cPoleDisplayLine pLine)
            {
                if (pLine.ReceiptDetail == null && pLine.TextToDisplay == textLine1)
                    return true;
                else
                    return false;
            };
            cPoleDisplayLine pLineData = lineData.Find(match);
            // Text containing "*VOID*" never matches an existing line, so each void is added as a
            // separate negative line rather than overwriting the original.
            if (textLine1.Contains("*VOID*"))
                pLineData = null;

            if (pLineData != null)
            {
                // After removal the line is no longer in lineData, so SetTotal below leaves it out
                // even though its fields are still written.
                if (priceLine1 == 0)
                    lineData.Remove(pLineData);
                pLineData.ExtPrice = priceLine1;
                pLineData.Quantity = quantity;
                pLineData.Tax = 0;
                pLineData.ExtPriceWTax = pLineData.ExtPrice;
                SetTotal();
                gridView1.RefreshData();
                gridView1.MoveLast();
            }
            else
            {
                if (priceLine1 != 0)
                    AddLine(textLine1, priceLine1, quantity);
            }
        }

        /// <summary>
        /// Matches the line holding this same cDocDetailTemp object by reference, so the same
        /// detail edited again updates its one line instead of adding another.
        /// </summary>
        public void AddUpdateLine(string textLine1, decimal priceLine1, decimal quantity, cDocDetailTemp pDetail)
        {
            Predicate<cPoleDisplayLine> match = delegate (cPoleDisplayLine pLine)
            {
                if (pLine.cDocDetailTemp == pDetail)
                    return true;
                else
                    return false;
            };
            cPoleDisplayLine pLineData = lineData.Find(match);
            if (textLine1.Contains("*VOID*"))
                pLineData = null;

            if (pLineData != null)
            {
                pLineData.ExtPrice = priceLine1;
                pLineData.Quantity = quantity;
                pLineData.Tax = cConvert.ToDecimal(pDetail.Tax);
                // The with-tax amount comes from the detail's own ExtPrice plus its Tax, not from
                // priceLine1.
                pLineData.ExtPriceWTax = cConvert.ToDecimal(pDetail.ExtPrice) + cConvert.ToDecimal(pDetail.Tax);
                SetTotal();
                gridView1.RefreshData();
                gridView1.MoveLast();
            }
            else
                AddLine(textLine1, priceLine1, quantity, pDetail);
        }

        /// <summary>
        /// Same as the cDocDetailTemp overload, but matching on the ReceiptDetail reference.
        /// </summary>
        public void AddUpdateLine(string textLine1, decimal priceLine1, decimal quantity, ReceiptDetail pDetail)
        {
            Predicate<cPoleDisplayLine> match = delegate (cPoleDisplayLine pLine)
            {
                if (pLine.ReceiptDetail == pDetail)
                    return true;
                else
                    return false;
            };
            cPoleDisplayLine pLineData = lineData.Find(match);
            if (textLine1.Contains("*VOID*"))
                pLineData = null;

            if (pLineData != null)
            {
                pLineData.ExtPrice = priceLine1;
                pLineData.Quantity = quantity;
                pLineData.Tax = cConvert.ToDecimal(pDetail.Tax);
                pLineData.ExtPriceWTax = cConvert.ToDecimal(pDetail.ExtPrice) + cConvert.ToDecimal(pDetail.Tax);
                SetTotal();
                gridView1.RefreshData();
                gridView1.MoveLast();
            }
            else
                AddLine(textLine1, priceLine1, quantity, pDetail);
        }

        public void ClearLines()
        {
            lineData.Clear();
            SetTotal();
            gridView1.RefreshData();
            gridView1.MoveLast();
        }

        /// <summary>
        /// Recomputes subtotal, tax and total from every line. Example: a line of 5.00 with 0.40
        /// tax, then a "*VOID*" line of 5.00 with 0.40 tax, gives 5.00 - 5.00 = 0.00 subtotal, 0.00
        /// tax and 0.00 total.
        /// </summary>
        private void SetTotal()
        {
            decimal subAmt = 0;
            decimal taxAmt = 0;
            decimal totalAmt = 0;

            foreach (cPoleDisplayLine pLineData in lineData)
            {
                if(pLineData.TextToDisplay.Contains("*VOID*"))
                {
                    subAmt -= pLineData.ExtPrice;
                    taxAmt -= cConvert.ToDecimal(pLineData.Tax);
                    totalAmt -= cConvert.ToDecimal(pLineData.ExtPriceWTax);
                }
                else
                {
                    subAmt += pLineData.ExtPrice;
                    taxAmt += cConvert.ToDecimal(pLineData.Tax);
                    totalAmt += cConvert.ToDecimal(pLineData.ExtPriceWTax);
                }
            }

            textSubTotal.Text = cConvert.ToDecimal(subAmt, 2).ToString();
            textTax.Text = cConvert.ToDecimal(taxAmt, 2).ToString();
            textTotal.Text = cConvert.ToDecimal(totalAmt, 2).ToString();
        }

        /// <summary>
        /// Stores the three passed values in the fields, then redraws the boxes through SetTotal,
        /// which computes them from the lines.
        /// </summary>
        public void SetTax(decimal tax, decimal subAmt, decimal totalAmt)
        {
            taxTotal = tax;
            subTotal = subAmt;
            grandTotal = totalAmt;
            SetTotal();
        }

        public void Show_Total(string descriptionText, decimal price)
        {
            string price2 = decimal.Round(price, 2).ToString();
            Show_MultiLine(descriptionText, price2);
        }

        /// <summary>
        /// The second line is indented by two spaces under the first in the side panel.
        /// </summary>
        public void Show_MultiLine(string textLine1, string textLine2)
        {
            string OutText = textLine1 + Environment.NewLine + "  " + textLine2;
            labelControl1.Text = OutText;
        }

        /// <summary>
        /// Returning true lets the form appear without taking focus from the window the cashier is
        /// using.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Static front end that every caller goes through; it creates the form on first use and
    /// silently does nothing when showing fails.
    /// </summary>
    public class cPoleDisplayScreen
    {
        public static xPoleDisplay aForm;

        public static void ShowForm()
        {
            TraceFns.WriteLineIf(true, "Attempting to display Pole Display.");
            try
            {
                // The setting counts screens from 1, while Screen.AllScreens is indexed from 0; a
                // setting of 2 gives index 1, the second screen. An index beyond the attached
                // screens throws, which the catch below logs, and isOpen stays false.
                int screenId = FrontEndV1_4.Settings.PrintingSettings.Default.PoleDisplayScreenId;
                screenId--;                 // correct for base zero
                if (aForm == null)
                    aForm = new xPoleDisplay();
                System.Windows.Forms.Screen[] screenArray = System.Windows.Forms.Screen.AllScreens;
                // Border removal, position on the chosen screen's top-left corner and Manual start
                // position must be set before Show, so that maximizing fills that screen rather
                // than the centered default.
                aForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                aForm.Left = screenArray[screenId].Bounds.Left;
                aForm.Top = screenArray[screenId].Bounds.Top;
                aForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                aForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                aForm.Show();

                // Runs after Show so the greeting lands on the visible form; isOpen is set only
                // once all steps succeed.
                Show_Greeting();
                xPoleDisplay.isOpen = true;
                TraceFns.WriteLineIf(true, "Pole Display is open.");
            }
            catch (Exception ex)
            {
                TraceFns.WriteLineIf(true, "Exception displaying Pole Display. Message: " + ex.Message);
            }
        }

        /// <summary>
        /// Clears aForm so the next CheckFormOpen builds a fresh form; isOpen is reset even when
        /// there was no form.
        /// </summary>
        public static void CloseForm()
        {
            if (aForm != null)
            {
                try
                {
                    aForm.Close();
                    aForm = null;
                }
                catch
                {
                    // do nothing
                }
            }
            xPoleDisplay.isOpen = false;
        }

        /// <summary>
        /// Check to see if form needed or it is closed, if so, try to open
        /// </summary>
        private static void CheckFormOpen()
        {
            // While isOpen is false, every call routed through here retries ShowForm, so a failed
            // screen setup is retried on each display update.
            if (aForm == null)
                ShowForm();
            if (!xPoleDisplay.isOpen)
                ShowForm();
        }

        /// <summary>
        /// Goes through the form's text-matched AddUpdateLine, so a repeated description replaces
        /// its earlier line instead of adding a duplicate.
        /// </summary>
        public static void AddLine(string textLine1, decimal priceLine1, decimal quantity)
        {
            CheckFormOpen();
            if (aForm != null)
                aForm.AddUpdateLine(textLine1, priceLine1, quantity);
        }

        public static void AddUpdateLine(string textLine1, decimal priceLine1, decimal quantity, cDocDetailTemp pDetail)
        {
            CheckFormOpen();
            if (aForm != null)
                aForm.AddUpdateLine(textLine1, priceLine1, quantity, pDetail);
        }

        public static void AddUpdateLine(string textLine1, decimal priceLine1, decimal quantity, ReceiptDetail pDetail)
        {
            CheckFormOpen();
            if (aForm != null)
                aForm.AddUpdateLine(textLine1, priceLine1, quantity, pDetail);
        }

        public static void ClearLines()
        {
            CheckFormOpen();
            if (aForm != null)
                aForm.ClearLines();
        }

        public static void Show_DescAndPrice(string descriptionText, decimal price, decimal quantity)
        {
            CheckFormOpen();
            // An empty description is ignored; otherwise it is trimmed before being matched or
            // added.
            if (descriptionText != "")
            {
                string desc = descriptionText.Trim();
                string pr = decimal.Round(price, 2).ToString();
                AddLine(desc, price, quantity);
            }
        }

        public static void Show_DescAndPrice(string descriptionText, decimal price, decimal quantity, ReceiptDetail pDetail)
        {
            CheckFormOpen();
            if (descriptionText != "")
            {
                string desc = descriptionText.Trim();
                string pr = decimal.Round(price, 2).ToString();
                AddUpdateLine(desc, price, quantity, pDetail);
            }
        }

        /// <summary>
        /// Appending "*VOID*" makes the line both bypass matching and count negatively in SetTotal.
        /// </summary>
        public static void Show_DescAndPriceVoid(string descriptionText, decimal price, decimal quantity)
        {
            CheckFormOpen();
            if (descriptionText != "")
            {
                string desc = descriptionText.Trim() + "*VOID*";
                string pr = decimal.Round(price, 2).ToString();
                AddLine(desc, price, quantity);
            }
        }

        public static void Show_DescAndPriceVoid(string descriptionText, decimal price, decimal quantity, ReceiptDetail pDetail)
        {
            CheckFormOpen();
            if (descriptionText != "")
            {
                string desc = descriptionText.Trim() + "*VOID*";
                string pr = decimal.Round(price, 2).ToString();
                AddUpdateLine(desc, price, quantity, pDetail);
            }
        }

        public static void Show_TaxAmt(decimal tax, decimal subAmt, decimal totalAmt)
        {
            CheckFormOpen();
            if (aForm != null)
                aForm.SetTax(tax, subAmt, totalAmt);
        }

        public static void Show_Total(string descriptionText, decimal price)
        {
            CheckFormOpen();
            if (aForm != null)
                aForm.Show_Total(descriptionText, price);
        }

        /// <summary>
        /// Does not call CheckFormOpen, so it does nothing when no form exists.
        /// </summary>
        public static void Show_Greeting()
        {
            if (aForm != null)
                aForm.Show_MultiLine(FrontEndV1_4.Settings.PrintingSettings.Default.GreetingLine1, FrontEndV1_4.Settings.PrintingSettings.Default.GreetingLine2);
        }

        /// <summary>
        /// Blanks the message panel, then empties the lines, which leaves all three boxes at zero.
        /// </summary>
        public static void Clear_Full()
        {
            if (aForm != null)
            {
                aForm.Show_MultiLine("", "");
                aForm.SetTax(0, 0, 0);
                aForm.ClearLines();
            }
        }
    }

    /// <summary>
    /// One grid row. ExtPriceWTax is set to ExtPrice plus Tax at construction, and SetTotal adds it
    /// directly into the total.
    /// </summary>
    public class cPoleDisplayLine
    {
        public cPoleDisplayLine()
        {
            this.TextToDisplay = "";
            this.ExtPrice = 0;
        }

        public cPoleDisplayLine(string textToDisplay, decimal extPrice, decimal quantity)
        {
            this.TextToDisplay = textToDisplay;
            this.ExtPrice = extPrice;
            this.Quantity = quantity;
            this.Tax = 0;
            this.ExtPriceWTax = this.ExtPrice + this.Tax;
        }

        /// <summary>
        /// Tax is copied from the detail, so a null pDetail throws here. The detail reference is
        /// kept so AddUpdateLine can find this line again.
        /// </summary>
        public cPoleDisplayLine(string textToDisplay, decimal extPrice, decimal quantity, cDocDetailTemp pDetail)
        {
            this.TextToDisplay = textToDisplay;
            this.ExtPrice = extPrice;
            this.Quantity = quantity;
            this.cDocDetailTemp = pDetail;
            this.Tax = cConvert.ToDecimal(pDetail.Tax);
            this.ExtPriceWTax = this.ExtPrice + this.Tax;
        }

        public cPoleDisplayLine(string textToDisplay, decimal extPrice, decimal quantity, ReceiptDetail pDetail)
        {
            this.TextToDisplay = textToDisplay;
            this.ExtPrice = extPrice;
            this.Quantity = quantity;
            this.ReceiptDetail = pDetail;
            this.Tax = cConvert.ToDecimal(pDetail.Tax);
            this.ExtPriceWTax = this.ExtPrice + this.Tax;
        }

        public string TextToDisplay { get; set; }
        public decimal ExtPrice { get; set; }
        public decimal ExtPriceWTax { get; set; }
        public decimal Tax { get; set; }
        public decimal Quantity { get; set; }
        public long Id { get; set; }
        public cDocDetailTemp cDocDetailTemp { get; set; }
        public ReceiptDetail ReceiptDetail { get; set; }
    }
}
