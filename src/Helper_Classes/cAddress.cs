/*
 * Static helpers for Addresses entities. They format a trimmed city/state/zip line, create a new
 * address through the persistence manager held on Form1, and query addresses in two ways: by exact
 * match on every field, or through a cAddressFilter whose checked fields each add one clause.
 * Lookups go through cPersMgr and treat both a C# null and an IdeaBlade null entity as "not
 * found".
 */
using System.Collections;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Model;

namespace FrontEndV1_4.Helper_Classes {

    internal class cModelHelper {

        public cModelHelper() {
        }
    }

    public class cAddress {

        /// <summary>
        /// Builds "City, State Zip" from the trimmed parts, for example " Austin ", "TX", "78701 "
        /// gives "Austin, TX 78701". If pAddress or any part is null, the exception is swallowed
        /// and an empty string is returned.
        /// </summary>
        public static string CityStateZip(Addresses pAddress) {
            string csz = "";
            try {
                csz = pAddress.City.Trim() + ", " +
                      pAddress.State.Trim() + " " +
                      pAddress.Zip.Trim();
            } catch {
            }
            return csz;
        }

        /// <summary>
        /// Each overload reads the Addresses navigation property outside the try, so the catch
        /// above covers only the address and its fields, and pVendor must not be null.
        /// </summary>
        public static string CityStateZip(Customer pVendor) {
            return CityStateZip(pVendor.Addresses);
        }

        public static string CityStateZip(POHeader pVendor) {
            return CityStateZip(pVendor.Addresses);
        }

        public static string CityStateZip(Vendor pVendor) {
            return CityStateZip(pVendor.Addresses);
        }

        /// <summary>
        /// The entity is created, given a new AddressId and attached to the manager before its
        /// fields are set. City, state and zip text are not set here; the address links to them
        /// only through ZipId. This method does not save the entity.
        /// </summary>
        public static Addresses CreateNew(long? companyCode, string mAddress1, string mAddress2, long mZipId) {
            Addresses pItem = (Addresses)Form1.mPersMgr.CreateEntity(typeof(Addresses));
            Form1.mPersMgr.GenerateId(pItem, AddressesDataRow.AddressIdEntityColumn);
            pItem.AddToManager();
            pItem.Address1 = mAddress1;
            pItem.Address2 = mAddress2;
            pItem.ZipId = mZipId;
            pItem.CompanyCode = companyCode;
            return pItem;
        }

        /// <summary>
        /// Every field must match exactly. Country is only compared when it is not empty, so ""
        /// matches any country. Returns null when no row matches.
        /// </summary>
        public static Addresses FindAddress(string address1, string address2, string city, string state, string zip, string country) {
            RdbQuery o = new RdbQuery(typeof(Addresses));
            o.AddClause(AddressesDataRow.Address1EntityColumn, EntityQueryOp.EQ, address1);
            o.AddClause(AddressesDataRow.Address2EntityColumn, EntityQueryOp.EQ, address2);
            o.AddClause(AddressesDataRow.CityEntityColumn, EntityQueryOp.EQ, city);
            o.AddClause(AddressesDataRow.StateEntityColumn, EntityQueryOp.EQ, state);
            o.AddClause(AddressesDataRow.ZipEntityColumn, EntityQueryOp.EQ, zip);
            if (country != "")
                o.AddClause(AddressesDataRow.CountryEntityColumn, EntityQueryOp.EQ, country);

            Addresses pAddress = cPersMgr.GetEntity<Addresses>(o);
            if (!isNullEntity(pAddress)) {
                return pAddress;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Each field adds a clause only when its _Check flag is set, using the operator that
        /// getOpType maps from its _Type. With no flags set, only the company restriction below
        /// applies.
        /// </summary>
        public static EntityList<Addresses> FindAddresses(cAddressFilter pFilter) {
            EntityList<Addresses> pAddresses = new EntityList<Addresses>();
            RdbQuery o = new RdbQuery(typeof(Addresses));
            if (pFilter.Address1_Check) {
                EntityQueryOp pOp = InvForms.cInvBuildFilterTypes.getOpType(pFilter.Address1_Type);
                o.AddClause(AddressesDataRow.Address1EntityColumn, pOp, pFilter.Address1);
            }

            if (pFilter.Address2_Check) {
                EntityQueryOp pOp = InvForms.cInvBuildFilterTypes.getOpType(pFilter.Address2_Type);
                o.AddClause(AddressesDataRow.Address2EntityColumn, pOp, pFilter.Address2);
            }

            if (pFilter.City_Check) {
                EntityQueryOp pOp = InvForms.cInvBuildFilterTypes.getOpType(pFilter.City_Type);
                o.AddClause(AddressesDataRow.CityEntityColumn, pOp, pFilter.City);
            }

            if (pFilter.State_Check) {
                EntityQueryOp pOp = InvForms.cInvBuildFilterTypes.getOpType(pFilter.State_Type);
                o.AddClause(AddressesDataRow.StateEntityColumn, pOp, pFilter.State);
            }

            if (pFilter.Zip_Check) {
                EntityQueryOp pOp = InvForms.cInvBuildFilterTypes.getOpType(pFilter.Zip_Type);
                o.AddClause(AddressesDataRow.ZipEntityColumn, pOp, pFilter.Zip);
            }

            if (pFilter.Country_Check) {
                EntityQueryOp pOp = InvForms.cInvBuildFilterTypes.getOpType(pFilter.Country_Type);
                o.AddClause(AddressesDataRow.CountryEntityColumn, pOp, pFilter.Country);
            }

            //Make sure the address was assigned to the correct company code.
            o.AddClause(AddressesDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            // AddOperator(Or) joins these two CompanyCode clauses, so an address passes when its
            // company code is the current one or is null. The field clauses above still apply.
            o.AddClause(AddressesDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, null);
            o.AddOperator(EntityBooleanOp.Or);

            pAddresses.ReplaceRange(cPersMgr.GetEntities<Addresses>(o));
            return pAddresses;
        }

        /// <summary>
        /// Runs the same filtered query and collects the AddressId values in result order into an
        /// untyped ArrayList. The list is empty when nothing matches.
        /// </summary>
        public static ArrayList FindAddressIds(cAddressFilter pFilter) {
            EntityList<Addresses> pAddresses = new EntityList<Addresses>();
            pAddresses.ReplaceRange(FindAddresses(pFilter));
            ArrayList pNewList = new ArrayList();
            foreach (Addresses pAddress in pAddresses) {
                pNewList.Add(pAddress.AddressId);
            }
            return pNewList;
        }

        /// <summary>
        /// Queries can return IdeaBlade's null-entity placeholder instead of null, so both cases
        /// must be checked.
        /// </summary>
        public static bool isNullEntity(Addresses pItem) {
            if (pItem == null)
                return true;
            else if (pItem.IsNullEntity)
                return true;
            else
                return false;
        }
    }
}
