/*
 * Edits one inventory transfer between two inventory groups in a modal dialog. The constructor
 * wraps the given header, or a new one, in a cTransHeaderTemp working copy. It fixes one side of
 * the transfer to the current inventory group according to the transfer type, then sets the ship
 * and cancel buttons. On load the lookups and the detail grid are bound to that copy, and barcode
 * entry, the item list picker and row removal change its detail list. Save, ship/receive and
 * cancel each call cPersMgr.SaveChanges_base, put the header in the static mReturn and close the
 * form; ShowForm hands that value back, and it stays null when Close is used.
 */
using AppHelper;
using FrontEndV1_4.Helper_Classes;
using IdeaBlade.Persistence;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace FrontEndV1_4.InvForms
{
    public partial class xTransferEdit : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Working copy of the transfer; every handler reads and writes it instead of the entity.
        /// </summary>
        cTransHeaderTemp bHeader;
        /// <summary>
        /// Static, so the constructor must reset it to null; ShowForm reads it after the form is
        /// disposed.
        /// </summary>
        private static TransferHeader mReturn;

        /// <summary>
        /// Each lookup gets its own list, both filled with the same active groups on load.
        /// </summary>
        EntityList<InvGroup> mLocDest;
        EntityList<InvGroup> mLocSource;
        string searchBarcode;
        decimal mQty;

        public xTransferEdit(TransferHeader transferHeader, eTransType transType)
        {
            InitializeComponent();
            mReturn = null;
            this.Text = "Transfer Edit";

            //if return in new entity
            if (cTransferHeader.isNullEntity(transferHeader))
                bHeader = new cTransHeaderTemp();
            else
                bHeader = new cTransHeaderTemp(transferHeader);

            // Incoming locks the destination to the current group, Outgoing locks the source, and
            // any other type locks both lookups and keeps the header's existing ids. This must run
            // before CheckShipReceive, which compares these ids to the current group.
            switch (transType)
            {
                case eTransType.Incoming:
                    mInvGroupDestLE.Enabled = false;
                    bHeader.InvGroupId_Dest = cCompany.currentInvGroupId;
                    break;
                case eTransType.Outgoing:
                    mInvGroupSrcLE.Enabled = false;
                    bHeader.InvGroupId_Source = cCompany.currentInvGroupId;
                    break;
                default:
                    mInvGroupDestLE.Enabled = false;
                    mInvGroupSrcLE.Enabled = false;
                    break;
            }

            CheckShipReceive();
        }

        public static TransferHeader ShowForm(TransferHeader transferHeader, eTransType transType)
        {
            xTransferEdit mForm = new xTransferEdit(transferHeader, transType);
            mForm.ShowDialog();
            // mReturn outlives the disposed form because it is static.
            mForm.Dispose();
            return mReturn;
        }

        private void xTransferEdit_Load(object sender, EventArgs e)
        {
            //Locations
            mLocDest = new EntityList<InvGroup>();
            mLocDestBS.DataSource = mLocDest;

            mLocSource = new EntityList<InvGroup>();
            mLocSourceBS.DataSource = mLocSource;

            // The lists are filled after binding, so the lookups show the new rows.
            mLocDest.ReplaceRange(cInvGroup.getActive());
            mLocSource.ReplaceRange(cInvGroup.getActive());

            textTransferNum.Text = bHeader.DocName;

            // Setting EditValue raises EditValueChanged, which writes the id back into bHeader
            // through ToInt64Var.
            mInvGroupDestLE.EditValue = bHeader.InvGroupId_Dest;
            mInvGroupSrcLE.EditValue = bHeader.InvGroupId_Source;

            // The grid shows bHeader.TransferDetails directly, so later changes call RefreshData
            // to show added or removed rows.
            mDetailListBS.DataSource = bHeader.TransferDetails;

            //Check for current header and if 
            //shipped
            if (!cTransferHeader.isNullEntity(bHeader.TransferHeader))
            {
                TransferHeader mHead = bHeader.TransferHeader;

                // A shipped transfer can no longer have lines added or removed by barcode or
                // button.
                if (mHead.IsShipped == true)
                {
                    textBarcode.Enabled = false;
                    textQuantity.Enabled = false;
                    buttonAddItem.Enabled = false;
                    buttonRemoveItem.Enabled = false;
                }
            }
        }

        private void mInvGroupDestLE_EditValueChanged(object sender, EventArgs e)
        {
            bHeader.InvGroupId_Dest = cConvert.ToInt64Var(mInvGroupDestLE.EditValue);
        }

        private void mInvGroupSrcLE_EditValueChanged(object sender, EventArgs e)
        {
            bHeader.InvGroupId_Source = cConvert.ToInt64Var(mInvGroupSrcLE.EditValue);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            mReturn = null;
            this.Close();
        }

        private void textBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the barcode box only moves focus to the quantity box; Enter there adds the
            // line.
            KeyPressEventArgs enter = new KeyPressEventArgs((Convert.ToChar(Keys.Enter)));
            //if enter pressed
            if (e.KeyChar == enter.KeyChar)
            {
                searchBarcode = textBarcode.Text;
                textQuantity.Focus();
            }
        }

        private void textQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPressEventArgs enter = new KeyPressEventArgs((Convert.ToChar(Keys.Enter)));
            //if enter pressed
            if (e.KeyChar == enter.KeyChar)
            {
                AddItem_Single();
            }
        }

        private void buttonAddItem2_Click(object sender, EventArgs e)
        {
            AddItem_Single();
        }

        private void AddItem_Single()
        {
            // The barcode is reread here because the Add Item button can be used without pressing
            // Enter first.
            searchBarcode = textBarcode.Text;
            mQty = cConvert.ToDecimal(textQuantity.Text);

            // A quantity that converts to 0 becomes 1, so a scan with no quantity adds one unit;
            // negative values pass through unchanged.
            if (mQty == 0)
                mQty = 1;

            bHeader.AddDetail(searchBarcode, QueryStrategy.Normal, mQty, false);

            mDetailListGV.RefreshData();
            // Clearing both boxes and refocusing the barcode readies the form for the next scan.
            textBarcode.Text = "";
            textQuantity.Text = "";
            searchBarcode = "";
            textBarcode.Focus();
        }

        private void buttonRemoveItem_Click(object sender, EventArgs e)
        {
            //get current temporary header from the temp lists
            try
            {
                // GetDataSourceRowIndex maps the focused grid row, which may be sorted, to its
                // index in the detail list. Any exception, such as one from having no focused row,
                // is swallowed, and the grid is refreshed anyway.
                cTransDetailTemp mDetail = bHeader.TransferDetails[mDetailListGV.GetDataSourceRowIndex(
                                    mDetailListGV.FocusedRowHandle)];
                
                //check to see if this is a new transfer detail
                //if so then just remove
                //if not then set qty to 0 and remove
                if (cTransferDetail.isNullEntity(mDetail.TransferDetail))
                    bHeader.TransferDetails.Remove(mDetail);
                else
                {
                    // A detail already backed by an entity is unlinked from its transfer and item
                    // and zeroed, so the entity is changed rather than deleted before the wrapper
                    // leaves the list.
                    TransferDetail mDet = mDetail.TransferDetail;
                    mDet.TransferId = null;
                    mDet.ItemNum = null;
                    mDet.Quantity = 0;
                    mDet.OrigQuantity = 0;

                    bHeader.TransferDetails.Remove(mDetail);
                }
                    
            }
            catch
            {
            }

            mDetailListGV.RefreshData();
        }

        private void buttonItemList_Click(object sender, EventArgs e)
        {
            //Show item inventory list
            try
            {
                // Each selection whose Qty converts to 0 is skipped; the local mQty hides the
                // field of the same name. Any exception is swallowed.
                List<cInvSelect> mList = xInvSelectList.ShowForm();

                //if there are items in return list
                if (mList.Count > 0)
                {
                    foreach (cInvSelect binv in mList)
                    {
                        //Add item
                        decimal mQty = cConvert.ToDecimal(binv.Qty);

                        if (mQty != 0)
                        {
                            bHeader.AddDetail(binv.Sku, QueryStrategy.Normal, mQty, false);
                        }
                    }
                }
            }
            catch 
            {
            }

            mDetailListGV.RefreshData();
        }

        private void buttonSaveChanges_Click(object sender, EventArgs e)
        {
            // With no lines, nothing is saved and the form stays open.
            if (bHeader.TransferDetails.Count == 0)
                DevExpress.XtraEditors.XtraMessageBox.Show("Cannot save a blank transfer.");
            else
            {
                // Both ids are reread from the lookups so GenerateTransfer builds the entities
                // from what is on screen.
                bHeader.InvGroupId_Dest = cConvert.ToInt64Var(mInvGroupDestLE.EditValue);
                bHeader.InvGroupId_Source = cConvert.ToInt64Var(mInvGroupSrcLE.EditValue);

                bHeader.GenerateTransfer();
                cPersMgr.SaveChanges_base();

                mReturn = bHeader.TransferHeader;
                this.Close();
            }
        }

        /// <summary>
        /// Cancelled or received transfers get no state change here, but the method still saves,
        /// returns the header and closes. Otherwise a shipped transfer is received and an unshipped
        /// one is shipped.
        /// </summary>
        private void buttonShipReceive_Click(object sender, EventArgs e)
        {
            //check if cancelled then dont do anything
            if (bHeader.isCancelled) { }
            else
            {
                //check Received
                if (!bHeader.isReceived)
                {
                    //check shipped
                    if (bHeader.isShipped)
                        bHeader.ReceiveTransfer();
                    else
                        bHeader.ShipTransfer();
                }
            }

            cPersMgr.SaveChanges_base();
            mReturn = bHeader.TransferHeader;
            this.Close();
        }

        /// <summary>
        /// Only the inventory group on the acting side may press the button. Example: a new
        /// Outgoing transfer has its source set to the current group, so "Ship Transfer" is
        /// enabled. Once it is shipped, the button reads "Receive Transfer" and is enabled only
        /// where the destination equals the current group. Cancel stays enabled until the transfer
        /// is cancelled or received.
        /// </summary>
        private void CheckShipReceive()
        {
            if (bHeader.isCancelled)
            {
                buttonShipReceive.Enabled = false;
                buttonCancelTransfer.Enabled = false;
            }
            else if (bHeader.isReceived)
            {
                buttonShipReceive.Enabled = false;
                buttonCancelTransfer.Enabled = false;
            }
            else
            {
                if (bHeader.isShipped)
                {
                    buttonShipReceive.Text = "Receive Transfer";
                    buttonShipReceive.Enabled = (cConvert.ToInt64Var(bHeader.InvGroupId_Dest)
                        == cCompany.currentInvGroupId);
                }   
                else
                {
                    buttonShipReceive.Text = "Ship Transfer";
                    buttonShipReceive.Enabled = (cCompany.currentInvGroupId
                        == cConvert.ToInt64Var(bHeader.InvGroupId_Source));
                }
            }
        }

        /// <summary>
        /// Cancelled or received transfers only show a message and keep the form open. Shipped and
        /// unshipped transfers follow the same path: cancel, save, return the header, close.
        /// </summary>
        private void buttonCancelTransfer_Click(object sender, EventArgs e)
        {
            if (bHeader.isCancelled)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Cannot cancel an already cancelled transfer.");
            }
            else if (bHeader.isReceived)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Cannot cancel a received transfer.");
            }
            else if (bHeader.isShipped)
            {
                bHeader.CancelTransfer();
                cPersMgr.SaveChanges_base();
                mReturn = bHeader.TransferHeader;
                this.Close();
            }
            else
            {
                bHeader.CancelTransfer();
                cPersMgr.SaveChanges_base();
                mReturn = bHeader.TransferHeader;
                this.Close();
            }
        }
    }
}
