namespace com.obrotro.wing.config
{
	/// <summary>
	/// Which proxy clients use: rules tried in the order they were appended, and the proxy for
	/// clients that no rule covers (null until set).
	/// </summary>
	public class ClientProxyPolicy
	{
		private readonly java.util.List rules = new java.util.ArrayList();
		private ProxySpecification defaultProxy;

		public ClientProxyPolicy()
		{
		}

		public virtual void appendRule(ClientProxyRule rule)
		{
			rules.add(rule);
		}

		/// <summary>
		/// The ClientProxyRule objects, in order.
		/// </summary>
		public virtual java.util.List getRules()
		{
			return rules;
		}

		public virtual ProxySpecification getDefault()
		{
			return defaultProxy;
		}

		public virtual void setDefault(ProxySpecification spec)
		{
			defaultProxy = spec;
		}
	}
}
