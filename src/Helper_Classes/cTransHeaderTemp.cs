/*
 * Holds an editable, in-memory copy of a stock transfer between two inventory groups: a header
 * with comment, notes, freight and totals, a list of cTransDetailTemp lines, and an optional link
 * to a stored TransferHeader entity. A new transfer starts empty, while an existing one is loaded
 * from its entity, which also supplies the line list. AddDetail looks up a scanned item and either
 * grows a matching line or appends a new one, then CalcTotals refreshes the totals.
 * GenerateTransfer copies the working values onto new or existing header and detail entities and
 * returns them for saving. The ship, receive and cancel methods then move stock using the
 * quantities held on those saved detail entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Model;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;




namespace FrontEndV1_4.Helper_Classes
{
    //-----------------------------------------------------------------------------------------------------------//
    public class cTransHeaderTemp
    //-----------------------------------------------------------------------------------------------------------//
    {
        //-------------------------------------------------------------------------------------------------------//
        // default constructiior
        public cTransHeaderTemp()
        {
            // Starts with no linked entity, so the status properties read false and
            // GenerateTransfer will create a new header. The detail list is empty but not null, so
            // AddDetail and CalcTotals can use it at once.
            Comment = "";
            DocName = "";
            Freight = 0;
            InvGroupId_Dest = null;
            InvGroupId_Source = null;
            Notes = "";
            TotalCost = 0;
            TotalItemCount = 0;

            TransferDetails = new List<cTransDetailTemp> { };
            TransferHeader = null;
        }
        //-------------------------------------------------------------------------------------------------------//
        // non-default constructor
        public cTransHeaderTemp(TransferHeader transferHeader)
        {
            // TransferNum becomes DocName, which the stock updates use in their memo text
            // "Transfer: {DocName}". Totals are not recomputed here: TotalCost keeps the stored
            // value and TotalItemCount stays 0 until CalcTotals runs, for example after the next
            // AddDetail.
            Comment = transferHeader.Comment;
            DocName = transferHeader.TransferNum;
            Freight = cConvert.ToDecimal(transferHeader.Freight);
            InvGroupId_Dest = transferHeader.InvGroupIdDest;
            InvGroupId_Source = transferHeader.InvGroupIdSource;
            Notes = transferHeader.Notes;
            TotalCost = cConvert.ToDecimal(transferHeader.TotalCost);
            TotalItemCount = 0;
            TransferDetails = cTransDetailTemp.BuildList(transferHeader);
            // Keeping the entity link lets GenerateTransfer update this header rather than create
            // a second one, and lets the status properties and ship, receive and cancel work on
            // it.
            TransferHeader = transferHeader;
        }
        //-------------------------------------------------------------------------------------------------------//

        //-------------------------------------------------------------------------------------------------------//
        // add detail to the transfer header
        public void AddDetail(string mSearchSku, QueryStrategy queryStrategy, decimal quantity, bool showError)
        //-------------------------------------------------------------------------------------------------------//
        {
            // The start time is handed to the transfer log with the step name at the end, whether
            // or not the item was found.
            DateTime timer = System.DateTime.Now;
            cTransDetailTemp transferDetail = null;

            // find the item
            Inventory aItem = cBarcode.FindInventoryItem(mSearchSku, queryStrategy);
            // An unknown code changes nothing. The message appears only when showError is true, so
            // a caller can try a code without any prompt.
            if (!cInventory.isNullEntity(aItem))
            {
                // check for existing lines to consolidate
                bool trendDetailUpdated = false;

                // A lotto payout is always added as a new line with quantity -1, whatever quantity
                // was passed, and is never merged. Two payout scans therefore give two lines of -1
                // each.
                if (aItem.IsLottoPayout == true)
                {
                    trendDetailUpdated = false;
                    quantity = -1;
                }
                else if (FrontEndV1_4.Settings.TerminalSettings.Default.ConsolidateLikeItems)
                {
                    // Lines match on ItemNum alone, and Find returns the first match, so at most
                    // one existing line is changed by a scan.
                    Predicate<cTransDetailTemp> findItemNum = delegate (cTransDetailTemp pData) { return pData.ItemNum == aItem.ItemNum; }; 
                    
                    // If the search throws, the flag stays false and the scan falls through to
                    // adding a new line.
                    try
                    {
                        cTransDetailTemp ourline = TransferDetails.Find(findItemNum);

                        if (ourline != null)
                        {
                            // A merged scan grows the existing line by the quantity added.
                            ourline.Quantity += quantity;

                            trendDetailUpdated = true;
                        }
                    }
                    catch
                    {}
                }

                // if we updated a prior line skip adding a new one
                if (!trendDetailUpdated)
                {
                    bool useOverrides = false;
                    long webOrderId = 0;
                    List<cDocPackItem> packageList = new List<cDocPackItem> { };

                    // attach any package items
                    if (aItem.IsPackage == true)
                    {
                        packageList = cDocPackItem.buildList(aItem);
                    }

                    decimal priceUsed;
                    priceUsed = cInventory.GetPrice(aItem, useOverrides, webOrderId);

                    // The line is built from the inventory item and the quantity, which is -1 for
                    // a lotto payout.
                    transferDetail = new cTransDetailTemp(aItem, quantity);

                    // Appended at the end, so lines that were not merged keep their scan order.
                    TransferDetails.Add(transferDetail);
                }
                // Totals are recomputed after both a merge and an append, so TotalCost and
                // TotalItemCount match the list after every scan that found an item.
                CalcTotals();
            }
            else if (showError == true)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Item Not Found");
            }

            cDebug.log_Transfer("Add Detail", timer);
        }

        //-------------------------------------------------------------------------------------------------------//
        // recalculate total cost and item count from the detail lines
        public void CalcTotals()
        //-------------------------------------------------------------------------------------------------------//
        {
            // Sums every line starting from zero. For example, lines with ExtCost 10.00 and 4.50
            // and quantities 2 and 1 give TotalCost 14.50 and TotalItemCount 3, and a lotto payout
            // line of -1 lowers the count by one. An empty list sets both totals to 0.
            decimal ext = new decimal();
            decimal qty = new decimal();

            foreach (cTransDetailTemp detailLine in TransferDetails)
            {
                ext = ext + detailLine.ExtCost;
                qty = qty + detailLine.Quantity;
            }

            TotalCost = ext;
            TotalItemCount = qty;
        }
        //-------------------------------------------------------------------------------------------------------//
        // cancel transfer - adds back values required
        public bool CancelTransfer()
        //-------------------------------------------------------------------------------------------------------//
        {
            // With no linked entity there is nothing stored to cancel, so the result is false. A
            // transfer that is neither shipped nor received is only flagged as cancelled, with no
            // stock change.
            if (!cTransferHeader.isNullEntity(TransferHeader))
            {
                if (TransferHeader.IsReceived == true)
                {
                    // Once the transfer is received, cancelling is refused and nothing changes.
                    return false;
                }
                else if (TransferHeader.IsShipped == true)
                {
                    // Cancelling a shipped transfer gives the shipped quantities back to the
                    // source group under a checkpoint. For example, a line of 5 that was taken out
                    // as -5 is added back as +5.
                    cPersMgr.BeginCheckpoint();
                    foreach (cTransDetailTemp transferLine in TransferDetails)
                    {
                        TransferDetail tDetail = transferLine.TransferDetail;
                        // A failure on one line, such as a line with no TransferDetail entity yet,
                        // puts back the lines already restored, and the transfer stays shipped.
                        try
                        {
                            // The quantity is read from the saved detail entity, not from the
                            // working line, so edits made after the last GenerateTransfer are not
                            // what is given back.
                            long qty = cConvert.ToInt64(tDetail.Quantity);
                            long? invGroupId = TransferHeader.InvGroupIdSource;

                            // The memo names the transfer by DocName and the last argument names
                            // the action, so the ship, receive and cancel movements can be told
                            // apart.
                            cQtyUpdate.UpdateQty(tDetail.ItemNum, invGroupId, qty, string.Format("Transfer: {0}", DocName),
                                "POS Transfer Cancel");
                        }
                        catch (Exception ex)
                        {
                            cPersMgr.RollbackCheckpoint();
                            DevExpress.XtraEditors.XtraMessageBox.Show("Transfer not cancelled: " + ex.Message);
                            return false;
                        }
                    }
                }

                // Only the cancelled flag is set here, and IsShipped keeps its value.
                TransferHeader.IsCanceled = true;

                return true;
            }
            else
            {
                return false;
            }
        }

        //-------------------------------------------------------------------------------------------------------//
        // comment
        public String Comment { get; set; }
        //-------------------------------------------------------------------------------------------------------//

        //-------------------------------------------------------------------------------------------------------//
        // docname
        public String DocName { get; set; }
        //-------------------------------------------------------------------------------------------------------//

        //-------------------------------------------------------------------------------------------------------//
        // freight
        public decimal Freight { get; set; }
        //-------------------------------------------------------------------------------------------------------//

        //-------------------------------------------------------------------------------------------------------//
        // generate the transfer entity list - to save
        public EntityList<Entity> GenerateTransfer()
        //-------------------------------------------------------------------------------------------------------//
        {
            // The start time for the transfer log entry written just before returning.
            DateTime timer = System.DateTime.Now;
            TransferHeader transferHeader = null;
            EntityList<Entity> entityList = new EntityList<Entity>();

            // check if exists, if not build new
            if (cTransferHeader.isNullEntity(TransferHeader))
            {
                transferHeader = cTransferHeader.CreateNew();
                this.TransferHeader = transferHeader;
            }
            else
            {
                transferHeader = this.TransferHeader;
            }

            // update or set header values
            transferHeader.Comment = Comment;
            transferHeader.CreatedBy = cCompany.LocationId;
            transferHeader.EmployeeId = cEmployee.EmployeeId;
            transferHeader.Freight = Freight;
            transferHeader.InvGroupIdDest = this.InvGroupId_Dest;
            transferHeader.InvGroupIdSource = this.InvGroupId_Source;
            transferHeader.IsCanceled = false;
            transferHeader.IsDefectiveShipment = false;
            transferHeader.IsPOHold = false;
            transferHeader.IsReceived = false;
            transferHeader.IsShipped = false;
            transferHeader.Notes = Notes;
            transferHeader.PoHeaderId = null;
            transferHeader.ReceiveTimeStamp = null;
            transferHeader.ReceiveUser = null;
            transferHeader.ShipTimeStamp = null;
            transferHeader.ShipUser = null;
            transferHeader.SOId = null;
            transferHeader.TotalCost = TotalCost;
            transferHeader.TransferDateTime = DateTime.Now;
            transferHeader.WebOrderId = null;
            // The header goes first in the returned list, ahead of its detail entities.
            entityList.Add(transferHeader);

            // iterate over the transferDetail lines, update or add detail lines
            foreach (cTransDetailTemp detail in TransferDetails)
            {
                TransferDetail transferDetail = null;

                // A line with no detail entity gets a new one tied to the header's TransferId, and
                // the link is stored on the line so the next call updates it. OrigQuantity is set
                // only here, so it keeps the quantity from the first save while Quantity follows
                // later edits.
                if (cTransferDetail.isNullEntity(detail.TransferDetail))
                {
                    transferDetail = TransferDetail.Create(Form1.mPersMgr, cCompany.CompanyCode, detail.ItemNum, transferHeader.TransferId);
                    transferDetail.OrigQuantity = cConvert.ToInt64(detail.Quantity);

                    detail.TransferDetail = transferDetail;
                }
                else
                    transferDetail = detail.TransferDetail;

                // Cost and Quantity are refreshed on every call for both new and existing lines.
                // Quantity becomes a whole number through cConvert.ToInt64, and RsvdQty is reset
                // to 0.
                transferDetail.Cost = detail.Cost;
                transferDetail.Quantity = cConvert.ToInt64(detail.Quantity);
                transferDetail.RsvdQty = 0;

                entityList.Add(transferDetail);
            }

            cDebug.log_Transfer("Generate Transfer", timer);
            return entityList;
        }

        //-------------------------------------------------------------------------------------------------------//
        // getters/setters for InvGroupId_Dest
        public long? InvGroupId_Dest { get; set; }
        //-------------------------------------------------------------------------------------------------------//

        //-------------------------------------------------------------------------------------------------------//
        // getters/setters for InvGroupId_Source
        public long? InvGroupId_Source { get; set; }
        //-------------------------------------------------------------------------------------------------------//

        //-------------------------------------------------------------------------------------------------------//
        // return whether this is a cancelled transfer
        public bool isCancelled
        //-------------------------------------------------------------------------------------------------------//
        {
            // With no linked entity, as for a transfer not yet generated, this reads as not
            // cancelled. Otherwise the stored IsCanceled flag is read through cConvert.ToBool.
            get 
            {
                if (cTransferHeader.isNullEntity(TransferHeader))
                    return false;
                else
                    return cConvert.ToBool(TransferHeader.IsCanceled);
            }
        }
        //-------------------------------------------------------------------------------------------------------//

        //-------------------------------------------------------------------------------------------------------//
        // return whether this is a received transfer
        public bool isReceived
        //-------------------------------------------------------------------------------------------------------//
        {
            get 
            {
                // Same rule as isCancelled, reading the stored IsReceived flag.
                if (cTransferHeader.isNullEntity(TransferHeader))
                    return false;
                else
                    return cConvert.ToBool(TransferHeader.IsReceived);
            }
        }
        //-------------------------------------------------------------------------------------------------------//

        //-------------------------------------------------------------------------------------------------------//
        // return whether this is a shipped transfer
        public bool isShipped
        //-------------------------------------------------------------------------------------------------------//
        {
            get 
            {
                // Same rule as isCancelled, reading the stored IsShipped flag.
                if (cTransferHeader.isNullEntity(TransferHeader))
                    return false;
                else
                    return cConvert.ToBool(TransferHeader.IsShipped);
            }
        }

        //-------------------------------------------------------------------------------------------------------//
        // notes
        public String Notes { get; set; }
        //-------------------------------------------------------------------------------------------------------//

        //-------------------------------------------------------------------------------------------------------//
        // receive transfer - update value to store
        public void ReceiveTransfer()
        //-------------------------------------------------------------------------------------------------------//
        {
            // Receiving adds each line's stored quantity to the destination group, so a line of 5
            // adds +5 there. Nothing happens without a linked entity. The method returns nothing,
            // so success shows only through isReceived.
            if (!cTransferHeader.isNullEntity(TransferHeader))
            {
                cPersMgr.BeginCheckpoint();
                foreach (cTransDetailTemp transferLine in TransferDetails)
                {
                    TransferDetail tDetail = transferLine.TransferDetail;
                    // A failing line puts back the lines already added, and the header is not
                    // marked received.
                    try
                    {
                        // As with cancel, the quantity comes from the saved detail entity, but
                        // here the destination group gets it instead of the source.
                        long qty = cConvert.ToInt64(tDetail.Quantity);
                        long? invGroupId = TransferHeader.InvGroupIdDest;

                        cQtyUpdate.UpdateQty(tDetail.ItemNum, invGroupId, qty, string.Format("Transfer: {0}", DocName),
                            "POS Transfer Receive");
                    }
                    catch (Exception ex)
                    {
                        cPersMgr.RollbackCheckpoint();
                        DevExpress.XtraEditors.XtraMessageBox.Show("Transfer not received: " + ex.Message);
                        return;
                    }
                }

                // The status, time and employee are set only after every line's update succeeded.
                TransferHeader.IsReceived = true;
                TransferHeader.ReceiveTimeStamp = System.DateTime.Now;
                TransferHeader.ReceiveUser = cEmployee.EmployeeId;
            }
        }

        //-------------------------------------------------------------------------------------------------------//
        // ship transfer - update value to store
        public void ShipTransfer()
        //-------------------------------------------------------------------------------------------------------//
        {
            // Shipping takes each line's stored quantity out of the source group as a negative
            // change, so a line of 5 becomes -5. Nothing happens without a linked entity.
            if (!cTransferHeader.isNullEntity(TransferHeader))
            {
                cPersMgr.BeginCheckpoint();
                foreach (cTransDetailTemp transferLine in TransferDetails)
                {
                    TransferDetail tDetail = transferLine.TransferDetail;
                    try
                    {
                        // Quantities come from the saved detail entity, so a line added since the
                        // last GenerateTransfer has no entity: the catch below then puts back the
                        // lines already taken out, and the header is not marked shipped.
                        long qty = 0 - cConvert.ToInt64(tDetail.Quantity);
                        long? invGroupId = TransferHeader.InvGroupIdSource;

                        cQtyUpdate.UpdateQty(tDetail.ItemNum, invGroupId, qty, string.Format("Transfer: {0}", DocName),
                            "POS Transfer Ship");
                    }
                    catch (Exception ex)
                    {
                        cPersMgr.RollbackCheckpoint();
                        DevExpress.XtraEditors.XtraMessageBox.Show("Transfer not shipped: " + ex.Message);
                        return;
                    }
                }

                // Reached only when every line's update succeeded. The header then records the
                // ship time and the employee from cEmployee.EmployeeId.
                TransferHeader.IsShipped = true;
                TransferHeader.ShipTimeStamp = System.DateTime.Now;
                TransferHeader.ShipUser = cEmployee.EmployeeId;
                
            }
        }

        //-------------------------------------------------------------------------------------------------------//
        // total cost attribute
        public decimal TotalCost { get; set; }
        //-------------------------------------------------------------------------------------------------------//

        //-------------------------------------------------------------------------------------------------------//
        // total item count attribute
        public decimal TotalItemCount { get; set; }
        //-------------------------------------------------------------------------------------------------------//

        //-------------------------------------------------------------------------------------------------------//
        // transfer detail list
        public List<cTransDetailTemp> TransferDetails { get; set; }
        //-------------------------------------------------------------------------------------------------------//

        //-------------------------------------------------------------------------------------------------------//
        // tranferHeader entity link
        public TransferHeader TransferHeader { get; set; }
        //-------------------------------------------------------------------------------------------------------//
    }
}
