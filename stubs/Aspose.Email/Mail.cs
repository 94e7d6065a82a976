// Stand-in for Aspose.Email (paid, not served): the types and members this program calls; bodies filled by the jobs that use them.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Aspose.Email.Mime;

namespace Aspose.Email
{
    public class MailMessage
    {
        public string Subject { get; set; }
        public MailAddressCollection From { get; set; } = new MailAddressCollection();
        public MailAddressCollection To { get; set; } = new MailAddressCollection();
        public DateTime Date { get; set; }
        public HeaderCollection Headers { get; set; } = new HeaderCollection();

        public void Save(string fileName, SaveOptions options)
        {
            throw new NotImplementedException();
        }
    }

    public class MailAddress
    {
        public string DisplayName { get; set; }
        public string Address { get; set; }
    }

    public class MailAddressCollection : List<MailAddress>
    {
    }

    public class SaveOptions
    {
        public static SaveOptions DefaultEml { get; } = new SaveOptions();
    }
}

namespace Aspose.Email.Mime
{
    public class HeaderCollection : NameValueCollection
    {
    }
}
