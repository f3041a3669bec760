using System;
using System.Windows.Forms;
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
            // The report tiles ask for their filter from a BackgroundWorker: the dialog is shown on
            // the thread of the program's open window.
            Form lMain = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (lMain != null && lMain.InvokeRequired) return (cFilters)lMain.Invoke(new Func<cFilters>(ShowForm));

            xFilterDateDept f = new xFilterDateDept();
            f.ShowDialog();
            cFilters lResult = f.mResult;
            f.Dispose();

            return lResult;
        }

        protected override void SetCodes(List<object> pCodes)
        {
            foreach (object lCode in pCodes)
                mResult.DepartmentCodes.Add((long)lCode);
        }
    }
}
