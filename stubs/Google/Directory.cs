// Stand-in for Google.Apis.Admin.Directory.directory_v1 (not served): imported only, nothing in it is called.
namespace Google.Apis.Admin.Directory.directory_v1
{
    public class DirectoryService
    {
    }
}

namespace Google.Apis.Admin.Directory.directory_v1.Data
{
    public class User
    {
    }
}
