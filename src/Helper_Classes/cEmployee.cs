/*
 * Holds the signed-in employee and session data in static properties and provides employee lookups
 * and permission checks for the current company. An employee can be found by user name and
 * password, by swipe-card data or by user name alone. hasRight and isSysAdmin read currentUser and
 * secRights, so those must be assigned for the checks to pass. Employee lists are loaded with
 * their addresses, and PriorityCheck compares another employee's roles with the stored
 * PriorityLevel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using FrontEndV1_4;
using IdeaBlade.Util;

namespace FrontEndV1_4.Helper_Classes
{
    public class cEmployee
    {
        /// <summary>
        /// Process-wide session state: every caller shares these values until they are reassigned.
        /// </summary>
        public static Model.Employee currentUser { get; set; }
        public static long? EmployeeId { get; set; }
        public static decimal MaxDiscPerc { get; set; }
        public static int PriorityLevel { get; set; }
        public static List<String> secRights { get; set; }
        /// <summary>
        /// Returns an empty string when no user is signed in, because the exception from a null
        /// currentUser is caught.
        /// </summary>
        public static string Username
        {
            get
            {
                try
                {
                    return currentUser.UserName;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Hashes with an empty salt.
        /// </summary>
        public static string EncryptPassword(string pPassword)
        {
            return EncryptPassword(pPassword, string.Empty);
        }

        /// <summary>
        /// This routine encrypts the password for secure comparison.
        /// </summary>
        /// <param name="pPassword"></param>
        /// <param name="pSalt"></param>
        /// <returns></returns>
        private static string EncryptPassword(string pPassword, string pSalt)
        {
            // Null, empty or all-whitespace passwords give an empty string instead of a hash.
            // Otherwise the trimmed password and trimmed salt are joined and hashed, so
            // surrounding spaces never change the result; e.g. " abc " and "abc" give the same
            // value.
            if ((pPassword == null) || string.Empty == pPassword.Trim())
            {
                return string.Empty;
            }
            else
            {
                if ((pSalt == null))
                {
                    pSalt = string.Empty;
                }
                return CryptoFns.MD5HashUTF16ToString(pPassword.Trim() + pSalt.Trim());
            }
        }

        /// <summary>
        /// Returns the current company's active employees, with their addresses loaded by the span.
        /// Inactive must be false, so a null Inactive does not match.
        /// </summary>
        public static EntityList<Employee> getActive()
        {
            EntityList<Employee> pList = new EntityList<Employee>();
            RdbQuery pQuery = new RdbQuery(typeof(Employee));
            pQuery.AddClause( EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            pQuery.AddClause( EmployeeDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            pQuery.AddSpan(new EntityRelation[] { EntityRelations.Addresses_Employee });
            pList.ReplaceRange(Form1.mPersMgr.GetEntities<Employee>(pQuery, QueryStrategy.Normal));
            return pList;
        }
        public static EntityList<Employee> getActive_Store()
        {
            EntityList<Employee> pList = new EntityList<Employee>();
            RdbQuery pQuery = new RdbQuery(typeof(Employee));
            pQuery.AddClause(EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            pQuery.AddClause(EmployeeDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            pQuery.AddSpan(new EntityRelation[] { EntityRelations.Addresses_Employee });
            // The subquery narrows the list to employees who have an EmployeeAssignStore row whose
            // InvGroupId is the current inventory group.
            RdbSubquery pSubquery = pQuery.AddSubquery(EntityRelations.Employee_EmployeeAssignStore);
            pSubquery.AddClause(EmployeeAssignStoreDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, cCompany.currentInvGroupId);
            pList.ReplaceRange(Form1.mPersMgr.GetEntities<Employee>(pQuery, QueryStrategy.Normal));
            return pList;
        }


        /// <summary>
        /// Same as getActive but includes inactive employees.
        /// </summary>
        public static EntityList<Employee> getAll()
        {
            EntityList<Employee> pList = new EntityList<Employee>();
            RdbQuery pQuery = new RdbQuery(typeof(Employee));
            pQuery.AddClause( EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            pQuery.AddSpan(new EntityRelation[] { EntityRelations.Addresses_Employee });
            pList.ReplaceRange(Form1.mPersMgr.GetEntities<Employee>(pQuery, QueryStrategy.Normal));
            return pList;
        }

        /// <summary>
        /// Returns null when no employee in the current company has this exact user name.
        /// </summary>
        public static Model.Employee getUser_Single(string username)
        {
            RdbQuery query = new RdbQuery(typeof(Model.Employee));
            query.AddClause(EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            query.AddClause(EmployeeDataRow.UserNameEntityColumn, EntityQueryOp.EQ, username);

            Model.Employee pEmployee = cPersMgr.GetEntity<Model.Employee>(query, QueryStrategy.Normal);
            if (!isNullEntity(pEmployee))
                return pEmployee;
            else
                return null;
        }

        /// <summary>
        /// Uses the supplied manager and takes the company code from domain rather than
        /// cCompany.CompanyCode. The password is matched by equality against the stored Password
        /// column, so it must be passed in the form stored there.
        /// </summary>
        public static Model.Employee getUser_Single(PersistenceManager pPersMgr, string username, string password, string domain)
        {
            RdbQuery query = new RdbQuery(typeof(Model.Employee));
            query.AddClause(EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, domain);
            query.AddClause(EmployeeDataRow.UserNameEntityColumn, EntityQueryOp.EQ, username);
            query.AddClause(EmployeeDataRow.PasswordEntityColumn, EntityQueryOp.EQ, password);

            Model.Employee pEmployee = pPersMgr.GetEntity<Model.Employee>(query, QueryStrategy.Normal);
            if (!isNullEntity(pEmployee))
                return pEmployee;
            else
                return null;
        }

        /// <summary>
        /// Matches the card's track data exactly against ScanCardData within the current company;
        /// returns null on no match.
        /// </summary>
        public static Model.Employee getUser_SwipeCard(string cardTrack1)
        {
            RdbQuery query = new RdbQuery(typeof(Model.Employee));
            query.AddClause(EmployeeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            query.AddClause(EmployeeDataRow.ScanCardDataEntityColumn, EntityQueryOp.EQ, cardTrack1);

            Model.Employee pEmployee = cPersMgr.GetEntity<Model.Employee>(query, QueryStrategy.Normal);
            if (!isNullEntity(pEmployee))
                return pEmployee;
            else
                return null;
        }

        /// <summary>
        /// System administrators pass every check. Otherwise the right must appear exactly in
        /// secRights, and with no rights loaded the answer is false.
        /// </summary>
        public static Boolean hasRight(String right)
        {
            if (isSysAdmin) return true;

            if (secRights == null) return false;

            return (secRights.Contains(right));
        }

        public static Boolean isNullEntity(Model.Employee pItem)
        {
            if ((pItem == null))
                return true;
            else if (pItem.IsNullEntity)
                return true;
            else if (!pItem.CompanyCode.HasValue)
                return true;
            else
                return false;
        }

        /// <summary>
        /// False when no employee is signed in; otherwise IsSysadmin converted by cConvert.ToBool.
        /// </summary>
        public static Boolean isSysAdmin
        {
            get
            {
                Boolean pSysAdmin = false;
                if (!isNullEntity(currentUser))
                    pSysAdmin = cConvert.ToBool(currentUser.IsSysadmin);
                return pSysAdmin;
            }
        }

        /// <summary>
        /// Returns false when the employee has any active role whose PriorityLevel is below the
        /// stored PriorityLevel, and true otherwise. For example, with PriorityLevel 5, an active
        /// role at level 3 gives false, while roles only at 5 or above give true.
        /// </summary>
        public static Boolean PriorityCheck(Model.Employee pEmployee)
        {
            RdbQuery pQuery = new RdbQuery(typeof(EmployeeRole));
            pQuery.AddClause(EmployeeRoleDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, pEmployee.EmployeeId);
            pQuery.AddClause(EmployeeRoleDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            RdbSubquery pSubquery = pQuery.AddSubquery(EntityRelations.Role_EmployeeRole);
            pSubquery.AddClause(RoleDataRow.PriorityLevelEntityColumn, EntityQueryOp.LT, PriorityLevel);
            EntityList<EmployeeRole> pList = new EntityList<EmployeeRole>();
            pList.ReplaceRange(Form1.mPersMgr.GetEntities<EmployeeRole>(pQuery, QueryStrategy.Normal));
            
            if (pList.Count > 0)
                return false;
            else
                return true;
        }
 
    }
}
