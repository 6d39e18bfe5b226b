namespace com.obrotro.wing.core.xmlclient.types
{
	/// <summary>
	/// The service answered the request with status "error" and a code, e.g. "NotRegistered" when
	/// the instance id has not registered with it yet.
	/// </summary>
	public class TransactionStatusException : XmlClientException
	{
		public TransactionStatusException(string code, string message) : base(code, message)
		{
		}
	}
}
