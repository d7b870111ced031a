// Stands in for IdeaBlade (DevForce classic) persistence: save options, results and errors.
using System;
using System.Collections.Generic;
using System.Linq;

namespace IdeaBlade.Persistence
{
    /// <summary>
    /// Save options, results, errors and event arguments. GetDefaultPersistenceOrder finds a
    /// parents-before-children order by visiting each type, sorted by name, after first visiting
    /// its parents through the registered relations. A type already placed, or one met again while
    /// its own parents are still being visited, is skipped, so a cycle ends instead of looping.
    /// </summary>
    public class SaveOptions
    {
        /// <summary>Options the program names when it saves; this store saves the same way under each.</summary>
        public static readonly SaveOptions UseMethodPredicates = new SaveOptions();
        public static readonly SaveOptions DetectConcurrencyViolations = new SaveOptions();

        /// <summary>Types saved in this order (deletes in the reverse order); types not listed follow.</summary>
        public IEnumerable<Type> PersistenceOrder { get; set; } = new List<Type>();

        /// <summary>The order the registered relations give: parents before children.</summary>
        public List<Type> GetDefaultPersistenceOrder(PersistenceManager manager)
        {
            var order = new List<Type>();
            List<EntityRelation> relations = EntityRelation.GetEntityRelations().ToList();
            var types = relations.SelectMany(r => new[] { r.ParentType, r.ChildType }).Concat(manager.CachedTypes).Distinct().OrderBy(t => t.Name).ToList();
            var visiting = new HashSet<Type>();
            void Visit(Type type)
            {
                if (order.Contains(type) || !visiting.Add(type))
                {
                    return;
                }
                foreach (EntityRelation relation in relations.Where(r => r.ChildType == type && r.ParentType != type))
                {
                    Visit(relation.ParentType);
                }
                order.Add(type);
            }
            types.ForEach(Visit);
            return order;
        }
    }

    public class SaveResult
    {
        public static readonly SaveResult NoOperation = new SaveResult(true, SaveOperation.None, null, new Entity[0]);
        public static readonly SaveResult Cancelled = new SaveResult(false, SaveOperation.None, null, new Entity[0]);

        public SaveResult(bool ok, SaveOperation operation, Exception exception, IEnumerable<Entity> entitiesWithErrors)
        {
            Ok = ok;
            SaveOperation = operation;
            Exception = exception;
            EntitiesWithErrors = entitiesWithErrors ?? new Entity[0];
        }

        public bool Ok { get; }

        public SaveOperation SaveOperation { get; }

        public Exception Exception { get; }

        public IEnumerable<Entity> EntitiesWithErrors { get; }
    }

    public class PersistenceManagerSaveException : Exception
    {
        public PersistenceManagerSaveException(string message, SaveResult saveResult)
            : base(message, saveResult?.Exception)
        {
            SaveResult = saveResult;
        }

        public SaveResult SaveResult { get; }
    }

    public class PersistenceServerException : Exception
    {
        public PersistenceServerException(string message, Exception inner = null)
            : base(message, inner)
        {
        }
    }

    public class PersistenceServerErrorEventArgs : EventArgs
    {
        public PersistenceServerErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }

    public class GetEntitiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public GetEntitiesCompletedEventArgs(EntityList<Entity> entities, Exception error, object userState)
            : base(error, false, userState)
        {
            Entities = entities ?? new EntityList<Entity>();
        }

        public EntityList<Entity> Entities { get; }
    }

    /// <summary>A method run "on the server": it gets a manager of its own connected to the same data store.</summary>
    public delegate object ServerMethodDelegate(PersistenceManager manager, params object[] args);
}
