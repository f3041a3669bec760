// Working replacement for DevForce Classic (IdeaBlade.Persistence): the PersistenceManager over PostgreSQL (Npgsql).
// Each manager keeps an entity cache (a DataSet, one EntityTable per entity type); queries read the database and
// merge into the cache, SaveChanges writes the cache's changes by RowState in one transaction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Npgsql;

namespace IdeaBlade.Persistence
{
    /// <summary>How imported entities meet entities already in the cache.</summary>
    public enum MergeStrategy { KeepCurrentValues, Overwrite, OverwriteChanges }

    /// <summary>How a restored entity set meets the cache.</summary>
    public enum RestoreStrategy { Normal }

    /// <summary>Outcome of SaveChanges.</summary>
    public class SaveResult
    {
        /// <summary>True when everything was saved.</summary>
        public bool Ok { get { return Exception == null; } }
        /// <summary>Entities whose save failed.</summary>
        public List<Entity> EntitiesWithErrors { get; private set; }
        /// <summary>The failure, or null.</summary>
        public Exception Exception { get; private set; }

        internal SaveResult(List<Entity> pErrors, Exception pException)
        {
            EntitiesWithErrors = pErrors; Exception = pException;
        }
    }

    /// <summary>Where the data server is.</summary>
    public static class PersistenceService
    {
        /// <summary>The configured remote base URL.</summary>
        public static string RemoteBaseURL { get { return IdeaBladeConfig.Instance.Remoting.RemoteBaseUrl; } }
    }

    /// <summary>An entity cache bound to a PostgreSQL database.</summary>
    public class PersistenceManager
    {
        private readonly DataSet mCache = new DataSet("EntityCache");
        private readonly Dictionary<Type, Entity> mNullEntities = new Dictionary<Type, Entity>();
        private readonly Dictionary<string, long> mLastIds = new Dictionary<string, long>();
        private readonly Stack<List<cRowImage>> mCheckpoints = new Stack<List<cRowImage>>();
        private readonly string mDataSourceExtension;

        #region - Construction and connection -
        /// <summary>A manager, connected now if pShouldConnect.</summary>
        public PersistenceManager(bool pShouldConnect) : this(pShouldConnect, "") { }

        /// <summary>A manager on the data source named by the extension (RdbKey "default_ext").</summary>
        public PersistenceManager(bool pShouldConnect, string pDataSourceExtension)
        {
            mDataSourceExtension = pDataSourceExtension ?? "";
            mCache.EnforceConstraints = false;
            if (DefaultManager == null) DefaultManager = this;
            if (pShouldConnect) Connect();
        }

        /// <summary>A new manager (empty cache) on the same data source.</summary>
        public PersistenceManager(PersistenceManager pSource) : this(false, pSource.mDataSourceExtension)
        {
            IsConnected = pSource.IsConnected;
        }

        /// <summary>The first manager created.</summary>
        public static PersistenceManager DefaultManager { get; private set; }

        /// <summary>True after Connect.</summary>
        public bool IsConnected { get; private set; }

        /// <summary>Checks the database can be reached.</summary>
        public void Connect()
        {
            using (CreateDbConnection()) { }
            IsConnected = true;
        }

        /// <summary>Stops using the database.</summary>
        public void Disconnect() { IsConnected = false; }

        /// <summary>Ends the session (connections are opened per call, nothing is held).</summary>
        public void Logout() { }

        /// <summary>A new open connection to this manager's database; the caller disposes it.</summary>
        public DbConnection CreateDbConnection()
        {
            List<RdbKey> lKeys = IdeaBladeConfig.Instance.RdbKeys;
            RdbKey lKey = lKeys.FirstOrDefault(k => mDataSourceExtension != "" && k.Name == "default_" + mDataSourceExtension) ?? lKeys[0];
            NpgsqlConnection lConn = new NpgsqlConnection(lKey.Connection);
            lConn.Open();
            return lConn;
        }
        #endregion

        #region - Cache tables -
        internal EntityTable GetTable(Type pEntityType)
        {
            if (mCache.Tables.Contains(pEntityType.Name)) return (EntityTable)mCache.Tables[pEntityType.Name];
            EntityTable lTable = new EntityTable(this, pEntityType);
            mCache.Tables.Add(lTable);
            return lTable;
        }

        private static IEnumerable<Entity> Live(DataTable pTable)
        {
            return pTable.Rows.Cast<Entity>().Where(e => e.RowState != DataRowState.Deleted).ToList();
        }

