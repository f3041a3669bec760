/*
 * Holds one staff member tied to a receipt as an employee id and user name, plus the stored
 * ReceiptStaff row when one exists. BuildList loads a header's staff rows through
 * cReceiptStaff.getList, while the Employee constructor makes an entry with no row yet.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using System.Collections.Generic;
using System.Windows;
using Model;
using FrontEndV1_4.Prompts;
using System.Linq.Expressions;

namespace FrontEndV1_4.Helper_Classes
{
    public class cDocStaffItem
    {

        #region Declaration

        public ReceiptStaff ReceiptStaff;

        #endregion


        #region Methods

        public cDocStaffItem(Employee pEmployee) {
            this.EmployeeId = pEmployee.EmployeeId;
            this.ReceiptStaff = null;
            this.UserName = pEmployee.UserName;
        }

        public cDocStaffItem(ReceiptStaff pStaff) {
            this.EmployeeId = pStaff.EmployeeId;
            this.ReceiptStaff = pStaff;
            this.UserName = pStaff.Username;
        }

        public static List<cDocStaffItem> BuildList(ReceiptHeader pHeader) {
            List<cDocStaffItem> staff = new List<cDocStaffItem>();

            EntityList<ReceiptStaff> employeeList = new EntityList<ReceiptStaff>();
            employeeList.ReplaceRange(cReceiptStaff.getList(pHeader));
            foreach (ReceiptStaff pStaff in employeeList) {
                staff.Add(new cDocStaffItem(pStaff));
            }

            return staff;
        }
 
        /// <summary>
        /// Swaps in a different employee; ReceiptStaff is left as it was.
        /// </summary>
        public void Update(Employee pEmployee) {
            this.EmployeeId = pEmployee.EmployeeId;
            this.UserName = pEmployee.UserName;
        }

        #endregion

        #region Getters

        public Int64? EmployeeId { get; set; }

        public string UserName { get; set; }

        #endregion

    }
}
