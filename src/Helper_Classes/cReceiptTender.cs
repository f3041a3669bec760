/*
 * Static queries that load ReceiptTender rows for the company in cCompany.CompanyCode into a new
 * EntityList, each built from equality, Between or In clauses and run through
 * cPersMgr.GetEntities. Callers select either by one receipt header (its LocationId and
 * ReceiptNum) or by a location and a date range. getEps and getWkstDate also add a span, so the
 * related ReceiptCharge entities are fetched with each tender. getWkstDate takes its dates from
 * the parent ReceiptHeader through a subquery, while the till-adjust and single-tender variants
 * filter on the tender's own DateTime.
 */
using Model;
using IdeaBlade.Util;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using System;
using System.Collections;

namespace FrontEndV1_4.Helper_Classes {
    public class cReceiptTender {

        /// <summary>
        /// Returns the tenders of one receipt whose TenderType is exactly "Credit Card", with their
        /// ReceiptCharge rows spanned in.
        /// </summary>
        public static EntityList<ReceiptTender> getEps(ReceiptHeader pHeader) {
            EntityList<ReceiptTender> list = new EntityList<ReceiptTender>();
            RdbQuery query = new RdbQuery(typeof(ReceiptTender));
            query.AddClause(ReceiptTender.CompanyCodeEntity, EntityQueryOp.EQ, cCompany.CompanyCode);
            query.AddClause(ReceiptTender.LocationIdEntity, EntityQueryOp.EQ, pHeader.LocationId);
            query.AddClause(ReceiptTender.ReceiptNumEntity, EntityQueryOp.EQ, pHeader.ReceiptNum);
            query.AddClause(ReceiptTender.TenderTypeEntity, EntityQueryOp.EQ, "Credit Card");
            query.AddSpan(EntityRelations.ReceiptTender_ReceiptCharge);

            list.ReplaceRange(cPersMgr.GetEntities<ReceiptTender>(query));

            return list;
        }
        /// <summary>
        /// Same receipt match as getEps but with no tender-type clause and no span, so tenders of
        /// every type on the receipt are returned.
        /// </summary>
        public static EntityList<ReceiptTender> getList(ReceiptHeader pHeader) {
            EntityList<ReceiptTender> list = new EntityList<ReceiptTender>();
            RdbQuery query = new RdbQuery(typeof(ReceiptTender));
            query.AddClause(ReceiptTender.CompanyCodeEntity, EntityQueryOp.EQ, cCompany.CompanyCode);
            query.AddClause(ReceiptTender.LocationIdEntity, EntityQueryOp.EQ, pHeader.LocationId);
            query.AddClause(ReceiptTender.ReceiptNumEntity, EntityQueryOp.EQ, pHeader.ReceiptNum);

            list.ReplaceRange(cPersMgr.GetEntities<ReceiptTender>(query));

            return list;
        }
        /// <summary>
        /// Returns tenders at one location whose parent receipt falls in the date range and has a
        /// qualifying receipt type.
        /// </summary>
        public static EntityList<ReceiptTender> getWkstDate(string locationId, DateTime dateStart, DateTime dateEnd) {
            EntityList<ReceiptTender> list = new EntityList<ReceiptTender>();

            // Holds long values, compared with In against ReceiptHeader.ReceiptType; only headers
            // whose type is 0 or 1 qualify.
            ArrayList typeList = new System.Collections.ArrayList() { 0L, 1L };

            RdbQuery query = new RdbQuery(typeof(ReceiptTender));
            query.AddClause(ReceiptTender.CompanyCodeEntity, EntityQueryOp.EQ, cCompany.CompanyCode);
            query.AddClause(ReceiptTender.LocationIdEntity, EntityQueryOp.EQ, locationId);
            query.AddSpan(EntityRelations.ReceiptTender_ReceiptCharge);

            // The subquery follows the ReceiptHeader_ReceiptTender relation, so the type and date
            // clauses below restrict the tender's parent header rather than the tender itself; a
            // tender qualifies when its header's ReceiptDateTime lies between dateStart and
            // dateEnd.
            RdbSubquery subquery = query.AddSubquery(EntityRelations.ReceiptHeader_ReceiptTender);
            subquery.AddClause(ReceiptHeader.ReceiptTypeEntity, EntityQueryOp.In, typeList);
            subquery.AddClause(ReceiptHeader.ReceiptDateTimeEntity, EntityQueryOp.Between, dateStart, dateEnd);

            list.ReplaceRange(cPersMgr.GetEntities<ReceiptTender>(query));

            return list;
        }
        /// <summary>
        /// Filters on the tender's own DateTime and keeps only the three till-adjustment tender
        /// types; there is no header subquery, so receipt type plays no part here.
        /// </summary>
        public static EntityList<ReceiptTender> getWkstDate_tillAdjust(string locationId, DateTime dateStart, DateTime dateEnd) {
            EntityList<ReceiptTender> list = new EntityList<ReceiptTender>();

            ArrayList tenderList = new System.Collections.ArrayList() { "Paid In", "Paid Out", "Cash Drop" };

            RdbQuery query = new RdbQuery(typeof(ReceiptTender));
            query.AddClause(ReceiptTender.CompanyCodeEntity, EntityQueryOp.EQ, cCompany.CompanyCode);
            query.AddClause(ReceiptTender.LocationIdEntity, EntityQueryOp.EQ, locationId);
            query.AddClause(ReceiptTender.DateTimeEntity, EntityQueryOp.Between, dateStart, dateEnd);
            query.AddClause(ReceiptTender.TenderTypeEntity, EntityQueryOp.In, tenderList);

            list.ReplaceRange(cPersMgr.GetEntities<ReceiptTender>(query));

            return list;
        }
        /// <summary>
        /// Same as getWkstDate_tillAdjust but for a single tenderType matched by equality; passing
        /// "Credit Card", for example, returns only tenders stored with exactly that type string.
        /// </summary>
        public static EntityList<ReceiptTender> getWkstDate_tender(string locationId, DateTime dateStart, DateTime dateEnd, string tenderType) {
            EntityList<ReceiptTender> list = new EntityList<ReceiptTender>();

            RdbQuery query = new RdbQuery(typeof(ReceiptTender));
            query.AddClause(ReceiptTender.CompanyCodeEntity, EntityQueryOp.EQ, cCompany.CompanyCode);
            query.AddClause(ReceiptTender.LocationIdEntity, EntityQueryOp.EQ, locationId);
            query.AddClause(ReceiptTender.DateTimeEntity, EntityQueryOp.Between, dateStart, dateEnd);
            query.AddClause(ReceiptTender.TenderTypeEntity, EntityQueryOp.EQ, tenderType);

            list.ReplaceRange(cPersMgr.GetEntities<ReceiptTender>(query));

            return list;
        }


        /// <summary>
        /// Checks run in this order, so IsNullEntity and CompanyCode are only read on a non-null
        /// reference; a tender with no CompanyCode also counts as null.
        /// </summary>
        public static bool isNullEntity(ReceiptTender pItem) {
            if (pItem == null) return true;
            if (pItem.IsNullEntity) return true;
            if (pItem.CompanyCode == null) return true;

            return false;
        }
    }
}
