/*
 * Holds one sales document while it is being rung up: header fields, line items, staff, tax
 * details and tenders. A new document takes its values from the current company, workstation,
 * inventory group and signed-in employee, while a recalled one takes them from a stored
 * ReceiptHeader. Lines arrive through AddDetail, and ProcessPromos or ApplyCoupon rewrite their
 * prices; CalcTotals must run after each change so that Total, TotalDue and ChangeDue are current.
 * Tenders come through AddTender and leave only after RemoveTender reverses their effects.
 * GenerateReceipt maps everything onto stored entities for saving, and UpdateInventory then
 * reduces stock through the ReceiptDetail each line points to.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Model;
using Model.Procedures;
using IdeaBlade.Persistence;

using FrontEndV1_4;
using FrontEndV1_4.SalesForms;
using FrontEndV1_4.Prompts;
using FrontEndV1_4.Settings;
using FrontEndV1_4.Helper_Classes;


using FrontEndV1_4.EpsClasses;
using DevExpress.XtraEditors;
using IdeaBlade.Util;

namespace FrontEndV1_4.Helper_Classes
{
    public class cDocHeaderTemp
    {
        #region Variables

        /// <summary>
        /// Free-text notes copied to and from the stored header. hasDocNotes compares each one with
        /// the empty string, which is why the default constructor starts them as "" and not null.
        /// </summary>
        public string Notes1;
        public string Notes2;
        public string Notes3;
        public string Notes4;
        public string NotesLong;

        /// <summary>
        /// Receipt-level discount set by whole-receipt coupons and cleared by CancelDiscounts and
        /// ProcessPromos. SubTotalAdj subtracts it from SubTotal before CalcTotals adds tax.
        /// </summary>
        public decimal? ReceiptDiscAmt;

        /// <summary>
        /// Stored header this document maps to. It is null for a new document until GenerateReceipt
        /// creates one and keeps it here, so later runs update the same record.
        /// </summary>
        public Model.ReceiptHeader ReceiptHeader;

        /// <summary>
        /// Id of the whole-receipt coupon that produced ReceiptDiscAmt. It is always set and
        /// cleared together with that amount.
        /// </summary>
        public long? SaleCouponId;

        /// <summary>
        /// Backing field for TaxGroup. Assign it only through the property so that TaxGroupId and
        /// TaxDetails are rebuilt with it.
        /// </summary>
        Model.TaxGroups taxGroup;
        #endregion  //  End Variables

        #region Constructors
        /// <summary>
        /// Starts a blank document from the current company, workstation, inventory group and
        /// signed-in employee. DocNum stays 0 and DocType stays 0 until a caller such as
        /// Create_Receipt sets them.
        /// </summary>
        public cDocHeaderTemp()
        {
            // Reading the address through the current inventory group can throw when none is set,
            // so each field falls back to an empty string and construction continues.
            try { this.Address1 = FrontEndV1_4.cCompany.currentInvGroup.Address1; }
            catch { this.Address1 = ""; }

            try { this.CityStateZip = FrontEndV1_4.cCompany.currentInvGroup.CityStateZip; }
            catch { this.CityStateZip = ""; }

            this.CompanyCode = cCompany.CompanyCode;
            this.CompanyLocation = cCompany.currentWkst;
            this.Customer = null;
            this.CustomerCode = null;
            // Lists start empty rather than null because CalcTotals, GenerateReceipt and the
            // totals properties iterate them directly.
            this.DetailList = new List<cDocDetailTemp>();
            this.DocNum = 0;
            // Marks when the document was opened; only the constructors set it.
            this.docStartTime = DateTime.Now;
            this.DocType = 0;
            this.Employee = cEmployee.currentUser;
            this.EmployeeId = cEmployee.EmployeeId;
            this.InvGroup = cCompany.currentInvGroup;
            this.InvGroupId = cCompany.currentInvGroupId;
            this.LocationId = cCompany.LocationId;
            this.Notes1 = "";
            this.Notes2 = "";
            this.Notes3 = "";
            this.Notes4 = "";
            this.NotesLong = "";
            this.ReceiptHeader = null;
            this.StaffList = new List<cDocStaffItem>();
            // The signed-in employee becomes the first staff entry, which Staff_Primary and
            // Staff_PrimaryId return.
            this.StaffList.Add(new cDocStaffItem(cEmployee.currentUser));
            this.TaxExempt = false;
            // The TaxGroup setter also sets TaxGroupId and rebuilds TaxDetails; the next line then
            // writes the company's TaxGroupId over the id the setter stored.
            this.TaxGroup = cCompany.TaxGroup;
            this.TaxGroupId = cCompany.TaxGroupId;
            this.TenderList = new List<cDocTenderItem>();
        }

        /// <summary>
        /// Rebuilds an editable document from a stored receipt so it can be changed and saved
        /// again. Lines and staff are rebuilt from the header, and the header itself is kept in
        /// ReceiptHeader, so GenerateReceipt updates that record instead of creating a new one.
        /// </summary>
        public cDocHeaderTemp(Model.ReceiptHeader pHeader)
        {
            // Start time for the timing entry logged under Recall Receipt when construction ends.
            DateTime construct_startTime = DateTime.Now;

            this.Address1 = pHeader.Address1;
            this.CityStateZip = pHeader.CityStateZip;
            this.CompanyCode = pHeader.CompanyCode;
            this.CompanyLocation = pHeader.CompanyLocation;
            this.Customer = pHeader.Customer;
            this.CustomerCode = pHeader.CustomerCode;
            // Line items come from cDocDetailTemp.BuildList, and staff from
            // cDocStaffItem.BuildList, both given the stored header.
            this.DetailList = cDocDetailTemp.BuildList(pHeader);
            this.DocNum = pHeader.ReceiptNum;
            this.docStartTime = DateTime.Now;
            // DocType is taken from cReceiptHeader.set_ReceiptType, called with the header and 0,
            // rather than copied straight from a stored field.
            this.DocType = cReceiptHeader.set_ReceiptType(pHeader, 0);
            this.Employee = pHeader.Employee;
            this.EmployeeId = pHeader.CreatedBy;
            this.InvGroup = pHeader.CompanyLocation.InvGroup;
            this.InvGroupId = pHeader.InvGroupId;
            this.LocationId = pHeader.LocationId;
            this.Notes1 = pHeader.Notes1;
            this.Notes2 = pHeader.Notes2;
            this.Notes3 = pHeader.Notes3;
            this.Notes4 = pHeader.Notes4;
            this.NotesLong = pHeader.NotesLong;
            this.ReceiptHeader = pHeader;
            this.StaffList = cDocStaffItem.BuildList(pHeader);
            this.TaxExempt = false;
            // The tax group comes from the current company setting, so TaxDetails reflects the
            // company's current rates. The next line then replaces TaxGroupId with the id stored
            // on the header.
            this.TaxGroup = cCompany.TaxGroup;
            this.TaxGroupId = pHeader.TaxGroupId;
            // Tenders start empty, so TotalPayments and TotalDue count only tenders added after
            // the recall.
            this.TenderList = new List<cDocTenderItem>();

            cDebug.log_General("Recall Receipt", construct_startTime);
        }
        #endregion  //  End Constructors


        #region Methods

        /// <summary>
        /// Looks up the item for the entered code and either appends a new priced line or, when
        /// like items are consolidated, adds the quantity to the first matching line; totals are
        /// then recalculated. An unknown item shows Item Not Found only when showError is true. A
        /// failed stock check or a refused amount prompt returns early, with no line added, no
        /// recalculation and no timing entry.
        /// </summary>
        public void AddDetail(String mSearchSku, QueryStrategy queryStrategy, Decimal quantity, Boolean showError)
        {
            DateTime startTime = DateTime.Now;

            cDocDetailTemp newDetail = null;

            // queryStrategy is passed straight to the barcode lookup; the rest of the method works
            // only with the returned inventory entity.
            Model.Inventory aItem = cBarcode.FindInventoryItem(mSearchSku, queryStrategy);

            if (!cInventory.isNullEntity(aItem))
            {
                Boolean isConsolidated = false;

                // A lotto payout line always gets quantity -1, whatever was passed in, and is
                // never merged with an existing line. Its amount comes from the open-amount prompt
                // further down.
                if (aItem.IsLottoPayout == true)
                {
                    isConsolidated = false;
                    quantity = -1;
                }
                else if (TerminalSettings.Default.ConsolidateLikeItems)
                {
                    //  Look to see if existing detail record
                    //  exists for the item

                    //  If so, increase quantity
                    Predicate<cDocDetailTemp> foundExisting = pData => pData.ItemNum == aItem.ItemNum;

                    // When like items are consolidated, the matching line grows by the quantity
                    // added, sign included. The on-hand check and price lookup are skipped on that
                    // path.
                    try
                    {
                        // List.Find returns the first line with the same ItemNum, so when several
                        // lines match, only that first one grows. Any exception here leaves
                        // isConsolidated false, and a new line is added instead.
                        cDocDetailTemp foundDetail = DetailList.Find(foundExisting);

                        if (foundDetail != null)
                        {
                            foundDetail.Quantity += quantity;
                            isConsolidated = true;
                        }
                    }
                    catch { }
                }

                // Only new lines reach the customer price level, stock check, pricing and amount
                // prompts; a merged line keeps its existing price.
                if (!isConsolidated)
                {
                    Decimal aPrice;
                    // A customer who uses a price level passes it to GetPrice.
                    Boolean usePriceLevel = false;
                    Int64 custPriceLevel = 0;
                    // Stays empty for items that are not packages, so PackItems on the new line is
                    // set only when the package actually yields pack items.
                    List<cDocPackItem> packItems = new List<cDocPackItem>();

                    // A price level is used only when there is a customer code, a loaded customer
                    // and UsePriceLevel is true; otherwise GetPrice gets false and level 0.
                    if (CustomerCode != null)
                    {
                        if (!cCustomer.isNullEntity(Customer))
                        {
                            if (Customer.UsePriceLevel == true)
                            {
                                usePriceLevel = true;
                                custPriceLevel = cConvert.ToInt64(Customer.CustPriceLevel);
                            }
                        }
                    }

                    if (aItem.IsPackage == true)
                    {
                        // Package contents are read from the inventory item now and attached to
                        // the line, so GenerateReceipt can store a pack record for each one.
                        packItems = cDocPackItem.buildList(aItem);
                    }

                    //  Check on Hand
                    if (cInventory.CheckOnHand(aItem, quantity, InvGroupId) == false)
                        return;

                    // The list price is fetched first; AR payments and lotto payouts may replace
                    // it with a prompted amount before the line is built.
                    aPrice = cInventory.GetPrice(aItem, usePriceLevel, custPriceLevel);

                    // An AR payment needs a customer code and a customer whose AllowOnAccount is
                    // true, and the cashier's amount becomes the line price. The empty catch
                    // swallows any exception inside this block, and the line is then added at the
                    // list price.
                    if (aItem.IsARPayment == true)
                    {
                        try
                        {
                            if (CustomerCode == null)
                            {
                                XtraMessageBox.Show("AR Payment requires a customer.");
                                return;
                            }

                            if (Customer.AllowOnAccount != true)
                            {
                                XtraMessageBox.Show("This customer does not allow AR.");
                                return;
                            }

                            // The prompt is given the customer; declining it abandons the line.
                            cOpenAmountResult promptResult = xArPaymentAmt.ShowForm(Customer);

                            if (promptResult.Accepted)
                                aPrice = promptResult.Amount;
                            else
                                return;
                        }
                        catch { }
                    }

                    if (aItem.IsLottoPayout == true)
                    {
                        // The payout amount starts at 0 in the prompt, and declining it abandons
                        // the line.
                        cOpenAmountResult promptResult = xOpenAmount.ShowForm(0, true);

                        if (promptResult.Accepted)
                            aPrice = promptResult.Amount;
                        else
                            return;
                    }

                    // The search text, the price level choice and the final price are all stored
                    // on the new line.
                    newDetail = new cDocDetailTemp(aItem, mSearchSku, quantity, usePriceLevel, custPriceLevel, aPrice);

                    if (packItems.Count > 0)
                        newDetail.PackItems = packItems;

                    DetailList.Add(newDetail);
                }

                // Runs for both merged and new lines, so each line's tax and the document totals
                // reflect the change.
                CalcTotals();
            }
            else if (showError)
            {
                // Reached only when no item was found; the timing entry below is still written.
                XtraMessageBox.Show("Item Not Found");
            }

            cDebug.log_SalesDoc("Add Detail", startTime);
        }

        public String Address1 { get; set; }

        /// <summary>
        /// Offers the remaining TotalDue for the chosen tender type, after capping it for AR Charge
        /// and Store Credit, and collects the accepted amount through a prompt or the card
        /// processor. A tender is added only when the result is accepted. Store credit is deducted
        /// from the customer at once, and each accepted card tender prints a slip or an itemized
        /// merchant copy.
        /// </summary>
        public void AddTender(Model.TenderType pTender)
        {
            DateTime startTime = DateTime.Now;

            // Reference text sent with card transactions, built from DocNumFull; for example
            // workstation 3 and document 1042 give Receipt:3-1042.
            string refNum = "Receipt:" + DocNumFull;

            // The offer starts at the full amount still due. It can be negative when tenders
            // exceed Total or the document total is negative.
            decimal aAmt = TotalDue;

            cOpenAmountResult promptResult = new cOpenAmountResult();

            if (pTender.TenderType == "Cash")
            {
                // A negative balance in cash is accepted at once for the whole amount without a
                // prompt; a positive one goes through the cash prompt.
                if (TotalDue < 0)
                {
                    promptResult = new cOpenAmountResult(aAmt, true);
                }
                else
                    promptResult = xCashAmtPrompt.ShowForm(aAmt, true);
            }
            else if (pTender.TenderType == "Credit Card")
            {
                // Online processing runs a return when the amount is negative and a sale
                // otherwise, each for the whole amount due. Only response code "1" builds an
                // accepted result from the reply; a missing reply is logged and no tender is
                // added.
                if (cEpsSettings.UseOnline())
                {
                    cCardResponse response = null;
                    cCardTransaction transaction = new cCardTransaction();

                    if (aAmt < 0)
                    {
                        response = transaction.RunReturn(aAmt, aAmt, "", "", refNum, this.DocNum);
                    }
                    else
                        response = transaction.RunSale(aAmt, refNum, this.DocNum);

                    if (response == null)
                        cEpsLogging.WriteLogEntry("No Reply from Processor");
                    else
                    {
                        if (response.Code == "1")
                        {
                            promptResult = new cOpenAmountResult(response);
                            promptResult.Accepted = true;
                        }
                    }
                }
                else if (cEpsSettings.UseOfflineCredit())
                {
                    // Offline card entry uses one of two prompts, chosen by the setting for
                    // recording the card type; both are given the amount due.
                    if (cEpsSettings.RecordOfflineCreditType())
                        promptResult = xCreditOfflinePrompt.ShowForm(aAmt);
                    else
                        promptResult = xOpenAmount.ShowForm(aAmt);
                }
            }
            else if (pTender.TenderType == "Loyalty")
            {
            }
            else if (pTender.TenderType == "AR Charge")
            {
                // AR Charge is offered only when AllowOnAccount holds, and the offer is capped at
                // the customer's remaining AR credit. When DocType is 1 the cap becomes the
                // current on-account balance instead. Example: 150 due with 100 available offers
                // 100.
                if (this.AllowOnAccount)
                {
                    decimal availCredit = cCustomer.ArRemaining(Customer);

                    if (DocType == 1)
                        availCredit = cConvert.ToDecimal(Customer.OnAccountBalance);

                    if (availCredit < aAmt)
                        aAmt = availCredit;

                    promptResult = xOpenAmount.ShowForm(aAmt);
                }
            }
            else if (pTender.TenderType == "Store Credit")
            {
                if (this.AllowStoreCredit)
                {
                    if (CustomerCode != null)
                    {
                        if (!cCustomer.isNullEntity(Customer))
                        {
                            decimal custStoreCredit = cConvert.ToDecimal(Customer.StoreCredit);

                            // Store credit is capped at the customer's balance except when DocType
                            // is 1, where the full amount due is offered. Example: 80 due with 50
                            // of credit offers 50. It also needs AllowStoreCredit, a customer code
                            // and a loaded customer.
                            if (custStoreCredit < aAmt && DocType != 1)
                                aAmt = custStoreCredit;

                            promptResult = xOpenAmount.ShowForm(aAmt);
                        }
                    }
                }
            }
            else
                promptResult = xOpenAmount.ShowForm(aAmt);

            // Everything below runs only for an accepted result, and the tender takes the accepted
            // amount, not the amount offered.
            if (promptResult.Accepted)
            {
                cDebug.log_DocProcessing("Tender Accepted");
                cDocTenderItem newTender = new cDocTenderItem(pTender, promptResult.Amount);

                if (pTender.TenderType == "Credit Card")
                {
                    // Copies the processor reply details onto the tender; GenerateReceipt later
                    // uses them to build the charge record.
                    newTender.SetEpsFields(promptResult);
                }

                if (pTender.TenderType == "Store Credit")
                {
                    try
                    {
                        // The customer's store credit is reduced right away. RemoveTender adds it
                        // back, and an exception here is swallowed while the tender is still
                        // added.
                        decimal storeCredit = cConvert.ToDecimal(Customer.StoreCredit);
                        decimal newStoreCredit = storeCredit - newTender.Amount;

                        Customer.StoreCredit = newStoreCredit;
                    }
                    catch { }
                }

                // Added before printing, so the document handed to the printing calls already
                // contains this tender.
                TenderList.Add(newTender);

                if (pTender.TenderType == "Credit Card")
                {
                    // With itemized printing on, a merchant copy of the whole document is printed;
                    // otherwise a slip is printed, given the document and the new tender.
                    if (PrintingSettings.Default.EpsPrintItemized)
                        xrReceipt.PrintReceipt_MerchantCopy(this, false);
                    else
                        xrEpsSlip.PrintSlip(this, newTender);
                }
            }

            cDebug.log_SalesDoc("Add Tender", startTime);
        }

        /// <summary>
        /// Adds a tender for a known amount with no prompt, processor call, customer balance change
        /// or printing. Totals need no recalculation, since TotalPayments and TotalDue read
        /// TenderList directly.
        /// </summary>
        public void AddTender_Auto(Model.TenderType pTender, decimal amount)
        {
            cDocTenderItem newTender = new cDocTenderItem(pTender, amount);
            TenderList.Add(newTender);
        }

        /// <summary>
        /// Records change given back as a negative cash tender equal to TotalDue, which brings
        /// TotalDue to 0. Example: Total 20 and tenders of 25 leave TotalDue -5, so a cash tender
        /// of -5 is added. Because TotalDue is then 0, a second GenerateReceipt finds no change due
        /// and adds no second tender.
        /// </summary>
        public void AddTender_ChangeDue()
        {
            try
            {
                // Only a positive document can produce change; a negative total with extra tenders
                // adds nothing here.
                if (this.Total > 0 && this.TotalDue < 0)
                {
                    //  Add New Tender Entry
                    Model.TenderType newTender = cTenderType.getCash();

                    cDocTenderItem aTender = new cDocTenderItem(newTender, this.TotalDue);
                    TenderList.Add(aTender);
                }
            }
            catch (Exception Ex)
            {
                // Failures, such as cTenderType.getCash failing, are logged and no tender is
                // added.
                cDebug.log_Exception(Ex);
            }
        }


        /// <summary>
        /// Whether cash may be offered. With a customer code, the customer's DisableCash flag alone
        /// decides unless reading it throws, in which case the inventory group rules apply. Without
        /// a customer, DocType 1 allows cash unless the group disallows cash returns, and other
        /// types use the group's AllowCash. Any failure in those reads means not allowed.
        /// </summary>
        public Boolean AllowCash
        {
            get
            {
                Boolean retData;

                if (CustomerCode != null)
                {
                    try
                    {
                        retData = Customer.DisableCash == false;
                    }
                    catch
                    {
                        // A failed customer read falls through to the inventory group rules
                        // instead of denying cash.
                        goto bypassCustomerDisAllow;
                    }
                    // A customer flag read without error is final; the group settings are not
                    // consulted.
                    goto returnData;
                }

            bypassCustomerDisAllow:

                if (DocType == 1)
                {
                    try
                    {
                        // For DocType 1, a DisallowCashReturn that is not true, including an unset
                        // one, allows cash.
                        retData = cCompany.currentInvGroup.DisallowCashReturn != true;
                    }
                    catch
                    {
                        retData = false;
                    }
                }
                else
                {
                    try
                    {
                        retData = (Boolean)cCompany.currentInvGroup.AllowCash;
                    }
                    catch
                    {
                        retData = false;
                    }
                }

            returnData:

                return retData;
            }
        }

        /// <summary>
        /// Same order as AllowCash: the customer's DisableCheck flag first, then the group's
        /// AllowCheck. There is no separate rule for DocType 1.
        /// </summary>
        public Boolean AllowCheck
        {
            get
            {
                Boolean retData;

                if (CustomerCode != null)
                {
                    try
                    {
                        retData = Customer.DisableCheck == false;
                    }
                    catch
                    {
                        goto bypassCustomerDisAllow;
                    }

                    return retData;
                }

            bypassCustomerDisAllow:

                try
                {
                    retData = (Boolean)cCompany.currentInvGroup.AllowCheck;
                }
                catch
                {
                    retData = false;
                }

                return retData;
            }
        }

        /// <summary>
        /// Mirrors AllowCash for cards. The customer's DisableCreditCard flag comes first;
        /// otherwise DocType 1 reads the group's DisallowCreditReturn, and other types read its
        /// AllowCredit.
        /// </summary>
        public Boolean AllowCredit
        {
            get
            {
                Boolean retData;

                if (CustomerCode != null)
                {
                    try
                    {
                        retData = Customer.DisableCreditCard == false;
                    }
                    catch
                    {
                        goto bypassCustomerDisAllow;
                    }

                    goto returnData;
                }

            bypassCustomerDisAllow:

                if (DocType == 1)
                {
                    try
                    {
                        retData = cCompany.currentInvGroup.DisallowCreditReturn != true;
                    }
                    catch
                    {
                        retData = false;
                    }
                }
                else
                {
                    try
                    {
                        retData = (Boolean)cCompany.currentInvGroup.AllowCredit;
                    }
                    catch
                    {
                        retData = false;
                    }
                }

            returnData:

                return retData;
            }
        }

        /// <summary>
        /// Same order as AllowCheck: the customer's DisableGiftCard flag first, then the group's
        /// AllowGiftCard, and false when that cannot be read.
        /// </summary>
        public Boolean AllowGiftCard
        {
            get
            {
                Boolean retData;

                if (CustomerCode != null)
                {
                    try
                    {
                        retData = Customer.DisableGiftCard == false;
                    }
                    catch
                    {
                        goto bypassCustomerDisAllow;
                    }

                    goto returnData;
                }
            bypassCustomerDisAllow:

                try
                {
                    retData = (Boolean)cCompany.currentInvGroup.AllowGiftCard;
                }
                catch
                {
                    retData = false;
                }

            returnData:

                return retData;
            }
        }

        /// <summary>
        /// True only when a customer code is set, the customer is loaded and its AllowOnAccount
        /// converts to true. AddTender checks it before offering AR Charge.
        /// </summary>
        public Boolean AllowOnAccount
        {
            get
            {
                if (CustomerCode != null)
                {
                    if (!cCustomer.isNullEntity(Customer))
                    {
                        return cConvert.ToBool(Customer.AllowOnAccount);
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Does not look at the customer. DocType 1 reads the group's DisallowStoreCredit, other
        /// types read the company-wide AllowStoreCredit, and settings that cannot be read deny.
        /// AddTender still needs a loaded customer before it offers store credit.
        /// </summary>
        public Boolean AllowStoreCredit
        {
            get
            {
                if (DocType == 1)
                {
                    try
                    {
                        return cCompany.currentInvGroup.DisallowStoreCredit != true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        return (Boolean)cCompany.aCurrentCompany.AllowStoreCredit;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
        }


        /// <summary>
        /// Only DocType 0 reports that overpayment is allowed.
        /// </summary>
        public Boolean AllowOverpay
        {
            get
            {
                if (DocType == 0)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// True for DocType 0 and 1; for any other type UpdateInventory does nothing.
        /// </summary>
        public Boolean AllowUpdateInventory
        {
            get
            {
                if (DocType == 0)
                    return true;
                else if (DocType == 1)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Applies one coupon the cashier selects. A coupon that needs validation is applied only
        /// when the entered code equals the stored one. If the prompt is not continued, the coupon
        /// is not applied.
        /// </summary>
        public void ApplyCoupon()
        {
            // A null entity from the selection form means nothing is applied, but totals are still
            // recalculated below.
            Model.SaleCouponHeader aCoupon = xSelectCoupon.ShowForm();

            if (!cSaleCouponHeader.isNullEntity(aCoupon))
            {
                Boolean continue_process = true;

                if (aCoupon.UseValidation == true)
                {
                    cCouponValidationResult promptResult = xCouponValidationPrompt.ShowForm();

                    if (promptResult.IsContinue)
                    {
                        // Both codes go through cConvert.ToString and are compared as text, so
                        // only an exact match lets the coupon through.
                        string strValCode = cConvert.ToString(aCoupon.ValidationCode);
                        string strPromptCode = cConvert.ToString(promptResult.ValidationCode);

                        if (strValCode != strPromptCode)
                            continue_process = false;
                    }
                    else
                        continue_process = false;
                }

                if (continue_process)
                {
                    // A coupon that passes validation, or needs none, is applied through
                    // ProcessPromos_Single.
                    ProcessPromos_Single(aCoupon);
                }
            }

            CalcTotals();
        }

        /// <summary>
        /// Rebuilds SubTotal, Tax and Total from the lines. Each line's Tax is reset and re-summed
        /// over every entry in TaxDetails; lotto payout lines carry no tax. Tax from inclusive
        /// entries is reported in Tax but left out of Total because it is already inside the
        /// prices. Example: SubTotal 100, ReceiptDiscAmt 10 and Tax 8, of which 3 is inclusive,
        /// give Total 90 + 5 = 95.
        /// </summary>
        public void CalcTotals()
        {
            decimal subTotal = 0;
            decimal taxTotal = 0;
            decimal taxIncluded = 0;

            foreach (cDocDetailTemp item in DetailList)
            {
                subTotal += item.ExtPrice;

                //  Line Item Calc Tax
                //  Reset 
                item.Tax = 0;

                //  Process Tax Items
                //  Only for non-lotto payout
                if (item.isLottoPayout == false)
                {
                    //  For All Tax Details
                    foreach (cDocTaxItem taxDetail in this.TaxDetails)
                    {
                        decimal lineTax = taxDetail.FindTaxAmt(item);
                        item.Tax += lineTax;
                        // Inclusive amounts are collected separately so they can be taken back out
                        // of Total below.
                        if (taxDetail.isTaxInclusive) taxIncluded += lineTax;
                    }
                }

                taxTotal += item.Tax;
            }

            this.SubTotal = subTotal;
            // Tax keeps the full amount, inclusive part included, and GenerateReceipt stores it
            // that way.
            this.Tax = taxTotal;

            //  Adjust for possible receipt discount; tax-inclusive tax is already in the prices
            this.Total = this.SubTotalAdj + cConvert.ToDecimal(this.Tax - taxIncluded, 2);
        }

        /// <summary>
        /// Puts every line back to its OrigPrice and clears each line's coupon as well as the
        /// receipt discount. Totals are not recalculated here, so the caller runs CalcTotals
        /// afterwards.
        /// </summary>
        public void CancelDiscounts()
        {
            foreach (cDocDetailTemp item in DetailList)
            {
                item.Price = item.OrigPrice;
                item.SaleCouponId = null;
            }

            SaleCouponId = null;
            ReceiptDiscAmt = 0;
        }

        /// <summary>
        /// Change owed to the customer as a negative number: TotalDue when Total is positive and
        /// TotalDue is negative, otherwise 0. Example: Total 20 with 25 tendered gives -5.
        /// </summary>
        public Decimal ChangeDue
        {
            get
            {
                decimal aValue = 0;

                if (Total > 0 && this.TotalDue < 0)
                    aValue = TotalDue;

                return aValue;
            }
        }

        public String CityStateZip { get; set; }

        public Int64? CompanyCode { get; set; }

        public Model.CompanyLocation CompanyLocation { get; set; }

        public Model.Customer Customer { get; set; }

        public Int64? CustomerCode { get; set; }

        /// <summary>
        /// Empty when no customer is loaded or the name cannot be read.
        /// </summary>
        public String CustomerName
        {
            get
            {
                string retName = "";

                try
                {
                    if (!cCustomer.isNullEntity(this.Customer))
                        retName = this.Customer.Last_FirstName;
                }
                catch
                {
                }

                return retName;
            }
        }

        public List<cDocDetailTemp> DetailList { get; set; }

        public Int64 DocNum { get; set; }

        /// <summary>
        /// Workstation number and document number joined by a dash. It serves as the reference text
        /// for card transactions and inventory updates, and it is empty only when building it
        /// throws.
        /// </summary>
        public String DocNumFull
        {
            get
            {
                string retData = "";

                try
                {
                    retData = this.WkstName + "-" + cConvert.ToString(this.DocNum);
                }
                catch { }

                return retData;
            }
        }

        public DateTime docStartTime { get; set; }

        /// <summary>
        /// Create_Receipt sets 0. Type 1 changes the payment permissions, the AR and store credit
        /// caps and the paid-in-full test, and any type other than 0 or 1 turns off inventory
        /// updates.
        /// </summary>
        public Int64 DocType { get; set; }

        public Model.Employee Employee { get; set; }

        public Int64? EmployeeId { get; set; }

        /// <summary>
        /// Attaches a customer by id together with its code. When nothing is found, the current
        /// customer stays. Prices already on the lines are not recalculated.
        /// </summary>
        public void FindCustomer(String customerId)
        {
            Model.Customer aCust = cCustomer.getSingle(customerId);

            if (!cCustomer.isNullEntity(aCust))
            {
                this.Customer = aCust;
                this.CustomerCode = aCust.CustomerCode;
            }
        }

        /// <summary>
        /// Builds or updates the stored records for this receipt and returns them in one list,
        /// ready to save. It also changes the customer's AR balance. Lines,
        /// tenders and pack items that already have a stored record are reused, so running it again
        /// does not duplicate them.
        /// </summary>
        public EntityList<Entity> GenerateReceipt()
        {
            // Start time for the Generate Receipt timing entry.
            DateTime startTime = DateTime.Now;

            Model.ReceiptHeader refHeader = null;

            EntityList<Entity> results = new EntityList<Entity>();

            // The first run creates the header and keeps it in ReceiptHeader; later runs reuse it,
            // so every run writes to the same record.
            if (cReceiptHeader.isNullEntity(this.ReceiptHeader))
            {
                refHeader = Model.ReceiptHeader.Create(Form1.mPersMgr
                        , this.CompanyCode
                        , this.LocationId
                        , this.DocNum
                        , this.DocType
                        , this.EmployeeId);

                results.Add(refHeader);

                this.ReceiptHeader = refHeader;
            }
            else
            {
                refHeader = this.ReceiptHeader;
                results.Add(refHeader);
            }

            // The header figures are copied from the current totals, so CalcTotals should have run
            // first. ReceiptDateTime is stamped again on each run, and new tender records take
            // this same time.
            refHeader.ReceiptDateTime = System.DateTime.Now;
            refHeader.ChangeDue = this.ChangeDue;
            refHeader.SubTotal = this.SubTotal;
            refHeader.Tax = this.Tax;
            refHeader.Total = this.Total;
            refHeader.CustomerCode = this.CustomerCode;
            refHeader.Notes1 = this.Notes1;
            refHeader.Notes2 = this.Notes2;
            refHeader.Notes3 = this.Notes3;
            refHeader.Notes4 = this.Notes4;
            refHeader.NotesLong = this.NotesLong;

            refHeader.ReceiptType = this.DocType;


            // Change is turned into a negative cash tender before the tender loop below, so it is
            // stored with the other tenders.
            if (refHeader.ChangeDue != 0)
            {
                AddTender_ChangeDue();
            }

            decimal totalRecQty = 0;

            //  Add Receipt Detail
            foreach (cDocDetailTemp item in this.DetailList)
            {
                Model.ReceiptDetail aRecDetail = null;
                // Records whether the line had a stored record before this run. It also limits the
                // AR balance change to the first run.
                Boolean isNewDetail = item.ReceiptDetail == null;

                if (isNewDetail)
                {
                    aRecDetail = Model.ReceiptDetail.Create(Form1.mPersMgr
                        , this.CompanyCode
                        , this.InvGroupId
                        , this.LocationId
                        , this.DocNum);

                    // Item, barcode and description are written only when the record is created;
                    // price, quantity, extended price and notes below are refreshed on every run.
                    aRecDetail.ItemNum = item.ItemNum;
                    aRecDetail.Barcode = item.Barcode;
                    aRecDetail.Description = item.Description;

                    // Keeping the new record on the line lets later runs update it, and lets
                    // UpdateInventory read it.
                    item.ReceiptDetail = aRecDetail;
                }
                else
                {
                    aRecDetail = item.ReceiptDetail;
                }

                aRecDetail.OrigPrice = item.OrigPrice;
                aRecDetail.Price = item.Price;
                aRecDetail.Quantity = item.Quantity;
                aRecDetail.ExtPrice = item.ExtPrice;
                aRecDetail.Notes = item.Notes;

                // Every line's record is returned on every run, whether new or reused.
                results.Add(aRecDetail);

                // Pack records are created only for pack items that have none yet, are tied to the
                // detail's Id, and take the pack quantity as a whole number. Existing pack records
                // are neither updated nor added to the results again.
                if (item.isPackage) //  Add Pack Header
                {
                    foreach (cDocPackItem packItem in item.PackItems)
                    {
                        Model.ReceiptPackItem aRecPackItem = null;

                        if (packItem.ReceiptPackItem == null)
                        {
                            aRecPackItem = Model.ReceiptPackItem.Create(Form1.mPersMgr
                                , cCompany.CompanyCode
                                , packItem.InvGroupId
                                , packItem.ItemNum
                                , packItem.PackagesGroup.Id
                                , aRecDetail.Id);

                            aRecPackItem.Quantity = cConvert.ToInt64(packItem.Quantity);

                            packItem.ReceiptPackItem = aRecPackItem;

                            //  Add Receipt Pack Item
                            results.Add(aRecPackItem);
                        }
                    }
                }

                //  Update Customer on account balance by extended price, once, when the line
                //  is first stored
                if (item.isArPayment && isNewDetail)
                {
                    //  Subtract from Customer On Account Balance
                    decimal paidAmount = item.ExtPrice;
                    // Example: an on-account balance of 300 and an AR payment line with ExtPrice
                    // 120 leave 180.
                    decimal customerArBalance = cConvert.ToDecimal(Customer.OnAccountBalance);

                    decimal newArBalance = customerArBalance - paidAmount;

                    Customer.OnAccountBalance = newArBalance;
                }

              
                // AR payment lines do not count toward TotalRecQty; each other line adds its
                // stored quantity as returned by cConvert.ToDecimalABV.
                if (!item.isArPayment)
                {
                    //  Record Quantity  
                    decimal rqItemQty = cConvert.ToDecimalABV(aRecDetail.Quantity);
                    totalRecQty += rqItemQty;   
                }
            }

            //  Total Receipt Qty
            refHeader.TotalRecQty = totalRecQty;


            //  Add Receipt Staff
            foreach (cDocStaffItem item in StaffList)
            {
                // New staff entries get a record. Existing ones have their EmployeeId refreshed
                // and are returned again with the rest.
                if (item.ReceiptStaff == null)
                {
                    Model.ReceiptStaff aRecStaff = Model.ReceiptStaff.Create(Form1.mPersMgr
                        , this.CompanyCode
                        , this.LocationId
                        , this.DocNum
                        , item.EmployeeId);

                    item.ReceiptStaff = aRecStaff;
                    results.Add(aRecStaff);
                }
                else
                {
                    Model.ReceiptStaff aRecStaff = item.ReceiptStaff;
                    aRecStaff.EmployeeId = item.EmployeeId;

                    results.Add(aRecStaff);
                }
            }


            //  Add Used Tenders
            foreach (cDocTenderItem item in TenderList)
            {
                // Only tenders without a stored record are handled, so AR charges and card charge
                // records are created once. Tenders that were stored on an earlier run are left
                // out of the results.
                if (item.ReceiptTender == null)
                {
                    Model.ReceiptTender aRecTender = Model.ReceiptTender.Create(Form1.mPersMgr
                        , this.CompanyCode
                        , this.LocationId
                        , this.DocNum
                        , refHeader.ReceiptDateTime
                        , this.EmployeeId);

                    aRecTender.Amount = item.Amount;
                    aRecTender.TenderId = item.TenderId;
                    aRecTender.TenderType = item.TenderType;
                    aRecTender.OfflineCardType = item.CardType;
                    item.ReceiptTender = aRecTender;

                    // An AR Charge adds to the on-account balance. Example: 300 plus a 50 charge
                    // gives 350.
                    if (item.TenderType == "AR Charge")
                    {
                        //  Add to Customer On Account Balance
                        decimal paidAmount = item.Amount;
                        decimal customerArBalance = cConvert.ToDecimal(Customer.OnAccountBalance);

                        decimal newArBalance = customerArBalance + paidAmount;

                        Customer.OnAccountBalance = newArBalance;
                    }

                    if (item.TenderType == "Credit Card")
                    {
                        //  Generate Charge Header
                        if (item.AuthCode != "")
                        {
                            // A charge record is made only for a card tender whose AuthCode is not
                            // empty. It points to the new tender through its Id, and it stores an
                            // empty merchant id and terminal id.
                            Model.ReceiptCharge aCharge = Model.ReceiptCharge.Create(Form1.mPersMgr
                                , cCompany.CompanyCode
                                , this.LocationId);

                            aCharge.TenderID = aRecTender.Id;
                            aCharge.AcqRefData = item.AcqRefData;
                            aCharge.AID = item.AID;
                            aCharge.AppLabel = item.ApplicationLabel;
                            aCharge.ApprovalCode = item.AuthCode;
                            aCharge.ARC = item.ARC;
                            aCharge.CardHolderName = item.CardHolderName;
                            aCharge.CardType = item.CardType;
                            aCharge.CVM = item.CVM;
                            aCharge.Date = item.Date;
                            aCharge.EntryMethod = item.EntryMethod;
                            aCharge.IAD = item.IAD;
                            aCharge.InvoiceNumber = item.InvoiceNumber;
                            aCharge.MaskedCardNumber = item.CardNum;
                            aCharge.MerchantId = "";
                            aCharge.ProcessData = item.ProcessData;
                            aCharge.TerminalId = "";
                            aCharge.TextResponse = item.ReasonText;
                            aCharge.Time = item.Time;
                            aCharge.TimeStamp = item.TimeStamp;
                            aCharge.TimeStampUTC = item.TimeStampUtc;
                            aCharge.Token = item.Token;
                            aCharge.TransNum = item.RefNum;
                            aCharge.TSI = item.TSI;
                            aCharge.TVR = item.TVR;
                            aCharge.Voided = false;

                            results.Add(aCharge);
                        }
                    }

                    //  Add Receipt Tender
                    results.Add(aRecTender);
                }
            }

            cDebug.log_SalesDoc("Generate Receipt", startTime);

            // The list holds the header first, then the line, pack, staff, charge and tender
            // records in the order they were built.
            return results;
        }

        /// <summary>
        /// Empty when no customer is loaded or the lookup throws.
        /// </summary>
        public String getCustInfo
        {
            get
            {   
                string retInfo = "";

                try
                {
                    if (!cCustomer.isNullEntity(this.Customer))
                        retInfo = cCustomer.getCustInfo(this.Customer);
                }
                catch
                {
                }

                return retInfo;
            }
        }

        /// <summary>
        /// True when any notes field differs from "". A null value copied from a recalled header
        /// also counts, since only the empty string is tested.
        /// </summary>
        public Boolean hasDocNotes
        {
            get
            {
                if (Notes1 != "") return true;
                if (Notes2 != "") return true;
                if (Notes3 != "") return true;
                if (Notes4 != "") return true;
                if (NotesLong != "") return true;

                return false;
            }
        }

        public Int64? InvGroupId { get; set; }

        public Model.InvGroup InvGroup { get; set; }

        /// <summary>
        /// For DocType 1 the amount due is negated before the test. A negative total counts as paid
        /// only when exactly nothing is due; otherwise any amount due at or below zero counts, so
        /// overpayment still counts as paid. Example: Total 50 with 60 tendered is paid, and Total
        /// -30 with a -30 tender is paid, but with a -20 tender it is not.
        /// </summary>
        public Boolean isPaidFull
        {
            get
            {
                Boolean retValue = false;

                try
                {
                    decimal aTotal = this.Total;
                    decimal aTotalDue = this.TotalDue;

                    if (this.DocType == 1)
                        aTotalDue = 0 - aTotalDue;

                    if (aTotal < 0)
                    {
                        //  No Due
                        if (aTotalDue == 0)
                            retValue = true;
                    }
                    else
                    {
                        if (aTotalDue <= 0)
                            retValue = true;
                    }

                }
                catch { }

                return retValue;
            }
        }

        public String LocationId { get; set; }

        /// <summary>
        /// Reapplies all automatic promotions. It clears any earlier whole-receipt discount,
        /// recalculates, and loads the group's coupons. Each coupon runs against a sorted working
        /// copy of the lines, which is then written back to DetailList. The customer's global
        /// discount follows, and totals are recalculated again. A progress box stays open for the
        /// whole run.
        /// </summary>
        public void ProcessPromos()
        {
            DateTime startTime = DateTime.Now;
            DateTime subStartTime;

            cProgressBox.Show();
            cProgressBox.UpdateProgress(0, 1, "Processing Promos");

            if (this.SaleCouponId != null)
            {
                // Clearing the old whole-receipt coupon first lets the coupons below qualify
                // against prices without it; the recalculation then refreshes the line totals they
                // read.
                this.SaleCouponId = null;
                this.ReceiptDiscAmt = 0;
            }

            this.CalcTotals();

            EntityList<Model.SaleCouponHeader> dbCoupons = new EntityList<Model.SaleCouponHeader>();

            subStartTime = DateTime.Now;

            // Coupons are loaded for this document's inventory group and processed in the order
            // returned.
            dbCoupons.ReplaceRange(cSaleCouponHeader.getList(this.InvGroupId));

            cDebug.log_General("Load Promos", subStartTime);

            //  Subtime Load Simplified Item 
            subStartTime = DateTime.Now;

            // Line coupons work on cDocListItem copies, sorted with cDocListSort, rather than on
            // DetailList. UpdateDetail carries each result back afterwards.
            List<cDocListItem> tempList = cDocListItem.BuildList(this.DetailList);

            cDebug.log_General("Build Temp Item List", subStartTime);

            subStartTime = DateTime.Now;
            //  Sort List
            tempList.Sort(new cDocListSort());

            cDebug.log_General("Sort Temp Item List", subStartTime);

            subStartTime = DateTime.Now;

            string loadedCoupons = "Loaded Coupons:";

            int couponCounter = 0;
            // Total coupon count, used to scale the progress box as each coupon is handled.
            int couponCount = dbCoupons.Count;

            TimeSpan removeListItem_time = new TimeSpan();
            TimeSpan processSingleItem_time = new TimeSpan();
            TimeSpan processItemList_time = new TimeSpan();

            foreach (Model.SaleCouponHeader aItem in dbCoupons)
            {
                loadedCoupons += Environment.NewLine + aItem.DisplayName;

                //  Progress
                couponCounter++;
                cProgressBox.UpdateProgress(couponCounter, couponCount, "Processing Promos");

                // A MaxApplyCount of 0 or less counts as one application; each application is one
                // cycle of the item loop below.
                Int64 maxCouponApply = cConvert.ToInt64(aItem.MaxApplyCount);

                if (!(maxCouponApply > 0))
                    maxCouponApply = 1;

                // Coupons that cSaleCouponHeader.AllowDayOfWeekPriceLevels rejects for this
                // document are skipped completely.
                if (cSaleCouponHeader.AllowDayOfWeekPriceLevels(aItem, this))
                {
                    //  Check if entire receipt is subject to promo
                    if (aItem.IsWholeReceipt == true)
                    {
                        //  Build List of items that
                        //  can have coupon applied
                        Predicate<cDocDetailTemp> itemIsValid;

                        itemIsValid = pData =>
                    {
                        if (pData.isArPayment == true)
                            return false;

                        // Lines already carrying a positive DiscAmt do not count toward the
                        // minimum or the discount base.
                        if (pData.DiscAmt > 0)
                            return false;

                        return true;
                    };

                        List<cDocDetailTemp> foundItems = this.DetailList.FindAll(itemIsValid);
                        decimal totalApplied = 0;

                        foreach (cDocDetailTemp foundItem in foundItems)
                        {
                            totalApplied += foundItem.ExtPrice;
                        }

                        // The minimum must be strictly exceeded. The discount is a percentage of
                        // the qualifying lines only. For example, qualifying lines of 200 with
                        // Amount 10 give a discount of 20. Each coupon that qualifies replaces the
                        // previous one.
                        if (totalApplied > aItem.MinAmt)
                        {
                            // Amount is used as a percentage here whatever IsPerc says.
                            decimal discAmt = totalApplied * (cConvert.ToDecimal(aItem.Amount) / 100);
                            this.ReceiptDiscAmt = discAmt;
                            this.SaleCouponId = aItem.Id;
                        }
                    }
                    else
                    {
                        //  Build Separate List

                        //  Create Lists for Data
                        List<cDocListItem> dataList = new List<cDocListItem>();
                        List<cDocListItem> comboList = new List<cDocListItem>();
                        // Items used to meet MinQty stay in this list across cycles, so each
                        // further application needs a fresh set of qualifying items.
                        List<cDocListItem> usedList = new List<cDocListItem>();

                        //  Valid Item Predicate
                        Predicate<cDocListItem> itemIsValid;
                        itemIsValid = pItem =>
                        {
                            // Items already discounted by a coupon are not offered to another one,
                            // nor are items that counted toward the minimum in an earlier cycle.
                            if (pItem.SaleCouponId != null || usedList.Contains(pItem))
                                return false;

                            return true;
                        };

                        // Each cycle takes the items still free, counts the first MinQty matches
                        // as the condition, then discounts further matches up to the limit.
                        // Example: MinQty 2, ItemLimit 1 and MaxApplyCount 2 with five matching
                        // items. Cycle one uses items 1 and 2 and discounts item 3; cycle two uses
                        // items 4 and 5 and discounts nothing.
                        for (int cycleCount = 0; cycleCount < maxCouponApply; cycleCount++)
                        {
                            //  ---  Find Details that Match Criteria
                            dataList = tempList.FindAll(itemIsValid);

                            //  Items to match before the discount applies
                            Int64 minQtyRemaining = cConvert.ToInt64(aItem.MinQty);

                            //  Check Minimum QTY
                            if (Convert.ToInt64(aItem.MinQty) > dataList.Count)
                            {
                                //  Stop Looking for items
                                break;
                            }

                            //  Set Limit for number of items to process
                            Int64 iLimit = cConvert.ToInt64(aItem.ItemLimit);

                            // An ItemLimit of 0 or less means no limit on discounted items per
                            // cycle.
                            if (!(iLimit > 0))
                                iLimit = Int64.MaxValue;

                            decimal fAmount = cConvert.ToDecimal(aItem.Amount);
                            Boolean usePerc = cConvert.ToBool(aItem.IsPerc);

                            Boolean isMixAndMatch = cConvert.ToBool(aItem.IsMixAndMatch);
                            // comboIsBase only decides whether condition items are collected in
                            // comboList.
                            Boolean comboIsBase = isMixAndMatch && cConvert.ToBool(aItem.ComboDiscApplyBase);

                            EntityList<Model.SaleCouponFilter> searchList = new EntityList<Model.SaleCouponFilter>();
                            EntityList<Model.SaleCouponFilter> comboSearchList = new EntityList<Model.SaleCouponFilter>();

                            searchList.ReplaceRange(cSaleCouponFilter.getList(aItem));

                            if (isMixAndMatch)
                            {
                                // Mix and match tests items after the condition against a second
                                // filter list. It also replaces ItemLimit with ComboDiscQty, where
                                // 0 or less means no limit.
                                comboSearchList.ReplaceRange(cSaleCouponFilter.getList_1(aItem));

                                iLimit = cConvert.ToInt64(aItem.ComboDiscQty);
                                if (!(iLimit > 0))
                                    iLimit = Int64.MaxValue;
                            }

                            DateTime processList_begin = DateTime.Now;
                            foreach (cDocListItem item in dataList)
                            {
                                DateTime processItem_begin = DateTime.Now;

                                //  Target Items
                                Boolean isValid = false;

                                // Before MinQty is met, items are tested against the main filters;
                                // afterwards, mix and match switches to the combo filters.
                                if (isMixAndMatch && minQtyRemaining <= 0)
                                    isValid = cSaleCouponFilter.ItemIsValid(comboSearchList, item);
                                else
                                    isValid = cSaleCouponFilter.ItemIsValid(searchList, item);

                                if (isValid)
                                {
                                    // With MinQty 0 no item is used up as a condition, and every
                                    // matching item is discounted until the limit runs out.
                                    if (!(minQtyRemaining > 0))
                                    {
                                        if (iLimit > 0)
                                        {
                                            // The new price is always worked from OrigPrice, so
                                            // coupons never stack on one item: a fixed amount off,
                                            // or a percentage of OrigPrice when IsPerc is set.
                                            // Example: OrigPrice 20 and Amount 25 with IsPerc give
                                            // 15.
                                            decimal pricingChange = fAmount;

                                            if (usePerc)
                                                pricingChange = item.OrigPrice * (pricingChange / 100);

                                            item.Price = item.OrigPrice - pricingChange;
                                            // Setting the coupon id keeps this item out of later
                                            // cycles and out of later coupons in this run.
                                            item.SaleCouponId = aItem.Id;

                                            iLimit--;
                                        }
                                    }

                                    if (minQtyRemaining > 0)
                                    {
                                        minQtyRemaining--;
                                        // Condition items are not discounted in this cycle and are
                                        // never offered again in this run.
                                        usedList.Add(item);

                                        if (comboIsBase)
                                            comboList.Add(item);
                                    }
                                    
                                }

                                processSingleItem_time = processSingleItem_time.Add(DateTime.Now.Subtract(processItem_begin));
                            }

                            processItemList_time = processItemList_time.Add(DateTime.Now.Subtract(processList_begin));
                        }
                    }
                }
            }

            cDebug.log_General("Remove Temp Item from List", removeListItem_time);
            cDebug.log_General("Process Temp Item", processSingleItem_time);
            cDebug.log_General("Process Temp Item List", processItemList_time);

            cDebug.log_General("Process Promo Headers", subStartTime);

            subStartTime = DateTime.Now;

            //  Update Item Info with Coupon Info
            foreach (cDocListItem item in tempList)
            {
                // Any non-null line that UpdateDetail returns is appended to DetailList.
                cDocDetailTemp newItem = item.UpdateDetail();

                if (newItem != null)
                {
                    this.DetailList.Add(newItem);
                }
            }

            cDebug.log_General("Update detailList", subStartTime);
            subStartTime = DateTime.Now;

            //  If Customer
            //  --  Check for Customer Global Discount
            if (this.CustomerCode != null)
            {
                // With a customer and any DocType except 1, a customer global discount reprices
                // each line that is not an AR payment and whose DiscPerc is below the customer's
                // percentage. The new price comes from OrigPrice and overrides any earlier price.
                // Example: OrigPrice 40 at 10 percent gives 36. An exception while reading the
                // customer skips the whole step.
                if (this.DocType != 1)
                {
                    try
                    {
                        if (this.Customer.IsGlobalDisc == true)
                        {
                            decimal custDiscPerc = cConvert.ToDecimal(this.Customer.GlobalDiscPerc);

                            foreach (cDocDetailTemp item in this.DetailList)
                            {
                                if (item.isArPayment)
                                {
                                    //  Pass
                                }
                                else
                                {

                                    if (item.DiscPerc < custDiscPerc)
                                    {
                                        item.DiscPerc = custDiscPerc;

                                        //  Update Price
                                        decimal adjAmt = item.OrigPrice * (custDiscPerc / 100);
                                        item.Price = item.OrigPrice - adjAmt;
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
            cDebug.log_General("Process Customer Discounts", subStartTime);

            subStartTime = DateTime.Now;
            
            // Recalculates so that line coupon prices, global discounts and the receipt discount
            // all reach the totals.
            this.CalcTotals();

            // Closed only on this path; an exception thrown earlier in the method leaves the
            // progress box open.
            cProgressBox.Close();

            cDebug.log_General("ProcessPromos", startTime);
        }

        /// <summary>
        /// Applies one chosen coupon with the same rules as ProcessPromos, and copies the coupon
        /// prices back to DetailList.
        /// </summary>
        private void ProcessPromos_Single(Model.SaleCouponHeader vHeader)
        {
            //  Build Temp Item List
            List<cDocListItem> tempList = cDocListItem.BuildList(this.DetailList);

            // Unlike ProcessPromos, this method does not clear an earlier receipt discount, does
            // not sort the copy with cDocListSort, shows no progress and does not recalculate;
            // ApplyCoupon recalculates after it returns. A MaxApplyCount of 0 or less again counts
            // as one application.
            Int64 maxCouponApply = cConvert.ToInt64(vHeader.MaxApplyCount);

            if (!(maxCouponApply > 0))
                maxCouponApply = 1;

            if (cSaleCouponHeader.AllowDayOfWeekPriceLevels(vHeader, this))
            {
                //  Check if entire receipt is subject to promo
                if (vHeader.IsWholeReceipt == true)
                {
                    //  Build List of items that
                    //  can have coupon applied
                    Predicate<cDocDetailTemp> itemIsValid;

                    itemIsValid = pData =>
                    {
                        if (pData.isArPayment == true)
                            return false;

                        if (pData.DiscAmt > 0)
                            return false;

                        return true;
                    };

                    // A qualifying whole-receipt coupon replaces any receipt discount already set.
                    List<cDocDetailTemp> foundItems = this.DetailList.FindAll(itemIsValid);
                    decimal totalApplied = 0;

                    foreach (cDocDetailTemp foundItem in foundItems)
                    {
                        totalApplied += foundItem.ExtPrice;
                    }

                    // As in ProcessPromos, the discount is a percentage of the qualifying lines
                    // once they strictly exceed MinAmt.
                    if (totalApplied > vHeader.MinAmt)
                    {
                        decimal discAmt = totalApplied * (cConvert.ToDecimal(vHeader.Amount) / 100);
                        this.ReceiptDiscAmt = discAmt;
                        this.SaleCouponId = vHeader.Id;
                    }

                }
                else
                {
                    //  Build Separate List
                    //  Create Lists for Data
                    List<cDocListItem> dataList = new List<cDocListItem>();
                    List<cDocListItem> comboList = new List<cDocListItem>();
                    List<cDocListItem> usedList = new List<cDocListItem>();

                    //  Valid Item Predicate
                    Predicate<cDocListItem> itemIsValid;
                    // Items discounted by any coupon, including ones applied earlier and carried
                    // into the copies, and items used to meet MinQty are excluded.
                    itemIsValid = pItem =>
                    {
                        if (pItem.SaleCouponId != null || usedList.Contains(pItem))
                            return false;

                        return true;
                    };

                    // Same cycle rules as ProcessPromos: MinQty matches are used up as the
                    // condition, then up to the limit of further matches are repriced from
                    // OrigPrice.
                    for (int cycleCount = 0; cycleCount < maxCouponApply; cycleCount++)
                    {
                        //  ---  Find Details that Match Criteria
                        dataList = tempList.FindAll(itemIsValid);

                        //  Items to match before the discount applies
                        Int64 minQtyRemaining = cConvert.ToInt64(vHeader.MinQty);

                        //  Check Minimum QTY
                        if (Convert.ToInt64(vHeader.MinQty) > dataList.Count)
                        {
                            //  Stop Looking for items
                            break;
                        }

                        //  Set Limit for number of items to process
                        Int64 iLimit = cConvert.ToInt64(vHeader.ItemLimit);

                        if (!(iLimit > 0))
                            iLimit = Int64.MaxValue;

                        decimal fAmount = cConvert.ToDecimal(vHeader.Amount);
                        Boolean usePerc = cConvert.ToBool(vHeader.IsPerc);

                        Boolean isMixAndMatch = cConvert.ToBool(vHeader.IsMixAndMatch);
                        Boolean comboIsBase = isMixAndMatch && cConvert.ToBool(vHeader.ComboDiscApplyBase);

                        EntityList<Model.SaleCouponFilter> searchList = new EntityList<Model.SaleCouponFilter>();
                        EntityList<Model.SaleCouponFilter> comboSearchList = new EntityList<Model.SaleCouponFilter>();

                        searchList.ReplaceRange(cSaleCouponFilter.getList(vHeader));

                        if (isMixAndMatch)
                        {
                            comboSearchList.ReplaceRange(cSaleCouponFilter.getList_1(vHeader));

                            // Mix and match uses ComboDiscQty in place of ItemLimit, where 0 or
                            // less means no limit.
                            iLimit = cConvert.ToInt64(vHeader.ComboDiscQty);
                            if (!(iLimit > 0))
                                iLimit = Int64.MaxValue;
                        }

                        foreach (cDocListItem item in dataList)
                        {
                            //  Target Items
                            Boolean isValid = false;

                            if (isMixAndMatch && minQtyRemaining <= 0)
                                isValid = cSaleCouponFilter.ItemIsValid(comboSearchList, item);
                            else
                                isValid = cSaleCouponFilter.ItemIsValid(searchList, item);

                            if (isValid)
                            {
                                if (!(minQtyRemaining > 0))
                                {
                                    if (iLimit > 0)
                                    {
                                        decimal pricingChange = fAmount;

                                        if (usePerc)
                                            pricingChange = item.OrigPrice * (pricingChange / 100);

                                        item.Price = item.OrigPrice - pricingChange;
                                        item.SaleCouponId = vHeader.Id;

                                        iLimit--;
                                    }
                                }

                                if (minQtyRemaining > 0)
                                {
                                    minQtyRemaining--;
                                    usedList.Add(item);

                                    if (comboIsBase)
                                        comboList.Add(item);
                                }

                            }
                        }
                    }
                }
            }

            //  Update Item Info with Coupon Info
            foreach (cDocListItem item in tempList)
            {
                // Copies coupon prices back to the matching lines, and appends any non-null line
                // UpdateDetail returns.
                cDocDetailTemp newItem = item.UpdateDetail();

                if (newItem != null)
                {
                    this.DetailList.Add(newItem);
                }
            }
        }

        /// <summary>
        /// Reverses a tender's side effects before it is removed. A card is refunded through the
        /// processor and store credit goes back to the customer. A card that the processor does not
        /// refund returns false, so the tender stays.
        /// </summary>
        public Boolean RemoveTender(cDocTenderItem aItem)
        {
            decimal refund = aItem.Amount;

            if (aItem.TenderType == "Credit Card")
            {
                try
                {
                    cCardResponse response = null;

                    cCardTransaction transaction = new cCardTransaction();
                    // Refunds the full tender amount against the original card tender, with
                    // DocNumFull in the reference text.
                    response = transaction.RunReturn(refund, aItem, $"Receipt: {DocNumFull}", this.DocNum);

                    if (response == null)
                    {
                        cEpsLogging.WriteLogEntry("No Reply from Processor");
                    }
                    else
                    {
                        // Only response code "1" allows removal. No reply, any other code or an
                        // exception returns false.
                        if (response.Code == "1")
                            return true;
                    }
                }
                catch (Exception Ex)
                {
                    cDebug.log_Eps($"Exception voiding EPS transaction. Message: {Ex.Message}");
                }

                return false;
            }

            // Store credit goes back to the customer. Example: 20 left after a 30 tender becomes
            // 50.
            if (aItem.TenderType == "Store Credit")
            {
                if (this.CustomerCode != null)
                {
                    if (!cCustomer.isNullEntity(Customer))
                    {
                        try
                        {
                            decimal storeCredit = cConvert.ToDecimal(Customer.StoreCredit);
                            decimal newStoreCredit = storeCredit + aItem.Amount;

                            Customer.StoreCredit = newStoreCredit;
                            return true;
                        }
                        catch { }
                    }
                }
            }

            // Other tender types, and store credit without a loaded customer, return true without
            // any reversal.
            return true;
        }


        public List<cDocStaffItem> StaffList { get; set; }

        /// <summary>
        /// First staff entry, or null when the list is empty or missing.
        /// </summary>
        public cDocStaffItem Staff_Primary
        {
            get
            {
                try
                {
                    if (this.StaffList.Count > 0)
                        return this.StaffList[0];

                    return null;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Null when there is no primary staff entry.
        /// </summary>
        public Int64? Staff_PrimaryId
        {
            get
            {
                try
                {
                    return this.Staff_Primary.EmployeeId;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Trimmed display name of the inventory group, or empty when it cannot be read.
        /// </summary>
        public String StoreName {
            get
            {
                string retName = "";

                try
                {
                    retName = InvGroup.DisplayName.Trim();
                }
                catch { }

                return retName;
            }
        }

        public Decimal SubTotal { get; set;  }

        /// <summary>
        /// SubTotal minus the receipt discount, converted to two places. Example: 57.50 minus 5.75
        /// gives 51.75.
        /// </summary>
        public Decimal SubTotalAdj
        {
            get
            {
                decimal aTotal = this.SubTotal;

                try
                {
                    aTotal = aTotal - cConvert.ToDecimal(this.ReceiptDiscAmt);
                }
                catch { }


                return cConvert.ToDecimal(aTotal, 2);
            }
        }

        public decimal Tax { get; set; }

        public Boolean TaxExempt { get; set; }

        public Model.TaxGroups TaxGroup
        {
            get
            {
                return taxGroup;
            }
            set
            {
                // Replacing the group also replaces TaxGroupId and rebuilds TaxDetails, so the
                // next CalcTotals uses the new rates.
                this.taxGroup = value;
                this.TaxGroupId = value.TaxGroupId;
                this.TaxDetails = cDocTaxItem.BuildList(value);
            }
        }

        /// <summary>
        /// The tax entries CalcTotals loops over for each line; they are rebuilt whenever TaxGroup
        /// is set.
        /// </summary>
        public List<cDocTaxItem> TaxDetails { get; set; }

        public Int64? TaxGroupId { get; set; }

        /// <summary>
        /// Rate from the current tax group, or 0 when no group is set or reading it fails.
        /// </summary>
        public decimal Tax_FoodTaxRate
        {
            get
            {
                try
                {
                    return cConvert.ToDecimal(this.TaxGroup.FoodTaxRate);
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Per-item setting of the current tax group, or false when it cannot be read.
        /// </summary>
        public Boolean Tax_isPerItem
        {
            get
            {
                try
                {
                    return cConvert.ToBool(this.TaxGroup.IsPerItem);
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Restocking fee from the current tax group, or 0 when it cannot be read.
        /// </summary>
        public decimal Tax_RestockingFee
        {
            get
            {
                try
                {
                    return cConvert.ToDecimal(this.TaxGroup.RestockingFee);
                }
                catch
                {
                    return 0;
                }
            }
        }


        public List<cDocTenderItem> TenderList { get; set; }

        public Decimal Total { get; set; }

        /// <summary>
        /// Receipt discount plus, for each line, the drop from original to current extended price.
        /// Example: ReceiptDiscAmt 5 and a line going from 40 to 36 give 9.
        /// </summary>
        public decimal TotalDiscounts
        {
            get
            {
                decimal discountSum = cConvert.ToDecimal(this.ReceiptDiscAmt);

                foreach (cDocDetailTemp item in this.DetailList)
                {
                    decimal diffAmt = cConvert.ToDecimal(item.OrigExtPrice) - cConvert.ToDecimal(item.ExtPrice);

                    discountSum += diffAmt;
                }

                return discountSum;
            }
        }

        /// <summary>
        /// Total minus all tenders, where a negative result means overpaid. It uses Total as of the
        /// last CalcTotals.
        /// </summary>
        public decimal TotalDue
        {
            get
            {
                decimal retTotal = 0;

                try
                {
                    retTotal = this.Total - this.TotalPayments;
                }
                catch  { }

                return retTotal;
            }
        }
        /// <summary>
        /// Negative tenders, such as change given, are included, so after AddTender_ChangeDue the
        /// sum equals Total.
        /// </summary>
        public decimal TotalPayments
        {
            get
            {
                decimal tenderTotal = 0;

                try
                {
                    foreach (cDocTenderItem item in TenderList)
                    {
                        tenderTotal += item.Amount;
                    }
                }
                catch { }

                return tenderTotal;
            }
        }

        /// <summary>
        /// Reduces stock for each line through cQtyUpdate, using the line's ReceiptDetail, so
        /// GenerateReceipt must have linked it. A line without one, or any failure, is skipped
        /// without notice. Non-inventory and lotto payout lines change nothing, and a negative
        /// quantity produces a positive update.
        /// </summary>
        public void UpdateInventory()
        {
            if (AllowUpdateInventory)
            {
                String miscUpdates = "";

                //  Update quantity records
                foreach (cDocDetailTemp item in DetailList)
                {
                    try
                    {
                        Model.ReceiptDetail newDetail = item.ReceiptDetail;
                        
                        if (newDetail.Inventory.IsNonInventory == true)
                        {
                            miscUpdates += "Non Inventory Item Processed.";
                        }
                        else if(newDetail.isLottoPayout)
                        {
                            miscUpdates += "Lotto Payout Processed.";
                        }
                        else
                        {
                            if (newDetail.Inventory.IsPackage == true)
                            {
                                EntityList<Model.ReceiptPackItem> packItems = new EntityList<Model.ReceiptPackItem>();
                                packItems.ReplaceRange(cReceiptPackItem.getList(newDetail));

                                // Each component drops by its per-package quantity times the line
                                // quantity. Example: 3 per package and 2 packages sold give -6.
                                foreach (Model.ReceiptPackItem subItem in newDetail.ReceiptPackItems)
                                {
                                    Int64 updateQty = cConvert.ToInt64(subItem.Quantity);

                                    updateQty = updateQty * cConvert.ToInt64(newDetail.Quantity);
                                    Int64 fixUpdate = 0 - updateQty;

                                    cQtyUpdate.UpdateQty(subItem.ItemNum, newDetail.InvGroupId, fixUpdate, $"Receipt: {DocNumFull}", "POS Sales");
                                }
                            }
                            else if (newDetail.Inventory.IsUOMSubItem == true)
                            {
                                // A UOM sub item reduces its parent by line quantity times
                                // UOMQtyMultiplyer, as a whole number; when no parent is found,
                                // nothing changes. Example: 2 sold with a multiplier of 12 reduce
                                // the parent by 24.
                                Inventory uomParent = cInventory.getSingle(newDetail.Inventory.UOMParentItemNum);

                                if (Object.ReferenceEquals(null, uomParent))
                                {
                                    //  Pass
                                }
                                else
                                {
                                    decimal parentQty = cConvert.ToDecimal(newDetail.Quantity);
                                    decimal uomMultiplyer = cConvert.ToDecimal(newDetail.Inventory.UOMQtyMultiplyer);

                                    parentQty *= uomMultiplyer;
                                    Int64 fixUpdate = 0 - cConvert.ToInt64(parentQty);

                                    cQtyUpdate.UpdateQty(uomParent.ItemNum, newDetail.InvGroupId, fixUpdate, $"Receipt: {DocNumFull}", "POS Sales");
                                }
                            }
                            else
                            {
                                // Ordinary items drop by the line quantity converted to a whole
                                // number.
                                Int64 fixUpdate = 0 - cConvert.ToInt64(newDetail.Quantity);

                                cQtyUpdate.UpdateQty(newDetail.ItemNum, newDetail.InvGroupId, fixUpdate, $"Receipt: {DocNumFull}", "POS Sales");
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Clears the display, shows every line's description and price in list order, then the
        /// receipt-level discount.
        /// </summary>
        public void UpdatePoleDisplay()
        {
            cPoleDisplaySwitch.Clear_Full();

            //  Load Details
            foreach (cDocDetailTemp item in this.DetailList)
            {
                cPoleDisplaySwitch.Show_DescAndPrice(item);
            }

            //  Check for Receipt Level Discounts
            cPoleDisplaySwitch.Show_ReceiptDiscAmt(this);
        }

        /// <summary>
        /// Trimmed user name of the document's employee, or empty when it cannot be read.
        /// </summary>
        public String Username
        {
            get
            {
                string retName = "";

                try
                {
                    retName = Employee.UserName.Trim();
                }
                catch { }

                return retName;
            }
        }

        /// <summary>
        /// Trimmed StoreNum of the workstation location, or empty when it cannot be read;
        /// DocNumFull then starts with a dash.
        /// </summary>
        public String WkstName
        {
            get
            {
                string retName = "";

                try
                {
                    retName = CompanyLocation.StoreNum.Trim();
                }
                catch { }

                return retName;
            }
        }

        /// <summary>
        /// Builds a blank document and asks the server for the next receipt number for the company
        /// and the new document's location, which becomes DocNum. The server result is cast to
        /// cReceiptNum, so any other return type throws here.
        /// </summary>
        public static cDocHeaderTemp Create_Receipt()
        {
            cDocHeaderTemp retItem = new cDocHeaderTemp();

            //  Get Next Num
            object numInfo = Form1.mPersMgr.InvokeServerMethod(Model.ReceiptHeader.getNextReceiptNum,
                cCompany.CompanyCode, retItem.LocationId);

            cReceiptNum outInfo = (cReceiptNum)numInfo;

            retItem.DocNum = outInfo.DocNum;

            //  Document Type Sale
            retItem.DocType = 0;

            return retItem;
        }
        #endregion //    End Methods

    }


}
