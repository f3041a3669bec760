// The time clock, X-out and Z-out, reports, receive misc (pick ticket / PO, labels) and
// terminal settings saved, reached from the sales screen's
// options and the manager menu as a manager with the drawer open.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using Xunit;

namespace FrontEndV1_4.Tests
{
    /// <summary>
    /// xUnit runs the tests of one named collection one after another, never in parallel. That
    /// matters here because these tests share one database, one set of Form1 tabs and static flags
    /// such as Form1.checkCashDrawer.
    /// </summary>
    [Collection("pos")]
    public class BackOfficeTests
    {
        private readonly PosFixture mFx;
        public BackOfficeTests(PosFixture pFx) { mFx = pFx; }

        #region - Steps -
        /// <summary>
        /// This reads the private mTabPage field of whichever tab is selected at the moment of the
        /// call. It has to be read again after every tab switch, such as opening the manager menu
        /// or the report list.
        /// </summary>
        private SalesForms.xSalesScreen SalesScreen { get { return Ui.Field<SalesForms.xSalesScreen>(mFx.Tabs.SelectedTabPage, "mTabPage"); } }

        private void LoginManager()
        {
            // The drawer is marked open with $100 before logging in. The Z-out test relies on that
            // $100 as the carry-over that the printed deposit leaves out.
            mFx.SetDrawer(true, 100m);
            mFx.Login("manager", "secret");
        }

        /// <summary>Scans the barcodes on the sales screen and pays the exact amount in cash.</summary>
        private void CashSale(params string[] pBarcodes)
        {
            SalesForms.xSalesScreen lScreen = SalesScreen;
            foreach (string lBarcode in pBarcodes)
            {
                Ui.Field<TextEdit>(lScreen, "textBarcode").Text = lBarcode;
                // A carriage-return key press stands for Enter, which submits the barcode typed
                // into the box.
                Ui.Call(lScreen, "textBarcode_KeyPress", null, new KeyPressEventArgs('\r'));
            } //foreach
            // These handlers are registered before the Tenders tile is clicked, because the tender
            // form and the change-due dialog open during that click. The cash prompt's handler is
            // registered inside the tender handler, just before Cash is pressed, so that it
            // answers only that prompt.
            Ui.WhenShown<SalesForms.xTenderForm>(t =>
            {
                Ui.WhenShown<Prompts.xCashAmtPrompt>(p => Ui.Press(p, "Exact"));
                Ui.Press(t, "Cash");
                Ui.Click(t, "buttonAccept_Click");
            });
            Ui.WhenShown<Prompts.xChangeDue>(c => c.Close());
            Ui.Call(lScreen, "tileTenders_ItemClick", null, new TileItemEventArgs());
        }

        /// <summary>Opens the sales options and clicks the tile handler given.</summary>
        private void Option(string pTileHandler)
        {
            // The options form opens inside the tile click, so its handler has to be registered
            // first.
            Ui.WhenShown<SalesForms.xSalesOptions>(o => Ui.Call(o, pTileHandler, null, new TileItemEventArgs()));
            Ui.Call(SalesScreen, "tileOptions_ItemClick", null, new TileItemEventArgs());
        }

        /// <summary>Manager Menu tile on the sales screen, then Form1's timer shows the menu.</summary>
        private Setup.xManagerMenuTab ManagerMenu()
        {
            Ui.Call(SalesScreen, "tileManagerMenu_ItemClick", null, new TileItemEventArgs());
            // The tick is called directly so that the tab switch happens at once. The assertion
            // fails the test if any other page ends up selected.
            mFx.Call("timerMain_Tick", null, EventArgs.Empty);
            return Assert.IsType<Setup.xManagerMenuTab>(mFx.Tabs.SelectedTabPage);
        }

