/*
 * Builds the request strings sent to the card processor as name=value pairs joined by '&'. The
 * login, transaction key and protocol options come from EpsSettings, and the transaction fields
 * come from a cCardInfo. BuildQuery and BuildReturn store their argument in the shared mCardInfo
 * field first. BuildCardInfo then reads the swipe or keyed card data from it and writes back the
 * card number and card type. BuildVoid reads the amount from mCardInfo, so it depends on what an
 * earlier call on the same instance left there.
 */
using System;

using Model;

using FrontEndV1_4.Settings;

namespace FrontEndV1_4.EpsClasses
{
    /// <summary>
    /// State is kept per instance in mCardInfo, so the order of calls on one instance changes what
    /// BuildVoid sends.
    /// </summary>
    public class cEPSBuildTransaction
    {
        /// <summary>
        /// Starts as a fresh cCardInfo, so BuildVoid on a new instance sends the amount of a
        /// default cCardInfo.
        /// </summary>
        private cCardInfo mCardInfo = new cCardInfo();

        #region Build Methods...
        /// <summary>
        /// Builds the charge request from passedin, which is stored as mCardInfo before any field
        /// is read. Building the card part also sets CardNum and CardType on it.
        /// </summary>
        public String BuildQuery(cCardInfo passedin)
        {
            mCardInfo = passedin;
            String result = "";

            result += "x_login=" + EpsSettings.Default.x_login;
            result += "&x_tran_key=" + EpsSettings.Default.x_tran_key;

            result += "&x_method=CC";
            result += "&x_type=" + mCardInfo.TransType;
            result += "&x_amount=" + mCardInfo.Amount;
            result += "&x_delim_data=" + EpsSettings.Default.x_delim_data;
            
            result += "&x_delim_char=" + EpsSettings.Default.x_delim_char;
            result += "&x_market_type=" + EpsSettings.Default.x_market_type;
            result += "&x_relay_response=" + EpsSettings.Default.x_relay_response;
            
            // Adds the track or keyed card fields and, as a side effect, fills in
            // mCardInfo.CardNum and CardType.
            result += BuildCardInfo();
            
            result += "&x_response_format=1";
            result += "&x_test_request=" + EpsSettings.Default.x_test_request;
            result += "&x_cpversion=" + EpsSettings.Default.x_cpversion;

            return result;
        }

        /// <summary>
        /// Only TransNum is taken from passedin, as x_ref_trans_id; x_amount comes from mCardInfo
        /// as left by an earlier build or by the field's initial value.
        /// </summary>
        public String BuildVoid(ReceiptCharge passedin)
        {
            String result = "";

            result += "x_login=" + EpsSettings.Default.x_login;
            result += "&x_tran_key=" + EpsSettings.Default.x_tran_key;

            result += "&x_method=CC";
            result += "&x_type=VOID";
            result += "&x_amount=" + mCardInfo.Amount;
            result += "&x_delim_data=" + EpsSettings.Default.x_delim_data;
            result += "&x_delim_char=" + EpsSettings.Default.x_delim_char;
            result += "&x_market_type=" + EpsSettings.Default.x_market_type;
            result += "&x_relay_response=" + EpsSettings.Default.x_relay_response;
            result += "&x_ref_trans_id=" + passedin.TransNum;

            result += "&x_response_format=1";
            result += "&x_test_request=" + EpsSettings.Default.x_test_request;
            result += "&x_cpversion=" + EpsSettings.Default.x_cpversion;

            return result;
        }

        /// <summary>
        /// Builds the same fields as BuildQuery plus x_ref_trans_id, which is taken from
        /// mCardInfo.RefTransType.
        /// </summary>
        public String BuildReturn(cCardInfo passedin)
        {
            mCardInfo = passedin;
            String result = "";

            result += "x_login=" + EpsSettings.Default.x_login;
            result += "&x_tran_key=" + EpsSettings.Default.x_tran_key;

               result += "&x_method=CC";
            result += "&x_type=" + mCardInfo.TransType;
            // The reference id is filled from RefTransType as it stands.
            result += "&x_ref_trans_id=" + mCardInfo.RefTransType;
            result += "&x_amount=" + mCardInfo.Amount;
            result += "&x_delim_data=" + EpsSettings.Default.x_delim_data;
            result += "&x_delim_char=" + EpsSettings.Default.x_delim_char;
            result += "&x_market_type=" + EpsSettings.Default.x_market_type;
            result += "&x_relay_response=" + EpsSettings.Default.x_relay_response;
            result += BuildCardInfo();

            result += "&x_response_format=1";
            result += "&x_test_request=" + EpsSettings.Default.x_test_request;
            result += "&x_cpversion=" + EpsSettings.Default.x_cpversion;

            return result;
        }
        #endregion

