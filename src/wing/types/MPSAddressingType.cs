namespace com.obrotro.wing.types
{
	/// <summary>
	/// The form of server address that a farm hands out: a DNS name or an IPv4 address, each with
	/// or without a port.
	/// </summary>
	public sealed class MPSAddressingType
	{
		public static readonly MPSAddressingType DNS = new MPSAddressingType("DNS");
		public static readonly MPSAddressingType DNS_PORT = new MPSAddressingType("DNS-Port");
		public static readonly MPSAddressingType IPv4 = new MPSAddressingType("IPv4");
		public static readonly MPSAddressingType IPv4_PORT = new MPSAddressingType("IPv4-Port");

		private readonly string name;

		private MPSAddressingType(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
