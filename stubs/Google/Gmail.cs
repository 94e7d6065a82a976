// Stand-in for Google.Apis.Gmail.v1 (not served): the scope name this program reads; its Data namespace is imported only.
namespace Google.Apis.Gmail.v1
{
    public class GmailService
    {
        public static class Scope
        {
            public const string GmailReadonly = "https://www.googleapis.com/auth/gmail.readonly";
        }
    }
}

namespace Google.Apis.Gmail.v1.Data
{
    public class Message
    {
    }
}
