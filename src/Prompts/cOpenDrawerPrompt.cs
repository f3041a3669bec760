/*
 * Lists three prompt choices; Cancel is last, so the default value is OpenDrawer.
 */
namespace FrontEndV1_4.Prompts
{
    public enum cOpenDrawerPrompt
        {
        OpenDrawer,
        TimeClock,
        Cancel,
        }
}
