using System;

namespace com.obrotro.wi.types
{
	using BandwidthProfile = com.obrotro.wing.types.BandwidthProfile;

	/// <summary>
	/// Represents the user preference which dictates how the ICA client is configured.
	/// </summary>
	public class BandwidthProfilePreference
	{
		/// <summary>
		/// User wants to control the ICA connection via a custom JavaScript function.
		/// </summary>
		public static BandwidthProfilePreference CUSTOM = new BandwidthProfilePreference(BandwidthProfile.CUSTOM, "custom");

		/// <summary>
		/// User wants high quality graphics and delivery of apps without delay.
		/// </summary>
		public static BandwidthProfilePreference HIGH = new BandwidthProfilePreference(BandwidthProfile.HIGH, "high");

		/// <summary>
		/// User wants ICA client set to use medium-high bitmap quality and the lower bandwidth session reliability fallback.
		/// </summary>
		public static BandwidthProfilePreference MEDIUM_HIGH = new BandwidthProfilePreference(BandwidthProfile.MEDIUM_HIGH, "mediumHigh");

		/// <summary>
		/// User wants ICA client set to use medium-high bitmap quality and the standard session reliability fallback.
		/// </summary>
		public static BandwidthProfilePreference MEDIUM = new BandwidthProfilePreference(BandwidthProfile.MEDIUM, "medium");

		/// <summary>
		/// User wants ICA client set to use a low bitmap quality and the standard session reliability fallback.
		/// </summary>
		public static BandwidthProfilePreference LOW = new BandwidthProfilePreference(BandwidthProfile.LOW, "low");

		/// <summary>
		/// These fields are not readonly, but only the constructor sets them.
		/// </summary>
		private BandwidthProfile bandwidthProfile = null;
		private string bandwidthProfileString = null;

		private BandwidthProfilePreference(BandwidthProfile bandwidthProfile, string bandwidthProfileString)
		{
			this.bandwidthProfile = bandwidthProfile;
			this.bandwidthProfileString = bandwidthProfileString;
		}

		/// <returns> the associated BandwidthProfile</returns>
		public virtual BandwidthProfile toBandwidthProfile()
		{
			return bandwidthProfile;
		}

		/// <summary>
		/// Return a string representation of this object.
		/// </summary>
		/// <returns> The BandwidthProfilePreference name as a string </returns>
		public override string ToString()
		{
			return bandwidthProfileString;
		}

		/// <summary>
		/// Get a BandwidthProfilePreference from a string representation.
		/// </summary>
		/// <param name="bandwidthProfile"> a String containing the desired BandwidthProfilePreference </param>
		/// <returns> <code>BandwidthProfilePreference</code> type. </returns>
		public static BandwidthProfilePreference fromString(string bandwidthProfile)
		{
			BandwidthProfilePreference bw_profile = null;
			if (string.Equals(CUSTOM.ToString(), bandwidthProfile, StringComparison.OrdinalIgnoreCase))
			{
				bw_profile = CUSTOM;
			}
			if (string.Equals(HIGH.ToString(), bandwidthProfile, StringComparison.OrdinalIgnoreCase))
			{
				bw_profile = HIGH;
			}
			if (string.Equals(MEDIUM_HIGH.ToString(), bandwidthProfile, StringComparison.OrdinalIgnoreCase))
			{
				bw_profile = MEDIUM_HIGH;
			}
			if (string.Equals(MEDIUM.ToString(), bandwidthProfile, StringComparison.OrdinalIgnoreCase))
			{
				bw_profile = MEDIUM;
			}
			if (string.Equals(LOW.ToString(), bandwidthProfile, StringComparison.OrdinalIgnoreCase))
			{
				bw_profile = LOW;
			}
			return bw_profile;
		}
	}

}
