/*
 * Reads Role entities and copies their settings into the static cEmployee state. getCurrent is the
 * method that writes: it loads the current employee's roles in the current company with their
 * RoleRights, then resets and rebuilds MaxDiscPerc, PriorityLevel and secRights, so it relies on
 * cEmployee.EmployeeId and cCompany.CompanyCode already being set. CheckHasRight instead asks the
 * database whether any role of a given employee grants one named right. getRolesAvailable
 * subtracts an employee's roles from the company's full role list.
 */
using Model;
using IdeaBlade.Util;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using System;
using System.Linq;
using System.ComponentModel;

namespace FrontEndV1_4.Helper_Classes
{
    public class cRole
    {
        #region Functions
        /// <summary>
        /// A role matches when it is linked to the employee through EmployeeRole and has a
        /// RoleRights row with Authorized true whose SecurityRights description equals secRight;
        /// sub3 hangs off sub2, so both conditions apply to that same RoleRights row. Any single
        /// matching role gives true.
        /// </summary>
        public static bool CheckHasRight(Employee pEmployee, string secRight) {
            RdbQuery query = new RdbQuery(typeof(Role));

            RdbSubquery sub1 = query.AddSubquery(EntityRelations.Role_EmployeeRole);
            sub1.AddClause(EmployeeRole.EmployeeIdEntity, EntityQueryOp.EQ, pEmployee.EmployeeId);

            RdbSubquery sub2 = query.AddSubquery(EntityRelations.Role_RoleRights);
            sub2.AddClause(RoleRights.AuthorizedEntity, EntityQueryOp.EQ, true);

            RdbSubquery sub3 = sub2.AddSubquery(EntityRelations.SecurityRights_RoleRights);
            sub3.AddClause(SecurityRights.RightsDescriptionEntity, EntityQueryOp.EQ, secRight);

            Role tRole = cPersMgr.GetEntity<Role>(query);

            if (isNullEntity(tRole)) return false;
            return true;
        }


        /// <summary>
        /// Priority defaults to 50 but takes the current employee's level when that is higher: a
        /// level of 80 gives 80, a level of 20 gives 50.
        /// </summary>
        public static Role CreateNew() {
            Role tNewItem = Role.Create(Form1.mPersMgr, 0, cConvert.ToInt64(cCompany.CompanyCode));
            int priority = 50;
            if (cEmployee.PriorityLevel > 50) priority = cEmployee.PriorityLevel;

            tNewItem.PriorityLevel = priority;
            return tNewItem;
        }

        public static EntityList<Role> getActive() {
            EntityList<Role> data = new EntityList<Role>();
            RdbQuery query = new RdbQuery(typeof(Role));
            query.AddClause(Role.CompanyCodeEntity, EntityQueryOp.EQ, cCompany.CompanyCode);
            // Roles are returned by ascending PriorityLevel.
            query.AddOrderBy(Role.PriorityLevelEntity, ListSortDirection.Ascending);
            data.ReplaceRange(Form1.mPersMgr.GetEntities<Role>(query));
            return data;
        }

        public static void getCurrent() {
            RdbQuery query = new RdbQuery(typeof(Role));

            query.AddClause(Role.CompanyCodeEntity, EntityQueryOp.EQ, cCompany.CompanyCode);
            RdbSubquery sub1 = query.AddSubquery(EntityRelations.Role_EmployeeRole);
            sub1.AddClause(EmployeeRole.EmployeeIdEntity, EntityQueryOp.EQ, cEmployee.EmployeeId);
            // The span loads each role's RoleRights with the roles, for the loop below.
            query.AddSpan(EntityRelations.Role_RoleRights);
            EntityList<Role> data = new EntityList<Role>();
            data.ReplaceRange(Form1.mPersMgr.GetEntities<Role>(query));

            // Discount starts at 0 and only rises to the largest role MaxDiscPerc; priority starts
            // at 100 (0 for a system admin) and only falls to the smallest role level. Example:
            // roles with discounts 5 and 15 and levels 40 and 60 give 15 and 40.
            cEmployee.MaxDiscPerc = 0;
            cEmployee.PriorityLevel = 100;
            if (cEmployee.isSysAdmin) cEmployee.PriorityLevel = 0;
            // The list is created when missing and then cleared, so rights from an earlier call do
            // not carry over.
            if (cEmployee.secRights == null) cEmployee.secRights = new System.Collections.Generic.List<string>();
            cEmployee.secRights.Clear();
            foreach (Role role in data) {
                decimal maxDisc = cConvert.ToDecimal(role.MaxDiscPerc);
                if (cEmployee.MaxDiscPerc < maxDisc) cEmployee.MaxDiscPerc = maxDisc;

                int pLvl = cConvert.ToInt(role.PriorityLevel);
                if (cEmployee.PriorityLevel > pLvl) cEmployee.PriorityLevel = pLvl;

                // Only authorized rights are added, and the Contains check keeps each description
                // once even when several roles grant it.
                foreach (RoleRights tRight in role.RoleRightses) {
                    string tDescrip = tRight.SecurityRights.RightsDescription;
                    if (tRight.Authorized) {
                        if (!cEmployee.secRights.Contains(tDescrip)) cEmployee.secRights.Add(tDescrip);
                    }
                }
            }
        }


        public static EntityList<Role> getRoles(long employeeId) {
            RdbQuery query = new RdbQuery(typeof(Role));
            query.AddClause(Role.CompanyCodeEntity, EntityQueryOp.EQ, cCompany.CompanyCode);
            RdbSubquery sub1 = query.AddSubquery(EntityRelations.Role_EmployeeRole);
            sub1.AddClause(EmployeeRole.EmployeeIdEntity, EntityQueryOp.EQ, employeeId);

            EntityList<Role> roles = new EntityList<Role>();
            roles.ReplaceRange(Form1.mPersMgr.GetEntities<Role>(query));

            return roles;
        }
        /// <summary>
        /// Each role assigned to the employee is removed from the active list; exceptions from
        /// Remove are swallowed, so that role is just left as is.
        /// </summary>
        public static EntityList<Role> getRolesAvailable(long employeeId) {
            EntityList<Role> list = new EntityList<Role>();
            list.ReplaceRange(getActive());

            EntityList<Role> roles = new EntityList<Role>();
            roles.ReplaceRange(getRoles(employeeId));

            foreach (Role role in roles) {
                try { list.Remove(role); }
                catch { }
            }

            return list;
        }


        public static bool isNullEntity(Role pItem) {
            if (pItem == null) return true;
            if (pItem.IsNullEntity) return true;
            if (pItem.CompanyCode == null) return true;

            return false;
        }
        #endregion
    }
}
