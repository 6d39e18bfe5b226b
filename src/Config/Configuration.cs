namespace com.obrotro.wi.config {
	using System;
	using Locale = java.util.Locale;
	using ConnectionRoutingPolicy = com.obrotro.wing.config.ConnectionRoutingPolicy;
	using ClientProxyPolicy = com.obrotro.wing.config.ClientProxyPolicy;
	using GlobalConfiguration = com.obrotro.wing.config.GlobalConfiguration;
	using MPSFarmConfig = com.obrotro.wing.config.MPSFarmConfig;
	/// <summary> <p>
	/// Contains all configuration data for the MPS.
	/// </p>
	/// 
	/// </summary>
	public abstract class Configuration {
		public Configuration() {
			version = null;
			// English is the starting default locale until setDefaultLocale is called.
			defaultLocale = Locale.ENGLISH;
			siteId = null;
			// Settings stay null until setSettings is called, so getSettings may return null.
			settings = null;
			farmGroups = new java.util.HashMap();
			globalConfig = new GlobalConfiguration();
			mpsFarms = new java.util.ArrayList();
			recoveryMpsFarms = new java.util.ArrayList();
			dmzRoutingPolicy = new ConnectionRoutingPolicy();
			clientProxyPolicy = new ClientProxyPolicy();
			dlConfig = new DiagnosticLoggerConfiguration();
			authConfig = new AuthenticationConfiguration();
		}
		/// <summary> Returns true if roaming user feature is enabled.
		/// 
		/// </summary>
		/// <returns> boolean true if farm group has information
		/// 
		/// </returns>
		public virtual bool isRoamingUserEnabled() {
			// Roaming is on as soon as any farm has been added with addFarmGroups, whatever its
			// group set holds, including an empty or null set.
			return !this.farmGroups.isEmpty();
		}
		/// <summary> Returns true if disaster recovery is enabled.
		/// 
		/// </summary>
		/// <returns> boolean true if recovery farm is configured
		/// 
		/// </returns>
		public virtual bool isDisasterRecoveryEnabled() {
			// Disaster recovery depends only on whether the recovery list has entries, so it can
			// be switched on through addRecoveryMPSFarmConfig or through the list returned by the
			// getter.
			return !this.recoveryMpsFarms.isEmpty();
		}
		/// <summary> Adds a farm as a roamed farm.  Since this configuration should be
		/// created serially (i.e. in response to a request), no synchronization
		/// is required.
		/// 
		/// </summary>
		/// <param name="farmName">  the name of the location farm
		/// </param>
		/// <param name="groups">    the set of groups to which this farm belongs
		/// 
		/// </param>
		public virtual void addFarmGroups(System.String farmName, java.util.Set groups) {
			// A second call with the same farm name replaces its earlier group set.
			this.farmGroups.put(farmName, groups);
		}
		/// <summary> </summary>
		/// <returns> farmGroups
		/// </returns>
		public virtual java.util.Map getFarmGroups() {
			return farmGroups;
		}
		/// <summary> </summary>
		/// <returns> version
		/// </returns>
		public virtual System.String getVersion() {
			return version;
		}
		/// <summary> </summary>
		/// <param name="v">
		/// </param>
		public virtual void setVersion(System.String v) {
			version = v;
		}
		/// <summary> </summary>
		/// <returns> defaultLocale
		/// </returns>
		public virtual Locale getDefaultLocale() {
			return defaultLocale;
		}
		/// <summary> </summary>
		/// <param name="l">
		/// </param>
		public virtual void setDefaultLocale(Locale l) {
			defaultLocale = l;
		}
		/// <summary> </summary>
		/// <returns> siteId
		/// </returns>
		public virtual System.String getSiteId() {
			return siteId;
		}
		/// <summary> </summary>
		/// <param name="id">
		/// </param>
		public virtual void setSiteId(System.String id) {
			siteId = id;
		}
		/// <summary> </summary>
		/// <returns> settings
		/// </returns>
		public virtual java.util.Map getSettings() {
			return settings;
		}
		/// <summary> </summary>
		/// <param name="s">
		/// </param>
		public virtual void setSettings(java.util.Map s) {
			settings = s;
		}
		/// <summary> </summary>
		/// <returns> GlobalConfiguration
		/// </returns>
		public virtual GlobalConfiguration getGlobalConfig() {
			return globalConfig;
		}
		/// <summary> Returns the MPS farm config </summary>
		public virtual java.util.List getMPSFarmConfigs() {
			// This returns the live list, so callers that change it change the configuration.
			return mpsFarms;
		}
		/// <summary> Returns the recovery farm configs </summary>
		public virtual java.util.List getRecoveryMPSFarmConfigs() {
			return recoveryMpsFarms;
		}
		/// <summary> Sets the MPS farm config </summary>
		public virtual void setMPSFarmConfigs(java.util.List farmList) {
			// The farm lists are never null, which is why isDisasterRecoveryEnabled and the add
			// methods can call them without a null check.
			if (farmList == null) {
				throw new java.lang.IllegalArgumentException("Farm list must be non-null");
			}
			this.mpsFarms = farmList;
		}
		/// <summary> Sets the Recovery farm config </summary>
		public virtual void setRecoveryMPSFarmConfigs(java.util.List farmList) {
			if (farmList == null) {
				throw new java.lang.IllegalArgumentException("Farm list must be non-null");
			}
			this.recoveryMpsFarms = farmList;
		}
		/// <summary> Adds an MPSFarmConfig to the configuration </summary>
		public virtual void addMPSFarmConfig(MPSFarmConfig config) {
			// Null configs and duplicates are not checked for here.
			this.mpsFarms.add(config);
		}
		/// <summary> Adds an Recovery MPSFarmConfig to the configuration </summary>
		public virtual void addRecoveryMPSFarmConfig(MPSFarmConfig config) {
			this.recoveryMpsFarms.add(config);
		}
		/// <summary> Returns the DMZ Routing policy </summary>
		public virtual ConnectionRoutingPolicy getDMZRoutingPolicy() {
			return this.dmzRoutingPolicy;
		}
		/// <summary> Returns the Client Proxy policy. </summary>
		public virtual ClientProxyPolicy getClientProxyPolicy() {
			return this.clientProxyPolicy;
		}
		/// <summary> Returns the DiagnosticLoggerConfiguration </summary>
		public virtual DiagnosticLoggerConfiguration getDiagnosticLoggerConfiguration() {
			return dlConfig;
		}
		/// <summary> Returns the AuthenticationConfiguration </summary>
		public virtual AuthenticationConfiguration getAuthenticationConfiguration() {
			return authConfig;
		}
		
		/// <summary> Returns a shallow copy of this configuration.</summary>
		public new virtual System.Object MemberwiseClone() {
			return base.MemberwiseClone();
		}
		private System.String version;
		private Locale defaultLocale;
		private System.String siteId;
		private java.util.Map settings;
		private java.util.Map farmGroups;
		private GlobalConfiguration globalConfig;
		private java.util.List mpsFarms;
		private java.util.List recoveryMpsFarms;
		private ConnectionRoutingPolicy dmzRoutingPolicy;
		private ClientProxyPolicy clientProxyPolicy;
		private DiagnosticLoggerConfiguration dlConfig;
		private AuthenticationConfiguration authConfig;
	}
}
