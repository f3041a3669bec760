/*
 * Builds the register's X-out and Z-out reports by adding the transactions of a date window into
 * one cXZdata object, then printing it or showing it in a form. Each static entry point creates a
 * fresh instance, sets dateStart and dateEnd, and calls the Retrieve methods in turn. Each of
 * those methods loads records for the location and window and adds into the shared reportData.
 * Since they only add, a new reportData per run keeps totals from doubling. RunZout2 also folds in
 * sales-order payments and service tenders, and splits each order payment into net sales and tax.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web.Services;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Model;
using System.Data.SqlClient;
using MSEnum;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using FrontEndV1_4.Prompts;
using FrontEndV1_4.SalesForms;


namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// Holds one report run: the window, the accumulator and the loaded entity lists, which are
    /// filled and read by the private Retrieve methods in the order the Run methods call them.
    /// </summary>
    public class cXoutZout
    {
        /// <summary>
        /// Every Retrieve query reads dateStart and dateEnd, so both must be set before any
        /// Retrieve call.
        /// </summary>
        public DateTime dateStart;
        public DateTime dateEnd;
        /// <summary>
        /// Accumulator every Retrieve method adds into; it is replaced at the start of each Run
        /// method so totals from an earlier run are not carried over.
        /// </summary>
        public cXZdata reportData;

        /// <summary>
        /// RetrieveTenderTotals2 fills this list and mSOPayment with ReplaceRange without creating
        /// them, so it depends on RunZout2 allocating both first.
        /// </summary>
        private EntityList<ServiceTender> mServiceTender;
        private EntityList<ServiceTender> mServiceTenderTemp;
        private EntityList<SOPayment> mSOPayment;
        private EntityList<SOPayment> mSOPaymentTemp;
        private EntityList<ReceiptCharge> mReceiptCharge;
        /// <summary>
        /// Replaced on each RetrieveSalesTotals call with the receipts of the current window.
        /// </summary>
        private EntityList<ReceiptHeader> mReceiptHeader;
        private EntityList<ReceiptTender> mReceiptTender;

        /// <summary>
        /// Running count of receipt headers and receipt tenders loaded in this run; RunXout and
        /// RunZout reset it, and a new instance starts it at zero.
        /// </summary>
        private long dataCount;

        //=========================================================================================
        public static void ProcessXout()
        {
            // A new instance per call gives the run its own reportData and lists, so separate runs
            // never share totals.
            cXoutZout obj = new cXoutZout();
            obj.RunXout();
        }
        //=========================================================================================
        public static void ProcessZout()
        {
            // The Z-out entry point goes through RunZout2, the variant that also counts order
            // payments and service tenders and reports progress.
            cXoutZout obj = new cXoutZout();
            obj.RunZout2();
        }


        //=========================================================================================
        public void RunXout() //run since start of day, everyday at 00:00:00
        {
            // Start time handed to the log call at the end, together with the step name.
            DateTime dtProc = DateTime.Now;

            // The X-out window runs from midnight today to now, independent of when the last Z-out
            // was taken.
            dateStart = DateTime.Today;
            dateEnd = DateTime.Now;

            // cXZdata is built with the window before any totals are added.
            reportData = new cXZdata(dateStart, dateEnd);
            dataCount = 0;

            //----- Process Tenders ------
            RetrieveTenderTotals();

            //----- Process Sale Lines -----
            RetrieveSalesTotals();

            // Cancelled and voided receipts are summed into their own fields, apart from the sales
            // and tender totals.
            RetrieveCancelledReceipts();
            RetrieveVoidedReceipts();

            // The drawer opening amount is copied only after every total is gathered.
            reportData.DrawerOpenAmount = cWkst.DrawerOpenAmt;

            cDebug.log_General("Run Xout", dtProc);
            // The X-out goes straight to the printed report rather than to the Z-out form.
            Reports.xrXout.PrintXout(reportData);
        }
        //=========================================================================================
        public void RunZout() //run since last station Zout
        {
            DateTime dtProc = DateTime.Now;

            // The Z-out window starts at the workstation's last Z-out, so it can span several days
            // if none was taken since.
            dateStart = cWkst.LastZoutDate();
            dateEnd = DateTime.Now;

            reportData = new cXZdata(dateStart, dateEnd);
            // reportData is already built, but when the drawer check reports the drawer not open
            // the method returns before any query runs.
            if (cWkst.CheckDrawerIsNotOpen())
            {
                XtraMessageBox.Show("The Cash Drawer must be opened first.");
                return;
            }

            dataCount = 0;

            //----- Process Tenders ------
            RetrieveTenderTotals();

            //----- Process Sale Lines -----
            RetrieveSalesTotals();

            RetrieveCancelledReceipts();
            RetrieveVoidedReceipts();

            reportData.DrawerOpenAmount = cWkst.DrawerOpenAmt;

            cDebug.log_Zout("Run Zout", dtProc);
            // Unlike RunXout, the result goes to the Z-out form instead of being printed.
            xZoutForm.ShowForm(reportData);
        }
        //=========================================================================================
        public void RunZout2()
        {
            DateTime dtProc = DateTime.Now;
            DateTime dtLast = DateTime.Now;
            // The progress bar walks three setup steps; each Retrieve method later resets its own
            // count and maximum.
            int counter = 0;     //progress bar
            int maxcount = 3;    //progress bar

            cProgressBox.Show();
            cProgressBox.UpdateProgress(counter, maxcount, "Calculating Zout");

            dateStart = cWkst.LastZoutDate();
            dateEnd = DateTime.Now;

            reportData = new cXZdata(dateStart, dateEnd);
            // These allocations must come before RetrieveTenderTotals2, which fills mSOPayment and
            // mServiceTender with ReplaceRange on the existing lists.
            mReceiptHeader = new EntityList<ReceiptHeader>();
            mReceiptTender = new EntityList<ReceiptTender>();
            mReceiptCharge = new EntityList<ReceiptCharge>();
            mSOPayment = new EntityList<SOPayment>();
            mSOPaymentTemp = new EntityList<SOPayment>();
            mServiceTender = new EntityList<ServiceTender>();
            mServiceTenderTemp = new EntityList<ServiceTender>();

            dtLast = DateTime.Now;
            counter++;

            cProgressBox.UpdateProgress(counter, maxcount, "Calculating Zout");
            // On a failed drawer check the progress box is closed before the message is shown, and
            // nothing is retrieved.
            if (cWkst.CheckDrawerIsNotOpen())
            {
                cProgressBox.Close();
                XtraMessageBox.Show("The Cash Drawer must be opened first");
                return;
            }
            cDebug.log_Zout("Check Cash Drawer is not open", dtLast);

            dtLast = DateTime.Now;
            counter++;

            cProgressBox.UpdateProgress(counter, maxcount, "Calculating Zout");
            // The window is read again after the drawer check. reportData keeps the pair it was
            // built with, while every query below uses these refreshed values.
            dateStart = cWkst.LastZoutDate();
            dateEnd = DateTime.Now;
            cDebug.log_Zout("Load since last Zout", dtLast);

            //----- Process Tenders ------
            RetrieveTenderTotals2();

            //----- Process Sale Lines -----
            RetrieveSalesTotals();

            // Cancelled and voided receipts go through the same methods as in RunXout and RunZout.
            RetrieveCancelledReceipts();
            RetrieveVoidedReceipts();

            // Copied after all totals are gathered, as in the other Run methods.
            reportData.DrawerOpenAmount = cWkst.DrawerOpenAmt;

            cDebug.log_Zout("RunZout2", dtProc);
            // The progress box is closed before the form opens.
            cProgressBox.Close();

            xZoutForm.ShowForm(reportData);
        }

        //=========================================================================================
        private void RetrieveCancelledReceipts()
        {
            DateTime dt = DateTime.Now;
            // The location id is the filter passed to the receipt query.
            var wksta = cCompany.LocationId;
            int counter = 0;
            // Placeholder maximum for the loading message; it is replaced by the receipt count
            // once the query returns.
            int maxcount = 1;

            cProgressBox.UpdateProgress(counter, maxcount, "Loading Cancelled Receipts");
            EntityList<ReceiptHeader> mrh1 = new EntityList<ReceiptHeader>();
            // Cancelled receipts are fetched by type for the location and window.
            mrh1.ReplaceRange(cReceiptHeader.getType(wksta, (long)ReceiptTypeEnum.Cancel, dateStart, dateEnd));
            // With no cancelled receipts the maximum becomes zero and the loop below does not run,
            // leaving the cancelled fields as they were.
            maxcount = mrh1.Count;

            foreach (ReceiptHeader rh in mrh1)
            {
                counter++;
                cProgressBox.UpdateProgress(counter, maxcount, "Processing Cancelled Receipts");

                reportData.CancelledCount++;
                // The raw SubTotal, Tax and Total fields are summed, not the adjusted subtotal
                // that the sales totals use.
                reportData.CancelledSubTotal += cConvert.ToDecimal(rh.SubTotal);
                reportData.CancelledTax += cConvert.ToDecimal(rh.Tax);
                reportData.CancelledTotal += cConvert.ToDecimal(rh.Total);
            }

            cDebug.log_Zout("RetrieveCancelledReceipts", dt);
        }
        //=========================================================================================
        private void RetrieveSalesTotals()
        {
            DateTime dt = DateTime.Now;
            var wksta = cCompany.LocationId;
            int counter = 0;
            int maxcount = 1;

            cProgressBox.UpdateProgress(counter, maxcount, "Loading Receipts");
            // A new list on each call, so receipts from an earlier call are not counted twice.
            mReceiptHeader = new EntityList<ReceiptHeader>();
            mReceiptHeader.ReplaceRange(cReceiptHeader.getList(wksta, dateStart, dateEnd));
            maxcount = mReceiptHeader.Count;

            // Adds to the run's record count before the receipts are processed.
            dataCount += mReceiptHeader.Count;

            foreach (ReceiptHeader rh in mReceiptHeader)
            {    //process receipts
                counter++;
                cProgressBox.UpdateProgress(counter, maxcount, "Processing Receipts");

                // Net and refunds take the adjusted subtotal, while the tax and sales total below
                // take the raw Tax and Total fields. Example: a sale with SubTotalAdj 90, Tax 7.20
                // and Total 97.20 adds 90 to Net, 7.20 to TaxSum and 97.20 to SalesTotal.
                decimal subtotal = cConvert.ToDecimal(rh.SubTotalAdj);

                //----- Keep track of refunds ------
                if (rh.ReceiptType == (long)ReceiptTypeEnum.Return)
                {
                    reportData.RefundSum += subtotal;
                    reportData.ReturnCount += 1;
                }
                else if (rh.ReceiptType == (long)ReceiptTypeEnum.Sale)
                {
                    reportData.Net += subtotal;
                    reportData.ReceiptCount++;
                }

                //----- Sum Units Sold & Tax sales ------
                decimal units = 0;
                // Only sales and returns add units, tax and sales total; receipts of any other
                // type are read but contribute nothing here.
                if (rh.ReceiptType == (long)ReceiptTypeEnum.Return || rh.ReceiptType == (long)ReceiptTypeEnum.Sale)
                {
                    // If reading the detail lines throws, the quantities summed before the failure
                    // are kept and the receipt's tax and total are still added.
                    try
                    {
                        foreach (ReceiptDetail rd in rh.ReceiptDetails) units += cConvert.ToDecimal(rd.Quantity);
                    }
                    catch { }

                    // Units of sales and returns go into one sum, so a return counts in the
                    // direction of the quantities stored on its lines.
                    reportData.UnitsSold += units;
                    reportData.TaxSum += cConvert.ToDecimal(rh.Tax);
                    reportData.SalesTotal += cConvert.ToDecimal(rh.Total);
                }
            }

            cDebug.log_Zout("RetrieveSalesTotals", dt);
        }
        //=========================================================================================
        private void RetrieveTenderTotals()
        {
            // Start time for the log entry; this variant updates no progress bar.
            DateTime dtProc = DateTime.Now;

            var wksta = cCompany.LocationId;

            mReceiptTender = new EntityList<ReceiptTender>();
            // Regular tenders for the location and window come first and till adjustments are
            // appended after, since ReplaceRange would discard anything added before it.
            mReceiptTender.ReplaceRange(cReceiptTender.getWkstDate(wksta, dateStart, dateEnd));
            mReceiptTender.AddRange(cReceiptTender.getWkstDate_tillAdjust(wksta, dateStart, dateEnd));

            // Only receipt tenders are added to the record count.
            dataCount += mReceiptTender.Count;

            //--Loop Tenders-----
            foreach (ReceiptTender vTender in mReceiptTender)
            {

                // All buckets below receive this one converted amount, so a tender's sign carries
                // straight into the totals.
                decimal amt = cConvert.ToDecimal(vTender.Amount);

                // TenderType is compared to fixed, case-sensitive names in turn; a type that
                // matches none of them falls to the custom-tender branch at the end.
                if (vTender.TenderType == "AR Charge")
                    reportData.ArChargeTotal += amt;

                else if (vTender.TenderType == "Cash")
                    reportData.CashSum += amt;

                else if (vTender.TenderType == "Cash Drop")
                    reportData.CashDropSum += amt;

                else if (vTender.TenderType == "Check")
                    reportData.CheckSum += amt;

                else if (vTender.TenderType == "Credit Card")
                {
                    reportData.ChargeSum += amt;
                    // Only the first charge record decides the card brand, using short codes such
                    // as VISA, MC or M/C. Without a charge record the offline card name is used,
                    // spelled differently, for example Visa or MasterCard. Either way the amount
                    // is already in ChargeSum, and an unrecognised brand is counted under
                    // CreditOther.
                    if (vTender.ReceiptCharges.Count > 0)
                    {
                        // Any further charge records on the same tender are not looked at.
                        ReceiptCharge rc = vTender.ReceiptCharges[0];
                        if (rc.CardType == "VISA")    { reportData.VisaCount++; reportData.VisaTotal += amt; }
                        else if (rc.CardType == "MC" | rc.CardType == "M/C") { reportData.MasterCount++; reportData.MasterTotal += amt; }
                        else if (rc.CardType == "AMEX")  { reportData.AmexCount++; reportData.AmexTotal += amt; }
                        else if (rc.CardType == "DISC" | rc.CardType == "DCVR") { reportData.DiscoverCount++; reportData.DiscoverTotal += amt; }
                        else                          { reportData.CreditOtherCount++; reportData.CreditOtherTotal += amt; }
                    }
                    else
                    {
                        /*
                         Offline transactions don't generate Rc
                         Get the card from ReceiptTender.OfflineCardType
                         */
                        if (vTender.OfflineCardType == "Visa")        { reportData.VisaCount++; reportData.VisaTotal += amt; }
                        else if (vTender.OfflineCardType == "MasterCard") { reportData.MasterCount++; reportData.MasterTotal += amt; }
                        else if (vTender.OfflineCardType == "Amex")     { reportData.AmexCount++; reportData.AmexTotal += amt; }
                        else if (vTender.OfflineCardType == "Discover") { reportData.DiscoverCount++; reportData.DiscoverTotal += amt; }
                        else                                   { reportData.CreditOtherCount++; reportData.CreditOtherTotal += amt; }
                    }
                }

                else if (vTender.TenderType == "Gift Card")
                    reportData.GiftCardSum += amt;

                else if (vTender.TenderType == "Loyalty")
                    reportData.LoyaltySum += amt;

                else if (vTender.TenderType == "Paid In")
                    reportData.PaidInSum += amt;

                else if (vTender.TenderType == "Paid Out")
                    reportData.PaidOutSum += amt;

                else if (vTender.TenderType == "Store Credit")
                    reportData.StoreCreditSum += amt;

                else         //Custom Tenders
                {
                    // Custom tenders are grouped in reportData.CustomTender by TenderType. The
                    // first tender of a type creates the entry from that tender, and each tender
                    // of the type then adds its amount and one to the count. Example: custom
                    // tenders of 5 and 3 of one type share a single entry that gains 8 and a count
                    // of 2.
                    reportData.CustomTenderSum += amt;
                    Predicate<cXZdataCustomTender> pred = delegate(cXZdataCustomTender pData) { 
                        return pData.TenderType == vTender.TenderType; 
                    };
                    // Find returns the first entry whose TenderType matches, or null when the type
                    // has not been seen in this run.
                    cXZdataCustomTender data = reportData.CustomTender.Find(pred);
                    if (data == null)                   //if custom tender type is not found in list
                    {    //add new custom tender type into list
                        // The new entry is added before the amount is applied, so the tender that
                        // creates it is counted like any later one.
                        data = new cXZdataCustomTender(vTender);
                        reportData.CustomTender.Add(data);
                    }
                    data.Amount += amt;
                    data.Count += 1;
                }
            }

            cDebug.log_Zout("RetrieveTenderTotals", dtProc);
        }
        //=========================================================================================
        private void RetrieveTenderTotals2()
        {
            DateTime dtProc = DateTime.Now;
            int counter = 0;
            // Four load steps are shown before the maximum is reset to the number of records to
            // process.
            int maxcount = 4;
            // Only the receipt tender queries use this location filter.
            string wksta = cCompany.LocationId;

#region ------ZoutData1 ------
            cProgressBox.UpdateProgress(counter, maxcount, "Loading Tenders");

            mReceiptTender = new EntityList<ReceiptTender>();
            // Receipt tenders and till adjustments are loaded in the same order as in
            // RetrieveTenderTotals, with the adjustments appended after the replace.
            mReceiptTender.ReplaceRange(cReceiptTender.getWkstDate(wksta, dateStart, dateEnd));
            counter++;
            cProgressBox.UpdateProgress(counter, maxcount, "Loading Tenders");

            mReceiptTender.AddRange(cReceiptTender.getWkstDate_tillAdjust(wksta, dateStart, dateEnd));
            counter++;
            cProgressBox.UpdateProgress(counter, maxcount, "Loading Tenders");

            // Order payments are filtered only by the date window, not by location.
            mSOPayment.ReplaceRange(cSOPayment.getList(dateStart, dateEnd));
            counter++;
            cProgressBox.UpdateProgress(counter, maxcount, "Loading Tenders");

            // Service tenders are likewise filtered only by the date window.
            mServiceTender.ReplaceRange(cServiceTender.getList(dateStart, dateEnd));
            counter++;
            cProgressBox.UpdateProgress(counter, maxcount, "Loading Tenders");

            // The maximum becomes the total of the three lists, which the loops below walk one
            // record at a time.
            maxcount = mReceiptTender.Count + mSOPayment.Count + mServiceTender.Count;
#endregion
            // Only receipt tenders are added to the record count, as in RetrieveTenderTotals.
            dataCount += mReceiptTender.Count;

            cProgressBox.UpdateProgress(counter, maxcount, "Processing Tenders");
#region ------Zout Data Read Method 1------
            //--Loop Tenders-----
            foreach (ReceiptTender vTender in mReceiptTender)
            {
                // The counter continues from where the load steps left it.
                counter++;
                cProgressBox.UpdateProgress(counter, maxcount, "Processing Tenders");
                decimal amt = cConvert.ToDecimal(vTender.Amount);

                // Same classification as RetrieveTenderTotals; a new tender name or card code has
                // to be added to both loops and to the order payment loop below.
                if (vTender.TenderType == "AR Charge")
                    reportData.ArChargeTotal += amt;

                else if (vTender.TenderType == "Cash")
                    reportData.CashSum += amt;

                else if (vTender.TenderType == "Cash Drop")
                    reportData.CashDropSum += amt;

                else if (vTender.TenderType == "Check")
                    reportData.CheckSum += amt;

                else if (vTender.TenderType == "Credit Card")
                {
                    reportData.ChargeSum += amt;
                    if (vTender.ReceiptCharges.Count > 0)
                    {
                        ReceiptCharge rc = vTender.ReceiptCharges[0];
                        if (rc.CardType == "VISA")    { reportData.VisaCount++; reportData.VisaTotal += amt; }
                        else if (rc.CardType == "MC" | rc.CardType == "M/C") { reportData.MasterCount++; reportData.MasterTotal += amt; }
                        else if (rc.CardType == "AMEX")  { reportData.AmexCount++; reportData.AmexTotal += amt; }
                        else if (rc.CardType == "DISC" | rc.CardType == "DCVR") { reportData.DiscoverCount++; reportData.DiscoverTotal += amt; }
                        else                          { reportData.CreditOtherCount++; reportData.CreditOtherTotal += amt; }
                    }
                    else
                    {
                        /*
                         Offline transactions don't generate Rc
                         Get the card from ReceiptTender.OfflineCardType
                         */
                        if (vTender.OfflineCardType == "Visa")        { reportData.VisaCount++; reportData.VisaTotal += amt; }
                        else if (vTender.OfflineCardType == "MasterCard") { reportData.MasterCount++; reportData.MasterTotal += amt; }
                        else if (vTender.OfflineCardType == "Amex")     { reportData.AmexCount++; reportData.AmexTotal += amt; }
                        else if (vTender.OfflineCardType == "Discover") { reportData.DiscoverCount++; reportData.DiscoverTotal += amt; }
                        else                                   { reportData.CreditOtherCount++; reportData.CreditOtherTotal += amt; }
                    }
                }

                else if (vTender.TenderType == "Gift Card")
                    reportData.GiftCardSum += amt;

                else if (vTender.TenderType == "Loyalty")
                    reportData.LoyaltySum += amt;

                else if (vTender.TenderType == "Paid In")
                    reportData.PaidInSum += amt;

                else if (vTender.TenderType == "Paid Out")
                    reportData.PaidOutSum += amt;

                else if (vTender.TenderType == "Store Credit")
                    reportData.StoreCreditSum += amt;

                else         //Custom Tenders
                {
                    // Grouped by TenderType the same way as in RetrieveTenderTotals.
                    reportData.CustomTenderSum += amt;
                    Predicate<cXZdataCustomTender> pred = delegate(cXZdataCustomTender pData) { 
                        return pData.TenderType == vTender.TenderType; 
                    };
                    cXZdataCustomTender data = reportData.CustomTender.Find(pred);
                    if (data == null)                   //if custom tender type is not found in list
                    {    //add new custom tender tye into list
                        data = new cXZdataCustomTender(vTender);
                        reportData.CustomTender.Add(data);
                    }
                    data.Amount += amt;
                    data.Count += 1;
                }
            }

            //--Loop SOPayments-----
            foreach (SOPayment vTender in mSOPayment)
            {
                // Order payments share the progress count with the receipt tenders above.
                counter++;
                cProgressBox.UpdateProgress(counter, maxcount, "Processing Tenders");
                decimal amt = cConvert.ToDecimal(vTender.Amount);

                // Order payments are bucketed by the same rules as receipt tenders, including the
                // card brand taken from their first charge record or their offline card name.
                if (vTender.TenderType == "AR Charge")
                    reportData.ArChargeTotal += amt;

                else if (vTender.TenderType == "Cash")
                    reportData.CashSum += amt;

                else if (vTender.TenderType == "Cash Drop")
                    reportData.CashDropSum += amt;

                else if (vTender.TenderType == "Check")
                    reportData.CheckSum += amt;

                else if (vTender.TenderType == "Credit Card")
                {
                    reportData.ChargeSum += amt;
                    if (vTender.ReceiptCharges.Count > 0)
                    {
                        ReceiptCharge rc = vTender.ReceiptCharges[0];
                        if (rc.CardType == "VISA")    { reportData.VisaCount++; reportData.VisaTotal += amt; }
                        else if (rc.CardType == "MC" | rc.CardType == "M/C") { reportData.MasterCount++; reportData.MasterTotal += amt; }
                        else if (rc.CardType == "AMEX")  { reportData.AmexCount++; reportData.AmexTotal += amt; }
                        else if (rc.CardType == "DISC" | rc.CardType == "DCVR") { reportData.DiscoverCount++; reportData.DiscoverTotal += amt; }
                        else                          { reportData.CreditOtherCount++; reportData.CreditOtherTotal += amt; }
                    }
                    else
                    {
                        /*
                         Offline transactions don't generate Rc
                         Get the card from ReceiptTender.OfflineCardType
                         */
                        if (vTender.OfflineCardType == "Visa")        { reportData.VisaCount++; reportData.VisaTotal += amt; }
                        else if (vTender.OfflineCardType == "MasterCard") { reportData.MasterCount++; reportData.MasterTotal += amt; }
                        else if (vTender.OfflineCardType == "Amex")     { reportData.AmexCount++; reportData.AmexTotal += amt; }
                        else if (vTender.OfflineCardType == "Discover") { reportData.DiscoverCount++; reportData.DiscoverTotal += amt; }
                        else                                   { reportData.CreditOtherCount++; reportData.CreditOtherTotal += amt; }
                    }
                }

                else if (vTender.TenderType == "Gift Card")
                    reportData.GiftCardSum += amt;

                else if (vTender.TenderType == "Loyalty")
                    reportData.LoyaltySum += amt;

                else if (vTender.TenderType == "Paid In")
                    reportData.PaidInSum += amt;

                else if (vTender.TenderType == "Paid Out")
                    reportData.PaidOutSum += amt;

                else if (vTender.TenderType == "Store Credit")
                    reportData.StoreCreditSum += amt;

                else         //Custom Tenders
                {
                    // Unmatched order payment types join the same custom-tender entries as receipt
                    // tenders of that type.
                    reportData.CustomTenderSum += amt;
                    Predicate<cXZdataCustomTender> pred = delegate(cXZdataCustomTender pData) { 
                        return pData.TenderType == vTender.TenderType;
                    };
                    cXZdataCustomTender data = reportData.CustomTender.Find(pred);
                    if (data == null)                   //if custom tender type is not found in list
                    {    //add new custom tender tye into list
                        data = new cXZdataCustomTender(vTender);
                        reportData.CustomTender.Add(data);
                    }
                    data.Amount += amt;
                    data.Count += 1;
                }

                // If reading the order or its payments throws, this payment's net, tax and sales
                // figures are skipped. The tender bucket above has already counted it.
                try
                {    //--Sum Taxable Sales, Taxes, Net and Sales Total-----
                    // AR Charge payments add only to ArChargeTotal and are left out of net, tax
                    // and sales total.
                    if (vTender.TenderType != "AR Charge")
                    {
                        // total is a running amount still to be covered by payments; discount
                        // collects how far earlier payments went past it, which the walk treats as
                        // tax.
                        decimal total = cConvert.ToDecimal(vTender.SOHeader.SubTotal);        //Subtotal $
                        decimal tax = cConvert.ToDecimal(vTender.SOHeader.Tax);              //SO Tax
                        decimal discount = 0;        //Discount Applied
                        // With zero tax the running amount starts from Total instead of SubTotal.
                        // A taxed order starts from SubTotal, so payments beyond it are read as
                        // tax.
                        if (tax == 0) total = cConvert.ToDecimal(vTender.SOHeader.Total);

                        try
                        {
                            decimal xsales = 0;       //taxable sales
                            decimal xtax = 0;       //tax portion
                            
                            // All payments of the same order are reloaded and walked in list order
                            // until the current payment is reached, so its share depends on the
                            // order in which getList returns them.
                            EntityList<SOPayment> orderPayments = new EntityList<SOPayment>();
                            orderPayments.ReplaceRange(cSOPayment.getList(vTender.SOHeader));
                            // Example: SubTotal 100, Tax 8, payments of 50 then 58. For the 50, it
                            // is below the running 100, so xsales is 50 and xtax 0. For the 58,
                            // the first payment lowers the total to 50, and 58 goes past it by 8,
                            // so xsales is 50 and xtax is 8. Across both calls Net gains 100,
                            // TaxSum 8 and SalesTotal 108.
                            foreach (SOPayment pt in orderPayments)
                            {    //loop through all tenders
                                //minus == tender is change,  plus     == tender is payment
                                decimal soamt = cConvert.ToDecimal(pt.Amount);
                                // Negative amounts are change given back, and they are first
                                // weighed against the excess recorded in discount.
                                if (soamt < 0)
                                { //use discount sparingly
                                    // With no excess recorded yet, a negative current payment
                                    // counts wholly as negative sales.
                                    if (discount <= 0)
                                    {
                                        if (pt.Id == vTender.Id)
                                        {
                                            xsales = soamt;
                                            break;
                                        }
                                    }
                                    // The change is larger than the recorded excess. For the
                                    // current payment the excess is offset against it, and any
                                    // change left over becomes negative sales. For an earlier
                                    // payment the change, less any excess, is subtracted from the
                                    // running total, which raises it.
                                    if (soamt < discount)
                                    {    //discount tax
                                        if (pt.Id == vTender.Id)
                                        {
                                            soamt = soamt + discount;
                                            if (soamt > 0) discount = discount - soamt;
                                            xtax = 0 - discount;   //get tax from discount
                                            if (soamt < 0) xsales = soamt;
                                        }
                                        else
                                        {    //subtract subsequent tenders
                                            if (soamt < 0)
                                            {
                                                if (discount > 0) soamt += discount;
                                                total -= soamt;
                                            }
                                        }
                                        // The excess is cleared once it has been offset, so later
                                        // change is not matched against it again.
                                        discount = 0; //after first apply, no need anymore
                                    }
                                    else if (soamt < 0)
                                    {    //Discount not greater than total but still minus
                                        // Change within the recorded excess lowers it; if this is
                                        // the current payment, the whole change counts as negative
                                        // tax.
                                        discount += soamt;
                                        if (pt.Id == vTender.Id)
                                        {
                                            xtax = soamt;
                                            break;
                                        }
                                    }
                                    else
                                    {    //Discount equal to total
                                        if (pt.Id == vTender.Id)
                                        {
                                            xtax = soamt;
                                            break;
                                        }
                                    }
                                }
                                // Once earlier payments have covered the running total, the
                                // current payment counts wholly as tax and adds to the excess.
                                if (total <= 0)
                                {    //if all lines are tendered
                                    if (pt.Id == vTender.Id)
                                    {    //set tax on tender iteration
                                        xtax = soamt;
                                        discount += soamt;
                                        break;
                                    }
                                }
                                // A payment larger than the running total is sales up to the total
                                // and tax for the rest, which is added to the excess. For an
                                // earlier payment the total then drops to zero, so every later
                                // payment is read as tax.
                                if (soamt > total)
                                {    //if Current Tender (soamt) is greater than Current Total....
                                    soamt -= total;                 //---soamt = Current Tender's leftover
                                    discount += soamt;              //---store total tax to date
                                    if (pt.Id == vTender.Id)
                                    {
                                        if(vTender.TenderType != "AR Charge") xsales = total;        //only tender, chosen ptmt needs sales
                                        if (soamt > 0)
                                        {
                                            xtax = soamt;           // if leftover is greater than 0, set as tax
                                            if (vTender.TenderType == "AR Charge") xsales = 0 - soamt;
                                        }
                                        break;
                                    }
                                    else total = 0;
                                    //continue to next tender in list
                                }
                                else if (soamt > 0)
                                {    //Tender less than total
                                    // A payment within the running total is all sales and lowers
                                    // the total for the payments after it.
                                    total -= soamt;                 //---keep track of transaction total
                                    if (pt.Id == vTender.Id)
                                    {
                                        if (vTender.TenderType != "AR Charge") xsales = soamt;
                                        break;
                                    }
                                }
                                else
                                {    //Tender zero or negative
                                    // A zero payment, or a negative one that passed the branches
                                    // above, is recorded as sales of that amount.
                                    if (pt.Id == vTender.Id)
                                    {
                                        if (vTender.TenderType != "AR Charge") xsales = soamt;
                                        break;
                                    }
                                }
                            }
                            //-----COMPLETED READING Tenders-------

                            reportData.Net += xsales;
                            // Only net and tax come from the walk; SalesTotal takes the payment's
                            // full amount.
                            reportData.TaxSum += xtax;
                            reportData.SalesTotal += amt;
                        }
                        catch { }
                    }
                }
                catch {  }
            }

            // Ids already counted, so a service tender that appears twice in the list is summed
            // once.
            ArrayList alProcessed = new ArrayList();
            foreach (ServiceTender vTender in mServiceTender)
            {
                counter++;
                cProgressBox.UpdateProgress(counter, maxcount, "Processing Tenders");

                if (!alProcessed.Contains(vTender.Id))
                {
                    alProcessed.Add(vTender.Id);
                    decimal amt = cConvert.ToDecimal(vTender.Amount);

                    // Service tenders have their own, shorter list of recognised types; Cash Drop,
                    // Paid In and Paid Out are not among them and end in the custom-tender branch.
                    if (vTender.TenderType == "Cash") reportData.CashSum += amt;

                    else if (vTender.TenderType == "Credit Card")
                    {
                        reportData.ChargeSum += amt;
                        // The offline card type is the fallback, and the first charge record's
                        // CardType overrides it when one exists. The chosen value goes through
                        // cString.ToUpperTrim before it is compared to the short codes.
                        string cardtype = cString.ToUpperTrim(vTender.OfflineCardType);
                        if (vTender.ReceiptCharges.Count > 0) cardtype = cString.ToUpperTrim(vTender.ReceiptCharges[0].CardType);

                        if (cardtype == "VISA") { reportData.VisaCount++; reportData.VisaTotal += amt; }
                        else if (cardtype == "AMEX") { reportData.AmexCount++; reportData.AmexTotal += amt; }
                        else if (cardtype == "DISC" | cardtype == "DCVR") { reportData.DiscoverCount++; reportData.DiscoverTotal += amt; }
                        else if (cardtype == "MC" | cardtype == "M/C") { reportData.MasterCount++; reportData.MasterTotal += amt; }
                        else { reportData.CreditOtherCount++; reportData.CreditOtherTotal += amt; }
                    }
                    
                    else if (vTender.TenderType == "Debit")
                    {
                        // Debit adds to the card total and is counted under the other-card bucket.
                        reportData.ChargeSum += amt;
                        reportData.CreditOtherCount++; reportData.CreditOtherTotal += amt;
                    }

                    else if (vTender.TenderType == "Check") reportData.CheckSum += amt;

                    else if (vTender.TenderType == "Gift Card") reportData.GiftCardSum += amt;

                    else if (vTender.TenderType == "Store Credit") reportData.StoreCreditSum += amt;

                    else if (vTender.TenderType == "AR Charge") {
                        // The amount is taken out of SalesTotal and Net here, and the SalesTotal
                        // step at the end skips AR Charge, so an AR service tender lowers both by
                        // its amount.
                        reportData.ArChargeTotal += amt;
                        reportData.SalesTotal -= amt;
                        reportData.Net -= amt;
                    }

                    else if (vTender.TenderType == "Loyalty")
                    {
                        // Loyalty service tenders join the custom-tender list, not LoyaltySum as
                        // receipt tenders do.
                        reportData.CustomTenderSum += amt;
                        Predicate<cXZdataCustomTender> pred = delegate(cXZdataCustomTender pData) { 
                            return pData.TenderType == vTender.TenderType;
                        };
                        cXZdataCustomTender data = reportData.CustomTender.Find(pred);
                        if (data == null)                   //if custom tender type is not found in list
                        {    //add new custom tender tye into list
                            data = new cXZdataCustomTender(vTender);
                            reportData.CustomTender.Add(data);
                        }
                        data.Amount += amt;
                        data.Count += 1;
                    }
                    else
                    {
                        // Any other service tender type is grouped by TenderType, as in the
                        // receipt loops.
                        reportData.CustomTenderSum += amt;
                        Predicate<cXZdataCustomTender> pred = delegate(cXZdataCustomTender pData)
                        {
                            return pData.TenderType == vTender.TenderType;
                        };
                        cXZdataCustomTender data = reportData.CustomTender.Find(pred);
                        if (data == null)                   //if custom tender type is not found in list
                        {    //add new custom tender tye into list
                            data = new cXZdataCustomTender(vTender);
                            reportData.CustomTender.Add(data);
                        }
                        data.Amount += amt;
                        data.Count += 1;
                    }

                    // Every counted service tender other than AR Charge adds its full amount to
                    // SalesTotal; no net or tax split is made for service tenders.
                    if (vTender.TenderType != "AR Charge") reportData.SalesTotal += amt;
                }
            }

            // The log entry uses the same step name as RetrieveTenderTotals.
            cDebug.log_Zout("RetrieveTenderTotals", dtProc);

#endregion
        }
        //=========================================================================================
        private void RetrieveVoidedReceipts()
        {
            DateTime dt = DateTime.Now;
            // Uses the same location filter as the cancelled receipts query.
            var wksta = cCompany.LocationId;
            int counter = 0;
            int maxcount = 1;

            cProgressBox.UpdateProgress(counter, maxcount, "Loading Voided Receipts");
            EntityList<ReceiptHeader> mrh1 = new EntityList<ReceiptHeader>();
            // Voids are fetched by a company constant for the type, while cancels use the enum
            // value; the summing below matches the cancelled loop.
            mrh1.ReplaceRange(cReceiptHeader.getType(wksta, cCompanyConstants.ReceiptType_Void, dateStart, dateEnd));
            // An empty result makes the maximum zero and skips the loop.
            maxcount = mrh1.Count;

            foreach (ReceiptHeader rh in mrh1)
            {
                counter++;
                cProgressBox.UpdateProgress(counter, maxcount, "Processing Voided Receipts");

                reportData.VoidCount++;
                // Raw SubTotal, Tax and Total are summed, as for cancelled receipts.
                reportData.VoidSubTotal += cConvert.ToDecimal(rh.SubTotal);
                reportData.VoidTax += cConvert.ToDecimal(rh.Tax);
                reportData.VoidTotal += cConvert.ToDecimal(rh.Total);
            }

            cDebug.log_Zout("RetrieveVoidedReceipts", dt);
        }
        //=========================================================================================
    }
}
