namespace com.obrotro.wing.core.xmlclient.types
{
	/// <summary>
	/// A service could not be reached within the attempts allowed, or answered with something that
	/// is not a response of the configuration service's XML format.
	/// </summary>
	public class WireException : java.lang.Exception
	{
		public WireException(string message) : base(message)
		{
		}
	}
}
