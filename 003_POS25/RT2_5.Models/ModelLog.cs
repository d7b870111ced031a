using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    /// <summary>The trace line a Create writes for the entity it adds.</summary>
    internal static class ModelLog
    {
        public static void Created(ILoggingService logger, Entity entity, string loggingLevel)
        {
            logger?.LogTrace(entity.GetType().Name, "Created " + entity.PrimaryKey, loggingLevel);
        }
    }
}
