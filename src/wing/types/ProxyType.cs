namespace com.obrotro.wing.types
{
	/// <summary>
	/// How a client reaches the servers: directly (NONE), as the client itself is set up (CLIENT),
	/// through a SOCKS or a secure (HTTPS) proxy, or as detected automatically (AUTO, WPAD_AUTO).
	/// </summary>
	public sealed class ProxyType
	{
		public static readonly ProxyType NONE = new ProxyType("None");
		public static readonly ProxyType CLIENT = new ProxyType("Client");
		public static readonly ProxyType SOCKS = new ProxyType("Socks");
		public static readonly ProxyType HTTPS = new ProxyType("Secure");
		public static readonly ProxyType AUTO = new ProxyType("Auto");
		public static readonly ProxyType WPAD_AUTO = new ProxyType("WpadAuto");

		private readonly string name;

		private ProxyType(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
