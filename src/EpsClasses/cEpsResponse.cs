/*
 * Declares cEpsResponse, a public class with no members of its own.
 */
using System.Xml.Serialization;

namespace FrontEndV1_4.EpsClasses
{
    public class cEpsResponse
    {
    }
}
