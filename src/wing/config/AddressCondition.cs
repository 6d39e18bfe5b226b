namespace com.obrotro.wing.config
{
	/// <summary>
	/// A condition on a client's IPv4 address: the subnet given by a network address and a mask.
	/// ToString gives "10.0.0.0/255.0.0.0".
	/// </summary>
	public class AddressCondition
	{
		private readonly int network;
		private readonly int mask;

		/// <summary>
		/// Both as 32-bit values, most significant octet first; the network is stored with the
		/// mask applied.
		/// </summary>
		public AddressCondition(int network, int mask)
		{
			this.network = network & mask;
			this.mask = mask;
		}

		public virtual int getNetwork()
		{
			return network;
		}

		public virtual int getMask()
		{
			return mask;
		}

		public override string ToString()
		{
			return toDotted(network) + "/" + toDotted(mask);
		}

		private static string toDotted(int a)
		{
			return ((a >> 24) & 0xff) + "." + ((a >> 16) & 0xff) + "." + ((a >> 8) & 0xff) + "." + (a & 0xff);
		}
	}
}