        /// <summary>Clicks the tile or button with this text under pRoot (the form need not be on screen).</summary>
        private static void Tap(Control pRoot, string pText)
        {
            // Only a TileItem or a SimpleButton yields its text; every other control maps to null
            // and so never matches. OnClick is then invoked by name, so the control does not need
            // to be visible.
            Control lControl = Ui.Find(pRoot, c => (c is TileItem ? ((TileItem)c).Text : c is SimpleButton ? c.Text : null) == pText);
            Assert.True(lControl != null, "no " + pText);
            Ui.Call(lControl, "OnClick", EventArgs.Empty);
        }

        private static decimal OnHand(long pItem, long pStore)
        {
            // Quantities are summed over every location row for the item and store. COALESCE turns
            // the NULL sum of no rows into 0.
            return Convert.ToDecimal(PosFixture.Scalar("SELECT COALESCE(SUM(\"LocationOHQty\"), 0) FROM \"InvStoreQuantity\" WHERE \"ItemNum\" = @p0 AND \"InvGroupId\" = @p1", pItem, pStore));
        }

        private void Finish()
        {
            // This puts the shared state back the way LoginManager set it, then logs out, so the
            // next test in the collection starts from the same point.
            Form1.checkCashDrawer = false;
            mFx.SetDrawer(true, 100m);
            mFx.Logout();
        }
        #endregion

        [Fact]
        public void TimeClock_ClockInThenOut_RecordsBothTimes()
        {
            Ui.Run(() =>
            {
                LoginManager();
                // The highest Id before the test marks which rows this test adds; it is 0 on an
                // empty table.
                long lLast = Convert.ToInt64(PosFixture.Scalar("SELECT COALESCE(MAX(\"Id\"), 0) FROM \"TimeClock\""));
                bool lInFirst = false, lOutAfterIn = false;
                Ui.WhenShown<EmpForms.xTimeClock>(f =>
                {
                    // The button states are captured inside the handler and asserted only after
                    // the form has closed.
                    lInFirst = Ui.Field<SimpleButton>(f, "buttonClockIn").Enabled && !Ui.Field<SimpleButton>(f, "buttonClockOut").Enabled;
                    Ui.Click(f, "buttonClockIn_Click");
                    lOutAfterIn = Ui.Field<SimpleButton>(f, "buttonClockOut").Enabled && !Ui.Field<SimpleButton>(f, "buttonClockIn").Enabled;
                    Ui.Click(f, "buttonClockOut_Click");
                    Ui.Click(f, "buttonClose_Click");
                });
                Option("tileTimeClock_ItemClick");

                Assert.True(lInFirst);
                Assert.True(lOutAfterIn);
                // The expected value is 1L because COUNT(*) comes back as a 64-bit integer, and
                // boxed values of different types are never equal. The row must have a check-in,
                // and a check-out no earlier than it.
                Assert.Equal(1L, PosFixture.Scalar("SELECT COUNT(*) FROM \"TimeClock\" WHERE \"Id\" > @p0 AND \"EmployeeId\" = 1 AND \"CheckIn\" IS NOT NULL AND \"CheckOut\" >= \"CheckIn\"", lLast));
                Finish();
            });
        }