        /// <summary>Cached, not deleted entities of a type whose columns hold the given values.</summary>
        internal IEnumerable<Entity> FindCached(Type pEntityType, string[] pColumns, object[] pValues)
        {
            EntityTable lTable = GetTable(pEntityType);
            if (lTable.PrimaryKey.Length > 0 && lTable.PrimaryKey.Select(c => c.ColumnName).SequenceEqual(pColumns))
            {
                Entity lFound = Find(lTable, pValues);
                return lFound == null ? new Entity[0] : new[] { lFound };
            } //if
            return Live(lTable).Where(e => pColumns.Select((c, i) => cSql.ValueComparer.Compare(e.GetValue(c), pValues[i]) == 0).All(b => b));
        }

        private static Entity Find(EntityTable pTable, object[] pKeys)
        {
            if (pKeys.Any(k => k == null || k == DBNull.Value)) return null;
            Entity lFound = (Entity)pTable.Rows.Find(pKeys.Select((k, i) => cValue.ToType(k, pTable.PrimaryKey[i].DataType)).ToArray());
            return lFound != null && lFound.RowState != DataRowState.Deleted ? lFound : null;
        }

        /// <summary>The type's null entity (never in the cache).</summary>
        public T GetNullEntity<T>() where T : Entity { return (T)GetNullEntity(typeof(T)); }

        internal Entity GetNullEntity(Type pEntityType)
        {
            Entity lNull;
            if (!mNullEntities.TryGetValue(pEntityType, out lNull))
            {
                lNull = (Entity)GetTable(pEntityType).NewRow();
                lNull.mIsNullEntity = true;
                mNullEntities[pEntityType] = lNull;
            } //if
            return lNull;
        }

        /// <summary>A new detached entity (not yet in the cache).</summary>
        public T CreateEntity<T>() where T : Entity { return (T)CreateEntity(typeof(T)); }

        /// <summary>A new detached entity of the type (not yet in the cache).</summary>
        public Entity CreateEntity(Type pEntityType) { return (Entity)GetTable(pEntityType).NewRow(); }

        /// <summary>Sets the next free value of a numeric key column (above the database, the cache and earlier ids).</summary>
        public void GenerateId(Entity pEntity, EntityColumn pColumn)
        {
            EntityTable lTable = GetTable(pEntity.GetType());
            string lKey = lTable.TableName + "." + pColumn.ColumnName;
            long lMax = 0;
            using (DbConnection lConn = CreateDbConnection())
            using (DbCommand lCmd = lConn.CreateCommand())
            {
                lCmd.CommandText = "SELECT MAX(" + cSql.Quote(pColumn.ColumnName) + ") FROM " + cSql.Quote(lTable.TableName);
                object lDb = lCmd.ExecuteScalar();
                if (lDb != DBNull.Value) lMax = Convert.ToInt64(lDb);
            } //using
            foreach (DataRow lRow in lTable.Rows)
            {
                object lValue = lRow.RowState == DataRowState.Deleted ? lRow[pColumn.ColumnName, DataRowVersion.Original] : lRow[pColumn.ColumnName];
                if (lValue != DBNull.Value) lMax = Math.Max(lMax, Convert.ToInt64(lValue));
            } //foreach
            long lLast;
            if (mLastIds.TryGetValue(lKey, out lLast)) lMax = Math.Max(lMax, lLast);
            mLastIds[lKey] = lMax + 1;
            pEntity[pColumn.ColumnName] = cValue.ToType(lMax + 1, lTable.Columns[pColumn.ColumnName].DataType);
        }
        #endregion

        #region - Queries -
        /// <summary>Every entity of the type.</summary>
        public EntityList<T> GetEntities<T>(QueryStrategy pStrategy) where T : Entity { return GetEntities<T>(new RdbQuery(typeof(T)), pStrategy); }

        /// <summary>Entities matching the query (database, then cache).</summary>
        public EntityList<T> GetEntities<T>(EntityQuery pQuery) where T : Entity { return GetEntities<T>(pQuery, QueryStrategy.Normal); }

        /// <summary>Cached entities of the type in the given row state(s).</summary>
        public EntityList<T> GetEntities<T>(DataRowState pState) where T : Entity
        {
            EntityList<T> lList = new EntityList<T>();
            lList.AddRange(GetTable(typeof(T)).Rows.Cast<T>().Where(e => (e.RowState & pState) != 0));
            return lList;
        }

