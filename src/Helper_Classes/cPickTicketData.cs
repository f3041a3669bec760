/*
 * Builds one row of pick-ticket data per document detail, pairing the detail with the item's six
 * location values and their labels for an inventory group. Each constructor accepts one kind of
 * detail (cDocDetailTemp, PO, receipt, receiving, service, sales order or transfer), stores it,
 * derives RecordId from its Id and loads the locations. The static BuildList overloads do this for
 * a whole list. A location label is filled only when its location has text, so empty locations
 * show no caption.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using System.Collections.Generic;
using System.Windows;
using Model;
using System.Drawing;
using FrontEndV1_4.Prompts;
using System.Linq.Expressions;

namespace FrontEndV1_4.Helper_Classes
{
    public class cPickTicketData
    {

        #region Declaration

        /// <summary>
        /// Any exception from the read, such as a null docDetail or a null value, is caught and the
        /// empty string returned; among the constructors only the cDocDetailTemp one sets
        /// docDetail, so rows built from other detail kinds return empty strings from every getter
        /// of this kind.
        /// </summary>
        public string Attribute
        {

            get
            {
                string rtnString = "";

                try
                {
                    rtnString = this.docDetail.Attribute.ToString();
                }
                catch { }

                return rtnString;
            }
        }

        public string Barcode
        {

            get
            {
                string rtnString = "";

                try
                {
                    rtnString = this.docDetail.Barcode.ToString();
                }
                catch { }

                return rtnString;
            }
        }

        public string Description
        {

            get
            {
                string rtnString = "";

                try
                {
                    rtnString = this.docDetail.Description.ToString();
                }
                catch { }

                return rtnString;
            }
        }

        public string Description2
        {

            get
            {
                string rtnString = "";

                try
                {
                    rtnString = this.docDetail.Description2.ToString();
                }
                catch { }

                return rtnString;
            }
        }

        public string Description3
        {

            get
            {
                string rtnString = "";

                try
                {
                    rtnString = this.docDetail.Description3.ToString();
                }
                catch { }

                return rtnString;
            }
        }

        public string Description4
        {

            get
            {
                string rtnString = "";

                try
                {
                    rtnString = this.docDetail.Description4.ToString();
                }
                catch { }

                return rtnString;
            }
        }      

        public cDocDetailTemp docDetail { get; set; }      

        /// <summary>
        /// Set to 1 by the cDocDetailTemp constructor; the other constructors leave it at 0.
        /// </summary>
        public int groupId { get; set; }

        /// <summary>
        /// The inventory group the locations were looked up for; only the cDocDetailTemp
        /// constructor stores it.
        /// </summary>
        public Int64? InvGroupId { get; set; }

        public string ItemLoc1 { get; set; }

        /// <summary>
        /// Caption for ItemLoc1, stored with a trailing colon and left empty when ItemLoc1 has no
        /// text; the other five label and location pairs follow the same rule.
        /// </summary>
        public string ItemLoc1Label { get; set; }

        public string ItemLoc2 { get; set; }

        public string ItemLoc2Label { get; set; }

        public string ItemLoc3 { get; set; }

        public string ItemLoc3Label { get; set; }

        public string ItemLoc4 { get; set; }

        public string ItemLoc4Label { get; set; }

        public string ItemLoc5 { get; set; }

        public string ItemLoc5Label { get; set; }

        public string ItemLoc6 { get; set; }

        public string ItemLoc6Label { get; set; }

        /// <summary>
        /// Source detail references; each detail-based constructor sets the one matching its
        /// argument.
        /// </summary>
        public PODetail PODetail { get; set; }

        public string Quantity
        {

            get
            {
                string rtnString = "";

                try
                {
                    rtnString = this.docDetail.Quantity.ToString();
                }
                catch { }

                return rtnString;
            }
        }

        public ReceiptDetail ReceiptDetail { get; set; }

        public ReceivingDetail ReceivingDetail { get; set; }

        public string RecordId { get; set; }

        public ServiceDetail ServiceDetail { get; set; }

        public string Size
        {

            get
            {
                string rtnString = "";

                try
                {
                    rtnString = this.docDetail.Size.ToString();
                }
                catch { }

                return rtnString;
            }
        }

        public SODetail SODetail { get; set; }

        /// <summary>
        /// Set to 0 by the cDocDetailTemp constructor and not changed elsewhere in this class.
        /// </summary>
        public int tempId { get; set; }

        public TransferDetail TransferDetail { get; set; }

        #endregion

		
        #region Methods        

        /// <summary>
        /// Builds a row for an in-progress document line; unlike the other constructors it looks up
        /// the store record with getItem_StorePrice and QueryStrategy.Normal instead of calling
        /// LoadItemLocation, and without a try block, so a failed lookup reaches the caller.
        /// </summary>
        public cPickTicketData(cDocDetailTemp pDetail, Int64? invGroupId) {
            this.docDetail = pDetail;
            this.groupId = 1;
            this.InvGroupId = invGroupId;
            // Labels are cleared first so they stay empty when no store record is found.
            this.ItemLoc1Label = "";
            this.ItemLoc2Label = "";
            this.ItemLoc3Label = "";
            this.ItemLoc4Label = "";
            this.ItemLoc5Label = "";
            this.ItemLoc6Label = "";

            // The lookup uses the detail's ItemNum with the given group, and isNullEntity, not a
            // plain null test, decides whether a record was found.
            InvStoreQuantity fStore = cInvStoreQuantity.getItem_StorePrice(pDetail.ItemNum, invGroupId, QueryStrategy.Normal);

            if (!cInvStoreQuantity.isNullEntity(fStore)) {

                this.ItemLoc1 = cConvert.ToString(fStore.ItemLoc1);
                // For example, a company label "Aisle" with a non-empty location gives "Aisle:",
                // while an empty location leaves the label empty.
                if (this.ItemLoc1 != "") this.ItemLoc1Label = cCompany.ItemLoc1Label +":";
                this.ItemLoc2 = cConvert.ToString(fStore.ItemLoc2);
                if (this.ItemLoc2 != "") this.ItemLoc2Label = cCompany.ItemLoc2Label + ":";
                this.ItemLoc3 = cConvert.ToString(fStore.ItemLoc3);
                if (this.ItemLoc3 != "") this.ItemLoc3Label = cCompany.ItemLoc3Label + ":";
                this.ItemLoc4 = cConvert.ToString(fStore.ItemLoc4);
                if (this.ItemLoc4 != "") this.ItemLoc4Label = cCompany.ItemLoc4Label + ":";
                this.ItemLoc5 = cConvert.ToString(fStore.ItemLoc5);
                if (this.ItemLoc5 != "") this.ItemLoc5Label = cCompany.ItemLoc5Label + ":";
                this.ItemLoc6 = cConvert.ToString(fStore.ItemLoc6);
                if (this.ItemLoc6 != "") this.ItemLoc6Label = cCompany.ItemLoc6Label + ":";
            }             

            this.tempId = 0;


        }

        /// <summary>
        /// Each detail-based constructor stores its detail, sets some of the other detail
        /// references to null, and takes the inventory group from the detail itself or, for service
        /// and sales-order lines, from their header.
        /// </summary>
        public cPickTicketData(PersistenceManager pPersMgr, PODetail pDetail)
        {
            this.PODetail = pDetail;
            this.ReceiptDetail = null;
            this.ServiceDetail = null;
            this.SODetail = null;
            this.TransferDetail = null;

            this.RecordId = cConvert.ToString((Decimal)pDetail.Id);
            this.LoadItemLocation(pPersMgr, pDetail.ItemNum, pDetail.InvGroupId);
        }

        public cPickTicketData(PersistenceManager pPersMgr, ReceiptDetail pDetail)
        {
            this.ReceiptDetail = pDetail;
            this.ServiceDetail = null;
            this.SODetail = null;
            this.TransferDetail = null;

            this.RecordId = cConvert.ToString((Decimal)pDetail.Id);
            this.LoadItemLocation(pPersMgr, pDetail.ItemNum, pDetail.InvGroupId);
        }

        public cPickTicketData(PersistenceManager pPersMgr, ReceivingDetail pDetail)
        {
            this.ReceiptDetail = null;
            this.ReceivingDetail = pDetail;
            this.ServiceDetail = null;
            this.SODetail = null;
            this.TransferDetail = null;

            this.RecordId = cConvert.ToString((Decimal)pDetail.Id);
            this.LoadItemLocation(pPersMgr, pDetail.ItemNum, pDetail.InvGroupId);
        }

        public cPickTicketData(PersistenceManager pPersMgr, ServiceDetail pDetail)
        {
            this.ServiceDetail = pDetail;
            this.SODetail = null;
            this.TransferDetail = null;

            this.RecordId = cConvert.ToString((Decimal)pDetail.Id);
            // A null ServiceHeader throws here before LoadItemLocation runs, so LoadItemLocation's
            // own catch does not cover it.
            this.LoadItemLocation(pPersMgr, pDetail.ItemNum, pDetail.ServiceHeader.InvGroupId);
        }

        public cPickTicketData(PersistenceManager pPersMgr, SODetail pDetail) {
            this.ServiceDetail = null;
            this.SODetail = pDetail;
            this.TransferDetail = null;

            this.RecordId = cConvert.ToString((Decimal)pDetail.Id);
            this.LoadItemLocation(pPersMgr, pDetail.ItemNum, pDetail.SOHeader.InvGroupId);
        }

        public cPickTicketData(PersistenceManager pPersMgr, TransferDetail pDetail, bool showDestination)
        {
            this.ReceivingDetail = null;
            this.ServiceDetail = null;
            this.SODetail = null;
            this.TransferDetail = pDetail;

            this.RecordId = cConvert.ToString((Decimal)pDetail.Id);

            // Locations come from the source group by default; with showDestination true they come
            // from the destination group instead.
            long? tempgroupId = pDetail.TransferHeader.InvGroupIdSource;

            if (showDestination == true)
                tempgroupId = pDetail.TransferHeader.InvGroupIdDest;

            this.LoadItemLocation(pPersMgr, pDetail.ItemNum, tempgroupId);
        }

        /// <summary>
        /// The try wraps the whole loop, so an exception from one constructor stops the build, is
        /// logged, and the rows made so far are returned; the other BuildList overloads behave the
        /// same way, and an empty list gives an empty result.
        /// </summary>
        public static List<cPickTicketData> BuildList(PersistenceManager pPersMgr, EntityList<PODetail> detailList)
        {
            List<cPickTicketData> fTicketData = new List<cPickTicketData>();
            try
            {
                foreach (PODetail pDetail in detailList)
                {
                    fTicketData.Add(new cPickTicketData(pPersMgr, pDetail));
                }
            }
            catch (Exception ex)
            {
                cDebug.log_Exception(ex);
            }
            return fTicketData;
        }

        public static List<cPickTicketData> BuildList(PersistenceManager pPersMgr, EntityList<ReceiptDetail> detailList)
        {
            List<cPickTicketData> fTicketData = new List<cPickTicketData>();
            try
            {
                foreach (ReceiptDetail pDetail in detailList)
                {
                    fTicketData.Add(new cPickTicketData(pPersMgr, pDetail));
                }
            }
            catch (Exception ex)
            {
                cDebug.log_Exception(ex);
            }
            return fTicketData;
        }

        public static List<cPickTicketData> BuildList(PersistenceManager pPersMgr, EntityList<ReceivingDetail> detailList)
        {
            List<cPickTicketData> fTicketData = new List<cPickTicketData>();
            try
            {
                foreach (ReceivingDetail pDetail in detailList)
                {
                    fTicketData.Add(new cPickTicketData(pPersMgr, pDetail));
                }
            }
            catch (Exception ex)
            {
                cDebug.log_Exception(ex);
            }
            return fTicketData;
        }

        public static List<cPickTicketData> BuildList(PersistenceManager pPersMgr, EntityList<ServiceDetail> detailList)
        {
            List<cPickTicketData> fTicketData = new List<cPickTicketData>();
            try
            {
                foreach (ServiceDetail pDetail in detailList)
                {
                    fTicketData.Add(new cPickTicketData(pPersMgr, pDetail));
                }
            }
            catch (Exception ex)
            {
                cDebug.log_Exception(ex);
            }
            return fTicketData;
        }

        public static List<cPickTicketData> BuildList(PersistenceManager pPersMgr, EntityList<SODetail> detailList)
        {
            List<cPickTicketData> fTicketData = new List<cPickTicketData>();
            try
            {
                foreach (SODetail pDetail in detailList)
                {
                    fTicketData.Add(new cPickTicketData(pPersMgr, pDetail));
                }
            }
            catch (Exception ex)
            {
                cDebug.log_Exception(ex);
            }
            return fTicketData;
        }

        public static List<cPickTicketData> BuildList(PersistenceManager pPersMgr, EntityList<TransferDetail> detailList, bool showDestination)
        {
            List<cPickTicketData> fTicketData = new List<cPickTicketData>();
            try
            {
                foreach (TransferDetail pDetail in detailList)
                {
                    fTicketData.Add(new cPickTicketData(pPersMgr, pDetail, showDestination));
                }
            }
            catch (Exception ex)
            {
                cDebug.log_Exception(ex);
            }
            return fTicketData;
        }

        /// <summary>
        /// Fills the six locations and their labels from the active store record for the item and
        /// group; every step is inside one try, so a failure is logged and leaves whatever fields
        /// were set before it.
        /// </summary>
        public void LoadItemLocation(PersistenceManager pPersMgr, Int64? pItemNum, Int64? pInvGroupId)
        {

            try
            {
                // Labels are reset on every call, so a missing store record leaves them empty.
                this.ItemLoc1Label = "";
                this.ItemLoc2Label = "";
                this.ItemLoc3Label = "";
                this.ItemLoc4Label = "";
                this.ItemLoc5Label = "";
                this.ItemLoc6Label = "";

                InvStoreQuantity fStore = cInvStoreQuantity.getActive(pItemNum, pInvGroupId);

                // The cast to Object makes this a plain reference test, bypassing any equality
                // operator the entity type defines.
                if ((Object)fStore != null)
                {
                    this.ItemLoc1 = cConvert.ToString(fStore.ItemLoc1);
                    if (this.ItemLoc1 != "") this.ItemLoc1Label = cCompany.ItemLoc1Label + ":";
                    this.ItemLoc2 = cConvert.ToString(fStore.ItemLoc2);
                    if (this.ItemLoc2 != "") this.ItemLoc2Label = cCompany.ItemLoc2Label + ":";
                    this.ItemLoc3 = cConvert.ToString(fStore.ItemLoc3);
                    if (this.ItemLoc3 != "") this.ItemLoc3Label = cCompany.ItemLoc3Label + ":";
                    this.ItemLoc4 = cConvert.ToString(fStore.ItemLoc4);
                    if (this.ItemLoc4 != "") this.ItemLoc4Label = cCompany.ItemLoc4Label + ":";
                    this.ItemLoc5 = cConvert.ToString(fStore.ItemLoc5);
                    if (this.ItemLoc5 != "") this.ItemLoc5Label = cCompany.ItemLoc5Label + ":";
                    this.ItemLoc6 = cConvert.ToString(fStore.ItemLoc6);
                    if (this.ItemLoc6 != "") this.ItemLoc6Label = cCompany.ItemLoc6Label + ":";
                }
            }
            catch (Exception ex)
            {
                cDebug.log_Exception(ex);
            }
        }

        #endregion
    }
}
