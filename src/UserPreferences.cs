/*
 * Holds one user's settings as nullable fields, where null means no value has been chosen. An
 * instance can start empty, come from a map through UserPreferencesStore.deserialize, take the
 * site defaults from a WIConfiguration, copy another instance, or take the fixed baseline built by
 * getDefaults. overriddenBy lays the set values of one instance over another, and restrictedBy
 * resets every field a UserPreferencesFilter forbids to a supplied defaults instance. Both methods
 * work on a new instance built through copyFrom. updateAccessPrefs turns the connection settings
 * into the types an AccessPrefs takes, and saveTo writes the serialized form into a map.
 */
namespace com.obrotro.wi
{
	using Locale = java.util.Locale;

	using System;
	using AccessPrefs = com.obrotro.wing.AccessPrefs;
	using Sets = com.obrotro.wing.util.Sets;
	using AppDisplaySize = com.obrotro.wing.types.AppDisplaySize;
	using AudioQuality = com.obrotro.wing.types.AudioQuality;
	using ClearTypeRemoting = com.obrotro.wing.types.ClearTypeRemoting;
	using ColorDepth = com.obrotro.wing.types.ColorDepth;
	using KeyPassthroughOption = com.obrotro.wing.types.KeyPassthroughOption;
	using AppDisplaySizePreference = com.obrotro.wi.types.AppDisplaySizePreference;
	using AudioQualityPreference = com.obrotro.wi.types.AudioQualityPreference;
	using BandwidthProfilePreference = com.obrotro.wi.types.BandwidthProfilePreference;
	using ColorDepthPreference = com.obrotro.wi.types.ColorDepthPreference;
	using CompactApplicationView = com.obrotro.wi.types.CompactApplicationView;
	using LayoutType = com.obrotro.wi.types.LayoutType;
	using MPSClientType = com.obrotro.wi.types.MPSClientType;
	using ReconnectOption = com.obrotro.wi.types.ReconnectOption;
	using WIAuthType = com.obrotro.wi.types.WIAuthType;
	public class UserPreferences
	{
		/// <summary>
		/// Every field is a reference type, and the flags are boxed Booleans, so each one can be
		/// true, false or null; overriddenBy uses null to tell an unset field from a set one.
		/// </summary>
		private com.obrotro.wi.types.WIAuthType authMethod;
		private com.obrotro.wi.types.AppDisplaySizePreference appDisplaySizePreference;
		private com.obrotro.wing.types.KeyPassthroughOption keyPassthrough;
		private com.obrotro.wi.types.ColorDepthPreference colorDepthPreference;
		private com.obrotro.wi.types.AudioQualityPreference audioQualityPreference;
		private java.lang.Boolean printerEnabled;
		private java.lang.Boolean specialFolderRedirectionEnabled;
		private java.lang.Boolean virtualCOMPortEnabled;
		private java.lang.Boolean rememberFolder;
		private java.lang.Boolean useSilentAuth;
		private com.obrotro.wi.types.LayoutType layoutType;
		private com.obrotro.wi.types.MPSClientType clientType;
		/// <summary>
		/// Raw set that getDefaults fills with JavaPackage values and the configuration constructor
		/// fills with the selected packages. copyFrom, overriddenBy and restrictedBy each build a
		/// new HashSet for it instead of sharing the source set.
		/// </summary>
		private java.util.Set javaClientPackages;
		private com.obrotro.wi.types.BandwidthProfilePreference bandwidthPreference;
		private com.obrotro.wi.types.ReconnectOption reconnectAtLoginAction;
		private com.obrotro.wi.types.ReconnectOption reconnectButtonAction;
		private java.lang.Boolean logoffApps;
		private System.String currentTab;
		/// <summary>
		/// Raw map that copyFrom copies shallowly; overriddenBy can hand this same map object to
		/// the merged instance.
		/// </summary>
		private java.util.HashMap currentFolders;
		private java.util.Locale locale;
		/// <summary>
		/// getDefaults copies these seven entries into a new HashSet on every call, so a change to
		/// one instance's package set does not reach later defaults.
		/// </summary>
		private static readonly com.obrotro.wi.types.JavaPackage[] DEFAULT_JAVA_PACKAGES = { com.obrotro.wi.types.JavaPackage.PRINTER_MAPPING, com.obrotro.wi.types.JavaPackage.SSL, com.obrotro.wi.types.JavaPackage.AUDIO, com.obrotro.wi.types.JavaPackage.CLIENT_DRIVE_MAPPING, com.obrotro.wi.types.JavaPackage.CLIPBOARD, com.obrotro.wi.types.JavaPackage.SECURE_ICA, com.obrotro.wi.types.JavaPackage.ZERO_LATENCY };
		private System.String loginDomainPreference;
		private java.lang.Boolean forcedClient;
		private java.lang.Boolean showSearch;
		private java.lang.Boolean showHints;
		private java.lang.Boolean clearTypeRemoting;
		/// <summary>
		/// filterViewStyles checks only the values of this map against the filter's allowed set,
		/// never the keys.
		/// </summary>
		private java.util.HashMap viewStyles;
		private com.obrotro.wi.types.CompactApplicationView compactViewStyle;

