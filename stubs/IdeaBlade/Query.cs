// Working replacement for DevForce Classic (IdeaBlade.Persistence.Rdb): entity queries over PostgreSQL and the cache.
// A query is a postfix list of clauses (AddOperator combines the last two; what remains is ANDed); it renders to
// parameterised SQL with quoted identifiers, and the same clauses are evaluated on cached entities for CacheOnly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Npgsql;

namespace IdeaBlade.Persistence
{
    /// <summary>Clause operators.</summary>
    public enum EntityQueryOp { EQ, NE, GT, GE, LT, LE, StartsWith, Contains, In, Between }

    /// <summary>Operators combining the last two clauses.</summary>
    public enum EntityBooleanOp { And, Or }

    /// <summary>Where a query is answered from.</summary>
    public enum QueryStrategy { Normal, CacheOnly, DataSourceThenCache }

    /// <summary>Base of the queries a PersistenceManager answers.</summary>
    public abstract class EntityQuery
    {
        /// <summary>The entity type queried.</summary>
        public Type EntityType { get { return Root.mClauses.EntityType; } }

        internal abstract Rdb.RdbQuery Root { get; }
    }
}

namespace IdeaBlade.Persistence.Rdb
{
    /// <summary>A query of one entity type.</summary>
    public class RdbQuery : EntityQuery
    {
        internal readonly cClauseList mClauses;
        private readonly List<KeyValuePair<string, ListSortDirection>> mOrderBy = new List<KeyValuePair<string, ListSortDirection>>();

        /// <summary>A query returning every entity of the type.</summary>
        public RdbQuery(Type pEntityType) { mClauses = new cClauseList(pEntityType); }

        internal override RdbQuery Root { get { return this; } }

        /// <summary>Adds a clause on a column.</summary>
        public void AddClause(EntityColumn pColumn, EntityQueryOp pOp, object pValue) { mClauses.AddClause(pColumn.ColumnName, pOp, pValue, null); }

        /// <summary>Adds a two-value clause (Between).</summary>
        public void AddClause(EntityColumn pColumn, EntityQueryOp pOp, object pValue1, object pValue2) { mClauses.AddClause(pColumn.ColumnName, pOp, pValue1, pValue2); }

        /// <summary>Adds a clause on a column given by name.</summary>
        public void AddClause(string pColumnName, EntityQueryOp pOp, object pValue) { mClauses.AddClause(pColumnName, pOp, pValue, null); }

        /// <summary>Combines the last two clauses.</summary>
        public void AddOperator(EntityBooleanOp pOp) { mClauses.AddOperator(pOp); }

        /// <summary>Adds an EXISTS clause over a relation; returns the subquery to add clauses to.</summary>
        public RdbSubquery AddSubquery(EntityRelation pRelation) { return mClauses.AddSubquery(pRelation); }

        /// <summary>Accepts related entities to fetch with the query (they are fetched when first navigated).</summary>
        public void AddSpan(params EntityRelation[] pRelations) { }

        /// <summary>Orders by a column.</summary>
        public void AddOrderBy(EntityColumn pColumn, ListSortDirection pDirection)
        {
            mOrderBy.Add(new KeyValuePair<string, ListSortDirection>(pColumn.ColumnName, pDirection));
        }

        #region - Rendering and evaluation -
        internal bool HasOrderBy { get { return mOrderBy.Count > 0; } }

        internal NpgsqlCommand BuildSelect(DataTable pTable, int pLimit, int pOffset)
        {
            cSql lSql = new cSql();
            string lAlias = lSql.NewAlias();
            string lCols = string.Join(", ", pTable.Columns.Cast<DataColumn>().Select(c => lAlias + "." + cSql.Quote(c.ColumnName)));
            string lText = "SELECT " + lCols + " FROM " + cSql.Quote(pTable.TableName) + " " + lAlias + mClauses.Where(lSql, lAlias);
            List<string> lOrder = mOrderBy.Select(o => lAlias + "." + cSql.Quote(o.Key) + (o.Value == ListSortDirection.Descending ? " DESC" : " ASC")).ToList();
            if (pLimit > 0) lOrder.AddRange(pTable.PrimaryKey.Select(c => lAlias + "." + cSql.Quote(c.ColumnName)));
            if (lOrder.Count > 0) lText += " ORDER BY " + string.Join(", ", lOrder);
            if (pLimit > 0) lText += " LIMIT " + pLimit + " OFFSET " + pOffset;
            lSql.Command.CommandText = lText;
            return lSql.Command;
        }

