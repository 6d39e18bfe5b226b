namespace com.obrotro.wing.config
{
	/// <summary>
	/// How the XML service of a farm is reached: plain HTTP, HTTPS, or through an SSL relay. The
	/// text of each is the Transport value that FarmConfigurationParser.parseTransport accepts.
	/// </summary>
	public sealed class XMLServiceTransport
	{
		public static readonly XMLServiceTransport HTTP = new XMLServiceTransport("HTTP");
		public static readonly XMLServiceTransport HTTPS = new XMLServiceTransport("HTTPS");
		public static readonly XMLServiceTransport SSL_RELAY = new XMLServiceTransport("SSL");

		private readonly string name;

		private XMLServiceTransport(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
