using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;

namespace RT2_5.Models.Extensions.EntityRelations
{
    public static class EntityRelationsTopoSort
    {
        /// <summary>
        /// The entity types of the relations in save order: every parent before its children (a type's relation to
        /// itself is ignored). Types that depend on nothing keep their name order; a cycle is broken at the type
        /// reached first.
        /// </summary>
        public static IEnumerable<Type> Sort(IEnumerable<EntityRelation> relations)
        {
            List<EntityRelation> list = relations?.Where(r => r != null).ToList() ?? new List<EntityRelation>();
            List<Type> types = list.SelectMany(r => new[] { r.ParentType, r.ChildType }).Distinct().OrderBy(t => t.Name, StringComparer.Ordinal).ToList();
            var sorted = new List<Type>();
            var visiting = new HashSet<Type>();
            void Visit(Type type)
            {
                if (sorted.Contains(type) || !visiting.Add(type))
                {
                    return;
                }
                foreach (EntityRelation relation in list.Where(r => r.ChildType == type && r.ParentType != type))
                {
                    Visit(relation.ParentType);
                }
                sorted.Add(type);
            }
            types.ForEach(Visit);
            return sorted;
        }
    }
}
