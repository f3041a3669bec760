/*
 * Keeps running per-workstation sales totals for the current day, week and month, held as entity
 * rows for the current company, location and inventory group. Each static entry point builds a
 * fresh instance, loads or creates the period rows, turns one document into signed per-document
 * figures in the m-prefixed fields, and then folds those figures into the rows.
 * RecalculateWkstTotals rebuilds the rows instead: it loads every monthly row and the
 * workstation's receipts, zeros the counters, and replays each receipt. The period boundaries
 * computed by LoadData or LoadData2 must exist before any update runs, because both update methods
 * compare against them.
 */
using System;
using System.Collections.Generic;
using Model;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using DevExpress.XtraEditors;

namespace FrontEndV1_4.Helper_Classes
{
    public class cWkstTotals
    {
        /// <summary>
        /// Period rows for today, this week and this month; the updates only touch index 0 of the
        /// daily and weekly lists, so each is expected to hold at most one relevant row.
        /// </summary>
        EntityList<WkstDailyTotal> mDailyTotal;
        EntityList<WkstWeeklyTotal> mWeeklyTotal;
        EntityList<WkstMothlyTotal> mMonthlyTotal;
        /// <summary>
        /// Only filled by LoadWkstReceipts on the recalculation path; the single-document paths
        /// leave it null.
        /// </summary>
        EntityList<ReceiptHeader> mReceiptHeader;
        /// <summary>
        /// Period boundaries at midnight, set by LoadData or LoadData2; weekStart is the most
        /// recent Sunday and monthStart is the first of the month.
        /// </summary>
        DateTime dayStart;
        DateTime weekStart;
        DateTime monthStart;

        /// <summary>
        /// Figures for the single document being applied, rebuilt by ZeroDocTotals and one Process
        /// method before each update; a void makes them negative so that adding them subtracts.
        /// </summary>
        decimal mTotal;
        decimal mTax;
        decimal mSubtotal;
        decimal mProfit;
        decimal mQtyCount;
        long mReceiptCount;

        /// <summary>
        /// These deposit figures are reset by ZeroDocTotals and then added as they stand by
        /// UpdateTotals.
        /// </summary>
        decimal mSoPaymentTotal;
        long mSoPaymentCount;

        decimal mServiceTenderTotal;
        long mServiceTenderCount;

        /// <summary>
        /// Applies one completed receipt to today's, this week's and this month's rows; the calls
        /// must run in this order because ProcessReceipt needs nothing loaded but UpdateTotals
        /// needs both the rows and the per-document figures.
        /// </summary>
        public static void UpdateWkstTotalsReceipt(ReceiptHeader pHeader)
        {
            cWkstTotals TotalsObj = new cWkstTotals();

            TotalsObj.LoadData();
            TotalsObj.ProcessReceipt(pHeader);
            TotalsObj.UpdateTotals();
        }

        /// <summary>
        /// Same sequence as a normal receipt, but ProcessVoidReceipt negates every figure so the
        /// later additions back the receipt out.
        /// </summary>
        public static void UpdateWkstTotalsVoidReceipt(ReceiptHeader pHeader)
        {
            cWkstTotals TotalsObj = new cWkstTotals();

            TotalsObj.LoadData();
            TotalsObj.ProcessVoidReceipt(pHeader);
            TotalsObj.UpdateTotals();
        }

        /// <summary>
        /// Adds a gift card amount to the running totals as sales value with no items, profit or
        /// receipt count.
        /// </summary>
        public static void UpdateWkstTotalsGCTender(GiftCardHeader pHeader)
        {

            cWkstTotals TotalsObj = new cWkstTotals();

            TotalsObj.LoadData();
            TotalsObj.ProcessGCHeader(pHeader);
            TotalsObj.UpdateTotals();
        }

