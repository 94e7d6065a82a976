// Stand-in for Google.Apis.PeopleService.v1.Data (not served): the contact fields this program reads.
using System.Collections.Generic;

namespace Google.Apis.PeopleService.v1.Data
{
    public class ListConnectionsResponse
    {
        public IList<Person> Connections { get; set; }
        public string NextPageToken { get; set; }
        public int? TotalItems { get; set; }
    }

    public class Person
    {
        public IList<Name> Names { get; set; }
        public IList<Nickname> Nicknames { get; set; }
        public IList<Organization> Organizations { get; set; }
        public IList<Address> Addresses { get; set; }
        public IList<EmailAddress> EmailAddresses { get; set; }
        public IList<PhoneNumber> PhoneNumbers { get; set; }
    }

    public class Name
    {
        public string DisplayName { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string FamilyName { get; set; }
        public string HonorificSuffix { get; set; }
    }

    public class Nickname
    {
        public string Value { get; set; }
    }

    public class Organization
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public string Domain { get; set; }
        public string Department { get; set; }
    }

    public class Address
    {
        public string Type { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
        public string StreetAddress { get; set; }
        public string Region { get; set; }
    }

    public class EmailAddress
    {
        public string Value { get; set; }
    }

    public class PhoneNumber
    {
        public string FormattedType { get; set; }
        public string Value { get; set; }
    }
}
