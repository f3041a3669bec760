/*
 * Holds the text printed on one item label, with every value already formatted as a string. A
 * label is built in one of four ways: copied from another label, from an Inventory item (looking
 * up department, vendor, cost code and store locations through other helpers), from an item plus
 * caller-supplied overrides, or from a cLabelPref. All of these except the override constructor
 * stamp PrintDateTime with the current time. The CreateLabels methods build one label and then
 * copy it once per requested count, so all copies share the same text.
 */
using System;
using System.Collections.Generic;
using Model;

namespace FrontEndV1_4.Helper_Classes {

    public class cLabelData {

        public cLabelData() { }

        /// <summary>
        /// Copies every printable field, but PrintDateTime is set to now rather than copied, so
        /// each copy carries its own creation time.
        /// </summary>
        public cLabelData(cLabelData pItem) {
            Barcode = pItem.Barcode;
            ItemNumber = pItem.ItemNumber;
            ItemNumber2 = pItem.ItemNumber2;
            ItemNumber3 = pItem.ItemNumber3;
            Description1 = pItem.Description1;
            Description2 = pItem.Description2;
            Description3 = pItem.Description3;
            Description4 = pItem.Description4;
            Size = pItem.Size;
            Attribute1 = pItem.Attribute1;
            Attribute2 = pItem.Attribute2;
            Price = pItem.Price;
            MSRP = pItem.MSRP;
            CompanyName = pItem.CompanyName;
            StoreName = pItem.StoreName;
            Motto = pItem.Motto;
            Department = pItem.Department;
            Category = pItem.Category;
            VendorName = pItem.VendorName;
            VendorAbvName = pItem.VendorAbvName;
            VendorItemNum = pItem.VendorItemNum;
            CostCode = pItem.CostCode;
            PriceLevel1 = pItem.PriceLevel1;
            PriceLevel2 = pItem.PriceLevel2;
            PriceLevel3 = pItem.PriceLevel3;
            PriceLevel4 = pItem.PriceLevel4;
            PriceLevel5 = pItem.PriceLevel5;
            ItemLoc1 = pItem.ItemLoc1;
            ItemLoc2 = pItem.ItemLoc2;
            ItemLoc3 = pItem.ItemLoc3;
            ItemLoc4 = pItem.ItemLoc4;
            ItemLoc5 = pItem.ItemLoc5;
            ItemLoc6 = pItem.ItemLoc6;

            PrintDateTime = DateTime.Now;
        }

        /// <summary>
        /// The SKU fills Barcode and all three ItemNumber fields. Company name, store name and
        /// motto come from cCompany, and CostCode is cCompany's encoding of the item cost after it
        /// is converted to decimal. The vendor item number is looked up for the item's own
        /// VendorCode.
        /// </summary>
        public cLabelData(Inventory pItem) {
            Barcode = cString.Trim(pItem.Sku);
            ItemNumber = cString.Trim(pItem.Sku);
            ItemNumber2 = cString.Trim(pItem.Sku);
            ItemNumber3 = cString.Trim(pItem.Sku);
            Description1 = cString.Trim(pItem.Description);
            Description2 = cString.Trim(pItem.Description2);
            Description3 = cString.Trim(pItem.Description3);
            Description4 = cString.Trim(pItem.Description4);
            Size = cString.Trim(pItem.Size);
            Attribute1 = cString.Trim(pItem.Attribute);
            Attribute2 = cString.Trim(pItem.Attribute2);
            Price = cConvert.ToString(pItem.Price);
            MSRP = cConvert.ToString(pItem.Msrp);
            CompanyName = cCompany.CompanyName;
            StoreName = cCompany.StoreName;
            Motto = cCompany.Motto;
            Department = cString.Trim(cInventory.DepartmentName(pItem));
            Category = cString.Trim(cInventory.CategoryName(pItem));
            VendorName = cString.Trim(cInventory.VendorName(pItem));
            VendorAbvName = cString.Trim(cInventory.VendorAbvName(pItem));
            VendorItemNum = cString.Trim(cInventory.VendorItemNum(pItem, pItem.VendorCode, IdeaBlade.Persistence.QueryStrategy.Normal));
            CostCode = cCompany.CostCode(cConvert.ToDecimal(pItem.Cost));
            PriceLevel1 = cConvert.ToString(pItem.PriceLevel1);
            PriceLevel2 = cConvert.ToString(pItem.PriceLevel2);
            PriceLevel3 = cConvert.ToString(pItem.PriceLevel3);
            PriceLevel4 = cConvert.ToString(pItem.PriceLevel4);
            PriceLevel5 = cConvert.ToString(pItem.PriceLevel5);
            // Location fields come from the active store-quantity record for this item in the
            // current inventory group. When there is none, all six become "" rather than null.
            InvStoreQuantity pQty = cInvStoreQuantity.getActive(pItem.ItemNum, cCompany.currentInvGroupId);
            if (pQty != null) {
                ItemLoc1 = cString.Trim(pQty.ItemLoc1);
                ItemLoc2 = cString.Trim(pQty.ItemLoc2);
                ItemLoc3 = cString.Trim(pQty.ItemLoc3);
                ItemLoc4 = cString.Trim(pQty.ItemLoc4);
                ItemLoc5 = cString.Trim(pQty.ItemLoc5);
                ItemLoc6 = cString.Trim(pQty.ItemLoc6);
            } else {
                ItemLoc1 = "";
                ItemLoc2 = "";
                ItemLoc3 = "";
                ItemLoc4 = "";
                ItemLoc5 = "";
                ItemLoc6 = "";
            }
            PrintDateTime = DateTime.Now;
        }

