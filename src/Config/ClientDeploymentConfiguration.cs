namespace com.obrotro.wi.config {
	using System;
	using ClientPackageConfig = com.obrotro.wi.config.client.ClientPackageConfig;
	using JavaClient = com.obrotro.wi.config.client.JavaClient;
	using MPSClientType = com.obrotro.wi.types.MPSClientType;
	using ClientPlatform = com.obrotro.wi.types.ClientPlatform;
	using InstallCaptionState = com.obrotro.wi.types.InstallCaptionState;
	using JavaFallbackMode = com.obrotro.wi.types.JavaFallbackMode;
	using VersionNumber = com.obrotro.wi.util.VersionNumber;
	/// <summary> <p>
	/// Contains the rules and configuration pertaining to the client
	/// deployment options to be administrated to the user.
	/// </p>
	/// 
	/// </summary>
	public class ClientDeploymentConfiguration {
		public ClientDeploymentConfiguration() {
			legacyClientSupportEnabled = false;
			allowCustomizeJavaPackages = false;
			enableClientWizardAuto = true;
			enableClientDetectionForAG = true;
			upgradeClientsAtLogin = false;
			showInstallCaption = InstallCaptionState.AUTO;
			clientPackageConfigs = new java.util.HashMap();
			// This is the download link used until setClientDefaultUrl replaces it.
			clientDefaultUrl = "http://www.vendor.example/download";
			javaClientConfig = null;
			enabledClients = new java.util.ArrayList();
			javaFallbackMode = JavaFallbackMode.NONE;
			// create default package configs
			VersionNumber defaultClientVersion = null;
			// These flags are passed to the ClientPackageConfig constructor; only the two Windows
			// packages are built with showEULA set to true.
			System.Boolean windowsShowEULA = true;
			System.Boolean defaultShowEULA = false;
			System.Boolean defaultMui = true;
			// Every package except Java and streaming shares this identifier; the streaming
			// package has its own and the Java package has none.
			System.String defaultUuid = "238f6f83-b8b4-11cf-8771-00a024541ee3";
			System.String streamingUuid = "4384F3C5-4A9E-4E81-9AAE-4251C2813861";
			// Each platform is registered through addClientPackageConfig, so a later call for the
			// same platform replaces the entry rather than adding a second one.
			addClientPackageConfig(ClientPlatform.WIN32, new ClientPackageConfig("ObrotroOnlinePluginWeb.exe", "Windows", defaultMui, null, null, windowsShowEULA, defaultClientVersion, defaultUuid));
			addClientPackageConfig(ClientPlatform.STREAMING_WIN32, new ClientPackageConfig("ObrotroOfflinePlugin.exe", "Windows", defaultMui, null, null, windowsShowEULA, defaultClientVersion, streamingUuid));
			// The Java package is built with no version and no identifier, so code reading those
			// values for JAVA must handle null.
			addClientPackageConfig(ClientPlatform.JAVA, new ClientPackageConfig("JICA-coreN.jar", "Java", defaultMui, null, null, defaultShowEULA, null, null));
			// Only the Linux and Unix packages carry a fixed minimum version here; Windows and Mac
			// use the null defaultClientVersion.
			addClientPackageConfig(ClientPlatform.LINUX, new ClientPackageConfig("linuxx86-11.100.158406.tar.gz", "Linux", defaultMui, null, null, defaultShowEULA, new VersionNumber("11.100"), defaultUuid));
			addClientPackageConfig(ClientPlatform.MAC, new ClientPackageConfig("Obrotro online plug-in (web).dmg", "Mac", defaultMui, null, null, defaultShowEULA, defaultClientVersion, defaultUuid));
			// The Unix packages are the only ones built with false for the MUI flag.
			addClientPackageConfig(ClientPlatform.SOLARIS_X86, new ClientPackageConfig("solx86.tar.Z", "Unix", false, null, null, defaultShowEULA, new VersionNumber("8.5"), defaultUuid));
			addClientPackageConfig(ClientPlatform.SOLARIS_SPARC, new ClientPackageConfig("solaris.tar.Z", "Unix", false, null, null, defaultShowEULA, new VersionNumber("8.59"), defaultUuid));
			addClientPackageConfig(ClientPlatform.HP_UX, new ClientPackageConfig("hp.tar.Z", "Unix", false, null, null, defaultShowEULA, new VersionNumber("6.3"), defaultUuid));
			addClientPackageConfig(ClientPlatform.IBM_AIX, new ClientPackageConfig("ibm.tar.Z", "Unix", false, null, null, defaultShowEULA, new VersionNumber("6.3"), defaultUuid));
		}
		///
		/// <summary> Returns legacy client support enabled </summary>
		/// <returns> Boolean, true or false
		/// </returns>
		public virtual bool getLegacyClientSupportEnabled() {
			return legacyClientSupportEnabled;
		}
		///
		/// <summary> Sets Legacy Client Support setting </summary>
		/// <param name="supportEnabled">True to enable or False to disable
		/// </param>
		public virtual void setLegacyClientSupportEnabled(bool supportEnabled) {
			legacyClientSupportEnabled = supportEnabled;
		}
		///
		/// <summary> Returns if the client wizard is enabled </summary>
		/// <returns> Boolean, true or false
		/// </returns>
		public virtual bool getEnableClientWizardAuto() {
			return enableClientWizardAuto;
		}
		///
		/// <summary> Sets the value of enabling the client wizard automatically </summary>
		/// <param name="enable">
		/// True or False
		/// </param>
		public virtual void setEnableClientWizardAuto(bool enable) {
			enableClientWizardAuto = enable;
		}
		///
		/// <summary> Returns True if client detection is enabled, False otherwise </summary>
		/// <returns> Boolean, True if client detection is enabled
		/// and False if not
		/// </returns>
		public virtual bool getClientDetectionForAGEnabled() {
			return enableClientDetectionForAG;
		}
		///
		/// <summary> Sets the value of enabling client detection for AG </summary>
		/// <param name="value">
		/// True to enable the setting, False to disable it
		/// </param>
		public virtual void setClientDetectionForAGEnabled(bool value) {
			enableClientDetectionForAG = value;
		}
		///
		/// <summary> Returns if user defined install packages are allowed </summary>
		/// <returns> True if the user can select java client packages for install
		/// False otherwise
		/// </returns>
		public virtual bool getAllowCustomizeJavaPackages() {
			return allowCustomizeJavaPackages;
		}
		///
		/// <summary> Sets whether or not human users can customize java client package usage </summary>
		/// <param name="value">
		/// True to allow
		/// False to disallow, default
		/// </param>
		public virtual void setAllowCustomizeJavaPackages(bool value) {
			allowCustomizeJavaPackages = value;
		}
		/// <summary> get install caption display state </summary>
		public virtual InstallCaptionState getShowInstallCaption() {
			return showInstallCaption;
		}
		/// <summary> set the install caption display state </summary>
		public virtual void setShowInstallCaption(InstallCaptionState d) {
			showInstallCaption = d;
		}
		/// <summary> Returns the default client, which is the first
		/// enabled client.
		/// 
		/// </summary>
		/// <returns> the first enabled client, or null if none is enabled
		/// </returns>
		public virtual MPSClientType getDefaultClient() {
			MPSClientType result = null;
			// The first enabled client wins, so the order of calls to addEnabledClient decides the
			// default. With no enabled clients the result is null.
			if (enabledClients.size() > 0)
				result = (MPSClientType) enabledClients.get(0);
			
			return result;
		}
		/// <summary> Returns the ClientPackageConfig associated with the given platform
		/// </summary>
		/// <param name="platform">the platform to lookup in the package config set
		/// </param>
		public virtual ClientPackageConfig getClientPackageConfig(ClientPlatform platform) {
			// A platform that was never added returns null. A platform added with a null config
			// also returns null, because put accepts a null value.
			return (ClientPackageConfig) clientPackageConfigs.get(platform);
		}
		/// <summary> Returns a map of client platform to their package config.
		/// The map is independent of the model,
		/// so that the caller will be able to modify
		/// the structure without changing the set
		/// of client package configs accessible
		/// via a call to get
		/// </summary>
		public virtual java.util.Map getClientPackageConfigs() {
			// Copying the map lets callers add or remove entries without touching the stored map,
			// but the ClientPackageConfig objects inside are shared.
			return new java.util.HashMap(clientPackageConfigs);
		}
		/// <summary> Adds a client package config to the system.
		/// This effectively maps the given config to the given platform,
		/// such that future calls to getClientPackageConfig(platform)
		/// will return the given config.
		/// </summary>
		public virtual void addClientPackageConfig(ClientPlatform platform, ClientPackageConfig config) {
			// Null keys are refused here even though HashMap would accept them.
			if (platform == null)
				throw new java.lang.IllegalArgumentException("Can't have a null platform");
			
			// Any earlier config for the same platform is overwritten.
			clientPackageConfigs.put(platform, config);
		}
		/// <summary> Returns the default client download URL.</summary>
		/// <returns> clientDefaultUrl The current URL
		/// </returns>
		public virtual System.String getClientDefaultUrl() {
			return clientDefaultUrl;
		}
		/// <summary> Sets the default URL for downloading the
		/// Obrotro Access Essentials Client.
		/// </summary>
		/// <param name="clientDefaultUrl">The new default url
		/// </param>
		public virtual void setClientDefaultUrl(System.String clientDefaultUrl) {
			this.clientDefaultUrl = clientDefaultUrl;
		}
		/// <summary> </summary>
		/// <returns> java client config object
		/// </returns>
		public virtual JavaClient getJavaClientConfig() {
			return javaClientConfig;
		}
		/// <summary> </summary>
		/// <param name="jc">sets JAVA Client preference
		/// </param>
		public virtual void setJavaClientConfig(JavaClient jc) {
			javaClientConfig = jc;
		}
		/// <summary> Gets the RADE client config.  This method is a convenience
		/// wrapper to let us get the streaming win32 client package,
		/// and also allow calling code to pass in an rade client
		/// package config instead of the generic ClientPackageConfig.
		/// </summary>
		/// <returns> the rade client package config object
		/// </returns>
		public virtual ClientPackageConfig getRADEClientConfig() {
			// RADE is the STREAMING_WIN32 entry, so this getter and
			// getClientPackageConfig(STREAMING_WIN32) always return the same object.
			return getClientPackageConfig(ClientPlatform.STREAMING_WIN32);
		}
		/// <summary> Sets the RADE client config object
		/// </summary>
		/// <param name="rc">RADE client config object
		/// </param>
		public virtual void setRADEClientConfig(ClientPackageConfig rc) {
			// Passing null keeps the platform key but maps it to null.
			addClientPackageConfig(ClientPlatform.STREAMING_WIN32, rc);
		}
		/// <summary> Returns the clients (in priority order) that are
		/// enabled for this system.  This method always
		/// returns a non-null list, even when there
		/// are no enabled clients, in which case the
		/// list will be empty.
		/// 
		/// This method is intended for use by calling code
		/// that needs to know which clients are enabled,
		/// so that it can figure out which client
		/// to suggest for download or install
		/// </summary>
		/// <returns> a list of Client objects
		/// </returns>
		public virtual java.util.List getEnabledClients() {
			// The live list is returned, so changes made by the caller are seen by this
			// configuration, and duplicate checks in addEnabledClient can be bypassed.
			return enabledClients;
		}
		/// <summary> Returns true if the given client is enabled on
		/// this system.
		/// </summary>
		public virtual bool isEnabledClient(MPSClientType clientType) {
			if (clientType == null)
				throw new java.lang.IllegalArgumentException("Cannot have null client");
			
			return enabledClients.contains(clientType);
		}
		/// <summary> Adds the given client to the list of enabled clients
		/// </summary>
		public virtual void addEnabledClient(MPSClientType clientType) {
			if (clientType == null)
				throw new java.lang.IllegalArgumentException("Cannot have null client");
			
			// Clients that are already enabled are skipped, which keeps the list free of
			// duplicates and leaves each client at its original priority position.
			if (!isEnabledClient(clientType)) {
				enabledClients.add(clientType);
			}
		}
		/// <summary> Returns the config's current java fallback mode </summary>
		public virtual JavaFallbackMode getJavaFallbackMode() {
			return javaFallbackMode;
		}
		/// <summary> Sets the value of the java fallback mode </summary>
		public virtual void  setJavaFallbackMode(JavaFallbackMode javaFallbackMode) {
			this.javaFallbackMode = javaFallbackMode;
		}
		/// <summary> Returns true if clients should be upgraded at login, false otherwise </summary>
		public virtual bool isUpgradeClientsAtLogin() {
			return upgradeClientsAtLogin;
		}
		/// <summary> Sets the value of upgrade clients at login setting </summary>
		public virtual void setUpgradeClientsAtLogin(bool upgradeClientsAtLogin) {
			this.upgradeClientsAtLogin = upgradeClientsAtLogin;
		}
		/// <summary> Returns a shallow copy of this configuration.</summary>
		public new virtual System.Object MemberwiseClone() {
			return base.MemberwiseClone();
		}
		private System.Boolean legacyClientSupportEnabled;
		private System.Boolean allowCustomizeJavaPackages;
		private System.Boolean enableClientWizardAuto;
		private System.Boolean enableClientDetectionForAG;
		private System.Boolean upgradeClientsAtLogin;
		private InstallCaptionState showInstallCaption;
		private java.util.Map clientPackageConfigs;
		private System.String clientDefaultUrl;
		private JavaClient javaClientConfig;
		private java.util.List enabledClients;
		private JavaFallbackMode javaFallbackMode;
	}
}
