using System.Collections.Generic;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// Prints the pick ticket of the sale in progress (Reports.xrPickTicket).
    /// </summary>
    public class cPickTicket
    {
        /// <summary>
        /// A line per sale line, with the item's locations in the sale's inventory group.
        /// </summary>
        public static void Print(cDocHeaderTemp pDoc)
        {
            List<cPickTicketData> lLines = new List<cPickTicketData>();
            foreach (cDocDetailTemp lDetail in pDoc.DetailList) lLines.Add(new cPickTicketData(lDetail, pDoc.InvGroupId));
            Reports.xrPickTicket.PrintReport("Receipt: " + pDoc.DocNumFull, pDoc.StoreName, pDoc.getCustInfo, lLines);
        }
    }
}
