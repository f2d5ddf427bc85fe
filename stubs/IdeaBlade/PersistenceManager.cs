// Stand-in for IdeaBlade DevForce's PersistenceManager: an entity cache with pending changes over a
// PostgreSQL data source (Npgsql), transactional saves, checkpoints and in-process server methods.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using Npgsql;

namespace IdeaBlade.Persistence
{
    /// <summary>Where a query is answered from.</summary>
    public enum QueryStrategy
    {
        /// <summary>The data source the first time a query runs (cache when disconnected), then the cache.</summary>
        Normal,
        /// <summary>The data source, merged into the cache, then the cache.</summary>
        DataSourceThenCache,
        /// <summary>The cache only.</summary>
        CacheOnly
    }

    /// <summary>Result of a data-source key check.</summary>
    public enum DataSourceKeyStatus
    {
        /// <summary>The key is configured and its database answers.</summary>
        Exists,
        /// <summary>No such key is configured.</summary>
        DoesNotExist,
        /// <summary>The manager is disconnected or the database does not answer.</summary>
        Unavailable
    }

    /// <summary>What a save did.</summary>
    public enum SaveOperation
    {
        /// <summary>Changes were written.</summary>
        Normal,
        /// <summary>There was nothing to write.</summary>
        NoOperation,
        /// <summary>The save failed and was rolled back.</summary>
        Failed
    }

    /// <summary>A server method: runs with its own manager on the same data source.</summary>
    public delegate object ServerMethodDelegate(PersistenceManager pm, params object[] args);

    /// <summary>Outcome of a save.</summary>
    public class SaveResult
    {
        internal SaveResult(SaveOperation operation, Exception exception)
        {
            SaveOperation = operation;
            Exception = exception;
        }

        /// <summary>True when the save did not fail.</summary>
        public bool Ok => SaveOperation != SaveOperation.Failed;

        /// <summary>What the save did.</summary>
        public SaveOperation SaveOperation { get; }

        /// <summary>The failure, if any.</summary>
        public Exception Exception { get; }
    }

    /// <summary>Save settings.</summary>
    public class SaveOptions
    {
        private List<Type> _order;

        /// <summary>Types in insert/update order (deletes go in reverse); unlisted types go last.</summary>
        public List<Type> PersistenceOrder
        {
            get => _order ?? (_order = GetDefaultPersistenceOrder(null));
            set => _order = value;
        }

        /// <summary>Parents before children, from every declared relation.</summary>
        public List<Type> GetDefaultPersistenceOrder(PersistenceManager pm)
        {
            return EntityRelationsTopoSort.Sort(EntityRelation.GetEntityRelations()).ToList();
        }
    }

    /// <summary>The data source could not be reached.</summary>
    public class PersistenceServerException : Exception
    {
        /// <summary>A failure with its cause.</summary>
        public PersistenceServerException(string message, Exception inner = null) : base(message, inner)
        {
        }
    }

    /// <summary>A save failed; nothing was written.</summary>
    public class PersistenceManagerSaveException : Exception
    {
        /// <summary>A failed save.</summary>
        public PersistenceManagerSaveException(SaveResult result) : base(result.Exception.Message, result.Exception)
        {
            SaveResult = result;
        }

        /// <summary>The failed save's result.</summary>
        public SaveResult SaveResult { get; }
    }

    /// <summary>Completion of an async server method.</summary>
    public class InvokeServerMethodCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal InvokeServerMethodCompletedEventArgs(object result, Exception error, object userState)
            : base(error, false, userState)
        {
            Result = result;
        }

