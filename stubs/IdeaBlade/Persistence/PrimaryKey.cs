// Stands in for IdeaBlade (DevForce classic) persistence: the key of one entity.
using System;
using System.Linq;

namespace IdeaBlade.Persistence
{
    public class PrimaryKey : IEquatable<PrimaryKey>
    {
        public PrimaryKey(Type entityType, params object[] values)
        {
            EntityType = entityType;
            Values = values ?? new object[0];
        }

        public Type EntityType { get; }

        public object[] Values { get; }

        public bool Equals(PrimaryKey other)
        {
            if (ReferenceEquals(other, null) || other.EntityType != EntityType || other.Values.Length != Values.Length)
            {
                return false;
            }
            for (int i = 0; i < Values.Length; i++)
            {
                if (!Equals(Values[i], other.Values[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PrimaryKey);
        }

        public override int GetHashCode()
        {
            int hash = EntityType == null ? 0 : EntityType.GetHashCode();
            foreach (object value in Values)
            {
                hash = hash * 31 + (value == null ? 0 : value.GetHashCode());
            }
            return hash;
        }

        public override string ToString()
        {
            return (EntityType == null ? "?" : EntityType.Name) + ": " + string.Join(", ", Values.Select(v => v == null || v is DBNull ? "null" : v.ToString()));
        }
    }
}
