// Stands in for IdeaBlade (DevForce classic) persistence: the bindable list of entities queries return.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace IdeaBlade.Persistence
{
    public class EntityList<T> : BindingList<T> where T : Entity
    {
        public EntityList()
        {
        }

        public EntityList(IEnumerable<T> items)
        {
            AddRange(items);
        }

        public void AddRange(IEnumerable<T> items)
        {
            if (items == null)
            {
                return;
            }
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                foreach (T item in items.ToList())
                {
                    Add(item);
                }
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }
            ResetBindings();
        }

        /// <summary>Adds the entity unless the list already holds it.</summary>
        public void AddSafe(T item)
        {
            if (item != null && !Contains(item))
            {
                Add(item);
            }
        }

        /// <summary>Swaps in the given items for the current ones (null leaves the list empty).</summary>
        public void ReplaceRange(IEnumerable<T> items)
        {
            List<T> fresh = items == null ? new List<T>() : items.ToList();
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                Clear();
                foreach (T item in fresh)
                {
                    Add(item);
                }
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }
            ResetBindings();
        }

        /// <summary>The first match, or the type's null entity when nothing matches.</summary>
        public T Find(Predicate<T> match)
        {
            foreach (T item in this)
            {
                if (match(item))
                {
                    return item;
                }
            }
            return typeof(T).IsAbstract ? null : (T)EntitySchema.Get(typeof(T)).NullEntity;
        }
    }
}
