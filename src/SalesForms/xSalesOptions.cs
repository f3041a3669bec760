/*
 * Shows a modal tile menu of sales actions and returns the one picked as a SalesOptions value.
 * ShowForm resets the static result, builds the form with whether the current document has items,
 * shows it as a dialog, then disposes it and returns that result. On load the form relabels the
 * recall tile and hides tiles that the company setup or the employee's rights do not allow. Each
 * tile click stores its option and closes the dialog, and the report tile also raises a flag on
 * Form1.
 */
using System;
using System.Windows.Forms;

using FrontEndV1_4.Helper_Classes;

namespace FrontEndV1_4.SalesForms {
  public partial class xSalesOptions : Form {
    /// <summary>
    /// Static so ShowForm can still read it after the form is disposed. ShowForm resets it before
    /// each call, and every tile handler must assign it before closing.
    /// </summary>
    static SalesOptions aSelected = SalesOptions.Cancel;
    /// <summary>
    /// Set once in the constructor, this flag drives both the recall tile's label on load and the
    /// option that tile returns, so the two stay in step.
    /// </summary>
    bool docHasItems = false; 

    //----------------------
    // Constructor
    //----------------------
    //
    public xSalesOptions(bool hasItems) {
      InitializeComponent();
      // Replaces the designer's placeholder caption with the company name plus a fixed suffix.
      this.Text = cCompany.CompanyName + " - Sales Options";
      docHasItems = hasItems;
    }

    //----------------------
    // ShowForm
    //----------------------
    //
    public static SalesOptions ShowForm(bool hasItems) {
      // Without this reset, a close that no handler assigned would report the previous call's
      // choice.
      aSelected = SalesOptions.Cancel;
      xSalesOptions form = new xSalesOptions(hasItems);
      
      // Blocks until a handler calls Close. Dispose runs before the return, so only the static
      // value carries the choice out.
      form.ShowDialog();
      form.Dispose();

      return aSelected;
    }

    //----------------------
    // Form_Load
    //----------------------
    //
    private void xSalesOptions_Load(object sender, EventArgs e) {
      // When the document has items this tile becomes "Hold Sale". With hasItems set to true, a
      // click returns HoldSale rather than RecallSale.
      if (docHasItems)
        tileRecall.Text = "Hold Sale";

      // A hidden tile cannot be clicked, so its option is not offered to this operator.
      tileSwitchLayout.Visible = cCompany.SpeedMenuAssigned;
      tileMarkReturn.Visible = cEmployee.hasRight("FrontEnd - Sales - Accept Returns");
      tileSetTaxRate.Visible = cEmployee.hasRight("FrontEnd - Sales - Set Tax Rate");
      tileReportList.Visible = cEmployee.hasRight("FrontEnd - General - Run Reports");
    }

    /// <summary>Cancel</summary>
    private void tileClose_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      // This is the same value ShowForm starts with; the form has no control box, so this tile is
      // the visible way to leave without an action.
      aSelected = SalesOptions.Cancel;
      Close();
    }

    /// <summary>Recall Sale</summary>
    private void tileRecall_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      // Matches the label chosen in the load handler from the same flag.
      if (docHasItems)
        aSelected = SalesOptions.HoldSale;
      else
        aSelected = SalesOptions.RecallSale;

      Close();
    }

    /// <summary>Receipt Notes</summary>
    private void tileDocNotes_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      aSelected = SalesOptions.ReceiptNotes;
      Close();
    }

    /// <summary>Cancel Discounts</summary>
    private void tileCancelDiscounts_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      aSelected = SalesOptions.CancelDiscounts;
      Close();
    }

    /// <summary>Run X Out</summary>
    private void tileXout_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      aSelected = SalesOptions.Xout;
      Close();
    }

    /// <summary>Run Z Out</summary>
    private void tileZout_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      aSelected = SalesOptions.Zout;
      Close();
    }

    /// <summary>Review Sales</summary>
    private void tileReviewSales_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      aSelected = SalesOptions.ReviewSales;
      Close();
    }

    /// <summary>Mark Return</summary>
    private void tileMarkReturn_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      aSelected = SalesOptions.CreateReturn;
      Close();
    }

    /// <summary>Time Clock</summary>
    private void tileTimeClock_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      aSelected = SalesOptions.TimeClock;
      Close();
    }

    /// <summary>Set Tax Rate</summary>
    private void tileSetTaxRate_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      aSelected = SalesOptions.SetTaxRate;
      Close();
    }

    /// <summary>Till Adjust</summary>
    private void tileTillAdjust_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      aSelected = SalesOptions.TillAdjust;
      Close();
    }

    /// <summary>Print Pick Ticket</summary>
    private void tileItem1_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      aSelected = SalesOptions.PickTicket;
      Close();
    }

    /// <summary>Item Notes</summary>
    private void tileItemNotes_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      aSelected = SalesOptions.ItemNotes;
      Close();
    }

    /// <summary>Coupon</summary>
    private void tileCoupon_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      aSelected = SalesOptions.Coupon;
      Close();
    }

    /// <summary>Report List</summary>
    private void tileReportList_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      aSelected = SalesOptions.ReportList;
      // Besides returning ReportList, this sets the static reportListShow flag on Form1 before the
      // dialog closes.
      Form1.reportListShow = true;
      Close();
    }

    /// <summary>Switch Layout</summary>
    private void tileSwitchLayout_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
      aSelected = SalesOptions.SwitchLayout;
      Close();
    }
  }
}