        internal NpgsqlCommand BuildCount()
        {
            cSql lSql = new cSql();
            string lAlias = lSql.NewAlias();
            lSql.Command.CommandText = "SELECT COUNT(*) FROM " + cSql.Quote(EntityType.Name) + " " + lAlias + mClauses.Where(lSql, lAlias);
            return lSql.Command;
        }

        internal bool Match(Entity pEntity) { return mClauses.Match(pEntity); }

        internal List<Entity> Sort(IEnumerable<Entity> pEntities)
        {
            List<Entity> lList = pEntities.ToList();
            if (mOrderBy.Count == 0) return lList;
            IOrderedEnumerable<Entity> lSorted = null;
            foreach (var lOrder in mOrderBy)
            {
                string lName = lOrder.Key;
                Func<Entity, object> lKey = e => e.GetValue(lName);
                bool lDesc = lOrder.Value == ListSortDirection.Descending;
                lSorted = lSorted == null
                    ? (lDesc ? lList.OrderByDescending(lKey, cSql.ValueComparer) : lList.OrderBy(lKey, cSql.ValueComparer))
                    : (lDesc ? lSorted.ThenByDescending(lKey, cSql.ValueComparer) : lSorted.ThenBy(lKey, cSql.ValueComparer));
            } //foreach
            return lSorted.ToList();
        }
        #endregion
    }

    /// <summary>An EXISTS clause over a relation, with its own clauses.</summary>
    public class RdbSubquery
    {
        internal readonly cClauseList mClauses;
        internal readonly string[] mOuterColumns, mInnerColumns;

        internal RdbSubquery(EntityRelation pRelation, Type pOuterType)
        {
            bool lToChildren = pRelation.ParentType.IsAssignableFrom(pOuterType);
            if (!lToChildren && !pRelation.ChildType.IsAssignableFrom(pOuterType))
                throw new ArgumentException("Relation " + pRelation.Name + " does not involve " + pOuterType.Name);
            mClauses = new cClauseList(lToChildren ? pRelation.ChildType : pRelation.ParentType);
            mOuterColumns = lToChildren ? pRelation.ParentColumns : pRelation.ChildColumns;
            mInnerColumns = lToChildren ? pRelation.ChildColumns : pRelation.ParentColumns;
        }

        /// <summary>Adds a clause on a column of the related type.</summary>
        public void AddClause(EntityColumn pColumn, EntityQueryOp pOp, object pValue) { mClauses.AddClause(pColumn.ColumnName, pOp, pValue, null); }

        /// <summary>Adds a two-value clause (Between).</summary>
        public void AddClause(EntityColumn pColumn, EntityQueryOp pOp, object pValue1, object pValue2) { mClauses.AddClause(pColumn.ColumnName, pOp, pValue1, pValue2); }

        /// <summary>Adds a nested EXISTS clause.</summary>
        public RdbSubquery AddSubquery(EntityRelation pRelation) { return mClauses.AddSubquery(pRelation); }

        /// <summary>Accepts related entities to fetch with the query (they are fetched when first navigated).</summary>
        public void AddSpan(params EntityRelation[] pRelations) { }
    }

    /// <summary>A query returning one page of its results at a time.</summary>
    public class PagedRdbQuery : EntityQuery
    {
        private readonly RdbQuery mQuery;
        private int mCurrentPage = 1, mPageSize = 100;

        /// <summary>Pages over the given query.</summary>
        public PagedRdbQuery(RdbQuery pQuery) { mQuery = pQuery; }

