// Stand-in for the Authorize.Net card-present gateway (https://secure2.authorize.net/gateway/transact.dll),
// bound to http://127.0.0.1:5523/gateway/transact.dll (EpsSettings.AuthNet_Url). It reads the
// name=value post (x_type AUTH_CAPTURE, AUTH_ONLY, CAPTURE_ONLY, CREDIT, VOID) and answers the delimited
// card-present reply (x_delim_char): Version, Code, ReasonCode, ReasonText, AuthCode, AVS, CardCode,
// TransId, MD5, ..., field 21 masked account, 22 card type. Charges are approved (Code 1) or refused
// (Code 3) from the card (check digit, expiry) and the amount; transactions are remembered so VOID and
// CREDIT with x_ref_trans_id are checked against them (a credit needs a settled charge, one of an
// earlier day: a same-day charge answers reason 50, awaiting settlement, so it is voided instead).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

static class Program
{
    class Tran { public string AuthCode, Pan; public decimal Amount, Credited; public bool Voided, IsCredit; public DateTime Date; }

    /// <summary>
    /// Transactions are kept only in this process's memory, so after a restart a VOID or CREDIT
    /// naming an earlier id answers reason 16 or 54, while the real gateway still finds it.
    /// </summary>
    static readonly Dictionary<string, Tran> mTrans = new Dictionary<string, Tran>();
    static long mNext = (long)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds * 10;

    static void Main(string[] args)
    {
        string lPrefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5523/gateway/";
        HttpListener lListener = new HttpListener();
        lListener.Prefixes.Add(lPrefix);
        lListener.Start();
        Console.WriteLine("Authorize.Net gateway stand-in on " + lPrefix + "transact.dll");
        while (true)
        {
            HttpListenerContext c = lListener.GetContext();
            string lBody = new StreamReader(c.Request.InputStream).ReadToEnd();
            byte[] lBytes = Encoding.UTF8.GetBytes(c.Request.HttpMethod == "POST" ? Answer(lBody) : "");
            c.Response.ContentType = "text/plain";
            c.Response.OutputStream.Write(lBytes, 0, lBytes.Length);
            c.Response.Close();
        } //while
    }

    static string Answer(string pPost)
    {
        Dictionary<string, string> f = new Dictionary<string, string>();
        foreach (string lPair in pPost.Split('&').Where(p => p.Contains("=")))
            f[lPair.Substring(0, lPair.IndexOf('='))] = Uri.UnescapeDataString(lPair.Substring(lPair.IndexOf('=') + 1).Replace('+', ' '));
        Func<string, string> F = n => f.ContainsKey(n) ? f[n].Trim() : "";
        string lDelim = F("x_delim_char") == "" ? "|" : F("x_delim_char").Substring(0, 1);
        string lType = F("x_type").ToUpper(), lRef = F("x_ref_trans_id"), lPan = "", lYYMM = "";
        decimal lAmount;
        bool lHasAmount = decimal.TryParse(F("x_amount"), NumberStyles.Number, CultureInfo.InvariantCulture, out lAmount) && lAmount > 0;
        if (!Card.ParseTrack(F("x_track1") != "" ? F("x_track1") : F("x_track2"), out lPan, out lYYMM))
        {
            lPan = F("x_card_num"); lYYMM = Card.ExpToYYMM(F("x_exp_date"));
        }
        Tran lOrig = null;
        if (lRef != "") mTrans.TryGetValue(lRef, out lOrig);

        string lCode = "1", lReason = "1", lText = "This transaction has been approved.";
        Action<string, string> Refuse = (r, t) => { lCode = "3"; lReason = r; lText = t; };
        // Only checks that a login is present; the real gateway also checks the login against the
        // transaction key, while this stub accepts any login and ignores the key.
        if (F("x_login") == "") Refuse("13", "The merchant login ID or password is invalid or the account is inactive.");
        else if (lType == "VOID")
        {
            if (lOrig == null) Refuse("16", "The transaction cannot be found.");
            else if (lOrig.Voided) { lReason = "310"; lText = "This transaction has already been voided."; }
        }
        else if (lType == "CREDIT" && lRef != "")
        {
            // A charge counts as settled from the next calendar day on, while the real gateway
            // settles in a daily batch at the merchant's cutoff time.
            if (lOrig == null || lOrig.Voided || lOrig.IsCredit) Refuse("54", "The referenced transaction does not meet the criteria for issuing a credit.");
            else if (lOrig.Date >= DateTime.Today) Refuse("50", "This transaction is awaiting settlement and cannot be refunded.");
            else if (!lHasAmount) Refuse("5", "A valid amount is required.");
            else if (lAmount > lOrig.Amount - lOrig.Credited) Refuse("55", "The sum of credits against the referenced transaction would exceed the original debit amount.");
        }
        else if (lType == "AUTH_CAPTURE" || lType == "AUTH_ONLY" || lType == "CAPTURE_ONLY" || lType == "CREDIT")
        {
            string lWhy = Card.Refuse(lPan, lYYMM);
            if (!lHasAmount) Refuse("5", "A valid amount is required.");
            else if (lWhy == "INVALID ACCT") Refuse("6", "The credit card number is invalid.");
            else if (lWhy == "INVALID EXP DATE") Refuse("7", "Credit card expiration date is invalid.");
            else if (lWhy == "EXPIRED CARD") Refuse("8", "The credit card has expired.");
        }
        else Refuse("3", "Invalid transaction type.");

        string lTransId = "0", lAuth = "";
        if (lCode == "1")
        {
            if (lType == "VOID") { lTransId = lRef; lAuth = lOrig.AuthCode; lPan = lOrig.Pan; lOrig.Voided = true; }
            else
            {
                lTransId = (++mNext).ToString();
                lAuth = lType == "CAPTURE_ONLY" && F("x_auth_code") != "" ? F("x_auth_code") : (mNext * 7919 % 900000 + 100000).ToString();
                if (lOrig != null) { lOrig.Credited += lAmount; lPan = lOrig.Pan; }
                mTrans[lTransId] = new Tran { AuthCode = lAuth, Pan = lPan, Amount = lAmount, Date = DateTime.Today, IsCredit = lType == "CREDIT" };
            }
        } //if
        string lMd5 = string.Concat(MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(F("x_login") + lTransId + lAmount.ToString("0.00", CultureInfo.InvariantCulture))).Select(b => b.ToString("X2")));
        string[] lFields = new string[22];
        string[] lFirst = { F("x_cpversion") == "" ? "1.0" : F("x_cpversion"), lCode, lReason, lText, lAuth, lCode == "1" ? "P" : "", "", lTransId, lMd5 };
        lFirst.CopyTo(lFields, 0);
        lFields[20] = lPan.Length >= 4 ? "XXXX" + lPan.Substring(lPan.Length - 4) : "";
        lFields[21] = lPan != "" ? Card.Brand(lPan) : "";
        return string.Join(lDelim, lFields.Select(s => s ?? "")) + lDelim;
    }
}
