/*
 * Describes a label print request: which Inventory item, how many labels, printer settings, and
 * text fields for use when no item is attached. Barcode and the four Description properties read
 * live from the attached Inventory and fall back to their backing fields only when Inventory is
 * null. The other text properties are plain storage. BuildList turns inventory items or receiving
 * lines into requests, which cLabelData.CreateLabels expands into labels.
 */
using System;
using System.Collections.Generic;
using IdeaBlade.Persistence;
using Model;

namespace FrontEndV1_4.Helper_Classes {

    public class cLabelPref {

        /// <summary>
        /// These backing fields are read only while Inventory is null. A value set while an item is
        /// attached is stored but hidden until Inventory is cleared.
        /// </summary>
        private string _barcode;
        private string _description;
        private string _description2;
        private string _description3;
        private string _description4;

        /// <summary>
        /// Defaults to one label with empty printer names. LabelSize and the text fields stay null.
        /// </summary>
        public cLabelPref() {
            Inventory = null;
            LabelCount = 1;
            LabelPrinter = "";
            PrinterName = "";
        }

        public cLabelPref(Inventory pItem) {
            Inventory = pItem;
            LabelCount = 1;
            LabelPrinter = "";
            PrinterName = "";
        }

        /// <summary>
        /// LabelCount is converted from the received quantity, so receiving 5 units prints 5
        /// labels. Quantity.Value requires the line's quantity to have a value, which BuildList
        /// guarantees by filtering.
        /// </summary>
        public cLabelPref(ReceivingDetail pItem) {
            Inventory = pItem.Inventory;
            LabelCount = cConvert.ToInt(pItem.Quantity);
            LabelPrinter = "";
            PrinterName = "";
            Quantity = (int)pItem.Quantity.Value;
        }

        /// <summary>
        /// Copies printable text from a finished label. Inventory stays null, so Barcode and the
        /// Description getters return the copied text afterwards.
        /// </summary>
        public cLabelPref(cLabelData pData) {
            // LabelCount is left at 0, and CompanyName, StoreName, VendorName and the ItemLoc
            // fields are not copied.
            _barcode = pData.Barcode;
            _description = pData.Description;
            _description2 = pData.Description2;
            _description3 = pData.Description3;
            _description4 = pData.Description4;
            Price = pData.Price;
            Size = pData.Size;
            Attribute = pData.Attribute;
            Motto = pData.Motto;
            Department = pData.Department;
            ItemNumber = pData.ItemNumber;
            MSRP = pData.MSRP;
            VendorAbvName = pData.VendorAbvName;
            VendorItemNum = pData.VendorItemNum;
            Category = pData.Category;
            CostCode = pData.CostCode;
            try {
                PriceLevel1 = pData.PriceLevel1;
                PriceLevel2 = pData.PriceLevel2;
                PriceLevel3 = pData.PriceLevel3;
                PriceLevel4 = pData.PriceLevel4;
                PriceLevel5 = pData.PriceLevel5;
            } catch (Exception error) {
                cDebug.log_General("Exception caught! Error: " + error.Message + "\n Found at: \n" + error.StackTrace);
            }
        }

        #region "PROPERTIES"

        public Inventory Inventory { get; set; }
        public int      LabelCount { get; set; }
        public string   LabelPrinter { get; set; }
        public string   LabelSize { get; set; }
        public DateTime PrintDateTime { get; set; }
        public string   PrinterName { get; set; }
        public int      Quantity { get; set; }

        /// <summary>
        /// The getter reads the SKU from Inventory. A null Inventory gives the stored value, and
        /// any other failure gives an empty string.
        /// </summary>
        public string Barcode {
            get {
                try {
                    // Any failure while reading the SKU from Inventory lands in the catch and
                    // gives "".
                    if (Inventory == null) return _barcode ?? "";
                    return cString.Trim(Inventory.Sku);
                } catch {
                    return "";
                }
            }
            set { _barcode = value; }
        }

        /// <summary>
        /// Same pattern as Barcode: the value comes from Inventory, and the stored value is used
        /// when Inventory is null.
        /// </summary>
        public string Description {
            get {
                try {
                    if (Inventory == null) return _description ?? "";
                    return cString.Trim(Inventory.Description);
                } catch {
                    return "";
                }
            }
            set { _description = value; }
        }

        public string Description2 {
            get {
                try {
                    if (Inventory == null) return _description2 ?? "";
                    return cString.Trim(Inventory.Description2);
                } catch {
                    return "";
                }
            }
            set { _description2 = value; }
        }

        public string Description3 {
            get {
                try {
                    if (Inventory == null) return _description3 ?? "";
                    return cString.Trim(Inventory.Description3);
                } catch {
                    return "";
                }
            }
            set { _description3 = value; }
        }

        public string Description4 {
            get {
                try {
                    if (Inventory == null) return _description4 ?? "";
                    return cString.Trim(Inventory.Description4);
                } catch {
                    return "";
                }
            }
            set { _description4 = value; }
        }

        public string CompanyName { get; set; }
        public string StoreName { get; set; }
        public string VendorName { get; set; }
        public string VendorAbvName { get; set; }
        public string VendorItemNum { get; set; }
        public string Category { get; set; }
        public string CostCode { get; set; }
        public string Attribute { get; set; }
        public string Attribute2 { get; set; }
        public string MSRP { get; set; }
        public string Price { get; set; }
        public string Motto { get; set; }
        public string Department { get; set; }
        public string Size { get; set; }
        public string ItemNumber { get; set; }
        public string ItemNumber2 { get; set; }
        public string ItemNumber3 { get; set; }
        public string ItemNumber4 { get; set; }
        public string PriceLevel1 { get; set; }
        public string PriceLevel2 { get; set; }
        public string PriceLevel3 { get; set; }
        public string PriceLevel4 { get; set; }
        public string PriceLevel5 { get; set; }
        public string ItemLoc1 { get; set; }
        public string ItemLoc2 { get; set; }
        public string ItemLoc3 { get; set; }
        public string ItemLoc4 { get; set; }
        public string ItemLoc5 { get; set; }
        public string ItemLoc6 { get; set; }

        #endregion "PROPERTIES"

        /// <summary>
        /// One request per item, each defaulting to a single label.
        /// </summary>
        public static List<cLabelPref> BuildList(EntityList<Inventory> pList) {
            List<cLabelPref> pNewList = new List<cLabelPref>();
            foreach (Inventory item in pList) {
                pNewList.Add(new cLabelPref(item));
            }
            return pNewList;
        }

        /// <summary>
        /// For a nullable Quantity, "&gt; 0" is false when it is null. Lines without a quantity are
        /// therefore skipped, so the constructor's Quantity.Value is never reached with null. Zero
        /// and negative quantities are dropped as well.
        /// </summary>
        public static List<cLabelPref> BuildList(EntityList<ReceivingDetail> pList) {
            List<cLabelPref> pNewList = new List<cLabelPref>();
            foreach (ReceivingDetail pItem in pList) {
                if (pItem.Quantity > 0) pNewList.Add(new cLabelPref(pItem));
            }
            return pNewList;
        }
    }
}
