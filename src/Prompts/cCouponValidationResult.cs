namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Result of xCouponValidationPrompt: the code typed in, used only when IsContinue is true.
    /// </summary>
    public class cCouponValidationResult
    {
        public bool IsContinue { get; set; }
        public string ValidationCode { get; set; }
    }
}
