/*
 * Fetches the current company's ReceiptCharge rows for one location within a range of time stamps,
 * and wraps each fetched charge in a cZoutCharge so that a report can use it. getReportList builds
 * on getList.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;
using System;
using System.Collections.Generic;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// cReceiptCharge Helper Class
    /// TableName   : ReceiptCharge
    /// DataRow     : ReceiptChargeDataRow
    /// EntityType  : ReceiptCharge
    /// </summary>
    public class cReceiptCharge
    {
        #region==Entity Extended Properties==
        public static EntityList<Model.ReceiptCharge> getList(string locationId, DateTime? dateStart, DateTime? dateEnd)
        {
            EntityList<Model.ReceiptCharge> entityList;
            RdbQuery rdbQry;

            entityList = new EntityList<Model.ReceiptCharge>();
            rdbQry = new RdbQuery(typeof(Model.ReceiptCharge));
            rdbQry.AddClause(ReceiptChargeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            rdbQry.AddClause(ReceiptChargeDataRow.LocationIdEntityColumn, EntityQueryOp.EQ, locationId);
            // Both dates are handed to the Between operator as the lower and upper bound on
            // TimeStamp, so only charges stamped inside that range are selected.
            rdbQry.AddClause(ReceiptChargeDataRow.TimeStampEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
            entityList.AddRange(cPersMgr.GetEntities<Model.ReceiptCharge>(rdbQry, IdeaBlade.Persistence.QueryStrategy.Normal));
            return entityList;
        }

        /// <summary>
        /// Builds one cZoutCharge per fetched charge, in the order the query returns them; when
        /// nothing matches the result is an empty list, not null.
        /// </summary>
        public static List<cZoutCharge> getReportList(string locationId, DateTime? dateStart, DateTime? dateEnd)
        {
            List<cZoutCharge> list = new List<cZoutCharge>();
            EntityList<Model.ReceiptCharge> receiptCharges = new EntityList<ReceiptCharge>();
            receiptCharges.AddRange(getList(locationId, dateStart, dateEnd));
            foreach (ReceiptCharge receiptCharge in receiptCharges)
            {
                list.Add(new cZoutCharge(receiptCharge));
            }
            return list;
        }
        #endregion
    }
}
