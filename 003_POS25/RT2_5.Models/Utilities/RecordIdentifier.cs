namespace RT2_5.Models.Utilities
{
    /// <summary>Names of the rows the program looks for by name.</summary>
    public static class RecordIdentifier
    {
        public static class ReturnTypeRI
        {
            public const string Resellable = "Resellable";
        }
    }
}