		/// <summary>
		/// With every field null, this instance changes nothing when passed to overriddenBy,
		/// because every field of the merged result then falls back to the base instance;
		/// getDefaults starts from it.
		/// </summary>
		public UserPreferences()
		{
			authMethod = null;
			appDisplaySizePreference = null;
			keyPassthrough = null;
			colorDepthPreference = null;
			audioQualityPreference = null;
			printerEnabled = null;
			specialFolderRedirectionEnabled = null;
			virtualCOMPortEnabled = null;
			rememberFolder = null;
			useSilentAuth = null;
			layoutType = null;
			clientType = null;
			javaClientPackages = null;
			bandwidthPreference = null;
			reconnectAtLoginAction = null;
			reconnectButtonAction = null;
			logoffApps = null;
			currentTab = null;
			locale = null;
			loginDomainPreference = null;
			forcedClient = null;
			showSearch = null;
			showHints = null;
			clearTypeRemoting = null;
			currentFolders = null;
			viewStyles = null;
			compactViewStyle = null;
		}

		/// <summary>
		/// The fields are nulled and then all overwritten by copyFrom, so the result matches
		/// whatever UserPreferencesStore.deserialize returns, null fields included.
		/// </summary>
		public UserPreferences(java.util.Map prefs)
		{
			authMethod = null;
			appDisplaySizePreference = null;
			keyPassthrough = null;
			colorDepthPreference = null;
			audioQualityPreference = null;
			printerEnabled = null;
			specialFolderRedirectionEnabled = null;
			virtualCOMPortEnabled = null;
			rememberFolder = null;
			useSilentAuth = null;
			layoutType = null;
			clientType = null;
			javaClientPackages = null;
			bandwidthPreference = null;
			reconnectAtLoginAction = null;
			reconnectButtonAction = null;
			logoffApps = null;
			currentTab = null;
			locale = null;
			loginDomainPreference = null;
			forcedClient = null;
			showSearch = null;
			showHints = null;
			clearTypeRemoting = null;
			currentFolders = null;
			viewStyles = null;
			compactViewStyle = null;
			copyFrom(com.obrotro.wi.UserPreferencesStore.deserialize(prefs));
		}

		/// <summary>
		/// Fields the configuration does not supply stay null: authMethod, currentTab, locale,
		/// loginDomainPreference, forcedClient, currentFolders and viewStyles. Each flag read here
		/// is boxed with new java.lang.Boolean, so it is never null, unlike getDefaults, which
		/// leaves specialFolderRedirectionEnabled and useSilentAuth null.
		/// </summary>
		public UserPreferences(com.obrotro.wi.config.WIConfiguration config)
		{
			authMethod = null;
			appDisplaySizePreference = null;
			keyPassthrough = null;
			colorDepthPreference = null;
			audioQualityPreference = null;
			printerEnabled = null;
			specialFolderRedirectionEnabled = null;
			virtualCOMPortEnabled = null;
			rememberFolder = null;
			useSilentAuth = null;
			layoutType = null;
			clientType = null;
			javaClientPackages = null;
			bandwidthPreference = null;
			reconnectAtLoginAction = null;
			reconnectButtonAction = null;
			logoffApps = null;
			currentTab = null;
			locale = null;
			loginDomainPreference = null;
			forcedClient = null;
			showSearch = null;
			showHints = null;
			clearTypeRemoting = null;
			currentFolders = null;
			viewStyles = null;
			compactViewStyle = null;
			// A new set is created and filled, so the instance holds its own set rather than the
			// collection the configuration returned.
			javaClientPackages = new java.util.HashSet();
			Sets.addAll(javaClientPackages, config.getClientDeploymentConfiguration().getJavaClientConfig().getSelectedPackages());
			clientType = config.getClientDeploymentConfiguration().getDefaultClient();
			bandwidthPreference = config.getClientConnectionConfiguration().getDefaultBandwidthProfile();
			colorDepthPreference = config.getClientConnectionConfiguration().getDefaultColorDepth();
			audioQualityPreference = config.getClientConnectionConfiguration().getDefaultAudioQuality();
			printerEnabled = new java.lang.Boolean(config.getClientConnectionConfiguration().getDefaultPrinterMapping());
			specialFolderRedirectionEnabled = new java.lang.Boolean(config.getClientConnectionConfiguration().getSpecialFolderRedirectionEnabled());
			appDisplaySizePreference = config.getClientConnectionConfiguration().getDefaultWindowSize();
			virtualCOMPortEnabled = new java.lang.Boolean(config.getClientConnectionConfiguration().getVirtualCOMEnabled());
			keyPassthrough = config.getClientConnectionConfiguration().getKeyPassthrough();
			layoutType = config.getUIConfiguration().getSiteLayout();
			reconnectAtLoginAction = config.getWorkspaceControlConfiguration().getReconnectAtLogin();
			reconnectButtonAction = config.getWorkspaceControlConfiguration().getReconnectButton();
			rememberFolder = new java.lang.Boolean(config.getUIConfiguration().getPersistFolderLocation());
			logoffApps = new java.lang.Boolean(config.getWorkspaceControlConfiguration().getLogOffAppsEnabled());
			compactViewStyle = config.getUIConfiguration().getDefaultCompactViewStyle();
			showSearch = new java.lang.Boolean(config.getUIConfiguration().getShowSearch());
			showHints = new java.lang.Boolean(config.getUIConfiguration().getShowHints());
			clearTypeRemoting = new java.lang.Boolean(config.getClearTypeRemotingConfiguration().getAllowClearTypeRemoting());
			useSilentAuth = new java.lang.Boolean(config.getAuthenticationConfiguration().getAutoLoginDefault());
		}

