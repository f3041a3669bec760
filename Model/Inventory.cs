// The program's entity model: items, their store quantities, barcodes, packages, coupons and speed menus.
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    #region - Inventory -
    /// <summary>The columns of table Inventory.</summary>
    public class InventoryDataRow : Entity
    {
        /// <summary>
        /// Row objects are built by the persistence layer from a System.Data DataRowBuilder rather
        /// than with plain new; this constructor only hands that builder to the base Entity, and
        /// every row class below repeats the same shape.
        /// </summary>
        public InventoryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Each EntityColumn ties a column name and CLR type to the concrete Inventory class rather
        /// than to this DataRow base, so the column belongs to the type that is actually
        /// materialized. The final argument is true only on ItemNum in this table, and ItemNum is
        /// also the value the child tables below carry to point back at an item.
        /// </summary>
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(Inventory), "ItemNum", typeof(long), true);
        /// <summary>
        /// CompanyCode sits on most tables here and is the filter both server methods on Inventory
        /// apply; as a long? a row can hold null here, and such a row never matches the company
        /// filter in those queries.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Inventory), "CompanyCode", typeof(long?), false);
        /// <summary>
        /// Sku is free text: getNextSku only considers values that are 1 to 18 digits after
        /// trimming, so a SKU containing letters or inner spaces never takes part in numbering.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(Inventory), "Sku", typeof(string), false);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Inventory), "Description", typeof(string), false);
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(Inventory), "Description2", typeof(string), false);
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(Inventory), "Description3", typeof(string), false);
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(Inventory), "Description4", typeof(string), false);
        public static readonly EntityColumn SizeEntityColumn = new EntityColumn(typeof(Inventory), "Size", typeof(string), false);
        public static readonly EntityColumn AttributeEntityColumn = new EntityColumn(typeof(Inventory), "Attribute", typeof(string), false);
        public static readonly EntityColumn Attribute2EntityColumn = new EntityColumn(typeof(Inventory), "Attribute2", typeof(string), false);
        /// <summary>
        /// DepartmentCode is a long while CategoryCode, SubCategoryCode and VendorCode are strings,
        /// matching the types of the code columns in the Departments, Categories, SubCategory and
        /// Vendor tables that the parent properties below look up.
        /// </summary>
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(Inventory), "DepartmentCode", typeof(long?), false);
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(Inventory), "CategoryCode", typeof(string), false);
        public static readonly EntityColumn SubCategoryCodeEntityColumn = new EntityColumn(typeof(Inventory), "SubCategoryCode", typeof(string), false);
        public static readonly EntityColumn VendorCodeEntityColumn = new EntityColumn(typeof(Inventory), "VendorCode", typeof(string), false);
        public static readonly EntityColumn VendorItemNumEntityColumn = new EntityColumn(typeof(Inventory), "VendorItemNum", typeof(string), false);
        /// <summary>
        /// Price and the five numbered levels are separate nullable columns, so an unset level
        /// reads as null and is distinct from a price of zero.
        /// </summary>
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(Inventory), "Price", typeof(decimal?), false);
        public static readonly EntityColumn PriceLevel1EntityColumn = new EntityColumn(typeof(Inventory), "PriceLevel1", typeof(decimal?), false);
        public static readonly EntityColumn PriceLevel2EntityColumn = new EntityColumn(typeof(Inventory), "PriceLevel2", typeof(decimal?), false);
        public static readonly EntityColumn PriceLevel3EntityColumn = new EntityColumn(typeof(Inventory), "PriceLevel3", typeof(decimal?), false);
        public static readonly EntityColumn PriceLevel4EntityColumn = new EntityColumn(typeof(Inventory), "PriceLevel4", typeof(decimal?), false);
        public static readonly EntityColumn PriceLevel5EntityColumn = new EntityColumn(typeof(Inventory), "PriceLevel5", typeof(decimal?), false);
        public static readonly EntityColumn InitialPriceEntityColumn = new EntityColumn(typeof(Inventory), "InitialPrice", typeof(decimal?), false);
        public static readonly EntityColumn MinPriceEntityColumn = new EntityColumn(typeof(Inventory), "MinPrice", typeof(decimal?), false);
        public static readonly EntityColumn MsrpEntityColumn = new EntityColumn(typeof(Inventory), "Msrp", typeof(decimal?), false);
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(Inventory), "Cost", typeof(decimal?), false);
        public static readonly EntityColumn AvgCostEntityColumn = new EntityColumn(typeof(Inventory), "AvgCost", typeof(decimal?), false);
        /// <summary>
        /// Every flag here is bool?, giving three states; a caller testing IsPackage == true treats
        /// null as false, while !IsPackage.Value throws on null.
        /// </summary>
        public static readonly EntityColumn IsLottoPayoutEntityColumn = new EntityColumn(typeof(Inventory), "IsLottoPayout", typeof(bool?), false);
        public static readonly EntityColumn IsPackageEntityColumn = new EntityColumn(typeof(Inventory), "IsPackage", typeof(bool?), false);
        public static readonly EntityColumn IsARPaymentEntityColumn = new EntityColumn(typeof(Inventory), "IsARPayment", typeof(bool?), false);
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(Inventory), "IsNonInventory", typeof(bool?), false);
        public static readonly EntityColumn IsUOMSubItemEntityColumn = new EntityColumn(typeof(Inventory), "IsUOMSubItem", typeof(bool?), false);
        public static readonly EntityColumn IsFoodItemEntityColumn = new EntityColumn(typeof(Inventory), "IsFoodItem", typeof(bool?), false);
        public static readonly EntityColumn IsGiftCardEntityColumn = new EntityColumn(typeof(Inventory), "IsGiftCard", typeof(bool?), false);
        public static readonly EntityColumn IsNonTaxableEntityColumn = new EntityColumn(typeof(Inventory), "IsNonTaxable", typeof(bool?), false);
        /// <summary>
        /// UOMParentItemNum holds another item's ItemNum as a plain value with no navigation
        /// property resolving it, so code that needs that parent row must look it up by number; the
        /// multiplier column keeps the spelling Multiplyer, which queries must use as is.
        /// </summary>
        public static readonly EntityColumn UOMParentItemNumEntityColumn = new EntityColumn(typeof(Inventory), "UOMParentItemNum", typeof(long?), false);
        public static readonly EntityColumn UOMQtyMultiplyerEntityColumn = new EntityColumn(typeof(Inventory), "UOMQtyMultiplyer", typeof(decimal?), false);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Inventory), "Inactive", typeof(bool?), false);

        /// <summary>
        /// ItemNum reads as a non-nullable long, unlike the nullable columns below, which hand back
        /// null for an empty database value instead of a default.
        /// </summary>
        public long ItemNum { get { return GetColumnValue<long>(ItemNumEntityColumn); } set { SetColumnValue(ItemNumEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// String columns read as string, which can be null as well as empty, so comparisons on Sku
        /// or the description columns should allow for both.
        /// </summary>
        public string Sku { get { return GetColumnValue<string>(SkuEntityColumn); } set { SetColumnValue(SkuEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public string Description2 { get { return GetColumnValue<string>(Description2EntityColumn); } set { SetColumnValue(Description2EntityColumn, value); } }
        public string Description3 { get { return GetColumnValue<string>(Description3EntityColumn); } set { SetColumnValue(Description3EntityColumn, value); } }
        public string Description4 { get { return GetColumnValue<string>(Description4EntityColumn); } set { SetColumnValue(Description4EntityColumn, value); } }
        public string Size { get { return GetColumnValue<string>(SizeEntityColumn); } set { SetColumnValue(SizeEntityColumn, value); } }
        public string Attribute { get { return GetColumnValue<string>(AttributeEntityColumn); } set { SetColumnValue(AttributeEntityColumn, value); } }
        public string Attribute2 { get { return GetColumnValue<string>(Attribute2EntityColumn); } set { SetColumnValue(Attribute2EntityColumn, value); } }
        public long? DepartmentCode { get { return GetColumnValue<long?>(DepartmentCodeEntityColumn); } set { SetColumnValue(DepartmentCodeEntityColumn, value); } }
        public string CategoryCode { get { return GetColumnValue<string>(CategoryCodeEntityColumn); } set { SetColumnValue(CategoryCodeEntityColumn, value); } }
        public string SubCategoryCode { get { return GetColumnValue<string>(SubCategoryCodeEntityColumn); } set { SetColumnValue(SubCategoryCodeEntityColumn, value); } }
        public string VendorCode { get { return GetColumnValue<string>(VendorCodeEntityColumn); } set { SetColumnValue(VendorCodeEntityColumn, value); } }
        public string VendorItemNum { get { return GetColumnValue<string>(VendorItemNumEntityColumn); } set { SetColumnValue(VendorItemNumEntityColumn, value); } }
        /// <summary>
        /// Price reads as decimal?, so arithmetic on it lifts to null when the column is null:
        /// Price * 2 is null, not 0.
        /// </summary>
        public decimal? Price { get { return GetColumnValue<decimal?>(PriceEntityColumn); } set { SetColumnValue(PriceEntityColumn, value); } }
        public decimal? PriceLevel1 { get { return GetColumnValue<decimal?>(PriceLevel1EntityColumn); } set { SetColumnValue(PriceLevel1EntityColumn, value); } }
        public decimal? PriceLevel2 { get { return GetColumnValue<decimal?>(PriceLevel2EntityColumn); } set { SetColumnValue(PriceLevel2EntityColumn, value); } }
        public decimal? PriceLevel3 { get { return GetColumnValue<decimal?>(PriceLevel3EntityColumn); } set { SetColumnValue(PriceLevel3EntityColumn, value); } }
        public decimal? PriceLevel4 { get { return GetColumnValue<decimal?>(PriceLevel4EntityColumn); } set { SetColumnValue(PriceLevel4EntityColumn, value); } }
        public decimal? PriceLevel5 { get { return GetColumnValue<decimal?>(PriceLevel5EntityColumn); } set { SetColumnValue(PriceLevel5EntityColumn, value); } }
        public decimal? InitialPrice { get { return GetColumnValue<decimal?>(InitialPriceEntityColumn); } set { SetColumnValue(InitialPriceEntityColumn, value); } }
        public decimal? MinPrice { get { return GetColumnValue<decimal?>(MinPriceEntityColumn); } set { SetColumnValue(MinPriceEntityColumn, value); } }
        public decimal? Msrp { get { return GetColumnValue<decimal?>(MsrpEntityColumn); } set { SetColumnValue(MsrpEntityColumn, value); } }
        public decimal? Cost { get { return GetColumnValue<decimal?>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }
        public decimal? AvgCost { get { return GetColumnValue<decimal?>(AvgCostEntityColumn); } set { SetColumnValue(AvgCostEntityColumn, value); } }
        public bool? IsLottoPayout { get { return GetColumnValue<bool?>(IsLottoPayoutEntityColumn); } set { SetColumnValue(IsLottoPayoutEntityColumn, value); } }
        public bool? IsPackage { get { return GetColumnValue<bool?>(IsPackageEntityColumn); } set { SetColumnValue(IsPackageEntityColumn, value); } }
        public bool? IsARPayment { get { return GetColumnValue<bool?>(IsARPaymentEntityColumn); } set { SetColumnValue(IsARPaymentEntityColumn, value); } }
        public bool? IsNonInventory { get { return GetColumnValue<bool?>(IsNonInventoryEntityColumn); } set { SetColumnValue(IsNonInventoryEntityColumn, value); } }
        public bool? IsUOMSubItem { get { return GetColumnValue<bool?>(IsUOMSubItemEntityColumn); } set { SetColumnValue(IsUOMSubItemEntityColumn, value); } }
        public bool? IsFoodItem { get { return GetColumnValue<bool?>(IsFoodItemEntityColumn); } set { SetColumnValue(IsFoodItemEntityColumn, value); } }
        public bool? IsGiftCard { get { return GetColumnValue<bool?>(IsGiftCardEntityColumn); } set { SetColumnValue(IsGiftCardEntityColumn, value); } }
        public bool? IsNonTaxable { get { return GetColumnValue<bool?>(IsNonTaxableEntityColumn); } set { SetColumnValue(IsNonTaxableEntityColumn, value); } }
        /// <summary>
        /// The same number space as ItemNum, but stored as long? so an item without a parent keeps
        /// null here.
        /// </summary>
        public long? UOMParentItemNum { get { return GetColumnValue<long?>(UOMParentItemNumEntityColumn); } set { SetColumnValue(UOMParentItemNumEntityColumn, value); } }
        public decimal? UOMQtyMultiplyer { get { return GetColumnValue<decimal?>(UOMQtyMultiplyerEntityColumn); } set { SetColumnValue(UOMQtyMultiplyerEntityColumn, value); } }
        public bool? Inactive { get { return GetColumnValue<bool?>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }

        /// <summary>
        /// Parent rows come from named relations in EntityRelations; which Categories row this
        /// returns follows the CategoryCode value above, so changing CategoryCode changes the
        /// parent it yields.
        /// </summary>
        public Categories Categories { get { return GetParent<Categories>(EntityRelations.Categories_Inventory); } }
        public Departments Departments { get { return GetParent<Departments>(EntityRelations.Departments_Inventory); } }
        /// <summary>
        /// SubCategory is resolved through its own relation from SubCategoryCode, independently of
        /// Categories; nothing in this class checks that the two agree.
        /// </summary>
        public SubCategory SubCategory { get { return GetParent<SubCategory>(EntityRelations.SubCategory_Inventory); } }
        public Vendor Vendor { get { return GetParent<Vendor>(EntityRelations.Vendor_Inventory); } }
        /// <summary>
        /// Uses the same relation, Inventory_InvStoreQuantity, as InvStoreQuantity.Inventory, so
        /// this list and that property walk one link from opposite ends: the per-store rows
        /// carrying this item's ItemNum.
        /// </summary>
        public EntityList<InvStoreQuantity> InvStoreQuantities { get { return GetChildren<InvStoreQuantity>(EntityRelations.Inventory_InvStoreQuantity); } }
    }

    /// <summary>An item (SKU) of the company.</summary>
    public class Inventory : InventoryDataRow
    {
        /// <summary>
        /// The concrete class carries the unmapped members and server methods, while its DataRow
        /// base carries only mapped columns and relations; the persistence layer creates it through
        /// this builder constructor just as it does the base.
        /// </summary>
        public Inventory(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>Quantity being ordered in an item list (not stored).</summary>
        public decimal? orderQty { get; set; }
        /// <summary>
        /// Reads through the Categories parent on every access rather than storing a copy, so it
        /// reflects the current CategoryCode and the parent's current Description.
        /// </summary>
        public string CategoryName { get { return Categories.Description; } }
        /// <summary>
        /// Same pattern through the Departments relation, keyed by DepartmentCode.
        /// </summary>
        public string DepartmentName { get { return Departments.Description; } }
        /// <summary>
        /// Reads VendorAbvName from the Vendor parent resolved through VendorCode, again fresh on
        /// each access.
        /// </summary>
        public string VendorAbvName { get { return Vendor.VendorAbvName; } }

        /// <summary>Server method: the next free numeric SKU of the company (args: company code, last SKU handed out here).</summary>
        public static object getNextSku(PersistenceManager pPersMgr, params object[] pArgs)
        {
            // PostgreSQL query: btrim removes surrounding spaces, the ~ pattern keeps only SKUs of
            // 1 to 18 digits, and ::bigint casts them so max compares numerically, making "99"
            // smaller than "100". Eighteen digits always fit in bigint, and the largest of them
            // plus 1 still fits in a long. The company code goes in as @p0 rather than being
            // spliced into the text.
            object lMax = cServerSql.Scalar(pPersMgr, "SELECT max(btrim(\"Sku\")::bigint) FROM \"Inventory\" WHERE \"CompanyCode\" = @p0 AND btrim(\"Sku\") ~ '^[0-9]{1,18}$'", pArgs[0]);
            // The second argument is optional: it is used only when present and not null,
            // otherwise 0 stands for no SKU handed out yet. It lets a caller that already gave out
            // a number not yet saved avoid receiving the same number again.
            long lLast = pArgs.Length > 1 && pArgs[1] != null ? Convert.ToInt64(pArgs[1]) : 0;
            // A DBNull result means no numeric SKU for the company and counts as 0. Example:
            // stored SKUs " 00123 ", "ABC" and "45" give max 123; with a last SKU of 130 the
            // answer is max(123, 130) + 1 = 131; with no numeric SKU and no second argument it is
            // 1.
            return Math.Max(lMax == DBNull.Value ? 0 : Convert.ToInt64(lMax), lLast) + 1;
        }

        /// <summary>Server method: the number of items of the company (arg: company code).</summary>
        public static object getTotalCount(PersistenceManager pPersMgr, params object[] pArgs)
        {
            // PostgreSQL returns count(*) as a 64-bit bigint, so the value is converted and
            // returned boxed as an int.
            return Convert.ToInt32(cServerSql.Scalar(pPersMgr, "SELECT count(*) FROM \"Inventory\" WHERE \"CompanyCode\" = @p0", pArgs[0]));
        }
    }
    #endregion

    #region - InvStoreQuantity -
    /// <summary>The columns of table InvStoreQuantity.</summary>
    public class InvStoreQuantityDataRow : Entity
    {
        /// <summary>
        /// Same builder constructor pattern; this row describes one item in one inventory group.
        /// </summary>
        public InvStoreQuantityDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// ItemNum carries the true flag here, as on Inventory, and is the value the
        /// Inventory_InvStoreQuantity relation follows back to the item.
        /// </summary>
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "ItemNum", typeof(long), true);
        /// <summary>
        /// InvGroupId also carries the true flag, so a row is told apart by the item and group pair
        /// rather than by a single column.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "InvGroupId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "CompanyCode", typeof(long?), false);
        /// <summary>
        /// LocationOHQty is decimal?, so fractional quantities are representable and an unset
        /// quantity reads as null rather than 0.
        /// </summary>
        public static readonly EntityColumn LocationOHQtyEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "LocationOHQty", typeof(decimal?), false);
        /// <summary>
        /// StorePrice sits beside Inventory.Price as a separate nullable column; nothing in this
        /// file chooses between the two.
        /// </summary>
        public static readonly EntityColumn StorePriceEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "StorePrice", typeof(decimal?), false);
        /// <summary>
        /// Six numbered free-text location slots, each nullable and independent of the others.
        /// </summary>
        public static readonly EntityColumn ItemLoc1EntityColumn = new EntityColumn(typeof(InvStoreQuantity), "ItemLoc1", typeof(string), false);
        public static readonly EntityColumn ItemLoc2EntityColumn = new EntityColumn(typeof(InvStoreQuantity), "ItemLoc2", typeof(string), false);
        public static readonly EntityColumn ItemLoc3EntityColumn = new EntityColumn(typeof(InvStoreQuantity), "ItemLoc3", typeof(string), false);
        public static readonly EntityColumn ItemLoc4EntityColumn = new EntityColumn(typeof(InvStoreQuantity), "ItemLoc4", typeof(string), false);
        public static readonly EntityColumn ItemLoc5EntityColumn = new EntityColumn(typeof(InvStoreQuantity), "ItemLoc5", typeof(string), false);
        public static readonly EntityColumn ItemLoc6EntityColumn = new EntityColumn(typeof(InvStoreQuantity), "ItemLoc6", typeof(string), false);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(InvStoreQuantity), "Inactive", typeof(bool?), false);

        /// <summary>
        /// Both parts of the pair read as non-nullable long, in contrast to InvQtyAudit, where the
        /// same two columns are nullable.
        /// </summary>
        public long ItemNum { get { return GetColumnValue<long>(ItemNumEntityColumn); } set { SetColumnValue(ItemNumEntityColumn, value); } }
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public decimal? LocationOHQty { get { return GetColumnValue<decimal?>(LocationOHQtyEntityColumn); } set { SetColumnValue(LocationOHQtyEntityColumn, value); } }
        public decimal? StorePrice { get { return GetColumnValue<decimal?>(StorePriceEntityColumn); } set { SetColumnValue(StorePriceEntityColumn, value); } }
        public string ItemLoc1 { get { return GetColumnValue<string>(ItemLoc1EntityColumn); } set { SetColumnValue(ItemLoc1EntityColumn, value); } }
        public string ItemLoc2 { get { return GetColumnValue<string>(ItemLoc2EntityColumn); } set { SetColumnValue(ItemLoc2EntityColumn, value); } }
        public string ItemLoc3 { get { return GetColumnValue<string>(ItemLoc3EntityColumn); } set { SetColumnValue(ItemLoc3EntityColumn, value); } }
        public string ItemLoc4 { get { return GetColumnValue<string>(ItemLoc4EntityColumn); } set { SetColumnValue(ItemLoc4EntityColumn, value); } }
        public string ItemLoc5 { get { return GetColumnValue<string>(ItemLoc5EntityColumn); } set { SetColumnValue(ItemLoc5EntityColumn, value); } }
        public string ItemLoc6 { get { return GetColumnValue<string>(ItemLoc6EntityColumn); } set { SetColumnValue(ItemLoc6EntityColumn, value); } }
        public bool? Inactive { get { return GetColumnValue<bool?>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }

        /// <summary>
        /// The parent item through the same relation as Inventory.InvStoreQuantities, so store rows
        /// and item agree only as long as ItemNum matches the item's ItemNum.
        /// </summary>
        public Inventory Inventory { get { return GetParent<Inventory>(EntityRelations.Inventory_InvStoreQuantity); } }
    }

    /// <summary>An item's quantity on hand, price and shelf locations in one store.</summary>
    public class InvStoreQuantity : InvStoreQuantityDataRow
    {
        /// <summary>
        /// No members beyond the mapped columns; the builder constructor is all the persistence
        /// layer needs to create it.
        /// </summary>
        public InvStoreQuantity(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - InvQtyAudit -
    /// <summary>The columns of table InvQtyAudit.</summary>
    public class InvQtyAuditDataRow : Entity
    {
        /// <summary>
        /// Same builder constructor pattern; each row records one quantity change.
        /// </summary>
        public InvQtyAuditDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Id carries the true flag and is its own column, so several audit rows may share one item
        /// and group pair.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvQtyAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvQtyAudit), "CompanyCode", typeof(long?), false);
        /// <summary>
        /// ItemNum and InvGroupId are plain nullable values with no navigation property, so
        /// reaching the item or store row from an audit row takes a lookup by value.
        /// </summary>
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(InvQtyAudit), "ItemNum", typeof(long?), false);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvQtyAudit), "InvGroupId", typeof(long?), false);
        /// <summary>
        /// Quantity is decimal? like LocationOHQty; whether it holds a change or a new level is not
        /// fixed by anything in this class.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(InvQtyAudit), "Quantity", typeof(decimal?), false);
        public static readonly EntityColumn ReferenceEntityColumn = new EntityColumn(typeof(InvQtyAudit), "Reference", typeof(string), false);
        /// <summary>
        /// Reference and Source are free text with no length or format enforced here.
        /// </summary>
        public static readonly EntityColumn SourceEntityColumn = new EntityColumn(typeof(InvQtyAudit), "Source", typeof(string), false);
        /// <summary>
        /// TimeStamp is DateTime? and nothing here fills it, so a row without a value reads as
        /// null.
        /// </summary>
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(InvQtyAudit), "TimeStamp", typeof(DateTime?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long? ItemNum { get { return GetColumnValue<long?>(ItemNumEntityColumn); } set { SetColumnValue(ItemNumEntityColumn, value); } }
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public decimal? Quantity { get { return GetColumnValue<decimal?>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public string Reference { get { return GetColumnValue<string>(ReferenceEntityColumn); } set { SetColumnValue(ReferenceEntityColumn, value); } }
        public string Source { get { return GetColumnValue<string>(SourceEntityColumn); } set { SetColumnValue(SourceEntityColumn, value); } }
        /// <summary>
        /// Unlike the other row classes, this one declares no navigation property at all.
        /// </summary>
        public DateTime? TimeStamp { get { return GetColumnValue<DateTime?>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
    }

    /// <summary>A change of an item's quantity on hand in a store, with its reference and source.</summary>
    public class InvQtyAudit : InvQtyAuditDataRow
    {
        /// <summary>
        /// Only the builder constructor; the audit row adds no behaviour of its own.
        /// </summary>
        public InvQtyAudit(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - Barcodes -
    /// <summary>The columns of table Barcodes.</summary>
    public class BarcodesDataRow : Entity
    {
        /// <summary>
        /// Same builder constructor pattern for the barcode table.
        /// </summary>
        public BarcodesDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// The true flag is on the barcode text itself rather than on a separate Id, and the text
        /// is stored as a string, so leading zeros are kept as they are.
        /// </summary>
        public static readonly EntityColumn BarcodeEntityColumn = new EntityColumn(typeof(Barcodes), "Barcode", typeof(string), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Barcodes), "CompanyCode", typeof(long?), false);
        /// <summary>
        /// ItemNum is nullable here although the Inventory relation below follows it; a barcode row
        /// with null ItemNum has no item to resolve.
        /// </summary>
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(Barcodes), "ItemNum", typeof(long?), false);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Barcodes), "Inactive", typeof(bool?), false);

        /// <summary>
        /// The barcode text is a string; a caller matching a scan against it compares text exactly
        /// as stored, spaces included.
        /// </summary>
        public string Barcode { get { return GetColumnValue<string>(BarcodeEntityColumn); } set { SetColumnValue(BarcodeEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long? ItemNum { get { return GetColumnValue<long?>(ItemNumEntityColumn); } set { SetColumnValue(ItemNumEntityColumn, value); } }
        public bool? Inactive { get { return GetColumnValue<bool?>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }

        /// <summary>
        /// The owning item through the Inventory_Barcodes relation; Inventory exposes no child list
        /// for this relation, so finding an item's barcodes takes a query on ItemNum.
        /// </summary>
        public Inventory Inventory { get { return GetParent<Inventory>(EntityRelations.Inventory_Barcodes); } }
    }

    /// <summary>A barcode of an item.</summary>
    public class Barcodes : BarcodesDataRow
    {
        /// <summary>
        /// Only the builder constructor; barcodes carry no extra members.
        /// </summary>
        public Barcodes(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - InvSN -
    /// <summary>The columns of table InvSN.</summary>
    public class InvSNDataRow : Entity
    {
        /// <summary>
        /// Same builder constructor pattern for the serial number table.
        /// </summary>
        public InvSNDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Only four columns are mapped: the Id, the company and two receipt detail links.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvSN), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvSN), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn ReceiptDetailIdEntityColumn = new EntityColumn(typeof(InvSN), "ReceiptDetailId", typeof(long?), false);
        /// <summary>
        /// A second nullable receipt detail link; a row with null here has no return recorded
        /// against it.
        /// </summary>
        public static readonly EntityColumn ReceiptDetailIdReturnEntityColumn = new EntityColumn(typeof(InvSN), "ReceiptDetailIdReturn", typeof(long?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// Both links are plain long? values with no navigation properties, so resolving a receipt
        /// line means a lookup by that number.
        /// </summary>
        public long? ReceiptDetailId { get { return GetColumnValue<long?>(ReceiptDetailIdEntityColumn); } set { SetColumnValue(ReceiptDetailIdEntityColumn, value); } }
        public long? ReceiptDetailIdReturn { get { return GetColumnValue<long?>(ReceiptDetailIdReturnEntityColumn); } set { SetColumnValue(ReceiptDetailIdReturnEntityColumn, value); } }
    }

    /// <summary>A serial number sold (and returned) on a receipt line.</summary>
    public class InvSN : InvSNDataRow
    {
        /// <summary>
        /// Only the builder constructor.
        /// </summary>
        public InvSN(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - Categories -
    /// <summary>The columns of table Categories.</summary>
    public class CategoriesDataRow : Entity
    {
        /// <summary>
        /// Same builder constructor pattern for categories.
        /// </summary>
        public CategoriesDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// CategoryCode, a string, carries the true flag and is the value Inventory.CategoryCode
        /// holds to reach this row.
        /// </summary>
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(Categories), "CategoryCode", typeof(string), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Categories), "CompanyCode", typeof(long?), false);
        /// <summary>
        /// Description is what Inventory.CategoryName reads through the Categories relation.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Categories), "Description", typeof(string), false);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Categories), "Inactive", typeof(bool?), false);

        public string CategoryCode { get { return GetColumnValue<string>(CategoryCodeEntityColumn); } set { SetColumnValue(CategoryCodeEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        /// <summary>
        /// Inactive is nullable; nothing here hides inactive categories from the Inventory
        /// relation.
        /// </summary>
        public bool? Inactive { get { return GetColumnValue<bool?>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
    }

    /// <summary>An item category.</summary>
    public class Categories : CategoriesDataRow
    {
        /// <summary>
        /// Only the builder constructor.
        /// </summary>
        public Categories(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - Departments -
    /// <summary>The columns of table Departments.</summary>
    public class DepartmentsDataRow : Entity
    {
        /// <summary>
        /// Same builder constructor pattern for departments.
        /// </summary>
        public DepartmentsDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// DepartmentCode is a long here, unlike the string category and subcategory codes, and is
        /// the value Inventory.DepartmentCode holds.
        /// </summary>
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(Departments), "DepartmentCode", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Departments), "CompanyCode", typeof(long?), false);
        /// <summary>
        /// Description is what Inventory.DepartmentName reads.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Departments), "Description", typeof(string), false);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Departments), "Inactive", typeof(bool?), false);

        public long DepartmentCode { get { return GetColumnValue<long>(DepartmentCodeEntityColumn); } set { SetColumnValue(DepartmentCodeEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public bool? Inactive { get { return GetColumnValue<bool?>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
    }

    /// <summary>An item department.</summary>
    public class Departments : DepartmentsDataRow
    {
        /// <summary>
        /// Only the builder constructor.
        /// </summary>
        public Departments(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - SubCategory -
    /// <summary>The columns of table SubCategory.</summary>
    public class SubCategoryDataRow : Entity
    {
        /// <summary>
        /// Same builder constructor pattern for subcategories.
        /// </summary>
        public SubCategoryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Unlike Categories and Departments, this table maps neither CompanyCode nor Inactive, so
        /// subcategory rows carry no company of their own.
        /// </summary>
        public static readonly EntityColumn SubCategoryCodeEntityColumn = new EntityColumn(typeof(SubCategory), "SubCategoryCode", typeof(string), true);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(SubCategory), "Description", typeof(string), false);

        public string SubCategoryCode { get { return GetColumnValue<string>(SubCategoryCodeEntityColumn); } set { SetColumnValue(SubCategoryCodeEntityColumn, value); } }
        /// <summary>
        /// Description is mapped but nothing on Inventory reads it the way CategoryName reads
        /// Categories.Description.
        /// </summary>
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
    }

    /// <summary>An item subcategory.</summary>
    public class SubCategory : SubCategoryDataRow
    {
        /// <summary>
        /// Only the builder constructor.
        /// </summary>
        public SubCategory(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - Vendor -
    /// <summary>The columns of table Vendor.</summary>
    public class VendorDataRow : Entity
    {
        /// <summary>
        /// Same builder constructor pattern for vendors.
        /// </summary>
        public VendorDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// VendorCode, a string, carries the true flag and is what Inventory.VendorCode holds to
        /// reach this row.
        /// </summary>
        public static readonly EntityColumn VendorCodeEntityColumn = new EntityColumn(typeof(Vendor), "VendorCode", typeof(string), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Vendor), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn CompanyEntityColumn = new EntityColumn(typeof(Vendor), "Company", typeof(string), false);
        /// <summary>
        /// VendorAbvName is what Inventory.VendorAbvName reads, separate from the Company column
        /// above it.
        /// </summary>
        public static readonly EntityColumn VendorAbvNameEntityColumn = new EntityColumn(typeof(Vendor), "VendorAbvName", typeof(string), false);
        public static readonly EntityColumn ContactEntityColumn = new EntityColumn(typeof(Vendor), "Contact", typeof(string), false);
        public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(Vendor), "Phone", typeof(string), false);
        /// <summary>
        /// AddressId is the link the Addresses relation follows; with null here there is no address
        /// row for Address1 and Address2 to read from.
        /// </summary>
        public static readonly EntityColumn AddressIdEntityColumn = new EntityColumn(typeof(Vendor), "AddressId", typeof(long?), false);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Vendor), "Inactive", typeof(bool?), false);

        public string VendorCode { get { return GetColumnValue<string>(VendorCodeEntityColumn); } set { SetColumnValue(VendorCodeEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string Company { get { return GetColumnValue<string>(CompanyEntityColumn); } set { SetColumnValue(CompanyEntityColumn, value); } }
        public string VendorAbvName { get { return GetColumnValue<string>(VendorAbvNameEntityColumn); } set { SetColumnValue(VendorAbvNameEntityColumn, value); } }
        public string Contact { get { return GetColumnValue<string>(ContactEntityColumn); } set { SetColumnValue(ContactEntityColumn, value); } }
        public string Phone { get { return GetColumnValue<string>(PhoneEntityColumn); } set { SetColumnValue(PhoneEntityColumn, value); } }
        public long? AddressId { get { return GetColumnValue<long?>(AddressIdEntityColumn); } set { SetColumnValue(AddressIdEntityColumn, value); } }
        public bool? Inactive { get { return GetColumnValue<bool?>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }

        /// <summary>
        /// The address parent through the Addresses_Vendor relation, resolved from AddressId on
        /// each access.
        /// </summary>
        public Addresses Addresses { get { return GetParent<Addresses>(EntityRelations.Addresses_Vendor); } }
    }

    /// <summary>A vendor.</summary>
    public class Vendor : VendorDataRow
    {
        /// <summary>
        /// The concrete vendor adds two address lines read through the Addresses parent.
        /// </summary>
        public Vendor(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Reads Address1 from the parent address row on every access, so it follows any change to
        /// AddressId or to the address row.
        /// </summary>
        public string Address1 { get { return Addresses.Address1; } }
        /// <summary>
        /// Same lookup for the second address line.
        /// </summary>
        public string Address2 { get { return Addresses.Address2; } }
    }
    #endregion

    #region - PackagesGroup -
    /// <summary>The columns of table PackagesGroup.</summary>
    public class PackagesGroupDataRow : Entity
    {
        /// <summary>
        /// Same builder constructor pattern for package groups.
        /// </summary>
        public PackagesGroupDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Id carries the true flag; PackagesItem.PackagesGroupId holds this value to place a
        /// component in the group.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PackagesGroup), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PackagesGroup), "CompanyCode", typeof(long?), false);
        /// <summary>
        /// ItemNum here is the package item that owns the group, held as a nullable value with no
        /// navigation property.
        /// </summary>
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(PackagesGroup), "ItemNum", typeof(long?), false);
        /// <summary>
        /// GroupName is free text with no uniqueness enforced in this class.
        /// </summary>
        public static readonly EntityColumn GroupNameEntityColumn = new EntityColumn(typeof(PackagesGroup), "GroupName", typeof(string), false);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(PackagesGroup), "Inactive", typeof(bool?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long? ItemNum { get { return GetColumnValue<long?>(ItemNumEntityColumn); } set { SetColumnValue(ItemNumEntityColumn, value); } }
        public string GroupName { get { return GetColumnValue<string>(GroupNameEntityColumn); } set { SetColumnValue(GroupNameEntityColumn, value); } }
        public bool? Inactive { get { return GetColumnValue<bool?>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
    }

    /// <summary>A choice group of a package item (one component is picked from each group).</summary>
    public class PackagesGroup : PackagesGroupDataRow
    {
        /// <summary>
        /// Only the builder constructor.
        /// </summary>
        public PackagesGroup(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - PackagesItem -
    /// <summary>The columns of table PackagesItem.</summary>
    public class PackagesItemDataRow : Entity
    {
        /// <summary>
        /// Same builder constructor pattern for package components.
        /// </summary>
        public PackagesItemDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PackagesItem), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PackagesItem), "CompanyCode", typeof(long?), false);
        /// <summary>
        /// PackagesGroupId is a plain nullable value; no navigation property leads from a component
        /// to its group, so that takes a lookup by Id.
        /// </summary>
        public static readonly EntityColumn PackagesGroupIdEntityColumn = new EntityColumn(typeof(PackagesItem), "PackagesGroupId", typeof(long?), false);
        /// <summary>
        /// ItemNum is the component item itself, the value the Inventory relation below follows.
        /// </summary>
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(PackagesItem), "ItemNum", typeof(long?), false);
        /// <summary>
        /// IsDefaultItem is a nullable flag; nothing in this class limits how many components of a
        /// group carry it.
        /// </summary>
        public static readonly EntityColumn IsDefaultItemEntityColumn = new EntityColumn(typeof(PackagesItem), "IsDefaultItem", typeof(bool?), false);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(PackagesItem), "Inactive", typeof(bool?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long? PackagesGroupId { get { return GetColumnValue<long?>(PackagesGroupIdEntityColumn); } set { SetColumnValue(PackagesGroupIdEntityColumn, value); } }
        public long? ItemNum { get { return GetColumnValue<long?>(ItemNumEntityColumn); } set { SetColumnValue(ItemNumEntityColumn, value); } }
        public bool? IsDefaultItem { get { return GetColumnValue<bool?>(IsDefaultItemEntityColumn); } set { SetColumnValue(IsDefaultItemEntityColumn, value); } }
        public bool? Inactive { get { return GetColumnValue<bool?>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }

        /// <summary>
        /// The component's item through the Inventory_PackagesItem relation, resolved from ItemNum.
        /// </summary>
        public Inventory Inventory { get { return GetParent<Inventory>(EntityRelations.Inventory_PackagesItem); } }
    }

    /// <summary>A component item of a package group.</summary>
    public class PackagesItem : PackagesItemDataRow
    {
        /// <summary>
        /// Only the builder constructor.
        /// </summary>
        public PackagesItem(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - SaleCouponHeader -
    /// <summary>The columns of table SaleCouponHeader.</summary>
    public class SaleCouponHeaderDataRow : Entity
    {
        /// <summary>
        /// Same builder constructor pattern for coupon headers.
        /// </summary>
        public SaleCouponHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Id carries the true flag and is the value SaleCouponFilter.CouponId holds.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "CompanyCode", typeof(long?), false);
        /// <summary>
        /// InvGroupId is nullable here, unlike in InvStoreQuantity, so a coupon row may carry no
        /// group value at all.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "InvGroupId", typeof(long?), false);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "Inactive", typeof(bool?), false);
        /// <summary>
        /// Seven separate nullable weekday flags, one per column, in Sunday to Saturday order; each
        /// day is read on its own.
        /// </summary>
        public static readonly EntityColumn SundayEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "Sunday", typeof(bool?), false);
        public static readonly EntityColumn MondayEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "Monday", typeof(bool?), false);
        public static readonly EntityColumn TuesdayEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "Tuesday", typeof(bool?), false);
        public static readonly EntityColumn WednesdayEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "Wednesday", typeof(bool?), false);
        public static readonly EntityColumn ThursdayEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "Thursday", typeof(bool?), false);
        public static readonly EntityColumn FridayEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "Friday", typeof(bool?), false);
        public static readonly EntityColumn SaturdayEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "Saturday", typeof(bool?), false);
        /// <summary>
        /// PriceLevel is a long? number, while Inventory stores its levels in separate PriceLevel1
        /// to PriceLevel5 columns.
        /// </summary>
        public static readonly EntityColumn PriceLevelEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "PriceLevel", typeof(long?), false);
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "DisplayName", typeof(string), false);
        /// <summary>
        /// UseValidation and ValidationCode are separate columns, so a code can be stored while the
        /// flag is null or false.
        /// </summary>
        public static readonly EntityColumn UseValidationEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "UseValidation", typeof(bool?), false);
        public static readonly EntityColumn ValidationCodeEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "ValidationCode", typeof(string), false);
        public static readonly EntityColumn IsWholeReceiptEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "IsWholeReceipt", typeof(bool?), false);
        /// <summary>
        /// IsPerc and Amount are stored apart; which meaning Amount takes is left to the code that
        /// reads both.
        /// </summary>
        public static readonly EntityColumn IsPercEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "IsPerc", typeof(bool?), false);
        public static readonly EntityColumn IsMixAndMatchEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "IsMixAndMatch", typeof(bool?), false);
        public static readonly EntityColumn ComboDiscApplyBaseEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "ComboDiscApplyBase", typeof(bool?), false);
        /// <summary>
        /// ComboDiscQty and the other count columns are long?, while the money columns Amount and
        /// MinAmt are decimal?.
        /// </summary>
        public static readonly EntityColumn ComboDiscQtyEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "ComboDiscQty", typeof(long?), false);
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "Amount", typeof(decimal?), false);
        public static readonly EntityColumn MinAmtEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "MinAmt", typeof(decimal?), false);
        public static readonly EntityColumn MinQtyEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "MinQty", typeof(long?), false);
        public static readonly EntityColumn ItemLimitEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "ItemLimit", typeof(long?), false);
        /// <summary>
        /// MaxApplyCount is a nullable long like ItemLimit and MinQty; null and 0 are distinct
        /// values here.
        /// </summary>
        public static readonly EntityColumn MaxApplyCountEntityColumn = new EntityColumn(typeof(SaleCouponHeader), "MaxApplyCount", typeof(long?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public bool? Inactive { get { return GetColumnValue<bool?>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        public bool? Sunday { get { return GetColumnValue<bool?>(SundayEntityColumn); } set { SetColumnValue(SundayEntityColumn, value); } }
        public bool? Monday { get { return GetColumnValue<bool?>(MondayEntityColumn); } set { SetColumnValue(MondayEntityColumn, value); } }
        public bool? Tuesday { get { return GetColumnValue<bool?>(TuesdayEntityColumn); } set { SetColumnValue(TuesdayEntityColumn, value); } }
        public bool? Wednesday { get { return GetColumnValue<bool?>(WednesdayEntityColumn); } set { SetColumnValue(WednesdayEntityColumn, value); } }
        public bool? Thursday { get { return GetColumnValue<bool?>(ThursdayEntityColumn); } set { SetColumnValue(ThursdayEntityColumn, value); } }
        public bool? Friday { get { return GetColumnValue<bool?>(FridayEntityColumn); } set { SetColumnValue(FridayEntityColumn, value); } }
        public bool? Saturday { get { return GetColumnValue<bool?>(SaturdayEntityColumn); } set { SetColumnValue(SaturdayEntityColumn, value); } }
        public long? PriceLevel { get { return GetColumnValue<long?>(PriceLevelEntityColumn); } set { SetColumnValue(PriceLevelEntityColumn, value); } }
        public string DisplayName { get { return GetColumnValue<string>(DisplayNameEntityColumn); } set { SetColumnValue(DisplayNameEntityColumn, value); } }
        public bool? UseValidation { get { return GetColumnValue<bool?>(UseValidationEntityColumn); } set { SetColumnValue(UseValidationEntityColumn, value); } }
        public string ValidationCode { get { return GetColumnValue<string>(ValidationCodeEntityColumn); } set { SetColumnValue(ValidationCodeEntityColumn, value); } }
        public bool? IsWholeReceipt { get { return GetColumnValue<bool?>(IsWholeReceiptEntityColumn); } set { SetColumnValue(IsWholeReceiptEntityColumn, value); } }
        public bool? IsPerc { get { return GetColumnValue<bool?>(IsPercEntityColumn); } set { SetColumnValue(IsPercEntityColumn, value); } }
        public bool? IsMixAndMatch { get { return GetColumnValue<bool?>(IsMixAndMatchEntityColumn); } set { SetColumnValue(IsMixAndMatchEntityColumn, value); } }
        public bool? ComboDiscApplyBase { get { return GetColumnValue<bool?>(ComboDiscApplyBaseEntityColumn); } set { SetColumnValue(ComboDiscApplyBaseEntityColumn, value); } }
        public long? ComboDiscQty { get { return GetColumnValue<long?>(ComboDiscQtyEntityColumn); } set { SetColumnValue(ComboDiscQtyEntityColumn, value); } }
        public decimal? Amount { get { return GetColumnValue<decimal?>(AmountEntityColumn); } set { SetColumnValue(AmountEntityColumn, value); } }
        public decimal? MinAmt { get { return GetColumnValue<decimal?>(MinAmtEntityColumn); } set { SetColumnValue(MinAmtEntityColumn, value); } }
        public long? MinQty { get { return GetColumnValue<long?>(MinQtyEntityColumn); } set { SetColumnValue(MinQtyEntityColumn, value); } }
        public long? ItemLimit { get { return GetColumnValue<long?>(ItemLimitEntityColumn); } set { SetColumnValue(ItemLimitEntityColumn, value); } }
        public long? MaxApplyCount { get { return GetColumnValue<long?>(MaxApplyCountEntityColumn); } set { SetColumnValue(MaxApplyCountEntityColumn, value); } }
    }

    /// <summary>A sale coupon (discount) and its rules: store, weekdays, price level.</summary>
    public class SaleCouponHeader : SaleCouponHeaderDataRow
    {
        /// <summary>
        /// Only the builder constructor; the coupon rules live in the columns alone.
        /// </summary>
        public SaleCouponHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - SaleCouponFilter -
    /// <summary>The columns of table SaleCouponFilter.</summary>
    public class SaleCouponFilterDataRow : Entity
    {
        /// <summary>
        /// Same builder constructor pattern for coupon filters.
        /// </summary>
        public SaleCouponFilterDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SaleCouponFilter), "Id", typeof(long), true);
        /// <summary>
        /// CouponId and CouponComboId are both nullable links held as plain values, with no
        /// navigation property to the coupon.
        /// </summary>
        public static readonly EntityColumn CouponIdEntityColumn = new EntityColumn(typeof(SaleCouponFilter), "CouponId", typeof(long?), false);
        public static readonly EntityColumn CouponComboIdEntityColumn = new EntityColumn(typeof(SaleCouponFilter), "CouponComboId", typeof(long?), false);
        /// <summary>
        /// FilterField and FilterDescription are free text; nothing here checks that FilterField
        /// names a real column.
        /// </summary>
        public static readonly EntityColumn FilterFieldEntityColumn = new EntityColumn(typeof(SaleCouponFilter), "FilterField", typeof(string), false);
        public static readonly EntityColumn FilterDescriptionEntityColumn = new EntityColumn(typeof(SaleCouponFilter), "FilterDescription", typeof(string), false);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(SaleCouponFilter), "Inactive", typeof(bool?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CouponId { get { return GetColumnValue<long?>(CouponIdEntityColumn); } set { SetColumnValue(CouponIdEntityColumn, value); } }
        public long? CouponComboId { get { return GetColumnValue<long?>(CouponComboIdEntityColumn); } set { SetColumnValue(CouponComboIdEntityColumn, value); } }
        public string FilterField { get { return GetColumnValue<string>(FilterFieldEntityColumn); } set { SetColumnValue(FilterFieldEntityColumn, value); } }
        public string FilterDescription { get { return GetColumnValue<string>(FilterDescriptionEntityColumn); } set { SetColumnValue(FilterDescriptionEntityColumn, value); } }
        public bool? Inactive { get { return GetColumnValue<bool?>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
    }

    /// <summary>An item filter of a sale coupon (or of its combo part).</summary>
    public class SaleCouponFilter : SaleCouponFilterDataRow
    {
        /// <summary>
        /// Besides the builder constructor, the concrete class re-exposes three of its base columns
        /// under shorter names.
        /// </summary>
        public SaleCouponFilter(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Assigned from the base column fields, so CouponIdEntity and CouponIdEntityColumn refer
        /// to the same EntityColumn object and either name can be used in a query.
        /// </summary>
        public static readonly EntityColumn CouponIdEntity = CouponIdEntityColumn;
        /// <summary>
        /// Same alias for the combo link column.
        /// </summary>
        public static readonly EntityColumn CouponComboIdEntity = CouponComboIdEntityColumn;
        /// <summary>
        /// Same alias for the Inactive column, letting callers filter on it under either name.
        /// </summary>
        public static readonly EntityColumn InactiveEntity = InactiveEntityColumn;
    }
    #endregion

    #region - SpeedMenu -
    /// <summary>The columns of table SpeedMenu.</summary>
    public class SpeedMenuDataRow : Entity
    {
        /// <summary>
        /// Same builder constructor pattern for speed menus.
        /// </summary>
        public SpeedMenuDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Id carries the true flag and is the value SpeedMenuItem.SpeedMenuId holds.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SpeedMenu), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SpeedMenu), "CompanyCode", typeof(long?), false);
        /// <summary>
        /// DisplayName is the only descriptive column a menu has; its buttons are held in another
        /// table.
        /// </summary>
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(SpeedMenu), "DisplayName", typeof(string), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string DisplayName { get { return GetColumnValue<string>(DisplayNameEntityColumn); } set { SetColumnValue(DisplayNameEntityColumn, value); } }
    }

    /// <summary>A speed menu of the company (InvGroup.SpeedMenuId); its buttons are the SpeedMenuItem rows.</summary>
    public class SpeedMenu : SpeedMenuDataRow
    {
        /// <summary>
        /// Only the builder constructor; no child list of buttons is exposed.
        /// </summary>
        public SpeedMenu(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - SpeedMenuItem -
    /// <summary>The columns of table SpeedMenuItem.</summary>
    public class SpeedMenuItemDataRow : Entity
    {
        /// <summary>
        /// Same builder constructor pattern for speed menu buttons.
        /// </summary>
        public SpeedMenuItemDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SpeedMenuItem), "Id", typeof(long), true);
        /// <summary>
        /// SpeedMenuId is a plain nullable value with no navigation property, so finding a menu's
        /// buttons takes a query on this column.
        /// </summary>
        public static readonly EntityColumn SpeedMenuIdEntityColumn = new EntityColumn(typeof(SpeedMenuItem), "SpeedMenuId", typeof(long?), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(SpeedMenuItem), "ItemNum", typeof(long?), false);
        /// <summary>
        /// Caption is separate from the item's own descriptions; a null Caption is stored as null,
        /// with no fallback to Inventory.Description in this class.
        /// </summary>
        public static readonly EntityColumn CaptionEntityColumn = new EntityColumn(typeof(SpeedMenuItem), "Caption", typeof(string), false);
        /// <summary>
        /// SortOrder is int?, not long like the other numbers here; buttons with the same value or
        /// null carry no order between them.
        /// </summary>
        public static readonly EntityColumn SortOrderEntityColumn = new EntityColumn(typeof(SpeedMenuItem), "SortOrder", typeof(int?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? SpeedMenuId { get { return GetColumnValue<long?>(SpeedMenuIdEntityColumn); } set { SetColumnValue(SpeedMenuIdEntityColumn, value); } }
        public long? ItemNum { get { return GetColumnValue<long?>(ItemNumEntityColumn); } set { SetColumnValue(ItemNumEntityColumn, value); } }
        public string Caption { get { return GetColumnValue<string>(CaptionEntityColumn); } set { SetColumnValue(CaptionEntityColumn, value); } }
        public int? SortOrder { get { return GetColumnValue<int?>(SortOrderEntityColumn); } set { SetColumnValue(SortOrderEntityColumn, value); } }

        /// <summary>
        /// The item a button sells through the Inventory_SpeedMenuItem relation, resolved from
        /// ItemNum on each access.
        /// </summary>
        public Inventory Inventory { get { return GetParent<Inventory>(EntityRelations.Inventory_SpeedMenuItem); } }
    }

    /// <summary>A button of a speed menu: the item it sells.</summary>
    public class SpeedMenuItem : SpeedMenuItemDataRow
    {
        /// <summary>
        /// Only the builder constructor.
        /// </summary>
        public SpeedMenuItem(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion
}
