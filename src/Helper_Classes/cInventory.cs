/*
 * Static helpers for inventory items: building filtered, paged searches, resolving prices and
 * on-hand checks, issuing new SKU numbers, and deriving display names and margin figures. Every
 * query is scoped to cCompany.CompanyCode. Lookups go either through Form1.mPersMgr, which also
 * runs the server methods for the next SKU and the item count, or through cPersMgr. Most
 * calculators wrap their work in try/catch and return an empty string or zero on failure, so
 * callers get a default value rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    public class cInventory
    {
        /// <summary>
        /// Turns the filter into one page of a query. Each text field whose _Check flag is set adds
        /// one clause, and its _Type string picks Contains, Exact or Starts With; any other string
        /// leaves the default EQ, so it behaves as Exact. Department, category, vendor and inactive
        /// always compare with EQ. Any exception leaves the result null, so callers must handle a
        /// null query.
        /// </summary>
        public static PagedRdbQuery BuildPagedQuery(cInvBuildFilter invFilter, int pageId)
        {
            PagedRdbQuery _PagedRdbQuery = null;
            try
            {
                RdbQuery _RdbQuery = new RdbQuery(typeof(Inventory));
                _RdbQuery.AddClause(InventoryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);

                #region Inventory - Sku
                if (invFilter.Sku_Check)
                {
                    EntityQueryOp _EntityQueryOp = EntityQueryOp.EQ;

                    // Example: Sku_Type "Starts With" with Sku "AB" adds a StartsWith clause on
                    // the SKU column. The same pattern repeats for the description, size and
                    // attribute fields below.
                    switch (invFilter.Sku_Type)
                    {
                        case "Contains":
                            _EntityQueryOp = EntityQueryOp.Contains;
                            break;

                        case "Exact":
                            _EntityQueryOp = EntityQueryOp.EQ;
                            break;

                        case "Starts With":
                            _EntityQueryOp = EntityQueryOp.StartsWith;
                            break;
                    }

                    _RdbQuery.AddClause(InventoryDataRow.SkuEntityColumn, _EntityQueryOp, invFilter.Sku);
                }
                #endregion Inventory - Sku

                #region Inventory - Descrip
                if (invFilter.Descrip_Check)
                {
                    EntityQueryOp _EntityQueryOp = EntityQueryOp.EQ;

                    switch (invFilter.Descrip_Type)
                    {
                        case "Contains":
                            _EntityQueryOp = EntityQueryOp.Contains;
                            break;

                        case "Exact":
                            _EntityQueryOp = EntityQueryOp.EQ;
                            break;

                        case "Starts With":
                            _EntityQueryOp = EntityQueryOp.StartsWith;
                            break;
                    }

                    _RdbQuery.AddClause(InventoryDataRow.DescriptionEntityColumn, _EntityQueryOp, invFilter.Descrip);
                }
                #endregion Inventory - Descrip

                #region Inventory - Descrip2
                if (invFilter.Descrip2_Check)
                {
                    EntityQueryOp _EntityQueryOp = EntityQueryOp.EQ;

                    switch (invFilter.Descrip2_Type)
                    {
                        case "Contains":
                            _EntityQueryOp = EntityQueryOp.Contains;
                            break;

                        case "Exact":
                            _EntityQueryOp = EntityQueryOp.EQ;
                            break;

                        case "Starts With":
                            _EntityQueryOp = EntityQueryOp.StartsWith;
                            break;
                    }

                    _RdbQuery.AddClause(InventoryDataRow.Description2EntityColumn, _EntityQueryOp, invFilter.Descrip2);
                }
                #endregion Inventory - Descrip2

                #region Inventory - Descrip3
                if (invFilter.Descrip3_Check)
                {
                    EntityQueryOp _EntityQueryOp = EntityQueryOp.EQ;

                    switch (invFilter.Descrip3_Type)
                    {
                        case "Contains":
                            _EntityQueryOp = EntityQueryOp.Contains;
                            break;

                        case "Exact":
                            _EntityQueryOp = EntityQueryOp.EQ;
                            break;

                        case "Starts With":
                            _EntityQueryOp = EntityQueryOp.StartsWith;
                            break;
                    }

                    _RdbQuery.AddClause(InventoryDataRow.Description3EntityColumn, _EntityQueryOp, invFilter.Descrip3);
                }
                #endregion Inventory - Descrip3

                #region Inventory - Descrip4
                if (invFilter.Descrip4_Check)
                {
                    EntityQueryOp _EntityQueryOp = EntityQueryOp.EQ;

                    switch (invFilter.Descrip4_Type)
                    {
                        case "Contains":
                            _EntityQueryOp = EntityQueryOp.Contains;
                            break;

                        case "Exact":
                            _EntityQueryOp = EntityQueryOp.EQ;
                            break;

                        case "Starts With":
                            _EntityQueryOp = EntityQueryOp.StartsWith;
                            break;
                    }

                    _RdbQuery.AddClause(InventoryDataRow.Description4EntityColumn, _EntityQueryOp, invFilter.Descrip4);
                }
                #endregion Inventory - Descrip4

                #region Inventory - Size
                if (invFilter.Size_Check)
                {
                    EntityQueryOp _EntityQueryOp = EntityQueryOp.EQ;

                    switch (invFilter.Size_Type)
                    {
                        case "Contains":
                            _EntityQueryOp = EntityQueryOp.Contains;
                            break;

                        case "Exact":
                            _EntityQueryOp = EntityQueryOp.EQ;
                            break;

                        case "Starts With":
                            _EntityQueryOp = EntityQueryOp.StartsWith;
                            break;
                    }

                    _RdbQuery.AddClause(InventoryDataRow.SizeEntityColumn, _EntityQueryOp, invFilter.Size);
                }
                #endregion Inventory - Size

                #region Inventory - Attribute
                if (invFilter.Attribute_Check)
                {
                    EntityQueryOp _EntityQueryOp = EntityQueryOp.EQ;

                    switch (invFilter.Attribute_Type)
                    {
                        case "Contains":
                            _EntityQueryOp = EntityQueryOp.Contains;
                            break;

                        case "Exact":
                            _EntityQueryOp = EntityQueryOp.EQ;
                            break;

                        case "Starts With":
                            _EntityQueryOp = EntityQueryOp.StartsWith;
                            break;
                    }

                    _RdbQuery.AddClause(InventoryDataRow.AttributeEntityColumn, _EntityQueryOp, invFilter.Attribute);
                }
                #endregion Inventory - Attribute

                #region Inventory - Attribute2
                if (invFilter.Attribute2_Check)
                {
                    EntityQueryOp _EntityQueryOp = EntityQueryOp.EQ;

                    switch (invFilter.Attribute2_Type)
                    {
                        case "Contains":
                            _EntityQueryOp = EntityQueryOp.Contains;
                            break;

                        case "Exact":
                            _EntityQueryOp = EntityQueryOp.EQ;
                            break;

                        case "Starts With":
                            _EntityQueryOp = EntityQueryOp.StartsWith;
                            break;
                    }

                    _RdbQuery.AddClause(InventoryDataRow.Attribute2EntityColumn, _EntityQueryOp, invFilter.Attribute2);
                }
                #endregion Inventory - Attribute2

                #region Inventory - Department
                if (invFilter.Department_Check)
                    _RdbQuery.AddClause(InventoryDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, invFilter.Department);
                #endregion Inventory - Department

                #region Inventory - Category
                if (invFilter.Category_Check)
                    _RdbQuery.AddClause(InventoryDataRow.CategoryCodeEntityColumn, EntityQueryOp.EQ, invFilter.Category);
                #endregion Inventory - Category

                #region Inventory - Vendor
                if (invFilter.Vendor_Check)
                    _RdbQuery.AddClause(InventoryDataRow.VendorCodeEntityColumn, EntityQueryOp.EQ, invFilter.Vendor);
                #endregion Inventory - Vendor

                #region Inventory - Inactive

                if (invFilter.Inactive_Check)
                {
                    _RdbQuery.AddClause(InventoryDataRow.InactiveEntityColumn, EntityQueryOp.EQ, invFilter.Inactive);
                }
                #endregion Inventory - Inactive

                #region Inventory - Price

                if (invFilter.Price_Check)
                {
                    // The price operator comes from getOpType. Only Between uses the pair of get
                    // values; every other operator compares against Price_var1 alone.
                    EntityQueryOp _EntityQueryOp = InvForms.cInvBuildFilterTypes.getOpType(invFilter.Price_Type);

                    if (_EntityQueryOp == EntityQueryOp.Between) _RdbQuery.AddClause(InventoryDataRow.PriceEntityColumn, _EntityQueryOp, invFilter.Price_var1get, invFilter.Price_var2get);
                    else _RdbQuery.AddClause(InventoryDataRow.PriceEntityColumn, _EntityQueryOp, invFilter.Price_var1);
                }
                #endregion Inventory - Price

                // Spans the department and category relations so those rows are retrieved along
                // with the inventory rows, which DepartmentName and CategoryName then read.
                _RdbQuery.AddSpan(EntityRelations.Departments_Inventory);

                _RdbQuery.AddSpan(EntityRelations.Categories_Inventory);

                var __PagedRdbQuery = new PagedRdbQuery(_RdbQuery);
                // Page size comes from user settings, pages do not overlap, and pageId selects
                // which page the caller receives.
                __PagedRdbQuery.PageSize = FrontEndV1_4.Settings.InvSettings.Default.InvPageSize;
                __PagedRdbQuery.PagesShouldOverlap = false;
                __PagedRdbQuery.CurrentPage = pageId;
                _PagedRdbQuery = __PagedRdbQuery;
            }
            catch
            {
            }
            return _PagedRdbQuery;
        }

        /// <summary>
        /// Returns the linked category's description. It returns an empty string when the item has
        /// no category code or when reading the relation throws, for example on a null pItem.
        /// </summary>
        public static string CategoryName(Inventory pItem)
        {
            string _Value = "";
            try
            {
                if (pItem.CategoryCode != null)
                    _Value = pItem.Categories.Description;
            }
            catch
            {
            }
            return _Value;
        }

        /// <summary>
        /// Enforces the no-sell-below-on-hand setting. When selling below on hand is allowed, it
        /// returns true without any query. Otherwise the on-hand amount for the item in invGroupId
        /// is compared with the requested quantity. If on hand is smaller, the method optionally
        /// shows a message box and returns false. Example: on hand 2 with quantity 3 gives false,
        /// while on hand 3 with quantity 3 gives true.
        /// </summary>
        public static bool CheckOnHand(Inventory aItem, decimal quantity, long? invGroupId)
        {
            if (!FrontEndV1_4.Settings.TerminalSettings.Default.SellBelowOnHand)
            {
                decimal onhand = cConvert.ToDecimal(cInvStoreQuantity.getOnHandQty(aItem.ItemNum, invGroupId));

                if (onhand < quantity)
                {
                    if (FrontEndV1_4.Settings.TerminalSettings.Default.NotifyNotEnoughOnHand)
                        XtraMessageBox.Show("Not Enough On Hand Quantity.");

                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Like CheckOnHand, but it returns the quantity that can be sold instead of a flag and
        /// never shows a message. The result is the requested quantity, or the on-hand amount when
        /// that is smaller and selling below on hand is disallowed. Example: on hand 3 with
        /// quantity 5 returns 3; with selling below on hand allowed it returns 5.
        /// </summary>
        public static decimal CheckOnHand2(Inventory aItem, decimal quantity, long? invGroupId)
        {
            if (!FrontEndV1_4.Settings.TerminalSettings.Default.SellBelowOnHand)
            {
                decimal onhand = cConvert.ToDecimal(cInvStoreQuantity.getOnHandQty(aItem.ItemNum, invGroupId));

                if (onhand < quantity)
                    return onhand;
            }
            return quantity;
        }

        /// <summary>
        /// Department counterpart of CategoryName: returns the related department's description, or
        /// an empty string when there is no department code or the lookup throws.
        /// </summary>
        public static string DepartmentName(Inventory pItem)
        {
            string _Value = "";
            try
            {
                if (pItem.DepartmentCode != null)
                    _Value = pItem.Departments.Description;
            }
            catch
            {
            }
            return _Value;
        }

        /// <summary>
        /// Obtains the next SKU from the server. The last SKU saved in InvSettings is converted and
        /// passed with the company code to the server method getNextSku. The reply is stored back
        /// as the new last SKU and the settings are saved, so the next call starts from it. The
        /// result and elapsed time are traced when general debugging is on. A failing server call
        /// throws out before the settings change.
        /// </summary>
        public static long GetNextSku()
        {
            DateTime _StartTime = System.DateTime.Now;
            long _Value = 0;
            if (FrontEndV1_4.Settings.InvSettings.Default.LastSysCreatedSku != null | FrontEndV1_4.Settings.InvSettings.Default.LastSysCreatedSku != "")
                _Value = cConvert.ToInt64(FrontEndV1_4.Settings.InvSettings.Default.LastSysCreatedSku);

            #region Web

            _Value = (long)Form1.mPersMgr.InvokeServerMethod(Inventory.getNextSku
                , cCompany.CompanyCode
                , _Value);
            #endregion Web
            FrontEndV1_4.Settings.InvSettings.Default.LastSysCreatedSku = cConvert.ToString((decimal?)_Value);
            FrontEndV1_4.Settings.InvSettings.Default.Save();

            string strDuration = cConvert.ToTimeDuration(_StartTime);
            string strMsg;
            strMsg = "Next Sku Number: {0}" + Environment.NewLine;
            strMsg += "Total Duration: {1}";
            TraceFns.WriteLineIf(FrontEndV1_4.Settings.DebugSettings.Default.General
                , string.Format(strMsg, _Value, strDuration));

            return _Value;
        }

        /// <summary>
        /// Starts from the server-issued SKU and steps upward until no inventory row of this
        /// company holds that SKU. Only entities already in the local cache are checked
        /// (CacheOnly). Example: the server returns 1005 and the cache holds 1005 and 1006, so the
        /// result is 1007.
        /// </summary>
        public static long GetNextSku_Local()
        {
            long _MaxSku = GetNextSku();
            bool _SkuTaken = true;

            do
            {
                // The candidate is padded with trailing spaces to 20 characters before the EQ
                // comparison; for example, 1005 becomes "1005" followed by 16 spaces.
                string _NewSku = _MaxSku.ToString().PadRight(20);
                var _RdbQuery = new RdbQuery(typeof(Inventory));
                _RdbQuery.AddClause(InventoryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
                _RdbQuery.AddClause(InventoryDataRow.SkuEntityColumn, EntityQueryOp.EQ, _NewSku);
                Inventory _Entity = cPersMgr.GetEntity<Inventory>(_RdbQuery, QueryStrategy.CacheOnly);

                // A null result, the persistence null entity, or a row without a company code all
                // count as a free SKU and end the loop.
                if (_Entity == null)
                    _SkuTaken = false;
                else if (_Entity.IsNullEntity)
                    _SkuTaken = false;
                else if (_Entity.CompanyCode == null)
                    _SkuTaken = false;
                else
                    _MaxSku += 1;
            } while (_SkuTaken);

            return _MaxSku;
        }

        /// <summary>
        /// Price for an item in one inventory group. It starts from the item's list price. When
        /// pInvGroupId is given, the item's store quantity rows are searched for that group, and
        /// the first match's StorePrice replaces the list price if it is not null. A null group id,
        /// no match or a null store price leaves the list price. Exceptions are logged and the list
        /// price is kept.
        /// </summary>
        public static decimal GetPrice(Inventory pItem, long? pInvGroupId)
        {
            Decimal decReturn = cConvert.ToDecimal(pItem.Price);
            try
            {
                if (pInvGroupId != null)
                {
                    EntityList<InvStoreQuantity> list = new EntityList<InvStoreQuantity>();
                    // Copies the related InvStoreQuantities into an EntityList so FindAll can
                    // filter them with the predicate below.
                    list.ReplaceRange(pItem.InvStoreQuantities);

                    Predicate<InvStoreQuantity> pred = delegate(InvStoreQuantity pQty)
                    {
                        if (pQty.InvGroupId == pInvGroupId) return true;
                        return false;
                    };
                    List<InvStoreQuantity> foundGroupPrice = list.FindAll(pred);

                    if (foundGroupPrice.Count > 0)
                    {
                        if (foundGroupPrice[0].StorePrice != null)
                        {
                            decReturn = cConvert.ToDecimal(foundGroupPrice[0].StorePrice);
                        }
                    }
                }
            }
            catch (Exception _Exc)
            {
                cDebug.log_Exception(_Exc);
            }
            return decReturn;
        }

        /// <summary>
        /// Price for a customer price level. When custPriceLevelUse is set and custPriceLevel is 1
        /// to 5 with a non-null matching PriceLevel value, that value is returned at once.
        /// Otherwise, including for levels outside 1 to 5 or a null level price, a store price for
        /// cCompany.currentInvGroupId overrides the list price when such a row exists. Example:
        /// level 2 with PriceLevel2 null falls through to the store price, or to the list price if
        /// there is none.
        /// </summary>
        public static decimal GetPrice(Inventory pItem, bool custPriceLevelUse, long custPriceLevel)
        {
            decimal decRet = cConvert.ToDecimal(pItem.Price);

            try
            {
                if (custPriceLevelUse)
                {
                    if (custPriceLevel == 1)
                    {
                        if (pItem.PriceLevel1 != null)
                            return cConvert.ToDecimal(pItem.PriceLevel1);
                    }
                    if (custPriceLevel == 2)
                    {
                        if (pItem.PriceLevel2 != null)
                            return cConvert.ToDecimal(pItem.PriceLevel2);
                    }
                    if (custPriceLevel == 3)
                    {
                        if (pItem.PriceLevel3 != null)
                            return cConvert.ToDecimal(pItem.PriceLevel3);
                    }
                    if (custPriceLevel == 4)
                    {
                        if (pItem.PriceLevel4 != null)
                            return cConvert.ToDecimal(pItem.PriceLevel4);
                    }
                    if (custPriceLevel == 5)
                    {
                        if (pItem.PriceLevel5 != null)
                            return cConvert.ToDecimal(pItem.PriceLevel5);
                    }
                }

                // The group comes from cCompany rather than a parameter, so the result follows
                // whichever group is current.
                InvStoreQuantity _Item = cInvStoreQuantity.getItem_StorePrice(pItem.ItemNum, cCompany.currentInvGroupId, QueryStrategy.Normal);
                if (!cInvStoreQuantity.isNullEntity(_Item))
                {
                    decRet = cConvert.ToDecimal(_Item.StorePrice);
                }
            }
            catch { }

            // After any exception decRet still holds the list price, because the store price is
            // only assigned as the last step.
            return decRet;
        }

        /// <summary>
        /// Reads one item by item number within the current company using the Normal strategy. It
        /// returns null rather than the persistence null entity when nothing matches, so callers
        /// test for null.
        /// </summary>
        public static Inventory getSingle(long? itemNum)
        {
            RdbQuery _RdbQuery = new RdbQuery(typeof(Inventory));
            _RdbQuery.AddClause(InventoryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            _RdbQuery.AddClause(InventoryDataRow.ItemNumEntityColumn, EntityQueryOp.EQ, itemNum );
            Inventory _Entity = cPersMgr.GetEntity<Inventory>(_RdbQuery, QueryStrategy.Normal);

            if (!isNullEntity(_Entity))
                return _Entity;

            return null;
        }

        /// <summary>
        /// Asks the server method getTotalCount for the company's item count and logs the elapsed
        /// time. The boxed reply is unboxed to int, and a failing call throws to the caller.
        /// </summary>
        public static int getTotalCount()
        {
            int _Value = 0;
            DateTime _StartTime = System.DateTime.Now;

            _Value = (int)Form1.mPersMgr.InvokeServerMethod(Inventory.getTotalCount
                , cCompany.CompanyCode);

            cDebug.log_General("cInventory.getTotalCount", _StartTime);

            return _Value;
        }

        /// <summary>
        /// Markup as a percentage of the initial price, falling back to Price when InitialPrice is
        /// null, rounded to two places. Example: initial price 20 with a markup amount of 8 gives 8
        /// / 20 = 0.4, so 40.00. A zero base price throws DivideByZeroException inside the try, so
        /// the result is 0.
        /// </summary>
        public static decimal InitialMarkup(Inventory pItem)
        {
            decimal _Value = 0;
            try
            {
                decimal _Amt;
                if (pItem.InitialPrice == null)
                    _Amt = cConvert.ToDecimal(pItem.Price);
                else
                    _Amt = cConvert.ToDecimal(pItem.InitialPrice);

                decimal _Markup = InitialMarkupAmt(pItem) / _Amt;
                _Value = _Markup * 100;
                _Value = decimal.Round(_Value, 2);
            }
            catch
            {
            }
            return _Value;
        }

        /// <summary>
        /// Markup amount: the initial price (or Price when that is null) minus the average cost,
        /// with Cost used instead when AvgCost is null or zero. Example: initial price 20, AvgCost
        /// 0 and Cost 12 give 8. Failures return 0.
        /// </summary>
        public static decimal InitialMarkupAmt(Inventory pItem)
        {
            decimal _Value = 0;
            try
            {
                decimal _Amt;
                if (pItem.InitialPrice == null)
                    _Amt = cConvert.ToDecimal(pItem.Price);
                else
                    _Amt = cConvert.ToDecimal(pItem.InitialPrice);

                decimal _Cost;
                if (pItem.AvgCost == null || pItem.AvgCost == 0)
                    _Cost = cConvert.ToDecimal(pItem.Cost);
                else
                    _Cost = cConvert.ToDecimal(pItem.AvgCost);

                _Value = _Amt - _Cost;
            }
            catch
            {
            }
            return _Value;
        }

        /// <summary>
        /// Same three-way absence test as in the other helpers; getSingle relies on it to turn
        /// absent rows into null.
        /// </summary>
        public static bool isNullEntity(Inventory pItem)
        {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else if (pItem.CompanyCode == null) return true;
            else return false;
        }

        /// <summary>
        /// Margin from the current Price and Cost only, ignoring AvgCost and InitialPrice; for
        /// example, price 20 and cost 15 give 5.
        /// </summary>
        public static decimal MarginAmt(Inventory pItem)
        {
            decimal _Value = 0;
            try
            {
                _Value = cConvert.ToDecimal(pItem.Price) - cConvert.ToDecimal(pItem.Cost);
            }
            catch
            {
            }
            return _Value;
        }

        /// <summary>
        /// Margin as a percentage of Price, rounded to two decimals. Example: price 20 and cost 15
        /// give 5 / 20 = 0.25, so 25.00. A zero price throws inside the try and yields 0.
        /// </summary>
        public static decimal MarginPerc(Inventory pItem)
        {
            decimal _Value = 0;
            try
            {
                decimal _Amt = MarginAmt(pItem) / cConvert.ToDecimal(pItem.Price);
                _Amt = _Amt * 100;
                _Value = decimal.Round(_Amt, 2);
            }
            catch
            {
            }
            return _Value;
        }

        /// <summary>
        /// Joins the trimmed SKU and description with one space. Unlike the other display helpers
        /// it has no try/catch, so a null pItem throws.
        /// </summary>
        public static string SkuDescription(Inventory pItem)
        {
            return string.Format("{0} {1}", cString.Trim(pItem.Sku), cString.Trim(pItem.Description));
        }

        /// <summary>
        /// Returns the vendor abbreviation through the Vendor relation, or an empty string when the
        /// item has no vendor code or the read fails.
        /// </summary>
        public static string VendorAbvName(Inventory pItem)
        {
            string _Value = "";
            try
            {
                if (pItem.VendorCode != null)
                    _Value = pItem.Vendor.VendorAbvName;
            }
            catch
            {
            }
            return _Value;
        }

        public static string VendorItemNum(Inventory pItem
            , string vendorCode
            , QueryStrategy queryStrategy)
        {
            string _Value = "";

            return _Value;
        }

        /// <summary>
        /// Like VendorAbvName, but returns the vendor's Company field.
        /// </summary>
        public static string VendorName(Inventory pItem)
        {
            string _Value = "";
            try
            {
                if (pItem.VendorCode != null)
                    _Value = pItem.Vendor.Company;
            }
            catch
            {
            }
            return _Value;
        }
    }
}