        /// <summary>The method's return value (null when it failed).</summary>
        public object Result { get; }
    }

    /// <summary>Entity cache and data-source access.</summary>
    public class PersistenceManager
    {
        private readonly object _sync = new object();
        private readonly Dictionary<Type, Dictionary<PrimaryKey, Entity>> _cache = new Dictionary<Type, Dictionary<PrimaryKey, Entity>>();
        private readonly HashSet<string> _queriesRun = new HashSet<string>();
        private readonly Stack<List<(Entity E, DataRowState State, object[] Values, object[] Original)>> _checkpoints =
            new Stack<List<(Entity, DataRowState, object[], object[])>>();
        private readonly string _connection;

        /// <summary>
        /// A manager on the data source "default_{identifiers}" when configured, else "default";
        /// connects when asked (a failed connection leaves IsConnected false).
        /// </summary>
        public PersistenceManager(bool connect, string identifiers)
            : this(IdeaBladeConfig.Instance.RdbKeys.FirstOrDefault(k => k.Name == "default_" + identifiers) ?? IdeaBladeConfig.Instance.RdbKeys[0], connect)
        {
        }

        private PersistenceManager(RdbKey key, bool connect)
        {
            DataSourceKeyName = key.Name;
            _connection = key.Connection;
            if (connect)
            {
                try
                {
                    Connect();
                }
                catch (PersistenceServerException)
                {
                }
            }
        }

        /// <summary>Raised when an async server method ends, on the caller's synchronization context.</summary>
        public event EventHandler<InvokeServerMethodCompletedEventArgs> InvokeServerMethodCompleted;

        /// <summary>The data-source key in use.</summary>
        public string DataSourceKeyName { get; }

        /// <summary>True after a successful Connect until Disconnect or a lost connection.</summary>
        public bool IsConnected { get; private set; }

        /// <summary>Save settings.</summary>
        public SaveOptions DefaultSaveOptions { get; } = new SaveOptions();

        /// <summary>True while a checkpoint is open.</summary>
        public bool IsCheckpointing => _checkpoints.Count > 0;

        /// <summary>Connects to the data source; throws PersistenceServerException when it does not answer.</summary>
        public void Connect()
        {
            Db(c => new NpgsqlCommand("SELECT 1", c).ExecuteScalar());
            IsConnected = true;
        }

        /// <summary>Works from the cache only until the next Connect.</summary>
        public void Disconnect()
        {
            IsConnected = false;
        }

        /// <summary>Checks the manager's own data-source key.</summary>
        public DataSourceKeyStatus CheckDataSourceKey()
        {
            return CheckDataSourceKey(DataSourceKeyName);
        }

        /// <summary>Whether the key is configured and, while connected, its database answers.</summary>
        public DataSourceKeyStatus CheckDataSourceKey(string name)
        {
            if (IdeaBladeConfig.Instance.RdbKeys.All(k => k.Name != name))
            {
                return DataSourceKeyStatus.DoesNotExist;
            }
            try
            {
                if (IsConnected)
                {
                    Connect();
                    return DataSourceKeyStatus.Exists;
                }
            }
            catch (PersistenceServerException)
            {
            }
            return DataSourceKeyStatus.Unavailable;
        }

        /// <summary>All entities of a type.</summary>
        public EntityList<T> GetEntities<T>(QueryStrategy strategy) where T : Entity
        {
            return GetEntities<T>(new RdbQuery(typeof(T)), strategy);
        }

        /// <summary>The entities matching the query, in key order; data-source rows are merged into the cache first.</summary>
        public EntityList<T> GetEntities<T>(RdbQuery query, QueryStrategy strategy) where T : Entity
        {
            lock (_sync)
            {
                Fetch(query, strategy, string.Empty);
                return new EntityList<T>(FromCache(query).Cast<T>());
            }
        }

        /// <summary>Page <paramref name="page"/> (from 0) of the query in key order; a short page is the last.</summary>
        public EntityList<T> GetEntities<T>(PagedRdbQuery query, int page, QueryStrategy strategy) where T : Entity
        {
            lock (_sync)
            {
                Fetch(query.Query, strategy, $" LIMIT {query.PageSize} OFFSET {page * query.PageSize}");
                return new EntityList<T>(FromCache(query.Query).Skip(page * query.PageSize).Take(query.PageSize).Cast<T>());
            }
        }

        /// <summary>Cached entities in the given state(s).</summary>
        public EntityList<Entity> GetEntities(DataRowState state)
        {
            lock (_sync)
            {
                var diff = (state & (DataRowState.Modified | DataRowState.Unchanged)) != 0;
                return new EntityList<Entity>(Cached().Where(e => ((diff && e.State == DataRowState.Unchanged ? e.RowState : e.State) & state) != 0));
            }
        }

        /// <summary>Adds a new entity to the cache as Added, taking its key from the table's sequence when unset; its key must be new to the cache.</summary>
        public void AddEntity(Entity entity)
        {
            lock (_sync)
            {
                if (entity.PersistenceManager == this)
                {
                    return;
                }
                var meta = EntityMeta.Of(entity.GetType());
                var key = meta.Keys.Length == 1 ? meta.Keys[0] : null;
                if (key != null && Convert.ToInt64(key.GetValue(entity) ?? 0L) == 0 && (key.PropertyType == typeof(long) || key.PropertyType == typeof(int)))
                {
                    var next = Db(c =>
                    {
                        var cmd = new NpgsqlCommand("SELECT nextval(pg_get_serial_sequence(@t, @c))", c);
                        cmd.Parameters.AddWithValue("@t", meta.Type.Name.ToLowerInvariant());
                        cmd.Parameters.AddWithValue("@c", key.Name.ToLowerInvariant());
                        return cmd.ExecuteScalar();
                    });
                    if (!(next is DBNull))
                    {
                        key.SetValue(entity, EntityMeta.Convert(next, key.PropertyType));
                    }
                }
                if (CacheOf(meta.Type).TryGetValue(entity.PrimaryKey, out var cached) && cached != entity)
                {
                    throw new InvalidOperationException($"{entity.PrimaryKey} is already in the cache.");
                }
                Attach(entity, DataRowState.Added, null);
            }
        }

        /// <summary>Drops the entities from the cache without touching the data source.</summary>
        public void RemoveEntities(IEnumerable<Entity> entities)
        {
            lock (_sync)
            {
                foreach (var e in entities.ToList())
                {
                    Detach(e);
                }
            }
        }

        internal void DeleteEntity(Entity entity)
        {
            lock (_sync)
            {
                if (entity.State == DataRowState.Added)
                {
                    Detach(entity);
                }
                else
                {
                    entity.State = DataRowState.Deleted;
                }
            }
        }

        /// <summary>Undoes every pending change: added entities leave the cache, others get their loaded values back.</summary>
        public void RejectChanges()
        {
            lock (_sync)
            {
                foreach (var e in Cached().ToList())
                {
                    if (e.State == DataRowState.Added)
                    {
                        Detach(e);
                    }
                    else
                    {
                        EntityMeta.Of(e.GetType()).SetValues(e, e.Original);
                        e.State = DataRowState.Unchanged;
                    }
                }
            }
        }

        /// <summary>Saves every pending change in one transaction.</summary>
        public SaveResult SaveChanges()
        {
            lock (_sync)
            {
                return SaveChanges(Cached().ToList());
            }
        }

        /// <summary>
        /// Saves the given entities' pending changes (detached ones are added first) in one transaction;
        /// throws PersistenceManagerSaveException, with nothing written, when it fails.
        /// </summary>
        public SaveResult SaveChanges(IEnumerable<Entity> entities)
        {
            lock (_sync)
            {
                var list = entities.Where(e => e != null && !e.IsNullEntity).Distinct().ToList();
                list.Where(e => e.State == DataRowState.Detached).ToList().ForEach(AddEntity);
                var order = DefaultSaveOptions.PersistenceOrder;
                int Rank(Entity e) => order.Contains(e.GetType()) ? order.IndexOf(e.GetType()) : int.MaxValue;
                var changed = list.Where(e => e.PersistenceManager == this && e.RowState != DataRowState.Unchanged).ToList();
                var writes = changed.Where(e => e.State != DataRowState.Deleted).OrderBy(Rank)
                    .Concat(changed.Where(e => e.State == DataRowState.Deleted).OrderByDescending(Rank)).ToList();
                if (writes.Count == 0)
                {
                    return new SaveResult(SaveOperation.NoOperation, null);
                }
                try
                {
                    if (!IsConnected)
                    {
                        throw new PersistenceServerException("The PersistenceManager is not connected.");
                    }
                    writes.Where(e => e.State != DataRowState.Deleted).ToList().ForEach(e => e.OnSaving());
                    Db(c =>
                    {
                        using (var tx = c.BeginTransaction())
                        {
                            writes.ForEach(e => Write(c, e));
                            tx.Commit();
                        }
                        return 0;
                    });
                }
                catch (Exception ex)
                {
                    throw new PersistenceManagerSaveException(new SaveResult(SaveOperation.Failed, ex));
                }
                foreach (var e in writes)
                {
                    if (e.State == DataRowState.Deleted)
                    {
                        Detach(e);
                    }
                    else
                    {
                        e.State = DataRowState.Unchanged;
                        e.Original = EntityMeta.Of(e.GetType()).Values(e);
                    }
                }
                return new SaveResult(SaveOperation.Normal, null);
            }
        }

        /// <summary>Remembers the cache's entities, values and states until RollbackCheckpoint.</summary>
        public void BeginCheckpoint()
        {
            lock (_sync)
            {
                _checkpoints.Push(Cached().Select(e => (e, e.State, EntityMeta.Of(e.GetType()).Values(e), e.Original)).ToList());
            }
        }

        /// <summary>Returns the cache to the last checkpoint and closes it.</summary>
        public void RollbackCheckpoint()
        {
            lock (_sync)
            {
                var saved = _checkpoints.Pop();
                Cached().ToList().ForEach(Detach);
                foreach (var s in saved)
                {
                    EntityMeta.Of(s.E.GetType()).SetValues(s.E, s.Values);
                    Attach(s.E, s.State, s.Original);
                }
            }
        }

        /// <summary>Runs a server method with a new manager on the same data source and returns its result.</summary>
        public object InvokeServerMethod(ServerMethodDelegate method, params object[] args)
        {
            return method(new PersistenceManager(new RdbKey { Name = DataSourceKeyName, Connection = _connection }, true), args);
        }

        /// <summary>Runs a server method on a worker thread, then raises InvokeServerMethodCompleted.</summary>
        public void InvokeServerMethodAsync(ServerMethodDelegate method, object userState, params object[] args)
        {
            var context = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                object result = null;
                Exception error = null;
                try
                {
                    result = InvokeServerMethod(method, args);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                var e = new InvokeServerMethodCompletedEventArgs(result, error, userState);
                if (context != null)
                {
                    context.Post(s => InvokeServerMethodCompleted?.Invoke(this, e), null);
                }
                else
                {
                    InvokeServerMethodCompleted?.Invoke(this, e);
                }
            });
        }

        private IEnumerable<Entity> Cached()
        {
            return _cache.Values.SelectMany(d => d.Values);
        }

        private Dictionary<PrimaryKey, Entity> CacheOf(Type type)
        {
            if (!_cache.TryGetValue(type, out var d))
            {
                _cache[type] = d = new Dictionary<PrimaryKey, Entity>();
            }
            return d;
        }

        private void Attach(Entity e, DataRowState state, object[] original)
        {
            e.PersistenceManager = this;
            e.State = state;
            e.Original = original;
            CacheOf(e.GetType())[e.PrimaryKey] = e;
        }

        private void Detach(Entity e)
        {
            CacheOf(e.GetType()).Remove(e.PrimaryKey);
            e.PersistenceManager = null;
            e.State = DataRowState.Detached;
        }

        private IEnumerable<Entity> FromCache(RdbQuery query)
        {
            return CacheOf(query.EntityType).Values.Where(e => e.State != DataRowState.Deleted && query.Matches(e))
                .Select(e => (Key: e.PrimaryKey, E: e)).OrderBy(x => x.Key).Select(x => x.E);
        }

        private void Fetch(RdbQuery query, QueryStrategy strategy, string limit)
        {
            var key = query.Key + limit;
            if (strategy == QueryStrategy.CacheOnly || strategy == QueryStrategy.Normal && (!IsConnected || _queriesRun.Contains(key)))
            {
                return;
            }
            if (!IsConnected)
            {
                throw new PersistenceServerException("The PersistenceManager is not connected.");
            }
            var meta = EntityMeta.Of(query.EntityType);
            var loaded = Db(c =>
            {
                var cmd = new NpgsqlCommand(string.Empty, c);
                cmd.CommandText = "SELECT " + string.Join(", ", meta.Columns.Select(p => EntityMeta.Quote(p.Name))) + " FROM " + meta.Table
                    + query.Where(cmd) + " ORDER BY " + string.Join(", ", meta.Keys.Select(p => EntityMeta.Quote(p.Name))) + limit;
                var rows = new List<Entity>();
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        rows.Add(Merge(meta, meta.Columns.Select((p, i) => EntityMeta.Convert(r.GetValue(i), p.PropertyType)).ToArray()));
                    }
                }
                return rows;
            });
            foreach (var span in query.Spans)
            {
                var parentValues = loaded.Select(e => span.ParentColumn.Property.GetValue(e)).Where(v => v != null).Distinct().ToList();
                var children = new RdbQuery(span.ChildType);
                children.AddClause(span.ChildColumn, EntityQueryOp.In, parentValues);
                Fetch(children, QueryStrategy.DataSourceThenCache, string.Empty);
                parentValues.ForEach(v => _queriesRun.Add(span.ChildQuery(v).Key));
            }
            _queriesRun.Add(key);
        }

        private Entity Merge(EntityMeta meta, object[] values)
        {
            var e = (Entity)Activator.CreateInstance(meta.Type);
            meta.SetValues(e, values);
            if (CacheOf(meta.Type).TryGetValue(e.PrimaryKey, out var cached))
            {
                if (cached.RowState != DataRowState.Unchanged)
                {
                    return cached;
                }
                meta.SetValues(cached, values);
                cached.Original = meta.Values(cached);
                return cached;
            }
            Attach(e, DataRowState.Unchanged, meta.Values(e));
            return e;
        }

        private static void Write(NpgsqlConnection c, Entity e)
        {
            var meta = EntityMeta.Of(e.GetType());
            var cmd = new NpgsqlCommand(string.Empty, c);
            string P(object v)
            {
                var name = "@p" + cmd.Parameters.Count;
                cmd.Parameters.AddWithValue(name, v ?? DBNull.Value);
                return name;
            }
            string Where() => " WHERE " + string.Join(" AND ", meta.Keys.Select(k => EntityMeta.Quote(k.Name) + " = " + P(k.GetValue(e))));
            var cols = meta.Columns.Select(p => (Name: EntityMeta.Quote(p.Name), Value: p.GetValue(e))).ToList();
            switch (e.State)
            {
                case DataRowState.Added:
                    cmd.CommandText = "INSERT INTO " + meta.Table + " (" + string.Join(", ", cols.Select(x => x.Name))
                        + ") VALUES (" + string.Join(", ", cols.Select(x => P(x.Value))) + ")";
                    break;
                case DataRowState.Deleted:
                    cmd.CommandText = "DELETE FROM " + meta.Table + Where();
                    break;
                default:
                    cmd.CommandText = "UPDATE " + meta.Table + " SET " + string.Join(", ", cols.Select(x => x.Name + " = " + P(x.Value))) + Where();
                    break;
            }
            if (cmd.ExecuteNonQuery() != 1)
            {
                throw new DBConcurrencyException($"{e.PrimaryKey} was not found in the data source.");
            }
        }

        private T Db<T>(Func<NpgsqlConnection, T> work)
        {
            NpgsqlConnection c;
            try
            {
                c = new NpgsqlConnection(_connection);
                c.Open();
            }
            catch (Exception ex)
            {
                IsConnected = false;
                throw new PersistenceServerException(ex.Message, ex);
            }
            using (c)
            {
                return work(c);
            }
        }
    }
}
