namespace com.obrotro.wing.config
{
	/// <summary>
	/// Clients whose address meets the condition use the given proxy.
	/// </summary>
	public class ClientProxyRule
	{
		private readonly AddressCondition condition;
		private readonly ProxySpecification proxy;

		public ClientProxyRule(AddressCondition condition, ProxySpecification proxy)
		{
			this.condition = condition;
			this.proxy = proxy;
		}

		public virtual AddressCondition getCondition()
		{
			return condition;
		}

		public virtual ProxySpecification getProxy()
		{
			return proxy;
		}
	}
}