        /// <summary>
        /// Rebuilds totals from the stored receipts and shows a message box when the replay loop
        /// ends; the order matters because ResetAllTotals must zero the loaded rows before
        /// CycleReceipts adds into them.
        /// </summary>
        public static void RecalculateWkstTotals()
        {
            cWkstTotals TotalsObj = new cWkstTotals();

            TotalsObj.LoadData2();
            TotalsObj.ResetAllTotals();
            TotalsObj.CycleReceipts();

            XtraMessageBox.Show("Done");
        }

        /// <summary>
        /// Sets the period boundaries from today's date, then tries the local cache for each period
        /// row before the Check methods fall back to a normal query and finally to creating a new
        /// row.
        /// </summary>
        public void LoadData()
        {
            dayStart = System.DateTime.Today;

            // Steps back to Sunday: for example a Wednesday subtracts 3 days and a Saturday
            // subtracts 6, while a Sunday keeps today as the week start.
            switch (dayStart.DayOfWeek)
            {
                case System.DayOfWeek.Friday:
                    weekStart = dayStart.AddDays(-5);
                    break;
                case System.DayOfWeek.Monday:
                    weekStart = dayStart.AddDays(-1);
                    break;
                case System.DayOfWeek.Saturday:
                    weekStart = dayStart.AddDays(-6);
                    break;
                case System.DayOfWeek.Sunday:
                    weekStart = dayStart;
                    break;
                case System.DayOfWeek.Thursday:
                    weekStart = dayStart.AddDays(-4);
                    break;
                case System.DayOfWeek.Tuesday:
                    weekStart = dayStart.AddDays(-2);
                    break;
                case System.DayOfWeek.Wednesday:
                    weekStart = dayStart.AddDays(-3);
                    break;
                default:
                    weekStart = dayStart;
                    break;
            }

            // The monthly row is looked up by exact equality on this first-of-month date.
            monthStart = new System.DateTime(dayStart.Year, dayStart.Month, 1);

            LoadDailyTotal(QueryStrategy.CacheOnly);
            LoadWeeklyTotal(QueryStrategy.CacheOnly);
            LoadMonthTotal(QueryStrategy.CacheOnly);

            CheckDailyExists();
            CheckWeeklyExists();
            CheckMonthlyExists();
        }

        /// <summary>
        /// Variant of LoadData for recalculation: it loads every monthly row for the company,
        /// location and group (not just this month's) and the receipts to replay, and skips the
        /// monthly existence check because UpdateTotals2 creates month rows on demand.
        /// </summary>
        public void LoadData2()
        {
            dayStart = System.DateTime.Today;

            switch (dayStart.DayOfWeek)
            {
                case System.DayOfWeek.Friday:
                    weekStart = dayStart.AddDays(-5);
                    break;
                case System.DayOfWeek.Monday:
                    weekStart = dayStart.AddDays(-1);
                    break;
                case System.DayOfWeek.Saturday:
                    weekStart = dayStart.AddDays(-6);
                    break;
                case System.DayOfWeek.Sunday:
                    weekStart = dayStart;
                    break;
                case System.DayOfWeek.Thursday:
                    weekStart = dayStart.AddDays(-4);
                    break;
                case System.DayOfWeek.Tuesday:
                    weekStart = dayStart.AddDays(-2);
                    break;
                case System.DayOfWeek.Wednesday:
                    weekStart = dayStart.AddDays(-3);
                    break;
                default:
                    weekStart = dayStart;
                    break;
            }

            monthStart = new System.DateTime(dayStart.Year, dayStart.Month, 1);

            LoadDailyTotal(QueryStrategy.CacheOnly);
            LoadWeeklyTotal(QueryStrategy.CacheOnly);
            // Normal strategy lets the query reach the database rather than only the cache, so
            // months from earlier periods are available for matching.
            LoadMonthTotal2(QueryStrategy.Normal);

            LoadWkstReceipts(QueryStrategy.Normal);

            CheckDailyExists();
            CheckWeeklyExists();
        }

        /// <summary>
        /// Replays each loaded receipt; ProcessReceipt overwrites the per-document fields each
        /// time, so UpdateTotals2 must run directly after it for the same header.
        /// </summary>
        public void CycleReceipts()
        {
            foreach (ReceiptHeader _Header in mReceiptHeader)
            {
                ProcessReceipt(_Header);
                UpdateTotals2(_Header);
            }
        }

