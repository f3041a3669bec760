// Customers, review and reprint, the speed menu and switching layout, till adjust and the pole
// display on a screen, reached from the sales screen after logging in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using FrontEndV1_4.SalesForms;
using IdeaBlade.Persistence;
using Model;
using Xunit;

namespace FrontEndV1_4.Tests
{
    /// <summary>
    /// In the same "pos" collection, so these tests share one PosFixture and do not run alongside
    /// the login tests.
    /// </summary>
    [Collection("pos")]
    public class SaleSideTests
    {
        private readonly PosFixture mFx;
        public SaleSideTests(PosFixture pFx) { mFx = pFx; }

        [Fact]
        public void Customer_CreateEditAndPick_AttachesItToTheReceipt()
        {
            Ui.Run(() =>
            {
                // Logged in as manager with the drawer open, and the sales screen taken from the
                // selected tab.
                xSalesScreen lScreen = LoginToScreen();
                // The count before, so the assert below checks that exactly one customer was added
                // and the closed, empty one was not.
                long lCustomers = (long)PosFixture.Scalar("SELECT COUNT(*) FROM \"Customer\"");
                Ui.WhenShown<CustForms.xCustomerList>(l =>
                {
                    // A new customer closed by the window, not Close, is dropped like one closed by Close.
                    Ui.WhenShown<CustForms.xCustEdit>(e => e.Close());
                    // First New: the edit form is closed at once and must leave no row.
                    Ui.Click(l, "buttonNew_Click");
                    // Second New: C-77 Zimmer Ada is filled in and saved.
                    Ui.WhenShown<CustForms.xCustEdit>(e =>
                    {
                        Ui.Field<TextEdit>(e, "textCustomerId").Text = "C-77";
                        Ui.Field<TextEdit>(e, "textLastName").Text = "Zimmer";
                        Ui.Field<TextEdit>(e, "textFirstName").Text = "Ada";
                        Ui.Click(e, "buttonEditSave_Click");
                    });
                    Ui.Click(l, "buttonNew_Click");
                    // Find by last name fills the list, so Edit below opens the customer just
                    // saved.
                    Ui.Field<TextEdit>(l, "textLastName").Text = "Zimmer";
                    Ui.Click(l, "buttonFind_Click");
                    // Saving with nothing changed, then saving again after a change, must still
                    // store the new phone.
                    Ui.WhenShown<CustForms.xCustEdit>(e =>
                    {
                        Ui.Click(e, "buttonEditSave_Click");
                        Ui.Field<TextEdit>(e, "textPhone").Text = "555-0177";
                        Ui.Click(e, "buttonEditSave_Click");
                    });
                    Ui.Click(l, "buttonEdit_Click");
                    // Select attaches the found customer to the receipt.
                    Ui.Click(l, "buttonSelect_Click");
                });
                // The list handler is already registered when this tile click opens the list.
                Ui.Call(lScreen, "tileCustomerList_ItemClick", null, new TileItemEventArgs());

                Assert.Equal("555-0177", PosFixture.Scalar("SELECT \"Phone\" FROM \"Customer\" WHERE \"CustomerId\" = 'C-77' AND \"LastName\" = 'Zimmer'"));
                Assert.Equal(lCustomers + 1, PosFixture.Scalar("SELECT COUNT(*) FROM \"Customer\""));
                cDocHeaderTemp lDoc = Doc(lScreen);
                Assert.Equal("C-77", lDoc.Customer.CustomerId);
                // The receipt holds the database's CustomerCode for C-77 as well as the entity.
                Assert.Equal(PosFixture.Scalar("SELECT \"CustomerCode\" FROM \"Customer\" WHERE \"CustomerId\" = 'C-77'"), lDoc.CustomerCode);

                // Clear detaches the customer. The receipt's Customer becomes the null entity and
                // its name empty.
                Ui.WhenShown<CustForms.xCustomerList>(l => Ui.Click(l, "buttonClear_Click"));
                Ui.Call(lScreen, "tileCustomerList_ItemClick", null, new TileItemEventArgs());
                Assert.True(lDoc.Customer.IsNullEntity);
                Assert.Equal("", lDoc.CustomerName);
                Leave(lScreen);
            });
        }

