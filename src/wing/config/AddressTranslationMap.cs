namespace com.obrotro.wing.config
{
	/// <summary>
	/// A route through translated server addresses: the rules in the order they were appended.
	/// </summary>
	public class AddressTranslationMap : ConnectionRoute
	{
		private readonly java.util.List rules = new java.util.ArrayList();

		public virtual void appendRule(AddressTranslationRule rule)
		{
			rules.add(rule);
		}

		/// <summary>
		/// The AddressTranslationRule objects, in order.
		/// </summary>
		public virtual java.util.List getRules()
		{
			return rules;
		}
	}
}