        [Fact]
        public void XoutZout_AfterACashSale_PrintsTotalsSavesZoutAndClosesTheDrawer()
        {
            Ui.Run(() =>
            {
                LoginManager();
                // Other tests in the collection have already sold through the same database, so
                // the figures below are differences from this baseline X-out.
                string lXoutBefore = Assert.Single(mFx.Spooled("xrXout", () => Option("tileXout_ItemClick")));
                CashSale("1000");   // $20 + 8% tax = $21.60 cash
                // A sale held, recalled and cancelled ($15 + 8% = $16.20) counts as cancelled, not voided.
                SalesScreen.ScanSku("1010");
                // The Recall tile is used twice. The recall form's handler is registered only
                // between the two uses, and it pumps messages for 100 ms before clicking.
                Option("tileRecall_ItemClick");
                Ui.WhenShown<SalesForms.xRecallSale>(f => { Ui.Pump(100); Ui.Click(f, "buttonRecall_Click"); });
                Option("tileRecall_ItemClick");
                Ui.AnswerMessage("Yes");
                SalesScreen.CancelReceipt();
                string lXout = Assert.Single(mFx.Spooled("xrXout", () => Option("tileXout_ItemClick")));
                // Cash 21.60 is 20.00 plus 8% tax. Tax 1.60 is 20.00 × 0.08.
                Assert.Equal(21.60m, Figure(lXout, "Cash") - Figure(lXoutBefore, "Cash"));
                Assert.Equal(1.60m, Figure(lXout, "Tax") - Figure(lXoutBefore, "Tax"));
                // Only the hammer counts; the recalled and cancelled sale adds no units.
                Assert.Equal(1m, Figure(lXout, "Units Sold") - Figure(lXoutBefore, "Units Sold"));
                // 16.20 is 15.00 × 1.08. Voided, unlike the other figures, is checked as an
                // absolute value of 0.
                Assert.Equal(16.20m, Figure(lXout, "Cancelled") - Figure(lXoutBefore, "Cancelled"));
                Assert.Equal(0m, Figure(lXout, "Voided"));

                // The cast to long matches the 64-bit COUNT result, so the later Equal compares
                // two values of the same type.
                long lZouts = (long)PosFixture.Scalar("SELECT COUNT(*) FROM \"Zout\"");
                bool lFlag = false;
                decimal lCounted = 0;
                List<string> lZout = mFx.Spooled("xrZout", () =>
                {
                    Ui.WhenShown<SalesForms.xZoutForm>(z =>
                    {
                        // The count is a dollar short of the cash expected; $100 stays in the drawer.
                        lCounted = (decimal)Ui.Call(z, "get_CashExpected") - 1m;
                        Ui.Field<TextEdit>(z, "textOther").Text = cConvert.ToString(lCounted);
                        Ui.Click(z, "buttonAccept_Click");
                        // The flag is read right after Accept and then cleared, so the open-drawer
                        // prompt never appears during this test.
                        lFlag = Form1.checkCashDrawer;
                        Form1.checkCashDrawer = false;   // the open-drawer prompt is job 3's test
                    });
                    Option("tileZout_ItemClick");
                });

                // Exactly one Z-out row is added. Its cash total is only at least 21.60, because
                // earlier sales in the shared database count as well.
                Assert.Equal(lZouts + 1, PosFixture.Scalar("SELECT COUNT(*) FROM \"Zout\""));
                Assert.True(Convert.ToDecimal(PosFixture.Scalar("SELECT \"CashTotal\" FROM \"Zout\" ORDER BY \"Id\" DESC LIMIT 1")) >= 21.60m);
                // The Z-out closes the drawer of this workstation's location.
                Assert.Equal(false, PosFixture.Scalar("SELECT \"DrawerIsOpen\" FROM \"CompanyLocation\" WHERE \"LocationId\" = @p0", PosFixture.Wkst));
                Assert.True(lFlag);
                string lPage = Assert.Single(lZout);
                Assert.True(Figure(lPage, "Cash") >= 21.60m);
                // The page prints the over/short the form showed and the row keeps; the deposit is the count less the carry-over.
                Assert.Equal(-1m, PosFixture.Scalar("SELECT \"CashDiscrepency\" FROM \"Zout\" ORDER BY \"Id\" DESC LIMIT 1"));
                Assert.Equal(-1m, Figure(lPage, "Over/Short"));
                // With the example numbers, the deposit is 120.60 − 100 = 20.60. The trailing
                // space is part of the label that is searched for.
                Assert.Equal(lCounted - 100m, Figure(lPage, "Deposit "));
                Finish();
            });
        }

