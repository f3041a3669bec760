/*
 * Fetches the current company's CompanyInfo rows and tests a result for a null entity.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using Model;

namespace FrontEndV1_4.Helper_Classes
{
    public class cCompanyInfo
    {
        public static EntityList<CompanyInfo> getCurrent()
        {
            RdbQuery pQuery = new RdbQuery(typeof(CompanyInfo));
            pQuery.AddClause( CompanyInfoDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);

            EntityList<CompanyInfo> pList = new EntityList<CompanyInfo>();
            // DataSourceThenCache queries the data source first, so stored rows are read rather
            // than only cached copies.
            pList.ReplaceRange(Form1.mPersMgr.GetEntities<CompanyInfo>(pQuery, QueryStrategy.DataSourceThenCache));
            return pList;
        }

        /// <summary>
        /// Unlike the other helpers' versions, this check does not look at CompanyCode.
        /// </summary>
        public static Boolean isNullEntity(CompanyInfo pItem)
        {
            if ((pItem == null))
                return true;
            else if (pItem.IsNullEntity)
                return true;
            else
                return false;
        }
    }
}
