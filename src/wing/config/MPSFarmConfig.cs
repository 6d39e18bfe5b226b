namespace com.obrotro.wing.config
{
	/// <summary>
	/// One farm of a site: its name, the addresses of its XML services (in the order given), how
	/// they are reached, and the options of the farm's line in the settings.
	/// </summary>
	public class MPSFarmConfig
	{
		private readonly string name;
		private readonly java.util.List xmlServices;
		private readonly XMLServiceTransport transport;
		private readonly int sslRelayPort;
		private readonly int bypassDuration;
		private readonly bool loadBalance;
		private readonly int ticketTimeToLive;
		private readonly int radeTicketTimeToLive;

		public MPSFarmConfig(string name, java.util.List xmlServices, XMLServiceTransport transport, int sslRelayPort,
			int bypassDuration, bool loadBalance, int ticketTimeToLive, int radeTicketTimeToLive)
		{
			this.name = name;
			this.xmlServices = xmlServices;
			this.transport = transport;
			this.sslRelayPort = sslRelayPort;
			this.bypassDuration = bypassDuration;
			this.loadBalance = loadBalance;
			this.ticketTimeToLive = ticketTimeToLive;
			this.radeTicketTimeToLive = radeTicketTimeToLive;
		}

		public virtual string getName()
		{
			return name;
		}

		/// <summary>
		/// The ServiceAddress of each XML service.
		/// </summary>
		public virtual java.util.List getXMLServices()
		{
			return xmlServices;
		}

		public virtual XMLServiceTransport getTransport()
		{
			return transport;
		}

		public virtual int getSSLRelayPort()
		{
			return sslRelayPort;
		}

		public virtual int getBypassDuration()
		{
			return bypassDuration;
		}

		public virtual bool getLoadBalance()
		{
			return loadBalance;
		}

		public virtual int getTicketTimeToLive()
		{
			return ticketTimeToLive;
		}

		public virtual int getRADETicketTimeToLive()
		{
			return radeTicketTimeToLive;
		}
	}
}
