/*
 * Sends card sales, returns and voids to the payment processor named by the EpsSettings processor
 * string and returns that processor's cCardResponse. Every run method follows the same path: it
 * opens a journal entry, reads the processor name, and tests it against each name in turn. Only
 * the matching branch sets the response, and that branch often shows the result in a response box
 * or logs it. The method then writes the response to the journal and returns it. If no branch
 * matches, the response returned is null. Overloads that take pReceiptNum pass that number on to
 * the DataCap calls.
 */
using System;
using IdeaBlade.Persistence;

using Model;

using DevExpress.XtraEditors;

using FrontEndV1_4.Settings;


namespace FrontEndV1_4.EpsClasses
{
    /// <summary>
    /// Has no fields; each call reads the processor setting again, so a changed setting takes
    /// effect on the next transaction.
    /// </summary>
    public class cCardTransaction
    {      

        #region Run Sale Methods...
        /// <summary>
        /// Charges amount and returns the chosen processor's response. docName is used only for the
        /// closing journal entry. For Mercury TranSentry, the amount charged is the one confirmed
        /// in the amount form, which may differ from the amount passed in.
        /// </summary>
        public cCardResponse RunSale(decimal amount, string docName)
        {
            // Stays null unless a branch or the catch below sets it.
            cCardResponse response = null;
            // Paired with the journal_Eps call just before the return.
            cDebug.journal_EpsStart();

            string cTest = "";
            try
            {
                // If reading the setting throws, cTest stays empty and no branch matches. The
                // method then returns the Error response built in the catch.
                cTest = EpsSettings.Default.processor;
            }
            catch (Exception)
            {
                response = new cCardResponse();
                response.CmdStatus = "Error";
            }

            // No action is taken, so the response stays null.
            if (cTest == "Heartland")
            {
                 
            }
            if (cTest == "Authorize.net")
            {
                cEPSTransaction t = new cEPSTransaction();
                // The amount goes to the processor as its default decimal string.
                response = t.CreditCardTransaction(PersistenceManager.DefaultManager, amount.ToString());
                // Authorize.net results are logged by Code, while Mercury results below are logged
                // by CmdStatus.
                if (response != null) cEpsLogging.WriteCardSaleResult(response.Code);
            }
            if (cTest == "None")
            {
                cCardNoProcessor t = new cCardNoProcessor();
                // With no processor configured, cCardNoProcessor produces the response locally
                // from the amount.
                response = t.RunTrans(amount);
            }
            if (cTest == "Mercury TranSentry")
            {
                // The form lets the user confirm or change the amount; if Proceed is false, no
                // call is made and the response stays null.
                cGiftCardGetAmount amountMessage = xGiftCardAmount.ShowForm2(amount, true);
                if (amountMessage.Proceed)
                {
                    // The voiceAuth temporary setting switches from a normal sale to a voice
                    // authorization for the same amount.
                    if (FrontEndV1_4.Settings.TempSettings.Default.voiceAuth)
                    {
                        response = cMercuryPaymentSwitch.ProcessVoiceAuth(amountMessage.Amount);
                    }
                    else
                    {
                        response = cMercuryPaymentSwitch.ProcessSale(amountMessage.Amount);
                    }

                    // An empty CmdStatus means no response box is shown.
                    if (response.CmdStatus != "")
                    {
                        if (response.IsSwipe)
                        {
                            XtraMessageBox.Show("Test");   
                        }
                        xEPSResponseBox.ShowForm(response);

                    }
                }
                // Skipped when the user cancelled the amount form, because response is still null.
                if (response != null) cEpsLogging.WriteCardSaleResult(response.CmdStatus);
            }

            if (cTest == "DataCap")
            {
                // Built before the loop so that the loop condition always has an object to test.
                response = new cCardResponse();
                int attempts = 0;

                // Repeats the DataCap sale while it ends in "Error", whether that came from an
                // exception or from the processor, at most three times in all.
                do
                {
                    try
                    {
                        // isEMV picks the EMV device path or the plain credit path; this overload
                        // has no receipt number, so the EMV call gets null.
                        if (cDataCapSecureDevice.isEMV())
                            response = cDataCap.Process_EMVSale(amount, null);
                        else
                            response = cDataCap.Process_CreditSale(amount);

                        // The response box is shown on each attempt that ends with a status,
                        // including an Error that is about to be retried.
                        if (response.CmdStatus != "")
                        {
                            xEPSResponseBox.ShowForm(response);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception becomes an Error response, so the loop condition sends it
                        // round for another attempt.
                        cEpsLogging.WriteLogEntry("EPS Exception. Message: " + ex.Message);
                        response = new cCardResponse();
                        response.CmdStatus = "Error";
                    }
                } while (response.CmdStatus == "Error" && ++attempts < 3);
            }

            // Records the final response, which is null when no branch ran.
            cDebug.journal_Eps(response, docName);

            return response;
        }

        /// <summary>
        /// Works like the overload without a receipt number, except in the DataCap branch. There
        /// the sale is tried only once, pReceiptNum goes to the processor, and the exception
        /// handler keeps an Approved status instead of replacing it.
        /// </summary>
        public cCardResponse RunSale(decimal amount, string docName, long? pReceiptNum)
        {
            cCardResponse response = null;
            cDebug.journal_EpsStart();

            string cTest = "";
            try
            {
                cTest = EpsSettings.Default.processor;
            }
            catch (Exception)
            {
                // As in the other overload, cTest stays empty here, so this Error response is the
                // one returned.
                response = new cCardResponse();
                response.CmdStatus = "Error";
            }

            if (cTest == "Heartland")
            {
                 
            }
            if (cTest == "Authorize.net")
            {
                cEPSTransaction t = new cEPSTransaction();
                response = t.CreditCardTransaction(PersistenceManager.DefaultManager, amount.ToString());
                if (response != null) cEpsLogging.WriteCardSaleResult(response.Code);
            }
            if (cTest == "None")
            {
                cCardNoProcessor t = new cCardNoProcessor();
                response = t.RunTrans(amount);
            }
            if (cTest == "Mercury TranSentry")
            {
                cGiftCardGetAmount amountMessage = xGiftCardAmount.ShowForm2(amount, true);
                if (amountMessage.Proceed)
                {
                    if (FrontEndV1_4.Settings.TempSettings.Default.voiceAuth)
                    {
                        response = cMercuryPaymentSwitch.ProcessVoiceAuth(amountMessage.Amount);
                    }
                    else
                    {
                        response = cMercuryPaymentSwitch.ProcessSale(amountMessage.Amount);
                    }

                    if (response.CmdStatus != "")
                    {
                        if (response.IsSwipe)
                        {
                            XtraMessageBox.Show("Test");
                        }
                        xEPSResponseBox.ShowForm(response);
                        
                    }
                }
                if (response != null) cEpsLogging.WriteCardSaleResult(response.CmdStatus);
            }

            if (cTest == "DataCap")
            {
                // Built first so that a non-null object reaches the catch even if the processor
                // call is never reached.
                response = new cCardResponse();

                // This line is written only when the EPS debug setting is on, as
                // cEpsLogging.WriteLogEntry checks it.
                cEpsLogging.WriteLogEntry("User initiated DataCap Credit Sale Transaction.");

                try
                {
                    if (cDataCapSecureDevice.isEMV())
                        response = cDataCap.Process_EMVSale(amount, pReceiptNum);
                    else
                        response = cDataCap.Process_CreditSale(amount, pReceiptNum);

                    if (response.CmdStatus != "")
                    {
                        xEPSResponseBox.ShowForm(response);
                    }
                }
                catch (Exception ex)
                {
                    cEpsLogging.WriteLogEntry("EPS Exception. Message: " + ex.Message);
                    cEpsLogging.WriteLogEntry("EPS Exception. StackTrace: " + ex.StackTrace);
                    // Covers a processor call that returned null: reading CmdStatus then throws,
                    // and response is still null here.
                    if (response == null)
                        response = new cCardResponse();
                    // If the exception came after an approval, for example while showing the
                    // response box, the Approved status is kept and only other statuses become
                    // Error.
                    if (response.CmdStatus != "Approved")
                        response.CmdStatus = "Error";
                }
            }

            cDebug.journal_Eps(response, docName);

            return response;
        }
        #endregion

        #region Run Return Methods...
        /// <summary>
        /// Refunds amount through the configured processor. aReturn holds the original charges:
        /// Authorize.net receives the whole list, Mercury uses only the first entry's Token, and
        /// DataCap ignores it. Unlike RunSale, the processor setting is read without a try, so an
        /// exception there reaches the caller.
        /// </summary>
        public cCardResponse RunReturn(decimal amount, EntityList<ReceiptCharge> aReturn, string docName)
        {
            string cTest = EpsSettings.Default.processor;
            cCardResponse response = null;

            cDebug.journal_EpsStart();

            if (cTest == "Heartland")
            {

            }
            if (cTest == "Authorize.net")
            {
                cEPSTransaction t = new cEPSTransaction();
                response = t.RefundTransaction(PersistenceManager.DefaultManager, aReturn, amount.ToString());
                if (response != null) cEpsLogging.WriteCardSaleResult(response.Code);
            }
            if (cTest == "None")
            {
                cCardNoProcessor t = new cCardNoProcessor();
                response = t.RunTrans(amount);
            }
            if (cTest == "Mercury TranSentry")
            {
                // With at least one original charge, its Token lets Mercury return against the
                // stored card; with an empty list, a return without a token is run instead.
                if (aReturn.Count > 0)
                {
                    response = cMercuryPaymentSwitch.ProcessReturn(amount, aReturn[0].Token);
                    if (response.CmdStatus != "") xEPSResponseBox.ShowForm(response);
                }
                else
                {
                    response = cMercuryPaymentSwitch.ProcessReturn(amount);
                    if (response.CmdStatus != "") xEPSResponseBox.ShowForm(response);
                }
                if (response != null) cEpsLogging.WriteCardSaleResult(response.CmdStatus);
            }

            if (cTest == "DataCap")
            {
                // Without a receipt number, the EMV return gets null and the credit return gets
                // only the amount.
                if (cDataCapSecureDevice.isEMV())
                    response = cDataCap.Process_EMVReturn(amount, null);
                else
                    response = cDataCap.Process_CreditReturn(amount);
                if (response.CmdStatus != "")
                {
                    xEPSResponseBox.ShowForm(response);
                }
            }

            cDebug.journal_Eps(response, docName);

            return response;
        }

        /// <summary>
        /// Works like the RunReturn above, but passes pReceiptNum to DataCap and picks the DataCap
        /// call by the sign of amount.
        /// </summary>
        public cCardResponse RunReturn(decimal amount, EntityList<ReceiptCharge> aReturn, string docName, long? pReceiptNum)
        {
            string cTest = EpsSettings.Default.processor;
            cCardResponse response = null;

            cDebug.journal_EpsStart();

            if (cTest == "Heartland")
            {

            }
            if (cTest == "Authorize.net")
            {
                cEPSTransaction t = new cEPSTransaction();
                response = t.RefundTransaction(PersistenceManager.DefaultManager, aReturn, amount.ToString());
                if (response != null) cEpsLogging.WriteCardSaleResult(response.Code);
            }
            if (cTest == "None")
            {
                cCardNoProcessor t = new cCardNoProcessor();
                response = t.RunTrans(amount);
            }
            if (cTest == "Mercury TranSentry")
            {
                if (aReturn.Count > 0)
                {
                    response = cMercuryPaymentSwitch.ProcessReturn(amount, aReturn[0].Token);
                    if (response.CmdStatus != "") xEPSResponseBox.ShowForm(response);
                }
                else
                {
                    response = cMercuryPaymentSwitch.ProcessReturn(amount);
                    if (response.CmdStatus != "") xEPSResponseBox.ShowForm(response);
                }
                if (response != null) cEpsLogging.WriteCardSaleResult(response.CmdStatus);
            }

            if (cTest == "DataCap")
            {
                // A negative amount runs a return; zero or a positive amount runs a sale. For
                // example, -12.50 goes to Process_EMVReturn or Process_CreditReturn, while 0 goes
                // to Process_EMVSale or Process_CreditSale.
                if (amount < 0)
                {
                    if (cDataCapSecureDevice.isEMV())
                        response = cDataCap.Process_EMVReturn(amount, pReceiptNum);
                    else
                        response = cDataCap.Process_CreditReturn(amount, pReceiptNum);
                }
                else
                {
                    if (cDataCapSecureDevice.isEMV())
                        response = cDataCap.Process_EMVSale(amount, pReceiptNum);
                    else
                        response = cDataCap.Process_CreditSale(amount, pReceiptNum);
                }
                if (response.CmdStatus != "")
                {
                    xEPSResponseBox.ShowForm(response);
                }
            }

            cDebug.journal_Eps(response, docName);

            return response;
        }

        /// <summary>
        /// Refunds against one tender item. Authorize.net receives the item's FullAmount, converted
        /// with cConvert.ToDecimalVar, and its RefNum. Mercury receives its Token. DataCap picks
        /// return or sale by sign in the opposite way to the EntityList overload.
        /// </summary>
        public cCardResponse RunReturn(decimal amount, FrontEndV1_4.Helper_Classes.cDocTenderItem aReturn, string docName, long? pReceiptNum)
        {
            string cTest = EpsSettings.Default.processor;
            cCardResponse response = null;

            cDebug.journal_EpsStart();

            if (cTest == "Heartland")
            {

            }
            if (cTest == "Authorize.net")
            {
                cEPSTransaction t = new cEPSTransaction();
                response = t.RefundTransaction(PersistenceManager.DefaultManager, cConvert.ToDecimalVar(aReturn.FullAmount), aReturn.RefNum, amount.ToString());
                if (response != null) cEpsLogging.WriteCardSaleResult(response.Code);
            }
            if (cTest == "None")
            {
                cCardNoProcessor t = new cCardNoProcessor();
                response = t.RunTrans(amount);
            }
            if (cTest == "Mercury TranSentry")
            {
                // A null tender item falls back to a Mercury return without a token.
                if (aReturn != null)
                {
                    response = cMercuryPaymentSwitch.ProcessReturn(amount, aReturn.Token);
                    if (response.CmdStatus != "") xEPSResponseBox.ShowForm(response);
                }
                else
                {
                    response = cMercuryPaymentSwitch.ProcessReturn(amount);
                    if (response.CmdStatus != "") xEPSResponseBox.ShowForm(response);
                }
                if (response != null) cEpsLogging.WriteCardSaleResult(response.CmdStatus);
            }

            if (cTest == "DataCap")
            {
                // The tender's amount: a charge (positive) is returned to the card, a refund is
                // charged again.
                if (amount > 0)
                {
                    // For example, 15.00 runs a return of 15.00, while 0 or -15.00 falls to the
                    // sale branch below.
                    if (cDataCapSecureDevice.isEMV())
                        response = cDataCap.Process_EMVReturn(amount, pReceiptNum);
                    else
                        response = cDataCap.Process_CreditReturn(amount, pReceiptNum);
                }
                else
                {
                    if (cDataCapSecureDevice.isEMV())
                        response = cDataCap.Process_EMVSale(amount, pReceiptNum);
                    else
                        response = cDataCap.Process_CreditSale(amount, pReceiptNum);
                }
                if (response.CmdStatus != "")
                {
                    xEPSResponseBox.ShowForm(response);
                }
            }

            cDebug.journal_Eps(response, docName);

            return response;
        }

        /// <summary>
        /// Takes the refund details as separate values instead of an entity or tender item.
        /// amountFull and refNum go to Authorize.net, token goes to Mercury, and the DataCap branch
        /// follows the same sign rule as the EntityList overload with pReceiptNum.
        /// </summary>
        public cCardResponse RunReturn(decimal amount, decimal? amountFull, string refNum, string token, string docName, long? pReceiptNum)
        {
            string cTest = EpsSettings.Default.processor;
            cCardResponse response = null;

            cDebug.journal_EpsStart();

            if (cTest == "Heartland")
            {

            }
            if (cTest == "Authorize.net")
            {
                cEPSTransaction t = new cEPSTransaction();
                response = t.RefundTransaction(PersistenceManager.DefaultManager, amountFull, refNum, amount.ToString());
                if (response != null) cEpsLogging.WriteCardSaleResult(response.Code);
            }
            if (cTest == "None")
            {
                cCardNoProcessor t = new cCardNoProcessor();
                response = t.RunTrans(amount);
            }
            if (cTest == "Mercury TranSentry")
            {
                // A null or empty token both lead to the return without a token.
                if (token != null && token != "")
                {
                    response = cMercuryPaymentSwitch.ProcessReturn(amount, token);
                    if (response.CmdStatus != "") xEPSResponseBox.ShowForm(response);
                }
                else
                {
                    response = cMercuryPaymentSwitch.ProcessReturn(amount);
                    if (response.CmdStatus != "") xEPSResponseBox.ShowForm(response);
                }
                if (response != null) cEpsLogging.WriteCardSaleResult(response.CmdStatus);
            }

            if (cTest == "DataCap")
            {
                // Negative runs a return, while zero or positive runs a sale.
                if (amount < 0)
                {
                    if (cDataCapSecureDevice.isEMV())
                        response = cDataCap.Process_EMVReturn(amount, pReceiptNum);
                    else
                        response = cDataCap.Process_CreditReturn(amount, pReceiptNum);
                }
                else
                {
                    if (cDataCapSecureDevice.isEMV())
                        response = cDataCap.Process_EMVSale(amount, pReceiptNum);
                    else
                        response = cDataCap.Process_CreditSale(amount, pReceiptNum);
                }
                if (response.CmdStatus != "")
                {
                    xEPSResponseBox.ShowForm(response);
                }
            }

            cDebug.journal_Eps(response, docName);

            return response;
        }
        #endregion

        #region Run Void Methods...
        /// <summary>
        /// Voids the original charge. There is no "None" branch, so with that setting the response
        /// stays null. The closing journal entry gets an empty name instead of docName.
        /// </summary>
        public cCardResponse RunVoid(ReceiptCharge aOriginal, decimal amount, string docName)
        {
            string cTest = EpsSettings.Default.processor;
            cCardResponse response = null;

            cDebug.journal_EpsStart();

            if (cTest == "Heartland")
            {

            }
            if (cTest == "Authorize.net")
            {
                cEPSTransaction t = new cEPSTransaction();
                // The Authorize.net void needs only the original charge; amount is not passed.
                response = t.VoidTransaction(aOriginal);   
                if (response != null) cEpsLogging.WriteCardSaleResult(response.Code);
            }
            if (cTest == "Mercury TranSentry")
            {
                // Mercury receives both the original charge and the amount.
                response = cMercuryPaymentSwitch.ProcessVoid(aOriginal, amount);
                if (response.CmdStatus != "") xEPSResponseBox.ShowForm(response);
                if (response != null) cEpsLogging.WriteCardSaleResult(response.CmdStatus);
            }

            if (cTest == "DataCap")
            {
                // The EMV void also needs the original's AcqRefData and ProcessData, while the
                // credit void needs only TransNum and ApprovalCode.
                if (cDataCapSecureDevice.isEMV())
                    response = cDataCap.Process_EMVVoidSale(amount, null, aOriginal.TransNum, aOriginal.ApprovalCode, aOriginal.AcqRefData, aOriginal.ProcessData);
                else
                    response = cDataCap.Process_CreditVoidSale(amount, aOriginal.TransNum, aOriginal.ApprovalCode);
                if (response.CmdStatus != "")
                {
                    xEPSResponseBox.ShowForm(response);
                }
            }

            cDebug.journal_Eps(response, "");

            return response;
        }

        /// <summary>
        /// Works like the RunVoid above, except that pReceiptNum goes to the non-EMV DataCap void;
        /// the EMV void still gets null for it.
        /// </summary>
        public cCardResponse RunVoid(ReceiptCharge aOriginal, decimal amount, string docName, long? pReceiptNum)
        {
            string cTest = EpsSettings.Default.processor;
            cCardResponse response = null;

            cDebug.journal_EpsStart();

            if (cTest == "Heartland")
            {

            }
            if (cTest == "Authorize.net")
            {
                cEPSTransaction t = new cEPSTransaction();
                response = t.VoidTransaction(aOriginal);   
                if (response != null) cEpsLogging.WriteCardSaleResult(response.Code);
            }
            if (cTest == "Mercury TranSentry")
            {
                response = cMercuryPaymentSwitch.ProcessVoid(aOriginal, amount);
                if (response.CmdStatus != "") xEPSResponseBox.ShowForm(response);
                if (response != null) cEpsLogging.WriteCardSaleResult(response.CmdStatus);
            }

            if (cTest == "DataCap")
            {
                if (cDataCapSecureDevice.isEMV())
                    response = cDataCap.Process_EMVVoidSale(amount, null, aOriginal.TransNum, aOriginal.ApprovalCode, aOriginal.AcqRefData, aOriginal.ProcessData);
                else
                    response = cDataCap.Process_CreditVoidSale(amount, aOriginal.TransNum, aOriginal.ApprovalCode, pReceiptNum);
                if (response.CmdStatus != "")
                {
                    xEPSResponseBox.ShowForm(response);
                }
            }

            cDebug.journal_Eps(response, "");

            return response;
        }
        #endregion

        #region Close Card Batch
        /// <summary>
        /// Reads the processor setting, but every branch is empty, so calling it has no further
        /// effect.
        /// </summary>
        public void CloseBatch()
        {
            string cTest = EpsSettings.Default.processor;
            if (cTest == "Heartland")
            {

            }
            if (cTest == "Authorize.net")
            {
                
            }
            if (cTest == "None")
            {

            }
        }
        #endregion

        #region Utiltity functions...
        /// <summary>
        /// Returns true when the original charge is judged to be past the settlement cut-off. Any
        /// exception, from reading the setting or converting TimeStamp, leaves the result false.
        /// </summary>
        public bool ChargeIsBatched(ReceiptCharge aOriginal) 
        {
            bool result = false;
            
            try
            {
                // Only the time of day of this setting is used below; its date part plays no role.
                DateTime targetBatchClosing = EpsSettings.Default.SettlementCutOff;
                DateTime originalTimestamp = cConvert.ToDateTime(aOriginal.TimeStamp);

                // A charge from an earlier day always counts as batched. For today's charges, the
                // cut-off and the charge time of day are compared as whole times, and a later
                // cut-off decides. For example, with a cut-off of 22:00:00 and a charge at
                // 21:59:59, 22:00:00 > 21:59:59, so the result is true.
                if (DateTime.Today.Date > originalTimestamp.Date) result = true;
                else if (targetBatchClosing.TimeOfDay > originalTimestamp.TimeOfDay) result = true;
                else result = false;
            }
            catch { }

            // Reached with false when the try threw before result was set.
            return result;
        }
        #endregion
    }
}
