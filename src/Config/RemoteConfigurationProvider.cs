/*
 * Fetches configuration text from remote configuration services over the network and parses it on
 * demand into web-interface and PNA settings objects. setSiteInfo must be called first: it records
 * the site path and base URL, then starts the first background fetch and waits briefly for it. A
 * daemon ReloadWorker tries each service in turn and retries forever until one returns a chunk
 * map, then swaps the map in, marks both parsed objects dirty and notifies the reload handler. The
 * getters and the worker's swap share the same monitor (this), and configurationsBeingFetched
 * keeps to one worker at a time.
 */
using System;
using System.Runtime.CompilerServices;
namespace com.obrotro.wi.config
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/obrotro/wi/config/ConfigurationProvider;")]
	public class RemoteConfigurationProvider : ConfigurationProvider
	{
		/// <summary>
		/// Keys into the fetched chunk map: the first two select the texts parsed by
		/// getWIConfiguration and getPNAServerSideConfiguration, and the prefix plus "config.xml"
		/// selects the raw client-side text.
		/// </summary>
		private const string WI_CONFIG_CHUNK_ID = "/Obrotro/MPSWI/Config/WebInterface.conf";
		private const string PNA_CONFIG_CHUNK_ID = "/Obrotro/PNASvcs/Config/WebInterface.conf";
		private const string PNA_CLIENT_CONFIG_PREFIX = "/Obrotro/PNASvcs/ClientConfig/";
		/// <summary>
		/// Keys of the registration info map that registerSite sends to a service that reports the
		/// site as not registered.
		/// </summary>
		private const string REG_TYPE = "Type";
		private const string REG_TECHNOLOGY = "Technology";
		private const string REG_PLATFORM_OS = "PlatformOS";
		private const string REG_LOGIN_URL = "LoginURL";
		private const string REG_UPDATE_URL = "UpdateURL";

		private const string REG_ADFS = "ADFS";

		private const string REG_VALUE_ON = "On";

		private const string REG_VALUE_OFF = "Off";
		private const int ONE_SECOND_IN_MILLIS = 1000;
		/// <summary>
		/// Pause of 60 seconds in ReloadWorker.run after every listed service has failed, before
		/// the whole list is tried again.
		/// </summary>
		private const int CONFIG_SERVICE_RETRY_DELAY = 60000;
		/// <summary>
		/// A reload never begins less than 2 seconds after lastReloadTime; run sleeps in one-second
		/// steps until that has passed.
		/// </summary>
		private const int MINIMUM_RELOAD_INTERVAL = 2000;
		/// <summary>
		/// Used as the per-transaction network timeout in getIOConfig and also as the longest time
		/// _setSiteInfo waits on a running worker.
		/// </summary>
		private const int NETWORK_TIMEOUT_MILLIS = 5000;
		private const int NETWORK_RETRIES = 5;
		private const bool SOCKET_POOLING = false;
		private const int POOLED_SOCKETS = 0;
		private const string RESBUNDLE = "common_strings";
		public const string MSGKEY_CONF_PARSE_ERROR = "ConfParseError";
		public const string MSGKEY_CONF_LOAD_ERROR = "ConfLoadError";
		public const string MSGKEY_CONF_LOAD_THREAD_ERROR = "ConfLoadThreadError";
		public const string MSGKEY_BEGIN_CONF_RELOAD = "BeginConfReload";
		public const string MSGKEY_CONF_RELOADED = "ConfReloaded";
		public const string MSGKEY_ALL_CONF_SERVICES_FAILED = "AllConfServicesFailed";
		public const string MSGKEY_NO_CONFIGURATION_AVAILABLE = "NoConfigurationAvailable";
		public const string MSGKEY_CONF_NOT_FOUND = "ConfigurationNotFound";
		public const string MSGKEY_CONF_SERVICE_FAILED = "ConfServiceFailed";
		public const string MSGKEY_SITE_NOT_REGISTERED = "SiteNotRegistered";
		public const string MSGKEY_UNKNOWN_CONF_SERVICE_ERROR = "UnknownConfServiceError";
		public const string MSGKEY_CONF_SERVICE_REGISTERED = "ConfServiceRegistered";
		public const string MSGKEY_CONF_SERVICE_REGISTRATION_FAILURE = "ConfServiceRegistrationFailure";
		public const string MSGKEY_CONF_UNKNOWN_HOSTNAME = "UnknownHostName";
		private com.obrotro.wing.StaticEnvironmentAdaptor envAdaptor;
		private ReloadHandler reloadHandler;
		private com.obrotro.wi.types.ConfigurationSource configSource;
		private string siteIdRoot;
		private string configurationLocation;
		private java.util.Locale defaultLocale;
		private string reloadPagePath;
		private string technology;
		private string productType;
		private string version;
		private bool siteIdNeedsCompleting;
		private bool useADFS;
		private com.obrotro.wing.util.ResourceBundleFactory bundleFactory;
		private string sitePath = null;
		private string baseSiteURL = null;
		/// <summary>
		/// Chunk ID to chunk text, as returned by the last successful fetch; null until the first
		/// fetch completes, and replaced only as a whole by the worker.
		/// </summary>
		private java.util.Map configurations = null;
		/// <summary>
		/// True from the moment a worker is created until its run ends (or its start fails);
		/// untrustedReloadConfiguration starts nothing while it is set.
		/// </summary>
		private bool configurationsBeingFetched = false;
		private RemoteConfigurationProvider.ReloadWorker reloadWorker = null;
		/// <summary>
		/// Stamped at the end of each successful reload, in milliseconds, and read by the worker's
		/// throttle loop.
		/// </summary>
		private long lastReloadTime = 0L;
		private WIConfiguration wiConfig = null;
		private PNAConfiguration pnaConfig = null;
		/// <summary>
		/// Set by every reload and cleared just before parsing, so each reload leads to at most one
		/// parse of each chunk.
		/// </summary>
		private bool wiConfigDirty = true;
		private bool pnaConfigDirty = true;
		private const int BUFFER_SIZE = 8192;
		/// <summary>
		/// Cached text of the DTD resource, filled on the first successful read and then returned
		/// as is.
		/// </summary>
		private string pnaClientConfigDTD = null;
		public RemoteConfigurationProvider(com.obrotro.wing.StaticEnvironmentAdaptor
			 envAdaptor, ReloadHandler reloadHandler, string configurationLocation, string
			 siteIdRoot, java.util.Locale defaultLocale, string reloadPagePath, string technology
			, string productType, string version, bool siteIdNeedsCompleting, bool useADFS)
		{
			// All nine reference arguments are checked; the two flags are not.
			if (envAdaptor == null)
			{
				throw new java.lang.IllegalArgumentException("envAdaptor cannot be null");
			}
			if (reloadHandler == null)
			{
				throw new java.lang.IllegalArgumentException("reloadHandler cannot be null");
			}
			if (configurationLocation == null)
			{
				throw new java.lang.IllegalArgumentException("configurationLocation cannot be null");
			}
			if (siteIdRoot == null)
			{
				throw new java.lang.IllegalArgumentException("siteIdRoot cannot be null");
			}
			if (defaultLocale == null)
			{
				throw new java.lang.IllegalArgumentException("defaultLocale cannot be null");
			}
			if (reloadPagePath == null)
			{
				throw new java.lang.IllegalArgumentException("reloadPagePath cannot be null");
			}
			if (technology == null)
			{
				throw new java.lang.IllegalArgumentException("technology cannot be null");
			}
			if (productType == null)
			{
				throw new java.lang.IllegalArgumentException("productType cannot be null");
			}
			if (version == null)
			{
				throw new java.lang.IllegalArgumentException("version cannot be null");
			}
			this.envAdaptor = envAdaptor;
			this.reloadHandler = reloadHandler;
			this.siteIdRoot = siteIdRoot;
			this.configurationLocation = configurationLocation;
			this.defaultLocale = defaultLocale;
			this.technology = technology;
			this.productType = productType;
			this.version = version;
			this.siteIdNeedsCompleting = siteIdNeedsCompleting;
			this.useADFS = useADFS;
			// The bundle factory backs every localized log message written by this class and its
			// worker.
			bundleFactory = envAdaptor.getResourceBundleFactory(RESBUNDLE);
			// The leading slash is removed so registerSite can join base URL and page with a
			// single "/".
			if (reloadPagePath.StartsWith("/"))
			{
				reloadPagePath = reloadPagePath.Substring(1);
			}
			this.reloadPagePath = reloadPagePath;
			// The parsed source supplies the service list, transport type and SSL relay port used
			// by every transaction.
			configSource = com.obrotro.wi.types.ConfigurationSource.parseBootstrapConfigurationLocationStr
				(configurationLocation);
		}

		public virtual string getConfigurationLocation()
		{
			return configurationLocation;
		}

		public virtual java.util.Locale getDefaultLocale()
		{
			return defaultLocale;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual WIConfiguration getWIConfiguration()
		{
			// Each getter refuses to run before site info is set, since the site path is part of
			// the site ID sent to services.
			if (sitePath == null)
			{
				throw new java.lang.IllegalStateException("setSiteInfo must be called first");
			}
			// Parses lazily; with no fetched map yet this returns the current wiConfig, which is
			// null until a parse has succeeded.
			if (wiConfigDirty && configurations != null)
			{
				string config = ((string)configurations.get(WI_CONFIG_CHUNK_ID));
				// A missing chunk leaves the dirty flag set, so every later call logs again until
				// a reload supplies it.
				if (config == null)
				{
					envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.ERROR, new com.obrotro.wing.util.LocalizableString
						(bundleFactory, MSGKEY_CONF_NOT_FOUND, new object[] { WI_CONFIG_CHUNK_ID }));
				}
				else
				{
					// Cleared before parsing, so if parsing throws, later calls keep returning the
					// previous wiConfig and do not retry until the next reload.
					wiConfigDirty = false;
					try
					{
						java.util.Map configMap = new com.obrotro.wi.util.CtxConfig(new java.io.StringReader
							(config)).getSettingsMap();
						WIConfiguration wic = ConfigurationParser.buildWIConfiguration(configMap);
						// Set default language
						wic.setDefaultLocale(defaultLocale);
						// Assigned only after a complete parse, so callers never see a half-built
						// object.
						wiConfig = wic;
					}
					catch (java.io.IOException e)
					{
						envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.ERROR, new com.obrotro.wing.util.LocalizableString
							(bundleFactory, MSGKEY_CONF_LOAD_ERROR), e);
					}
					catch (ConfigurationException e)
					{
						// The parser's own key and arguments are localized first, then nested
						// inside the generic parse-error message.
						com.obrotro.wing.util.LocalizableString locMessage = new com.obrotro.wing.util.LocalizableString
							(bundleFactory, e.getMessageKey(), e.getMessageArguments());
						envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.ERROR, new com.obrotro.wing.util.LocalizableString
							(bundleFactory, MSGKEY_CONF_PARSE_ERROR, locMessage), e);
					}
				}
			}
			return wiConfig;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual PNAConfiguration getPNAServerSideConfiguration()
		{
			if (sitePath == null)
			{
				throw new java.lang.IllegalStateException("setSiteInfo must be called first");
			}
			// Same lazy, parse-once-per-reload rule as getWIConfiguration, applied to the PNA
			// server chunk.
			if (pnaConfigDirty && configurations != null)
			{
				string config = ((string)configurations.get(PNA_CONFIG_CHUNK_ID));
				if (config == null)
				{
					envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.ERROR, new com.obrotro.wing.util.LocalizableString
						(bundleFactory, MSGKEY_CONF_NOT_FOUND, new object[] { PNA_CONFIG_CHUNK_ID }));
				}
				else
				{
					pnaConfigDirty = false;
					try
					{
						java.util.Map configMap = new com.obrotro.wi.util.CtxConfig(new java.io.StringReader
							(config)).getSettingsMap();
						PNAConfiguration pnac = ConfigurationParser.buildPNAConfiguration(configMap);
						// Set default language
						pnac.setDefaultLocale(defaultLocale);
						pnaConfig = pnac;
					}
					catch (java.io.IOException e)
					{
						envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.ERROR, new com.obrotro.wing.util.LocalizableString
							(bundleFactory, MSGKEY_CONF_LOAD_ERROR), e);
					}
					catch (ConfigurationException e)
					{
						com.obrotro.wing.util.LocalizableString locMessage = new com.obrotro.wing.util.LocalizableString
							(bundleFactory, e.getMessageKey(), e.getMessageArguments());
						envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.ERROR, new com.obrotro.wing.util.LocalizableString
							(bundleFactory, MSGKEY_CONF_PARSE_ERROR, locMessage), e);
					}
				}
			}
			return pnaConfig;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getPNAClientSideConfiguration()
		{
			if (sitePath == null)
			{
				throw new java.lang.IllegalStateException("setSiteInfo must be called first");
			}
			// Returns the raw text without parsing; null if nothing has been fetched or the chunk
			// is absent.
			return (configurations != null ? ((string)configurations.get(PNA_CLIENT_CONFIG_PREFIX
				 + "config.xml")) : null);
		}

		public virtual string getPNAClientSideConfigurationDTD()
		{
			if (sitePath == null)
			{
				throw new java.lang.IllegalStateException("setSiteInfo must be called first");
			}
			// A null resource stream is not cached, so a later call tries to read it again.
			if (pnaClientConfigDTD != null)
			{
				return pnaClientConfigDTD;
			}
			try
			{
				java.io.InputStream istream = envAdaptor.getResourceStream("Config", "/" + "PNAgent.dtd"
					);
				if (istream == null)
				{
					return null;
				}
				java.lang.StringBuffer sb = new java.lang.StringBuffer();
				// Reads the stream as UTF-8 in chunks of up to 8192 characters and appends each
				// into one string.
				char[] buffer = new char[BUFFER_SIZE];
				java.io.BufferedReader reader = new java.io.BufferedReader(new java.io.InputStreamReader
					(istream, "UTF8"));
				int length;
				while ((length = reader.read(buffer, 0, BUFFER_SIZE)) != -1)
				{
					sb.append(buffer, 0, length);
				}
				reader.close();
				pnaClientConfigDTD = sb.ToString();
				return pnaClientConfigDTD;
			}
			catch (java.io.IOException)
			{
				// Not there :(. Drop through to return default.
				return null;
			}
		}

		public virtual void trustedReloadConfiguration()
		{
			// Both entry points behave the same; the trusted one adds no steps.
			this.untrustedReloadConfiguration();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void untrustedReloadConfiguration()
		{
			if (sitePath == null)
			{
				// Before setSiteInfo there is nothing to identify the site, so reload requests are
				// ignored.
				return;
			}
			// A request that arrives while a fetch is running is dropped rather than queued; the
			// running fetch will supply fresh data.
			if (configurationsBeingFetched)
			{
				return;
			}
			reloadWorker = new RemoteConfigurationProvider.ReloadWorker(this, this);
			// As a daemon thread, a worker stuck in its endless retry loop does not keep the
			// process alive.
			reloadWorker.setDaemon(true);
			// Set before start so the worker's finally block, which clears it, cannot run ahead of
			// this assignment.
			configurationsBeingFetched = true;
			try
			{
				reloadWorker.start();
			}
			catch (Exception e)
			{
				java.lang.Throwable wrappedByE = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable
					(e);
				envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.ERROR, new com.obrotro.wing.util.LocalizableString
					(bundleFactory, MSGKEY_CONF_LOAD_THREAD_ERROR), wrappedByE);
				// If the thread cannot start, the flag and worker are reset so a later request can
				// try again.
				configurationsBeingFetched = false;
				reloadWorker = null;
			}
		}

		/// <summary>
		/// Calls _setSiteInfo up to five times, sleeping one second after each call that reports a
		/// fetch still running. The first call may already wait up to 5 seconds on the worker, so
		/// the whole call can take about 10 seconds before returning with or without
		/// configurations.
		/// </summary>
		public virtual void setSiteInfo(string baseSiteURL, string sitePath)
		{
			int wait = 0;
			bool needsToWait;
			do
			{
				needsToWait = _setSiteInfo(baseSiteURL, sitePath);
				if (needsToWait)
				{
					try
					{
						java.lang.Thread.sleep(ONE_SECOND_IN_MILLIS);
					}
					catch (java.lang.InterruptedException)
					{
					}
				}
				wait++;
			}
			while ((wait < 5) && (needsToWait != false));
		}

		/// <summary>
		/// Returns true while a fetch is still running, telling setSiteInfo to keep waiting. Only
		/// the first call stores site info; later calls return at once with the current fetch
		/// state.
		/// </summary>
		public virtual bool _setSiteInfo(string baseSiteURL, string sitePath)
		{
			if (baseSiteURL == null)
			{
				throw new java.lang.IllegalArgumentException("baseSiteURL cannot be null");
			}
			if (sitePath == null)
			{
				throw new java.lang.IllegalArgumentException("sitePath cannot be null");
			}
			lock (this)
			{
				if (this.sitePath != null)
				{
					return configurationsBeingFetched;
				}
				// Normalizes the path, so "/apps/site/" is stored as "apps/site";
				// getCompleteSiteId puts the leading slash back.
				if (sitePath.StartsWith("/"))
				{
					sitePath = sitePath.Substring(1);
				}
				if (sitePath.EndsWith("/"))
				{
					sitePath = sitePath.Substring(0, sitePath.Length - 1);
				}
				this.sitePath = sitePath;
				// One trailing slash is removed from the base URL, so "base/" becomes "base"
				// before registerSite appends "/" and the reload page.
				if (baseSiteURL.EndsWith("/"))
				{
					baseSiteURL = baseSiteURL.Substring(0, baseSiteURL.Length - 1);
				}
				this.baseSiteURL = baseSiteURL;
				// If there are no current configurations, try to fetch them now
				if (configurations == null)
				{
					// This call re-enters the monitor already held here and starts the first
					// worker.
					untrustedReloadConfiguration();
				}
			}
			// Waits outside the lock, because the worker needs the same monitor to store its
			// results.
			if (reloadWorker != null)
			{
				// Otherwise, at least wait for a reload request to go through, if
				// one is in operation
				while (!reloadWorker.hasStarted())
				{
					try
					{
						java.lang.Thread.sleep(10);
					}
					catch (java.lang.InterruptedException)
					{
					}
				}
				try
				{
					reloadWorker.join(NETWORK_TIMEOUT_MILLIS);
				}
				catch (java.lang.InterruptedException)
				{
				}
			}
			return configurationsBeingFetched;
		}

		/// <summary>
		/// Combines the two service calls: a list of chunk IDs, then their contents. A null result,
		/// from either step or from a wire error, makes the worker move on to the next service.
		/// </summary>
		private java.util.Map getConfigs(com.obrotro.wing.types.ServiceAddress service)
		{
			try
			{
				string[] chunkIDs = this.getChunkIDs(service);
				if (chunkIDs == null)
				{
					return null;
				}
				return this.getChunkContents(service, chunkIDs);
			}
			catch (com.obrotro.wing.core.xmlclient.types.WireException e)
			{
				envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.ERROR, new com.obrotro.wing.util.LocalizableString
					(bundleFactory, MSGKEY_CONF_SERVICE_FAILED, new object[] { service.ToString() }
					), e);
				return null;
			}
		}

		/// <exception cref="com.obrotro.wing.core.xmlclient.types.WireException"></exception>
		private string[] getChunkIDs(com.obrotro.wing.types.ServiceAddress service)
		{
			com.obrotro.wing.core.xmlclient.transactions.config.ChunkIdsTransaction cit = new
				 com.obrotro.wing.core.xmlclient.transactions.config.ChunkIdsTransaction(this
				.getIOConfig(), configSource.getTransportType(), service.getHost(), service.getPort
				(), service.getHost(), configSource.getSSLrelayPort());
			// The site ID is sent with every transaction; it may be null if the host name could
			// not be found.
			cit.setComponentInstanceId(this.getCompleteSiteId());
			cit.setComponentVersion(version);
			try
			{
				cit.TransactImpl();
			}
			catch (com.obrotro.wing.core.xmlclient.types.TransactionStatusException e)
			{
				// An unregistered site is registered right away, but this attempt still returns
				// null; configurations are only fetched on a later pass.
				if (e.isEqual("NotRegistered"))
				{
					envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.INFORMATION, new 
						com.obrotro.wing.util.LocalizableString(bundleFactory, MSGKEY_SITE_NOT_REGISTERED
						, new object[] { service.ToString() }));
					this.registerSite(service);
				}
				else
				{
					envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.ERROR, new com.obrotro.wing.util.LocalizableString
						(bundleFactory, MSGKEY_UNKNOWN_CONF_SERVICE_ERROR, new object[] { service.ToString
						() }), e);
				}
				return null;
			}
			string[] chunkIDs = cit.getChunkIds();
			// An empty ID list counts as a failure for this service, logged as information rather
			// than error.
			if (chunkIDs == null || chunkIDs.Length < 1)
			{
				envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.INFORMATION, new 
					com.obrotro.wing.util.LocalizableString(bundleFactory, MSGKEY_NO_CONFIGURATION_AVAILABLE
					));
				return null;
			}
			return chunkIDs;
		}

		/// <exception cref="com.obrotro.wing.core.xmlclient.types.WireException"></exception>
		private java.util.Map getChunkContents(com.obrotro.wing.types.ServiceAddress service
			, string[] chunkIDs)
		{
			com.obrotro.wing.core.xmlclient.transactions.config.ConfigurationTransaction ct = new
				 com.obrotro.wing.core.xmlclient.transactions.config.ConfigurationTransaction(this
				.getIOConfig(), configSource.getTransportType(), service.getHost(), service.getPort
				(), service.getHost(), configSource.getSSLrelayPort());
			ct.setComponentInstanceId(this.getCompleteSiteId());
			ct.setComponentVersion(version);
			// Copying into a set drops duplicate IDs before they are requested.
			java.util.HashSet idSet = new java.util.HashSet();
			for (int i = 0; i < chunkIDs.Length; ++i)
			{
				idSet.add(chunkIDs[i]);
			}
			ct.setConfigurationChunkIds(idSet);
			try
			{
				ct.TransactImpl();
			}
			catch (com.obrotro.wing.core.xmlclient.types.TransactionStatusException e)
			{
				envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.ERROR, new com.obrotro.wing.util.LocalizableString
					(bundleFactory, MSGKEY_UNKNOWN_CONF_SERVICE_ERROR, new object[] { service.ToString
					() }), e);
				return null;
			}
			// The returned map is what the worker stores in configurations.
			return ct.getConfigurations();
		}

		/// <summary>
		/// Sends product type, technology, OS name, login URL, update URL and the ADFS On/Off flag;
		/// any exception is logged and swallowed, so a failed registration only shows in the log.
		/// </summary>
		private void registerSite(com.obrotro.wing.types.ServiceAddress service)
		{
			try
			{
				com.obrotro.wing.core.xmlclient.transactions.config.RegistrationTransaction rt = new
					 com.obrotro.wing.core.xmlclient.transactions.config.RegistrationTransaction(this
					.getIOConfig(), configSource.getTransportType(), service.getHost(), service.getPort
					(), service.getHost(), configSource.getSSLrelayPort());
				rt.setComponentInstanceId(this.getCompleteSiteId());
				rt.setComponentVersion(version);
				java.util.HashMap regInfo = new java.util.HashMap();
				regInfo.put(REG_TYPE, productType);
				regInfo.put(REG_TECHNOLOGY, technology);
				// "unknown" is sent when the os.name property is not set.
				regInfo.put(REG_PLATFORM_OS, java.lang.System.getProperty("os.name", 
					"unknown"));
				regInfo.put(REG_LOGIN_URL, baseSiteURL);
				// With base "base" and reload path "reload.aspx", UpdateURL becomes
				// "base/reload.aspx".
				regInfo.put(REG_UPDATE_URL, baseSiteURL + "/" + reloadPagePath);
				regInfo.put(REG_ADFS, (useADFS ? REG_VALUE_ON : REG_VALUE_OFF));
				rt.setComponentRegInfo(regInfo);
				rt.TransactImpl();
				envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.INFORMATION, new 
					com.obrotro.wing.util.LocalizableString(bundleFactory, MSGKEY_CONF_SERVICE_REGISTERED
					, new object[] { service.ToString() }));
			}
			catch (Exception e)
			{
				java.lang.Throwable wrappedByE = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable
					(e);
				envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.ERROR, new com.obrotro.wing.util.LocalizableString
					(bundleFactory, MSGKEY_CONF_SERVICE_REGISTRATION_FAILURE, new object[] { service
					.ToString() }), wrappedByE);
			}
		}

		/// <summary>
		/// When completion is needed the ID is host, path and root joined: host "web1", path
		/// "apps/site", root "root" give "web1:/apps/site:root". Otherwise the root is used
		/// unchanged.
		/// </summary>
		private string getCompleteSiteId()
		{
			if (siteIdNeedsCompleting)
			{
				string hostName;
				try
				{
					hostName = java.net.InetAddress.getLocalHost().getHostName();
				}
				catch (java.net.UnknownHostException e)
				{
					envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.ERROR, new com.obrotro.wing.util.LocalizableString
						(bundleFactory, MSGKEY_CONF_UNKNOWN_HOSTNAME), e);
					// Returns null instead of throwing, so the transaction goes ahead with a null
					// instance ID.
					return null;
				}
				return hostName + ":/" + sitePath + ":" + siteIdRoot;
			}
			return siteIdRoot;
		}

		/// <summary>
		/// A new IO settings object per transaction: 5 second timeout, 5 retries, no socket
		/// pooling.
		/// </summary>
		private com.obrotro.wing.core.xmlclient.IOConfig getIOConfig()
		{
			return new com.obrotro.wing.core.xmlclient.IOConfig(NETWORK_TIMEOUT_MILLIS, NETWORK_RETRIES
				, SOCKET_POOLING, POOLED_SOCKETS, envAdaptor);
		}

		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public override string ToString()
		{
			// Delegates to the runtime's Java-style toString helper.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		/// <summary>
		/// Background thread that performs one complete reload: throttle, fetch with endless retry,
		/// swap, notify, then clear the fetching flag.
		/// </summary>
		[com.ms.vjsharp.cor.InnerAttribute]
		private class ReloadWorker : java.lang.Thread
		{
			/// <summary>
			/// Guards threadStarted, which hasStarted reads from _setSiteInfo's thread.
			/// </summary>
			private object threadStartedLock;
			private bool threadStarted;
			/// <summary>
			/// The provider passed in here is the outer instance, so locking it uses the same
			/// monitor as the outer synchronized methods.
			/// </summary>
			private ConfigurationProvider configProvider;
			private RemoteConfigurationProvider outer;

			public ReloadWorker(RemoteConfigurationProvider
				 enclosingInstance, ConfigurationProvider configProvider)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				else
				{
					this.outer = enclosingInstance;
				}
				this.configProvider = configProvider;
				threadStartedLock = new object();
				threadStarted = false;
			}

			public virtual bool hasStarted()
			{
				lock (threadStartedLock)
				{
					return this.threadStarted;
				}
			}

			public override void run()
			{
				try
				{
					lock (threadStartedLock)
					{
						threadStarted = true;
					}
					// To avoid hammering the server when multiple properties files are
					// written across a cluster and we receive multiple triggeres in a
					// very short period of time, wait here if our previous load was too
					// recent.
					while (java.lang.System.currentTimeMillis() < outer.lastReloadTime + RemoteConfigurationProvider
						.MINIMUM_RELOAD_INTERVAL)
					{
						try
						{
							java.lang.Thread.sleep(RemoteConfigurationProvider.ONE_SECOND_IN_MILLIS);
						}
						catch (java.lang.InterruptedException)
						{
						}
					}
					outer.envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.INFORMATION, 
						new com.obrotro.wing.util.LocalizableString(outer.bundleFactory, RemoteConfigurationProvider
						.MSGKEY_BEGIN_CONF_RELOAD));
					java.util.Map configs = null;
					// Tries each service in order and stops at the first non-null map; when all
					// fail it waits 60 seconds, reads the service list again and repeats, with no
					// limit on attempts.
					while (configs == null)
					{
						int i = 0;
						com.obrotro.wing.types.ServiceAddress[] configServices = outer.configSource.getServices
							();
						while (configs == null && i < configServices.Length)
						{
							configs = outer.getConfigs(configServices[i++]);
						}
						if (configs == null)
						{
							outer.envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.ERROR, 
								new com.obrotro.wing.util.LocalizableString(outer.bundleFactory, RemoteConfigurationProvider
								.MSGKEY_ALL_CONF_SERVICES_FAILED));
							try
							{
								java.lang.Thread.sleep(CONFIG_SERVICE_RETRY_DELAY);
							}
							catch (java.lang.InterruptedException)
							{
							}
						}
					}
					// Swapping the map, setting both dirty flags, notifying the handler and
					// stamping the time happen under one lock, so getters never see a new map with
					// stale parsed objects.
					lock (configProvider)
					{
						outer.configurations = configs;
						outer.wiConfigDirty = true;
						outer.pnaConfigDirty = true;
						outer.reloadHandler.reloadConfiguration(configProvider);
						// Stamped after the handler returns, so the 2 second gap is measured from
						// the end of this reload.
						outer.lastReloadTime = java.lang.System.currentTimeMillis();
					}
					outer.envAdaptor.getDiagnosticLogger().log(com.obrotro.wing.MessageType.INFORMATION
						, new com.obrotro.wing.util.LocalizableString(outer.bundleFactory, RemoteConfigurationProvider
						.MSGKEY_CONF_RELOADED));
				}
				finally
				{
					// Runs even if the reload throws, so a failure never blocks later reload
					// requests.
					lock (configProvider)
					{
						outer.configurationsBeingFetched = false;
					}
				}
			}

			public new object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
	}
}
