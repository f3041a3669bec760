using System;
using System.Collections.Generic;
using FrontEndV1_4.Helper_Classes;
using Model;

namespace FrontEndV1_4.Filters
{
    /// <summary>
    /// Report filter: the departments to include (all ticked at first) and a date range; the
    /// category filter's form with the store's departments.
    /// </summary>
    public class xFilterDateDept : xFilterCatgDate
    {
        public xFilterDateDept() : base("Departments")
        {
            foreach (Departments lDepartment in cDepartment.getActive())
                AddCode(lDepartment.DepartmentCode, lDepartment.Description);
        }

        /// <summary>
        /// Returns the ticked department codes and the date range; isContinue is false on Cancel.
        /// </summary>
        public static new cFilters ShowForm()
        {
            return ShowForm(() => new xFilterDateDept());
        }

        protected override void SetCodes(List<object> pCodes)
        {
            foreach (object lCode in pCodes)
                mResult.DepartmentCodes.Add((long)lCode);
        }
    }
}
