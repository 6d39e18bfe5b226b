/*
 * Holds the options for a client connection: settings such as virtual COM, key passthrough and
 * special folder redirection, a set of allowCustomize boolean flags, and default values for
 * bandwidth, audio, printer mapping, colour depth and window size. The constructor gives every
 * field its starting value. The getters and setters read and write those fields directly, with no
 * validation and no dependence on each other. MemberwiseClone exposes a shallow copy, so a caller
 * can change one instance without reassigning fields on another.
 */
namespace com.obrotro.wi.config {
	using System;
	using BandwidthProfilePreference = com.obrotro.wi.types.BandwidthProfilePreference;
	using AudioQualityPreference = com.obrotro.wi.types.AudioQualityPreference;
	using ColorDepthPreference = com.obrotro.wi.types.ColorDepthPreference;
	using AppDisplaySizePreference = com.obrotro.wi.types.AppDisplaySizePreference;
	using KeyPassthroughOption = com.obrotro.wing.types.KeyPassthroughOption;
	/// <summary> <p>
	/// Contains all configuration related to Web Interface connections
	/// to XenApp farms.
	/// </p>
	/// 
	/// </summary>
	/// <seealso cref="com.obrotro.wing.config.MPSFarmConfig">
	/// </seealso>
	public class ClientConnectionConfiguration {
		/// <summary>
		/// Every field is assigned here, even where the value matches the C# default, so the
		/// starting state can be read in one place. Of the eleven booleans, only
		/// allowCustomizeWinSize and defaultPrinterMapping start true.
		/// </summary>
		public ClientConnectionConfiguration() {
			virtualCOMEnabled = false;
			// Key passthrough starts at FULL_SCREEN_ONLY rather than at whatever the enum type's
			// zero or null value would be.
			keyPassthrough = KeyPassthroughOption.FULL_SCREEN_ONLY;
			allowCustomizeBandwidth = false;
			allowCustomizeAudio = false;
			allowCustomizePrinterMapping = false;
			allowCustomizeSpecialFolderRedirection = false;
			specialFolderRedirectionEnabled = false;
			allowCustomizeVirtualCOM = false;
			allowCustomizeWinColor = false;
			allowCustomizeWinSize = true;
			allowCustomizeKeyPassthrough = false;
			// The bandwidth profile, audio quality and colour depth defaults start null. Callers
			// of their getters must handle null until a setter assigns a value.
			defaultBandwidthProfile = null;
			defaultAudioQuality = null;
			defaultPrinterMapping = true;
			defaultColorDepth = null;
			// The window size default is non-null from the start, unlike the other three
			// preference-typed defaults.
			defaultWindowSize = AppDisplaySizePreference.SEAMLESS;
		}
		public virtual bool getVirtualCOMEnabled() {
			return virtualCOMEnabled;
		}
		public virtual void setVirtualCOMEnabled(bool v) {
			virtualCOMEnabled = v;
		}
		public virtual KeyPassthroughOption getKeyPassthrough() {
			return keyPassthrough;
		}
		/// <summary>
		/// The value is stored as given, including null, and nothing else is checked or updated.
		/// </summary>
		public virtual void setKeyPassthrough(KeyPassthroughOption kp) {
			keyPassthrough = kp;
		}
		public virtual bool getAllowCustomizeBandwidth() {
			return allowCustomizeBandwidth;
		}
		public virtual void setAllowCustomizeBandwidth(bool c) {
			allowCustomizeBandwidth = c;
		}
		public virtual bool getAllowCustomizeAudio() {
			return allowCustomizeAudio;
		}
		public virtual void setAllowCustomizeAudio(bool c) {
			allowCustomizeAudio = c;
		}
		public virtual bool getAllowCustomizePrinterMapping() {
			return allowCustomizePrinterMapping;
		}
		public virtual void setAllowCustomizePrinterMapping(bool c) {
			allowCustomizePrinterMapping = c;
		}
		public virtual bool getAllowCustomizeSpecialFolderRedirection() {
			return allowCustomizeSpecialFolderRedirection;
		}
		public virtual void setAllowCustomizeSpecialFolderRedirection(bool c) {
			allowCustomizeSpecialFolderRedirection = c;
		}
		public virtual bool getSpecialFolderRedirectionEnabled() {
			return specialFolderRedirectionEnabled;
		}
		public virtual void setSpecialFolderRedirectionEnabled(bool c) {
			specialFolderRedirectionEnabled = c;
		}
		public virtual bool getAllowCustomizeVirtualCOM() {
			return allowCustomizeVirtualCOM;
		}
		public virtual void setAllowCustomizeVirtualCOM(bool c) {
			allowCustomizeVirtualCOM = c;
		}
		public virtual bool getAllowCustomizeWinColor() {
			return allowCustomizeWinColor;
		}
		public virtual void setAllowCustomizeWinColor(bool c) {
			allowCustomizeWinColor = c;
		}
		public virtual bool getAllowCustomizeWinSize() {
			return allowCustomizeWinSize;
		}
		public virtual void setAllowCustomizeWinSize(bool c) {
			allowCustomizeWinSize = c;
		}
		public virtual bool getAllowCustomizeKeyPassthrough() {
			return allowCustomizeKeyPassthrough;
		}
		public virtual void setAllowCustomizeKeyPassthrough(bool c) {
			allowCustomizeKeyPassthrough = c;
		}
		public virtual BandwidthProfilePreference getDefaultBandwidthProfile() {
			return defaultBandwidthProfile;
		}
		/// <summary>
		/// As with the other setters, null is accepted and stored, and the getter will then return
		/// it.
		/// </summary>
		public virtual void setDefaultBandwidthProfile(BandwidthProfilePreference bandwidthProfile) {
			defaultBandwidthProfile = bandwidthProfile;
		}
		public virtual AudioQualityPreference getDefaultAudioQuality() {
			return defaultAudioQuality;
		}
		public virtual void setDefaultAudioQuality(AudioQualityPreference audioQuality) {
			defaultAudioQuality = audioQuality;
		}
		public virtual bool getDefaultPrinterMapping() {
			return defaultPrinterMapping;
		}
		public virtual void setDefaultPrinterMapping(bool printerMapping) {
			defaultPrinterMapping = printerMapping;
		}
		public virtual ColorDepthPreference getDefaultColorDepth() {
			return defaultColorDepth;
		}
		public virtual void setDefaultColorDepth(ColorDepthPreference colorDepth) {
			defaultColorDepth = colorDepth;
		}
		public virtual AppDisplaySizePreference getDefaultWindowSize() {
			return defaultWindowSize;
		}
		public virtual void setDefaultWindowSize(AppDisplaySizePreference windowSize) {
			defaultWindowSize = windowSize;
		}
		/// <summary> Returns a shallow copy of this configuration.</summary>
		public new virtual System.Object MemberwiseClone() {
			// base.MemberwiseClone is protected on object, so this public override is what lets
			// outside code copy the instance. The copy duplicates the boolean fields and the
			// references held in the other fields. Both instances refer to the same preference
			// objects, but calling a setter on one leaves the other unchanged.
			return base.MemberwiseClone();
		}
		/// <summary>
		/// The bool fields keep their values independently in each clone, because a shallow copy
		/// duplicates value types.
		/// </summary>
		private bool virtualCOMEnabled;
		private KeyPassthroughOption keyPassthrough;
		private bool allowCustomizeBandwidth;
		private bool allowCustomizeAudio;
		private bool allowCustomizePrinterMapping;
		private bool allowCustomizeSpecialFolderRedirection;
		private bool specialFolderRedirectionEnabled;
		private bool allowCustomizeVirtualCOM;
		private bool allowCustomizeWinColor;
		private bool allowCustomizeWinSize;
		private bool allowCustomizeKeyPassthrough;
		/// <summary>
		/// These four fields hold references that a shallow copy shares between both instances.
		/// Three of them may be null, depending on what the constructor and later setters assigned.
		/// </summary>
		private BandwidthProfilePreference defaultBandwidthProfile;
		private AudioQualityPreference defaultAudioQuality;
		private bool defaultPrinterMapping;
		private ColorDepthPreference defaultColorDepth;
		private AppDisplaySizePreference defaultWindowSize;
	}
}
