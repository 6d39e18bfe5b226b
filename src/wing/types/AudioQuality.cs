/*
 * Holds four fixed audio quality values as shared instances; ToString gives the name each was
 * built with.
 */
namespace com.obrotro.wing.types
{
	/// <summary>
	/// The sound quality of a connection.
	/// </summary>
	public sealed class AudioQuality
	{
		public static readonly AudioQuality HIGH = new AudioQuality("High");
		public static readonly AudioQuality MEDIUM = new AudioQuality("Medium");
		public static readonly AudioQuality LOW = new AudioQuality("Low");
		public static readonly AudioQuality OFF = new AudioQuality("Off");

		private readonly string name;

		/// <summary>
		/// Private, so these four fields are the only instances and they compare by reference.
		/// </summary>
		private AudioQuality(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