        /// <summary>Entities matching the query, answered as the strategy says.</summary>
        public EntityList<T> GetEntities<T>(EntityQuery pQuery, QueryStrategy pStrategy) where T : Entity
        {
            RdbQuery lQuery = pQuery.Root;
            PagedRdbQuery lPaged = pQuery as PagedRdbQuery;
            EntityTable lTable = GetTable(lQuery.EntityType);
            List<Entity> lResult;
            if (pStrategy == QueryStrategy.CacheOnly)
            {
                lResult = lQuery.Sort(Live(lTable).Where(lQuery.Match));
                if (lPaged != null)
                {
                    lPaged.SetRowCount(lResult.Count);
                    lResult = lResult.Skip(lPaged.Offset).Take(lPaged.PageSize).ToList();
                } //if
            }
            else if (lPaged != null)
            {
                lPaged.SetRowCount(Convert.ToInt64(Scalar(lQuery.BuildCount())));
                lResult = Load(lTable, lQuery.BuildSelect(lTable, lPaged.PageSize, lPaged.Offset));
            }
            else
            {
                lResult = Load(lTable, lQuery.BuildSelect(lTable, 0, 0));
                HashSet<Entity> lSeen = new HashSet<Entity>(lResult);
                lResult.AddRange(Live(lTable).Where(e => !lSeen.Contains(e) && lQuery.Match(e)));
                if (lQuery.HasOrderBy) lResult = lQuery.Sort(lResult);
            } //if/else
            EntityList<T> lList = new EntityList<T>();
            lList.AddRange(lResult.Cast<T>());
            return lList;
        }

        /// <summary>The first entity matching the query, or the null entity.</summary>
        public T GetEntity<T>(EntityQuery pQuery, QueryStrategy pStrategy) where T : Entity
        {
            EntityList<T> lList = GetEntities<T>(pQuery, pStrategy);
            return lList.Count > 0 ? lList[0] : GetNullEntity<T>();
        }

        /// <summary>Runs a Model server method in process with this manager.</summary>
        public object InvokeServerMethod(ServerMethodDelegate pMethod, params object[] pArgs) { return pMethod(this, pArgs); }

        private object Scalar(NpgsqlCommand pCmd)
        {
            using (DbConnection lConn = CreateDbConnection())
            using (pCmd)
            {
                pCmd.Connection = (NpgsqlConnection)lConn;
                return pCmd.ExecuteScalar();
            } //using
        }

        /// <summary>Reads rows into the cache (keeping cached changes) and returns the cached, not deleted entities.</summary>
        private List<Entity> Load(EntityTable pTable, NpgsqlCommand pCmd)
        {
            List<Entity> lResult = new List<Entity>();
            using (DbConnection lConn = CreateDbConnection())
            using (pCmd)
            {
                pCmd.Connection = (NpgsqlConnection)lConn;
                using (DbDataReader lReader = pCmd.ExecuteReader())
                    while (lReader.Read())
                    {
                        object[] lValues = new object[pTable.Columns.Count];
                        for (int i = 0; i < lValues.Length; i++) lValues[i] = cValue.ToType(lReader.GetValue(i), pTable.Columns[i].DataType);
                        Entity lEntity = Merge(pTable, DataRowState.Unchanged, lValues, lValues, true);
                        if (lEntity.RowState != DataRowState.Deleted) lResult.Add(lEntity);
                    } //while
            } //using
            return lResult;
        }
        #endregion

        #region - Merging, import and restore -
        /// <summary>Puts a row image into the cache: a new entity, or over the existing one unless pKeepChanged
        /// (and it has changes) or pKeepChanged is null (keep any existing).</summary>
        private Entity Merge(EntityTable pTable, DataRowState pState, object[] pOriginal, object[] pCurrent, bool? pKeepChanged)
        {
            Entity lExisting = null;
            if (pTable.PrimaryKey.Length > 0)
            {
                object[] lKey = pTable.PrimaryKey.Select(c => (pState == DataRowState.Added ? pCurrent : pOriginal)[c.Ordinal]).ToArray();
                if (!lKey.Any(k => k == DBNull.Value))
                    lExisting = (Entity)pTable.Rows.Find(lKey);
            }
            else
                lExisting = pTable.Rows.Cast<Entity>().FirstOrDefault(e => e.RowState == DataRowState.Unchanged && e.ItemArray.SequenceEqual(pCurrent));
            if (lExisting != null && (pKeepChanged == null || (pKeepChanged == true && lExisting.RowState != DataRowState.Unchanged)))
                return lExisting;
            Entity lEntity = lExisting ?? (Entity)pTable.NewRow();
            new cRowImage(lEntity, pState, pOriginal, pCurrent).Restore();
            return lEntity;
        }

        /// <summary>Copies entities (from another manager) into this cache.</summary>
        public void ImportEntities(IEnumerable pEntities, MergeStrategy pStrategy)
        {
            foreach (Entity lSource in pEntities.Cast<Entity>().ToList())
                if (!lSource.IsNullEntity) Import(lSource, lSource.GetType(), pStrategy == MergeStrategy.KeepCurrentValues ? (bool?)null : false);
        }

