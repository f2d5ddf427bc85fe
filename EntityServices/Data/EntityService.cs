using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Queries;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace EntityServices.Data
{
    /// <summary>
    /// Base of the entity services: logged queries of one entity type. A failed query is logged and
    /// gives an empty list.
    /// </summary>
    public abstract class EntityService<T> : IDisposable where T : Entity, new()
    {
        /// <summary>
        /// The entities that match the query.
        /// </summary>
        public EntityList<T> ToEntityList(PersistenceManager pm, ILoggingService logger, RdbQuery query, QueryStrategy queryStrategy, string loggingLevel)
        {
            return Run(() => pm.GetEntities<T>(query, queryStrategy), logger, loggingLevel);
        }

        /// <summary>
        /// The entities of every page of the query, read page by page until a short page.
        /// </summary>
        public EntityList<T> ToEntityListPaged(PersistenceManager pm, ILoggingService logger, PagedRdbQuery query, QueryStrategy queryStrategy, string loggingLevel)
        {
            return Run(() =>
            {
                var result = new EntityList<T>();
                var keys = new HashSet<PrimaryKey>();
                for (int page = 0; ; page++)
                {
                    var rows = pm.GetEntities<T>(query, page, queryStrategy);
                    var added = rows.Where(w => keys.Add(w.PrimaryKey)).ToList();
                    result.AddRange(added);
                    if (rows.Count < query.PageSize || added.Count == 0)
                    {
                        return result;
                    }
                }
            }, logger, loggingLevel);
        }

        /// <summary>
        /// The entity whose Id is id, or the null entity.
        /// </summary>
        public T GetById(PersistenceManager pm, long id, ILoggingService logger, QueryStrategy queryStrategy, string loggingLevel)
        {
            return ToEntityList(pm, logger, QueryBuilder.Where<T>(("Id", EntityQueryOp.EQ, id)), queryStrategy, loggingLevel).FirstOrDefault()
                ?? Entity.GetNullEntity<T>();
        }

        /// <summary>
        /// Nothing to release; kept for the callers' using blocks.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Runs a query, logging its time, or its exception (then an empty list).
        /// </summary>
        protected EntityList<T> Run(Func<EntityList<T>> query, ILoggingService logger, string loggingLevel)
        {
            var watch = Stopwatch.StartNew();
            try
            {
                var list = query();
                logger?.LogTrace(GetType().Name, LogLineUtil.Timing($"{list.Count} {typeof(T).Name}", ref watch, false), loggingLevel);
                return list;
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, loggingLevel, null, null, null, false, $"{GetType().Name} query of {typeof(T).Name}", null, null, null);
                return new EntityList<T>();
            }
        }
    }

    /// <summary>
    /// An entity service searched by a search DTO.
    /// </summary>
    public abstract class EntityService<T, TDto> : EntityService<T> where T : Entity, new() where TDto : SearchDTO
    {
        /// <summary>
        /// The entities that match the DTO's set fields.
        /// </summary>
        public EntityList<T> SearchBy(PersistenceManager pm, TDto dto, ILoggingService logger, QueryStrategy queryStrategy, string loggingLevel)
        {
            return Run(() => pm.GetEntities<T>(dto.ToQuery(pm, queryStrategy), queryStrategy), logger, loggingLevel);
        }
    }
}
