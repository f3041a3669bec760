// Stand-in for the AuthorizeNet SDK (card-present part) that cEPSTransaction names: the request types
// collect the gateway's x_ fields, CardPresentGateway posts them (name=value) to the gateway and reads
// the delimited card-present reply into a CardPresentResponse.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace AuthorizeNet
{
    /// <summary>A gateway request: the x_ fields it sends.</summary>
    public abstract class GatewayRequest
    {
        internal readonly Dictionary<string, string> Fields = new Dictionary<string, string>();

        protected GatewayRequest(string pType) { Fields["x_type"] = pType; }

        protected string Get(string pName) { return Fields.ContainsKey(pName) ? Fields[pName] : null; }

        protected void SetCard(decimal pAmount, string pTrack1, string pTrack2, string pCardNum, string pExpDate)
        {
            Amount = pAmount.ToString("0.00", CultureInfo.InvariantCulture);
            if (!String.IsNullOrEmpty(pTrack1)) Fields["x_track1"] = pTrack1;
            else if (!String.IsNullOrEmpty(pTrack2)) Fields["x_track2"] = pTrack2;
            else { CardNum = pCardNum; ExpDate = pExpDate; }
        }

        public string Amount { get { return Get("x_amount"); } set { Fields["x_amount"] = value; } }
        public string CardNum { get { return Get("x_card_num"); } set { Fields["x_card_num"] = value; } }
        public string ExpDate { get { return Get("x_exp_date"); } set { Fields["x_exp_date"] = value; } }
        public string CardCode { get { return Get("x_card_code"); } set { Fields["x_card_code"] = value; } }
        public string Zip { get { return Get("x_zip"); } set { Fields["x_zip"] = value; } }
        public string Tax { get { return Get("x_tax"); } set { Fields["x_tax"] = value; } }
    }

    public class CardPresentAuthorizeAndCaptureRequest : GatewayRequest
    {
        protected CardPresentAuthorizeAndCaptureRequest(string pType) : base(pType) { }
        public CardPresentAuthorizeAndCaptureRequest(decimal amount, string track1, string track2) : base("AUTH_CAPTURE") { SetCard(amount, track1, track2, null, null); }
        public CardPresentAuthorizeAndCaptureRequest(decimal amount, string cardNumber, string expMonth, string expYear) : base("AUTH_CAPTURE") { SetCard(amount, null, null, cardNumber, expMonth + expYear); }
    }

    public class CardPresentAuthorizationRequest : CardPresentAuthorizeAndCaptureRequest
    {
        public CardPresentAuthorizationRequest(decimal amount, string track1, string track2) : base("AUTH_ONLY") { SetCard(amount, track1, track2, null, null); }
        public CardPresentAuthorizationRequest(decimal amount, string cardNumber, string expMonth, string expYear) : base("AUTH_ONLY") { SetCard(amount, null, null, cardNumber, expMonth + expYear); }
    }

    public class CardPresentCaptureOnly : GatewayRequest
    {
        public CardPresentCaptureOnly(string authCode) : base("CAPTURE_ONLY") { Fields["x_auth_code"] = authCode; }
    }

    public class CardPresentVoid : GatewayRequest
    {
        public CardPresentVoid(string transactionId) : base("VOID") { Fields["x_ref_trans_id"] = transactionId; }
    }

    public class CardPresentCredit : GatewayRequest
    {
        public CardPresentCredit(string transactionId) : base("CREDIT") { Fields["x_ref_trans_id"] = transactionId; }
    }

    /// <summary>The gateway's answer, read from the delimited reply.</summary>
    public class CardPresentResponse
    {
        public string ResponseCode { get; set; }
        public string ResponseReasonCode { get; set; }
        public string Message { get; set; }
        public string AuthorizationCode { get; set; }
        public string TransactionID { get; set; }
        public decimal Amount { get; set; }
        public string CardNumber { get; set; }
    }

    /// <summary>
    /// Unlike the library's gateway, which posts to the Authorize.Net card-present servers, this
    /// stub posts every request to the fixed local Url; testMode only sets x_test_request.
    /// </summary>
    public class CardPresentGateway
    {
        /// <summary>The gateway address (the local Authorize.Net stand-in).</summary>
        public static string Url = "http://127.0.0.1:5523/gateway/transact.dll";

        private readonly string mLogin, mTransactionKey;
        private readonly bool mTestMode;

        public CardPresentGateway(string apiLogin, string transactionKey, bool testMode)
        {
            mLogin = apiLogin; mTransactionKey = transactionKey; mTestMode = testMode;
        }

        /// <summary>Posts the request and reads the reply; a failed post gives code "3" with its message.</summary>
        public CardPresentResponse Send(GatewayRequest request)
        {
            Dictionary<string, string> lFields = new Dictionary<string, string>(request.Fields);
            lFields["x_login"] = mLogin; lFields["x_tran_key"] = mTransactionKey; lFields["x_cpversion"] = "1.0";
            lFields["x_market_type"] = "2"; lFields["x_device_type"] = "4"; lFields["x_response_format"] = "1";
            lFields["x_delim_data"] = "TRUE"; lFields["x_delim_char"] = "|"; lFields["x_test_request"] = mTestMode ? "TRUE" : "FALSE";
            string lPost = String.Join("&", lFields.Select(f => f.Key + "=" + Uri.EscapeDataString(f.Value ?? "")));

            CardPresentResponse lResponse = new CardPresentResponse();
            decimal lAmount;
            decimal.TryParse(request.Amount, NumberStyles.Number, CultureInfo.InvariantCulture, out lAmount);
            lResponse.Amount = lAmount;
            try
            {
                string[] f;
                using (WebClient lClient = new WebClient())
                {
                    lClient.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    f = lClient.UploadString(Url, lPost).Split('|');
                }
                Func<int, string> F = i => i < f.Length ? f[i] : "";
                lResponse.ResponseCode = F(1); lResponse.ResponseReasonCode = F(2); lResponse.Message = F(3); lResponse.AuthorizationCode = F(4);
                lResponse.TransactionID = F(7); lResponse.CardNumber = F(20);
            }
            catch (Exception ex)
            {
                lResponse.ResponseCode = "3"; lResponse.Message = ex.Message;
            }
            return lResponse;
        }
    }
}
