/*
 * Builds the month-to-date employee sales summary by querying the receipt headers of the current
 * company and store with receipt type 0 or 1. It folds them into one row per CreatedBy value. Each
 * row counts its receipts and adds total minus tax, and the list is then sorted by that sum,
 * largest first. The static count and countTotal fields change as the loop runs, and
 * getProgressUnit reads them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using FrontEndV1_4.Filters;
using FrontEndV1_4.Helper_Classes;

namespace FrontEndV1_4.Reports
{
    /// <summary>
    /// Employee Top Sales: sales and returns of the current store this month to date, summed per
    /// employee who rang them up (total less tax), highest first.
    /// </summary>
    public class cEmpTopSales
    {
        private static int count;
        private static int countTotal;
        public static bool asyncRunning = false;
        public static string progressString = "";

        public static cEmpTopSalesResult RunReport(PersistenceManager pPersMgr)
        {
            DateTime startTime = DateTime.Now;
            cEmpTopSalesResult result = new cEmpTopSalesResult();
            // Runs from the first of this month to today; for example, a run on 17 May covers 1
            // May to 17 May, and the query uses getEndDate for the upper bound.
            result.dateRange = new cDateRange(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), DateTime.Today);

            RdbQuery query = new RdbQuery(typeof(ReceiptHeader));
            query.AddClause(ReceiptHeaderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            query.AddClause(ReceiptHeaderDataRow.ReceiptTypeEntityColumn, EntityQueryOp.In, new ArrayList { 0L, 1L });
            query.AddClause(ReceiptHeaderDataRow.ReceiptDateTimeEntityColumn, EntityQueryOp.Between, result.dateRange.StartDate, result.dateRange.getEndDate);
            // The subquery follows the location relation, so only receipts whose location belongs
            // to the current inventory group are kept.
            RdbSubquery store = query.AddSubquery(EntityRelations.CompanyLocation_ReceiptHeader);
            store.AddClause(CompanyLocationDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, cCompany.currentInvGroupId);
            EntityList<ReceiptHeader> receipts = pPersMgr.GetEntities<ReceiptHeader>(query, QueryStrategy.Normal);

            count = 0;
            // Set before the loop so that getProgressUnit divides by the real row count.
            countTotal = receipts.Count;
            foreach (ReceiptHeader receipt in receipts)
            {
                count++;
                // A linear search for each receipt; receipts with a null CreatedBy share one row,
                // because two null long? values compare equal.
                cEmpTopSalesData dataRow = result.reportData.Find(d => d.EmployeeId == receipt.CreatedBy);
                if (dataRow == null)
                {
                    dataRow = new cEmpTopSalesData(receipt);
                    result.reportData.Add(dataRow);
                } //if
                dataRow.ReceiptCount++;
                // For example, a receipt with Total 108.00 and Tax 8.00 adds 100.00; the sign of
                // Total is kept as it is.
                dataRow.Total += cConvert.ToDecimal(receipt.Total) - cConvert.ToDecimal(receipt.Tax);
            } //foreach
            // Comparing b to a gives descending order; List.Sort is not stable, so rows with equal
            // totals may come out in any order.
            result.reportData.Sort((a, b) => b.Total.CompareTo(a.Total));

            cDebug.log_Report("Employee Top Sales", startTime);
            return result;
        }

        /// <summary>
        /// Whole percentage of the receipts processed (0 before the query returns).
        /// </summary>
        public static int getProgressUnit
        {
            // Integer division rounds down: 37 of 120 receipts gives 3700 / 120 = 30.
            get { return countTotal <= 0 ? 0 : (100 * count) / countTotal; }
        }
    }

    public class cEmpTopSalesData
    {
        public cEmpTopSalesData(ReceiptHeader pReceipt)
        {
            EmployeeId = pReceipt.CreatedBy;
            // If reading the Employee or its UserName throws, the row still appears, with an empty
            // name.
            try { UserName = cString.Trim(pReceipt.Employee.UserName); }
            catch { UserName = ""; }
        }

        public long? EmployeeId { get; set; }
        public string UserName { get; set; }
        public long ReceiptCount { get; set; }
        public decimal Total { get; set; }
    }

    public class cEmpTopSalesResult
    {
        public cDateRange dateRange;
        public List<cEmpTopSalesData> reportData = new List<cEmpTopSalesData>();
    }
}
