/*
 * Builds a tab page with a read-only grid and a column of buttons, then fills the grid on LoadForm
 * with every transfer whose source or destination is the current store, newest first. Each
 * TransferHeader is wrapped in a row object that works out direction, store names and status, and
 * the grid columns bind to that object's properties by name. The buttons open xTransferEdit for a
 * new or focused transfer and reload the list once the dialog closes, so the grid shows any change
 * made there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using FrontEndV1_4.Helper_Classes;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.InvForms
{
    /// <summary>
    /// Tab page listing the store's transfers, incoming and outgoing, newest first. New incoming /
    /// new outgoing and Open go through xTransferEdit; Close returns to the manager menu.
    /// </summary>
    public class xTransferListTab : DevExpress.XtraTab.XtraTabPage
    {
        private DevExpress.XtraGrid.GridControl mTransferGC;
        private DevExpress.XtraGrid.Views.Grid.GridView mTransferGV;
        private PanelControl panelButtons;

        private List<cTransferListItem> mTransfers = new List<cTransferListItem>();

        public xTransferListTab()
        {
            this.Text = "TransferList";
            this.mTransferGC = new DevExpress.XtraGrid.GridControl();
            this.mTransferGV = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelButtons = new PanelControl();
            ((ISupportInitialize)(this.mTransferGC)).BeginInit();
            ((ISupportInitialize)(this.mTransferGV)).BeginInit();

            this.mTransferGC.Dock = DockStyle.Fill;
            this.mTransferGC.MainView = this.mTransferGV;
            this.mTransferGC.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.mTransferGV });
            this.mTransferGV.GridControl = this.mTransferGC;
            this.mTransferGV.OptionsView.ShowGroupPanel = false;
            // These names must match the public properties of cTransferListItem, because each
            // column takes its values by FieldName.
            string[] lFields = new string[] { "TransferNum", "TransferDate", "Direction", "StoreSource", "StoreDest", "Status" };
            for (int i = 0; i < lFields.Length; i++)
            {
                GridColumn lColumn = new GridColumn();
                lColumn.FieldName = lFields[i];
                lColumn.OptionsColumn.AllowEdit = false;
                lColumn.Visible = true;
                lColumn.VisibleIndex = i;
                this.mTransferGV.Columns.Add(lColumn);
            } //for

            this.panelButtons.Dock = DockStyle.Right;
            this.panelButtons.Width = 150;
            // Buttons are 40 pixels high and placed 50 apart from a top of 10, so New Incoming
            // ends up first and Close last.
            AddButton("Close", 160, delegate { Form1.showManagerMenu = true; });
            AddButton("Open", 110, delegate { OpenTransfer(FocusedTransfer); });
            AddButton("New Outgoing", 60, delegate { NewTransfer(eTransType.Outgoing); });
            AddButton("New Incoming", 10, delegate { NewTransfer(eTransType.Incoming); });

            this.Controls.Add(this.mTransferGC);
            this.Controls.Add(this.panelButtons);
            ((ISupportInitialize)(this.mTransferGC)).EndInit();
            ((ISupportInitialize)(this.mTransferGV)).EndInit();
        }

        /// <summary>
        /// Reads the store's transfers again.
        /// </summary>
        public void LoadForm()
        {
            RdbQuery lQuery = new RdbQuery(typeof(TransferHeader));
            lQuery.AddClause(TransferHeaderDataRow.InvGroupIdSourceEntityColumn, EntityQueryOp.EQ, cCompany.currentInvGroupId);
            lQuery.AddClause(TransferHeaderDataRow.InvGroupIdDestEntityColumn, EntityQueryOp.EQ, cCompany.currentInvGroupId);
            // The Or joins the two preceding clauses, so a transfer is listed when this store is
            // either its source or its destination.
            lQuery.AddOperator(EntityBooleanOp.Or);
            lQuery.AddOrderBy(TransferHeaderDataRow.TransferDateTimeEntityColumn, ListSortDirection.Descending);

            Dictionary<long, string> lStores = new Dictionary<long, string>();
            // Indexer assignment keeps the last name for a repeated id instead of throwing as Add
            // would; stores not returned here fall back to their id in StoreName.
            foreach (InvGroup lStore in cInvGroup.getActive())
                lStores[lStore.InvGroupId] = lStore.DisplayName;

            mTransfers = new List<cTransferListItem>();
            foreach (TransferHeader lHeader in cPersMgr.GetEntities<TransferHeader>(lQuery, QueryStrategy.Normal))
                mTransfers.Add(new cTransferListItem(lHeader, lStores));
            // The grid is pointed at the new list and refreshed; FocusedTransfer indexes this same
            // list.
            mTransferGC.DataSource = mTransfers;
            mTransferGV.RefreshData();
        }

        private TransferHeader FocusedTransfer
        {
            get
            {
                // The focused row handle is turned into an index in mTransfers, so the lookup
                // still finds the right transfer after the grid has been sorted; with no focused
                // row or an index out of range the result is null.
                int lIndex = mTransferGV.GetDataSourceRowIndex(mTransferGV.FocusedRowHandle);
                if (lIndex < 0 || lIndex >= mTransfers.Count) return null;
                return mTransfers[lIndex].TransferHeader;
            }
        }

        /// <summary>
        /// A new transfer starts empty: xTransferEdit creates its header when it is saved.
        /// </summary>
        private void NewTransfer(eTransType pType)
        {
            // Passing null asks xTransferEdit for a new transfer of the chosen type; the list is
            // read again afterward so a saved transfer shows up.
            xTransferEdit.ShowForm(null, pType);
            LoadForm();
        }

        /// <summary>
        /// Opens the transfer as incoming when this store receives it, otherwise as outgoing.
        /// </summary>
        private void OpenTransfer(TransferHeader pHeader)
        {
            // Open passes FocusedTransfer here unchanged, which is null when no row is focused;
            // the header reaches xTransferEdit only after this check.
            if (cTransferHeader.isNullEntity(pHeader)) return;

            // Same rule as the Direction column: a transfer whose destination is this store opens
            // as incoming, all others as outgoing.
            eTransType lType = pHeader.InvGroupIdDest == cCompany.currentInvGroupId ? eTransType.Incoming : eTransType.Outgoing;
            xTransferEdit.ShowForm(pHeader, lType);
            LoadForm();
        }

        private void AddButton(string pText, int pTop, EventHandler pClick)
        {
            SimpleButton lButton = new SimpleButton();
            lButton.Location = new System.Drawing.Point(10, pTop);
            lButton.Size = new System.Drawing.Size(130, 40);
            lButton.Text = pText;
            lButton.Click += pClick;
            this.panelButtons.Controls.Add(lButton);
        }

        /// <summary>
        /// One row of the list: the transfer with its stores by name and its state.
        /// </summary>
        private class cTransferListItem
        {
            public cTransferListItem(TransferHeader pHeader, Dictionary<long, string> pStores)
            {
                TransferHeader = pHeader;
                TransferNum = pHeader.TransferNum;
                TransferDate = pHeader.TransferDateTime;
                // A transfer with this store as both source and destination shows as Incoming,
                // because only the destination is tested.
                Direction = pHeader.InvGroupIdDest == cCompany.currentInvGroupId ? "Incoming" : "Outgoing";
                StoreSource = StoreName(pHeader.InvGroupIdSource, pStores);
                StoreDest = StoreName(pHeader.InvGroupIdDest, pStores);
                // Status is chosen in this order, so a transfer flagged both shipped and received
                // shows Received, and a cancelled one shows Cancelled whatever else is set; null
                // flags count as false.
                if (pHeader.IsCanceled == true) Status = "Cancelled";
                else if (pHeader.IsReceived == true) Status = "Received";
                else if (pHeader.IsShipped == true) Status = "Shipped";
                else Status = "Open";
            }

            public TransferHeader TransferHeader { get; private set; }
            public string TransferNum { get; private set; }
            public DateTime? TransferDate { get; private set; }
            public string Direction { get; private set; }
            public string StoreSource { get; private set; }
            public string StoreDest { get; private set; }
            public string Status { get; private set; }

            private static string StoreName(long? pId, Dictionary<long, string> pStores)
            {
                string lName;
                // For example, an id of 12 that is not among the active stores is shown as
                // cConvert.ToString of 12; a null id never reaches TryGetValue.
                if (pId != null && pStores.TryGetValue(pId.Value, out lName)) return lName;
                return cConvert.ToString(pId);
            }
        }
    }
}
