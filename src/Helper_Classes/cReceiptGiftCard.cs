/*
 * Holds the data of one gift card transaction, tied to either a receipt tender or a receipt
 * detail. Both constructors fill the same fields in the same way. The company code comes from
 * cCompany and the time from the local clock at construction. The transaction id, invoice number
 * and token start empty, and Voided starts false.
 */
using System;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;
using Model;

namespace FrontEndV1_4.Helper_Classes {
    public class cReceiptGiftCard {
        #region==Parameter Constructors==
        /// <summary>
        /// Links the card use to a tender; ReceiptDetail keeps its default of null.
        /// </summary>
        public cReceiptGiftCard(ReceiptTender pTender, string pAuthCode, long pInvGroupId, decimal pBalance, decimal pCardAmountUsed, string pCardNumber) {
            this.ReceiptTender = pTender;
            this.AuthorizationCode = pAuthCode;
            this.InvGroupId = pInvGroupId;
            this.Balance = pBalance;
            this.CompanyCode = cConvert.ToInt64(cCompany.CompanyCode);
            this.TransId = "";
            this.InvoiceNum = "";
            this.Voided = false;
            this.TransTime = DateTime.Now;
            // AuthAmount takes the amount used on the card, while Balance keeps the separate
            // balance value passed by the caller.
            this.AuthAmount = pCardAmountUsed;
            this.Token = "";
            // The card number is stored exactly as passed in; no masking is done here.
            this.MaskedCardNum = pCardNumber;
        }

        /// <summary>
        /// Links the card use to a receipt detail and sets ReceiptTender to null explicitly.
        /// </summary>
        public cReceiptGiftCard(ReceiptDetail pDetail, string pAuthCode, long pInvGroupId, decimal pBalance, decimal pCardAmountUsed, string pCardNumber) {
            this.ReceiptTender = null;
            this.ReceiptDetail = pDetail;
            this.AuthorizationCode = pAuthCode;
            this.InvGroupId = pInvGroupId;
            this.Balance = pBalance;
            this.CompanyCode = cConvert.ToInt64(cCompany.CompanyCode);
            this.TransId = "";
            this.InvoiceNum = "";
            this.Voided = false;
            this.TransTime = DateTime.Now;
            this.AuthAmount = pCardAmountUsed;
            this.Token = "";
            this.MaskedCardNum = pCardNumber;
        }
        #endregion

        #region==Properties==
        public ReceiptTender ReceiptTender { get; set; }
        public ReceiptDetail ReceiptDetail { get; set; }
        public string AuthorizationCode { get; set; }
        public long InvGroupId { get; set; }
        public decimal Balance { get; set; }
        public long CompanyCode { get; set; }
        public string TransId { get; set; }
        public string InvoiceNum { get; set; }
        public bool Voided { get; set; }
        public DateTime TransTime { get; set; }
        public decimal AuthAmount { get; set; }
        public string Token { get; set; }
        public string MaskedCardNum { get; set; }
        #endregion
    }
}
