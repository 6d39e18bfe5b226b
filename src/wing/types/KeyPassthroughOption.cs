namespace com.obrotro.wing.types
{
	/// <summary>
	/// Where Windows key combinations go during a session: to the local desktop, to the remote
	/// session, or to the remote session only when it fills the screen.
	/// </summary>
	public sealed class KeyPassthroughOption
	{
		public static readonly KeyPassthroughOption LOCAL = new KeyPassthroughOption("Local");
		public static readonly KeyPassthroughOption REMOTE = new KeyPassthroughOption("Remote");
		public static readonly KeyPassthroughOption FULL_SCREEN_ONLY = new KeyPassthroughOption("FullScreenOnly");

		private static readonly KeyPassthroughOption[] ALL_INSTANCES = { LOCAL, REMOTE, FULL_SCREEN_ONLY };

		private readonly string name;

		private KeyPassthroughOption(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}

		/// <summary>
		/// Reads the text that ToString gives, ignoring case; any other text, including null, gives
		/// null.
		/// </summary>
		public static KeyPassthroughOption fromString(string str)
		{
			for (int i = 0; i < ALL_INSTANCES.Length; i++)
			{
				if (string.Equals(ALL_INSTANCES[i].name, str, System.StringComparison.OrdinalIgnoreCase))
				{
					return ALL_INSTANCES[i];
				}
			}
			return null;
		}
	}
}
