namespace com.obrotro.wing.client
{
	/// <summary>
	/// A kind of client connection that a site offers: ICA, remote desktop (RDP) or streamed
	/// applications (RADE).
	/// </summary>
	public sealed class ClientType
	{
		public static readonly ClientType ICA_30 = new ClientType("ICA30");
		public static readonly ClientType RDP = new ClientType("RDP");
		public static readonly ClientType RADE = new ClientType("RADE");

		private readonly string name;

		private ClientType(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
