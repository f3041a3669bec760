// The program's entity model: workstation sales totals by day, week and month, and Z-out records.
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    #region - WkstDailyTotal -
    /// <summary>The columns of table WkstDailyTotal.</summary>
    public class WkstDailyTotalDataRow : Entity
    {
        /// <summary>
        /// Same builder pass-through as every entity row. The daily, weekly and monthly rows share
        /// one column layout apart from the date column.
        /// </summary>
        public WkstDailyTotalDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Id is the only column flagged as key here. The descriptors are typed to the derived
        /// WkstDailyTotal, the class that Create below asks the manager to build.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WkstDailyTotal), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WkstDailyTotal), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(WkstDailyTotal), "LocationId", typeof(string), false);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(WkstDailyTotal), "InvGroupId", typeof(long?), false);
        /// <summary>
        /// DayStart is DateTime? in the table, while Create takes a non-nullable DateTime, so every
        /// row made through Create has it set. Rows loaded from the table may still hold no value.
        /// </summary>
        public static readonly EntityColumn DayStartEntityColumn = new EntityColumn(typeof(WkstDailyTotal), "DayStart", typeof(DateTime?), false);
        /// <summary>
        /// From Total onward the money, quantity and count columns use non-nullable types, unlike
        /// the identifying columns above, so they can be read and added to without a null check.
        /// </summary>
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(WkstDailyTotal), "Total", typeof(decimal), false);
        public static readonly EntityColumn ProfitEntityColumn = new EntityColumn(typeof(WkstDailyTotal), "Profit", typeof(decimal), false);
        /// <summary>
        /// QtyCount is decimal rather than long, so quantities can be fractional. ReceiptCount and
        /// the deposit counts are whole numbers held as long.
        /// </summary>
        public static readonly EntityColumn QtyCountEntityColumn = new EntityColumn(typeof(WkstDailyTotal), "QtyCount", typeof(decimal), false);
        public static readonly EntityColumn ReceiptCountEntityColumn = new EntityColumn(typeof(WkstDailyTotal), "ReceiptCount", typeof(long), false);
        public static readonly EntityColumn ServiceDepositCountEntityColumn = new EntityColumn(typeof(WkstDailyTotal), "ServiceDepositCount", typeof(long), false);
        public static readonly EntityColumn ServiceDepositTotalEntityColumn = new EntityColumn(typeof(WkstDailyTotal), "ServiceDepositTotal", typeof(decimal), false);
        public static readonly EntityColumn SoDepositCountEntityColumn = new EntityColumn(typeof(WkstDailyTotal), "SoDepositCount", typeof(long), false);
        public static readonly EntityColumn SoDepositTotalEntityColumn = new EntityColumn(typeof(WkstDailyTotal), "SoDepositTotal", typeof(decimal), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// LocationId is a string, while CompanyCode and InvGroupId are nullable longs. With
        /// DayStart, these are the four fields that Create fills.
        /// </summary>
        public string LocationId { get { return GetColumnValue<string>(LocationIdEntityColumn); } set { SetColumnValue(LocationIdEntityColumn, value); } }
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public DateTime? DayStart { get { return GetColumnValue<DateTime?>(DayStartEntityColumn); } set { SetColumnValue(DayStartEntityColumn, value); } }
        /// <summary>
        /// Reads and writes go straight to the underlying row through the descriptor, and nothing
        /// here keeps a running sum. Adding an amount means reading Total, adding to it and writing
        /// it back, for example 100.00 read plus 25.50 gives 125.50 written.
        /// </summary>
        public decimal Total { get { return GetColumnValue<decimal>(TotalEntityColumn); } set { SetColumnValue(TotalEntityColumn, value); } }
        public decimal Profit { get { return GetColumnValue<decimal>(ProfitEntityColumn); } set { SetColumnValue(ProfitEntityColumn, value); } }
        public decimal QtyCount { get { return GetColumnValue<decimal>(QtyCountEntityColumn); } set { SetColumnValue(QtyCountEntityColumn, value); } }
        public long ReceiptCount { get { return GetColumnValue<long>(ReceiptCountEntityColumn); } set { SetColumnValue(ReceiptCountEntityColumn, value); } }
        public long ServiceDepositCount { get { return GetColumnValue<long>(ServiceDepositCountEntityColumn); } set { SetColumnValue(ServiceDepositCountEntityColumn, value); } }
        public decimal ServiceDepositTotal { get { return GetColumnValue<decimal>(ServiceDepositTotalEntityColumn); } set { SetColumnValue(ServiceDepositTotalEntityColumn, value); } }
        public long SoDepositCount { get { return GetColumnValue<long>(SoDepositCountEntityColumn); } set { SetColumnValue(SoDepositCountEntityColumn, value); } }
        public decimal SoDepositTotal { get { return GetColumnValue<decimal>(SoDepositTotalEntityColumn); } set { SetColumnValue(SoDepositTotalEntityColumn, value); } }
    }

    /// <summary>A workstation's sales totals of one day.</summary>
    public class WkstDailyTotal : WkstDailyTotalDataRow
    {
        public WkstDailyTotal(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>A new day row of a workstation with the next free Id, added to the manager.</summary>
        public static WkstDailyTotal Create(PersistenceManager pPersMgr, long? pCompanyCode, string pLocationId, long? pInvGroupId, DateTime pDayStart)
        {
            // CreateEntity builds the row without adding it to the manager. The steps below fill
            // it first, and only AddToManager at the end puts it in the manager's cache, so a
            // failure before that point leaves nothing added.
            WkstDailyTotal lItem = pPersMgr.CreateEntity<WkstDailyTotal>();
            // The key is generated before any other field is set and before AddToManager, so the
            // row joins the manager with its Id already filled. Keep this call ahead of
            // AddToManager when adding steps.
            pPersMgr.GenerateId(lItem, IdEntityColumn);
            // A null company code or inventory group is stored as given, since these columns are
            // nullable. No argument is checked here.
            lItem.CompanyCode = pCompanyCode;
            lItem.LocationId = pLocationId;
            lItem.InvGroupId = pInvGroupId;
            // Converting the DateTime argument to DateTime? always yields a value, so DayStart is
            // never empty on a created row. The time part is kept exactly as passed, because
            // nothing here truncates it.
            lItem.DayStart = pDayStart;
            // Create does not touch the totals, profit or counts, so the new row starts with its
            // initial values for them until they are set.
            lItem.AddToManager();
            // The returned object is the same row now held by the manager, so changes made through
            // it reach the manager without another call.
            return lItem;
        }
    }
    #endregion

    #region - WkstWeeklyTotal -
    /// <summary>The columns of table WkstWeeklyTotal.</summary>
    public class WkstWeeklyTotalDataRow : Entity
    {
        /// <summary>
        /// Same layout as WkstDailyTotalDataRow, with WeekStart in place of DayStart and every
        /// descriptor typed to WkstWeeklyTotal.
        /// </summary>
        public WkstWeeklyTotalDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WkstWeeklyTotal), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WkstWeeklyTotal), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(WkstWeeklyTotal), "LocationId", typeof(string), false);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(WkstWeeklyTotal), "InvGroupId", typeof(long?), false);
        /// <summary>
        /// WeekStart is DateTime?. Nothing in this class aligns it to a particular weekday, so
        /// whatever date Create receives is what gets stored.
        /// </summary>
        public static readonly EntityColumn WeekStartEntityColumn = new EntityColumn(typeof(WkstWeeklyTotal), "WeekStart", typeof(DateTime?), false);
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(WkstWeeklyTotal), "Total", typeof(decimal), false);
        public static readonly EntityColumn ProfitEntityColumn = new EntityColumn(typeof(WkstWeeklyTotal), "Profit", typeof(decimal), false);
        public static readonly EntityColumn QtyCountEntityColumn = new EntityColumn(typeof(WkstWeeklyTotal), "QtyCount", typeof(decimal), false);
        public static readonly EntityColumn ReceiptCountEntityColumn = new EntityColumn(typeof(WkstWeeklyTotal), "ReceiptCount", typeof(long), false);
        public static readonly EntityColumn ServiceDepositCountEntityColumn = new EntityColumn(typeof(WkstWeeklyTotal), "ServiceDepositCount", typeof(long), false);
        public static readonly EntityColumn ServiceDepositTotalEntityColumn = new EntityColumn(typeof(WkstWeeklyTotal), "ServiceDepositTotal", typeof(decimal), false);
        public static readonly EntityColumn SoDepositCountEntityColumn = new EntityColumn(typeof(WkstWeeklyTotal), "SoDepositCount", typeof(long), false);
        public static readonly EntityColumn SoDepositTotalEntityColumn = new EntityColumn(typeof(WkstWeeklyTotal), "SoDepositTotal", typeof(decimal), false);

        /// <summary>
        /// Same accessors as the daily row. The three period classes each derive from Entity
        /// separately, with no shared base, so code that handles all three must deal with each type
        /// on its own.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string LocationId { get { return GetColumnValue<string>(LocationIdEntityColumn); } set { SetColumnValue(LocationIdEntityColumn, value); } }
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public DateTime? WeekStart { get { return GetColumnValue<DateTime?>(WeekStartEntityColumn); } set { SetColumnValue(WeekStartEntityColumn, value); } }
        public decimal Total { get { return GetColumnValue<decimal>(TotalEntityColumn); } set { SetColumnValue(TotalEntityColumn, value); } }
        public decimal Profit { get { return GetColumnValue<decimal>(ProfitEntityColumn); } set { SetColumnValue(ProfitEntityColumn, value); } }
        public decimal QtyCount { get { return GetColumnValue<decimal>(QtyCountEntityColumn); } set { SetColumnValue(QtyCountEntityColumn, value); } }
        public long ReceiptCount { get { return GetColumnValue<long>(ReceiptCountEntityColumn); } set { SetColumnValue(ReceiptCountEntityColumn, value); } }
        public long ServiceDepositCount { get { return GetColumnValue<long>(ServiceDepositCountEntityColumn); } set { SetColumnValue(ServiceDepositCountEntityColumn, value); } }
        public decimal ServiceDepositTotal { get { return GetColumnValue<decimal>(ServiceDepositTotalEntityColumn); } set { SetColumnValue(ServiceDepositTotalEntityColumn, value); } }
        public long SoDepositCount { get { return GetColumnValue<long>(SoDepositCountEntityColumn); } set { SetColumnValue(SoDepositCountEntityColumn, value); } }
        public decimal SoDepositTotal { get { return GetColumnValue<decimal>(SoDepositTotalEntityColumn); } set { SetColumnValue(SoDepositTotalEntityColumn, value); } }
    }

    /// <summary>A workstation's sales totals of one week.</summary>
    public class WkstWeeklyTotal : WkstWeeklyTotalDataRow
    {
        public WkstWeeklyTotal(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>A new week row of a workstation with the next free Id, added to the manager.</summary>
        public static WkstWeeklyTotal Create(PersistenceManager pPersMgr, long? pCompanyCode, string pLocationId, long? pInvGroupId, DateTime pWeekStart)
        {
            // Same order as the daily Create: create the row detached, generate the Id, fill the
            // four identifying fields, then add it to the manager.
            WkstWeeklyTotal lItem = pPersMgr.CreateEntity<WkstWeeklyTotal>();
            pPersMgr.GenerateId(lItem, IdEntityColumn);
            lItem.CompanyCode = pCompanyCode;
            lItem.LocationId = pLocationId;
            lItem.InvGroupId = pInvGroupId;
            // pWeekStart goes in unchanged, since nothing here rounds it. A caller that wants rows
            // for the same week to match must pass the same start date each time.
            lItem.WeekStart = pWeekStart;
            // From here the row is in the manager's cache, and its totals stay at their initial
            // values until set.
            lItem.AddToManager();
            return lItem;
        }
    }
    #endregion

    #region - WkstMothlyTotal -
    /// <summary>The columns of table WkstMothlyTotal.</summary>
    public class WkstMothlyTotalDataRow : Entity
    {
        /// <summary>
        /// Same layout again, with MonthStart as the date column and every descriptor typed to
        /// WkstMothlyTotal.
        /// </summary>
        public WkstMothlyTotalDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WkstMothlyTotal), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(WkstMothlyTotal), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(WkstMothlyTotal), "LocationId", typeof(string), false);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(WkstMothlyTotal), "InvGroupId", typeof(long?), false);
        /// <summary>
        /// MonthStart is stored as passed to Create, so this class does not force it to the first
        /// day of a month.
        /// </summary>
        public static readonly EntityColumn MonthStartEntityColumn = new EntityColumn(typeof(WkstMothlyTotal), "MonthStart", typeof(DateTime?), false);
        public static readonly EntityColumn TotalEntityColumn = new EntityColumn(typeof(WkstMothlyTotal), "Total", typeof(decimal), false);
        public static readonly EntityColumn ProfitEntityColumn = new EntityColumn(typeof(WkstMothlyTotal), "Profit", typeof(decimal), false);
        public static readonly EntityColumn QtyCountEntityColumn = new EntityColumn(typeof(WkstMothlyTotal), "QtyCount", typeof(decimal), false);
        public static readonly EntityColumn ReceiptCountEntityColumn = new EntityColumn(typeof(WkstMothlyTotal), "ReceiptCount", typeof(long), false);
        public static readonly EntityColumn ServiceDepositCountEntityColumn = new EntityColumn(typeof(WkstMothlyTotal), "ServiceDepositCount", typeof(long), false);
        public static readonly EntityColumn ServiceDepositTotalEntityColumn = new EntityColumn(typeof(WkstMothlyTotal), "ServiceDepositTotal", typeof(decimal), false);
        public static readonly EntityColumn SoDepositCountEntityColumn = new EntityColumn(typeof(WkstMothlyTotal), "SoDepositCount", typeof(long), false);
        public static readonly EntityColumn SoDepositTotalEntityColumn = new EntityColumn(typeof(WkstMothlyTotal), "SoDepositTotal", typeof(decimal), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string LocationId { get { return GetColumnValue<string>(LocationIdEntityColumn); } set { SetColumnValue(LocationIdEntityColumn, value); } }
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public DateTime? MonthStart { get { return GetColumnValue<DateTime?>(MonthStartEntityColumn); } set { SetColumnValue(MonthStartEntityColumn, value); } }
        public decimal Total { get { return GetColumnValue<decimal>(TotalEntityColumn); } set { SetColumnValue(TotalEntityColumn, value); } }
        public decimal Profit { get { return GetColumnValue<decimal>(ProfitEntityColumn); } set { SetColumnValue(ProfitEntityColumn, value); } }
        public decimal QtyCount { get { return GetColumnValue<decimal>(QtyCountEntityColumn); } set { SetColumnValue(QtyCountEntityColumn, value); } }
        public long ReceiptCount { get { return GetColumnValue<long>(ReceiptCountEntityColumn); } set { SetColumnValue(ReceiptCountEntityColumn, value); } }
        public long ServiceDepositCount { get { return GetColumnValue<long>(ServiceDepositCountEntityColumn); } set { SetColumnValue(ServiceDepositCountEntityColumn, value); } }
        public decimal ServiceDepositTotal { get { return GetColumnValue<decimal>(ServiceDepositTotalEntityColumn); } set { SetColumnValue(ServiceDepositTotalEntityColumn, value); } }
        public long SoDepositCount { get { return GetColumnValue<long>(SoDepositCountEntityColumn); } set { SetColumnValue(SoDepositCountEntityColumn, value); } }
        public decimal SoDepositTotal { get { return GetColumnValue<decimal>(SoDepositTotalEntityColumn); } set { SetColumnValue(SoDepositTotalEntityColumn, value); } }
    }

    /// <summary>A workstation's sales totals of one month.</summary>
    public class WkstMothlyTotal : WkstMothlyTotalDataRow
    {
        public WkstMothlyTotal(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>A new month row of a workstation with the next free Id, added to the manager.</summary>
        public static WkstMothlyTotal Create(PersistenceManager pPersMgr, long? pCompanyCode, string pLocationId, long? pInvGroupId, DateTime pMonthStart)
        {
            // Follows the same four steps as the daily and weekly Create, and only the date column
            // differs. GenerateId again runs before AddToManager.
            WkstMothlyTotal lItem = pPersMgr.CreateEntity<WkstMothlyTotal>();
            pPersMgr.GenerateId(lItem, IdEntityColumn);
            lItem.CompanyCode = pCompanyCode;
            lItem.LocationId = pLocationId;
            lItem.InvGroupId = pInvGroupId;
            lItem.MonthStart = pMonthStart;
            // AddToManager comes last, so the row is only in the cache once CompanyCode,
            // LocationId, InvGroupId and MonthStart hold the passed values.
            lItem.AddToManager();
            return lItem;
        }
    }
    #endregion

    #region - Zout -
    /// <summary>The columns of table Zout.</summary>
    public class ZoutDataRow : Entity
    {
        /// <summary>
        /// Zout has no Create helper like the totals classes, so nothing in this class generates
        /// its Id or adds a row to the manager.
        /// </summary>
        public ZoutDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Id is the only descriptor with the key flag set. Every other Zout column passes false.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Zout), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Zout), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(Zout), "LocationId", typeof(string), false);
        /// <summary>
        /// StoreName is kept on each Z-out as its own string column next to LocationId, so it holds
        /// whatever name was written with that row.
        /// </summary>
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(Zout), "StoreName", typeof(string), false);
        public static readonly EntityColumn StartTimeEntityColumn = new EntityColumn(typeof(Zout), "StartTime", typeof(DateTime?), false);
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(Zout), "TimeStamp", typeof(DateTime?), false);
        /// <summary>
        /// The tender totals from CashTotal to CustomTender are decimal?, so an unused tender can
        /// be left null rather than zero. Sums over them need ?? 0 or HasValue.
        /// </summary>
        public static readonly EntityColumn CashTotalEntityColumn = new EntityColumn(typeof(Zout), "CashTotal", typeof(decimal?), false);
        public static readonly EntityColumn CheckTotalEntityColumn = new EntityColumn(typeof(Zout), "CheckTotal", typeof(decimal?), false);
        public static readonly EntityColumn CreditCardTotalEntityColumn = new EntityColumn(typeof(Zout), "CreditCardTotal", typeof(decimal?), false);
        public static readonly EntityColumn GiftCardTotalEntityColumn = new EntityColumn(typeof(Zout), "GiftCardTotal", typeof(decimal?), false);
        public static readonly EntityColumn StoreCreditEntityColumn = new EntityColumn(typeof(Zout), "StoreCredit", typeof(decimal?), false);
        public static readonly EntityColumn ArChargeTotalEntityColumn = new EntityColumn(typeof(Zout), "ArChargeTotal", typeof(decimal?), false);
        public static readonly EntityColumn CustomTenderEntityColumn = new EntityColumn(typeof(Zout), "CustomTender", typeof(decimal?), false);
        /// <summary>
        /// The card columns come in Total and Count pairs. The total is decimal? and the count
        /// long?, each nullable on its own, so a row can hold a count without a total or the
        /// reverse.
        /// </summary>
        public static readonly EntityColumn VisaTotalEntityColumn = new EntityColumn(typeof(Zout), "VisaTotal", typeof(decimal?), false);
        public static readonly EntityColumn VisaCountEntityColumn = new EntityColumn(typeof(Zout), "VisaCount", typeof(long?), false);
        public static readonly EntityColumn MasterTotalEntityColumn = new EntityColumn(typeof(Zout), "MasterTotal", typeof(decimal?), false);
        public static readonly EntityColumn MasterCountEntityColumn = new EntityColumn(typeof(Zout), "MasterCount", typeof(long?), false);
        public static readonly EntityColumn AmexTotalEntityColumn = new EntityColumn(typeof(Zout), "AmexTotal", typeof(decimal?), false);
        public static readonly EntityColumn AmexCountEntityColumn = new EntityColumn(typeof(Zout), "AmexCount", typeof(long?), false);
        public static readonly EntityColumn DiscoverTotalEntityColumn = new EntityColumn(typeof(Zout), "DiscoverTotal", typeof(decimal?), false);
        public static readonly EntityColumn DiscoverCountEntityColumn = new EntityColumn(typeof(Zout), "DiscoverCount", typeof(long?), false);
        public static readonly EntityColumn CreditOtherTotalEntityColumn = new EntityColumn(typeof(Zout), "CreditOtherTotal", typeof(decimal?), false);
        public static readonly EntityColumn CreditOtherCountEntityColumn = new EntityColumn(typeof(Zout), "CreditOtherCount", typeof(long?), false);
        /// <summary>
        /// ReceiptsTotal with ReceiptCount and ReturnTotal with ReturnCount follow the same
        /// decimal? and long? pairing as the card columns.
        /// </summary>
        public static readonly EntityColumn ReceiptsTotalEntityColumn = new EntityColumn(typeof(Zout), "ReceiptsTotal", typeof(decimal?), false);
        public static readonly EntityColumn ReceiptCountEntityColumn = new EntityColumn(typeof(Zout), "ReceiptCount", typeof(long?), false);
        public static readonly EntityColumn ReturnTotalEntityColumn = new EntityColumn(typeof(Zout), "ReturnTotal", typeof(decimal?), false);
        public static readonly EntityColumn ReturnCountEntityColumn = new EntityColumn(typeof(Zout), "ReturnCount", typeof(long?), false);
        public static readonly EntityColumn TaxTotalEntityColumn = new EntityColumn(typeof(Zout), "TaxTotal", typeof(decimal?), false);
        /// <summary>
        /// Nothing in this class computes NetTotal from the other totals or from TaxTotal; it holds
        /// whatever value was written.
        /// </summary>
        public static readonly EntityColumn NetTotalEntityColumn = new EntityColumn(typeof(Zout), "NetTotal", typeof(decimal?), false);
        public static readonly EntityColumn UnitsSoldEntityColumn = new EntityColumn(typeof(Zout), "UnitsSold", typeof(decimal?), false);
        /// <summary>
        /// Apart from Id, AvgUnitsSold, AvgPricePerUnit and CashDiscrepency are the only
        /// non-nullable Zout columns, so they read as plain decimals. Nothing in this class derives
        /// them from UnitsSold or the receipt totals.
        /// </summary>
        public static readonly EntityColumn AvgUnitsSoldEntityColumn = new EntityColumn(typeof(Zout), "AvgUnitsSold", typeof(decimal), false);
        public static readonly EntityColumn AvgPricePerUnitEntityColumn = new EntityColumn(typeof(Zout), "AvgPricePerUnit", typeof(decimal), false);
        /// <summary>
        /// The drawer and cash-movement columns through CashDrop are decimal?, like the tender
        /// totals, so each can be absent independently.
        /// </summary>
        public static readonly EntityColumn DrawerOpenAmountEntityColumn = new EntityColumn(typeof(Zout), "DrawerOpenAmount", typeof(decimal?), false);
        public static readonly EntityColumn DrawerCarryOverAmountEntityColumn = new EntityColumn(typeof(Zout), "DrawerCarryOverAmount", typeof(decimal?), false);
        public static readonly EntityColumn PaidInEntityColumn = new EntityColumn(typeof(Zout), "PaidIn", typeof(decimal?), false);
        public static readonly EntityColumn PaidOutEntityColumn = new EntityColumn(typeof(Zout), "PaidOut", typeof(decimal?), false);
        public static readonly EntityColumn CashDropEntityColumn = new EntityColumn(typeof(Zout), "CashDrop", typeof(decimal?), false);
        /// <summary>
        /// CashDiscrepency is a stored, non-nullable decimal and is not calculated here. Its string
        /// is the column name used for the row, so it must stay as written unless the table changes
        /// too.
        /// </summary>
        public static readonly EntityColumn CashDiscrepencyEntityColumn = new EntityColumn(typeof(Zout), "CashDiscrepency", typeof(decimal), false);
        /// <summary>
        /// The note and coin counts from OneCount to TwentyFiveCentCount are long?, holding whole
        /// numbers. No amount is computed from them in this class.
        /// </summary>
        public static readonly EntityColumn OneCountEntityColumn = new EntityColumn(typeof(Zout), "OneCount", typeof(long?), false);
        public static readonly EntityColumn FiveCountEntityColumn = new EntityColumn(typeof(Zout), "FiveCount", typeof(long?), false);
        public static readonly EntityColumn TenCountEntityColumn = new EntityColumn(typeof(Zout), "TenCount", typeof(long?), false);
        public static readonly EntityColumn TwentyCountEntityColumn = new EntityColumn(typeof(Zout), "TwentyCount", typeof(long?), false);
        public static readonly EntityColumn FiftyCountEntityColumn = new EntityColumn(typeof(Zout), "FiftyCount", typeof(long?), false);
        public static readonly EntityColumn HundredCountEntityColumn = new EntityColumn(typeof(Zout), "HundredCount", typeof(long?), false);
        public static readonly EntityColumn OneCentCountEntityColumn = new EntityColumn(typeof(Zout), "OneCentCount", typeof(long?), false);
        public static readonly EntityColumn FiveCentCountEntityColumn = new EntityColumn(typeof(Zout), "FiveCentCount", typeof(long?), false);
        public static readonly EntityColumn TenCentCountEntityColumn = new EntityColumn(typeof(Zout), "TenCentCount", typeof(long?), false);
        public static readonly EntityColumn TwentyFiveCentCountEntityColumn = new EntityColumn(typeof(Zout), "TwentyFiveCentCount", typeof(long?), false);
        /// <summary>
        /// OtherCount is the one count column typed decimal? instead of long?, so it can hold a
        /// fractional value, and reading it into a long needs an explicit conversion.
        /// </summary>
        public static readonly EntityColumn OtherCountEntityColumn = new EntityColumn(typeof(Zout), "OtherCount", typeof(decimal?), false);

        /// <summary>
        /// Each property pairs with the descriptor of the same name above. Adding a column means
        /// adding both, with the same type in the descriptor and in the generic argument of
        /// GetColumnValue.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string LocationId { get { return GetColumnValue<string>(LocationIdEntityColumn); } set { SetColumnValue(LocationIdEntityColumn, value); } }
        public string StoreName { get { return GetColumnValue<string>(StoreNameEntityColumn); } set { SetColumnValue(StoreNameEntityColumn, value); } }
        public DateTime? StartTime { get { return GetColumnValue<DateTime?>(StartTimeEntityColumn); } set { SetColumnValue(StartTimeEntityColumn, value); } }
        public DateTime? TimeStamp { get { return GetColumnValue<DateTime?>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
        public decimal? CashTotal { get { return GetColumnValue<decimal?>(CashTotalEntityColumn); } set { SetColumnValue(CashTotalEntityColumn, value); } }
        public decimal? CheckTotal { get { return GetColumnValue<decimal?>(CheckTotalEntityColumn); } set { SetColumnValue(CheckTotalEntityColumn, value); } }
        public decimal? CreditCardTotal { get { return GetColumnValue<decimal?>(CreditCardTotalEntityColumn); } set { SetColumnValue(CreditCardTotalEntityColumn, value); } }
        public decimal? GiftCardTotal { get { return GetColumnValue<decimal?>(GiftCardTotalEntityColumn); } set { SetColumnValue(GiftCardTotalEntityColumn, value); } }
        public decimal? StoreCredit { get { return GetColumnValue<decimal?>(StoreCreditEntityColumn); } set { SetColumnValue(StoreCreditEntityColumn, value); } }
        public decimal? ArChargeTotal { get { return GetColumnValue<decimal?>(ArChargeTotalEntityColumn); } set { SetColumnValue(ArChargeTotalEntityColumn, value); } }
        public decimal? CustomTender { get { return GetColumnValue<decimal?>(CustomTenderEntityColumn); } set { SetColumnValue(CustomTenderEntityColumn, value); } }
        public decimal? VisaTotal { get { return GetColumnValue<decimal?>(VisaTotalEntityColumn); } set { SetColumnValue(VisaTotalEntityColumn, value); } }
        public long? VisaCount { get { return GetColumnValue<long?>(VisaCountEntityColumn); } set { SetColumnValue(VisaCountEntityColumn, value); } }
        public decimal? MasterTotal { get { return GetColumnValue<decimal?>(MasterTotalEntityColumn); } set { SetColumnValue(MasterTotalEntityColumn, value); } }
        public long? MasterCount { get { return GetColumnValue<long?>(MasterCountEntityColumn); } set { SetColumnValue(MasterCountEntityColumn, value); } }
        public decimal? AmexTotal { get { return GetColumnValue<decimal?>(AmexTotalEntityColumn); } set { SetColumnValue(AmexTotalEntityColumn, value); } }
        public long? AmexCount { get { return GetColumnValue<long?>(AmexCountEntityColumn); } set { SetColumnValue(AmexCountEntityColumn, value); } }
        public decimal? DiscoverTotal { get { return GetColumnValue<decimal?>(DiscoverTotalEntityColumn); } set { SetColumnValue(DiscoverTotalEntityColumn, value); } }
        public long? DiscoverCount { get { return GetColumnValue<long?>(DiscoverCountEntityColumn); } set { SetColumnValue(DiscoverCountEntityColumn, value); } }
        public decimal? CreditOtherTotal { get { return GetColumnValue<decimal?>(CreditOtherTotalEntityColumn); } set { SetColumnValue(CreditOtherTotalEntityColumn, value); } }
        public long? CreditOtherCount { get { return GetColumnValue<long?>(CreditOtherCountEntityColumn); } set { SetColumnValue(CreditOtherCountEntityColumn, value); } }
        public decimal? ReceiptsTotal { get { return GetColumnValue<decimal?>(ReceiptsTotalEntityColumn); } set { SetColumnValue(ReceiptsTotalEntityColumn, value); } }
        public long? ReceiptCount { get { return GetColumnValue<long?>(ReceiptCountEntityColumn); } set { SetColumnValue(ReceiptCountEntityColumn, value); } }
        public decimal? ReturnTotal { get { return GetColumnValue<decimal?>(ReturnTotalEntityColumn); } set { SetColumnValue(ReturnTotalEntityColumn, value); } }
        public long? ReturnCount { get { return GetColumnValue<long?>(ReturnCountEntityColumn); } set { SetColumnValue(ReturnCountEntityColumn, value); } }
        public decimal? TaxTotal { get { return GetColumnValue<decimal?>(TaxTotalEntityColumn); } set { SetColumnValue(TaxTotalEntityColumn, value); } }
        public decimal? NetTotal { get { return GetColumnValue<decimal?>(NetTotalEntityColumn); } set { SetColumnValue(NetTotalEntityColumn, value); } }
        public decimal? UnitsSold { get { return GetColumnValue<decimal?>(UnitsSoldEntityColumn); } set { SetColumnValue(UnitsSoldEntityColumn, value); } }
        public decimal AvgUnitsSold { get { return GetColumnValue<decimal>(AvgUnitsSoldEntityColumn); } set { SetColumnValue(AvgUnitsSoldEntityColumn, value); } }
        public decimal AvgPricePerUnit { get { return GetColumnValue<decimal>(AvgPricePerUnitEntityColumn); } set { SetColumnValue(AvgPricePerUnitEntityColumn, value); } }
        public decimal? DrawerOpenAmount { get { return GetColumnValue<decimal?>(DrawerOpenAmountEntityColumn); } set { SetColumnValue(DrawerOpenAmountEntityColumn, value); } }
        public decimal? DrawerCarryOverAmount { get { return GetColumnValue<decimal?>(DrawerCarryOverAmountEntityColumn); } set { SetColumnValue(DrawerCarryOverAmountEntityColumn, value); } }
        public decimal? PaidIn { get { return GetColumnValue<decimal?>(PaidInEntityColumn); } set { SetColumnValue(PaidInEntityColumn, value); } }
        public decimal? PaidOut { get { return GetColumnValue<decimal?>(PaidOutEntityColumn); } set { SetColumnValue(PaidOutEntityColumn, value); } }
        public decimal? CashDrop { get { return GetColumnValue<decimal?>(CashDropEntityColumn); } set { SetColumnValue(CashDropEntityColumn, value); } }
        public decimal CashDiscrepency { get { return GetColumnValue<decimal>(CashDiscrepencyEntityColumn); } set { SetColumnValue(CashDiscrepencyEntityColumn, value); } }
        public long? OneCount { get { return GetColumnValue<long?>(OneCountEntityColumn); } set { SetColumnValue(OneCountEntityColumn, value); } }
        public long? FiveCount { get { return GetColumnValue<long?>(FiveCountEntityColumn); } set { SetColumnValue(FiveCountEntityColumn, value); } }
        public long? TenCount { get { return GetColumnValue<long?>(TenCountEntityColumn); } set { SetColumnValue(TenCountEntityColumn, value); } }
        public long? TwentyCount { get { return GetColumnValue<long?>(TwentyCountEntityColumn); } set { SetColumnValue(TwentyCountEntityColumn, value); } }
        public long? FiftyCount { get { return GetColumnValue<long?>(FiftyCountEntityColumn); } set { SetColumnValue(FiftyCountEntityColumn, value); } }
        public long? HundredCount { get { return GetColumnValue<long?>(HundredCountEntityColumn); } set { SetColumnValue(HundredCountEntityColumn, value); } }
        public long? OneCentCount { get { return GetColumnValue<long?>(OneCentCountEntityColumn); } set { SetColumnValue(OneCentCountEntityColumn, value); } }
        public long? FiveCentCount { get { return GetColumnValue<long?>(FiveCentCountEntityColumn); } set { SetColumnValue(FiveCentCountEntityColumn, value); } }
        public long? TenCentCount { get { return GetColumnValue<long?>(TenCentCountEntityColumn); } set { SetColumnValue(TenCentCountEntityColumn, value); } }
        public long? TwentyFiveCentCount { get { return GetColumnValue<long?>(TwentyFiveCentCountEntityColumn); } set { SetColumnValue(TwentyFiveCentCountEntityColumn, value); } }
        public decimal? OtherCount { get { return GetColumnValue<decimal?>(OtherCountEntityColumn); } set { SetColumnValue(OtherCountEntityColumn, value); } }
    }

    /// <summary>A Z-out (end of day) of a workstation: tender, card and sales totals of its period.</summary>
    public class Zout : ZoutDataRow
    {
        /// <summary>
        /// Zout only forwards the builder. Members specific to Z-outs belong in this class rather
        /// than in ZoutDataRow.
        /// </summary>
        public Zout(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion
}
