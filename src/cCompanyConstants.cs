/*
 * Collects fixed values shared across the front end: a save-retry limit, payment processor names,
 * document types, gift-card markers, receipt titles and type codes, notice texts and pole display
 * types. Some are const fields and others are get-only properties returning literals. Const values
 * are copied into calling code when it compiles, while property values are read at run time.
 */
using System;


namespace FrontEndV1_4 {
   public class cCompanyConstants {
   
      /// <summary>
      /// Fixed at 5. As a property rather than a const, its value is read at run time instead of
      /// being copied into callers when they compile.
      /// </summary>
      public static int MaxSaveAttempts {
         get { return 5; }
      }


      /// <summary>
      /// Processor names are display-style text, spaces and punctuation included, so any code
      /// matching against them must use exactly the same strings.
      /// </summary>
      public const string Processor_AuthorizeNet = "Authorize.net";
      public const string Processor_DataCap = "DataCap";
      public const string Processor_Heartland = "Heartland";
      public const string Processor_MercuryTranSentry = "Mercury TranSentry";
      public const string Processor_OfflineCredit = "Offline Credit";
      public const string Processor_Valutec = "Valutec";

      /*************    DOC TYPE     *****************/
      public const string DocType_Receipt = "Receipt";
      public const string DocType_SalesOrder = "Sales Order";
      public const string DocType_ServiceOrder = "Service Order";

      /*************    TENDER     *****************/
      #region Gift Card 
      public static string GcActivateString {
         get { return "*GC Activate*"; }
      }

      public static string GcAddValue {
         get { return "*GC Add Value*"; }
      }
      public static string ScanCardEmpPrefix {
         get { return "%&*"; }
      }
      #endregion

      /*************    RECEIPTS     *****************/
      public const string ReceiptTitle_Sale = "Customer Receipt";
      public const string ReceiptTitle_Return = "Return Receipt";
      public const string ReceiptTitle_Cancelled = "Canceled Receipt";
      public const string ReceiptTitle_Void = "Voided Receipt";
      public const string ReceiptTitle_Defective = "Defective Receipt";
      public const string ReceiptTitle_Held = "Held Receipt";
      public const string ReceiptTitle_LostSale = "Lost Sale Receipt";
      public const string ReceiptTitle_Demo = "Demo Receipt";

      /// <summary>
      /// Numeric receipt type codes; only the values 3 to 6 are named here.
      /// </summary>
      public const long ReceiptType_Void = 3;
      public const long ReceiptType_Defective = 4;
      public const long ReceiptType_Held = 5;
      public const long ReceiptType_LostSale = 6;



      /*************    MEMO TEXT     *****************/

      public static string NewTransferNotice {
         get { return "You have new transfers."; }
      }

      public static string NewWebOrderNotice {
         get { return "You have new web orders."; }
      }
      #region //POLE DISPLAY
      public static string PoleDisplayType_Com {
         get { return "COM"; }
      }

      public static string PoleDisplayType_Screen {
         get { return "Screen"; }
      }

      /// <summary>
      /// The leading dashes are part of the value, so a stored or compared setting must include
      /// them exactly.
      /// </summary>
      public static string PoleDisplayType_None {
         get { return "--None"; }
      }
      #endregion
   }
}
