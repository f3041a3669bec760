// The program's entity model: the relations between its entities (parent key -> child columns).
using IdeaBlade.Persistence;

namespace Model
{
    /// <summary>
    /// The relations used by navigation properties, spans and subqueries; each is named
    /// Parent_Child.
    /// </summary>
    public static class EntityRelations
    {
        #region - Company, stores, addresses -
        /// <summary>
        /// Each relation takes a name, the parent type and key column, then the child type and its
        /// matching column; the column strings must equal the column names declared by the entity
        /// classes, for example "AddressId" on Employee.
        /// </summary>
        public static readonly EntityRelation Addresses_Customer = new EntityRelation("Addresses_Customer", typeof(Addresses), "AddressId", typeof(Customer), "AddressId");
        public static readonly EntityRelation Addresses_Employee = new EntityRelation("Addresses_Employee", typeof(Addresses), "AddressId", typeof(Employee), "AddressId");
        public static readonly EntityRelation Addresses_InvGroup = new EntityRelation("Addresses_InvGroup", typeof(Addresses), "AddressId", typeof(InvGroup), "AddressId");
        public static readonly EntityRelation Addresses_POHeader = new EntityRelation("Addresses_POHeader", typeof(Addresses), "AddressId", typeof(POHeader), "AddressId");
        public static readonly EntityRelation Addresses_Vendor = new EntityRelation("Addresses_Vendor", typeof(Addresses), "AddressId", typeof(Vendor), "AddressId");
        /// <summary>
        /// InvGroup is the parent in six relations, and its InvGroupId appears as a plain
        /// InvGroupId column in most of its children.
        /// </summary>
        public static readonly EntityRelation InvGroup_CompanyLocation = new EntityRelation("InvGroup_CompanyLocation", typeof(InvGroup), "InvGroupId", typeof(CompanyLocation), "InvGroupId");
        public static readonly EntityRelation InvGroup_POHeader = new EntityRelation("InvGroup_POHeader", typeof(InvGroup), "InvGroupId", typeof(POHeader), "InvGroupId");
        public static readonly EntityRelation InvGroup_SOHeader = new EntityRelation("InvGroup_SOHeader", typeof(InvGroup), "InvGroupId", typeof(SOHeader), "InvGroupId");
        public static readonly EntityRelation InvGroup_ServiceHeader = new EntityRelation("InvGroup_ServiceHeader", typeof(InvGroup), "InvGroupId", typeof(ServiceHeader), "InvGroupId");
        /// <summary>
        /// TransferHeader has two parent links to the same InvGroup key, one through
        /// InvGroupIdSource and one through InvGroupIdDest, so a transfer reaches both of its
        /// stores by choosing the relation.
        /// </summary>
        public static readonly EntityRelation InvGroup_TransferHeaderSource = new EntityRelation("InvGroup_TransferHeaderSource", typeof(InvGroup), "InvGroupId", typeof(TransferHeader), "InvGroupIdSource");
        public static readonly EntityRelation InvGroup_TransferHeaderDest = new EntityRelation("InvGroup_TransferHeaderDest", typeof(InvGroup), "InvGroupId", typeof(TransferHeader), "InvGroupIdDest");
        /// <summary>
        /// TaxGroups is the parent of InvGroup here while InvGroup is itself a parent above, so a
        /// store sits between its tax group and its documents.
        /// </summary>
        public static readonly EntityRelation TaxGroups_InvGroup = new EntityRelation("TaxGroups_InvGroup", typeof(TaxGroups), "TaxGroupId", typeof(InvGroup), "TaxGroupId");
        public static readonly EntityRelation TaxGroups_TaxGroupItems = new EntityRelation("TaxGroups_TaxGroupItems", typeof(TaxGroups), "TaxGroupId", typeof(TaxGroupItems), "TaxGroupId");
        #endregion