		/// <summary>
		/// Same null start as the other constructors, then copyFrom. restrictedBy relies on this
		/// copy owning its view-styles map, because filterViewStyles removes entries from it in
		/// place.
		/// </summary>
		public UserPreferences(com.obrotro.wi.UserPreferences toCopy)
		{
			authMethod = null;
			appDisplaySizePreference = null;
			keyPassthrough = null;
			colorDepthPreference = null;
			audioQualityPreference = null;
			printerEnabled = null;
			specialFolderRedirectionEnabled = null;
			virtualCOMPortEnabled = null;
			rememberFolder = null;
			useSilentAuth = null;
			layoutType = null;
			clientType = null;
			javaClientPackages = null;
			bandwidthPreference = null;
			reconnectAtLoginAction = null;
			reconnectButtonAction = null;
			logoffApps = null;
			currentTab = null;
			locale = null;
			loginDomainPreference = null;
			forcedClient = null;
			showSearch = null;
			showHints = null;
			clearTypeRemoting = null;
			currentFolders = null;
			viewStyles = null;
			compactViewStyle = null;
			copyFrom(toCopy);
		}

		/// <summary>
		/// Builds a new instance on every call, so a caller may change the result freely. Several
		/// fields are left null, among them specialFolderRedirectionEnabled, useSilentAuth,
		/// bandwidthPreference, locale, loginDomainPreference and viewStyles. When this instance is
		/// the defaults argument of restrictedBy, any of those fields the filter forbids is cleared
		/// to null.
		/// </summary>
		public static com.obrotro.wi.UserPreferences getDefaults()
		{
			UserPreferences defaults;
			defaults = new UserPreferences();
			defaults.authMethod = WIAuthType.EXPLICIT;
			defaults.appDisplaySizePreference = AppDisplaySizePreference.NO_PREFERENCE;
			defaults.keyPassthrough = KeyPassthroughOption.FULL_SCREEN_ONLY;
			defaults.colorDepthPreference = ColorDepthPreference.NO_PREFERENCE;
			defaults.audioQualityPreference = AudioQualityPreference.NO_PREFERENCE;
			defaults.printerEnabled = java.lang.Boolean.TRUE;
			defaults.specialFolderRedirectionEnabled = null;
			defaults.virtualCOMPortEnabled = java.lang.Boolean.FALSE;
			defaults.rememberFolder = java.lang.Boolean.TRUE;
			defaults.useSilentAuth = null;
			defaults.layoutType = LayoutType.AUTO;
			defaults.clientType = MPSClientType.LOCAL_ICA;
			defaults.bandwidthPreference = null;
			defaults.reconnectAtLoginAction = ReconnectOption.DISCONNECTED_AND_ACTIVE;
			defaults.reconnectButtonAction = ReconnectOption.DISCONNECTED_AND_ACTIVE;
			defaults.logoffApps = java.lang.Boolean.TRUE;
			defaults.currentFolders = null;
			defaults.locale = null;
			defaults.javaClientPackages = new java.util.HashSet();
			defaults.javaClientPackages.addAll(java.util.Arrays.asList(DEFAULT_JAVA_PACKAGES));
			defaults.loginDomainPreference = null;
			defaults.forcedClient = java.lang.Boolean.FALSE;
			defaults.viewStyles = null;
			defaults.compactViewStyle = CompactApplicationView.LIST;
			defaults.showSearch = java.lang.Boolean.TRUE;
			defaults.showHints = java.lang.Boolean.TRUE;
			defaults.clearTypeRemoting = java.lang.Boolean.TRUE;
			defaults.currentTab = null;
			return defaults;
		}

		public virtual com.obrotro.wi.types.WIAuthType getAuthMethod()
		{
			return authMethod;
		}

		public virtual void setAuthMethod(com.obrotro.wi.types.WIAuthType value)
		{
			authMethod = value;
		}

