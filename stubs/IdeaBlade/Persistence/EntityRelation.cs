// Stands in for IdeaBlade (DevForce classic) persistence: a parent/child link between two entity types.
using System;
using System.Collections.Generic;

namespace IdeaBlade.Persistence
{
    /// <summary>
    /// A parent/child relation, declared by the model as
    /// <c>public static readonly EntityRelation Transaction_TransactionDetail = new EntityRelation("Transaction_TransactionDetail", Transaction.IdEntityColumn, TransactionDetail.TransactionIdEntityColumn);</c>
    /// Every relation made registers itself for GetEntityRelations, spans, subqueries and key fix-up.
    /// </summary>
    public class EntityRelation
    {
        private static readonly List<EntityRelation> _relations = new List<EntityRelation>();

        public EntityRelation(string name, EntityColumn parentColumn, EntityColumn childColumn)
        {
            Name = name;
            ParentColumn = parentColumn;
            ChildColumn = childColumn;
            lock (_relations)
            {
                _relations.Add(this);
            }
        }

        public string Name { get; }

        public EntityColumn ParentColumn { get; }

        public EntityColumn ChildColumn { get; }

        public Type ParentType
        {
            get { return ParentColumn.EntityType; }
        }

        public Type ChildType
        {
            get { return ChildColumn.EntityType; }
        }

        public static IEnumerable<EntityRelation> GetEntityRelations()
        {
            lock (_relations)
            {
                return _relations.ToArray();
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