        [Fact]
        public void Customer_SearchFindingNobody_SelectsNothingAndLeavesTheReceiptAlone()
        {
            Ui.Run(() =>
            {
                xSalesScreen lScreen = LoginToScreen();
                // The defaults stay if the list handler never runs, so the asserts fail rather
                // than pass on them.
                int lRows = -1;
                bool lStillOpen = false;
                Ui.WhenShown<CustForms.xCustomerList>(l =>
                {
                    Ui.Field<TextEdit>(l, "textLastName").Text = "Nobody-Here";
                    Ui.Click(l, "buttonFind_Click");
                    // mCustomers holds the search result, with no rows for a name nobody has.
                    lRows = Ui.Field<List<CustForms.cCustListItem>>(l, "mCustomers").Count;
                    Ui.Click(l, "buttonSelect_Click");
                    // Select with no row must keep the list open. Cancel then closes it.
                    lStillOpen = l.Visible;
                    Ui.Click(l, "buttonCancel_Click");
                });
                Ui.Call(lScreen, "tileCustomerList_ItemClick", null, new TileItemEventArgs());

                Assert.Equal(0, lRows);
                Assert.True(lStillOpen);
                // The receipt has no customer code after the cancelled list.
                Assert.Null(Doc(lScreen).CustomerCode);
                Leave(lScreen);
            });
        }

        [Fact]
        public void ReviewSales_ListsTodaysSale_AndPreviewSpoolsAReprint()
        {
            Ui.Run(() =>
            {
                xSalesScreen lScreen = LoginToScreen();
                // Adds item 102, Tomato Seeds, by barcode '1020'.
                lScreen.ScanSku("1020");
                // Pays in cash for the exact amount and accepts. The change-due prompt that
                // follows is closed.
                Ui.WhenShown<xTenderForm>(t =>
                {
                    Ui.WhenShown<Prompts.xCashAmtPrompt>(c => Ui.Press(c, "Exact"));
                    Ui.Press(t, "Cash");
                    Ui.Click(t, "buttonAccept_Click");
                });
                Ui.WhenShown<Prompts.xChangeDue>(c => c.Close());
                Ui.Call(lScreen, "tileTenders_ItemClick", null, new TileItemEventArgs());
                // The highest ReceiptNum among receipt types 0 and 1 is taken as the sale just
                // made.
                long lNum = Convert.ToInt64(PosFixture.Scalar("SELECT MAX(\"ReceiptNum\") FROM \"ReceiptHeader\" WHERE \"ReceiptType\" IN (0, 1)"));

                List<string> lNums = null;
                Ui.WhenShown<xReviewSales>(r =>
                {
                    // The review form's receipt numbers as strings, to compare with lNum.
                    lNums = Ui.Field<EntityList<ReceiptHeader>>(r, "mReceiptHeader").Select(h => Convert.ToString(h.ReceiptNum)).ToList();
                    Ui.Click(r, "buttonPreview_Click");
                    Ui.Click(r, "buttonClose_Click");
                });
                // The options round opens review sales, and Preview must spool exactly one
                // xrReceipt page. Assert.Single fails on zero or on more.
                string lPage = Assert.Single(mFx.Spooled("xrReceipt", () => Option(lScreen, "tileReviewSales_ItemClick")));

                Assert.Contains(lNum.ToString(), lNums);
                Assert.Contains("REPRINT", lPage);
                Assert.Contains("Tomato Seeds", lPage);
                Leave(lScreen);
            });
        }

