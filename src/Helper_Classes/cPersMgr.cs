using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using IdeaBlade.Persistence;

namespace FrontEndV1_4.Helper_Classes
{
    /// <summary>
    /// The program's calls on its data manager, Form1.mPersMgr.
    /// </summary>
    public class cPersMgr
    {
        /// <summary>
        /// The strategy of lists read with no strategy of their own: from the data server.
        /// </summary>
        public static QueryStrategy DefaultStrategy
        {
            get { return QueryStrategy.Normal; }
        }

        #region - Queries -
        public static T GetEntity<T>(EntityQuery pQuery) where T : Entity
        {
            return GetEntity<T>(pQuery, DefaultStrategy);
        }

        /// <summary>
        /// The first match, or the type's null entity.
        /// </summary>
        public static T GetEntity<T>(EntityQuery pQuery, QueryStrategy pStrategy) where T : Entity
        {
            return Form1.mPersMgr.GetEntity<T>(pQuery, pStrategy);
        }

        public static EntityList<T> GetEntities<T>(EntityQuery pQuery) where T : Entity
        {
            return GetEntities<T>(pQuery, DefaultStrategy);
        }

        public static EntityList<T> GetEntities<T>(EntityQuery pQuery, QueryStrategy pStrategy) where T : Entity
        {
            return Form1.mPersMgr.GetEntities<T>(pQuery, pStrategy);
        }
        #endregion

        #region - Save -
        /// <summary>
        /// Saves every pending change; a failure is logged and returned.
        /// </summary>
        public static SaveResult SaveChanges_base()
        {
            return Logged(Form1.mPersMgr.SaveChanges());
        }

        /// <summary>
        /// Saves the changes of the given entities only.
        /// </summary>
        public static SaveResult SaveChanges_base(IEnumerable<Entity> pEntities)
        {
            return Logged(Form1.mPersMgr.SaveChanges(pEntities));
        }

        private static SaveResult Logged(SaveResult pResult)
        {
            if (!pResult.Ok) cDebug.log_Exception(pResult.Exception);
            return pResult;
        }
        #endregion

        #region - Cache -
        public static void BeginCheckpoint()
        {
            Form1.mPersMgr.BeginCheckpoint();
        }

        /// <summary>
        /// Puts the cache back as it was at the last BeginCheckpoint.
        /// </summary>
        public static void RollbackCheckpoint()
        {
            Form1.mPersMgr.RollbackCheckpoint();
        }

        /// <summary>
        /// Takes the entity out of the cache (not out of the database).
        /// </summary>
        public static void RemoveEntity(Entity pEntity)
        {
            Form1.mPersMgr.RemoveEntity(pEntity);
        }

        public static void RemoveEntities(IEnumerable<Entity> pEntities)
        {
            Form1.mPersMgr.RemoveEntities(pEntities);
        }

        /// <summary>
        /// Drops every unchanged entity from the cache (its DataSet), so later reads start fresh
        /// and only pending changes stay.
        /// </summary>
        public static void RemoveUnchangedEntities()
        {
            Form1.mPersMgr.RemoveEntities(DataRowState.Unchanged);
        }
        #endregion
    }
}