        [Fact]
        public void Zout_DrawerClosed_IsRefusedWithNothingSaved()
        {
            Ui.Run(() =>
            {
                LoginManager();
                // This overrides the open drawer that LoginManager set, so the Z-out is refused.
                mFx.SetDrawer(false, 0m);
                long lZouts = (long)PosFixture.Scalar("SELECT COUNT(*) FROM \"Zout\"");
                var lMessages = new List<string>();
                // Message boxes shown during the click are recorded and closed, so the click
                // returns and the text can be asserted.
                using (Ui.CloseMessages(lMessages)) Option("tileZout_ItemClick");

                Assert.Contains("The Cash Drawer must be opened first", lMessages);
                // The Z-out count stays the same as before the click.
                Assert.Equal(lZouts, PosFixture.Scalar("SELECT COUNT(*) FROM \"Zout\""));
                Finish();
            });
        }

        [Fact]
        public void Reports_EachTileBuildsThenPrints_ATestSaleAddsToTheFigures()
        {
            Ui.Run(() =>
            {
                LoginManager();
                Dictionary<string, string> lBefore = RunReports();
                // Both reports are run again after this sale and compared with the first run,
                // since the shared database already holds other sales.
                CashSale("1000", "1020");   // a hammer (Hardware, Tools) and seeds (Garden, Seeds)
                Dictionary<string, string> lAfter = RunReports();

                // lAdded sums every matching line of a report, after minus before.
                Func<string, string, decimal> lAdded = (r, line) => Figure(lAfter[r], line, true) - Figure(lBefore[r], line, true);
                // The sales figures are before tax: hammer 20.00, seeds 2.50.
                Assert.Equal(20.00m, lAdded("SalesByDept", "Hardware"));
                Assert.Equal(2.50m, lAdded("SalesByDept", "Garden"));
                Assert.Equal(20.00m, lAdded("SalesByCatg", "Tools"));
                Assert.Equal(2.50m, lAdded("SalesByCatg", "Seeds"));
                Assert.Equal(20.00m, lAdded("SalesByItem", "Claw Hammer"));
                // The sale takes one unit of each item off hand.
                Assert.Equal(-1m, lAdded("InvOnHand", "Claw Hammer"));
                Assert.Equal(-1m, lAdded("InvOnHand", "Tomato Seeds"));
                // The employee total is also before tax: 20.00 + 2.50 = 22.50.
                Assert.Equal(22.50m, lAdded("EmpTopSales", "manager"));
                Finish();
            });
        }

