/*
 * Builds a sales-by-category report. RunReport shows a category-and-date filter form; if the user
 * continues, it gathers receipt lines for each chosen category, then folds them into one
 * cSalesByCatgData row per category code, summing extended price and quantity. The static count
 * and countTotal fields are shared with getProgressUnit, so a caller can read a percentage while
 * the report runs. The result bundles the rows with the filter's date range, or is null if the
 * form was not continued.
 */
using FrontEndV1_4.Filters;
using FrontEndV1_4.Helper_Classes;
using Model;
using System;
using System.Collections.Generic;

namespace FrontEndV1_4.Reports
{
    public class cSalesByCatg
    {
        /// <summary>
        /// Items done in the current phase; both phases reset it to zero, so progress restarts at 0
        /// when grouping begins.
        /// </summary>
        private static int count;
        /// <summary>
        /// Item total for the current phase: first the number of category codes, then the number of
        /// receipt lines.
        /// </summary>
        private static int countTotal;
        public static bool asyncRunning = false;
        public static string progressString = "";

        /// <summary>
        /// Returns null when the filter form is not continued, so callers must check before using
        /// the result.
        /// </summary>
        public static cSalesByCatgResult RunReport(IdeaBlade.Persistence.PersistenceManager pPersMgr)
        {
            cSalesByCatgResult result = null;
            cFilters filters = FrontEndV1_4.Filters.xFilterCatgDate.ShowForm();
            if (filters.isContinue)
            {
                DateTime startTime = DateTime.Now;
                result = new cSalesByCatgResult();
                IdeaBlade.Persistence.EntityList<ReceiptDetail> lReceiptDetails = new IdeaBlade.Persistence.EntityList<ReceiptDetail>();
                count = 0;
                countTotal = filters.CategoryCodes.Count;

                result.dateRange_set(filters);

                foreach (string categoryCode in filters.CategoryCodes)
                {
                    count++;
                    lReceiptDetails.AddRange(cReceiptDetail.getList(pPersMgr, filters.dateStart, filters.dateEnd, categoryCode));
                }

                // Loop through the Receipt Lines and save the data in a list of cSales objects
                List<cSalesByCatgData> reportData = new List<cSalesByCatgData>();
                count = 0;
                countTotal = lReceiptDetails.Count;
                // The predicate captures this variable, so it must be set to the current line's
                // category before each Find call.
                string catgCode = "";
                // Predicate used to find the category
                Predicate<cSalesByCatgData> dataRowFind = delegate(cSalesByCatgData pData)
                {
                    return pData.CategoryCode == catgCode;
                };
                foreach (ReceiptDetail receiptDetail in lReceiptDetails)
                {
                    count++;
                    catgCode = cReceiptDetail.CategoryCode(receiptDetail);
                    // Linear search over the rows built so far; the first line of a category
                    // creates its row, and later lines add to it.
                    cSalesByCatgData dataRow = reportData.Find(dataRowFind);
                    if (dataRow == null)
                        reportData.Add(new cSalesByCatgData(receiptDetail));
                    else
                    {
                        dataRow.Update(receiptDetail);
                    }
                }
                result.reportData = reportData;
                cDebug.log_Report("Sales By Category", startTime);
            }
            return result;
        }

        /// <summary>
        /// Percent done as 100 * count / countTotal in integer arithmetic, e.g. 3 of 12 gives 300 /
        /// 12 = 25. When countTotal is zero the division throws; the exception is logged and 0 is
        /// returned.
        /// </summary>
        public static int getProgressUnit
        {
            get
            {
                int c = 0;
                try
                {
                    if (countTotal == -1)
                        c = 0;
                    else
                    {
                        long p = (100 * count) / countTotal;
                        c = cConvert.ToInt(p);
                    }
                }
                catch (Exception e)
                {
                    cDebug.log_Exception(e);
                }
                return c;
            }
        }

    }
    public class cSalesByCatgData
    {

        public cSalesByCatgData()
        {
            CategoryCode = "";
            Description = "";
            ExtPrice = 0;
            Quantity = 0;
        }

        /// <summary>
        /// Seeds a category row with the first matching line's price and quantity; Update adds the
        /// later lines.
        /// </summary>
        public cSalesByCatgData(ReceiptDetail receiptDetail)
        {
            CategoryCode = cReceiptDetail.CategoryCode(receiptDetail);
            Description = cReceiptDetail.CategoryName(receiptDetail);
            ExtPrice = cConvert.ToDecimal(receiptDetail.ExtPrice);
            Quantity = cConvert.ToDecimal(receiptDetail.Quantity);
        }

        public string CategoryCode
        { get; set; }

        public string Description
        { get; set; }

        public decimal ExtPrice
        { get; set; }

        public decimal Quantity
        { get; set; }

        public void Update (ReceiptDetail receiptDetail)
        {
            ExtPrice += cConvert.ToDecimal(receiptDetail.ExtPrice);
            Quantity += cConvert.ToDecimal(receiptDetail.Quantity);
        }
    }

    public class cSalesByCatgResult
    {
        public FrontEndV1_4.Filters.cDateRange dateRange;
        public List<cSalesByCatgData> reportData;

        public cSalesByCatgResult()
        {
            // Defaults to a range of today only until dateRange_set copies the filter's dates.
            dateRange = new FrontEndV1_4.Filters.cDateRange(DateTime.Today, DateTime.Today);
            reportData = new List<cSalesByCatgData>();
        }

        public void dateRange_set(cFilters filters)
        {
            dateRange = new FrontEndV1_4.Filters.cDateRange(filters.dateStart, filters.dateEnd_get);
        }
    }
}
