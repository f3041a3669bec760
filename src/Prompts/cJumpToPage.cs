namespace FrontEndV1_4.Prompts
{
    /// <summary>
    /// Result of xJumpToPage: the page to show, used only when isContinue is true.
    /// </summary>
    public class cJumpToPage
    {
        public bool isContinue { get; set; }
        public int pageId { get; set; }
    }
}