		public virtual com.obrotro.wi.types.AppDisplaySizePreference getAppDisplaySizePreference()
		{
			return appDisplaySizePreference;
		}

		/// <summary>
		/// Returns false when no display size preference is set; otherwise the result is whatever
		/// isSeamless reports for the preference.
		/// </summary>
		public virtual System.Boolean getUseSeamless()
		{
			return appDisplaySizePreference != null && appDisplaySizePreference.isSeamless();
		}

		public virtual void setAppDisplaySizePreference(com.obrotro.wi.types.AppDisplaySizePreference value)
		{
			appDisplaySizePreference = value;
		}

		public virtual java.lang.Boolean getVirtualCOMPortEnabled()
		{
			return virtualCOMPortEnabled;
		}

		public virtual void setVirtualCOMPortEnabled(java.lang.Boolean value)
		{
			virtualCOMPortEnabled = value;
		}

		public virtual java.lang.Boolean getPrinterEnabled()
		{
			return printerEnabled;
		}

		public virtual void setPrinterEnabled(java.lang.Boolean value)
		{
			printerEnabled = value;
		}

		public virtual java.lang.Boolean getSpecialFolderRedirectionEnabled()
		{
			return specialFolderRedirectionEnabled;
		}

		public virtual void setSpecialFolderRedirectionEnabled(java.lang.Boolean value)
		{
			specialFolderRedirectionEnabled = value;
		}

		public virtual com.obrotro.wing.types.KeyPassthroughOption getKeyPassthrough()
		{
			return keyPassthrough;
		}

		public virtual void setKeyPassthrough(com.obrotro.wing.types.KeyPassthroughOption value)
		{
			keyPassthrough = value;
		}

		public virtual com.obrotro.wi.types.ColorDepthPreference getColorDepthPreference()
		{
			return colorDepthPreference;
		}

		public virtual void setColorDepthPreference(com.obrotro.wi.types.ColorDepthPreference value)
		{
			colorDepthPreference = value;
		}

		public virtual com.obrotro.wi.types.AudioQualityPreference getAudioQualityPreference()
		{
			return audioQualityPreference;
		}

		public virtual void setAudioQualityPreference(com.obrotro.wi.types.AudioQualityPreference value)
		{
			audioQualityPreference = value;
		}

		public virtual java.lang.Boolean getRememberFolder()
		{
			return rememberFolder;
		}

		public virtual void setRememberFolder(java.lang.Boolean value)
		{
			rememberFolder = value;
		}

		public virtual java.lang.Boolean getUseSilentAuth()
		{
			return useSilentAuth;
		}

		public virtual void setUseSilentAuth(java.lang.Boolean value)
		{
			useSilentAuth = value;
		}

		public virtual com.obrotro.wi.types.LayoutType getLayoutType()
		{
			return layoutType;
		}

		public virtual void setLayoutType(com.obrotro.wi.types.LayoutType value)
		{
			layoutType = value;
		}

		public virtual com.obrotro.wi.types.MPSClientType getClientType()
		{
			return clientType;
		}

		public virtual void setClientType(com.obrotro.wi.types.MPSClientType value)
		{
			clientType = value;
		}

		/// <summary>
		/// Returns the field itself, so adding to or removing from the returned set changes this
		/// instance.
		/// </summary>
		public virtual java.util.Set getJavaClientPackages()
		{
			return javaClientPackages;
		}

		/// <summary>
		/// Stores the caller's set by reference; later edits to that set show up here until
		/// copyFrom or another setter replaces it.
		/// </summary>
		public virtual void setJavaClientPackages(java.util.Set value)
		{
			javaClientPackages = value;
		}

		public virtual com.obrotro.wi.types.BandwidthProfilePreference getBandwidthProfilePreference()
		{
			return bandwidthPreference;
		}

		/// <summary>
		/// restrictedBy calls this setter when the filter forbids the bandwidth choice; the getter
		/// that pairs with it is getBandwidthProfilePreference.
		/// </summary>
		public virtual void setBandwidthBandwidthProfilePreference(com.obrotro.wi.types.BandwidthProfilePreference value)
		{
			bandwidthPreference = value;
		}

		public virtual com.obrotro.wi.types.ReconnectOption getReconnectAtLoginAction()
		{
			return reconnectAtLoginAction;
		}

		public virtual void setReconnectAtLoginAction(com.obrotro.wi.types.ReconnectOption value)
		{
			reconnectAtLoginAction = value;
		}

		public virtual com.obrotro.wi.types.ReconnectOption getReconnectButtonAction()
		{
			return reconnectButtonAction;
		}

		public virtual void setReconnectButtonAction(com.obrotro.wi.types.ReconnectOption value)
		{
			reconnectButtonAction = value;
		}

		public virtual java.lang.Boolean getLogoffApps()
		{
			return logoffApps;
		}

