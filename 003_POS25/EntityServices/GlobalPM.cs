using IdeaBlade.Persistence;

namespace EntityServices
{
    /// <summary>
    /// The session the services share: the program hands in its PersistenceManager, company, store and options when it
    /// signs in, and the library's view models read them here.
    /// </summary>
    public class GlobalPM
    {
        public static GlobalPM Instance { get; } = new GlobalPM();

        public PersistenceManager PersistenceManager { get; set; }

        public long CompanyCode { get; set; }

        public long InvGroupId { get; set; }

        public bool EnableTaxCatgExemptions { get; set; }

        public QueryStrategy QueryStrategy { get; set; } = QueryStrategy.DataSourceThenCache;

        public QueryStrategy GetQueryStrategy()
        {
            return QueryStrategy;
        }
    }
}