        /// <summary>
        /// Clears every per-document figure so a Process method starts from zero and figures it
        /// does not set stay zero.
        /// </summary>
        public void ZeroDocTotals()
        {
            mTotal = 0;
            mQtyCount = 0;
            mSubtotal = 0;
            mTax = 0;
            mProfit = 0;
            mReceiptCount = 0;

            mSoPaymentTotal = 0;
            mSoPaymentCount = 0;

            mServiceTenderTotal = 0;
            mServiceTenderCount = 0;
        }

        /// <summary>
        /// Builds the figures for a normal receipt. Example: Total 110, SubTotalAdj 100, one detail
        /// with Cost 20 and Quantity 2, and an "AR Charge" tender of 30 give COGS 40, mTotal 80,
        /// mSubtotal 70 and mProfit 30.
        /// </summary>
        public void ProcessReceipt(ReceiptHeader pHeader)
        {
            ZeroDocTotals();

            //Totals
            mTotal = cConvert.ToDecimal(pHeader.Total);
            mQtyCount = cConvert.ToDecimal(pHeader.TotalItemCount);
            mSubtotal = cConvert.ToDecimal(pHeader.SubTotalAdj);
            mTax = cConvert.ToDecimal(pHeader.Tax);
            mProfit = 0;

            //Calculate COGS
            decimal COGS = 0;
            // Cost of goods is cost times quantity summed over every detail line; a receipt with
            // no details gives zero COGS and profit equal to the adjusted subtotal.
            foreach (ReceiptDetail _Detail in pHeader.ReceiptDetails)
            {
                decimal itemCOGS = cConvert.ToDecimal(_Detail.Cost) * cConvert.ToDecimal(_Detail.Quantity);
                COGS = COGS + itemCOGS;
            }

            //Calculate Charges
            decimal Charges = 0;
            // Only tenders whose type equals "AR Charge" exactly count; other tender types leave
            // the totals unchanged.
            foreach (ReceiptTender _Tender in pHeader.ReceiptTenders)
            {
                if (_Tender.TenderType == "AR Charge")
                    Charges = Charges + cConvert.ToDecimal(_Tender.Amount);
            }

            //Calucalte Profit
            mTotal = mTotal - Charges;
            // Charged amounts are taken out of the subtotal before profit is computed, so profit
            // is based only on the non-charged part of the sale.
            mSubtotal = mSubtotal - Charges;
            mProfit = mSubtotal - COGS;

            //Count
            mReceiptCount = 1;
        }

        /// <summary>
        /// Mirror image of ProcessReceipt with every sign flipped. With the same example receipt
        /// the figures become mTotal -80, mSubtotal -70, mProfit -30 and a receipt count of -1, so
        /// adding them cancels the original.
        /// </summary>
        public void ProcessVoidReceipt(ReceiptHeader pHeader)
        {
            ZeroDocTotals();

            //Totals
            mTotal = decimal.Zero - cConvert.ToDecimal(pHeader.Total);
            mQtyCount = decimal.Zero - cConvert.ToDecimal(pHeader.TotalItemCount);
            mTax = decimal.Zero - cConvert.ToDecimal(pHeader.Tax);
            mSubtotal = decimal.Zero - cConvert.ToDecimal(pHeader.SubTotalAdj);
            mProfit = 0;

            //Calculate COGS
            decimal COGS = 0;
            foreach (ReceiptDetail _Detail in pHeader.ReceiptDetails)
            {
                decimal itemCOGS = cConvert.ToDecimal(_Detail.Cost) * cConvert.ToDecimal(_Detail.Quantity);
                // COGS accumulates as a negative number here, so subtracting it below raises the
                // negative subtotal back toward the negative profit.
                COGS = COGS - itemCOGS;
            }

            //Calculate Charges
            decimal Charges = 0;
            foreach (ReceiptTender _Tender in pHeader.ReceiptTenders)
            {
                if (_Tender.TenderType == "AR Charge")
                    Charges = Charges - cConvert.ToDecimal(_Tender.Amount);
            }

            //Calucalte Profit
            mTotal = mTotal - Charges;
            mSubtotal = mSubtotal - Charges;
            mProfit = mSubtotal - COGS;

            //Count
            mReceiptCount = mReceiptCount - 1;
        }