        [Fact]
        public void SpeedMenu_ButtonAddsItem_AndSwitchLayoutCarriesTheReceipt()
        {
            Ui.Run(() =>
            {
                // The setting and Form1's private copy in its useSpeedMenu field are both changed.
                // The finally block restores both, so later logins land on the sales screen again.
                Settings.TerminalSettings.Default.useSpeedMenu = true;
                mFx.SetField("useSpeedMenu", Settings.TerminalSettings.Default.useSpeedMenu);
                try
                {
                    mFx.SetDrawer(true, 100m);
                    mFx.Login("manager", "secret");
                    // With the speed menu on, login lands on the speed menu tab.
                    Assert.IsType<xSpeedMenuTab>(mFx.Tabs.SelectedTabPage);
                    // Form1 is not shown in the tests, so the tile's handler is called as its click would.
                    TileItem lTile = (TileItem)Ui.Find(mFx.Tabs.SelectedTabPage, c => c is TileItem && c.Text == "Hammer");
                    // The Hammer tile is passed both as sender and in the args.
                    Ui.Call(Ui.Find(mFx.Tabs.SelectedTabPage, c => c is xSpeedMenu), "tileMenuItem_ItemClick", lTile, new TileItemEventArgs(lTile));
                    xSalesScreen lScreen = ScreenOnTab();
                    Assert.Equal(new long[] { 100 }, Doc(lScreen).DetailList.Select(d => (long)d.ItemNum).ToArray());

                    // timerMain_Tick is called right after the switch, and the asserts expect the
                    // sales-screen tab to be selected once it has run.
                    Option(lScreen, "tileSwitchLayout_ItemClick");
                    Ui.Call(mFx.MainForm, "timerMain_Tick", null, EventArgs.Empty);

                    Assert.IsType<xSalesScreenTab>(mFx.Tabs.SelectedTabPage);
                    // The new screen carries the same receipt: item 100 only.
                    Assert.Equal(new long[] { 100 }, Doc(ScreenOnTab()).DetailList.Select(d => (long)d.ItemNum).ToArray());
                    Leave(ScreenOnTab());
                }
                finally
                {
                    Settings.TerminalSettings.Default.useSpeedMenu = false;
                    mFx.SetField("useSpeedMenu", false);
                }
            });
        }

        [Fact]
        public void TillAdjust_PaidOut_RecordsANegativeTenderAndPrintsIt()
        {
            Ui.Run(() =>
            {
                xSalesScreen lScreen = LoginToScreen();
                // The handler is waiting before the options round opens the till-adjust form,
                // found by its title.
                WhenTitled("Till Adjust", f =>
                {
                    ((ComboBoxEdit)Ui.Find(f, c => c is ComboBoxEdit)).SelectedIndex = 1;
                    // Boxes sorts by Top: [0] is the amount and [1] the reason.
                    TextEdit[] lBoxes = Boxes(f);
                    lBoxes[0].Text = "20";
                    lBoxes[1].Text = "Window cleaner";
                    Ui.Press(f, "OK");
                });
                // The whole options round must spool exactly one xrTillAdjust page.
                string lPage = Assert.Single(mFx.Spooled("xrTillAdjust", () => Option(lScreen, "tileTillAdjust_ItemClick")));

                // The 20 paid out is stored as -20 on this workstation, with ReceiptNum 0 and the
                // typed reason.
                Assert.Equal(-20m, PosFixture.Scalar("SELECT \"Amount\" FROM \"ReceiptTender\" WHERE \"TenderType\" = 'Paid Out' AND \"LocationId\" = @p0 AND \"Reason\" = 'Window cleaner' AND \"ReceiptNum\" = 0", PosFixture.Wkst));
                Assert.Contains("Till Paid Out Receipt", lPage);
                Assert.Contains("Window cleaner", lPage);
                Leave(lScreen);
            });
        }

        [Fact]
        public void TillAdjust_NoAmountIsRefused_AndCancelRecordsNothing()
        {
            Ui.Run(() =>
            {
                xSalesScreen lScreen = LoginToScreen();
                // The count before and after is compared as long objects by value.
                object lBefore = PosFixture.Scalar("SELECT COUNT(*) FROM \"ReceiptTender\"");
                var lMessages = new List<string>();
                WhenTitled("Till Adjust", f =>
                {
                    // Only the reason is filled. OK with no amount shows "Please enter an
                    // amount.", and Cancel then closes the form.
                    Boxes(f)[1].Text = "no amount";
                    using (Ui.CloseMessages(lMessages))
                    {
                        Ui.Press(f, "OK");
                    }
                    Ui.Press(f, "Cancel");
                });
                // Messages from the whole options round go into the same list.
                using (Ui.CloseMessages(lMessages)) Option(lScreen, "tileTillAdjust_ItemClick");

                Assert.Contains("Please enter an amount.", lMessages);
                Assert.Equal(lBefore, PosFixture.Scalar("SELECT COUNT(*) FROM \"ReceiptTender\""));
                Leave(lScreen);
            });
        }

