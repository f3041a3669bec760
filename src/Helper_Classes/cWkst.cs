using System;
using System.ComponentModel;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// This workstation (cCompany.currentWkst): its cash-drawer state, kept on its CompanyLocation
    /// row so it survives a restart, and its last Z-out, read from the Zout table.
    /// </summary>
    public class cWkst
    {
        #region - Drawer -
        /// <summary>
        /// True when no drawer has been opened since the last Z-out (or no workstation is loaded).
        /// </summary>
        public static bool CheckDrawerIsNotOpen()
        {
            return !DrawerIsOpen;
        }

        public static bool DrawerIsOpen
        {
            get
            {
                try { return getWkst().DrawerIsOpen == true; }
                catch { return false; }
            }
            set { getWkst().DrawerIsOpen = value; }
        }

        /// <summary>
        /// The amount the drawer was opened with; the same value as DrawerOpenAmt.
        /// </summary>
        public static decimal DrawerOpenAmount
        {
            get
            {
                try { return cConvert.ToDecimal(getWkst().DrawerOpenAmount); }
                catch { return 0; }
            }
            set { getWkst().DrawerOpenAmount = value; }
        }

        public static decimal DrawerOpenAmt
        {
            get { return DrawerOpenAmount; }
        }

        /// <summary>
        /// The cash left in the drawer at the last Z-out, 0 when there is none.
        /// </summary>
        public static decimal DrawerCarryOverAmt
        {
            get
            {
                Zout lZout = getLastZout();
                return lZout == null ? 0 : cConvert.ToDecimal(lZout.DrawerCarryOverAmount);
            }
        }

        /// <summary>
        /// Writes the workstation row (drawer state) to the database.
        /// </summary>
        public static void Save()
        {
            EntityList<Entity> lList = new EntityList<Entity>();
            lList.Add(getWkst());
            cPersMgr.SaveChanges_base(lList);
        }
        #endregion

        /// <summary>
        /// This workstation's row, read through the shared manager (a new receipt clears unchanged
        /// entities from the cache, so the row is looked up each time; pending changes stay cached).
        /// </summary>
        private static CompanyLocation getWkst()
        {
            RdbQuery lQuery = new RdbQuery(typeof(CompanyLocation));
            lQuery.AddClause(CompanyLocationDataRow.LocationIdEntityColumn, EntityQueryOp.EQ, cCompany.LocationId);
            return cPersMgr.GetEntity<CompanyLocation>(lQuery, QueryStrategy.Normal);
        }

        #region - Z-out -
        /// <summary>
        /// When the last Z-out of this workstation was taken; DateTime.MinValue when there has been
        /// none, so the next Z-out covers everything.
        /// </summary>
        public static DateTime LastZoutDate()
        {
            Zout lZout = getLastZout();
            return lZout == null ? DateTime.MinValue : cConvert.ToDateTime(lZout.TimeStamp);
        }

        private static Zout getLastZout()
        {
            RdbQuery lQuery = new RdbQuery(typeof(Zout));
            lQuery.AddClause(ZoutDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            lQuery.AddClause(ZoutDataRow.LocationIdEntityColumn, EntityQueryOp.EQ, cCompany.LocationId);
            lQuery.AddOrderBy(ZoutDataRow.TimeStampEntityColumn, ListSortDirection.Descending);
            Zout lZout = cPersMgr.GetEntity<Zout>(lQuery, QueryStrategy.Normal);
            if (lZout == null || lZout.IsNullEntity) return null;
            return lZout;
        }
        #endregion

        /// <summary>
        /// The store's address lines for report headers: address, city/state/zip and phone.
        /// </summary>
        public static string AddressInfo
        {
            get
            {
                try
                {
                    InvGroup lStore = cCompany.currentInvGroup;
                    return cString.Trim(lStore.Address1) + Environment.NewLine + cString.Trim(lStore.CityStateZip)
                        + Environment.NewLine + cString.Trim(lStore.Phone);
                }
                catch { return ""; }
            }
        }
    }
}
