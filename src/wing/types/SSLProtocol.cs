namespace com.obrotro.wing.types
{
	/// <summary>
	/// The secure protocol of a connection.
	/// </summary>
	public sealed class SSLProtocol
	{
		public static readonly SSLProtocol SSL = new SSLProtocol("SSL");
		public static readonly SSLProtocol TLS = new SSLProtocol("TLS");

		private readonly string name;

		private SSLProtocol(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
