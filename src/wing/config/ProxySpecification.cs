using com.obrotro.wing.types;

namespace com.obrotro.wing.config
{
	/// <summary>
	/// The proxy a client is told to use.
	/// </summary>
	public abstract class ProxySpecification
	{
		private readonly ProxyType type;

		protected ProxySpecification(ProxyType type)
		{
			this.type = type;
		}

		public virtual ProxyType getType()
		{
			return type;
		}
	}
}
