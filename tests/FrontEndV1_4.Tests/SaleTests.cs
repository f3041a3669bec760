// Ringing up items, discounts, coupons, returns, notes, the tax rate, a customer's price level and
// payment on account, cash tenders with change, and hold, recall and cancel, on the sales screen
// reached by logging in, and the rules they rest on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using FrontEndV1_4.SalesForms;
using Xunit;

namespace FrontEndV1_4.Tests
{
    /// <summary>
    /// Drives the sales screen end to end against the fixture's database. Each test seeds rows with
    /// PosFixture.Exec, runs its steps inside Session, then checks the screen's text boxes, the
    /// in-memory document and the stored receipt rows. Session logs in before the steps; in a
    /// finally it cancels whatever receipt is left and logs out, so one test's lines never carry
    /// into the next. The helpers name the screen's event handlers, such as textBarcode_KeyPress,
    /// and fields such as docHeader as strings, and each dialog's reply is arranged before the step
    /// that opens it. Tests that change stored rows or static terminal settings put them back in
    /// finally blocks.
    /// </summary>
    [Collection("pos")]
    public class SaleTests
    {
        /// <summary>
        /// The collection fixture xUnit injects, shared by every class in the pos collection. Tests
        /// in one collection run one at a time, which the static settings swapped and restored
        /// below depend on.
        /// </summary>
        private readonly PosFixture mFx;
        public SaleTests(PosFixture pFx) { mFx = pFx; }

        #region - Steps -
        /// <summary>Logs in with the drawer open, runs the steps on the sales screen, then cancels the receipt and logs out.</summary>
        private void Session(string pUser, string pPassword, Action<xSalesScreen> pSteps)
        {
            Ui.Run(() =>
            {
                mFx.SetDrawer(true, 100m);
                mFx.Login(pUser, pPassword);
                // The sales screen comes from the tab selected after login. The steps get this
                // instance, and Doc reads the current document from it.
                xSalesScreen lScreen = Ui.Field<xSalesScreen>(mFx.Tabs.SelectedTabPage, "mTabPage");
                // The steps run inside try so that a failing assertion still reaches the cancel
                // and logout below; the exception propagates once the finally is done.
                try { pSteps(lScreen); }
                finally
                {
                    // The header is checked before CancelReceipt runs, because that call acts on
                    // this document, so the check must stay ahead of it.
                    if (Doc(lScreen).ReceiptHeader != null) Ui.AnswerMessage("Yes");
                    lScreen.CancelReceipt();
                    // Logging out last lets the next Session log in afresh, possibly as another
                    // user such as the clerk.
                    mFx.Logout();
                }
            });
        }

        /// <summary>
        /// Reads docHeader on every call instead of caching it, because tendering, holding or
        /// cancelling gives the screen a new document; the tender test sees DocNum change
        /// afterwards.
        /// </summary>
        private static cDocHeaderTemp Doc(xSalesScreen pScreen) { return Ui.Field<cDocHeaderTemp>(pScreen, "docHeader"); }

        /// <summary>
        /// Returns the displayed text, so totals are compared as formatted strings with two
        /// decimals, such as "27.00", not as numbers.
        /// </summary>
        private static string Text(xSalesScreen pScreen, string pName) { return Ui.Field<TextEdit>(pScreen, pName).Text; }

        /// <summary>Scans a barcode into the barcode box, ending with Enter as the scanner does.</summary>
        private static void Scan(xSalesScreen pScreen, string pBarcode)
        {
            TextEdit lBox = Ui.Field<TextEdit>(pScreen, "textBarcode");
            lBox.Text = pBarcode;
            // '\r' is the Enter character. The box is empty after the scan, as the first test
            // asserts.
            Ui.Call(pScreen, "textBarcode_KeyPress", lBox, new KeyPressEventArgs('\r'));
        }

        /// <summary>
        /// An argument with no item set, which is all the tile handlers raised here are given.
        /// </summary>
        private static TileItemEventArgs Tile() { return new TileItemEventArgs(); }

        /// <summary>Opens the Options tile and presses the given tile of xSalesOptions.</summary>
        private static void Option(xSalesScreen pScreen, string pTileHandler)
        {
            // The reply that presses the wanted tile on xSalesOptions is arranged first, since
            // pressing Options on the screen shows that form within the same call.
            Ui.WhenShown<xSalesOptions>(f => Ui.Call(f, pTileHandler, null, Tile()));
            Ui.Call(pScreen, "tileOptions_ItemClick", null, Tile());
        }