        internal override RdbQuery Root { get { return mQuery; } }

        /// <summary>Rows per page.</summary>
        public int PageSize { get { return mPageSize; } set { mPageSize = Math.Max(1, value); } }

        /// <summary>True when each page repeats the last row of the previous one.</summary>
        public bool PagesShouldOverlap { get; set; }

        /// <summary>Current page, from 1.</summary>
        public int CurrentPage { get { return mCurrentPage; } set { mCurrentPage = Math.Max(1, value); } }

        /// <summary>Moves to the next page.</summary>
        public void NextPage() { CurrentPage++; }

        /// <summary>Moves to the previous page.</summary>
        public void PrevPage() { CurrentPage--; }

        /// <summary>True on the first page.</summary>
        public bool IsFirstPage { get { return mCurrentPage <= 1; } }

        /// <summary>True on the last page (known once the page has been loaded).</summary>
        public bool IsLastPage { get { return mCurrentPage >= PageCount; } }

        internal int PageCount = 1;

        private int Step { get { return PagesShouldOverlap && mPageSize > 1 ? mPageSize - 1 : mPageSize; } }

        /// <summary>Sets the page count from the row count and keeps the current page inside it.</summary>
        internal void SetRowCount(long pRows)
        {
            PageCount = pRows <= mPageSize ? 1 : 1 + (int)((pRows - mPageSize + Step - 1) / Step);
            if (mCurrentPage > PageCount) mCurrentPage = PageCount;
        }

        internal int Offset { get { return (mCurrentPage - 1) * Step; } }
    }

    #region - Clauses -
    /// <summary>The postfix clause list of a query or subquery.</summary>
    internal class cClauseList
    {
        internal readonly Type EntityType;
        private readonly List<cNode> mNodes = new List<cNode>();
        private readonly List<EntityColumn> mColumns;

        internal cClauseList(Type pEntityType) { EntityType = pEntityType; mColumns = EntityTable.GetColumns(pEntityType); }

        internal void AddClause(string pColumnName, EntityQueryOp pOp, object pValue1, object pValue2)
        {
            EntityColumn lCol = mColumns.FirstOrDefault(c => c.ColumnName == pColumnName)
                ?? mColumns.FirstOrDefault(c => string.Equals(c.ColumnName, pColumnName, StringComparison.OrdinalIgnoreCase));
            if (lCol == null) throw new ArgumentException("Column " + pColumnName + " is not a column of " + EntityType.Name);
            mNodes.Add(new cColumnNode(lCol, pOp, pValue1, pValue2));
        }

        internal void AddOperator(EntityBooleanOp pOp)
        {
            if (mNodes.Count < 2) throw new InvalidOperationException("AddOperator needs two clauses");
            cNode lRight = mNodes[mNodes.Count - 1], lLeft = mNodes[mNodes.Count - 2];
            mNodes.RemoveRange(mNodes.Count - 2, 2);
            mNodes.Add(new cBoolNode(pOp, lLeft, lRight));
        }

        internal RdbSubquery AddSubquery(EntityRelation pRelation)
        {
            RdbSubquery lSub = new RdbSubquery(pRelation, EntityType);
            mNodes.Add(new cSubqueryNode(lSub));
            return lSub;
        }

        /// <summary>" WHERE ..." (or empty) for the given alias.</summary>
        internal string Where(cSql pSql, string pAlias)
        {
            string lCond = Condition(pSql, pAlias);
            return lCond == null ? "" : " WHERE " + lCond;
        }

        internal string Condition(cSql pSql, string pAlias)
        {
            if (mNodes.Count == 0) return null;
            return string.Join(" AND ", mNodes.Select(n => "(" + n.ToSql(pSql, pAlias) + ")"));
        }

        internal bool Match(Entity pEntity) { return mNodes.All(n => n.Match(pEntity)); }
    }

    internal abstract class cNode
    {
        internal abstract string ToSql(cSql pSql, string pAlias);
        internal abstract bool Match(Entity pEntity);
    }

