/*
 * Lists three transaction choices, with Cancel first so it is the default value.
 */
namespace FrontEndV1_4.InvForms
{
    public enum eTransType
    {
        Cancel,
        Incoming,
        Outgoing
    }
}
