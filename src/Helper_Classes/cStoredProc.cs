using System;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// The data server's routines (PostgreSQL functions) that Form1.ValidateDataServerInfo creates
    /// through DB_Upgrade.AddStoredProc when CheckStoredProcExists finds them missing, and the
    /// schema change run through DB_Upgrade.UpdateSchema. Names are unquoted, so PostgreSQL keeps
    /// them in lower case.
    /// </summary>
    public class cStoredProc
    {
        /// <summary>
        /// procNextIdGet(key): the next number of the named counter (one sequence per key).
        /// </summary>
        public static string procNextIdGet
        {
            get
            {
                return @"CREATE OR REPLACE FUNCTION procNextIdGet(pKeyName text) RETURNS bigint AS $$
BEGIN
    EXECUTE format('CREATE SEQUENCE IF NOT EXISTS %I', 'NextId_' || pKeyName);
    RETURN nextval(format('%I', 'NextId_' || pKeyName)::regclass);
END $$ LANGUAGE plpgsql;";
            }
        }

        /// <summary>
        /// procInvGroupLocationId(store): the LocationIds of the store's workstations.
        /// </summary>
        public static string procInvGroupLocationId
        {
            get
            {
                return @"CREATE OR REPLACE FUNCTION procInvGroupLocationId(pInvGroupId bigint) RETURNS SETOF text AS $$
BEGIN
    RETURN QUERY SELECT ""LocationId""::text FROM ""CompanyLocation"" WHERE ""InvGroupId"" = pInvGroupId ORDER BY ""LocationId"";
END $$ LANGUAGE plpgsql;";
            }
        }

        /// <summary>
        /// procUniqueKey(): a new unique key (a random UUID as text).
        /// </summary>
        public static string procUniqueKey
        {
            get
            {
                return @"CREATE OR REPLACE FUNCTION procUniqueKey() RETURNS text AS $$
BEGIN
    RETURN gen_random_uuid()::text;
END $$ LANGUAGE plpgsql;";
            }
        }

        /// <summary>
        /// procInvQtyAuditCreate(company, item, store, quantity, reference, source): records a
        /// change of an item's on-hand quantity in a store.
        /// </summary>
        public static string procInvQtyAuditCreate
        {
            get
            {
                return @"CREATE OR REPLACE FUNCTION procInvQtyAuditCreate(pCompanyCode bigint, pItemNum bigint, pInvGroupId bigint, pQuantity numeric, pReference text, pSource text) RETURNS void AS $$
BEGIN
    INSERT INTO ""InvQtyAudit"" (""CompanyCode"", ""ItemNum"", ""InvGroupId"", ""Quantity"", ""Reference"", ""Source"", ""TimeStamp"")
    VALUES (pCompanyCode, pItemNum, pInvGroupId, pQuantity, pReference, pSource, now());
END $$ LANGUAGE plpgsql;";
            }
        }

        /// <summary>
        /// procInvStoreQtyCreate(company, item, store): adds the item's quantity row for the store
        /// when it has none.
        /// </summary>
        public static string procInvStoreQtyCreate
        {
            get
            {
                return @"CREATE OR REPLACE FUNCTION procInvStoreQtyCreate(pCompanyCode bigint, pItemNum bigint, pInvGroupId bigint) RETURNS void AS $$
BEGIN
    INSERT INTO ""InvStoreQuantity"" (""CompanyCode"", ""ItemNum"", ""InvGroupId"", ""LocationOHQty"")
    SELECT pCompanyCode, pItemNum, pInvGroupId, 0
    WHERE NOT EXISTS (SELECT 1 FROM ""InvStoreQuantity"" WHERE ""ItemNum"" = pItemNum AND ""InvGroupId"" = pInvGroupId);
END $$ LANGUAGE plpgsql;";
            }
        }

        /// <summary>
        /// procInvStoreQtyOnHandUpdate(company, item, store, quantity): adds quantity (negative to
        /// take off) to the item's on-hand quantity in the store, creating its row if needed.
        /// </summary>
        public static string procInvStoreQtyOnHandUpdate
        {
            get
            {
                return @"CREATE OR REPLACE FUNCTION procInvStoreQtyOnHandUpdate(pCompanyCode bigint, pItemNum bigint, pInvGroupId bigint, pQuantity numeric) RETURNS void AS $$
BEGIN
    PERFORM procInvStoreQtyCreate(pCompanyCode, pItemNum, pInvGroupId);
    UPDATE ""InvStoreQuantity"" SET ""LocationOHQty"" = COALESCE(""LocationOHQty"", 0) + pQuantity
    WHERE ""ItemNum"" = pItemNum AND ""InvGroupId"" = pInvGroupId;
END $$ LANGUAGE plpgsql;";
            }
        }

        /// <summary>
        /// procInvStoreQtySetFieldM(item, store, field, value): sets one column of the item's
        /// quantity row for the store; the value is given as text and cast to the column's type.
        /// </summary>
        public static string procInvStoreQtySetFieldM
        {
            get
            {
                return @"CREATE OR REPLACE FUNCTION procInvStoreQtySetFieldM(pItemNum bigint, pInvGroupId bigint, pField text, pValue text) RETURNS void AS $$
DECLARE lType text;
BEGIN
    SELECT format_type(atttypid, atttypmod) INTO lType FROM pg_attribute
    WHERE attrelid = '""InvStoreQuantity""'::regclass AND attname = pField AND NOT attisdropped;
    IF lType IS NULL THEN RAISE EXCEPTION 'No column % in InvStoreQuantity', pField; END IF;
    EXECUTE format('UPDATE ""InvStoreQuantity"" SET %I = CAST($1 AS %s) WHERE ""ItemNum"" = $2 AND ""InvGroupId"" = $3', pField, lType)
    USING pValue, pItemNum, pInvGroupId;
END $$ LANGUAGE plpgsql;";
            }
        }

        /// <summary>
        /// Schema change: the per-item tax flag of the tax groups.
        /// </summary>
        public static string TaxGroupItems_IsPerItem
        {
            get
            {
                return @"ALTER TABLE ""TaxGroups"" ADD COLUMN IF NOT EXISTS ""IsPerItem"" boolean DEFAULT false;";
            }
        }
    }
}
