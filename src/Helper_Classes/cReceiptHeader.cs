/*
 * Static helpers that query ReceiptHeader rows and test or set their ReceiptType. Every query
 * starts with the cCompany.CompanyCode clause and then narrows by location, inventory group, date
 * window or receipt type. List methods copy their results into a new EntityList. The single-row
 * lookups pass their result through isNullEntity, so callers receive either a real header or null.
 * The type tests wrap their reads in try/catch and answer false on failure.
 */
using System;
using System.Collections;
using System.ComponentModel;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using AppHelper;

namespace FrontEndV1_4.Helper_Classes
{
    public class cReceiptHeader
    {
        /// <summary>
        /// Walks from the header to CompanyLocation to InvGroup. Any exception along that chain
        /// leaves retStr at "".
        /// </summary>
        public static string CityStateZip(ReceiptHeader pItem)
        {
            string retStr = "";
            try
            {
                retStr = pItem.CompanyLocation.InvGroup.CityStateZip;
            }
            catch { }
            return retStr;
        }

        /// <summary>
        /// Returns the company's headers of receipt type 5 whose location belongs to
        /// cCompany.currentInvGroupId, oldest first by ReceiptDateTime.
        /// </summary>
        public static EntityList<ReceiptHeader> getHeld()
        {
            EntityList<ReceiptHeader> theList = new EntityList<ReceiptHeader>();
            RdbQuery q = new RdbQuery(typeof(ReceiptHeader));

            q.AddClause(ReceiptHeaderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            q.AddClause(ReceiptHeaderDataRow.ReceiptTypeEntityColumn, EntityQueryOp.EQ, 5L);
            RdbSubquery sq1 = q.AddSubquery(EntityRelations.CompanyLocation_ReceiptHeader);
            sq1.AddClause(CompanyLocationDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, cCompany.currentInvGroupId);

            q.AddOrderBy(ReceiptHeaderDataRow.ReceiptDateTimeEntityColumn, ListSortDirection.Ascending);

            theList.ReplaceRange(cPersMgr.GetEntities<ReceiptHeader>(q, QueryStrategy.Normal));

            return theList;
        }


        /// <summary>
        /// Unlike the other helpers, this one takes the inventory group from the invGroupId
        /// argument rather than from cCompany.currentInvGroupId. Only types 0 and 1 are matched.
        /// </summary>
        public static EntityList<ReceiptHeader> getList(DateTime? dateStart, DateTime? dateEnd, Int64? invGroupId)
        {
            EntityList<ReceiptHeader> theList = new EntityList<ReceiptHeader>();
            RdbQuery q = new RdbQuery(typeof(ReceiptHeader));

            q.AddClause(ReceiptHeaderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            ArrayList recTypes = new ArrayList { 0L, 1L };
            q.AddClause(ReceiptHeaderDataRow.ReceiptTypeEntityColumn, EntityQueryOp.In, recTypes);

            q.AddClause(ReceiptHeaderDataRow.ReceiptDateTimeEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
            // Loads each header's ReceiptStaff rows together with the query, so they do not need a
            // separate fetch.
            q.AddSpan(new EntityRelation[] { EntityRelations.ReceiptHeader_ReceiptStaff });

            RdbSubquery sq1 = q.AddSubquery(EntityRelations.CompanyLocation_ReceiptHeader);
            sq1.AddClause(CompanyLocationDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);

            theList.ReplaceRange(cPersMgr.GetEntities<ReceiptHeader>(q, QueryStrategy.Normal));
            return theList;
        }

        /// <summary>
        /// Restricts results to one location instead of an inventory group, and spans ReceiptDetail
        /// so each header's lines arrive with it.
        /// </summary>
        public static EntityList<ReceiptHeader> getList(string locationId, DateTime? dateStart, DateTime? dateEnd)
        {
            EntityList<ReceiptHeader> theList = new EntityList<ReceiptHeader>();
            RdbQuery q = new RdbQuery(typeof(ReceiptHeader));

            q.AddClause(ReceiptHeaderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            q.AddClause(ReceiptHeaderDataRow.LocationIdEntityColumn, EntityQueryOp.EQ, locationId);
            ArrayList recTypes = new ArrayList { 0L, 1L };
            q.AddClause(ReceiptHeaderDataRow.ReceiptTypeEntityColumn, EntityQueryOp.In, recTypes);
            q.AddClause(ReceiptHeaderDataRow.ReceiptDateTimeEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
            q.AddSpan(new EntityRelation[] { EntityRelations.ReceiptHeader_ReceiptDetail });

            theList.ReplaceRange(cPersMgr.GetEntities<ReceiptHeader>(q, QueryStrategy.Normal));

            return theList;
        }

        /// <summary>
        /// Orders the company's headers at locationId by ReceiptDateTime and takes the single
        /// result GetEntity yields. With Ascending that is the earliest by date; with Descending it
        /// is the latest. There is no type filter, so a receipt of any type can be returned.
        /// </summary>
        public static ReceiptHeader getSingleDateSort(string locationId, ListSortDirection pSort)
        {
            RdbQuery q = new RdbQuery(typeof(ReceiptHeader));
            q.AddClause(ReceiptHeaderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            q.AddClause(ReceiptHeaderDataRow.LocationIdEntityColumn, EntityQueryOp.EQ, locationId);

            q.AddOrderBy(ReceiptHeaderDataRow.ReceiptDateTimeEntityColumn, pSort);

            ReceiptHeader nItem = cPersMgr.GetEntity<ReceiptHeader>(q, QueryStrategy.Normal);
            return (isNullEntity(nItem) == false) ? nItem : null;
        }

        /// <summary>
        /// Works like the overload above but only considers headers strictly later than pCutoff
        /// (GT). For example, Ascending gives the first receipt after the cutoff.
        /// </summary>
        public static ReceiptHeader getSingleDateSort(string locationId, DateTime? pCutoff, ListSortDirection pSort)
        {
            RdbQuery q = new RdbQuery(typeof(ReceiptHeader));
            q.AddClause(ReceiptHeaderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            q.AddClause(ReceiptHeaderDataRow.LocationIdEntityColumn, EntityQueryOp.EQ, locationId);
            q.AddClause(ReceiptHeaderDataRow.ReceiptDateTimeEntityColumn, EntityQueryOp.GT, pCutoff);

            q.AddOrderBy(ReceiptHeaderDataRow.ReceiptDateTimeEntityColumn, pSort);

            ReceiptHeader nItem = cPersMgr.GetEntity<ReceiptHeader>(q, QueryStrategy.Normal);
            return (isNullEntity(nItem) == false) ? nItem : null;
        }


        /// <summary>
        /// Matches exactly one receipt type at a location within the date window. Unlike getList,
        /// it can be asked for types other than 0 and 1.
        /// </summary>
        public static EntityList<ReceiptHeader> getType(string locationId, long recType, DateTime? dateStart, DateTime? dateEnd)
        {
            EntityList<ReceiptHeader> theList = new EntityList<ReceiptHeader>();
            RdbQuery q = new RdbQuery(typeof(ReceiptHeader));

            q.AddClause(ReceiptHeaderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            q.AddClause(ReceiptHeaderDataRow.LocationIdEntityColumn, EntityQueryOp.EQ, locationId);
            q.AddClause(ReceiptHeaderDataRow.ReceiptTypeEntityColumn, EntityQueryOp.EQ, recType);
            q.AddClause(ReceiptHeaderDataRow.ReceiptDateTimeEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);

            theList.ReplaceRange(cPersMgr.GetEntities<ReceiptHeader>(q, QueryStrategy.Normal));

            return theList;
        }


        /// <summary>
        /// Treats three cases as no header: a null reference, the persistence layer's null entity,
        /// and an entity whose CompanyCode is null.
        /// </summary>
        public static bool isNullEntity(ReceiptHeader pItem)
        {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else if (pItem.CompanyCode == null) return true;
            else return false;
        }

        public static bool isType_Return(ReceiptHeader pHeader)
        {
            try
            {
                return (pHeader.ReceiptType == 1L);
            }
            catch { return false; }
        }

        public static bool isType_Sale(ReceiptHeader pHeader)
        {
            try
            {
                return (pHeader.ReceiptType == 0L);
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns true for type 0 or type 1, the same pair the date-window list queries filter on.
        /// </summary>
        public static bool isType_SaleOrReturn(ReceiptHeader pHeader)
        {
            try
            {
                return isType_Sale(pHeader) || isType_Return(pHeader);
            }
            catch { return false; }
        }

        /// <summary>
        /// Assigns the type and returns it as read back from the entity through cConvert.ToInt64.
        /// pItem must not be null, since no exception is caught here.
        /// </summary>
        public static long set_ReceiptType(ReceiptHeader pItem, long receiptType)
        {
            pItem.ReceiptType = receiptType;
            return cConvert.ToInt64(pItem.ReceiptType);
        }


    }
}