        #region - Employees and rights -
        /// <summary>
        /// The Employee key is EmployeeId, which is a plain long in Employee and a long? in
        /// EmployeeAssignStore.
        /// </summary>
        public static readonly EntityRelation Employee_EmployeeAssignStore = new EntityRelation("Employee_EmployeeAssignStore", typeof(Employee), "EmployeeId", typeof(EmployeeAssignStore), "EmployeeId");
        /// <summary>
        /// The child column here is CreatedBy, not EmployeeId, so this relation links a receipt
        /// header to the employee who created it.
        /// </summary>
        public static readonly EntityRelation Employee_ReceiptHeader = new EntityRelation("Employee_ReceiptHeader", typeof(Employee), "EmployeeId", typeof(ReceiptHeader), "CreatedBy");
        public static readonly EntityRelation Employee_ReceiptStaff = new EntityRelation("Employee_ReceiptStaff", typeof(Employee), "EmployeeId", typeof(ReceiptStaff), "EmployeeId");
        /// <summary>
        /// Role's key column is named "Id", matching RoleDataRow.IdEntityColumn, and is paired with
        /// the RoleId column of EmployeeRole.
        /// </summary>
        public static readonly EntityRelation Role_EmployeeRole = new EntityRelation("Role_EmployeeRole", typeof(Role), "Id", typeof(EmployeeRole), "RoleId");
        /// <summary>
        /// Role.RoleRightses navigates through this relation.
        /// </summary>
        public static readonly EntityRelation Role_RoleRights = new EntityRelation("Role_RoleRights", typeof(Role), "Id", typeof(RoleRights), "RoleId");
        /// <summary>
        /// RoleRights.SecurityRights navigates through this relation to reach its parent right.
        /// </summary>
        public static readonly EntityRelation SecurityRights_RoleRights = new EntityRelation("SecurityRights_RoleRights", typeof(SecurityRights), "RightsId", typeof(RoleRights), "RightsId");
        #endregion

        #region - Items -
        /// <summary>
        /// Inventory is the child of four lookup tables, each joined on a code column of the same
        /// name on both sides.
        /// </summary>
        public static readonly EntityRelation Categories_Inventory = new EntityRelation("Categories_Inventory", typeof(Categories), "CategoryCode", typeof(Inventory), "CategoryCode");
        public static readonly EntityRelation Departments_Inventory = new EntityRelation("Departments_Inventory", typeof(Departments), "DepartmentCode", typeof(Inventory), "DepartmentCode");
        public static readonly EntityRelation SubCategory_Inventory = new EntityRelation("SubCategory_Inventory", typeof(SubCategory), "SubCategoryCode", typeof(Inventory), "SubCategoryCode");
        public static readonly EntityRelation Vendor_Inventory = new EntityRelation("Vendor_Inventory", typeof(Vendor), "VendorCode", typeof(Inventory), "VendorCode");
        /// <summary>
        /// ItemNum is the key that every item-level child in this group matches against.
        /// </summary>
        public static readonly EntityRelation Inventory_Barcodes = new EntityRelation("Inventory_Barcodes", typeof(Inventory), "ItemNum", typeof(Barcodes), "ItemNum");
        public static readonly EntityRelation Inventory_InvStoreQuantity = new EntityRelation("Inventory_InvStoreQuantity", typeof(Inventory), "ItemNum", typeof(InvStoreQuantity), "ItemNum");
        public static readonly EntityRelation Inventory_PackagesItem = new EntityRelation("Inventory_PackagesItem", typeof(Inventory), "ItemNum", typeof(PackagesItem), "ItemNum");
        public static readonly EntityRelation Inventory_ReceiptDetail = new EntityRelation("Inventory_ReceiptDetail", typeof(Inventory), "ItemNum", typeof(ReceiptDetail), "ItemNum");
        public static readonly EntityRelation Inventory_ReceivingDetail = new EntityRelation("Inventory_ReceivingDetail", typeof(Inventory), "ItemNum", typeof(ReceivingDetail), "ItemNum");
        public static readonly EntityRelation Inventory_SpeedMenuItem = new EntityRelation("Inventory_SpeedMenuItem", typeof(Inventory), "ItemNum", typeof(SpeedMenuItem), "ItemNum");
        public static readonly EntityRelation Inventory_TransferDetail = new EntityRelation("Inventory_TransferDetail", typeof(Inventory), "ItemNum", typeof(TransferDetail), "ItemNum");
        #endregion

