using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace EntityServices.Queries
{
    /// <summary>
    /// Builds queries from optional filters.
    /// </summary>
    public static class QueryBuilder
    {
        /// <summary>
        /// A query of <typeparamref name="T"/> with a clause for each filter whose value is set (not null).
        /// </summary>
        public static RdbQuery Where<T>(params (string Column, EntityQueryOp Op, object Value)[] filters) where T : Entity
        {
            var query = new RdbQuery(typeof(T));
            foreach (var filter in filters.Where(w => w.Value != null))
            {
                query.AddClause(new EntityColumn(typeof(T), filter.Column), filter.Op, filter.Value);
            }
            return query;
        }
    }
}