		public virtual void setLogoffApps(java.lang.Boolean value)
		{
			logoffApps = value;
		}

		/// <summary>
		/// Returns the live map; overriddenBy may also put this same map into a merged instance.
		/// </summary>
		public virtual java.util.HashMap getCurrentFolders()
		{
			return currentFolders;
		}

		public virtual void setCurrentFolders(java.util.HashMap value)
		{
			currentFolders = value;
		}

		public virtual java.util.Locale getLocale()
		{
			return locale;
		}

		public virtual void setLocale(java.util.Locale value)
		{
			locale = value;
		}

		public virtual java.lang.Boolean getForcedClient()
		{
			return forcedClient;
		}

		public virtual void setForcedClient(java.lang.Boolean value)
		{
			forcedClient = value;
		}

		public virtual java.util.HashMap getViewStyles()
		{
			return viewStyles;
		}

		public virtual void setViewStyles(java.util.HashMap value)
		{
			viewStyles = value;
		}

		public virtual com.obrotro.wi.types.CompactApplicationView getCompactViewStyle()
		{
			return compactViewStyle;
		}

		public virtual void setCompactViewStyle(com.obrotro.wi.types.CompactApplicationView value)
		{
			compactViewStyle = value;
		}

		public virtual java.lang.Boolean getShowSearch()
		{
			return showSearch;
		}

		public virtual void setShowSearch(java.lang.Boolean value)
		{
			showSearch = value;
		}

		public virtual java.lang.Boolean getShowHints()
		{
			return showHints;
		}

		public virtual void setShowHints(java.lang.Boolean value)
		{
			showHints = value;
		}

		/// <summary>
		/// This field is written only by the constructors, getDefaults, copyFrom, overriddenBy and
		/// restrictedBy. updateAccessPrefs maps it to a font smoothing setting.
		/// </summary>
		public virtual java.lang.Boolean getAllowClearTypeRemoting()
		{
			return clearTypeRemoting;
		}

		/// <summary>
		/// Returns a copy in which every field the filter does not permit is reset to the value in
		/// defaults; this instance is not changed. When a field is replaced, a null in defaults
		/// replaces the user's value with null.
		/// </summary>
		public virtual com.obrotro.wi.UserPreferences restrictedBy(com.obrotro.wi.UserPreferencesFilter filter, com.obrotro.wi.UserPreferences defaults)
		{
			com.obrotro.wi.UserPreferences restricted;
			// All later changes go to this copy. It owns its package set and maps through
			// copyFrom, so the instance the method was called on keeps its values.
			restricted = new UserPreferences(this);
			// A null set of allowed methods lets any auth method through. With a set given, a
			// method that is not in it, null included, is replaced by the default's method.
			if (filter.getAllowedAuthMethods() != null)
			{
				if (!filter.getAllowedAuthMethods().contains(restricted.getAuthMethod()))
				{
					restricted.setAuthMethod(defaults.getAuthMethod());
				}
			}
			if (!filter.getAllowWindowSize())
			{
				restricted.setAppDisplaySizePreference(defaults.getAppDisplaySizePreference());
			}
			if (!filter.getAllowKeyPassthrough())
			{
				restricted.setKeyPassthrough(defaults.getKeyPassthrough());
			}
			if (!filter.getAllowWindowColors())
			{
				restricted.setColorDepthPreference(defaults.getColorDepthPreference());
			}
			if (!filter.getAllowAudio())
			{
				restricted.setAudioQualityPreference(defaults.getAudioQualityPreference());
			}
			if (!filter.getAllowPrinterMapping())
			{
				restricted.setPrinterEnabled(defaults.getPrinterEnabled());
			}
			if (!filter.getAllowSpecialFolderRedirection())
			{
				restricted.setSpecialFolderRedirectionEnabled(defaults.getSpecialFolderRedirectionEnabled());
			}
			if (!filter.getAllowVirtualCOM())
			{
				restricted.setVirtualCOMPortEnabled(defaults.getVirtualCOMPortEnabled());
			}
			if (!filter.getAllowLayout())
			{
				restricted.setLayoutType(defaults.getLayoutType());
			}
			// Clients are checked at two levels. A false allow flag resets the client type
			// whatever it is. With the flag true, a non-null allowed-clients set still acts as a
			// whitelist. For example, the flag true, the allowed set {LOCAL_ICA} and another
			// chosen client type give the default's client type.
			if (!filter.getAllowClients())
			{
				restricted.setClientType(defaults.getClientType());
			}
			else
			{
				if (filter.getAllowedClients() != null)
				{
					if (!filter.getAllowedClients().contains(restricted.getClientType()))
					{
						restricted.setClientType(defaults.getClientType());
					}
				}
			}
			// Copies the default package set so that later edits to restricted do not change defaults. Null
			// in defaults stays null.
			if (!filter.getAllowJICAPackages())
			{
				if (defaults.getJavaClientPackages() == null)
				{
					restricted.setJavaClientPackages(null);
				}
				else
				{
					java.util.HashSet newSet = new java.util.HashSet();
					Sets.addAll(newSet, defaults.getJavaClientPackages());
					restricted.setJavaClientPackages(newSet);
				}
			}
			if (!filter.getAllowBandwidth())
			{
				restricted.setBandwidthBandwidthProfilePreference(defaults.getBandwidthProfilePreference());
			}
			if (!filter.getAllowReconnectAtLoginAction())
			{
				restricted.setReconnectAtLoginAction(defaults.getReconnectAtLoginAction());
			}
			if (!filter.getAllowReconnectButtonAction())
			{
				restricted.setReconnectButtonAction(defaults.getReconnectButtonAction());
			}
			if (!filter.getAllowLogoffAction())
			{
				restricted.setLogoffApps(defaults.getLogoffApps());
			}
			if (!filter.getAllowLocale())
			{
				restricted.setLocale(defaults.getLocale());
			}
			if (!filter.getAllowRememberFolder())
			{
				restricted.rememberFolder = defaults.rememberFolder;
			}
			if (!filter.getAllowSilentAuth())
			{
				restricted.useSilentAuth = defaults.useSilentAuth;
			}
			if (!filter.getAllowLoginDomainPreference())
			{
				// A forbidden login domain choice takes the default's domain, which is null when
				// the defaults come from getDefaults.
				restricted.setLoginDomainPreference(defaults.getLoginDomainPreference());
			}
			if (!filter.getAllowUserToForceClients())
			{
				restricted.setForcedClient(defaults.getForcedClient());
			}
			// restricted has its own copy of the view-styles map, so this instance's map is left as it is.
			filterViewStyles(restricted.viewStyles, filter.getAllowedViewStyles());
			// Unlike most checks here, this one has no allow flag or null guard, so the filter
			// must supply a non-null compact view style set. If restricted.compactViewStyle is null, it is
			// replaced unless the set contains null.
			if (!filter.getAllowedCompactViewStyles().contains(restricted.compactViewStyle))
			{
				restricted.compactViewStyle = defaults.compactViewStyle;
			}
			// The last three flags are assigned directly. Like every other reset here, each takes
			// the default's value even when that value is null.
			if (!filter.getAllowShowSearch())
			{
				restricted.showSearch = defaults.showSearch;
			}
			if (!filter.getAllowShowHints())
			{
				restricted.showHints = defaults.showHints;
			}
			if (!filter.getAllowClearTypeRemoting())
			{
				restricted.clearTypeRemoting = defaults.clearTypeRemoting;
			}
			return restricted;
		}

