namespace RT2_5.Models.Unmapped
{
    /// <summary>The notes typed for a whole transaction, copied onto it when it is saved.</summary>
    public class TransactionNotes
    {
        public string Notes1 { get; set; }

        public string Notes2 { get; set; }

        public string Notes3 { get; set; }

        public string Notes4 { get; set; }

        public string NotesLong { get; set; }
    }
}
