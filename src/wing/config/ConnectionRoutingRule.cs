namespace com.obrotro.wing.config
{
	/// <summary>
	/// Clients whose address meets the condition connect by the resulting route.
	/// </summary>
	public class ConnectionRoutingRule
	{
		private AddressCondition condition;
		private ConnectionRoute result;

		public ConnectionRoutingRule()
		{
		}

		public virtual AddressCondition getCondition()
		{
			return condition;
		}

		public virtual void setCondition(AddressCondition condition)
		{
			this.condition = condition;
		}

		public virtual ConnectionRoute getResult()
		{
			return result;
		}

		public virtual void setResult(ConnectionRoute result)
		{
			this.result = result;
		}
	}
}
