using Model;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// Tenders rows and tender names.
    /// </summary>
    public class cTenders
    {
        /// <summary>
        /// Till adjustments are the tender types a till-adjust entry records, not payments.
        /// </summary>
        public static bool isTillAdjust(string pTenderType)
        {
            return pTenderType == "Paid In" || pTenderType == "Paid Out" || pTenderType == "Cash Drop";
        }

        public static bool isNullEntity(Tenders pItem)
        {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else return false;
        }
    }
}
