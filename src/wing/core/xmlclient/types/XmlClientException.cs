namespace com.obrotro.wing.core.xmlclient.types
{
	/// <summary>
	/// A failure that the service reported with an error code.
	/// </summary>
	public class XmlClientException : WireException
	{
		private readonly string code;

		public XmlClientException(string code, string message) : base(message)
		{
			this.code = code;
		}

		/// <summary>
		/// True when the service's error code is this code (case matters).
		/// </summary>
		public bool isEqual(string code)
		{
			return string.Equals(this.code, code);
		}
	}
}
