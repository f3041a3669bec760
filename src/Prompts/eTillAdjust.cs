/*
 * Lists five till adjustment choices, with Cancel as 0 and the default value.
 */
namespace FrontEndV1_4.Prompts
{
    public enum eTillAdjust
    {
        Cancel,
        PaidIn,
        PaidOut,
        CashDrop,
        Lottery
    }
}
