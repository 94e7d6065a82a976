// Stand-in for Google.Apis.PeopleService.v1 (not served): the service, scopes and connections list this program calls, on the real Google.Apis base.
using System;
using System.Collections.Generic;
using Google.Apis.PeopleService.v1.Data;
using Google.Apis.Services;

namespace Google.Apis.PeopleService.v1
{
    public class PeopleServiceService : BaseClientService
    {
        public PeopleServiceService(Initializer initializer) : base(initializer) { }

        public override string Name => "people";
        public override string BaseUri => "https://people.googleapis.com/";
        public override string BasePath => "";
        public override IList<string> Features => new string[0];

        public PeopleResource People { get; } = new PeopleResource();

        public static class Scope
        {
            public const string Contacts = "https://www.googleapis.com/auth/contacts";
            public const string ContactsReadonly = "https://www.googleapis.com/auth/contacts.readonly";
            public const string ContactsOther = "https://www.googleapis.com/auth/contacts.other";
            public const string ContactsOtherReadonly = "https://www.googleapis.com/auth/contacts.other.readonly";
            public const string DirectoryReadonly = "https://www.googleapis.com/auth/directory.readonly";
        }
    }

    public class PeopleResource
    {
        public ConnectionsResource Connections { get; } = new ConnectionsResource();

        public class ConnectionsResource
        {
            public ListRequest List(string resourceName) { throw new NotImplementedException(); }

            public class ListRequest
            {
                public string PersonFields { get; set; }
                public string PageToken { get; set; }

                public ListConnectionsResponse Execute() { throw new NotImplementedException(); }
            }
        }
    }
}
