/*
 * Represents one tender line of a receipt in memory. A tender is either new, built from a
 * TenderType and an amount with no ReceiptTender yet, or loaded from a stored ReceiptTender, as
 * BuildList does through cReceiptTender.getList. After a card reply, SetEpsFields copies the reply
 * from a cOpenAmountResult onto the public fields so they stay with the tender.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Util;
using System.Collections.Generic;
using System.Windows;
using Model;
using System.Drawing;
using FrontEndV1_4.Prompts;
using System.Linq.Expressions;

namespace FrontEndV1_4.Helper_Classes
{
    public class cDocTenderItem  {

        #region Methods

        public cDocTenderItem(TenderType pTender, decimal amount) {            
            this.TenderType = pTender.TenderType;
            this.TenderId = pTender.TenderId;
            this.Amount = amount;
            // Both constructors take the employee id held by cEmployee, even when loading a stored
            // tender, rather than one stored with the tender.
            this.EmployeeId = cEmployee.EmployeeId;
            this.ReceiptTender = null;
        }

        public cDocTenderItem(ReceiptTender pTender) {
            this.TenderType = pTender.TenderType;
            this.TenderId = pTender.TenderId;
            this.Amount = cConvert.ToDecimal(pTender.Amount);
            this.EmployeeId = cEmployee.EmployeeId;
            // Keeps the stored row, so loaded tenders can be told apart from new ones, whose
            // ReceiptTender is null.
            this.ReceiptTender = pTender;
        }

        public decimal Amount { get; set; }

        public static List<cDocTenderItem> BuildList(ReceiptHeader pHeader) {
            List<cDocTenderItem> tender = new List<cDocTenderItem>();
            
            EntityList<ReceiptTender> tenderList = new EntityList<ReceiptTender>();
            tenderList.ReplaceRange(cReceiptTender.getList(pHeader));
            foreach (ReceiptTender pTender in tenderList) {
                tender.Add(new cDocTenderItem(pTender));
            }

            return tender;
        }

        public string CardHolderName { get; set; }

        public string CardLast4 { get; set; }

        public string CardType { get; set; }

        public string CheckNumber { get; set; }

        public Int64? EmployeeId { get; set; }

        public ReceiptTender ReceiptTender { get; set; }

        public Int64? TenderId { get; set; }

        public string TenderType { get; set; }
        
        public DateTime? TransTime { get; set; }
            
        /// <summary>
        /// Copies each field of the reply as it is, except CardLast4, which is derived from
        /// CardNum.
        /// </summary>
        public void SetEpsFields(cOpenAmountResult aReply)
        {
            this.CardType = aReply.CardType;
            this.AcqRefData = aReply.AcqRefData;
            this.AID = aReply.AID;
            this.ApplicationLabel = aReply.ApplicationLabel;
            this.ARC = aReply.ARC;
            this.AuthCode = aReply.AuthCode;
            this.Balance = aReply.Balance;
            this.CardHolderName = aReply.CardHolderName;
            this.CardNum = aReply.CardNum;
            // Takes the last four characters: a 16-character CardNum asks for 4 characters from
            // index 12; a null CardNum is treated as empty, giving a start of -4, and what that
            // yields depends on cConvert.getSubstring.
            this.CardLast4 = cConvert.getSubstring(aReply.CardNum, (aReply.CardNum ?? "").Length - 4, 4);
            this.CmdStatus = aReply.CmdStatus;
            this.Code = aReply.Code;
            this.CVM = aReply.CVM;
            this.Date = aReply.Date;
            this.EntryMethod = aReply.EntryMethod;
            this.FullAmount = aReply.FullAmount;
            this.GateWayRspCode = aReply.GateWayRspCode;
            this.IAD = aReply.IAD;
            this.InvoiceNumber = aReply.InvoiceNumber;
            this.IsSwipe = aReply.IsSwipe;
            this.PrintDataString = aReply.PrintDataString;
            this.ProcessData = aReply.ProcessData;
            this.ReasonCode = aReply.ReasonCode;
            this.ReasonText = aReply.ReasonText;
            this.RefNum = aReply.RefNum;
            this.SignatureImage = aReply.SignatureImage;
            this.Time = aReply.Time;
            this.TimeStamp = aReply.TimeStamp;
            this.TimeStampUtc = aReply.TimeStampUtc;
            this.Token = aReply.Token;
            this.TransId = aReply.TransId;
            this.TSI = aReply.TSI;
            this.TVR = aReply.TVR;
        }
       
        /// <summary>
        /// Card reply fields, kept mostly as raw strings in the reply's own types and set by
        /// SetEpsFields.
        /// </summary>
        public string  AcqRefData;
        public string  AID;
        public string  ApplicationLabel;
        public string  ARC;
        public string  AuthCode;
        public string  Balance;
        public string  CardNum;
        public string  CmdStatus;
        public string  Code;
        public string  CVM;
        public string  Date;
        public string  EntryMethod;
        public string  FullAmount;
        public int    GateWayRspCode;
        public string  IAD;
        public string  InvoiceNumber;
        public bool    IsSwipe;
        public string  PrintDataString;
        public string  ProcessData;
        public string  ReasonCode;
        public string  ReasonText;
        public string  RefNum;
        public Bitmap  SignatureImage;
        public string  Time;
        public DateTime    TimeStamp;
        public DateTime    TimeStampUtc;
        public string  Token;
        public string  TransId;       
        public string  TSI;
        public string  TVR;


        #endregion

    }
}
