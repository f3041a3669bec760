// The program's entity model: employees, their stores, roles and rights, and the time clock.
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace Model
{
    #region - Employee -
    /// <summary>The columns of table Employee.</summary>
    public class EmployeeDataRow : Entity
    {
        /// <summary>
        /// Every entity type in this file has this single constructor shape, passing the
        /// DataRowBuilder unchanged to the IdeaBlade Entity base, and each derived entity class
        /// forwards to it in the same way.
        /// </summary>
        public EmployeeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Each static column binds the entity type, the column name and its CLR type; the last
        /// argument is true only on the identifier column of each table in this file, and false on
        /// every other column.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(Employee), "EmployeeId", typeof(long), true);
        /// <summary>
        /// CompanyCode and AddressId are nullable, so an employee row can exist with no company or
        /// address; the Addresses_Employee relation matches AddressId against the address key.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Employee), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn AddressIdEntityColumn = new EntityColumn(typeof(Employee), "AddressId", typeof(long?), false);
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(Employee), "UserName", typeof(string), false);
        public static readonly EntityColumn PasswordEntityColumn = new EntityColumn(typeof(Employee), "Password", typeof(string), false);
        public static readonly EntityColumn ScanCardDataEntityColumn = new EntityColumn(typeof(Employee), "ScanCardData", typeof(string), false);
        /// <summary>
        /// These three flags are bool?, so each can be true, false or null; a test such as Inactive
        /// == true treats null the same as false.
        /// </summary>
        public static readonly EntityColumn IsSysadminEntityColumn = new EntityColumn(typeof(Employee), "IsSysadmin", typeof(bool?), false);
        public static readonly EntityColumn MustChangePasswordEntityColumn = new EntityColumn(typeof(Employee), "MustChangePassword", typeof(bool?), false);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Employee), "Inactive", typeof(bool?), false);

        /// <summary>
        /// Every property reads and writes through its static column, so the property type, the
        /// GetColumnValue type argument and the type in the column declaration must stay equal.
        /// EmployeeId is a plain long here, while child tables such as EmployeeRole and TimeClock
        /// hold it as long?.
        /// </summary>
        public long EmployeeId { get { return GetColumnValue<long>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long? AddressId { get { return GetColumnValue<long?>(AddressIdEntityColumn); } set { SetColumnValue(AddressIdEntityColumn, value); } }
        public string UserName { get { return GetColumnValue<string>(UserNameEntityColumn); } set { SetColumnValue(UserNameEntityColumn, value); } }
        public string Password { get { return GetColumnValue<string>(PasswordEntityColumn); } set { SetColumnValue(PasswordEntityColumn, value); } }
        public string ScanCardData { get { return GetColumnValue<string>(ScanCardDataEntityColumn); } set { SetColumnValue(ScanCardDataEntityColumn, value); } }
        public bool? IsSysadmin { get { return GetColumnValue<bool?>(IsSysadminEntityColumn); } set { SetColumnValue(IsSysadminEntityColumn, value); } }
        public bool? MustChangePassword { get { return GetColumnValue<bool?>(MustChangePasswordEntityColumn); } set { SetColumnValue(MustChangePasswordEntityColumn, value); } }
        public bool? Inactive { get { return GetColumnValue<bool?>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
    }

    /// <summary>An employee (user) of the company.</summary>
    public class Employee : EmployeeDataRow
    {
        /// <summary>
        /// The subclass adds nothing, so Employee has exactly the columns of EmployeeDataRow;
        /// relations and queries name this type, not the data row.
        /// </summary>
        public Employee(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - EmployeeAssignStore -
    /// <summary>The columns of table EmployeeAssignStore.</summary>
    public class EmployeeAssignStoreDataRow : Entity
    {
        public EmployeeAssignStoreDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// Each row pairs one employee with one InvGroupId, so an employee assigned to several
        /// stores has one row per store; Employee_EmployeeAssignStore reaches these rows from the
        /// employee.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(EmployeeAssignStore), "Id", typeof(long), true);
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(EmployeeAssignStore), "EmployeeId", typeof(long?), false);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(EmployeeAssignStore), "InvGroupId", typeof(long?), false);

        /// <summary>
        /// Id is this table's own key, separate from the EmployeeId it points to.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? EmployeeId { get { return GetColumnValue<long?>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long? InvGroupId { get { return GetColumnValue<long?>(InvGroupIdEntityColumn); } set { SetColumnValue(InvGroupIdEntityColumn, value); } }
    }

    /// <summary>A store an employee may work in.</summary>
    public class EmployeeAssignStore : EmployeeAssignStoreDataRow
    {
        public EmployeeAssignStore(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
    #endregion

    #region - EmployeeRole -
    /// <summary>The columns of table EmployeeRole.</summary>
    public class EmployeeRoleDataRow : Entity
    {
        public EmployeeRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// This table links employees to roles through EmployeeId and RoleId; Role_EmployeeRole
        /// finds the rows for a role by matching Role.Id against RoleId.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(EmployeeRole), "Id", typeof(long), true);
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(EmployeeRole), "EmployeeId", typeof(long?), false);
        public static readonly EntityColumn RoleIdEntityColumn = new EntityColumn(typeof(EmployeeRole), "RoleId", typeof(long?), false);
        /// <summary>
        /// This Inactive flag belongs to the assignment itself, so one role can be switched off for
        /// one employee without changing Employee.Inactive or the Role row.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(EmployeeRole), "Inactive", typeof(bool?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? EmployeeId { get { return GetColumnValue<long?>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public long? RoleId { get { return GetColumnValue<long?>(RoleIdEntityColumn); } set { SetColumnValue(RoleIdEntityColumn, value); } }
        public bool? Inactive { get { return GetColumnValue<bool?>(InactiveEntityColumn); } set { SetColumnValue(InactiveEntityColumn, value); } }
    }

    /// <summary>A role given to an employee.</summary>
    public class EmployeeRole : EmployeeRoleDataRow
    {
        public EmployeeRole(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// The alias refers to the same column object as EmployeeIdEntityColumn, so a query built
        /// with either name tests the same column.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntity = EmployeeIdEntityColumn;
    }
    #endregion

    #region - Role -
    /// <summary>The columns of table Role.</summary>
    public class RoleDataRow : Entity
    {
        public RoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Role), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Role), "CompanyCode", typeof(long?), false);
        /// <summary>
        /// PriorityLevel is int? and MaxDiscPerc is decimal?, so a role can exist with neither set;
        /// Create below always sets PriorityLevel but leaves MaxDiscPerc unset.
        /// </summary>
        public static readonly EntityColumn PriorityLevelEntityColumn = new EntityColumn(typeof(Role), "PriorityLevel", typeof(int?), false);
        public static readonly EntityColumn MaxDiscPercEntityColumn = new EntityColumn(typeof(Role), "MaxDiscPerc", typeof(decimal?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public int? PriorityLevel { get { return GetColumnValue<int?>(PriorityLevelEntityColumn); } set { SetColumnValue(PriorityLevelEntityColumn, value); } }
        public decimal? MaxDiscPerc { get { return GetColumnValue<decimal?>(MaxDiscPercEntityColumn); } set { SetColumnValue(MaxDiscPercEntityColumn, value); } }

        /// <summary>
        /// The children are found through Role_RoleRights, which matches this role's Id against
        /// RoleRights.RoleId; for a role with Id 5 the list holds the RoleRights rows whose RoleId
        /// is 5.
        /// </summary>
        public EntityList<RoleRights> RoleRightses { get { return GetChildren<RoleRights>(EntityRelations.Role_RoleRights); } }
    }

    /// <summary>A role: its rank (lower is higher) and the discount it allows.</summary>
    public class Role : RoleDataRow
    {
        public Role(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Both aliases are the same objects as the base columns and let callers filter roles by
        /// company or by priority.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntity = CompanyCodeEntityColumn;
        public static readonly EntityColumn PriorityLevelEntity = PriorityLevelEntityColumn;

        /// <summary>A new role of the company with the next free Id, added to the manager.</summary>
        public static Role Create(PersistenceManager pPersMgr, int pPriorityLevel, long pCompanyCode)
        {
            // The entity is created by the manager first, so the following steps run on an object
            // that has not yet been added to it.
            Role lItem = pPersMgr.CreateEntity<Role>();
            // The Id is generated before AddToManager, so the entity joins the manager with its
            // key already in place.
            pPersMgr.GenerateId(lItem, IdEntityColumn);
            // The int argument goes into an int? column; for example, Create(mgr, 2, 10) gives
            // PriorityLevel 2 and CompanyCode 10.
            lItem.PriorityLevel = pPriorityLevel;
            lItem.CompanyCode = pCompanyCode;
            // Only after this call does the manager hold the new role; the caller gets the same
            // object back and can set MaxDiscPerc or add rights to it.
            lItem.AddToManager();
            return lItem;
        }
    }
    #endregion

    #region - RoleRights -
    /// <summary>The columns of table RoleRights.</summary>
    public class RoleRightsDataRow : Entity
    {
        public RoleRightsDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(RoleRights), "Id", typeof(long), true);
        /// <summary>
        /// RoleId and RightsId are nullable links to Role.Id and SecurityRights.RightsId, so each
        /// row states one right for one role.
        /// </summary>
        public static readonly EntityColumn RoleIdEntityColumn = new EntityColumn(typeof(RoleRights), "RoleId", typeof(long?), false);
        public static readonly EntityColumn RightsIdEntityColumn = new EntityColumn(typeof(RoleRights), "RightsId", typeof(long?), false);
        /// <summary>
        /// Authorized is a plain bool, unlike the nullable flags elsewhere, so every row is either
        /// granted or refused and never unset.
        /// </summary>
        public static readonly EntityColumn AuthorizedEntityColumn = new EntityColumn(typeof(RoleRights), "Authorized", typeof(bool), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? RoleId { get { return GetColumnValue<long?>(RoleIdEntityColumn); } set { SetColumnValue(RoleIdEntityColumn, value); } }
        public long? RightsId { get { return GetColumnValue<long?>(RightsIdEntityColumn); } set { SetColumnValue(RightsIdEntityColumn, value); } }
        public bool Authorized { get { return GetColumnValue<bool>(AuthorizedEntityColumn); } set { SetColumnValue(AuthorizedEntityColumn, value); } }

        /// <summary>
        /// The parent is found through SecurityRights_RoleRights by matching this row's RightsId
        /// against SecurityRights.RightsId, so a row whose RightsId matches no loaded right has no
        /// parent to return.
        /// </summary>
        public SecurityRights SecurityRights { get { return GetParent<SecurityRights>(EntityRelations.SecurityRights_RoleRights); } }
    }

    /// <summary>A security right granted (Authorized) or refused to a role.</summary>
    public class RoleRights : RoleRightsDataRow
    {
        public RoleRights(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// The alias lets queries filter rights rows on Authorized without naming the data row
        /// class.
        /// </summary>
        public static readonly EntityColumn AuthorizedEntity = AuthorizedEntityColumn;
    }
    #endregion

    #region - SecurityRights -
    /// <summary>The columns of table SecurityRights.</summary>
    public class SecurityRightsDataRow : Entity
    {
        public SecurityRightsDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// RightsId is the identifier column here, and RoleRights refers to it by the column of the
        /// same name.
        /// </summary>
        public static readonly EntityColumn RightsIdEntityColumn = new EntityColumn(typeof(SecurityRights), "RightsId", typeof(long), true);
        public static readonly EntityColumn RightsDescriptionEntityColumn = new EntityColumn(typeof(SecurityRights), "RightsDescription", typeof(string), false);

        public long RightsId { get { return GetColumnValue<long>(RightsIdEntityColumn); } set { SetColumnValue(RightsIdEntityColumn, value); } }
        public string RightsDescription { get { return GetColumnValue<string>(RightsDescriptionEntityColumn); } set { SetColumnValue(RightsDescriptionEntityColumn, value); } }
    }

    /// <summary>A security right, known by its description.</summary>
    public class SecurityRights : SecurityRightsDataRow
    {
        public SecurityRights(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Callers can look up a right by its description through this alias, since the table holds
        /// no other column besides RightsId.
        /// </summary>
        public static readonly EntityColumn RightsDescriptionEntity = RightsDescriptionEntityColumn;
    }
    #endregion

    #region - TimeClock -
    /// <summary>The columns of table TimeClock.</summary>
    public class TimeClockDataRow : Entity
    {
        public TimeClockDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TimeClock), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TimeClock), "CompanyCode", typeof(long?), false);
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(TimeClock), "EmployeeId", typeof(long?), false);
        /// <summary>
        /// Both times are nullable, so an entry can exist with either one unset; Create below sets
        /// neither of them, nor EmployeeId.
        /// </summary>
        public static readonly EntityColumn CheckInEntityColumn = new EntityColumn(typeof(TimeClock), "CheckIn", typeof(DateTime?), false);
        public static readonly EntityColumn CheckOutEntityColumn = new EntityColumn(typeof(TimeClock), "CheckOut", typeof(DateTime?), false);

        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long? CompanyCode { get { return GetColumnValue<long?>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public long? EmployeeId { get { return GetColumnValue<long?>(EmployeeIdEntityColumn); } set { SetColumnValue(EmployeeIdEntityColumn, value); } }
        public DateTime? CheckIn { get { return GetColumnValue<DateTime?>(CheckInEntityColumn); } set { SetColumnValue(CheckInEntityColumn, value); } }
        public DateTime? CheckOut { get { return GetColumnValue<DateTime?>(CheckOutEntityColumn); } set { SetColumnValue(CheckOutEntityColumn, value); } }
    }

    /// <summary>An employee's clock-in and clock-out.</summary>
    public class TimeClock : TimeClockDataRow
    {
        public TimeClock(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>A new time clock entry of the company with the next free Id, added to the manager.</summary>
        public static TimeClock Create(PersistenceManager pPersMgr, long? pCompanyCode)
        {
            // The steps follow the same order as Role.Create: create, give an Id, set the company,
            // then add to the manager.
            TimeClock lItem = pPersMgr.CreateEntity<TimeClock>();
            pPersMgr.GenerateId(lItem, IdEntityColumn);
            // The company code is long? here, so a null argument is stored as a null CompanyCode,
            // while Role.Create takes a non-null long.
            lItem.CompanyCode = pCompanyCode;
            lItem.AddToManager();
            return lItem;
        }
    }
    #endregion
}
