// Stands in for IdeaBlade (DevForce classic) persistence: a row of a pass-through query, columns in SELECT order.
using System;
using System.Collections.Concurrent;
using System.Data;

namespace IdeaBlade.Persistence
{
    public class DynamicEntity : Entity
    {
        public DynamicEntity(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }

    /// <summary>Registers the dynamic entity types pass-through queries are typed with.</summary>
    public static class DynamicEntityTypeBuilder
    {
        /// <summary>Registers a dynamic type under its key; its rows are DynamicEntity rows.</summary>
        public static Type CreateType(string typeName, string dataSourceKey)
        {
            EntityTypeInfo.Register(typeName, typeof(DynamicEntity));
            return typeof(DynamicEntity);
        }
    }

    public class EntityTypeInfo
    {
        private static readonly ConcurrentDictionary<string, EntityTypeInfo> _dynamicTypes = new ConcurrentDictionary<string, EntityTypeInfo>();

        private EntityTypeInfo(Type entityType)
        {
            EntityType = entityType;
        }

        public Type EntityType { get; }

        /// <summary>The dynamic type registered under the key, or null.</summary>
        public static EntityTypeInfo GetByDynamicTypeKey(string key)
        {
            return key != null && _dynamicTypes.TryGetValue(key, out EntityTypeInfo info) ? info : null;
        }

        internal static void Register(string key, Type type)
        {
            _dynamicTypes.TryAdd(key, new EntityTypeInfo(type));
        }
    }
}
