using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace FrontEndV1_4.EpsClasses
{
    #region - TStream -
    /// <summary>
    /// A DataCap / Mercury transaction request (TStream XML), written by XmlSerializer. Fields left
    /// null are not written.
    /// </summary>
    [XmlRoot("TStream")]
    public class TStream
    {
        public TStreamTransaction Transaction = new TStreamTransaction();

        /// <summary>
        /// The request as XML text, without declaration or namespace attributes.
        /// </summary>
        public string ToXml()
        {
            XmlSerializerNamespaces lNamespaces = new XmlSerializerNamespaces();
            lNamespaces.Add("", "");
            StringWriter lText = new StringWriter();
            using (XmlWriter lWriter = XmlWriter.Create(lText, new XmlWriterSettings { OmitXmlDeclaration = true }))
                new XmlSerializer(typeof(TStream)).Serialize(lWriter, this, lNamespaces);
            return lText.ToString();
        }
    }

    public class TStreamTransaction
    {
        public string MerchantID, TranType, TranCode, SecureDevice, InvoiceNo, RefNo, Memo;
        public TStreamAccount Account;
        public TranAmount Amount;
        public string AuthCode, AcqRefData, ProcessData, RecordNo, Frequency, SequenceNo;
    }

    /// <summary>
    /// The card: a track, a typed number with ExpDate (MMYY), or "SecureDevice" / "Prompt" for the device to read it.
    /// </summary>
    public class TStreamAccount
    {
        public string AcctNo, ExpDate, Track1, Track2;
    }

    public class TranAmount
    {
        public string Purchase, Authorize;
    }
    #endregion

    #region - RStream -
    /// <summary>
    /// A DataCap / Mercury reply (RStream XML): the command status, the transaction details and, from
    /// a signature pad, the signature points ("x,y:x,y:...:#,#") with the pad size.
    /// </summary>
    [XmlRoot("RStream")]
    public class RStream
    {
        public RStreamCmdResponse CmdResponse;
        public RStreamTranResponse TranResponse;
        public string Signature, SignMaximumX, SignMaximumY;

        /// <summary>
        /// Reads a reply into a cCardResponse: Code "1" approved, "2" declined, "3" error or no
        /// readable reply (ReasonText then holds the reply). pSign -1 makes the amount of a return
        /// negative, as the tender amount of a return is.
        /// </summary>
        public static cCardResponse ToCardResponse(string pReply, int pSign)
        {
            cCardResponse lResponse = new cCardResponse();
            RStream lStream = null;
            try
            {
                lStream = (RStream)new XmlSerializer(typeof(RStream)).Deserialize(new StringReader(pReply));
            }
            catch { }

            if (lStream == null || lStream.CmdResponse == null)
            {
                lResponse.CmdStatus = "Error";
                lResponse.Code = "3";
                lResponse.ReasonText = pReply;
                return lResponse;
            } //if

            lResponse.CmdStatus = lStream.CmdResponse.CmdStatus ?? "";
            lResponse.Code = lResponse.CmdStatus == "Approved" ? "1" : lResponse.isDecline ? "2" : "3";
            lResponse.ReasonCode = lStream.CmdResponse.DSIXReturnCode ?? "";
            lResponse.ReasonText = lStream.CmdResponse.TextResponse ?? "";

            RStreamTranResponse t = lStream.TranResponse;
            if (t != null)
            {
                decimal lAmount = 0;
                if (t.Amount != null)
                    decimal.TryParse(t.Amount.Authorize ?? t.Amount.Purchase, NumberStyles.Number, CultureInfo.InvariantCulture, out lAmount);
                lResponse.Amount = (pSign * lAmount).ToString("0.00");
                lResponse.CardNum = t.AcctNo ?? "";
                lResponse.CardType = t.CardType ?? "";
                lResponse.AuthCode = t.AuthCode ?? "";
                lResponse.RefNum = t.RefNo ?? "";
                lResponse.TransId = t.RefNo ?? "";
                lResponse.Token = t.RecordNo ?? "";
                lResponse.AcqRefData = t.AcqRefData ?? "";
                lResponse.ProcessData = t.ProcessData ?? "";
                lResponse.InvoiceNumber = t.InvoiceNo ?? "";
                lResponse.EntryMethod = t.EntryMethod;
                lResponse.IsSwipe = t.EntryMethod == "Swipe";
                lResponse.Date = t.Date;
                lResponse.Time = t.Time;
                lResponse.ApplicationLabel = t.ApplicationLabel;
                lResponse.AID = t.AID;
                lResponse.TVR = t.TVR;
                lResponse.IAD = t.IAD;
                lResponse.TSI = t.TSI;
                lResponse.ARC = t.ARC;
                lResponse.CVM = t.CVM;
            } //if

            return lResponse;
        }
    }

    public class RStreamCmdResponse
    {
        public string ResponseOrigin, DSIXReturnCode, CmdStatus, TextResponse, SequenceNo, UserTrace;
    }

    public class RStreamTranResponse
    {
        public string MerchantID, AcctNo, CardType, TranCode, AuthCode, CaptureStatus, RefNo, InvoiceNo;
        public TranAmount Amount;
        public string AcqRefData, RecordNo, ProcessData, EntryMethod, Date, Time, ApplicationLabel, AID, TVR, IAD, TSI, ARC, CVM;
    }
    #endregion
}
