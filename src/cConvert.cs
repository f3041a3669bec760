using System;
using System.Globalization;

namespace FrontEndV1_4
{
    /// <summary>
    /// Conversions of entity values, editor values and text. Null, DBNull and text that does not
    /// parse give the type's empty value (0, false, "", DateTime.MinValue) or null for the Var forms.
    /// </summary>
    public static class cConvert
    {
        #region - Numbers -
        /// <summary>
        /// The value as a decimal, or null when it is empty or not a number.
        /// </summary>
        public static decimal? ToDecimalVar(object pValue)
        {
            if (pValue == null || pValue is DBNull) return null;
            if (pValue is string)
            {
                decimal lResult;
                if (decimal.TryParse(((string)pValue).Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out lResult)) return lResult;
                return null;
            } //if
            try
            {
                return Convert.ToDecimal(pValue, CultureInfo.CurrentCulture);
            }
            catch
            {
                return null;
            }
        }

        public static decimal ToDecimal(object pValue)
        {
            return ToDecimalVar(pValue) ?? 0m;
        }

        /// <summary>
        /// The value rounded half away from zero to pPlaces decimals and shown with that many, so
        /// 12.5 with 2 places gives 12.50.
        /// </summary>
        public static decimal ToDecimal(object pValue, int pPlaces)
        {
            decimal lValue = Math.Round(ToDecimal(pValue), pPlaces, MidpointRounding.AwayFromZero);
            return lValue + new decimal(0, 0, 0, false, (byte)pPlaces);
        }

        /// <summary>
        /// The absolute value.
        /// </summary>
        public static decimal ToDecimalABV(object pValue)
        {
            return Math.Abs(ToDecimal(pValue));
        }

        public static long? ToInt64Var(object pValue)
        {
            decimal? lValue = ToDecimalVar(pValue);
            if (lValue == null || lValue > long.MaxValue || lValue < long.MinValue) return null;
            return Convert.ToInt64(lValue.Value);
        }

        public static long ToInt64(object pValue)
        {
            return ToInt64Var(pValue) ?? 0;
        }

        public static int ToInt(object pValue)
        {
            decimal lValue = ToDecimal(pValue);
            if (lValue > int.MaxValue || lValue < int.MinValue) return 0;
            return Convert.ToInt32(lValue);
        }
        #endregion

        #region - Bool -
        /// <summary>
        /// True for true, a non-zero number, or the text true, yes, y or a non-zero number.
        /// </summary>
        public static bool ToBool(object pValue)
        {
            if (pValue == null || pValue is DBNull) return false;
            if (pValue is bool) return (bool)pValue;
            string lText = pValue.ToString().Trim().ToUpperInvariant();
            if (lText == "TRUE" || lText == "YES" || lText == "Y") return true;
            return ToDecimal(pValue) != 0m;
        }

        /// <summary>
        /// As ToBool, but an empty value counts as true.
        /// </summary>
        public static bool ToBool_True(object pValue)
        {
            if (pValue == null || pValue is DBNull) return true;
            return ToBool(pValue);
        }
        #endregion

        #region - Dates -
        public static DateTime? ToDateTimeVar(object pValue)
        {
            if (pValue == null || pValue is DBNull) return null;
            if (pValue is DateTime) return (DateTime)pValue;
            DateTime lResult;
            if (DateTime.TryParse(pValue.ToString().Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out lResult)) return lResult;
            return null;
        }

        public static DateTime ToDateTime(object pValue)
        {
            return ToDateTimeVar(pValue) ?? DateTime.MinValue;
        }

        /// <summary>
        /// The time passed since pStart, as h:mm:ss.fff.
        /// </summary>
        public static string ToTimeDuration(DateTime pStart)
        {
            return ToTimeDuration(DateTime.Now.Subtract(pStart));
        }

        public static string ToTimeDuration(TimeSpan pSpan)
        {
            return pSpan.ToString(@"h\:mm\:ss\.fff");
        }
        #endregion

        #region - Text -
        /// <summary>
        /// "" for null or DBNull, otherwise the value's text.
        /// </summary>
        public static string ToString(object pValue)
        {
            if (pValue == null || pValue is DBNull) return "";
            return pValue.ToString();
        }

        /// <summary>
        /// Up to pLength characters from pStart; the part outside the text is left out, so a
        /// start past the end gives "".
        /// </summary>
        public static string getSubstring(string pText, int pStart, int pLength)
        {
            if (pText == null) return "";
            if (pStart < 0) { pLength += pStart; pStart = 0; }
            if (pStart >= pText.Length || pLength <= 0) return "";
            return pText.Substring(pStart, Math.Min(pLength, pText.Length - pStart));
        }
        #endregion
    }
}
