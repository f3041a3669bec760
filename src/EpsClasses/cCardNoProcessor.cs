/*
 * Records a card payment without contacting a processor. RunTrans shows a swipe prompt and then an
 * amount window, pulls the card number out of the swiped text, masks it and guesses the brand from
 * its prefix and length. It returns a cCardResponse filled with fixed placeholder codes, the
 * masked number, the brand and the amount typed in the window.
 */
using System;
using FrontEndV1_4.Prompts;

namespace FrontEndV1_4.EpsClasses
{
    public class cCardNoProcessor
    {
        /// <summary>
        /// RunTrans, records a card payment without a card processor
        /// </summary>
        /// <param name="amount"></param>
        /// <returns></returns>
        public cCardResponse RunTrans(decimal amount)
        {
            cCardResponse response = new cCardResponse();
            string CardNum = "";
            string cnum = "";
            string ctype = "";

            string value = xSwipeCard.ShowFormHPS();
            double damount = xOpenAmount.OpenWindow((double)amount);

            if (value != "")
            {
                cnum = ExtractCardNum(value, 2);
                // FindCardType takes a four-character prefix, so shorter results must skip both
                // masking and typing.
                if (cnum.Length >= 4)
                {
                    CardNum = MaskCard(cnum);
                    ctype = FindCardType(cnum);
                }
                cnum = "";
                value = "";
            }

            response.CardNum = CardNum;
            response.AuthCode = "######";
            response.CardType = ctype;
            response.Code = "1";
            response.ReasonCode = "1";
            response.Amount = damount.ToString();
            response.TransId = "000000";
            return response;
        }

        /// <summary>
        /// Takes the text from aIndex up to the first '^'. Example: for "%B1234567890123456^NAME"
        /// with aIndex 2, '^' is found at 18 and Substring(2, 16) gives "1234567890123456". The
        /// result is "" when there is no '^' or it lies at or before aIndex.
        /// </summary>
        private string ExtractCardNum(string passedin, int aIndex)
        {
            string retStr = "";
            retStr = passedin;

            string atrack = "";
            int len = retStr.IndexOf("^");
            if (len > aIndex)
            {
                atrack = retStr.Substring(aIndex, len - aIndex);
            }
            string retval = atrack;

            atrack = "";

            return retval;

        }

        /// <summary>
        /// Each brand needs both a matching prefix and a matching length; anything else gives "".
        /// Example: a 16-digit number starting "6011" gives "DISC", while a 15-digit one starting
        /// "4" gives "".
        /// </summary>
        private string FindCardType(string CardNum)
        {
            string retval = "";
            int size = 0;
            string fIndex = "";
            string sIndex = "";
            string tIndex = "";

            fIndex = CardNum.Substring(0, 1);
            sIndex = CardNum.Substring(0, 2);
            tIndex = CardNum.Substring(0, 4);
            size = CardNum.Length;

            if (fIndex == "4")
            {
                if (size == 13 || size == 16)
                {
                    retval = "VISA";
                }
            }
            else if (sIndex == "34" || sIndex == "37")
            {
                if (size == 15)
                {
                    retval = "AMEX";
                }
            }
            else if (sIndex == "65" || tIndex == "6011")
            {
                if (size == 16)
                {
                    retval = "DISC";
                }
            }
            else if (sIndex == "51" || sIndex == "52" || sIndex == "53" || sIndex == "54" || sIndex == "55")
            {
                if (size == 16)
                {
                    retval = "MC";
                }
            }

            CardNum = "";
            return retval;
        }

        /// <summary>
        /// Replaces all but the last four characters with '*'. Example: 16 digits ending "3456"
        /// become twelve stars followed by "3456".
        /// </summary>
        private string MaskCard(string xCardNum)
        {
            string retval = "";
            for (int i = 0; i < xCardNum.Length - 4; i++)
            {
                retval += "*";
            }
            retval += xCardNum.Substring(xCardNum.Length - 4);
            xCardNum = "";
            return retval;
        }

    }
}
