/*
 * Computes tax for one document line under each rate of a tax group. BuildList creates one
 * cDocTaxItem per item of the group, copying its rate and exemption threshold together with the
 * group's inclusive flag and the company's after-discount setting. FindTaxAmt then returns that
 * rate's tax for a single cDocDetailTemp, while TaxAmt starts at 0 for callers to fill.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using System.Collections.Generic;
using System.Windows;
using Model;
using FrontEndV1_4.Prompts;
using System.Linq.Expressions;

namespace FrontEndV1_4.Helper_Classes
{
    public class cDocTaxItem
    {

        public bool isTaxInclusive = false;
        public bool taxAfterDiscount = false;

        public cDocTaxItem(TaxGroupItems pItem, TaxGroups pGroup) {


            this.Id = pItem.Id;
            this.Rate = cConvert.ToDecimal(pItem.Rate);
            this.ExemptBelow = cConvert.ToDecimal(pItem.ExemptBelow);
            this.isTaxInclusive = cConvert.ToBool(pGroup.IsTaxInclusive);
            this.taxAfterDiscount = cCompany.TaxAfterDiscount;
            this.TaxAmt = 0;
        }

        public static List<cDocTaxItem> BuildList(TaxGroups pGroup) {
            List<cDocTaxItem> fTaxItem = new List<cDocTaxItem>();

            // A null-entity group yields an empty list and a log entry rather than an exception.
            if (!cTaxGroup.isNullEntity(pGroup)) {
                foreach (TaxGroupItems pItem in pGroup.TaxGroupItemses) {
                    fTaxItem.Add(new cDocTaxItem(pItem, pGroup));
                }
            }
            else {
                cDebug.log_SalesDoc("TaxGroup is null");
            }
            return fTaxItem;

        }
                
        public decimal ExemptBelow { get; set; }

        /// <summary>
        /// The result is driven by fTotTaxSales: it stays 0 for AR payments and non-taxable items,
        /// and otherwise starts as ExtPrice when tax follows the discount or OrigExtPrice when it
        /// does not.
        /// </summary>
        public decimal FindTaxAmt(cDocDetailTemp pItem) {
            decimal rtnTaxAmt = 0;
            decimal fItemTaxAmt = 0;
            decimal fTotTaxSales = 0;
            decimal fTotFoodSales = 0;            
            decimal fPrice = 0;
            decimal fTaxRate = 0;
            decimal fTaxAmt = 0;
            decimal fTaxSales = 0;
            decimal fTaxExemptBelow = cConvert.ToDecimal(this.ExemptBelow);
            decimal fTempTaxAmt = 0;

            #region Find Totals

            if (pItem.isArPayment == false) {
                if (pItem.isTaxable == true) {

                    if (this.taxAfterDiscount) {

                        fTotTaxSales += pItem.ExtPrice;
                        fTaxSales += pItem.ExtPrice;
                        fItemTaxAmt += pItem.ExtPrice;

                    } else {

                        fTotTaxSales += pItem.OrigExtPrice;
                        fTaxSales += pItem.OrigExtPrice;
                        fItemTaxAmt += pItem.OrigExtPrice;

                    }

                    if (pItem.isFoodItem == true) fTotFoodSales += pItem.ExtPrice;            
                }
            }
            #endregion

            // Rate is a percentage, so 8 becomes 0.08.
            fTaxRate = (this.Rate / 100);

            if (isTaxInclusive) 
            {
                decimal fOneHun = ((1 + fTaxRate) * 10);

                if (pItem.isGiftCard)
                {
                    fPrice = 0;
                    fTaxSales = 0;
                }
                else
                {
                    fPrice = (fItemTaxAmt / fOneHun);
                    fTaxSales = (fTaxSales / fOneHun);
                }

            }
            else
            {

                if (pItem.isGiftCard)
                {
                    fPrice = 0;
                    fTaxSales = 0;
                }
                else
                {
                    if (fTempTaxAmt >= fTaxExemptBelow)
                    {
                        fPrice = (fItemTaxAmt * fTaxRate);
                        fTaxSales = (fTaxSales * fTaxRate);
                    }
                }
            }

            // Tax-inclusive prices already contain the tax, so 110 at rate 10 yields 110 * 0.1 /
            // 1.1 = 10.
            if (isTaxInclusive) 
            {

                decimal fOneHun = ((1 + fTaxRate) * 10);

                // The tax included in an amount at rate r % is amount * r / (100 + r).
                fTotTaxSales = (fTotTaxSales * fTaxRate / (1 + fTaxRate));
            }
            else 
            {
                // IsNeg records whether the amount started positive; the two checks below stop the
                // exemption subtraction from flipping its sign, clamping to 0 instead.
                bool IsNeg = fTotTaxSales > 0;

                decimal fBalance = cConvert.ToDecimalABV(fItemTaxAmt);

                // Exemption applies only with a positive threshold: with ExemptBelow 100 and a
                // converted balance of 50, the 50 is subtracted, leaving 0 and no tax.
                if (fBalance <= fTaxExemptBelow && fTaxExemptBelow > 0){
                    if (fBalance > 0 && fTotTaxSales != 0) 
                        fTotTaxSales -= fItemTaxAmt;
                }

                if (IsNeg && fTotTaxSales < 0)
                    fTotTaxSales = 0;


                if(!IsNeg && fTotTaxSales > 0)
                    fTotTaxSales = 0;

                // With no exemption, an amount of 50 at rate 8 gives 50 * 0.08 = 4.
                fTotTaxSales = (fTotTaxSales * fTaxRate);
            }

            rtnTaxAmt = fTotTaxSales;

            return rtnTaxAmt;
        }

        public Int64 Id { get; set; }

        public decimal Rate { get; set; }      

        public decimal TaxAmt { get; set; }       
    }
}
