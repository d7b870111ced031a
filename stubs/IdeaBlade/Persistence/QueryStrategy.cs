// Stands in for IdeaBlade (DevForce classic) persistence: where a query looks and how fetched rows merge.
namespace IdeaBlade.Persistence
{
    public class QueryStrategy
    {
        public static readonly QueryStrategy Normal = new QueryStrategy(FetchStrategy.Normal, MergeStrategy.PreserveChanges);
        public static readonly QueryStrategy CacheOnly = new QueryStrategy(FetchStrategy.CacheOnly, MergeStrategy.PreserveChanges);
        public static readonly QueryStrategy DataSourceOnly = new QueryStrategy(FetchStrategy.DataSourceOnly, MergeStrategy.PreserveChanges);
        public static readonly QueryStrategy DataSourceThenCache = new QueryStrategy(FetchStrategy.DataSourceThenCache, MergeStrategy.PreserveChanges);

        public QueryStrategy(FetchStrategy fetchStrategy, MergeStrategy mergeStrategy)
        {
            FetchStrategy = fetchStrategy;
            MergeStrategy = mergeStrategy;
        }

        public FetchStrategy FetchStrategy { get; }

        public MergeStrategy MergeStrategy { get; }

        public override string ToString()
        {
            return FetchStrategy + "/" + MergeStrategy;
        }
    }
}
