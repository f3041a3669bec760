namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Result of an override prompt: Result is true when the override was granted.
    /// </summary>
    public class cOverrideResult
    {
        public bool Result { get; set; }
    }
}
