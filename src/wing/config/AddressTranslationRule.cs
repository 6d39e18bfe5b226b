using com.obrotro.wing.types;

namespace com.obrotro.wing.config
{
	/// <summary>
	/// Maps one server address to the address that clients must use instead.
	/// </summary>
	public class AddressTranslationRule
	{
		private readonly ServiceAddress from;
		private readonly ServiceAddress to;

		public AddressTranslationRule(ServiceAddress from, ServiceAddress to)
		{
			this.from = from;
			this.to = to;
		}

		public virtual ServiceAddress getFrom()
		{
			return from;
		}

		public virtual ServiceAddress getTo()
		{
			return to;
		}
	}
}
