/*
 * Holds five fixed bandwidth profiles as shared instances, CUSTOM among them; ToString gives the
 * one-word name each was built with, such as "MediumHigh".
 */
namespace com.obrotro.wing.types
{
	/// <summary>
	/// The set of connection settings chosen for the available bandwidth.
	/// </summary>
	public sealed class BandwidthProfile
	{
		public static readonly BandwidthProfile HIGH = new BandwidthProfile("High");
		public static readonly BandwidthProfile MEDIUM_HIGH = new BandwidthProfile("MediumHigh");
		public static readonly BandwidthProfile MEDIUM = new BandwidthProfile("Medium");
		public static readonly BandwidthProfile LOW = new BandwidthProfile("Low");
		public static readonly BandwidthProfile CUSTOM = new BandwidthProfile("Custom");

		private readonly string name;

		/// <summary>
		/// Private, so these five fields are the only instances and they compare by reference.
		/// </summary>
		private BandwidthProfile(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
