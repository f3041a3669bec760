// The program's entity model: receipts (header, lines, package components, staff, tenders, card charges) and customers.
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    #region - ReceiptHeader -
    /// <summary>The columns of table ReceiptHeader.</summary>
    public class ReceiptHeaderDataRow : Entity
    {
        /// <summary>
        /// ReceiptHeaderDataRow maps each column of the ReceiptHeader table to one static
        /// EntityColumn descriptor and one typed property, and adds the parent and child
        /// navigations. The constructor only hands the DataRowBuilder to Entity. In the shown code,
        /// rows are not made by calling this constructor directly. They come from
        /// PersistenceManager.CreateEntity, as ReceiptHeader.Create does.
        /// </summary>
        public ReceiptHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Each descriptor names the concrete ReceiptHeader class rather than this base row class,
        /// then the column name and its CLR type. The fourth argument is true only for Id, the one
        /// column that Create fills through GenerateId. Every other column passes false.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceiptHeader), "Id", typeof(long), true);
        /// <summary>
        /// CompanyCode is long? here. Every factory in this file takes it as long? and stores it
        /// unchanged, so a null company code is accepted without complaint.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceiptHeader), "CompanyCode", typeof(long?), false);
        /// <summary>
        /// LocationId is the only filter in getNextReceiptNum's query. Receipt numbers therefore
        /// run separately for each LocationId value, whatever the company code.
        /// </summary>
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(ReceiptHeader), "LocationId", typeof(string), false);
        /// <summary>
        /// ReceiptNum is a non-nullable long on the header, while ReceiptDetail, ReceiptStaff and
        /// ReceiptTender store it as long?. The child Create methods take the receipt's LocationId
        /// and ReceiptNum as plain values, so a receipt's rows share that pair of values.
        /// </summary>
        public static readonly EntityColumn ReceiptNumEntityColumn = new EntityColumn(typeof(ReceiptHeader), "ReceiptNum", typeof(long), false);
        /// <summary>
        /// ReceiptType is stored as a bare long. The codes it can hold are the ones listed in the
        /// ReceiptHeader summary, and nothing in this class checks a value against that list.
        /// </summary>
        public static readonly EntityColumn ReceiptTypeEntityColumn = new EntityColumn(typeof(ReceiptHeader), "ReceiptType", typeof(long), false);
        /// <summary>
        /// InvGroupId is not a parameter of Create. Create copies it from the CompanyLocation
        /// parent's InvGroupId once the row is in the manager.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(ReceiptHeader), "InvGroupId", typeof(long?), false);
        /// <summary>
        /// CreatedBy is passed straight into Create and may be null.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ReceiptHeader), "CreatedBy", typeof(long?), false);
        /// <summary>
        /// Create leaves CustomerCode unset. It has the same long type as Customer.CustomerCode,
        /// the key column of the Customer table.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(ReceiptHeader), "CustomerCode", typeof(long?), false);
        public static readonly EntityColumn TaxGroupIdEntityColumn = new EntityColumn(typeof(ReceiptHeader), "TaxGroupId", typeof(long?), false);
        /// <summary>
        /// Create does not assign ReceiptDateTime. ReceiptHeader also exposes this same descriptor
        /// under the second name ReceiptDateTimeEntity.
        /// </summary>
        public static readonly EntityColumn ReceiptDateTimeEntityColumn = new EntityColumn(typeof(ReceiptHeader), "ReceiptDateTime", typeof(DateTime?), false);
        /// <summary>
        /// SubTotal through TotalRecQty are all nullable decimals. SubTotalAdj combines SubTotal
        /// and ReceiptDiscAmt, reading a null in either as zero.
        /// </summary>
        public static readonly EntityColumn SubTotalEntityColumn = new EntityColumn(typeof(ReceiptHeader), "SubTotal", typeof(decimal?), false);
        public static readonly EntityColumn ReceiptDiscAmtEntityColumn = new EntityColumn(typeof(ReceiptHeader), "ReceiptDiscAmt", typeof(decimal?), false);
        /// <summary>
        /// Tax, Total and ChangeDue are stored columns. Nothing in this class computes them from
        /// the receipt's lines or tenders, so any agreement between them is up to the code that
        /// sets them.
        /// </summary>
        public static readonly EntityColumn TaxEntityColumn = new EntityColumn(typeof(ReceiptHeader), "Tax", typeof(decimal?), false);
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(ReceiptHeader), "Total", typeof(decimal?), false);
        public static readonly EntityColumn ChangeDueEntityColumn = new EntityColumn(typeof(ReceiptHeader), "ChangeDue", typeof(decimal?), false);
        public static readonly EntityColumn TotalRecQtyEntityColumn = new EntityColumn(typeof(ReceiptHeader), "TotalRecQty", typeof(decimal?), false);
        /// <summary>
        /// Notes1 to Notes4 and NotesLong are free-text columns with no length or content rule in
        /// this class.
        /// </summary>
        public static readonly EntityColumn Notes1EntityColumn = new EntityColumn(typeof(ReceiptHeader), "Notes1", typeof(string), false);
        public static readonly EntityColumn Notes2EntityColumn = new EntityColumn(typeof(ReceiptHeader), "Notes2", typeof(string), false);
        public static readonly EntityColumn Notes3EntityColumn = new EntityColumn(typeof(ReceiptHeader), "Notes3", typeof(string), false);
        public static readonly EntityColumn Notes4EntityColumn = new EntityColumn(typeof(ReceiptHeader), "Notes4", typeof(string), false);
        public static readonly EntityColumn NotesLongEntityColumn = new EntityColumn(typeof(ReceiptHeader), "NotesLong", typeof(string), false);

        /// <summary>
        /// Each getter and setter goes through GetColumnValue and SetColumnValue with the
        /// descriptor above. The generic type argument matches the type given in that descriptor,
        /// so changing a column's type means changing both places together.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string LocationId { get { return GetColumnValue<string>(LocationIdEntityColumn); } set { SetColumnValue(LocationIdEntityColumn, value); } }
        public long ReceiptNum { get { return GetColumnValue<long>(ReceiptNumEntityColumn); } set { SetColumnValue(ReceiptNumEntityColumn, value); } }
        public long ReceiptType { get { return GetColumnValue<long>(ReceiptTypeEntityColumn); } set { SetColumnValue(ReceiptTypeEntityColumn, value); } }
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long? CreatedBy { get { return GetColumnValue<long?>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        public long? CustomerCode { get { return GetColumnValue<long?>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public long? TaxGroupId { get { return GetColumnValue<long?>(TaxGroupIdEntityColumn); } set { SetColumnValue(TaxGroupIdEntityColumn, value); } }
        public DateTime? ReceiptDateTime { get { return GetColumnValue<DateTime?>(ReceiptDateTimeEntityColumn); } set { SetColumnValue(ReceiptDateTimeEntityColumn, value); } }
        public decimal? SubTotal { get { return GetColumnValue<decimal?>(SubTotalEntityColumn); } set { SetColumnValue(SubTotalEntityColumn, value); } }
        public decimal? ReceiptDiscAmt { get { return GetColumnValue<decimal?>(ReceiptDiscAmtEntityColumn); } set { SetColumnValue(ReceiptDiscAmtEntityColumn, value); } }
        public decimal? Tax { get { return GetColumnValue<decimal?>(TaxEntityColumn); } set { SetColumnValue(TaxEntityColumn, value); } }
        public decimal? Total { get { return GetColumnValue<decimal?>(TotalEntityColumn); } set { SetColumnValue(TotalEntityColumn, value); } }
        public decimal? ChangeDue { get { return GetColumnValue<decimal?>(ChangeDueEntityColumn); } set { SetColumnValue(ChangeDueEntityColumn, value); } }
        public decimal? TotalRecQty { get { return GetColumnValue<decimal?>(TotalRecQtyEntityColumn); } set { SetColumnValue(TotalRecQtyEntityColumn, value); } }
        public string Notes1 { get { return GetColumnValue<string>(Notes1EntityColumn); } set { SetColumnValue(Notes1EntityColumn, value); } }
        public string Notes2 { get { return GetColumnValue<string>(Notes2EntityColumn); } set { SetColumnValue(Notes2EntityColumn, value); } }
        public string Notes3 { get { return GetColumnValue<string>(Notes3EntityColumn); } set { SetColumnValue(Notes3EntityColumn, value); } }
        public string Notes4 { get { return GetColumnValue<string>(Notes4EntityColumn); } set { SetColumnValue(Notes4EntityColumn, value); } }
        public string NotesLong { get { return GetColumnValue<string>(NotesLongEntityColumn); } set { SetColumnValue(NotesLongEntityColumn, value); } }

        /// <summary>
        /// These navigations resolve through relations defined in EntityRelations. ReceiptHeader's
        /// StoreName, WkstName, Address1 and CityStateZip all start from this CompanyLocation
        /// parent, and Create reads its InvGroupId.
        /// </summary>
        public CompanyLocation CompanyLocation { get { return GetParent<CompanyLocation>(EntityRelations.CompanyLocation_ReceiptHeader); } }
        /// <summary>
        /// Customer is the parent that CustomerName formats through Last_FirstName. Employee is a
        /// third parent, reached through its own relation.
        /// </summary>
        public Customer Customer { get { return GetParent<Customer>(EntityRelations.Customer_ReceiptHeader); } }
        public Employee Employee { get { return GetParent<Employee>(EntityRelations.Employee_ReceiptHeader); } }
        /// <summary>
        /// ReceiptDetails and ReceiptTenders return the child rows as EntityList collections, each
        /// found through its own relation in EntityRelations.
        /// </summary>
        public EntityList<ReceiptDetail> ReceiptDetails { get { return GetChildren<ReceiptDetail>(EntityRelations.ReceiptHeader_ReceiptDetail); } }
        public EntityList<ReceiptTender> ReceiptTenders { get { return GetChildren<ReceiptTender>(EntityRelations.ReceiptHeader_ReceiptTender); } }
    }

    /// <summary>A receipt of a workstation (ReceiptType 0 sale, 1 return, 2 cancelled, 5 held).</summary>
    public class ReceiptHeader : ReceiptHeaderDataRow
    {
        /// <summary>
        /// ReceiptHeader adds display values derived from its parents, the Create factory and the
        /// server method that computes the next receipt number, on top of the column mapping of
        /// ReceiptHeaderDataRow.
        /// </summary>
        public ReceiptHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// These aliases copy the references held in the base fields, so ReceiptTypeEntity and
        /// ReceiptTypeEntityColumn are the very same object, and either name can be used where a
        /// descriptor is expected. Reading a base static field from this initializer runs the base
        /// class's static initializers first, so the aliases are never null.
        /// </summary>
        public static readonly EntityColumn ReceiptTypeEntity = ReceiptTypeEntityColumn;
        public static readonly EntityColumn ReceiptDateTimeEntity = ReceiptDateTimeEntityColumn;

        /// <summary>SubTotal less the receipt discount.</summary>
        public decimal? SubTotalAdj { get { return SubTotal.GetValueOrDefault() - ReceiptDiscAmt.GetValueOrDefault(); } }
        /// <summary>
        /// TotalItemCount passes TotalRecQty through unchanged, nulls included, unlike SubTotalAdj
        /// just above, which turns nulls into zero. For example, SubTotal 20.00 with ReceiptDiscAmt
        /// 2.50 gives 17.50, and SubTotal null with a discount of 3 gives -3.
        /// </summary>
        public decimal? TotalItemCount { get { return TotalRecQty; } }
        /// <summary>
        /// StoreName, Address1 and CityStateZip take two hops, from the location to its InvGroup.
        /// WkstName stops at the location itself.
        /// </summary>
        public string StoreName { get { return CompanyLocation.InvGroup.DisplayName; } }
        /// <summary>
        /// WkstName feeds ReceiptNumFull, which trims it, treats null as an empty string and
        /// appends a dash and the receipt number. A StoreNum of " 03 " with ReceiptNum 1250 gives
        /// "03-1250", and a null StoreNum gives "-1250".
        /// </summary>
        public string WkstName { get { return CompanyLocation.StoreNum; } }
        public string Address1 { get { return CompanyLocation.InvGroup.Address1; } }
        public string CityStateZip { get { return CompanyLocation.InvGroup.CityStateZip; } }
        /// <summary>
        /// CustomerName formats the Customer parent with Last_FirstName, so that property's
        /// trimming and its handling of blank names apply here too.
        /// </summary>
        public string CustomerName { get { return Customer.Last_FirstName; } }
        /// <summary>Workstation, a dash, then the receipt number.</summary>
        public string ReceiptNumFull { get { return (WkstName ?? "").Trim() + "-" + ReceiptNum; } }

        /// <summary>A new receipt with the next free Id and its workstation's store, added to the manager.</summary>
        public static ReceiptHeader Create(PersistenceManager pPersMgr, long? pCompanyCode, string pLocationId, long pReceiptNum, long pReceiptType, long? pCreatedBy)
        {
            // CreateEntity builds the row, and AddToManager adds it further down. The steps in
            // between give it its key and columns before it is added.
            ReceiptHeader lItem = pPersMgr.CreateEntity<ReceiptHeader>();
            // GenerateId fills Id, the column flagged true in its descriptor, before anything
            // else. Child rows made afterward, such as package components that point at a line's
            // Id, can then rely on the parent's key being set.
            pPersMgr.GenerateId(lItem, IdEntityColumn);
            // The parameters are copied as given with no checks, so a null company code or creator
            // stays null. pReceiptNum is taken as given; getNextReceiptNum is the shown way to
            // compute a fresh one for a location.
            lItem.CompanyCode = pCompanyCode;
            lItem.LocationId = pLocationId;
            lItem.ReceiptNum = pReceiptNum;
            lItem.ReceiptType = pReceiptType;
            lItem.CreatedBy = pCreatedBy;
            // The row joins the manager before InvGroupId is filled, so the parent lookup on the
            // next line runs on a row that is already in the manager and carries its LocationId
            // and CompanyCode.
            lItem.AddToManager();
            // InvGroupId is copied from the CompanyLocation parent reached through the relation.
            // This is a one-time copy: changing LocationId afterward does not update InvGroupId,
            // and Create must be called again, or the column set by hand, to keep the two in step.
            lItem.InvGroupId = lItem.CompanyLocation.InvGroupId;
            // The header is returned already in the manager. ReceiptDateTime, CustomerCode, the
            // totals and the notes are still unset for the caller to fill.
            return lItem;
        }

        /// <summary>Server method: the next receipt number of a workstation (args: company code, LocationId).</summary>
        public static object getNextReceiptNum(PersistenceManager pPersMgr, params object[] pArgs)
        {
            // Reads the highest ReceiptNum stored for the LocationId passed in pArgs[1]. pArgs
            // must hold at least two elements, or the index throws IndexOutOfRangeException. The
            // value travels beside the SQL and is referred to as @p0. Quoted identifiers keep the
            // mixed-case table and column names as written. Max over a location with no receipts
            // yields SQL NULL, which the next line expects as DBNull.Value.
            object lMax = cServerSql.Scalar(pPersMgr, "SELECT max(\"ReceiptNum\") FROM \"ReceiptHeader\" WHERE \"LocationId\" = @p0", pArgs[1]);
            // The next number is one more than the stored maximum, or 1 when there is none. A
            // maximum of 1249 gives DocNum 1250, and DBNull gives 0 + 1 = 1. Convert.ToInt64
            // accepts whatever numeric type the database returns for the column, and turns a plain
            // null into 0. The number comes back wrapped in a cReceiptNum, typed as object.
            return new Procedures.cReceiptNum { DocNum = (lMax == DBNull.Value ? 0 : Convert.ToInt64(lMax)) + 1 };
        }
    }
    #endregion

    #region - ReceiptDetail -
    /// <summary>The columns of table ReceiptDetail.</summary>
    public class ReceiptDetailDataRow : Entity
    {
        /// <summary>
        /// ReceiptDetailDataRow maps the ReceiptDetail table the same way the header's row class
        /// does: static descriptors tied to the concrete ReceiptDetail type, typed properties over
        /// them, and one parent and one child navigation.
        /// </summary>
        public ReceiptDetailDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceiptDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceiptDetail), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(ReceiptDetail), "InvGroupId", typeof(long?), false);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(ReceiptDetail), "LocationId", typeof(string), false);
        /// <summary>
        /// ReceiptNum is long? here, while the header's is long. ReceiptDetail.Create stores a
        /// non-nullable value into it, so lines made through Create always carry a receipt number.
        /// </summary>
        public static readonly EntityColumn ReceiptNumEntityColumn = new EntityColumn(typeof(ReceiptDetail), "ReceiptNum", typeof(long?), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(ReceiptDetail), "ItemNum", typeof(long?), false);
        /// <summary>
        /// Barcode, the four Description columns, Size, Attribute and Notes are stored on the line
        /// itself, in columns separate from those of the Inventory parent.
        /// </summary>
        public static readonly EntityColumn BarcodeEntityColumn = new EntityColumn(typeof(ReceiptDetail), "Barcode", typeof(string), false);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ReceiptDetail), "Description", typeof(string), false);
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(ReceiptDetail), "Description2", typeof(string), false);
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(ReceiptDetail), "Description3", typeof(string), false);
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(ReceiptDetail), "Description4", typeof(string), false);
        public static readonly EntityColumn SizeEntityColumn = new EntityColumn(typeof(ReceiptDetail), "Size", typeof(string), false);
        public static readonly EntityColumn AttributeEntityColumn = new EntityColumn(typeof(ReceiptDetail), "Attribute", typeof(string), false);
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(ReceiptDetail), "Notes", typeof(string), false);
        /// <summary>
        /// Quantity, the prices, the discounts, Tax and Cost are independent nullable decimals.
        /// Nothing in this class computes ExtPrice or Tax from the others, so any agreement between
        /// them is up to the code that sets them.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(ReceiptDetail), "Quantity", typeof(decimal?), false);
        public static readonly EntityColumn OrigPriceEntityColumn = new EntityColumn(typeof(ReceiptDetail), "OrigPrice", typeof(decimal?), false);
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(ReceiptDetail), "Price", typeof(decimal?), false);
        public static readonly EntityColumn ExtPriceEntityColumn = new EntityColumn(typeof(ReceiptDetail), "ExtPrice", typeof(decimal?), false);
        public static readonly EntityColumn DiscAmountEntityColumn = new EntityColumn(typeof(ReceiptDetail), "DiscAmount", typeof(decimal?), false);
        /// <summary>
        /// DiscAmount and DiscPerc are stored side by side, and this class does not decide which
        /// one applies or derive one from the other.
        /// </summary>
        public static readonly EntityColumn DiscPercEntityColumn = new EntityColumn(typeof(ReceiptDetail), "DiscPerc", typeof(decimal?), false);
        public static readonly EntityColumn TaxEntityColumn = new EntityColumn(typeof(ReceiptDetail), "Tax", typeof(decimal?), false);
        /// <summary>
        /// Cost is stored per line next to Price and OrigPrice, and nothing here computes a margin
        /// from them.
        /// </summary>
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(ReceiptDetail), "Cost", typeof(decimal?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public string LocationId { get { return GetColumnValue<string>(LocationIdEntityColumn); } set { SetColumnValue(LocationIdEntityColumn, value); } }
        public long? ReceiptNum { get { return GetColumnValue<long?>(ReceiptNumEntityColumn); } set { SetColumnValue(ReceiptNumEntityColumn, value); } }
        public long? ItemNum { get { return GetColumnValue<long?>(ItemNumEntityColumn); } set { SetColumnValue(ItemNumEntityColumn, value); } }
        public string Barcode { get { return GetColumnValue<string>(BarcodeEntityColumn); } set { SetColumnValue(BarcodeEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public string Description2 { get { return GetColumnValue<string>(Description2EntityColumn); } set { SetColumnValue(Description2EntityColumn, value); } }
        public string Description3 { get { return GetColumnValue<string>(Description3EntityColumn); } set { SetColumnValue(Description3EntityColumn, value); } }
        public string Description4 { get { return GetColumnValue<string>(Description4EntityColumn); } set { SetColumnValue(Description4EntityColumn, value); } }
        public string Size { get { return GetColumnValue<string>(SizeEntityColumn); } set { SetColumnValue(SizeEntityColumn, value); } }
        public string Attribute { get { return GetColumnValue<string>(AttributeEntityColumn); } set { SetColumnValue(AttributeEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public decimal? Quantity { get { return GetColumnValue<decimal?>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public decimal? OrigPrice { get { return GetColumnValue<decimal?>(OrigPriceEntityColumn); } set { SetColumnValue(OrigPriceEntityColumn, value); } }
        public decimal? Price { get { return GetColumnValue<decimal?>(PriceEntityColumn); } set { SetColumnValue(PriceEntityColumn, value); } }
        public decimal? ExtPrice { get { return GetColumnValue<decimal?>(ExtPriceEntityColumn); } set { SetColumnValue(ExtPriceEntityColumn, value); } }
        public decimal? DiscAmount { get { return GetColumnValue<decimal?>(DiscAmountEntityColumn); } set { SetColumnValue(DiscAmountEntityColumn, value); } }
        public decimal? DiscPerc { get { return GetColumnValue<decimal?>(DiscPercEntityColumn); } set { SetColumnValue(DiscPercEntityColumn, value); } }
        public decimal? Tax { get { return GetColumnValue<decimal?>(TaxEntityColumn); } set { SetColumnValue(TaxEntityColumn, value); } }
        public decimal? Cost { get { return GetColumnValue<decimal?>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }

        /// <summary>
        /// Inventory is a parent reached through its relation, and isLottoPayout and DepartmentName
        /// read from it. ReceiptPackItems returns the package components linked to this line, which
        /// ReceiptPackItem.Create builds with this line's Id.
        /// </summary>
        public Inventory Inventory { get { return GetParent<Inventory>(EntityRelations.Inventory_ReceiptDetail); } }
        public EntityList<ReceiptPackItem> ReceiptPackItems { get { return GetChildren<ReceiptPackItem>(EntityRelations.ReceiptDetail_ReceiptPackItem); } }
    }

    /// <summary>A line of a receipt.</summary>
    public class ReceiptDetail : ReceiptDetailDataRow
    {
        /// <summary>
        /// ReceiptDetail adds two values read from the line's Inventory parent, plus the Create
        /// factory.
        /// </summary>
        public ReceiptDetail(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Comparing the bool? with true turns both false and null into false, so a line whose item
        /// has no IsLottoPayout value counts as not a payout.
        /// </summary>
        public bool isLottoPayout { get { return Inventory.IsLottoPayout == true; } }
        /// <summary>
        /// DepartmentName passes the Inventory parent's value through with no fallback or trimming.
        /// </summary>
        public string DepartmentName { get { return Inventory.DepartmentName; } }

        /// <summary>A new line of a receipt with the next free Id, added to the manager.</summary>
        public static ReceiptDetail Create(PersistenceManager pPersMgr, long? pCompanyCode, long? pInvGroupId, string pLocationId, long pReceiptNum)
        {
            // Create follows the same order as the header's: build, generate the Id, copy the
            // keys, add to the manager. Unlike ReceiptHeader.Create, it reads nothing from a
            // parent afterward. The caller passes InvGroupId itself, for example the header's own
            // InvGroupId.
            ReceiptDetail lItem = pPersMgr.CreateEntity<ReceiptDetail>();
            pPersMgr.GenerateId(lItem, IdEntityColumn);
            lItem.CompanyCode = pCompanyCode;
            lItem.InvGroupId = pInvGroupId;
            lItem.LocationId = pLocationId;
            // The line holds copies of the receipt's LocationId and ReceiptNum instead of the
            // header's Id. Create takes them as plain values and never looks the header up, so
            // values that match no header are stored without complaint.
            lItem.ReceiptNum = pReceiptNum;
            lItem.AddToManager();
            // The line is returned in the manager with quantity, prices, item and text columns
            // still unset for the caller.
            return lItem;
        }
    }
    #endregion

    #region - ReceiptPackItem -
    /// <summary>The columns of table ReceiptPackItem.</summary>
    public class ReceiptPackItemDataRow : Entity
    {
        /// <summary>
        /// ReceiptPackItemDataRow maps ReceiptPackItem. It declares no navigation properties, so
        /// its links to a line and to a package group exist here only as the id columns.
        /// </summary>
        public ReceiptPackItemDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Id is the column flagged true. Create fills it through GenerateId, separately from the
        /// line Id the component points at.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceiptPackItem), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceiptPackItem), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(ReceiptPackItem), "InvGroupId", typeof(long?), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(ReceiptPackItem), "ItemNum", typeof(long?), false);
        /// <summary>
        /// PackagesGroupId names the package group the component was chosen from, and this class
        /// has no navigation to that group.
        /// </summary>
        public static readonly EntityColumn PackagesGroupIdEntityColumn = new EntityColumn(typeof(ReceiptPackItem), "PackagesGroupId", typeof(long?), false);
        public static readonly EntityColumn ReceiptDetailIdEntityColumn = new EntityColumn(typeof(ReceiptPackItem), "ReceiptDetailId", typeof(long?), false);
        /// <summary>
        /// Quantity is a whole-number long? here, whereas ReceiptDetail.Quantity is a decimal?.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(ReceiptPackItem), "Quantity", typeof(long?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long? ItemNum { get { return GetColumnValue<long?>(ItemNumEntityColumn); } set { SetColumnValue(ItemNumEntityColumn, value); } }
        public long? PackagesGroupId { get { return GetColumnValue<long?>(PackagesGroupIdEntityColumn); } set { SetColumnValue(PackagesGroupIdEntityColumn, value); } }
        /// <summary>
        /// ReceiptDetailId holds a line's Id. ReceiptDetail.ReceiptPackItems gathers a line's
        /// components through the ReceiptDetail_ReceiptPackItem relation.
        /// </summary>
        public long? ReceiptDetailId { get { return GetColumnValue<long?>(ReceiptDetailIdEntityColumn); } set { SetColumnValue(ReceiptDetailIdEntityColumn, value); } }
        public long? Quantity { get { return GetColumnValue<long?>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
    }

    /// <summary>The component chosen from a package group for a receipt line.</summary>
    public class ReceiptPackItem : ReceiptPackItemDataRow
    {
        /// <summary>
        /// ReceiptPackItem has no derived values, only the Create factory.
        /// </summary>
        public ReceiptPackItem(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>A new package component of a receipt line with the next free Id, added to the manager.</summary>
        public static ReceiptPackItem Create(PersistenceManager pPersMgr, long? pCompanyCode, long? pInvGroupId, long? pItemNum, long pPackagesGroupId, long pReceiptDetailId)
        {
            // pPackagesGroupId and pReceiptDetailId are non-nullable parameters stored into
            // nullable columns, so a component made here always has both links. pItemNum may be
            // null and is stored as given.
            ReceiptPackItem lItem = pPersMgr.CreateEntity<ReceiptPackItem>();
            pPersMgr.GenerateId(lItem, IdEntityColumn);
            lItem.CompanyCode = pCompanyCode;
            lItem.InvGroupId = pInvGroupId;
            lItem.ItemNum = pItemNum;
            lItem.PackagesGroupId = pPackagesGroupId;
            // The line's Id must exist before this call. A line from ReceiptDetail.Create has one,
            // because that method generates the Id before it returns, so a line is created first
            // and its components after.
            lItem.ReceiptDetailId = pReceiptDetailId;
            lItem.AddToManager();
            // Quantity is left unset for the caller to fill.
            return lItem;
        }
    }
    #endregion

    #region - ReceiptStaff -
    /// <summary>The columns of table ReceiptStaff.</summary>
    public class ReceiptStaffDataRow : Entity
    {
        /// <summary>
        /// ReceiptStaffDataRow maps ReceiptStaff. Like the lines, each row ties to a receipt by
        /// LocationId and ReceiptNum values, not by the header's Id.
        /// </summary>
        public ReceiptStaffDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Id is the column flagged true and is filled by GenerateId in Create. The other four
        /// columns name the company, the receipt and the employee.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceiptStaff), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceiptStaff), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(ReceiptStaff), "LocationId", typeof(string), false);
        public static readonly EntityColumn ReceiptNumEntityColumn = new EntityColumn(typeof(ReceiptStaff), "ReceiptNum", typeof(long?), false);
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(ReceiptStaff), "EmployeeId", typeof(long?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string LocationId { get { return GetColumnValue<string>(LocationIdEntityColumn); } set { SetColumnValue(LocationIdEntityColumn, value); } }
        public long? ReceiptNum { get { return GetColumnValue<long?>(ReceiptNumEntityColumn); } set { SetColumnValue(ReceiptNumEntityColumn, value); } }
        public long? EmployeeId { get { return GetColumnValue<long?>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }

        /// <summary>
        /// Employee is the parent reached through the Employee_ReceiptStaff relation.
        /// ReceiptStaff.Username reads that parent's UserName without a fallback.
        /// </summary>
        public Employee Employee { get { return GetParent<Employee>(EntityRelations.Employee_ReceiptStaff); } }
    }

    /// <summary>An employee credited on a receipt.</summary>
    public class ReceiptStaff : ReceiptStaffDataRow
    {
        /// <summary>
        /// ReceiptStaff adds the credited employee's user name and the Create factory.
        /// </summary>
        public ReceiptStaff(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        public string Username { get { return Employee.UserName; } }

        /// <summary>A new staff entry of a receipt with the next free Id, added to the manager.</summary>
        public static ReceiptStaff Create(PersistenceManager pPersMgr, long? pCompanyCode, string pLocationId, long pReceiptNum, long? pEmployeeId)
        {
            // Create uses the same build, key, fill and add order as the other factories here.
            // pEmployeeId may be null and is stored as given.
            ReceiptStaff lItem = pPersMgr.CreateEntity<ReceiptStaff>();
            pPersMgr.GenerateId(lItem, IdEntityColumn);
            lItem.CompanyCode = pCompanyCode;
            lItem.LocationId = pLocationId;
            // Create does not look for an existing row, so calling it twice with the same receipt
            // and employee adds two staff rows.
            lItem.ReceiptNum = pReceiptNum;
            lItem.EmployeeId = pEmployeeId;
            lItem.AddToManager();
            return lItem;
        }
    }
    #endregion

    #region - ReceiptTender -
    /// <summary>The columns of table ReceiptTender.</summary>
    public class ReceiptTenderDataRow : Entity
    {
        /// <summary>
        /// ReceiptTenderDataRow maps ReceiptTender. The class summary lists both receipt payments
        /// and till adjustments, and both use these same columns.
        /// </summary>
        public ReceiptTenderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceiptTender), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceiptTender), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(ReceiptTender), "LocationId", typeof(string), false);
        public static readonly EntityColumn ReceiptNumEntityColumn = new EntityColumn(typeof(ReceiptTender), "ReceiptNum", typeof(long?), false);
        /// <summary>
        /// The column is named DateTime, and so is its property below.
        /// </summary>
        public static readonly EntityColumn DateTimeEntityColumn = new EntityColumn(typeof(ReceiptTender), "DateTime", typeof(DateTime?), false);
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(ReceiptTender), "EmployeeId", typeof(long?), false);
        /// <summary>
        /// TenderId is a numeric id and TenderType a text column. Create fills neither, so the
        /// caller sets them after the tender exists.
        /// </summary>
        public static readonly EntityColumn TenderIdEntityColumn = new EntityColumn(typeof(ReceiptTender), "TenderId", typeof(long?), false);
        /// <summary>
        /// TenderType is free text. The class summary names Paid In, Paid Out and Cash Drop, but
        /// nothing here restricts the values. ReceiptTender exposes this descriptor again as
        /// TenderTypeEntity.
        /// </summary>
        public static readonly EntityColumn TenderTypeEntityColumn = new EntityColumn(typeof(ReceiptTender), "TenderType", typeof(string), false);
        /// <summary>
        /// OfflineCardType is a string beside TenderType, and nothing in this class sets or reads
        /// it.
        /// </summary>
        public static readonly EntityColumn OfflineCardTypeEntityColumn = new EntityColumn(typeof(ReceiptTender), "OfflineCardType", typeof(string), false);
        /// <summary>
        /// Amount is a nullable decimal with no sign or range rule in this class.
        /// </summary>
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(ReceiptTender), "Amount", typeof(decimal?), false);
        /// <summary>
        /// Reason is free text with no rule here.
        /// </summary>
        public static readonly EntityColumn ReasonEntityColumn = new EntityColumn(typeof(ReceiptTender), "Reason", typeof(string), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string LocationId { get { return GetColumnValue<string>(LocationIdEntityColumn); } set { SetColumnValue(LocationIdEntityColumn, value); } }
        public long? ReceiptNum { get { return GetColumnValue<long?>(ReceiptNumEntityColumn); } set { SetColumnValue(ReceiptNumEntityColumn, value); } }
        /// <summary>
        /// This property is named DateTime but typed as DateTime?. C# lets a member share its name
        /// with its own type, so DateTime? here still means System.DateTime, and inside the class
        /// lItem.DateTime refers to this property.
        /// </summary>
        public DateTime? DateTime { get { return GetColumnValue<DateTime?>(DateTimeEntityColumn); } set { SetColumnValue(DateTimeEntityColumn, value); } }
        public long? EmployeeId { get { return GetColumnValue<long?>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long? TenderId { get { return GetColumnValue<long?>(TenderIdEntityColumn); } set { SetColumnValue(TenderIdEntityColumn, value); } }
        public string TenderType { get { return GetColumnValue<string>(TenderTypeEntityColumn); } set { SetColumnValue(TenderTypeEntityColumn, value); } }
        public string OfflineCardType { get { return GetColumnValue<string>(OfflineCardTypeEntityColumn); } set { SetColumnValue(OfflineCardTypeEntityColumn, value); } }
        public decimal? Amount { get { return GetColumnValue<decimal?>(AmountEntityColumn); } set { SetColumnValue(AmountEntityColumn, value); } }
        public string Reason { get { return GetColumnValue<string>(ReasonEntityColumn); } set { SetColumnValue(ReasonEntityColumn, value); } }

        /// <summary>
        /// ReceiptCharges lists the card charges linked to this tender through the
        /// ReceiptTender_ReceiptCharge relation. ReceiptCharge.ReceiptTender walks the same
        /// relation back from the charge side.
        /// </summary>
        public EntityList<ReceiptCharge> ReceiptCharges { get { return GetChildren<ReceiptCharge>(EntityRelations.ReceiptTender_ReceiptCharge); } }
    }

    /// <summary>A payment on a receipt, or a till adjustment (Paid In, Paid Out, Cash Drop).</summary>
    public class ReceiptTender : ReceiptTenderDataRow
    {
        /// <summary>
        /// ReceiptTender adds aliases for five of its columns and the Create factory.
        /// </summary>
        public ReceiptTender(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// The aliases follow the same pattern as in ReceiptHeader. Each field holds the very same
        /// EntityColumn object as the base field, and reading the base fields runs their
        /// initializers first, so none of the aliases is ever null.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntity = CompanyCodeEntityColumn;
        public static readonly EntityColumn LocationIdEntity = LocationIdEntityColumn;
        public static readonly EntityColumn ReceiptNumEntity = ReceiptNumEntityColumn;
        public static readonly EntityColumn TenderTypeEntity = TenderTypeEntityColumn;
        public static readonly EntityColumn DateTimeEntity = DateTimeEntityColumn;

        /// <summary>A new tender of a receipt with the next free Id, added to the manager.</summary>
        public static ReceiptTender Create(PersistenceManager pPersMgr, long? pCompanyCode, string pLocationId, long pReceiptNum, DateTime? pDateTime, long? pEmployeeId)
        {
            // Create copies the receipt's LocationId and ReceiptNum and stores pDateTime as given,
            // without reading a clock. TenderType, TenderId and Amount are left for the caller.
            ReceiptTender lItem = pPersMgr.CreateEntity<ReceiptTender>();
            pPersMgr.GenerateId(lItem, IdEntityColumn);
            lItem.CompanyCode = pCompanyCode;
            lItem.LocationId = pLocationId;
            // pReceiptNum is non-nullable here though the column is long?, so a tender made
            // through Create always carries a receipt number.
            lItem.ReceiptNum = pReceiptNum;
            lItem.DateTime = pDateTime;
            lItem.EmployeeId = pEmployeeId;
            lItem.AddToManager();
            return lItem;
        }
    }
    #endregion

    #region - ReceiptCharge -
    /// <summary>The columns of table ReceiptCharge.</summary>
    public class ReceiptChargeDataRow : Entity
    {
        /// <summary>
        /// ReceiptChargeDataRow maps ReceiptCharge, the widest table in this file. Apart from the
        /// key, the links, the two timestamps and Voided, every column is a string stored as
        /// received, and this class parses none of them.
        /// </summary>
        public ReceiptChargeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Id is the column flagged true and is filled by GenerateId in Create.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceiptCharge), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "LocationId", typeof(string), false);
        /// <summary>
        /// TenderID is spelled with a capital D, unlike TenderId on ReceiptTender. The descriptor's
        /// string and the property keep that spelling. Per the class summary, TenderID, SOPaymentId
        /// and ServiceTenderId name the tender the charge belongs to, and Create sets none of them.
        /// </summary>
        public static readonly EntityColumn TenderIDEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TenderID", typeof(long?), false);
        public static readonly EntityColumn SOPaymentIdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "SOPaymentId", typeof(long?), false);
        public static readonly EntityColumn ServiceTenderIdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "ServiceTenderId", typeof(long?), false);
        public static readonly EntityColumn ApprovalCodeEntityColumn = new EntityColumn(typeof(ReceiptCharge), "ApprovalCode", typeof(string), false);
        /// <summary>
        /// Only a masked card number is stored. CardLast4 derives its trailing characters from it.
        /// </summary>
        public static readonly EntityColumn MaskedCardNumberEntityColumn = new EntityColumn(typeof(ReceiptCharge), "MaskedCardNumber", typeof(string), false);
        public static readonly EntityColumn CardHolderNameEntityColumn = new EntityColumn(typeof(ReceiptCharge), "CardHolderName", typeof(string), false);
        public static readonly EntityColumn CardTypeEntityColumn = new EntityColumn(typeof(ReceiptCharge), "CardType", typeof(string), false);
        public static readonly EntityColumn TransNumEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TransNum", typeof(string), false);
        /// <summary>
        /// Token, AcqRefData and ProcessData are plain strings stored as received, and no code in
        /// this class reads them.
        /// </summary>
        public static readonly EntityColumn TokenEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Token", typeof(string), false);
        public static readonly EntityColumn AcqRefDataEntityColumn = new EntityColumn(typeof(ReceiptCharge), "AcqRefData", typeof(string), false);
        public static readonly EntityColumn ProcessDataEntityColumn = new EntityColumn(typeof(ReceiptCharge), "ProcessData", typeof(string), false);
        /// <summary>
        /// InvoiceNumber and TransNum are strings rather than numbers, so leading zeros and letters
        /// are kept exactly as received.
        /// </summary>
        public static readonly EntityColumn InvoiceNumberEntityColumn = new EntityColumn(typeof(ReceiptCharge), "InvoiceNumber", typeof(string), false);
        public static readonly EntityColumn TextResponseEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TextResponse", typeof(string), false);
        /// <summary>
        /// MerchantId, TerminalId and EntryMethod are strings with no rule in this class.
        /// </summary>
        public static readonly EntityColumn MerchantIdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "MerchantId", typeof(string), false);
        public static readonly EntityColumn TerminalIdEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TerminalId", typeof(string), false);
        public static readonly EntityColumn EntryMethodEntityColumn = new EntityColumn(typeof(ReceiptCharge), "EntryMethod", typeof(string), false);
        /// <summary>
        /// Date and Time are string columns, kept apart from the TimeStamp and TimeStampUTC
        /// DateTime? columns. Nothing here converts between them or derives one timestamp from the
        /// other.
        /// </summary>
        public static readonly EntityColumn DateEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Date", typeof(string), false);
        public static readonly EntityColumn TimeEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Time", typeof(string), false);
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TimeStamp", typeof(DateTime?), false);
        public static readonly EntityColumn TimeStampUTCEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TimeStampUTC", typeof(DateTime?), false);
        /// <summary>
        /// AID through TVR are strings kept as received, and no code in this class reads them.
        /// </summary>
        public static readonly EntityColumn AIDEntityColumn = new EntityColumn(typeof(ReceiptCharge), "AID", typeof(string), false);
        public static readonly EntityColumn AppLabelEntityColumn = new EntityColumn(typeof(ReceiptCharge), "AppLabel", typeof(string), false);
        public static readonly EntityColumn ARCEntityColumn = new EntityColumn(typeof(ReceiptCharge), "ARC", typeof(string), false);
        public static readonly EntityColumn CVMEntityColumn = new EntityColumn(typeof(ReceiptCharge), "CVM", typeof(string), false);
        public static readonly EntityColumn IADEntityColumn = new EntityColumn(typeof(ReceiptCharge), "IAD", typeof(string), false);
        public static readonly EntityColumn TSIEntityColumn = new EntityColumn(typeof(ReceiptCharge), "TSI", typeof(string), false);
        public static readonly EntityColumn TVREntityColumn = new EntityColumn(typeof(ReceiptCharge), "TVR", typeof(string), false);
        /// <summary>
        /// Voided is a nullable bool, and no code in this class tells null apart from false.
        /// </summary>
        public static readonly EntityColumn VoidedEntityColumn = new EntityColumn(typeof(ReceiptCharge), "Voided", typeof(bool?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string LocationId { get { return GetColumnValue<string>(LocationIdEntityColumn); } set { SetColumnValue(LocationIdEntityColumn, value); } }
        public long? TenderID { get { return GetColumnValue<long?>(TenderIDEntityColumn); } set { SetColumnValue(TenderIDEntityColumn, value); } }
        public long? SOPaymentId { get { return GetColumnValue<long?>(SOPaymentIdEntityColumn); } set { SetColumnValue(SOPaymentIdEntityColumn, value); } }
        public long? ServiceTenderId { get { return GetColumnValue<long?>(ServiceTenderIdEntityColumn); } set { SetColumnValue(ServiceTenderIdEntityColumn, value); } }
        public string ApprovalCode { get { return GetColumnValue<string>(ApprovalCodeEntityColumn); } set { SetColumnValue(ApprovalCodeEntityColumn, value); } }
        public string MaskedCardNumber { get { return GetColumnValue<string>(MaskedCardNumberEntityColumn); } set { SetColumnValue(MaskedCardNumberEntityColumn, value); } }
        public string CardHolderName { get { return GetColumnValue<string>(CardHolderNameEntityColumn); } set { SetColumnValue(CardHolderNameEntityColumn, value); } }
        public string CardType { get { return GetColumnValue<string>(CardTypeEntityColumn); } set { SetColumnValue(CardTypeEntityColumn, value); } }
        public string TransNum { get { return GetColumnValue<string>(TransNumEntityColumn); } set { SetColumnValue(TransNumEntityColumn, value); } }
        public string Token { get { return GetColumnValue<string>(TokenEntityColumn); } set { SetColumnValue(TokenEntityColumn, value); } }
        public string AcqRefData { get { return GetColumnValue<string>(AcqRefDataEntityColumn); } set { SetColumnValue(AcqRefDataEntityColumn, value); } }
        public string ProcessData { get { return GetColumnValue<string>(ProcessDataEntityColumn); } set { SetColumnValue(ProcessDataEntityColumn, value); } }
        public string InvoiceNumber { get { return GetColumnValue<string>(InvoiceNumberEntityColumn); } set { SetColumnValue(InvoiceNumberEntityColumn, value); } }
        public string TextResponse { get { return GetColumnValue<string>(TextResponseEntityColumn); } set { SetColumnValue(TextResponseEntityColumn, value); } }
        public string MerchantId { get { return GetColumnValue<string>(MerchantIdEntityColumn); } set { SetColumnValue(MerchantIdEntityColumn, value); } }
        public string TerminalId { get { return GetColumnValue<string>(TerminalIdEntityColumn); } set { SetColumnValue(TerminalIdEntityColumn, value); } }
        public string EntryMethod { get { return GetColumnValue<string>(EntryMethodEntityColumn); } set { SetColumnValue(EntryMethodEntityColumn, value); } }
        public string Date { get { return GetColumnValue<string>(DateEntityColumn); } set { SetColumnValue(DateEntityColumn, value); } }
        public string Time { get { return GetColumnValue<string>(TimeEntityColumn); } set { SetColumnValue(TimeEntityColumn, value); } }
        public DateTime? TimeStamp { get { return GetColumnValue<DateTime?>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
        public DateTime? TimeStampUTC { get { return GetColumnValue<DateTime?>(TimeStampUTCEntityColumn); } set { SetColumnValue(TimeStampUTCEntityColumn, value); } }
        public string AID { get { return GetColumnValue<string>(AIDEntityColumn); } set { SetColumnValue(AIDEntityColumn, value); } }
        public string AppLabel { get { return GetColumnValue<string>(AppLabelEntityColumn); } set { SetColumnValue(AppLabelEntityColumn, value); } }
        public string ARC { get { return GetColumnValue<string>(ARCEntityColumn); } set { SetColumnValue(ARCEntityColumn, value); } }
        public string CVM { get { return GetColumnValue<string>(CVMEntityColumn); } set { SetColumnValue(CVMEntityColumn, value); } }
        public string IAD { get { return GetColumnValue<string>(IADEntityColumn); } set { SetColumnValue(IADEntityColumn, value); } }
        public string TSI { get { return GetColumnValue<string>(TSIEntityColumn); } set { SetColumnValue(TSIEntityColumn, value); } }
        public string TVR { get { return GetColumnValue<string>(TVREntityColumn); } set { SetColumnValue(TVREntityColumn, value); } }
        public bool? Voided { get { return GetColumnValue<bool?>(VoidedEntityColumn); } set { SetColumnValue(VoidedEntityColumn, value); } }

        /// <summary>
        /// ReceiptTender and CompanyLocation are parents reached through their relations.
        /// ReceiptCharge's StoreName and WkstName go through CompanyLocation the same way
        /// ReceiptHeader's do.
        /// </summary>
        public ReceiptTender ReceiptTender { get { return GetParent<ReceiptTender>(EntityRelations.ReceiptTender_ReceiptCharge); } }
        public CompanyLocation CompanyLocation { get { return GetParent<CompanyLocation>(EntityRelations.CompanyLocation_ReceiptCharge); } }
    }

    /// <summary>A card charge of a tender (receipt tender, sales order payment or service tender).</summary>
    public class ReceiptCharge : ReceiptChargeDataRow
    {
        /// <summary>
        /// ReceiptCharge adds the card's last characters, the store and workstation names, and the
        /// Create factory.
        /// </summary>
        public ReceiptCharge(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// The masked number is trimmed, with null treated as an empty string. A value longer than
        /// four characters gives its last four; anything shorter is returned whole. " ****1234 "
        /// trims to eight characters and gives "1234", "987" gives "987", and null gives "".
        /// </summary>
        public string CardLast4 { get { string lNum = (MaskedCardNumber ?? "").Trim(); return lNum.Length > 4 ? lNum.Substring(lNum.Length - 4) : lNum; } }
        /// <summary>
        /// StoreName takes two hops to the location's InvGroup, while WkstName stops at the
        /// location's StoreNum, just as in ReceiptHeader.
        /// </summary>
        public string StoreName { get { return CompanyLocation.InvGroup.DisplayName; } }
        public string WkstName { get { return CompanyLocation.StoreNum; } }

        /// <summary>A new card charge with the next free Id, added to the manager.</summary>
        public static ReceiptCharge Create(PersistenceManager pPersMgr, long? pCompanyCode, string pLocationId)
        {
            // Create fills only the key, the company and the location. The tender link (TenderID,
            // SOPaymentId or ServiceTenderId) and all card data are set by the caller afterward.
            ReceiptCharge lItem = pPersMgr.CreateEntity<ReceiptCharge>();
            pPersMgr.GenerateId(lItem, IdEntityColumn);
            lItem.CompanyCode = pCompanyCode;
            lItem.LocationId = pLocationId;
            lItem.AddToManager();
            return lItem;
        }
    }
    #endregion

    #region - Customer -
    /// <summary>The columns of table Customer.</summary>
    public class CustomerDataRow : Entity
    {
        /// <summary>
        /// CustomerDataRow maps Customer. Its key column is CustomerCode rather than Id, and that
        /// is the column flagged true in these descriptors.
        /// </summary>
        public CustomerDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(Customer), "CustomerCode", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Customer), "CompanyCode", typeof(long?), false);
        /// <summary>
        /// CustomerId is a string kept apart from the numeric CustomerCode key.
        /// </summary>
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(Customer), "CustomerId", typeof(string), false);
        /// <summary>
        /// FirstName and LastName are nullable strings. Last_FirstName trims both and treats null
        /// as empty.
        /// </summary>
        public static readonly EntityColumn FirstNameEntityColumn = new EntityColumn(typeof(Customer), "FirstName", typeof(string), false);
        public static readonly EntityColumn LastNameEntityColumn = new EntityColumn(typeof(Customer), "LastName", typeof(string), false);
        public static readonly EntityColumn CompanyEntityColumn = new EntityColumn(typeof(Customer), "Company", typeof(string), false);
        /// <summary>
        /// AddressId is a long? column on the customer. Customer's Address1 to Country read from
        /// the Addresses parent reached through the Addresses_Customer relation.
        /// </summary>
        public static readonly EntityColumn AddressIdEntityColumn = new EntityColumn(typeof(Customer), "AddressId", typeof(long?), false);
        public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(Customer), "Phone", typeof(string), false);
        public static readonly EntityColumn MobileEntityColumn = new EntityColumn(typeof(Customer), "Mobile", typeof(string), false);
        public static readonly EntityColumn FaxEntityColumn = new EntityColumn(typeof(Customer), "Fax", typeof(string), false);
        public static readonly EntityColumn EmailEntityColumn = new EntityColumn(typeof(Customer), "Email", typeof(string), false);
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(Customer), "Notes", typeof(string), false);
        /// <summary>
        /// Udf1 to Udf8 and TrackDate1 to TrackDate5 are generic string and date slots, and this
        /// class gives them no meaning.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(Customer), "Udf1", typeof(string), false);
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(Customer), "Udf2", typeof(string), false);
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(Customer), "Udf3", typeof(string), false);
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(Customer), "Udf4", typeof(string), false);
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(Customer), "Udf5", typeof(string), false);
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(Customer), "Udf6", typeof(string), false);
        public static readonly EntityColumn Udf7EntityColumn = new EntityColumn(typeof(Customer), "Udf7", typeof(string), false);
        public static readonly EntityColumn Udf8EntityColumn = new EntityColumn(typeof(Customer), "Udf8", typeof(string), false);
        public static readonly EntityColumn TrackDate1EntityColumn = new EntityColumn(typeof(Customer), "TrackDate1", typeof(DateTime?), false);
        public static readonly EntityColumn TrackDate2EntityColumn = new EntityColumn(typeof(Customer), "TrackDate2", typeof(DateTime?), false);
        public static readonly EntityColumn TrackDate3EntityColumn = new EntityColumn(typeof(Customer), "TrackDate3", typeof(DateTime?), false);
        public static readonly EntityColumn TrackDate4EntityColumn = new EntityColumn(typeof(Customer), "TrackDate4", typeof(DateTime?), false);
        public static readonly EntityColumn TrackDate5EntityColumn = new EntityColumn(typeof(Customer), "TrackDate5", typeof(DateTime?), false);
        /// <summary>
        /// AllowOnAccount, OnAccountLimit, OnAccountBalance and StoreCredit are separate nullable
        /// columns. Nothing here keeps the balance within the limit or checks the allow flag before
        /// a value is set.
        /// </summary>
        public static readonly EntityColumn AllowOnAccountEntityColumn = new EntityColumn(typeof(Customer), "AllowOnAccount", typeof(bool?), false);
        public static readonly EntityColumn OnAccountLimitEntityColumn = new EntityColumn(typeof(Customer), "OnAccountLimit", typeof(decimal?), false);
        public static readonly EntityColumn OnAccountBalanceEntityColumn = new EntityColumn(typeof(Customer), "OnAccountBalance", typeof(decimal?), false);
        public static readonly EntityColumn StoreCreditEntityColumn = new EntityColumn(typeof(Customer), "StoreCredit", typeof(decimal?), false);
        public static readonly EntityColumn ResellerIdEntityColumn = new EntityColumn(typeof(Customer), "ResellerId", typeof(string), false);
        public static readonly EntityColumn BillingTermsEntityColumn = new EntityColumn(typeof(Customer), "BillingTerms", typeof(string), false);
        /// <summary>
        /// The discount and pricing switches are bool? columns, so a caller reading them must
        /// decide how to treat null as well as true and false.
        /// </summary>
        public static readonly EntityColumn IsGlobalDiscEntityColumn = new EntityColumn(typeof(Customer), "IsGlobalDisc", typeof(bool?), false);
        /// <summary>
        /// GlobalDiscPerc is a decimal? beside IsGlobalDisc. It has no range check, so values below
        /// 0 or above 100 are stored as given.
        /// </summary>
        public static readonly EntityColumn GlobalDiscPercEntityColumn = new EntityColumn(typeof(Customer), "GlobalDiscPerc", typeof(decimal?), false);
        public static readonly EntityColumn IsCatgDiscEntityColumn = new EntityColumn(typeof(Customer), "IsCatgDisc", typeof(bool?), false);
        public static readonly EntityColumn IsTaxExemptEntityColumn = new EntityColumn(typeof(Customer), "IsTaxExempt", typeof(bool?), false);
        public static readonly EntityColumn UsePriceLevelEntityColumn = new EntityColumn(typeof(Customer), "UsePriceLevel", typeof(bool?), false);
        /// <summary>
        /// CustPriceLevel is a long? beside UsePriceLevel, and nothing here checks it against a
        /// list of levels.
        /// </summary>
        public static readonly EntityColumn CustPriceLevelEntityColumn = new EntityColumn(typeof(Customer), "CustPriceLevel", typeof(long?), false);
        /// <summary>
        /// The Disable flags are one bool? each, for cash, check, credit card and gift card.
        /// </summary>
        public static readonly EntityColumn DisableCashEntityColumn = new EntityColumn(typeof(Customer), "DisableCash", typeof(bool?), false);
        public static readonly EntityColumn DisableCheckEntityColumn = new EntityColumn(typeof(Customer), "DisableCheck", typeof(bool?), false);
        public static readonly EntityColumn DisableCreditCardEntityColumn = new EntityColumn(typeof(Customer), "DisableCreditCard", typeof(bool?), false);
        public static readonly EntityColumn DisableGiftCardEntityColumn = new EntityColumn(typeof(Customer), "DisableGiftCard", typeof(bool?), false);
        /// <summary>
        /// The running totals and counts are stored columns. No code in this class computes them
        /// from receipts or updates them.
        /// </summary>
        public static readonly EntityColumn TotalSalesEntityColumn = new EntityColumn(typeof(Customer), "TotalSales", typeof(decimal?), false);
        /// <summary>
        /// The counts are long? while the matching amounts are decimal?. TotalItemsSold and
        /// TotalItemsReturned are decimal, like the decimal Quantity on receipt lines.
        /// </summary>
        public static readonly EntityColumn TotalSalesCountEntityColumn = new EntityColumn(typeof(Customer), "TotalSalesCount", typeof(long?), false);
        public static readonly EntityColumn TotalReturnsEntityColumn = new EntityColumn(typeof(Customer), "TotalReturns", typeof(decimal?), false);
        public static readonly EntityColumn TotalReturnsCountEntityColumn = new EntityColumn(typeof(Customer), "TotalReturnsCount", typeof(long?), false);
        public static readonly EntityColumn TotalReceiptsEntityColumn = new EntityColumn(typeof(Customer), "TotalReceipts", typeof(decimal?), false);
        public static readonly EntityColumn TotalReceiptsCountEntityColumn = new EntityColumn(typeof(Customer), "TotalReceiptsCount", typeof(long?), false);
        public static readonly EntityColumn TotalItemsSoldEntityColumn = new EntityColumn(typeof(Customer), "TotalItemsSold", typeof(decimal?), false);
        public static readonly EntityColumn TotalItemsReturnedEntityColumn = new EntityColumn(typeof(Customer), "TotalItemsReturned", typeof(decimal?), false);

        public long CustomerCode { get { return GetColumnValue<long>(CustomerCodeEntityColumn); } set { SetColumnValue(CustomerCodeEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string CustomerId { get { return GetColumnValue<string>(CustomerIdEntityColumn); } set { SetColumnValue(CustomerIdEntityColumn, value); } }
        public string FirstName { get { return GetColumnValue<string>(FirstNameEntityColumn); } set { SetColumnValue(FirstNameEntityColumn, value); } }
        public string LastName { get { return GetColumnValue<string>(LastNameEntityColumn); } set { SetColumnValue(LastNameEntityColumn, value); } }
        public string Company { get { return GetColumnValue<string>(CompanyEntityColumn); } set { SetColumnValue(CompanyEntityColumn, value); } }
        public long? AddressId { get { return GetColumnValue<long?>(AddressIdEntityColumn); } set { SetColumnValue(AddressIdEntityColumn, value); } }
        public string Phone { get { return GetColumnValue<string>(PhoneEntityColumn); } set { SetColumnValue(PhoneEntityColumn, value); } }
        public string Mobile { get { return GetColumnValue<string>(MobileEntityColumn); } set { SetColumnValue(MobileEntityColumn, value); } }
        public string Fax { get { return GetColumnValue<string>(FaxEntityColumn); } set { SetColumnValue(FaxEntityColumn, value); } }
        public string Email { get { return GetColumnValue<string>(EmailEntityColumn); } set { SetColumnValue(EmailEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public string Udf1 { get { return GetColumnValue<string>(Udf1EntityColumn); } set { SetColumnValue(Udf1EntityColumn, value); } }
        public string Udf2 { get { return GetColumnValue<string>(Udf2EntityColumn); } set { SetColumnValue(Udf2EntityColumn, value); } }
        public string Udf3 { get { return GetColumnValue<string>(Udf3EntityColumn); } set { SetColumnValue(Udf3EntityColumn, value); } }
        public string Udf4 { get { return GetColumnValue<string>(Udf4EntityColumn); } set { SetColumnValue(Udf4EntityColumn, value); } }
        public string Udf5 { get { return GetColumnValue<string>(Udf5EntityColumn); } set { SetColumnValue(Udf5EntityColumn, value); } }
        public string Udf6 { get { return GetColumnValue<string>(Udf6EntityColumn); } set { SetColumnValue(Udf6EntityColumn, value); } }
        public string Udf7 { get { return GetColumnValue<string>(Udf7EntityColumn); } set { SetColumnValue(Udf7EntityColumn, value); } }
        public string Udf8 { get { return GetColumnValue<string>(Udf8EntityColumn); } set { SetColumnValue(Udf8EntityColumn, value); } }
        public DateTime? TrackDate1 { get { return GetColumnValue<DateTime?>(TrackDate1EntityColumn); } set { SetColumnValue(TrackDate1EntityColumn, value); } }
        public DateTime? TrackDate2 { get { return GetColumnValue<DateTime?>(TrackDate2EntityColumn); } set { SetColumnValue(TrackDate2EntityColumn, value); } }
        public DateTime? TrackDate3 { get { return GetColumnValue<DateTime?>(TrackDate3EntityColumn); } set { SetColumnValue(TrackDate3EntityColumn, value); } }
        public DateTime? TrackDate4 { get { return GetColumnValue<DateTime?>(TrackDate4EntityColumn); } set { SetColumnValue(TrackDate4EntityColumn, value); } }
        public DateTime? TrackDate5 { get { return GetColumnValue<DateTime?>(TrackDate5EntityColumn); } set { SetColumnValue(TrackDate5EntityColumn, value); } }
        public bool? AllowOnAccount { get { return GetColumnValue<bool?>(AllowOnAccountEntityColumn); } set { SetColumnValue(AllowOnAccountEntityColumn, value); } }
        public decimal? OnAccountLimit { get { return GetColumnValue<decimal?>(OnAccountLimitEntityColumn); } set { SetColumnValue(OnAccountLimitEntityColumn, value); } }
        public decimal? OnAccountBalance { get { return GetColumnValue<decimal?>(OnAccountBalanceEntityColumn); } set { SetColumnValue(OnAccountBalanceEntityColumn, value); } }
        public decimal? StoreCredit { get { return GetColumnValue<decimal?>(StoreCreditEntityColumn); } set { SetColumnValue(StoreCreditEntityColumn, value); } }
        public string ResellerId { get { return GetColumnValue<string>(ResellerIdEntityColumn); } set { SetColumnValue(ResellerIdEntityColumn, value); } }
        public string BillingTerms { get { return GetColumnValue<string>(BillingTermsEntityColumn); } set { SetColumnValue(BillingTermsEntityColumn, value); } }
        public bool? IsGlobalDisc { get { return GetColumnValue<bool?>(IsGlobalDiscEntityColumn); } set { SetColumnValue(IsGlobalDiscEntityColumn, value); } }
        public decimal? GlobalDiscPerc { get { return GetColumnValue<decimal?>(GlobalDiscPercEntityColumn); } set { SetColumnValue(GlobalDiscPercEntityColumn, value); } }
        public bool? IsCatgDisc { get { return GetColumnValue<bool?>(IsCatgDiscEntityColumn); } set { SetColumnValue(IsCatgDiscEntityColumn, value); } }
        public bool? IsTaxExempt { get { return GetColumnValue<bool?>(IsTaxExemptEntityColumn); } set { SetColumnValue(IsTaxExemptEntityColumn, value); } }
        public bool? UsePriceLevel { get { return GetColumnValue<bool?>(UsePriceLevelEntityColumn); } set { SetColumnValue(UsePriceLevelEntityColumn, value); } }
        public long? CustPriceLevel { get { return GetColumnValue<long?>(CustPriceLevelEntityColumn); } set { SetColumnValue(CustPriceLevelEntityColumn, value); } }
        public bool? DisableCash { get { return GetColumnValue<bool?>(DisableCashEntityColumn); } set { SetColumnValue(DisableCashEntityColumn, value); } }
        public bool? DisableCheck { get { return GetColumnValue<bool?>(DisableCheckEntityColumn); } set { SetColumnValue(DisableCheckEntityColumn, value); } }
        public bool? DisableCreditCard { get { return GetColumnValue<bool?>(DisableCreditCardEntityColumn); } set { SetColumnValue(DisableCreditCardEntityColumn, value); } }
        public bool? DisableGiftCard { get { return GetColumnValue<bool?>(DisableGiftCardEntityColumn); } set { SetColumnValue(DisableGiftCardEntityColumn, value); } }
        public decimal? TotalSales { get { return GetColumnValue<decimal?>(TotalSalesEntityColumn); } set { SetColumnValue(TotalSalesEntityColumn, value); } }
        public long? TotalSalesCount { get { return GetColumnValue<long?>(TotalSalesCountEntityColumn); } set { SetColumnValue(TotalSalesCountEntityColumn, value); } }
        public decimal? TotalReturns { get { return GetColumnValue<decimal?>(TotalReturnsEntityColumn); } set { SetColumnValue(TotalReturnsEntityColumn, value); } }
        public long? TotalReturnsCount { get { return GetColumnValue<long?>(TotalReturnsCountEntityColumn); } set { SetColumnValue(TotalReturnsCountEntityColumn, value); } }
        public decimal? TotalReceipts { get { return GetColumnValue<decimal?>(TotalReceiptsEntityColumn); } set { SetColumnValue(TotalReceiptsEntityColumn, value); } }
        public long? TotalReceiptsCount { get { return GetColumnValue<long?>(TotalReceiptsCountEntityColumn); } set { SetColumnValue(TotalReceiptsCountEntityColumn, value); } }
        public decimal? TotalItemsSold { get { return GetColumnValue<decimal?>(TotalItemsSoldEntityColumn); } set { SetColumnValue(TotalItemsSoldEntityColumn, value); } }
        public decimal? TotalItemsReturned { get { return GetColumnValue<decimal?>(TotalItemsReturnedEntityColumn); } set { SetColumnValue(TotalItemsReturnedEntityColumn, value); } }

        /// <summary>
        /// Addresses is the parent reached through the Addresses_Customer relation, and Customer's
        /// address properties read straight from it.
        /// </summary>
        public Addresses Addresses { get { return GetParent<Addresses>(EntityRelations.Addresses_Customer); } }
    }

    /// <summary>A customer: contact, address, account (AR) and discount settings, sales totals.</summary>
    public class Customer : CustomerDataRow
    {
        /// <summary>
        /// Customer adds address passthroughs, the Last_FirstName display name and the Create
        /// factory.
        /// </summary>
        public Customer(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Each address property reads the Addresses parent's value at the time of the call, with
        /// no fallback or trimming.
        /// </summary>
        public string Address1 { get { return Addresses.Address1; } }
        public string Address2 { get { return Addresses.Address2; } }
        public string City { get { return Addresses.City; } }
        public string State { get { return Addresses.State; } }
        public string Zip { get { return Addresses.Zip; } }
        /// <summary>
        /// After Country comes Last_FirstName. It trims both names and puts a comma between them
        /// only when both are non-empty. "Doe " and " Jane" give "Doe, Jane", a LastName "Doe" with
        /// a blank FirstName gives "Doe", a blank LastName with "Jane" gives "Jane", and both blank
        /// or null give "".
        /// </summary>
        public string Country { get { return Addresses.Country; } }
        /// <summary>"Last, First" (or the one name given).</summary>
        public string Last_FirstName { get { string lLast = (LastName ?? "").Trim(), lFirst = (FirstName ?? "").Trim(); return lLast != "" && lFirst != "" ? lLast + ", " + lFirst : lLast + lFirst; } }

        /// <summary>A new customer of the company with the next free CustomerCode, added to the manager.</summary>
        public static Customer Create(PersistenceManager pPersMgr, long? pCompanyCode)
        {
            // Create follows the same factory order, but GenerateId fills CustomerCode, this
            // table's key, rather than an Id column.
            Customer lItem = pPersMgr.CreateEntity<Customer>();
            pPersMgr.GenerateId(lItem, CustomerCodeEntityColumn);
            // Only the company is set. Names, AddressId, account settings and totals are left for
            // the caller to fill.
            lItem.CompanyCode = pCompanyCode;
            lItem.AddToManager();
            return lItem;
        }
    }
    #endregion

    #region - GiftCardHeader -
    /// <summary>The columns of table GiftCardHeader.</summary>
    public class GiftCardHeaderDataRow : Entity
    {
        /// <summary>
        /// GiftCardHeaderDataRow maps only the Id and Amount columns of GiftCardHeader and declares
        /// no relations. Id is the column flagged true.
        /// </summary>
        public GiftCardHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(GiftCardHeader), "Id", typeof(long), true);
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(GiftCardHeader), "Amount", typeof(decimal?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public decimal? Amount { get { return GetColumnValue<decimal?>(AmountEntityColumn); } set { SetColumnValue(AmountEntityColumn, value); } }
    }

    /// <summary>A gift card.</summary>
    public class GiftCardHeader : GiftCardHeaderDataRow
    {
        /// <summary>
        /// GiftCardHeader adds no members to its row class.
        /// </summary>
        public GiftCardHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion
}
