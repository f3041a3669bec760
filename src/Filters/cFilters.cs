using System;
using System.Collections.Generic;

namespace FrontEndV1_4.Filters
{
    /// <summary>
    /// Report filter returned by xFilterCatgDate / xFilterDateDept: the chosen categories or
    /// departments and a date range. dateEnd is used as given in the report queries; dateEnd_get is
    /// the last moment of that day.
    /// </summary>
    public class cFilters
    {
        public cFilters()
        {
            CategoryCodes = new List<string>();
            DepartmentCodes = new List<long?>();
            dateStart = DateTime.Today;
            dateEnd = DateTime.Today.AddDays(1).AddMilliseconds(-1);
        }

        public bool isContinue { get; set; }
        public List<string> CategoryCodes { get; set; }
        public List<long?> DepartmentCodes { get; set; }
        public DateTime dateStart { get; set; }
        public DateTime dateEnd { get; set; }

        public DateTime dateEnd_get
        {
            get { return dateEnd.Date.AddDays(1).AddMilliseconds(-1); }
        }
    }
}
