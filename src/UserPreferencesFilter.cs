/*
 * Holds which settings a user may customize, built once from a WIConfiguration and then only read.
 * The default constructor keeps the field defaults. The configuration constructor always copies
 * the layout and hint flags, the view style sets, the allowed auth methods and the allowed
 * clients. It copies the per-feature flags only when the configuration allows customizing settings
 * at all. The getters return the fields directly, so the set getters hand out the same live sets
 * the filter holds. The one setter overrides the silent-auth flag after construction.
 */
using System;
namespace com.obrotro.wi
{
	
	using Sets = com.obrotro.wing.util.Sets;
	using JavaFallbackMode = com.obrotro.wi.types.JavaFallbackMode;
	using MPSClientType = com.obrotro.wi.types.MPSClientType;
	using AuthPoint = com.obrotro.wi.config.auth.AuthPoint;
	using WIAuthPoint = com.obrotro.wi.config.auth.WIAuthPoint;
	using HashSet = java.util.HashSet;
	
	/// <summary>* This class contains the settings that Users are allowed to customize.
	/// * Some of the settings below depend on the server operator's explicit settings.
	/// *
	/// </summary>
	public class UserPreferencesFilter : System.Object
	{
		
		/// <summary>
		/// Filled only when the configured auth point is a WIAuthPoint; any other auth point leaves
		/// this set empty.
		/// </summary>
		private java.util.Set allowedAuthMethods = new HashSet();
		private System.Boolean windowSize = false;
		private System.Boolean windowColors = false;
		private System.Boolean audio = false;
		/// <summary>
		/// This flag, and also locale, loginDomainPreference and allowUserToForceClient, starts
		/// true and no member of this class changes it, so its getter always returns true.
		/// </summary>
		private System.Boolean clients = true;
		/// <summary>
		/// The enabled clients, plus JAVA whenever the Java fallback mode is anything but NONE.
		/// </summary>
		private java.util.Set allowedClients = new HashSet();
		/// <summary>
		/// Every flag declared false here keeps that value unless the configuration constructor
		/// overwrites it.
		/// </summary>
		private System.Boolean JICAPackages = false;
		private System.Boolean reconnectAtLoginAction = false;
		private System.Boolean reconnectButtonAction = false;
		private System.Boolean logoffAction = false;
		private System.Boolean bandwidth = false;
		private System.Boolean printerMapping = false;
		private System.Boolean specialFolderRedirection = false;
		private System.Boolean virtualCOM = false;
		private System.Boolean keyPassthrough = false;
		private System.Boolean layout = false;
		private System.Boolean locale = true;
		private System.Boolean rememberFolder = false;
		private System.Boolean useAutoLogin = false;
		private System.Boolean loginDomainPreference = true;
		private System.Boolean allowUserToForceClient = true;
		private java.util.Set allowedViewStyles = new HashSet();
		private java.util.Set allowedCompactViewStyles = new HashSet();
		private System.Boolean showSearch = false;
		private System.Boolean showHints = false;
		
		/// <summary> Default constructor.
		/// </summary>
		public UserPreferencesFilter()
		{
		}
		
		public UserPreferencesFilter(com.obrotro.wi.config.WIConfiguration wiConfig)
		{
			// These two flags and the view style set are copied whatever getAllowCustomizeSettings
			// returns. Only the block further down depends on that switch.
			showHints = wiConfig.getUIConfiguration().getAllowCustomizeShowHints();
			layout = wiConfig.getUIConfiguration().getAllowCustomizeLayout();
			Sets.addAll(allowedViewStyles, wiConfig.getUIConfiguration().getViewStyles());
			AuthPoint ap = wiConfig.getAuthenticationConfiguration().getAuthPoint();
			// The type check is needed because only WIAuthPoint exposes getAllEnabledAuthMethods.
			// Other auth points leave the set empty rather than failing.
			if (ap is WIAuthPoint)
			{
				Sets.addAll(allowedAuthMethods, ((WIAuthPoint) ap).getAllEnabledAuthMethods());
			}
			Sets.addAll(allowedClients, wiConfig.getClientDeploymentConfiguration().getEnabledClients());
			// JAVA is added even when it is not among the enabled clients. If it is already there,
			// the HashSet keeps a single entry.
			if (!JavaFallbackMode.NONE.Equals(wiConfig.getClientDeploymentConfiguration().getJavaFallbackMode()))
			{
				allowedClients.add(MPSClientType.JAVA);
			}
			Sets.addAll(allowedCompactViewStyles, wiConfig.getUIConfiguration().getCompactViewStyles());
			// When customizing is switched off, every flag in this block stays false. For example,
			// getAllowAudio then returns false even if the audio option is enabled in the client
			// connection configuration.
			if (wiConfig.getAllowCustomizeSettings())
			{
				windowSize = wiConfig.getClientConnectionConfiguration().getAllowCustomizeWinSize();
				windowColors = wiConfig.getClientConnectionConfiguration().getAllowCustomizeWinColor();
				audio = wiConfig.getClientConnectionConfiguration().getAllowCustomizeAudio();
				JICAPackages = wiConfig.getClientDeploymentConfiguration().getAllowCustomizeJavaPackages();
				reconnectAtLoginAction = wiConfig.getWorkspaceControlConfiguration().getAllowCustomizeReconnectAtLogin();
				reconnectButtonAction = wiConfig.getWorkspaceControlConfiguration().getAllowCustomizeReconnectButton();
				logoffAction = wiConfig.getWorkspaceControlConfiguration().getAllowCustomizeLogOff();
				bandwidth = wiConfig.getClientConnectionConfiguration().getAllowCustomizeBandwidth();
				printerMapping = wiConfig.getClientConnectionConfiguration().getAllowCustomizePrinterMapping();
				specialFolderRedirection = wiConfig.getClientConnectionConfiguration().getAllowCustomizeSpecialFolderRedirection();
				virtualCOM = wiConfig.getClientConnectionConfiguration().getAllowCustomizeVirtualCOM();
				keyPassthrough = wiConfig.getClientConnectionConfiguration().getAllowCustomizeKeyPassthrough();
				useAutoLogin = wiConfig.getAuthenticationConfiguration().getAllowCustomizeAutoLogin();
				showSearch = wiConfig.getUIConfiguration().getAllowCustomizeShowSearch();
				rememberFolder = wiConfig.getUIConfiguration().getAllowCustomizePersistFolderLocation();
			}
		}
		
