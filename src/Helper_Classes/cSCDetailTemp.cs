/*
 * Wraps a working document line and copies its price, discount percent and sale coupon id into
 * nullable fields; the constructor leaves ReceiptDetail unset.
 */
namespace FrontEndV1_4.Helper_Classes
{
    public class cSCDetailTemp
    {
        public Model.ReceiptDetail ReceiptDetail;
        public decimal? Price;
        public decimal? DiscPerc;
        public long? SaleCouponId;

        public cDocDetailTemp cDocDetailTemp;

        public cSCDetailTemp(cDocDetailTemp pDetail)
        {
            cDocDetailTemp = pDetail;
            Price = pDetail.Price;
            DiscPerc = pDetail.DiscPerc;
            SaleCouponId = pDetail.SaleCouponId;
        }
    }
}