        /// <summary>
        /// A null or empty description or vendItemNum falls back to the item's own value. Price
        /// comes from cInventory.GetPrice for the given group, not from the item's Price field.
        /// Barcode and ItemNumber take the SKU untrimmed. ItemNumber2, ItemNumber3, CompanyName and
        /// VendorName are left null. PrintDateTime is not set, so it keeps default(DateTime) and
        /// PrintDate shows that date.
        /// </summary>
        public cLabelData(Inventory aItem,
                          string description,
                          long? invGroupId,
                          string storeName,
                          string itemLoc1 = "",
                          string itemLoc2 = "",
                          string itemLoc3 = "",
                          string itemLoc4 = "",
                          string itemLoc5 = "",
                          string itemLoc6 = "",
                          string vendItemNum = "") {
            Barcode = aItem.Sku;
            if (description != null && description != "")
                Description1 = description;
            else
                Description1 = cString.Trim(aItem.Description);
            Description2 = cString.Trim(aItem.Description2);
            Description3 = cString.Trim(aItem.Description3);
            Description4 = cString.Trim(aItem.Description4);
            Price = cConvert.ToString(cInventory.GetPrice(aItem, invGroupId));
            PriceLevel1 = cConvert.ToString(aItem.PriceLevel1);
            PriceLevel2 = cConvert.ToString(aItem.PriceLevel2);
            PriceLevel3 = cConvert.ToString(aItem.PriceLevel3);
            PriceLevel4 = cConvert.ToString(aItem.PriceLevel4);
            PriceLevel5 = cConvert.ToString(aItem.PriceLevel5);
            MSRP = cConvert.ToString(aItem.Msrp);
            CostCode = cCompany.CostCode(cConvert.ToDecimal(aItem.Cost));
            Size = cString.Trim(aItem.Size);
            Attribute1 = cString.Trim(aItem.Attribute);
            Attribute2 = cString.Trim(aItem.Attribute2);
            StoreName = storeName;
            Department = cString.Trim(aItem.DepartmentName);
            Category = cString.Trim(aItem.CategoryName);
            ItemNumber = aItem.Sku;
            VendorAbvName = cString.Trim(aItem.VendorAbvName);
            if (vendItemNum != null && vendItemNum != "")
                VendorItemNum = vendItemNum;
            else
                VendorItemNum = cString.Trim(aItem.VendorItemNum);
            Motto = cCompany.Motto;
            ItemLoc1 = itemLoc1;
            ItemLoc2 = itemLoc2;
            ItemLoc3 = itemLoc3;
            ItemLoc4 = itemLoc4;
            ItemLoc5 = itemLoc5;
            ItemLoc6 = itemLoc6;
        }

