/*
 * Resolves a scanned or typed barcode to an inventory item. It queries active Barcodes rows for
 * the current company, first with the text as given and then with a fixed series of altered forms.
 * FindInventoryItem drives the search: each CheckBarcode helper builds one candidate string,
 * getSingle runs the query for it, and the first hit's Inventory is returned. Validate runs a
 * check-digit test that CheckBarcode2 uses, and isNullEntity decides whether a query result counts
 * as found. Every query is scoped by the shared cCompany.CompanyCode, so that value must be set
 * before any lookup.
 */
using Model;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using System;

namespace FrontEndV1_4.Helper_Classes
{
    public class cBarcode
    {
        public const string newBarcodeCancel = "*CANCEL*";

        public static Boolean CheckBarcodeExists(string newBarcode)
        {
            Boolean pExists = false;

            return pExists;
        }
        
        //Checks barcode that is missing 0 on front 
        public static string CheckBarcode2(string barcode)
        {
            string barcodeCalc = "";
            
            cBarcode cBar = new cBarcode();

            // Validate is an instance method, hence the throwaway instance. When the check digit
            // fails, it returns the trimmed text padded back to the input length. When the check
            // digit matches, it also strips the first and last characters before padding. For
            // non-digit input it returns the text unchanged.
            barcodeCalc = cBar.Validate(barcode);
            
            // Maps a null result to an empty string, so callers always receive a string.
            if(barcodeCalc == null)
            {
                barcodeCalc = "";
            }

            return barcodeCalc;

        }
        //checks barcode that is missing check digit on end
        public static string CheckBarcode3(string barcode)
        {
            string barcodeCalc = "";
            
            if (barcode != null)
            {
                // Null input and inputs of one character or less give an empty string; e.g.
                // "12345" becomes "1234".
                if (barcode.Length > 1)
                {
                    barcodeCalc = barcode.Substring(0, barcode.Length - 1);
                }
            }

            return barcodeCalc;

        }
        //Checks if barcode is 0 on front and missing check digit on end
        public static string CheckBarcode4(string barcode)
        {
            string barcodeCalc = "";
 
            if (barcode != null)
            {
                if (barcode.Length > 1)
                {
                    // Drops only the first character; e.g. "012345" becomes "12345". Null input or
                    // length 0 or 1 gives an empty string.
                    barcodeCalc = barcode.Substring(1, barcode.Length - 1);
                }

            }

            return barcodeCalc;
        }
        //Checks if needs a 0 at the front of the barcode
        public static string CheckBarcode5(string barcode)
        {
            string barcodeCalc = "";

            if (barcode != null)
            {
                if (barcode.Length > 0)
                {
                    // Prefixes a single zero; e.g. "12345" becomes "012345". Null or empty input
                    // gives an empty string.
                    barcodeCalc = "0" + barcode;
                }
            }

            return barcodeCalc;
        }
        //Checks if barcode is 0 on front and missing check digit on start and end
        public static string CheckBarcode5a(string barcode)
        {
            string barcodeCalc = "";

            if (barcode != null)
            {
                if (barcode.Length > 1)
                {
                    // Drops both the first and last characters; e.g. "0123456" becomes "12345",
                    // and a two-character input becomes empty.
                    barcodeCalc = barcode.Substring(1, barcode.Length - 2);
                }
            }

            return barcodeCalc;
        }
        //Checks if barcode is leading zeros
        public static string CheckBarcode6(string barcode)
        {
            string barcodeLeadingCalc = "";

            if (barcode != null)
            {
                // Prefixes are tested longest first, because a string starting with six zeros also
                // starts with two, so this order decides how many are stripped. For example,
                // "0001234" becomes "1234". At most six zeros are removed, and input with fewer
                // than two leading zeros gives an empty string.
                if (barcode.StartsWith("000000"))
                    barcodeLeadingCalc = barcode.Substring(6, barcode.Length-6);
                else if (barcode.StartsWith("00000"))
                    barcodeLeadingCalc = barcode.Substring(5, barcode.Length - 5);
                else if (barcode.StartsWith("0000"))
                    barcodeLeadingCalc = barcode.Substring(4, barcode.Length - 4);
                else if (barcode.StartsWith("000"))
                    barcodeLeadingCalc = barcode.Substring(3, barcode.Length - 3);
                else if (barcode.StartsWith("00"))
                    barcodeLeadingCalc = barcode.Substring(2, barcode.Length - 2);
            }
            return barcodeLeadingCalc;
        }
        
