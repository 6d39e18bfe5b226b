/*
 * Mutable holder for site-wide settings, built by the no-argument constructor with its defaults
 * and then adjusted field by field through the setters. Each getter returns the stored value and
 * each setter replaces it without range checks, so zero, negative or null values are kept as
 * given. Reference-typed settings (the secure channel mode, the internal address map and the
 * client type array) are held and handed out by reference, not copied, so callers share them with
 * this object.
 */
using com.obrotro.wing.client;
using com.obrotro.wing.types;

namespace com.obrotro.wing.config
{
	/// <summary>
	/// The site-wide settings: how the servers are talked to, load balancing, the secure channel
	/// and address form asked of the servers, launch options, and the client types that the
	/// enabled access methods need. Each keeps its default until its setting is given: one
	/// attempt, a 60 s timeout, no socket pooling, server and ticket authority load balancing on,
	/// a 60 s bypass of a failed ticket authority, IPv4 addresses with ports, a detected secure
	/// channel, all farms authenticating, no high-colour icons (code 0), the other switches off,
	/// no internal address map and no client types.
	/// </summary>
	public class GlobalConfiguration
	{
		/// <summary>
		/// Count of tries at a server transaction; no lower bound is enforced here.
		/// </summary>
		private int serverCommunicationAttempts = 1;
		/// <summary>
		/// Stored as a whole number; the setter accepts any int, including zero or negative values.
		/// </summary>
		private int timeout = 60;
		private bool socketPooling = false;
		/// <summary>
		/// Server and ticket authority load balancing are independent switches; turning one off
		/// leaves the other on.
		/// </summary>
		private bool serverLoadBalancing = true;
		private bool staLoadBalancing = true;
		private int bypassFailedSTADuration = 60;
		/// <summary>
		/// setAddressResolutionType replaces this default and accepts null.
		/// </summary>
		private MPSAddressingType addressResolutionType = MPSAddressingType.IPv4_PORT;
		/// <summary>
		/// A new instance for each configuration, so two configurations never share the default
		/// mode object; getSSLConnectionMode returns this same instance.
		/// </summary>
		private SSLConnectionMode sslConnectionMode = new SSLConnectionMode(null, null);
		private MultiFarmAuthMode multiFarmAuthMode = MultiFarmAuthMode.ALL;
		private int highColorIconSize = 0;
		private bool ignoreClientProvidedClientAddress = false;
		private bool overrideIcaClientname = false;
		private bool enableFileTypeAssociation = false;
		private bool overlayAutologonCredsWithTicket = false;
		private bool requireLaunchReference = false;
		private bool suppressDuplicateResources = false;
		private bool noLoadBiasFlag = false;
		private bool radeRequestValidation = false;
		private bool showDesktopViewer = false;
		/// <summary>
		/// Null means no translation; callers of getInternalServerAddressMap must handle null
		/// before reading its rules.
		/// </summary>
		private AddressTranslationMap internalServerAddressMap = null;
		/// <summary>
		/// An empty array rather than null, so callers can iterate without a null check unless
		/// setClientTypes is later given null.
		/// </summary>
		private ClientType[] clientTypes = new ClientType[0];

		/// <summary>
		/// Leaves every field at the initializer values above; no setting is read here.
		/// </summary>
		public GlobalConfiguration()
		{
		}

		public virtual int getServerCommunicationAttempts()
		{
			return serverCommunicationAttempts;
		}

		public virtual void setServerCommunicationAttempts(int v)
		{
			serverCommunicationAttempts = v;
		}

		public virtual int getTimeout()
		{
			return timeout;
		}

		public virtual void setTimeout(int v)
		{
			timeout = v;
		}

		public virtual bool getSocketPooling()
		{
			return socketPooling;
		}

		public virtual void setSocketPooling(bool v)
		{
			socketPooling = v;
		}

		public virtual bool getServerLoadBalancing()
		{
			return serverLoadBalancing;
		}

		public virtual void setServerLoadBalancing(bool v)
		{
			serverLoadBalancing = v;
		}

		public virtual bool getSTALoadBalancing()
		{
			return staLoadBalancing;
		}

