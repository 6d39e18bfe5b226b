using com.obrotro.wing.types;

namespace com.obrotro.wing.config
{
	/// <summary>
	/// A proxy setting that needs no address (none, the client's own, or detected).
	/// </summary>
	public class SimpleProxySpecification : ProxySpecification
	{
		public SimpleProxySpecification(ProxyType type) : base(type)
		{
		}
	}
}