        /// <summary>
        /// Tries candidates in a fixed order and the first match wins: the text as given, the
        /// Validate result (only for input starting with "0"), last character dropped, first
        /// character dropped, "0" prefixed, first and last dropped, then leading zeros stripped.
        /// Returns null when none match. An empty candidate is still sent to getSingle. mSearchSku
        /// must not be null, because StartsWith is called on it once the first lookup fails.
        /// </summary>
        public static Model.Inventory FindInventoryItem(string mSearchSku, IdeaBlade.Persistence.QueryStrategy queryStrategy)
        {
            Model.Inventory pItem = null;
            
            string barcodeCalc = "";

            Model.Barcodes pBarcode = cBarcode.getSingle(mSearchSku, queryStrategy);

            if (pBarcode != null)
            {
                pItem = pBarcode.Inventory;
            }
            else
            {
                // The Validate-based candidate is tried only for input starting with "0";
                // otherwise pBarcode is set to null so the chain moves on to CheckBarcode3.
                if (mSearchSku.StartsWith("0"))
                {

                    barcodeCalc = CheckBarcode2(mSearchSku);
                    pBarcode = cBarcode.getSingle(barcodeCalc, queryStrategy);
                }
                else
                    pBarcode = null;

                if (pBarcode != null)
                {
                    pItem = pBarcode.Inventory;
                }
                else
                {
                    barcodeCalc = CheckBarcode3(mSearchSku);
                    pBarcode = cBarcode.getSingle(barcodeCalc, queryStrategy);
                    if (pBarcode != null)
                    {
                        pItem = pBarcode.Inventory;
                    }
                    else
                    {
                        barcodeCalc = CheckBarcode4(mSearchSku);
                        pBarcode = cBarcode.getSingle(barcodeCalc, queryStrategy);
                        if (pBarcode != null)
                        {
                            pItem = pBarcode.Inventory;
                        }
                        else
                        {
                            barcodeCalc = CheckBarcode5(mSearchSku);
                            pBarcode = cBarcode.getSingle(barcodeCalc, queryStrategy);
                            if (pBarcode != null)
                            {
                                pItem = pBarcode.Inventory;
                            }
                            else
                            {
                                barcodeCalc = CheckBarcode5a(mSearchSku);
                                pBarcode = cBarcode.getSingle(barcodeCalc, queryStrategy);
                                if (pBarcode != null)
                                {
                                    pItem = pBarcode.Inventory;
                                }
                                else
                                {
                                    barcodeCalc = CheckBarcode6(mSearchSku);
                                    pBarcode = cBarcode.getSingle(barcodeCalc, queryStrategy);
                                    if (pBarcode != null)
                                    {
                                        pItem = pBarcode.Inventory;
                                    }
                                    else
                                    {
                                        pItem = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return pItem;
        }

        /// <summary>
        /// Returns all active barcodes of the given item for the current company, loaded with
        /// QueryStrategy.Normal into a new EntityList. pItem must not be null, because its ItemNum
        /// is read.
        /// </summary>
        public static EntityList<Barcodes> getByInvItem(Inventory pItem)
        {
            RdbQuery pQuery = new RdbQuery(typeof(Barcodes));
            pQuery.AddClause( BarcodesDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            pQuery.AddClause( BarcodesDataRow.ItemNumEntityColumn, EntityQueryOp.EQ, pItem.ItemNum);
            pQuery.AddClause( BarcodesDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            pQuery.AddClause( BarcodesDataRow.InactiveEntityColumn, EntityQueryOp.EQ, null);
            // Or joins the two preceding Inactive clauses, so a row counts as active when Inactive
            // is false or null; the company and item clauses stay And-ed with that pair.
            pQuery.AddOperator(EntityBooleanOp.Or);
            
            EntityList<Barcodes> pList = new EntityList<Barcodes>();
            pList.ReplaceRange(cPersMgr.GetEntities<Barcodes>(pQuery, QueryStrategy.Normal));
            return pList;
        }

        /// <summary>
        /// Finds one active barcode row by exact barcode text for the current company, using the
        /// caller's query strategy. Returns null in place of a null entity, so callers need only a
        /// null check.
        /// </summary>
        public static Model.Barcodes getSingle(string pSearchSku, QueryStrategy queryStrategy)
        {
            RdbQuery query = new RdbQuery(typeof(Barcodes));
            query.AddClause(BarcodesDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            query.AddClause(BarcodesDataRow.BarcodeEntityColumn, EntityQueryOp.EQ, pSearchSku);
            query.AddClause(BarcodesDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            query.AddClause(BarcodesDataRow.InactiveEntityColumn, EntityQueryOp.EQ, null);
            query.AddOperator(EntityBooleanOp.Or);

            Model.Barcodes pItem = cPersMgr.GetEntity<Model.Barcodes>(query, queryStrategy);
            if (!isNullEntity(pItem))
                return pItem;
            else
                return null;
        }

        /// <summary>
        /// A missing reference, the persistence layer's null entity and a row without a CompanyCode
        /// all count as not found.
        /// </summary>
        public static Boolean isNullEntity(Barcodes pItem)
        {
            if ((pItem == null))
                return true;
            else if (pItem.IsNullEntity)
                return true;
            else if (!pItem.CompanyCode.HasValue)
                return true;
            else
                return false;
        }

        #region Private Methods
                
        /// <summary>
        /// Tests whether the last digit is the check digit of the digits before it. Digits at even
        /// zero-based positions are weighted 3 and the rest 1, and the check is (10 - sum mod 10)
        /// mod 10. For example, with "123456789012" the even positions give 1+3+5+7+9+1 = 26, times
        /// 3 is 78. The odd positions give 2+4+6+8+0 = 20, so the sum is 98. The remainder is 8 and
        /// the check is 2, which matches, so the result is "2345678901" padded with two spaces to
        /// 12 characters.
        /// </summary>
        public string Validate(string barcode)
        {
            string newBarcode = barcode;
            // Trim runs before the try, so a null barcode throws to the caller. Whitespace is
            // removed only for the calculation; the result is padded back to the untrimmed length.
            string barCodeValidate = barcode.Trim();
            int oddtot = 0;
            int eventot = 0;

            try
            {
                int i = 0;
                
                // Stops before the last character, which is the digit being checked.
                for (i = 0; i < barCodeValidate.Length - 1; i++)
                {
                    int mod = 0;
                    // A non-digit character throws a FormatException, caught below, so such input
                    // comes back unchanged.
                    int val = Convert.ToInt32(barCodeValidate[i].ToString());
                    int div = Math.DivRem(i, 2, out mod);
                    if (mod == 0)
                    {
                        oddtot = oddtot + val;
                    }
                    else if (mod == 1)
                    {
                        eventot = eventot + val;
                    }
                }

                int finval = oddtot * 3;
                finval = finval + eventot;
                int temp_mod = 0;
                finval = Math.DivRem(finval, 10, out temp_mod);
                // A zero remainder must give 0, not 10, because 10 can never equal a single digit.
                if (temp_mod != 0)
                {
                    finval = 10 - (temp_mod);
                }
                else
                {
                    finval = temp_mod;
                }

                // Empty input throws here (index -1), and a single "0" throws at the Substring
                // below; both cases land in the catch and return the original text.
                int lastDigit = Convert.ToInt32(barCodeValidate[barCodeValidate.Length - 1].ToString());

                if (finval == lastDigit)
                {
                    // On a match both the first character and the trailing check digit are
                    // removed.
                    string tempbarcode = barCodeValidate.Substring(1, barCodeValidate.Length - 2);
                    barCodeValidate = tempbarcode;
                }

                // Pads with spaces to the original input length, whether or not the check matched.
                return barCodeValidate.PadRight(barcode.Length, ' ');

            }
            catch (Exception)
            {
                return newBarcode;
            }
        }

 
        #endregion
    }
}
