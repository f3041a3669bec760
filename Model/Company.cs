// The program's entity model: the company, its stores, workstations, addresses and the database version.
using System;
using System.Data;
using IdeaBlade.Persistence;
using System.Data.Common;

namespace Model
{
    #region - CompanyInfo -
    /// <summary>The columns of table CompanyInfo.</summary>
    public class CompanyInfoDataRow : Entity
    {
        /// <summary>
        /// The constructor passes the builder straight to Entity and adds no fields. Every value
        /// read or written by the properties below lives in the underlying data row, so this class
        /// holds no state of its own.
        /// </summary>
        public CompanyInfoDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Each descriptor binds a column name and a CLR type to the CompanyInfo type rather than
        /// to this base class. The fields are static readonly, so every row shares one descriptor
        /// per column. CompanyCode is the only column in this table built with true as the fourth
        /// argument. It is also the only property here whose type is a non-nullable value type.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CompanyInfo), "CompanyCode", typeof(long), true);
        /// <summary>
        /// From here to the end of the list, every column other than CompanyCode has false as its
        /// fourth argument. All of them are declared with reference or nullable types, so a row can
        /// carry null in any of them.
        /// </summary>
        public static readonly EntityColumn CompanyNameEntityColumn = new EntityColumn(typeof(CompanyInfo), "CompanyName", typeof(string), false);
        public static readonly EntityColumn MottoEntityColumn = new EntityColumn(typeof(CompanyInfo), "Motto", typeof(string), false);
        public static readonly EntityColumn PoRemarkEntityColumn = new EntityColumn(typeof(CompanyInfo), "PoRemark", typeof(string), false);
        /// <summary>
        /// StartDayOfWeek is stored as a string, not as System.DayOfWeek. Nothing in this class
        /// parses or checks it, so code that reads it must convert it.
        /// </summary>
        public static readonly EntityColumn StartDayOfWeekEntityColumn = new EntityColumn(typeof(CompanyInfo), "StartDayOfWeek", typeof(string), false);
        /// <summary>
        /// PingIpAddress is a plain string column. No format check is made on assignment.
        /// </summary>
        public static readonly EntityColumn PingIpAddressEntityColumn = new EntityColumn(typeof(CompanyInfo), "PingIpAddress", typeof(string), false);
        /// <summary>
        /// MaintenanceThrough is a nullable DateTime. A row with no value yields null, and any
        /// comparison with a date must test HasValue first.
        /// </summary>
        public static readonly EntityColumn MaintenanceThroughEntityColumn = new EntityColumn(typeof(CompanyInfo), "MaintenanceThrough", typeof(DateTime?), false);
        /// <summary>
        /// The flags from here through ShowAttr2 are all bool?, so each has three states. A test
        /// written as == true treats null like false, while != false treats null like true, so
        /// choose the form on purpose at every call site.
        /// </summary>
        public static readonly EntityColumn AllowMultiPOEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowMultiPO", typeof(bool?), false);
        public static readonly EntityColumn AllowMultiVendorEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowMultiVendor", typeof(bool?), false);
        public static readonly EntityColumn EnableSalesOrdersEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableSalesOrders", typeof(bool?), false);
        public static readonly EntityColumn EnableEstimatesEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableEstimates", typeof(bool?), false);
        public static readonly EntityColumn EnableServiceOrdersEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableServiceOrders", typeof(bool?), false);
        public static readonly EntityColumn EnableTransfersEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableTransfers", typeof(bool?), false);
        public static readonly EntityColumn WebOrderAllowedEntityColumn = new EntityColumn(typeof(CompanyInfo), "WebOrderAllowed", typeof(bool?), false);
        public static readonly EntityColumn AllowRtLoyaltyEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowRtLoyalty", typeof(bool?), false);
        public static readonly EntityColumn EnableBiEntityColumn = new EntityColumn(typeof(CompanyInfo), "EnableBi", typeof(bool?), false);
        public static readonly EntityColumn AllowCashReturnEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowCashReturn", typeof(bool?), false);
        public static readonly EntityColumn AllowCreditReturnEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowCreditReturn", typeof(bool?), false);
        public static readonly EntityColumn AllowStoreCreditEntityColumn = new EntityColumn(typeof(CompanyInfo), "AllowStoreCredit", typeof(bool?), false);
        public static readonly EntityColumn ShowAttr2EntityColumn = new EntityColumn(typeof(CompanyInfo), "ShowAttr2", typeof(bool?), false);
        /// <summary>
        /// CostCode0 through CostCode9 are ten separate string columns numbered 0 to 9, not an
        /// array. Adding another means adding a descriptor and a matching property together.
        /// </summary>
        public static readonly EntityColumn CostCode0EntityColumn = new EntityColumn(typeof(CompanyInfo), "CostCode0", typeof(string), false);
        public static readonly EntityColumn CostCode1EntityColumn = new EntityColumn(typeof(CompanyInfo), "CostCode1", typeof(string), false);
        public static readonly EntityColumn CostCode2EntityColumn = new EntityColumn(typeof(CompanyInfo), "CostCode2", typeof(string), false);
        public static readonly EntityColumn CostCode3EntityColumn = new EntityColumn(typeof(CompanyInfo), "CostCode3", typeof(string), false);
        public static readonly EntityColumn CostCode4EntityColumn = new EntityColumn(typeof(CompanyInfo), "CostCode4", typeof(string), false);
        public static readonly EntityColumn CostCode5EntityColumn = new EntityColumn(typeof(CompanyInfo), "CostCode5", typeof(string), false);
        public static readonly EntityColumn CostCode6EntityColumn = new EntityColumn(typeof(CompanyInfo), "CostCode6", typeof(string), false);
        public static readonly EntityColumn CostCode7EntityColumn = new EntityColumn(typeof(CompanyInfo), "CostCode7", typeof(string), false);
        public static readonly EntityColumn CostCode8EntityColumn = new EntityColumn(typeof(CompanyInfo), "CostCode8", typeof(string), false);
        public static readonly EntityColumn CostCode9EntityColumn = new EntityColumn(typeof(CompanyInfo), "CostCode9", typeof(string), false);
        /// <summary>
        /// The columns from here to the end are independent strings whose names end in Label. None
        /// of them is defaulted or validated here, so a null or empty value reaches callers
        /// unchanged.
        /// </summary>
        public static readonly EntityColumn CustTrackDate1LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "CustTrackDate1Label", typeof(string), false);
        public static readonly EntityColumn CustTrackDate2LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "CustTrackDate2Label", typeof(string), false);
        public static readonly EntityColumn CustTrackDate3LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "CustTrackDate3Label", typeof(string), false);
        public static readonly EntityColumn CustTrackDate4LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "CustTrackDate4Label", typeof(string), false);
        public static readonly EntityColumn CustTrackDate5LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "CustTrackDate5Label", typeof(string), false);
        /// <summary>
        /// The column literals use CustUDF for 1 to 3 and CustUdf from 4 on. The literal is what
        /// names the bound column, so each one must be kept exactly as written when editing.
        /// </summary>
        public static readonly EntityColumn CustUDF1LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "CustUDF1Label", typeof(string), false);
        public static readonly EntityColumn CustUDF2LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "CustUDF2Label", typeof(string), false);
        public static readonly EntityColumn CustUDF3LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "CustUDF3Label", typeof(string), false);
        public static readonly EntityColumn CustUdf4LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "CustUdf4Label", typeof(string), false);
        public static readonly EntityColumn CustUdf5LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "CustUdf5Label", typeof(string), false);
        public static readonly EntityColumn CustUdf6LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "CustUdf6Label", typeof(string), false);
        public static readonly EntityColumn CustUdf7LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "CustUdf7Label", typeof(string), false);
        public static readonly EntityColumn CustUdf8LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "CustUdf8Label", typeof(string), false);
        /// <summary>
        /// D2Label, D3Label and D4Label start at 2. There is no D1Label column in this class.
        /// </summary>
        public static readonly EntityColumn D2LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "D2Label", typeof(string), false);
        public static readonly EntityColumn D3LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "D3Label", typeof(string), false);
        public static readonly EntityColumn D4LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "D4Label", typeof(string), false);
        public static readonly EntityColumn AttrLabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "AttrLabel", typeof(string), false);
        public static readonly EntityColumn Attr2LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "Attr2Label", typeof(string), false);
        /// <summary>
        /// ItemLoc1Label to ItemLoc6Label are six separate columns, and VendUdf1Label to
        /// VendUdf8Label that follow are eight. The counts are fixed by these declarations.
        /// </summary>
        public static readonly EntityColumn ItemLoc1LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "ItemLoc1Label", typeof(string), false);
        public static readonly EntityColumn ItemLoc2LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "ItemLoc2Label", typeof(string), false);
        public static readonly EntityColumn ItemLoc3LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "ItemLoc3Label", typeof(string), false);
        public static readonly EntityColumn ItemLoc4LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "ItemLoc4Label", typeof(string), false);
        public static readonly EntityColumn ItemLoc5LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "ItemLoc5Label", typeof(string), false);
        public static readonly EntityColumn ItemLoc6LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "ItemLoc6Label", typeof(string), false);
        public static readonly EntityColumn VendUdf1LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "VendUdf1Label", typeof(string), false);
        public static readonly EntityColumn VendUdf2LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "VendUdf2Label", typeof(string), false);
        public static readonly EntityColumn VendUdf3LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "VendUdf3Label", typeof(string), false);
        public static readonly EntityColumn VendUdf4LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "VendUdf4Label", typeof(string), false);
        public static readonly EntityColumn VendUdf5LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "VendUdf5Label", typeof(string), false);
        public static readonly EntityColumn VendUdf6LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "VendUdf6Label", typeof(string), false);
        public static readonly EntityColumn VendUdf7LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "VendUdf7Label", typeof(string), false);
        public static readonly EntityColumn VendUdf8LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "VendUdf8Label", typeof(string), false);
        public static readonly EntityColumn ReceiptNotes1LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "ReceiptNotes1Label", typeof(string), false);
        public static readonly EntityColumn ReceiptNotes2LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "ReceiptNotes2Label", typeof(string), false);
        /// <summary>
        /// The field, the column literal and the property all use the name ReceitpNotes3Label.
        /// Because the literal selects the column, callers must use this exact spelling when
        /// referring to the property or column.
        /// </summary>
        public static readonly EntityColumn ReceitpNotes3LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "ReceitpNotes3Label", typeof(string), false);
        public static readonly EntityColumn ReceiptNotes4LabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "ReceiptNotes4Label", typeof(string), false);
        /// <summary>
        /// ReceiptNotesLongLabel is the last descriptor of the table. It comes after
        /// ReceiptNotes4Label and is not numbered.
        /// </summary>
        public static readonly EntityColumn ReceiptNotesLongLabelEntityColumn = new EntityColumn(typeof(CompanyInfo), "ReceiptNotesLongLabel", typeof(string), false);

        /// <summary>
        /// Each property reads and writes through GetColumnValue and SetColumnValue with its own
        /// descriptor. The generic argument has to agree with the type the descriptor was built
        /// with. CompanyCode reads as long because its descriptor says typeof(long).
        /// </summary>
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// The string properties return whatever the column holds, including null. No trimming or
        /// defaulting happens on get or set.
        /// </summary>
        public string CompanyName { get { return GetColumnValue<string>(CompanyNameEntityColumn); } set { SetColumnValue(CompanyNameEntityColumn, value); } }
        public string Motto { get { return GetColumnValue<string>(MottoEntityColumn); } set { SetColumnValue(MottoEntityColumn, value); } }
        public string PoRemark { get { return GetColumnValue<string>(PoRemarkEntityColumn); } set { SetColumnValue(PoRemarkEntityColumn, value); } }
        public string StartDayOfWeek { get { return GetColumnValue<string>(StartDayOfWeekEntityColumn); } set { SetColumnValue(StartDayOfWeekEntityColumn, value); } }
        public string PingIpAddress { get { return GetColumnValue<string>(PingIpAddressEntityColumn); } set { SetColumnValue(PingIpAddressEntityColumn, value); } }
        /// <summary>
        /// The nullable DateTime type mirrors the descriptor's typeof(DateTime?). Reading .Value on
        /// a row with no date throws InvalidOperationException, as Nullable&lt;T&gt; always does.
        /// </summary>
        public DateTime? MaintenanceThrough { get { return GetColumnValue<DateTime?>(MaintenanceThroughEntityColumn); } set { SetColumnValue(MaintenanceThroughEntityColumn, value); } }
        /// <summary>
        /// The bool? type lets callers assign null as well as true or false. The property passes
        /// the value to SetColumnValue as given.
        /// </summary>
        public bool? AllowMultiPO { get { return GetColumnValue<bool?>(AllowMultiPOEntityColumn); } set { SetColumnValue(AllowMultiPOEntityColumn, value); } }
        public bool? AllowMultiVendor { get { return GetColumnValue<bool?>(AllowMultiVendorEntityColumn); } set { SetColumnValue(AllowMultiVendorEntityColumn, value); } }
        public bool? EnableSalesOrders { get { return GetColumnValue<bool?>(EnableSalesOrdersEntityColumn); } set { SetColumnValue(EnableSalesOrdersEntityColumn, value); } }
        public bool? EnableEstimates { get { return GetColumnValue<bool?>(EnableEstimatesEntityColumn); } set { SetColumnValue(EnableEstimatesEntityColumn, value); } }
        public bool? EnableServiceOrders { get { return GetColumnValue<bool?>(EnableServiceOrdersEntityColumn); } set { SetColumnValue(EnableServiceOrdersEntityColumn, value); } }
        public bool? EnableTransfers { get { return GetColumnValue<bool?>(EnableTransfersEntityColumn); } set { SetColumnValue(EnableTransfersEntityColumn, value); } }
        public bool? WebOrderAllowed { get { return GetColumnValue<bool?>(WebOrderAllowedEntityColumn); } set { SetColumnValue(WebOrderAllowedEntityColumn, value); } }
        public bool? AllowRtLoyalty { get { return GetColumnValue<bool?>(AllowRtLoyaltyEntityColumn); } set { SetColumnValue(AllowRtLoyaltyEntityColumn, value); } }
        public bool? EnableBi { get { return GetColumnValue<bool?>(EnableBiEntityColumn); } set { SetColumnValue(EnableBiEntityColumn, value); } }
        public bool? AllowCashReturn { get { return GetColumnValue<bool?>(AllowCashReturnEntityColumn); } set { SetColumnValue(AllowCashReturnEntityColumn, value); } }
        public bool? AllowCreditReturn { get { return GetColumnValue<bool?>(AllowCreditReturnEntityColumn); } set { SetColumnValue(AllowCreditReturnEntityColumn, value); } }
        public bool? AllowStoreCredit { get { return GetColumnValue<bool?>(AllowStoreCreditEntityColumn); } set { SetColumnValue(AllowStoreCreditEntityColumn, value); } }
        public bool? ShowAttr2 { get { return GetColumnValue<bool?>(ShowAttr2EntityColumn); } set { SetColumnValue(ShowAttr2EntityColumn, value); } }
        /// <summary>
        /// The CostCode properties map one to one onto the ten descriptors above. For example,
        /// CostCode3 reads and writes only the column named "CostCode3".
        /// </summary>
        public string CostCode0 { get { return GetColumnValue<string>(CostCode0EntityColumn); } set { SetColumnValue(CostCode0EntityColumn, value); } }
        public string CostCode1 { get { return GetColumnValue<string>(CostCode1EntityColumn); } set { SetColumnValue(CostCode1EntityColumn, value); } }
        public string CostCode2 { get { return GetColumnValue<string>(CostCode2EntityColumn); } set { SetColumnValue(CostCode2EntityColumn, value); } }
        public string CostCode3 { get { return GetColumnValue<string>(CostCode3EntityColumn); } set { SetColumnValue(CostCode3EntityColumn, value); } }
        public string CostCode4 { get { return GetColumnValue<string>(CostCode4EntityColumn); } set { SetColumnValue(CostCode4EntityColumn, value); } }
        public string CostCode5 { get { return GetColumnValue<string>(CostCode5EntityColumn); } set { SetColumnValue(CostCode5EntityColumn, value); } }
        public string CostCode6 { get { return GetColumnValue<string>(CostCode6EntityColumn); } set { SetColumnValue(CostCode6EntityColumn, value); } }
        public string CostCode7 { get { return GetColumnValue<string>(CostCode7EntityColumn); } set { SetColumnValue(CostCode7EntityColumn, value); } }
        public string CostCode8 { get { return GetColumnValue<string>(CostCode8EntityColumn); } set { SetColumnValue(CostCode8EntityColumn, value); } }
        public string CostCode9 { get { return GetColumnValue<string>(CostCode9EntityColumn); } set { SetColumnValue(CostCode9EntityColumn, value); } }
        /// <summary>
        /// CustTrackDate1Label to CustTrackDate5Label are strings even though their names mention
        /// dates. They hold text, not DateTime values.
        /// </summary>
        public string CustTrackDate1Label { get { return GetColumnValue<string>(CustTrackDate1LabelEntityColumn); } set { SetColumnValue(CustTrackDate1LabelEntityColumn, value); } }
        public string CustTrackDate2Label { get { return GetColumnValue<string>(CustTrackDate2LabelEntityColumn); } set { SetColumnValue(CustTrackDate2LabelEntityColumn, value); } }
        public string CustTrackDate3Label { get { return GetColumnValue<string>(CustTrackDate3LabelEntityColumn); } set { SetColumnValue(CustTrackDate3LabelEntityColumn, value); } }
        public string CustTrackDate4Label { get { return GetColumnValue<string>(CustTrackDate4LabelEntityColumn); } set { SetColumnValue(CustTrackDate4LabelEntityColumn, value); } }
        public string CustTrackDate5Label { get { return GetColumnValue<string>(CustTrackDate5LabelEntityColumn); } set { SetColumnValue(CustTrackDate5LabelEntityColumn, value); } }
        public string CustUDF1Label { get { return GetColumnValue<string>(CustUDF1LabelEntityColumn); } set { SetColumnValue(CustUDF1LabelEntityColumn, value); } }
        public string CustUDF2Label { get { return GetColumnValue<string>(CustUDF2LabelEntityColumn); } set { SetColumnValue(CustUDF2LabelEntityColumn, value); } }
        public string CustUDF3Label { get { return GetColumnValue<string>(CustUDF3LabelEntityColumn); } set { SetColumnValue(CustUDF3LabelEntityColumn, value); } }
        /// <summary>
        /// From CustUdf4Label on, the property names follow the same casing as their column
        /// literals. Each property still goes through its own descriptor.
        /// </summary>
        public string CustUdf4Label { get { return GetColumnValue<string>(CustUdf4LabelEntityColumn); } set { SetColumnValue(CustUdf4LabelEntityColumn, value); } }
        public string CustUdf5Label { get { return GetColumnValue<string>(CustUdf5LabelEntityColumn); } set { SetColumnValue(CustUdf5LabelEntityColumn, value); } }
        public string CustUdf6Label { get { return GetColumnValue<string>(CustUdf6LabelEntityColumn); } set { SetColumnValue(CustUdf6LabelEntityColumn, value); } }
        public string CustUdf7Label { get { return GetColumnValue<string>(CustUdf7LabelEntityColumn); } set { SetColumnValue(CustUdf7LabelEntityColumn, value); } }
        public string CustUdf8Label { get { return GetColumnValue<string>(CustUdf8LabelEntityColumn); } set { SetColumnValue(CustUdf8LabelEntityColumn, value); } }
        public string D2Label { get { return GetColumnValue<string>(D2LabelEntityColumn); } set { SetColumnValue(D2LabelEntityColumn, value); } }
        public string D3Label { get { return GetColumnValue<string>(D3LabelEntityColumn); } set { SetColumnValue(D3LabelEntityColumn, value); } }
        public string D4Label { get { return GetColumnValue<string>(D4LabelEntityColumn); } set { SetColumnValue(D4LabelEntityColumn, value); } }
        public string AttrLabel { get { return GetColumnValue<string>(AttrLabelEntityColumn); } set { SetColumnValue(AttrLabelEntityColumn, value); } }
        public string Attr2Label { get { return GetColumnValue<string>(Attr2LabelEntityColumn); } set { SetColumnValue(Attr2LabelEntityColumn, value); } }
        public string ItemLoc1Label { get { return GetColumnValue<string>(ItemLoc1LabelEntityColumn); } set { SetColumnValue(ItemLoc1LabelEntityColumn, value); } }
        public string ItemLoc2Label { get { return GetColumnValue<string>(ItemLoc2LabelEntityColumn); } set { SetColumnValue(ItemLoc2LabelEntityColumn, value); } }
        public string ItemLoc3Label { get { return GetColumnValue<string>(ItemLoc3LabelEntityColumn); } set { SetColumnValue(ItemLoc3LabelEntityColumn, value); } }
        public string ItemLoc4Label { get { return GetColumnValue<string>(ItemLoc4LabelEntityColumn); } set { SetColumnValue(ItemLoc4LabelEntityColumn, value); } }
        public string ItemLoc5Label { get { return GetColumnValue<string>(ItemLoc5LabelEntityColumn); } set { SetColumnValue(ItemLoc5LabelEntityColumn, value); } }
        public string ItemLoc6Label { get { return GetColumnValue<string>(ItemLoc6LabelEntityColumn); } set { SetColumnValue(ItemLoc6LabelEntityColumn, value); } }
        public string VendUdf1Label { get { return GetColumnValue<string>(VendUdf1LabelEntityColumn); } set { SetColumnValue(VendUdf1LabelEntityColumn, value); } }
        public string VendUdf2Label { get { return GetColumnValue<string>(VendUdf2LabelEntityColumn); } set { SetColumnValue(VendUdf2LabelEntityColumn, value); } }
        public string VendUdf3Label { get { return GetColumnValue<string>(VendUdf3LabelEntityColumn); } set { SetColumnValue(VendUdf3LabelEntityColumn, value); } }
        public string VendUdf4Label { get { return GetColumnValue<string>(VendUdf4LabelEntityColumn); } set { SetColumnValue(VendUdf4LabelEntityColumn, value); } }
        public string VendUdf5Label { get { return GetColumnValue<string>(VendUdf5LabelEntityColumn); } set { SetColumnValue(VendUdf5LabelEntityColumn, value); } }
        public string VendUdf6Label { get { return GetColumnValue<string>(VendUdf6LabelEntityColumn); } set { SetColumnValue(VendUdf6LabelEntityColumn, value); } }
        public string VendUdf7Label { get { return GetColumnValue<string>(VendUdf7LabelEntityColumn); } set { SetColumnValue(VendUdf7LabelEntityColumn, value); } }
        public string VendUdf8Label { get { return GetColumnValue<string>(VendUdf8LabelEntityColumn); } set { SetColumnValue(VendUdf8LabelEntityColumn, value); } }
        /// <summary>
        /// ReceiptNotes1Label to ReceiptNotes4Label and ReceiptNotesLongLabel each read their own
        /// column. ReceitpNotes3Label sits among them with its name as declared.
        /// </summary>
        public string ReceiptNotes1Label { get { return GetColumnValue<string>(ReceiptNotes1LabelEntityColumn); } set { SetColumnValue(ReceiptNotes1LabelEntityColumn, value); } }
        public string ReceiptNotes2Label { get { return GetColumnValue<string>(ReceiptNotes2LabelEntityColumn); } set { SetColumnValue(ReceiptNotes2LabelEntityColumn, value); } }
        public string ReceitpNotes3Label { get { return GetColumnValue<string>(ReceitpNotes3LabelEntityColumn); } set { SetColumnValue(ReceitpNotes3LabelEntityColumn, value); } }
        public string ReceiptNotes4Label { get { return GetColumnValue<string>(ReceiptNotes4LabelEntityColumn); } set { SetColumnValue(ReceiptNotes4LabelEntityColumn, value); } }
        public string ReceiptNotesLongLabel { get { return GetColumnValue<string>(ReceiptNotesLongLabelEntityColumn); } set { SetColumnValue(ReceiptNotesLongLabelEntityColumn, value); } }
    }

    /// <summary>The company: its options and the labels of its user-defined fields.</summary>
    public class CompanyInfo : CompanyInfoDataRow
    {
        /// <summary>
        /// This class adds nothing to its base. The column descriptors above name CompanyInfo as
        /// their entity type, which ties the table's columns to this class.
        /// </summary>
        public CompanyInfo(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - InvGroup -
    /// <summary>The columns of table InvGroup.</summary>
    public class InvGroupDataRow : Entity
    {
        /// <summary>
        /// The constructor follows the same pattern as CompanyInfoDataRow: it passes the builder to
        /// Entity and keeps no state of its own.
        /// </summary>
        public InvGroupDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// InvGroupId is the one column of this table flagged true. CompanyCode, AddressId,
        /// TaxGroupId and SpeedMenuId are nullable long ids of other rows.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvGroup), "InvGroupId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvGroup), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(InvGroup), "DisplayName", typeof(string), false);
        public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(InvGroup), "Phone", typeof(string), false);
        /// <summary>
        /// AddressId and TaxGroupId sit beside the Addresses and TaxGroups navigation properties
        /// below. Those properties are resolved through EntityRelations, not by reading these ids
        /// inside this class.
        /// </summary>
        public static readonly EntityColumn AddressIdEntityColumn = new EntityColumn(typeof(InvGroup), "AddressId", typeof(long?), false);
        public static readonly EntityColumn TaxGroupIdEntityColumn = new EntityColumn(typeof(InvGroup), "TaxGroupId", typeof(long?), false);
        /// <summary>
        /// SpeedMenuId has no navigation property in this class. Only the raw id is exposed.
        /// </summary>
        public static readonly EntityColumn SpeedMenuIdEntityColumn = new EntityColumn(typeof(InvGroup), "SpeedMenuId", typeof(long?), false);
        /// <summary>
        /// IsWarehouse and CanReceiveDefectiveTransfers are three-state bool? flags. Null is
        /// neither true nor false.
        /// </summary>
        public static readonly EntityColumn IsWarehouseEntityColumn = new EntityColumn(typeof(InvGroup), "IsWarehouse", typeof(bool?), false);
        public static readonly EntityColumn CanReceiveDefectiveTransfersEntityColumn = new EntityColumn(typeof(InvGroup), "CanReceiveDefectiveTransfers", typeof(bool?), false);
        public static readonly EntityColumn TaxAfterDiscountEntityColumn = new EntityColumn(typeof(InvGroup), "TaxAfterDiscount", typeof(bool?), false);
        /// <summary>
        /// AllowCash, AllowCheck, AllowCredit and AllowGiftCard are stored per store as bool?.
        /// Nothing in this file combines them with any CompanyInfo setting.
        /// </summary>
        public static readonly EntityColumn AllowCashEntityColumn = new EntityColumn(typeof(InvGroup), "AllowCash", typeof(bool?), false);
        public static readonly EntityColumn AllowCheckEntityColumn = new EntityColumn(typeof(InvGroup), "AllowCheck", typeof(bool?), false);
        public static readonly EntityColumn AllowCreditEntityColumn = new EntityColumn(typeof(InvGroup), "AllowCredit", typeof(bool?), false);
        public static readonly EntityColumn AllowGiftCardEntityColumn = new EntityColumn(typeof(InvGroup), "AllowGiftCard", typeof(bool?), false);
        /// <summary>
        /// The three Disallow columns are named as the negation of CompanyInfo's AllowCashReturn,
        /// AllowCreditReturn and AllowStoreCredit. No code in this file merges the company and
        /// store values. How the two levels combine, and what null means at either level, is
        /// decided by the callers.
        /// </summary>
        public static readonly EntityColumn DisallowCashReturnEntityColumn = new EntityColumn(typeof(InvGroup), "DisallowCashReturn", typeof(bool?), false);
        public static readonly EntityColumn DisallowCreditReturnEntityColumn = new EntityColumn(typeof(InvGroup), "DisallowCreditReturn", typeof(bool?), false);
        public static readonly EntityColumn DisallowStoreCreditEntityColumn = new EntityColumn(typeof(InvGroup), "DisallowStoreCredit", typeof(bool?), false);

        /// <summary>
        /// InvGroupId reads as long, not long?, matching its descriptor. Every other id on this
        /// table is nullable.
        /// </summary>
        public long InvGroupId { get { return GetColumnValue<long>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        /// <summary>
        /// CompanyCode here is long? while CompanyInfo.CompanyCode is long. A comparison between
        /// the two therefore goes through nullable lifting, and a null here never equals any
        /// company code.
        /// </summary>
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string DisplayName { get { return GetColumnValue<string>(DisplayNameEntityColumn); } set { SetColumnValue(DisplayNameEntityColumn, value); } }
        public string Phone { get { return GetColumnValue<string>(PhoneEntityColumn); } set { SetColumnValue(PhoneEntityColumn, value); } }
        public long? AddressId { get { return GetColumnValue<long?>(AddressIdEntityColumn); } set { SetColumnValue(AddressIdEntityColumn, value); } }
        public long? TaxGroupId { get { return GetColumnValue<long?>(TaxGroupIdEntityColumn); } set { SetColumnValue(TaxGroupIdEntityColumn, value); } }
        public long? SpeedMenuId { get { return GetColumnValue<long?>(SpeedMenuIdEntityColumn); } set { SetColumnValue(SpeedMenuIdEntityColumn, value); } }
        public bool? IsWarehouse { get { return GetColumnValue<bool?>(IsWarehouseEntityColumn); } set { SetColumnValue(IsWarehouseEntityColumn, value); } }
        public bool? CanReceiveDefectiveTransfers { get { return GetColumnValue<bool?>(CanReceiveDefectiveTransfersEntityColumn); } set { SetColumnValue(CanReceiveDefectiveTransfersEntityColumn, value); } }
        public bool? TaxAfterDiscount { get { return GetColumnValue<bool?>(TaxAfterDiscountEntityColumn); } set { SetColumnValue(TaxAfterDiscountEntityColumn, value); } }
        public bool? AllowCash { get { return GetColumnValue<bool?>(AllowCashEntityColumn); } set { SetColumnValue(AllowCashEntityColumn, value); } }
        public bool? AllowCheck { get { return GetColumnValue<bool?>(AllowCheckEntityColumn); } set { SetColumnValue(AllowCheckEntityColumn, value); } }
        public bool? AllowCredit { get { return GetColumnValue<bool?>(AllowCreditEntityColumn); } set { SetColumnValue(AllowCreditEntityColumn, value); } }
        public bool? AllowGiftCard { get { return GetColumnValue<bool?>(AllowGiftCardEntityColumn); } set { SetColumnValue(AllowGiftCardEntityColumn, value); } }
        public bool? DisallowCashReturn { get { return GetColumnValue<bool?>(DisallowCashReturnEntityColumn); } set { SetColumnValue(DisallowCashReturnEntityColumn, value); } }
        public bool? DisallowCreditReturn { get { return GetColumnValue<bool?>(DisallowCreditReturnEntityColumn); } set { SetColumnValue(DisallowCreditReturnEntityColumn, value); } }
        public bool? DisallowStoreCredit { get { return GetColumnValue<bool?>(DisallowStoreCreditEntityColumn); } set { SetColumnValue(DisallowStoreCreditEntityColumn, value); } }

        /// <summary>
        /// Addresses calls GetParent on every read and looks up the row related through
        /// EntityRelations.Addresses_InvGroup. Nothing caches the result in this class, so
        /// InvGroup.Address1 and InvGroup.CityStateZip repeat the lookup each time they are read.
        /// </summary>
        public Addresses Addresses { get { return GetParent<Addresses>(EntityRelations.Addresses_InvGroup); } }
        /// <summary>
        /// TaxGroups is resolved the same way, through EntityRelations.TaxGroups_InvGroup, on each
        /// read.
        /// </summary>
        public TaxGroups TaxGroups { get { return GetParent<TaxGroups>(EntityRelations.TaxGroups_InvGroup); } }
    }

    /// <summary>A store (inventory group): its address, tax group, tenders it accepts and speed menu.</summary>
    public class InvGroup : InvGroupDataRow
    {
        /// <summary>
        /// The constructor only forwards the builder. Address1 and CityStateZip below read through
        /// the Addresses navigation property instead of storing address text on the store row.
        /// </summary>
        public InvGroup(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>First line of the store's address.</summary>
        public string Address1 { get { return Addresses.Address1; } }
        /// <summary>"City, ST 12345" of the store's address.</summary>
        public string CityStateZip { get { return Addresses.CityStateZip; } }
    }
    #endregion

    #region - CompanyLocation -
    /// <summary>The columns of table CompanyLocation.</summary>
    public class CompanyLocationDataRow : Entity
    {
        /// <summary>
        /// The constructor is the same pass-through to Entity as in the other row classes.
        /// </summary>
        public CompanyLocationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// LocationId is a string key, unlike the long ids of the other tables here, and it is the
        /// one column of this table flagged true.
        /// </summary>
        public static readonly EntityColumn LocationIdEntityColumn = new EntityColumn(typeof(CompanyLocation), "LocationId", typeof(string), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CompanyLocation), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn StoreNumEntityColumn = new EntityColumn(typeof(CompanyLocation), "StoreNum", typeof(string), false);
        /// <summary>
        /// InvGroupId ties the workstation to a store. The InvGroup navigation property below
        /// follows EntityRelations.InvGroup_CompanyLocation and does not read this value in this
        /// class.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(CompanyLocation), "InvGroupId", typeof(long?), false);
        /// <summary>
        /// AddressId has no navigation property on this class. Only the raw id is available here.
        /// </summary>
        public static readonly EntityColumn AddressIdEntityColumn = new EntityColumn(typeof(CompanyLocation), "AddressId", typeof(long?), false);
        public static readonly EntityColumn PhoneEntityColumn = new EntityColumn(typeof(CompanyLocation), "Phone", typeof(string), false);
        /// <summary>
        /// ValidationKey, ValidationKeyHO and ClearKey are stored and returned as plain strings.
        /// This class neither checks nor transforms them.
        /// </summary>
        public static readonly EntityColumn ValidationKeyEntityColumn = new EntityColumn(typeof(CompanyLocation), "ValidationKey", typeof(string), false);
        public static readonly EntityColumn ValidationKeyHOEntityColumn = new EntityColumn(typeof(CompanyLocation), "ValidationKeyHO", typeof(string), false);
        public static readonly EntityColumn ClearKeyEntityColumn = new EntityColumn(typeof(CompanyLocation), "ClearKey", typeof(string), false);
        /// <summary>
        /// ActiveFromDate and ActiveToDate are both nullable, and nothing here checks that the
        /// first precedes the second. TimesActivated is a nullable counter that no code in this
        /// file changes.
        /// </summary>
        public static readonly EntityColumn ActiveFromDateEntityColumn = new EntityColumn(typeof(CompanyLocation), "ActiveFromDate", typeof(DateTime?), false);
        public static readonly EntityColumn ActiveToDateEntityColumn = new EntityColumn(typeof(CompanyLocation), "ActiveToDate", typeof(DateTime?), false);
        public static readonly EntityColumn TimesActivatedEntityColumn = new EntityColumn(typeof(CompanyLocation), "TimesActivated", typeof(long?), false);
        /// <summary>
        /// AllowHeadOffice, AllowPOS, AllowPI, Inactive and DrawerIsOpen are bool?. Each can be
        /// null as well as true or false.
        /// </summary>
        public static readonly EntityColumn AllowHeadOfficeEntityColumn = new EntityColumn(typeof(CompanyLocation), "AllowHeadOffice", typeof(bool?), false);
        public static readonly EntityColumn AllowPOSEntityColumn = new EntityColumn(typeof(CompanyLocation), "AllowPOS", typeof(bool?), false);
        public static readonly EntityColumn AllowPIEntityColumn = new EntityColumn(typeof(CompanyLocation), "AllowPI", typeof(bool?), false);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(CompanyLocation), "Inactive", typeof(bool?), false);
        public static readonly EntityColumn DrawerIsOpenEntityColumn = new EntityColumn(typeof(CompanyLocation), "DrawerIsOpen", typeof(bool?), false);
        /// <summary>
        /// DrawerOpenAmount uses decimal?, so an amount such as 100.10 keeps its decimal digits
        /// exactly. Null is distinct from 0.
        /// </summary>
        public static readonly EntityColumn DrawerOpenAmountEntityColumn = new EntityColumn(typeof(CompanyLocation), "DrawerOpenAmount", typeof(decimal?), false);

        /// <summary>
        /// LocationId returns the string as stored. Lookups by this key compare strings, not
        /// numbers.
        /// </summary>
        public string LocationId { get { return GetColumnValue<string>(LocationIdEntityColumn); } set { SetColumnValue(LocationIdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string StoreNum { get { return GetColumnValue<string>(StoreNumEntityColumn); } set { SetColumnValue(StoreNumEntityColumn, value); } }
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
        public long? AddressId { get { return GetColumnValue<long?>(AddressIdEntityColumn); } set { SetColumnValue(AddressIdEntityColumn, value); } }
        public string Phone { get { return GetColumnValue<string>(PhoneEntityColumn); } set { SetColumnValue(PhoneEntityColumn, value); } }
        public string ValidationKey { get { return GetColumnValue<string>(ValidationKeyEntityColumn); } set { SetColumnValue(ValidationKeyEntityColumn, value); } }
        public string ValidationKeyHO { get { return GetColumnValue<string>(ValidationKeyHOEntityColumn); } set { SetColumnValue(ValidationKeyHOEntityColumn, value); } }
        public string ClearKey { get { return GetColumnValue<string>(ClearKeyEntityColumn); } set { SetColumnValue(ClearKeyEntityColumn, value); } }
        /// <summary>
        /// Both date properties return DateTime?. Test HasValue before using one of them in a range
        /// check.
        /// </summary>
        public DateTime? ActiveFromDate { get { return GetColumnValue<DateTime?>(ActiveFromDateEntityColumn); } set { SetColumnValue(ActiveFromDateEntityColumn, value); } }
        public DateTime? ActiveToDate { get { return GetColumnValue<DateTime?>(ActiveToDateEntityColumn); } set { SetColumnValue(ActiveToDateEntityColumn, value); } }
        public long? TimesActivated { get { return GetColumnValue<long?>(TimesActivatedEntityColumn); } set { SetColumnValue(TimesActivatedEntityColumn, value); } }
        public bool? AllowHeadOffice { get { return GetColumnValue<bool?>(AllowHeadOfficeEntityColumn); } set { SetColumnValue(AllowHeadOfficeEntityColumn, value); } }
        public bool? AllowPOS { get { return GetColumnValue<bool?>(AllowPOSEntityColumn); } set { SetColumnValue(AllowPOSEntityColumn, value); } }
        public bool? AllowPI { get { return GetColumnValue<bool?>(AllowPIEntityColumn); } set { SetColumnValue(AllowPIEntityColumn, value); } }
        public bool? Inactive { get { return GetColumnValue<bool?>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
        /// <summary>
        /// DrawerIsOpen and DrawerOpenAmount are separate columns. Setting one does not change the
        /// other.
        /// </summary>
        public bool? DrawerIsOpen { get { return GetColumnValue<bool?>(DrawerIsOpenEntityColumn); } set { SetColumnValue(DrawerIsOpenEntityColumn, value); } }
        public decimal? DrawerOpenAmount { get { return GetColumnValue<decimal?>(DrawerOpenAmountEntityColumn); } set { SetColumnValue(DrawerOpenAmountEntityColumn, value); } }

        /// <summary>
        /// InvGroup calls GetParent on each read. The store is found through the relation, not
        /// cached on the workstation row.
        /// </summary>
        public InvGroup InvGroup { get { return GetParent<InvGroup>(EntityRelations.InvGroup_CompanyLocation); } }
    }

    /// <summary>A workstation of a store; LocationId identifies it on every document.</summary>
    public class CompanyLocation : CompanyLocationDataRow
    {
        /// <summary>
        /// The constructor adds nothing. The descriptors above name CompanyLocation as their entity
        /// type.
        /// </summary>
        public CompanyLocation(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - Addresses -
    /// <summary>The columns of table Addresses.</summary>
    public class AddressesDataRow : Entity
    {
        /// <summary>
        /// The constructor is the same pass-through to Entity as in the other row classes.
        /// </summary>
        public AddressesDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// AddressId is the one column of this table flagged true. It is what InvGroup.AddressId
        /// and CompanyLocation.AddressId hold as their nullable ids.
        /// </summary>
        public static readonly EntityColumn AddressIdEntityColumn = new EntityColumn(typeof(Addresses), "AddressId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Addresses), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn Address1EntityColumn = new EntityColumn(typeof(Addresses), "Address1", typeof(string), false);
        public static readonly EntityColumn Address2EntityColumn = new EntityColumn(typeof(Addresses), "Address2", typeof(string), false);
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(Addresses), "City", typeof(string), false);
        public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(Addresses), "State", typeof(string), false);
        public static readonly EntityColumn ZipEntityColumn = new EntityColumn(typeof(Addresses), "Zip", typeof(string), false);
        public static readonly EntityColumn CountryEntityColumn = new EntityColumn(typeof(Addresses), "Country", typeof(string), false);
        /// <summary>
        /// ZipId is stored alongside the Zip string. The two are independent columns, and setting
        /// one does not update the other.
        /// </summary>
        public static readonly EntityColumn ZipIdEntityColumn = new EntityColumn(typeof(Addresses), "ZipId", typeof(long?), false);

        public long AddressId { get { return GetColumnValue<long>(AddressIdEntityColumn); } set { SetColumnValue(AddressIdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        /// <summary>
        /// Address1 is what InvGroup.Address1 returns for a store. Address2 has no such
        /// pass-through on InvGroup.
        /// </summary>
        public string Address1 { get { return GetColumnValue<string>(Address1EntityColumn); } set { SetColumnValue(Address1EntityColumn, value); } }
        public string Address2 { get { return GetColumnValue<string>(Address2EntityColumn); } set { SetColumnValue(Address2EntityColumn, value); } }
        /// <summary>
        /// City, State and Zip feed CityStateZip below. It returns "" if any of the three is null,
        /// otherwise it trims each and joins them. City "Springfield ", State "IL", Zip "62701"
        /// gives "Springfield, IL 62701". An empty but non-null City gives ", IL 62701".
        /// </summary>
        public string City { get { return GetColumnValue<string>(CityEntityColumn); } set { SetColumnValue(CityEntityColumn, value); } }
        public string State { get { return GetColumnValue<string>(StateEntityColumn); } set { SetColumnValue(StateEntityColumn, value); } }
        /// <summary>
        /// Zip is a string, so leading zeros survive: "01234" stays as written.
        /// </summary>
        public string Zip { get { return GetColumnValue<string>(ZipEntityColumn); } set { SetColumnValue(ZipEntityColumn, value); } }
        public string Country { get { return GetColumnValue<string>(CountryEntityColumn); } set { SetColumnValue(CountryEntityColumn, value); } }
        public long? ZipId { get { return GetColumnValue<long?>(ZipIdEntityColumn); } set { SetColumnValue(ZipIdEntityColumn, value); } }
    }

    /// <summary>A postal address.</summary>
    public class Addresses : AddressesDataRow
    {
        /// <summary>
        /// The constructor only forwards the builder. CityStateZip is internal, so code outside
        /// this assembly reaches it through InvGroup.CityStateZip.
        /// </summary>
        public Addresses(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>"City, ST 12345"; empty when a part is missing.</summary>
        internal string CityStateZip { get { return City == null || State == null || Zip == null ? "" : City.Trim() + ", " + State.Trim() + " " + Zip.Trim(); } }
    }
    #endregion

    #region - DB_Upgrade -
    /// <summary>The columns of table DB_Upgrade.</summary>
    public class DB_UpgradeDataRow : Entity
    {
        /// <summary>
        /// The constructor is the same pass-through to Entity as in the other row classes.
        /// </summary>
        public DB_UpgradeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Version is the one column of this table flagged true and reads as a non-nullable long.
        /// </summary>
        public static readonly EntityColumn VersionEntityColumn = new EntityColumn(typeof(DB_Upgrade), "Version", typeof(long), true);
        /// <summary>
        /// UpgradeScript is stored as text. The static methods on DB_Upgrade take their SQL from
        /// arguments, not from this column.
        /// </summary>
        public static readonly EntityColumn UpgradeScriptEntityColumn = new EntityColumn(typeof(DB_Upgrade), "UpgradeScript", typeof(string), false);

        public long Version { get { return GetColumnValue<long>(VersionEntityColumn); } set { SetColumnValue(VersionEntityColumn, value); } }
        public string UpgradeScript { get { return GetColumnValue<string>(UpgradeScriptEntityColumn); } set { SetColumnValue(UpgradeScriptEntityColumn, value); } }
    }

    /// <summary>A schema change script of a database version; its server methods run SQL on the data server.</summary>
    public class DB_Upgrade : DB_UpgradeDataRow
    {
        /// <summary>
        /// The constructor only forwards the builder. The three static methods below take a
        /// PersistenceManager and a params object array and return a status string as object.
        /// </summary>
        public DB_Upgrade(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>Server method: runs the SQL script given as the first argument.</summary>
        public static object UpdateSchema(PersistenceManager pPersMgr, params object[] pArgs)
        {
            // The first argument is cast to string and run with no parameters, so the script text
            // reaches the database as given. An empty pArgs throws IndexOutOfRangeException, and a
            // non-string first argument throws InvalidCastException, both before any connection is
            // made.
            cServerSql.Execute(pPersMgr, (string)pArgs[0]);
            // Any exception from the command propagates, so "Success" comes back only after
            // ExecuteNonQuery returns. The affected-row count is discarded.
            return "Success";
        }

        /// <summary>Server method: "Is Null" when no routine has the name given (PostgreSQL keeps unquoted names in lower case), else "Exists".</summary>
        public static object CheckStoredProcExists(PersistenceManager pPersMgr, params object[] pArgs)
        {
            // The name travels as parameter @p0, which cServerSql.Command binds under the name
            // "p0", and lower() runs in the database. For example, "MyProc" becomes "myproc" and
            // matches pg_proc rows with that proname. A null argument becomes DBNull, lower(NULL)
            // is NULL, the comparison matches nothing, and the count is 0. Convert.ToInt64 turns
            // the scalar into long.
            long lCount = Convert.ToInt64(cServerSql.Scalar(pPersMgr, "SELECT count(*) FROM pg_proc WHERE proname = lower(@p0)", pArgs[0]));
            // Any count above zero, including several overloads that share one name, yields
            // "Exists". Only zero yields "Is Null". The query filters on name alone, so a match in
            // any schema counts.
            return lCount == 0 ? "Is Null" : "Exists";
        }

        /// <summary>Server method: creates a routine from the SQL text given.</summary>
        public static object AddStoredProc(PersistenceManager pPersMgr, params object[] pArgs)
        {
            // This runs the same path as UpdateSchema: the SQL text executes with no parameters.
            // Nothing here checks beforehand whether the routine exists, so a caller that needs
            // that check runs CheckStoredProcExists first.
            cServerSql.Execute(pPersMgr, (string)pArgs[0]);
            // "Created" is returned only when ExecuteNonQuery completes without throwing.
            return "Created";
        }
    }
    #endregion

    #region - DB_Version -
    /// <summary>The columns of table DB_Version.</summary>
    public class DB_VersionDataRow : Entity
    {
        /// <summary>
        /// The constructor is the same pass-through to Entity as in the other row classes.
        /// </summary>
        public DB_VersionDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Version is the one column flagged true and reads as long. TimeStamp beside it is
        /// nullable.
        /// </summary>
        public static readonly EntityColumn VersionEntityColumn = new EntityColumn(typeof(DB_Version), "Version", typeof(long), true);
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(DB_Version), "TimeStamp", typeof(DateTime?), false);

        /// <summary>
        /// Version reads as long because its descriptor uses typeof(long).
        /// </summary>
        public long Version { get { return GetColumnValue<long>(VersionEntityColumn); } set { SetColumnValue(VersionEntityColumn, value); } }
        /// <summary>
        /// TimeStamp returns null for a row with no time recorded, so check HasValue before using
        /// it.
        /// </summary>
        public DateTime? TimeStamp { get { return GetColumnValue<DateTime?>(TimeStampEntityColumn); } set { SetColumnValue(TimeStampEntityColumn, value); } }
    }

    /// <summary>The version of the data server's schema.</summary>
    public class DB_Version : DB_VersionDataRow
    {
        /// <summary>
        /// The constructor adds nothing to DB_VersionDataRow.
        /// </summary>
        public DB_Version(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    /// <summary>Runs SQL with parameters @p0, @p1... on a new connection of the manager (server methods).</summary>
    internal static class cServerSql
    {
        /// <summary>
        /// Scalar returns ExecuteScalar's result: the first column of the first row, or null when
        /// the query returns no rows. The database may also return DBNull. For a count, as in
        /// CheckStoredProcExists, a value is always returned.
        /// </summary>
        internal static object Scalar(PersistenceManager pPersMgr, string pSql, params object[] pValues)
        {
            // Each call gets its own connection from the manager and disposes it when the block
            // ends. No connection or transaction is shared between calls, so two calls are not
            // atomic together.
            using (DbConnection lConn = pPersMgr.CreateDbConnection())
            using (DbCommand lCmd = Command(lConn, pSql, pValues)) { return lCmd.ExecuteScalar(); }
        }

        /// <summary>
        /// Execute follows the same path as Scalar but calls ExecuteNonQuery and discards its row
        /// count. Errors propagate to the caller.
        /// </summary>
        internal static void Execute(PersistenceManager pPersMgr, string pSql, params object[] pValues)
        {
            // The nested using blocks dispose the command first and then the connection, the
            // reverse of the order in which they were created, including when the command throws.
            using (DbConnection lConn = pPersMgr.CreateDbConnection())
            using (DbCommand lCmd = Command(lConn, pSql, pValues)) { lCmd.ExecuteNonQuery(); }
        }

        /// <summary>
        /// Command builds a command on the connection it is given and returns it without disposing
        /// it. The caller's using block owns the command.
        /// </summary>
        private static DbCommand Command(DbConnection pConn, string pSql, object[] pValues)
        {
            // CreateCommand ties the command to pConn, so the command can only run on that
            // connection.
            DbCommand lCmd = pConn.CreateCommand();
            // The SQL text is set verbatim. Values are never concatenated into it; they are passed
            // only as parameters.
            lCmd.CommandText = pSql;
            // With no values the loop runs zero times and the command has no parameters, as in the
            // calls from UpdateSchema and AddStoredProc.
            for (int i = 0; i < pValues.Length; i++)
            {
                DbParameter lParam = lCmd.CreateParameter();
                // Names are given by position: the value at index i is bound as "p" + i. Scalar(m,
                // "... @p0 ... @p1", "a", 5) binds "a" to p0 and 5 to p1, so reordering the values
                // changes which placeholder each one fills.
                lParam.ParameterName = "p" + i;
                // A null value is replaced by DBNull.Value so the database receives SQL NULL for
                // it.
                lParam.Value = pValues[i] ?? DBNull.Value;
                // No DbType is set, so the provider infers each parameter's type from the value it
                // holds.
                lCmd.Parameters.Add(lParam);
            } //for
            // The command is returned with its text and parameters set, ready for the caller to
            // execute.
            return lCmd;
        }
    }
}