        /// <summary>
        /// Maps field by field. The preference's Description and Attribute go to Description1 and
        /// Attribute1. Barcode and the Description fields are read through the preference's
        /// getters, so they come from its Inventory when one is attached. ItemNumber4 and the
        /// printer settings are not carried over.
        /// </summary>
        public cLabelData(cLabelPref pData) {
            Barcode = pData.Barcode;
            ItemNumber = pData.ItemNumber;
            ItemNumber2 = pData.ItemNumber2;
            ItemNumber3 = pData.ItemNumber3;
            Description1 = pData.Description;
            Description2 = pData.Description2;
            Description3 = pData.Description3;
            Description4 = pData.Description4;
            Size = pData.Size;
            Attribute1 = pData.Attribute;
            Attribute2 = pData.Attribute2;
            Price = pData.Price;
            MSRP = pData.MSRP;
            CompanyName = pData.CompanyName;
            StoreName = pData.StoreName;
            Motto = pData.Motto;
            Department = pData.Department;
            Category = pData.Category;
            VendorName = pData.VendorName;
            VendorAbvName = pData.VendorAbvName;
            VendorItemNum = pData.VendorItemNum;
            CostCode = pData.CostCode;
            PriceLevel1 = pData.PriceLevel1;
            PriceLevel2 = pData.PriceLevel2;
            PriceLevel3 = pData.PriceLevel3;
            PriceLevel4 = pData.PriceLevel4;
            PriceLevel5 = pData.PriceLevel5;
            ItemLoc1 = pData.ItemLoc1;
            ItemLoc2 = pData.ItemLoc2;
            ItemLoc3 = pData.ItemLoc3;
            ItemLoc4 = pData.ItemLoc4;
            ItemLoc5 = pData.ItemLoc5;
            ItemLoc6 = pData.ItemLoc6;

            PrintDateTime = DateTime.Now;
        }

        public string Barcode { get; set; }
        public string ItemNumber { get; set; }
        public string ItemNumber2 { get; set; }
        public string ItemNumber3 { get; set; }
        /// <summary>
        /// Read-only alias of Description1, so data bindings that use the name Description get the
        /// first description line.
        /// </summary>
        public string Description {
            get { return Description1; }
        }
        public string Description1 { get; set; }
        public string Description2 { get; set; }
        public string Description3 { get; set; }
        public string Description4 { get; set; }
        public string Size { get; set; }
        /// <summary>
        /// Read-only alias of Attribute1.
        /// </summary>
        public string Attribute {
            get { return Attribute1; }
        }
        public string Attribute1 { get; set; }
        public string Attribute2 { get; set; }
        public string Price { get; set; }
        public string MSRP { get; set; }
        public string CompanyName { get; set; }
        public string StoreName { get; set; }
        public string Motto { get; set; }
        public string Department { get; set; }
        public string Category { get; set; }
        public string VendorName { get; set; }
        public string VendorAbvName { get; set; }
        public string VendorItemNum { get; set; }
        public string CostCode { get; set; }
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

        public DateTime PrintDateTime { get; set; }
        /// <summary>
        /// PrintDate and PrintTime format PrintDateTime with the current culture's short date and
        /// time patterns.
        /// </summary>
        public string PrintDate {
            get { return PrintDateTime.ToShortDateString(); }
        }
        public string PrintTime {
            get { return PrintDateTime.ToShortTimeString(); }
        }

        /// <summary>
        /// Returns count independent copies of label. A count of zero or less gives an empty list.
        /// </summary>
        public static List<cLabelData> CreateLabels(cLabelData label, int count) {
            List<cLabelData> pList = new List<cLabelData>();
            for (int i = 0; i < count; i++) {
                pList.Add(new cLabelData(label));
            }
            return pList;
        }

        /// <summary>
        /// The item is read once, with all its lookups, into pLabel, which then serves only as the
        /// template. For example, a count of 3 creates four objects and returns three of them.
        /// </summary>
        public static List<cLabelData> CreateLabels(Inventory pItem, int count) {
            List<cLabelData> pList = new List<cLabelData>();
            cLabelData pLabel = new cLabelData(pItem);
            for (int i = 0; i < count; i++) {
                pList.Add(new cLabelData(pLabel));
            }
            return pList;
        }

        /// <summary>
        /// Expands each preference into LabelCount labels. A preference with no Inventory is
        /// skipped.
        /// </summary>
        public static List<cLabelData> CreateLabels(List<cLabelPref> pList) {
            List<cLabelData> pNewList = new List<cLabelData>();

            foreach (cLabelPref alPref in pList) {
                if (alPref.Inventory == null)
                    continue;
                // A LabelCount of zero or less yields an empty list, which the check below skips.
                List<cLabelData> pAddList = CreateLabels(alPref.Inventory, alPref.LabelCount);
                if (pAddList.Count > 0)
                    pNewList.AddRange(pAddList);
            }
            return pNewList;
        }
    }
}