    internal class cBoolNode : cNode
    {
        private readonly EntityBooleanOp mOp;
        private readonly cNode mLeft, mRight;

        internal cBoolNode(EntityBooleanOp pOp, cNode pLeft, cNode pRight) { mOp = pOp; mLeft = pLeft; mRight = pRight; }

        internal override string ToSql(cSql pSql, string pAlias)
        {
            return "(" + mLeft.ToSql(pSql, pAlias) + (mOp == EntityBooleanOp.Or ? ") OR (" : ") AND (") + mRight.ToSql(pSql, pAlias) + ")";
        }

        internal override bool Match(Entity pEntity)
        {
            return mOp == EntityBooleanOp.Or ? mLeft.Match(pEntity) || mRight.Match(pEntity) : mLeft.Match(pEntity) && mRight.Match(pEntity);
        }
    }

    internal class cColumnNode : cNode
    {
        private readonly string mName;
        private readonly EntityQueryOp mOp;
        private readonly List<object> mValues = new List<object>();

        internal cColumnNode(EntityColumn pColumn, EntityQueryOp pOp, object pValue1, object pValue2)
        {
            mName = pColumn.ColumnName; mOp = pOp;
            if (pOp == EntityQueryOp.StartsWith || pOp == EntityQueryOp.Contains)
                mValues.Add(pValue1 == null ? "" : pValue1.ToString());
            else if (pOp == EntityQueryOp.In)
            {
                IEnumerable lItems = pValue1 is IEnumerable && !(pValue1 is string) ? (IEnumerable)pValue1 : new[] { pValue1 };
                foreach (object lItem in lItems) mValues.Add(cValue.ToType(lItem, pColumn.DataType));
            }
            else
            {
                mValues.Add(cValue.ToType(pValue1, pColumn.DataType));
                if (pOp == EntityQueryOp.Between) mValues.Add(cValue.ToType(pValue2, pColumn.DataType));
            } //if/else
        }

        internal override string ToSql(cSql pSql, string pAlias)
        {
            string lCol = pAlias + "." + cSql.Quote(mName);
            object lValue = mValues.Count > 0 ? mValues[0] : DBNull.Value;
            switch (mOp)
            {
                case EntityQueryOp.EQ: return lValue == DBNull.Value ? lCol + " IS NULL" : lCol + " = " + pSql.Param(lValue);
                case EntityQueryOp.NE: return lValue == DBNull.Value ? lCol + " IS NOT NULL" : lCol + " <> " + pSql.Param(lValue);
                case EntityQueryOp.GT: return lCol + " > " + pSql.Param(lValue);
                case EntityQueryOp.GE: return lCol + " >= " + pSql.Param(lValue);
                case EntityQueryOp.LT: return lCol + " < " + pSql.Param(lValue);
                case EntityQueryOp.LE: return lCol + " <= " + pSql.Param(lValue);
                case EntityQueryOp.StartsWith: return "CAST(" + lCol + " AS text) ILIKE " + pSql.Param(cSql.EscapeLike((string)lValue) + "%");
                case EntityQueryOp.Contains: return "CAST(" + lCol + " AS text) ILIKE " + pSql.Param("%" + cSql.EscapeLike((string)lValue) + "%");
                case EntityQueryOp.In:
                    if (mValues.Count == 0) return "FALSE";
                    return lCol + " IN (" + string.Join(", ", mValues.Select(v => pSql.Param(v))) + ")";
                default: return lCol + " BETWEEN " + pSql.Param(mValues[0]) + " AND " + pSql.Param(mValues[1]);
            } //switch
        }

