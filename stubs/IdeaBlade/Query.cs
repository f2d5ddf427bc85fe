// Stand-in for IdeaBlade DevForce's relational queries (RdbQuery, PagedRdbQuery), turned into
// parameterised PostgreSQL and evaluated the same way over the cache.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;

namespace IdeaBlade.Persistence
{
    /// <summary>Comparison operators of a query clause.</summary>
    public enum EntityQueryOp
    {
        /// <summary>Equal (null value: IS NULL).</summary>
        EQ,
        /// <summary>Not equal (null value: IS NOT NULL).</summary>
        NE,
        /// <summary>Greater than.</summary>
        GT,
        /// <summary>Greater than or equal.</summary>
        GE,
        /// <summary>Less than.</summary>
        LT,
        /// <summary>Less than or equal.</summary>
        LE,
        /// <summary>In a list (value: an IEnumerable).</summary>
        In,
        /// <summary>SQL LIKE pattern with % and _, compared without regard to case as the head office's data source does.</summary>
        Like,
        /// <summary>Is null (no value).</summary>
        IsNull,
        /// <summary>Is not null (no value).</summary>
        IsNotNull
    }
}

namespace IdeaBlade.Persistence.Rdb
{
    /// <summary>A query for one entity type: clauses joined by AND, plus related entities to load with it.</summary>
    public class RdbQuery
    {
        private readonly List<(EntityColumn Column, EntityQueryOp Op, object Value)> _clauses = new List<(EntityColumn, EntityQueryOp, object)>();

        /// <summary>A query returning every entity of <paramref name="entityType"/>.</summary>
        public RdbQuery(Type entityType)
        {
            EntityType = entityType;
        }

        /// <summary>The queried entity type.</summary>
        public Type EntityType { get; }

        internal List<EntityRelation> Spans { get; } = new List<EntityRelation>();

        /// <summary>Adds a condition; for In the value is a list, for IsNull/IsNotNull none.</summary>
        public void AddClause(EntityColumn column, EntityQueryOp op, object value = null)
        {
            var type = column.Property.PropertyType;
            value = op == EntityQueryOp.In
                ? ((IEnumerable)value).Cast<object>().Select(v => EntityMeta.Convert(v, type)).ToList()
                : op == EntityQueryOp.Like ? value : EntityMeta.Convert(value, type);
            _clauses.Add((column, op, value));
        }

        /// <summary>Also loads the children of the returned entities through the relation.</summary>
        public void AddSpan(EntityRelation relation)
        {
            Spans.Add(relation);
        }

        internal string Key =>
            EntityType.FullName + "|" + string.Join("|", _clauses.Select(c => c.Column.ColumnName + " " + c.Op + " "
                + (c.Value is IEnumerable && !(c.Value is string) ? string.Join(",", ((IEnumerable)c.Value).Cast<object>()) : c.Value)))
            + "|" + string.Join(",", Spans);

        internal string Where(NpgsqlCommand cmd)
        {
            var parts = _clauses.Select(c =>
            {
                var col = EntityMeta.Quote(c.Column.ColumnName);
                string P(object v)
                {
                    var name = "@p" + cmd.Parameters.Count;
                    cmd.Parameters.AddWithValue(name, v);
                    return name;
                }
                switch (c.Op)
                {
                    case EntityQueryOp.EQ: return c.Value == null ? col + " IS NULL" : col + " = " + P(c.Value);
                    case EntityQueryOp.NE: return c.Value == null ? col + " IS NOT NULL" : col + " <> " + P(c.Value);
                    case EntityQueryOp.GT: return col + " > " + P(c.Value);
                    case EntityQueryOp.GE: return col + " >= " + P(c.Value);
                    case EntityQueryOp.LT: return col + " < " + P(c.Value);
                    case EntityQueryOp.LE: return col + " <= " + P(c.Value);
                    case EntityQueryOp.Like: return col + " ILIKE " + P(c.Value);
                    case EntityQueryOp.IsNull: return col + " IS NULL";
                    case EntityQueryOp.IsNotNull: return col + " IS NOT NULL";
                    default:
                        var list = ((List<object>)c.Value).Select(P).ToList();
                        return list.Count == 0 ? "FALSE" : col + " IN (" + string.Join(", ", list) + ")";
                }
            }).ToList();
            return parts.Count == 0 ? string.Empty : " WHERE " + string.Join(" AND ", parts);
        }

        internal bool Matches(Entity e)
        {
            return _clauses.All(c =>
            {
                var v = c.Column.Property.GetValue(e);
                var cmp = v == null || c.Value == null || c.Op >= EntityQueryOp.In ? (int?)null : Comparer.Default.Compare(v, c.Value);
                switch (c.Op)
                {
                    case EntityQueryOp.EQ: return c.Value == null ? v == null : cmp == 0;
                    case EntityQueryOp.NE: return c.Value == null ? v != null : cmp != 0 && cmp != null;
                    case EntityQueryOp.GT: return cmp > 0;
                    case EntityQueryOp.GE: return cmp >= 0;
                    case EntityQueryOp.LT: return cmp < 0;
                    case EntityQueryOp.LE: return cmp <= 0;
                    case EntityQueryOp.Like:
                        return v != null && Regex.IsMatch(v.ToString(),
                            "^" + Regex.Escape(c.Value.ToString()).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                    case EntityQueryOp.IsNull: return v == null;
                    case EntityQueryOp.IsNotNull: return v != null;
                    default: return v != null && ((List<object>)c.Value).Contains(v);
                }
            });
        }
    }

    /// <summary>A query read page by page, ordered by key.</summary>
    public class PagedRdbQuery
    {
        /// <summary>Pages over <paramref name="query"/>.</summary>
        public PagedRdbQuery(RdbQuery query)
        {
            Query = query;
        }

        /// <summary>The underlying query.</summary>
        public RdbQuery Query { get; }

        /// <summary>Rows per page.</summary>
        public int PageSize { get; set; } = 100;

        /// <summary>Kept for callers; pages follow key order, so none repeats a row.</summary>
        public bool PagesShouldOverlap { get; set; }
    }
}
