// Stand-in for Google.Apis.PeopleService.v1.Data (not served): the contact fields this program reads, named as in the API's JSON.
using System.Collections.Generic;

namespace Google.Apis.PeopleService.v1.Data
{
    public class ListConnectionsResponse
    {
        [Newtonsoft.Json.JsonProperty("connections")]
        public IList<Person> Connections { get; set; }

        [Newtonsoft.Json.JsonProperty("nextPageToken")]
        public string NextPageToken { get; set; }

        [Newtonsoft.Json.JsonProperty("totalItems")]
        public int? TotalItems { get; set; }
    }

    public class Person
    {
        [Newtonsoft.Json.JsonProperty("names")]
        public IList<Name> Names { get; set; }

        [Newtonsoft.Json.JsonProperty("nicknames")]
        public IList<Nickname> Nicknames { get; set; }

        [Newtonsoft.Json.JsonProperty("organizations")]
        public IList<Organization> Organizations { get; set; }

        [Newtonsoft.Json.JsonProperty("addresses")]
        public IList<Address> Addresses { get; set; }

        [Newtonsoft.Json.JsonProperty("emailAddresses")]
        public IList<EmailAddress> EmailAddresses { get; set; }

        [Newtonsoft.Json.JsonProperty("phoneNumbers")]
        public IList<PhoneNumber> PhoneNumbers { get; set; }
    }

    public class Name
    {
        [Newtonsoft.Json.JsonProperty("displayName")]
        public string DisplayName { get; set; }

        [Newtonsoft.Json.JsonProperty("givenName")]
        public string GivenName { get; set; }

        [Newtonsoft.Json.JsonProperty("middleName")]
        public string MiddleName { get; set; }

        [Newtonsoft.Json.JsonProperty("familyName")]
        public string FamilyName { get; set; }

        [Newtonsoft.Json.JsonProperty("honorificSuffix")]
        public string HonorificSuffix { get; set; }
    }

    public class Nickname
    {
        [Newtonsoft.Json.JsonProperty("value")]
        public string Value { get; set; }
    }

    public class Organization
    {
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("title")]
        public string Title { get; set; }

        [Newtonsoft.Json.JsonProperty("domain")]
        public string Domain { get; set; }

        [Newtonsoft.Json.JsonProperty("department")]
        public string Department { get; set; }
    }

    public class Address
    {
        [Newtonsoft.Json.JsonProperty("type")]
        public string Type { get; set; }

        [Newtonsoft.Json.JsonProperty("city")]
        public string City { get; set; }

        [Newtonsoft.Json.JsonProperty("country")]
        public string Country { get; set; }

        [Newtonsoft.Json.JsonProperty("postalCode")]
        public string PostalCode { get; set; }

        [Newtonsoft.Json.JsonProperty("streetAddress")]
        public string StreetAddress { get; set; }

        [Newtonsoft.Json.JsonProperty("region")]
        public string Region { get; set; }
    }

    public class EmailAddress
    {
        [Newtonsoft.Json.JsonProperty("value")]
        public string Value { get; set; }
    }

    public class PhoneNumber
    {
        [Newtonsoft.Json.JsonProperty("formattedType")]
        public string FormattedType { get; set; }

        [Newtonsoft.Json.JsonProperty("value")]
        public string Value { get; set; }
    }
}
