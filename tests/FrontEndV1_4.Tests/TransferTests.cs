// Transfers between stores, reached from the manager menu's Transfers tile: a new
// outgoing transfer is saved, shipped (stock out of the source store), received by the
// destination store (stock in) or cancelled (shipped stock given back).
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FrontEndV1_4.Helper_Classes;
using Model;
using Xunit;

namespace FrontEndV1_4.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another rather than in parallel, which these
    /// tests need because they share one database and the static UI state they switch.
    /// </summary>
    [Collection("pos")]
    public class TransferTests
    {
        /// <summary>
        /// Id of the second store. It is seeded as a store, picked as the destination in the edit
        /// dialog, and made the current store for one step when receiving.
        /// </summary>
        private const long Dest = 2;
        private readonly PosFixture mFx;
        public TransferTests(PosFixture pFx) { mFx = pFx; }

        #region - Steps -
        /// <summary>Manager login, Manager Menu, Transfers tile: the transfer list of this store.</summary>
        private InvForms.xTransferListTab TransferList()
        {
            // a second store with stock rows of its own
            PosFixture.Exec(PosFixture.ConnString, "INSERT INTO \"InvGroup\" (\"InvGroupId\", \"CompanyCode\", \"DisplayName\", \"TaxGroupId\", \"SpeedMenuId\") VALUES (@p0, @p1, 'North Store', 1, 1) ON CONFLICT DO NOTHING", Dest, PosFixture.Company);
            // Gives the second store zero-quantity rows for items 100 and 101 only where none
            // exist, so the insert can run before every test. It also means receiving and OnHand
            // work against a stock row that is already there.
            PosFixture.Exec(PosFixture.ConnString, "INSERT INTO \"InvStoreQuantity\" (\"ItemNum\", \"InvGroupId\", \"CompanyCode\", \"LocationOHQty\", \"Inactive\") SELECT i, @p0, @p1, 0, false FROM unnest(ARRAY[100, 101]::bigint[]) i WHERE NOT EXISTS (SELECT 1 FROM \"InvStoreQuantity\" q WHERE q.\"ItemNum\" = i AND q.\"InvGroupId\" = @p0)", Dest, PosFixture.Company);
            mFx.SetDrawer(true, 100m);
            mFx.Login("manager", "secret");
            // The sales screen is held in the mTabPage field of the selected tab page.
            SalesForms.xSalesScreen lScreen = Ui.Field<SalesForms.xSalesScreen>(mFx.Tabs.SelectedTabPage, "mTabPage");
            Ui.Call(lScreen, "tileManagerMenu_ItemClick", null, new TileItemEventArgs());
            // The main timer's tick is run by hand after each navigation step, and the selected
            // tab page is checked only after it.
            mFx.Call("timerMain_Tick", null, EventArgs.Empty);
            Tap(Assert.IsType<Setup.xManagerMenuTab>(mFx.Tabs.SelectedTabPage), "Transfers");
            mFx.Call("timerMain_Tick", null, EventArgs.Empty);
            return Assert.IsType<InvForms.xTransferListTab>(mFx.Tabs.SelectedTabPage);
        }

        /// <summary>New Outgoing to the second store, the barcode added once per quantity, saved; returns its id.</summary>
        private long NewTransfer(InvForms.xTransferListTab pList, string pBarcode, params int[] pQtys)
        {
            // COALESCE gives 0 on an empty table, so even the first transfer ever saved passes the
            // check below.
            long lLast = Convert.ToInt64(PosFixture.Scalar("SELECT COALESCE(MAX(\"TransferId\"), 0) FROM \"TransferHeader\""));
            // Registered before the tap that opens the dialog, because a modal dialog would keep
            // the tap from returning until it closes. The timer then finds the visible dialog and
            // fills it in.
            Ui.WhenShown<InvForms.xTransferEdit>(f =>
            {
                Ui.Field<LookUpEdit>(f, "mInvGroupDestLE").EditValue = Dest;
                // One barcode/quantity pair is added for each value: quantities 2, 3 add the
                // barcode twice.
                foreach (int lQty in pQtys)
                {
                    Ui.Field<TextEdit>(f, "textBarcode").Text = pBarcode;
                    Ui.Field<TextEdit>(f, "textQuantity").Text = lQty.ToString();
                    Ui.Click(f, "buttonAddItem2_Click");
                }
                Ui.Click(f, "buttonSaveChanges_Click");
            });
            Tap(pList, "New Outgoing");
            long lId = Convert.ToInt64(PosFixture.Scalar("SELECT MAX(\"TransferId\") FROM \"TransferHeader\""));
            Assert.True(lId > lLast, "no transfer saved");
            return lId;
        }

        /// <summary>Focuses the transfer in the list, presses Open and answers the dialog.</summary>
        private void Open(InvForms.xTransferListTab pList, long pId, Action<InvForms.xTransferEdit> pAnswer)
        {
            // Reloads the list so a transfer just saved, shipped or cancelled is there with its
            // current state.
            pList.LoadForm();
            var lGrid = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(pList, "mTransferGV");
            var lRows = Ui.Field<System.Collections.IList>(pList, "mTransfers");
            // Each row of mTransfers exposes a TransferHeader property, read by reflection. This
            // finds the data-source index of the wanted id, and First throws if the transfer is
            // not listed.
            int lIndex = Enumerable.Range(0, lRows.Count).First(i => ((TransferHeader)lRows[i].GetType().GetProperty("TransferHeader").GetValue(lRows[i])).TransferId == pId);
            // The grid's visible order can differ from the data order, so the row handle whose
            // data-source index matches is the one focused.
            lGrid.FocusedRowHandle = Enumerable.Range(0, lGrid.RowCount).First(h => lGrid.GetDataSourceRowIndex(h) == lIndex);
            Ui.WhenShown(pAnswer);
            Tap(pList, "Open");
        }

        private static void Tap(Control pRoot, string pText)
        {
            // Depth-first, the first control is taken whose text equals pText. Only TileItem and
            // SimpleButton texts are compared, and any other control yields null and cannot match
            // a non-null text.
            Control lControl = Ui.Find(pRoot, c => (c is TileItem ? ((TileItem)c).Text : c is SimpleButton ? c.Text : null) == pText);
            Assert.True(lControl != null, "no " + pText);
            // Raises the control's click through its protected OnClick, as a real tap would.
            Ui.Call(lControl, "OnClick", EventArgs.Empty);
        }

        private static SimpleButton Button(Form pForm, string pName) { return Ui.Field<SimpleButton>(pForm, pName); }

        private static decimal OnHand(long pItem, long pStore)
        {
            // The sum is 0 when the store has no row for the item, so a missing row reads as zero
            // stock.
            return Convert.ToDecimal(PosFixture.Scalar("SELECT COALESCE(SUM(\"LocationOHQty\"), 0) FROM \"InvStoreQuantity\" WHERE \"ItemNum\" = @p0 AND \"InvGroupId\" = @p1", pItem, pStore));
        }

        private static string Flags(long pId)
        {
            // PostgreSQL renders booleans as t or f, so a shipped, not received, not cancelled
            // transfer reads "t,f,f".
            return Convert.ToString(PosFixture.Scalar("SELECT concat_ws(',', \"IsShipped\", \"IsReceived\", \"IsCanceled\") FROM \"TransferHeader\" WHERE \"TransferId\" = @p0", pId));
        }

        /// <summary>Back from the list to the manager menu and the sales screen, then logs out.</summary>
        private void Finish()
        {
            // The first Close leaves the transfer list for the manager menu, and the second leaves
            // the manager menu for the sales screen, each followed by the timer tick.
            Tap(mFx.Tabs.SelectedTabPage, "Close");
            mFx.Call("timerMain_Tick", null, EventArgs.Empty);
            Tap(mFx.Tabs.SelectedTabPage, "Close");
            mFx.Call("timerMain_Tick", null, EventArgs.Empty);
            Form1.checkCashDrawer = false;
            mFx.SetDrawer(true, 100m);
            mFx.Logout();
        }
        #endregion

        [Fact]
        public void Transfer_SavedShippedThenReceivedByTheOtherStore_MovesTheStock()
        {
            // The whole scenario runs on the single UI thread, so the dialog answers and message
            // closers can fire from its message loop.
            Ui.Run(() =>
            {
                InvForms.xTransferListTab lList = TransferList();
                // Stock is asserted relative to these starting amounts, so the test does not
                // depend on earlier runs.
                decimal lSource = OnHand(100, PosFixture.Store), lDest = OnHand(100, Dest);
                long lId = NewTransfer(lList, "1000", 3);
                Assert.Equal(PosFixture.Store, PosFixture.Scalar("SELECT \"InvGroupIdSource\" FROM \"TransferHeader\" WHERE \"TransferId\" = @p0", lId));
                Assert.Equal(Dest, PosFixture.Scalar("SELECT \"InvGroupIdDest\" FROM \"TransferHeader\" WHERE \"TransferId\" = @p0", lId));
                // The quantity is expected back as a long, so the boxed result must be compared
                // with 3L rather than 3.
                Assert.Equal(3L, PosFixture.Scalar("SELECT \"Quantity\" FROM \"TransferDetail\" WHERE \"TransferId\" = @p0 AND \"ItemNum\" = 100", lId));
                Assert.Equal("f,f,f", Flags(lId));
                Assert.Equal(lSource, OnHand(100, PosFixture.Store));   // saving moves nothing

                string lShipText = null;
                // The text is kept only when the button is enabled. A disabled button leaves null
                // and fails the assertion below.
                Open(lList, lId, f => { lShipText = Button(f, "buttonShipReceive").Enabled ? Button(f, "buttonShipReceive").Text : null; Ui.Click(f, "buttonShipReceive_Click"); });
                Assert.Equal("Ship Transfer", lShipText);
                Assert.Equal("t,f,f", Flags(lId));
                // Shipping takes 3 out of the source store and leaves the destination unchanged
                // until it receives.
                Assert.Equal(lSource - 3, OnHand(100, PosFixture.Store));
                Assert.Equal(lDest, OnHand(100, Dest));

                // the source store cannot receive its own shipment
                bool lSourceMayReceive = true;
                Open(lList, lId, f => { lSourceMayReceive = Button(f, "buttonShipReceive").Enabled; Ui.Click(f, "buttonClose_Click"); });
                Assert.False(lSourceMayReceive);

                // the destination store receives it, as a workstation of store 2 would
                InvGroup lHome = cCompany.currentInvGroup;
                string lReceiveText = null;
                try
                {
                    // Pretends to be the destination store. The finally below restores the home
                    // store even if the step throws, so later steps and tests are not run as store
                    // 2.
                    cCompany.currentInvGroup = cInvGroup.getActive().First(g => g.InvGroupId == Dest);
                    Open(lList, lId, f => { lReceiveText = Button(f, "buttonShipReceive").Enabled ? Button(f, "buttonShipReceive").Text : null; Ui.Click(f, "buttonShipReceive_Click"); });
                }
                finally { cCompany.currentInvGroup = lHome; }
                Assert.Equal("Receive Transfer", lReceiveText);
                Assert.Equal("t,t,f", Flags(lId));
                Assert.Equal(lSource - 3, OnHand(100, PosFixture.Store));
                Assert.Equal(lDest + 3, OnHand(100, Dest));

                // a received transfer is final: no ship, receive or cancel; the refused cancel leaves the dialog open
                bool lFinal = false;
                // Collects the texts of message boxes closed while the using block is open.
                var lMessages = new System.Collections.Generic.List<string>();
                using (Ui.CloseMessages(lMessages))
                    Open(lList, lId, f =>
                    {
                        // Both buttons are read before the cancel is tried.
                        lFinal = !Button(f, "buttonShipReceive").Enabled && !Button(f, "buttonCancelTransfer").Enabled;
                        Ui.Click(f, "buttonCancelTransfer_Click");
                        Ui.Click(f, "buttonClose_Click");
                    });
                Assert.True(lFinal);
                Assert.Contains("Cannot cancel a received transfer.", lMessages);
                Assert.Equal("t,t,f", Flags(lId));
                Assert.Equal(lDest + 3, OnHand(100, Dest));
                Finish();
            });
        }

        [Fact]
        public void Transfer_CancelledAfterShipping_GivesTheStockBack()
        {
            Ui.Run(() =>
            {
                InvForms.xTransferListTab lList = TransferList();
                decimal lSource = OnHand(101, PosFixture.Store), lDest = OnHand(101, Dest);
                // with like items consolidated, 2 then 3 of one barcode make one line of 5
                bool lOld = Settings.TerminalSettings.Default.ConsolidateLikeItems;
                long lId;
                try
                {
                    Settings.TerminalSettings.Default.ConsolidateLikeItems = true;
                    lId = NewTransfer(lList, "1010", 2, 3);
                }
                finally { Settings.TerminalSettings.Default.ConsolidateLikeItems = lOld; }
                // string_agg joins every detail quantity of the transfer: consolidated lines give
                // "5", separate lines would give "2,3".
                Assert.Equal("5", Convert.ToString(PosFixture.Scalar("SELECT string_agg(\"Quantity\"::text, ',') FROM \"TransferDetail\" WHERE \"TransferId\" = @p0", lId)));

                // A line added and not saved has no stored detail: shipping stops and takes nothing out.
                var lMessages = new System.Collections.Generic.List<string>();
                using (Ui.CloseMessages(lMessages))
                    Open(lList, lId, f =>
                    {
                        // The extra line is never saved, so the stored detail stays at 5 of item
                        // 101.
                        Ui.Field<TextEdit>(f, "textBarcode").Text = "1000";
                        Ui.Field<TextEdit>(f, "textQuantity").Text = "1";
                        Ui.Click(f, "buttonAddItem2_Click");
                        Ui.Click(f, "buttonShipReceive_Click");
                    });
                // Only the start of the message is checked.
                Assert.Contains(lMessages, m => m.StartsWith("Transfer not shipped"));
                Assert.Equal("f,f,f", Flags(lId));
                Assert.Equal(lSource, OnHand(101, PosFixture.Store));

                // Opened afresh, the dialog ships the stored 5, and that is what leaves the source
                // store.
                Open(lList, lId, f => Ui.Click(f, "buttonShipReceive_Click"));
                Assert.Equal(lSource - 5, OnHand(101, PosFixture.Store));

                Open(lList, lId, f => Ui.Click(f, "buttonCancelTransfer_Click"));
                // Cancelling after shipping keeps IsShipped true and sets IsCanceled, giving
                // "t,f,t".
                Assert.Equal("t,f,t", Flags(lId));
                // The 5 shipped come back to the source, and the destination never received them.
                Assert.Equal(lSource, OnHand(101, PosFixture.Store));
                Assert.Equal(lDest, OnHand(101, Dest));

                // a cancelled transfer can be neither shipped nor received nor cancelled again
                bool lFinal = false;
                Open(lList, lId, f =>
                {
                    lFinal = !Button(f, "buttonShipReceive").Enabled && !Button(f, "buttonCancelTransfer").Enabled;
                    Ui.Click(f, "buttonClose_Click");
                });
                Assert.True(lFinal);
                Finish();
            });
        }
    }
}
