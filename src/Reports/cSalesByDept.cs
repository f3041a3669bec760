/*
 * Builds a sales-by-department report. RunReport shows a date and department filter form and loads
 * the receipt details for each chosen department within the date range. It then folds those
 * details into one cSalesByDeptData per department code, summing extended price and quantity. The
 * static count and countTotal fields advance through both loops so that getProgressUnit can report
 * a percentage while a run is underway. The result pairs the filter's date range with the
 * aggregated rows, or is null when the form is not continued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FrontEndV1_4.Filters;

using IdeaBlade.Persistence;
using Model;
using FrontEndV1_4.Helper_Classes;

namespace FrontEndV1_4.Reports
{
    public class cSalesByDept
    {
        /// <summary>
        /// Shared by RunReport and getProgressUnit. They restart at zero for each of the two
        /// phases, so progress climbs from 0 to 100 twice per run.
        /// </summary>
        static int count;
        static int countTotal;

        public static bool asyncRunning = false;
        public static string progressString = "";

        public static cSalesByDeptResult RunReport(PersistenceManager pPersMgr)
        {
            cSalesByDeptResult _result = null;

            cFilters _filters = xFilterDateDept.ShowForm();

            if (_filters.isContinue)
            {
                DateTime dateTimeStart = DateTime.Now;

                _result = new cSalesByDeptResult();
                EntityList<ReceiptDetail> receiptDetailList = new EntityList<ReceiptDetail>();

                // -----------------------------
                // get receiptDetail for the selected department
                // -----------------------------

                count = 0;
                // The first phase measures progress in departments queried.
                countTotal = _filters.DepartmentCodes.Count;

                _result.dateRange_set(_filters);

                foreach (long? _DepartmentCode in _filters.DepartmentCodes)
                {
                    count++;

                    receiptDetailList.AddRange(cReceiptDetail.getList(pPersMgr, _filters.dateStart, _filters.dateEnd, _DepartmentCode));
                }

                // -----------------------------
                // construct cSalesByDeptData from the list
                // -----------------------------

                List<cSalesByDeptData> _List = new List<cSalesByDeptData>();
                count = 0;
                // The second phase measures progress in receipt details aggregated.
                countTotal = receiptDetailList.Count;
                long? catgCode = null;
                // The lambda captures catgCode as a variable, not a value, so assigning catgCode
                // before each Find changes which department it matches. Find scans _List linearly,
                // so the cost grows with details times departments.
                System.Predicate<cSalesByDeptData> _Pred = (pData) => { return (pData.DepartmentCode == catgCode); };
                foreach (ReceiptDetail receiptDetail in receiptDetailList)
                {
                    count++;
                    catgCode = cReceiptDetail.DepartmentCode(receiptDetail);
                    cSalesByDeptData result = _List.Find(_Pred);
                    // The first detail of a department seeds a row, and later ones add to it. For
                    // example, two details for department 5 with ExtPrice 10 and 4 yield one row
                    // totalling 14.
                    if (result == null)
                    {
                        _List.Add(new cSalesByDeptData(receiptDetail));
                    }
                    else
                    {
                        result.Update(receiptDetail);
                    }
                }
                _result.reportData = _List;

                cDebug.log_Report("Sales By Department", dateTimeStart);
            }

            return _result;
        }

        /// <summary>
        /// progress result ranges between 0 - 100
        /// </summary>
        public static int getProgressUnit
        {
            get
            {
                int result = 0;
                
                try
                {
                    // Avoids division by zero before any run or when nothing was selected or
                    // loaded.
                    if (countTotal <= 0)
                        result = 0;
                    else
                    {
                        // Integer division truncates, so count 1 of countTotal 3 gives 100 / 3 =
                        // 33.
                        long value = (100 * count / countTotal);
                        result = cConvert.ToInt(value);
                    }
                }
                catch (Exception ex)
                {
                    cDebug.log_Exception(ex);
                }

                return result;
            }
        }
    }

    public class cSalesByDeptData
    {
        public cSalesByDeptData()
        {
            DepartmentCode = null;
            Description = "";
            ExtPrice = 0.00M;
            Quantity = 0M;
        }

        /// <summary>
        /// Totals start from this detail, and Description comes only from the first detail seen for
        /// the department.
        /// </summary>
        public cSalesByDeptData(Model.ReceiptDetail receiptDetail)
        {
            DepartmentCode = cReceiptDetail.DepartmentCode(receiptDetail);
            Description = cReceiptDetail.DepartmentName(receiptDetail);
            ExtPrice = cConvert.ToDecimal(receiptDetail.ExtPrice);
            Quantity = cConvert.ToDecimal(receiptDetail.Quantity);
        }

        public long? DepartmentCode { get; set; }
        public string Description { get; set; }
        public decimal ExtPrice { get; set; }
        public decimal Quantity { get; set; }

        /// <summary>
        /// Adds only the amounts; DepartmentCode and Description stay as the seeding detail set
        /// them.
        /// </summary>
        public void Update(Model.ReceiptDetail receiptDetail)
        {
            ExtPrice += cConvert.ToDecimal(receiptDetail.ExtPrice);
            Quantity += cConvert.ToDecimal(receiptDetail.Quantity);
        }
    }

    public class cSalesByDeptResult
    {
        public cDateRange dateRange;
        public List<cSalesByDeptData> reportData;

        public cSalesByDeptResult()
        {
            // Defaults to today until dateRange_set replaces it with the filter's range.
            dateRange = new cDateRange(DateTime.Today, DateTime.Today);
            reportData = new List<cSalesByDeptData>();
        }

        public void dateRange_set(Filters.cFilters filters)
        {
            // The range runs from the filter's start to the value of dateEnd_get.
            dateRange = new cDateRange(filters.dateStart, filters.dateEnd_get);
        }
    }
}
