/*
 * Writes EPS diagnostic messages. Every public method adds a fixed label to its message and passes
 * it to WriteLogEntry. WriteLogEntry writes only when the EPS flag in DebugSettings is true, and
 * then sends the text both to the trace output and to the EPS journal.
 */
using System;

using FrontEndV1_4.Settings;

using IdeaBlade.Util;
using Model;

namespace FrontEndV1_4.EpsClasses
{
    public class cEpsLogging
    {
        public static void WriteLogEntry(String message)
        {
            // When the flag is false, every helper in this class writes nothing.
            if (DebugSettings.Default.EPS == true)
            {
                // The condition is fixed true because the flag was already checked above.
                TraceFns.WriteLineIf(true, message);
                cDebug.journal_Eps(message);
            }
        }

        public static void WriteStartingTransaction(long? message)
        {
            // Converts the nullable document number with cConvert.ToString and uses the string
            // overload, so both overloads write the same label.
            WriteStartingTransaction(cConvert.ToString(message));
        }

        public static void WriteStartingTransaction(String message)
        {
            WriteLogEntry("Starting EPS Transaction. DocNumber: " + message);
        }

        // Raw request for debugging
        public static void WriteRawRequest(String message)
        {
            WriteLogEntry("Raw Request: " + message);
        }

        // Raw result for debugging
        public static void WriteRawResult(String message)
        {
            WriteLogEntry("Raw Result: " + message);
        }

        /// <summary>
        /// Logs a response's CmdStatus with a label of its own.
        /// </summary>
        public static void WriteResultCmdStatus(String message) 
        {
            WriteLogEntry("Result CmdStatus: " + message);    
        }

        /// <summary>
        /// cCardTransaction calls this with Code for Authorize.net and with CmdStatus for Mercury,
        /// for returns and voids as well as sales.
        /// </summary>
        public static void WriteCardSaleResult(String message)
        {
            WriteLogEntry("Card Sale Result: " + message);
        }
    }
}
