// Stands in for IdeaBlade (DevForce classic) persistence: query and save enumerations.
namespace IdeaBlade.Persistence
{
    public enum EntityQueryOp
    {
        EQ,
        NE,
        GT,
        GE,
        LE,
        In,
        Between,
        Contains,
        IsNull
    }

    /// <summary>Joins the last two clauses of a query.</summary>
    public enum EntityBooleanOp
    {
        Or
    }

    public enum FetchStrategy
    {
        /// <summary>Data source unless the same query already ran, then cache.</summary>
        Normal,
        CacheOnly,
        DataSourceOnly,
        DataSourceThenCache
    }

    public enum MergeStrategy
    {
        /// <summary>Fetched values replace only unchanged cached rows.</summary>
        PreserveChanges,
        /// <summary>Fetched values replace cached rows, pending changes included.</summary>
        OverwriteChanges,
        /// <summary>The cache takes the data source's rows, as OverwriteChanges.</summary>
        TargetChanges
    }

    public enum SaveOperation
    {
        None,
        Nothing = None,
        Modified,
        Save = Modified
    }
}