        #region - Receipts -
        /// <summary>
        /// Receipt headers are identified by two columns together; the same array serves as parent
        /// and child key in the three relations below. It must stay above them, because static
        /// fields are initialized in textual order and a relation declared earlier would receive a
        /// null array.
        /// </summary>
        private static readonly string[] mReceiptKey = { "LocationId", "ReceiptNum" };
        /// <summary>
        /// These two relations tie a receipt header and a receipt charge to a location by
        /// LocationId alone.
        /// </summary>
        public static readonly EntityRelation CompanyLocation_ReceiptHeader = new EntityRelation("CompanyLocation_ReceiptHeader", typeof(CompanyLocation), "LocationId", typeof(ReceiptHeader), "LocationId");
        public static readonly EntityRelation CompanyLocation_ReceiptCharge = new EntityRelation("CompanyLocation_ReceiptCharge", typeof(CompanyLocation), "LocationId", typeof(ReceiptCharge), "LocationId");
        public static readonly EntityRelation Customer_ReceiptHeader = new EntityRelation("Customer_ReceiptHeader", typeof(Customer), "CustomerCode", typeof(ReceiptHeader), "CustomerCode");
        /// <summary>
        /// The key arrays are paired by position: a header with LocationId 3 and ReceiptNum 1001
        /// matches only details whose LocationId is 3 and whose ReceiptNum is 1001.
        /// </summary>
        public static readonly EntityRelation ReceiptHeader_ReceiptDetail = new EntityRelation("ReceiptHeader_ReceiptDetail", typeof(ReceiptHeader), typeof(ReceiptDetail), mReceiptKey, mReceiptKey);
        public static readonly EntityRelation ReceiptHeader_ReceiptStaff = new EntityRelation("ReceiptHeader_ReceiptStaff", typeof(ReceiptHeader), typeof(ReceiptStaff), mReceiptKey, mReceiptKey);
        public static readonly EntityRelation ReceiptHeader_ReceiptTender = new EntityRelation("ReceiptHeader_ReceiptTender", typeof(ReceiptHeader), typeof(ReceiptTender), mReceiptKey, mReceiptKey);
        /// <summary>
        /// Single-column relations resume from here, each pairing a parent's Id with a differently
        /// named child column.
        /// </summary>
        public static readonly EntityRelation ReceiptDetail_ReceiptPackItem = new EntityRelation("ReceiptDetail_ReceiptPackItem", typeof(ReceiptDetail), "Id", typeof(ReceiptPackItem), "ReceiptDetailId");
        /// <summary>
        /// ReceiptCharge has four parent relations in this class, through LocationId, TenderID,
        /// SOPaymentId and ServiceTenderId, so one charge can be reached from a location, a tender,
        /// a sales order payment or a service tender.
        /// </summary>
        public static readonly EntityRelation ReceiptTender_ReceiptCharge = new EntityRelation("ReceiptTender_ReceiptCharge", typeof(ReceiptTender), "Id", typeof(ReceiptCharge), "TenderID");
        public static readonly EntityRelation SOPayment_ReceiptCharge = new EntityRelation("SOPayment_ReceiptCharge", typeof(SOPayment), "Id", typeof(ReceiptCharge), "SOPaymentId");
        public static readonly EntityRelation ServiceTender_ReceiptCharge = new EntityRelation("ServiceTender_ReceiptCharge", typeof(ServiceTender), "Id", typeof(ReceiptCharge), "ServiceTenderId");
        #endregion

        #region - Documents -
        /// <summary>
        /// Receiving headers are tied to a location the same way as receipt headers, by LocationId.
        /// </summary>
        public static readonly EntityRelation CompanyLocation_ReceivingHeader = new EntityRelation("CompanyLocation_ReceivingHeader", typeof(CompanyLocation), "LocationId", typeof(ReceivingHeader), "LocationId");
        public static readonly EntityRelation Vendor_POHeader = new EntityRelation("Vendor_POHeader", typeof(Vendor), "VendorCode", typeof(POHeader), "VendorCode");
        public static readonly EntityRelation Vendor_ReceivingHeader = new EntityRelation("Vendor_ReceivingHeader", typeof(Vendor), "VendorCode", typeof(ReceivingHeader), "VendorCode");
        /// <summary>
        /// The transfer header's key is TransferId, the same name as the child column.
        /// </summary>
        public static readonly EntityRelation TransferHeader_TransferDetail = new EntityRelation("TransferHeader_TransferDetail", typeof(TransferHeader), "TransferId", typeof(TransferDetail), "TransferId");
        /// <summary>
        /// Sales order and service documents use Id as their parent key, and each child refers to
        /// it through a column named after its header.
        /// </summary>
        public static readonly EntityRelation SOHeader_SODetail = new EntityRelation("SOHeader_SODetail", typeof(SOHeader), "Id", typeof(SODetail), "SOHeaderId");
        public static readonly EntityRelation SOHeader_SOPayment = new EntityRelation("SOHeader_SOPayment", typeof(SOHeader), "Id", typeof(SOPayment), "SOHeaderId");
        public static readonly EntityRelation ServiceHeader_ServiceDetail = new EntityRelation("ServiceHeader_ServiceDetail", typeof(ServiceHeader), "Id", typeof(ServiceDetail), "ServiceHeaderId");
        #endregion
    }
}
