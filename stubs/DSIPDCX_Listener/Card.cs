// Shared by the payment stand-ins (AuthNetGateway, DSIPDCX_Listener, MercuryService): the checks a card
// processor makes on a card before it approves: check digit (Luhn), expiry date, brand, masking, and
// reading the card number and expiry out of magnetic-stripe track data.
using System;
using System.Linq;

static class Card
{
    /// <summary>Luhn check digit test on 12 to 19 digits.</summary>
    public static bool Luhn(string pPan)
    {
        if (pPan == null || pPan.Length < 12 || pPan.Length > 19 || !pPan.All(char.IsDigit)) return false;
        int lSum = 0;
        for (int i = 0; i < pPan.Length; i++)
        {
            int d = pPan[pPan.Length - 1 - i] - '0';
            if (i % 2 == 1) { d *= 2; if (d > 9) d -= 9; }
            lSum += d;
        } //for
        return lSum % 10 == 0;
    }

    /// <summary>Expiry as YYMM: null when not a valid month, else whether the month is over.</summary>
    public static bool? Expired(string pYYMM)
    {
        int lYear, lMonth;
        if (pYYMM == null || pYYMM.Length != 4 || !int.TryParse(pYYMM.Substring(0, 2), out lYear)
            || !int.TryParse(pYYMM.Substring(2, 2), out lMonth) || lMonth < 1 || lMonth > 12) return null;
        return new DateTime(2000 + lYear, lMonth, 1).AddMonths(1) <= DateTime.Today;
    }

    /// <summary>Turns MMYY, MM/YY, MMYYYY, MM/YYYY or YYYY-MM into YYMM; "" when it is none of these.</summary>
    public static string ExpToYYMM(string pExp)
    {
        string d = new string((pExp ?? "").Where(char.IsDigit).ToArray());
        if (d.Length == 4) return d.Substring(2, 2) + d.Substring(0, 2);
        if (d.Length == 6 && pExp.IndexOf('-') == 4) return d.Substring(2, 4);
        if (d.Length == 6) return d.Substring(4, 2) + d.Substring(0, 2);
        return "";
    }

    /// <summary>Reads PAN and YYMM from track 1 ("%B pan ^ name ^ YYMM ...") or track 2 (";pan=YYMM...").</summary>
    public static bool ParseTrack(string pTrack, out string pPan, out string pYYMM)
    {
        pPan = ""; pYYMM = "";
        string t = (pTrack ?? "").Trim().TrimStart('%', ';');
        string[] p = t.Split('^');
        if (p.Length >= 3) { pPan = p[0].TrimStart('B', 'b'); pYYMM = p[2].Length >= 4 ? p[2].Substring(0, 4) : ""; }
        else if (t.Contains("=")) { pPan = t.Substring(0, t.IndexOf('=')); string r = t.Substring(t.IndexOf('=') + 1); pYYMM = r.Length >= 4 ? r.Substring(0, 4) : ""; }
        return pPan != "";
    }

    /// <summary>Reason the card cannot be charged (null when it can): bad number, bad or past expiry.</summary>
    public static string Refuse(string pPan, string pYYMM)
    {
        if (!Luhn(pPan)) return "INVALID ACCT";
        bool? lExpired = Expired(pYYMM);
        if (lExpired == null) return "INVALID EXP DATE";
        return lExpired.Value ? "EXPIRED CARD" : null;
    }

    public static string Brand(string pPan)
    {
        if (pPan.Length < 4 || !pPan.All(char.IsDigit)) return "OTHER";
        if (pPan.StartsWith("4")) return "VISA";
        if (pPan.StartsWith("34") || pPan.StartsWith("37")) return "AMEX";
        if (pPan.StartsWith("6011") || pPan.StartsWith("65")) return "DCVR";
        int lTwo = int.Parse(pPan.Substring(0, 2)), lFour = int.Parse(pPan.Substring(0, 4));
        if ((lTwo >= 51 && lTwo <= 55) || (lFour >= 2221 && lFour <= 2720)) return "M/C";
        return "OTHER";
    }

    public static string Mask(string pPan)
    {
        return pPan.Length <= 4 ? pPan : new string('X', pPan.Length - 4) + pPan.Substring(pPan.Length - 4);
    }
}
