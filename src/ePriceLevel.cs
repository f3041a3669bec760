
/*
 * Base price and five levels are numbered 0 to 5, and Cancel is 6.
 */
namespace FrontEndV1_4
{
    public enum ePriceLevel
    {
        BasePrice,
        PriceLevel1,
        PriceLevel2,
        PriceLevel3,
        PriceLevel4,
        PriceLevel5,
        Cancel
    }
}
