/*
 * Decides from a document's tenders whether the cash drawer should open. A Cash tender always
 * qualifies, and a Credit Card tender qualifies only when the printing setting for opening on
 * credit is on.
 */
using System.Windows;
using System.Windows.Forms;

namespace FrontEndV1_4 {
   public class cCashDrawer {

      public static bool CheckOpenDrawer(FrontEndV1_4.Helper_Classes.cDocHeaderTemp docHeader) {

         try {

            // Returns at the first qualifying tender, so tender order doesn't change the answer.
            // An empty list gives false, and so does a null header or list, because the exception
            // is swallowed.
            foreach (FrontEndV1_4.Helper_Classes.cDocTenderItem TenderItem in docHeader.TenderList) {

               if (TenderItem.TenderType == "Cash") {
                  return true;
               }

               if (TenderItem.TenderType == "Credit Card") {
                  if (Settings.PrintingSettings.Default.OpenDrawerOnCredit) return true;
               }
            }
         } catch { }

         return false;
      }

      public static void OpenDrawer(bool pNoSale) {
      }

      public static void OpenDrawer(FrontEndV1_4.Helper_Classes.cDocHeaderTemp docHeader) {

         // The drawer-attached setting is consulted only after the tenders qualify.
         if (CheckOpenDrawer(docHeader)) {
            if (Settings.PrintingSettings.Default.CashDrawerAttached) {
            }
         }
      }
   }
}
