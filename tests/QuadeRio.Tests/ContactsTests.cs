using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using App.Resources;
using Xunit;

namespace QuadeRio.Tests
{
    public partial class WizardTests
    {
        // A service-account certificate of the test's own (openssl, the password GetContact uses): Google's sign-in can't be reached,
        // so GetContact returns false with the user's entry, and writes no card.
        [Fact]
        public void GetContactReportsAFailedSignIn()
        {
            string folder = NewFolder("contacts");
            string p12 = Path.Combine(folder, "exporter.p12");
            string key = Path.Combine(folder, "key.pem"), cert = Path.Combine(folder, "cert.pem");
            foreach (string arguments in new[]
            {
                "req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=exporter -keyout " + key + " -out " + cert,
                "pkcs12 -export -inkey " + key + " -in " + cert + " -out " + p12 + " -passout pass:" + StringTable.Get(4111) + " -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1"
            })
                using (Process openssl = Process.Start(new ProcessStartInfo("openssl", arguments) { UseShellExecute = false, RedirectStandardError = true }))
                {
                    openssl.StandardError.ReadToEnd();
                    openssl.WaitForExit();
                }

            List<ExceptionClass> errors = new List<ExceptionClass>();
            string vcf = Path.Combine(folder, "ann.vcf");
            Assert.False(Wizard.GetContact("ann@example.test", p12, "exporter@project.iam.gserviceaccount.com", vcf, ref errors));
            ExceptionClass error = Assert.Single(errors);
            Assert.Equal(new[] { "ann@example.test", StringTable.Get(49652), StringTable.Get(49613) }, new[] { error.User, error.Stage, error.Message });
            Assert.False(File.Exists(vcf));
        }
    }
}
