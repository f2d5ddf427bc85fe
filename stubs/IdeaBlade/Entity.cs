// Stand-in for IdeaBlade DevForce's entity model (Entity, EntityList, EntityColumn, EntityRelation),
// mapped by convention onto PostgreSQL: table = class name, columns = public read/write simple properties.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using IdeaBlade.Persistence.Rdb;

namespace IdeaBlade.Persistence
{
    /// <summary>Marks a key property; without one, the property named "Id" is the key.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class KeyAttribute : Attribute
    {
    }

    /// <summary>Base of every entity: row state, key, null-entity flag and owning manager.</summary>
    public abstract class Entity
    {
        private static readonly ConcurrentDictionary<Type, Entity> NullEntities = new ConcurrentDictionary<Type, Entity>();
        internal DataRowState State = DataRowState.Detached;
        internal object[] Original;

        /// <summary>The manager whose cache holds this entity (null when detached).</summary>
        public PersistenceManager PersistenceManager { get; internal set; }

        /// <summary>Added, Modified (values differ from those loaded), Deleted, Unchanged or Detached.</summary>
        public DataRowState RowState =>
            State == DataRowState.Unchanged && !EntityMeta.Of(GetType()).Values(this).SequenceEqual(Original)
                ? DataRowState.Modified : State;

        /// <summary>The key values of this entity.</summary>
        public PrimaryKey PrimaryKey => new PrimaryKey(GetType(), EntityMeta.Of(GetType()).Keys.Select(k => k.GetValue(this)).ToArray());

        /// <summary>True for the null entity of a type.</summary>
        public bool IsNullEntity { get; private set; }

        /// <summary>The shared null entity of <typeparamref name="T"/>.</summary>
        public static T GetNullEntity<T>() where T : Entity, new()
        {
            return (T)NullEntities.GetOrAdd(typeof(T), t =>
            {
                Entity e = new T();
                e.IsNullEntity = true;
                return e;
            });
        }

        /// <summary>Called before an added or modified entity is written.</summary>
        protected internal virtual void OnSaving()
        {
        }

        /// <summary>Marks the entity Deleted (an Added one is just dropped from the cache).</summary>
        public void Delete()
        {
            PersistenceManager?.DeleteEntity(this);
        }

        /// <summary>The children of this entity through a relation, from the cache or else the data source.</summary>
        protected EntityList<T> GetChildren<T>(EntityRelation relation) where T : Entity
        {
            if (PersistenceManager == null)
            {
                return new EntityList<T>();
            }
            return PersistenceManager.GetEntities<T>(relation.ChildQuery(relation.ParentColumn.Property.GetValue(this)), QueryStrategy.Normal);
        }

        /// <summary>The parent of this entity through a relation, or the null entity.</summary>
        protected T GetParent<T>(EntityRelation relation) where T : Entity, new()
        {
            var value = relation.ChildColumn.Property.GetValue(this);
            if (PersistenceManager == null || value == null)
            {
                return GetNullEntity<T>();
            }
            var query = new RdbQuery(typeof(T));
            query.AddClause(relation.ParentColumn, EntityQueryOp.EQ, value);
            return PersistenceManager.GetEntities<T>(query, QueryStrategy.Normal).FirstOrDefault() ?? GetNullEntity<T>();
        }
    }

    /// <summary>An entity's type and key values; equal keys compare equal.</summary>
    public sealed class PrimaryKey : IComparable<PrimaryKey>
    {
        internal PrimaryKey(Type entityType, object[] values)
        {
            EntityType = entityType;
            Values = values;
        }

        /// <summary>The entity type.</summary>
        public Type EntityType { get; }

        /// <summary>The key values in key order.</summary>
        public object[] Values { get; }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return obj is PrimaryKey k && k.EntityType == EntityType && k.Values.SequenceEqual(Values);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return Values.Aggregate(EntityType.GetHashCode(), (h, v) => h * 31 + (v?.GetHashCode() ?? 0));
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return EntityType.Name + ": " + string.Join(", ", Values);
        }

