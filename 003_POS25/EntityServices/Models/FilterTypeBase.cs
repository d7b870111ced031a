namespace EntityServices.Models
{
    /// <summary>One choice of a filter list: its id and the name shown.</summary>
    public class FilterTypeBase
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