        [Fact]
        public void PoleDisplay_Screen_ShowsTheScannedLine()
        {
            Ui.Run(() =>
            {
                // The screen id is kept so the finally block can restore it. The display type goes
                // back to '--None', as Setup set it.
                int lScreenId = Settings.PrintingSettings.Default.PoleDisplayScreenId;
                Settings.PrintingSettings.Default.PoleDisplayType = "Screen";
                Settings.PrintingSettings.Default.PoleDisplayScreenId = 1;
                try
                {
                    xSalesScreen lScreen = LoginToScreen();
                    // Scanning '1000' adds the Claw Hammer at 20.00.
                    lScreen.ScanSku("1000");

                    // Single demands exactly one open pole display form.
                    xPoleDisplay lPole = Application.OpenForms.OfType<xPoleDisplay>().Single();
                    Assert.True(lPole.Visible);
                    Assert.Contains(lPole.lineData, l => l.TextToDisplay == "Claw Hammer" && l.ExtPrice == 20m);
                    Leave(lScreen);
                }
                finally
                {
                    // The pole form is closed even when an assert fails, so it does not stay open
                    // for later tests.
                    cPoleDisplayScreen.CloseForm();
                    Settings.PrintingSettings.Default.PoleDisplayType = "--None";
                    Settings.PrintingSettings.Default.PoleDisplayScreenId = lScreenId;
                }
            });
        }

        #region - Steps -
        private xSalesScreen LoginToScreen()
        {
            // The drawer is saved as open so the login goes straight to the sales screen.
            mFx.SetDrawer(true, 100m);
            mFx.Login("manager", "secret");
            Assert.IsType<xSalesScreenTab>(mFx.Tabs.SelectedTabPage);
            return ScreenOnTab();
        }

        private xSalesScreen ScreenOnTab()
        {
            return (xSalesScreen)Ui.Find(mFx.Tabs.SelectedTabPage, c => c is xSalesScreen);
        }

        private static cDocHeaderTemp Doc(xSalesScreen pScreen)
        {
            // Reads the screen's private docHeader field, the receipt being built.
            return Ui.Field<cDocHeaderTemp>(pScreen, "docHeader");
        }

        /// <summary>Options tile, then the given tile of the options form.</summary>
        private static void Option(xSalesScreen pScreen, string pTile)
        {
            // The options form handler is registered before tileOptions_ItemClick opens it. It
            // then calls the named tile's handler on that form.
            Ui.WhenShown<xSalesOptions>(o => Ui.Call(o, pTile, null, new TileItemEventArgs()));
            Ui.Call(pScreen, "tileOptions_ItemClick", null, new TileItemEventArgs());
        }

        /// <summary>Drops the open receipt and logs out.</summary>
        private void Leave(xSalesScreen pScreen)
        {
            // Messages raised while cancelling go into a throw-away list.
            using (Ui.CloseMessages(new List<string>())) pScreen.CancelReceipt();
            mFx.Logout();
        }

        /// <summary>Answers the next visible form whose title ends with the text.</summary>
        private static void WhenTitled(string pTitle, Action<Form> pAnswer)
        {
            // Polls every 50 ms for a visible open form whose title ends with pTitle, so a title
            // with a prefix also matches.
            var lTimer = new Timer { Interval = 50 };
            lTimer.Tick += (s, e) =>
            {
                Form lForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text.EndsWith(pTitle));
                if (lForm == null) return;
                // The timer is disposed before pAnswer, so the same form is answered only once
                // even while pAnswer shows further forms.
                lTimer.Dispose();
                pAnswer(lForm);
            };
            lTimer.Start();
        }

        /// <summary>The till-adjust form's amount and reason boxes, top to bottom.</summary>
        private static TextEdit[] Boxes(Form pForm)
        {
            // Only the form's direct child controls are searched; a TextEdit inside a panel is not
            // included.
            return pForm.Controls.OfType<TextEdit>().OrderBy(t => t.Top).ToArray();
        }
        #endregion
    }
}
