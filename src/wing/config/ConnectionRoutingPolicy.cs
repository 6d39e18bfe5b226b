namespace com.obrotro.wing.config
{
	/// <summary>
	/// How clients connect to the servers: rules tried in the order they were appended, and the
	/// route for clients that no rule covers (null until set).
	/// </summary>
	public class ConnectionRoutingPolicy
	{
		private readonly java.util.List rules = new java.util.ArrayList();
		private ConnectionRoute defaultRoute;

		public ConnectionRoutingPolicy()
		{
		}

		public virtual void appendRule(ConnectionRoutingRule rule)
		{
			rules.add(rule);
		}

		/// <summary>
		/// The ConnectionRoutingRule objects, in order.
		/// </summary>
		public virtual java.util.List getRules()
		{
			return rules;
		}

		public virtual ConnectionRoute getDefault()
		{
			return defaultRoute;
		}

		public virtual void setDefault(ConnectionRoute route)
		{
			defaultRoute = route;
		}
	}
}
