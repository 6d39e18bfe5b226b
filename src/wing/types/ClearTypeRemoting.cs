namespace com.obrotro.wing.types
{
	/// <summary>
	/// Whether a session smooths fonts: as the client does by default, or not at all.
	/// </summary>
	public sealed class ClearTypeRemoting
	{
		public static readonly ClearTypeRemoting FONT_SMOOTHING_CLIENT_DEFAULT = new ClearTypeRemoting("ClientDefault");
		public static readonly ClearTypeRemoting FONT_SMOOTHING_NONE = new ClearTypeRemoting("None");

		private readonly string name;

		private ClearTypeRemoting(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
