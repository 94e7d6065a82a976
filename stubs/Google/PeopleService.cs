// Stand-in for Google.Apis.PeopleService.v1 (not served): the service, scopes and connections list this program calls, on the real Google.Apis base.
using System.Collections.Generic;
using Google.Apis.PeopleService.v1.Data;
using Google.Apis.Services;

namespace Google.Apis.PeopleService.v1
{
    public class PeopleServiceService : BaseClientService
    {
        public PeopleServiceService(Initializer initializer) : base(initializer)
        {
            People = new PeopleResource(this);
        }

        public override string Name => "people";
        public override string BaseUri => "https://people.googleapis.com/";
        public override string BasePath => "";
        public override IList<string> Features => new string[0];

        public PeopleResource People { get; }

        public static class Scope
        {
            public const string Contacts = "https://www.googleapis.com/auth/contacts";
        }
    }

    public class PeopleResource
    {
        public PeopleResource(IClientService service)
        {
            Connections = new ConnectionsResource(service);
        }

        public ConnectionsResource Connections { get; }

        public class ConnectionsResource
        {
            private readonly IClientService service;

            public ConnectionsResource(IClientService service)
            {
                this.service = service;
            }

            public ListRequest List(string resourceName)
            {
                return new ListRequest(service, resourceName);
            }

            public class ListRequest : Google.Apis.Requests.ClientServiceRequest<ListConnectionsResponse>
            {
                public ListRequest(IClientService service, string resourceName) : base(service)
                {
                    ResourceName = resourceName;
                    InitParameters();
                }

                [Google.Apis.Util.RequestParameter("resourceName", Google.Apis.Util.RequestParameterType.Path)]
                public string ResourceName { get; private set; }

                [Google.Apis.Util.RequestParameter("personFields", Google.Apis.Util.RequestParameterType.Query)]
                public string PersonFields { get; set; }

                [Google.Apis.Util.RequestParameter("pageToken", Google.Apis.Util.RequestParameterType.Query)]
                public string PageToken { get; set; }

                public override string MethodName => "list";
                public override string HttpMethod => "GET";
                public override string RestPath => "v1/{+resourceName}/connections";

                protected override void InitParameters()
                {
                    base.InitParameters();
                    AddParameter("resourceName", "path");
                    AddParameter("personFields", "query");
                    AddParameter("pageToken", "query");
                }

                private void AddParameter(string name, string type)
                {
                    RequestParameters.Add(name, new Google.Apis.Discovery.Parameter { Name = name, IsRequired = type == "path", ParameterType = type });
                }
            }
        }
    }
}
