/*
 * Splits cart detail lines into one-unit entries so coupons can be matched per unit, then writes
 * coupon results back to the details. BuildList turns each eligible cDocDetailTemp into one
 * cDocListItem per unit, all pointing at the shared detail and starting at the undiscounted price.
 * The caller sets Price and SaleCouponId on the units it discounts. UpdateDetail then folds each
 * unit's discount into its detail, splitting off a one-unit detail when only part of a line gets
 * the coupon. cDocListSort orders units by original price, highest first.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using Model;
using FrontEndV1_4.Prompts;
using System.Linq.Expressions;


namespace FrontEndV1_4.Helper_Classes {
    public class cDocListItem {

        /// <summary>
        /// The source detail line; several list items can share it, and UpdateDetail changes it in
        /// place.
        /// </summary>
        public cDocDetailTemp cDocDetailTemp;
        public Inventory Inventory;
        public bool isArPayment;
        public decimal OrigPrice;
        /// <summary>
        /// Per-unit price after any coupon; it starts equal to OrigPrice, and DiscAmt is the gap
        /// between the two.
        /// </summary>
        public decimal Price;
        public decimal Quantity;
        public Int64? SaleCouponId = null;

        #region Methods

        /// <summary>
        /// Constructing also resets the detail itself to its original price with no discount or
        /// coupon, so any earlier coupon on that detail is cleared before matching starts.
        /// </summary>
        public cDocListItem(cDocDetailTemp pItem) {
            this.cDocDetailTemp = pItem;
            this.Inventory = pItem.Inventory;
            this.isArPayment = pItem.isArPayment;
            this.OrigPrice = pItem.OrigPrice;
            this.Price = pItem.OrigPrice;
            this.SaleCouponId = null;
            pItem.DiscAmt = 0;
            pItem.Price = pItem.OrigPrice;
            pItem.SaleCouponId = null;
        }

        public static List<cDocListItem> BuildList(cDocDetailTemp pItem) {
            List<cDocListItem> fDocItems = new List<cDocListItem>();
            // One item per unit; the loop runs while i < Quantity, so 3 gives three items, 2.5
            // also gives three, and zero or a negative quantity gives none.
            for (int i = 0; i < pItem.Quantity; i++) {
                fDocItems.Add(new cDocListItem(pItem));
            }
            return fDocItems;
        }

        public static List<cDocListItem> BuildList(List<cDocDetailTemp> pList) {
            List<cDocListItem> fDocItems = new List<cDocListItem>();
            foreach (cDocDetailTemp Docdetail in pList) {
                // Details that already carry a discount without a coupon are left out, so coupons
                // are not applied on top of them; this check reads DiscAmt before the constructor
                // would reset it.
                if (Docdetail.DiscAmt > 0 && Docdetail.SaleCouponId == null) {
                    continue;
                }
                else fDocItems.AddRange(BuildList(Docdetail));               
            }
            return fDocItems;
        }

        /// <summary>
        /// When the coupon covers one unit of a multi-unit line that has no coupon, returns a new
        /// one-unit detail that the caller must add to the document; otherwise adjusts the existing
        /// detail in place and returns null.
        /// </summary>
        public cDocDetailTemp UpdateDetail() {
            if (this.SaleCouponId != null) {
                if (this.cDocDetailTemp.SaleCouponId == null && this.cDocDetailTemp.Quantity > 1) {
                    cDocDetailTemp fNewDetail = new cDocDetailTemp(this.cDocDetailTemp);
                    fNewDetail.Quantity = 1;
                    this.cDocDetailTemp.Quantity -= 1;

                    fNewDetail.Price = fNewDetail.OrigPrice - this.DiscAmt;
                    fNewDetail.SaleCouponId = this.SaleCouponId;

                    return fNewDetail;

                }
                else {
                    // The unit's discount is spread over the detail's quantity and taken off its
                    // Price: OrigPrice 10 and Price 7 give DiscAmt 3, so a one-unit detail goes
                    // from 10 to 7; a zero Quantity makes this division throw.
                    decimal fStoredDiscAmt = this.DiscAmt / this.cDocDetailTemp.Quantity;

                    this.cDocDetailTemp.Price -= fStoredDiscAmt;
                    this.cDocDetailTemp.SaleCouponId = this.SaleCouponId;

                }
            }
            return null;
        }
        #endregion

        #region Getters


        /// <summary>
        /// Each text getter returns an empty string when any part of the lookup throws, for example
        /// a null Inventory or a failed cast.
        /// </summary>
        public string Category {
            get {
                try {
                    return ((CategoriesDataRow)(this.Inventory.Categories)).Description;
                }
                catch {
                    return "";
                }
            }
        }

        public string Department {
            get {
                try {
                    return this.Inventory.DepartmentName;
                }
                catch {
                    return "";
                }
            }
        }    

        public string Description {
            get {
                try {
                    return ((InventoryDataRow)(this.Inventory)).Description;
                }
                catch {
                    return "";
                }
            }
        }

        public string Description2 {
            get {
                try {
                    return ((InventoryDataRow)(this.Inventory)).Description2;
                }
                catch {
                    return "";
                }
            }
        }

        public string Description3 {
            get {
                try {
                    return ((InventoryDataRow)(this.Inventory)).Description3;
                }
                catch {
                    return "";
                }
            }
        }

        public string Description4 {
            get {
                try {
                    return ((InventoryDataRow)(this.Inventory)).Description4;
                }
                catch {
                    return "";
                }
            }
        }

        public decimal DiscAmt {
            get {
                try {
                    return this.OrigPrice - this.Price;
                }
                catch {
                    return 0;
                }
            }
        }

        /// <summary>
        /// A fraction, not a percentage: a discount of 3 on 10 gives 0.3; an OrigPrice of zero
        /// makes the division throw, and the catch leaves 0.
        /// </summary>
        public decimal DiscPerc {
            get {
                decimal t = 0;              

                try {
                    t = this.DiscAmt / this.OrigPrice;
                }
                catch {}

                return t;                    
            }
        }

        public string Sku {
            get {
                try {
                    return ((InventoryDataRow)(this.Inventory)).Sku;
                }
                catch {
                    return "";
                }
            }
        }

        public string SubCategory {
            get {
                try {
                    return ((SubCategoryDataRow)(((InventoryDataRow)(this.Inventory)).SubCategory)).Description;
                }
                catch {
                    return "";
                }
            }
        }

        public string Vendor {
            get {
                try {
                    return ((VendorDataRow)(((InventoryDataRow)(this.Inventory)).Vendor)).Company;
                }
                catch {
                    return "";
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// Orders list items by OrigPrice, highest first, placing null items after all non-null ones.
    /// </summary>
    public class cDocListSort : IComparer<cDocListItem> {

        public int Compare(cDocListItem pItem1, cDocListItem pItem2) {
            if (pItem1 == null & pItem2 == null) return 0;

            else if (pItem2 == null) return -1;

            else if (pItem1 == null) return 1;

            else {
                // If x is greater than y, return -1. 
                int t = decimal.Compare(pItem2.OrigPrice, pItem1.OrigPrice);
                // The arguments are swapped, so items priced 10 and 5 compare as
                // decimal.Compare(5, 10) = -1 and the 10 item sorts first.
                return t;
            }
        }
    }



}