        private Entity Import(DataRow pSource, Type pEntityType, bool? pKeepChanged)
        {
            if (pSource.RowState == DataRowState.Detached) return null;
            EntityTable lTable = GetTable(pEntityType);
            object[] lCurrent = Image(lTable, pSource, pSource.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current);
            object[] lOriginal = pSource.HasVersion(DataRowVersion.Original) ? Image(lTable, pSource, DataRowVersion.Original) : lCurrent;
            return Merge(lTable, pSource.RowState, lOriginal, lCurrent, pKeepChanged);
        }

        private static object[] Image(DataTable pTable, DataRow pSource, DataRowVersion pVersion)
        {
            return pTable.Columns.Cast<DataColumn>().Select(c => pSource.Table.Columns.Contains(c.ColumnName)
                ? cValue.ToType(pSource[c.ColumnName, pVersion], c.DataType) : DBNull.Value).ToArray();
        }

        /// <summary>Reads an entity set saved as DataSet XML (table name = entity type name) into the cache.</summary>
        public void RestoreEntitySet(Stream pStream, RestoreStrategy pStrategy, bool pOverwrite)
        {
            DataSet lSet = new DataSet();
            lSet.ReadXml(pStream, XmlReadMode.Auto);
            var lTypes = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => t.IsSubclassOf(typeof(Entity)) && !t.IsAbstract).ToList();
            foreach (DataTable lSource in lSet.Tables)
            {
                Type lType = lTypes.FirstOrDefault(t => t.Name == lSource.TableName);
                if (lType == null) continue;
                foreach (DataRow lRow in lSource.Rows) Import(lRow, lType, pOverwrite ? false : (bool?)null);
            } //foreach
        }

        /// <summary>Removes an entity from the cache (not from the database).</summary>
        public void RemoveEntity(Entity pEntity) { pEntity.RemoveFromManager(); }

        /// <summary>Removes entities from the cache (not from the database).</summary>
        public void RemoveEntities(IEnumerable pEntities)
        {
            foreach (Entity lEntity in pEntities.Cast<Entity>().ToList()) lEntity.RemoveFromManager();
        }

        /// <summary>Removes the cached entities (of every type) in the given row state(s).</summary>
        public void RemoveEntities(DataRowState pState)
        {
            RemoveEntities(mCache.Tables.Cast<DataTable>().SelectMany(t => t.Rows.Cast<Entity>()).Where(e => (e.RowState & pState) != 0));
        }
        #endregion

        #region - Saving -
        /// <summary>Saves every change in the cache.</summary>
        public SaveResult SaveChanges()
        {
            return SaveChanges(mCache.Tables.Cast<DataTable>().SelectMany(t => t.Rows.Cast<Entity>()));
        }

        /// <summary>Saves the given entities' changes (insert/update/delete by RowState) in one transaction.</summary>
        public SaveResult SaveChanges(IEnumerable pEntities)
        {
            List<Entity> lChanged = pEntities.Cast<Entity>().Where(e => e.RowState == DataRowState.Added
                || e.RowState == DataRowState.Modified || e.RowState == DataRowState.Deleted).Distinct().ToList();
            Entity lCurrent = null;
            try
            {
                using (DbConnection lConn = CreateDbConnection())
                using (DbTransaction lTrans = lConn.BeginTransaction())
                {
                    foreach (Entity lEntity in lChanged.Where(e => e.RowState == DataRowState.Deleted).Reverse()
                        .Concat(lChanged.Where(e => e.RowState != DataRowState.Deleted)))
                    {
                        lCurrent = lEntity;
                        using (NpgsqlCommand lCmd = BuildSave(lEntity))
                        {
                            if (lCmd == null) continue;
                            lCmd.Connection = (NpgsqlConnection)lConn;
                            lCmd.Transaction = (NpgsqlTransaction)lTrans;
                            lCmd.ExecuteNonQuery();
                        } //using
                    } //foreach
                    lTrans.Commit();
                } //using
            }
            catch (Exception lException)
            {
                TraceFns.WriteLine("SaveChanges failed: " + lException.Message);
                return new SaveResult(lCurrent == null ? lChanged : new List<Entity> { lCurrent }, lException);
            } //try/catch
            foreach (Entity lEntity in lChanged) lEntity.AcceptChanges();
            return new SaveResult(new List<Entity>(), null);
        }

