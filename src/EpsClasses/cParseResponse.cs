/*
 * Splits a delimited gateway reply into a cResponse by reading fields one at a time from the front
 * of a held string, using the delimiter configured in EpsSettings. HandleResponseCP stores the
 * caller's cResponse and the reply text, then either marks a connection failure or runs ParseCP
 * for the nine-field layout, while ParseResponse fills forty fields of a longer layout. Every
 * ParseString call removes the field it returns, so the order of the assignments is the field
 * order of the reply.
 */
using System;

using FrontEndV1_4.EpsClasses;

namespace FrontEndV1_4.EpsClasses
{
	class cParseResponse
	{
        /// <summary>
        /// Target that the parsers write into; when set by HandleResponseCP it is the caller's own
        /// instance, so results reach the caller without a return value.
        /// </summary>
        private cResponse mResponse;
        /// <summary>
        /// Unread remainder of the reply; ParseString shortens it on each call, so after a parse it
        /// holds whatever followed the last field read.
        /// </summary>
        private string mParse = "";

        /// <summary>
        /// Parses whatever is already held in mParse into the held cResponse, or a new one if none. With no earlier
        /// HandleResponseCP call, mParse is empty and every field comes out as an empty string.
        /// </summary>
        public void HandleResponse()
        {
            ParseResponse();
        }
        /// <summary>
        /// If the text equals the configured ErrorMsg, Code becomes "3" and ReasonText a fixed
        /// no-connection message while every other field keeps its previous value; otherwise
        /// ParseCP fills nine fields. A null passedin throws NullReferenceException on the first
        /// field write in either branch.
        /// </summary>
        public void HandleResponseCP(cResponse passedin, string aParse)
        {
            mResponse = passedin;
            mParse = aParse;
            if (mParse == FrontEndV1_4.Settings.EpsSettings.Default.ErrorMsg)
            {
                mResponse.Code = "3";
                mResponse.ReasonText = "No Connection to Payment Gateway";
            }
            else ParseCP();
        }
        public void HandleResponse(AuthorizeNet.CardPresentResponse pResponse)
        {
            
        }
		/// <summary>
		/// Assigns forty fields in fixed reply order, Code first and CAVVResponse last; inserting
		/// or moving one line shifts every later field. Version and CardCodeResponse are not
		/// written.
		/// </summary>
		public void ParseResponse()
		{
                // Reuses any response passed in earlier; a new object is made only when none was given.
                if (mResponse == null)
                    mResponse = new cResponse();
			    String tempstring;

			    tempstring = ParseString();
			    mResponse.Code = tempstring;

			    tempstring = ParseString();
			    mResponse.Subcode = tempstring;

			    tempstring = ParseString();
			    mResponse.ReasonCode = tempstring;

			    tempstring = ParseString();
			    mResponse.ReasonText = tempstring;

			    tempstring = ParseString();
			    mResponse.AuthCode = tempstring;

			    tempstring = ParseString();
			    mResponse.AVSResponse = tempstring;

			    tempstring = ParseString();
			    mResponse.TransId = tempstring;

			    tempstring = ParseString();
			    mResponse.InvNum = tempstring;

			    tempstring = ParseString();
			    mResponse.Description = tempstring;

			    tempstring = ParseString();
			    mResponse.Amount = tempstring;

			    tempstring = ParseString();
			    mResponse.Method = tempstring;

			    tempstring = ParseString();
			    mResponse.TransType = tempstring;

			    tempstring = ParseString();
			    mResponse.CustId = tempstring;

			    tempstring = ParseString();
			    mResponse.FirstName = tempstring;

			    tempstring = ParseString();
			    mResponse.LastName = tempstring;

			    tempstring = ParseString();
			    mResponse.Company = tempstring;

			    tempstring = ParseString();
			    mResponse.Address = tempstring;

			    tempstring = ParseString();
			    mResponse.City = tempstring;

			    tempstring = ParseString();
			    mResponse.State = tempstring;

			    tempstring = ParseString();
			    mResponse.Zip = tempstring;

			    tempstring = ParseString();
			    mResponse.Country = tempstring;

			    tempstring = ParseString();
			    mResponse.Phone = tempstring;

			    tempstring = ParseString();
			    mResponse.Fax = tempstring;

			    tempstring = ParseString();
			    mResponse.Email = tempstring;

			    tempstring = ParseString();
			    mResponse.ShipFirstName = tempstring;

			    tempstring = ParseString();
			    mResponse.ShipLastName = tempstring;

			    tempstring = ParseString();
			    mResponse.ShipCompany = tempstring;

			    tempstring = ParseString();
			    mResponse.ShipAddress = tempstring;

			    tempstring = ParseString();
			    mResponse.ShipCity = tempstring;

			    tempstring = ParseString();
			    mResponse.ShipState = tempstring;

			    tempstring = ParseString();
			    mResponse.ShipZip = tempstring;

			    tempstring = ParseString();
			    mResponse.ShipCountry = tempstring;

			    tempstring = ParseString();
			    mResponse.Tax = tempstring;

			    tempstring = ParseString();
			    mResponse.Duty = tempstring;

			    tempstring = ParseString();
			    mResponse.Freight = tempstring;

			    tempstring = ParseString();
			    mResponse.TaxExempt = tempstring;

			    tempstring = ParseString();
			    mResponse.PONum = tempstring;

			    tempstring = ParseString();
			    mResponse.MD5Hash = tempstring;

			    tempstring = ParseString();
			    mResponse.CCVResponse = tempstring;

			    tempstring = ParseString();
			    mResponse.CAVVResponse = tempstring;
		}
        /// <summary>
        /// Reads nine positions, Version first, and needs mResponse already set by
        /// HandleResponseCP. With a "|" delimiter, "3.1|1|1|ok|A1|Y|M|77|H|" gives Version "3.1",
        /// Code "1", ReasonCode "1", ReasonText "ok", AuthCode "A1", AVSResponse "Y",
        /// CardCodeResponse "M", TransId "77" and MD5Hash "H"; Subcode is left alone.
        /// </summary>
        private void ParseCP()
        {
                String tempstring;

                tempstring = ParseString();
                mResponse.Version = tempstring;
                tempstring = ParseString();
                mResponse.Code = tempstring;

                tempstring = ParseString();
                mResponse.ReasonCode = tempstring;

                tempstring = ParseString();
                mResponse.ReasonText = tempstring;

                tempstring = ParseString();
                mResponse.AuthCode = tempstring;

                tempstring = ParseString();
                mResponse.AVSResponse = tempstring;

                tempstring = ParseString();
                mResponse.CardCodeResponse = tempstring;

                tempstring = ParseString();
                mResponse.TransId = tempstring;

                tempstring = ParseString();
                mResponse.MD5Hash = tempstring;

        }
		/// <summary>
		/// Returns the text before the first delimiter and removes it along with the delimiter. A
		/// delimiter at index 0 gives an empty field and is consumed; with no delimiter left, "" is
		/// returned and mParse is kept, so text after the final delimiter is never read. For
		/// "A||B|" successive calls give "A", "", "B", then "" on every further call.
		/// </summary>
		private string ParseString()
		{
			String lParseString = "";
			int lCharLocation = mParse.IndexOf(FrontEndV1_4.Settings.EpsSettings.Default.x_delim_char);
			if(lCharLocation > 0) 
			{
				lParseString = mParse.Substring(0, lCharLocation);
			}
			if(lCharLocation >= 0) 
			{
				mParse = mParse.Remove(0, lCharLocation + 1);
			}
            
			return lParseString;
		}

		private void EvalResponse()
		{

		}



	}
}
