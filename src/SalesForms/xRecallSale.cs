/*
 * Lists held receipts in a header grid and shows the focused receipt's detail lines in a second
 * grid. It returns the chosen receipt as a cDocHeaderTemp. Loading fills mReceiptHeader from
 * cReceiptHeader.getHeld(), and each change of focus replaces the contents of mReceiptDetail.
 * Recall builds the static mReturn from the focused header and closes the form, and ShowForm reads
 * mReturn after ShowDialog returns. The progress box opened while loading is closed either
 * straight away when nothing is held or by the focus-change handler.
 */
using System;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using FrontEndV1_4.Prompts;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using DevExpress.XtraPrinting;
using IdeaBlade.Persistence.Rdb;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Model;

namespace FrontEndV1_4.SalesForms {
  public partial class xRecallSale:DevExpress.XtraEditors.XtraForm {
    public xRecallSale() {
      InitializeComponent();
      this.Text = cCompany.CompanyName + " - Recall Sale";
      cDebug.log_General("Recall Sale Form Initialized");
    }
    /// <summary>
    /// Blocks until the dialog closes and returns the recalled sale, or null when Close was
    /// pressed or the window was closed. mReturn is static, so it is reset before each showing.
    /// </summary>
    public static cDocHeaderTemp ShowForm() {
      mReturn = null;
      var f = new xRecallSale();
      f.ShowDialog();
      // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
      f.Dispose();
      return mReturn;
    }
    #region "Events"
    private void xRecallSale_Load(object sender , EventArgs e) { LoadData(); }
    private void LoadData() {
      DateTime _lastTime = System.DateTime.Now;

      cProgressBox.Show();

      // The new list is bound to the binding source before ReplaceRange fills it.
      mReceiptHeader = new EntityList<ReceiptHeader>();
      mReceiptHeaderBS.DataSource = mReceiptHeader;
      mReceiptHeader.ReplaceRange(cReceiptHeader.getHeld());
      // With no held receipts no focus change follows, so the progress box is closed here.
      if (mReceiptHeader.Count == 0) cProgressBox.Close();

      mReceiptDetail = new EntityList<ReceiptDetail>();
      mReceiptDetailBS.DataSource = mReceiptDetail;

      cDebug.log_General(cString.ToTimeDuration("LoadData" , _lastTime));
    }

    private void buttonClose_Click(object sender , EventArgs e) {
      mReturn = null;
      Close();
    }
    private void buttonRecall_Click(object sender , EventArgs e) {
      try {
        // GetDataSourceRowIndex turns the focused row handle into a list index, because the grid
        // is sorted by date descending and its row order differs from the list's. Any exception is
        // swallowed, which leaves mReturn null and the form open.
        var _receiptHeader = mReceiptHeader[mReceiptHeaderGV.GetDataSourceRowIndex(mReceiptHeaderGV.FocusedRowHandle)];
        mReturn = new cDocHeaderTemp(_receiptHeader);
        Close();
      }
      catch {
      }
    }
    private void mReceiptHeaderGV_FocusedRowChanged(object sender , FocusedRowChangedEventArgs e) {
      DateTime _lastTime = System.DateTime.Now;
      try {
        var _receiptHeader = mReceiptHeader[mReceiptHeaderGV.GetDataSourceRowIndex(mReceiptHeaderGV.FocusedRowHandle)];
        // The detail list is replaced, not appended to. If anything fails, the list is emptied
        // instead, so the grid never keeps another receipt's lines.
        mReceiptDetail.ReplaceRange(cReceiptDetail.getList(_receiptHeader));
      }
      catch {
        mReceiptDetail.Clear();
      }
      mReceiptDetailGV.RefreshData();
      // This closes the progress box that LoadData opened when it found held receipts.
      cProgressBox.Close();
      cDebug.log_General(cString.ToTimeDuration("FocusedRowChanged" , _lastTime));
    }
    #endregion
  }
}
