// Stand-in for Aspose.Email.Storage.Mbox (paid, not served): the types and members this program calls; bodies filled by the jobs that use them.
using System;
using System.IO;

namespace Aspose.Email.Storage.Mbox
{
    public class MboxrdStorageReader : IDisposable
    {
        public MboxrdStorageReader(Stream stream, bool leaveOpen)
        {
            throw new NotImplementedException();
        }

        public MailMessage ReadNextMessage()
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {
            throw new NotImplementedException();
        }
    }

    public class MboxrdStorageWriter
    {
    }
}
