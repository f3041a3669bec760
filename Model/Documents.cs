// The program's entity model: transfers, receivings, purchase orders, sales orders and service orders.
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    #region - TransferHeader -
    /// <summary>The columns of table TransferHeader.</summary>
    public class TransferHeaderDataRow : Entity
    {
        /// <summary>
        /// The constructor only passes System.Data's DataRowBuilder on to Entity and adds no setup
        /// of its own. Every DataRow class and entity class below follows the same pattern, so rows
        /// get their values only through the column setters or a Create method.
        /// </summary>
        public TransferHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Each descriptor names the concrete entity type TransferHeader rather than this base
        /// class, together with the column's name string and its CLR type. Only TransferId passes
        /// true as the fourth argument; every other column here passes false.
        /// </summary>
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(TransferHeader), "TransferId", typeof(long), true);
        /// <summary>
        /// Apart from TransferId, every column of this table is declared as a string or as a
        /// nullable type (long?, DateTime?, decimal?, bool?). A property here can therefore carry
        /// null where the key cannot.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransferHeader), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn TransferNumEntityColumn = new EntityColumn(typeof(TransferHeader), "TransferNum", typeof(string), false);
        public static readonly EntityColumn TransferDateTimeEntityColumn = new EntityColumn(typeof(TransferHeader), "TransferDateTime", typeof(DateTime?), false);
        public static readonly EntityColumn InvGroupIdSourceEntityColumn = new EntityColumn(typeof(TransferHeader), "InvGroupIdSource", typeof(long?), false);
        public static readonly EntityColumn InvGroupIdDestEntityColumn = new EntityColumn(typeof(TransferHeader), "InvGroupIdDest", typeof(long?), false);
        /// <summary>
        /// CreatedBy is declared as string on this table, while ReceivingHeader declares a
        /// CreatedBy column as long?. Values cannot be moved between the two without conversion.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(TransferHeader), "CreatedBy", typeof(string), false);
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(TransferHeader), "EmployeeId", typeof(long?), false);
        public static readonly EntityColumn CommentEntityColumn = new EntityColumn(typeof(TransferHeader), "Comment", typeof(string), false);
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(TransferHeader), "Notes", typeof(string), false);
        /// <summary>
        /// Freight and TotalCost are plain stored columns. Nothing in this class computes TotalCost
        /// from the TransferDetail lines, so changing a line's Cost or Quantity leaves it as it
        /// was.
        /// </summary>
        public static readonly EntityColumn FreightEntityColumn = new EntityColumn(typeof(TransferHeader), "Freight", typeof(decimal?), false);
        public static readonly EntityColumn TotalCostEntityColumn = new EntityColumn(typeof(TransferHeader), "TotalCost", typeof(decimal?), false);
        /// <summary>
        /// Shipping is recorded in three separate columns: the flag, the time stamp and the user.
        /// No code in these classes keeps them in step, so code that sets one has to set the others
        /// itself.
        /// </summary>
        public static readonly EntityColumn IsShippedEntityColumn = new EntityColumn(typeof(TransferHeader), "IsShipped", typeof(bool?), false);
        public static readonly EntityColumn ShipTimeStampEntityColumn = new EntityColumn(typeof(TransferHeader), "ShipTimeStamp", typeof(DateTime?), false);
        public static readonly EntityColumn ShipUserEntityColumn = new EntityColumn(typeof(TransferHeader), "ShipUser", typeof(long?), false);
        /// <summary>
        /// Receiving uses the same three-column pattern as shipping: flag, time stamp and user.
        /// Each column is set independently of the others.
        /// </summary>
        public static readonly EntityColumn IsReceivedEntityColumn = new EntityColumn(typeof(TransferHeader), "IsReceived", typeof(bool?), false);
        public static readonly EntityColumn ReceiveTimeStampEntityColumn = new EntityColumn(typeof(TransferHeader), "ReceiveTimeStamp", typeof(DateTime?), false);
        public static readonly EntityColumn ReceiveUserEntityColumn = new EntityColumn(typeof(TransferHeader), "ReceiveUser", typeof(long?), false);
        /// <summary>
        /// These three flags are separate bool? columns with no rule here tying them to each other
        /// or to the shipped and received flags. A null flag is a third state besides true and
        /// false.
        /// </summary>
        public static readonly EntityColumn IsCanceledEntityColumn = new EntityColumn(typeof(TransferHeader), "IsCanceled", typeof(bool?), false);
        public static readonly EntityColumn IsDefectiveShipmentEntityColumn = new EntityColumn(typeof(TransferHeader), "IsDefectiveShipment", typeof(bool?), false);
        public static readonly EntityColumn IsPOHoldEntityColumn = new EntityColumn(typeof(TransferHeader), "IsPOHold", typeof(bool?), false);
        /// <summary>
        /// PoHeaderId, SOId and WebOrderId are plain nullable numbers. No relation or navigation
        /// property in these classes is built on them, so following one to its row takes a separate
        /// lookup.
        /// </summary>
        public static readonly EntityColumn PoHeaderIdEntityColumn = new EntityColumn(typeof(TransferHeader), "PoHeaderId", typeof(long?), false);
        public static readonly EntityColumn SOIdEntityColumn = new EntityColumn(typeof(TransferHeader), "SOId", typeof(long?), false);
        public static readonly EntityColumn WebOrderIdEntityColumn = new EntityColumn(typeof(TransferHeader), "WebOrderId", typeof(long?), false);

        /// <summary>
        /// Each property is a thin typed wrapper. The getter asks the base for the value of its
        /// static column, typed as the generic argument. The setter hands the value to the base
        /// with no check or conversion here. The generic argument repeats the type given in the
        /// matching descriptor, here long for the key.
        /// </summary>
        public long TransferId { get { return GetColumnValue<long>(TransferIdEntityColumn); } set { SetColumnValue(TransferIdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string TransferNum { get { return GetColumnValue<string>(TransferNumEntityColumn); } set { SetColumnValue(TransferNumEntityColumn, value); } }
        /// <summary>
        /// Like every DateTime? column in these classes, this carries no time-zone handling here.
        /// The value is stored and returned exactly as set.
        /// </summary>
        public DateTime? TransferDateTime { get { return GetColumnValue<DateTime?>(TransferDateTimeEntityColumn); } set { SetColumnValue(TransferDateTimeEntityColumn, value); } }
        public long? InvGroupIdSource { get { return GetColumnValue<long?>(InvGroupIdSourceEntityColumn); } set { SetColumnValue(InvGroupIdSourceEntityColumn, value); } }
        public long? InvGroupIdDest { get { return GetColumnValue<long?>(InvGroupIdDestEntityColumn); } set { SetColumnValue(InvGroupIdDestEntityColumn, value); } }
        public string CreatedBy { get { return GetColumnValue<string>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        public long? EmployeeId { get { return GetColumnValue<long?>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public string Comment { get { return GetColumnValue<string>(CommentEntityColumn); } set { SetColumnValue(CommentEntityColumn, value); } }
        public string Notes { get { return GetColumnValue<string>(NotesEntityColumn); } set { SetColumnValue(NotesEntityColumn, value); } }
        public decimal? Freight { get { return GetColumnValue<decimal?>(FreightEntityColumn); } set { SetColumnValue(FreightEntityColumn, value); } }
        public decimal? TotalCost { get { return GetColumnValue<decimal?>(TotalCostEntityColumn); } set { SetColumnValue(TotalCostEntityColumn, value); } }
        public bool? IsShipped { get { return GetColumnValue<bool?>(IsShippedEntityColumn); } set { SetColumnValue(IsShippedEntityColumn, value); } }
        public DateTime? ShipTimeStamp { get { return GetColumnValue<DateTime?>(ShipTimeStampEntityColumn); } set { SetColumnValue(ShipTimeStampEntityColumn, value); } }
        public long? ShipUser { get { return GetColumnValue<long?>(ShipUserEntityColumn); } set { SetColumnValue(ShipUserEntityColumn, value); } }
        public bool? IsReceived { get { return GetColumnValue<bool?>(IsReceivedEntityColumn); } set { SetColumnValue(IsReceivedEntityColumn, value); } }
        public DateTime? ReceiveTimeStamp { get { return GetColumnValue<DateTime?>(ReceiveTimeStampEntityColumn); } set { SetColumnValue(ReceiveTimeStampEntityColumn, value); } }
        public long? ReceiveUser { get { return GetColumnValue<long?>(ReceiveUserEntityColumn); } set { SetColumnValue(ReceiveUserEntityColumn, value); } }
        public bool? IsCanceled { get { return GetColumnValue<bool?>(IsCanceledEntityColumn); } set { SetColumnValue(IsCanceledEntityColumn, value); } }
        public bool? IsDefectiveShipment { get { return GetColumnValue<bool?>(IsDefectiveShipmentEntityColumn); } set { SetColumnValue(IsDefectiveShipmentEntityColumn, value); } }
        public bool? IsPOHold { get { return GetColumnValue<bool?>(IsPOHoldEntityColumn); } set { SetColumnValue(IsPOHoldEntityColumn, value); } }
        public long? PoHeaderId { get { return GetColumnValue<long?>(PoHeaderIdEntityColumn); } set { SetColumnValue(PoHeaderIdEntityColumn, value); } }
        public long? SOId { get { return GetColumnValue<long?>(SOIdEntityColumn); } set { SetColumnValue(SOIdEntityColumn, value); } }
        public long? WebOrderId { get { return GetColumnValue<long?>(WebOrderIdEntityColumn); } set { SetColumnValue(WebOrderIdEntityColumn, value); } }
    }

    /// <summary>A stock transfer from one store to another.</summary>
    public class TransferHeader : TransferHeaderDataRow
    {
        /// <summary>
        /// Adds only navigation-based display names on top of the stored columns, so it is built
        /// from a DataRowBuilder exactly as its base is.
        /// </summary>
        public TransferHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Fetches the parent InvGroup through the relation named for the source side and returns
        /// its DisplayName. The lookup runs on every read, with nothing cached, so it reflects the
        /// current parent.
        /// </summary>
        public string StoreNameSource { get { return GetParent<InvGroup>(EntityRelations.InvGroup_TransferHeaderSource).DisplayName; } }
        /// <summary>
        /// Uses a second, distinct relation to InvGroup. This lets one transfer have different
        /// InvGroup parents for its source and destination, and the two names can differ.
        /// </summary>
        public string StoreNameDest { get { return GetParent<InvGroup>(EntityRelations.InvGroup_TransferHeaderDest).DisplayName; } }
    }
    #endregion

    #region - TransferDetail -
    /// <summary>The columns of table TransferDetail.</summary>
    public class TransferDetailDataRow : Entity
    {
        /// <summary>
        /// Same constructor pattern as the header: the DataRowBuilder is passed through unchanged.
        /// </summary>
        public TransferDetailDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Id is the only column flagged true. Create hands this same descriptor to GenerateId, so
        /// new lines get their key from the manager and not from the caller.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransferDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransferDetail), "CompanyCode", typeof(long?), false);
        /// <summary>
        /// TransferId is nullable on the line. The TransferHeader navigation property below
        /// resolves the parent through the TransferHeader_TransferDetail relation rather than by
        /// reading this value directly.
        /// </summary>
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(TransferDetail), "TransferId", typeof(long?), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(TransferDetail), "ItemNum", typeof(long?), false);
        /// <summary>
        /// Cost is a decimal? while the quantities are long?. Unlike ReceivingDetail, this line
        /// type defines no extended-cost property, so any total has to be computed by the caller.
        /// </summary>
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(TransferDetail), "Cost", typeof(decimal?), false);
        /// <summary>
        /// Quantity, OrigQuantity and RsvdQty are three independent long? columns. No code here
        /// keeps reserved or original quantities in any relation to Quantity.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(TransferDetail), "Quantity", typeof(long?), false);
        public static readonly EntityColumn OrigQuantityEntityColumn = new EntityColumn(typeof(TransferDetail), "OrigQuantity", typeof(long?), false);
        public static readonly EntityColumn RsvdQtyEntityColumn = new EntityColumn(typeof(TransferDetail), "RsvdQty", typeof(long?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long? TransferId { get { return GetColumnValue<long?>(TransferIdEntityColumn); } set { SetColumnValue(TransferIdEntityColumn, value); } }
        public long? ItemNum { get { return GetColumnValue<long?>(ItemNumEntityColumn); } set { SetColumnValue(ItemNumEntityColumn, value); } }
        public decimal? Cost { get { return GetColumnValue<decimal?>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }
        public long? Quantity { get { return GetColumnValue<long?>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public long? OrigQuantity { get { return GetColumnValue<long?>(OrigQuantityEntityColumn); } set { SetColumnValue(OrigQuantityEntityColumn, value); } }
        public long? RsvdQty { get { return GetColumnValue<long?>(RsvdQtyEntityColumn); } set { SetColumnValue(RsvdQtyEntityColumn, value); } }

        /// <summary>
        /// Both navigations read the parent row on each access through their named relation and
        /// return it typed as Inventory or TransferHeader.
        /// </summary>
        public Inventory Inventory { get { return GetParent<Inventory>(EntityRelations.Inventory_TransferDetail); } }
        public TransferHeader TransferHeader { get { return GetParent<TransferHeader>(EntityRelations.TransferHeader_TransferDetail); } }
    }

    /// <summary>A line of a transfer.</summary>
    public class TransferDetail : TransferDetailDataRow
    {
        /// <summary>
        /// Constructor used when rows are built; new lines in code are normally made through Create
        /// below instead.
        /// </summary>
        public TransferDetail(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>A new line of a transfer with the next free Id, added to the manager.</summary>
        public static TransferDetail Create(PersistenceManager pPersMgr, long? pCompanyCode, long? pItemNum, long pTransferId)
        {
            // The row is created by the manager but stays detached until AddToManager at the end.
            // By the time it joins the manager, its Id, company, item and transfer are already
            // set.
            TransferDetail lItem = pPersMgr.CreateEntity<TransferDetail>();
            // GenerateId is called before any other column is set and is given IdEntityColumn, the
            // key column. No caller-supplied Id is taken at any point.
            pPersMgr.GenerateId(lItem, IdEntityColumn);
            lItem.CompanyCode = pCompanyCode;
            lItem.ItemNum = pItemNum;
            // pTransferId is a non-nullable long, although the column is long?. Every line made
            // here therefore has a transfer, while pCompanyCode and pItemNum may still be passed
            // as null.
            lItem.TransferId = pTransferId;
            // AddToManager comes last, after all four values are assigned. Cost and the three
            // quantity columns are left unset for the caller to fill on the returned instance.
            lItem.AddToManager();
            return lItem;
        }
    }
    #endregion

    #region - ReceivingHeader -
    /// <summary>The columns of table ReceivingHeader.</summary>
    public class ReceivingHeaderDataRow : Entity
    {
        /// <summary>
        /// Same DataRowBuilder pass-through as the other DataRow classes.
        /// </summary>
        public ReceivingHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Id is the generated key, flagged true. The ReceivingNum and LocationId pair is a second,
        /// caller-managed identity used by getNextReceiveNum and by ReceivingDetail.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceivingHeader), "Id", typeof(long), true);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(ReceivingHeader), "LocationId", typeof(string), false);
        /// <summary>
        /// ReceivingNum is a non-nullable long on the header but a long? on ReceivingDetail.
        /// Copying it to a line always succeeds, but reading it back from a line needs a null
        /// check.
        /// </summary>
        public static readonly EntityColumn ReceivingNumEntityColumn = new EntityColumn(typeof(ReceivingHeader), "ReceivingNum", typeof(long), false);
        public static readonly EntityColumn ReceiveDateTimeEntityColumn = new EntityColumn(typeof(ReceivingHeader), "ReceiveDateTime", typeof(DateTime?), false);
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(ReceivingHeader), "EmployeeId", typeof(long?), false);
        /// <summary>
        /// CreatedBy is long? here, unlike TransferHeader where it is a string.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ReceivingHeader), "CreatedBy", typeof(long?), false);
        /// <summary>
        /// VendorCode is a string column, and the Vendor navigation below reads the parent through
        /// the Vendor_ReceivingHeader relation.
        /// </summary>
        public static readonly EntityColumn VendorCodeEntityColumn = new EntityColumn(typeof(ReceivingHeader), "VendorCode", typeof(string), false);
        public static readonly EntityColumn InvoiceNumEntityColumn = new EntityColumn(typeof(ReceivingHeader), "InvoiceNum", typeof(string), false);
        /// <summary>
        /// TotalFreight is stored on the header. It is not derived here from the lines' costs or
        /// quantities.
        /// </summary>
        public static readonly EntityColumn TotalFreightEntityColumn = new EntityColumn(typeof(ReceivingHeader), "TotalFreight", typeof(decimal?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string LocationId { get { return GetColumnValue<string>(LocationIdEntityColumn); } set { SetColumnValue(LocationIdEntityColumn, value); } }
        public long ReceivingNum { get { return GetColumnValue<long>(ReceivingNumEntityColumn); } set { SetColumnValue(ReceivingNumEntityColumn, value); } }
        public DateTime? ReceiveDateTime { get { return GetColumnValue<DateTime?>(ReceiveDateTimeEntityColumn); } set { SetColumnValue(ReceiveDateTimeEntityColumn, value); } }
        public long? EmployeeId { get { return GetColumnValue<long?>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long? CreatedBy { get { return GetColumnValue<long?>(CreatedByEntityColumn); } set { SetColumnValue(CreatedByEntityColumn, value); } }
        public string VendorCode { get { return GetColumnValue<string>(VendorCodeEntityColumn); } set { SetColumnValue(VendorCodeEntityColumn, value); } }
        public string InvoiceNum { get { return GetColumnValue<string>(InvoiceNumEntityColumn); } set { SetColumnValue(InvoiceNumEntityColumn, value); } }
        public decimal? TotalFreight { get { return GetColumnValue<decimal?>(TotalFreightEntityColumn); } set { SetColumnValue(TotalFreightEntityColumn, value); } }

        /// <summary>
        /// Both navigations resolve through named relations on each read. StoreName, WkstName and
        /// the address properties in ReceivingHeader are built on the CompanyLocation parent.
        /// </summary>
        public CompanyLocation CompanyLocation { get { return GetParent<CompanyLocation>(EntityRelations.CompanyLocation_ReceivingHeader); } }
        public Vendor Vendor { get { return GetParent<Vendor>(EntityRelations.Vendor_ReceivingHeader); } }
    }

    /// <summary>A receiving of goods at a workstation.</summary>
    public class ReceivingHeader : ReceivingHeaderDataRow
    {
        /// <summary>
        /// Pass-through constructor for the entity class that adds display properties, a factory
        /// and a server method on top of the columns.
        /// </summary>
        public ReceivingHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// LocationIdEntity and ReceiveDateTimeEntity are second names for the same EntityColumn
        /// objects defined in the base, not new columns. Code using either name refers to the
        /// identical descriptor.
        /// </summary>
        public static readonly EntityColumn LocationIdEntity = LocationIdEntityColumn;
        public static readonly EntityColumn ReceiveDateTimeEntity = ReceiveDateTimeEntityColumn;

        /// <summary>
        /// Walks CompanyLocation, then its InvGroup, then DisplayName. Each link is resolved on
        /// every read, so all three rows must be reachable for a value to come back.
        /// </summary>
        public string StoreName { get { return CompanyLocation.InvGroup.DisplayName; } }
        /// <summary>
        /// Despite its name, this returns the location's StoreNum column, read through
        /// CompanyLocation.
        /// </summary>
        public string WkstName { get { return CompanyLocation.StoreNum; } }
        /// <summary>
        /// Both address lines come from the InvGroup's Addresses parent, reached through
        /// CompanyLocation. They are not stored on the receiving itself.
        /// </summary>
        public string Address1 { get { return CompanyLocation.InvGroup.Addresses.Address1; } }
        public string Address2 { get { return CompanyLocation.InvGroup.Addresses.Address2; } }
        /// <summary>
        /// Reads the ready-made CityStateZip of the InvGroup rather than composing it from
        /// Addresses here.
        /// </summary>
        public string CityStateZip { get { return CompanyLocation.InvGroup.CityStateZip; } }

        /// <summary>A new receiving of a workstation with the next free Id, added to the manager.</summary>
        public static ReceivingHeader Create(PersistenceManager pPersMgr, string pLocationId, long pReceivingNum)
        {
            // Same create, key, fill, attach order as TransferDetail.Create: the entity is added
            // to the manager only after its key and identifying columns are set.
            ReceivingHeader lItem = pPersMgr.CreateEntity<ReceivingHeader>();
            pPersMgr.GenerateId(lItem, IdEntityColumn);
            lItem.LocationId = pLocationId;
            // The caller supplies pReceivingNum. Create does not call getNextReceiveNum, and
            // nothing here checks that the number is unused for pLocationId.
            lItem.ReceivingNum = pReceivingNum;
            lItem.AddToManager();
            return lItem;
        }

        /// <summary>Server method: the next receiving number of a workstation (arg: LocationId).</summary>
        public static object getNextReceiveNum(PersistenceManager pPersMgr, params object[] pArgs)
        {
            // Takes the highest ReceivingNum among header rows of the one location bound to @p0.
            // Numbering therefore runs separately per location, and rows of other locations never
            // affect the result.
            object lMax = cServerSql.Scalar(pPersMgr, "SELECT max(\"ReceivingNum\") FROM \"ReceivingHeader\" WHERE \"LocationId\" = @p0", pArgs[0]);
            // A DBNull result, which is what MAX gives when the location has no rows yet, becomes
            // 0, so the first number is 1. Otherwise the maximum is converted and incremented: a
            // location whose highest receiving is 41 gets 42. The int and long branches unify to
            // long, so the boxed result is a long.
            return (lMax == DBNull.Value ? 0 : Convert.ToInt64(lMax)) + 1;
        }
    }
    #endregion

    #region - ReceivingDetail -
    /// <summary>The columns of table ReceivingDetail.</summary>
    public class ReceivingDetailDataRow : Entity
    {
        /// <summary>
        /// Pass-through constructor, as in the other DataRow classes.
        /// </summary>
        public ReceivingDetailDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceivingDetail), "Id", typeof(long), true);
        /// <summary>
        /// A line carries no ReceivingHeader Id. The only columns it shares with ReceivingHeader
        /// are LocationId and ReceivingNum, which Create copies from its arguments.
        /// </summary>
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(ReceivingDetail), "LocationId", typeof(string), false);
        public static readonly EntityColumn ReceivingNumEntityColumn = new EntityColumn(typeof(ReceivingDetail), "ReceivingNum", typeof(long?), false);
        /// <summary>
        /// InvGroupId is stored on each line rather than taken from the header, so lines of one
        /// receiving can name different inventory groups.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(ReceivingDetail), "InvGroupId", typeof(long?), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(ReceivingDetail), "ItemNum", typeof(long?), false);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ReceivingDetail), "Description", typeof(string), false);
        /// <summary>
        /// Quantity is decimal? here, whereas TransferDetail keeps quantities as long?. Fractional
        /// quantities are therefore possible on receiving lines only.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(ReceivingDetail), "Quantity", typeof(decimal?), false);
        public static readonly EntityColumn CostEntityColumn = new EntityColumn(typeof(ReceivingDetail), "Cost", typeof(decimal?), false);
        /// <summary>
        /// OrigCost sits beside Cost as an independent column. No code here copies Cost into it or
        /// compares the two.
        /// </summary>
        public static readonly EntityColumn OrigCostEntityColumn = new EntityColumn(typeof(ReceivingDetail), "OrigCost", typeof(decimal?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string LocationId { get { return GetColumnValue<string>(LocationIdEntityColumn); } set { SetColumnValue(LocationIdEntityColumn, value); } }
        public long? ReceivingNum { get { return GetColumnValue<long?>(ReceivingNumEntityColumn); } set { SetColumnValue(ReceivingNumEntityColumn, value); } }
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long? ItemNum { get { return GetColumnValue<long?>(ItemNumEntityColumn); } set { SetColumnValue(ItemNumEntityColumn, value); } }
        public string Description { get { return GetColumnValue<string>(DescriptionEntityColumn); } set { SetColumnValue(DescriptionEntityColumn, value); } }
        public decimal? Quantity { get { return GetColumnValue<decimal?>(QuantityEntityColumn); } set { SetColumnValue(QuantityEntityColumn, value); } }
        public decimal? Cost { get { return GetColumnValue<decimal?>(CostEntityColumn); } set { SetColumnValue(CostEntityColumn, value); } }
        public decimal? OrigCost { get { return GetColumnValue<decimal?>(OrigCostEntityColumn); } set { SetColumnValue(OrigCostEntityColumn, value); } }

        /// <summary>
        /// Navigation to the Inventory row through the Inventory_ReceivingDetail relation.
        /// ItemNumber in ReceivingDetail reads the Sku from it.
        /// </summary>
        public Inventory Inventory { get { return GetParent<Inventory>(EntityRelations.Inventory_ReceivingDetail); } }
    }

    /// <summary>A line of a receiving.</summary>
    public class ReceivingDetail : ReceivingDetailDataRow
    {
        /// <summary>
        /// Adds computed display properties and a factory on top of the stored columns.
        /// </summary>
        public ReceivingDetail(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Returns the Sku of the related Inventory row, not the ItemNum column. The value is
        /// resolved through the relation on every read.
        /// </summary>
        public string ItemNumber { get { return Inventory.Sku; } }
        /// <summary>
        /// Uses lifted decimal? multiplication, so the result is null when either Cost or Quantity
        /// is null. For example, Cost 2.50 and Quantity 4 give 10.00. The value is computed on each
        /// read and never stored.
        /// </summary>
        public decimal? ExtCost { get { return Cost * Quantity; } }
        /// <summary>A new line of a receiving with the next free Id, added to the manager.</summary>
        public static ReceivingDetail Create(PersistenceManager pPersMgr, string pLocationId, long pReceivingNum, long? pInvGroupId, long? pItemNum)
        {
            // Follows the same create, key, fill, attach sequence as the other Create methods.
            // Description, Quantity, Cost and OrigCost stay unset for the caller.
            ReceivingDetail lItem = pPersMgr.CreateEntity<ReceivingDetail>();
            pPersMgr.GenerateId(lItem, IdEntityColumn);
            lItem.LocationId = pLocationId;
            // pReceivingNum is a non-nullable long stored into the long? column. Every line made
            // here therefore carries a receiving number matching the header's non-nullable one.
            lItem.ReceivingNum = pReceivingNum;
            lItem.InvGroupId = pInvGroupId;
            lItem.ItemNum = pItemNum;
            lItem.AddToManager();
            return lItem;
        }
    }
    #endregion

    #region - POHeader -
    /// <summary>The columns of table POHeader.</summary>
    public class POHeaderDataRow : Entity
    {
        /// <summary>
        /// Pass-through constructor, as in the other DataRow classes.
        /// </summary>
        public POHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(POHeader), "Id", typeof(long), true);
        /// <summary>
        /// PONum is a string, unlike ReceivingNum which is a number, so no numeric next-number
        /// query like getNextReceiveNum applies to it in these classes.
        /// </summary>
        public static readonly EntityColumn PONumEntityColumn = new EntityColumn(typeof(POHeader), "PONum", typeof(string), false);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(POHeader), "InvGroupId", typeof(long?), false);
        public static readonly EntityColumn VendorCodeEntityColumn = new EntityColumn(typeof(POHeader), "VendorCode", typeof(string), false);
        /// <summary>
        /// AddressId is nullable. The Addresses navigation below resolves the parent through the
        /// Addresses_POHeader relation.
        /// </summary>
        public static readonly EntityColumn AddressIdEntityColumn = new EntityColumn(typeof(POHeader), "AddressId", typeof(long?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string PONum { get { return GetColumnValue<string>(PONumEntityColumn); } set { SetColumnValue(PONumEntityColumn, value); } }
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public string VendorCode { get { return GetColumnValue<string>(VendorCodeEntityColumn); } set { SetColumnValue(VendorCodeEntityColumn, value); } }
        public long? AddressId { get { return GetColumnValue<long?>(AddressIdEntityColumn); } set { SetColumnValue(AddressIdEntityColumn, value); } }

        /// <summary>
        /// Vendor and Addresses are read through their named relations on each access; StoreName in
        /// POHeader adds a third parent, InvGroup.
        /// </summary>
        public Vendor Vendor { get { return GetParent<Vendor>(EntityRelations.Vendor_POHeader); } }
        public Addresses Addresses { get { return GetParent<Addresses>(EntityRelations.Addresses_POHeader); } }
    }

    /// <summary>A purchase order.</summary>
    public class POHeader : POHeaderDataRow
    {
        /// <summary>
        /// Pass-through constructor for the purchase-order entity class.
        /// </summary>
        public POHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Reads DisplayName from the InvGroup parent through InvGroup_POHeader, fetched afresh on
        /// every read, the same way as the other StoreName properties.
        /// </summary>
        public string StoreName { get { return GetParent<InvGroup>(EntityRelations.InvGroup_POHeader).DisplayName; } }
    }
    #endregion

    #region - PODetail -
    /// <summary>The columns of table PODetail.</summary>
    public class PODetailDataRow : Entity
    {
        /// <summary>
        /// Pass-through constructor, as in the other DataRow classes.
        /// </summary>
        public PODetailDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PODetail), "Id", typeof(long), true);
        /// <summary>
        /// POHeaderId and InvGroupId are nullable plain columns. This class defines no navigation
        /// properties, so neither the header nor the group is reachable from a line through these
        /// classes.
        /// </summary>
        public static readonly EntityColumn POHeaderIdEntityColumn = new EntityColumn(typeof(PODetail), "POHeaderId", typeof(long?), false);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(PODetail), "InvGroupId", typeof(long?), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(PODetail), "ItemNum", typeof(long?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? POHeaderId { get { return GetColumnValue<long?>(POHeaderIdEntityColumn); } set { SetColumnValue(POHeaderIdEntityColumn, value); } }
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long? ItemNum { get { return GetColumnValue<long?>(ItemNumEntityColumn); } set { SetColumnValue(ItemNumEntityColumn, value); } }
    }

    /// <summary>A line of a purchase order.</summary>
    public class PODetail : PODetailDataRow
    {
        /// <summary>
        /// Adds nothing beyond the constructor. A line's columns are all it exposes.
        /// </summary>
        public PODetail(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - SOHeader -
    /// <summary>The columns of table SOHeader.</summary>
    public class SOHeaderDataRow : Entity
    {
        /// <summary>
        /// Pass-through constructor, as in the other DataRow classes.
        /// </summary>
        public SOHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SOHeader), "Id", typeof(long), true);
        /// <summary>
        /// SoNumFull is a string column and the only order number held on this table.
        /// </summary>
        public static readonly EntityColumn SoNumFullEntityColumn = new EntityColumn(typeof(SOHeader), "SoNumFull", typeof(string), false);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(SOHeader), "InvGroupId", typeof(long?), false);
        /// <summary>
        /// SubTotal, Tax and Total are three stored decimal? columns. No code here sums SODetail
        /// lines or checks that SubTotal plus Tax equals Total.
        /// </summary>
        public static readonly EntityColumn SubTotalEntityColumn = new EntityColumn(typeof(SOHeader), "SubTotal", typeof(decimal?), false);
        public static readonly EntityColumn TaxEntityColumn = new EntityColumn(typeof(SOHeader), "Tax", typeof(decimal?), false);
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(SOHeader), "Total", typeof(decimal?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string SoNumFull { get { return GetColumnValue<string>(SoNumFullEntityColumn); } set { SetColumnValue(SoNumFullEntityColumn, value); } }
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public decimal? SubTotal { get { return GetColumnValue<decimal?>(SubTotalEntityColumn); } set { SetColumnValue(SubTotalEntityColumn, value); } }
        public decimal? Tax { get { return GetColumnValue<decimal?>(TaxEntityColumn); } set { SetColumnValue(TaxEntityColumn, value); } }
        public decimal? Total { get { return GetColumnValue<decimal?>(TotalEntityColumn); } set { SetColumnValue(TotalEntityColumn, value); } }
    }

    /// <summary>A sales order.</summary>
    public class SOHeader : SOHeaderDataRow
    {
        /// <summary>
        /// Pass-through constructor for the sales-order entity class.
        /// </summary>
        public SOHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Reads DisplayName from the InvGroup parent through InvGroup_SOHeader, fetched again on
        /// every read.
        /// </summary>
        public string StoreName { get { return GetParent<InvGroup>(EntityRelations.InvGroup_SOHeader).DisplayName; } }
    }
    #endregion

    #region - SODetail -
    /// <summary>The columns of table SODetail.</summary>
    public class SODetailDataRow : Entity
    {
        /// <summary>
        /// Pass-through constructor, as in the other DataRow classes.
        /// </summary>
        public SODetailDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SODetail), "Id", typeof(long), true);
        /// <summary>
        /// SOHeaderId is nullable. The SOHeader navigation resolves the parent through the
        /// SOHeader_SODetail relation.
        /// </summary>
        public static readonly EntityColumn SOHeaderIdEntityColumn = new EntityColumn(typeof(SODetail), "SOHeaderId", typeof(long?), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(SODetail), "ItemNum", typeof(long?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? SOHeaderId { get { return GetColumnValue<long?>(SOHeaderIdEntityColumn); } set { SetColumnValue(SOHeaderIdEntityColumn, value); } }
        public long? ItemNum { get { return GetColumnValue<long?>(ItemNumEntityColumn); } set { SetColumnValue(ItemNumEntityColumn, value); } }

        /// <summary>
        /// Navigation to the owning sales order through the named relation, resolved on each read.
        /// </summary>
        public SOHeader SOHeader { get { return GetParent<SOHeader>(EntityRelations.SOHeader_SODetail); } }
    }

    /// <summary>A line of a sales order.</summary>
    public class SODetail : SODetailDataRow
    {
        /// <summary>
        /// Adds nothing beyond the constructor.
        /// </summary>
        public SODetail(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - SOPayment -
    /// <summary>The columns of table SOPayment.</summary>
    public class SOPaymentDataRow : Entity
    {
        /// <summary>
        /// Pass-through constructor, as in the other DataRow classes.
        /// </summary>
        public SOPaymentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SOPayment), "Id", typeof(long), true);
        public static readonly EntityColumn SOHeaderIdEntityColumn = new EntityColumn(typeof(SOPayment), "SOHeaderId", typeof(long?), false);
        /// <summary>
        /// The column is named DateTime. Its descriptor's typeof(DateTime?) still means
        /// System.DateTime, because typeof takes a type name.
        /// </summary>
        public static readonly EntityColumn DateTimeEntityColumn = new EntityColumn(typeof(SOPayment), "DateTime", typeof(DateTime?), false);
        public static readonly EntityColumn TenderTypeEntityColumn = new EntityColumn(typeof(SOPayment), "TenderType", typeof(string), false);
        public static readonly EntityColumn OfflineCardTypeEntityColumn = new EntityColumn(typeof(SOPayment), "OfflineCardType", typeof(string), false);
        /// <summary>
        /// Amount is a stored decimal?. Nothing here totals payments against SOHeader.Total.
        /// </summary>
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(SOPayment), "Amount", typeof(decimal?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? SOHeaderId { get { return GetColumnValue<long?>(SOHeaderIdEntityColumn); } set { SetColumnValue(SOHeaderIdEntityColumn, value); } }
        /// <summary>
        /// The property shares its name with System.DateTime but has type DateTime?. Inside this
        /// class, a bare DateTime in an expression such as DateTime.Now therefore binds to this
        /// property, so the type's static members must be written as System.DateTime.
        /// </summary>
        public DateTime? DateTime { get { return GetColumnValue<DateTime?>(DateTimeEntityColumn); } set { SetColumnValue(DateTimeEntityColumn, value); } }
        public string TenderType { get { return GetColumnValue<string>(TenderTypeEntityColumn); } set { SetColumnValue(TenderTypeEntityColumn, value); } }
        public string OfflineCardType { get { return GetColumnValue<string>(OfflineCardTypeEntityColumn); } set { SetColumnValue(OfflineCardTypeEntityColumn, value); } }
        public decimal? Amount { get { return GetColumnValue<decimal?>(AmountEntityColumn); } set { SetColumnValue(AmountEntityColumn, value); } }

        /// <summary>
        /// Links back to the sales order through SOHeader_SOPayment, which is built on SOHeaderId.
        /// </summary>
        public SOHeader SOHeader { get { return GetParent<SOHeader>(EntityRelations.SOHeader_SOPayment); } }
        /// <summary>
        /// Returns the child ReceiptCharge rows of this payment as an EntityList through the
        /// SOPayment_ReceiptCharge relation. They are fetched through the relation on each read.
        /// </summary>
        public EntityList<ReceiptCharge> ReceiptCharges { get { return GetChildren<ReceiptCharge>(EntityRelations.SOPayment_ReceiptCharge); } }
    }

    /// <summary>A payment (deposit) on a sales order.</summary>
    public class SOPayment : SOPaymentDataRow
    {
        /// <summary>
        /// Adds nothing beyond the constructor.
        /// </summary>
        public SOPayment(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - ServiceHeader -
    /// <summary>The columns of table ServiceHeader.</summary>
    public class ServiceHeaderDataRow : Entity
    {
        /// <summary>
        /// Pass-through constructor, as in the other DataRow classes.
        /// </summary>
        public ServiceHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ServiceHeader), "Id", typeof(long), true);
        /// <summary>
        /// ServiceNum_Wkst is a string column, with the underscore part of its name; the property
        /// keeps the same spelling.
        /// </summary>
        public static readonly EntityColumn ServiceNum_WkstEntityColumn = new EntityColumn(typeof(ServiceHeader), "ServiceNum_Wkst", typeof(string), false);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(ServiceHeader), "InvGroupId", typeof(long?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string ServiceNum_Wkst { get { return GetColumnValue<string>(ServiceNum_WkstEntityColumn); } set { SetColumnValue(ServiceNum_WkstEntityColumn, value); } }
        /// <summary>
        /// InvGroupId is the column behind the store lookup in ServiceHeader, which goes through
        /// the InvGroup_ServiceHeader relation.
        /// </summary>
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
    }

    /// <summary>A service order.</summary>
    public class ServiceHeader : ServiceHeaderDataRow
    {
        /// <summary>
        /// Pass-through constructor for the service-order entity class.
        /// </summary>
        public ServiceHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Reads DisplayName from the InvGroup parent through InvGroup_ServiceHeader, fetched on
        /// every read.
        /// </summary>
        public string StoreName { get { return GetParent<InvGroup>(EntityRelations.InvGroup_ServiceHeader).DisplayName; } }
    }
    #endregion

    #region - ServiceDetail -
    /// <summary>The columns of table ServiceDetail.</summary>
    public class ServiceDetailDataRow : Entity
    {
        /// <summary>
        /// Pass-through constructor, as in the other DataRow classes.
        /// </summary>
        public ServiceDetailDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ServiceDetail), "Id", typeof(long), true);
        /// <summary>
        /// ServiceHeaderId is nullable. The navigation below resolves the parent through
        /// ServiceHeader_ServiceDetail.
        /// </summary>
        public static readonly EntityColumn ServiceHeaderIdEntityColumn = new EntityColumn(typeof(ServiceDetail), "ServiceHeaderId", typeof(long?), false);
        public static readonly EntityColumn ItemNumEntityColumn = new EntityColumn(typeof(ServiceDetail), "ItemNum", typeof(long?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? ServiceHeaderId { get { return GetColumnValue<long?>(ServiceHeaderIdEntityColumn); } set { SetColumnValue(ServiceHeaderIdEntityColumn, value); } }
        public long? ItemNum { get { return GetColumnValue<long?>(ItemNumEntityColumn); } set { SetColumnValue(ItemNumEntityColumn, value); } }

        /// <summary>
        /// Navigation to the owning service order, resolved on each read.
        /// </summary>
        public ServiceHeader ServiceHeader { get { return GetParent<ServiceHeader>(EntityRelations.ServiceHeader_ServiceDetail); } }
    }

    /// <summary>A line of a service order.</summary>
    public class ServiceDetail : ServiceDetailDataRow
    {
        /// <summary>
        /// Adds nothing beyond the constructor.
        /// </summary>
        public ServiceDetail(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - ServiceTender -
    /// <summary>The columns of table ServiceTender.</summary>
    public class ServiceTenderDataRow : Entity
    {
        /// <summary>
        /// Pass-through constructor, as in the other DataRow classes.
        /// </summary>
        public ServiceTenderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ServiceTender), "Id", typeof(long), true);
        /// <summary>
        /// Declares the same DateTime, TenderType, OfflineCardType and Amount columns as SOPayment,
        /// but has no header-id column and no parent navigation in these classes.
        /// </summary>
        public static readonly EntityColumn DateTimeEntityColumn = new EntityColumn(typeof(ServiceTender), "DateTime", typeof(DateTime?), false);
        public static readonly EntityColumn TenderTypeEntityColumn = new EntityColumn(typeof(ServiceTender), "TenderType", typeof(string), false);
        public static readonly EntityColumn OfflineCardTypeEntityColumn = new EntityColumn(typeof(ServiceTender), "OfflineCardType", typeof(string), false);
        public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(ServiceTender), "Amount", typeof(decimal?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        /// <summary>
        /// As in SOPayment, a bare DateTime in an expression inside this class means this DateTime?
        /// property, not the System.DateTime type.
        /// </summary>
        public DateTime? DateTime { get { return GetColumnValue<DateTime?>(DateTimeEntityColumn); } set { SetColumnValue(DateTimeEntityColumn, value); } }
        public string TenderType { get { return GetColumnValue<string>(TenderTypeEntityColumn); } set { SetColumnValue(TenderTypeEntityColumn, value); } }
        public string OfflineCardType { get { return GetColumnValue<string>(OfflineCardTypeEntityColumn); } set { SetColumnValue(OfflineCardTypeEntityColumn, value); } }
        public decimal? Amount { get { return GetColumnValue<decimal?>(AmountEntityColumn); } set { SetColumnValue(AmountEntityColumn, value); } }

        /// <summary>
        /// Returns the child ReceiptCharge rows through ServiceTender_ReceiptCharge, a relation
        /// separate from the one SOPayment uses.
        /// </summary>
        public EntityList<ReceiptCharge> ReceiptCharges { get { return GetChildren<ReceiptCharge>(EntityRelations.ServiceTender_ReceiptCharge); } }
    }

    /// <summary>A payment (deposit) on a service order.</summary>
    public class ServiceTender : ServiceTenderDataRow
    {
        /// <summary>
        /// Adds nothing beyond the constructor.
        /// </summary>
        public ServiceTender(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion
}