        [Fact]
        public void ReceiveMisc_AcceptAddsStockPrintsPickTicketPoAndLabels()
        {
            Ui.Run(() =>
            {
                // ON CONFLICT DO NOTHING lets the vendor insert run again in later tests or runs
                // without an error.
                PosFixture.Exec(PosFixture.ConnString, "INSERT INTO \"Vendor\" (\"VendorCode\", \"CompanyCode\", \"Company\", \"VendorAbvName\", \"Inactive\") VALUES ('ACME', @p0, 'Acme Supply', 'ACME', false) ON CONFLICT DO NOTHING", PosFixture.Company);
                LoginManager();
                // The test expects receiving barcode 1020 to add stock to item 102 in this store.
                decimal lStock = OnHand(102, PosFixture.Store);
                long lReceipts = (long)PosFixture.Scalar("SELECT COUNT(*) FROM \"ReceivingHeader\"");
                bool lLockedWithoutVendor = false;
                List<string> lLabels = null, lPick = null, lPo = null;
                Ui.WhenShown<PurchaseForms.xReceiveMisc>(f =>
                {
                    // Accept must be disabled until a vendor has been chosen.
                    lLockedWithoutVendor = !Ui.Field<SimpleButton>(f, "buttonAccept").Enabled;
                    Ui.Field<LookUpEdit>(f, "lookupVendor").EditValue = "ACME";
                    Ui.Field<TextEdit>(f, "textBarcode").Text = "1020";
                    Ui.Field<TextEdit>(f, "textQuantity").Text = "12";
                    Ui.Click(f, "buttonAddItem_Click");
                    // The label dialog opens inside the Print Labels click, so its handler is
                    // registered first.
                    Ui.WhenShown<Labels.xLabelMulti>(l => Ui.Click(l, "buttonPrint_Click"));
                    lLabels = mFx.Spooled("XtraReport", () => Ui.Click(f, "buttonPrintLabels_Click"));
                    Ui.Field<CheckEdit>(f, "checkPickTicket").Checked = true;
                    Ui.Field<CheckEdit>(f, "checkPrintOnReceive").Checked = true;
                    Ui.Field<TextEdit>(f, "textInvoiceNum").Text = "INV-9";
                    Ui.Field<TextEdit>(f, "textFreight").Text = "7.50";
                    // The two spools are nested, so a single Accept click captures both prints:
                    // the inner one takes the pick ticket and the outer one the purchase order.
                    lPo = mFx.Spooled("xrPurchaseOrder", () => lPick = mFx.Spooled("xrPickTicket", () => Ui.Click(f, "buttonAccept_Click")));
                });
                Tap(ManagerMenu(), "Receive Misc");

                Assert.True(lLockedWithoutVendor);
                Assert.Equal(lStock + 12, OnHand(102, PosFixture.Store));
                Assert.Equal(lReceipts + 1, PosFixture.Scalar("SELECT COUNT(*) FROM \"ReceivingHeader\""));
                Assert.Equal("ACME", PosFixture.Scalar("SELECT \"VendorCode\" FROM \"ReceivingHeader\" ORDER BY \"Id\" DESC LIMIT 1"));
                // Invoice number and freight are joined in SQL. The text 7.50 depends on how the
                // column stores the freight.
                Assert.Equal("INV-9 7.50", PosFixture.Scalar("SELECT \"InvoiceNum\" || ' ' || \"TotalFreight\" FROM \"ReceivingHeader\" ORDER BY \"Id\" DESC LIMIT 1"));
                Assert.Matches(@"SEED-1 +Tomato Seeds +12", Assert.Single(lPick));
                // The purchase-order line shows a unit cost of 1.00 and an extended cost of 12 ×
                // 1.00 = 12.00.
                Assert.Matches(@"SEED-1 +Tomato Seeds +12 +1\.00 +12\.00", Assert.Single(lPo));
                Assert.Equal(12, System.Text.RegularExpressions.Regex.Matches(Assert.Single(lLabels), "Tomato Seeds").Count);   // a label per unit
                // Closing the tab and then ticking returns to the sales screen before Finish logs
                // out.
                Tap(mFx.Tabs.SelectedTabPage, "Close");
                mFx.Call("timerMain_Tick", null, EventArgs.Empty);
                Finish();
            });
        }

        [Fact]
        public void TerminalSettings_SaveKeepsTheChange()
        {
            Ui.Run(() =>
            {
                LoginManager();
                bool lWas = Settings.TerminalSettings.Default.ConsolidateLikeItems;
                string lPrinter = Settings.PrintingSettings.Default.ReceiptPrinterName;
                // The printer name is blanked first, so the assertion below proves that the form
                // wrote "Counter Thermal" and that it is not a value left over from before.
                Settings.PrintingSettings.Default.ReceiptPrinterName = "";
                Ui.WhenShown<Setup.xConfigTerm>(f =>
                {
                    Ui.Field<CheckEdit>(f, "checkConsolidateLikeItems").Checked = !lWas;
                    Ui.Field<ComboBoxEdit>(f, "mReceiptPrinterCB").Text = "Counter Thermal";
                    Ui.Click(f, "buttonSave_Click");
                });
                Tap(ManagerMenu(), "Terminal Settings");

                Assert.Equal(!lWas, Settings.TerminalSettings.Default.ConsolidateLikeItems);
                Assert.Equal("Counter Thermal", Settings.PrintingSettings.Default.ReceiptPrinterName);
                // Both settings are put back and saved, so the persisted configuration does not
                // carry into later tests or runs.
                Settings.TerminalSettings.Default.ConsolidateLikeItems = lWas;
                Settings.PrintingSettings.Default.ReceiptPrinterName = lPrinter;
                Settings.TerminalSettings.Default.Save();
                Settings.PrintingSettings.Default.Save();
                Tap(mFx.Tabs.SelectedTabPage, "Close");
                mFx.Call("timerMain_Tick", null, EventArgs.Empty);
                Finish();
            });
        }

