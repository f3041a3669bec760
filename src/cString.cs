using System;

namespace FrontEndV1_4
{
    /// <summary>
    /// Null-safe text helpers: a null string is treated as "".
    /// </summary>
    public static class cString
    {
        public static string Trim(string pText)
        {
            return (pText ?? "").Trim();
        }

        public static string ToUpperTrim(string pText)
        {
            return Trim(pText).ToUpper();
        }

        /// <summary>
        /// pLabel followed by the time passed since pStart, e.g. "LoadData: 0:00:01.250".
        /// </summary>
        public static string ToTimeDuration(string pLabel, DateTime pStart)
        {
            return pLabel + ": " + cConvert.ToTimeDuration(pStart);
        }
    }
}
