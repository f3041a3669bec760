/*
 * Loads the active SaleCouponFilter rows of a coupon header and tests a sale line against them.
 * getList matches filters by CouponId and getList_1 by CouponComboId, and both leave out inactive
 * rows. ItemIsValid passes an item when any single filter's value equals the item field that the
 * filter names, with both sides first passed through cString.ToUpperTrim. The constant strings are
 * the FilterField values it recognizes.
 */
using Model;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace FrontEndV1_4.Helper_Classes
{

    public class cSaleCouponFilter {
        /// <summary>
        /// FilterField is compared to these constants with ==, which is exact and case-sensitive,
        /// so stored values must match these strings character for character.
        /// </summary>
        public const string field_ItemNumber = "Item Number";
        public const string field_Descrip1 = "Description";
        public const string field_Descrip2 = "Description 2";
        public const string field_Descrip3 = "Description 3";
        public const string field_Descrip4 = "Description 4";
        public const string field_SubCatg = "Subcategory";
        public const string field_Catg = "Category";
        public const string field_Dept = "Department";
        public const string field_Vend = "Vendor";

        public static EntityList<SaleCouponFilter> getList(SaleCouponHeader pHeader) {
            EntityList<SaleCouponFilter> list = new EntityList<SaleCouponFilter>();
            RdbQuery query = new RdbQuery(typeof(SaleCouponFilter));
            query.AddClause(SaleCouponFilter.CouponIdEntity, EntityQueryOp.EQ, pHeader.Id);
            query.AddClause(SaleCouponFilter.InactiveEntity, EntityQueryOp.EQ, false);

            list.ReplaceRange(cPersMgr.GetEntities<SaleCouponFilter>(query));

            return list;
        }
        public static EntityList<SaleCouponFilter> getList_1(SaleCouponHeader pHeader) {
            EntityList<SaleCouponFilter> list = new EntityList<SaleCouponFilter>();
            RdbQuery query = new RdbQuery(typeof(SaleCouponFilter));
            query.AddClause(SaleCouponFilter.CouponComboIdEntity, EntityQueryOp.EQ, pHeader.Id);
            query.AddClause(SaleCouponFilter.InactiveEntity, EntityQueryOp.EQ, false);

            list.ReplaceRange(cPersMgr.GetEntities<SaleCouponFilter>(query));
            
            return list;
        }

        /// <summary>
        /// Filters combine as OR: the loop stops at the first match. An empty list, or one whose
        /// filters are all inactive or have an unrecognized FilterField, returns false.
        /// </summary>
        public static bool ItemIsValid(EntityList<SaleCouponFilter> filterList, cDocListItem pDetail) {
            bool pass = false;
            foreach (SaleCouponFilter filter in filterList) {
                // Inactive filters are skipped here as well, so lists not built by getList are
                // handled too.
                if (filter.Inactive == true) continue;

                // The filter value is normalized once, then compared against the item field chosen
                // by FilterField; for example a "Vendor" filter is checked only against
                // pDetail.Vendor.
                string field = cString.ToUpperTrim(filter.FilterDescription);

                if (filter.FilterField == field_ItemNumber) {
                    if (field == cString.ToUpperTrim(pDetail.Sku)) {
                        pass = true;
                        break;
                    }
                }
                else if (filter.FilterField == field_Descrip1) {
                    if (field == cString.ToUpperTrim(pDetail.Description)) {
                        pass = true;
                        break;
                    }
                }
                else if (filter.FilterField == field_Descrip2) {
                    if (field == cString.ToUpperTrim(pDetail.Description2)) {
                        pass = true;
                        break;
                    }
                }
                else if (filter.FilterField == field_Descrip3) {
                    if (field == cString.ToUpperTrim(pDetail.Description3)) {
                        pass = true;
                        break;
                    }
                }
                else if (filter.FilterField == field_Descrip4) {
                    if (field == cString.ToUpperTrim(pDetail.Description4)) {
                        pass = true;
                        break;
                    }
                }
                else if (filter.FilterField == field_SubCatg) {
                    if (field == cString.ToUpperTrim(pDetail.SubCategory)) {
                        pass = true;
                        break;
                    }
                }
                else if (filter.FilterField == field_Catg) {
                    if (field == cString.ToUpperTrim(pDetail.Category)) {
                        pass = true;
                        break;
                    }
                }
                else if (filter.FilterField == field_Dept) {
                    if (field == cString.ToUpperTrim(pDetail.Department)) {
                        pass = true;
                        break;
                    }
                }
                else if (filter.FilterField == field_Vend) {
                    if (field == cString.ToUpperTrim(pDetail.Vendor)) {
                        pass = true;
                        break;
                    }
                }
            }

            return pass;
        }
        
    }
}
