/*
 * Holds one address as eight read-only strings. The constructor sets each of them once, and
 * nothing can change them afterwards.
 */
namespace RT_CoreUi.ViewModels
{
    /// <summary>A billing or shipping address of a web order, shown under the order in its grid.</summary>
    public class OctopusAddressViewModel
    {
        /// <summary>
        /// All parameters are strings, so a caller that passes them in the wrong order still
        /// compiles but mixes up the fields. The order is the address parts first, then name and
        /// phone, which differs from the order of the properties below.
        /// </summary>
        public OctopusAddressViewModel(string address1, string address2, string city, string state, string zip, string country,
            string name, string phone)
        {
            Address1 = address1;
            Address2 = address2;
            City = city;
            State = state;
            Zip = zip;
            Country = country;
            Name = name;
            Phone = phone;
        }

        public string Name { get; }

        public string Address1 { get; }

        public string Address2 { get; }

        public string City { get; }

        public string State { get; }

        public string Zip { get; }

        public string Country { get; }

        public string Phone { get; }
    }
}