        /// <summary>
        /// Gift card amount is counted as both total and subtotal; quantity, tax, profit and
        /// receipt count stay zero so only the value columns move.
        /// </summary>
        public void ProcessGCHeader(GiftCardHeader pHeader)
        {
            ZeroDocTotals();

            mTotal = cConvert.ToDecimal(pHeader.Amount);
            mQtyCount = 0;
            mSubtotal = cConvert.ToDecimal(pHeader.Amount);
            mTax = 0;
            mProfit = 0;
            mReceiptCount = 0;
        }

        /// <summary>
        /// Folds the per-document figures into the period rows. The Total columns receive
        /// mSubtotal, the charge-adjusted subtotal, not mTotal. A row whose stored start is older
        /// than the current boundary is rolled over: its start is moved forward and its values are
        /// replaced by this document's figures instead of being added to.
        /// </summary>
        public void UpdateTotals()
        {
            //Daily
            if (mDailyTotal.Count > 0)
            {
                DateTime? _Day = mDailyTotal[0].DayStart;
                DateTime TestDay = dayStart;
                // A null DayStart counts as not older, so the row is added to rather than reset.
                if (_Day.HasValue ? _Day < TestDay : false)
                {
                    mDailyTotal[0].DayStart = dayStart;
                    mDailyTotal[0].Total = mSubtotal;
                    mDailyTotal[0].ReceiptCount = mReceiptCount;
                    mDailyTotal[0].QtyCount = mQtyCount;
                    mDailyTotal[0].Profit = mProfit;

                    mDailyTotal[0].ServiceDepositCount = mServiceTenderCount;
                    mDailyTotal[0].ServiceDepositTotal = mServiceTenderTotal;

                    mDailyTotal[0].SoDepositCount = mSoPaymentCount;
                    mDailyTotal[0].SoDepositTotal = mSoPaymentTotal;
                }
                else
                {
                    mDailyTotal[0].Total = mDailyTotal[0].Total + mSubtotal;
                    mDailyTotal[0].ReceiptCount = mDailyTotal[0].ReceiptCount + mReceiptCount;
                    mDailyTotal[0].QtyCount = mDailyTotal[0].QtyCount + mQtyCount;
                    mDailyTotal[0].Profit = mDailyTotal[0].Profit + mProfit;

                    mDailyTotal[0].ServiceDepositCount = mDailyTotal[0].ServiceDepositCount + mServiceTenderCount;
                    mDailyTotal[0].ServiceDepositTotal = mDailyTotal[0].ServiceDepositTotal + mServiceTenderTotal;

                    mDailyTotal[0].SoDepositCount = mDailyTotal[0].SoDepositCount + mSoPaymentCount;
                    mDailyTotal[0].SoDepositTotal = mDailyTotal[0].SoDepositTotal + mSoPaymentTotal;
                }

            }

            //Weekly
            if (mWeeklyTotal.Count > 0)
            {
                DateTime? _Day = mWeeklyTotal[0].WeekStart;
                DateTime TestDay = weekStart;
                // Rollover lets the weekly row loaded without a date filter be reused: a row from
                // last week is rewritten to start this week with only the current document in it.
                if (_Day.HasValue ? _Day < TestDay : false)
                {
                    mWeeklyTotal[0].WeekStart = weekStart;
                    mWeeklyTotal[0].Total = mSubtotal;
                    mWeeklyTotal[0].ReceiptCount = mReceiptCount;
                    mWeeklyTotal[0].QtyCount = mQtyCount;
                    mWeeklyTotal[0].Profit = mProfit;

                    mWeeklyTotal[0].ServiceDepositCount = mServiceTenderCount;
                    mWeeklyTotal[0].ServiceDepositTotal = mServiceTenderTotal;

                    mWeeklyTotal[0].SoDepositCount = mSoPaymentCount;
                    mWeeklyTotal[0].SoDepositTotal = mSoPaymentTotal;
                }
                else
                {
                    mWeeklyTotal[0].Total = mWeeklyTotal[0].Total + mSubtotal;
                    mWeeklyTotal[0].ReceiptCount = mWeeklyTotal[0].ReceiptCount + mReceiptCount;
                    mWeeklyTotal[0].QtyCount = mWeeklyTotal[0].QtyCount + mQtyCount;
                    mWeeklyTotal[0].Profit = mWeeklyTotal[0].Profit + mProfit;

                    mWeeklyTotal[0].ServiceDepositCount = mWeeklyTotal[0].ServiceDepositCount + mServiceTenderCount;
                    mWeeklyTotal[0].ServiceDepositTotal = mWeeklyTotal[0].ServiceDepositTotal + mServiceTenderTotal;

                    mWeeklyTotal[0].SoDepositCount = mWeeklyTotal[0].SoDepositCount + mSoPaymentCount;
                    mWeeklyTotal[0].SoDepositTotal = mWeeklyTotal[0].SoDepositTotal + mSoPaymentTotal;
                }
            }

            //Montlhy
            if (mMonthlyTotal.Count > 0)
            {
                mMonthlyTotal[0].Total = mMonthlyTotal[0].Total + mSubtotal;
                mMonthlyTotal[0].ReceiptCount = mMonthlyTotal[0].ReceiptCount + mReceiptCount;
                mMonthlyTotal[0].QtyCount = mMonthlyTotal[0].QtyCount + mQtyCount;
                mMonthlyTotal[0].Profit = mMonthlyTotal[0].Profit + mProfit;

                mMonthlyTotal[0].ServiceDepositCount = mMonthlyTotal[0].ServiceDepositCount + mServiceTenderCount;
                mMonthlyTotal[0].ServiceDepositTotal = mMonthlyTotal[0].ServiceDepositTotal + mServiceTenderTotal;

                mMonthlyTotal[0].SoDepositCount = mMonthlyTotal[0].SoDepositCount + mSoPaymentCount;
                mMonthlyTotal[0].SoDepositTotal = mMonthlyTotal[0].SoDepositTotal + mSoPaymentTotal;
            }
        }

