// The program's entity model: tenders, tender types and tax groups.
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    #region - Tenders -
    /// <summary>The columns of table Tenders.</summary>
    public class TendersDataRow : Entity
    {
        /// <summary>
        /// Entities here are System.Data rows, so each class takes a DataRowBuilder and hands it up
        /// the chain unchanged. It does no other setup, and every class in this model follows the
        /// same pattern.
        /// </summary>
        public TendersDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Each descriptor gives the entity class, the column name as stored, its .NET type and,
        /// last, whether it is the primary key. In this file that flag is true only for the Id
        /// columns and for TaxGroups.TaxGroupId. The name string is what ties the property to the
        /// table column, so renaming a property does not rename its column.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Tenders), "Id", typeof(long), true);
        public static readonly EntityColumn TenderEntityColumn = new EntityColumn(typeof(Tenders), "Tender", typeof(string), false);

        /// <summary>
        /// Both accessors go through the static descriptor rather than a field, so the value lives
        /// in the underlying data row, not in a member of this object.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public string Tender { get { return GetColumnValue<string>(TenderEntityColumn); } set { SetColumnValue(TenderEntityColumn, value); } }
    }

    /// <summary>A tender known to the program.</summary>
    public class Tenders : TendersDataRow
    {
        /// <summary>
        /// Tenders only forwards the builder. Members of its own belong in this class rather than
        /// in TendersDataRow, as WkstDailyTotal.Create does for its table.
        /// </summary>
        public Tenders(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - TenderType -
    /// <summary>The columns of table TenderType.</summary>
    public class TenderTypeDataRow : Entity
    {
        public TenderTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TenderType), "Id", typeof(long), true);
        /// <summary>
        /// CompanyCode and TenderId are long?, so a row may leave them empty. TenderId has the same
        /// base type as Tenders.Id, but no relation between the two tables is declared in this
        /// class.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TenderType), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn TenderIdEntityColumn = new EntityColumn(typeof(TenderType), "TenderId", typeof(long?), false);
        public static readonly EntityColumn TenderTypeEntityColumn = new EntityColumn(typeof(TenderType), "TenderType", typeof(string), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long? TenderId { get { return GetColumnValue<long?>(TenderIdEntityColumn); } set { SetColumnValue(TenderIdEntityColumn, value); } }
        /// <summary>
        /// Inside TenderTypeDataRow the simple name TenderType means this string property in
        /// expressions. typeof(TenderType) in the descriptors above still resolves to the entity
        /// class because typeof looks up only types. Keep this in mind before adding code here that
        /// names the class.
        /// </summary>
        public string TenderType { get { return GetColumnValue<string>(TenderTypeEntityColumn); } set { SetColumnValue(TenderTypeEntityColumn, value); } }
    }

    /// <summary>A tender type of the company ("Cash", "Credit Card", ...).</summary>
    public class TenderType : TenderTypeDataRow
    {
        public TenderType(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - TaxGroups -
    /// <summary>The columns of table TaxGroups.</summary>
    public class TaxGroupsDataRow : Entity
    {
        public TaxGroupsDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Unlike the other tables here, the key column of TaxGroups is TaxGroupId, not Id, so code
        /// that works with its key must use TaxGroupIdEntityColumn.
        /// </summary>
        public static readonly EntityColumn TaxGroupIdEntityColumn = new EntityColumn(typeof(TaxGroups), "TaxGroupId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TaxGroups), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(TaxGroups), "DisplayName", typeof(string), false);
        /// <summary>
        /// The flags and rates from here on are all nullable. IsTaxInclusive, IsPerItem,
        /// FoodTaxRate and RestockingFee can each be unset and need a HasValue or ?? check before
        /// use.
        /// </summary>
        public static readonly EntityColumn IsTaxInclusiveEntityColumn = new EntityColumn(typeof(TaxGroups), "IsTaxInclusive", typeof(bool?), false);
        public static readonly EntityColumn IsPerItemEntityColumn = new EntityColumn(typeof(TaxGroups), "IsPerItem", typeof(bool?), false);
        public static readonly EntityColumn FoodTaxRateEntityColumn = new EntityColumn(typeof(TaxGroups), "FoodTaxRate", typeof(decimal?), false);
        public static readonly EntityColumn RestockingFeeEntityColumn = new EntityColumn(typeof(TaxGroups), "RestockingFee", typeof(decimal?), false);

        public long TaxGroupId { get { return GetColumnValue<long>(TaxGroupIdEntityColumn); } set { SetColumnValue(TaxGroupIdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string DisplayName { get { return GetColumnValue<string>(DisplayNameEntityColumn); } set { SetColumnValue(DisplayNameEntityColumn, value); } }
        public bool? IsTaxInclusive { get { return GetColumnValue<bool?>(IsTaxInclusiveEntityColumn); } set { SetColumnValue(IsTaxInclusiveEntityColumn, value); } }
        public bool? IsPerItem { get { return GetColumnValue<bool?>(IsPerItemEntityColumn); } set { SetColumnValue(IsPerItemEntityColumn, value); } }
        public decimal? FoodTaxRate { get { return GetColumnValue<decimal?>(FoodTaxRateEntityColumn); } set { SetColumnValue(FoodTaxRateEntityColumn, value); } }
        public decimal? RestockingFee { get { return GetColumnValue<decimal?>(RestockingFeeEntityColumn); } set { SetColumnValue(RestockingFeeEntityColumn, value); } }

        /// <summary>
        /// Returns the TaxGroupItems rows that the TaxGroups_TaxGroupItems relation links to this
        /// group. The list is fetched through GetChildren on every read, and nothing is kept in
        /// this class.
        /// </summary>
        public EntityList<TaxGroupItems> TaxGroupItemses { get { return GetChildren<TaxGroupItems>(EntityRelations.TaxGroups_TaxGroupItems); } }
    }

    /// <summary>A tax group: how its rates apply.</summary>
    public class TaxGroups : TaxGroupsDataRow
    {
        public TaxGroups(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - TaxGroupItems -
    /// <summary>The columns of table TaxGroupItems.</summary>
    public class TaxGroupItemsDataRow : Entity
    {
        public TaxGroupItemsDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TaxGroupItems), "Id", typeof(long), true);
        /// <summary>
        /// TaxGroupId here is a nullable long, the same base type as the non-nullable TaxGroups key
        /// that shares its name.
        /// </summary>
        public static readonly EntityColumn TaxGroupIdEntityColumn = new EntityColumn(typeof(TaxGroupItems), "TaxGroupId", typeof(long?), false);
        public static readonly EntityColumn RateEntityColumn = new EntityColumn(typeof(TaxGroupItems), "Rate", typeof(decimal?), false);
        public static readonly EntityColumn ExemptBelowEntityColumn = new EntityColumn(typeof(TaxGroupItems), "ExemptBelow", typeof(decimal?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? TaxGroupId { get { return GetColumnValue<long?>(TaxGroupIdEntityColumn); } set { SetColumnValue(TaxGroupIdEntityColumn, value); } }
        /// <summary>
        /// Rate and ExemptBelow are decimal?, so an item can carry no rate or no threshold. Code
        /// that uses them has to treat null apart from zero.
        /// </summary>
        public decimal? Rate { get { return GetColumnValue<decimal?>(RateEntityColumn); } set { SetColumnValue(RateEntityColumn, value); } }
        public decimal? ExemptBelow { get { return GetColumnValue<decimal?>(ExemptBelowEntityColumn); } set { SetColumnValue(ExemptBelowEntityColumn, value); } }
    }

    /// <summary>A tax rate of a tax group.</summary>
    public class TaxGroupItems : TaxGroupItemsDataRow
    {
        public TaxGroupItems(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion
}