        /// <summary>The last number on the first of the page's lines holding pLabel (0 when there is none);
        /// with pAllLines, the sum over every such line (a report with a row per receipt line).</summary>
        private static decimal Figure(string pPage, string pLabel, bool pAllLines = false)
        {
            // Each matching line gives its last number, with commas removed. For example, "Cash
            // 1,234.50" gives 1234.50 and "Over/Short -1.00" gives -1.00. With no matching line
            // the sum is 0; a matching line that holds no number makes Last throw.
            return pPage.Split('\n').Where(l => l.Contains(pLabel)).Take(pAllLines ? int.MaxValue : 1).Sum(l =>
                decimal.Parse(System.Text.RegularExpressions.Regex.Matches(l, @"-?[\d,]*\.?\d+").Cast<System.Text.RegularExpressions.Match>().Last().Value.Replace(",", "")));
        }

        /// <summary>Opens the report list from the sales options, runs every tile, closes the list.</summary>
        private Dictionary<string, string> RunReports()
        {
            // The report filters open on the thread of the program's window, as they do with Form1 shown.
            var lWindow = new DevExpress.XtraEditors.XtraForm();
            // The window stays shown while all the reports run and is disposed after the list
            // closes.
            lWindow.Show();
            Option("tileReportList_ItemClick");
            mFx.Call("timerMain_Tick", null, EventArgs.Empty);
            Reports.xReportTab lTab = Assert.IsType<Reports.xReportTab>(mFx.Tabs.SelectedTabPage);
            Reports.xReportUC lList = Ui.Field<Reports.xReportUC>(lTab, "mTabPage");
            var lPages = new Dictionary<string, string>();
            foreach (string lName in new[] { "SalesByDept", "SalesByCatg", "SalesByItem", "InvOnHand", "EmpTopSales" })
                lPages[lName] = RunReport(lList, lName);

            // The tick completes the close, and the assertion checks that the program has returned
            // to the sales tab.
            Ui.Call(lList, "tileClose_ItemClick", null, new TileItemEventArgs());
            mFx.Call("timerMain_Tick", null, EventArgs.Empty);
            Assert.IsType<SalesForms.xSalesScreenTab>(mFx.Tabs.SelectedTabPage);
            lWindow.Dispose();
            return lPages;
        }

        /// <summary>First click builds in the background (the filter dialog, if any, answered with
        /// its defaults: all codes, today), second click prints; returns the page ("" for no data).</summary>
        private string RunReport(Reports.xReportUC pList, string pName)
        {
            if (pName.StartsWith("SalesBy"))   // the sales reports ask for their filter on the worker's thread
                Ui.WhenShown<Filters.xFilterCatgDate>(f => Ui.Press(f, "OK"));
            TileItem lTile = Ui.Field<TileItem>(pList, "tile" + pName);
            Ui.Call(pList, "tile" + pName + "_ItemClick", null, new TileItemEventArgs(lTile));
            // Each build may take up to 30 seconds, with messages pumped every 50 ms so the status
            // element on the tile can update.
            DateTime lEnd = DateTime.Now.AddSeconds(30);
            while (lTile.Elements[2].Text != "Complete" && DateTime.Now < lEnd) Ui.Pump(50);
            // This makes a timeout fail with the status text that was actually reached.
            Assert.Equal("Complete", lTile.Elements[2].Text);

            var lMessages = new List<string>();
            List<string> lPages;
            using (Ui.CloseMessages(lMessages))
                lPages = mFx.Spooled("xr" + pName, () => Ui.Call(pList, "tile" + pName + "_ItemClick", null, new TileItemEventArgs(lTile)));
            // An empty string is returned only when nothing was spooled and the no-data message
            // appeared. Any other outcome must be exactly one page.
            if (lPages.Count == 0 && lMessages.Contains("No data for report")) return "";
            return Assert.Single(lPages);
        }
    }
}
