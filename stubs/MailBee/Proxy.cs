// Stand-in for MailBee.Proxy (paid, not served): the proxy settings this program sets; the MailBee IMAP / POP3 clients connect through a SOCKS5 proxy when Name is set.
namespace MailBee.Proxy
{
    public enum ProxyProtocol
    {
        Socks5
    }

    public class ProxySettings
    {
        public string Name { get; set; }
        public int Port { get; set; }
        public ProxyProtocol Protocol { get; set; } = ProxyProtocol.Socks5;
    }
}
