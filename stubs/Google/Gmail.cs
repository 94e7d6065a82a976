// Stand-in for Google.Apis.Gmail.v1 (not served): the scope name this program reads.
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
