using System;
using System.IO;

using IdeaBlade.Util;

using FrontEndV1_4.EpsClasses;
using FrontEndV1_4.Settings;

namespace FrontEndV1_4
{
    /// <summary>
    /// The debug log, written through TraceFns when the DebugSettings flag of its part is on (the
    /// overloads with a start time add the time passed), and the card journal, always written to
    /// EpsJournal_yyyy-M-d.txt beside the exception journal of ThreadExceptionHandler.
    /// </summary>
    public static class cDebug
    {
        #region - Debug Log -
        public static void log_General(string pMessage)
        {
            TraceFns.WriteLineIf(DebugSettings.Default.General, pMessage);
        }

        public static void log_General(string pMessage, DateTime pStart)
        {
            log_General(cString.ToTimeDuration(pMessage, pStart));
        }

        public static void log_General(string pMessage, TimeSpan pSpan)
        {
            log_General(pMessage + ": " + cConvert.ToTimeDuration(pSpan));
        }

        public static void log_Connection(string pMessage)
        {
            TraceFns.WriteLineIf(DebugSettings.Default.Connection, pMessage);
        }

        public static void log_SalesDoc(string pMessage)
        {
            TraceFns.WriteLineIf(DebugSettings.Default.SalesDoc, pMessage);
        }

        public static void log_SalesDoc(string pMessage, DateTime pStart)
        {
            log_SalesDoc(cString.ToTimeDuration(pMessage, pStart));
        }

        public static void log_DocProcessing(string pMessage)
        {
            log_SalesDoc(pMessage);
        }

        public static void log_Eps(string pMessage)
        {
            TraceFns.WriteLineIf(DebugSettings.Default.EPS, pMessage);
        }

        /// <summary>
        /// Exceptions are always written, with their inner exceptions and stack trace.
        /// </summary>
        public static void log_Exception(Exception pException)
        {
            string lMessage = "Exception: " + pException.Message;
            for (Exception lInner = pException.InnerException; lInner != null; lInner = lInner.InnerException)
                lMessage += Environment.NewLine + "Inner Exception: " + lInner.Message;
            TraceFns.WriteLineIf(true, lMessage + Environment.NewLine + pException.StackTrace);
        }

        public static void log_Transfer(string pMessage, DateTime pStart)
        {
            log_General("Transfer - " + pMessage, pStart);
        }

        public static void log_Report(string pMessage, DateTime pStart)
        {
            TraceFns.WriteLineIf(DebugSettings.Default.Reports, cString.ToTimeDuration(pMessage, pStart));
        }

        public static void log_Zout(string pMessage, DateTime pStart)
        {
            TraceFns.WriteLineIf(DebugSettings.Default.Zout, cString.ToTimeDuration(pMessage, pStart));
        }
        #endregion

        #region - Card Journal -
        public static void journal_EpsStart()
        {
            journal_Eps("---------- Card Transaction ----------");
        }

        /// <summary>
        /// The processor's answer: no token or process data, and the card number as the response
        /// holds it (masked).
        /// </summary>
        public static void journal_Eps(cCardResponse pResponse, string pDocName)
        {
            if (pResponse == null)
            {
                journal_Eps("Document: " + pDocName + " - No Reply from Processor");
                return;
            } //if
            journal_Eps(string.Format("Document: {0} Code: {1} CmdStatus: {2} Reason: {3} {4} Card: {5} {6} Amount: {7} Auth: {8} Ref: {9} Invoice: {10}",
                pDocName, pResponse.Code, pResponse.CmdStatus, pResponse.ReasonCode, pResponse.ReasonText, pResponse.CardType,
                pResponse.CardNum, pResponse.Amount, pResponse.AuthCode, pResponse.RefNum, pResponse.InvoiceNumber));
        }

        public static void journal_Exception(string pMessage, string pStackTrace)
        {
            journal_Eps("Exception: " + pMessage + " ---------- StackTrace: " + pStackTrace);
        }

        /// <summary>
        /// Appends one time-stamped line to today's card journal. A journal that cannot be written
        /// is skipped, so the transaction goes on.
        /// </summary>
        public static void journal_Eps(string pMessage)
        {
            try
            {
                string lPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\RealTimePOS\Journals\";
                lPath = lPath + DateTime.Today.Year.ToString() + @"\" + DateTime.Today.Month.ToString() + @"\";
                if (!Directory.Exists(lPath))
                    Directory.CreateDirectory(lPath);

                string lFile = lPath + "EpsJournal_" + DateTime.Today.Year.ToString() + "-" + DateTime.Today.Month.ToString() + "-" + DateTime.Today.Day + ".txt";
                File.AppendAllText(lFile, DateTime.Now.ToString() + " " + pMessage + Environment.NewLine);
            }
            catch
            {
            }
        }
        #endregion
    }
}