        /// <summary>
        /// Recalculation version of UpdateTotals for one replayed receipt. Daily and weekly rows
        /// only receive receipts dated on or after their boundary, so older receipts affect months
        /// only. The deposit columns are not touched here.
        /// </summary>
        public void UpdateTotals2(ReceiptHeader pHeader)
        {

            DateTime aDate = cConvert.ToDateTime(pHeader.ReceiptDateTime);

            if (aDate >= dayStart)
            {
                if (mDailyTotal.Count > 0)
                {
                    DateTime? _Day = mDailyTotal[0].DayStart;
                    DateTime TestDay = dayStart;
                    // The first qualifying receipt on a stale row resets it to that receipt's
                    // figures; later receipts then see an up-to-date start and are added.
                    if (_Day.HasValue ? _Day < TestDay : false)
                    {
                        mDailyTotal[0].DayStart = dayStart;
                        mDailyTotal[0].Total = mSubtotal;
                        mDailyTotal[0].ReceiptCount = mReceiptCount;
                        mDailyTotal[0].QtyCount = mQtyCount;
                        mDailyTotal[0].Profit = mProfit;
                    }
                    else
                    {
                        mDailyTotal[0].Total = mDailyTotal[0].Total + mSubtotal;
                        mDailyTotal[0].ReceiptCount = mDailyTotal[0].ReceiptCount + mReceiptCount;
                        mDailyTotal[0].QtyCount = mDailyTotal[0].QtyCount + mQtyCount;
                        mDailyTotal[0].Profit = mDailyTotal[0].Profit + mProfit;
                    }
                }
            }

            if (aDate >= weekStart)
            {
                if (mWeeklyTotal.Count > 0)
                {
                    DateTime? _Day = mWeeklyTotal[0].WeekStart;
                    DateTime TestDay = weekStart;
                    if (_Day.HasValue ? _Day < TestDay : false)
                    {
                        mWeeklyTotal[0].WeekStart = weekStart;
                        mWeeklyTotal[0].Total = mSubtotal;
                        mWeeklyTotal[0].ReceiptCount = mReceiptCount;
                        mWeeklyTotal[0].QtyCount = mQtyCount;
                        mWeeklyTotal[0].Profit = mProfit;
                    }
                    else
                    {
                        mWeeklyTotal[0].Total = mWeeklyTotal[0].Total + mSubtotal;
                        mWeeklyTotal[0].ReceiptCount = mWeeklyTotal[0].ReceiptCount + mReceiptCount;
                        mWeeklyTotal[0].QtyCount = mWeeklyTotal[0].QtyCount + mQtyCount;
                        mWeeklyTotal[0].Profit = mWeeklyTotal[0].Profit + mProfit;
                    }
                }
            }

            // Matches a monthly row by calendar year and month of the receipt date, ignoring the
            // day, so any MonthStart within that month counts.
            Predicate<WkstMothlyTotal> MonthTotalPredicae = delegate (WkstMothlyTotal aMonth)
            {
                DateTime bDate = cConvert.ToDateTime(aMonth.MonthStart);
                if (aDate.Year.Equals(bDate.Year))
                {
                    if (aDate.Month.Equals(bDate.Month))
                    {
                        return true;
                    }
                }
                return false;
            };

            // Only the first matching month row is updated, even if several rows match.
            List<WkstMothlyTotal> MatchedMonths = mMonthlyTotal.FindAll(MonthTotalPredicae);
            if (MatchedMonths.Count > 0)
            {
                MatchedMonths[0].Total = MatchedMonths[0].Total + mSubtotal;
                MatchedMonths[0].ReceiptCount = MatchedMonths[0].ReceiptCount + mReceiptCount;
                MatchedMonths[0].QtyCount = MatchedMonths[0].QtyCount + mQtyCount;
                MatchedMonths[0].Profit = MatchedMonths[0].Profit + mProfit;
            }
            else
            {
                // No loaded row covers the receipt's month, so a new row is created and added to
                // the list, where later receipts from the same month will find it through the
                // predicate.
                WkstMothlyTotal aMonth = WkstMothlyTotal.Create(Form1.mPersMgr, cCompany.CompanyCode, cCompany.LocationId, cCompany.currentInvGroupId, monthStart);

                // Create receives the current month start, but MonthStart is then overwritten with
                // the receipt's own first-of-month so the row belongs to the receipt's month.
                System.DateTime tMonth = new System.DateTime(aDate.Year, aDate.Month, 1);
                aMonth.MonthStart = tMonth;
                aMonth.Total = aMonth.Total + mSubtotal;
                aMonth.ReceiptCount = aMonth.ReceiptCount + mReceiptCount;
                aMonth.QtyCount = aMonth.QtyCount + mQtyCount;
                aMonth.Profit = aMonth.Profit + mProfit;

                mMonthlyTotal.Add(aMonth);
            }
        }