		/// <summary>
		/// Removes, in place, each entry whose value is not in allowed. A null map is left alone,
		/// and a null allowed set empties the map. For example, a map {k1→X, k2→Y} with allowed {X}
		/// ends as {k1→X}. Entries are removed through the iterator because changing a
		/// java.util.HashMap's key set any other way during iteration throws
		/// ConcurrentModificationException.
		/// </summary>
		private void filterViewStyles(java.util.Map actual, java.util.Set allowed)
		{
			if (actual == null)
			{
				return;
			}
			if (allowed == null)
			{
				actual.clear();
				return;
			}
			java.util.Iterator itr;
			itr = actual.keySet().iterator();
			while (itr.hasNext())
			{
				System.Object key;
				key = itr.next();
				if (!allowed.contains(actual.get(key)))
				{
					itr.remove();
				}
			}
		}

		/// <summary>
		/// Values set in overrides win, and any field that is null there is taken from this
		/// instance. Example: overrides with only layoutType set yields this instance's values with
		/// that one layout. The package set is copied, but currentFolders and viewStyles taken from
		/// this instance are shared by reference.
		/// </summary>
		public virtual com.obrotro.wi.UserPreferences overriddenBy(com.obrotro.wi.UserPreferences overrides)
		{
			UserPreferences merged;
			// merged starts as a full copy of overrides, so every non-null field of overrides is
			// already in place and each check below only fills a gap from this instance.
			merged = new UserPreferences(overrides);
			if (merged.authMethod == null)
			{
				merged.authMethod = authMethod;
			}
			if (merged.appDisplaySizePreference == null)
			{
				merged.appDisplaySizePreference = appDisplaySizePreference;
			}
			if (merged.colorDepthPreference == null)
			{
				merged.colorDepthPreference = colorDepthPreference;
			}
			if (merged.audioQualityPreference == null)
			{
				merged.audioQualityPreference = audioQualityPreference;
			}
			if (merged.printerEnabled == null)
			{
				merged.printerEnabled = printerEnabled;
			}
			if (merged.specialFolderRedirectionEnabled == null)
			{
				merged.specialFolderRedirectionEnabled = specialFolderRedirectionEnabled;
			}
			if (merged.virtualCOMPortEnabled == null)
			{
				merged.virtualCOMPortEnabled = virtualCOMPortEnabled;
			}
			if (merged.rememberFolder == null)
			{
				merged.rememberFolder = rememberFolder;
			}
			if (merged.useSilentAuth == null)
			{
				merged.useSilentAuth = useSilentAuth;
			}
			if (merged.layoutType == null)
			{
				merged.layoutType = layoutType;
			}
			if (merged.clientType == null)
			{
				merged.clientType = clientType;
			}
			// An empty but non-null set in overrides wins outright and is not joined with this
			// instance's packages. When both sets are null the result stays null, and otherwise
			// this instance's set is copied, not shared.
			if (merged.javaClientPackages == null)
			{
				if (javaClientPackages != null)
				{
					merged.javaClientPackages = new java.util.HashSet();
					Sets.addAll(merged.javaClientPackages, javaClientPackages);
				}
			}
			// keyPassthrough is merged here, out of declaration order; the order has no effect,
			// since each field is handled on its own.
			if (merged.keyPassthrough == null)
			{
				merged.keyPassthrough = keyPassthrough;
			}
			if (merged.bandwidthPreference == null)
			{
				merged.bandwidthPreference = bandwidthPreference;
			}
			if (merged.reconnectAtLoginAction == null)
			{
				merged.reconnectAtLoginAction = reconnectAtLoginAction;
			}
			if (merged.reconnectButtonAction == null)
			{
				merged.reconnectButtonAction = reconnectButtonAction;
			}
			if (merged.logoffApps == null)
			{
				merged.logoffApps = logoffApps;
			}
			if (merged.currentFolders == null)
			{
				merged.currentFolders = currentFolders;
			}
			if (merged.locale == null)
			{
				merged.locale = locale;
			}
			if (merged.loginDomainPreference == null)
			{
				merged.loginDomainPreference = loginDomainPreference;
			}
			if (merged.forcedClient == null)
			{
				merged.forcedClient = forcedClient;
			}
			if (merged.viewStyles == null)
			{
				merged.viewStyles = viewStyles;
			}
			if (merged.compactViewStyle == null)
			{
				merged.compactViewStyle = compactViewStyle;
			}
			if (merged.showSearch == null)
			{
				merged.showSearch = showSearch;
			}
			if (merged.showHints == null)
			{
				merged.showHints = showHints;
			}
			if (merged.clearTypeRemoting == null)
			{
				merged.clearTypeRemoting = clearTypeRemoting;
			}
			// currentTab is merged as well, so a tab stored only in the base instance survives the
			// merge.
			if (merged.currentTab == null)
			{
				merged.currentTab = currentTab;
			}
			return merged;
		}

