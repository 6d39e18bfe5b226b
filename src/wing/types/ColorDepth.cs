namespace com.obrotro.wing.types
{
	/// <summary>
	/// The colour depth of a session window: high colour (16 bit) or true colour (24 bit).
	/// </summary>
	public sealed class ColorDepth
	{
		public static readonly ColorDepth COLOR_HIGH = new ColorDepth("HighColor");
		public static readonly ColorDepth COLOR_TRUE = new ColorDepth("TrueColor");

		private readonly string name;

		private ColorDepth(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
