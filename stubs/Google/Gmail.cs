// Stand-in for Google.Apis.Gmail.v1 (not served): the namespace that the program's files import; nothing in it is called.
namespace Google.Apis.Gmail.v1
{
    public class GmailService
    {
    }
}
