/*
 * Converts the filter labels a user can pick into IdeaBlade query operators: the labels are public
 * constants for filling a choice list, and getOpType maps a chosen label back to its
 * EntityQueryOp.
 */
namespace FrontEndV1_4.InvForms
{
    public class cInvBuildFilterTypes
    {
        /// <summary>
        /// Each label is both the shown text and a case key in getOpType, so changing a label's
        /// wording changes which input it matches.
        /// </summary>
        public const string typeStartsWith = "Starts With";
        public const string typeContains = "Contains";
        public const string typeExact = "Exact";
        public const string typeGreaterThan = "Greater Than";
        public const string typeLessThan = "Less Than";
        public const string typeGreaterEqual = "Greater or Equal to";
        public const string typeLessEqual = "Less Than or Equal to";
        public const string typeBetween = "Between";

        public static IdeaBlade.Persistence.EntityQueryOp getOpType(string typeString)
        {
            // Any text that matches no label exactly (null, other casing, extra spaces) falls
            // through the switch and keeps this default, so it filters like Exact.
            IdeaBlade.Persistence.EntityQueryOp op = IdeaBlade.Persistence.EntityQueryOp.EQ;
            switch (typeString)
            {
                case typeContains:
                    op = IdeaBlade.Persistence.EntityQueryOp.Contains;
                    break;
                case typeExact:
                    op = IdeaBlade.Persistence.EntityQueryOp.EQ;
                    break;
                case typeStartsWith:
                    op = IdeaBlade.Persistence.EntityQueryOp.StartsWith;
                    break;
                case typeGreaterEqual:
                    op = IdeaBlade.Persistence.EntityQueryOp.GE;
                    break;
                case typeGreaterThan:
                    op = IdeaBlade.Persistence.EntityQueryOp.GT;
                    break;
                case typeLessEqual:
                    op = IdeaBlade.Persistence.EntityQueryOp.LE;
                    break;
                case typeLessThan:
                    op = IdeaBlade.Persistence.EntityQueryOp.LT;
                    break;
                case typeBetween:
                    op = IdeaBlade.Persistence.EntityQueryOp.Between;
                    break;
            }

            return op;
        }
    }
    
}