        /// <summary>The INSERT, UPDATE or DELETE for one changed entity (null when nothing changed).</summary>
        private static NpgsqlCommand BuildSave(Entity pEntity)
        {
            cSql lSql = new cSql();
            DataTable lTable = pEntity.Table;
            string lName = cSql.Quote(lTable.TableName);
            DataColumn[] lKeys = lTable.PrimaryKey.Length > 0 ? lTable.PrimaryKey : lTable.Columns.Cast<DataColumn>().ToArray();
            Func<string> lWhere = () => string.Join(" AND ", lKeys.Select(c => cSql.Quote(c.ColumnName) + " = " + lSql.Param(pEntity[c, DataRowVersion.Original])));
            if (pEntity.RowState == DataRowState.Added)
            {
                List<DataColumn> lCols = lTable.Columns.Cast<DataColumn>().Where(c => pEntity[c] != DBNull.Value).ToList();
                lSql.Command.CommandText = "INSERT INTO " + lName + " (" + string.Join(", ", lCols.Select(c => cSql.Quote(c.ColumnName)))
                    + ") VALUES (" + string.Join(", ", lCols.Select(c => lSql.Param(pEntity[c]))) + ")";
            }
            else if (pEntity.RowState == DataRowState.Deleted)
                lSql.Command.CommandText = "DELETE FROM " + lName + " WHERE " + lWhere();
            else
            {
                List<DataColumn> lCols = lTable.Columns.Cast<DataColumn>().Where(c => !object.Equals(pEntity[c, DataRowVersion.Original], pEntity[c])).ToList();
                if (lCols.Count == 0) return null;
                lSql.Command.CommandText = "UPDATE " + lName + " SET " + string.Join(", ", lCols.Select(c => cSql.Quote(c.ColumnName) + " = " + lSql.Param(pEntity[c])))
                    + " WHERE " + lWhere();
            } //if/else
            return lSql.Command;
        }
        #endregion

        #region - Checkpoints -
        /// <summary>Remembers the cache's state.</summary>
        public void BeginCheckpoint()
        {
            mCheckpoints.Push(mCache.Tables.Cast<DataTable>().SelectMany(t => t.Rows.Cast<Entity>()).Select(e => new cRowImage(e)).ToList());
        }

        /// <summary>Puts the cache back to the last checkpoint and drops it.</summary>
        public void RollbackCheckpoint()
        {
            if (mCheckpoints.Count == 0) return;
            List<cRowImage> lImages = mCheckpoints.Pop();
            HashSet<Entity> lKnown = new HashSet<Entity>(lImages.Select(i => i.Entity));
            foreach (Entity lEntity in mCache.Tables.Cast<DataTable>().SelectMany(t => t.Rows.Cast<Entity>()).Where(e => !lKnown.Contains(e)).ToList())
                lEntity.RejectChanges();
            foreach (cRowImage lImage in lImages) lImage.Restore();
        }
        #endregion
    }

    /// <summary>An entity's state and values, to put back later.</summary>
    internal class cRowImage
    {
        internal readonly Entity Entity;
        private readonly DataRowState mState;
        private readonly object[] mOriginal, mCurrent;

        internal cRowImage(Entity pEntity, DataRowState pState, object[] pOriginal, object[] pCurrent)
        {
            Entity = pEntity; mState = pState; mOriginal = pOriginal; mCurrent = pCurrent;
        }

        internal cRowImage(Entity pEntity)
        {
            Entity = pEntity; mState = pEntity.RowState;
            mOriginal = pEntity.HasVersion(DataRowVersion.Original) ? Values(DataRowVersion.Original) : null;
            mCurrent = mState == DataRowState.Deleted ? mOriginal : Values(DataRowVersion.Current);
        }

        private object[] Values(DataRowVersion pVersion)
        {
            return Entity.Table.Columns.Cast<DataColumn>().Select(c => Entity[c, pVersion]).ToArray();
        }

        /// <summary>Puts the entity (back) into its table with the remembered state and values.</summary>
        internal void Restore()
        {
            DataRowCollection lRows = Entity.Table.Rows;
            if (Entity.RowState == DataRowState.Deleted) Entity.RejectChanges();
            if (mState == DataRowState.Added)
            {
                Entity.ItemArray = mCurrent;
                if (Entity.RowState == DataRowState.Detached) lRows.Add(Entity);
                return;
            } //if
            if (Entity.RowState == DataRowState.Added) Entity.RejectChanges();
            Entity.ItemArray = mOriginal;
            if (Entity.RowState == DataRowState.Detached) lRows.Add(Entity);
            Entity.AcceptChanges();
            if (mState == DataRowState.Modified) Entity.ItemArray = mCurrent;
            if (mState == DataRowState.Deleted) Entity.Delete();
        }
    }
}
