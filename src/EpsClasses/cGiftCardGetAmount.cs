namespace FrontEndV1_4.EpsClasses
{
    /// <summary>
    /// Result of xGiftCardAmount: the amount to charge, used only when Proceed is true.
    /// </summary>
    public class cGiftCardGetAmount
    {
        public bool Proceed { get; set; }
        public decimal Amount { get; set; }
    }
}
