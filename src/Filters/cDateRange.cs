using System;

namespace FrontEndV1_4.Filters
{
    /// <summary>
    /// A date range that includes the whole of EndDate's day (getEndDate); isContinue is set
    /// by the prompt that returns it (xDateStartEnd).
    /// </summary>
    public class cDateRange
    {
        public cDateRange(DateTime pStartDate, DateTime pEndDate)
        {
            this.StartDate = pStartDate;
            this.EndDate = pEndDate;
        }

        public bool isContinue { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        /// <summary>
        /// The last moment of EndDate (23:59:59.999), for an inclusive Between on date-times.
        /// </summary>
        public DateTime getEndDate
        {
            get { return EndDate.Date.AddDays(1).AddMilliseconds(-1); }
        }
    }
}