        /// <summary>Ends an edit of the first line's cell, as the grid reports it.</summary>
        private static void EditCell(xSalesScreen pScreen, string pColumn, decimal pValue)
        {
            var lGrid = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(pScreen, "mDocDetailGV");
            // Focusing row 0 points the handler at the first line, the one every caller has just
            // changed; other lines can't be edited through this helper.
            lGrid.FocusedRowHandle = 0;
            var lColumn = Ui.Field<DevExpress.XtraGrid.Columns.GridColumn>(pScreen, pColumn);
            // Callers set the line's property before calling this, matching the grid, which has
            // already stored the value when it raises CellValueChanged.
            Ui.Call(pScreen, "mDocDetailGV_CellValueChanged", lGrid, new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(0, lColumn, pValue));
        }

        /// <summary>Types the amount into an amount prompt and presses OK.</summary>
        private static void TypeAmount(Prompts.xOpenAmount pPrompt, string pAmount)
        {
            // The amount is typed before OK is invoked. The handler is looked up on the base type
            // because GetMethod on a derived type does not return a base type's private methods.
            Ui.Field<TextEdit>(pPrompt, "textAmount").Text = pAmount;
            // OK is a handler of the base prompt, xOpenAmount.
            typeof(Prompts.xOpenAmount).GetMethod("buttonOk_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pPrompt, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Presses the Cash tile of the tender form and types the amount handed over.</summary>
        private static void PayCash(xTenderForm pTenders, string pAmount)
        {
            // xCashAmtPrompt is handled through TypeAmount as an xOpenAmount, so its OK is the
            // base prompt's handler.
            Ui.WhenShown<Prompts.xCashAmtPrompt>(a => TypeAmount(a, pAmount));
            Ui.Press(pTenders, "Cash");
        }

        private static decimal DailyReceiptCount()
        {
            // COALESCE turns an empty table into 0. The direct (decimal) cast needs SUM to come
            // back as a decimal value, since unboxing must match the boxed type exactly.
            return (decimal)PosFixture.Scalar("SELECT COALESCE(SUM(\"ReceiptCount\"), 0) FROM \"WkstDailyTotal\"");
        }

        /// <summary>Stores a promotion of the company as head office would, with a filter on one SKU when given.</summary>
        private static void Coupon(long pId, string pName, string pSku, bool pWholeReceipt, bool pIsPerc, decimal pAmount, long pMinQty, long pItemLimit, long pMaxApply, string pCode)
        {
            // UseValidation is true exactly when a code is given, and MinAmt is always stored as
            // 0. For example, Seeds 3 for 2 is a 100% line coupon with MinQty 2, ItemLimit 1 and
            // MaxApplyCount 2.
            PosFixture.Exec(PosFixture.ConnString, "INSERT INTO \"SaleCouponHeader\" (\"Id\", \"CompanyCode\", \"Inactive\", \"DisplayName\", \"IsWholeReceipt\", \"IsPerc\", \"Amount\", \"MinAmt\", \"MinQty\", \"ItemLimit\", \"MaxApplyCount\", \"UseValidation\", \"ValidationCode\") VALUES (@p0, @p1, false, @p2, @p3, @p4, @p5, 0, @p6, @p7, @p8, @p9, @p10)",
                pId, PosFixture.Company, pName, pWholeReceipt, pIsPerc, pAmount, pMinQty, pItemLimit, pMaxApply, pCode != null, pCode);
            // The filter uses pId as both its own Id and its CouponId, so a coupon gets at most
            // one filter, on 'Item Number' with the SKU as its description. A null SKU, as for the
            // whole-receipt coupon, stores no filter.
            if (pSku != null)
                PosFixture.Exec(PosFixture.ConnString, "INSERT INTO \"SaleCouponFilter\" (\"Id\", \"CouponId\", \"FilterField\", \"FilterDescription\", \"Inactive\") VALUES (@p0, @p0, 'Item Number', @p1, false)", pId, pSku);
        }

        /// <summary>Takes the promotions off the data server and out of the till's cache.</summary>
        private static void RemoveCoupons()
        {
            // Filters are deleted before headers, since each filter names its header through
            // CouponId.
            PosFixture.Exec(PosFixture.ConnString, "DELETE FROM \"SaleCouponFilter\"; DELETE FROM \"SaleCouponHeader\"");
            // Called after each coupon scenario and again in that test's finally, so a promotion
            // from one scenario never discounts the next.
            Ui.Run(() => cPersMgr.RemoveEntities(cSaleCouponHeader.getList(cCompany.currentInvGroupId)));
        }

        private static decimal OnHand(long pItem)
        {
            // The item needs a quantity row for the store. With no row the scalar is null, and
            // unboxing null to decimal throws.
            return (decimal)PosFixture.Scalar("SELECT \"LocationOHQty\" FROM \"InvStoreQuantity\" WHERE \"ItemNum\" = @p0 AND \"InvGroupId\" = @p1", pItem, PosFixture.Store);
        }
        #endregion

        [Fact]
        public void RingUp_ScannedBarcodes_AddLinesAndTotalsWithTax()
        {
            Session("manager", "secret", lScreen =>
            {
                // Item 100, the 20.00 hammer, is scanned once and item 102, the 2.50 seeds, twice:
                // 20.00 + 2 × 2.50 = 25.00, and 8% tax adds 2.00 for a 27.00 total.
                Scan(lScreen, "1000");
                Scan(lScreen, "1020");
                Scan(lScreen, "1020");

                cDocHeaderTemp lDoc = Doc(lScreen);
                // Quantities are summed over lines because two scans of 1020 can make one line of
                // 2 or two lines of 1, depending on ConsolidateLikeItems.
                Assert.Equal(1m, lDoc.DetailList.Where(d => d.ItemNum == 100).Sum(d => d.Quantity));
                Assert.Equal(2m, lDoc.DetailList.Where(d => d.ItemNum == 102).Sum(d => d.Quantity));
                Assert.Equal("25.00", Text(lScreen, "textSubTotal"));
                Assert.Equal("2.00", Text(lScreen, "textTax"));
                Assert.Equal("27.00", Text(lScreen, "textTotal"));
                Assert.Equal("", Text(lScreen, "textBarcode"));

                // A tax-inclusive group: the tax is the part of the prices at rate r, amount * r / (100 + r).
                Ui.WhenShown<Prompts.xTaxGroupPrompt>(f => Ui.Press(f, "VAT 20% incl"));
                Option(lScreen, "tileSetTaxRate_ItemClick");
                // 25.00 × 20 / 120 = 4.1666…, shown as 4.17. The total stays 25.00 because the tax
                // is already in the prices.
                Assert.Equal("4.17", Text(lScreen, "textTax"));
                Assert.Equal("25.00", Text(lScreen, "textTotal"));

                // A rate with an exempt-below amount of 5.00 leaves the seed lines untaxed.
                PosFixture.Exec(PosFixture.ConnString, "INSERT INTO \"TaxGroups\" (\"TaxGroupId\", \"CompanyCode\", \"DisplayName\", \"IsTaxInclusive\", \"IsPerItem\", \"FoodTaxRate\", \"RestockingFee\") VALUES (4, @p0, 'State 8% over 5', false, false, 0, 0) ON CONFLICT DO NOTHING", PosFixture.Company);
                // ON CONFLICT DO NOTHING lets the group and its single rate, both Id 4, survive a
                // rerun, since this test never deletes them.
                PosFixture.Exec(PosFixture.ConnString, "INSERT INTO \"TaxGroupItems\" (\"Id\", \"TaxGroupId\", \"Rate\", \"ExemptBelow\") VALUES (4, 4, 8, 5) ON CONFLICT DO NOTHING");
                Ui.WhenShown<Prompts.xTaxGroupPrompt>(f => Ui.Press(f, "State 8% over 5"));
                Option(lScreen, "tileSetTaxRate_ItemClick");
                // Only the 20.00 hammer is over 5.00, and 20.00 × 8% = 1.60; each 2.50 seed line
                // is exempt.
                Assert.Equal("1.60", Text(lScreen, "textTax"));
            });
        }

        [Fact]
        public void ConsolidateLikeItems_ItemListAcrossPagesAndReturnScans_GrowTheLineByTheQuantity()
        {
            // Both settings are static defaults seen by every test, so the old values are kept
            // here and restored in the finally.
            bool lOld = Settings.TerminalSettings.Default.ConsolidateLikeItems;
            int lPageSize = Settings.InvSettings.Default.InvPageSize;
            Settings.TerminalSettings.Default.ConsolidateLikeItems = true;
            // A page size of 2 spreads the item list over pages, so the hammer's quantity has to
            // survive paging away and back.
            Settings.InvSettings.Default.InvPageSize = 2;
            try
            {
                Session("manager", "secret", lScreen =>
                {
                    Scan(lScreen, "1000");
                    // Starts at 0, not null, so the later null check proves the minus key cleared
                    // the quantity.
                    decimal? lMinus = 0;
                    // The hammer is picked with quantity 3 on the first page, which is left and come back to.
                    Ui.WhenShown<InvForms.xInvSelectList>(f =>
                    {
                        var lItems = Ui.Field<IdeaBlade.Persistence.EntityList<Model.Inventory>>(f, "mInventory");
                        lItems.Single(i => i.ItemNum == 100).orderQty = 3;
                        // The minus key on a row with no quantity leaves it unselected.
                        var lGrid = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "mInventoryGV");
                        int lOther = lItems.IndexOf(lItems.First(i => i.ItemNum != 100));
                        // The handle is found by its data-source index, because the grid's row
                        // order need not match the list's.
                        lGrid.FocusedRowHandle = Enumerable.Range(0, lGrid.RowCount).First(h => lGrid.GetDataSourceRowIndex(h) == lOther);
                        Ui.Call(f, "xInvSelectList_KeyPress", f, new KeyPressEventArgs('-'));
                        lMinus = lItems[lOther].orderQty;
                        Ui.Click(f, "buttonPageNext_Click");
                        Ui.Click(f, "buttonPagePrev_Click");
                        Ui.Click(f, "buttonSelect_Click");
                    });
                    Ui.Call(lScreen, "tileItemList_ItemClick", null, Tile());
                    Assert.Null(lMinus);
                    // 1 scanned + 3 chosen from the list gives one line of 4, since like items are
                    // consolidated.
                    Assert.Equal(4m, Doc(lScreen).DetailList.Single().Quantity);

                    Option(lScreen, "tileMarkReturn_ItemClick");
                    Scan(lScreen, "1010");
                    Scan(lScreen, "1010");
                    Assert.Equal(-2m, Doc(lScreen).DetailList.Single(d => d.ItemNum == 101).Quantity);
                    // 4 × 20.00 − 2 × 15.00 = 50.00, and 8% tax makes 54.00. The two return scans
                    // also merge into a single line of −2.
                    Assert.Equal("54.00", Text(lScreen, "textTotal"));
                });
            }
            finally
            {
                Settings.TerminalSettings.Default.ConsolidateLikeItems = lOld;
                Settings.InvSettings.Default.InvPageSize = lPageSize;
            }
        }

        [Fact]
        public void LineDiscount_WithinFloorApplies_OverFloorNeedsAManager()
        {
            // The hammer's MinPrice is set back to 0 in the finally so other tests price it as
            // usual.
            PosFixture.Exec(PosFixture.ConnString, "UPDATE \"Inventory\" SET \"MinPrice\" = 10 WHERE \"ItemNum\" = 100");
            try
            {
                Session("clerk", "clerk1", lScreen =>
                {
                    Scan(lScreen, "1000");
                    cDocDetailTemp lLine = Doc(lScreen).DetailList[0];
                    // A price typed under the item's minimum of 10.00 rises to the clerk's floor of
                    // 18.00, as one between the two does.
                    lLine.Price = 5m;
                    // 5.00 is 75% off 20.00, beyond the clerk's limit, so the price comes up to
                    // 20.00 × (1 − 10%) = 18.00.
                    EditCell(lScreen, "colPrice", 5m);
                    Assert.Equal(18m, lLine.Price);

                    Action<decimal> lSetDisc = p =>
                    {
                        lLine.DiscPerc = p;
                        EditCell(lScreen, "colDiscPerc", p);
                    };

                    // 5% is inside the clerk's limit: 20.00 × 0.95 = 19.00.
                    lSetDisc(5m);
                    Assert.Equal(19m, lLine.Price);

                    // 30% is past the clerk's 10%: the override is refused by cancelling, leaving the floor.
                    Ui.WhenShown<Prompts.xDiscountOverride>(f => f.Close());
                    lSetDisc(30m);
                    Assert.Equal(18m, lLine.Price);
                    // 60% would go under the minimum too: it still needs the override.
                    Ui.WhenShown<Prompts.xDiscountOverride>(f => f.Close());
                    lSetDisc(60m);
                    Assert.Equal(18m, lLine.Price);

                    // The manager signs in to grant it.
                    Ui.WhenShown<Prompts.xDiscountOverride>(f =>
                    {
                        Ui.Field<TextEdit>(f, "textUsername").Text = "manager";
                        Ui.Field<TextEdit>(f, "textPassword").Text = "secret";
                        Ui.Call(f, "buttonOk_Click", null, EventArgs.Empty);
                    });
                    lSetDisc(30m);
                    // With the manager's approval 30% applies: 20.00 × 0.70 = 14.00, and 14.00 ×
                    // 1.08 gives the 15.12 total.
                    Assert.Equal(14m, lLine.Price);
                    Assert.Equal("15.12", Text(lScreen, "textTotal"));
                });
            }
            finally { PosFixture.Exec(PosFixture.ConnString, "UPDATE \"Inventory\" SET \"MinPrice\" = 0 WHERE \"ItemNum\" = 100"); }
        }

        [Fact]
        public void Options_ReturnNotesAndExemptTax_ChangeTheReceipt()
        {
            Session("manager", "secret", lScreen =>
            {
                Option(lScreen, "tileMarkReturn_ItemClick");
                Scan(lScreen, "1010");
                // DocType 1 marks the document as a return once Mark Return is chosen. The scanned
                // line goes in at −1, so 15.00 plus 8% tax shows as −16.20.
                Assert.Equal(1, Doc(lScreen).DocType);
                Assert.Equal(-1m, Doc(lScreen).DetailList[0].Quantity);
                Assert.Equal("-16.20", Text(lScreen, "textTotal"));

                Ui.WhenShown<xDocNotes>(f =>
                {
                    Ui.Field<TextEdit>(f, "textNotes1").Text = "Box damaged";
                    Ui.Call(f, "buttonSave_Click", null, EventArgs.Empty);
                });
                Option(lScreen, "tileDocNotes_ItemClick");
                Assert.Equal("Box damaged", Doc(lScreen).Notes1);

                Ui.WhenShown<Prompts.xTaxGroupPrompt>(f => Ui.Press(f, "Exempt"));
                Option(lScreen, "tileSetTaxRate_ItemClick");
                Assert.Equal("0.00", Text(lScreen, "textTax"));
                // Exempt drops the 1.20 tax, leaving the bare −15.00.
                Assert.Equal("-15.00", Text(lScreen, "textTotal"));

                // An item code typed into the grid's new-item row is returned too. The screen's
                // window exists on a till, where the grid queues its focus move on it.
                Assert.NotEqual(IntPtr.Zero, lScreen.Handle);
                // Reading Handle above creates the window if it does not exist yet, which the
                // grid's queued focus move needs.
                var lGrid = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(lScreen, "mDocDetailGV");
                var lTyped = new DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs(DevExpress.XtraGrid.GridControl.NewItemRowHandle, Ui.Field<DevExpress.XtraGrid.Columns.GridColumn>(lScreen, "colBarcode"), "1020");
                // The three handlers are raised in the grid's order for a committed edit:
                // changing, validating the editor's value, then changed.
                Ui.Call(lScreen, "mDocDetailGV_CellValueChanging", lGrid, lTyped);
                Ui.Call(lScreen, "mDocDetailGV_ValidatingEditor", lGrid, new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs("1020"));
                Ui.Call(lScreen, "mDocDetailGV_CellValueChanged", lGrid, lTyped);
                Assert.Equal(-1m, Doc(lScreen).DetailList.Single(d => d.ItemNum == 102).Quantity);
                // −15.00 − 2.50 = −17.50, still untaxed.
                Assert.Equal("-17.50", Text(lScreen, "textTotal"));

                // The company stored at the first start allows cash returns.
                bool lCashOffered = false;
                // Cancel leaves the tender form without paying, so the return stays open for
                // Session's cleanup.
                Ui.WhenShown<xTenderForm>(t => { lCashOffered = Ui.Find(t, c => c is Button && c.Text == "Cash") != null; Ui.Click(t, "buttonCancel_Click"); });
                Ui.Call(lScreen, "scTender_ItemClick", null, null);
                Assert.True(lCashOffered);
            });
        }

        [Fact]
        public void TenderCash_WithChange_SavesTheReceiptReducesStockAndPrints()
        {
            Session("manager", "secret", lScreen =>
            {
                // Stock and the daily count are read first so the checks compare differences,
                // whatever earlier tests left behind.
                decimal lBefore = OnHand(100), lReceipts = DailyReceiptCount();
                Scan(lScreen, "1000");
                long lNum = Doc(lScreen).DocNum;
                string lChange = "";
                // The clerk is chosen as the salesperson, and the line gets a note.
                Ui.Field<LookUpEdit>(lScreen, "lookupEmployee").EditValue = 2L;
                Ui.WhenShown<InvForms.xItemNotes>(f => { Ui.Field<MemoEdit>(f, "memoNotes").Text = "Gift wrap"; Ui.Click(f, "buttonSave_Click"); });
                Option(lScreen, "tileItemNotes_ItemClick");

                Ui.WhenShown<xTenderForm>(t =>
                {
                    Ui.WhenShown<Prompts.xOpenAmount>(a => { Ui.Field<TextEdit>(a, "textAmount").Text = "10"; Ui.Click(a, "buttonOk_Click"); });
                    // Check 10.00 plus cash 20.00 is 30.00 against 21.60 due, giving 8.40 change.
                    Ui.Press(t, "Check");
                    PayCash(t, "20");
                    Ui.WhenShown<Prompts.xChangeDue>(c => { lChange = Ui.Find(c, x => x is LabelControl).Text; c.Close(); });
                    Ui.Call(t, "buttonAccept_Click", null, EventArgs.Empty);
                });
                // The tender runs inside Spooled so the printed receipt text is captured; the
                // replies arranged above act during this call.
                List<string> lPrinted = mFx.Spooled("xrReceipt", () => Ui.Call(lScreen, "scTender_ItemClick", null, null));

                Assert.Equal("Change Due: 8.40", lChange);
                Assert.Equal(21.60m, PosFixture.Scalar("SELECT \"Total\" FROM \"ReceiptHeader\" WHERE \"ReceiptNum\" = @p0 AND \"ReceiptType\" = 0", lNum));
                Assert.Equal(1L, PosFixture.Scalar("SELECT COUNT(*) FROM \"ReceiptDetail\" WHERE \"ReceiptNum\" = @p0 AND \"ItemNum\" = 100", lNum));
                // Tenders sum to 21.60, not 30.00: the stored amounts net out the 8.40 change.
                Assert.Equal(21.60m, PosFixture.Scalar("SELECT SUM(\"Amount\") FROM \"ReceiptTender\" WHERE \"ReceiptNum\" = @p0", lNum));
                Assert.Equal(lBefore - 1, OnHand(100));
                // The newest audit row for the hammer records the one unit sold as −1.
                Assert.Equal(-1m, PosFixture.Scalar("SELECT \"Quantity\" FROM \"InvQtyAudit\" WHERE \"ItemNum\" = 100 ORDER BY \"Id\" DESC LIMIT 1"));
                Assert.NotEmpty(lPrinted);
                string lReceipt = lPrinted.Last();
                Assert.Contains("Claw Hammer", lReceipt);
                Assert.Matches(@"Check\s+10\.00", lReceipt);
                Assert.Matches(@"Cash\s+20\.00", lReceipt);
                Assert.Matches(@"Change\s+8\.40", lReceipt);
                // A different DocNum shows the screen moved on to a new document after saving.
                Assert.NotEqual(lNum, Doc(lScreen).DocNum);
                Assert.Equal(2L, PosFixture.Scalar("SELECT \"EmployeeId\" FROM \"ReceiptStaff\" WHERE \"ReceiptNum\" = @p0", lNum));
                Assert.Equal("Gift wrap", PosFixture.Scalar("SELECT \"Notes\" FROM \"ReceiptDetail\" WHERE \"ReceiptNum\" = @p0", lNum));
                Assert.Equal(lReceipts + 1, DailyReceiptCount());
            });
        }

        [Fact]
        public void Coupons_AutomaticAndChosen_DiscountTheRightLines()
        {
            try
            {
                // Every third pack of seeds is free, at most twice a receipt.
                Coupon(901, "Seeds 3 for 2", "SEED-1", false, true, 100, 2, 1, 2, null);
                Session("manager", "secret", lScreen =>
                {
                    // At 2.50 a pack, four packs have one free, so 3 × 2.50 = 7.50; six have two
                    // free, 4 × 2.50 = 10.00, the most that MaxApplyCount 2 allows.
                    for (int i = 0; i < 4; i++) Scan(lScreen, "1020");
                    Assert.Equal(7.50m, Doc(lScreen).SubTotal);
                    Scan(lScreen, "1020");
                    Scan(lScreen, "1020");
                    Assert.Equal(10.00m, Doc(lScreen).SubTotal);
                });
                RemoveCoupons();

                // 10% off the receipt leaves out a line already discounted by hand.
                Coupon(902, "Receipt 10%", null, true, true, 10, 0, 0, 1, null);
                Session("manager", "secret", lScreen =>
                {
                    Scan(lScreen, "1000");
                    Doc(lScreen).DetailList[0].DiscPerc = 10m;
                    EditCell(lScreen, "colDiscPerc", 10m);
                    Scan(lScreen, "1020");
                    // The hand-discounted hammer is left out, so only the 2.50 seeds count: 10% of
                    // 2.50 = 0.25.
                    Assert.Equal(0.25m, Doc(lScreen).ReceiptDiscAmt);
                });
                RemoveCoupons();

                // A coupon chosen from Options that asks for its code takes 5.00 off the hammer.
                Session("manager", "secret", lScreen =>
                {
                    Scan(lScreen, "1000");
                    // The coupon is stored after the hammer is on the receipt. Because it has a
                    // code, choosing it opens a validation prompt.
                    Coupon(903, "Hammer 5 off", "HAM-1", false, false, 5, 0, 1, 1, "SAVE5");
                    Action<Action<Prompts.xCouponValidationPrompt>> lChoose = pAnswer =>
                    {
                        Ui.WhenShown<Prompts.xSelectCoupon>(f =>
                        {
                            Ui.WhenShown(pAnswer);
                            // The coupon's tile is found by its text and clicked through OnClick.
                            Ui.Call(Ui.Find(f, c => c is TileItem && ((TileItem)c).Text == "Hammer 5 off"), "OnClick", EventArgs.Empty);
                        });
                        Option(lScreen, "tileCoupon_ItemClick");
                    };
                    // Closing the prompt without a code applies nothing, so the price stays 20.00.
                    lChoose(v => v.Close());
                    Assert.Equal(20m, Doc(lScreen).DetailList[0].Price);
                    lChoose(v =>
                    {
                        Ui.Field<TextEdit>(v, "textCode").Text = "SAVE5";
                        Ui.Click(v, "buttonOk_Click");
                    });
                    Assert.Equal(15m, Doc(lScreen).DetailList[0].Price);
                    // 15.00 × 1.08 = 16.20.
                    Assert.Equal("16.20", Text(lScreen, "textTotal"));
                });
            }
            finally { RemoveCoupons(); }
        }

        [Fact]
        public void Customer_PriceLevelAndArPayment_PriceTheLineAndLowerTheBalanceOnce()
        {
            // Customer 900 is on price level 2, may buy on account, and has a 100.00 balance.
            PosFixture.Exec(PosFixture.ConnString, "INSERT INTO \"Customer\" (\"CustomerCode\", \"CompanyCode\", \"CustomerId\", \"FirstName\", \"LastName\", \"UsePriceLevel\", \"CustPriceLevel\", \"AllowOnAccount\", \"OnAccountBalance\", \"DisableCash\") VALUES (900, @p0, 'C-LVL2', 'Lee', 'Level', true, 2, true, 100, false)", PosFixture.Company);
            PosFixture.Exec(PosFixture.ConnString, "UPDATE \"Inventory\" SET \"PriceLevel2\" = 12 WHERE \"ItemNum\" = 101");
            PosFixture.Exec(PosFixture.ConnString, "INSERT INTO \"Inventory\" (\"ItemNum\", \"CompanyCode\", \"Sku\", \"Description\", \"Price\", \"Inactive\", \"IsLottoPayout\", \"IsPackage\", \"IsARPayment\", \"IsNonInventory\", \"IsUOMSubItem\") VALUES (103, @p0, 'AR-1', 'On Account Payment', 0, false, false, false, true, true, false)", PosFixture.Company);
            PosFixture.Exec(PosFixture.ConnString, "INSERT INTO \"Barcodes\" (\"Barcode\", \"CompanyCode\", \"ItemNum\", \"Inactive\") VALUES ('1030', @p0, 103, false)", PosFixture.Company);
            Session("manager", "secret", lScreen =>
            {
                TextEdit lCustomer = Ui.Field<TextEdit>(lScreen, "textCustomer");
                lCustomer.Text = "C-LVL2";
                // Enter in the customer box selects the customer whose id was typed.
                Ui.Call(lScreen, "textCustomer_KeyPress", lCustomer, new KeyPressEventArgs('\r'));
                Scan(lScreen, "1010");
                // Level 2 prices item 101 at the 12.00 in PriceLevel2 instead of its 15.00.
                Assert.Equal(12m, Doc(lScreen).DetailList[0].Price);

                // 30.00 paid on account, held, recalled and then tendered, lowers the balance once.
                Ui.WhenShown<Prompts.xArPaymentAmt>(a => TypeAmount(a, "30"));
                // Item 103 is an AR payment and non-inventory. Scanning its barcode 1030 asks for
                // the amount, which is answered with 30.
                Scan(lScreen, "1030");
                // Recall with an open sale holds it; the second Recall brings it back through
                // xRecallSale.
                Option(lScreen, "tileRecall_ItemClick");
                Ui.WhenShown<xRecallSale>(f => { Ui.Pump(100); Ui.Call(f, "buttonRecall_Click", null, EventArgs.Empty); });
                Option(lScreen, "tileRecall_ItemClick");
                Ui.WhenShown<xTenderForm>(t =>
                {
                    // Exact pays what is due, so the change dialog is simply closed.
                    Ui.WhenShown<Prompts.xCashAmtPrompt>(c => Ui.Press(c, "Exact"));
                    Ui.Press(t, "Cash");
                    Ui.Click(t, "buttonAccept_Click");
                });
                Ui.WhenShown<Prompts.xChangeDue>(c => c.Close());
                Ui.Call(lScreen, "scTender_ItemClick", null, null);
                // 100.00 − 30.00 = 70.00: holding and recalling did not take the payment off
                // twice.
                Assert.Equal(70m, PosFixture.Scalar("SELECT \"OnAccountBalance\" FROM \"Customer\" WHERE \"CustomerCode\" = 900"));
            });
        }

        [Fact]
        public void HoldRecallCancel_KeepsTheSaleOnRecord()
        {
            Session("manager", "secret", lScreen =>
            {
                decimal lReceipts = DailyReceiptCount();
                Scan(lScreen, "1010");
                long lNum = Doc(lScreen).DocNum;

                Option(lScreen, "tileRecall_ItemClick");
                // The expected value is 5L, not 5, because Scalar returns object and a boxed int
                // never equals a boxed long. A held sale is stored as ReceiptType 5 and the
                // screen's lines are cleared.
                Assert.Equal(5L, PosFixture.Scalar("SELECT \"ReceiptType\" FROM \"ReceiptHeader\" WHERE \"ReceiptNum\" = @p0", lNum));
                Assert.Empty(Doc(lScreen).DetailList);

                Ui.WhenShown<xRecallSale>(f => { Ui.Pump(100); Ui.Call(f, "buttonRecall_Click", null, EventArgs.Empty); });
                Option(lScreen, "tileRecall_ItemClick");
                Assert.Equal(lNum, Doc(lScreen).DocNum);
                Assert.Equal(101L, Doc(lScreen).DetailList.Single().ItemNum);
                // The recalled document keeps its number, with item 101 at 15.00 + 8% = 16.20.
                Assert.Equal("16.20", Text(lScreen, "textTotal"));

                // Closed by the window instead of a tile or button, either box chooses nothing,
                // whatever was chosen the time before.
                Ui.WhenShown<xSalesOptions>(f => f.Close());
                // Closed by its window, the options form yields SalesOptions.Cancel, just as
                // xRecallSale yields null below.
                Assert.Equal(SalesOptions.Cancel, xSalesOptions.ShowForm(true));
                Ui.WhenShown<xRecallSale>(f => f.Close());
                Assert.Null(xRecallSale.ShowForm());

                Ui.AnswerMessage("Yes");
                Ui.Call(lScreen, "scCancelReceipt_ItemClick", null, null);
                // Cancelling keeps the row, now ReceiptType 2, instead of deleting it.
                Assert.Equal(2L, PosFixture.Scalar("SELECT \"ReceiptType\" FROM \"ReceiptHeader\" WHERE \"ReceiptNum\" = @p0", lNum));
                Assert.Empty(Doc(lScreen).DetailList);
                // A held and cancelled sale adds nothing to the workstation's totals.
                Assert.Equal(lReceipts, DailyReceiptCount());
            });
        }

        [Fact]
        public void SellBelowOnHandOff_CapsALineQuantityAtTheStockOnHand()
        {
            bool lOld = Settings.TerminalSettings.Default.SellBelowOnHand;
            // With SellBelowOnHand off, a line may not ask for more than the stock on hand.
            Settings.TerminalSettings.Default.SellBelowOnHand = false;
            try
            {
                Session("manager", "secret", lScreen =>
                {
                    Scan(lScreen, "1010");
                    cDocDetailTemp lLine = Doc(lScreen).DetailList[0];
                    lLine.Quantity = 50;
                    EditCell(lScreen, "colQuantity", 50m);
                    // 50 is asked for, and the line is cut back to item 101's on-hand quantity for
                    // the store.
                    Assert.Equal(OnHand(101), lLine.Quantity);
                });
            }
            finally { Settings.TerminalSettings.Default.SellBelowOnHand = lOld; }
        }

        [Fact]
        public void Tender_NotPaidInFull_IsRefusedAndNothingSaved()
        {
            Session("manager", "secret", lScreen =>
            {
                Scan(lScreen, "1000");
                long lNum = Doc(lScreen).DocNum;
                bool lStillOpen = false, lAcceptEnabled = true;

                Ui.WhenShown<xTenderForm>(t =>
                {
                    // 10.00 cash against 21.60 due leaves 11.60 owed, so Accept should not
                    // complete the sale.
                    PayCash(t, "10");
                    Ui.Call(t, "buttonAccept_Click", null, EventArgs.Empty);
                    lStillOpen = t.Visible;
                    lAcceptEnabled = Ui.Field<SimpleButton>(t, "buttonAccept").Enabled;
                    Ui.Call(t, "buttonCancel_Click", null, EventArgs.Empty);
                });
                Ui.Call(lScreen, "scTender_ItemClick", null, null);

                Assert.True(lStillOpen);
                Assert.False(lAcceptEnabled);
                // Nothing was saved: there is no ReceiptHeader row for the number, and the screen
                // keeps the same document.
                Assert.Equal(0L, PosFixture.Scalar("SELECT COUNT(*) FROM \"ReceiptHeader\" WHERE \"ReceiptNum\" = @p0", lNum));
                Assert.Equal(lNum, Doc(lScreen).DocNum);
            });
        }
    }
}
