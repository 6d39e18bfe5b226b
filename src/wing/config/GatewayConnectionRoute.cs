using com.obrotro.wing.types;

namespace com.obrotro.wing.config
{
	/// <summary>
	/// A route through a secure gateway, with the gateway's address, the URLs of the ticket
	/// authorities it checks tickets with, and its session options. The route type is the
	/// upper-cased token of the client address map that chose this route.
	/// </summary>
	public class GatewayConnectionRoute : ConnectionRoute
	{
		private readonly string routeType;
		private readonly ServiceAddress gateway;
		private readonly java.util.List staURLs;
		private readonly bool sessionReliability;
		private readonly bool useTwoTickets;

		public GatewayConnectionRoute(string routeType, ServiceAddress gateway, java.util.List staURLs, bool sessionReliability, bool useTwoTickets)
		{
			this.routeType = routeType;
			this.gateway = gateway;
			this.staURLs = staURLs;
			this.sessionReliability = sessionReliability;
			this.useTwoTickets = useTwoTickets;
		}

		public virtual string getRouteType()
		{
			return routeType;
		}

		public virtual ServiceAddress getGateway()
		{
			return gateway;
		}

		/// <summary>
		/// The ticket authority URLs (strings), in the order given.
		/// </summary>
		public virtual java.util.List getSTAURLs()
		{
			return staURLs;
		}

		public virtual bool getSessionReliability()
		{
			return sessionReliability;
		}

		public virtual bool getUseTwoTickets()
		{
			return useTwoTickets;
		}
	}
}
