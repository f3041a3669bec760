namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Lists two override kinds; Discount is 0 and so is the default value.
    /// </summary>
    public enum cOverrideType
    { 
        Discount,
        Tax
    }
}