        /// <inheritdoc/>
        public int CompareTo(PrimaryKey other)
        {
            return Values.Zip(other.Values, Comparer.Default.Compare).FirstOrDefault(c => c != 0);
        }
    }

    /// <summary>A list of entities.</summary>
    public class EntityList<T> : List<T> where T : Entity
    {
        /// <summary>An empty list.</summary>
        public EntityList()
        {
        }

        /// <summary>A list holding the given entities.</summary>
        public EntityList(IEnumerable<T> items) : base(items)
        {
        }
    }

    /// <summary>A mapped column: entity type and property name.</summary>
    public class EntityColumn
    {
        /// <summary>The column of <paramref name="entityType"/> named by <paramref name="columnName"/> (its property name).</summary>
        public EntityColumn(Type entityType, string columnName)
        {
            EntityType = entityType;
            ColumnName = columnName;
        }

        /// <summary>The entity type.</summary>
        public Type EntityType { get; }

        /// <summary>The property (and column) name.</summary>
        public string ColumnName { get; }

        internal PropertyInfo Property => EntityType.GetProperty(ColumnName);

        /// <inheritdoc/>
        public override string ToString()
        {
            return EntityType.Name + "." + ColumnName;
        }
    }

    /// <summary>A parent-child relation between two entity types.</summary>
    public class EntityRelation
    {
        /// <summary>A relation where child.childColumn holds parent.parentColumn.</summary>
        public EntityRelation(string name, Type parentType, string parentColumn, Type childType, string childColumn)
        {
            Name = name;
            ParentColumn = new EntityColumn(parentType, parentColumn);
            ChildColumn = new EntityColumn(childType, childColumn);
        }

        /// <summary>The relation name.</summary>
        public string Name { get; }

        /// <summary>The parent's column.</summary>
        public EntityColumn ParentColumn { get; }

        /// <summary>The child's column pointing at the parent.</summary>
        public EntityColumn ChildColumn { get; }

        /// <summary>The parent type.</summary>
        public Type ParentType => ParentColumn.EntityType;

        /// <summary>The child type.</summary>
        public Type ChildType => ChildColumn.EntityType;

        internal RdbQuery ChildQuery(object parentValue)
        {
            var query = new RdbQuery(ChildType);
            query.AddClause(ChildColumn, EntityQueryOp.EQ, parentValue);
            return query;
        }

        /// <summary>Every relation declared as a public static field in the loaded entity assemblies.</summary>
        public static List<EntityRelation> GetEntityRelations()
        {
            var name = typeof(EntityRelation).Assembly.GetName().Name;
            return AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && a.GetReferencedAssemblies().Any(r => r.Name == name))
                .SelectMany(a => a.GetTypes())
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
                .Where(f => f.FieldType == typeof(EntityRelation))
                .Select(f => (EntityRelation)f.GetValue(null))
                .Distinct().ToList();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>Orders entity types so that parents come before their children.</summary>
    public static class EntityRelationsTopoSort
    {
        /// <summary>The types of the relations, parents first; throws on a cycle.</summary>
        public static IEnumerable<Type> Sort(IEnumerable<EntityRelation> relations)
        {
            var rels = relations.Where(r => r.ParentType != r.ChildType).ToList();
            var types = rels.SelectMany(r => new[] { r.ParentType, r.ChildType }).Distinct().ToList();
            var result = new List<Type>();
            while (types.Count > 0)
            {
                var ready = types.Where(t => !rels.Any(r => r.ChildType == t && types.Contains(r.ParentType))).ToList();
                if (ready.Count == 0)
                {
                    throw new InvalidOperationException("The entity relations form a cycle.");
                }
                result.AddRange(ready);
                types.RemoveAll(ready.Contains);
            }
            return result;
        }
    }

    /// <summary>Mapping of an entity type: table, columns and keys.</summary>
    internal sealed class EntityMeta
    {
        private static readonly ConcurrentDictionary<Type, EntityMeta> All = new ConcurrentDictionary<Type, EntityMeta>();

        private EntityMeta(Type type)
        {
            Type = type;
            Table = Quote(type.Name);
            Columns = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetSetMethod() != null && IsSimple(p.PropertyType)).ToArray();
            Keys = Columns.Where(p => p.IsDefined(typeof(KeyAttribute), true)).ToArray();
            if (Keys.Length == 0)
            {
                Keys = Columns.Where(p => p.Name == "Id").ToArray();
            }
        }

        public Type Type { get; }

        public string Table { get; }

        public PropertyInfo[] Columns { get; }

        public PropertyInfo[] Keys { get; }

        public static EntityMeta Of(Type type)
        {
            return All.GetOrAdd(type, t => new EntityMeta(t));
        }

        public static string Quote(string name)
        {
            return "\"" + name.ToLowerInvariant() + "\"";
        }

        public static object Convert(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
            {
                return null;
            }
            return target.IsInstanceOfType(value) ? value : System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        public object[] Values(Entity e)
        {
            return Columns.Select(c => c.GetValue(e)).ToArray();
        }

        public void SetValues(Entity e, object[] values)
        {
            for (int i = 0; i < Columns.Length; i++)
            {
                Columns[i].SetValue(e, values[i]);
            }
        }

        private static bool IsSimple(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid);
        }
    }
}
