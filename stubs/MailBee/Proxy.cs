// Stand-in for MailBee.Proxy (paid, not served): the proxy settings this program sets.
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
        public ProxyProtocol Protocol { get; set; }
    }
}
