// Stand-in for Aspose.Email.PersonalInfo (paid, not served): the contact types and members this program calls.
namespace Aspose.Email.PersonalInfo
{
    public class Contact
    {
        public string DisplayName { get; set; }
        public EmailAddressList EmailAddresses { get; set; } = new EmailAddressList();
    }

    public class EmailAddressList
    {
        public EmailAddress Email1 { get; set; }
    }

    public class EmailAddress
    {
        public string Address { get; set; }
        public string DisplayName { get; set; }
    }
}
