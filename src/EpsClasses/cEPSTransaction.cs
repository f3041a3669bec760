/*
 * Runs credit card sales, voids and refunds for a point-of-sale front end against the
 * Authorize.Net gateway, in two styles. The dialog methods show a swipe form, derive the card
 * number and type from track data, and check the amount or the last four digits against the
 * original charge. They then call the older methods, which build a posted query string, send it
 * over HTTP and parse the reply into a shared response field. The AuthNet methods instead build
 * request objects from the AuthorizeNet library and send them through its card-present gateway,
 * with voids and credits falling back on each other. Results are copied by an Eval method into the
 * single cCardResponse field that most methods return, with the card number masked.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using Model;
using DevExpress.XtraEditors;
using System.Web.Services;
using System.Security.Cryptography.X509Certificates;
using System.Drawing.Printing;
using System.ServiceModel;
using FrontEndV1_4.Settings;
using FrontEndV1_4.Prompts;
using AuthorizeNet;

namespace FrontEndV1_4.EpsClasses
{
	/// <summary>
	/// Holds per-transaction state in fields, so one instance carries the card, the posted query
	/// and the parsed reply between the build, send and evaluate steps. Later calls on the same
	/// instance overwrite that state and return the same response object.
	/// </summary>
	public class cEPSTransaction
	{
	  private PersistenceManager mPersMgr;
	  private EntityList<ReceiptCharge> mReturnCharge;
    private string TestString;
    /// <summary>
    /// Set to the charge whose masked last four digits matched the swiped card in ValidateRefund.
    /// </summary>
    private ReceiptCharge mOrigTrans = null;

    /// <summary>
    /// Builders and parser for the older query-string path: mTransaction turns card info or a
    /// charge into aTransaction, and mParseResp fills mResponse from the gateway reply.
    /// </summary>
    cEPSBuildTransaction mTransaction = new cEPSBuildTransaction();
    cParseResponse      mParseResp = new cParseResponse();
    cResponse           mResponse = new cResponse();
    /// <summary>
    /// Card being processed. ProcessCard and ProcessRefund set it, the older Eval methods mask its
    /// number, and the process methods replace it with a new instance when they finish.
    /// </summary>
    cCardInfo	  mCardInfo = new cCardInfo();

    /// <summary>
    /// Result object filled by the Eval methods and returned by the process methods. It is never
    /// replaced, so a second call on the same instance overwrites what an earlier caller received.
    /// </summary>
    cCardResponse aCardResponse = new cCardResponse();
    /// <summary>
    /// Post body built by mTransaction and read by readHtmlPage(url), so it must be set before
    /// RunTransaction is called.
    /// </summary>
    string aTransaction = "";
    /// <summary>
    /// Set only while AuthNetVoid(cCardInfo) falls back to a credit. This stops AuthNetCredit from
    /// answering a failed credit with another void, so the two cannot call each other without end.
    /// </summary>
    private bool mInCreditFallback = false;

    #region credit card sale

    /// <summary>
    /// Open the Swipe Card form and get a mCardInfo object
    /// </summary>
    public cCardResponse CreditCardTransaction(PersistenceManager passedin, string mAmount)
		{
			cCardInfo aCardInfo = new cCardInfo();
      // This local hides the field of the same name; the object returned comes from the separate
      // instance created below.
      cCardResponse aCardResponse = new cCardResponse();

      // The dialog fills aCardInfo with swiped track data or with a typed card number.
      xSwipeCard aFrm = new xSwipeCard(aCardInfo);
      aFrm.ShowDialog();

      bool SwipeIsValid = false;
      bool IsSwipe = true;

      // Either track or a typed number makes the input usable; a typed number marks it as not a
      // swipe.
      if (aCardInfo.Track1 != "")
      {
        SwipeIsValid = true;
      }
      if (aCardInfo.Track2 != "")
      {
        SwipeIsValid = true;
      }
      if (aCardInfo.CardNum != "")
      {
        SwipeIsValid = true;
        IsSwipe = false;
      }
      if (SwipeIsValid)
      {
        if (IsSwipe)
        {
          XtraMessageBox.Show("test1");
        }

        // mAmount must parse as a number or Convert throws. The cashier may change the amount in
        // xOpenAmount, but its absolute value may not exceed mAmount. For example, with mAmount
        // "50.00" an entry of 30 charges 30 and records 50.00 as FullAmount, while an entry of 60
        // returns null without contacting the gateway.
        double openAmount = Convert.ToDouble(mAmount);
        decimal dvalueAmount = Convert.ToDecimal(mAmount);
        openAmount = xOpenAmount.OpenWindow(openAmount);
        decimal dnewAmount = Math.Abs(Convert.ToDecimal(openAmount));

        if (dnewAmount <= dvalueAmount)
        {
          aCardInfo.Amount = openAmount.ToString();
          aCardInfo.TransType = "AUTH_CAPTURE";
          // A fresh instance runs the sale through the older query-string path, so its fields stay
          // apart from this one. ProcessCard returns that instance's response object.
          cEPSTransaction aEPSt = new cEPSTransaction();
          aCardResponse = aEPSt.ProcessCard(aCardInfo);
          // Copies the result into this instance's field and shows the response box.
          EvalResponse(aCardResponse);
          aCardResponse.FullAmount = dvalueAmount.ToString();
          aCardInfo = new cCardInfo();

          aEPSt = null;
          SwipeIsValid = false;

          return aCardResponse;
        }
        else
          return null;

      }
      else
      {
        return null;
      }
    }

    #endregion

    #region processvoid

    /// <summary>
    /// Voids an earlier charge after the cashier swipes the same card. The swipe must match the
    /// last four digits stored on the charge; otherwise the empty response created here is returned
    /// without anything being sent.
    /// </summary>
    public cCardResponse VoidTransaction(ReceiptCharge aOriginal)
    {
      cCardResponse aCardResponse = new cCardResponse();

      cCardInfo aCardInfo = new cCardInfo();
      xSwipeCard aFrm = new xSwipeCard(aCardInfo);
      aFrm.ShowDialog();

      bool SwipeIsValid = false;

      if (aCardInfo.Track1 != "")
      {
        SwipeIsValid = true;
      }
      if (aCardInfo.Track2 != "")
      {
        SwipeIsValid = true;
      }
      if (aCardInfo.CardNum != "")
      {
        SwipeIsValid = true;
      }
      if (SwipeIsValid)
      {

        // Derives CardNum from track data and sets CardType; a typed number is kept as entered
        // when both tracks are empty.
        BuildCardInfo(aCardInfo);
        string StringNum;

        // CardNum needs at least four characters here, or Substring throws.
        StringNum = aCardInfo.CardNum.Substring(aCardInfo.CardNum.Length - 4, 4);

        bool validRefund = ValidateRefund(StringNum, aOriginal);

        if (validRefund)
        {
          decimal dAmount = cConvert.ToDecimal(aOriginal.ReceiptTender.Amount);
          aCardInfo.Amount = dAmount.ToString();
          aCardInfo.TransType = "VOID";
          aCardInfo.RefTransType = aOriginal.TransNum;
          // ProcessVoid builds its request from the stored charge itself.
          aCardResponse = ProcessVoid(aOriginal);
          EvalResponse(aCardResponse);
        }
      }
      return aCardResponse;
    }

    #endregion

    #region processvoid amount

    /// <summary>
    /// Same as the overload above, except that the amount placed on aCardInfo comes from the caller
    /// rather than from the charge's tender.
    /// </summary>
    public cCardResponse VoidTransaction(ReceiptCharge aOriginal, decimal amount)
    {
      cCardResponse aCardResponse = new cCardResponse();

      cCardInfo aCardInfo = new cCardInfo();
      xSwipeCard aFrm = new xSwipeCard(aCardInfo);
      aFrm.ShowDialog();

      bool SwipeIsValid = false;

      if (aCardInfo.Track1 != "")
      {
        SwipeIsValid = true;
      }
      if (aCardInfo.Track2 != "")
      {
        SwipeIsValid = true;
      }
      if (aCardInfo.CardNum != "")
      {
        SwipeIsValid = true;
      }
      if (SwipeIsValid)
      {

        BuildCardInfo(aCardInfo);
        string StringNum;

        StringNum = aCardInfo.CardNum.Substring(aCardInfo.CardNum.Length - 4, 4);

        bool validRefund = ValidateRefund(StringNum, aOriginal);

        if (validRefund)
        {
          decimal dAmount = amount;
          aCardInfo.Amount = dAmount.ToString();
          aCardInfo.TransType = "VOID";
          aCardInfo.RefTransType = aOriginal.TransNum;
          aCardResponse = ProcessVoid(aOriginal);
          EvalResponse(aCardResponse);
        }
      }
      return aCardResponse;
    }

    #endregion

    #region processreturn

    /// <summary>
    /// Refunds against the first charge in the list; an empty list makes the indexer throw.
    /// </summary>
    public cCardResponse RefundTransaction(PersistenceManager passedin, EntityList<ReceiptCharge> aReturnCharge, string mAmount)
    {
      return RefundTransaction(passedin, aReturnCharge[0], mAmount);
    }
    /// <summary>
    /// Takes the full amount from the charge's tender and the original transaction number from the
    /// charge.
    /// </summary>
    public cCardResponse RefundTransaction(PersistenceManager passedin, ReceiptCharge vCharge, string mAmount)
    {
      return RefundTransaction(passedin, vCharge.ReceiptTender.Amount , vCharge.TransNum, mAmount);
    }
    /// <summary>
    /// Refunds part or all of a charge after a swipe. The absolute value of mAmount must not exceed
    /// amtFull: with amtFull 40, "25" is sent as a CREDIT that references transNum, while "45"
    /// shows a message and returns null. An invalid swipe is written to the trace and also returns
    /// null.
    /// </summary>
    public cCardResponse RefundTransaction(PersistenceManager passedin, decimal? amtFull, string transNum, string mAmount)
    {

      mPersMgr = passedin;

      cCardInfo aCardInfo = new cCardInfo();

      cCardResponse aCardResponse = new cCardResponse();

      xSwipeCard aFrm = new xSwipeCard(aCardInfo);
      aFrm.ShowDialog();

      bool SwipeIsValid = false;

      if (aCardInfo.Track1 != "")
      {
        SwipeIsValid = true;
      }
      if (aCardInfo.Track2 != "")
      {
        SwipeIsValid = true;
      }
      if (aCardInfo.CardNum != "")
      {
        SwipeIsValid = true;
      }

      if (SwipeIsValid)
      {
        BuildCardInfo(aCardInfo);
        string StringNum;

        // CardNum needs at least five characters here, or Substring throws.
        StringNum = aCardInfo.CardNum.Substring(aCardInfo.CardNum.Length - 5, 4);

	      double dvalueAmount = Convert.ToDouble(mAmount);
        decimal dvalueAmount2 = cConvert.ToDecimal(amtFull);

        decimal dnewAmount = Math.Abs(Convert.ToDecimal(dvalueAmount));

		    if (dnewAmount <= dvalueAmount2)
		    {
		      // The string is sent as given, not its absolute value.
		      aCardInfo.Amount = mAmount;
		      aCardInfo.TransType = "CREDIT";
		      aCardInfo.RefTransType = transNum;
		      aCardResponse = ProcessRefund(aCardInfo);
					EvalResponse(aCardResponse);
		      aCardInfo = new cCardInfo();
		      aTransaction = null;
		      SwipeIsValid = false;

					return aCardResponse;
		    }
		    else
		    {
					string message = "Amount cannot be larger than original transaction amount.";
					TraceFns.WriteLineIf(true, message);
					XtraMessageBox.Show(message);

          return null;
				}
      }
      else
      {
        TraceFns.WriteLineIf(true, "Not a valid swipe");
      }

			return null;
		}

    #endregion
		
		#region internal methods

		private bool ValidateRefund(string SwipeNum)
    {
      string mTempNum = "";

      for (int i = 0; i < mReturnCharge.Count; i++)
      {
        string mAccNum = mReturnCharge[i].MaskedCardNumber.Trim();
        mTempNum = mAccNum.Substring(mAccNum.Length - 4, 4);
        if (SwipeNum == mTempNum)
        {
		      mOrigTrans = mReturnCharge[i];
		      return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Compares the swiped last four digits with the last four characters of the charge's trimmed
    /// masked number and records the charge in mOrigTrans on a match. A masked number shorter than
    /// four characters makes Substring throw.
    /// </summary>
    private bool ValidateRefund(string SwipeNum, ReceiptCharge pOriginal)
    {
      string mTempNum = "";

        string mAccNum = pOriginal.MaskedCardNumber.Trim();
        mTempNum = mAccNum.Substring(mAccNum.Length - 4, 4);
        if (SwipeNum == mTempNum)
        {
          mOrigTrans = pOriginal;
          return true;
        }
        else
          return false;
    }

    #endregion

    #region new processes

    #region process card

    /// <summary>
    /// Sends an authorize-and-capture sale through the AuthorizeNet card-present gateway. Track
    /// data takes precedence; when neither track is set, the sale is keyed from the card number and
    /// expiry.
    /// </summary>
    public cCardResponse AuthNetRunSale(cCardInfo pCardInfo)
    {
      CardPresentAuthorizeAndCaptureRequest cardRequest = null;

      // A track counts only when it is neither null nor empty.
      if (
          (pCardInfo.Track1 != null & pCardInfo.Track1 != "")
          | (pCardInfo.Track2 != null & pCardInfo.Track2 != "")
          )
      {
        cardRequest = new CardPresentAuthorizeAndCaptureRequest(
            cConvert.ToDecimal(pCardInfo.Amount),
            pCardInfo.Track1,
            pCardInfo.Track2
            );
      }
      else
      {
        cardRequest = new CardPresentAuthorizeAndCaptureRequest(
        cConvert.ToDecimal(pCardInfo.Amount),
        pCardInfo.CardNum,
        pCardInfo.ExpMonth,
        pCardInfo.ExpYear
        );
        
        // The manual CVV2, ZIP and tax values are one-shot: each is copied into the request and
        // then cleared, so it does not carry into the next keyed sale.
        if (TempSettings.Default.manualCVV2 != "")
        {
          cardRequest.CardCode = TempSettings.Default.manualCVV2;
          TempSettings.Default.manualCVV2 = "";
        }
        if (TempSettings.Default.manualZipCode != "")
        {
          cardRequest.Zip = TempSettings.Default.manualZipCode;
          TempSettings.Default.manualZipCode = "";
        }
        if (TempSettings.Default.manualTax != "")
        {
          cardRequest.Tax = TempSettings.Default.manualTax;
          TempSettings.Default.manualTax = "";
        }
      }

      // Login, transaction key and test mode are read from EpsSettings on every call.
      CardPresentGateway gateway = new CardPresentGateway(
              EpsSettings.Default.x_login,
              EpsSettings.Default.x_tran_key,
              cConvert.ToBool(EpsSettings.Default.x_test_request)
              );

      CardPresentResponse response = (CardPresentResponse)gateway.Send(cardRequest);
      // Fills the shared aCardResponse, which is the object this method returns.
      EvalResponse(response);
      response = null;
      mCardInfo = new cCardInfo();
      pCardInfo = new cCardInfo();
      return aCardResponse;

    }

    /// <summary>
    /// Builds the request the same way as AuthNetRunSale but asks for authorization only, and
    /// leaves out the manual CVV2, ZIP and tax values.
    /// </summary>
    public cCardResponse AuthNetAuthOnly(cCardInfo pCardInfo)
    {
      CardPresentAuthorizationRequest cardRequest = null;

      if (
          (pCardInfo.Track1 != null & pCardInfo.Track1 != "")
          | (pCardInfo.Track2 != null & pCardInfo.Track2 != "")
          )
      {
        cardRequest = new CardPresentAuthorizationRequest(
          cConvert.ToDecimal(pCardInfo.Amount),
            pCardInfo.Track1,
            pCardInfo.Track2
            );
      }
      else
      {
        cardRequest = new CardPresentAuthorizationRequest(
        cConvert.ToDecimal(pCardInfo.Amount),
        pCardInfo.CardNum,
        pCardInfo.ExpMonth,
        pCardInfo.ExpYear
        );
      }

      CardPresentGateway gateway = new CardPresentGateway(
              EpsSettings.Default.x_login,
              EpsSettings.Default.x_tran_key,
              cConvert.ToBool(EpsSettings.Default.x_test_request)
              );

      CardPresentResponse response = (CardPresentResponse)gateway.Send(cardRequest);
      EvalResponse(response);
      response = null;
      mCardInfo = new cCardInfo();
      pCardInfo = new cCardInfo();
      return aCardResponse;
    }

    /// <summary>
    /// Captures a previously authorized amount using the approval code stored on the charge.
    /// </summary>
    public cCardResponse AuthNetCaptureOnly(ReceiptCharge passedin)
    {
      CardPresentCaptureOnly cardRequest = new CardPresentCaptureOnly(
            passedin.ApprovalCode
            );

      CardPresentGateway gateway = new CardPresentGateway(
              EpsSettings.Default.x_login,
              EpsSettings.Default.x_tran_key,
              cConvert.ToBool(EpsSettings.Default.x_test_request)
              );

      CardPresentResponse response = (CardPresentResponse)gateway.Send(cardRequest);
      EvalResponse(response);
      response = null;
      mCardInfo = new cCardInfo();
      return aCardResponse;
    }

    /// <summary>
    /// Voids the transaction named by RefTransType. A response code of 3 is taken as a refused
    /// void, and the same card details are sent as a credit instead. mInCreditFallback is set for
    /// that call and reset in finally even if the credit throws, and the credit's own EvalResponse
    /// supplies the result.
    /// </summary>
    public cCardResponse AuthNetVoid(cCardInfo pCardInfo)
    {

      CardPresentVoid cardRequest = new CardPresentVoid(pCardInfo.RefTransType);
      cardRequest.CardNum = pCardInfo.CardNum;
      cardRequest.ExpDate = pCardInfo.ExpDate;
      cardRequest.Amount = pCardInfo.Amount;

      CardPresentGateway gateway = new CardPresentGateway(
              EpsSettings.Default.x_login,
              EpsSettings.Default.x_tran_key,
              cConvert.ToBool(EpsSettings.Default.x_test_request)
              );

      CardPresentResponse response = (CardPresentResponse)gateway.Send(cardRequest);

      if (response.ResponseCode == "3") {
		  
        mInCreditFallback = true;
        try
        {
          AuthNetCredit(pCardInfo);
        }
        finally
        {
          mInCreditFallback = false;
        }
      }
      else
      EvalResponse(response);

      response = null;
      mCardInfo = new cCardInfo();
      pCardInfo = new cCardInfo();
      return aCardResponse;
    }

    /// <summary>
    /// Voids by the charge's transaction number. A response code of 3 sends a credit for the same
    /// charge instead, and that credit's result fills aCardResponse.
    /// </summary>
    public cCardResponse AuthNetVoid(ReceiptCharge passedin)
    {
      CardPresentVoid cardRequest = new CardPresentVoid(
          passedin.TransNum
          );

      CardPresentGateway gateway = new CardPresentGateway(
              EpsSettings.Default.x_login,
              EpsSettings.Default.x_tran_key,
              cConvert.ToBool(EpsSettings.Default.x_test_request)
              );

      CardPresentResponse response = (CardPresentResponse)gateway.Send(cardRequest);

      if (response.ResponseCode == "3")
      {
        AuthNetCredit(passedin);
      }
      else
      EvalResponse(response);
      response = null;
      mCardInfo = new cCardInfo();
      return aCardResponse;
    }
    #endregion
    #region credit
    /// <summary>
    /// Credits the referenced transaction. A response code of 3 triggers a void of the same
    /// transaction unless this call is itself the void's fallback. The credit's response is
    /// evaluated after that void returns, so aCardResponse ends with the credit's result. For
    /// example, if a void returns 3 and its fallback credit also returns 3, no second void is sent
    /// because mInCreditFallback is set.
    /// </summary>
    public cCardResponse AuthNetCredit(cCardInfo pCardInfo)
    {
      CardPresentCredit cardRequest = new CardPresentCredit(pCardInfo.RefTransType);
      cardRequest.CardNum = pCardInfo.CardNum;
      cardRequest.ExpDate = pCardInfo.ExpDate;
      cardRequest.Amount = pCardInfo.Amount;

      CardPresentGateway gateway = new CardPresentGateway(
              EpsSettings.Default.x_login,
              EpsSettings.Default.x_tran_key,
              cConvert.ToBool(EpsSettings.Default.x_test_request)
              );

      CardPresentResponse response = (CardPresentResponse)gateway.Send(cardRequest);
      if (response.ResponseCode == "3")
      {
		 
        if (!mInCreditFallback)
          AuthNetVoid(pCardInfo);

        
      }
      EvalResponse(response);
      
      response = null;
      mCardInfo = new cCardInfo();
      pCardInfo = new cCardInfo();
      return aCardResponse;
    }

    /// <summary>
    /// Credits the charge's transaction using its masked card number. A reason code of 50 sends a
    /// void for the same charge before the credit response is evaluated, so the credit's result is
    /// what remains in aCardResponse.
    /// </summary>
    public cCardResponse AuthNetCredit(ReceiptCharge passedin)
    {
      CardPresentCredit cardRequest = new CardPresentCredit(passedin.TransNum);
      cardRequest.CardNum = passedin.MaskedCardNumber;

      CardPresentGateway gateway = new CardPresentGateway(
              EpsSettings.Default.x_login,
              EpsSettings.Default.x_tran_key,
              cConvert.ToBool(EpsSettings.Default.x_test_request)
              );

      CardPresentResponse response = (CardPresentResponse)gateway.Send(cardRequest);

      if (response.ResponseReasonCode == "50")
      {
        AuthNetVoid(passedin);
      }
      EvalResponse(response);

      response = null;
      mCardInfo = new cCardInfo();
      return aCardResponse;
    }
    #endregion
    #endregion

    #region old processes

    #region process card

    /// <summary>
    /// mCardInfo must be set before BuildQuery and EvalResponse, since both read it. aTransaction
    /// carries the query to RunTransaction, which fills mResponse. Reassigning passedin only
    /// changes the local parameter.
    /// </summary>
    public cCardResponse ProcessCard(cCardInfo passedin)
		{
      mCardInfo = passedin;
      aTransaction = mTransaction.BuildQuery(mCardInfo);
      RunTransaction();
		  EvalResponse();
      mCardInfo = new cCardInfo();
      passedin = new cCardInfo();
      return aCardResponse;
		}

    #endregion

    #region process void

    /// <summary>
    /// Voids from the stored charge; EvalVoidResponse takes the card number and amount from the
    /// charge rather than from mCardInfo.
    /// </summary>
    public cCardResponse ProcessVoid(ReceiptCharge passedin)
    {
      aTransaction = mTransaction.BuildVoid(passedin);
      RunTransaction();
      EvalVoidResponse(passedin);
      mCardInfo = new cCardInfo();
      return aCardResponse;
    }

	  #endregion

    #region process return

    public cCardResponse ProcessRefund(cCardInfo passedin)
		{
		  mCardInfo = passedin;
		  aTransaction = mTransaction.BuildReturn( mCardInfo );
		  RunTransaction();

      // A reason code of 50 on the credit makes the same card info be resent as a VOID. mResponse
      // then holds the void's reply, and that reply is what EvalRefundResponse reports.
      if (mResponse.ReasonCode == "50")
      {
        mCardInfo.TransType = "VOID";
        aTransaction = mTransaction.BuildReturn(mCardInfo);
        RunTransaction();
      }

		  EvalRefundResponse();
      mCardInfo = new cCardInfo();
      passedin = new cCardInfo();
		  return aCardResponse;
		}
    
    #endregion

	  /// <summary>
	  /// Posts aTransaction as form-encoded data to url and returns the reply body. A failure while
	  /// writing the body returns the exception's message; any other failure returns EpsSettings
	  /// ErrorMsg, which RunTransaction treats as no connection.
	  /// </summary>
	  public string readHtmlPage(string url)
		{
		string returnResults = "";

		try
		{
			String postData = aTransaction;

			StreamWriter requestWriter = null;
			var objWebrequest = (HttpWebRequest) WebRequest.Create(url);
			objWebrequest.Method = "POST";
			objWebrequest.ContentLength = postData.Length;
			objWebrequest.ContentType = "application/x-www-form-urlencoded";


			try
			{
			requestWriter = new StreamWriter(objWebrequest.GetRequestStream());
			requestWriter.Write(postData);
			}
			catch (Exception e)
			{
			return e.Message;
			}
			finally
			{
			requestWriter.Close();
			}

			var responseResults = (HttpWebResponse) objWebrequest.GetResponse();

			using (StreamReader responseReader = new StreamReader(responseResults.GetResponseStream()))
			{
          returnResults = responseReader.ReadToEnd();
				responseReader.Close();
			}
		}
			catch (Exception)
		{
        returnResults = EpsSettings.Default.ErrorMsg;
      }
		return returnResults;
		}

    /// <summary>
    /// Works like readHtmlPage(url) but posts the given XML body. A WebException or any other
    /// failure after the body is written returns ErrorMsg.
    /// </summary>
    public string readHtmlPage(string url, string pTransaction)
		{
      string returnResults = "";

			try
			{
				String postData = pTransaction;

				StreamWriter requestWriter = null;
				var objWebrequest = (HttpWebRequest) WebRequest.Create(url);
				objWebrequest.Method = "POST";
				objWebrequest.ContentLength = postData.Length;
				objWebrequest.ContentType = "text/xml; charset=utf-8";


				try
				{
					requestWriter = new StreamWriter(objWebrequest.GetRequestStream());
					requestWriter.Write(postData);
				}
				catch (Exception e)
				{
					return e.Message;
				}
				finally
				{
					requestWriter.Close();
				}

				var responseResults = (HttpWebResponse) objWebrequest.GetResponse();

				using (StreamReader responseReader = new StreamReader(responseResults.GetResponseStream()))
				{
          returnResults = responseReader.ReadToEnd();
					responseReader.Close();
				}
			}
			catch (WebException we)
			{
				if (we.Response != null)
				{
					Stream responseStream = we.Response.GetResponseStream();
					StreamReader rd = new StreamReader(responseStream);
					string strResults = rd.ReadToEnd();
				}
        returnResults = EpsSettings.Default.ErrorMsg;
			}
			catch (Exception)
			{
            returnResults = EpsSettings.Default.ErrorMsg;
      }
      return returnResults;
		}

    #endregion

    #region eval response

    /// <summary>
    /// Picks the endpoint: the configured AuthNet_Url, a built-in live address when that setting is
    /// empty, or a fixed test address whenever x_test_request is true, which overrides the
    /// configured one.
    /// </summary>
    private void RunTransaction()
		{
			var url = EpsSettings.Default.AuthNet_Url;

      if (url == "")
        url = "https://secure2.authorize.net/gateway/transact.dll";
      if (cConvert.ToBool(EpsSettings.Default.x_test_request))
        TestString = readHtmlPage("https://test.authorize.net/gateway/transact.dll");
      else
  			TestString = readHtmlPage(url);
			// A reply equal to ErrorMsg becomes response code 3 with a connection message. The
			// other fields of mResponse keep what they held before.
			if (TestString == EpsSettings.Default.ErrorMsg)
			{
				mResponse.Code       = "3";
				mResponse.ReasonText = "No Connection to Payment Gateway";

				return;
			}
      // Parses the reply into mResponse, which all the older Eval methods read.
      mParseResp.HandleResponseCP(mResponse, TestString);
		}

		/// <summary>
		/// Masks every character of mCardInfo.CardNum except the last four, so a 16-digit number
		/// becomes twelve asterisks followed by its last four digits. It then copies mResponse's
		/// fields and also uses TransId as RefNum.
		/// </summary>
		private void EvalResponse()
		{

			string mTempCard = "";
			string toCut;

			for (int i = 0; i < mCardInfo.CardNum.Length - 4; i++)
			{
				mTempCard += "*";
			}
			toCut = cConvert.getSubstring(mCardInfo.CardNum, mCardInfo.CardNum.Length - 4, 4);
			
			mTempCard += toCut;

			aCardResponse.CardNum = mTempCard;

			aCardResponse.Amount = mCardInfo.Amount;

			aCardResponse.Code = mResponse.Code;
			aCardResponse.ReasonCode = mResponse.ReasonCode;
			aCardResponse.ReasonText = mResponse.ReasonText;
			aCardResponse.AuthCode = mResponse.AuthCode;
			aCardResponse.TransId = mResponse.TransId;
			aCardResponse.RefNum = mResponse.TransId;

			aCardResponse.CardType = mCardInfo.CardType;

      if (mResponse.Code == "1")
			{
				string theMessage = "approved" + Environment.NewLine + mResponse.ReasonText;
			}
			else if (mResponse.Code == "2")
			{
				string theMessage = "declined" + Environment.NewLine + mResponse.ReasonText;
			}
			else if (mResponse.Code == "3")
			{
				string theMessage = "error" + Environment.NewLine + mResponse.ReasonText;
			}
		}

		/// <summary>
		/// Copies a response produced by another instance into aCardResponse and shows the response
		/// box. Masking uses this instance's mCardInfo; if that fails, the number becomes four
		/// asterisks only when it was empty. Every branch shows the box, so it appears whatever
		/// mResponse.Code holds.
		/// </summary>
		private void EvalResponse(cCardResponse pResponse)
		{
      try
      {
        string mTempCard = "";
        string toCut;

        for (int i = 0; i < mCardInfo.CardNum.Length - 4; i++)
        {
          mTempCard += "*";
        }
        toCut = mCardInfo.CardNum.Substring(mCardInfo.CardNum.Length - 4, 4);

        mTempCard += toCut;

        aCardResponse.CardNum = mTempCard;
      }
      catch
      {
        if(aCardResponse.CardNum == "")
          aCardResponse.CardNum = "****";
      }
		aCardResponse.Amount = pResponse.Amount;

      aCardResponse.Code = pResponse.Code;
      aCardResponse.ReasonCode = pResponse.ReasonCode;
      aCardResponse.ReasonText = pResponse.ReasonText;
      aCardResponse.AuthCode = pResponse.AuthCode;
      aCardResponse.TransId = pResponse.TransId;

		aCardResponse.CardType = pResponse.CardType;

			if (mResponse.Code == "1")
      {
        string theMessage = "approved" + Environment.NewLine + pResponse.ReasonText;
        xEPSResponseBox.ShowForm(pResponse);
      }
			else if (mResponse.Code == "2")
			{
				string theMessage = "declined" + Environment.NewLine + pResponse.ReasonText;
        xEPSResponseBox.ShowForm(pResponse);
      }
			else if (mResponse.Code == "3")
			{
				string theMessage = "error" + Environment.NewLine + pResponse.ReasonText;
        xEPSResponseBox.ShowForm(pResponse);
      }
			else
			{
        xEPSResponseBox.ShowForm(pResponse);
      }
		}

    /// <summary>
    /// Fills aCardResponse from an AuthorizeNet gateway reply, taking the card number as the
    /// gateway returned it, and shows the response box in every case.
    /// </summary>
    private void EvalResponse(CardPresentResponse pResponse)
    {
      aCardResponse.CardNum = pResponse.CardNumber;

      aCardResponse.Amount = cConvert.ToString(pResponse.Amount);

      aCardResponse.Code = pResponse.ResponseCode;
      aCardResponse.ReasonText = pResponse.Message;
      aCardResponse.AuthCode = pResponse.AuthorizationCode;
      aCardResponse.TransId = pResponse.TransactionID;

		aCardResponse.CardType = mCardInfo.CardType;

      if (mResponse.Code == "1")
      {
        string theMessage = "approved" + Environment.NewLine + pResponse.Message;
        xEPSResponseBox.ShowForm(pResponse);
      }
      else if (mResponse.Code == "2")
      {
        string theMessage = "declined" + Environment.NewLine + pResponse.Message;
        xEPSResponseBox.ShowForm(pResponse);
      }
      else if (mResponse.Code == "3")
      {
        string theMessage = "error" + Environment.NewLine + pResponse.Message;
        xEPSResponseBox.ShowForm(pResponse);
      }
      else
      {
        xEPSResponseBox.ShowForm(pResponse);
      }
    }

		/// <summary>
		/// Works like EvalResponse() but for refunds: any masking failure sets four asterisks, and
		/// ReasonCode and RefNum are not copied.
		/// </summary>
		private void EvalRefundResponse()
		{
      try
      {
        string mTempCard = "";
        string toCut;

        for (int i = 0; i < mCardInfo.CardNum.Length - 4; i++)
        {
          mTempCard += "*";
        }
        toCut = mCardInfo.CardNum.Substring(mCardInfo.CardNum.Length - 4, 4);

        mTempCard += toCut;

        aCardResponse.CardNum = mTempCard;
      }
      catch
      {
        aCardResponse.CardNum = "****";
      }

			aCardResponse.Amount = mCardInfo.Amount;

			aCardResponse.Code = mResponse.Code;
			aCardResponse.ReasonText = mResponse.ReasonText;
			aCardResponse.AuthCode = mResponse.AuthCode;
			aCardResponse.TransId = mResponse.TransId;

			aCardResponse.CardType = mCardInfo.CardType;

			if (mResponse.Code == "1")
			{
			}
			else if (mResponse.Code == "2")
			{
				string theMessage = "declined" + Environment.NewLine + mResponse.ReasonText;
      }
			else if (mResponse.Code == "3")
			{
				string theMessage = "error" + Environment.NewLine + mResponse.ReasonText;
      }
		}

    /// <summary>
    /// Builds the void result from the stored charge's masked number and tender amount plus the
    /// parsed mResponse.
    /// </summary>
    private void EvalVoidResponse(ReceiptCharge passedin)
    {
      aCardResponse.CardNum = passedin.MaskedCardNumber;

      aCardResponse.Amount = passedin.ReceiptTender.Amount.ToString();

      aCardResponse.Code = mResponse.Code;
      aCardResponse.ReasonText = mResponse.ReasonText;
      aCardResponse.AuthCode = mResponse.AuthCode;
      aCardResponse.TransId = mResponse.TransId;

		aCardResponse.CardType = mCardInfo.CardType;
		

      if (mResponse.Code == "1")
      {
        string theMessage = "approved" + Environment.NewLine + mResponse.ReasonText;
      }
      else if (mResponse.Code == "2")
      {
        string theMessage = "declined" + Environment.NewLine + mResponse.ReasonText;
      }
      else if (mResponse.Code == "3")
      {
        string theMessage = "error" + Environment.NewLine + mResponse.ReasonText;
      }
    }
    #endregion

    #region miscellaneous

    /// <summary>
    /// Track 1 is preferred. The '=' separators in Track 2 are turned into '^' so the same
    /// extraction works on both tracks. With both tracks empty, CardNum keeps whatever was typed.
    /// </summary>
    private void BuildCardInfo(cCardInfo aCardInfo)
    {
      if (aCardInfo.Track1 != "")
      {
        ExtractCardNum(aCardInfo, aCardInfo.Track1, 1);
      }
      else if (aCardInfo.Track2 != "")
      {
        ExtractCardNum(aCardInfo, aCardInfo.Track2.Replace('=', '^'), 0);
      }
      FindCardType(aCardInfo);
    }

    /// <summary>
    /// Takes i characters starting at aIndex, where i is the position of the first '^', then strips
    /// any '^'. For track 1 holding "B", 16 digits and "^NAME", i is 17 and Substring(1, 17) gives
    /// the 16 digits plus a '^' that is then removed. For track 2 with 16 digits, i is 16 and
    /// Substring(0, 16) gives the digits. With no '^', or one at the start, CardNum becomes empty.
    /// </summary>
    private void ExtractCardNum(cCardInfo aCardInfo, string passedin, int aIndex)
    {
      string Track1 = "";
      Track1 = passedin;

      string Track3 = "";

      int i = Track1.IndexOf("^");

      if (i > 0)
      {
        Track3 = Track1.Substring(aIndex, i);
      }
      Track3 = Track3.Replace("^", "");
      aCardInfo.CardNum = Track3;
    }

    private void FindCardType(cCardInfo aCardInfo)
    {
      try
      {
        string TempCardType = "";
        int length = 0;
        string one = "";
        string two = "";
        string four = "";
        // Each prefix is read in its own try, so a number shorter than four digits still yields
        // the shorter prefixes. A null CardNum leaves every prefix empty and the length at 0.
        try
        {
          one = aCardInfo.CardNum.Substring(0, 1);
        }
        catch { }
        try
        {
          two = aCardInfo.CardNum.Substring(0, 2);
        }
        catch { }
        try
        {
          four = aCardInfo.CardNum.Substring(0, 4);
        }
        catch{ }
        try
        {
          length = aCardInfo.CardNum.Length;
        }
        catch { }

        // A prefix of 4 with 13 or 16 digits is VISA. 34 or 37 with 15 digits is AMEX. 65 or 6011
        // with 16 digits is DISC. 51 to 55 with 16 digits is MC. Any other prefix or length leaves
        // the type empty, for example a 15-digit number starting with 4.
        if (one == "4")
        {
          if (length == 13 | length == 16) { TempCardType = "VISA"; }
        }
        else if (two == "34" | two == "37")
        {
          if (length == 15) { TempCardType = "AMEX"; }
        }
        else if (two == "65" | four == "6011")
        {
          if (length == 16) { TempCardType = "DISC"; }
        }
        else if (two == "51" | two == "52" | two == "53" | two == "54" | two == "55")
        {
          if (length == 16) { TempCardType = "MC"; }
        }
        aCardInfo.CardType = TempCardType;
      }
      catch
      {
      }
    }
    #endregion
  }
}