		/// <summary>
		/// Returns the field itself, not a copy, so a caller that adds to or removes from the set
		/// changes this filter. The same holds for the other set getters.
		/// </summary>
		public virtual java.util.Set getAllowedAuthMethods()
		{
			return allowedAuthMethods;
		}
		
		public virtual System.Boolean getAllowWindowSize()
		{
			return windowSize;
		}
		
		public virtual System.Boolean getAllowWindowColors()
		{
			return windowColors;
		}
		
		public virtual System.Boolean getAllowAudio()
		{
			return audio;
		}
		
		public virtual System.Boolean getAllowClients()
		{
			return clients;
		}
		
		public virtual java.util.Set getAllowedClients()
		{
			return allowedClients;
		}
		
		public virtual System.Boolean getAllowJICAPackages()
		{
			return JICAPackages;
		}
		
		public virtual System.Boolean getAllowReconnectAtLoginAction()
		{
			return reconnectAtLoginAction;
		}
		
		public virtual System.Boolean getAllowReconnectButtonAction()
		{
			return reconnectButtonAction;
		}
		
		public virtual System.Boolean getAllowLogoffAction()
		{
			return logoffAction;
		}
		
		public virtual System.Boolean getAllowBandwidth()
		{
			return bandwidth;
		}
		
		public virtual System.Boolean getAllowPrinterMapping()
		{
			return printerMapping;
		}
		
		public virtual System.Boolean getAllowSpecialFolderRedirection()
		{
			return specialFolderRedirection;
		}
		
		public virtual System.Boolean getAllowVirtualCOM()
		{
			return virtualCOM;
		}
		
		public virtual System.Boolean getAllowKeyPassthrough()
		{
			return keyPassthrough;
		}
		
		public virtual System.Boolean getAllowLayout()
		{
			return layout;
		}
		
		public virtual System.Boolean getAllowLocale()
		{
			return locale;
		}
		
		public virtual System.Boolean getAllowRememberFolder()
		{
			return rememberFolder;
		}
		
		public virtual System.Boolean getAllowSilentAuth()
		{
			return useAutoLogin;
		}
		
		/// <summary>
		/// The only setter. It replaces the value the constructor took from the authentication
		/// configuration, so a later call wins over the configuration.
		/// </summary>
		public virtual void  setAllowSilentAuth(System.Boolean value)
		{
			useAutoLogin = value;
		}
		
		public virtual System.Boolean getAllowLoginDomainPreference()
		{
			return loginDomainPreference;
		}
		
		public virtual System.Boolean getAllowUserToForceClients()
		{
			return allowUserToForceClient;
		}
		
		public virtual System.Boolean getAllowShowSearch()
		{
			return showSearch;
		}
		
		public virtual System.Boolean getAllowShowHints()
		{
			return showHints;
		}
		
		public virtual java.util.Set getAllowedViewStyles()
		{
			return allowedViewStyles;
		}
		
		public virtual java.util.Set getAllowedCompactViewStyles()
		{
			return allowedCompactViewStyles;
		}
		
		/// <summary>
		/// Hard-coded to false; no field or configuration value affects it.
		/// </summary>
		public virtual System.Boolean getAllowClearTypeRemoting()
		{
			return false;
		}
	}
}
