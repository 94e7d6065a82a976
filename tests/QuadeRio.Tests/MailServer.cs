using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using MailKit.Net.Imap;
using MimeKit;

namespace QuadeRio.Tests
{
    // The local mail server of the tests: Debian's dovecot (IMAP and POP3 on 127.0.0.1) and dante (SOCKS5),
    // started once with configurations of their own; alice@example.test has INBOX (3), Work (2) and Work/2025 (2).
    static class MailServer
    {
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "quaderio-mail-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        public static readonly int ImapPort = FreePort();
        public static readonly int Pop3Port = FreePort();
        public static readonly int ProxyPort = FreePort();
        private static bool started;

        public static void Start()
        {
            if (started)
                return;
            started = true;
            Directory.CreateDirectory(Path.Combine(Root, "mail"));
            File.WriteAllText(Path.Combine(Root, "users"), "alice@example.test:{PLAIN}secret\nbob@example.test:{PLAIN}secret\ncarol@example.test:{PLAIN}secret\ndave@example.test:{PLAIN}secret\n");
            File.WriteAllText(Path.Combine(Root, "dovecot.conf"), string.Join("\n",
                "protocols = imap pop3", "listen = 127.0.0.1", "base_dir = ROOT/run", "state_dir = ROOT/state", "log_path = ROOT/log",
                "ssl = no", "disable_plaintext_auth = no", "auth_mechanisms = plain login", "mail_location = maildir:ROOT/mail/%u",
                "default_internal_user = dovecot", "default_login_user = dovenull", "default_internal_group = dovecot", "first_valid_uid = 1",
                "passdb {", "  driver = passwd-file", "  args = scheme=PLAIN username_format=%u ROOT/users", "}",
                "userdb {", "  driver = static", "  args = uid=mail gid=mail home=ROOT/mail/%u", "}",
                "service imap-login {", "  inet_listener imap {", "    port = " + ImapPort, "  }", "  inet_listener imaps {", "    port = 0", "  }", "}",
                "service pop3-login {", "  inet_listener pop3 {", "    port = " + Pop3Port, "  }", "  inet_listener pop3s {", "    port = 0", "  }", "}").Replace("ROOT", Root) + "\n");
            File.WriteAllText(Path.Combine(Root, "danted.conf"), string.Join("\n",
                "logoutput: " + Path.Combine(Root, "danted.log"), "internal: 127.0.0.1 port = " + ProxyPort, "external: lo",
                "socksmethod: none", "clientmethod: none", "user.privileged: root", "user.unprivileged: nobody",
                "client pass {", "  from: 127.0.0.0/8 to: 127.0.0.0/8", "}", "socks pass {", "  from: 127.0.0.0/8 to: 127.0.0.0/8", "  log: connect", "}") + "\n");
            Run("chown", "-R mail:mail " + Path.Combine(Root, "mail"));
            Run("dovecot", "-c " + Path.Combine(Root, "dovecot.conf"));
            Run("danted", "-D -f " + Path.Combine(Root, "danted.conf") + " -p " + Path.Combine(Root, "danted.pid"));
            Fill("alice@example.test", "INBOX", "Invoice March", "Invoice April", "Lunch");
            Fill("alice@example.test", "Work", "Plan", "Budget");
            Fill("alice@example.test", "Work/2025", "Review", "Offer");
        }

        public static void Stop()
        {
            if (started)
                Run("sh", "-c \"kill $(cat " + Root + "/run/master.pid) $(cat " + Root + "/danted.pid)\"");
        }

        public static void Fill(string user, string folder, params string[] subjects)
        {
            using (ImapClient client = Connect(user))
            {
                char delimiter = client.PersonalNamespaces[0].DirectorySeparator;
                MailKit.IMailFolder target = folder == "INBOX" ? client.Inbox : client.GetFolder(client.PersonalNamespaces[0]);
                if (folder != "INBOX")
                {
                    foreach (string part in folder.Split('/'))
                    {
                        MailKit.IMailFolder next;
                        try
                        {
                            next = client.GetFolder(target.FullName.Length == 0 ? part : target.FullName + delimiter + part);
                        }
                        catch (MailKit.FolderNotFoundException)
                        {
                            next = target.Create(part, true);
                        }
                        target = next;
                    }
                }
                foreach (string subject in subjects)
                    target.Append(new MailKit.AppendRequest(MimeMessage.Load(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(WizardTests.Eml(subject))))));
            }
        }

        public static ImapClient Connect(string user)
        {
            Start();
            ImapClient client = new ImapClient();
            client.Connect("127.0.0.1", ImapPort, MailKit.Security.SecureSocketOptions.None);
            client.Authenticate(user, "secret");
            return client;
        }

        private static void Run(string file, string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false }))
                process.WaitForExit();
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    // Stops the servers after the tests that started them.
    public class MailServerFixture : IDisposable
    {
        public void Dispose()
        {
            MailServer.Stop();
        }
    }
}