		public virtual void setSTALoadBalancing(bool v)
		{
			staLoadBalancing = v;
		}

		public virtual int getBypassFailedSTADuration()
		{
			return bypassFailedSTADuration;
		}

		public virtual void setBypassFailedSTADuration(int v)
		{
			bypassFailedSTADuration = v;
		}

		public virtual MPSAddressingType getAddressResolutionType()
		{
			return addressResolutionType;
		}

		public virtual void setAddressResolutionType(MPSAddressingType v)
		{
			addressResolutionType = v;
		}

		public virtual SSLConnectionMode getSSLConnectionMode()
		{
			return sslConnectionMode;
		}

		/// <summary>
		/// Replaces the default instance; null is stored as is.
		/// </summary>
		public virtual void setSSLConnectionMode(SSLConnectionMode v)
		{
			sslConnectionMode = v;
		}

		public virtual MultiFarmAuthMode getMultiFarmAuthMode()
		{
			return multiFarmAuthMode;
		}

		public virtual void setMultiFarmAuthMode(MultiFarmAuthMode v)
		{
			multiFarmAuthMode = v;
		}

		public virtual int getHighColorIconSize()
		{
			return highColorIconSize;
		}

		public virtual void setHighColorIconSize(int v)
		{
			highColorIconSize = v;
		}

		public virtual bool getIgnoreClientProvidedClientAddress()
		{
			return ignoreClientProvidedClientAddress;
		}

		public virtual void setIgnoreClientProvidedClientAddress(bool v)
		{
			ignoreClientProvidedClientAddress = v;
		}

		public virtual bool getOverrideIcaClientname()
		{
			return overrideIcaClientname;
		}

		public virtual void setOverrideIcaClientname(bool v)
		{
			overrideIcaClientname = v;
		}

		public virtual bool getEnableFileTypeAssociation()
		{
			return enableFileTypeAssociation;
		}

		public virtual void setEnableFileTypeAssociation(bool v)
		{
			enableFileTypeAssociation = v;
		}

		public virtual bool getOverlayAutologonCredsWithTicket()
		{
			return overlayAutologonCredsWithTicket;
		}

		public virtual void setOverlayAutologonCredsWithTicket(bool v)
		{
			overlayAutologonCredsWithTicket = v;
		}

		public virtual bool getRequireLaunchReference()
		{
			return requireLaunchReference;
		}

		public virtual void setRequireLaunchReference(bool v)
		{
			requireLaunchReference = v;
		}

		public virtual bool getSuppressDuplicateResources()
		{
			return suppressDuplicateResources;
		}

		public virtual void setSuppressDuplicateResources(bool v)
		{
			suppressDuplicateResources = v;
		}

		public virtual bool getNoLoadBiasFlag()
		{
			return noLoadBiasFlag;
		}

		public virtual void setNoLoadBiasFlag(bool v)
		{
			noLoadBiasFlag = v;
		}

		public virtual bool getRADERequestValidation()
		{
			return radeRequestValidation;
		}

		public virtual void setRADERequestValidation(bool v)
		{
			radeRequestValidation = v;
		}

		public virtual bool getShowDesktopViewer()
		{
			return showDesktopViewer;
		}

		public virtual void setShowDesktopViewer(bool v)
		{
			showDesktopViewer = v;
		}

		public virtual AddressTranslationMap getInternalServerAddressMap()
		{
			return internalServerAddressMap;
		}

		/// <summary>
		/// Stores the map reference, so rules appended to that map later show up here too.
		/// </summary>
		public virtual void setInternalServerAddressMap(AddressTranslationMap v)
		{
			internalServerAddressMap = v;
		}

		/// <summary>
		/// Returns the stored array itself, so writing into it changes this configuration.
		/// </summary>
		public virtual ClientType[] getClientTypes()
		{
			return clientTypes;
		}

		/// <summary>
		/// Keeps the caller's array without copying; passing null makes getClientTypes return null.
		/// </summary>
		public virtual void setClientTypes(ClientType[] v)
		{
			clientTypes = v;
		}
	}
}
