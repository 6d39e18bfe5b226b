namespace com.obrotro.wing.config
{
	/// <summary>
	/// A direct route to the server, at its normal address or at its alternate address.
	/// </summary>
	public class SimpleConnectionRoute : ConnectionRoute
	{
		private readonly bool useAlternateAddress;

		public SimpleConnectionRoute(bool useAlternateAddress)
		{
			this.useAlternateAddress = useAlternateAddress;
		}

		public virtual bool getUseAlternateAddress()
		{
			return useAlternateAddress;
		}
	}
}
