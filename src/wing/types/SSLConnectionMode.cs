namespace com.obrotro.wing.types
{
	/// <summary>
	/// The protocol and cipher suite of a secure connection; null for either means it is detected
	/// when connecting.
	/// </summary>
	public sealed class SSLConnectionMode
	{
		private readonly SSLProtocol protocol;
		private readonly CipherSuite cipherSuite;

		public SSLConnectionMode(SSLProtocol protocol, CipherSuite cipherSuite)
		{
			this.protocol = protocol;
			this.cipherSuite = cipherSuite;
		}
	}
}
