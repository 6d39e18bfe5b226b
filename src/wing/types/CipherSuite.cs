namespace com.obrotro.wing.types
{
	/// <summary>
	/// The set of ciphers a secure connection may use.
	/// </summary>
	public sealed class CipherSuite
	{
		public static readonly CipherSuite GOV = new CipherSuite("GOV");

		private readonly string name;

		private CipherSuite(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
