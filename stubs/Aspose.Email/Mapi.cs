// Stand-in for Aspose.Email.Mapi (paid, not served): the types and members this program calls; bodies filled by the jobs that use them.
using System;

namespace Aspose.Email.Mapi
{
    public class MapiMessage
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public string SenderEmailAddress { get; set; }
        public string DisplayTo { get; set; }
        public string DisplayCc { get; set; }
        public DateTime DeliveryTime { get; set; }
    }

    public class MapiTask
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
    }

    public class MapiAttachment
    {
    }
}
