/*
 * Drives a point-of-sale screen that builds one receipt at a time in docHeader, a cDocHeaderTemp
 * whose DetailList is bound to the line grid through mDocDetailBS. Lines arrive from the barcode
 * box, the grid's new-item row or the item list dialog, and barcode and grid changes are followed
 * by ProcessPromos and UpdateTotals, which recalculates the header and repaints totals, customer
 * panel and pole display. Tendering turns the header into receipt entities, saves and prints them,
 * while hold, cancel and recall replace docHeader, after which the grid source, header fields and
 * totals are reloaded from the new instance. A layout switch hands the header to
 * Form1.docHeaderTemp, which StartNewReceipt consumes once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Model;
using FrontEndV1_4.Helper_Classes;

namespace FrontEndV1_4.SalesForms
{
    public partial class xSalesScreen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Builds the controls, creates the employee list that LoadEmployees later fills, and
        /// starts the clock timer that drives labelTime.
        /// </summary>
        public xSalesScreen()
        {
            InitializeComponent();
            // Must exist before LoadEmployees calls ReplaceRange on it, which StartNewReceipt does
            // for every receipt.
            mEmployee = new IdeaBlade.Persistence.EntityList<Employee>();
            // No Interval is set on timerClock, so the Windows Forms default of 100 ms applies and
            // the clock label refreshes about ten times a second.
            timerClock.Start();
        }

        /// <summary>
        /// Resets the screen for a fresh receipt: clears the display, picks up a header handed over
        /// by a layout switch or creates a new one, rebinds the grid and repaints everything from
        /// it.
        /// </summary>
        public void StartNewReceipt()
        {
            panelReturn.Visible = false;
            // The manager tile is re-evaluated on every new receipt, so it follows the rights of
            // whoever is using the screen at that moment.
            tileManagerMenu.Visible = cEmployee.hasRight("FrontEnd - General - View Manager Menu");
            // Blanks customer and totals before the new header is loaded, so values from the
            // previous receipt never linger if a later step throws.
            ClearTotals();

            cPersMgr.RemoveUnchangedEntities();

            // A non-null value here was left by the SwitchLayout option; it is taken and the
            // static cleared so the same header is adopted only once.
            if(Form1.docHeaderTemp != null)
            {
                docHeader = Form1.docHeaderTemp;
                Form1.docHeaderTemp = null;
            }
            else
                docHeader = cDocHeaderTemp.Create_Receipt();
            
            // Rebinding the source to the new DetailList is what makes the grid show this header's
            // lines; RefreshData then repaints it.
            mDocDetailBS.DataSource = docHeader.DetailList;
            this.mDocDetailGV.RefreshData();

            // Runs after docHeader is assigned because setting lookupEmployee.EditValue fires
            // lookupEmployee_EditValueChanged, which writes into docHeader.Staff_Primary.
            LoadEmployees();
            LoadHeaders();
            UpdateTotals();

            cPoleDisplaySwitch.ShowForm();
        }

        /// <summary>
        /// Discards the current receipt. When a ReceiptHeader already exists the user must confirm,
        /// and that header alone is saved with receipt type 2 before a new header replaces it;
        /// otherwise the receipt is dropped without a prompt and the return banner is hidden.
        /// </summary>
        public void CancelReceipt()
        {
            if (docHeader.ReceiptHeader != null)
            {
                System.Windows.Forms.DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to cancel this receipt?", "Confirm", MessageBoxButtons.YesNo);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    cReceiptHeader.set_ReceiptType(docHeader.ReceiptHeader, 2);

                    // Only the receipt header goes into this save list, so lines still held in the
                    // temporary header are not part of this save call.
                    IdeaBlade.Persistence.EntityList<IdeaBlade.Persistence.Entity> saveList = new IdeaBlade.Persistence.EntityList<IdeaBlade.Persistence.Entity>();
                    saveList.Add(docHeader.ReceiptHeader);
                    cPersMgr.SaveChanges_base(saveList);

                    // After the save the screen moves to a brand-new header; the employee lookup
                    // is not reloaded on this path.
                    docHeader = cDocHeaderTemp.Create_Receipt();
                    this.mDocDetailBS.DataSource = docHeader.DetailList;
                    this.mDocDetailGV.RefreshData();

                    LoadHeaders();
                    UpdateTotals();
                }
            }
            else
            {
                panelReturn.Visible = false;
                docHeader = cDocHeaderTemp.Create_Receipt();
                this.mDocDetailBS.DataSource = docHeader.DetailList;
                this.mDocDetailGV.RefreshData();

                LoadHeaders();
                UpdateTotals();
            }
        }

        /// <summary>
        /// Shows workstation name and document number; DocNum is cast to decimal before formatting
        /// by cConvert.ToString.
        /// </summary>
        private void LoadHeaders()
        {
            textWkstName.Text = docHeader.WkstName;
            textDocNum.Text = cConvert.ToString((decimal)docHeader.DocNum);
        }

        /// <summary>
        /// Used only at the start of StartNewReceipt; UpdateTotals later overwrites these fields
        /// from the new header.
        /// </summary>
        private void ClearTotals()
        {
            textCustomer.Text = "";
            labelCustInfo.Text = "";
            textSubTotal.Text = "0.00";
            textTax.Text = "0.00";
            textTotal.Text = "0.00";
        }

        /// <summary>
        /// Central refresh after any change to the receipt. CalcTotals runs first so every figure
        /// shown, the Tenders tile state and the pole display all come from the same recalculation.
        /// </summary>
        private void UpdateTotals()
        {
            docHeader.CalcTotals();

            textCustomer.Text = docHeader.CustomerName;
            labelCustInfo.Text = docHeader.getCustInfo;
            // Each amount is passed through cConvert.ToDecimal with 2 before being formatted into
            // its box.
            textRecDiscounts.Text = cConvert.ToString(cConvert.ToDecimal(docHeader.TotalDiscounts, 2));
            textSubTotal.Text = cConvert.ToString(cConvert.ToDecimal(docHeader.SubTotalAdj, 2));
            textTax.Text = cConvert.ToString(cConvert.ToDecimal(docHeader.Tax, 2));
            textTotal.Text = cConvert.ToString(cConvert.ToDecimal(docHeader.Total, 2));

            // Tenders is disabled on an empty receipt; scTender checks this flag, so F9 does
            // nothing either until a line exists.
            tileTenders.Enabled = docHeader.DetailList.Count > 0;

            docHeader.UpdatePoleDisplay();

            // Returns focus to the control after the dialogs and edits that call this method.
            this.Focus();
        }

        /// <summary>
        /// Reloads active store employees into the lookup's source and selects the header's primary
        /// staff id, which in turn raises the lookup's change handler.
        /// </summary>
        private void LoadEmployees()
        {
            mEmployee.ReplaceRange(cEmployee.getActive_Store());
            this.mEmployeeBS.DataSource = this.mEmployee;
            lookupEmployee.EditValue = docHeader.Staff_PrimaryId;
        }

        /// <summary>
        /// Parks the sale: GenerateReceipt builds the receipt entities, the header is marked
        /// receipt type 5, all pending changes are saved and a fresh receipt starts.
        /// </summary>
        private void HoldSale()
        {
            IdeaBlade.Persistence.EntityList<IdeaBlade.Persistence.Entity> saveList = docHeader.GenerateReceipt();
            cReceiptHeader.set_ReceiptType(docHeader.ReceiptHeader, 5);
            IdeaBlade.Persistence.SaveResult sr = cPersMgr.SaveChanges_base();

            StartNewReceipt();
        }

        /// <summary>
        /// DocType 1 flags a return: later barcode and new-row additions use quantity -1, negative
        /// quantities are kept on edit, and the red Return banner is shown.
        /// </summary>
        private void MarkReturn()
        {
            docHeader.DocType = 1;
            panelReturn.Visible = true;
        }

        /// <summary>
        /// Swaps in a header chosen from the recall dialog; a null result means nothing was chosen
        /// and the current receipt stays.
        /// </summary>
        private void RecallSale()
        {
            cDocHeaderTemp r = xRecallSale.ShowForm();
            if (r != null)
            {
                docHeader = r;
                this.mDocDetailBS.DataSource = docHeader.DetailList;
                LoadEmployees();
                LoadHeaders();
                UpdateTotals();
            }
        }

        private void ShowItemNotes()
        {
            try
            {
                // GetDataSourceRowIndex maps the grid's focused row handle to the position in
                // DetailList, which can differ from the handle when the grid reorders rows; if no
                // valid row is focused the exception is swallowed and no notes form opens.
                cDocDetailTemp doc = docHeader.DetailList[mDocDetailGV.GetDataSourceRowIndex(mDocDetailGV.FocusedRowHandle)];
                InvForms.xItemNotes.ShowForm(doc);
            }
            catch { }
        }

        private void ShowTimeClock()
        {
            FrontEndV1_4.EmpForms.xTimeClock.ShowForm();
        }

        /// <summary>
        /// Only raises the Form1.startLogout flag; nothing else on this screen changes here.
        /// </summary>
        private void tileClose_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            Form1.startLogout = true;
        }

        /// <summary>
        /// On Enter, adds the typed barcode as one line, or minus one on a return, then reprocesses
        /// promos and totals.
        /// </summary>
        private void textBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = (char)13;
            if (e.KeyChar == c)
            {
                string barcode = cString.Trim(textBarcode.Text);
                // The box is cleared before the lookup so the next entry starts empty even if
                // AddDetail fails to find the code.
                textBarcode.Text = "";
                decimal qty = 1;
                if (docHeader.DocType == 1) qty = -1;
                docHeader.AddDetail(barcode, IdeaBlade.Persistence.QueryStrategy.Normal, qty, true);
                this.mDocDetailGV.RefreshData();

                docHeader.ProcessPromos();

                UpdateTotals();
            }
        }

        /// <summary>
        /// Handles two cases. For a new-item row flagged by CellValueChanging, it adds the value
        /// captured by ValidatingEditor as a line and reopens the new-item row for the next entry.
        /// Otherwise it enforces the rules for Price, Quantity and DiscPerc edits on the focused
        /// line, then reprocesses promos and totals.
        /// </summary>
        private void mDocDetailGV_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (this.isNewRow)
            {
                // The flag is cleared first so the refresh and totals work below cannot re-enter
                // this branch for the same entry.
                this.isNewRow = false;
                string barcode = this.isNewItemNum;
                decimal qty = 1;
                if (docHeader.DocType == 1) qty = -1;
                docHeader.AddDetail(barcode, IdeaBlade.Persistence.QueryStrategy.Normal, qty, true);
                this.mDocDetailGV.RefreshData();

                docHeader.ProcessPromos();

                UpdateTotals();

                // Focus is set now and again after BeginInvoke, because the grid is still inside
                // its edit events here and may move focus when they finish; the deferred call runs
                // after that and opens the editor in the first visible column.
                mDocDetailGV.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
                this.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate ()
                {
                    mDocDetailGV.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
                    mDocDetailGV.FocusedColumn = mDocDetailGV.VisibleColumns[0];
                    mDocDetailGV.ShowEditor();
                }));
            }
            else
            {
                if (e.Column == colPrice)
                {
                    try
                    {
                        cDocDetailTemp doc = docHeader.DetailList[mDocDetailGV.GetDataSourceRowIndex(mDocDetailGV.FocusedRowHandle)];

                        decimal newValue = doc.Price;
                        decimal origValue = doc.OrigPrice;
                        // Price edit is clamped: above OrigPrice falls back to OrigPrice, and below
                        // the item's MinPrice or the employee's discount floor rises to the higher
                        // of the two. Example: OrigPrice 20.00 with MaxDiscPerc 10 gives a floor of
                        // 18.00, so an entry of 15.00 becomes 18.00.
                        decimal minValue = cConvert.ToDecimal(((Inventory)doc.Inventory).MinPrice);
                        // Lowest price this employee may set by themselves: MaxDiscPerc 15 on an
                        // OrigPrice of 40.00 gives 40.00 - 6.00 = 34.00.
                        decimal maxDiscValue = origValue - (origValue * (cEmployee.MaxDiscPerc / 100));

                        if (newValue > origValue) doc.Price = origValue;
                        else if (newValue < minValue) doc.Price = Math.Max(minValue, maxDiscValue);
                        else if (newValue < maxDiscValue) doc.Price = maxDiscValue;

                    }
                    catch { }
                }

                if(e.Column == colQuantity)
                {
                    try
                    {
                        cDocDetailTemp doc = docHeader.DetailList[mDocDetailGV.GetDataSourceRowIndex(mDocDetailGV.FocusedRowHandle)];
                        // Outside a return a negative entry is flipped, so -3 becomes 3; on a
                        // return the sign is kept.
                        if (docHeader.DocType != 1 && doc.Quantity < 0) doc.Quantity = 0 - doc.Quantity;
                        // Quantities are capped at 100000 before the on-hand check.
                        if (doc.Quantity > 100000) doc.Quantity = 100000;
                        // The quantity is then limited to the value returned by CheckOnHand2 for
                        // this item and the header's InvGroupId: if that value is 4 and 6 was
                        // entered, the line becomes 4.
                        decimal oh = cInventory.CheckOnHand2(doc.Inventory, doc.Quantity, docHeader.InvGroupId);
                        if (oh < doc.Quantity) doc.Quantity = oh;
                    }
                    catch { }
                }

                if (e.Column == colDiscPerc)
                {
                    try
                    {
                        cDocDetailTemp doc = docHeader.DetailList[mDocDetailGV.GetDataSourceRowIndex(mDocDetailGV.FocusedRowHandle)];

                        // The discount percent is turned into a price computed from OrigPrice, not
                        // from the current Price. Example: OrigPrice 50.00 at DiscPerc 20 gives
                        // 40.00. A result under the item's MinPrice is raised to it first. A result
                        // below the employee's floor asks for an override, and a refusal settles on
                        // the floor price.
                        decimal disc = doc.OrigPrice - (doc.OrigPrice * (doc.DiscPerc / 100));

                        decimal newValue = doc.OrigPrice;
                        decimal origValue = doc.OrigPrice;
                        decimal minValue = cConvert.ToDecimal(((Inventory)doc.Inventory).MinPrice);
                        decimal maxDiscValue = origValue - (origValue * (cEmployee.MaxDiscPerc / 100));
                        // Raising disc to MinPrice here happens before the comparisons below, so a
                        // discount that would go under MinPrice is judged at the MinPrice value,
                        // including the override check against the employee floor.
                        if (disc < minValue) disc = minValue;

                        // A negative DiscPerc yields a price above OrigPrice, and the line falls
                        // back to OrigPrice.
                        if (disc > newValue) doc.Price = origValue;
                        else if (disc < minValue) doc.Price = minValue;
                        else if (disc < maxDiscValue)
                        {
                            // Below the employee floor the override prompt decides: accepted keeps
                            // the discounted price, refused sets the floor price, e.g. OrigPrice
                            // 100.00 with MaxDiscPerc 10 gives 90.00.
                            FrontEndV1_4.Prompts.cOverrideResult r = FrontEndV1_4.Prompts.xDiscountOverride.ShowForm2();
                            if (!r.Result)
                                doc.Price = maxDiscValue;
                            else
                                doc.Price = disc;
                        }
                        else doc.Price = disc;
                    }
                    catch { }
                }

                // Runs for any column edited on an existing row, including ones none of the
                // branches above handled.
                docHeader.ProcessPromos();
                UpdateTotals();
            }
        }

        /// <summary>
        /// Removes the focused line and reprocesses promos so discounts tied to it are
        /// recalculated; with no valid focused row the exception is swallowed and nothing changes.
        /// </summary>
        private void tileItemRemove_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                cDocDetailTemp doc = docHeader.DetailList[mDocDetailGV.GetDataSourceRowIndex(mDocDetailGV.FocusedRowHandle)];
                docHeader.DetailList.Remove(doc);
                this.mDocDetailGV.RefreshData();
                docHeader.ProcessPromos();
                UpdateTotals();
            }
            catch { }
        }

        private void tileCancelReceipt_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            CancelReceipt();
        }

        /// <summary>
        /// For rows other than the new-item row, records that row's barcode and description;
        /// isNewItemNum written here is later overwritten by ValidatingEditor before a new entry is
        /// added.
        /// </summary>
        private void mDocDetailGV_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (!View.IsNewItemRow(View.FocusedRowHandle))
            {
                isNewItemNum = (string)mDocDetailGV.GetRowCellValue(e.RowHandle, colBarcode);
                searchDescription = (string)mDocDetailGV.GetRowCellValue(e.RowHandle, colDescription);
            }
        }

        /// <summary>
        /// Typing into Barcode or Description on the new-item row sets isNewRow, which tells
        /// CellValueChanged to treat the edit as a new line rather than a change to an existing
        /// one.
        /// </summary>
        private void mDocDetailGV_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.RowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle)
            {
                if (e.Column == colBarcode || e.Column == colDescription)
                {
                    this.isNewRow = true;
                }
            }
            else
            {
                if (e.Column == colQuantity)
                {
                }
            }
        }

        /// <summary>
        /// Decides which cells may open an editor. Price, DiscPerc and Quantity are editable only
        /// on existing lines that are neither lotto payouts nor coupon lines; every other column is
        /// editable only on the new-item row, where codes are entered.
        /// </summary>
        private void mDocDetailGV_ShowingEditor(object sender, CancelEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (View.FocusedColumn == colPrice || View.FocusedColumn == colDiscPerc)
            {
                if (View.IsNewItemRow(View.FocusedRowHandle)) { e.Cancel = true; }
                else
                {
                    try
                    {
                        cDocDetailTemp doc = docHeader.DetailList[mDocDetailGV.GetDataSourceRowIndex(mDocDetailGV.FocusedRowHandle)];
                        if (doc.isLottoPayout) e.Cancel = true;
                        else if (doc.SaleCouponId.HasValue) e.Cancel = true;
                    }
                    catch { }
                }
            }
            else if (View.FocusedColumn == colQuantity)
            {
                if (View.IsNewItemRow(View.FocusedRowHandle)) { e.Cancel = true; }
                else
                {
                    try
                    {
                        cDocDetailTemp doc = docHeader.DetailList[mDocDetailGV.GetDataSourceRowIndex(mDocDetailGV.FocusedRowHandle)];
                        if (doc.isLottoPayout) e.Cancel = true;
                        else if (doc.SaleCouponId.HasValue) e.Cancel = true;
                    }
                    catch { }
                }
            }
            else
            {
                if (!View.IsNewItemRow(View.FocusedRowHandle)) { e.Cancel = true; }
            }
        }

        private void mDocDetailGV_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
        }

        /// <summary>
        /// Captures the editor's value as the code to add; a value that is not a string fails the
        /// cast and leaves an empty code.
        /// </summary>
        private void mDocDetailGV_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                isNewItemNum = (string)e.Value;
            }
            catch
            {
                isNewItemNum = "";
            }
        }

        /// <summary>
        /// Copies the chosen employee into the header's primary staff record; this also runs when
        /// LoadEmployees sets EditValue, and any failure, such as no selection, is swallowed.
        /// </summary>
        private void lookupEmployee_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                Employee employee = (Employee)lookupEmployee.GetSelectedDataRow();
                docHeader.Staff_Primary.Update(employee);
            }
            catch { }
        }

        /// <summary>
        /// Adds each item chosen in the list dialog with its own quantity, skipping entries whose
        /// quantity converts to zero; unlike barcode entry it passes false as the last AddDetail
        /// argument.
        /// </summary>
        private void tileItemList_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                List<cInvSelect> i = InvForms.xInvSelectList.ShowForm();
                if(i.Count > 0)
                {
                    foreach(cInvSelect isi in i)
                    {
                        decimal qty = cConvert.ToDecimal(isi.Qty);
                        if(qty != 0)
                        {
                            docHeader.AddDetail(isi.Sku, IdeaBlade.Persistence.QueryStrategy.Normal, qty, false);
                        }
                    }
                }
                this.mDocDetailGV.RefreshData();
                UpdateTotals();
            }
            catch { }
        }

        /// <summary>
        /// Completes the sale. Promos and totals are refreshed first so the tender form sees final
        /// amounts; DocType 0 or 1 goes through the tender form, any other type only asks for
        /// confirmation.
        /// </summary>
        private void tileTenders_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            docHeader.ProcessPromos();
            this.mDocDetailGV.RefreshData();
            UpdateTotals();

            bool goodToSave = true;

            if (docHeader.DocType == 0 || docHeader.DocType == 1)
                goodToSave = xTenderForm.ShowForm(docHeader);
            else
            {
                goodToSave = DevExpress.XtraEditors.XtraMessageBox.Show("Do you want to complete this transaction?", "Confirm", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes;
            }

            if (goodToSave)
            {
                // Change due is read before GenerateReceipt and the save, and then shown to the
                // cashier before inventory is updated and changes are saved.
                decimal changeDue = docHeader.ChangeDue;
                IdeaBlade.Persistence.EntityList<IdeaBlade.Persistence.Entity> saveList = docHeader.GenerateReceipt();
                // The station totals count a sale once, when it is completed.
                cWkstTotals.UpdateWkstTotalsReceipt(docHeader.ReceiptHeader);
                Prompts.xChangeDue.ShowForm(changeDue);

                // Stock is adjusted only when the header allows it; the adjustment is included in
                // the single SaveChanges_base call that follows.
                if (docHeader.AllowUpdateInventory)
                {
                    docHeader.UpdateInventory();
                }

                IdeaBlade.Persistence.SaveResult sr = cPersMgr.SaveChanges_base();

                try
                {
                    // The first entity returned by GenerateReceipt is taken as the receipt header
                    // to print; a print failure is swallowed so the screen still moves to a new
                    // receipt.
                    ReceiptHeader rh = (ReceiptHeader)saveList[0];
                    cReceipt.PrintReceipt(rh, false);
                }
                catch { }

                StartNewReceipt();
            }
        }

        private void tileManagerMenu_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            Form1.showManagerMenu = true;
        }

        /// <summary>
        /// Enter in the customer box searches with the typed text, repaints the customer panel and
        /// returns focus to the barcode box.
        /// </summary>
        private void textCustomer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                docHeader.FindCustomer(textCustomer.Text);
                UpdateTotals();
                textBarcode.Focus();
            }
        }

        private void textCustomer_Enter(object sender, EventArgs e)
        {
            // Clearing on entry lets the cashier type a search string straight away.
            textCustomer.Text = "";
        }

        private void textCustomer_Leave(object sender, EventArgs e)
        {
            // On leaving, the box shows the header's customer name again, so text typed without
            // pressing Enter is discarded.
            textCustomer.Text = docHeader.CustomerName;
        }

        /// <summary>
        /// Sets both Customer and CustomerCode from the chosen entry so they stay in step; focus
        /// goes back to the barcode box even if the dialog fails.
        /// </summary>
        private void tileCustomerList_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                CustForms.cCustSelectItem r = CustForms.xCustomerList.ShowForm();
                if (r.isContinue)
                {
                    docHeader.Customer = r.Customer;
                    docHeader.CustomerCode = r.Customer.CustomerCode;
                    UpdateTotals();
                }
            }
            catch { }
            textBarcode.Focus();
        }

        /// <summary>
        /// Runs the action picked in the options dialog, which is told whether the receipt has
        /// lines. Options that only break do nothing here, and any exception is logged instead of
        /// reaching the user.
        /// </summary>
        private void tileOptions_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            try
            {
                bool hasItems = docHeader.DetailList.Count > 0;
                SalesOptions r = xSalesOptions.ShowForm(hasItems);

                switch (r)
                {
                    case SalesOptions.Cancel:
                        break;
                    case SalesOptions.SwitchLayout:
                        // Leaves the header in Form1.docHeaderTemp; StartNewReceipt on the next
                        // layout picks it up and clears it.
                        Form1.docHeaderTemp = docHeader;
                        Form1.switchSalesLayout = true;
                        break;
                    case SalesOptions.HoldSale:
                        HoldSale();
                        break;
                    case SalesOptions.RecallSale:
                        RecallSale();
                        break;
                    case SalesOptions.TimeClock:
                        ShowTimeClock();
                        break;
                    case SalesOptions.ItemNotes:
                        ShowItemNotes();
                        break;
                    case SalesOptions.Coupon:
                        docHeader.ApplyCoupon();
                        this.mDocDetailGV.RefreshData();
                        UpdateTotals();
                        break;
                    case SalesOptions.GiftCard:
                        break;
                    case SalesOptions.EmpCheckout:
                        break;
                    case SalesOptions.ReviewSales:
                        xReviewSales.ShowForm();
                        break;
                    case SalesOptions.CreateReturn:
                        MarkReturn();
                        break;
                    case SalesOptions.AddSalesPerson:
                        break;
                    case SalesOptions.Zout:
                        FrontEndV1_4.Helper_Classes.cXoutZout.ProcessZout();
                        break;
                    case SalesOptions.Xout:
                        FrontEndV1_4.Helper_Classes.cXoutZout.ProcessXout();
                        break;
                    case SalesOptions.EmpSalesReport:
                        break;
                    case SalesOptions.EmpSalesReportDetail:
                        break;
                    case SalesOptions.SimpleReturn:
                        break;
                    case SalesOptions.ReceiptNotes:
                        xDocNotes.ShowForm(docHeader);
                        break;
                    case SalesOptions.CancelDiscounts:
                        docHeader.CancelDiscounts();
                        this.mDocDetailGV.RefreshData();
                        this.UpdateTotals();
                        break;
                    case SalesOptions.GeneralDiscount:
                        break;
                    case SalesOptions.ReferalType:
                        break;
                    case SalesOptions.DefectiveReceipt:
                        break;
                    case SalesOptions.GiftReceipt:
                        break;
                    case SalesOptions.SalesOrder:
                        break;
                    case SalesOptions.LostSaleReceipt:
                        break;
                    case SalesOptions.SerialNumberSearch:
                        break;
                    case SalesOptions.TillAdjust:
                        FrontEndV1_4.Prompts.cTillAdjust.ShowTillAdjust();
                        break;
                    case SalesOptions.GiftCardSell:
                        break;
                    case SalesOptions.GiftCardAddValue:
                        break;
                    case SalesOptions.OverrideTax:
                        break;
                    case SalesOptions.LoyaltyLookup:
                        break;
                    case SalesOptions.PickTicket:
                        cPickTicket.Print(docHeader);
                        break;
                    case SalesOptions.SetTaxRate:
                        SetTaxRate();
                        break;
                    case SalesOptions.SetPriceLevel:
                        break;
                    case SalesOptions.SalesOrderList:
                        break;
                    case SalesOptions.DemoReceipt:
                        break;
                    case SalesOptions.ImportCounts:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                cDebug.log_Exception(ex);
            }
        }

        private void mDocDetailGV_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clicking the barcode cell of a package line opens its group form; the row comes from the
        /// clicked handle, not the focused one.
        /// </summary>
        private void mDocDetailGV_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if (e.Column == colBarcode)
            {
                try
                {
                    cDocDetailTemp doc = docHeader.DetailList[mDocDetailGV.GetDataSourceRowIndex(e.RowHandle)];
                    if (doc.isPackage)
                    {
                        xSalesPackGroup.ShowForm(doc);
                    }
                }
                catch { }
            }
        }

        private void scTender_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The shortcut keys are wired in the designer (F9 here, F6, F5, F4 and F11 below) and
            // reuse the tile handlers with empty arguments, which those handlers never read. Only
            // tender checks the tile's Enabled state first.
            if (tileTenders.Enabled) tileTenders_ItemClick(new object(), new DevExpress.XtraEditors.TileItemEventArgs());
        }

        private void scRemoveItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tileItemRemove_ItemClick(new object(), new DevExpress.XtraEditors.TileItemEventArgs());
        }

        private void scCancelReceipt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tileCancelReceipt_ItemClick(new object(), new DevExpress.XtraEditors.TileItemEventArgs());
        }

        private void scCustomerList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tileCustomerList_ItemClick(new object(), new DevExpress.XtraEditors.TileItemEventArgs());
        }

        private void scOptions_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tileOptions_ItemClick(new object(), new DevExpress.XtraEditors.TileItemEventArgs());
        }

        /// <summary>
        /// Applies the tax group picked in the prompt unless it is a null entity, then recalculates
        /// totals in either case.
        /// </summary>
        private void SetTaxRate()
        {
            TaxGroups r = FrontEndV1_4.Prompts.xTaxGroupPrompt.ShowForm();
            if(!cTaxGroup.isNullEntity(r))
            {
                docHeader.TaxGroup = r;
            }

            UpdateTotals();
        }

        /// <summary>
        /// Builds the three-line label of long time, short date and current username; any exception
        /// is ignored so the timer keeps running.
        /// </summary>
        private void timerClock_Tick(object sender, EventArgs e)
        {
            try
            {
                string format = "{0}" + Environment.NewLine + "{1}" + Environment.NewLine + "{2}";
                string t = DateTime.Now.ToLongTimeString();
                string d = DateTime.Now.ToShortDateString();
                string u = cEmployee.Username;

                string r = string.Format(format, t, d, u);

                this.labelTime.Text = r;
            }
            catch
            {

            }
        }
    }
}
