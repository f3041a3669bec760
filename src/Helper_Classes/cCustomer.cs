/*
 * Static helpers for customer records: account and store-credit figures that fall back to 0 on any
 * error, a paged search built from a filter object, single lookup and creation for the current
 * company, and a multi-line info text whose lines are chosen by terminal settings. Every query is
 * scoped by cCompany.CompanyCode. getSingle returns null rather than a null entity by way of
 * isNullEntity.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using System;
using System.Collections;
using System.Linq;
using Model;
using FrontEndV1_4;

namespace FrontEndV1_4.Helper_Classes
{
    public class cCustomer
    {
        /// <summary>
        /// Remaining account credit is OnAccountLimit minus OnAccountBalance; e.g. 500 - 120 = 380.
        /// A null customer or any conversion exception yields 0, and a balance above the limit
        /// gives a negative result.
        /// </summary>
        public static decimal ArRemaining(Model.Customer pItem)
        {
            decimal balance;
            balance = 0;
            try
            {
                balance = cConvert.ToDecimal(pItem.OnAccountLimit) - cConvert.ToDecimal(pItem.OnAccountBalance);
            }
            catch
            {
            }
            return balance;
        }

        #region Paged Query

        /// <summary>
        /// Build a paged customer query from the filter
        /// </summary>
        public static PagedRdbQuery BuildPagedQuery(FrontEndV1_4.CustForms.cCustBuildFilter custFilter, int pageId)
        {
            // Stays null if any step throws, because the catch swallows the exception, so callers
            // must handle a null query.
            PagedRdbQuery pQuery = null;
            try
            {
                RdbQuery query = new RdbQuery(typeof(Model.Customer));
                query.AddClause(CustomerDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
                // Each filter field adds a clause only when its _Check flag is set. The operator
                // comes from the same getOpType mapping the inventory filters use, and each clause
                // is And-ed with the company clause.
                if (custFilter.CustomerId_Check)
                {
                    EntityQueryOp OpType = FrontEndV1_4.InvForms.cInvBuildFilterTypes.getOpType(custFilter.CustomerId_Type);
                    query.AddClause(CustomerDataRow.CustomerIdEntityColumn, OpType, custFilter.CustomerId);
                }
                if (custFilter.FirstName_Check)
                {
                    EntityQueryOp OpType = FrontEndV1_4.InvForms.cInvBuildFilterTypes.getOpType(custFilter.FirstName_Type);
                    query.AddClause(CustomerDataRow.FirstNameEntityColumn, OpType, custFilter.FirstName);
                }
                if (custFilter.LastName_Check)
                {
                    EntityQueryOp OpType = FrontEndV1_4.InvForms.cInvBuildFilterTypes.getOpType(custFilter.LastName_Type);
                    query.AddClause(CustomerDataRow.LastNameEntityColumn, OpType, custFilter.LastName);
                }
                if (custFilter.Phone_Check)
                {
                    EntityQueryOp OpType = FrontEndV1_4.InvForms.cInvBuildFilterTypes.getOpType(custFilter.Phone_Type);
                    query.AddClause(CustomerDataRow.PhoneEntityColumn, OpType, custFilter.Phone);
                }
                if (custFilter.Email_Check)
                {
                    EntityQueryOp OpType = FrontEndV1_4.InvForms.cInvBuildFilterTypes.getOpType(custFilter.Email_Type);
                    query.AddClause(CustomerDataRow.EmailEntityColumn, OpType, custFilter.Email);
                }

                ArrayList pAddressIds = cAddress.FindAddressIds(custFilter.getAddressFilter());
                // An address clause is added only when FindAddressIds returns ids; an empty result
                // leaves the query with no address restriction at all.
                if (pAddressIds.Count > 0)
                {
                    query.AddClause(AddressesDataRow.AddressIdEntityColumn, EntityQueryOp.In, pAddressIds);
                }

                // The span loads each customer's related addresses with the same query.
                query.AddSpan(new EntityRelation[] { EntityRelations.Addresses_Customer });
                pQuery = new PagedRdbQuery(query);
                // Page size comes from the inventory page-size setting; pages do not overlap, and
                // pageId selects which page is fetched.
                pQuery.PageSize = FrontEndV1_4.Settings.InvSettings.Default.InvPageSize;
                pQuery.PagesShouldOverlap = false;
                pQuery.CurrentPage = pageId;
            }
            catch
            {
            }
            return pQuery;
        }

        #endregion

        /// <summary>
        /// Creates the entity in the shared Form1.mPersMgr under the current company code.
        /// </summary>
        public static Model.Customer CreateNew()
        {
            Model.Customer pItem = Model.Customer.Create(Form1.mPersMgr, cCompany.CompanyCode);
            pItem.CustomerId = "[Customer Id]";
            return pItem;
        }

        /// <summary>
        /// Builds five lines joined by Environment.NewLine, each picked by the TerminalSettings
        /// values CustInfoLine1 to CustInfoLine5; an unrecognised setting yields an empty line. If
        /// a line throws, the text built from the earlier lines is returned.
        /// </summary>
        public static string getCustInfo(Model.Customer pItem)
        {
            string custInfo = "";

            try
            {
                custInfo = getCustInfoLine(pItem, FrontEndV1_4.Settings.TerminalSettings.Default.CustInfoLine1);
                custInfo = custInfo + Environment.NewLine + getCustInfoLine(pItem, FrontEndV1_4.Settings.TerminalSettings.Default.CustInfoLine2);
                custInfo = custInfo + Environment.NewLine + getCustInfoLine(pItem, FrontEndV1_4.Settings.TerminalSettings.Default.CustInfoLine3);
                custInfo = custInfo + Environment.NewLine + getCustInfoLine(pItem, FrontEndV1_4.Settings.TerminalSettings.Default.CustInfoLine4);
                custInfo = custInfo + Environment.NewLine + getCustInfoLine(pItem, FrontEndV1_4.Settings.TerminalSettings.Default.CustInfoLine5);
            }
            catch
            {
            }

            return custInfo;
        }

        /// <summary>
        /// Matches the setting name exactly and case-sensitively to one customer field.
        /// CityStateZip is formatted from the Addresses relation and track dates go through
        /// cConvert.ToString. Any other name returns an empty string.
        /// </summary>
        public static string getCustInfoLine(Model.Customer pItem, string CustInfoLine)
        {
            if (CustInfoLine == "Address1")                 return pItem.Address1;
            else if (CustInfoLine == "Address2")            return pItem.Address2;
            else if (CustInfoLine == "CityStateZip")        return cAddress.CityStateZip(pItem.Addresses);

            else if (CustInfoLine == "Email")               return pItem.Email;
            else if (CustInfoLine == "Phone")               return pItem.Phone;
            else if (CustInfoLine == "Udf1")                return pItem.Udf1;
            else if (CustInfoLine == "Udf2")                return pItem.Udf2;
            else if (CustInfoLine == "Udf3")                return pItem.Udf3;
            else if (CustInfoLine == "Udf4")                return pItem.Udf4;
            else if (CustInfoLine == "Udf5")                return pItem.Udf5;
            else if (CustInfoLine == "Udf6")                return pItem.Udf6;
            else if (CustInfoLine == "Udf7")                return pItem.Udf7;
            else if (CustInfoLine == "Udf8")                return pItem.Udf8;
            else if (CustInfoLine == "TrackDate1")          return cConvert.ToString(pItem.TrackDate1);
            else if (CustInfoLine == "TrackDate2")          return cConvert.ToString(pItem.TrackDate2);
            else if (CustInfoLine == "TrackDate3")          return cConvert.ToString(pItem.TrackDate3);
            else if (CustInfoLine == "TrackDate4")          return cConvert.ToString(pItem.TrackDate4);
            else if (CustInfoLine == "TrackDate5")          return cConvert.ToString(pItem.TrackDate5);
            else if (CustInfoLine == "Company")             return pItem.Company;

            return "";
        }

        /// <summary>
        /// Finds a customer by exact CustomerId within the current company; returns null when none
        /// is found.
        /// </summary>
        public static Model.Customer getSingle(string customerId)
        {
            RdbQuery qSingle = new RdbQuery(typeof(Model.Customer));
            qSingle.AddClause(Model.CustomerDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, cCompany.CompanyCode);
            qSingle.AddClause(Model.CustomerDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, customerId);

            Model.Customer pItem = cPersMgr.GetEntity<Model.Customer>(qSingle, QueryStrategy.Normal);
            if (!isNullEntity(pItem))
                return pItem;
            else
                return null;
        }

        /// <summary>
        /// A null reference, a null entity or a row with no CompanyCode all count as missing.
        /// </summary>
        public static Boolean isNullEntity(Model.Customer pItem)
        {
            if ((pItem == null))
                return true;
            else if (pItem.IsNullEntity)
                return true;
            else if (!pItem.CompanyCode.HasValue)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns StoreCredit as a decimal, or 0 when the conversion throws or the customer is
        /// null.
        /// </summary>
        public static decimal StoreCredit(Model.Customer pItem)
        {
            decimal store_credit;
            store_credit = 0;
            try
            {
                store_credit = cConvert.ToDecimal(pItem.StoreCredit);
            }
            catch
            {
            }
            return store_credit;
        }
    }
}