        #region Utility Methods...
        /// <summary>
        /// Returns the card part of the query. It chooses Track1 first, then Track2, and otherwise
        /// the keyed card number and expiry. For swiped data it also extracts CardNum, then
        /// classifies whatever CardNum ends up holding.
        /// </summary>
        private String BuildCardInfo()
        {
            String result = "";

            if (mCardInfo.Track1 != "")
            {
                result += "&x_track1=" + mCardInfo.Track1;
                // aIndex 1 skips the first character of track 1 before the number.
                ExtractCardNum(mCardInfo.Track1,1);
            }
            else if (mCardInfo.Track2 != "")
            {
                result += "&x_track2=" + mCardInfo.Track2;
                // Track 2 separates the card number with '=', which is mapped to '^' for parsing.
                ExtractCardNum(mCardInfo.Track2.Replace('=', '^'),0);
            }
            else
            {
                // When no track is present, the keyed CardNum is sent as is and is also the value
                // classified below.
                result += "&x_card_num=" + mCardInfo.CardNum;
                result += "&x_exp_date=" + mCardInfo.ExpDate;
            }

            FindCardType(mCardInfo.CardNum);

            return result;
        }

        /// <summary>
        /// Sets mCardInfo.CardNum to the text from position aIndex up to the first '^'. If there is
        /// no '^', or it is the first character, CardNum becomes an empty string.
        /// </summary>
        private void ExtractCardNum(String passedin, int aIndex)
        {
            string strtemp = "";
            strtemp = passedin;
            string strSomecardnumber = "";

            int inlocation = strtemp.IndexOf("^");
            // A '^' at position 0 gives -1 here, like a missing one, so both leave the number
            // empty.
            if (inlocation > 0)
            {
                // The second Substring argument is a length, so aIndex is taken off the '^'
                // position. For "B4111^..." with aIndex 1, this gives "4111".
                strSomecardnumber = strtemp.Substring(aIndex, inlocation - aIndex);
            }
 
            mCardInfo.CardNum = strSomecardnumber;
        }

        /// <summary>
        /// Sets mCardInfo.CardType from the number's prefix and length, and leaves it empty when no
        /// rule matches.
        /// </summary>
        private void FindCardType(String passedin)
        {
            String result = "";
            int length = 0;
            string Test1 = "";
            string Test2 = "";
            string Test3 = "";

            Test1 = cConvert.getSubstring(passedin, 0, 1);
            Test2 = cConvert.getSubstring(passedin, 0, 2);
            Test3 = cConvert.getSubstring(passedin, 0, 4);

            length = passedin.Length;

            // Prefix checks run in order: 4, then 34/37, then 65/6011, then 51 to 55. A number
            // that matches a prefix but has the wrong length gets no type. For example, a 15-digit
            // number starting with 4 stays empty and is not tested against the later prefixes.
            if (passedin.StartsWith("4"))
            {
                if (length == 13 || length == 16)
                {
                    result = "VISA";
                }
            }
            else
            {
                if (passedin.StartsWith("34") || passedin.StartsWith("37"))
                {
                    // For example, a 15-digit number starting with 37 becomes AMEX.
                    if (length == 15)
                    {
                        result = "AMEX";
                    }
                }
                else
                {
                    if (passedin.StartsWith("65") || passedin.StartsWith("6011"))
                    {
                        // A 16-digit number starting with 65 or 6011 becomes DISC.
                        if (length == 16)
                        {
                            result = "DISC";
                        }
                    }
                    else
                    {
                        // A 16-digit number starting with 51, 52, 53, 54 or 55 becomes MC.
                        if (passedin.StartsWith("51") || passedin.StartsWith("52") || passedin.StartsWith("53") || passedin.StartsWith("54") || passedin.StartsWith("55"))
                        {
                            if (length == 16)
                            {
                                result = "MC";
                            }
                        }
                    }
                }
            }
            mCardInfo.CardType = result;
        }
        #endregion

    }
}
