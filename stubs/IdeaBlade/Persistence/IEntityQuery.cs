// Stands in for IdeaBlade (DevForce classic) persistence: what PersistenceManager.GetEntities takes.
using System;

namespace IdeaBlade.Persistence
{
    public interface IEntityQuery
    {
        Type EntityType { get; }
    }
}