        /// <summary>
        /// Loads today's daily row; if none is found, falls back to the query overload without a
        /// date and keeps its result only when it has a CompanyCode, so a row from an earlier day
        /// can be reused and later rolled over by UpdateTotals.
        /// </summary>
        public void LoadDailyTotal(QueryStrategy pStrategy)
        {
            if (mDailyTotal == null)
                mDailyTotal = new EntityList<WkstDailyTotal>();

            // ReplaceRange discards whatever the list held from a previous load, so calling this
            // twice does not duplicate rows.
            mDailyTotal.ReplaceRange(cWkstDailyTotals.GetWkstDailyTotals(dayStart, pStrategy));

            if (mDailyTotal.Count == 0)
            {
                WkstDailyTotal mWkstDailyTotal = cWkstDailyTotals.GetWkstDailyTotals(pStrategy);
                if (mWkstDailyTotal != null)
                    if (mWkstDailyTotal.CompanyCode.HasValue)
                    {
                        mDailyTotal.Add(mWkstDailyTotal);
                    }
            }
        }

        public void LoadWeeklyTotal(QueryStrategy pStrategy)
        {
            if (mWeeklyTotal == null)
                mWeeklyTotal = new EntityList<WkstWeeklyTotal>();

            // No date is passed here, so the row returned may belong to an earlier week; the
            // rollover in UpdateTotals corrects its start.
            mWeeklyTotal.ReplaceRange(cWkstWeeklyTotals.GetWkstWeeklyTotals(pStrategy));
        }