        internal override bool Match(Entity pEntity)
        {
            object lValue = pEntity.GetValue(mName);
            object lArg = mValues.Count > 0 ? mValues[0] : DBNull.Value;
            if (mOp == EntityQueryOp.EQ) return cSql.ValueComparer.Compare(lValue, lArg) == 0;
            if (lValue == DBNull.Value) return false;
            switch (mOp)
            {
                case EntityQueryOp.NE: return cSql.ValueComparer.Compare(lValue, lArg) != 0;
                case EntityQueryOp.GT: return lArg != DBNull.Value && cSql.ValueComparer.Compare(lValue, lArg) > 0;
                case EntityQueryOp.GE: return lArg != DBNull.Value && cSql.ValueComparer.Compare(lValue, lArg) >= 0;
                case EntityQueryOp.LT: return lArg != DBNull.Value && cSql.ValueComparer.Compare(lValue, lArg) < 0;
                case EntityQueryOp.LE: return lArg != DBNull.Value && cSql.ValueComparer.Compare(lValue, lArg) <= 0;
                case EntityQueryOp.StartsWith: return lValue.ToString().StartsWith((string)lArg, StringComparison.OrdinalIgnoreCase);
                case EntityQueryOp.Contains: return lValue.ToString().IndexOf((string)lArg, StringComparison.OrdinalIgnoreCase) >= 0;
                case EntityQueryOp.In: return mValues.Any(v => cSql.ValueComparer.Compare(lValue, v) == 0);
                default: return cSql.ValueComparer.Compare(lValue, mValues[0]) >= 0 && cSql.ValueComparer.Compare(lValue, mValues[1]) <= 0;
            } //switch
        }
    }

    internal class cSubqueryNode : cNode
    {
        private readonly RdbSubquery mSub;

        internal cSubqueryNode(RdbSubquery pSub) { mSub = pSub; }

        internal override string ToSql(cSql pSql, string pAlias)
        {
            string lAlias = pSql.NewAlias();
            List<string> lConds = new List<string>();
            for (int i = 0; i < mSub.mInnerColumns.Length; i++)
                lConds.Add(lAlias + "." + cSql.Quote(mSub.mInnerColumns[i]) + " = " + pAlias + "." + cSql.Quote(mSub.mOuterColumns[i]));
            string lInner = mSub.mClauses.Condition(pSql, lAlias);
            if (lInner != null) lConds.Add(lInner);
            return "EXISTS (SELECT 1 FROM " + cSql.Quote(mSub.mClauses.EntityType.Name) + " " + lAlias + " WHERE " + string.Join(" AND ", lConds) + ")";
        }

        internal override bool Match(Entity pEntity)
        {
            object[] lKeys = mSub.mOuterColumns.Select(c => pEntity.GetValue(c)).ToArray();
            if (lKeys.Any(k => k == DBNull.Value)) return false;
            return pEntity.PersistenceManager.FindCached(mSub.mClauses.EntityType, mSub.mInnerColumns, lKeys).Any(mSub.mClauses.Match);
        }
    }

    /// <summary>A command being built: parameters and table aliases.</summary>
    internal class cSql
    {
        internal readonly NpgsqlCommand Command = new NpgsqlCommand();
        private int mAlias;

        internal string NewAlias() { return "t" + (mAlias++); }

        internal string Param(object pValue)
        {
            string lName = "@p" + Command.Parameters.Count;
            Command.Parameters.AddWithValue(lName, pValue ?? DBNull.Value);
            return lName;
        }

        internal static string Quote(string pName) { return "\"" + pName.Replace("\"", "\"\"") + "\""; }

        internal static string EscapeLike(string pText) { return pText.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_"); }

        /// <summary>Orders values with DBNull first; numbers of different types compare by value.</summary>
        internal static readonly IComparer<object> ValueComparer = Comparer<object>.Create((a, b) =>
        {
            bool lNullA = a == null || a == DBNull.Value, lNullB = b == null || b == DBNull.Value;
            if (lNullA || lNullB) return lNullA == lNullB ? 0 : (lNullA ? -1 : 1);
            if (a.GetType() != b.GetType() && a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
                try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); } catch (Exception) { }
            if (a is string && b is string) return string.CompareOrdinal((string)a, (string)b);
            return Comparer.Default.Compare(a, b);
        });
    }
    #endregion
}
