/*
 * Holds one postal address as plain settable properties with no checks, so any text field may be
 * null and IsPrimary defaults to false.
 */
namespace RT2_5.Models.Unmapped
{
    /// <summary>A postal address handed to CustomerAddress.Create.</summary>
    public class Address
    {
        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string Country { get; set; }

        public bool IsPrimary { get; set; }

        public string Nickname { get; set; }
    }
}