        /// <summary>
        /// Narrows the monthly rows to the current company, inventory group, location and exact
        /// month start, so the list holds this month's row or nothing.
        /// </summary>
        public void LoadMonthTotal(QueryStrategy pStrategy)
        {
            if (mMonthlyTotal == null)
                mMonthlyTotal = new EntityList<WkstMothlyTotal>();

            RdbQuery q = new RdbQuery(typeof(WkstMothlyTotal));
            q.AddClause(WkstMothlyTotal.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            q.AddClause(WkstMothlyTotal.InvGroupIdEntityColumn, EntityQueryOp.EQ, cCompany.currentInvGroupId);
            q.AddClause(WkstMothlyTotal.LocationIdEntityColumn, EntityQueryOp.EQ, cCompany.LocationId);
            q.AddClause("MonthStart", EntityQueryOp.EQ, monthStart);

            mMonthlyTotal.ReplaceRange(cPersMgr.GetEntities<WkstMothlyTotal>(q, pStrategy));
        }

        /// <summary>
        /// Same filters as LoadMonthTotal without the MonthStart clause, giving all months for the
        /// recalculation to match against.
        /// </summary>
        public void LoadMonthTotal2(QueryStrategy pStrategy)
        {
            if (mMonthlyTotal == null)
                mMonthlyTotal = new EntityList<WkstMothlyTotal>();

            RdbQuery q = new RdbQuery(typeof(WkstMothlyTotal));
            q.AddClause(WkstMothlyTotal.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            q.AddClause(WkstMothlyTotal.InvGroupIdEntityColumn, EntityQueryOp.EQ, cCompany.currentInvGroupId);
            q.AddClause(WkstMothlyTotal.LocationIdEntityColumn, EntityQueryOp.EQ, cCompany.LocationId);

            mMonthlyTotal.ReplaceRange(cPersMgr.GetEntities<WkstMothlyTotal>(q, pStrategy));
        }

        /// <summary>
        /// Loads receipts for the company and location whose ReceiptType is 0 or 1; unlike the
        /// month queries there is no inventory group filter.
        /// </summary>
        public void LoadWkstReceipts(QueryStrategy pStrategy)
        {
            if (mReceiptHeader == null)
                mReceiptHeader = new EntityList<ReceiptHeader>();

            RdbQuery q = new RdbQuery(typeof(ReceiptHeader));
            q.AddClause(ReceiptHeader.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            q.AddClause(ReceiptHeader.LocationIdEntityColumn, EntityQueryOp.EQ, cCompany.LocationId);
            System.Collections.ArrayList _receiptTypes = new System.Collections.ArrayList();
            // The values are added as long literals, matching the 64-bit type the In clause
            // compares against.
            _receiptTypes.Add(0L);
            _receiptTypes.Add(1L);
            q.AddClause(ReceiptHeader.ReceiptTypeEntityColumn, EntityQueryOp.In, _receiptTypes);

            mReceiptHeader.ReplaceRange(cPersMgr.GetEntities<ReceiptHeader>(q, pStrategy));
        }

        /// <summary>
        /// Called after a cache-only load: if nothing was found it retries with a normal query, and
        /// only if that also finds nothing does it create a new row, so an existing stored row is
        /// never duplicated by a cache miss.
        /// </summary>
        private void CheckDailyExists()
        {
            if (mDailyTotal.Count == 0)
            {
                LoadDailyTotal(QueryStrategy.Normal);
                if (mDailyTotal.Count == 0)
                {
                    CreateNewDailyTotal();
                }
            }
        }

        private void CheckWeeklyExists()
        {
            if (mWeeklyTotal.Count == 0)
            {
                LoadWeeklyTotal(QueryStrategy.Normal);
                if (mWeeklyTotal.Count == 0)
                {
                    CreateNewWeeklyTotal();
                }
            }
        }

        private void CheckMonthlyExists()
        {
            if (mMonthlyTotal.Count == 0)
            {
                LoadMonthTotal(QueryStrategy.Normal);
                if (mMonthlyTotal.Count == 0)
                {
                    CreateNewMonthlyTotal();
                }
            }
        }

        /// <summary>
        /// Creates a zero-valued daily row keyed to the current company, location, group and
        /// dayStart; the list guard lets it run even if no load has happened yet.
        /// </summary>
        private void CreateNewDailyTotal()
        {
            if (mDailyTotal == null)
                mDailyTotal = new EntityList<WkstDailyTotal>();

            WkstDailyTotal NewTotal = WkstDailyTotal.Create(Form1.mPersMgr, cCompany.CompanyCode, cCompany.LocationId, cCompany.currentInvGroupId, dayStart);
            NewTotal.DayStart = dayStart;
            mDailyTotal.Add(NewTotal);
        }

        /// <summary>
        /// Same as the daily version, keyed to the Sunday stored in weekStart.
        /// </summary>
        private void CreateNewWeeklyTotal()
        {
            if (mWeeklyTotal == null)
                mWeeklyTotal = new EntityList<WkstWeeklyTotal>();

            WkstWeeklyTotal NewTotal = WkstWeeklyTotal.Create(Form1.mPersMgr, cCompany.CompanyCode, cCompany.LocationId, cCompany.currentInvGroupId, weekStart);
            NewTotal.WeekStart = weekStart;
            mWeeklyTotal.Add(NewTotal);
        }

        /// <summary>
        /// Same as the daily version, keyed to the first of the current month.
        /// </summary>
        private void CreateNewMonthlyTotal()
        {
            if (mMonthlyTotal == null)
                mMonthlyTotal = new EntityList<WkstMothlyTotal>();

            WkstMothlyTotal NewTotal = WkstMothlyTotal.Create(Form1.mPersMgr, cCompany.CompanyCode, cCompany.LocationId, cCompany.currentInvGroupId, monthStart);
            NewTotal.MonthStart = monthStart;
            mMonthlyTotal.Add(NewTotal);
        }

        /// <summary>
        /// Zeros Total, ReceiptCount, QtyCount and Profit on every loaded row, including all past
        /// months loaded by LoadMonthTotal2, so the replay starts from zero; the deposit columns
        /// keep their stored values.
        /// </summary>
        private void ResetAllTotals()
        {
            ResetDailyTotal();
            ResetWeeklytotal();
            ResetMonthlyTotal();
        }

        private void ResetDailyTotal()
        {
            foreach (WkstDailyTotal aDay in mDailyTotal)
            {
                aDay.Total = 0;
                aDay.ReceiptCount = 0;
                aDay.QtyCount = 0;
                aDay.Profit = 0;
            }
        }

        private void ResetWeeklytotal()
        {
            foreach (WkstWeeklyTotal aWeek in mWeeklyTotal)
            {
                aWeek.Total = 0;
                aWeek.ReceiptCount = 0;
                aWeek.QtyCount = 0;
                aWeek.Profit = 0;
            }
        }

        private void ResetMonthlyTotal()
        {
            foreach (WkstMothlyTotal aMonth in mMonthlyTotal)
            {
                aMonth.Total = 0;
                aMonth.ReceiptCount = 0;
                aMonth.QtyCount = 0;
                aMonth.Profit = 0;
            }
        }
    }
}
