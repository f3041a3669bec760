using Model;

namespace FrontEndV1_4.Helper_Classes
{
    public class cTaxGroup
    {
        /// <summary>
        /// A tax group counts as absent when it is null or the persistence null entity.
        /// </summary>
        public static bool isNullEntity(TaxGroups pItem)
        {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else return false;
        }
    }
}
