namespace com.obrotro.wing.types
{
	/// <summary>
	/// How a user reaches a published application: run remotely on a server or streamed to the client.
	/// </summary>
	public sealed class AppAccessMethod
	{
		public static readonly AppAccessMethod REMOTE = new AppAccessMethod("Remote");
		public static readonly AppAccessMethod STREAMING = new AppAccessMethod("Streaming");

		private readonly string name;

		private AppAccessMethod(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
