using StaticEnvironmentAdaptor = com.obrotro.wing.StaticEnvironmentAdaptor;

namespace com.obrotro.wing.core.xmlclient
{
	/// <summary>
	/// How a transaction talks to its service: the time allowed for one attempt and how many
	/// attempts are made before it gives up. Every transaction opens its own connection, so the
	/// socket pooling settings and the environment are accepted but not used.
	/// </summary>
	public class IOConfig
	{
		private readonly int timeoutMillis;
		private readonly int retries;

		public IOConfig(int timeoutMillis, int retries, bool socketPooling, int pooledSockets, StaticEnvironmentAdaptor env)
		{
			this.timeoutMillis = timeoutMillis;
			this.retries = retries;
		}

		public int getTimeoutMillis()
		{
			return timeoutMillis;
		}

		/// <summary>
		/// The number of attempts; anything below 1 still makes one.
		/// </summary>
		public int getRetries()
		{
			return retries;
		}
	}
}
