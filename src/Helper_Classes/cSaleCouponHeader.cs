using System;
using System.ComponentModel;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// Sale coupons (promotions) of the current company.
    /// </summary>
    public class cSaleCouponHeader
    {
        /// <summary>
        /// The active coupons of a store: those for that store and those for every store (no
        /// InvGroupId), in Id order.
        /// </summary>
        public static EntityList<SaleCouponHeader> getList(long? pInvGroupId)
        {
            RdbQuery lQuery = new RdbQuery(typeof(SaleCouponHeader));
            lQuery.AddClause(SaleCouponHeaderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            lQuery.AddClause(SaleCouponHeaderDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
            lQuery.AddClause(SaleCouponHeaderDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, pInvGroupId);
            lQuery.AddClause(SaleCouponHeaderDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, null);
            lQuery.AddOperator(EntityBooleanOp.Or);
            lQuery.AddOrderBy(SaleCouponHeaderDataRow.IdEntityColumn, ListSortDirection.Ascending);

            EntityList<SaleCouponHeader> lList = new EntityList<SaleCouponHeader>();
            lList.ReplaceRange(cPersMgr.GetEntities<SaleCouponHeader>(lQuery, QueryStrategy.Normal));
            return lList;
        }

        /// <summary>
        /// Whether the coupon may apply to the receipt now: today's weekday must not be switched
        /// off on the coupon (an unset day counts as allowed), and a coupon limited to a price
        /// level applies only to a customer who uses that price level.
        /// </summary>
        public static bool AllowDayOfWeekPriceLevels(SaleCouponHeader pHeader, cDocHeaderTemp pDoc)
        {
            bool?[] lDays = { pHeader.Sunday, pHeader.Monday, pHeader.Tuesday, pHeader.Wednesday,
                pHeader.Thursday, pHeader.Friday, pHeader.Saturday };
            if (lDays[(int)DateTime.Now.DayOfWeek] == false) return false;

            if (pHeader.PriceLevel == null) return true;
            if (cCustomer.isNullEntity(pDoc.Customer) || pDoc.Customer.UsePriceLevel != true) return false;
            return cConvert.ToInt64(pDoc.Customer.CustPriceLevel) == pHeader.PriceLevel;
        }

        public static bool isNullEntity(SaleCouponHeader pItem)
        {
            if (pItem == null) return true;
            else if (pItem.IsNullEntity) return true;
            else if (pItem.CompanyCode == null) return true;
            else return false;
        }
    }
}
