/*
 * Plain holder for connection settings: each field has a getter and a setter that stores the value
 * as given, with no checks, conversion or defaults. Every field therefore starts null, and a
 * caller reads null back until something sets it. Values of any field can be replaced or cleared
 * at any time and in any order, since no setter depends on another.
 */
namespace com.obrotro.wing
{
	using Locale = java.util.Locale;
	using AppDisplaySize = com.obrotro.wing.types.AppDisplaySize;
	using AudioQuality = com.obrotro.wing.types.AudioQuality;
	using BandwidthProfile = com.obrotro.wing.types.BandwidthProfile;
	using ClearTypeRemoting = com.obrotro.wing.types.ClearTypeRemoting;
	using ColorDepth = com.obrotro.wing.types.ColorDepth;
	using KeyPassthroughOption = com.obrotro.wing.types.KeyPassthroughOption;

	/// <summary>
	/// The settings of a connection to a published application, as UserPreferences.updateAccessPrefs
	/// fills them. Null means "unset".
	/// </summary>
	public class AccessPrefs
	{
		private ClearTypeRemoting allowClearTypeRemoting;
		private AppDisplaySize appDisplaySize;
		private AudioQuality audioQuality;
		private BandwidthProfile bandwidthProfile;
		private ColorDepth colorDepth;
		/// <summary>
		/// These switches are java.lang.Boolean rather than bool, so they have three states: null
		/// (unset), true and false. Check for null before reading the flag.
		/// </summary>
		private java.lang.Boolean comPortEnabled;
		private KeyPassthroughOption keyPassthroughOption;
		/// <summary>
		/// The Java locale type, aliased above; null leaves the language unset.
		/// </summary>
		private Locale locale;
		private java.lang.Boolean printerEnabled;
		private java.lang.Boolean specialFolderRedirectionEnabled;
		private java.lang.Boolean virtualCOMPortEnabled;

		public virtual ClearTypeRemoting getAllowClearTypeRemoting()
		{
			return allowClearTypeRemoting;
		}

		/// <summary>
		/// Passing null clears the setting back to unset; this holds for every setter in the class.
		/// </summary>
		public virtual void setAllowClearTypeRemoting(ClearTypeRemoting value)
		{
			allowClearTypeRemoting = value;
		}

		public virtual AppDisplaySize getAppDisplaySize()
		{
			return appDisplaySize;
		}

		public virtual void setAppDisplaySize(AppDisplaySize value)
		{
			appDisplaySize = value;
		}

		public virtual AudioQuality getAudioQuality()
		{
			return audioQuality;
		}

		public virtual void setAudioQuality(AudioQuality value)
		{
			audioQuality = value;
		}

		public virtual BandwidthProfile getBandwidthProfile()
		{
			return bandwidthProfile;
		}

		public virtual void setBandwidthProfile(BandwidthProfile value)
		{
			bandwidthProfile = value;
		}

		public virtual ColorDepth getColorDepth()
		{
			return colorDepth;
		}

		public virtual void setColorDepth(ColorDepth value)
		{
			colorDepth = value;
		}

		/// <summary>
		/// Returns null when never set or when cleared, so callers must not treat the result as
		/// false without checking.
		/// </summary>
		public virtual java.lang.Boolean getCOMPortEnabled()
		{
			return comPortEnabled;
		}

		public virtual void setCOMPortEnabled(java.lang.Boolean value)
		{
			comPortEnabled = value;
		}

		public virtual KeyPassthroughOption getKeyPassthroughOption()
		{
			return keyPassthroughOption;
		}

		public virtual void setKeyPassthroughOption(KeyPassthroughOption value)
		{
			keyPassthroughOption = value;
		}

		public virtual Locale getLocale()
		{
			return locale;
		}

		public virtual void setLocale(Locale value)
		{
			locale = value;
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

		/// <summary>
		/// Kept apart from the COM port switch above: each is stored and read on its own, and
		/// setting one leaves the other unchanged.
		/// </summary>
		public virtual java.lang.Boolean getVirtualCOMPortEnabled()
		{
			return virtualCOMPortEnabled;
		}

		public virtual void setVirtualCOMPortEnabled(java.lang.Boolean value)
		{
			virtualCOMPortEnabled = value;
		}
	}
}
