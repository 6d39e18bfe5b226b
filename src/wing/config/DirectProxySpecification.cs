using com.obrotro.wing.types;

namespace com.obrotro.wing.config
{
	/// <summary>
	/// A SOCKS or secure proxy at a given address.
	/// </summary>
	public class DirectProxySpecification : ProxySpecification
	{
		private readonly ServiceAddress address;

		public DirectProxySpecification(ProxyType type, ServiceAddress address) : base(type)
		{
			this.address = address;
		}

		public virtual ServiceAddress getAddress()
		{
			return address;
		}
	}
}
