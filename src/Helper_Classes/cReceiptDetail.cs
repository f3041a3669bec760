/*
 * Static helpers that read classification fields of a receipt line through its Inventory relation
 * and load ReceiptDetail rows with RdbQuery. Each query first restricts rows to
 * cCompany.CompanyCode. It then adds either key clauses taken from one header, or subqueries that
 * walk from the detail to its ReceiptHeader and on to the CompanyLocation, so only lines of
 * receipt types 0 and 1 in the current cCompany.currentInvGroupId match. Results are copied into a
 * new EntityList with ReplaceRange, so each call returns a fresh list.
 */
using System;
using System.Collections;
using Model;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace FrontEndV1_4.Helper_Classes
{
    public class cReceiptDetail
    {
        /// <summary>
        /// Reads the category code of the line's Inventory item. Any exception in that chain, such
        /// as receiptDetail or its Inventory being null, is swallowed and gives the empty string,
        /// so callers cannot tell a failure from an empty code.
        /// </summary>
        public static string CategoryCode(ReceiptDetail receiptDetail)
        {
            try
            {
                return receiptDetail.Inventory.CategoryCode;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Same pattern as CategoryCode: any exception while reading the name returns "".
        /// </summary>
        public static string CategoryName(ReceiptDetail receiptDetail)
        {
            try
            {
                return receiptDetail.Inventory.CategoryName;
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// The return type is nullable so that a failed read can give null rather than a numeric
        /// code.
        /// </summary>
        public static Int64? DepartmentCode(ReceiptDetail receiptDetail)
        {
            try
            {
                return receiptDetail.Inventory.DepartmentCode;
            }
            catch
            {
                return null;
            }
        }

        public static string DepartmentName(ReceiptDetail receiptDetail)
        {
            try
            {
                return receiptDetail.Inventory.DepartmentName;
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Loads the lines of one receipt by matching the company, the header's LocationId and its
        /// ReceiptNum. pHeader must not be null, because its fields are read while the clauses are
        /// built.
        /// </summary>
        public static EntityList<ReceiptDetail> getList(ReceiptHeader pHeader)
        {
            EntityList<ReceiptDetail> theList = new EntityList<ReceiptDetail>();
            RdbQuery q = new RdbQuery(typeof(ReceiptDetail));

            //  set the default query clauses
            q.AddClause(ReceiptDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);

            q.AddClause(ReceiptDetailDataRow.LocationIdEntityColumn, EntityQueryOp.EQ, pHeader.LocationId);
            q.AddClause(ReceiptDetailDataRow.ReceiptNumEntityColumn, EntityQueryOp.EQ, pHeader.ReceiptNum);

            theList.ReplaceRange(cPersMgr.GetEntities<ReceiptDetail>(q, QueryStrategy.Normal));
            return theList;
        }

        /// <summary>
        /// Loads lines from every receipt whose header date falls in the dateStart to dateEnd
        /// window, using the shared cPersMgr.
        /// </summary>
        public static EntityList<ReceiptDetail> getList(DateTime dateStart, DateTime dateEnd)
        {
            EntityList<ReceiptDetail> theList = new EntityList<ReceiptDetail>();
            // Types 0 and 1 are the values that isType_Sale and isType_Return in cReceiptHeader
            // test for. They are written as long literals to match the column.
            ArrayList recTypes = new ArrayList { 0L, 1L };

            RdbQuery q = new RdbQuery(typeof(ReceiptDetail));
            //  set the default query clauses
            q.AddClause(ReceiptDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);

            // This subquery keeps only details whose related ReceiptHeader meets its clauses. sq2
            // is nested under sq1, so the inventory-group filter applies to the header's location,
            // not to the detail.
            RdbSubquery sq1 = q.AddSubquery(EntityRelations.ReceiptHeader_ReceiptDetail);
            sq1.AddClause(ReceiptHeaderDataRow.ReceiptDateTimeEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
            sq1.AddClause(ReceiptHeaderDataRow.ReceiptTypeEntityColumn, EntityQueryOp.In, recTypes);

            RdbSubquery sq2 = sq1.AddSubquery(EntityRelations.CompanyLocation_ReceiptHeader);
            sq2.AddClause(CompanyLocationDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, cCompany.currentInvGroupId);

            theList.ReplaceRange(cPersMgr.GetEntities<ReceiptDetail>(q, QueryStrategy.Normal));
            return theList;
        }
        /// <summary>
        /// Applies the same filters as the date-range overload plus a department filter through
        /// Inventory. It runs on the caller's pPersMgr instead of cPersMgr.
        /// </summary>
        public static EntityList<ReceiptDetail> getList(PersistenceManager pPersMgr, DateTime dateStart, DateTime dateEnd, Int64? departmentCode)
        {
            EntityList<ReceiptDetail> theList = new EntityList<ReceiptDetail>();
            ArrayList recTypes = new ArrayList { 0L, 1L };

            RdbQuery q = new RdbQuery(typeof(ReceiptDetail));
            //  set the default query clauses
            q.AddClause(ReceiptDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);

            RdbSubquery sq1 = q.AddSubquery(EntityRelations.ReceiptHeader_ReceiptDetail);
            sq1.AddClause(ReceiptHeaderDataRow.ReceiptDateTimeEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
            sq1.AddClause(ReceiptHeaderDataRow.ReceiptTypeEntityColumn, EntityQueryOp.In, recTypes);

            RdbSubquery sq2 = sq1.AddSubquery(EntityRelations.CompanyLocation_ReceiptHeader);
            sq2.AddClause(CompanyLocationDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, cCompany.currentInvGroupId);

            // This subquery is attached to q rather than sq1 because Inventory relates to the
            // detail itself. A line is returned only if both subqueries match.
            RdbSubquery sq3 = q.AddSubquery(EntityRelations.Inventory_ReceiptDetail);
            sq3.AddClause(InventoryDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, departmentCode);

            theList.ReplaceRange(pPersMgr.GetEntities<ReceiptDetail>(q, QueryStrategy.Normal));
            return theList;
        }

        public static EntityList<ReceiptDetail> getList(PersistenceManager pPersMgr, DateTime dateStart, DateTime dateEnd, string categoryCode)
        {
            EntityList<ReceiptDetail> theList = new EntityList<ReceiptDetail>();
            ArrayList recTypes = new ArrayList { 0L, 1L };

            RdbQuery q = new RdbQuery(typeof(ReceiptDetail));
            //  set the default query clauses
            q.AddClause(ReceiptDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);

            RdbSubquery sq1 = q.AddSubquery(EntityRelations.ReceiptHeader_ReceiptDetail);
            sq1.AddClause(ReceiptHeaderDataRow.ReceiptDateTimeEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
            sq1.AddClause(ReceiptHeaderDataRow.ReceiptTypeEntityColumn, EntityQueryOp.In, recTypes);

            RdbSubquery sq2 = sq1.AddSubquery(EntityRelations.CompanyLocation_ReceiptHeader);
            sq2.AddClause(CompanyLocationDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, cCompany.currentInvGroupId);

            RdbSubquery sq3 = q.AddSubquery(EntityRelations.Inventory_ReceiptDetail);
            sq3.AddClause(InventoryDataRow.CategoryCodeEntityColumn, EntityQueryOp.EQ, categoryCode);
            // Spans the Categories relation from the matched Inventory, so the related category
            // rows are loaded together with the query.
            sq3.AddSpan(EntityRelations.Categories_Inventory);

            theList.ReplaceRange(pPersMgr.GetEntities<ReceiptDetail>(q, QueryStrategy.Normal));
            return theList;
        }
    }
}
