// Working replacement for DevForce Classic (IdeaBlade.Persistence): entities, columns, relations and entity lists.
// An Entity is a System.Data.DataRow living in a PersistenceManager's cache (a DataSet, one table per entity type).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using IdeaBlade.Persistence.Rdb;

namespace IdeaBlade.Persistence
{
    /// <summary>Runs a Model server method in process with the given manager.</summary>
    public delegate object ServerMethodDelegate(PersistenceManager pPersMgr, params object[] pArgs);

    /// <summary>A mapped column of an entity type.</summary>
    public class EntityColumn
    {
        /// <summary>Creates a column description.</summary>
        public EntityColumn(Type pEntityType, string pColumnName, Type pDataType, bool pIsKey)
        {
            EntityType = pEntityType; ColumnName = pColumnName; DataType = pDataType; IsKey = pIsKey;
        }
        /// <summary>Entity type declaring the column.</summary>
        public Type EntityType { get; private set; }
        /// <summary>Column name (table and database).</summary>
        public string ColumnName { get; private set; }
        /// <summary>CLR type of the column (may be nullable).</summary>
        public Type DataType { get; private set; }
        /// <summary>True for primary key columns.</summary>
        public bool IsKey { get; private set; }
        /// <summary>The column name.</summary>
        public override string ToString() { return ColumnName; }
    }

    /// <summary>A parent/child relation between two entity types.</summary>
    public class EntityRelation
    {
        /// <summary>Creates a relation over several columns.</summary>
        public EntityRelation(string pName, Type pParentType, Type pChildType, string[] pParentColumns, string[] pChildColumns)
        {
            Name = pName; ParentType = pParentType; ChildType = pChildType; ParentColumns = pParentColumns; ChildColumns = pChildColumns;
        }
        /// <summary>Creates a relation over one column.</summary>
        public EntityRelation(string pName, Type pParentType, string pParentColumn, Type pChildType, string pChildColumn)
            : this(pName, pParentType, pChildType, new[] { pParentColumn }, new[] { pChildColumn }) { }
        /// <summary>Relation name.</summary>
        public string Name { get; private set; }
        /// <summary>Parent entity type.</summary>
        public Type ParentType { get; private set; }
        /// <summary>Child entity type.</summary>
        public Type ChildType { get; private set; }
        /// <summary>Parent columns.</summary>
        public string[] ParentColumns { get; private set; }
        /// <summary>Child columns.</summary>
        public string[] ChildColumns { get; private set; }
        /// <summary>The relation name.</summary>
        public override string ToString() { return Name; }
    }

    /// <summary>Base class of every entity: a DataRow of its manager's cache table.</summary>
    public abstract class Entity : DataRow
    {
        internal bool mIsNullEntity;

        /// <summary>Called by the cache table when it creates a row of the entity type.</summary>
        protected Entity(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>The manager whose cache holds this entity.</summary>
        public PersistenceManager PersistenceManager { get { return ((EntityTable)Table).Manager; } }

        /// <summary>True for the type's null entity.</summary>
        public bool IsNullEntity { get { return mIsNullEntity; } }

        /// <summary>Adds a new (detached) entity to its manager's cache as an added row.</summary>
        public void AddToManager()
        {
            if (RowState == DataRowState.Detached && !mIsNullEntity) Table.Rows.Add(this);
        }

        /// <summary>Removes the entity from the cache (not from the database).</summary>
        public void RemoveFromManager()
        {
            if (RowState == DataRowState.Detached) return;
            DataRowVersion lVersion = RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
            object[] lValues = Table.Columns.Cast<DataColumn>().Select(c => this[c, lVersion]).ToArray();
            Table.Rows.Remove(this);
            ItemArray = lValues; // the detached entity keeps its values readable
        }

        /// <summary>Value of a column; DBNull or an absent column give default(T).</summary>
        protected T GetColumnValue<T>(EntityColumn pColumn)
        {
            return cValue.To<T>(GetValue(pColumn.ColumnName));
        }

        internal object GetValue(string pColumnName)
        {
            if (!Table.Columns.Contains(pColumnName) || (RowState == DataRowState.Detached && !HasVersion(DataRowVersion.Proposed))) return DBNull.Value;
            if (RowState == DataRowState.Deleted) return this[pColumnName, DataRowVersion.Original];
            return this[pColumnName];
        }

        /// <summary>Sets a column value (null is stored as DBNull); the null entity stays unchanged.</summary>
        protected void SetColumnValue(EntityColumn pColumn, object pValue)
        {
            if (mIsNullEntity) return;
            DataColumn lCol = Table.Columns[pColumn.ColumnName];
            object lValue = pValue == null ? DBNull.Value : cValue.ToType(pValue, lCol.DataType);
            if (!object.Equals(this[lCol], lValue)) this[lCol] = lValue;
        }

        /// <summary>Children over a relation (database unless this entity is new, then the cache).</summary>
        protected EntityList<T> GetChildren<T>(EntityRelation pRelation) where T : Entity
        {
            RdbQuery lQuery = new RdbQuery(typeof(T));
            for (int i = 0; i < pRelation.ChildColumns.Length; i++)
            {
                object lValue = GetValue(pRelation.ParentColumns[i]);
                if (lValue == DBNull.Value || mIsNullEntity) return new EntityList<T>();
                lQuery.AddClause(pRelation.ChildColumns[i], EntityQueryOp.EQ, lValue);
            } //for
            bool lLocal = RowState == DataRowState.Added || RowState == DataRowState.Detached;
            return PersistenceManager.GetEntities<T>(lQuery, lLocal ? QueryStrategy.CacheOnly : QueryStrategy.Normal);
        }

        /// <summary>Parent over a relation (cache, then database), or the manager's null entity.</summary>
        protected T GetParent<T>(EntityRelation pRelation) where T : Entity
        {
            RdbQuery lQuery = new RdbQuery(typeof(T));
            for (int i = 0; i < pRelation.ChildColumns.Length; i++)
            {
                object lValue = GetValue(pRelation.ChildColumns[i]);
                if (lValue == DBNull.Value || mIsNullEntity) return PersistenceManager.GetNullEntity<T>();
                lQuery.AddClause(pRelation.ParentColumns[i], EntityQueryOp.EQ, lValue);
            } //for
            T lCached = PersistenceManager.GetEntity<T>(lQuery, QueryStrategy.CacheOnly);
            return lCached.IsNullEntity ? PersistenceManager.GetEntity<T>(lQuery, QueryStrategy.Normal) : lCached;
        }
    }

