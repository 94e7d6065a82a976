// Stand-in for Aspose.Email.PersonalInfo (paid, not served): the types and members this program calls; bodies filled by the jobs that use them.
namespace Aspose.Email.PersonalInfo
{
    public class Contact
    {
    }
}
