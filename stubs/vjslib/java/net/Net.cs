// Stand-in for the Visual J# class library (vjslib): the java.net calls that src/ makes.
namespace java.net
{
    public class UnknownHostException : java.io.IOException
    {
        public UnknownHostException(string message) : base(message) { }
    }

    public class InetAddress
    {
        private readonly string hostName;

        private InetAddress(string hostName) { this.hostName = hostName; }

        public static InetAddress getLocalHost()
        {
            try
            {
                // Unlike Java, the name is never resolved to an address here.
                return new InetAddress(System.Net.Dns.GetHostName());
            }
            catch (System.Net.Sockets.SocketException e)
            {
                throw new UnknownHostException(e.Message);
            }
        }

        public string getHostName() { return hostName; }
    }
}