		/// <summary>
		/// Overwrites every field, including nulls. javaClientPackages, currentFolders and viewStyles
		/// get their own collections; the remaining references are shared with toCopy.
		/// </summary>
		public virtual void copyFrom(com.obrotro.wi.UserPreferences toCopy)
		{
			authMethod = toCopy.authMethod;
			appDisplaySizePreference = toCopy.appDisplaySizePreference;
			keyPassthrough = toCopy.keyPassthrough;
			colorDepthPreference = toCopy.colorDepthPreference;
			audioQualityPreference = toCopy.audioQualityPreference;
			printerEnabled = toCopy.printerEnabled;
			specialFolderRedirectionEnabled = toCopy.specialFolderRedirectionEnabled;
			virtualCOMPortEnabled = toCopy.virtualCOMPortEnabled;
			rememberFolder = toCopy.rememberFolder;
			useSilentAuth = toCopy.useSilentAuth;
			layoutType = toCopy.layoutType;
			clientType = toCopy.clientType;
			bandwidthPreference = toCopy.bandwidthPreference;
			reconnectAtLoginAction = toCopy.reconnectAtLoginAction;
			reconnectButtonAction = toCopy.reconnectButtonAction;
			logoffApps = toCopy.logoffApps;
			// new HashMap(map) makes a shallow copy: the mappings are new, but each key and value
			// is the same object as in toCopy.
			currentFolders = toCopy.currentFolders == null ? null : new java.util.HashMap(toCopy.currentFolders);
			locale = toCopy.locale;
			// An empty set in toCopy gives an empty set here, and a null set gives null, so copies
			// keep the difference between the two.
			if (toCopy.javaClientPackages != null)
			{
				javaClientPackages = new java.util.HashSet();
				Sets.addAll(javaClientPackages, toCopy.javaClientPackages);
			}
			else
			{
				javaClientPackages = null;
			}
			loginDomainPreference = toCopy.loginDomainPreference;
			forcedClient = toCopy.forcedClient;
			// Same shallow copy as currentFolders, which lets restrictedBy filter the copy's view
			// styles without touching toCopy's map.
			viewStyles = toCopy.viewStyles == null ? null : new java.util.HashMap(toCopy.viewStyles);
			compactViewStyle = toCopy.compactViewStyle;
			showSearch = toCopy.showSearch;
			showHints = toCopy.showHints;
			clearTypeRemoting = toCopy.clearTypeRemoting;
			currentTab = toCopy.currentTab;
		}