    /// <summary>A bindable list of entities.</summary>
    public class EntityList<T> : BindingList<T> where T : Entity
    {
        /// <summary>An empty list.</summary>
        public EntityList() : base(new List<T>()) { }

        /// <summary>Adds several entities.</summary>
        public void AddRange(IEnumerable<T> pItems)
        {
            foreach (T lItem in pItems.ToList()) Add(lItem);
        }

        /// <summary>Replaces the contents with the given entities (same list instance).</summary>
        public void ReplaceRange(IEnumerable<T> pItems)
        {
            List<T> lItems = pItems.ToList();
            bool lRaise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            ClearItems();
            foreach (T lItem in lItems) Add(lItem);
            RaiseListChangedEvents = lRaise;
            ResetBindings();
        }

        /// <summary>All entities matching the predicate.</summary>
        public List<T> FindAll(Predicate<T> pMatch)
        {
            return ((List<T>)Items).FindAll(pMatch);
        }

        /// <summary>Sorts the list by a property name.</summary>
        public void ApplySort(string pPropertyName, ListSortDirection pDirection, bool pKeepNullsLast)
        {
            PropertyDescriptor lProp = TypeDescriptor.GetProperties(typeof(T))[pPropertyName];
            IEnumerable<T> lSorted = pDirection == ListSortDirection.Ascending
                ? this.OrderBy(x => lProp.GetValue(x), Comparer<object>.Default)
                : this.OrderByDescending(x => lProp.GetValue(x), Comparer<object>.Default);
            ReplaceRange(lSorted);
        }
    }

    /// <summary>Cache table of one entity type: creates its rows as that type.</summary>
    internal class EntityTable : DataTable
    {
        internal PersistenceManager Manager;
        internal Type EntityType;

        private EntityTable(PersistenceManager pManager, Type pEntityType, bool pBuildColumns) : base(pEntityType.Name)
        {
            Manager = pManager; EntityType = pEntityType;
            if (pBuildColumns) BuildColumns();
        }

        internal EntityTable(PersistenceManager pManager, Type pEntityType) : this(pManager, pEntityType, true) { }

        private void BuildColumns()
        {
            List<DataColumn> lKeys = new List<DataColumn>();
            foreach (EntityColumn lCol in GetColumns(EntityType))
            {
                DataColumn lDataCol = Columns.Add(lCol.ColumnName, Nullable.GetUnderlyingType(lCol.DataType) ?? lCol.DataType);
                if (lCol.IsKey) lKeys.Add(lDataCol);
            } //foreach
            if (lKeys.Count > 0) PrimaryKey = lKeys.ToArray();
        }

        /// <summary>The EntityColumn fields of a type and its bases, distinct by column name.</summary>
        internal static List<EntityColumn> GetColumns(Type pEntityType)
        {
            List<EntityColumn> lList = new List<EntityColumn>();
            for (Type t = pEntityType; t != null && t != typeof(Entity); t = t.BaseType)
                foreach (var lField in t.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly))
                    if (lField.FieldType == typeof(EntityColumn))
                    {
                        EntityColumn lCol = (EntityColumn)lField.GetValue(null);
                        if (lCol != null && !lList.Any(c => c.ColumnName == lCol.ColumnName)) lList.Add(lCol);
                    } //if
            return lList;
        }

        protected override Type GetRowType() { return EntityType; }

        protected override DataRow NewRowFromBuilder(DataRowBuilder pBuilder)
        {
            return (DataRow)Activator.CreateInstance(EntityType, pBuilder);
        }

        protected override DataTable CreateInstance() { return new EntityTable(Manager, EntityType, false); }
    }

    /// <summary>Value conversions between clause/column/property types.</summary>
    internal static class cValue
    {
        internal static T To<T>(object pValue)
        {
            if (pValue == null || pValue == DBNull.Value) return default(T);
            if (pValue is T) return (T)pValue;
            return (T)ToType(pValue, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
        }

        internal static object ToType(object pValue, Type pType)
        {
            if (pValue == null || pValue == DBNull.Value) return DBNull.Value;
            pType = Nullable.GetUnderlyingType(pType) ?? pType;
            if (pType.IsInstanceOfType(pValue)) return pValue;
            if (pType.IsEnum) return Enum.ToObject(pType, pValue);
            if (pType == typeof(Guid)) return new Guid(pValue.ToString());
            if (pValue is Enum) pValue = Convert.ToInt64(pValue);
            return Convert.ChangeType(pValue, pType, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
