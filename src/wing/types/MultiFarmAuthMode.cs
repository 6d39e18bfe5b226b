namespace com.obrotro.wing.types
{
	/// <summary>
	/// Which farms must accept a user's credentials when a site has several: all, any one, or the
	/// primary farm.
	/// </summary>
	public sealed class MultiFarmAuthMode
	{
		public static readonly MultiFarmAuthMode ALL = new MultiFarmAuthMode("All");
		public static readonly MultiFarmAuthMode ANY = new MultiFarmAuthMode("Any");
		public static readonly MultiFarmAuthMode PRIMARY = new MultiFarmAuthMode("Primary");

		private readonly string name;

		private MultiFarmAuthMode(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