		/// <summary>
		/// Writes the connection settings into dest. Each preference wrapper is converted to its
		/// wing type, and a null wrapper passes on null. The plain Boolean flags and the locale are
		/// passed through as they are, null included.
		/// </summary>
		public virtual void updateAccessPrefs(com.obrotro.wing.AccessPrefs dest)
		{
			dest.setKeyPassthroughOption(getKeyPassthrough());
			dest.setBandwidthProfile(bandwidthPreference == null ? null : bandwidthPreference.toBandwidthProfile());
			dest.setPrinterEnabled(getPrinterEnabled());
			dest.setSpecialFolderRedirectionEnabled(getSpecialFolderRedirectionEnabled());
			dest.setVirtualCOMPortEnabled(getVirtualCOMPortEnabled());
			// The COM port flag is TRUE only when virtualCOMPortEnabled is exactly TRUE; FALSE and
			// null both pass null rather than FALSE.
			dest.setCOMPortEnabled(!java.lang.Boolean.TRUE.Equals(getVirtualCOMPortEnabled()) ? null : java.lang.Boolean.TRUE);
			dest.setLocale(locale);
			dest.setAppDisplaySize(appDisplaySizePreference == null ? null : appDisplaySizePreference.toAppDisplaySize());
			dest.setColorDepth(colorDepthPreference == null ? null : colorDepthPreference.toColorDepth());
			dest.setAudioQuality(audioQualityPreference == null ? null : audioQualityPreference.toAudioQuality());
			// Only an explicit TRUE selects FONT_SMOOTHING_CLIENT_DEFAULT. FALSE and null both
			// select FONT_SMOOTHING_NONE, so an unset value turns font smoothing off here instead
			// of being left unset.
			dest.setAllowClearTypeRemoting(!java.lang.Boolean.TRUE.Equals(getAllowClearTypeRemoting()) ? com.obrotro.wing.types.ClearTypeRemoting.FONT_SMOOTHING_NONE : com.obrotro.wing.types.ClearTypeRemoting.FONT_SMOOTHING_CLIENT_DEFAULT);
		}

		public virtual System.String getLoginDomainPreference()
		{
			return loginDomainPreference;
		}

		public virtual void setLoginDomainPreference(System.String value)
		{
			loginDomainPreference = value;
		}

		public virtual System.String getCurrentTab()
		{
			return currentTab;
		}

		public virtual void setCurrentTab(System.String value)
		{
			currentTab = value;
		}

		/// <summary>
		/// putAll adds or replaces the keys that serialize returns; keys already in dest that
		/// serialize does not produce are left in place.
		/// </summary>
		public virtual void saveTo(java.util.Map dest)
		{
			dest.putAll(com.obrotro.wi.UserPreferencesStore.serialize(this));
		}

		/// <summary>
		/// Builds one "Label: value" line, ended by a newline, for each field it lists.
		/// StringBuffer.append writes a null field as the text "null".
		/// </summary>
		public override System.String ToString()
		{
			return new java.lang.StringBuffer().append("Auth Method: ").append(authMethod).append("\n").append("App Display Size Preference: ").append(appDisplaySizePreference).append("\n").append("Windows Key Passthrough: ").append(keyPassthrough).append("\n").append("Color Depth Preference: ").append(colorDepthPreference).append("\n").append("Audio Quality Preference: ").append(audioQualityPreference).append("\n").append("Printer Mapping: ").append(printerEnabled).append("\n").append("Special Folder Redirection: ").append(specialFolderRedirectionEnabled).append("\n").append("Virtual COM Port Emulation: ").append(virtualCOMPortEnabled).append("\n").append("Remember Folder: ").append(rememberFolder).append("\n").append("Silent Authentication: ").append(useSilentAuth).append("\n").append("Layout Type: ").append(layoutType).append("\n").append("Client Type: ").append(clientType).append("\n").append("Java Packages: ").append(javaClientPackages).append("\n").append("Bandwidth: ").append(bandwidthPreference).append("\n").append("Reconnect At Login: ").append(reconnectAtLoginAction).append("\n").append("Reconnect Button: ").append(reconnectButtonAction).append("\n").append("Logoff Apps: ").append(logoffApps).append("\n").append("Current Folders: ").append(currentFolders).append("\n").append("Locale: ").append(locale).append("\n").append("Prefered Login Domain: ").append(loginDomainPreference).append("\n").append("Forced Client: ").append(forcedClient).append("\n").append("View Styles: ").append(viewStyles).append("\n").append("Compact View Style: ").append(compactViewStyle).append("\n").append("Show Search: ").append(showSearch).append("\n").append("Show Hints: ").append(showHints).append("\n").append("Current Tab: ").append(currentTab).append("\n").ToString();
		}
	}

}
