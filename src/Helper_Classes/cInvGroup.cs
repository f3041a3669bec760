/*
 * Loads the current company's inventory groups and tests whether a group entity is absent.
 * getActive filters only by company code, and isNullEntity treats a null reference, the
 * persistence null entity or a missing company code the same way, as no group.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using Model;

namespace FrontEndV1_4.Helper_Classes
{
    public class cInvGroup
    {
        public static EntityList<InvGroup> getActive()
        {
            EntityList<InvGroup> _Value = new EntityList<InvGroup>();

            RdbQuery _RdbQuery = new RdbQuery(typeof(InvGroup));
            _RdbQuery.AddClause(InvGroupDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            _Value.ReplaceRange(Form1.mPersMgr.GetEntities<InvGroup>(_RdbQuery, QueryStrategy.Normal));

            return _Value;
        }

        public static bool isNullEntity(InvGroup pItem)
        {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else if (pItem.CompanyCode == null) return true;
            else return false;
        }
    }
}
