namespace com.obrotro.wing.types
{
	/// <summary>
	/// The address of a network service: a host name or IP address and a port. Equal by value.
	/// </summary>
	public sealed class ServiceAddress
	{
		private readonly string host;
		private readonly int port;

		public ServiceAddress(string host, int port)
		{
			this.host = host;
			this.port = port;
		}

		public string getHost()
		{
			return host;
		}

		public int getPort()
		{
			return port;
		}

		/// <summary>
		/// Gives "host:port".
		/// </summary>
		public override string ToString()
		{
			return host + ":" + port;
		}

		public override bool Equals(object obj)
		{
			ServiceAddress other = obj as ServiceAddress;
			return other != null && port == other.port && string.Equals(host, other.host);
		}

		public override int GetHashCode()
		{
			return (host == null ? 0 : host.GetHashCode()) * 31 + port;
		}
	}
}
